/*
 * Exports a permission set to a vault folder, passing vault and folder as object; failure is
 * reported through the bool result and the ref error message.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDMS_PermissionSetWrapperHelper
{
    public static bool ExportToVault(this IEDMS_PermissionSetWrapper edms_permissionsetwrapperIntf, IEDMS_Vault argVault, IULB_Folder argFolder, ref string argErrorMessage)
    {
        object
            inArgVault = argVault;
        object
            inArgFolder = argFolder;
        return edms_permissionsetwrapperIntf.ExportToVault(inArgVault, inArgFolder, ref argErrorMessage);
    }
}
}
