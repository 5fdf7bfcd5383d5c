/*
 * Typed extension methods over the release manager. They cover browsing released items, editing
 * life cycle and naming schemes, permissions, batch and silent release, and script preparation.
 * Each method widens vault, item, folder and list arguments to object and turns TRevisionLevel
 * into its int value. TBrowseItemsOption and TULB_ReleasedFileType sets are wrapped as
 * TransportSet masks built by SetHelper. Ref and out strings, bools and result lists pass through
 * unchanged, and results from Internal_ members are narrowed with as, giving null on a mismatch.
 */
namespace DXP
{
    public static class IEDesignData_ReleaseManagerHelper
    {
        public static bool BrowseReleasedItems(this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf, ref string argVaultGUID, ref string argItemGUID, ref string argRevisionGUID, string argCaption, TBrowseItemsOptionSet argOptions, string argContentTypeFilter, string argFolderTypeFilter, string argInitialFolderGUID)
        {
            // TBrowseItemsOption sets are masked with 8 as the second argument, whereas
            // released-file-type sets in this document use 4, so the value follows the set type.
            ITransportSet i = new TransportSet(SetHelper<TBrowseItemsOption>.GetSetMask(argOptions, 8));
            // The vault, item and revision GUIDs are ref, so the interface reads the caller's
            // strings and may overwrite them; the bool result comes back unchanged.
            return edesigndata_releasemanagerIntf.BrowseReleasedItems(ref argVaultGUID, ref argItemGUID, ref argRevisionGUID, argCaption, i, argContentTypeFilter, argFolderTypeFilter, argInitialFolderGUID);
        }

        public static void EditLifeCycleDefinitions(this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf, IEDMS_Vault argVault)
        {
            object i = argVault;
            edesigndata_releasemanagerIntf.EditLifeCycleDefinitions(i);
        }

        public static void EditRevisionNamingSchemes(this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf, IEDMS_Vault argVault)
        {
            object i = argVault;
            edesigndata_releasemanagerIntf.EditRevisionNamingSchemes(i);
        }

        public static string GetNextRevision(this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf, IEDMS_Vault argVault, TRevisionLevel argIncrementLevel, IULB_ItemRevision argRevision)
        {
            object i = argVault;
            int j = (int)argIncrementLevel;
            object q = argRevision;
            // The result is a plain string, so no cast follows, and the increment level goes over
            // as its int value.
            return edesigndata_releasemanagerIntf.GetNextRevision(i, j, q);
        }

        public static void ShowItemProperties(this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf, IEDMS_Vault argVault, IULB_Item argItem, IULB_ItemRevision argRevision)
        {
            object i = argVault;
            object j = argItem;
            object q = argRevision;
            edesigndata_releasemanagerIntf.ShowItemProperties(i, j, q);
        }

        public static bool BrowseMultipleReleasedItems(this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf, ref string argVaultGUID, IStrings argItemGUID, IStrings argRevisionGUID, string argCaption, TBrowseItemsOptionSet argOptions, string argContentTypeFilter, string argFolderTypeFilter, string argInitialFolderGUID)
        {
            // Here the item and revision GUIDs arrive as caller-supplied IStrings widened to
            // object rather than as ref strings; only the vault GUID is ref.
            object i = argItemGUID;
            object j = argRevisionGUID;
            ITransportSet q = new TransportSet(SetHelper<TBrowseItemsOption>.GetSetMask(argOptions, 8));
            return edesigndata_releasemanagerIntf.BrowseMultipleReleasedItems(ref argVaultGUID, i, j, argCaption, q, argContentTypeFilter, argFolderTypeFilter, argInitialFolderGUID);
        }

        public static void ManagePermissions(this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf, IEDMS_Vault argVault, IEDM_Record argItem, IULB_DataFolder argDataFolder, TULB_ReleasedFileTypeSet argFileTypeSet)
        {
            object i = argVault;
            object j = argItem;
            object q = argDataFolder;
            // The file-type set uses the same SetHelper mask with 4 as the other
            // released-file-type conversions.
            ITransportSet r = new TransportSet(SetHelper<TULB_ReleasedFileType>.GetSetMask(argFileTypeSet, 4));
            edesigndata_releasemanagerIntf.ManagePermissions(i, j, q, r);
        }

        public static bool BrowseReleasedItemsSimple(this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf, ref string argVaultGUID, ref string argItemGUID, ref string argRevisionGUID, string argCaption, TBrowseItemsOptionSet argOptions, string argContentTypeFilter, string argFolderTypeFilter, string argInitialFolderGUID)
        {
            ITransportSet i = new TransportSet(SetHelper<TBrowseItemsOption>.GetSetMask(argOptions, 8));
            // Arguments are handled exactly as in BrowseReleasedItems, but the call is forwarded
            // to BrowseReleasedItemsSimple.
            return edesigndata_releasemanagerIntf.BrowseReleasedItemsSimple(ref argVaultGUID, ref argItemGUID, ref argRevisionGUID, argCaption, i, argContentTypeFilter, argFolderTypeFilter, argInitialFolderGUID);
        }

        public static void PermissionsForOperations(this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf, IEDMS_Vault argVault)
        {
            object i = argVault;
            edesigndata_releasemanagerIntf.PermissionsForOperations(i);
        }

        public static IBatchRelease CreateBatchRelease(this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf)
        {
            // A result that is not an IBatchRelease becomes null.
            return edesigndata_releasemanagerIntf.Internal_CreateBatchRelease() as IBatchRelease;
        }

        public static bool ReleaseLibrarySilent(this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf, IEDMS_Vault argVault, string argDocumentPath, string argTargetFolderGUID, string argDocumentKind, string argItemNamingScheme, string argLifeCycleDefinitionGUID, string argRevisionNamingSchemeGUID, out IInterfaceList argReleaseResult)
        {
            object i = argVault;
            // Every string argument passes through unchanged, and the release result comes back as
            // a typed out IInterfaceList.
            return edesigndata_releasemanagerIntf.ReleaseLibrarySilent(i, argDocumentPath, argTargetFolderGUID, argDocumentKind, argItemNamingScheme, argLifeCycleDefinitionGUID, argRevisionNamingSchemeGUID, out argReleaseResult);
        }

        public static bool PrepareScript(this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf, IScriptDirective argDirective, string argDocumentPath, string argDocumentKind, IEDM_Script argScript, out string argErrMsg)
        {
            object i = argDirective;
            object j = argScript;
            // argDirective and argScript are widened to object, and any error text comes back
            // through argErrMsg.
            return edesigndata_releasemanagerIntf.PrepareScript(i, argDocumentPath, argDocumentKind, j, out argErrMsg);
        }

        public static IEDM_ReleaseEntityData CreateReleaseEntityData(this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf)
        {
            // A result that is not an IEDM_ReleaseEntityData becomes null.
            return edesigndata_releasemanagerIntf.Internal_CreateReleaseEntityData() as IEDM_ReleaseEntityData;
        }

        public static bool ReleaseEntityList(this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf, IEDMS_Vault argVault, IInterfaceList argEntityDataList, string argEntityKind, string argLifeCycleDefinitionGUID, string argRevisionNamingSchemeGUID, out IInterfaceList argReleaseResult)
        {
            object i = argVault;
            object j = argEntityDataList;
            // The entity data list goes over as object, and the release result returns through the
            // typed out list.
            return edesigndata_releasemanagerIntf.ReleaseEntityList(i, j, argEntityKind, argLifeCycleDefinitionGUID, argRevisionNamingSchemeGUID, out argReleaseResult);
        }
    }
}
