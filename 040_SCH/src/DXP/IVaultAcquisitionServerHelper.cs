/*
 * Typed wrappers for vault acquisition: two dialog calls take a vault GUID with revision or folder
 * GUIDs, AcquirableContentTypes returns the content types as IStrings, and RunAcquisition runs
 * between a source and a target vault and casts its result to IVaultAcquisitionResult.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IVaultAcquisitionServerHelper
{
    /// <summary>
    /// Only the GUID list is widened to object; the vault GUID string is passed unchanged.
    /// </summary>
    public static void RunAcquisitionDialog(this IVaultAcquisitionServer vaultacquisitionserverIntf, string argVaultGUID, IStrings argRevisionGUIDs)
    {
        object
            inArgRevisionGUIDs = argRevisionGUIDs;
        vaultacquisitionserverIntf.RunAcquisitionDialog(argVaultGUID, inArgRevisionGUIDs);
    }

    public static void RunAcquisitionDialogForFolders(this IVaultAcquisitionServer vaultacquisitionserverIntf, string argVaultGUID, IStrings argFolderGUIDs)
    {
        object
            inArgFolderGUIDs = argFolderGUIDs;
        vaultacquisitionserverIntf.RunAcquisitionDialogForFolders(argVaultGUID, inArgFolderGUIDs);
    }

    public static IStrings AcquirableContentTypes(this IVaultAcquisitionServer vaultacquisitionserverIntf)
    {
        return vaultacquisitionserverIntf.Internal_AcquirableContentTypes() as IStrings;
    }

    /// <summary>
    /// The result is cast with as, so a null or mismatched object comes back as null and callers
    /// check it before use.
    /// </summary>
    public static IVaultAcquisitionResult RunAcquisition(this IVaultAcquisitionServer vaultacquisitionserverIntf, string argSourceVaultGUID, string argTargetVaultGUID, IStrings argRevisionGUIDs)
    {
        object
            inArgRevisionGUIDs = argRevisionGUIDs;
        return vaultacquisitionserverIntf.Internal_RunAcquisition(argSourceVaultGUID, argTargetVaultGUID, inArgRevisionGUIDs) as IVaultAcquisitionResult;
    }
}
}
