/*
 * Gathers vault-related design-data services behind one late-bound COM dispatch interface. It
 * covers getters for managers, frames and documents, dialog-style calls on items, revisions and
 * folder permissions, and item and revision creation. It also covers release preparation, image
 * and naming lookups, and deletion. Most members are hidden from IntelliSense and return untyped
 * objects, so callers cast each result to the interface they need. Creation and release calls
 * return extra results through out parameters beside their main result, and several calls take a
 * parameter string by reference that the COM side may rewrite.
 */
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDesignDataInterface
{
    /// <summary>
    /// Member order does not follow DispId order: 2806 comes before 2500, and 4008 follows 4033.
    /// Under IDispatch only the numbers matter, so moving a member is harmless, but changing a
    /// number breaks its call.
    /// </summary>
    [DispId(1981)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_ReleaseManager();

    /// <summary>
    /// Looks up a document by a path string and returns it untyped, as the part-choice-list lookup
    /// below also does.
    /// </summary>
    [DispId(1982)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetHWPartDocumentByPath([In][MarshalAs(UnmanagedType.BStr)] string argPath);

    [DispId(1983)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPartChoiceListDocumentByPath([In][MarshalAs(UnmanagedType.BStr)] string argPath);

    [DispId(1984)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateModel();

    [DispId(1985)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetGUIActions();

    [DispId(1986)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePreviewFrame();

    /// <summary>
    /// ShowItemProperties and the calls after it take vault, item and revision as untyped objects.
    /// Passing the wrong kind of object is caught only by the COM side, never by the compiler.
    /// </summary>
    [DispId(1987)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ShowItemProperties([In] object argVault, [In] object argItem, [In] object argRevision);

    /// <summary>
    /// Takes the two revisions to compare as GUID strings rather than as objects.
    /// </summary>
    [DispId(1988)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ShowItemRevisionDifferences([In] object argVault, [In][MarshalAs(UnmanagedType.BStr)] string argRevisionGUID1, [In][MarshalAs(UnmanagedType.BStr)] string argRevisionGUID2);

    [DispId(1989)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ShowRevisionProperties([In] object argVault, [In] object argRevision);

    /// <summary>
    /// Returns a bool and hands the new item's GUID and its folder GUID back as out BSTR strings.
    /// </summary>
    [DispId(1990)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool MakeNewItem([In] object argVault, object argItem, object argRevision, [Out][MarshalAs(UnmanagedType.BStr)] out string argNewItemGUID, [Out][MarshalAs(UnmanagedType.BStr)] out string argNewItemFolderGUID);

    [DispId(1991)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool UpdateRevision([In] object argVault, object argRevision);

    /// <summary>
    /// Builds a planned revision from vault, state and revision objects plus four strings. Under
    /// IDispatch these arguments bind by position, so their order must match the DispId's
    /// definition.
    /// </summary>
    [DispId(1992)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePlannedRevision([In] object argVault, [In] object argState, [In] object argDItemRevision, [In][MarshalAs(UnmanagedType.BStr)] string argCaption, [In][MarshalAs(UnmanagedType.BStr)] string argReleasedItemId, [In][MarshalAs(UnmanagedType.BStr)] string argncestorID, [In][MarshalAs(UnmanagedType.BStr)] string argncestorGUID);

    /// <summary>
    /// Returns the new item and its revision as typed IULB_Item and IULB_ItemRevision interface
    /// pointers. Most members here hand back untyped objects instead.
    /// </summary>
    [DispId(1993)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool CreateNewItem([In] object argVault, [Out][MarshalAs(UnmanagedType.Interface)] out IULB_Item argItem, [Out][MarshalAs(UnmanagedType.Interface)] out IULB_ItemRevision argRevision);

    [DispId(2033)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool EditItemProperties([In] object argVault, [In] object argItem, [In] object argRevision);

    /// <summary>
    /// Returns the revision to release as an untyped object. Release notes, a flag saying whether
    /// an item revision must be created, and an item-revision list come back through out
    /// parameters. argIncrementLevel is a plain integer whose accepted values are decided by the
    /// COM side.
    /// </summary>
    [DispId(2806)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRevisionForRelease([In][MarshalAs(UnmanagedType.BStr)] string argVaultGUID, [In][MarshalAs(UnmanagedType.BStr)] string argnAncestorRevisionGUID, [In][MarshalAs(UnmanagedType.BStr)] string argComment, [In][MarshalAs(UnmanagedType.BStr)] string argDescription, [In] int argIncrementLevel, [Out][MarshalAs(UnmanagedType.BStr)] out string argReleaseNotes, [Out][MarshalAs(UnmanagedType.VariantBool)] out bool argNeedCreateItemRevision, [Out][MarshalAs(UnmanagedType.Interface)] out IInterfaceList argItemRevisionList);

    [DispId(2500)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVcsBasedProjectActions();

    /// <summary>
    /// The parameter string is passed by reference and may come back replaced. The result crosses
    /// as VARIANT_BOOL.
    /// </summary>
    [DispId(3053)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool FreeBynaryUpload([In][Out][MarshalAs(UnmanagedType.BStr)] ref string argParameters);

    /// <summary>
    /// Same typed out results as CreateNewItem, with an added by-reference parameter string between
    /// the vault and the outputs.
    /// </summary>
    [DispId(3138)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool CreateNewItemExt([In] object argVault, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argParameters, [Out][MarshalAs(UnmanagedType.Interface)] out IULB_Item argItem, [Out][MarshalAs(UnmanagedType.Interface)] out IULB_ItemRevision argRevision);

    /// <summary>
    /// Returns nothing itself; its whole answer comes back by rewriting the parameter string passed
    /// by reference.
    /// </summary>
    [DispId(3168)]
    void GetStateSelected([In][Out][MarshalAs(UnmanagedType.BStr)] ref string argParameters);

    [DispId(3254)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRevisionAspectManager();

    [DispId(3636)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetFolderAspectManager();

    /// <summary>
    /// argFormType is a bare integer; which form each value selects is decided by the COM side.
    /// </summary>
    [DispId(3808)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetReleasedItemForm([In] int argFormType, [In] object argVault);

    [DispId(3899)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool ExecuteFolderPermissionForm([In] object argVault, object argFolder);

    /// <summary>
    /// This lookup and the two that follow take their lists as untyped objects and return untyped
    /// results. The shape and element type of each list are agreed with the COM side and are not
    /// checked here.
    /// </summary>
    [DispId(4031)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetImageIndexesForFolderType([In] object argFolderTypes);

    [DispId(4032)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItemImageIndexesForContentTypeGUID([In] object argContentTypes);

    [DispId(4033)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPreparedImages([In][MarshalAs(UnmanagedType.BStr)] string argTargetPath, [In] object argImageIndexList);

    [DispId(4008)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GeneratorRegistry();

    /// <summary>
    /// Hands the wrapper back as a typed IEDMS_PermissionSetWrapper out parameter, with a bool as
    /// the return.
    /// </summary>
    [DispId(4097)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool CreatePermissionSetWrapper([In] object argVault, [In] object argFolder, [Out][MarshalAs(UnmanagedType.Interface)] out IEDMS_PermissionSetWrapper argWrapper);

    /// <summary>
    /// Takes the permission set by reference as an interface pointer, so the COM side may return a
    /// different object in it.
    /// </summary>
    [DispId(4095)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool ExecuteNewFolderPermissionForm([In] object argVault, [In] object argFolder, [In][Out][MarshalAs(UnmanagedType.Interface)] ref object argPermissionSet);

    /// <summary>
    /// Returns one candidate name string, starting from the integer argFirstIndex.
    /// </summary>
    [DispId(4308)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetCandidateItemName([In] object argVault, [In] object argFolder, [In] object argItemContentType, [In] int argFirstIndex);

    /// <summary>
    /// These three lookups each map a GUID string to a file-name string; none of them returns image
    /// data itself.
    /// </summary>
    [DispId(4373)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string Get32x32ImagefileNameFromFolderType([In][MarshalAs(UnmanagedType.BStr)] string argFolderTypeGUID);

    [DispId(4374)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string Get32x32ImagefileNameFromContentTypeGUID([In][MarshalAs(UnmanagedType.BStr)] string argContentTypeGUID);

    [DispId(4375)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string Get48x48ImagefileNameFromContentTypeGUID([In][MarshalAs(UnmanagedType.BStr)] string argContentTypeGUID);

    [DispId(4376)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSubFolderTypesFromFolderType([In][MarshalAs(UnmanagedType.BStr)] string argFolderTypeGUID);

    [DispId(4393)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetImageIndexesForDocumentKind([In] object argDocumentKinds);

    [DispId(4544)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetInitialRevisionId([In] object argRevision, [In] object argRevisionScheme);

    [DispId(4570)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void GenerateItemHRIDList([In][MarshalAs(UnmanagedType.BStr)] string argVaultGUID, [In][MarshalAs(UnmanagedType.BStr)] string argSimpleScheme, [In] int argCount, [In] object argHRIDList);

    /// <summary>
    /// The content-type and folder-type filters each arrive as a single string, so several GUIDs
    /// must be packed into one string in a form the COM side reads.
    /// </summary>
    [DispId(4777)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateLinkToVaultFrame([In][MarshalAs(UnmanagedType.VariantBool)] bool argShowLinkOption, [In][MarshalAs(UnmanagedType.BStr)] string argContentTypeGUIDsFilter, [In][MarshalAs(UnmanagedType.BStr)] string argFolderTypeGUIDsFilter);

    /// <summary>
    /// Like GetCandidateItemName, but it also takes argCount and an untyped argList and returns a
    /// bool instead of a name string.
    /// </summary>
    [DispId(4788)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetCandidateItemNames([In] object argVault, [In] object argFolder, [In] object argItemContentType, [In] int argCount, object argList, [In] int argFirstIndex);

    /// <summary>
    /// Starts from an initial revision and a by-reference parameter string. The need-to-create flag
    /// and the item-revision list come back as out parameters.
    /// </summary>
    [DispId(4797)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_PrepareRevisionForRelease([In] object argInitialRevision, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argParameters, [Out][MarshalAs(UnmanagedType.VariantBool)] out bool argNeedCreateItemRevision, [Out][MarshalAs(UnmanagedType.Interface)] out IInterfaceList argItemRevisionList);

    /// <summary>
    /// Takes the same leading inputs as Internal_GetRevisionForRelease but returns only the
    /// need-to-create flag, with no release notes or revision list.
    /// </summary>
    [DispId(5057)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRevisionForReleaseSilent([In][MarshalAs(UnmanagedType.BStr)] string argVaultGUID, [In][MarshalAs(UnmanagedType.BStr)] string argnAncestorRevisionGUID, [In][MarshalAs(UnmanagedType.BStr)] string argComment, [In][MarshalAs(UnmanagedType.BStr)] string argDescription, [In] int argIncrementLevel, [Out][MarshalAs(UnmanagedType.VariantBool)] out bool argNeedCreateItemRevision);

    /// <summary>
    /// Checks a naming-scheme string and answers with a VARIANT_BOOL; no error detail comes back.
    /// </summary>
    [DispId(5064)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool ValidateNamingScheme([In][MarshalAs(UnmanagedType.BStr)] string argNamingScheme);

    /// <summary>
    /// Same as Internal_PrepareRevisionForRelease, with an extra untyped argSkipRelatedItemGUIDList
    /// placed before the out parameters.
    /// </summary>
    [DispId(5065)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_PrepareRevisionForReleaseExt([In] object argInitialRevision, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argParameters, [In] object argSkipRelatedItemGUIDList, [Out][MarshalAs(UnmanagedType.VariantBool)] out bool argNeedCreateItemRevision, [Out][MarshalAs(UnmanagedType.Interface)] out IInterfaceList argItemRevisionList);

    [DispId(5218)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateSupplyChainFrame();

    [DispId(5336)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPublishingManager();

    /// <summary>
    /// Takes only the project object, unlike the folder permission calls, which also need a vault.
    /// </summary>
    [DispId(3921)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool ExecuteManagedProjectPermissionForm([In] object argProject);

    /// <summary>
    /// Extends the silent release call with a revision naming scheme and a life-cycle definition,
    /// both passed as untyped objects.
    /// </summary>
    [DispId(5637)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRevisionForReleaseSilentExt([In][MarshalAs(UnmanagedType.BStr)] string argVaultGUID, [In][MarshalAs(UnmanagedType.BStr)] string argnAncestorRevisionGUID, [In][MarshalAs(UnmanagedType.BStr)] string argComment, [In][MarshalAs(UnmanagedType.BStr)] string argDescription, [In] int argIncrementLevel, [In] object argRevisionNamingScheme, [In] object argLifeCycleDefinition, [Out][MarshalAs(UnmanagedType.VariantBool)] out bool argNeedCreateItemRevision);

    /// <summary>
    /// DeleteItems and DeleteComponents share one signature: a flag, a vault GUID string, and two
    /// untyped lists in argItemsGUIDs and argItemsHRIDs. Both return nothing.
    /// </summary>
    [DispId(5746)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DeleteItems([In][MarshalAs(UnmanagedType.VariantBool)] bool argLoadItems, [In][MarshalAs(UnmanagedType.BStr)] string argVaultGUID, [In] object argItemsGUIDs, [In] object argItemsHRIDs);

    [DispId(5760)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DeleteComponents([In][MarshalAs(UnmanagedType.VariantBool)] bool argLoadItems, [In][MarshalAs(UnmanagedType.BStr)] string argVaultGUID, [In] object argItemsGUIDs, [In] object argItemsHRIDs);

    /// <summary>
    /// Same as the Ext form, plus an error message returned as an out string after the
    /// need-to-create flag.
    /// </summary>
    [DispId(5790)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRevisionForReleaseSilentExt2([In][MarshalAs(UnmanagedType.BStr)] string argVaultGUID, [In][MarshalAs(UnmanagedType.BStr)] string argnAncestorRevisionGUID, [In][MarshalAs(UnmanagedType.BStr)] string argComment, [In][MarshalAs(UnmanagedType.BStr)] string argDescription, [In] int argIncrementLevel, [In] object argRevisionNamingScheme, [In] object argLifeCycleDefinition, [Out][MarshalAs(UnmanagedType.VariantBool)] out bool argNeedCreateItemRevision, [Out][MarshalAs(UnmanagedType.BStr)] out string argErrorMsg);
}
