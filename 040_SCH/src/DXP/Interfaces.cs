/*
 * Declares late-bound COM dispatch interfaces for a host's server-connection services: sign-in and
 * session handling, comment threads and their display preferences, configurations, dictionaries,
 * service URL discovery, an event channel service, grid data export, and library items with tags.
 * IEDMS_DXPServerManager is the entry point. Its Internal_Get... methods return objects that a
 * caller casts to the other interfaces here that are named for the same service. Every interface
 * is IDispatch-based, so each call is routed by its DispId and not by member position. Most
 * sub-objects come back typed as object, and collection-like interfaces are walked with a count
 * call followed by indexed gets.
 */
namespace DXP
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Each interface here puts the standard IDispatch IID in its GuidAttribute and is marked
    /// InterfaceIsIDispatch, so the CLR binds each member through the DispId on it. Reordering
    /// members does nothing to the calls, but editing a DispId sends the call to a different host
    /// method. Thread and comment calls return an out argErrorMsg string next to any id or count
    /// they produce.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_CommentsService
    {
        /// <summary>
        /// The string that CreateThread returns has the same type as the argTHREADID that
        /// UpdateThread, OpenThread, CloseThread, DeleteThread and CreateComment take, so a newly
        /// created thread can be passed straight to them.
        /// </summary>
        [DispId(2362)]
        string CreateThread(string argManagedProjectGUID, string argDATA, out string argErrorMsg);

        [DispId(2363)]
        void UpdateThread(string argTHREADID, string argDATA, out string argErrorMsg);

        [DispId(2364)]
        void OpenThread(string argTHREADID, out string argErrorMsg);

        [DispId(2365)]
        void CloseThread(string argTHREADID, out string argErrorMsg);

        [DispId(2366)]
        void DeleteThread(string argTHREADID, out string argErrorMsg);

        /// <summary>
        /// Takes an index plus the same project GUID that GetThreadsCount takes, so enumeration
        /// asks for the count first and then fetches each index. This declaration does not fix
        /// whether indexing starts at zero. EditorBrowsable Never only hides the member from
        /// IntelliSense, and it stays callable.
        /// </summary>
        [DispId(2367)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetThread(
                        int argIndex, 
                        string argManagedProjectGUID, 
                        out string argErrorMsg);

        [DispId(2368)]
        int GetThreadsCount(string argManagedProjectGUID, out string argErrorMsg);

        /// <summary>
        /// Creates a comment under a thread given by id and returns a string of the kind that
        /// UpdateComment and DeleteComment take as argCommentId.
        /// </summary>
        [DispId(2369)]
        string CreateComment(string argTHREADID, string argText, out string argErrorMsg);

        [DispId(2370)]
        void UpdateComment(string argCommentId, string argText, out string argErrorMsg);

        [DispId(2371)]
        void DeleteComment(string argCommentId, out string argErrorMsg);

        /// <summary>
        /// Returns the thread holders for one project as a raw object. This interface does not
        /// describe the shape of that object, so the caller must know which interface to cast it
        /// to.
        /// </summary>
        [DispId(2372)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetThreadHolders(
                        string argManagedProjectGUID, 
                        out string argErrorMsg);

        [DispId(2651)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_Preferences();
    }

    /// <summary>
    /// Most members here are getters for schematic and PCB comment-thread display. The only two
    /// setters are SetSchShowCommentThreads and SetPCBShowCommentThreads. Export_ToIni and
    /// Import_FromIni take no arguments, so any INI location is chosen on the host side.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_CommentsServicePreferences
    {
        [DispId(2635)]
        void Export_ToIni();

        [DispId(2636)]
        void Import_FromIni();

        [DispId(2637)]
        bool SchShowCommentThreads();

        /// <summary>
        /// The number returned here bounds the index passed to SchCommentThreadColorSetDetails.
        /// That call returns a bool together with three out colors for that index, so check the
        /// bool before using the colors.
        /// </summary>
        [DispId(2638)]
        int SchCommentThreadColorSetCount();

        [DispId(2639)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        bool SchCommentThreadColorSetDetails(
                        int argIndex, 
                        out int argColor, 
                        out int argColorGradient1, 
                        out int argColorGradient2);

        [DispId(2640)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_SchCommentThreadTextAlignment();

        [DispId(2641)]
        int SchCommentThreadTextMargin();

        [DispId(2642)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_SchCommentThreadTextColor();

        /// <summary>
        /// Unlike the other detail calls, which return ints, this one returns the font style as an
        /// ITransportSet interface object.
        /// </summary>
        [DispId(2643)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void SchCommentThreadFontDetails(
                        out string argFontName, 
                        out int argSize, 
                        out ITransportSet argStyle);

        /// <summary>
        /// Returns color, width and style for the schematic reference line.
        /// PCBCommentThreadReferenceDetails returns only color and width, so code shared between
        /// the two must not expect a style for PCB.
        /// </summary>
        [DispId(2644)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void SchCommentThreadReferenceDetails(
                        out int argLineColor, 
                        out int argLineWidth, 
                        out int argLineStyle);

        [DispId(2645)]
        bool PCBShowCommentThreads();

        [DispId(2646)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_PCBCommentThreadTextColor();

        [DispId(2647)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void PCBCommentThreadReferenceDetails(
                        out int argLineColor, 
                        out int argLineWidth);

        /// <summary>
        /// argAreaAlpha is the only float out parameter in these preferences. Every other color and
        /// size comes back as an int.
        /// </summary>
        [DispId(2648)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void PCBCommentThreadMaskAreaDetails(
                        out int argAreaColor, 
                        out float argAreaAlpha);

        [DispId(2649)]
        void SetSchShowCommentThreads(bool argValue);

        [DispId(2650)]
        void SetPCBShowCommentThreads(bool argValue);
    }

    /// <summary>
    /// Templates and OutJob entries are counted by TemplatesCount and OutJobCount and then fetched
    /// one index at a time through Internal_GetTemplate and Internal_GetOutJob, each of which
    /// returns a raw object.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_Configuration
    {
        [DispId(2211)]
        string GUID();

        [DispId(2212)]
        string HRID();

        [DispId(2213)]
        string Description();

        [DispId(2215)]
        int TemplatesCount();

        [DispId(2217)]
        int OutJobCount();

        [DispId(2234)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_Preferences();

        [DispId(2235)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetTemplate(int argIndex);

        [DispId(2236)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetOutJob(int argIndex);

        /// <summary>
        /// Takes an int item type and returns a raw object. The set of accepted type values is not
        /// defined in this interface.
        /// </summary>
        [DispId(2237)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_SelectItem(int argItemType);
    }

    /// <summary>
    /// Read-only getters only. DispIds 2933 and 4920 lie far from the 2230–2233 block, which is
    /// harmless because dispatch binds each member by id alone.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_ConfigurationItem
    {
        [DispId(2230)]
        string GUID();

        [DispId(2231)]
        string RevisionGUID();

        [DispId(2232)]
        string RevisionHRID();

        [DispId(2233)]
        string Description();

        [DispId(2933)]
        bool IsRequired();

        [DispId(4920)]
        string DisplayName();
    }

    /// <summary>
    /// Offers several sign-in routes, each returning bool: LoginWithUI, SilentLogin,
    /// LoginWithSavedOptions, LoginBySessionID and LoginWithWorkspace. Logout, IsConnected and
    /// RefreshSession manage the session that results. GetSessionID returns a string of the same
    /// type that LoginBySessionID takes with a server.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_DXPServerManager
    {
        [DispId(2470)]
        string GetSessionID();

        [DispId(2471)]
        bool LoginWithUI(string argDefaultServer);

        /// <summary>
        /// Takes the server, user and password as plain string arguments. argSaveData and
        /// argEnableAutoLogin line up with the argSaveData and argAutoLogin pair that
        /// SaveConnectionOptions and LoadConnectionOptions use.
        /// </summary>
        [DispId(2472)]
        bool SilentLogin(
                        string argServer, 
                        string argUser, 
                        string argPassword, 
                        bool argSaveData, 
                        bool argEnableAutoLogin, 
                        bool argNtlmAuth);

        [DispId(2473)]
        bool LoginWithSavedOptions(bool argForce);

        [DispId(2474)]
        void Logout();

        /// <summary>
        /// Each Internal_Get... getter in this interface returns one service as a raw dispatch
        /// object. The caller must cast it to the matching interface, for example
        /// IEDMS_DiscoveryServiceManager, IEDMS_LibraryService or IEDMS_DictionariesManagerWrapper.
        /// </summary>
        [DispId(2475)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDiscoveryService();

        [DispId(2476)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetCommentsService();

        [DispId(2477)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetProjectsService();

        [DispId(2478)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetConfigManager();

        [DispId(2479)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetUserInfo();

        [DispId(2480)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetEnterpriseVault();

        [DispId(2481)]
        string GetUserNameByGUID(string argGUID);

        [DispId(2482)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetVCSManager();

        [DispId(2792)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetNotificationService();

        [DispId(2793)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetSimpleLockService();

        [DispId(2794)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetLibraryService();

        /// <summary>
        /// LoadDataFromStorage and SaveDataToStorage key a string payload by a GUID string. Saving
        /// reports the outcome only as a bool.
        /// </summary>
        [DispId(2795)]
        string LoadDataFromStorage(string argGUID);

        [DispId(2796)]
        bool SaveDataToStorage(string argGUID, string argDATA);

        [DispId(2797)]
        bool LoginBySessionID(string argServer, string argSessionID);

        [DispId(2851)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetEDS();

        [DispId(3051)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetTaskService();

        [DispId(3067)]
        bool RefreshSession();

        [DispId(3779)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetSettingsService();

        [DispId(3890)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetSearchTemplatesService();

        [DispId(3908)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPlmSyncService();

        /// <summary>
        /// Fills five out values in the same order that SaveConnectionOptions takes them, so a
        /// load, edit and save round trip can pass them straight back.
        /// </summary>
        [DispId(4125)]
        void LoadConnectionOptions(
                        out string argAddress, 
                        out string argUserName, 
                        out string argPassword, 
                        out bool argSaveData, 
                        out bool argAutoLogin);

        [DispId(4126)]
        void SaveConnectionOptions(
                        string argAddress, 
                        string argUserName, 
                        string argPassword, 
                        bool argSaveData, 
                        bool argAutoLogin);

        [DispId(4127)]
        bool GetIsCloudServerOption();

        [DispId(4128)]
        void SetIsCloudServerOption(bool argValue);

        /// <summary>
        /// In this block the declaration order and the DispId order differ: 5431 comes before 4488,
        /// and 5724 before 5674. Dispatch binds by id, so the order has no effect.
        /// </summary>
        [DispId(5431)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetUsersInGroup(string argGroupGUID);

        [DispId(4488)]
        bool IsConnected();

        [DispId(5440)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetShareManager();

        [DispId(5724)]
        bool LoginWithWorkspace(string argDefaultServer);

        /// <summary>
        /// Returns a bool and writes the setting value and any error text into two separate out
        /// strings, so a failed lookup never has to be read from argValue.
        /// </summary>
        [DispId(5674)]
        bool GetCachedSettingSafe(
                        string argName, 
                        bool argForceRefresh, 
                        out string argValue, 
                        out string argErrorMessage);

        [DispId(6200)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDictionariesManagerWrapper();
    }

    /// <summary>
    /// Read-only user getters. FeatureAllowed, StrictFeatureAllowed and SuffixedFeatureAllowed each
    /// take a single feature string and return bool. This interface does not define how the three
    /// differ; each reaches its own host method through its DispId.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_DXPServerUserInfo
    {
        [DispId(2460)]
        string GetUserName();

        [DispId(2461)]
        string GetPassword();

        [DispId(2462)]
        string GetFullName();

        [DispId(2463)]
        bool GetIsAdmin();

        [DispId(2757)]
        string GetGUID();

        [DispId(2758)]
        string GetDomain();

        [DispId(2759)]
        bool FeatureAllowed(string argFeature);

        [DispId(2760)]
        bool IsPasswordEncrypted();

        [DispId(4484)]
        string GetEmail();

        [DispId(4485)]
        string GetFirstName();

        [DispId(4486)]
        string GetLastName();

        [DispId(4870)]
        string GetProfilePicture();

        [DispId(4368)]
        bool StrictFeatureAllowed(string argFeature);

        [DispId(6239)]
        bool SuffixedFeatureAllowed(string argFeature);
    }

    /// <summary>
    /// Internal_GetDictionaryList yields a list walked through IEDMS_DictionaryListWrapper, and
    /// Internal_GetDictionary yields a single dictionary looked up by GUID. ValidateValue checks a
    /// string against a dictionary named by GUID and returns only a bool.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_DictionariesManagerWrapper
    {
        [DispId(6221)]
        bool HasManagementPermissions();

        [DispId(6220)]
        void OpenManagementPage();

        [DispId(6206)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDictionary(string argGUID);

        [DispId(6214)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDictionaryList();

        [DispId(6224)]
        bool ValidateValue(
                        string argDictionaryGUID, 
                        string argValue);
    }

    /// <summary>
    /// Walk the list with GetCount first and then Internal_GetItem per index. Each item comes back
    /// as a raw object.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_DictionaryListWrapper
    {
        [DispId(6211)]
        int GetCount();

        [DispId(6244)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetItem(int argIndex);
    }

    /// <summary>
    /// Extends IInterfaceList with key/value lookups in both directions. TryGetValue maps key to
    /// value, and TryGetKey maps value to key. Each returns a bool and writes the result to an out
    /// string.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_DictionaryWideString : IInterfaceList
    {
        [DispId(3772)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPair(int argi);

        [DispId(3773)]
        bool TryGetValue(
                        string argKey, 
                        out string argValue);

        /// <summary>
        /// Returns the new pair as a raw object and reports its position through argIndex. That
        /// position can later be passed to Internal_GetPair.
        /// </summary>
        [DispId(3774)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_NewPair(
                        string argKey, 
                        string argValue, 
                        out int argIndex);

        [DispId(3847)]
        bool TryGetKey(
                        string argValue, 
                        out string argKey);
    }

    /// <summary>
    /// Identifies a dictionary by GUID and name. Its entries come back from Internal_GetItems as a
    /// raw object that the caller must cast.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_DictionaryWrapper
    {
        [DispId(6201)]
        string GetGUID();

        [DispId(6205)]
        string GetName();

        [DispId(6204)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetItems();
    }

    /// <summary>
    /// Each member returns one service URL as a string. GetServiceURL is the only one that takes an
    /// argument, a service-type string; each of the others is tied to one fixed service.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_DiscoveryServiceManager
    {
        [DispId(2223)]
        string GetServiceURL(string argServiceType);

        [DispId(2224)]
        string VaultUrl();

        [DispId(2225)]
        string CMServiceUrl();

        [DispId(2226)]
        string IDServiceUrl();

        [DispId(2227)]
        string AcquisitionServiceURL();

        [DispId(2228)]
        string AppRegistryServiceURL();

        [DispId(2338)]
        string ServiceURL();

        [DispId(2339)]
        string ProjectsServiceUrl();

        [DispId(2340)]
        string CommentsServiceUrl();

        [DispId(2341)]
        string VSCServiceUrl();

        [DispId(2622)]
        string SimpleLockServiceUrl();

        [DispId(2623)]
        string LibraryServiceUrl();

        [DispId(2624)]
        string CloudVCSServiceUrl();

        [DispId(2625)]
        string CMPaymentServiceUrl();

        [DispId(2836)]
        string EDSUrl();

        [DispId(3005)]
        string TaskServiceURL();

        [DispId(3767)]
        string SettingsServiceURL();

        [DispId(3848)]
        string SearchTemplatesServiceURL();

        [DispId(5445)]
        string InvitationServiceUrl();

        [DispId(5927)]
        string LibraryHealthServiceUrl();
    }

    /// <summary>
    /// Channels and listeners are both named by string, and the listener calls take the channel
    /// name as their second argument. Every method is void and returns its outcome through the out
    /// argErrorMsg string.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_EDS
    {
        /// <summary>
        /// Delays a single message by id. Its int argDelayTime has the same type as the delay in
        /// PostEvents and the value that IEDMS_EDSMessage.GetDelayTime returns.
        /// </summary>
        [DispId(2844)]
        void DelayEvent(
                        string argMessageID, 
                        int argDelayTime, 
                        out string argErrorMsg);

        [DispId(2845)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void PostEvents(
                        string argChannelName, 
                        object argEvents, 
                        int argDelayTime, 
                        out string argErrorMsg);

        /// <summary>
        /// Takes the message ids as a plain object, so the caller must build a collection object of
        /// a kind the host accepts.
        /// </summary>
        [DispId(2846)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void ProcessEvents(object argMessageIDs, out string argErrorMsg);

        /// <summary>
        /// Takes a message count, a listener name and three caller-identifying strings.
        /// argMessageList is an in parameter of type object, not an out, so the caller passes in
        /// the object the call works on.
        /// </summary>
        [DispId(2847)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void ReadEvents(
                        int argMessageCount, 
                        string argListenerName, 
                        string argXAppID, 
                        string argXAppName, 
                        string argComputerName, 
                        object argMessageList, 
                        out string argErrorMsg);

        [DispId(2848)]
        void RegisterEventChannel(
                        string argChannelName, 
                        out string argErrorMsg);

        [DispId(2849)]
        void RegisterEventListener(
                        string argListenerName, 
                        string argChannelName, 
                        out string argErrorMsg);

        [DispId(2850)]
        void UnRegisterEventListener(
                        string argListenerName, 
                        string argChannelName, 
                        out string argErrorMsg);
    }

    /// <summary>
    /// Read-only view of one event message, with string ids, channel and content. The sent time is
    /// a double and the delay is an int.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_EDSMessage
    {
        [DispId(2837)]
        string GetID();

        [DispId(2838)]
        string GetQueueID();

        [DispId(2839)]
        string GetChannel();

        [DispId(2840)]
        string GetChannelID();

        [DispId(2841)]
        string GetContent();

        [DispId(2842)]
        double GetSentTime();

        [DispId(2843)]
        int GetDelayTime();
    }

    /// <summary>
    /// Has a single member that returns the server manager as a raw object, which the caller casts
    /// to IEDMS_DXPServerManager.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_GetDXPServerManager
    {
        [DispId(5337)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDXPServerManagerInterface();
    }

    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_GridDataExporter
    {
        [DispId(4523)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void ExportData(object argDataSource);
    }

    /// <summary>
    /// Inherits IEDMS_InterfaceContainer. Columns and parameters are both get/set pairs of raw
    /// objects. DoExport takes a data source, as IEDMS_GridDataExporter.ExportData does, and
    /// LoadAndProcessData reports its outcome as a bool.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_GridDataProvider : IEDMS_InterfaceContainer
    {
        [DispId(4524)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetColumns();

        [DispId(4525)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void SetColumns(object argValue);

        [DispId(4526)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void DoExport(object argDataSource);

        [DispId(4527)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        bool LoadAndProcessData(object argDataProcessor);

        [DispId(4545)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetParameters();

        [DispId(4546)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void SetParameters(object argValue);
    }

    /// <summary>
    /// Setters and getters come in pairs for created time, creator GUID, GUID and revision GUID.
    /// Internal_GetTags returns the tags as a raw object.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_LibraryItem
    {
        [DispId(2777)]
        void SetCreatedAt(double argValue);

        [DispId(2778)]
        void SetCreatedByGUID(string argValue);

        [DispId(2779)]
        void SetGUID(string argValue);

        [DispId(2780)]
        void SetRevisionGUID(string argValue);

        [DispId(2781)]
        double GetCREATEDAT();

        [DispId(2782)]
        string GetCreatedByGUID();

        [DispId(2783)]
        string GetGUID();

        [DispId(2784)]
        string GetRevisionGUID();

        [DispId(3265)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetTags();
    }

    /// <summary>
    /// A mutable collection with a count, indexed gets, Add and Clear. Add takes a plain object, so
    /// the caller supplies an item object.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_LibraryItems
    {
        [DispId(2785)]
        int GetLibraryItemCount();

        [DispId(2786)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetLibraryItem(int argIndex);

        [DispId(3266)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void Add(object argLibraryItem);

        [DispId(3267)]
        void Clear();
    }

    /// <summary>
    /// Methods that contact the service return a bool and write failure text to the out argErrorMsg
    /// string. The Internal_Create... factories return fresh objects and have no error output.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_LibraryService
    {
        /// <summary>
        /// Unlike most getters in this file, the result comes back through a typed out
        /// IEDMS_LibraryItem, so no cast is needed.
        /// </summary>
        [DispId(2787)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        bool CreateItem(
                        string argRevisionId, 
                        out IEDMS_LibraryItem argItem, 
                        out string argErrorMsg);

        [DispId(2788)]
        bool RemoveItem(string argRevisionId, out string argErrorMsg);

        [DispId(2789)]
        bool AddToMyLibrary(string argLibraryItemID, out string argErrorMsg);

        [DispId(2790)]
        bool RemoveFromMyLibrary(string argLibraryItemID, out string argErrorMsg);

        [DispId(2791)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        bool GetItems(
                        out IEDMS_LibraryItems argItems, 
                        out string argErrorMsg);

        /// <summary>
        /// Takes the tag as a plain object, which can be one built by Internal_CreateTag. The
        /// stored tag comes back as a typed IEDMS_Tag.
        /// </summary>
        [DispId(3268)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        bool AddOrUpdateTag(
                        object argTag, 
                        out IEDMS_Tag argResultTag, 
                        out string argErrorMsg);

        [DispId(3269)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        bool GetTags(
                        out IEDMS_Tags argTags, 
                        out string argErrorMsg);

        /// <summary>
        /// RemoveTags and UpdateItemTags take tag collections as plain objects, which
        /// Internal_CreateTags can supply, while GetTags and GetTagsByRevisionId hand collections
        /// back as a typed IEDMS_Tags.
        /// </summary>
        [DispId(3270)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        bool RemoveTags(object argTags, out string argErrorMsg);

        [DispId(3271)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        bool UpdateItemTags(
                        string argLibraryItemID, 
                        object argTags, 
                        out string argErrorMsg);

        [DispId(3272)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        bool GetTagsByRevisionId(
                        string argRevisionID, 
                        out IEDMS_Tags argTags, 
                        out string argErrorMsg);

        [DispId(3273)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_CreateTag();

        [DispId(3274)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_CreateTags();

        /// <summary>
        /// Sends a raw JSON request string to a named endpoint and returns the reply in the out
        /// argResponse string. The bool result and argErrorMsg report failure.
        /// </summary>
        [DispId(3642)]
        bool ExecuteJsonRequestToAlnevio(
                        string argEndPointName, 
                        string argRequest, 
                        out string argResponse, 
                        out string argErrorMsg);

        [DispId(4026)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_CreateSimpleParameter();

        [DispId(4027)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_CreateSimpleParameters();

        /// <summary>
        /// The only JSON request variant that takes a parameter list object instead of a request
        /// string. That object can be built from Internal_CreateSimpleParameters and
        /// Internal_CreateSimpleParameter.
        /// </summary>
        [DispId(4025)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        bool ExecuteJsonRequestToOctopart(
                        string argEndPointName, 
                        object argParamList, 
                        out string argResponse, 
                        out string argErrorMsg);

        /// <summary>
        /// Same shape as ExecuteJsonRequestToAlnevio: an endpoint name and a raw request string go
        /// in, and the response and error text come out.
        /// </summary>
        [DispId(4037)]
        bool ExecuteJsonRequestToOctopartExt(
                        string argEndPointName, 
                        string argRequest, 
                        out string argResponse, 
                        out string argErrorMsg);
    }
}
