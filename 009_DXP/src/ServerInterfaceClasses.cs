/*
 * Declares the late-bound COM contracts through which managed code and a host exchange documents,
 * views, server modules, panels, timers, text editing, options and licence queries. Every
 * interface except ITransportSet is marked InterfaceIsIDispatch, so calls go through
 * IDispatch::Invoke keyed by each member's DispId rather than by slot order. All of those dispatch
 * interfaces carry the same Guid, so the Guid does not tell them apart; the DispIds do, and none
 * repeats within this file. Related objects pass between interfaces as plain object values from
 * the Internal_ members, and many getters come as a count plus an indexed item.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
namespace DXP
{
	/// <summary>
	/// Document contract covering file load and save, modified, shown and closing flags, file
	/// ownership and snippets. Each Set/Get pair, such as SetModified and GetModified, uses two
	/// separate DispIds, so changing one number breaks only that half of the pair.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IServerDocument
    {
		/// <summary>
		/// EditorBrowsable(Never) only hides the member from IntelliSense, and it can still be
		/// called. Because argView is typed object, passing the wrong kind of object is caught only
		/// by the host at run time.
		/// </summary>
		[DispId(72)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AddView(object argView);
		[DispId(73)]
		void SetModified(bool argValue);
		[DispId(74)]
		void SetIsShown(bool argValue);
		[DispId(75)]
		void SetBeingClosed(bool argValue);
		[DispId(76)]
		void Focus();
		[DispId(77)]
		bool DoFileLoad();
		/// <summary>
		/// DoFileSave and DoSafeFileSave take the same argKind string and both report their outcome
		/// as a bool, so a caller can switch between them without changing its arguments.
		/// </summary>
		[DispId(78)]
		bool DoFileSave(string argKind);
		[DispId(79)]
		bool SupportsReload();
		[DispId(80)]
		bool GetCanClose();
		[DispId(81)]
		int GetCount();
		[DispId(82)]
		string GetFileName();
		[DispId(83)]
		string SetFileName(string argFileName);
		[DispId(84)]
		string GetKind();
		[DispId(85)]
		bool GetModified();
		[DispId(86)]
		bool GetIsShown();
		[DispId(87)]
		bool GetBeingClosed();
		[DispId(88)]
		double GetFileModifiedDate();
		[DispId(89)]
		void UpdateModifiedDate();
		/// <summary>
		/// The Internal_ getters return object, so the caller must cast the result to the interface
		/// it needs, and a wrong guess fails only when the cast runs.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(90)]
		object Internal_GetServerModule();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(91)]
		object Internal_GetView(int argIndex);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(92)]
		object Internal_GetViewByName(string argViewName);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(93)]
		void NotifyViews(object argNotification);
		[DispId(94)]
		bool GetSupportsOwnSave();
		[DispId(95)]
		string GetContextHelpTopicName();
		[DispId(96)]
		void SetFileModifiedDate(double argValue);
		[DispId(97)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool WarnIfOwnedByOther(int argWarningLevel);
		/// <summary>
		/// Acquiring and releasing file ownership, and releasing and reacquiring the data file
		/// handle, are separate calls. Nothing in this interface pairs them, so the caller has to
		/// keep them balanced.
		/// </summary>
		[DispId(98)]
		void AcquireFileOwnership();
		[DispId(99)]
		void ReleaseFileOwnership();
		[DispId(100)]
		void ReleaseDataFileHandle();
		[DispId(101)]
		void AcquireDataFileHandle();
		[DispId(102)]
		bool OwnsFile();
		[DispId(103)]
		bool DoSafeFileSave(string argKind);
		/// <summary>
		/// Takes the new file name and the kind in one call, so the rename and the save go to the
		/// host together rather than as SetFileName followed by a save.
		/// </summary>
		[DispId(104)]
		bool DoSafeChangeFileNameAndSave(string argNewFileName, string argKind);
		/// <summary>
		/// CreateSnippetFile and CanCreateSnippet take the same view, mode and context flag, so a
		/// caller can run the check with exactly the values it will then pass to the create call.
		/// </summary>
		[DispId(105)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool CreateSnippetFile(object argView, string argSnippetFilePath, int argMode, bool argContextSensitive);
		[DispId(106)]
		void ZoomSnippetContents();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(107)]
		object Internal_GetSnippetView();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(108)]
		void PlaceSnippet(string argSnippetAddress, object argView);
		/// <summary>
		/// CanPlaceSnippet takes a path, while PlaceSnippet takes an address and a view, so passing
		/// the check does not by itself supply the view that placing needs.
		/// </summary>
		[DispId(109)]
		bool CanPlaceSnippet(string argSnippetPath);
		[DispId(110)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool CanCreateSnippet(object argView, int argMode, bool argContextSensitive);
		[DispId(111)]
		void DocumentDirectoryChanged();
		[DispId(112)]
		double GetDocumentModifiedDate();
    }
	/// <summary>
	/// Inherits IServerView and IExternalForm, so an implementing object answers the inherited
	/// DispIds (60 to 66 from IServerView) as well as 113 to 115 here. The ranges don't overlap, so
	/// Invoke can always tell which member is meant.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IServerDocumentView : IServerView, IExternalForm
    {
		[DispId(113)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetOwnerDocument();
		[DispId(114)]
		void PerformAutoZoom();
		[DispId(115)]
		void UpdateStatusBar();
    }
    /// <summary>
    /// The long return maps to a 64-bit integer over IDispatch, so callers that read it as a 32-bit
    /// value lose the upper half.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IServerLicense
    {
        [DispId(1999)]
        long GetSerialNumber();
    }
    /// <summary>
    /// Module-level contract that creates and destroys documents and views and exposes them through
    /// count and index pairs. GetDocumentCount goes with Internal_GetDocuments, and GetViewCount
    /// goes with Internal_GetViews.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IServerModule
    {
		[DispId(116)]
		void ApplicationIdle();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(117)]
		void ReceiveNotification(object argNotification);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(118)]
		object Internal_CreateDocument(string argKind, string argFileName);
		[DispId(119)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void DestroyDocument(object argDocument);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(120)]
		object Internal_GetClient();
		[DispId(121)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetCommandLauncher();
		[DispId(122)]
		int GetDocumentCount();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(123)]
		object Internal_GetDocuments(int argIndex);
		[DispId(124)]
		uint GetHandle();
		[DispId(125)]
		string GetModuleName();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(126)]
		object Internal_GetProcessControl();
		[DispId(127)]
		int GetViewCount();
		[DispId(128)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetViews(int argIndex);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(129)]
		object Internal_CreateOptionsView(string argName);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(130)]
		object Internal_CreateServerView(string argName);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(131)]
		object Internal_CreateServerDocView(string argName, object argDocument);
		/// <summary>
		/// RemoveServerView and AddServerView take the view as object, so a mismatched view type is
		/// detected only by the host.
		/// </summary>
		[DispId(132)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void RemoveServerView(object argView);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(133)]
		void AddServerView(object argView);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(134)]
		object Internal_CreateDocumentShowOrHide(string argKind, string argFileName, bool argShowInTree);
    }
	/// <summary>
	/// A single hidden setter that hands a document view to the module as object.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IServerModuleActionsSupport
	{
		[DispId(988)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetServerDocumentView(object argValue);
	}
	/// <summary>
	/// FlushOptions and ReloadOptions are separate calls with no arguments, so which storage they
	/// act on is up to the host object behind the interface.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IServerOptions
    {
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(677)]
		object Internal_CreateOptionsPageByName(string argOptionsPageName);
        [DispId(678)]
        void FlushOptions();
        [DispId(679)]
        void ReloadOptions();
    }
    /// <summary>
    /// Describes a panel, including its name, category, docking abilities and the document and
    /// project kinds it accepts. The kinds can be tested one at a time with SupportsDocumentKind
    /// and SupportsProjectKind, or listed with the Count and indexed getters.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IServerPanelInfo
    {
        [DispId(236)]
        string GetName();
        [DispId(237)]
        string GetCategory();
        [DispId(238)]
        string GetBitmap();
        [DispId(239)]
        string GetHotkey();
        [DispId(240)]
        bool GetButtonVisible();
        [DispId(241)]
        bool GetMultipleCreation();
        [DispId(242)]
        string GetCreationClassName();
        [DispId(243)]
        bool GetCanDockVertical();
        [DispId(244)]
        bool GetCanDockHorizontal();
        [DispId(245)]
        bool SupportsDocumentKind(string argKind);
        [DispId(246)]
        bool SupportsProjectKind(string argKind);
        [DispId(247)]
        int GetDocumentKindCount();
        [DispId(248)]
        string GetDocumentKinds(int argIndex);
        [DispId(249)]
        int GetProjectKindCount();
        [DispId(250)]
        string GetProjectKinds(int argIndex);
    }
    /// <summary>
    /// GetParameterCount gives the bound to use for GetParameter indices.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IServerProcess
    {
        [DispId(195)]
        string GetOriginalId();
		[DispId(196)]
		string GetLongSummary();
        [DispId(197)]
        string GetParameter(int argIndex);
        [DispId(198)]
        int GetParameterCount();
    }
    /// <summary>
    /// Describes a server: version strings, paths, support flags, and counts paired with indexed or
    /// by-name getters for commands, window kinds and panel infos.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IServerRecord
    {
        [DispId(199)]
        string GetVersion();
        [DispId(200)]
        string GetCopyRight();
        [DispId(201)]
        string GetDate();
        [DispId(202)]
        string GetGeneralInfo();
        [DispId(203)]
        bool GetSupportsDDBRead();
        [DispId(204)]
        bool GetSupportsDDBWrite();
        [DispId(205)]
        bool GetSystemExtension();
        [DispId(206)]
        string GetName();
        [DispId(207)]
        string GetInsPath();
        [DispId(208)]
        string GetExePath();
        [DispId(209)]
        string GetDescription();
        [DispId(210)]
        bool GetServerFileExist();
        [DispId(211)]
        bool GetIsDocumentWizard();
        [DispId(212)]
        string GetRCSFilePath();
        [DispId(213)]
        int GetWindowKindCount();
        [DispId(214)]
        int GetCommandCount();
        [DispId(215)]
        int GetPanelInfoCount();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(216)]
		object Internal_GetCommand(int argIndex);
		[DispId(217)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetWindowKind(int argIndex);
		[DispId(218)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetWindowKindByName(string argName);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(219)]
		object Internal_GetPanelInfo(int argIndex);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(220)]
		object Internal_GetPanelInfoByName(string argName);
        /// <summary>
        /// DispIds 692 and 693 lie outside this interface's main range of 199 to 220, so
        /// renumbering the main range does not affect them.
        /// </summary>
        [DispId(692)]
        int GetDocumentFilterCount();
        /// <summary>
        /// Returns nothing directly. Both the kind and the filter string for an index come back
        /// through the out parameters, so a caller needs two variables for each entry.
        /// </summary>
        [DispId(693)]
        void GetDocumentFilter(int argIndex, out string argKind, out string argFilter);
    }
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IServerSecurity
    {
        [DispId(627)]
        bool IsTechnologySetSupported(string argTechnologySet);
    }
    /// <summary>
    /// View contract whose state travels as strings. GetFavoritesViewState takes a flag, while
    /// SetFavoritesViewState takes only the string, so the two do not mirror each other in
    /// arguments.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IServerView : IExternalForm
    {
        [DispId(60)]
        bool GetIsPanel();
        [DispId(61)]
        string GetViewName();
        [DispId(62)]
        string GetViewState();
		[DispId(63)]
		void SetViewState(string argstate);
		[DispId(64)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void ReceiveNotification(object argNotification);
        [DispId(65)]
        string GetFavoritesViewState(bool argAddFavoriteView);
        [DispId(66)]
        void SetFavoritesViewState(string argstate);
    }
    /// <summary>
    /// Describes a window kind. The load, save, import and export descriptions each come as a count
    /// plus an indexed getter, and the import and export members use the separate DispIds 2519 to
    /// 2522.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IServerWindowKind
    {
		[DispId(221)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetServerRecord();
        [DispId(222)]
        string GetName();
        [DispId(223)]
        string GetNewWindowCaption();
        [DispId(224)]
        string GetNewWindowExtension();
        [DispId(225)]
        string GetWindowKindDescription();
        [DispId(226)]
        string GetIconName();
        [DispId(227)]
        bool GetIsDomain();
        [DispId(228)]
        bool GetIsDocumentEditor();
        [DispId(229)]
        int FileLoadDescriptionCount();
        [DispId(230)]
        int FileSaveDescriptionCount();
        [DispId(231)]
        string GetFileLoadDescription(int argIndex);
        [DispId(232)]
        string GetFileSaveDescription(int argIndex);
        [DispId(233)]
        int GetWindowKindClassCount();
        [DispId(234)]
        string GetWindowKindClass(int argIndex);
        [DispId(235)]
        bool IsOfWindowKindClass(string argClass);
        [DispId(2519)]
        int FileImportDescriptionCount();
        [DispId(2520)]
        int FileExportDescriptionCount();
        [DispId(2521)]
        string GetFileImportDescription(int argIndex);
        [DispId(2522)]
        string GetFileExportDescription(int argIndex);
    }
    /// <summary>
    /// Reports the width and height a control prefers as ints. How the host uses them is not fixed
    /// by this interface.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISizedControl
    {
        [DispId(981)]
        int GetPreferredWidth();
        [DispId(982)]
        int GetPreferredHeight();
    }
	/// <summary>
	/// String list reached through a count and an indexed getter. Add and IndexOf both return an
	/// int, and the meaning of that int is set by the implementer.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IStrings
    {
        [DispId(660)]
        int GetCount();
        [DispId(661)]
        string GetItem(int argIndex);
        [DispId(662)]
        int IndexOf(string argValue);
        [DispId(663)]
        int Add(string argS);
    }
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface ISupportService
	{
		[DispId(1023)]
		bool SupportsService(string argServiceName);
	}
	/// <summary>
	/// Contract for a text editor, covering reading and writing lines, moving the cursor,
	/// selection, masking and highlighting, and grouping updates.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface ITextDocument
    {
        [DispId(989)]
        int LineCount();
        /// <summary>
        /// argValue is passed by ref, so C# requires the caller to initialise the string variable
        /// before the call, even though the line text comes back in it.
        /// </summary>
        [DispId(990)]
        void GetLine(int argIndex, ref string argValue);
        [DispId(991)]
        void SetLine(int argIndex, string argValue);
        [DispId(992)]
        void SaveToFile(string argFileName);
        [DispId(993)]
        int CurrentLineNumber();
        [DispId(994)]
        void ReceivePreferencesChanged();
        [DispId(995)]
        void SendPreferencesChanged();
        [DispId(996)]
        void SetFocus();
        [DispId(997)]
        void JumpTo(int argX, int argY, bool argCentered);
        [DispId(998)]
        void JumpToOffset(int argOffset);
        [DispId(999)]
        void MarkWordRight();
        [DispId(1000)]
        void MarkLine();
        /// <summary>
        /// MaskBlock and SelectBlock take the same column, line, length and height, and ClearMask
        /// and ClearSelection undo each of them separately.
        /// </summary>
        [DispId(1001)]
        void MaskBlock(int argColumn, int argLine, int argLength, int argHeight);
        [DispId(1002)]
        void SelectBlock(int argColumn, int argLine, int argLength, int argHeight);
        [DispId(1003)]
        void ClearMask();
        [DispId(1004)]
        void ClearSelection();
        [DispId(1005)]
        void ClearGraph();
        [DispId(1006)]
        bool GetModifiedSinceAction();
        [DispId(1007)]
        void SetModifiedSinceAction(bool argValue);
        [DispId(1008)]
        bool IsReadOnly();
        [DispId(1009)]
        void HighlightFoundRect(int argX1, int argY1, int argX2, int argY2);
        [DispId(1010)]
        void TempHighlightLine(int argIndex, string argStyleName);
        [DispId(1011)]
        void ReplaceText(int argX, int argY, int argLen, string argNewText);
        /// <summary>
        /// Both coordinates come back through out parameters rather than a return value.
        /// </summary>
        [DispId(1012)]
        void GetCursorPosition(out int argPosX, out int argPosY);
        /// <summary>
        /// Takes an ITransportSet, the one IUnknown-based interface in this file, so the delimiter
        /// set is passed as an interface pointer, not as an IDispatch object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1013)]
        string GetTextAtCursorEx(ITransportSet argExcludeDelimiters);
        [DispId(1014)]
        void ImportEditorSettingsFromTasking(bool argSendNotification);
        [DispId(1015)]
        void ImportEditorSettingsFromVisualStudio(bool argSendNotification);
        [DispId(1016)]
        bool GetLineVisibility(int argIndex);
        [DispId(1017)]
        string GetWideText();
        [DispId(1018)]
        void UpdateSyntax();
        [DispId(1019)]
        bool IsSelectedTextPresent();
        [DispId(1020)]
        string GetSelectedText();
        /// <summary>
        /// BeginUpdate and EndUpdate are separate calls, and the interface does not enforce that
        /// they are balanced.
        /// </summary>
        [DispId(1021)]
        void BeginUpdate();
        [DispId(1022)]
        void EndUpdate();
        [DispId(1856)]
        string GetTextAtCursor();
    }
	/// <summary>
	/// All four members take no arguments. Two return uint values, a thread id and a handle, and
	/// the host interprets them.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IThreadSynchronize
	{
		[DispId(688)]
		void RunSynchronized();
        [DispId(689)]
        void AfterRunSynchronized();
        [DispId(690)]
        uint GetSourceThreadID();
        [DispId(691)]
        uint GetSignalHandle();
    }
    /// <summary>
    /// The argID received here is the uint that ITimerManager.AddHandler returned when the handler
    /// was registered.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITimerHandler
    {
        [DispId(267)]
        void HandleTimerEvent(uint argID);
    }
    /// <summary>
    /// AddHandler returns a uint id. RemoveHandler, GetHandlerEnabled and SetHandlerEnabled all
    /// take that id, and SetGlobalEnabled switches every handler without needing one.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITimerManager
    {
        [DispId(268)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		uint AddHandler(object argHandler, uint argInterval, bool argEnabled);
        [DispId(269)]
        void RemoveHandler(uint argID);
        [DispId(270)]
        bool GetHandlerEnabled(uint argID);
        [DispId(271)]
        void SetHandlerEnabled(uint argID, bool argEnabled);
        [DispId(272)]
        void SetGlobalEnabled(bool argEnabled);
    }
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IToDgalbeVio
    {
        [DispId(579)]
        bool ToDo_ScanBegin();
        [DispId(580)]
        bool ToDo_ScanEnd();
        [DispId(581)]
        int ToDo_GetCount();
        [DispId(582)]
        string ToDo_GetItem(int argIndex);
        [DispId(583)]
        bool ToDo_ItemActivate(string argnItem);
        [DispId(584)]
        bool ToDo_ItemUpdate(string argOldItem, string argNewItem);
        [DispId(585)]
        bool ToDo_ItemEdit(string argnItem);
        [DispId(586)]
        bool ToDo_ItemCanEdit();
    }
    /// <summary>
    /// Extends IOptionsStorage with a get/set pair for a device name string.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IToolChainOptionsStorage : IOptionsStorage
    {
        [DispId(2039)]
        string GetDeviceName();
        [DispId(2040)]
        void SetDeviceName(string argDeviceName);
    }
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface ITranslationManager
	{
		/// <summary>
		/// Returns a bool and sends the translated text back through argOutValue, so the caller
		/// tests the bool before using the text.
		/// </summary>
		[DispId(618)]
		bool GetTranslatedProperty(string argComponentName, string argPropName, out string argOutValue);
		[DispId(619)]
		void SetComponentToTranslate(string argComponentName);
		[DispId(620)]
		bool HasTranslationData();
	}
    /// <summary>
    /// Declared as InterfaceIsIUnknown with its own Guid and no DispIds, so calls bind through the
    /// vtable. GetData and SetData must stay in this order after the IUnknown methods, because
    /// reordering or inserting members shifts their slots.
    /// </summary>
    [Guid("0130C08B-40A4-4EF1-8BF3-C605D284AE16")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITransportSet
    {
        /// <summary>
        /// Eight ints come back through out parameters in the same d0 to d7 order that SetData
        /// takes them, so the two calls mirror each other.
        /// </summary>
        void GetData(out int d0, out int d1, out int d2, out int d3, out int d4, out int d5, out int d6, out int d7);
        void SetData(int d0, int d1, int d2, int d3, int d4, int d5, int d6, int d7);
    }
    /// <summary>
    /// Inherits both async result interfaces, and adds a hidden object-typed getter and setter for
    /// the ACL entries.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ACLEntriesResult : IEDM_AsyncSimpleResult, IEDM_AsyncResult
    {
        [DispId(1906)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetACLEntries();
        [DispId(1907)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetACLEntries(object argValue);
    }
}
