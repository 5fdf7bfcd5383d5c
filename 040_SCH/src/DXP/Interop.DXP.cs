/*
 * Declares the late-bound contract through which managed code drives a host application object. It
 * covers loading, showing and closing documents, starting and stopping server modules,
 * notification handlers, options and preferences, licensing queries and a test mode. Because the
 * interface is dispatch-only, each call is resolved at run time by the DispId on its member, not
 * by the method name or the order of declaration. Renaming a method is therefore harmless, but
 * changing a DispId sends the call to a different host member. Members hidden with EditorBrowsable
 * Never pass or return raw dispatch objects typed as object, and callers cast or late-bind those
 * results themselves.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Dispatch-only means the runtime calls IDispatch::Invoke with the member's DispId instead of
/// using a vtable slot, so members can be added or reordered here without shifting any call.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
public interface IClient
{
    /// <summary>
    /// BeginDocumentLoad and EndDocumentLoad (DispId 484) are independent calls with no token
    /// linking them, so any rule that they must be paired or nested is enforced by the host, not by
    /// this declaration.
    /// </summary>
    [DispId(480)]
    void BeginDocumentLoad();

    /// <summary>
    /// The notification travels to the host as an IDispatch pointer taken from the managed object;
    /// the method returns nothing, so the caller receives no result from it.
    /// </summary>
    [DispId(481)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void BroadcastNotification([MarshalAs(UnmanagedType.IDispatch)] [In] object argNotification);

    [DispId(482)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void CloseDocument([MarshalAs(UnmanagedType.IDispatch)] [In] object argDocument);

    /// <summary>
    /// argServerModule is marked Optional. When a C# caller leaves it out, Type.Missing is
    /// supplied, so the host receives a missing argument rather than a module, and only
    /// argNotification is required.
    /// </summary>
    [DispId(483)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DispatchNotification([MarshalAs(UnmanagedType.IDispatch)] [In] [Optional] object argServerModule,
        [MarshalAs(UnmanagedType.IDispatch)] [In] object argNotification);

    [DispId(484)]
    void EndDocumentLoad([In] bool argShow);

    [DispId(485)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetCurrentView([MarshalAs(UnmanagedType.IDispatch)] [In] object argValue);

    /// <summary>
    /// The two handle getters differ in signedness: this one returns int and GetMainWindowHandle
    /// (DispId 492) returns uint. Turning either value into an IntPtr is left to the caller.
    /// </summary>
    [DispId(486)]
    int GetApplicationHandle();

    /// <summary>
    /// Each Internal_ getter returns whatever dispatch object the host hands back, wrapped by the
    /// runtime as a plain object. If the host returns a null pointer, the caller gets null.
    /// </summary>
    [DispId(487)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetCommandLauncher();

    [DispId(488)]
    int GetCount();

    [DispId(489)]
    int GetServerRecordCount();

    [DispId(490)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetCurrentView();

    /// <summary>
    /// argFilePath is marshaled as a BSTR that the marshaler allocates for the call and frees
    /// afterwards. A null string reaches the host as a null BSTR, not as an empty one.
    /// </summary>
    [DispId(491)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetDocumentByPath([In] [MarshalAs(UnmanagedType.BStr)] string argFilePath);

    [DispId(492)]
    uint GetMainWindowHandle();

    [DispId(493)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetProcessControl();

    [DispId(494)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetGUIManager();

    /// <summary>
    /// Index arguments are plain ints passed by value. Their valid range and whether counting
    /// starts at zero are set by the host, and nothing here relates them to GetCount or
    /// GetServerRecordCount.
    /// </summary>
    [DispId(495)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetServerModule([In] int argIndex);

    [DispId(496)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetServerModuleByName([In] [MarshalAs(UnmanagedType.BStr)] string argModuleName);

    [DispId(497)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetServerRecord([In] int argIndex);

    [DispId(498)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetServerRecordByName([In] [MarshalAs(UnmanagedType.BStr)] string argModuleName);

    [DispId(499)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetWindowKindByName([In] [MarshalAs(UnmanagedType.BStr)] string argWindowKindName);

    [DispId(500)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetPanelInfoByName([In] [MarshalAs(UnmanagedType.BStr)] string argPanelName);

    [DispId(501)]
    int GetOptionsSetCount();

    [DispId(502)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetOptionsSet([In] int argIndex);

    [DispId(503)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetOptionsSetByName([In] [MarshalAs(UnmanagedType.BStr)] string argName);

    /// <summary>
    /// On a dispatch interface, bool results come back as VARIANT_BOOL and are converted by the
    /// marshaler, so any nonzero host value reads as true.
    /// </summary>
    [DispId(504)]
    bool IsQuitting();

    [DispId(505)]
    bool IsDocumentOpen([In] [MarshalAs(UnmanagedType.BStr)] string argFilePath);

    [DispId(506)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_OpenDocument([In] [MarshalAs(UnmanagedType.BStr)] string argKind,
        [In] [MarshalAs(UnmanagedType.BStr)] string argFileName);

    [DispId(507)]
    bool StartServer([In] [MarshalAs(UnmanagedType.BStr)] string argModuleName);

    /// <summary>
    /// argUnloadDLL is passed through unchanged along with the module name. The bool result is the
    /// host's answer about the stop, with no further detail returned.
    /// </summary>
    [DispId(508)]
    bool StopServer([In] [MarshalAs(UnmanagedType.BStr)] string argModuleName, [In] bool argUnloadDLL);

    [DispId(509)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetDocumentKindFromDocumentPath([In] [MarshalAs(UnmanagedType.BStr)] string argPath);

    [DispId(510)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetDefaultExtensionForDocumentKind([In] [MarshalAs(UnmanagedType.BStr)] string argDocumentKind);

    /// <summary>
    /// argRetrievedAt is an unsigned 32-bit value, the same type GetTechnologySets (DispId 2041)
    /// writes back through its ref parameter. The unit of the value is not stated here.
    /// </summary>
    [DispId(512)]
    bool LicenseInfoStillValid([In] uint argRetrievedAt);

    [DispId(513)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddServerView([MarshalAs(UnmanagedType.IDispatch)] [In] object argView);

    [DispId(514)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetServerViewFromName([In] [MarshalAs(UnmanagedType.BStr)] string argViewName);

    [DispId(515)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ShowDocument([MarshalAs(UnmanagedType.IDispatch)] [In] object argDocument);

    [DispId(516)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ShowDocumentDontFocus([MarshalAs(UnmanagedType.IDispatch)] [In] object argDocument);

    [DispId(517)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void HideDocument([MarshalAs(UnmanagedType.IDispatch)] [In] object argDocument);

    [DispId(518)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_LastActiveDocumentOfType([In] [MarshalAs(UnmanagedType.BStr)] string argType);

    /// <summary>
    /// This Begin/End pair and the BeginRecoverySave/EndRecoverySave pair are separate calls with
    /// no handle. InRecoverySave is the only query this interface offers for that state.
    /// </summary>
    [DispId(519)]
    void BeginDisableInterface();

    [DispId(520)]
    void EndDisableInterface();

    [DispId(521)]
    void BeginRecoverySave();

    [DispId(522)]
    void EndRecoverySave();

    [DispId(523)]
    bool InRecoverySave();

    [DispId(524)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetServerNameByPLID([In] [MarshalAs(UnmanagedType.BStr)] string argPLID);

    /// <summary>
    /// Six of the seven arguments are passed by reference, so the host can read the caller's values
    /// and overwrite them. C# requires each of them to be assigned before the call. argQueryMode is
    /// the only input-only argument. argFontStyle crosses as an ITransportSet interface pointer
    /// (UnmanagedType.Interface) rather than as IDispatch.
    /// </summary>
    [DispId(525)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void QuerySystemFont([In] int argQueryMode, ref bool argUseSysFont,
        [MarshalAs(UnmanagedType.BStr)] ref string argFontName, [MarshalAs(UnmanagedType.I4)] ref int argFontSize,
        [MarshalAs(UnmanagedType.Interface)] ref ITransportSet argFontStyle,
        [MarshalAs(UnmanagedType.I4)] ref int argFontColor, [MarshalAs(UnmanagedType.I4)] ref int argFontCharset);

    [DispId(526)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetNavigationSystem();

    /// <summary>
    /// The handler is passed as a dispatch object. UnregisterNotificationHandler takes it the same
    /// way, and the host decides how it matches that object to one registered earlier.
    /// </summary>
    [DispId(527)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RegisterNotificationHandler([MarshalAs(UnmanagedType.IDispatch)] [In] object argHandler);

    [DispId(528)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void UnregisterNotificationHandler([MarshalAs(UnmanagedType.IDispatch)] [In] object argHandler);

    [DispId(529)]
    void ApplicationIdle();

    [DispId(530)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetRealMainWindowHandle();

    [DispId(531)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetTimerManager();

    [DispId(532)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RemoveServerView([MarshalAs(UnmanagedType.IDispatch)] [In] object argView);

    [DispId(533)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetOptionsManager();

    [DispId(534)]
    bool IsInitialized();

    [DispId(535)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetLicenseManager();

    /// <summary>
    /// Unlike GetDocumentKindFromDocumentPath, this variant takes argCheckForTextFiles, which is
    /// passed through to the host as given.
    /// </summary>
    [DispId(536)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetDocumentKindFromDocumentFileName([In] [MarshalAs(UnmanagedType.BStr)] string argPath,
        [In] bool argCheckForTextFiles);

    [DispId(537)]
    void HandleException([In] [MarshalAs(UnmanagedType.BStr)] string argMessage);

    /// <summary>
    /// This opener takes four arguments: kind, file name, a new name and argReuseExisting. The
    /// resulting document comes back as a raw dispatch object, or null if the host returns none.
    /// </summary>
    [DispId(538)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_OpenNewDocument([In] [MarshalAs(UnmanagedType.BStr)] string argKind,
        [In] [MarshalAs(UnmanagedType.BStr)] string argFileName, [In] [MarshalAs(UnmanagedType.BStr)] string argNewName,
        [In] bool argReuseExisting);

    [DispId(539)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_OpenDocumentShowOrHide([In] [MarshalAs(UnmanagedType.BStr)] string argKind,
        [In] [MarshalAs(UnmanagedType.BStr)] string argFileName, [In] bool argShowInTree);

    [DispId(540)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool AddViewToFavorites([MarshalAs(UnmanagedType.IDispatch)] [In] object argView, [In] bool argIsSnippet);

    [DispId(541)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetDynamicHelpManager();

    [DispId(542)]
    bool GetState_AccessFeaturesInDevelopment();

    [DispId(543)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetDXPMelnotroPortal();

    [DispId(544)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetDocumentPreviewManager();

    [DispId(545)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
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
    /// The three timing arguments are ints whose names give them in milliseconds; argAlphaStep is
    /// passed as given, and none of the values is checked on the managed side.
    /// </summary>
    [DispId(552)]
    void DisplaySplashScreen([In] [MarshalAs(UnmanagedType.BStr)] string argImagePath, [In] int argFadeInMillis,
        [In] int argDisplayMillis, [In] int argFadeOutMillis, [In] int argAlphaStep);

    /// <summary>
    /// argDocSubKind is in/out: the caller's string goes to the host as a BSTR, and the host may
    /// replace it. The sub-kind therefore comes back alongside the kind that is returned.
    /// </summary>
    [DispId(553)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetDocumentKindFromDocumentPathEx([In] [MarshalAs(UnmanagedType.BStr)] string argPath,
        [MarshalAs(UnmanagedType.BStr)] ref string argDocSubKind);

    [DispId(554)]
    bool IsDocumentOfKind([In] [MarshalAs(UnmanagedType.BStr)] string argPath,
        [In] [MarshalAs(UnmanagedType.BStr)] string argDocKind);

    [DispId(555)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetLayoutSaveLoadManager();

    [DispId(556)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string SaveCustomizationsForExport();

    [DispId(557)]
    void LoadCustomizationsFromFile([In] [MarshalAs(UnmanagedType.BStr)] string argRCSFileName);

    [DispId(558)]
    void LoadCustomizationsFromPath([In] [MarshalAs(UnmanagedType.BStr)] string argRCSFilePath);

    [DispId(559)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void BroadcastNotificationAsynchronously([MarshalAs(UnmanagedType.IDispatch)] [In] object argNotification);

    [DispId(560)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetDocumentCaptionFromDocumentKind([In] [MarshalAs(UnmanagedType.BStr)] string argDocumentKind);

    [DispId(561)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetDocumentCaptionFromDocumentPath([In] [MarshalAs(UnmanagedType.BStr)] string argPath);

    [DispId(562)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetSearchManager();

    [DispId(563)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetServerRecordByFeature([In] [MarshalAs(UnmanagedType.BStr)] string argFeature);

    [DispId(565)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetDXPWorkspace();

    [DispId(566)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetSceneManager();

    [DispId(567)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetDXPSplash();

    /// <summary>
    /// DispIds jump from 567 to 795 and later to the 2000s and beyond. Because calls are matched
    /// only by these numbers, the gaps have no effect on dispatch.
    /// </summary>
    [DispId(795)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetClientAPI();

    [DispId(979)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetSecurityManager();

    [DispId(980)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetSecurityServerManager();

    [DispId(2000)]
    void ReleaseGlobalPreferencesToVault([In] [MarshalAs(UnmanagedType.BStr)] string argVaultGUID,
        [In] [MarshalAs(UnmanagedType.BStr)] string argItemGUID);

    [DispId(2002)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetGlobalPreferencesVaultGUID();

    [DispId(2003)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetGlobalPreferencesRevisionGUID();

    [DispId(2027)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetPluginsRegistry();

    /// <summary>
    /// argValidAtTimestamp is passed by reference, so the host can both read it and write a new
    /// value back along with the returned string.
    /// </summary>
    [DispId(2041)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetTechnologySets(ref uint argValidAtTimestamp);

    /// <summary>
    /// Both names are passed as BSTRs; the result says whether that server's form is read-only, as
    /// the host reports it.
    /// </summary>
    [DispId(2273)]
    bool ArePreferencesReadOnly([In] [MarshalAs(UnmanagedType.BStr)] string argServerName,
        [In] [MarshalAs(UnmanagedType.BStr)] string argFormName);

    [DispId(2274)]
    bool GetPreferencesChanged();

    /// <summary>
    /// SetPreferencesChanged writes the flag that GetPreferencesChanged (DispId 2274) reads back;
    /// the interface does not say what resets it.
    /// </summary>
    [DispId(2275)]
    void SetPreferencesChanged([In] bool argValue);

    [DispId(2276)]
    void LoadGlobalPreferencesFromVault([In] [MarshalAs(UnmanagedType.BStr)] string argVaultGuid,
        [In] [MarshalAs(UnmanagedType.BStr)] string argItemRevisionGUID);

    /// <summary>
    /// The expiration value is returned as a double whose encoding is not stated here, so
    /// converting it to a date is up to the caller.
    /// </summary>
    [DispId(2277)]
    double GetTechnologySubscriptionExpirationDate([In] [MarshalAs(UnmanagedType.BStr)] string argTechnologySet);

    /// <summary>
    /// argCommand and argParams are out-only: no value is sent to the host. The BSTRs the host
    /// fills in are converted to strings, and the returned bool is the host's verdict on argUrl.
    /// </summary>
    [DispId(2544)]
    bool GetDXPUrlCommandData([In] [MarshalAs(UnmanagedType.BStr)] string argUrl,
        [Out] [MarshalAs(UnmanagedType.BStr)] out string argCommand, [Out] [MarshalAs(UnmanagedType.BStr)] out string argParams);

    [DispId(2545)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_ProductInfo();

    /// <summary>
    /// This is a variant of LoadCustomizationsFromFile (DispId 557) that also passes
    /// argRemoveAllUserResources through to the host.
    /// </summary>
    [DispId(4303)]
    void LoadCustomizationsFromFileByMode([In] [MarshalAs(UnmanagedType.BStr)] string argRCSFileName,
        [In] bool argRemoveAllUserResources);

    [DispId(4695)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DisableServerNotificationHandler([MarshalAs(UnmanagedType.IDispatch)] [In] object argHandler);

    /// <summary>
    /// argNotificationFilter is a BSTR passed through to the host; the format of the filter string
    /// is defined by the host.
    /// </summary>
    [DispId(4696)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RegisterFilteredNotificationHandler([MarshalAs(UnmanagedType.IDispatch)] [In] object argHandler,
        [In] [MarshalAs(UnmanagedType.BStr)] string argNotificationFilter);

    /// <summary>
    /// The server-scoped registration takes a module, a handler and a filter. The matching
    /// UnregisterServerNotificationHandler (DispId 4718) takes only the module and the handler,
    /// with no filter.
    /// </summary>
    [DispId(4717)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RegisterServerNotificationHandler([MarshalAs(UnmanagedType.IDispatch)] [In] object argServerModule,
        [MarshalAs(UnmanagedType.IDispatch)] [In] object argHandler, [In] [MarshalAs(UnmanagedType.BStr)] string argNotificationFilter);

    [DispId(4718)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void UnregisterServerNotificationHandler([MarshalAs(UnmanagedType.IDispatch)] [In] object argServerModule,
        [MarshalAs(UnmanagedType.IDispatch)] [In] object argHandler);

    [DispId(4855)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetInternalOptions();

    [DispId(4962)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Internal_GetMacroManager();

    /// <summary>
    /// InTestMode only reports the state. StartSuspendTestMode and StopSuspendTestMode (DispIds
    /// 5426 and 5427) are separate calls with no token, so any balancing between them is left to
    /// the caller and host.
    /// </summary>
    [DispId(5135)]
    bool InTestMode();

    [DispId(5426)]
    void StartSuspendTestMode();

    [DispId(5427)]
    void StopSuspendTestMode();
}
