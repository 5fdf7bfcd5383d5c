/*
 * Declares a dispatch-only COM contract for managing workspaces and servers. It checks for a
 * license, tests a vault, reports whether workspaces are loaded and returns workspace and server
 * lists as untyped objects. It can also add a workspace and start logins.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_AFSManager
{
    [DispId(5456)]
    bool IsWorkspaceAccountLicenseAvailable();

    [DispId(5452)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool IsWorkspace(object argVault);

    [DispId(5397)]
    bool GetIsWorkspacesLoaded();

    [DispId(5399)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetWorkspaces();

    [DispId(5400)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetOnPremServers();

    [DispId(5423)]
    void AddNewWorkspace();

    /// <summary>
    /// Going by the _Async suffix, the call starts a login instead of completing one; it returns
    /// nothing to wait on.
    /// </summary>
    [DispId(5393)]
    void LoginOnPremServer_Async(string argVaultGUID, string argVaultHRID);

    [DispId(5394)]
    void LoginWorkspace_Async(string argWorkspaceGUID);

    /// <summary>
    /// COM dispatch has no overloads, so this object-taking form gets its own name and the id 5403.
    /// </summary>
    [DispId(5403)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void LoginWorkspace_Async_1(object argWorkspace);
}
}
