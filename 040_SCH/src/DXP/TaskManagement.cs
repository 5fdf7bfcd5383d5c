/*
 * Declares the late-bound COM contract for task management: search parameters, the task service,
 * task states, task stream entries and their field changes, user actions, workspace info and a
 * repository manager. Each interface is dispatch-only and each member carries a DispId. Calls
 * therefore go through IDispatch by that number, and member order here has no effect. A caller
 * fills a search-parameters object through its setters, hands it to a service query such as
 * GetLifecycleTasks, and walks the returned lists by index through IInterfaceList-derived
 * interfaces. Members marked EditorBrowsable Never stay callable but are hidden from IntelliSense.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

#nullable enable

namespace DXP;

/// <summary>
/// Every interface in this file carries this same Guid. Because InterfaceIsIDispatch makes the
/// runtime invoke members by DispId, it is the DispIds, not this Guid, that must match the server
/// when members are added or renumbered.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_TaskSearchParams
{
    [DispId(3178)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetTaskType(int argValue);

    [DispId(3179)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetTaskStates(ITransportSet argValue);

    [DispId(3180)]
	void SetAssigneeUserGuid(string argValue);

    [DispId(3181)]
	void SetCreatorGuid(string argValue);

    [DispId(3182)]
	void SetForCurrentUser(bool argValue);

    [DispId(3183)]
	void SetObjectGUID(string argValue);

    [DispId(3184)]
	void SetSearchValue(string argValue);

    /// <summary>
    /// Page index and items per page are set separately, so a caller paging through results changes
    /// only the index between queries and keeps the page size fixed.
    /// </summary>
    [DispId(3185)]
	void SetPageIndex(int argValue);

    [DispId(3186)]
	void SetItemsPerPage(int argValue);

    [DispId(3187)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetTaskType();

    [DispId(3188)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	ITransportSet Internal_GetTaskStates();

    [DispId(3189)]
	string GetAssigneeUserGuid();

    [DispId(3190)]
	string GetCreatorGuid();

    [DispId(3191)]
	bool GetForCurrentUser();

    [DispId(3192)]
	string GetObjectGUID();

    [DispId(3193)]
	string GetSearchValue();

    [DispId(3194)]
	int GetPageIndex();

    [DispId(3195)]
	int GetItemsPerPage();

    /// <summary>
    /// Total records has a getter but no setter in this interface, so callers can only read it and
    /// cannot supply it.
    /// </summary>
    [DispId(3196)]
	int GetTotalRecords();

    /// <summary>
    /// Conditions are typed as object, so the compiler accepts any value and a mismatch shows up
    /// only when the call runs on the server.
    /// </summary>
    [DispId(3923)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetConditions(object argValue);

    [DispId(3924)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetConditions();

    [DispId(3945)]
	void SetSortField(string argValue);

    /// <summary>
    /// Sort direction and condition type are plain ints with no enum declared here, so the accepted
    /// values are defined by the server, not by this code.
    /// </summary>
    [DispId(3946)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetSortDirection(int argValue);

    [DispId(3947)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetConditionType(int argValue);

    [DispId(3948)]
	string GetSortField();

    [DispId(3949)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetSortDirection();

    [DispId(3950)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetConditionType();
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_TaskService
{
    /// <summary>
    /// Most service methods follow this shape: a bool result plus an out error message. The search
    /// parameters are passed by ref and marshaled as an interface pointer, so after the call the
    /// variable holds whatever object the callee returned through it.
    /// </summary>
    [DispId(3043)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool GetLifecycleTasks(out IInterfaceList argTasksItemExtList, out string argErrorMsg, [MarshalAs(UnmanagedType.Interface)] ref object argSearchParams, bool argIncludeStream);

    [DispId(3044)]
	bool AddTask(string argRevisionGUID, string argTransitionGuid, string argDescription, out string argErrorMsg);

    [DispId(3045)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool GetAssignmentRules(int argTaskType, string argObjectGUID, out IEDMS_TaskAssignmentRuleList argRules, out string argErrorMsg);

    [DispId(3046)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool AddAssignmentRule(object argRule, out string argErrorMsg);

    [DispId(3047)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool UpdateAssignmentRule(object argRule, out string argErrorMsg);

    [DispId(3048)]
	bool DeleteAssignmentRule(string argRuleGUID, out string argErrorMsg);

    [DispId(3049)]
	bool ApproveTask(string argTaskGUID, string argDescription, out string argErrorMsg);

    [DispId(3050)]
	bool RejectTask(string argTaskGUID, string argDescription, out string argErrorMsg);

    [DispId(3064)]
	bool CancelTask(string argTaskGUID, string argDescription, out string argErrorMsg);

    [DispId(3084)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool AddAssignmentRules(object argRules, out string argErrorMsg);

    [DispId(3085)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool UpdateAssignmentRules(object argRules, out string argErrorMsg);

    /// <summary>
    /// Unlike DeleteAssignmentRule, this takes one string rather than a single rule GUID, and its
    /// layout is not fixed by this interface.
    /// </summary>
    [DispId(3086)]
	bool DeleteAssignmentRules(string argRulesGUIDs, out string argErrorMsg);

    /// <summary>
    /// The out list is read entry by entry through IEDMS_TaskStreamList.Internal_GetStreamItem,
    /// which returns object, so each entry must be cast before use.
    /// </summary>
    [DispId(3165)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool GetTaskStream(string argTaskGUID, out IEDMS_TaskStreamList argTaskStreamList, out string argErrorMsg);

    /// <summary>
    /// The factory returns object, so the caller must cast it to the interface it expects before
    /// calling any setter.
    /// </summary>
    [DispId(3197)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_CreateSearchParams();

    /// <summary>
    /// This reports a count through an out parameter alongside the bool and error message, so one
    /// call yields both the outcome and the number.
    /// </summary>
    [DispId(3216)]
	bool LifecycleTasksIsExists(out string argErrorMsg, out int argTasksCount);

    [DispId(3220)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool GetPossibleActions(string argObjectGUID, int argTaskType, out IEDMS_TaskUserActionList argTaskUserActionList, out string argErrorMsg);

    [DispId(3741)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool GetPartRequestTasks(out IInterfaceList argTasksItemExtList, out string argErrorMsg, [MarshalAs(UnmanagedType.Interface)] ref object argSearchParams);

    /// <summary>
    /// Returns object, matching the object-typed argument that AddTaskBase and UpdateTaskBase
    /// accept.
    /// </summary>
    [DispId(3746)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_CreateTaskBase();

    [DispId(3748)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool AddTaskBase(object argTaskBase, out string argErrorMsg);

    [DispId(3749)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool UpdateTaskBase(object argTaskBase, out string argErrorMsg);

    [DispId(3841)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool GetCustomStates(out IEDMS_TaskStateList argTaskStateList, out string argErrorMsg);

    [DispId(3842)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool SetCustomStates(object argCustomStates, out string argErrorMsg);

    [DispId(3846)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool GetAllowedAssigns(string argTaskGUID, int argTaskType, out IEDMS_TaskAllowedAssigns argAllowedAssigns, out string argErrorMsg);

    [DispId(3894)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool GetAttachmentsList(string argTaskGUID, out IEDMS_DictionaryWideString argFileList, out string argErrorMsg);

    [DispId(3974)]
	bool AddComment(string argTaskGUID, string argMessage, out string argErrorMsg);

    /// <summary>
    /// These URL getters return the string directly, with no bool result or error message, unlike
    /// the other service methods.
    /// </summary>
    [DispId(4075)]
	string GetDownloadAttachmentURL(string argAtachGuid);

    [DispId(4076)]
	string GetBeginUploadAttachmentURL();

    [DispId(4077)]
	string GetUploadAttachmentURL();

    /// <summary>
    /// The Ext variants take the same object-typed source as AddTaskBase and UpdateTaskBase but
    /// also hand back a task object through an out parameter.
    /// </summary>
    [DispId(4118)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool AddTaskBaseExt(object argTaskBaseSource, out IEDMS_TaskExt argTaskBaseExtResult, out string argErrorMsg);

    [DispId(4119)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool UpdateTaskBaseExt(object argTaskBaseSource, out IEDMS_TaskExt argTaskBaseExtResult, out string argErrorMsg);
}

/// <summary>
/// Each field has a getter and setter pair, so a state read from GetCustomStates can be edited and
/// passed back through the object-typed SetCustomStates.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_TaskState
{
    [DispId(3822)]
	int GetID();

    [DispId(3823)]
	void SetID(int argValue);

    [DispId(3824)]
	string GetHRID();

    [DispId(3825)]
	void SetHRID(string argValue);

    [DispId(3826)]
	int GetStateType();

    [DispId(3827)]
	void SetStateType(int argValue);

    [DispId(3828)]
	int GetSorting();

    [DispId(3829)]
	void SetSorting(int argValue);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_TaskStateList : IInterfaceList
{
    [DispId(3830)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetTaskState(int argi);

    /// <summary>
    /// The find methods return the match as object and report its position through argIndex, so a
    /// caller can later fetch the same entry by index.
    /// </summary>
    [DispId(3831)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_FindTaskStateByHRID(string argHRID, out int argIndex);

    [DispId(3832)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_FindTaskStateByID(int argID, out int argIndex);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_TaskStreamItem
{
    [DispId(3158)]
	string GetGUID();

    [DispId(3159)]
	string GetTaskGUID();

    [DispId(3160)]
	string GetCreatedByGUID();

    [DispId(3161)]
	string GetCreatedByName();

    /// <summary>
    /// The creation time is returned as a double rather than a DateTime, so callers convert it
    /// themselves.
    /// </summary>
    [DispId(3162)]
	double GetCREATEDAT();

    [DispId(3163)]
	string GetText();

    [DispId(3891)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetAttachments();

    [DispId(4045)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetChanges();
}

/// <summary>
/// Each change records one field by name with its value before and after as strings, whatever the
/// field's own type.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_TaskStreamItemChange
{
    [DispId(4038)]
	string GetName();

    [DispId(4039)]
	void SetName(string argValue);

    [DispId(4040)]
	string GetDataBefore();

    [DispId(4041)]
	void SetDataBefore(string argValue);

    [DispId(4042)]
	string GetDataAfter();

    [DispId(4043)]
	void SetDataAfter(string argValue);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_TaskStreamItemChangeList : IInterfaceList
{
    [DispId(4044)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetStreamItemChange(int argi);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_TaskStreamList : IInterfaceList
{
    [DispId(3164)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetStreamItem(int argi);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_TaskUserAction
{
    [DispId(3081)]
	string GetObjectGUID();

    [DispId(3082)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetActionType();

    [DispId(3083)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetParameters();
}

/// <summary>
/// The attributes appear here in the opposite order from the other interfaces; attribute order has
/// no effect.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDMS_TaskUserActionList : IInterfaceList
{
    [DispId(3217)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetAction(int argi);

    [DispId(3218)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_FindActionByObjectGUID(string argObjectGUID, out int argIndex);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_UserWorkspaceInfo
{
    [DispId(5348)]
	string GetName();

    [DispId(5366)]
	string GetHostingUrl();

    [DispId(5372)]
	string GetSpaceSubscriptionGuid();
}

/// <summary>
/// Repository GUID, name, path and types are each read by a shared argIndex, which callers bound
/// with GetVCSRepositoriesCount.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_VCSManager
{
    [DispId(2464)]
	string GetVCSRepositoryGUID(int argIndex);

    [DispId(2465)]
	int GetVCSRepositoriesCount();

    [DispId(2466)]
	string GetVCSRepositoryName(int argIndex);

    [DispId(2467)]
	string GetVCSRepositoryPath(int argIndex);

    [DispId(2468)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetVCSRepositoryType(int argIndex);

    [DispId(2469)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetVCSProviderType(int argIndex);

    /// <summary>
    /// Lookup by GUID and lookup by index both return object, so the result must be cast before
    /// use.
    /// </summary>
    [DispId(3153)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetVCSRepositoryByGUID(string argGUID);

    [DispId(3154)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetVCSRepositoryByIndex(int argIndex);
}
