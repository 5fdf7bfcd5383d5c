/*
 * Wraps an IEDMS_Vault in extension methods. Each one forwards to the matching Internal_ member on
 * that same object and narrows the loosely typed return with an `as` cast to the interface named
 * in its signature. Flag and option sets are converted before the call: each goes through
 * SetHelper<T>.GetSetMask with an IEDM_Arg tag and is wrapped in a new TransportSet.
 * TEDM_ObjectClass values are passed as Int32. Strings, booleans, integers, lists, callbacks and
 * contexts pass through unchanged, in the order of each signature. The class has no fields, so
 * calls share nothing except the vault object passed in.
 */
using System;

namespace DXP
{
    // =============================================================================
    // Summary:
    //    Helper class for IEDMS_Vault. Provides methods which convert standard
    //    C# types that cannot be passed through DXP Engine interfaces to types
    //    that can e.g. string values that look like an integer or enum.
    // =============================================================================
    public static class IEDMS_VaultHelper
    {
        // =============================================================================
        // Summary:
        //    Returns an object which indicates the mode in which the vault operates.
        //
        // See also:
        //    IEDMS_Vault.Mode
        // =============================================================================
        public static TEDMS_VaultMode GetMode(this IEDMS_Vault edms_vaultIntf)
        {
            // Every other member here narrows its result with `as`; this one applies an explicit
            // cast to the value from Internal_GetMode. Where `as` gives null for an object of the
            // wrong type, an explicit cast either converts the value or throws.
            return (TEDMS_VaultMode)(edms_vaultIntf.Internal_GetMode());
        }

        /// <summary>
        /// Takes no target object, only flags, a callback and a context, and returns the same
        /// simple result type as ValidateSession. ValidateSession takes no arguments at all.
        /// </summary>
        public static IEDM_AsyncSimpleResult CheckConnection(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // The flag set is converted in two steps. SetHelper<TEDMS_VaultFlag>.GetSetMask reads
            // argFlags under the IEDM_Arg.VaultFlags tag, and the result is wrapped in a fresh
            // TransportSet. Every method below that takes argFlags repeats these two steps. The
            // `as` cast yields null when the returned object is null or does not implement
            // IEDM_AsyncSimpleResult, so callers must test for null rather than expect an
            // exception.
            return edms_vaultIntf.Internal_CheckConnection(new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncSimpleResult;
        }

        /// <summary>
        /// The argContext parameters of the asynchronous methods below are typed IEDM_AsyncContext,
        /// so a context made here has the type they accept.
        /// </summary>
        public static IEDM_AsyncContext CreateAsyncContext(this IEDMS_Vault edms_vaultIntf)
        {
            // No null check is made on edms_vaultIntf before the member call. The same holds for
            // every method in the class.
            return edms_vaultIntf.Internal_CreateAsyncContext() as IEDM_AsyncContext;
        }

        /// <summary>
        /// Takes no arguments and returns an IEDM_AsyncResultList made by the vault. No method in
        /// this class takes that list type as a parameter.
        /// </summary>
        public static IEDM_AsyncResultList CreateAsyncResultList(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateAsyncResultList() as IEDM_AsyncResultList;
        }

        /// <summary>
        /// This factory and the other Create members that follow take no flags, callback or
        /// context. They return the object directly instead of wrapping it in a result type.
        /// </summary>
        public static IULB_ACLEntry CreateACLEntry(this IEDMS_Vault edms_vaultIntf)
        {
            // A null result means the vault returned null or an object that is not an
            // IULB_ACLEntry. The `as` cast hides which of the two happened.
            return edms_vaultIntf.Internal_CreateACLEntry() as IULB_ACLEntry;
        }

        /// <summary>
        /// The new IULB_Item is not added to the vault here. AddItems takes items as an
        /// IInterfaceList, which CreateInterfaceList supplies.
        /// </summary>
        public static IULB_Item CreateItem(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateItem() as IULB_Item;
        }

        /// <summary>
        /// AddItems takes a second IInterfaceList, argItemRevisions, and AddItemRevisions and
        /// UpdateItemRevisions take revisions the same way. ReleaseItemRevision instead takes a
        /// single IULB_ItemRevision directly.
        /// </summary>
        public static IULB_ItemRevision CreateItemRevision(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateItemRevision() as IULB_ItemRevision;
        }

        /// <summary>
        /// AddItemLinks takes objects of this kind inside an IInterfaceList. ItemLinkByGUID and
        /// GetItemLinksByGUID return the same interface, singly or in a result.
        /// </summary>
        public static IULB_ItemLink CreateItemLink(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateItemLink() as IULB_ItemLink;
        }

        /// <summary>
        /// ReleaseItemRevision takes an argItemRevisionLinks list. ItemRevisionLinkByGUID returns
        /// this same interface type for a lookup.
        /// </summary>
        public static IULB_ItemRevisionLink CreateItemRevisionLink(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateItemRevisionLink() as IULB_ItemRevisionLink;
        }

        /// <summary>
        /// AddFolders and UpdateFolders both accept IInterfaceList arguments. FolderByGUID and
        /// FolderByHRID return this same IULB_Folder type.
        /// </summary>
        public static IULB_Folder CreateFolder(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateFolder() as IULB_Folder;
        }

        /// <summary>
        /// Returns a folder parameter object. No method in this class takes IULB_FolderParameter
        /// directly.
        /// </summary>
        public static IULB_FolderParameter CreateFolderParameter(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateFolderParameter() as IULB_FolderParameter;
        }

        /// <summary>
        /// AddLifeCycleDefinitions and UpdateLifeCycleDefinitions take definitions through an
        /// IInterfaceList. LifeCycleDefinitionByGUID returns this same type.
        /// </summary>
        public static IULB_LifeCycleDefinition CreateLifeCycleDefinition(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateLifeCycleDefinition() as IULB_LifeCycleDefinition;
        }

        /// <summary>
        /// The cast target is IULB_LifeCycleStage. No lookup or list method in this class returns
        /// that type.
        /// </summary>
        public static IULB_LifeCycleStage CreateLifeCycleStage(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateLifeCycleStage() as IULB_LifeCycleStage;
        }

        /// <summary>
        /// LifeCycleStateByGUID returns objects of this same interface. GetLifeCycleStatesByGUID
        /// and GetAllLifeCycleStates wrap them in IULB_LifeCycleStatesResult.
        /// </summary>
        public static IULB_LifeCycleState CreateLifeCycleState(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateLifeCycleState() as IULB_LifeCycleState;
        }

        /// <summary>
        /// AddLifeCycleStateChanges takes these through an IInterfaceList and returns
        /// IULB_LifeCycleStateChangesResult. GetStateChangesForItemRevision returns the same result
        /// type.
        /// </summary>
        public static IULB_LifeCycleStateChange CreateLifeCycleStateChange(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateLifeCycleStateChange() as IULB_LifeCycleStateChange;
        }

        /// <summary>
        /// The result is narrowed to IULB_LifeCycleStateTransition. No other method here accepts or
        /// returns that interface.
        /// </summary>
        public static IULB_LifeCycleStateTransition CreateLifeCycleStateTransition(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateLifeCycleStateTransition() as IULB_LifeCycleStateTransition;
        }

        /// <summary>
        /// Pairs with AddRevisionNamingSchemes, UpdateRevisionNamingSchemes and
        /// RevisionNamingSchemeByGUID, which all use IULB_RevisionNamingScheme.
        /// </summary>
        public static IULB_RevisionNamingScheme CreateRevisionNamingScheme(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateRevisionNamingScheme() as IULB_RevisionNamingScheme;
        }

        /// <summary>
        /// Returns an IULB_RevisionNameLevel. No other member in this class takes or yields that
        /// type.
        /// </summary>
        public static IULB_RevisionNameLevel CreateRevisionNameLevel(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateRevisionNameLevel() as IULB_RevisionNameLevel;
        }

        /// <summary>
        /// ReleaseItemRevision takes this type as its argFolderList parameter. It is the one method
        /// here that accepts IULB_DataFoldersList.
        /// </summary>
        public static IULB_DataFoldersList CreateDataFoldersList(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateDataFoldersList() as IULB_DataFoldersList;
        }

        /// <summary>
        /// This and the other ByGUID lookups that follow forward argGUID exactly as received,
        /// without trimming, parsing or format checks. An empty or malformed string reaches the
        /// vault unchanged.
        /// </summary>
        public static IULB_ContentType ContentTypeByGUID(this IEDMS_Vault edms_vaultIntf, string argGUID)
        {
            // The result is null if the vault's return is null or is not an IULB_ContentType.
            return edms_vaultIntf.Internal_ContentTypeByGUID(argGUID) as IULB_ContentType;
        }

        /// <summary>
        /// Returns the same IULB_Folder type as FolderByHRID. FolderByHRID also takes a parent
        /// folder GUID.
        /// </summary>
        public static IULB_Folder FolderByGUID(this IEDMS_Vault edms_vaultIntf, string argGUID)
        {
            return edms_vaultIntf.Internal_FolderByGUID(argGUID) as IULB_Folder;
        }

        /// <summary>
        /// Narrows to IULB_FolderType. GetFolderTypesByGUID and GetAllFolderTypes return the
        /// batched, asynchronous form.
        /// </summary>
        public static IULB_FolderType FolderTypeByGUID(this IEDMS_Vault edms_vaultIntf, string argGUID)
        {
            return edms_vaultIntf.Internal_FolderTypeByGUID(argGUID) as IULB_FolderType;
        }

        /// <summary>
        /// Single-item lookup by GUID. ItemByHRID returns the same IULB_Item type from a different
        /// key string.
        /// </summary>
        public static IULB_Item ItemByGUID(this IEDMS_Vault edms_vaultIntf, string argGUID)
        {
            return edms_vaultIntf.Internal_ItemByGUID(argGUID) as IULB_Item;
        }

        /// <summary>
        /// argHRID is forwarded as one string. The cast to IULB_Item matches ItemByGUID.
        /// </summary>
        public static IULB_Item ItemByHRID(this IEDMS_Vault edms_vaultIntf, string argHRID)
        {
            return edms_vaultIntf.Internal_ItemByHRID(argHRID) as IULB_Item;
        }

        /// <summary>
        /// Narrows to IULB_ItemLink, the same element type that AddItemLinks takes in its list.
        /// </summary>
        public static IULB_ItemLink ItemLinkByGUID(this IEDMS_Vault edms_vaultIntf, string argGUID)
        {
            return edms_vaultIntf.Internal_ItemLinkByGUID(argGUID) as IULB_ItemLink;
        }

        /// <summary>
        /// Single-revision lookup. ItemRevisionByHRID and GetLastItemRevision also return
        /// IULB_ItemRevision.
        /// </summary>
        public static IULB_ItemRevision ItemRevisionByGUID(this IEDMS_Vault edms_vaultIntf, string argGUID)
        {
            return edms_vaultIntf.Internal_ItemRevisionByGUID(argGUID) as IULB_ItemRevision;
        }

        /// <summary>
        /// Same return type as ItemRevisionByGUID, keyed by the argHRID string instead.
        /// </summary>
        public static IULB_ItemRevision ItemRevisionByHRID(this IEDMS_Vault edms_vaultIntf, string argHRID)
        {
            return edms_vaultIntf.Internal_ItemRevisionByHRID(argHRID) as IULB_ItemRevision;
        }

        /// <summary>
        /// Narrows to IULB_ItemRevisionLink. This is the plural, asynchronous counterpart of
        /// GetItemRevisionLinksByGUID.
        /// </summary>
        public static IULB_ItemRevisionLink ItemRevisionLinkByGUID(this IEDMS_Vault edms_vaultIntf, string argGUID)
        {
            return edms_vaultIntf.Internal_ItemRevisionLinkByGUID(argGUID) as IULB_ItemRevisionLink;
        }

        /// <summary>
        /// Returns an IULB_Language. GetLanguagesByGUID and GetAllLanguages return
        /// IULB_LanguagesResult.
        /// </summary>
        public static IULB_Language LanguageByGUID(this IEDMS_Vault edms_vaultIntf, string argGUID)
        {
            return edms_vaultIntf.Internal_LanguageByGUID(argGUID) as IULB_Language;
        }

        /// <summary>
        /// Narrows to IULB_LifeCycleDefinition, the type CreateLifeCycleDefinition also returns.
        /// </summary>
        public static IULB_LifeCycleDefinition LifeCycleDefinitionByGUID(this IEDMS_Vault edms_vaultIntf, string argGUID)
        {
            return edms_vaultIntf.Internal_LifeCycleDefinitionByGUID(argGUID) as IULB_LifeCycleDefinition;
        }

        /// <summary>
        /// Narrows to IULB_LifeCycleState, the type CreateLifeCycleState also returns.
        /// </summary>
        public static IULB_LifeCycleState LifeCycleStateByGUID(this IEDMS_Vault edms_vaultIntf, string argGUID)
        {
            return edms_vaultIntf.Internal_LifeCycleStateByGUID(argGUID) as IULB_LifeCycleState;
        }

        /// <summary>
        /// Returns an IULB_RevisionNamingScheme for one GUID, or null when the cast fails.
        /// </summary>
        public static IULB_RevisionNamingScheme RevisionNamingSchemeByGUID(this IEDMS_Vault edms_vaultIntf, string argGUID)
        {
            return edms_vaultIntf.Internal_RevisionNamingSchemeByGUID(argGUID) as IULB_RevisionNamingScheme;
        }

        /// <summary>
        /// Batched, asynchronous lookups start here. Each takes a list of identifiers as a single
        /// string, plus flags, a callback and a context.
        /// </summary>
        public static IULB_ContentTypesResult GetContentTypesByGUID(this IEDMS_Vault edms_vaultIntf, string argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // argGUIDList is neither split nor validated here. The whole string goes to
            // Internal_GetContentTypesByGUID as its first argument, ahead of the converted flag
            // set.
            return edms_vaultIntf.Internal_GetContentTypesByGUID(argGUIDList, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ContentTypesResult;
        }

        /// <summary>
        /// Adds argRecursive compared with the other ByGUID batch calls. The boolean sits between
        /// the GUID string and the flag set in both this signature and the forwarded call.
        /// </summary>
        public static IULB_FoldersResult GetFoldersByGUID(this IEDMS_Vault edms_vaultIntf, string argGUIDList, bool argRecursive, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetFoldersByGUID(argGUIDList, argRecursive, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_FoldersResult;
        }

        /// <summary>
        /// Same shape as GetContentTypesByGUID: one string, one TransportSet of flags, then
        /// callback and context.
        /// </summary>
        public static IULB_FolderTypesResult GetFolderTypesByGUID(this IEDMS_Vault edms_vaultIntf, string argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetFolderTypesByGUID(argGUIDList, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_FolderTypesResult;
        }

        /// <summary>
        /// Builds two TransportSets, options first and flags second. argOptions goes through
        /// SetHelper&lt;TEDMS_GetOption&gt; under IEDM_Arg.GetOptions. argFlags goes through
        /// SetHelper&lt;TEDMS_VaultFlag&gt; under IEDM_Arg.VaultFlags.
        /// </summary>
        public static IULB_ItemsResult GetItemsByGUID(this IEDMS_Vault edms_vaultIntf, string argGUIDList, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // Both new TransportSet arguments have the same static type. If the order of the two
            // conversions is swapped, the code still compiles but sends options where flags are
            // expected.
            return edms_vaultIntf.Internal_GetItemsByGUID(argGUIDList, new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, IEDM_Arg.GetOptions)), new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemsResult;
        }

        /// <summary>
        /// Same two-set conversion as GetItemsByGUID. Only the identifier string argHRIDList
        /// differs, and it is forwarded unchanged.
        /// </summary>
        public static IULB_ItemsResult GetItemsByHRID(this IEDMS_Vault edms_vaultIntf, string argHRIDList, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemsByHRID(argHRIDList, new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, IEDM_Arg.GetOptions)), new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemsResult;
        }

        /// <summary>
        /// One flag set, no options. Returns IULB_ItemLinksResult, the same type as GetItemLinks
        /// and GetItemLinksByType.
        /// </summary>
        public static IULB_ItemLinksResult GetItemLinksByGUID(this IEDMS_Vault edms_vaultIntf, string argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemLinksByGUID(argGUIDList, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemLinksResult;
        }

        /// <summary>
        /// Single flag set, no options. Compare GetItemsByGUID, which also converts a
        /// TEDMS_GetOptionSet.
        /// </summary>
        public static IULB_ItemRevisionsResult GetItemRevisionsByGUID(this IEDMS_Vault edms_vaultIntf, string argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemRevisionsByGUID(argGUIDList, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemRevisionsResult;
        }

        /// <summary>
        /// The HRID form of GetItemRevisionsByGUID. It forwards argHRIDList as one string and
        /// returns the same result type.
        /// </summary>
        public static IULB_ItemRevisionsResult GetItemRevisionsByHRID(this IEDMS_Vault edms_vaultIntf, string argHRIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemRevisionsByHRID(argHRIDList, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemRevisionsResult;
        }

        /// <summary>
        /// Narrows to IULB_ItemRevisionLinksResult. The same type comes back from
        /// GetItemRevisionLinks and its ByType and ByChildrenAndParents variants.
        /// </summary>
        public static IULB_ItemRevisionLinksResult GetItemRevisionLinksByGUID(this IEDMS_Vault edms_vaultIntf, string argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemRevisionLinksByGUID(argGUIDList, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemRevisionLinksResult;
        }

        /// <summary>
        /// Batched language lookup with one converted flag set.
        /// </summary>
        public static IULB_LanguagesResult GetLanguagesByGUID(this IEDMS_Vault edms_vaultIntf, string argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetLanguagesByGUID(argGUIDList, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_LanguagesResult;
        }

        /// <summary>
        /// Batched life-cycle definition lookup. AddLifeCycleDefinitions and
        /// UpdateLifeCycleDefinitions return the same result type.
        /// </summary>
        public static IULB_LifeCycleDefinitionsResult GetLifeCycleDefinitionsByGUID(this IEDMS_Vault edms_vaultIntf, string argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetLifeCycleDefinitionsByGUID(argGUIDList, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_LifeCycleDefinitionsResult;
        }

        /// <summary>
        /// Returns IULB_LifeCycleStatesResult, the same type as GetAllLifeCycleStates.
        /// </summary>
        public static IULB_LifeCycleStatesResult GetLifeCycleStatesByGUID(this IEDMS_Vault edms_vaultIntf, string argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetLifeCycleStatesByGUID(argGUIDList, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_LifeCycleStatesResult;
        }

        /// <summary>
        /// Batched naming-scheme lookup. AddRevisionNamingSchemes, UpdateRevisionNamingSchemes and
        /// GetAllRevisionNamingSchemes share this result type.
        /// </summary>
        public static IULB_RevisionNamingSchemesResult GetRevisionNamingSchemesByGUID(this IEDMS_Vault edms_vaultIntf, string argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetRevisionNamingSchemesByGUID(argGUIDList, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_RevisionNamingSchemesResult;
        }

        /// <summary>
        /// The GetAll methods that follow take no identifier string, only flags, a callback and a
        /// context. The converted flag set is the first argument forwarded.
        /// </summary>
        public static IULB_ContentTypesResult GetAllContentTypes(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetAllContentTypes(new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ContentTypesResult;
        }

        /// <summary>
        /// Returns the same IULB_FoldersResult as GetFoldersByGUID and GetFolders, but passes no
        /// filter or recursion argument.
        /// </summary>
        public static IULB_FoldersResult GetAllFolders(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetAllFolders(new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_FoldersResult;
        }

        /// <summary>
        /// Takes no filter. The flag set, callback and context are the only inputs forwarded.
        /// </summary>
        public static IULB_FolderTypesResult GetAllFolderTypes(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetAllFolderTypes(new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_FolderTypesResult;
        }

        /// <summary>
        /// Same three-argument shape as the other GetAll members, narrowed to IULB_LanguagesResult.
        /// </summary>
        public static IULB_LanguagesResult GetAllLanguages(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetAllLanguages(new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_LanguagesResult;
        }

        /// <summary>
        /// Unfiltered form of GetLifeCycleDefinitionsByGUID.
        /// </summary>
        public static IULB_LifeCycleDefinitionsResult GetAllLifeCycleDefinitions(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetAllLifeCycleDefinitions(new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_LifeCycleDefinitionsResult;
        }

        /// <summary>
        /// Unfiltered form of GetLifeCycleStatesByGUID.
        /// </summary>
        public static IULB_LifeCycleStatesResult GetAllLifeCycleStates(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetAllLifeCycleStates(new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_LifeCycleStatesResult;
        }

        /// <summary>
        /// Unfiltered form of GetRevisionNamingSchemesByGUID.
        /// </summary>
        public static IULB_RevisionNamingSchemesResult GetAllRevisionNamingSchemes(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetAllRevisionNamingSchemes(new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_RevisionNamingSchemesResult;
        }

        /// <summary>
        /// Two GUID strings come first: parent folders, then a folder-type filter. argRecursive
        /// follows. Both strings share one type, so swapping them at a call site compiles silently.
        /// </summary>
        public static IULB_FoldersResult GetFolders(this IEDMS_Vault edms_vaultIntf, string argParentFolderGUIDs, string argFilter_FolderTypeGUIDs, bool argRecursive, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // The forwarded order matches the signature: parents, type filter, recursion flag,
            // converted flags, callback, context.
            return edms_vaultIntf.Internal_GetFolders(argParentFolderGUIDs, argFilter_FolderTypeGUIDs, argRecursive, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_FoldersResult;
        }

        /// <summary>
        /// Folder GUIDs and a content-type filter string are followed by the option and flag sets,
        /// which are converted with the same two-TransportSet pattern as GetItemsByGUID.
        /// </summary>
        public static IULB_ItemsResult GetItemsForFolder(this IEDMS_Vault edms_vaultIntf, string argFolderGUIDs, string argFilter_ContentTypeGUIDs, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemsForFolder(argFolderGUIDs, argFilter_ContentTypeGUIDs, new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, IEDM_Arg.GetOptions)), new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemsResult;
        }

        /// <summary>
        /// Converts two different set types. argDataFileTypes goes through
        /// SetHelper&lt;TULB_ReleasedFileType&gt; and argFlags through
        /// SetHelper&lt;TEDMS_VaultFlag&gt;, giving two TransportSets in that order after the
        /// revision GUID string.
        /// </summary>
        public static IULB_DataFoldersResult GetDataFilesForItemRevision(this IEDMS_Vault edms_vaultIntf, string argItemRevisionGUIDs, TULB_ReleasedFileTypeSet argDataFileTypes, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetDataFilesForItemRevision(argItemRevisionGUIDs, new TransportSet(SetHelper<TULB_ReleasedFileType>.GetSetMask(argDataFileTypes, IEDM_Arg.VaultFlags)), new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_DataFoldersResult;
        }

        /// <summary>
        /// argItemRevisionGUID is a single GUID here, unlike the plural argItemRevisionGUIDs of
        /// GetDataFilesForItemRevision. argDestinationPath is forwarded between the two converted
        /// sets.
        /// </summary>
        public static IEDM_AsyncFileResult DownloadDataFilesForItemRevision(this IEDMS_Vault edms_vaultIntf, string argItemRevisionGUID, TULB_ReleasedFileTypeSet argDataFileTypes, string argDestinationPath, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // The destination path string is passed as given, with no existence or format check.
            // The result is narrowed to IEDM_AsyncFileResult, the only method here with that
            // return type.
            return edms_vaultIntf.Internal_DownloadDataFilesForItemRevision(argItemRevisionGUID, new TransportSet(SetHelper<TULB_ReleasedFileType>.GetSetMask(argDataFileTypes, IEDM_Arg.VaultFlags)), argDestinationPath, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncFileResult;
        }

        /// <summary>
        /// Two filter strings, parent revision GUIDs then child revision GUIDs, are forwarded in
        /// that order before the flag set. Both are strings, so the compiler cannot catch them
        /// being swapped.
        /// </summary>
        public static IULB_ItemRevisionLinksResult GetItemRevisionLinks(this IEDMS_Vault edms_vaultIntf, string argFilter_ParentItemRevisionGUIDs, string argFilter_ChildItemRevisionGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemRevisionLinks(argFilter_ParentItemRevisionGUIDs, argFilter_ChildItemRevisionGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemRevisionLinksResult;
        }

        /// <summary>
        /// Item-level counterpart of GetItemRevisionLinks: parent item GUIDs, then child item
        /// GUIDs, then the converted flags.
        /// </summary>
        public static IULB_ItemLinksResult GetItemLinks(this IEDMS_Vault edms_vaultIntf, string argFilter_ParentItemGUIDs, string argFilter_ChildItemGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemLinks(argFilter_ParentItemGUIDs, argFilter_ChildItemGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemLinksResult;
        }

        /// <summary>
        /// Takes revision GUIDs as one string and returns IULB_LifeCycleStateChangesResult.
        /// </summary>
        public static IULB_LifeCycleStateChangesResult GetStateChangesForItemRevision(this IEDMS_Vault edms_vaultIntf, string argItemRevisionGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetStateChangesForItemRevision(argItemRevisionGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_LifeCycleStateChangesResult;
        }

        /// <summary>
        /// argMaxLevels is forwarded unchanged, with no range check. Zero, negative or very large
        /// values reach the vault exactly as given.
        /// </summary>
        public static IULB_ItemRevisionNodesResult GetBOMHierarchy(this IEDMS_Vault edms_vaultIntf, string argStartingItemRevisionGUIDs, int argMaxLevels, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // Returns IULB_ItemRevisionNodesResult, the same type as GetWhereUsedHierarchy. The
            // two calls differ only in which Internal_ member they invoke.
            return edms_vaultIntf.Internal_GetBOMHierarchy(argStartingItemRevisionGUIDs, argMaxLevels, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemRevisionNodesResult;
        }

        /// <summary>
        /// Same parameters as GetBOMHierarchy: a starting GUID string, an int level cap, then
        /// flags, callback and context.
        /// </summary>
        public static IULB_ItemRevisionNodesResult GetWhereUsedHierarchy(this IEDMS_Vault edms_vaultIntf, string argStartingItemRevisionGUIDs, int argMaxLevels, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetWhereUsedHierarchy(argStartingItemRevisionGUIDs, argMaxLevels, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemRevisionNodesResult;
        }

        /// <summary>
        /// The Delete members that follow take a GUID string and return IEDM_AsyncBasicResult. The
        /// `as` cast gives null if the vault returns some other type.
        /// </summary>
        public static IEDM_AsyncBasicResult DeleteFolders(this IEDMS_Vault edms_vaultIntf, string argFolderGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_DeleteFolders(argFolderGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Same shape as DeleteFolders, forwarding argItemGUIDs. SoftDeleteItems has an identical
        /// parameter list but calls Internal_SoftDeleteItems instead.
        /// </summary>
        public static IEDM_AsyncBasicResult DeleteItems(this IEDMS_Vault edms_vaultIntf, string argItemGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_DeleteItems(argItemGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Deletes by revision GUIDs given as one string. The flag conversion is the standard
        /// single TransportSet.
        /// </summary>
        public static IEDM_AsyncBasicResult DeleteItemRevisions(this IEDMS_Vault edms_vaultIntf, string argItemRevisionGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_DeleteItemRevisions(argItemRevisionGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// argSchemeGUIDs is forwarded as one string, followed by the converted flags.
        /// </summary>
        public static IEDM_AsyncBasicResult DeleteRevisionNamingSchemes(this IEDMS_Vault edms_vaultIntf, string argSchemeGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_DeleteRevisionNamingSchemes(argSchemeGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Life-cycle definition deletion, with the same basic-result return as the other Delete
        /// members.
        /// </summary>
        public static IEDM_AsyncBasicResult DeleteLifeCycleDefinitions(this IEDMS_Vault edms_vaultIntf, string argLifeCycleDefinitionGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_DeleteLifeCycleDefinitions(argLifeCycleDefinitionGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Six string filters come in a fixed order: HRIDs, descriptions, content types, folders,
        /// life-cycle definitions, naming schemes. argMaximumCount and then the option and flag
        /// sets follow. Because all six filters are strings, reordering them at a call site
        /// compiles and silently changes the query.
        /// </summary>
        public static IULB_ItemsResult SearchItems(this IEDMS_Vault edms_vaultIntf, string argFilter_HRIDs, string argFilter_Descriptions, string argFilter_ContentTypeGUIDs, string argFilter_FolderGUIDs, string argFilter_LifeCycleDefinitionGUIDs, string argFilter_RevisionNamingSchemeGUIDs, int argMaximumCount, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // argMaximumCount is forwarded as given. Any zero or negative value is left for the
            // vault to interpret. Options are converted before flags, as in GetItemsByGUID.
            return edms_vaultIntf.Internal_SearchItems(argFilter_HRIDs, argFilter_Descriptions, argFilter_ContentTypeGUIDs, argFilter_FolderGUIDs, argFilter_LifeCycleDefinitionGUIDs, argFilter_RevisionNamingSchemeGUIDs, argMaximumCount, new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, IEDM_Arg.GetOptions)), new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemsResult;
        }

        /// <summary>
        /// Eight string filters precede argMaximumCount. Unlike SearchItems, there is no options
        /// set, so only one TransportSet is built.
        /// </summary>
        public static IULB_ItemRevisionsResult SearchItemRevisions(this IEDMS_Vault edms_vaultIntf, string argFilter_HRIDs, string argFilter_Descriptions, string argFilter_Comments, string argFilter_AncestorRevisionGUIDs, string argFilter_LifeCycleStateGUIDs, string argFilter_ContentTypeGUIDs, string argFilter_FolderGUIDs, string argFilter_DataFileHRIDs, int argMaximumCount, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // Filter order in the forwarded call matches the signature: HRIDs, descriptions,
            // comments, ancestor revisions, states, content types, folders, data-file HRIDs.
            return edms_vaultIntf.Internal_SearchItemRevisions(argFilter_HRIDs, argFilter_Descriptions, argFilter_Comments, argFilter_AncestorRevisionGUIDs, argFilter_LifeCycleStateGUIDs, argFilter_ContentTypeGUIDs, argFilter_FolderGUIDs, argFilter_DataFileHRIDs, argMaximumCount, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemRevisionsResult;
        }

        /// <summary>
        /// argQuery and the IEDM_SearchOptions object are passed through untouched. Only the flags
        /// are converted.
        /// </summary>
        public static IEDM_AsyncSearchResult SearchVault(this IEDMS_Vault edms_vaultIntf, string argQuery, IEDM_SearchOptions argSearchOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // Narrows to IEDM_AsyncSearchResult. RawSearchVault returns a different type,
            // IEDM_AsyncRawSearchResult.
            return edms_vaultIntf.Internal_SearchVault(argQuery, argSearchOptions, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncSearchResult;
        }

        /// <summary>
        /// Takes only a query string besides the standard trailing arguments, and returns
        /// IEDM_AsyncSuggestionsResult.
        /// </summary>
        public static IEDM_AsyncSuggestionsResult GetSearchSuggestions(this IEDMS_Vault edms_vaultIntf, string argQuery, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetSearchSuggestions(argQuery, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncSuggestionsResult;
        }

        /// <summary>
        /// Produces an IEDM_Script, which ExecuteScript takes as its argScript parameter.
        /// </summary>
        public static IEDM_Script CreateScript(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateScript() as IEDM_Script;
        }

        /// <summary>
        /// argCaption and argScript are forwarded as the first two arguments, ahead of the
        /// converted flags.
        /// </summary>
        public static IEDM_AsyncScriptResult ExecuteScript(this IEDMS_Vault edms_vaultIntf, string argCaption, IEDM_Script argScript, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_ExecuteScript(argCaption, argScript, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncScriptResult;
        }

        /// <summary>
        /// Reads entries for a single object GUID. SetACLEntries, SetObjectSharing and
        /// SetObjectSharingAndPayload return the same result type.
        /// </summary>
        public static IULB_ACLEntriesResult GetACLEntries(this IEDMS_Vault edms_vaultIntf, string argObjectGUID, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetACLEntries(argObjectGUID, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ACLEntriesResult;
        }

        /// <summary>
        /// The boolean argSearchOrganization sits between the query and argMaximumCount, and all
        /// three are forwarded in signature order.
        /// </summary>
        public static IEDM_UsersResult SearchUsers(this IEDMS_Vault edms_vaultIntf, string argQuery, bool argSearchOrganization, int argMaximumCount, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_SearchUsers(argQuery, argSearchOrganization, argMaximumCount, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_UsersResult;
        }

        /// <summary>
        /// Synchronous, with no arguments beyond the vault. It returns IEDM_User, or null if the
        /// cast fails.
        /// </summary>
        public static IEDM_User GetUserDetails(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_GetUserDetails() as IEDM_User;
        }

        /// <summary>
        /// MoveObjects takes its records as an IInterfaceList named argMoveRecords.
        /// </summary>
        public static IULB_MoveRecord CreateMoveRecord(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateMoveRecord() as IULB_MoveRecord;
        }

        /// <summary>
        /// Like SearchUsers but without the organization switch: query, then maximum count, then
        /// the converted flags.
        /// </summary>
        public static IEDM_GroupsResult SearchGroups(this IEDMS_Vault edms_vaultIntf, string argQuery, int argMaximumCount, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_SearchGroups(argQuery, argMaximumCount, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_GroupsResult;
        }

        /// <summary>
        /// Narrows to IEDMS_LicensesInfo. The obsolete RetrieveVaultLicensesInfo below returns the
        /// same type.
        /// </summary>
        public static IEDMS_LicensesInfo RetrieveDXPAppServerLicensesInfo(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_RetrieveDXPAppServerLicensesInfo() as IEDMS_LicensesInfo;
        }

        /// <summary>
        /// The Obsolete attribute makes every call site compile with a warning. The body still
        /// forwards to Internal_RetrieveVaultLicensesInfo.
        /// </summary>
        [System.Obsolete]
        public static IEDMS_LicensesInfo RetrieveVaultLicensesInfo(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_RetrieveVaultLicensesInfo() as IEDMS_LicensesInfo;
        }

        /// <summary>
        /// argFilter_ScopeGUIDs is forwarded as one string. The result type
        /// IEDM_AsyncParametersMetadataResult differs from the IEDM_ParametersMetadataResult that
        /// UpdateParametersMetadata takes.
        /// </summary>
        public static IEDM_AsyncParametersMetadataResult GetParametersMetadata(this IEDMS_Vault edms_vaultIntf, string argFilter_ScopeGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetParametersMetadata(argFilter_ScopeGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncParametersMetadataResult;
        }

        /// <summary>
        /// Takes an IEDM_ParametersMetadataResult object as input and returns IEDM_AsyncResult, the
        /// only method here with that return type.
        /// </summary>
        public static IEDM_AsyncResult UpdateParametersMetadata(this IEDMS_Vault edms_vaultIntf, IEDM_ParametersMetadataResult argParams, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_UpdateParametersMetadata(argParams, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncResult;
        }

        /// <summary>
        /// The Add and Update members that follow take IInterfaceList arguments. Lists can come
        /// from CreateInterfaceList. The list is passed by reference without inspection, so its
        /// contents and element types are checked only by the vault call, if at all.
        /// </summary>
        public static IULB_FoldersResult AddFolders(this IEDMS_Vault edms_vaultIntf, IInterfaceList argFolders, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_AddFolders(argFolders, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_FoldersResult;
        }

        /// <summary>
        /// Forwards argItemLinks and returns IULB_ItemLinksResult.
        /// </summary>
        public static IULB_ItemLinksResult AddItemLinks(this IEDMS_Vault edms_vaultIntf, IInterfaceList argItemLinks, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_AddItemLinks(argItemLinks, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemLinksResult;
        }

        /// <summary>
        /// Takes two lists, argItems then argItemRevisions, both IInterfaceList. Swapping them
        /// compiles, so the order here and at call sites must match.
        /// </summary>
        public static IULB_ItemsResult AddItems(this IEDMS_Vault edms_vaultIntf, IInterfaceList argItems, IInterfaceList argItemRevisions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_AddItems(argItems, argItemRevisions, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemsResult;
        }

        /// <summary>
        /// Adds naming schemes from one list. The result type matches
        /// GetRevisionNamingSchemesByGUID.
        /// </summary>
        public static IULB_RevisionNamingSchemesResult AddRevisionNamingSchemes(this IEDMS_Vault edms_vaultIntf, IInterfaceList argRevisionNamingSchemes, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_AddRevisionNamingSchemes(argRevisionNamingSchemes, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_RevisionNamingSchemesResult;
        }

        /// <summary>
        /// Forwards one list of definitions, then the converted flags.
        /// </summary>
        public static IULB_LifeCycleDefinitionsResult AddLifeCycleDefinitions(this IEDMS_Vault edms_vaultIntf, IInterfaceList argLifeCycleDefinitions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_AddLifeCycleDefinitions(argLifeCycleDefinitions, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_LifeCycleDefinitionsResult;
        }

        /// <summary>
        /// Forwards argLifeCycleStateChanges and narrows the result to
        /// IULB_LifeCycleStateChangesResult.
        /// </summary>
        public static IULB_LifeCycleStateChangesResult AddLifeCycleStateChanges(this IEDMS_Vault edms_vaultIntf, IInterfaceList argLifeCycleStateChanges, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_AddLifeCycleStateChanges(argLifeCycleStateChanges, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_LifeCycleStateChangesResult;
        }

        /// <summary>
        /// Adds revisions from a single list, unlike AddItems, which also takes items.
        /// </summary>
        public static IULB_ItemRevisionsResult AddItemRevisions(this IEDMS_Vault edms_vaultIntf, IInterfaceList argItemRevisions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_AddItemRevisions(argItemRevisions, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemRevisionsResult;
        }

        /// <summary>
        /// Same parameter and return types as AddFolders. Only the Internal_ member called differs.
        /// </summary>
        public static IULB_FoldersResult UpdateFolders(this IEDMS_Vault edms_vaultIntf, IInterfaceList argFolders, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_UpdateFolders(argFolders, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_FoldersResult;
        }

        /// <summary>
        /// Takes one list of items, with no revisions list. This differs from AddItems.
        /// </summary>
        public static IULB_ItemsResult UpdateItems(this IEDMS_Vault edms_vaultIntf, IInterfaceList argItems, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_UpdateItems(argItems, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemsResult;
        }

        /// <summary>
        /// Same types as AddItemRevisions, forwarded to Internal_UpdateItemRevisions.
        /// </summary>
        public static IULB_ItemRevisionsResult UpdateItemRevisions(this IEDMS_Vault edms_vaultIntf, IInterfaceList argItemRevisions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_UpdateItemRevisions(argItemRevisions, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemRevisionsResult;
        }

        /// <summary>
        /// Same types as AddRevisionNamingSchemes.
        /// </summary>
        public static IULB_RevisionNamingSchemesResult UpdateRevisionNamingSchemes(this IEDMS_Vault edms_vaultIntf, IInterfaceList argRevisionNamingSchemes, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_UpdateRevisionNamingSchemes(argRevisionNamingSchemes, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_RevisionNamingSchemesResult;
        }

        /// <summary>
        /// Same types as AddLifeCycleDefinitions.
        /// </summary>
        public static IULB_LifeCycleDefinitionsResult UpdateLifeCycleDefinitions(this IEDMS_Vault edms_vaultIntf, IInterfaceList argLifeCycleDefinitions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_UpdateLifeCycleDefinitions(argLifeCycleDefinitions, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_LifeCycleDefinitionsResult;
        }

        /// <summary>
        /// Takes one IULB_ItemRevision, a list of revision links and an IULB_DataFoldersList, which
        /// CreateDataFoldersList supplies. All three are forwarded in that order.
        /// </summary>
        public static IULB_ItemRevisionsResult ReleaseItemRevision(this IEDMS_Vault edms_vaultIntf, IULB_ItemRevision argItemRevision, IInterfaceList argItemRevisionLinks, IULB_DataFoldersList argFolderList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_ReleaseItemRevision(argItemRevision, argItemRevisionLinks, argFolderList, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemRevisionsResult;
        }

        /// <summary>
        /// The TEDM_ObjectClass argument is sent as its Int32 value through an explicit cast. If
        /// the enum's members are renumbered, the integers sent change with them.
        /// </summary>
        public static IULB_ACLEntriesResult SetACLEntries(this IEDMS_Vault edms_vaultIntf, string argObjectGUID, TEDM_ObjectClass argObjectClass, bool argApplyToChildren, IInterfaceList argACLEntries, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // argApplyToChildren and the argACLEntries list follow the converted object class in
            // the forwarded call.
            return edms_vaultIntf.Internal_SetACLEntries(argObjectGUID, (Int32)argObjectClass, argApplyToChildren, argACLEntries, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ACLEntriesResult;
        }

        /// <summary>
        /// argSetSharingControl and argSharingControl are forwarded side by side. The Int32 value
        /// is passed through without range checks, whatever the boolean says.
        /// </summary>
        public static IULB_ACLEntriesResult SetObjectSharing(this IEDMS_Vault edms_vaultIntf, string argObjectGUID, TEDM_ObjectClass argObjectClass, bool argApplyToChildren, bool argSetSharingControl, Int32 argSharingControl, IInterfaceList argACLEntries, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_SetObjectSharing(argObjectGUID, (Int32)argObjectClass, argApplyToChildren, argSetSharingControl, argSharingControl, argACLEntries, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ACLEntriesResult;
        }

        /// <summary>
        /// argObjectClass is cast to Int32 just as in SetACLEntries. The move-record list comes
        /// first in the forwarded call.
        /// </summary>
        public static IEDM_AsyncBasicResult MoveObjects(this IEDMS_Vault edms_vaultIntf, IInterfaceList argMoveRecords, TEDM_ObjectClass argObjectClass, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_MoveObjects(argMoveRecords, (Int32)argObjectClass, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Two boolean switches, argSetSharingControl and argSetPayloadShared, precede the values
        /// argSharingControl and argIsPayloadShared. That gives three booleans and one Int32 in a
        /// row, where a positional mix-up at a call site compiles unnoticed.
        /// </summary>
        public static IULB_ACLEntriesResult SetObjectSharingAndPayload(this IEDMS_Vault edms_vaultIntf, string argObjectGUID, TEDM_ObjectClass argObjectClass, bool argApplyToChildren, bool argSetSharingControl, bool argSetPayloadShared, Int32 argSharingControl, bool argIsPayloadShared, IInterfaceList argACLEntries, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // All eight leading arguments go to Internal_SetObjectSharingAndPayload in signature
            // order, with only argObjectClass converted to Int32.
            return edms_vaultIntf.Internal_SetObjectSharingAndPayload(argObjectGUID, (Int32)argObjectClass, argApplyToChildren, argSetSharingControl, argSetPayloadShared, argSharingControl, argIsPayloadShared, argACLEntries, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ACLEntriesResult;
        }

        /// <summary>
        /// Takes revision GUIDs as one string and returns IULB_URLResult, the same type as
        /// GetImageDownloadURLs.
        /// </summary>
        public static IULB_URLResult GetItemRevisionDownloadURLs(this IEDMS_Vault edms_vaultIntf, string argItemRevisionGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemRevisionDownloadURLs(argItemRevisionGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_URLResult;
        }

        /// <summary>
        /// Takes no flags, callback or context, unlike CheckConnection, which returns the same
        /// IEDM_AsyncSimpleResult type.
        /// </summary>
        public static IEDM_AsyncSimpleResult ValidateSession(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_ValidateSession() as IEDM_AsyncSimpleResult;
        }

        /// <summary>
        /// Paging arguments argCurrentPage and argPageSize come after argContext, at the end of
        /// both this signature and the forwarded call. For example, page 2 with size 50 is sent as
        /// 2 and 50, with no offset arithmetic or bounds check here.
        /// </summary>
        public static IULB_ItemsResult GetItemsPerPageForFolder(this IEDMS_Vault edms_vaultIntf, string argFolderGUIDs, string argFilter_ContentTypeGUIDs, string argFilter_ItemHRID, string argFilter_ItemDescription, string argFilter_ItemComment, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext, int argCurrentPage, int argPageSize)
        {
            // Five filter strings precede the options and flags, which are converted with the
            // standard two-TransportSet pattern.
            return edms_vaultIntf.Internal_GetItemsPerPageForFolder(argFolderGUIDs, argFilter_ContentTypeGUIDs, argFilter_ItemHRID, argFilter_ItemDescription, argFilter_ItemComment, new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, IEDM_Arg.GetOptions)), new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext, argCurrentPage, argPageSize) as IULB_ItemsResult;
        }

        /// <summary>
        /// Same filters, options and flags as GetItemsPerPageForFolder but without paging
        /// arguments. It returns IEDM_ItemsCountResult, so a count for those filters can be fetched
        /// alongside the pages.
        /// </summary>
        public static IEDM_ItemsCountResult GetFolderItemsCount(this IEDMS_Vault edms_vaultIntf, string argFolderGUIDs, string argFilter_ContentTypeGUIDs, string argFilter_ItemHRID, string argFilter_ItemDescription, string argFilter_ItemComment, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetFolderItemsCount(argFolderGUIDs, argFilter_ContentTypeGUIDs, argFilter_ItemHRID, argFilter_ItemDescription, argFilter_ItemComment, new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, IEDM_Arg.GetOptions)), new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_ItemsCountResult;
        }

        /// <summary>
        /// Like GetItemsPerPageForFolder with argOrderBy inserted after the five filters. The order
        /// string is forwarded verbatim, and paging arguments again trail the context.
        /// </summary>
        public static IULB_ItemsResult GetItemsPerPageForFolderOrdering(this IEDMS_Vault edms_vaultIntf, string argFolderGUIDs, string argFilter_ContentTypeGUIDs, string argFilter_ItemHRID, string argFilter_ItemDescription, string argFilter_ItemComment, string argOrderBy, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext, int argCurrentPage, int argPageSize)
        {
            return edms_vaultIntf.Internal_GetItemsPerPageForFolderOrdering(argFolderGUIDs, argFilter_ContentTypeGUIDs, argFilter_ItemHRID, argFilter_ItemDescription, argFilter_ItemComment, argOrderBy, new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, IEDM_Arg.GetOptions)), new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext, argCurrentPage, argPageSize) as IULB_ItemsResult;
        }

        /// <summary>
        /// Takes an IEDM_RawSearchOptions object and only the standard trailing arguments.
        /// </summary>
        public static IEDM_AsyncRawSearchResult RawSearchVault(this IEDMS_Vault edms_vaultIntf, IEDM_RawSearchOptions argSearchOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_RawSearchVault(argSearchOptions, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncRawSearchResult;
        }

        /// <summary>
        /// Synchronous lookup by two strings, HRID first and parent folder GUID second. Both are
        /// forwarded unchanged.
        /// </summary>
        public static IULB_Folder FolderByHRID(this IEDMS_Vault edms_vaultIntf, string argHRID, string argParentFolderGUID)
        {
            return edms_vaultIntf.Internal_FolderByHRID(argHRID, argParentFolderGUID) as IULB_Folder;
        }

        /// <summary>
        /// Takes an item GUID and returns one IULB_ItemRevision directly, without a callback or
        /// context.
        /// </summary>
        public static IULB_ItemRevision GetLastItemRevision(this IEDMS_Vault edms_vaultIntf, string argItemGUID)
        {
            return edms_vaultIntf.Internal_GetLastItemRevision(argItemGUID) as IULB_ItemRevision;
        }

        /// <summary>
        /// Takes IEDM_RawSearchBaseOptions, the same options type used by the RawSearchValues
        /// methods, rather than IEDM_RawSearchOptions.
        /// </summary>
        public static IEDM_AsyncRawSearchParametersResult RawSearchParametersVault(this IEDMS_Vault edms_vaultIntf, IEDM_RawSearchBaseOptions argSearchOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_RawSearchParametersVault(argSearchOptions, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncRawSearchParametersResult;
        }

        /// <summary>
        /// Item GUIDs are forwarded as one string. GetComponentsByHRID returns the same
        /// IULB_ComponentsResult type.
        /// </summary>
        public static IULB_ComponentsResult GetComponents(this IEDMS_Vault edms_vaultIntf, string argItemGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetComponents(argItemGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ComponentsResult;
        }

        /// <summary>
        /// Creates an IULB_Operation. OperationByGUID and OperationByHRID return the same type.
        /// </summary>
        public static IULB_Operation CreateOperation(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateOperation() as IULB_Operation;
        }

        /// <summary>
        /// Single lookup by argGUID, with the same null-on-failed-cast rule as the other ByGUID
        /// members.
        /// </summary>
        public static IULB_Operation OperationByGUID(this IEDMS_Vault edms_vaultIntf, string argGUID)
        {
            return edms_vaultIntf.Internal_OperationByGUID(argGUID) as IULB_Operation;
        }

        /// <summary>
        /// argRecursive sits between the GUID string and the flags, as in GetFoldersByGUID.
        /// </summary>
        public static IULB_OperationsResult GetOperationsByGUID(this IEDMS_Vault edms_vaultIntf, string argGUIDList, bool argRecursive, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetOperationsByGUID(argGUIDList, argRecursive, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_OperationsResult;
        }

        /// <summary>
        /// Unfiltered operation listing. It takes only flags, callback and context.
        /// </summary>
        public static IULB_OperationsResult GetAllOperations(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetAllOperations(new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_OperationsResult;
        }

        /// <summary>
        /// Parent operation GUIDs, an operation-type filter and a recursion switch mirror the
        /// parameters of GetFolders.
        /// </summary>
        public static IULB_OperationsResult GetOperations(this IEDMS_Vault edms_vaultIntf, string argParentOperationGUIDs, string argFilter_OperationTypeGUIDs, bool argRecursive, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetOperations(argParentOperationGUIDs, argFilter_OperationTypeGUIDs, argRecursive, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_OperationsResult;
        }

        /// <summary>
        /// Like FolderByHRID: HRID first, then parent GUID, returned directly.
        /// </summary>
        public static IULB_Operation OperationByHRID(this IEDMS_Vault edms_vaultIntf, string argHRID, string argParentOperationGUID)
        {
            return edms_vaultIntf.Internal_OperationByHRID(argHRID, argParentOperationGUID) as IULB_Operation;
        }

        /// <summary>
        /// Factory with no arguments, narrowed to IULB_ContentTypeLink.
        /// </summary>
        public static IULB_ContentTypeLink CreateContentTypeLink(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateContentTypeLink() as IULB_ContentTypeLink;
        }

        /// <summary>
        /// argName and argValue are forwarded in that order. The result IULB_GUIDsResult is the
        /// only one of its type in this class.
        /// </summary>
        public static IULB_GUIDsResult GetItemRevisionGUIDsByParameter(this IEDMS_Vault edms_vaultIntf, string argName, string argValue, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemRevisionGUIDsByParameter(argName, argValue, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_GUIDsResult;
        }

        /// <summary>
        /// HRID form of GetComponents, with the same result type.
        /// </summary>
        public static IULB_ComponentsResult GetComponentsByHRID(this IEDMS_Vault edms_vaultIntf, string argItemHRIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetComponentsByHRID(argItemHRIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ComponentsResult;
        }

        /// <summary>
        /// Takes no argContext. The callback is the last argument, both here and in the forwarded
        /// call.
        /// </summary>
        public static IEDM_AsyncRawSearchValuesForParametersResult RawSearchValuesForParameters(this IEDMS_Vault edms_vaultIntf, IEDM_RawSearchBaseOptions argSearchOptions, IStrings argParameters, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback)
        {
            // argParameters is an IStrings collection passed by reference, unchanged.
            return edms_vaultIntf.Internal_RawSearchValuesForParameters(argSearchOptions, argParameters, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback) as IEDM_AsyncRawSearchValuesForParametersResult;
        }

        /// <summary>
        /// Tag factories and lookups follow, in the same pattern as the folder and item members
        /// above.
        /// </summary>
        public static IULB_TagFamily CreateTagFamily(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateTagFamily() as IULB_TagFamily;
        }

        /// <summary>
        /// Creates an IULB_Tag. AddTags and UpdateTags take such objects in an IInterfaceList.
        /// </summary>
        public static IULB_Tag CreateTag(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateTag() as IULB_Tag;
        }

        /// <summary>
        /// AddItemTags and AssignItemTags both accept lists of item tags and return
        /// IULB_ItemTagsResult.
        /// </summary>
        public static IULB_ItemTag CreateItemTag(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateItemTag() as IULB_ItemTag;
        }

        /// <summary>
        /// Single tag-family lookup by GUID.
        /// </summary>
        public static IULB_TagFamily TagFamilyByGUID(this IEDMS_Vault edms_vaultIntf, string argGUID)
        {
            return edms_vaultIntf.Internal_TagFamilyByGUID(argGUID) as IULB_TagFamily;
        }

        /// <summary>
        /// Single tag lookup by GUID.
        /// </summary>
        public static IULB_Tag TagByGUID(this IEDMS_Vault edms_vaultIntf, string argGUID)
        {
            return edms_vaultIntf.Internal_TagByGUID(argGUID) as IULB_Tag;
        }

        /// <summary>
        /// Batched tag-family lookup with one converted flag set.
        /// </summary>
        public static IULB_TagFamiliesResult GetTagFamiliesByGUID(this IEDMS_Vault edms_vaultIntf, string argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetTagFamiliesByGUID(argGUIDList, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_TagFamiliesResult;
        }

        /// <summary>
        /// Includes argRecursive, unlike GetTagFamiliesByGUID.
        /// </summary>
        public static IULB_TagsResult GetTagsByGUID(this IEDMS_Vault edms_vaultIntf, string argGUIDList, bool argRecursive, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetTagsByGUID(argGUIDList, argRecursive, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_TagsResult;
        }

        /// <summary>
        /// Selects tags by family GUIDs passed as one string.
        /// </summary>
        public static IULB_TagsResult GetTagsForTagFamily(this IEDMS_Vault edms_vaultIntf, string argTagFamilyGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetTagsForTagFamily(argTagFamilyGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_TagsResult;
        }

        /// <summary>
        /// Item GUID filter first, tag GUID filter second. Both are strings forwarded in that
        /// order.
        /// </summary>
        public static IULB_ItemTagsResult GetItemTags(this IEDMS_Vault edms_vaultIntf, string argFilter_ItemGUIDs, string argFilter_TagGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemTags(argFilter_ItemGUIDs, argFilter_TagGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemTagsResult;
        }

        /// <summary>
        /// Same shape as the other Add members: one list, converted flags, callback, context.
        /// </summary>
        public static IULB_TagFamiliesResult AddTagFamilies(this IEDMS_Vault edms_vaultIntf, IInterfaceList argTagFamilies, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_AddTagFamilies(argTagFamilies, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_TagFamiliesResult;
        }

        /// <summary>
        /// Adds tags from argTags, narrowed to IULB_TagsResult.
        /// </summary>
        public static IULB_TagsResult AddTags(this IEDMS_Vault edms_vaultIntf, IInterfaceList argTags, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_AddTags(argTags, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_TagsResult;
        }

        /// <summary>
        /// Same parameter and result types as AssignItemTags, but forwards to Internal_AddItemTags.
        /// </summary>
        public static IULB_ItemTagsResult AddItemTags(this IEDMS_Vault edms_vaultIntf, IInterfaceList argItemTags, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_AddItemTags(argItemTags, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemTagsResult;
        }

        /// <summary>
        /// Same types as AddTagFamilies.
        /// </summary>
        public static IULB_TagFamiliesResult UpdateTagFamilies(this IEDMS_Vault edms_vaultIntf, IInterfaceList argTagFamilies, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_UpdateTagFamilies(argTagFamilies, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_TagFamiliesResult;
        }

        /// <summary>
        /// Same types as AddTags.
        /// </summary>
        public static IULB_TagsResult UpdateTags(this IEDMS_Vault edms_vaultIntf, IInterfaceList argTags, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_UpdateTags(argTags, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_TagsResult;
        }

        /// <summary>
        /// Deletes tag families by a GUID string and returns IEDM_AsyncBasicResult.
        /// </summary>
        public static IEDM_AsyncBasicResult DeleteTagFamilies(this IEDMS_Vault edms_vaultIntf, string argTagFamilyGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_DeleteTagFamilies(argTagFamilyGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Deletes tags by a GUID string, with the same return type as DeleteTagFamilies.
        /// </summary>
        public static IEDM_AsyncBasicResult DeleteTags(this IEDMS_Vault edms_vaultIntf, string argTagGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_DeleteTags(argTagGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Like RawSearchValuesForParameters, it has no context parameter, and the callback comes
        /// last.
        /// </summary>
        public static IEDM_AsyncRawSearchValuesForTypedParametersResult RawSearchValuesForTypedParameters(this IEDMS_Vault edms_vaultIntf, IEDM_RawSearchBaseOptions argSearchOptions, IStrings argParameterNameTypePairs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback)
        {
            // argParameterNameTypePairs is an IStrings object forwarded as is.
            return edms_vaultIntf.Internal_RawSearchValuesForTypedParameters(argSearchOptions, argParameterNameTypePairs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback) as IEDM_AsyncRawSearchValuesForTypedParametersResult;
        }

        /// <summary>
        /// Supplies the IInterfaceList type that every Add and Update member, ReleaseItemRevision,
        /// MoveObjects and the ACL setters take.
        /// </summary>
        public static IInterfaceList CreateInterfaceList(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateInterfaceList() as IInterfaceList;
        }

        /// <summary>
        /// Deletes item links by a GUID string, like the other Delete members.
        /// </summary>
        public static IEDM_AsyncBasicResult DeleteItemLinks(this IEDMS_Vault edms_vaultIntf, string argItemLinkGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_DeleteItemLinks(argItemLinkGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Takes no filter. It returns the link-type result whose GUIDs GetItemRevisionLinksByType
        /// and GetItemLinksByType accept as strings.
        /// </summary>
        public static IULB_ItemRevisionLinkTypesResult GetItemRevisionLinkTypes(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemRevisionLinkTypes(new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemRevisionLinkTypesResult;
        }

        /// <summary>
        /// The parent and child filter strings come after argContext, at the end of both this
        /// signature and the forwarded call.
        /// </summary>
        public static IULB_ItemRevisionLinksResult GetItemRevisionLinksByType(this IEDMS_Vault edms_vaultIntf, string argLinkTypeGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext, string argFilter_ParentItemRevisionGUIDs, string argFilter_ChildItemRevisionGUIDs)
        {
            return edms_vaultIntf.Internal_GetItemRevisionLinksByType(argLinkTypeGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext, argFilter_ParentItemRevisionGUIDs, argFilter_ChildItemRevisionGUIDs) as IULB_ItemRevisionLinksResult;
        }

        /// <summary>
        /// Same trailing layout as GetItemRevisionLinksByType, with item GUID strings instead of
        /// revision GUIDs.
        /// </summary>
        public static IULB_ItemLinksResult GetItemLinksByType(this IEDMS_Vault edms_vaultIntf, string argLinkTypeGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext, string argParentItemGUIDs, string argChildItemGUIDs)
        {
            return edms_vaultIntf.Internal_GetItemLinksByType(argLinkTypeGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext, argParentItemGUIDs, argChildItemGUIDs) as IULB_ItemLinksResult;
        }

        /// <summary>
        /// Takes a single folder GUID and returns IULB_FoldersResult.
        /// </summary>
        public static IULB_FoldersResult GetFolderParentsHierarchy(this IEDMS_Vault edms_vaultIntf, string argFolderGUID, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetFolderParentsHierarchy(argFolderGUID, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_FoldersResult;
        }

        /// <summary>
        /// argImageKeys is forwarded as one string. The result shares IULB_URLResult with
        /// GetItemRevisionDownloadURLs.
        /// </summary>
        public static IULB_URLResult GetImageDownloadURLs(this IEDMS_Vault edms_vaultIntf, string argImageKeys, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetImageDownloadURLs(argImageKeys, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_URLResult;
        }

        /// <summary>
        /// argNameValues is passed as a single string. GetItemParameters has the identical shape.
        /// </summary>
        public static IULB_ParametersResult GetItemRevisionParameters(this IEDMS_Vault edms_vaultIntf, string argNameValues, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemRevisionParameters(argNameValues, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ParametersResult;
        }

        /// <summary>
        /// Synchronous: takes only an HRID string and returns an IInterfaceList rather than a
        /// result type.
        /// </summary>
        public static IInterfaceList ReserveItemHRIDs(this IEDMS_Vault edms_vaultIntf, string argHRIDs)
        {
            return edms_vaultIntf.Internal_ReserveItemHRIDs(argHRIDs) as IInterfaceList;
        }

        /// <summary>
        /// Same parameters as GetItemRevisionLinks, forwarded to a different Internal_ member.
        /// </summary>
        public static IULB_ItemRevisionLinksResult GetItemRevisionLinksByChildrenAndParents(this IEDMS_Vault edms_vaultIntf, string argFilter_ParentItemRevisionGUIDs, string argFilter_ChildItemRevisionGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemRevisionLinksByChildrenAndParents(argFilter_ParentItemRevisionGUIDs, argFilter_ChildItemRevisionGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemRevisionLinksResult;
        }

        /// <summary>
        /// Same types as GetItemRevisionParameters, forwarded to Internal_GetItemParameters.
        /// </summary>
        public static IULB_ParametersResult GetItemParameters(this IEDMS_Vault edms_vaultIntf, string argNameValues, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemParameters(argNameValues, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ParametersResult;
        }

        /// <summary>
        /// Same types as AddItemTags, forwarded to Internal_AssignItemTags.
        /// </summary>
        public static IULB_ItemTagsResult AssignItemTags(this IEDMS_Vault edms_vaultIntf, IInterfaceList argItemTags, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_AssignItemTags(argItemTags, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemTagsResult;
        }

        /// <summary>
        /// argStart and argLimit are forwarded as given, with no bounds check. For example, 100 and
        /// 25 reach the vault unchanged. Options are converted before flags.
        /// </summary>
        public static IULB_WhereUsedResult GetWhereUsedByRevisionGUID(this IEDMS_Vault edms_vaultIntf, string argRevisionGUID, int argStart, int argLimit, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetWhereUsedByRevisionGUID(argRevisionGUID, argStart, argLimit, new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, IEDM_Arg.GetOptions)), new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_WhereUsedResult;
        }

        /// <summary>
        /// Same layout as GetWhereUsedByRevisionGUID, keyed by one item GUID string.
        /// </summary>
        public static IULB_WhereUsedResult GetWhereUsedByItemGUID(this IEDMS_Vault edms_vaultIntf, string argItemGUID, int argStart, int argLimit, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetWhereUsedByItemGUID(argItemGUID, argStart, argLimit, new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, IEDM_Arg.GetOptions)), new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_WhereUsedResult;
        }

        /// <summary>
        /// Same signature as DeleteFolders. Only the Internal_ member called differs.
        /// </summary>
        public static IEDM_AsyncBasicResult SoftDeleteFolders(this IEDMS_Vault edms_vaultIntf, string argFolderGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_SoftDeleteFolders(argFolderGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Same signature as DeleteItems, forwarded to Internal_SoftDeleteItems.
        /// </summary>
        public static IEDM_AsyncBasicResult SoftDeleteItems(this IEDMS_Vault edms_vaultIntf, string argItemGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_SoftDeleteItems(argItemGUIDs, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Takes source GUIDs as one string and returns IULB_ItemRevisionsResult, like
        /// GetItemRevisionsByGUID.
        /// </summary>
        public static IULB_ItemRevisionsResult GetItemRevisionsBySourceGUID(this IEDMS_Vault edms_vaultIntf, string argSourceGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            return edms_vaultIntf.Internal_GetItemRevisionsBySourceGUID(argSourceGUIDList, new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, IEDM_Arg.VaultFlags)), argCallback, argContext) as IULB_ItemRevisionsResult;
        }

        /// <summary>
        /// Factory with no arguments. No other member here takes or returns
        /// IULB_AcquisitionPointer.
        /// </summary>
        public static IULB_AcquisitionPointer CreateAcquisitionPointer(this IEDMS_Vault edms_vaultIntf)
        {
            return edms_vaultIntf.Internal_CreateAcquisitionPointer() as IULB_AcquisitionPointer;
        }
    }
}
