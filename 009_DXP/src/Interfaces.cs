/*
 * Declares managed views of COM automation objects: aspect plugins and views, bitmap holders,
 * navigation history, batch releases and the central client. Every interface is marked
 * InterfaceIsIDispatch, so calls are late-bound through IDispatch using the DispId on each member
 * rather than the declaration order. Those ids must stay as they are, because changing one sends
 * the call to a different member. All interfaces carry the same Guid value. Strings cross as
 * BSTRs, and flags cross as VARIANT_BOOL where marked. Members prefixed Internal_ return raw
 * IDispatch objects typed as object, which callers must cast or call late-bound.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    #region IAspectPlugin0

    /// <summary>
    /// Describes one plugin through identity strings, a DLL path, an image source and a preview
    /// flag. Reordering members here is harmless because dispatch goes by DispId, but editing an id
    /// breaks the call.
    /// </summary>
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAspectPlugin
    {
        /// <summary>
        /// Name and DisplayName are separate calls with separate DispIds, so neither value is
        /// derived from the other on this side.
        /// </summary>
        [DispId(3244)]
        [return: MarshalAs(UnmanagedType.BStr)]
        String Name();
        [DispId(3245)]
        [return: MarshalAs(UnmanagedType.BStr)]
        String DisplayName();
        [DispId(3246)]
        [return: MarshalAs(UnmanagedType.BStr)]
        String Description();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3247)]
        String DllPath();
        /// <summary>
        /// This bool has no MarshalAs, unlike the members marked VariantBool further down, so it
        /// uses the default interop conversion.
        /// </summary>
        [DispId(3248)]
        bool Preview();
        [DispId(3249)]
        [return: MarshalAs(UnmanagedType.BStr)]
        String ImgSrc();
        /// <summary>
        /// EditorBrowsable Never only hides the member from IntelliSense, so it can still be
        /// called. The result is an IDispatch pointer typed as object, which the caller must cast
        /// or use late-bound.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(3250)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_ContentTypes();
    }
    #endregion
    #region IAspectPluginEnumerator0

    /// <summary>
    /// Exposes only Next and Internal_Item, with no count and no reset, so a walk is driven by
    /// Next's bool result and cannot be restarted through this interface.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IAspectPluginEnumerator
    {
        [DispId(3251)]
        bool Next();
        /// <summary>
        /// Returns the current entry as an untyped IDispatch object, so the caller casts it to
        /// whatever interface it expects.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(3252)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Item();
    }
    #endregion
    #region IAspectView0

    /// <summary>
    /// View for a named aspect: the name and state are set, summary strings are read in several
    /// forms, and notifications are pushed in.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IAspectView
    {
        [DispId(3344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAspectName();
        [param: MarshalAs(UnmanagedType.BStr)]
        [DispId(3345)]
        void SetAspectName([MarshalAs(UnmanagedType.BStr)] string argAspectName);
        /// <summary>
        /// Vault, item and revision arrive together in one call as three IDispatch objects, so none
        /// of them can be set on its own through this interface.
        /// </summary>
        [DispId(3346)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState([MarshalAs(UnmanagedType.IDispatch)] object argVault, [MarshalAs(UnmanagedType.IDispatch)] object argItem, [MarshalAs(UnmanagedType.IDispatch)] object argRevision);
        /// <summary>
        /// Takes the aspect name as an argument, apart from the name stored through SetAspectName.
        /// </summary>
        [param: MarshalAs(UnmanagedType.BStr)]
        [DispId(3348)]
        void UpdateSummaryStringForAspect([MarshalAs(UnmanagedType.BStr)] string argAspectName);
        [DispId(3349)]
        [param: MarshalAs(UnmanagedType.BStr)]
        void RetrievingSummaryStringForAspect([MarshalAs(UnmanagedType.BStr)] string argAspectName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3350)]
        string GetSummaryString();
        [DispId(3351)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetRetrievingSummaryString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3352)]
        string GetNoSummaryString();
        [DispId(3353)]
        bool IsVisible();
        /// <summary>
        /// On an object parameter, UnmanagedType.Interface behaves like IUnknown, so the
        /// notification arrives as a plain IUnknown pointer rather than an IDispatch one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [param: MarshalAs(UnmanagedType.Interface)]
        [DispId(3502)]
        void ReceiveNotification([MarshalAs(UnmanagedType.Interface)] object argNotification);
    }

    #endregion
    #region IAssociatedWithBitmap0

    /// <summary>
    /// Holds a bitmap file path and a mask colour. The colour travels as a plain 32-bit integer
    /// whose byte layout is not defined here.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IAssociatedWithBitmap
    {
        /// <summary>
        /// Hidden from IntelliSense, like its setter SetBitmapFileMaskColor. The colour is an int
        /// in both directions.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2807)]
        int Internal_GetBitmapFileMaskColor();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2808)]
        string GetBitmapFile();
        [EditorBrowsable(EditorBrowsableState.Never)]
        [param: MarshalAs(UnmanagedType.I4)]
        [DispId(2809)]
        void SetBitmapFileMaskColor([MarshalAs(UnmanagedType.I4)] int argValue);
        [DispId(2810)]
        [param: MarshalAs(UnmanagedType.BStr)]
        void SetBitmapFile([MarshalAs(UnmanagedType.BStr)] string argStr);
    }
    #endregion
    #region IBackForwardNavigator0

    /// <summary>
    /// Navigation history in two directions. Each direction has an int count, address and caption
    /// getters that take an int index, and a move that reports its outcome as a bool.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBackForwardNavigator
    {
        /// <summary>
        /// Like the other string members this returns BStr, which the host allocates and the
        /// interop layer frees.
        /// </summary>
        [DispId(599)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAddress();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(600)]
        string GetCaption();
        /// <summary>
        /// Reports the size of the backward list, which the three backward members below address by
        /// int index.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [DispId(601)]
        int GetBackwardHistoryCount();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(602)]
        string GetBackwardHistoryAddress([MarshalAs(UnmanagedType.I4)] int argnIndex);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(603)]
        string GetBackwardHistoryCaption([MarshalAs(UnmanagedType.I4)] int argnIndex);
        /// <summary>
        /// The move's outcome comes back as a VARIANT_BOOL converted to bool, so callers test the
        /// result. It takes an index argument like the backward getters.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(604)]
        bool MoveBackward([MarshalAs(UnmanagedType.I4)] int argnIndex);
        /// <summary>
        /// Forward counterpart of GetBackwardHistoryCount. It returns an int that the forward
        /// getters and MoveForward index against.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [DispId(605)]
        int GetForwardHistoryCount();
        [DispId(606)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetForwardHistoryAddress([MarshalAs(UnmanagedType.I4)] int argnIndex);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(607)]
        string GetForwardHistoryCaption([MarshalAs(UnmanagedType.I4)] int argnIndex);
        /// <summary>
        /// Outcome reported as bool, converted from VARIANT_BOOL, just like MoveBackward.
        /// </summary>
        [DispId(608)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool MoveForward([MarshalAs(UnmanagedType.I4)] int argnIndex);
    }
    #endregion
    #region IBatchRelease0

    /// <summary>
    /// A batch job with a folder tree, naming-scheme, vault and first-index settings, commit, abort
    /// and clear controls, an error count and a listener slot.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBatchRelease
    {
        /// <summary>
        /// Abort, AsyncCommit and Clear return nothing, so their effect can only be observed
        /// through ErrorCount, the getters or a listener set with SetListener.
        /// </summary>
        [DispId(3327)]
        void Abort();
        [DispId(3328)]
        void AsyncCommit();
        [DispId(3329)]
        void Clear();
        /// <summary>
        /// Unlike AsyncCommit, this commit reports a bool result, converted from VARIANT_BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(3330)]
        bool CommitInteractively();
        /// <summary>
        /// Returns the new folder as an untyped IDispatch object to be cast by the caller.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(3331)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_CreateFolder();
        [return: MarshalAs(UnmanagedType.I4)]
        [DispId(3332)]
        int ErrorCount();
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(3333)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_GetListener();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3334)]
        string GetNamingScheme();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3335)]
        string GetRevisionNamingSchemeGUID();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3336)]
        string GetVaultGUID();
        /// <summary>
        /// No getter is declared for this value, unlike the naming scheme and the two GUIDs, which
        /// each have a Get/Set pair.
        /// </summary>
        [param: MarshalAs(UnmanagedType.I4)]
        [DispId(3337)]
        void SetFirstIndex([MarshalAs(UnmanagedType.I4)] int argValue);
        /// <summary>
        /// The listener goes in as an IUnknown pointer, through Interface marshaling on object, but
        /// Internal_GetListener returns it as IDispatch. The object read back therefore needs a
        /// cast to IBatchReleaseListener.
        /// </summary>
        [param: MarshalAs(UnmanagedType.Interface)]
        [DispId(3338)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetListener([MarshalAs(UnmanagedType.Interface)] object argValue);
        [DispId(3339)]
        void SetNamingScheme([MarshalAs(UnmanagedType.BStr)] string argValue);
        [param: MarshalAs(UnmanagedType.BStr)]
        [DispId(3340)]
        void SetRevisionNamingSchemeGUID([MarshalAs(UnmanagedType.BStr)] string argValue);
        /// <summary>
        /// GUIDs are passed as strings, not System.Guid, so the caller must choose the text format.
        /// </summary>
        [param: MarshalAs(UnmanagedType.BStr)]
        [DispId(3341)]
        void SetVaultGUID([MarshalAs(UnmanagedType.BStr)] string argValue);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(3342)]
        object Internal_TopFolder();
    }
    #endregion
    #region IBatchReleaseListener0

    /// <summary>
    /// Interface with a single callback. A managed class implementing it can be handed to
    /// IBatchRelease.SetListener, and OnDone is the only entry point it declares.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBatchReleaseListener
    {
        [DispId(3326)]
        void OnDone();
    }
    #endregion
    #region ICategorizedServerView0

    /// <summary>
    /// Adds category and subcategory strings to the members inherited from IServerView and
    /// IExternalForm.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICategorizedServerView : IServerView, IExternalForm
    {
        [DispId(577)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCategory();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(578)]
        string GetSubCategory();
    }
    #endregion
    #region IClient0

    /// <summary>
    /// The main client object, covering documents, server modules and records, views, options,
    /// notifications, licensing, preferences and product information. Members take plain values,
    /// and the many Internal_ getters return untyped IDispatch objects.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClient
    {
        /// <summary>
        /// Declared next to EndDocumentLoad, which takes an argShow flag. The interface does not
        /// link the two calls, so the caller must balance each Begin with an End.
        /// </summary>
        [DispId(480)]
        void BeginDocumentLoad();
        /// <summary>
        /// Takes no target module, unlike DispatchNotification, whose first argument names one.
        /// BroadcastNotificationAsynchronously is also declared with the same argument.
        /// </summary>
        [DispId(481)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void BroadcastNotification([MarshalAs(UnmanagedType.Interface)] object argNotification);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(482)]
        void CloseDocument([MarshalAs(UnmanagedType.Interface)] object argDocument);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(483)]
        void DispatchNotification([MarshalAs(UnmanagedType.Interface)] object argServerModule, [MarshalAs(UnmanagedType.Interface)] object argNotification);
        [DispId(484)]
        void EndDocumentLoad([MarshalAs(UnmanagedType.VariantBool)] bool argShow);
        /// <summary>
        /// Writes the current view as IDispatch, and Internal_GetCurrentView reads it back the same
        /// way.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(485)]
        void SetCurrentView([MarshalAs(UnmanagedType.IDispatch)] object argValue);
        /// <summary>
        /// This handle is a signed int, while the window handles below are uint. The bit pattern
        /// 0x80000000 reads as -2147483648 here but 2147483648 there, so convert with unchecked
        /// casts, not by value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [DispId(486)]
        int GetApplicationHandle();
        /// <summary>
        /// Like every Internal_ getter, this is hidden from IntelliSense and returns an untyped
        /// IDispatch object to be cast or called late-bound.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(487)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_GetCommandLauncher();
        /// <summary>
        /// An int count; server modules can be fetched by int index through
        /// Internal_GetServerModule or by name through Internal_GetServerModuleByName.
        /// </summary>
        [DispId(488)]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetCount();
        /// <summary>
        /// Count for server records, which Internal_GetServerRecord reads by int index, with lookup
        /// by name and by feature also declared.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [DispId(489)]
        int GetServerRecordCount();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(490)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCurrentView();
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(491)]
        object Internal_GetDocumentByPath([MarshalAs(UnmanagedType.BStr)] string argFilePath);
        /// <summary>
        /// Marshaled as U4, so values above int.MaxValue arrive intact in the uint.
        /// </summary>
        [DispId(492)]
        [return: MarshalAs(UnmanagedType.U4)]
        uint GetMainWindowHandle();
        [DispId(493)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_GetProcessControl();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(494)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetGUIManager();
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(495)]
        object Internal_GetServerModule([MarshalAs(UnmanagedType.I4)] int argIndex);
        [DispId(496)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetServerModuleByName([MarshalAs(UnmanagedType.BStr)] string argModuleName);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(497)]
        object Internal_GetServerRecord([MarshalAs(UnmanagedType.I4)] int argIndex);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(498)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetServerRecordByName([MarshalAs(UnmanagedType.BStr)] string argModuleName);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(499)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetWindowKindByName([MarshalAs(UnmanagedType.BStr)] string argWindowKindName);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(500)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPanelInfoByName([MarshalAs(UnmanagedType.BStr)] string argPanelName);
        /// <summary>
        /// Count for options sets, which are read by index through Internal_GetOptionsSet or by
        /// name through Internal_GetOptionsSetByName.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [DispId(501)]
        int GetOptionsSetCount();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(502)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOptionsSet([MarshalAs(UnmanagedType.I4)] int argIndex);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(503)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOptionsSetByName([MarshalAs(UnmanagedType.BStr)] string argName);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(504)]
        bool IsQuitting();
        /// <summary>
        /// Checks a path and returns a bool, whereas Internal_GetDocumentByPath returns the
        /// document object itself.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(505)]
        bool IsDocumentOpen([MarshalAs(UnmanagedType.BStr)] string argFilePath);
        /// <summary>
        /// The kind string comes before the file name. GetDocumentKindFromDocumentPath returns a
        /// kind string from a path.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(506)]
        object Internal_OpenDocument([MarshalAs(UnmanagedType.BStr)] string argKind, [MarshalAs(UnmanagedType.BStr)] string argFileName);
        /// <summary>
        /// StartServer and StopServer each return a bool result. StopServer also takes argUnloadDLL
        /// to choose whether the module's DLL is unloaded.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(507)]
        bool StartServer([MarshalAs(UnmanagedType.BStr)] string argModuleName);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(508)]
        bool StopServer([MarshalAs(UnmanagedType.BStr)] string argModuleName, [MarshalAs(UnmanagedType.VariantBool)] bool argUnloadDLL);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(509)]
        string GetDocumentKindFromDocumentPath([MarshalAs(UnmanagedType.BStr)] string argPath);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(510)]
        string GetDefaultExtensionForDocumentKind([MarshalAs(UnmanagedType.BStr)] string argDocumentKind);
        /// <summary>
        /// The timestamp is a uint, so passing it through an int would turn values above
        /// int.MaxValue negative.
        /// </summary>
        [DispId(512)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool LicenseInfoStillValid([MarshalAs(UnmanagedType.U4)] uint argRetrievedAt);
        /// <summary>
        /// Paired with RemoveServerView. Both pass the view as an IUnknown pointer.
        /// </summary>
        [param: MarshalAs(UnmanagedType.Interface)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(513)]
        void AddServerView([MarshalAs(UnmanagedType.Interface)] object argView);
        [DispId(514)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_GetServerViewFromName([MarshalAs(UnmanagedType.BStr)] string argViewName);
        [param: MarshalAs(UnmanagedType.Interface)]
        [DispId(515)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ShowDocument([MarshalAs(UnmanagedType.Interface)] object argDocument);
        /// <summary>
        /// Same document argument as ShowDocument and HideDocument; the three differ only in the
        /// call made.
        /// </summary>
        [DispId(516)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ShowDocumentDontFocus([MarshalAs(UnmanagedType.Interface)] object argDocument);
        [DispId(517)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void HideDocument([MarshalAs(UnmanagedType.Interface)] object argDocument);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(518)]
        object Internal_LastActiveDocumentOfType([MarshalAs(UnmanagedType.BStr)] string argType);
        /// <summary>
        /// Begin and End are separate calls with no state on this side, so balancing them is left
        /// to the caller.
        /// </summary>
        [DispId(519)]
        void BeginDisableInterface();
        [DispId(520)]
        void EndDisableInterface();
        /// <summary>
        /// InRecoverySave lets a caller query the state that this call and EndRecoverySave bracket.
        /// </summary>
        [DispId(521)]
        void BeginRecoverySave();
        [DispId(522)]
        void EndRecoverySave();
        [DispId(523)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool InRecoverySave();
        [DispId(524)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetServerNameByPLID([MarshalAs(UnmanagedType.BStr)] string argPLID);
        /// <summary>
        /// Six of the seven parameters are ref, so the callee can write each one back and the
        /// caller must pass variables. argFontStyle is typed ITransportSet but crosses as
        /// IDispatch.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(525)]
        void QuerySystemFont([MarshalAs(UnmanagedType.I4)] int argQueryMode, [MarshalAs(UnmanagedType.VariantBool)] ref bool argUseSysFont, [MarshalAs(UnmanagedType.BStr)] ref string argFontName, [MarshalAs(UnmanagedType.I4)] ref int argFontSize, [MarshalAs(UnmanagedType.IDispatch)] ref ITransportSet argFontStyle, [MarshalAs(UnmanagedType.I4)] ref int argFontColor, [MarshalAs(UnmanagedType.I4)] ref int argFontCharset);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(526)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetNavigationSystem();
        /// <summary>
        /// Paired with UnregisterNotificationHandler. Both pass the handler as IUnknown, and
        /// nothing here tracks which handlers are registered.
        /// </summary>
        [DispId(527)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RegisterNotificationHandler([MarshalAs(UnmanagedType.Interface)] object argHandler);
        [DispId(528)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void UnregisterNotificationHandler([MarshalAs(UnmanagedType.Interface)] object argHandler);
        [DispId(529)]
        void ApplicationIdle();
        /// <summary>
        /// A separate call from GetMainWindowHandle with its own DispId. Both return uint.
        /// </summary>
        [DispId(530)]
        [return: MarshalAs(UnmanagedType.U4)]
        uint GetRealMainWindowHandle();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(531)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTimerManager();
        [EditorBrowsable(EditorBrowsableState.Never)]
        [param: MarshalAs(UnmanagedType.Interface)]
        [DispId(532)]
        void RemoveServerView([MarshalAs(UnmanagedType.Interface)] object argView);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(533)]
        object Internal_GetOptionsManager();
        [DispId(534)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool IsInitialized();
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(535)]
        object Internal_GetLicenseManager();
        /// <summary>
        /// Unlike GetDocumentKindFromDocumentPath, this takes an extra flag, argCheckForTextFiles.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(536)]
        string GetDocumentKindFromDocumentFileName([MarshalAs(UnmanagedType.BStr)] string argPath, [MarshalAs(UnmanagedType.VariantBool)] bool argCheckForTextFiles);
        /// <summary>
        /// Takes only a message string, so a managed exception must be turned into text before the
        /// call.
        /// </summary>
        [DispId(537)]
        void HandleException([MarshalAs(UnmanagedType.BStr)] string argMessage);
        /// <summary>
        /// The bool argReuseExisting is the fourth argument, after kind, file name and new name.
        /// </summary>
        [DispId(538)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_OpenNewDocument([MarshalAs(UnmanagedType.BStr)] string argKind, [MarshalAs(UnmanagedType.BStr)] string argFileName, [MarshalAs(UnmanagedType.BStr)] string argNewName, [MarshalAs(UnmanagedType.VariantBool)] bool argReuseExisting);
        [DispId(539)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_OpenDocumentShowOrHide([MarshalAs(UnmanagedType.BStr)] string argKind, [MarshalAs(UnmanagedType.BStr)] string argFileName, [MarshalAs(UnmanagedType.VariantBool)] bool argShowInTree);
        /// <summary>
        /// Returns a bool, and argIsSnippet is a separate VARIANT_BOOL flag.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(540)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool AddViewToFavorites([MarshalAs(UnmanagedType.Interface)] object argView, [MarshalAs(UnmanagedType.VariantBool)] bool argIsSnippet);
        [DispId(541)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDynamicHelpManager();
        [DispId(542)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetState_AccessFeaturesInDevelopment();
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(543)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_GetDXPMelnotroPortal();
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(544)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_GetDocumentPreviewManager();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(545)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDocumentPreviewHint();
        [DispId(546)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVersion();
        [DispId(547)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProductVersion();
        [DispId(548)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProductName();
        [DispId(549)]
        void DisplayDocsTogetherForCompare();
        /// <summary>
        /// All four numeric arguments are int milliseconds or steps marshaled as I4. The image is
        /// given by path.
        /// </summary>
        [param: MarshalAs(UnmanagedType.I4)]
        [DispId(552)]
        void DisplaySplashScreen([MarshalAs(UnmanagedType.BStr)] string argImagePath, [MarshalAs(UnmanagedType.I4)] int argFadeInMillis, [MarshalAs(UnmanagedType.I4)] int argDisplayMillis, [MarshalAs(UnmanagedType.I4)] int argFadeOutMillis, [MarshalAs(UnmanagedType.I4)] int argAlphaStep);
        /// <summary>
        /// Returns the kind string and also writes a sub-kind back through the ref string, so pass
        /// a variable.
        /// </summary>
        [DispId(553)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDocumentKindFromDocumentPathEx([MarshalAs(UnmanagedType.BStr)] string argPath, [MarshalAs(UnmanagedType.BStr)] ref string argDocSubKind);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(554)]
        bool IsDocumentOfKind([MarshalAs(UnmanagedType.BStr)] string argPath, [MarshalAs(UnmanagedType.BStr)] string argDocKind);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(555)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_GetLayoutSaveLoadManager();
        /// <summary>
        /// Customizations are exported as a returned string. The two loaders below differ only in
        /// their parameter name and DispId.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(556)]
        string SaveCustomizationsForExport();
        [param: MarshalAs(UnmanagedType.BStr)]
        [DispId(557)]
        void LoadCustomizationsFromFile([MarshalAs(UnmanagedType.BStr)] string argRCSFileName);
        [DispId(558)]
        [param: MarshalAs(UnmanagedType.BStr)]
        void LoadCustomizationsFromPath([MarshalAs(UnmanagedType.BStr)] string argRCSFilePath);
        [param: MarshalAs(UnmanagedType.Interface)]
        [DispId(559)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void BroadcastNotificationAsynchronously([MarshalAs(UnmanagedType.Interface)] object argNotification);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(560)]
        string GetDocumentCaptionFromDocumentKind([MarshalAs(UnmanagedType.BStr)] string argDocumentKind);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(561)]
        string GetDocumentCaptionFromDocumentPath([MarshalAs(UnmanagedType.BStr)] string argPath);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(562)]
        object Internal_GetSearchManager();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(563)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetServerRecordByFeature([MarshalAs(UnmanagedType.BStr)] string argFeature);
        [DispId(565)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_GetDXPWorkspace();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(566)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSceneManager();
        [DispId(567)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDXPSplash();
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(795)]
        object Internal_GetClientAPI();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(979)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSecurityManager();
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(980)]
        object Internal_GetSecurityServerManager();
        /// <summary>
        /// Takes vault and item GUIDs as strings. LoadGlobalPreferencesFromVault takes a vault GUID
        /// and a revision GUID instead.
        /// </summary>
        [param: MarshalAs(UnmanagedType.BStr)]
        [DispId(2000)]
        void ReleaseGlobalPreferencesToVault([MarshalAs(UnmanagedType.BStr)] string argVaultGUID, [MarshalAs(UnmanagedType.BStr)] string argItemGUID);
        [DispId(2002)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetGlobalPreferencesVaultGUID();
        [DispId(2003)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetGlobalPreferencesRevisionGUID();
        [DispId(2027)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPluginsRegistry();
        /// <summary>
        /// argValidAtTimestamp is a ref uint, so the callee can write a value back alongside the
        /// returned string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2041)]
        string GetTechnologySets([MarshalAs(UnmanagedType.U4)] ref uint argValidAtTimestamp);
        [DispId(2273)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool ArePreferencesReadOnly([MarshalAs(UnmanagedType.BStr)] string argServerName, [MarshalAs(UnmanagedType.BStr)] string argFormName);
        /// <summary>
        /// GetPreferencesChanged and SetPreferencesChanged read and write the same flag, converted
        /// from VARIANT_BOOL.
        /// </summary>
        [DispId(2274)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetPreferencesChanged();
        [param: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(2275)]
        void SetPreferencesChanged([MarshalAs(UnmanagedType.VariantBool)] bool argValue);
        [param: MarshalAs(UnmanagedType.BStr)]
        [DispId(2276)]
        void LoadGlobalPreferencesFromVault([MarshalAs(UnmanagedType.BStr)] string argVaultGuid, [MarshalAs(UnmanagedType.BStr)] string argItemRevisionGUID);
        /// <summary>
        /// Marshaled as R8, so the value arrives as a plain double. Any date conversion is left to
        /// the caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.R8)]
        [DispId(2277)]
        double GetTechnologySubscriptionExpirationDate([MarshalAs(UnmanagedType.BStr)] string argTechnologySet);
        /// <summary>
        /// Try-style shape: a bool result plus two out strings that the marshaller assigns on
        /// return. Check the result before relying on argCommand and argParams.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(2544)]
        bool GetDXPUrlCommandData([MarshalAs(UnmanagedType.BStr)] string argUrl, [MarshalAs(UnmanagedType.BStr)] out string argCommand, [MarshalAs(UnmanagedType.BStr)] out string argParams);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2545)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_ProductInfo();
    }
    #endregion
}
