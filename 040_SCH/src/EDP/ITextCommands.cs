/*
 * Declares late-bound COM automation interfaces that managed code uses to drive a host: editor
 * text commands, text printing, a to-do list, a shared document model, parameter-update options,
 * user profiles, a VHDL entity and variant display options. Every interface is marked
 * InterfaceIsIDispatch, so each call goes through IDispatch::Invoke, and the host finds the member
 * by the number in its DispId attribute, not by its position or its C# name. With no vtable
 * involved, declaration order does not matter and DispIds need not ascend. Changing a DispId,
 * though, sends the call to a different host member or makes it fail. All interfaces carry the
 * same Guid, so the Guid does not tell them apart, and none of them holds state of its own.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  /// <summary>
  /// Every command takes one string by reference. The host receives the parameter text and can
  /// write a new value back into the caller's variable. Because C# only accepts a variable for a
  /// ref argument, a caller with a literal must first copy it into a local. The Get...State members
  /// near the end report how a command should be shown instead of running it.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ITextCommands
  {
    /// <summary>
    /// DispIds in this interface run consecutively from 508844 to 508990, one per member in
    /// declaration order, 147 in all. Each number is fixed by its own attribute, so inserting a
    /// member in the middle would not renumber the others; the new member needs an unused number.
    /// </summary>
    [DispId(508844)]
    void Clear(ref string argParameters);
    /// <summary>
    /// Location marks are ten separate methods numbered 0 to 9, not one method with an index, so
    /// each mark has its own DispId. For example, SetLocationMark3 is 508950, JumpLocationMark3 is
    /// 508911 and ClearLocationMark3 is 508847.
    /// </summary>
    [DispId(508845)]
    void ClearLocationMark0(ref string argParameters);
    [DispId(508846)]
    void ClearLocationMark1(ref string argParameters);
    [DispId(508847)]
    void ClearLocationMark2(ref string argParameters);
    [DispId(508848)]
    void ClearLocationMark3(ref string argParameters);
    [DispId(508849)]
    void ClearLocationMark4(ref string argParameters);
    [DispId(508850)]
    void ClearLocationMark5(ref string argParameters);
    [DispId(508851)]
    void ClearLocationMark6(ref string argParameters);
    [DispId(508852)]
    void ClearLocationMark7(ref string argParameters);
    [DispId(508853)]
    void ClearLocationMark8(ref string argParameters);
    [DispId(508854)]
    void ClearLocationMark9(ref string argParameters);
    [DispId(508855)]
    void Copy(ref string argParameters);
    [DispId(508856)]
    void CrossProbeChoose(ref string argParameters);
    [DispId(508857)]
    void CrossProbeNotify(ref string argParameters);
    [DispId(508858)]
    void Cut(ref string argParameters);
    [DispId(508859)]
    void DeleteCharacter(ref string argParameters);
    [DispId(508860)]
    void DeleteCharacterToLeft(ref string argParameters);
    [DispId(508861)]
    void DeleteLine(ref string argParameters);
    [DispId(508862)]
    void DeleteToBeginningOfWord(ref string argParameters);
    [DispId(508863)]
    void DeleteToEndOfLine(ref string argParameters);
    [DispId(508864)]
    void DeleteToEndOfWord(ref string argParameters);
    [DispId(508865)]
    void DuplicateSelected(ref string argParameters);
    [DispId(508866)]
    void EditSyntax(ref string argParameters);
    [DispId(508867)]
    void ExecuteSystemCommand(ref string argParameters);
    [DispId(508868)]
    void ExtendSelectionColumnOnePageDown(ref string argParameters);
    [DispId(508869)]
    void ExtendSelectionColumnOnePageUp(ref string argParameters);
    [DispId(508870)]
    void ExtendSelectionColumnOneWordLeft(ref string argParameters);
    [DispId(508871)]
    void ExtendSelectionColumnOneWordRight(ref string argParameters);
    [DispId(508872)]
    void ExtendSelectionColumnToBottomOfWindow(ref string argParameters);
    [DispId(508873)]
    void ExtendSelectionColumnToFileBegin(ref string argParameters);
    [DispId(508874)]
    void ExtendSelectionColumnToFileEnd(ref string argParameters);
    [DispId(508875)]
    void ExtendSelectionColumnToLineBegin(ref string argParameters);
    [DispId(508876)]
    void ExtendSelectionColumnToLineEnd(ref string argParameters);
    [DispId(508877)]
    void ExtendSelectionColumnToTopOfWindow(ref string argParameters);
    [DispId(508878)]
    void ExtendSelectionLeftOneCharacter(ref string argParameters);
    [DispId(508879)]
    void ExtendSelectionLeftOneWord(ref string argParameters);
    [DispId(508880)]
    void ExtendSelectionOneColumnDown(ref string argParameters);
    [DispId(508881)]
    void ExtendSelectionOneColumnLeft(ref string argParameters);
    [DispId(508882)]
    void ExtendSelectionOneColumnRight(ref string argParameters);
    [DispId(508883)]
    void ExtendSelectionOneColumnUp(ref string argParameters);
    [DispId(508884)]
    void ExtendSelectionOnePageDown(ref string argParameters);
    [DispId(508885)]
    void ExtendSelectionRightOneCharacter(ref string argParameters);
    [DispId(508886)]
    void ExtendSelectionRightOneWord(ref string argParameters);
    [DispId(508887)]
    void ExtendSelectionToBeginningOfFile(ref string argParameters);
    [DispId(508888)]
    void ExtendSelectionToBeginningOfLine(ref string argParameters);
    [DispId(508889)]
    void ExtendSelectionToBottomOfWindow(ref string argParameters);
    [DispId(508890)]
    void ExtendSelectionToEndOfFile(ref string argParameters);
    [DispId(508891)]
    void ExtendSelectionToEndOfLine(ref string argParameters);
    [DispId(508892)]
    void ExtendSelectionToOnePageUp(ref string argParameters);
    [DispId(508893)]
    void ExtendSelectionToSameColumnOnNextLine(ref string argParameters);
    [DispId(508894)]
    void ExtendSelectionToSameColumnOnPreviousLine(ref string argParameters);
    [DispId(508895)]
    void ExtendSelectionToTopOfWindow(ref string argParameters);
    [DispId(508896)]
    void Find(ref string argParameters);
    [DispId(508897)]
    void FindAndReplace(ref string argParameters);
    [DispId(508898)]
    void FindNext(ref string argParameters);
    [DispId(508899)]
    void FindNextSelected(ref string argParameters);
    /// <summary>
    /// GetTextAt returns void, so the only way its signature can hand text back to the caller is
    /// the by-reference argParameters string.
    /// </summary>
    [DispId(508900)]
    void GetTextAt(ref string argParameters);
    [DispId(508901)]
    void GotoLineNumber(ref string argParameters);
    [DispId(508902)]
    void IndentTextBlock(ref string argParameters);
    [DispId(508903)]
    void InsertLine(ref string argParameters);
    [DispId(508904)]
    void InsertReturn(ref string argParameters);
    [DispId(508905)]
    void InsertShiftTab(ref string argParameters);
    [DispId(508906)]
    void InsertTab(ref string argParameters);
    [DispId(508907)]
    void InsertText(ref string argParameters);
    [DispId(508908)]
    void JumpLocationMark0(ref string argParameters);
    [DispId(508909)]
    void JumpLocationMark1(ref string argParameters);
    [DispId(508910)]
    void JumpLocationMark2(ref string argParameters);
    [DispId(508911)]
    void JumpLocationMark3(ref string argParameters);
    [DispId(508912)]
    void JumpLocationMark4(ref string argParameters);
    [DispId(508913)]
    void JumpLocationMark5(ref string argParameters);
    [DispId(508914)]
    void JumpLocationMark6(ref string argParameters);
    [DispId(508915)]
    void JumpLocationMark7(ref string argParameters);
    [DispId(508916)]
    void JumpLocationMark8(ref string argParameters);
    [DispId(508917)]
    void JumpLocationMark9(ref string argParameters);
    [DispId(508918)]
    void JumpToHelpTopicUnderCursor(ref string argParameters);
    [DispId(508919)]
    void MoveCursorDown(ref string argParameters);
    [DispId(508920)]
    void MoveCursorLeft(ref string argParameters);
    [DispId(508921)]
    void MoveCursorLeftOneWord(ref string argParameters);
    [DispId(508922)]
    void MoveCursorRight(ref string argParameters);
    [DispId(508923)]
    void MoveCursorRightOneWord(ref string argParameters);
    [DispId(508924)]
    void MoveCursorToBeginningOfLine(ref string argParameters);
    [DispId(508925)]
    void MoveCursorToBottomOfDocument(ref string argParameters);
    [DispId(508926)]
    void MoveCursorToBottomOfWindow(ref string argParameters);
    [DispId(508927)]
    void MoveCursorToEndOfLine(ref string argParameters);
    [DispId(508928)]
    void MoveCursorToLastPosition(ref string argParameters);
    [DispId(508929)]
    void MoveCursorToTopOfDocument(ref string argParameters);
    [DispId(508930)]
    void MoveCursorToTopOfWindow(ref string argParameters);
    [DispId(508931)]
    void MoveCursorUp(ref string argParameters);
    [DispId(508932)]
    void OpenDocumentUnderCursor(ref string argParameters);
    [DispId(508933)]
    void PageDown(ref string argParameters);
    [DispId(508934)]
    void PageUp(ref string argParameters);
    [DispId(508935)]
    void Paste(ref string argParameters);
    [DispId(508936)]
    void PrintDocument(ref string argParameters);
    [DispId(508937)]
    void QuoteSelected(ref string argParameters);
    /// <summary>
    /// ReadTextBlockFromFile and WriteTextBlockToFile take no file argument of their own;
    /// argParameters is their only input.
    /// </summary>
    [DispId(508938)]
    void ReadTextBlockFromFile(ref string argParameters);
    [DispId(508939)]
    void Redo(ref string argParameters);
    [DispId(508940)]
    void ReloadTextFile(ref string argParameters);
    [DispId(508941)]
    void ScrollDownOneLine(ref string argParameters);
    [DispId(508942)]
    void ScrollUpOneLine(ref string argParameters);
    [DispId(508943)]
    void SelectAll(ref string argParameters);
    [DispId(508944)]
    void SelectLine(ref string argParameters);
    [DispId(508945)]
    void SelectWord(ref string argParameters);
    [DispId(508946)]
    void SelectSyntax(ref string argParameters);
    [DispId(508947)]
    void SetLocationMark0(ref string argParameters);
    [DispId(508948)]
    void SetLocationMark1(ref string argParameters);
    [DispId(508949)]
    void SetLocationMark2(ref string argParameters);
    [DispId(508950)]
    void SetLocationMark3(ref string argParameters);
    [DispId(508951)]
    void SetLocationMark4(ref string argParameters);
    [DispId(508952)]
    void SetLocationMark5(ref string argParameters);
    [DispId(508953)]
    void SetLocationMark6(ref string argParameters);
    [DispId(508954)]
    void SetLocationMark7(ref string argParameters);
    [DispId(508955)]
    void SetLocationMark8(ref string argParameters);
    [DispId(508956)]
    void SetLocationMark9(ref string argParameters);
    [DispId(508957)]
    void SetSelectedToLowerCase(ref string argParameters);
    [DispId(508958)]
    void SetSelectedToUpperCase(ref string argParameters);
    [DispId(508959)]
    void SetSelectedToCapitalize(ref string argParameters);
    [DispId(508960)]
    void SetTextAt(ref string argParameters);
    [DispId(508961)]
    void SetupPreferences(ref string argParameters);
    [DispId(508962)]
    void SetupPrinter(ref string argParameters);
    [DispId(508963)]
    void SetupLanguage(ref string argParameters);
    [DispId(508964)]
    void SetWordToLowerCase(ref string argParameters);
    [DispId(508965)]
    void SetWordToUpperCase(ref string argParameters);
    [DispId(508966)]
    void SetWordToCapitalize(ref string argParameters);
    [DispId(508967)]
    void ShowCodeTemplates(ref string argParameters);
    [DispId(508968)]
    void ToggleAutoIndent(ref string argParameters);
    [DispId(508969)]
    void ToggleInsertMode(ref string argParameters);
    [DispId(508970)]
    void Undo(ref string argParameters);
    [DispId(508971)]
    void UnindentTextBlock(ref string argParameters);
    [DispId(508972)]
    void WordWrap(ref string argParameters);
    [DispId(508973)]
    void WriteTextBlockToFile(ref string argParameters);
    [DispId(508974)]
    void CommentSelected(ref string argParameters);
    [DispId(508975)]
    void UnCommentSelected(ref string argParameters);
    /// <summary>
    /// Each Get...State member has four by-reference outputs: enabled, checked, visible and
    /// caption. C# requires all four to be assigned before the call. argImage is passed by value,
    /// so any change the host makes to it is never seen by the caller.
    /// </summary>
    [DispId(508976)]
    void GetCopyState(ref string argParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, string argImage);
    [DispId(508977)]
    void GetPasteState(ref string argParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, string argImage);
    [DispId(508978)]
    void GetCutState(ref string argParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, string argImage);
    [DispId(508979)]
    void GetUndoState(ref string argParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, string argImage);
    [DispId(508980)]
    void GetRedoState(ref string argParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, string argImage);
    [DispId(508981)]
    void GetWordWrapState(ref string argParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, string argImage);
    [DispId(508982)]
    void GetFindState(ref string argParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, string argImage);
    [DispId(508983)]
    void GetFindAndReplaceState(ref string argParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, string argImage);
    [DispId(508984)]
    void GetFindNextState(ref string argParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, string argImage);
    [DispId(508985)]
    void GetFindNextStateSelected(ref string argParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, string argImage);
    [DispId(508986)]
    void ClearBrowserMarks(ref string argParameters);
    [DispId(508987)]
    void CollapseAll(ref string argParameters);
    [DispId(508988)]
    void ExpandAll(ref string argParameters);
    [DispId(508989)]
    void SplitEditor(ref string argParameters);
    /// <summary>
    /// EditorBrowsable(Never) only hides this member from IntelliSense in other assemblies; it can
    /// still be called. It is the only member of ITextCommands that returns a value and the only
    /// one without parameters.
    /// </summary>
    [DispId(508990)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetEditorSplitting();
  }
  /// <summary>
  /// Adds one member to IDMObject; DM_Text returns its string directly instead of through a ref
  /// argument.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ITextFrame : IDMObject
  {
    [DispId(500644)]
    string DM_Text();
  }
  /// <summary>
  /// StartPainting takes a settings string, GetPageCount returns an int, PaintPage takes a page
  /// index and a device context, and FinishPainting takes nothing. These declarations do not
  /// enforce any call order among the four.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ITextPrint
  {
    [DispId(508581)]
    void StartPainting(string argSettings);
    [DispId(508582)]
    int GetPageCount();
    /// <summary>
    /// argDC is typed object, so it crosses IDispatch as a VARIANT and the caller chooses what to
    /// pass. The member is hidden from IntelliSense but still callable.
    /// </summary>
    [DispId(508583)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void PaintPage(int argIndex, object argDC);
    [DispId(508584)]
    void FinishPainting();
  }
  /// <summary>
  /// AddItem and RemoveItem take the item text and return a bool. GetItem and GetCount allow
  /// indexed reading. These declarations fix neither the index base nor what the bool means.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IToDoManager
  {
    [DispId(500601)]
    bool AddItem(string argnItem);
    [DispId(500602)]
    bool RemoveItem(string argnItem);
    [DispId(500603)]
    string GetItem(int argIndex);
    [DispId(500604)]
    int GetCount();
    [DispId(500605)]
    void Clear();
  }
  /// <summary>
  /// Documents are addressed in three ways: by full path, by a document ID string and by a handle
  /// string. BeginRead/EndRead and BeginWrite/EndWrite are separate calls with nothing here that
  /// pairs them. Wrapping the work in try/finally keeps an exception from skipping the matching End
  /// call.
  /// </summary>
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface IUnifiedDataModel
  {
    [DispId(510045)]
    void BeginRead();
    [DispId(510046)]
    void EndRead();
    [DispId(510047)]
    void BeginWrite();
    [DispId(510048)]
    void EndWrite();
    /// <summary>
    /// Returns a plain object, which arrives through IDispatch as a VARIANT; the caller must cast
    /// it to the interface it expects.
    /// </summary>
    [DispId(510049)]
    object LoadDocumentByPath(string argFullPath);
    [DispId(510050)]
    bool ReleaseDocument(string argDocumentID);
    /// <summary>
    /// Takes the ID, the full path and an interface object in one call. RemoveDocument and
    /// RemoveDocumentByPath each take only one of those keys.
    /// </summary>
    [DispId(510051)]
    void AddDocument(string argDocumentID, string argFullPath, object argIntf);
    [DispId(510052)]
    bool RemoveDocument(string argDocumentID);
    [DispId(510053)]
    void DocumentChanged(string argFullPath, string argNewID);
    [DispId(510054)]
    object CreateGlobalObject(string argDocumentKind, int argObjectId);
    [DispId(510055)]
    void DestroyGlobalObject(string argHandle);
    [DispId(510056)]
    void MakeGlobal(object argObject);
    /// <summary>
    /// MarshalAs(UnmanagedType.Interface) makes the out argument travel as a COM interface pointer
    /// rather than a VARIANT. C# still requires the caller to supply an out variable, whatever the
    /// bool result.
    /// </summary>
    [DispId(510057)]
    bool SupportsInterface(string argHandle, [MarshalAs(UnmanagedType.Interface)] out object argIntf);
    [DispId(510058)]
    bool SupportsDocumentInterface(string argDocumentID, [MarshalAs(UnmanagedType.Interface)] out object argIntf);
    [DispId(510059)]
    void DocumentPathChanged(string argOldPath, string argNewPath);
    [DispId(510060)]
    bool RemoveDocumentByPath(string argFullPath);
    [DispId(510268)]
    bool UnloadDocument(string argDocumentID);
    [DispId(510269)]
    bool InDocumentLoading();
    [DispId(510361)]
    string GetDocumentPath(string argHandle);
    /// <summary>
    /// Takes a full path, unlike the parameterless InDocumentLoading at 510269. IDispatch looks
    /// members up by number, so each variant needs its own DispId, here 510394, and the _1 suffix
    /// keeps the C# names apart.
    /// </summary>
    [DispId(510394)]
    bool InDocumentLoading_1(string argFullPath);
    /// <summary>
    /// Like SupportsInterface, but the caller also names the wanted interface as a string in
    /// argIID; the out argument is marshalled as an interface pointer the same way.
    /// </summary>
    [DispId(514488)]
    bool SupportsExt(string argHandle, string argIID, [MarshalAs(UnmanagedType.Interface)] out object argIntf);
    [DispId(514489)]
    bool SupportsDocumentExt(string argDocumentID, string argIID, [MarshalAs(UnmanagedType.Interface)] out object argIntf);
  }
  /// <summary>
  /// Options are exposed as Get/Set method pairs rather than properties, so reading and writing one
  /// option are two separate IDispatch calls with two DispIds. The add, remove and update options
  /// have hidden getters and hidden setters, while the boolean options are visible.
  /// </summary>
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface IUpdateParameterOptions
  {
    [DispId(508099)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetAddParameters();

    [DispId(508100)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetAddParameters(int argVal);

    [DispId(508101)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetRemoveParameters();

    [DispId(508102)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetRemoveParameters(int argVal);

    /// <summary>
    /// The update option is read and written as object, so it crosses IDispatch as a VARIANT and
    /// its content is not typed by this declaration.
    /// </summary>
    [DispId(508103)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetUpdateParameters();

    [DispId(508104)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetUpdateParameters(object argVal);

    [DispId(508105)]
    bool GetPreserveParameterLocations();

    [DispId(508106)]
    void SetPreserveParameterLocations(bool argVal);

    [DispId(508107)]
    bool GetPreserveAllParameters();

    [DispId(508108)]
    void SetPreserveAllParameters(bool argVal);

    [DispId(508109)]
    bool GetUpdateParameterMode();

    [DispId(508110)]
    void SetUpdateParameterMode(bool argVal);

    /// <summary>
    /// Takes a parameter name and returns a bool; unlike the surrounding pairs, it neither gets nor
    /// sets a stored option.
    /// </summary>
    [DispId(508111)]
    bool IsParameterExist(string argName);

    [DispId(508163)]
    bool GetPreserveParameterVisibility();

    [DispId(508164)]
    void SetPreserveParameterVisibility(bool argVal);

    [DispId(510074)]
    bool GetPreserveVirtualParameters();

    [DispId(510075)]
    void SetPreserveVirtualParameters(bool argVal);

    /// <summary>
    /// Takes no argument and returns nothing, so a caller learns the resulting values only by
    /// calling the getters afterwards.
    /// </summary>
    [DispId(510314)]
    void SetState_Default();
  }
  /// <summary>
  /// Read-only access: every member takes no arguments and returns a string, except
  /// GetUseGlobalIds, which returns a bool. The DispIds are out of declaration order, which does no
  /// harm because IDispatch matches by number.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IUserProfile
  {
    [DispId(525510)]
    string GetFirstName();
    [DispId(525409)]
    string GetLastName();
    [DispId(525467)]
    string GetUserName();
    [DispId(525374)]
    string GetEmailAddress();
    [DispId(525442)]
    string GetUserId();
    [DispId(525405)]
    string GetGlobalUserId();
    [DispId(525431)]
    bool GetUseGlobalIds();
    [DispId(530069)]
    string GetAvatarUrl();
    [DispId(530073)]
    string GetDefaultIconBrush();
  }
  /// <summary>
  /// Add and Internal_GetItem are hidden from IntelliSense, and both pass items as object, so
  /// elements cross as VARIANTs and the caller must cast them. Only GetCount is visible. Its
  /// DispIds, 530067, 530071 and 530070, are not in declaration order.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IUserProfileList
  {
    [DispId(530067)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Add(object argItem);
    [DispId(530071)]
    int GetCount();
    /// <summary>
    /// Reading all items takes GetCount followed by one IDispatch call per index; the index range
    /// is not fixed by this declaration.
    /// </summary>
    [DispId(530070)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItem(int argIndex);
  }
  /// <summary>
  /// Adds one member to IDMObject, DM_Name, which returns a string.
  /// </summary>
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface IVHDLEntity : IDMObject
  {
    [DispId(500672)]
    string DM_Name();
  }
  /// <summary>
  /// Read-only settings in groups by prefix: DM_SCH, DM_SCHParam and DM_PCB, each with text and
  /// font options; there are no setters. Every graphics and colour value comes back as an int
  /// through a hidden Internal_ member, flags come back as bool and font names as string.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IVariantOption
  {
    [DispId(500760)]
    bool DM_SCHUseGraphics();
    /// <summary>
    /// Hidden but callable; the int is passed through as the host returns it, and the declaration
    /// gives it no further meaning.
    /// </summary>
    [DispId(500761)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_DM_SCHGraphics();
    [DispId(500762)]
    bool DM_SCHUseText();
    [DispId(500763)]
    string DM_SCHText();
    [DispId(500764)]
    string DM_SCHTextFontName();
    [DispId(500765)]
    int DM_SCHTextSize();
    [DispId(500766)]
    bool DM_SCHTextItalic();
    [DispId(500767)]
    bool DM_SCHTextBold();
    [DispId(500768)]
    bool DM_SCHTextUnderline();
    [DispId(500769)]
    bool DM_SCHTextStrikeOut();
    [DispId(500770)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_DM_SCHTextColor();
    [DispId(500771)]
    bool DM_PCBShowComponent();
    [DispId(500772)]
    bool DM_PCBStrikeThroughDesignator();
    [DispId(500773)]
    bool DM_PCBUseGraphics();
    [DispId(500774)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_DM_PCBGraphics();
    [DispId(500775)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_DM_PCBGraphicsColor();
    [DispId(500776)]
    bool DM_PCBUseText();
    [DispId(500777)]
    string DM_PCBText();
    [DispId(500778)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_DM_PCBTextColor();
    /// <summary>
    /// Size-like values such as DM_PCBTextHeight and DM_PCBTextStrokeWidth are plain ints with no
    /// unit stated here.
    /// </summary>
    [DispId(500779)]
    int DM_PCBTextHeight();
    /// <summary>
    /// Two separate font groups follow: a stroke font (name, width) and a TT font (name, bold,
    /// italic, inverted, inverted border). This flag is declared alongside them.
    /// </summary>
    [DispId(500780)]
    bool DM_PCBTextUseTTFont();
    [DispId(500781)]
    string DM_PCBTextStrokeFontName();
    [DispId(500782)]
    int DM_PCBTextStrokeWidth();
    [DispId(500783)]
    string DM_PCBTextTTFontName();
    [DispId(500784)]
    bool DM_PCBTextTTBold();
    [DispId(500785)]
    bool DM_PCBTextTTItalic();
    [DispId(500786)]
    bool DM_PCBTextTTInverted();
    [DispId(500787)]
    int DM_PCBTextTTInvertedBorder();
    /// <summary>
    /// Starts the DM_SCHParam group, which repeats the font fields of the DM_SCHText group (name,
    /// size, italic, bold, underline, strike-out, colour) and adds a suffix string.
    /// </summary>
    [DispId(500788)]
    bool DM_SCHParamModifyText();
    [DispId(500789)]
    string DM_SCHParamSuffix();
    [DispId(500790)]
    string DM_SCHParamFontName();
    [DispId(500791)]
    int DM_SCHParamSize();
    [DispId(500792)]
    bool DM_SCHParamItalic();
    [DispId(500793)]
    bool DM_SCHParamBold();
    [DispId(500794)]
    bool DM_SCHParamUnderline();
    [DispId(500795)]
    bool DM_SCHParamStrikeOut();
    /// <summary>
    /// Like every other colour getter in this interface, it returns an int and is hidden from
    /// IntelliSense.
    /// </summary>
    [DispId(500796)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_DM_SCHParamColor();
  }
}
