/*
 * Declares late-bound COM interfaces for a service layer reached by login. A server manager opens
 * and closes a session and hands out untyped service objects, and the other interfaces describe
 * comments, configuration, user info, service discovery, event channels and library items. Every
 * interface is InterfaceIsIDispatch, so each call goes through IDispatch by the DispId on the
 * member rather than by its position. Reordering members changes nothing, but changing a DispId
 * breaks the call. Members named Internal_ return object, which the caller must cast to a typed
 * interface or invoke late-bound.
 */
namespace DXP
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every interface in this namespace carries this same Guid, so the Guid does not tell one
    /// interface from another. The DispId on each member is what picks the call.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMSItemEditorCommands
    {
        [DispId(1994), EditorBrowsable(EditorBrowsableState.Never)]
        void Command_LinkToReleaseVault(object argView, ref string argParameters);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(1995)]
        void Command_ReleaseToVault(object argView, ref string argParameters);
    }

    /// <summary>
    /// Read-only view of one comment. IDs and author GUIDs come back as strings and timestamps as
    /// double, and GetTHREADID ties the comment to a thread by its thread ID string.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_Comment
    {
        [DispId(2626)]
        double GetCREATEDAT();
        [DispId(2627)]
        string GetCreatedByGUID();
        [DispId(2628)]
        string GetGUID();
        [DispId(2629)]
        double GetLastModifiedAt();
        [DispId(2630)]
        string GetLastModifiedBy();
        [DispId(2631)]
        double GetMODIFIEDAT();
        [DispId(2632)]
        string GetModifiedByGUID();
        [DispId(2633)]
        string GetText();
        [DispId(2634)]
        string GetTHREADID();
    }

    /// <summary>
    /// Read-only view of a comment thread. GetCommentsCount and the index-based Internal_GetComment
    /// form the pair used to walk the thread's comments, and each comment comes back as an untyped
    /// object.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_CommentThread
    {
        [DispId(2351)]
        string GetTHREADID();
        [DispId(2352)]
        double GetCREATEDAT();
        [DispId(2353)]
        string GetCreatedBy();
        [DispId(2354)]
        double GetMODIFIEDAT();
        [DispId(2355)]
        string GetModifiedBy();
        [DispId(2356)]
        double GetLastModifiedAt();
        [DispId(2357)]
        string GetLastModifiedBy();
        [DispId(2358)]
        int GetCommentsCount();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2359)]
        object Internal_GetComment(int argIndex);
        [DispId(2360)]
        string GetData();
        [DispId(2361)]
        string GetENTITYID();
        /// <summary>
        /// DispIds need not be contiguous: GetStatus uses 2501 while the other members of this
        /// interface sit at 2351 to 2361. Only the number matters to dispatch.
        /// </summary>
        [DispId(2501)]
        int GetStatus();
    }

    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_CommentThreadHolder
    {
        [DispId(2282)]
        string GetManagedProjectGUID();
        [DispId(2283)]
        string GetCommentThreadGUID();
        [DispId(2284)]
        string GetCommentThreadData();
    }

    /// <summary>
    /// Thread operations are keyed by an argTHREADID string and comment operations by an
    /// argCommentId string. Each method reports a message through the out argErrorMsg, so the
    /// caller must supply a variable for it on every call, even when only the return value is
    /// wanted.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_CommentsService
    {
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
        [DispId(2367), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetThread(int argIndex, string argManagedProjectGUID, out string argErrorMsg);
        [DispId(2368)]
        int GetThreadsCount(string argManagedProjectGUID, out string argErrorMsg);
        [DispId(2369)]
        string CreateComment(string argTHREADID, string argText, out string argErrorMsg);
        [DispId(2370)]
        void UpdateComment(string argCommentId, string argText, out string argErrorMsg);
        [DispId(2371)]
        void DeleteComment(string argCommentId, out string argErrorMsg);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2372)]
        object Internal_GetThreadHolders(string argManagedProjectGUID, out string argErrorMsg);
        [DispId(2651), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Preferences();
    }

    /// <summary>
    /// Display and persistence settings for comment threads. The settings are split into a
    /// schematic group (Sch) and a PCB group, and Export_ToIni and Import_FromIni move them to and
    /// from an INI store. Of all the settings, only the two show flags have setters here.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_CommentsServicePreferences
    {
        [DispId(2635)]
        void Export_ToIni();
        [DispId(2636)]
        void Import_FromIni();
        [DispId(2637)]
        bool SchShowCommentThreads();
        [DispId(2638)]
        int SchCommentThreadColorSetCount();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2639)]
        bool SchCommentThreadColorSetDetails(int argIndex, out int argColor, out int argColorGradient1, out int argColorGradient2);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2640)]
        int Internal_SchCommentThreadTextAlignment();
        [DispId(2641)]
        int SchCommentThreadTextMargin();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2642)]
        int Internal_SchCommentThreadTextColor();
        [DispId(2643), EditorBrowsable(EditorBrowsableState.Never)]
        void SchCommentThreadFontDetails(out string argFontName, out int argSize, out ITransportSet argStyle);
        [DispId(2644), EditorBrowsable(EditorBrowsableState.Never)]
        void SchCommentThreadReferenceDetails(out int argLineColor, out int argLineWidth, out int argLineStyle);
        [DispId(2645)]
        bool PCBShowCommentThreads();
        [DispId(2646), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_PCBCommentThreadTextColor();
        [DispId(2647), EditorBrowsable(EditorBrowsableState.Never)]
        void PCBCommentThreadReferenceDetails(out int argLineColor, out int argLineWidth);
        /// <summary>
        /// The mask area colour comes back as an int, and its alpha as a float through a separate
        /// out parameter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2648)]
        void PCBCommentThreadMaskAreaDetails(out int argAreaColor, out float argAreaAlpha);
        [DispId(2649)]
        void SetSchShowCommentThreads(bool argValue);
        [DispId(2650)]
        void SetPCBShowCommentThreads(bool argValue);
    }

    /// <summary>
    /// A configuration exposes templates and out jobs as count-plus-index pairs: TemplatesCount
    /// with Internal_GetTemplate, and OutJobCount with Internal_GetOutJob. Each item comes back as
    /// an untyped object.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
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
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2234)]
        object Internal_Preferences();
        [DispId(2235), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTemplate(int argIndex);
        [DispId(2236), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOutJob(int argIndex);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2237)]
        object Internal_SelectItem(int argItemType);
    }

    /// <summary>
    /// One item of a configuration, identified by its GUID and its revision GUID and HRID.
    /// IsRequired is a separate flag.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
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
    }

    /// <summary>
    /// Session entry point. It offers four ways to log in: LoginWithUI, SilentLogin,
    /// LoginWithSavedOptions and LoginBySessionID. Logout ends the session and RefreshSession
    /// renews it. The Internal_Get members hand out the other service objects untyped, so each must
    /// be cast before use.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_DXPServerManager
    {
        [DispId(2470)]
        string GetSessionID();
        [DispId(2471)]
        bool LoginWithUI(string argDefaultServer);
        /// <summary>
        /// Takes server, user and password as strings, plus two flags, argSaveData and
        /// argEnableAutoLogin. The bool result reports the outcome of the login.
        /// </summary>
        [DispId(2472)]
        bool SilentLogin(string argServer, string argUser, string argPassword, bool argSaveData, bool argEnableAutoLogin);
        [DispId(2473)]
        bool LoginWithSavedOptions(bool argForce);
        [DispId(2474)]
        void Logout();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2475)]
        object Internal_GetDiscoveryService();
        [DispId(2476), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCommentsService();
        [DispId(2477), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProjectsService();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2478)]
        object Internal_GetConfigManager();
        [DispId(2479), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetUserInfo();
        [DispId(2480), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetEnterpriseVault();
        [DispId(2481)]
        string GetUserNameByGUID(string argGUID);
        [DispId(2482), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetVCSManager();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2792)]
        object Internal_GetNotificationService();
        [DispId(2793), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSimpleLockService();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2794)]
        object Internal_GetLibraryService();
        /// <summary>
        /// LoadDataFromStorage and SaveDataToStorage are keyed by the same argGUID string. Save
        /// returns a bool, and Load returns the stored data as a string.
        /// </summary>
        [DispId(2795)]
        string LoadDataFromStorage(string argGUID);
        [DispId(2796)]
        bool SaveDataToStorage(string argGUID, string argDATA);
        [DispId(2797)]
        bool LoginBySessionID(string argServer, string argSessionID);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2851)]
        object Internal_GetEDS();
        [DispId(3051), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTaskService();
        [DispId(3067)]
        bool RefreshSession();
    }

    /// <summary>
    /// Read-only facts about the logged-in user. FeatureAllowed checks one feature, given by its
    /// name string, and returns a bool.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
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
    }

    /// <summary>
    /// GetServiceURL looks up a URL by a service-type string. Every other member takes no argument
    /// and returns the URL of one specific service as a string.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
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
    }

    /// <summary>
    /// Event channel and listener calls share their keys: RegisterEventChannel,
    /// RegisterEventListener and UnRegisterEventListener take the channel and listener name
    /// strings. PostEvents takes the channel name plus a delay. Every method reports through the
    /// out argErrorMsg.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_EDS
    {
        [DispId(2844)]
        void DelayEvent(string argMessageID, int argDelayTime, out string argErrorMsg);
        [DispId(2845), EditorBrowsable(EditorBrowsableState.Never)]
        void PostEvents(string argChannelName, object argEvents, int argDelayTime, out string argErrorMsg);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2846)]
        void ProcessEvents(object argMessageIDs, out string argErrorMsg);
        /// <summary>
        /// argMessageList is neither ref nor out, so the callee cannot hand back a new list. Any
        /// messages delivered to the caller can arrive only through the object passed in.
        /// argMessageCount is the int count passed with the request.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2847)]
        void ReadEvents(int argMessageCount, string argListenerName, string argXAppID, string argXAppName, string argComputerName, object argMessageList, out string argErrorMsg);
        [DispId(2848)]
        void RegisterEventChannel(string argChannelName, out string argErrorMsg);
        [DispId(2849)]
        void RegisterEventListener(string argListenerName, string argChannelName, out string argErrorMsg);
        [DispId(2850)]
        void UnRegisterEventListener(string argListenerName, string argChannelName, out string argErrorMsg);
    }

    /// <summary>
    /// Read-only view of one event message: its IDs, channel, content, sent time as a double and
    /// delay time as an int.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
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
    /// Each setter has a matching getter: SetCreatedAt with GetCREATEDAT, SetCreatedByGUID with
    /// GetCreatedByGUID, and the same for GUID and RevisionGUID. Values set are read back through
    /// the matching getter. Tags come back untyped from Internal_GetTags.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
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
        [EditorBrowsable(EditorBrowsableState.Never), DispId(3265)]
        object Internal_GetTags();
    }

    /// <summary>
    /// A collection walked by GetLibraryItemCount and the index-based Internal_GetLibraryItem. Add
    /// takes an untyped item object and Clear empties the collection.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_LibraryItems
    {
        [DispId(2785)]
        int GetLibraryItemCount();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(2786)]
        object Internal_GetLibraryItem(int argIndex);
        [DispId(3266), EditorBrowsable(EditorBrowsableState.Never)]
        void Add(object argLibraryItem);
        [DispId(3267)]
        void Clear();
    }
}
