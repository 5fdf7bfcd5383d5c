/*
 * Typed calls into the AFS manager. Vault and workspace arguments go in as object. The workspace
 * and on-prem server lists come back cast to IInterfaceList, or null when the returned object is
 * not one.
 */
namespace DXP;

public static class IEDMS_AFSManagerHelper
{
    extension(IEDMS_AFSManager edms_afsmanagerIntf)
    {
        public bool IsWorkspace(IEDMS_Vault argVault)
        {
            object i = argVault;
            return edms_afsmanagerIntf.IsWorkspace(i);
        }

        public IInterfaceList? GetWorkspaces()
        {
            return edms_afsmanagerIntf.Internal_GetWorkspaces() as IInterfaceList;
        }

        public IInterfaceList? GetOnPremServers()
        {
            return edms_afsmanagerIntf.Internal_GetOnPremServers() as IInterfaceList;
        }

        public void LoginWorkspace_Async_1(IEDMS_UserWorkspaceInfo argWorkspace)
        {
            object i = argWorkspace;
            edms_afsmanagerIntf.LoginWorkspace_Async_1(i);
        }
    }
}
