/*
 * Declares late-bound COM contracts through which managed code reaches library, licence, lock,
 * managed-project, notification, tag and task-assignment-rule objects. Every interface is marked
 * InterfaceIsIDispatch and carries the same GUID, so calls are not made through a per-interface
 * vtable. Each call is sent through IDispatch using the DispId on the method, and that number
 * selects the member on the COM side, not the C# name or the declaration order. Most operations
 * report success as a bool and pass back text through an out argErrorMsg. Members that return
 * object must be cast by the caller, and EditorBrowsable(Never) only hides a member from
 * completion lists; it can still be called.
 */
namespace DXP {
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Items are created and removed by revision id, but added to or removed from MyLibrary and
    /// retagged by library item id, so each call needs the matching kind of id.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_LibraryService {
        
        /// <summary>
        /// The new item comes back through an out parameter already typed as IEDMS_LibraryItem, so
        /// no cast is needed. Check the bool result before using argItem.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2787)]
        bool CreateItem(string argRevisionId, out IEDMS_LibraryItem argItem, out string argErrorMsg);
        
        [DispIdAttribute(2788)]
        bool RemoveItem(string argRevisionId, out string argErrorMsg);
        
        [DispIdAttribute(2789)]
        bool AddToMyLibrary(string argLibraryItemID, out string argErrorMsg);
        
        [DispIdAttribute(2790)]
        bool RemoveFromMyLibrary(string argLibraryItemID, out string argErrorMsg);

        /// <summary>
        /// The whole item set is returned in one typed out parameter; this interface offers no
        /// paging or filter argument.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2791)]
        bool GetItems(out IEDMS_LibraryItems argItems, out string argErrorMsg);

        /// <summary>
        /// The tag goes in as an untyped object but comes back typed as IEDMS_Tag, so the value to
        /// keep is the returned argResultTag, not the object that was passed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3268)]
        bool AddOrUpdateTag(object argTag, out IEDMS_Tag argResultTag, out string argErrorMsg);

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3269)]
        bool GetTags(out IEDMS_Tags argTags, out string argErrorMsg);

        /// <summary>
        /// The tag set is passed by value as object, so the COM side cannot replace the caller's
        /// reference and can only read the object it is given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3270)]
        bool RemoveTags(object argTags, out string argErrorMsg);
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3271)]
        bool UpdateItemTags(string argLibraryItemID, object argTags, out string argErrorMsg);

        /// <summary>
        /// Unlike UpdateItemTags, this lookup is keyed by revision id, not by library item id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3272)]
        bool GetTagsByRevisionId(string argRevisionID, out IEDMS_Tags argTags, out string argErrorMsg);

        /// <summary>
        /// Both factories return untyped objects for the caller to cast before filling them in or
        /// passing them to the tag methods above.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3273)]
        object Internal_CreateTag();

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3274)]
        object Internal_CreateTags();
    }
    
    /// <summary>
    /// Every member here is a getter with no error out parameter, so GetSuccess is the only status
    /// this interface reports. Serial numbers and licence GUIDs each arrive as a single string, so
    /// any split into several values depends on the format the COM side uses.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_LicensesInfo {
        
        [DispIdAttribute(1734)]
        int GetUserCount();
        
        /// <summary>
        /// The date is a double. If it holds an OLE Automation date, DateTime.FromOADate converts
        /// it.
        /// </summary>
        [DispIdAttribute(1735)]
        double GetLastExpiryDate();
        
        [DispIdAttribute(1736)]
        bool GetHasInfiniteLicenses();
        
        [DispIdAttribute(1737)]
        string GetTransactorName();
        
        [DispIdAttribute(1738)]
        string GetSerialNumbers();
        
        [DispIdAttribute(1739)]
        string GetLicenseGUIDs();
        
        [DispIdAttribute(1740)]
        bool GetSuccess();
    }
    
    /// <summary>
    /// Getters and setters are paired by field but dispatched by their own DispIds, 2761–2766 and
    /// 2767–2772. Because dispatch goes by DispId, GetENTITYID and SetEntityId work as a pair
    /// despite their different spelling.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_LockedItem {
        
        [DispIdAttribute(2761)]
        string GetENTITYID();
        
        [DispIdAttribute(2762)]
        string GetGroup();
        
        [DispIdAttribute(2763)]
        double GetLockDate();
        
        [DispIdAttribute(2764)]
        string GetLockedBy();
        
        [DispIdAttribute(2765)]
        int GetLockType();
        
        /// <summary>
        /// The Params string has the same name as argParams in IEDMS_SimpleLockService.Lock, and
        /// both are plain strings passed through without structure.
        /// </summary>
        [DispIdAttribute(2766)]
        string GetParams();
        
        [DispIdAttribute(2767)]
        void SetEntityId(string argValue);
        
        [DispIdAttribute(2768)]
        void SetGroup(string argValue);
        
        [DispIdAttribute(2769)]
        void SetLockDate(double argValue);
        
        [DispIdAttribute(2770)]
        void SetLockedBy(string argValue);
        
        [DispIdAttribute(2771)]
        void SetLockType(int argValue);
        
        [DispIdAttribute(2772)]
        void SetParams(string argValue);
    }
    
    /// <summary>
    /// Holds GUIDs, HRID, description, timestamps and repository location as separate get/set
    /// members with DispIds 2684–2703. Parameters sit apart at 3130, which shows that DispIds need
    /// not be contiguous.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_ManagedProject {
        
        /// <summary>
        /// GetCREATEDAT (2684) and SetCreatedAt (2694) differ in spelling but read and write
        /// through their own DispIds. Renaming either C# method does not change which COM member is
        /// called; changing the number does.
        /// </summary>
        [DispIdAttribute(2684)]
        double GetCREATEDAT();
        
        [DispIdAttribute(2685)]
        string GetCreatedByGUID();
        
        [DispIdAttribute(2686)]
        string GetDescription();
        
        [DispIdAttribute(2687)]
        string GetGUID();
        
        [DispIdAttribute(2688)]
        string GetHRID();
        
        [DispIdAttribute(2689)]
        double GetLastModifiedAt();
        
        [DispIdAttribute(2690)]
        string GetLastModifiedByGUID();
        
        [DispIdAttribute(2691)]
        string GetRepositoryGUID();
        
        [DispIdAttribute(2692)]
        string GetRepositoryPath();
        
        [DispIdAttribute(2693)]
        string GetProjectType();
        
        [DispIdAttribute(2694)]
        void SetCreatedAt(double argValue);
        
        [DispIdAttribute(2695)]
        void SetCreatedByGUID(string argValue);
        
        [DispIdAttribute(2696)]
        void SetDescription(string argValue);
        
        [DispIdAttribute(2697)]
        void SetGUID(string argValue);
        
        [DispIdAttribute(2698)]
        void SetHRID(string argValue);
        
        [DispIdAttribute(2699)]
        void SetLastModifiedAt(double argValue);
        
        [DispIdAttribute(2700)]
        void SetLastModifiedByGUID(string argValue);
        
        [DispIdAttribute(2701)]
        void SetRepositoryGUID(string argValue);
        
        [DispIdAttribute(2702)]
        void SetRepositoryPath(string argValue);
        
        [DispIdAttribute(2703)]
        void SetProjectType(string argValue);
        
        /// <summary>
        /// Returns an untyped object that the caller must cast; it is hidden from completion lists
        /// but still callable.
        /// </summary>
        [DispIdAttribute(3130)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        object Internal_GetParameters();
    }
    
    /// <summary>
    /// An item points to its project through ProjectGUID, and its Status is a plain int.
    /// SVNRevision is a string, so comparing revisions needs care when they are numeric text,
    /// because "10" sorts before "9" as text.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_ManagedProjectItem {
        
        [DispIdAttribute(2664)]
        double GetCREATEDAT();
        
        [DispIdAttribute(2665)]
        string GetCreatedByGUID();
        
        [DispIdAttribute(2666)]
        string GetGUID();
        
        [DispIdAttribute(2667)]
        string GetHRID();
        
        [DispIdAttribute(2668)]
        double GetLastModifiedAt();
        
        [DispIdAttribute(2669)]
        string GetLastModifiedByGUID();
        
        [DispIdAttribute(2670)]
        string GetProjectGUID();
        
        [DispIdAttribute(2671)]
        int GetStatus();
        
        [DispIdAttribute(2672)]
        string GetSVNRevision();
        
        [DispIdAttribute(2673)]
        void SetCreatedAt(double argValue);
        
        [DispIdAttribute(2674)]
        void SetCreatedByGUID(string argValue);
        
        [DispIdAttribute(2675)]
        void SetGUID(string argValue);
        
        [DispIdAttribute(2676)]
        void SetHRID(string argValue);
        
        [DispIdAttribute(2677)]
        void SetLastModifiedAt(double argValue);
        
        [DispIdAttribute(2678)]
        void SetLastModifiedByGUID(string argValue);
        
        [DispIdAttribute(2679)]
        void SetProjectGUID(string argValue);
        
        [DispIdAttribute(2680)]
        void SetStatus(int argValue);
        
        [DispIdAttribute(2681)]
        void SetSVNRevision(string argValue);
        
        /// <summary>
        /// RelativePath is declared after the other setters, but under IDispatch only DispIds 2682
        /// and 2683 matter, so declaration order can change freely.
        /// </summary>
        [DispIdAttribute(2682)]
        string GetRelativePath();
        
        [DispIdAttribute(2683)]
        void SetRelativePath(string argValue);
    }
    
    /// <summary>
    /// Each parameter is a name/value pair of strings tied to an owning object by ObjectGUID, so
    /// any typed value must be converted to and from text by the caller.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_ManagedProjectParameter {
        
        [DispIdAttribute(3124)]
        string GetObjectGUID();
        
        [DispIdAttribute(3125)]
        string GetParameterName();
        
        [DispIdAttribute(3126)]
        string GetParameterValue();
        
        [DispIdAttribute(3127)]
        void SetObjectGUID(string argValue);
        
        [DispIdAttribute(3128)]
        void SetParameterName(string argValue);
        
        [DispIdAttribute(3129)]
        void SetParameterValue(string argValue);
    }

    /// <summary>
    /// AccessRights is a plain int, the same type that HasPermissionOnProject takes as
    /// argAccessRights. TrusteeType is also an int, while ObjectType is a string.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_ManagedProjectSharing {
        
        [DispIdAttribute(2652)]
        int GetAccessRights();
        
        [DispIdAttribute(2653)]
        double GetLastModifiedAt();
        
        [DispIdAttribute(2654)]
        string GetObjectGUID();
        
        [DispIdAttribute(2655)]
        string GetObjectType();
        
        [DispIdAttribute(2656)]
        string GetTrusteeGUID();
        
        [DispIdAttribute(2657)]
        int GetTrusteeType();
        
        [DispIdAttribute(2658)]
        void SetAccessRights(int argValue);
        
        [DispIdAttribute(2659)]
        void SetLastModifiedAt(double argValue);
        
        [DispIdAttribute(2660)]
        void SetObjectGUID(string argValue);
        
        [DispIdAttribute(2661)]
        void SetObjectType(string argValue);
        
        [DispIdAttribute(2662)]
        void SetTrusteeGUID(string argValue);
        
        [DispIdAttribute(2663)]
        void SetTrusteeType(int argValue);
    }
    
    /// <summary>
    /// Projects, project items, sharings and parameters are exchanged as untyped objects. The
    /// Internal_Create* members produce instances, and the Add/Update/Delete members take them back
    /// as object. AddProject and AddProjectItem return the new GUID through an out parameter, while
    /// updates and deletes report only success and an error message.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_ManagedProjectsService {
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2726)]
        object Internal_CreateProject();

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2727)]
        bool AddProject(object argProject, out string argProjectGUID, out string argErrorMsg);

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2728)]
        bool UpdateProject(object argProject, out string argErrorMsg);

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2729)]
        bool DeleteProject(object argProject, out string argErrorMsg);

        /// <summary>
        /// Projects are read one at a time by int index, and GetProjectsCount is the count this
        /// interface provides for bounding that index. This call has no error out parameter.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2730)]
        object Internal_GetProjects(int argIndex);

        [DispIdAttribute(2731)]
        int GetProjectsCount();

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2732)]
        object Internal_CreateProjectItem();

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2733)]
        bool AddProjectItem(object argProjectItem, out string argProjectItemGUID, out string argErrorMsg);

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2734)]
        bool UpdateProjectItem(object argProjectItem, out string argErrorMsg);

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2735)]
        bool DeleteProjectItem(object argProjectItem, out string argErrorMsg);

        /// <summary>
        /// Items are fetched per project GUID as one untyped object with an error message, not by
        /// index like projects.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2736)]
        object Internal_GetProjectItems(string argProjectGUID, out string argErrorMsg);

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2737)]
        object Internal_CreateProjectSharing();

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2738)]
        bool AddSharing(object argProjectSharing, out string argErrorMsg);

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2739)]
        bool DeleteSharing(object argProjectSharing, out string argErrorMsg);

        /// <summary>
        /// LoadProjects is the only member here that takes a refresh flag. Passing true for
        /// argForceRefresh asks for a reload rather than reuse, though what counts as a reload is
        /// decided on the COM side.
        /// </summary>
        [DispIdAttribute(2740)]
        bool LoadProjects(bool argForceRefresh, out string argErrorMsg);

        /// <summary>
        /// User items are looked up by project and project item GUID together, or by project item
        /// GUID alone through Internal_GetUserItemByProjectItem.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2741)]
        object Internal_GetUserItems(string argProjectGUID, string argProjectItemGUID, out string argErrorMsg);

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2742)]
        object Internal_GetUserItemByProjectItem(string argProjectItemGUID, out string argErrorMsg);

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2743)]
        bool UpdateUserItem(object argUserItem, out string argErrorMsg);

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2744)]
        object Internal_GetPreferences();

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2934)]
        object Internal_GetProjectByGUID(string argProjectGUID, out string argErrorMsg);

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3131)]
        object Internal_CreateProjectParameter();

        /// <summary>
        /// The parameter and sharing lists are passed in by value as object, not as out parameters.
        /// Results can therefore only reach the caller through changes to the list object the
        /// caller supplied, so pass an already created list.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3132)]
        bool GetProjectParameters(string argProjectGUID, object argParameterList, out string argErrorMsg);

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3133)]
        bool SetProjectParameters(string argProjectGUID, object argParameterList, out string argErrorMsg);

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3134)]
        bool GetProjectSharing(string argProjectGUID, object argSharingList, out string argErrorMsg);

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3135)]
        bool SetProjectSharing(string argProjectGUID, object argSharingList, out string argErrorMsg);

        /// <summary>
        /// Returns a bool with an error message, so false may mean either no permission or a failed
        /// check; read argErrorMsg to tell them apart.
        /// </summary>
        [DispIdAttribute(3136)]
        bool HasPermissionOnProject(string argProjectGUID, int argAccessRights, out string argErrorMsg);
    }
    
    /// <summary>
    /// The local path is stored per user GUID and project GUID, and the pair must match between set
    /// and get.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_ManagedProjectsServicePreferences {
        
        /// <summary>
        /// The bool result tells whether a path was returned, so read argManagedProjectLocalPath
        /// only when it is true.
        /// </summary>
        [DispIdAttribute(2722)]
        bool GetManagedProjectLocalPath(string argUserGUID, string argManagedProjectGUID, out string argManagedProjectLocalPath);
        
        [DispIdAttribute(2723)]
        void SetManagedProjectLocalPath(string argUserGUID, string argManagedProjectGUID, string argManagedProjectLocalPath);
        
        /// <summary>
        /// Neither INI call takes a file name, so the file location is chosen by the COM side.
        /// Export and import are separate steps with no order enforced here.
        /// </summary>
        [DispIdAttribute(2724)]
        void Export_ToIni();
        
        [DispIdAttribute(2725)]
        void Import_FromIni();
    }
    
    /// <summary>
    /// The member names here are GetCreateByGUID and GetLastModifiedGUID, not the CreatedByGUID and
    /// LastModifiedByGUID used by project and item. Calls still bind only by DispIds 2704–2721.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_ManagedUserItem {
        
        [DispIdAttribute(2704)]
        string GetCreateByGUID();
        
        [DispIdAttribute(2705)]
        double GetCREATEDAT();
        
        [DispIdAttribute(2706)]
        string GetHRID();
        
        [DispIdAttribute(2707)]
        double GetLastModifiedAt();
        
        [DispIdAttribute(2708)]
        string GetLastModifiedGUID();
        
        [DispIdAttribute(2709)]
        string GetProjectGUID();
        
        [DispIdAttribute(2710)]
        string GetProjectItemGUID();
        
        [DispIdAttribute(2711)]
        int GetStatus();
        
        /// <summary>
        /// SVNRevision is a string here too, matching IEDMS_ManagedProjectItem.
        /// </summary>
        [DispIdAttribute(2712)]
        string GetSVNRevision();
        
        [DispIdAttribute(2713)]
        void SetCreateByGUID(string argValue);
        
        [DispIdAttribute(2714)]
        void SetCreatedAt(double argValue);
        
        [DispIdAttribute(2715)]
        void SetHRID(string argValue);
        
        [DispIdAttribute(2716)]
        void SetLastModifiedAt(double argValue);
        
        [DispIdAttribute(2717)]
        void SetLastModifiedGUID(string argValue);
        
        [DispIdAttribute(2718)]
        void SetProjectGUID(string argValue);
        
        [DispIdAttribute(2719)]
        void SetProjectItemGUID(string argValue);
        
        [DispIdAttribute(2720)]
        void SetStatus(int argValue);
        
        [DispIdAttribute(2721)]
        void SetSVNRevision(string argValue);
    }
    
    /// <summary>
    /// Connect reports failure with a message, but Subscribe, UnSubscribe and SendMessage return
    /// only a bool. A false from those gives no reason, and Disconnect gives no result at all.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_NotificationService {
        
        [DispIdAttribute(2748)]
        bool GetConnected();
        
        /// <summary>
        /// Takes the events sink as an untyped object, so nothing at compile time checks what is
        /// passed.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2749)]
        void SetEvents(object argEvents);

        [DispIdAttribute(2750)]
        bool Connect(out string argErrorMsg);

        [DispIdAttribute(2751)]
        void Disconnect();

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2752)]
        object Internal_GetActiveUsers();

        /// <summary>
        /// Looks up a user by GUID and returns only a bool, while Internal_GetActiveUsers returns
        /// the whole set as an untyped object.
        /// </summary>
        [DispIdAttribute(2753)]
        bool IsUserActive(string argUserGUID);

        [DispIdAttribute(2754)]
        bool Subscribe(string argChannelName);

        [DispIdAttribute(2755)]
        bool UnSubscribe(string argChannelName);

        /// <summary>
        /// Both the channel name and the payload are plain strings, so any structure in
        /// argMessageData must be encoded and decoded by the two ends.
        /// </summary>
        [DispIdAttribute(2756)]
        bool SendMessage(string argChannelName, string argMessageData);
    }
    
    /// <summary>
    /// Declares three callbacks: a connect notice, a disconnect carrying an int close code and a
    /// reason string, and a text message. OnMessage receives only the text, with no channel name,
    /// so any channel information has to travel inside the message.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_NotificationServiceEvents {
        
        [DispIdAttribute(2745)]
        void OnConnect();
        
        [DispIdAttribute(2746)]
        void OnDisconnect(int argCloseCode, string argCloseReason);
        
        [DispIdAttribute(2747)]
        void OnMessage(string argTextMessage);
    }

    /// <summary>
    /// A lock is identified by group name plus entity id. Unlock and IsLocked need the same pair
    /// that Lock was given, and argParams is supplied only when locking.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_SimpleLockService {
        
        [DispIdAttribute(2773)]
        bool Lock(string argGroupName, string argEntityId, string argParams, out string argErrorMsg);
        
        [DispIdAttribute(2774)]
        bool Unlock(string argGroupName, string argEntityId, out string argErrorMsg);

        /// <summary>
        /// All locks for a group come back as one IInterfaceList out parameter.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(2775)]
        bool GetLocks(string argGroupName, out IInterfaceList argLocks, out string argErrorMsg);

        /// <summary>
        /// The bool result is both the lock state and the only success signal, so false can mean
        /// either unlocked or failed; check argErrorMsg to tell them apart.
        /// </summary>
        [DispIdAttribute(2776)]
        bool IsLocked(string argGroupName, string argEntityId, out string argErrorMsg);
    }
    
    /// <summary>
    /// A tag has a GUID, a name and an IsActive flag, each with its own setter and getter.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_Tag {

        [DispIdAttribute(3255)]
        void SetGUID(string argValue);

        [DispIdAttribute(3256)]
        void SetIsActive(bool argValue);

        [DispIdAttribute(3257)]
        void SetName(string argValue);

        [DispIdAttribute(3258)]
        string GetGUID();

        [DispIdAttribute(3259)]
        bool GetIsActive();

        [DispIdAttribute(3260)]
        string GetName();
    }
    
    /// <summary>
    /// Tags are read by int index bounded by GetTagCount. Add takes an untyped object, and Clear
    /// empties the set with no return value.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_Tags {

        [DispIdAttribute(3261)]
        int GetTagCount();

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3262)]
        object Internal_GetTag(int argIndex);

        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3263)]
        void Add(object argTag);

        [DispIdAttribute(3264)]
        void Clear();
    }

    /// <summary>
    /// IsModified has a public setter, so managed code can set or reset the flag itself. Groups go
    /// in and out as untyped objects through SetGroups and Internal_GetGroups.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_TaskAssignmentRule {
        
        [DispIdAttribute(3032)]
        void SetGUID(string argValue);
        
        [DispIdAttribute(3033)]
        string GetGUID();
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3035)]
        object Internal_GetApplience();
        
        /// <summary>
        /// Internal_Clone returns an untyped object, and the result must be cast before use.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3074)]
        object Internal_Clone();
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3075)]
        void SetGroups(object argValue);
        
        [DispIdAttribute(3076)]
        void SetIsModified(bool argValue);
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3077)]
        object Internal_GetGroups();
        
        [DispIdAttribute(3078)]
        bool GetIsModified();
    }
    
    /// <summary>
    /// A rule group has a GUID, an HRID, an int Sorting and a data object read through
    /// Internal_GetData. The getters and setters are separate dispatch members.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_TaskAssignmentRuleGroup {
        
        [DispIdAttribute(3022)]
        void SetGUID(string argValue);
        
        [DispIdAttribute(3023)]
        void SetHRID(string argValue);
        
        [DispIdAttribute(3024)]
        void SetSorting(int argValue);
        
        [DispIdAttribute(3025)]
        string GetGUID();
        
        [DispIdAttribute(3026)]
        string GetHRID();
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3027)]
        object Internal_GetData();
        
        [DispIdAttribute(3028)]
        int GetSorting();
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3072)]
        object Internal_Clone();
    }
    
    /// <summary>
    /// ObjectType is written through SetObjectType but read back through Internal_GetObjectType.
    /// Both use int and are hidden from completion lists.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_TaskAssignmentRuleGroupData {
        
        [DispIdAttribute(3013)]
        void SetGUID(string argValue);
        
        [DispIdAttribute(3014)]
        void SetHRID(string argValue);
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3015)]
        void SetObjectType(int argValue);
        
        [DispIdAttribute(3016)]
        string GetGUID();
        
        [DispIdAttribute(3017)]
        string GetHRID();
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3018)]
        int Internal_GetObjectType();
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3070)]
        object Internal_Clone();
    }
    
    /// <summary>
    /// Adds typed-by-convention access on top of IInterfaceList: get by int position, find by GUID,
    /// and create new. The find and create members return the element as object and its position
    /// through the out argIndex.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_TaskAssignmentRuleGroupDataList : IInterfaceList {
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3019)]
        object Internal_GetGroupData(int argi);
        
        /// <summary>
        /// Returns the matching group data and reports its position in argIndex.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3020)]
        object Internal_FindGroupData(string argGUID, out int argIndex);
        
        /// <summary>
        /// Creates a new entry and returns its position in argIndex, so the caller can reach the
        /// same entry later through Internal_GetGroupData.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3021)]
        object Internal_NewGroupData(out int argIndex);
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3071)]
        object Internal_Clone();
    }
    
    /// <summary>
    /// Mirrors the group-data list for rule groups: get by position, find by GUID with an out
    /// index, create with an out index, and clone.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_TaskAssignmentRuleGroupList : IInterfaceList {
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3029)]
        object Internal_GetRuleGroup(int argi);
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3030)]
        object Internal_FindRuleGroup(string argGUID, out int argIndex);
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3031)]
        object Internal_NewRuleGroup(out int argIndex);
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never), DispIdAttribute(3073)]
        object Internal_Clone();
    }
}
