/*
 * Declares a component library document over COM dispatch, extending the host's server document.
 * The document owns a component set and a command handler, both set and read as untyped objects.
 * It also acts as a factory: the Internal_Create methods return new library objects untyped, and
 * DestroyAbstractObject is passed an object marshalled as a bare IUnknown.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
using Melnotro.Dxp.Interfaces;


namespace ComponentLib;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IComponentLibraryDocument : IServerDocument
{
  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(510644)]
  object Internal_GetComponentSet();

  [DispId(510645)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  void SetComponentSet([In] object argValue);

  [DispId(510646)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateModelLink();

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(510647)]
  object Internal_CreateModelChoice();

  [DispId(510648)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateRequiredParameter();

  [DispId(510649)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateRequiredModel();

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(510650)]
  object Internal_CreateParameter();

  [DispId(510651)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreatePartChoice();

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(510652)]
  object Internal_CreatePartChoiceListChoice();

  [DispId(510653)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreatePartChoiceListLink();

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(510654)]
  object Internal_CreateGroup();

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(510655)]
  object Internal_CreateComponentDefinition();

  [DispId(510656)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateComponentSet();

  /// <summary>
  /// The object is marshalled as IUnknown rather than IDispatch, so any COM object reference can be
  /// passed.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(510657)]
  void DestroyAbstractObject([In] [MarshalAs(UnmanagedType.IUnknown)] object argbstractObject);

  /// <summary>
  /// Has the same signature as the command handler's Refresh, and UpdateItemToLatestRevision
  /// matches its handler counterpart too, so either interface can be called with the same
  /// arguments.
  /// </summary>
  [DispId(510658)]
  void Refresh(ref string argParameters);

  [DispId(510659)]
  void UpdateItemToLatestRevision(string argItemGUID);

  [DispId(511138)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_GetSelectedComponents();

  /// <summary>
  /// A true argument requests the classic view; false requests the other view.
  /// </summary>
  [DispId(513977)]
  void SwitchEditorView(bool argClassicView);

  [DispId(514078)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_GetCommandHandler();

  [DispId(514079)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  void SetCommandHandler([In] object argHandler);

  /// <summary>
  /// Read-only flag; no setter is declared.
  /// </summary>
  [DispId(514322)]
  bool GetIsSingleEditorMode();

  [DispId(514930)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreatePartChoiceData();

  [DispId(514931)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreatePartChoiceDatas();

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(515081)]
  object Internal_CreateRequiredPartChoice();

  /// <summary>
  /// Display names are keyed by model file name. The setter's third argument says whether the
  /// change needs saving.
  /// </summary>
  [DispId(515247)]
  string GetModelDisplayName(string argFileName);

  [DispId(515248)]
  void SetModelDisplayName(string argFileName, string argDisplayName, bool argNeedToSave);
}
