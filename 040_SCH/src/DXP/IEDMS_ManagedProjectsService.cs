/*
 * Fronts the managed-projects operations over late-bound COM, where every call is resolved by
 * DispId. The Internal_Create methods return untyped objects for projects, items, sharings and
 * parameters. The Add, Update and Delete methods take those same objects back as object arguments.
 * Most mutating calls return a bool and hand back text through an out argErrorMsg, so callers
 * check both. Most members are hidden from IntelliSense and work only on object, so callers must
 * cast results themselves.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_ManagedProjectsService
{
    [DispId(2726)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateProject();

    /// <summary>
    /// Besides the bool result, this returns the new project's GUID through argProjectGUID. That
    /// string is the key that the GUID-based calls further down accept.
    /// </summary>
    [DispId(2727)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool AddProject(object argProject, out string argProjectGUID, out string argErrorMsg);

    [DispId(2728)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool UpdateProject(object argProject, out string argErrorMsg);

    [DispId(2729)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool DeleteProject(object argProject, out string argErrorMsg);

    /// <summary>
    /// Works together with GetProjectsCount to walk the projects by index. The result is untyped
    /// and must be cast.
    /// </summary>
    [DispId(2730)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProjects(int argIndex);

    [DispId(2731)]
    int GetProjectsCount();

    [DispId(2732)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateProjectItem();

    [DispId(2733)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool AddProjectItem(object argProjectItem, out string argProjectItemGUID, out string argErrorMsg);

    [DispId(2734)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool UpdateProjectItem(object argProjectItem, out string argErrorMsg);

    [DispId(2735)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool DeleteProjectItem(object argProjectItem, out string argErrorMsg);

    /// <summary>
    /// Project items are fetched by a project GUID string, not by a project object. Failure text
    /// arrives through argErrorMsg alongside the untyped result.
    /// </summary>
    [DispId(2736)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProjectItems(string argProjectGUID, out string argErrorMsg);

    [DispId(2737)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateProjectSharing();

    [DispId(2738)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool AddSharing(object argProjectSharing, out string argErrorMsg);

    [DispId(2739)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool DeleteSharing(object argProjectSharing, out string argErrorMsg);

    /// <summary>
    /// This is the only method that loads projects. argForceRefresh selects whether a refresh is
    /// forced, and the outcome is reported as a bool plus argErrorMsg.
    /// </summary>
    [DispId(2740)]
    bool LoadProjects(bool argForceRefresh, out string argErrorMsg);

    /// <summary>
    /// Narrows user items by both a project GUID and a project item GUID.
    /// Internal_GetUserItemByProjectItem below takes just the item GUID.
    /// </summary>
    [DispId(2741)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetUserItems(string argProjectGUID, string argProjectItemGUID, out string argErrorMsg);

    [DispId(2742)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetUserItemByProjectItem(string argProjectItemGUID, out string argErrorMsg);

    [DispId(2743)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool UpdateUserItem(object argUserItem, out string argErrorMsg);

    [DispId(2744)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPreferences();

    [DispId(2934)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProjectByGUID(string argProjectGUID, out string argErrorMsg);

    [DispId(3131)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateProjectParameter();

    /// <summary>
    /// The list is passed by value as object, so the method cannot replace the caller's reference.
    /// Any parameters it yields must land inside that same list object. The same holds for the
    /// three list methods that follow.
    /// </summary>
    [DispId(3132)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetProjectParameters(string argProjectGUID, object argParameterList, out string argErrorMsg);

    [DispId(3133)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool SetProjectParameters(string argProjectGUID, object argParameterList, out string argErrorMsg);

    [DispId(3134)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetProjectSharing(string argProjectGUID, object argSharingList, out string argErrorMsg);

    [DispId(3135)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool SetProjectSharing(string argProjectGUID, object argSharingList, out string argErrorMsg);

    /// <summary>
    /// Permission is checked by a project GUID and an int access-rights value, the same kind of int
    /// that IEDMS_ManagedProjectSharing carries.
    /// </summary>
    [DispId(3136)]
    bool HasPermissionOnProject(string argProjectGUID, int argAccessRights, out string argErrorMsg);

    /// <summary>
    /// Unlike the methods around it, this has no error text or bool result: it returns just a
    /// string for the given project GUID.
    /// </summary>
    [DispId(4872)]
    string GetProjectUrl(string argProjectGUID);

}
