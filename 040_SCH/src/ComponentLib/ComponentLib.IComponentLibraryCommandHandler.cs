/*
 * Declares the command surface of a component library editor over COM dispatch. Most commands take
 * their arguments as a ref string, so the handler can rewrite that text. Each of those commands
 * has a GetState_ partner that reports, through ref flags, whether the command is enabled, checked
 * and visible, and which caption it shows. Dispatch numbers run from 514028 to 514077, with
 * RefreshModelLink at 514111. Calls bind by these numbers.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;



namespace ComponentLib;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IComponentLibraryCommandHandler
{
  /// <summary>
  /// Hands the handler a component set as an untyped object; this method has no GetState_ partner.
  /// </summary>
  [DispId(514028)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  void HandleSetComponentSet([In] object argComponentSet);

  /// <summary>
  /// Takes its arguments as a ref string, so the handler may write text back to the caller. The
  /// commands below follow the same pattern.
  /// </summary>
  [DispId(514029)]
  void Add(ref string argParameters);

  [DispId(514030)]
  void ClearContents(ref string argParameters);

  [DispId(514031)]
  void Copy(ref string argParameters);

  [DispId(514032)]
  void Cut(ref string argParameters);

  [DispId(514033)]
  void CopyComponent(ref string argParameters);

  [DispId(514034)]
  void CutComponent(ref string argParameters);

  [DispId(514035)]
  void Delete(ref string argParameters);

  [DispId(514036)]
  void Disable(ref string argParameters);

  [DispId(514037)]
  void Enable(ref string argParameters);

  /// <summary>
  /// Unlike the other commands, this one takes an untyped generator object instead of a parameter
  /// string, though its GetState_ partner still takes the string.
  /// </summary>
  [DispId(514038)]
  void GenerateComponents([In] object argComponentGenerator);

  /// <summary>
  /// Identifies what to insert by a kind string and an integer index rather than by a parameter
  /// string.
  /// </summary>
  [DispId(514039)]
  void Insert(string argObjectKind, int argObjectIndex);

  [DispId(514040)]
  void EditPinMapping(ref string argParameters);

  [DispId(514041)]
  void Paste(ref string argParameters);

  [DispId(514042)]
  void PasteComponent(ref string argParameters);

  [DispId(514043)]
  void Redo(ref string argParameters);

  [DispId(514044)]
  void Refresh(ref string argParameters);

  [DispId(514045)]
  void LinkToVault(ref string argParameters);

  [DispId(514046)]
  void ReleaseToVault(ref string argParameters);

  [DispId(514047)]
  void Undo(ref string argParameters);

  [DispId(514048)]
  void ClearTargetItems(ref string argParameters);

  [DispId(514049)]
  void ChangeTargetItem(ref string argParameters);

  [DispId(514050)]
  void ShowInVaultExplorer(ref string argParameters);

  [DispId(514051)]
  void BatchRenameByTemplate(ref string argParameters);

  [DispId(514052)]
  void Clone(ref string argParameters);

  /// <summary>
  /// Takes an item GUID by value. Like Refresh and RefreshModelLink, it has no GetState_ partner
  /// here.
  /// </summary>
  [DispId(514053)]
  void UpdateItemToLatestRevision(string argItemGUID);

  /// <summary>
  /// Returns the current selection untyped; callers must cast it before use.
  /// </summary>
  [DispId(514054)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_GetSelectedComponents();

  /// <summary>
  /// Every GetState_ method except GetState_Insert uses this shape. Parameters, enabled, checked,
  /// visible and caption come back by ref, while argImage is passed by value, so any change made to
  /// it is not returned.
  /// </summary>
  [DispId(514055)]
  void GetState_Add(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514056)]
  void GetState_ClearContents(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514057)]
  void GetState_Copy(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514058)]
  void GetState_Cut(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514059)]
  void GetState_CopyComponent(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514060)]
  void GetState_CutComponent(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514061)]
  void GetState_Delete(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514062)]
  void GetState_Disable(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514063)]
  void GetState_Enable(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514064)]
  void GetState_GenerateComponents(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  /// <summary>
  /// Mirrors Insert: it takes the same kind and index by value and has no checked flag, image or
  /// parameter string. Only enabled, visible and caption come back by ref.
  /// </summary>
  [DispId(514065)]
  void GetState_Insert(
    string argObjectKind,
    int argObjectIndex,
    ref bool argEnabled,
    ref bool argVisible,
    ref string argCaption);

  [DispId(514066)]
  void GetState_EditPinMapping(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  /// <summary>
  /// Paste and PasteComponent have separate state queries, as do Copy/CopyComponent and
  /// Cut/CutComponent, so each member of a pair can report a different state.
  /// </summary>
  [DispId(514067)]
  void GetState_Paste(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514068)]
  void GetState_PasteComponent(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514069)]
  void GetState_Redo(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  /// <summary>
  /// The state DispIds skip Refresh, which has no GetState_ partner, so LinkToVault's state number
  /// is one past Redo's.
  /// </summary>
  [DispId(514070)]
  void GetState_LinkToVault(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514071)]
  void GetState_ReleaseToVault(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514072)]
  void GetState_Undo(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514073)]
  void GetState_ClearTargetItems(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514074)]
  void GetState_ChangeTargetItem(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514075)]
  void GetState_ShowInVaultExplorer(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514076)]
  void GetState_BatchRenameByTemplate(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  [DispId(514077)]
  void GetState_Clone(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);

  /// <summary>
  /// Declared outside the contiguous DispId run, at 514111, and has no GetState_ partner.
  /// </summary>
  [DispId(514111)]
  void RefreshModelLink(ref string argParameters);
}
