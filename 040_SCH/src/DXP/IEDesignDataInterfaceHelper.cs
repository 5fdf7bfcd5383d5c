/*
 * Typed extension methods over the design data interface. They cover access to its managers and
 * frames, item and revision dialogs, release preparation, folder permissions, image indexes and
 * item deletion. Each method widens its vault, item, revision, folder and list arguments to object
 * and turns enum arguments into their int values. It then forwards to the interface member of the
 * same name or to its Internal_ counterpart and narrows object results with as. Out and ref
 * strings and bools pass straight through, while a ref interface argument makes a round trip
 * through an object local.
 */
namespace DXP
{
    public static class IEDesignDataInterfaceHelper
    {
        public static IEDesignData_ReleaseManager GetState_ReleaseManager(this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            // Null comes back when the interface yields nothing or an object that is not a release
            // manager; every as cast in this class follows that same rule.
            return edesigndatainterfaceIntf.Internal_GetState_ReleaseManager() as IEDesignData_ReleaseManager;
        }

        public static IEDesignData_HWPartDocument GetHWPartDocumentByPath(this IEDesignDataInterface edesigndatainterfaceIntf, string argPath)
        {
            // The path string is forwarded exactly as given, and a result of any other type
            // becomes null.
            return edesigndatainterfaceIntf.Internal_GetHWPartDocumentByPath(argPath) as IEDesignData_HWPartDocument;
        }

        public static IEDesignData_PartChoiceListDocument GetPartChoiceListDocumentByPath(this IEDesignDataInterface edesigndatainterfaceIntf, string argPath)
        {
            return edesigndatainterfaceIntf.Internal_GetPartChoiceListDocumentByPath(argPath) as IEDesignData_PartChoiceListDocument;
        }

        public static IEDesignData_Item CreateModel(this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            // The new model is returned as IEDesignData_Item, which is the type
            // IEDesignData_HWPart.AddModelInterface accepts.
            return edesigndatainterfaceIntf.Internal_CreateModel() as IEDesignData_Item;
        }

        public static IEDesignData_GUIActions GetGUIActions(this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            // The object returned here is the receiver type for the BrowseFolders,
            // DownloadRevisionAction and BrowseComponentType helpers.
            return edesigndatainterfaceIntf.Internal_GetGUIActions() as IEDesignData_GUIActions;
        }

        public static IEDesignData_PreviewFrame CreatePreviewFrame(this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            // A frame obtained here is the receiver that SetState_PreviewForReleasedFile is called
            // on.
            return edesigndatainterfaceIntf.Internal_CreatePreviewFrame() as IEDesignData_PreviewFrame;
        }

        public static void ShowItemProperties(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_Vault argVault, IULB_Item argItem, IULB_ItemRevision argRevision)
        {
            object i = argVault;
            object j = argItem;
            object q = argRevision;
            // The vault, item and revision are passed in that order, which is also the order the
            // release manager helper of the same name uses.
            edesigndatainterfaceIntf.ShowItemProperties(i, j, q);
        }

        public static void ShowItemRevisionDifferences(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_Vault argVault, string argRevisionGUID1, string argRevisionGUID2)
        {
            object i = argVault;
            // The two revisions are named by GUID strings rather than revision objects, so only
            // the vault is widened.
            edesigndatainterfaceIntf.ShowItemRevisionDifferences(i, argRevisionGUID1, argRevisionGUID2);
        }

        public static void ShowRevisionProperties(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_Vault argVault, IULB_ItemRevision argRevision)
        {
            object i = argVault;
            object j = argRevision;
            edesigndatainterfaceIntf.ShowRevisionProperties(i, j);
        }

        public static bool MakeNewItem(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_Vault argVault, IULB_Item argItem, IULB_ItemRevision argRevision, out string argNewItemGUID, out string argNewItemFolderGUID)
        {
            object i = argVault;
            object j = argItem;
            object q = argRevision;
            // The GUIDs of the new item and its folder are out parameters that the interface
            // writes and that go straight back to the caller.
            return edesigndatainterfaceIntf.MakeNewItem(i, j, q, out argNewItemGUID, out argNewItemFolderGUID);
        }

        public static bool UpdateRevision(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_Vault argVault, IULB_ItemRevision argRevision)
        {
            object i = argVault;
            object j = argRevision;
            return edesigndatainterfaceIntf.UpdateRevision(i, j);
        }

        public static IULB_ItemRevision CreatePlannedRevision(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_Vault argVault, IULB_LifeCycleState argState, IULB_ItemRevision argDItemRevision, string argCaption, string argReleasedItemId, string argncestorID, string argncestorGUID)
        {
            object i = argVault;
            object j = argState;
            object q = argDItemRevision;
            // The vault, state and revision are widened, while the caption, argReleasedItemId,
            // argncestorID and argncestorGUID strings pass through unchanged; a result that is not
            // an IULB_ItemRevision becomes null.
            return edesigndatainterfaceIntf.Internal_CreatePlannedRevision(i, j, q, argCaption, argReleasedItemId, argncestorID, argncestorGUID) as IULB_ItemRevision;
        }

        public static bool CreateNewItem(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_Vault argVault, out IULB_Item argItem, out IULB_ItemRevision argRevision)
        {
            object i = argVault;
            // The item and revision are typed out arguments passed directly to the interface, so
            // no cast follows the call.
            return edesigndatainterfaceIntf.CreateNewItem(i, out argItem, out argRevision);
        }

        public static bool EditItemProperties(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_Vault argVault, IULB_Item argItem, IULB_ItemRevision argRevision)
        {
            object i = argVault;
            object j = argItem;
            object q = argRevision;
            return edesigndatainterfaceIntf.EditItemProperties(i, j, q);
        }

        public static IULB_ItemRevision GetRevisionForRelease(this IEDesignDataInterface edesigndatainterfaceIntf, string argVaultGUID, string argnAncestorRevisionGUID, string argComment, string argDescription, TRevisionLevel argIncrementLevel, out string argReleaseNotes, out bool argNeedCreateItemRevision, out IInterfaceList argItemRevisionList)
        {
            int i = (int)argIncrementLevel;
            // TRevisionLevel goes over as its int value; argReleaseNotes,
            // argNeedCreateItemRevision and argItemRevisionList come back through out parameters
            // as the interface sets them.
            return edesigndatainterfaceIntf.Internal_GetRevisionForRelease(argVaultGUID, argnAncestorRevisionGUID, argComment, argDescription, i, out argReleaseNotes, out argNeedCreateItemRevision, out argItemRevisionList) as IULB_ItemRevision;
        }

        public static IEDesignData_VcsBasedProjectActions GetVcsBasedProjectActions(this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            return edesigndatainterfaceIntf.Internal_GetVcsBasedProjectActions() as IEDesignData_VcsBasedProjectActions;
        }

        public static bool CreateNewItemExt(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_Vault argVault, ref string argParameters, out IULB_Item argItem, out IULB_ItemRevision argRevision)
        {
            object i = argVault;
            // argParameters is ref, so the interface can replace the caller's parameter string in
            // addition to filling the out item and revision.
            return edesigndatainterfaceIntf.CreateNewItemExt(i, ref argParameters, out argItem, out argRevision);
        }

        public static IRevisionAspectManager GetRevisionAspectManager(this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            return edesigndatainterfaceIntf.Internal_GetRevisionAspectManager() as IRevisionAspectManager;
        }

        public static IFolderAspectManager GetFolderAspectManager(this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            return edesigndatainterfaceIntf.Internal_GetFolderAspectManager() as IFolderAspectManager;
        }

        public static IReleasedItemForm GetReleasedItemForm(this IEDesignDataInterface edesigndatainterfaceIntf, TReleasedItemFormType argFormType, IEDMS_Vault argVault)
        {
            int i = (int)argFormType;
            object j = argVault;
            // The form type is sent as its int value, ahead of the vault, in the same order as the
            // signature.
            return edesigndatainterfaceIntf.Internal_GetReleasedItemForm(i, j) as IReleasedItemForm;
        }

        public static bool ExecuteFolderPermissionForm(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_Vault argVault, IULB_Folder argFolder)
        {
            object i = argVault;
            object j = argFolder;
            return edesigndatainterfaceIntf.ExecuteFolderPermissionForm(i, j);
        }

        public static IIntegers GetImageIndexesForFolderType(this IEDesignDataInterface edesigndatainterfaceIntf, IWideStrings argFolderTypes)
        {
            object i = argFolderTypes;
            // This method takes a string list in and returns an IIntegers, the same shape as
            // GetItemImageIndexesForContentTypeGUID and GetImageIndexesForDocumentKind.
            return edesigndatainterfaceIntf.Internal_GetImageIndexesForFolderType(i) as IIntegers;
        }

        public static IIntegers GetItemImageIndexesForContentTypeGUID(this IEDesignDataInterface edesigndatainterfaceIntf, IWideStrings argContentTypes)
        {
            object i = argContentTypes;
            return edesigndatainterfaceIntf.Internal_GetItemImageIndexesForContentTypeGUID(i) as IIntegers;
        }

        public static IWideStrings GetPreparedImages(this IEDesignDataInterface edesigndatainterfaceIntf, string argTargetPath, IIntegers argImageIndexList)
        {
            object i = argImageIndexList;
            // It takes indexes as IIntegers, the type the three image-index methods return, plus a
            // target path, and narrows the result to IWideStrings.
            return edesigndatainterfaceIntf.Internal_GetPreparedImages(argTargetPath, i) as IWideStrings;
        }

        public static IGeneratorRegistry GeneratorRegistry(this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            return edesigndatainterfaceIntf.Internal_GeneratorRegistry() as IGeneratorRegistry;
        }

        public static bool CreatePermissionSetWrapper(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_Vault argVault, IULB_Folder argFolder, out IEDMS_PermissionSetWrapper argWrapper)
        {
            object i = argVault;
            object j = argFolder;
            // The wrapper arrives through a typed out parameter, so no cast back is needed, unlike
            // in ExecuteNewFolderPermissionForm.
            return edesigndatainterfaceIntf.CreatePermissionSetWrapper(i, j, out argWrapper);
        }

        public static bool ExecuteNewFolderPermissionForm(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_Vault argVault, IULB_Folder argFolder, ref IEDMS_PermissionSetWrapper argPermissionSet)
        {
            object i = argVault;
            object j = argFolder;
            // The interface takes this argument as a ref object, and C# ref arguments must match
            // that type exactly, hence the object local. Afterwards the value is cast back with
            // as, so anything that is not an IEDMS_PermissionSetWrapper leaves the caller's
            // variable null.
            object q = argPermissionSet;
            bool r = edesigndatainterfaceIntf.ExecuteNewFolderPermissionForm(i, j, ref q);
            argPermissionSet = q as IEDMS_PermissionSetWrapper;
            return r;
        }

        public static string GetCandidateItemName(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_Vault argVault, IULB_Folder argFolder, IULB_ContentType argItemContentType, int argFirstIndex)
        {
            object i = argVault;
            object j = argFolder;
            object q = argItemContentType;
            // argFirstIndex is passed through unchanged, and the name comes back as a plain
            // string, so no cast is needed.
            return edesigndatainterfaceIntf.GetCandidateItemName(i, j, q, argFirstIndex);
        }

        public static IStrings GetSubFolderTypesFromFolderType(this IEDesignDataInterface edesigndatainterfaceIntf, string argFolderTypeGUID)
        {
            // The result is narrowed to IStrings, not to the IWideStrings used by the image
            // helpers, so null here means a different list type came back.
            return edesigndatainterfaceIntf.Internal_GetSubFolderTypesFromFolderType(argFolderTypeGUID) as IStrings;
        }

        public static IIntegers GetImageIndexesForDocumentKind(this IEDesignDataInterface edesigndatainterfaceIntf, IWideStrings argDocumentKinds)
        {
            object i = argDocumentKinds;
            return edesigndatainterfaceIntf.Internal_GetImageIndexesForDocumentKind(i) as IIntegers;
        }

        public static void SetInitialRevisionId(this IEDesignDataInterface edesigndatainterfaceIntf, IULB_ItemRevision argRevision, IULB_RevisionNamingScheme argRevisionScheme)
        {
            object i = argRevision;
            object j = argRevisionScheme;
            edesigndatainterfaceIntf.SetInitialRevisionId(i, j);
        }

        public static void GenerateItemHRIDList(this IEDesignDataInterface edesigndatainterfaceIntf, string argVaultGUID, string argSimpleScheme, int argCount, IStrings argHRIDList)
        {
            object i = argHRIDList;
            // Nothing is returned: argCount and the scheme string pass through, and argHRIDList is
            // handed over as object.
            edesigndatainterfaceIntf.GenerateItemHRIDList(argVaultGUID, argSimpleScheme, argCount, i);
        }

        public static ILinkToVaultFrame CreateLinkToVaultFrame(this IEDesignDataInterface edesigndatainterfaceIntf, bool argShowLinkOption, string argContentTypeGUIDsFilter, string argFolderTypeGUIDsFilter)
        {
            return edesigndatainterfaceIntf.Internal_CreateLinkToVaultFrame(argShowLinkOption, argContentTypeGUIDsFilter, argFolderTypeGUIDsFilter) as ILinkToVaultFrame;
        }

        public static bool GetCandidateItemNames(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_Vault argVault, IULB_Folder argFolder, IULB_ContentType argItemContentType, int argCount, IStrings argList, int argFirstIndex)
        {
            object i = argVault;
            object j = argFolder;
            object q = argItemContentType;
            object r = argList;
            // Unlike GetCandidateItemName, this method fills a caller-supplied IStrings, widened
            // to object, and returns only a bool.
            return edesigndatainterfaceIntf.GetCandidateItemNames(i, j, q, argCount, r, argFirstIndex);
        }

        public static IULB_ItemRevision PrepareRevisionForRelease(this IEDesignDataInterface edesigndatainterfaceIntf, IULB_ItemRevision argInitialRevision, ref string argParameters, out bool argNeedCreateItemRevision, out IInterfaceList argItemRevisionList)
        {
            object i = argInitialRevision;
            // argParameters is ref, so the caller's string can be rewritten, and the flag and the
            // revision list come back as out values.
            return edesigndatainterfaceIntf.Internal_PrepareRevisionForRelease(i, ref argParameters, out argNeedCreateItemRevision, out argItemRevisionList) as IULB_ItemRevision;
        }

        public static IULB_ItemRevision GetRevisionForReleaseSilent(this IEDesignDataInterface edesigndatainterfaceIntf, string argVaultGUID, string argnAncestorRevisionGUID, string argComment, string argDescription, TRevisionLevel argIncrementLevel, out bool argNeedCreateItemRevision)
        {
            int i = (int)argIncrementLevel;
            // This silent variant of GetRevisionForRelease has no release notes or revision list
            // out parameters; only argNeedCreateItemRevision is set.
            return edesigndatainterfaceIntf.Internal_GetRevisionForReleaseSilent(argVaultGUID, argnAncestorRevisionGUID, argComment, argDescription, i, out argNeedCreateItemRevision) as IULB_ItemRevision;
        }

        public static IULB_ItemRevision PrepareRevisionForReleaseExt(this IEDesignDataInterface edesigndatainterfaceIntf, IULB_ItemRevision argInitialRevision, ref string argParameters, IStrings argSkipRelatedItemGUIDList, out bool argNeedCreateItemRevision, out IInterfaceList argItemRevisionList)
        {
            object i = argInitialRevision;
            object j = argSkipRelatedItemGUIDList;
            // It adds argSkipRelatedItemGUIDList, sent as object, to the same ref and out
            // arguments as PrepareRevisionForRelease.
            return edesigndatainterfaceIntf.Internal_PrepareRevisionForReleaseExt(i, ref argParameters, j, out argNeedCreateItemRevision, out argItemRevisionList) as IULB_ItemRevision;
        }

        public static IEDesignData_SupplyChainFrame CreateSupplyChainFrame(this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            return edesigndatainterfaceIntf.Internal_CreateSupplyChainFrame() as IEDesignData_SupplyChainFrame;
        }

        public static IPublishingManager GetPublishingManager(this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            return edesigndatainterfaceIntf.Internal_GetPublishingManager() as IPublishingManager;
        }

        public static bool ExecuteManagedProjectPermissionForm(this IEDesignDataInterface edesigndatainterfaceIntf, IEDMS_ManagedProject argProject)
        {
            object i = argProject;
            return edesigndatainterfaceIntf.ExecuteManagedProjectPermissionForm(i);
        }

        public static IULB_ItemRevision GetRevisionForReleaseSilentExt(this IEDesignDataInterface edesigndatainterfaceIntf, string argVaultGUID, string argnAncestorRevisionGUID, string argComment, string argDescription, TRevisionLevel argIncrementLevel, IULB_RevisionNamingScheme argRevisionNamingScheme, IULB_LifeCycleDefinition argLifeCycleDefinition, out bool argNeedCreateItemRevision)
        {
            int i = (int)argIncrementLevel;
            object j = argRevisionNamingScheme;
            object q = argLifeCycleDefinition;
            // It adds the naming scheme and life cycle definition, both widened to object, to the
            // arguments of GetRevisionForReleaseSilent.
            return edesigndatainterfaceIntf.Internal_GetRevisionForReleaseSilentExt(argVaultGUID, argnAncestorRevisionGUID, argComment, argDescription, i, j, q, out argNeedCreateItemRevision) as IULB_ItemRevision;
        }

        public static void DeleteItems(this IEDesignDataInterface edesigndatainterfaceIntf, bool argLoadItems, string argVaultGUID, IWideStrings argItemsGUIDs, IWideStrings argItemsHRIDs)
        {
            object i = argItemsGUIDs;
            object j = argItemsHRIDs;
            // The GUID and HRID lists go over as objects, while argLoadItems and the vault GUID
            // pass through unchanged.
            edesigndatainterfaceIntf.DeleteItems(argLoadItems, argVaultGUID, i, j);
        }

        public static void DeleteComponents(this IEDesignDataInterface edesigndatainterfaceIntf, bool argLoadItems, string argVaultGUID, IWideStrings argItemsGUIDs, IWideStrings argItemsHRIDs)
        {
            object i = argItemsGUIDs;
            object j = argItemsHRIDs;
            // Arguments are handled exactly as in DeleteItems, but the call is forwarded to
            // DeleteComponents.
            edesigndatainterfaceIntf.DeleteComponents(argLoadItems, argVaultGUID, i, j);
        }

        public static IULB_ItemRevision GetRevisionForReleaseSilentExt2(this IEDesignDataInterface edesigndatainterfaceIntf, string argVaultGUID, string argnAncestorRevisionGUID, string argComment, string argDescription, TRevisionLevel argIncrementLevel, IULB_RevisionNamingScheme argRevisionNamingScheme, IULB_LifeCycleDefinition argLifeCycleDefinition, out bool argNeedCreateItemRevision, out string argErrorMsg)
        {
            int i = (int)argIncrementLevel;
            object j = argRevisionNamingScheme;
            object q = argLifeCycleDefinition;
            // This differs from GetRevisionForReleaseSilentExt only by the argErrorMsg out string.
            return edesigndatainterfaceIntf.Internal_GetRevisionForReleaseSilentExt2(argVaultGUID, argnAncestorRevisionGUID, argComment, argDescription, i, j, q, out argNeedCreateItemRevision, out argErrorMsg) as IULB_ItemRevision;
        }
    }
}
