/*
 * Declares late-bound COM dispatch interfaces for a task service, its tasks, assignment rules,
 * attributes, activity streams, user actions and search parameters, plus a version-control
 * repository manager. Every interface is marked InterfaceIsIDispatch and carries the same Guid, so
 * calls are resolved through IDispatch by each member's DispId, not by interface identity or
 * member order; changing a DispId sends the call to a different server member. IEDMS_TaskService
 * is the entry point: each of its bool-returning methods also hands back a message through
 * argErrorMsg. Its list interfaces expose Internal_ getters that return plain objects the caller
 * must cast. Members marked EditorBrowsableState.Never stay callable but are hidden from
 * IntelliSense.
 */
namespace DXP
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Rules are reached by position through Internal_GetRule or by lookup; the New and Find
    /// methods also report the position through argIndex, and all of them return object.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_TaskAssignmentRuleList : IInterfaceList
    {
        [DispId(0xbdc), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_NewRule(out int argIndex);
        [DispId(0xbdd), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRule(int argi);
        [DispId(0xbde), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindRule(string argGUID, out int argIndex);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xc07)]
        object Internal_Clone();
        [DispId(0xc08), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindRuleByObjectGUID(string argObjectGUID, out int argIndex);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xc1a)]
        object Internal_NewRule_1(string argObjectGUID, int argTaskType, out int argIndex);
    }

    /// <summary>
    /// Holds only a GUID and an HRID, each with a getter and setter; Internal_Clone returns the
    /// copy as object.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_TaskAttribute
    {
        [DispId(0xbbe)]
        string GetGUID();
        [DispId(0xbbf)]
        string GetHRID();
        [DispId(0xbc0)]
        void SetGUID(string argValue);
        [DispId(0xbc1)]
        void SetHRID(string argValue);
        [DispId(0xbfc), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Clone();
    }

    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_TaskAttributeList : IInterfaceList
    {
        [DispId(0xbc2), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_NewAttribute(string argName, string argValue, out int argIndex);
        [DispId(0xbc3), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAttribute(int argi);
        [DispId(0xbc4), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindAttribute(string argGUID, out int argIndex);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xbfd)]
        object Internal_Clone();
    }

    /// <summary>
    /// Task fields travel as GUID strings and int codes. Task state and type are read through
    /// hidden Internal_ getters and written through setters that are also hidden, while assignment
    /// type has public get and set.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_TaskBase
    {
        [DispId(0xb81)]
        string GetGUID();
        [DispId(0xb82)]
        string GetHRID();
        [DispId(0xb83)]
        string GetObjectGUID();
        [DispId(0xb84)]
        string GetDescription();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xb85)]
        int Internal_GetTaskState();
        [DispId(0xb86), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetTaskType();
        [DispId(0xb87)]
        string GetAssigneeGUID();
        [DispId(0xb88)]
        int GetAssignmentType();
        [DispId(0xb89)]
        string GetCompletedByGUID();
        [DispId(0xb8a)]
        void SetGUID(string argValue);
        [DispId(0xb8b)]
        void SetHRID(string argValue);
        [DispId(0xb8c)]
        void SetObjectGUID(string argValue);
        [DispId(0xb8d)]
        void SetDescription(string argValue);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xb8e)]
        void SetTaskState(int argValue);
        [DispId(0xb8f), EditorBrowsable(EditorBrowsableState.Never)]
        void SetTaskType(int argValue);
        [DispId(0xb90)]
        void SetAssigneeGUID(string argValue);
        [DispId(0xb91)]
        void SetAssignmentType(int argValue);
        [DispId(0xb92)]
        void SetCompletedByGUID(string argValue);
        /// <summary>
        /// The stream list goes out as object here and comes in as object through SetStreamList, so
        /// neither side is type-checked at compile time.
        /// </summary>
        [DispId(0xc53), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetStreamList();
        [DispId(0xc54), EditorBrowsable(EditorBrowsableState.Never)]
        void SetStreamList(object argTaskStreamList);
    }

    /// <summary>
    /// Adds read-only fields with no matching setters, so these values can be read but not written
    /// through this interface.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_TaskBaseExt : IEDMS_TaskBase
    {
        [DispId(0xb93)]
        string GetTaskStateHRID();
        [DispId(0xb94)]
        string GetObjectHRID();
        [DispId(0xb96)]
        bool GetCurrentUserIsAssignee();
        /// <summary>
        /// Creation and last-modified times are returned as double, not DateTime.
        /// </summary>
        [DispId(0xb97)]
        double GetCREATEDAT();
        [DispId(0xb98)]
        string GetCreatedByGUID();
        [DispId(0xb99)]
        string GetCreatedByName();
        [DispId(0xb9a)]
        double GetLastModifiedAt();
        [DispId(0xb9b)]
        string GetLastModifiedByGUID();
        [DispId(0xb9c)]
        string GetLastModifiedByName();
        /// <summary>
        /// The action types come back as an ITransportSet rather than a typed list.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xc0f)]
        ITransportSet Internal_GetUserActionTypes();
    }

    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_TaskLifeCycleRequest : IEDMS_TaskBase
    {
        [DispId(0xbdf)]
        string GetTransitionGUID();
        [DispId(0xbe0)]
        void SetTransitionGUID(string argValue);
    }

    /// <summary>
    /// Does not derive from IEDMS_TaskLifeCycleRequest, so it has no SetTransitionGUID; its own
    /// GetTransitionGUID is dispatched under DispId 0xbe1, not the 0xbdf used there.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_TaskLifeCycleRequestExt : IEDMS_TaskBaseExt, IEDMS_TaskBase
    {
        [DispId(0xbe1)]
        string GetTransitionGUID();
        [DispId(0xbe2)]
        string GetTransitionHRID();
        [DispId(0xc80)]
        string GetItemGUID();
        [DispId(0xc81)]
        string GetItemHRID();
        [DispId(0xc82)]
        string GetFolderGUID();
        [DispId(0xc83)]
        string GetFolderHRID();
    }

    /// <summary>
    /// Inherits the action list members and adds GetObjectGUID under DispId 0xc93, separate from
    /// the GetObjectGUID on each IEDMS_TaskUserAction.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_TaskPossibleActions : IEDMS_TaskUserActionList, IInterfaceList
    {
        [DispId(0xc93)]
        string GetObjectGUID();
    }

    /// <summary>
    /// Filters and paging are set and read in pairs, with task type and task states behind hidden
    /// members.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_TaskSearchParams
    {
        [DispId(0xc6a), EditorBrowsable(EditorBrowsableState.Never)]
        void SetTaskType(int argValue);
        [DispId(0xc6b), EditorBrowsable(EditorBrowsableState.Never)]
        void SetTaskStates(ITransportSet argValue);
        [DispId(0xc6c)]
        void SetAssigneeUserGuid(string argValue);
        [DispId(0xc6d)]
        void SetCreatorGuid(string argValue);
        [DispId(0xc6e)]
        void SetForCurrentUser(bool argValue);
        [DispId(0xc6f)]
        void SetObjectGUID(string argValue);
        [DispId(0xc70)]
        void SetSearchValue(string argValue);
        [DispId(0xc71)]
        void SetPageIndex(int argValue);
        [DispId(0xc72)]
        void SetItemsPerPage(int argValue);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xc73)]
        int Internal_GetTaskType();
        [DispId(0xc74), EditorBrowsable(EditorBrowsableState.Never)]
        ITransportSet Internal_GetTaskStates();
        [DispId(0xc75)]
        string GetAssigneeUserGuid();
        [DispId(0xc76)]
        string GetCreatorGuid();
        [DispId(0xc77)]
        bool GetForCurrentUser();
        [DispId(0xc78)]
        string GetObjectGUID();
        [DispId(0xc79)]
        string GetSearchValue();
        [DispId(0xc7a)]
        int GetPageIndex();
        [DispId(0xc7b)]
        int GetItemsPerPage();
        /// <summary>
        /// Has a getter but no setter here, so the record count can only be read back, never
        /// supplied by the caller.
        /// </summary>
        [DispId(0xc7c)]
        int GetTotalRecords();
    }

    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_TaskService
    {
        /// <summary>
        /// argSearchParams is passed by ref, so the callee may update or replace the object; a
        /// caller still holding another reference to the old object would not see a replacement.
        /// </summary>
        [DispId(0xbe3), EditorBrowsable(EditorBrowsableState.Never)]
        bool GetLifecycleTasks(out IInterfaceList argTasksItemExtList, out string argErrorMsg, ref object argSearchParams, bool argIncludeStream);
        /// <summary>
        /// Returns no GUID for the new task; only the bool and the message come back.
        /// </summary>
        [DispId(0xbe4)]
        bool AddTask(string argRevisionGUID, string argTransitionGuid, string argDescription, out string argErrorMsg);
        /// <summary>
        /// The rules come back typed as IEDMS_TaskAssignmentRuleList, unlike the single-rule
        /// methods below, which take the rule as a plain object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xbe5)]
        bool GetAssignmentRules(int argTaskType, string argObjectGUID, out IEDMS_TaskAssignmentRuleList argRules, out string argErrorMsg);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xbe6)]
        bool AddAssignmentRule(object argRule, out string argErrorMsg);
        [DispId(0xbe7), EditorBrowsable(EditorBrowsableState.Never)]
        bool UpdateAssignmentRule(object argRule, out string argErrorMsg);
        [DispId(0xbe8)]
        bool DeleteAssignmentRule(string argRuleGUID, out string argErrorMsg);
        [DispId(0xbe9)]
        bool ApproveTask(string argTaskGUID, string argDescription, out string argErrorMsg);
        [DispId(0xbea)]
        bool RejectTask(string argTaskGUID, string argDescription, out string argErrorMsg);
        [DispId(0xbf8)]
        bool CancelTask(string argTaskGUID, string argDescription, out string argErrorMsg);
        /// <summary>
        /// Batch forms pass all rules as one object, while DeleteAssignmentRules carries every rule
        /// GUID in a single string.
        /// </summary>
        [DispId(0xc0c), EditorBrowsable(EditorBrowsableState.Never)]
        bool AddAssignmentRules(object argRules, out string argErrorMsg);
        [DispId(0xc0d), EditorBrowsable(EditorBrowsableState.Never)]
        bool UpdateAssignmentRules(object argRules, out string argErrorMsg);
        [DispId(0xc0e)]
        bool DeleteAssignmentRules(string argRulesGUIDs, out string argErrorMsg);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xc5d)]
        bool GetTaskStream(string argTaskGUID, out IEDMS_TaskStreamList argTaskStreamList, out string argErrorMsg);
        [DispId(0xc7d), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateSearchParams();
        /// <summary>
        /// Takes no search parameters and reports both through the bool result and through
        /// argTasksCount.
        /// </summary>
        [DispId(0xc90)]
        bool LifecycleTasksIsExists(out string argErrorMsg, out int argTasksCount);
        /// <summary>
        /// Combines an object GUID and an int task type into a query that yields an
        /// IEDMS_TaskUserActionList.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xc94)]
        bool GetPossibleActions(string argObjectGUID, int argTaskType, out IEDMS_TaskUserActionList argTaskUserActionList, out string argErrorMsg);
    }

    /// <summary>
    /// Read-only view of one stream entry: its own GUID, the owning task's GUID, its author, its
    /// creation time as a double, and its text.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_TaskStreamItem
    {
        [DispId(0xc56)]
        string GetGUID();
        [DispId(0xc57)]
        string GetTaskGUID();
        [DispId(0xc58)]
        string GetCreatedByGUID();
        [DispId(0xc59)]
        string GetCreatedByName();
        [DispId(0xc5a)]
        double GetCREATEDAT();
        [DispId(0xc5b)]
        string GetText();
    }

    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_TaskStreamList : IInterfaceList
    {
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xc5c)]
        object Internal_GetStreamItem(int argi);
    }

    /// <summary>
    /// An action is read as an object GUID, an int action type and a parameters object, all through
    /// getters.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IEDMS_TaskUserAction
    {
        [DispId(0xc09)]
        string GetObjectGUID();
        [DispId(0xc0a), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetActionType();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xc0b)]
        object Internal_GetParameters();
    }

    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_TaskUserActionList : IInterfaceList
    {
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xc91)]
        object Internal_GetAction(int argi);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xc92)]
        object Internal_FindActionByObjectGUID(string argObjectGUID, out int argIndex);
    }

    /// <summary>
    /// Repositories are read by position: GetVCSRepositoriesCount gives the count to loop over, and
    /// each per-repository getter takes the position as argIndex.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_VCSManager
    {
        [DispId(0x9a0)]
        string GetVCSRepositoryGUID(int argIndex);
        [DispId(0x9a1)]
        int GetVCSRepositoriesCount();
        [DispId(0x9a2)]
        string GetVCSRepositoryName(int argIndex);
        [DispId(0x9a3)]
        string GetVCSRepositoryPath(int argIndex);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x9a4)]
        int Internal_GetVCSRepositoryType(int argIndex);
        [DispId(0x9a5), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetVCSProviderType(int argIndex);
        /// <summary>
        /// Looks a repository up by GUID and returns it as object, leaving the cast to the caller.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xc51)]
        object Internal_GetVCSRepositoryByGUID(string argGUID);
        /// <summary>
        /// Returns the whole repository as object for the given position, unlike the single-field
        /// getters above.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0xc52)]
        object Internal_GetVCSRepositoryByIndex(int argIndex);
    }
}
