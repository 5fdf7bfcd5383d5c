/*
 * Extension methods that let callers query a vault file cache with typed vault, revision and
 * file-type arguments instead of untyped objects. Each one widens its interface arguments to
 * object, turns the file-type enum into its int value or a flag set into a TransportSet, and calls
 * the matching member on the cache interface. Untyped results are then narrowed with as. The
 * methods keep no state, and the code requires no order between calls.
 */
namespace DXP
{
    public static class IEDMS_VaultFileCacheHelper
    {
        public static IEDM_FileResult GetItemRevisionCachedFilesPath(this IEDMS_VaultFileCache edms_vaultfilecacheIntf, IEDMS_Vault argVault, IULB_ItemRevision argItemRevision, TULB_ReleasedFileType argFileType)
        {
            object i = argVault;
            object j = argItemRevision;
            int q = (int)argFileType;
            // as gives null rather than throwing when the cache returns null or an object that is
            // not an IEDM_FileResult, so callers must check the result; FindFirstFilePath and
            // OfflineFindFirstFilePath behave the same way.
            return edms_vaultfilecacheIntf.Internal_GetItemRevisionCachedFilesPath(i, j, q) as IEDM_FileResult;
        }

        public static IEDM_FileResult FindFirstFilePath(this IEDMS_VaultFileCache edms_vaultfilecacheIntf, IEDMS_Vault argVault, IULB_ItemRevision argItemRevision, TULB_ReleasedFileType argFileType, string argFileExt)
        {
            object i = argVault;
            object j = argItemRevision;
            int q = (int)argFileType;
            return edms_vaultfilecacheIntf.Internal_FindFirstFilePath(i, j, q, argFileExt) as IEDM_FileResult;
        }

        public static IEDM_AsyncFileResult GetCachedFilesForItemRevision(this IEDMS_VaultFileCache edms_vaultfilecacheIntf, IEDMS_Vault argVault, string argItemRevisionGUID, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            object i = argVault;
            // The flag set is turned into a mask by SetHelper and wrapped in a TransportSet before
            // crossing the interface; the second argument 4 is the same one the released-file-type
            // set conversions in this document use.
            ITransportSet j = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            object q = argCallback;
            object r = argContext;
            return edms_vaultfilecacheIntf.Internal_GetCachedFilesForItemRevision(i, argItemRevisionGUID, j, q, r) as IEDM_AsyncFileResult;
        }

        public static bool IsRevisionDownloaded(this IEDMS_VaultFileCache edms_vaultfilecacheIntf, IEDMS_Vault argVault, string argItemRevisionGUID)
        {
            object i = argVault;
            // Only the vault is widened; the revision GUID string and the bool result pass through
            // unchanged, so no cast follows.
            return edms_vaultfilecacheIntf.IsRevisionDownloaded(i, argItemRevisionGUID);
        }

        public static IInterfaceList GetFilePathsForItemRevisions(this IEDMS_VaultFileCache edms_vaultfilecacheIntf, IEDMS_Vault argVault, IInterfaceList argItemRevisionList)
        {
            object i = argVault;
            object j = argItemRevisionList;
            return edms_vaultfilecacheIntf.Internal_GetFilePathsForItemRevisions(i, j) as IInterfaceList;
        }

        public static IEDM_FileResult OfflineFindFirstFilePath(this IEDMS_VaultFileCache edms_vaultfilecacheIntf, string argVaultGUID, string argItemRevisionGUID, TULB_ReleasedFileType argFileType, string argFileExt)
        {
            // No vault object is needed here: the vault is named by its GUID string, and the file
            // type goes over as its underlying int without any range check.
            int i = (int)argFileType;
            return edms_vaultfilecacheIntf.Internal_OfflineFindFirstFilePath(argVaultGUID, argItemRevisionGUID, i, argFileExt) as IEDM_FileResult;
        }
    }
}
