/*
 * Exposes the members of IEDMS_Vault as typed extension methods, each following the same steps:
 * turn the typed arguments into the loose forms its Internal_ counterpart accepts, call that
 * counterpart on the vault interface, and cast the returned Object back to one specific interface.
 * Flag and option sets become new TransportSet objects built from SetHelper<T>.GetSetMask, enum
 * arguments become int, and callbacks, contexts and object arguments are passed on as Object.
 * Results are cast with 'as', so a return of the wrong type reaches the caller as null rather than
 * as an exception. The class is static with no fields, so calls share no state here, and a few
 * Create methods return exactly the types other methods take, such as CreateScript for
 * ExecuteScript and CreateAsyncContext for every argContext parameter.
 */
using System;

namespace DXP
{
    /// <summary>
    /// Static holder of extension methods, so each is called as vault.Method(...) on any
    /// IEDMS_Vault; the receiver is never checked for null here, so a null vault throws a
    /// NullReferenceException at the first Internal_ call.
    /// </summary>
    public static class IEDMS_VaultHelper
    {
        /// <summary>
        /// Reads the vault mode as a raw int from Internal_GetMode and reinterprets it as
        /// TEDMS_VaultMode without any lookup table.
        /// </summary>
        public static TEDMS_VaultMode GetMode(this IEDMS_Vault edms_vaultIntf)
        {
            int tmpValue = edms_vaultIntf.Internal_GetMode();
            // The cast does no range check: an int with no named member in TEDMS_VaultMode still
            // comes back as an enum value, and the mismatch only shows when the caller compares or
            // switches on it.
            return (TEDMS_VaultMode)tmpValue;
        }

        /// <summary>
        /// Converts the vault flag set, passes callback and context on, and returns
        /// IEDM_AsyncSimpleResult, the same result type ValidateSession returns without taking any
        /// arguments.
        /// </summary>
        public static IEDM_AsyncSimpleResult CheckConnection(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // A new TransportSet is built on every call from the mask GetSetMask computes for
            // argFlags; the second argument is 4 for each TEDMS_VaultFlag set in this class and 5
            // for each TEDMS_GetOption set, so copy the matching value when adding a method.
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            // Callback and context are only upcast to Object to fit the Internal_ signature;
            // nothing is checked or wrapped, so whatever the caller passes, null included, is
            // handed to the vault as given.
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            // Argument order here must match the Internal_ member exactly: flags first, then
            // callback, then context, the same tail order used by nearly every method below.
            Object tmpresult = edms_vaultIntf.Internal_CheckConnection(tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            // 'as' yields null when the returned object is null or does not implement
            // IEDM_AsyncSimpleResult, so callers must test for null rather than expect an
            // InvalidCastException; every method below casts its result the same way.
            return tmpresult as IEDM_AsyncSimpleResult;
        }

        /// <summary>
        /// Asks the vault for a context object and returns it typed as IEDM_AsyncContext, the exact
        /// type each argContext parameter in this class accepts.
        /// </summary>
        public static IEDM_AsyncContext CreateAsyncContext(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateAsyncContext();
            return tmpresult as IEDM_AsyncContext;
        }

        /// <summary>
        /// Asks the vault for an object and returns it as IEDM_AsyncResultList; no other method in
        /// this class takes that type as an argument.
        /// </summary>
        public static IEDM_AsyncResultList CreateAsyncResultList(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateAsyncResultList();
            return tmpresult as IEDM_AsyncResultList;
        }

        /// <summary>
        /// Factory for a single ACL entry; SetACLEntries, SetObjectSharing and
        /// SetObjectSharingAndPayload take their entries as an IInterfaceList, not as IULB_ACLEntry
        /// values.
        /// </summary>
        public static IULB_ACLEntry CreateACLEntry(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateACLEntry();
            return tmpresult as IULB_ACLEntry;
        }

        /// <summary>
        /// Factory for an item object; AddItems and UpdateItems accept items only through
        /// IInterfaceList arguments, never as an IULB_Item directly.
        /// </summary>
        public static IULB_Item CreateItem(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateItem();
            return tmpresult as IULB_Item;
        }

        /// <summary>
        /// Factory for an item revision; IULB_ItemRevision is the type ReleaseItemRevision takes as
        /// its first argument.
        /// </summary>
        public static IULB_ItemRevision CreateItemRevision(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateItemRevision();
            return tmpresult as IULB_ItemRevision;
        }

        /// <summary>
        /// Factory for an item link; AddItemLinks takes links through an IInterfaceList and returns
        /// IULB_ItemLinksResult.
        /// </summary>
        public static IULB_ItemLink CreateItemLink(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateItemLink();
            return tmpresult as IULB_ItemLink;
        }

        /// <summary>
        /// Factory for an item revision link; ReleaseItemRevision receives such links through its
        /// IInterfaceList argument rather than this type.
        /// </summary>
        public static IULB_ItemRevisionLink CreateItemRevisionLink(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateItemRevisionLink();
            return tmpresult as IULB_ItemRevisionLink;
        }

        /// <summary>
        /// Factory for a folder object; AddFolders and UpdateFolders take folders through an
        /// IInterfaceList and return IULB_FoldersResult.
        /// </summary>
        public static IULB_Folder CreateFolder(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateFolder();
            return tmpresult as IULB_Folder;
        }

        /// <summary>
        /// Factory for a folder parameter, returned as IULB_FolderParameter; no other method here
        /// takes that type directly.
        /// </summary>
        public static IULB_FolderParameter CreateFolderParameter(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateFolderParameter();
            return tmpresult as IULB_FolderParameter;
        }

        /// <summary>
        /// Factory for a life cycle definition; AddLifeCycleDefinitions and
        /// UpdateLifeCycleDefinitions take definitions as an IInterfaceList.
        /// </summary>
        public static IULB_LifeCycleDefinition CreateLifeCycleDefinition(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateLifeCycleDefinition();
            return tmpresult as IULB_LifeCycleDefinition;
        }

        /// <summary>
        /// Factory for a life cycle stage, cast to IULB_LifeCycleStage; null if the vault hands
        /// back any other type.
        /// </summary>
        public static IULB_LifeCycleStage CreateLifeCycleStage(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateLifeCycleStage();
            return tmpresult as IULB_LifeCycleStage;
        }

        /// <summary>
        /// Factory for a life cycle state; LifeCycleStateByGUID and GetLifeCycleStatesByGUID fetch
        /// existing states instead of creating one.
        /// </summary>
        public static IULB_LifeCycleState CreateLifeCycleState(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateLifeCycleState();
            return tmpresult as IULB_LifeCycleState;
        }

        /// <summary>
        /// Factory for a state change; AddLifeCycleStateChanges submits changes through an
        /// IInterfaceList and GetStateChangesForItemRevision reads them back.
        /// </summary>
        public static IULB_LifeCycleStateChange CreateLifeCycleStateChange(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateLifeCycleStateChange();
            return tmpresult as IULB_LifeCycleStateChange;
        }

        /// <summary>
        /// Factory for a state transition, returned as IULB_LifeCycleStateTransition; nothing in
        /// this class consumes that type directly.
        /// </summary>
        public static IULB_LifeCycleStateTransition CreateLifeCycleStateTransition(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateLifeCycleStateTransition();
            return tmpresult as IULB_LifeCycleStateTransition;
        }

        /// <summary>
        /// Factory for a revision naming scheme; AddRevisionNamingSchemes and
        /// UpdateRevisionNamingSchemes take schemes as an IInterfaceList.
        /// </summary>
        public static IULB_RevisionNamingScheme CreateRevisionNamingScheme(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateRevisionNamingScheme();
            return tmpresult as IULB_RevisionNamingScheme;
        }

        /// <summary>
        /// Factory for a revision name level, cast to IULB_RevisionNameLevel with the same
        /// null-on-mismatch rule as the other factories.
        /// </summary>
        public static IULB_RevisionNameLevel CreateRevisionNameLevel(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateRevisionNameLevel();
            return tmpresult as IULB_RevisionNameLevel;
        }

        /// <summary>
        /// Factory for a data folders list; IULB_DataFoldersList is the exact type of
        /// ReleaseItemRevision's argFolderList parameter.
        /// </summary>
        public static IULB_DataFoldersList CreateDataFoldersList(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateDataFoldersList();
            return tmpresult as IULB_DataFoldersList;
        }

        /// <summary>
        /// Single-object lookup: the GUID string goes to the vault unchanged, with no format check
        /// here, and the result is cast to IULB_ContentType, so an unknown GUID that yields null or
        /// another type reaches the caller as null.
        /// </summary>
        public static IULB_ContentType ContentTypeByGUID(this IEDMS_Vault edms_vaultIntf, String argGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_ContentTypeByGUID(argGUID);
            return tmpresult as IULB_ContentType;
        }

        /// <summary>
        /// Folder lookup by one GUID string; FolderByHRID is the alternative that needs a parent
        /// folder GUID as well.
        /// </summary>
        public static IULB_Folder FolderByGUID(this IEDMS_Vault edms_vaultIntf, String argGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_FolderByGUID(argGUID);
            return tmpresult as IULB_Folder;
        }

        /// <summary>
        /// Folder type lookup by GUID, returning IULB_FolderType or null.
        /// </summary>
        public static IULB_FolderType FolderTypeByGUID(this IEDMS_Vault edms_vaultIntf, String argGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_FolderTypeByGUID(argGUID);
            return tmpresult as IULB_FolderType;
        }

        /// <summary>
        /// Item lookup by GUID; ItemByHRID returns the same IULB_Item type keyed by an HRID string
        /// instead.
        /// </summary>
        public static IULB_Item ItemByGUID(this IEDMS_Vault edms_vaultIntf, String argGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_ItemByGUID(argGUID);
            return tmpresult as IULB_Item;
        }

        /// <summary>
        /// Same as ItemByGUID except that the key string is an HRID; both results go through the
        /// same cast to IULB_Item.
        /// </summary>
        public static IULB_Item ItemByHRID(this IEDMS_Vault edms_vaultIntf, String argHRID)
        {
            Object tmpresult = edms_vaultIntf.Internal_ItemByHRID(argHRID);
            return tmpresult as IULB_Item;
        }

        /// <summary>
        /// Item link lookup by GUID, cast to IULB_ItemLink.
        /// </summary>
        public static IULB_ItemLink ItemLinkByGUID(this IEDMS_Vault edms_vaultIntf, String argGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_ItemLinkByGUID(argGUID);
            return tmpresult as IULB_ItemLink;
        }

        /// <summary>
        /// Item revision lookup by GUID; ItemRevisionByHRID and GetLastItemRevision return the same
        /// IULB_ItemRevision type.
        /// </summary>
        public static IULB_ItemRevision ItemRevisionByGUID(this IEDMS_Vault edms_vaultIntf, String argGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_ItemRevisionByGUID(argGUID);
            return tmpresult as IULB_ItemRevision;
        }

        /// <summary>
        /// Item revision lookup by an HRID string, passed through unchanged to
        /// Internal_ItemRevisionByHRID.
        /// </summary>
        public static IULB_ItemRevision ItemRevisionByHRID(this IEDMS_Vault edms_vaultIntf, String argHRID)
        {
            Object tmpresult = edms_vaultIntf.Internal_ItemRevisionByHRID(argHRID);
            return tmpresult as IULB_ItemRevision;
        }

        /// <summary>
        /// Item revision link lookup by GUID, cast to IULB_ItemRevisionLink.
        /// </summary>
        public static IULB_ItemRevisionLink ItemRevisionLinkByGUID(this IEDMS_Vault edms_vaultIntf, String argGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_ItemRevisionLinkByGUID(argGUID);
            return tmpresult as IULB_ItemRevisionLink;
        }

        /// <summary>
        /// Language lookup by GUID, cast to IULB_Language.
        /// </summary>
        public static IULB_Language LanguageByGUID(this IEDMS_Vault edms_vaultIntf, String argGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_LanguageByGUID(argGUID);
            return tmpresult as IULB_Language;
        }

        /// <summary>
        /// Life cycle definition lookup by GUID; the GUID is the only argument, so no flags or
        /// callback are involved.
        /// </summary>
        public static IULB_LifeCycleDefinition LifeCycleDefinitionByGUID(this IEDMS_Vault edms_vaultIntf, String argGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_LifeCycleDefinitionByGUID(argGUID);
            return tmpresult as IULB_LifeCycleDefinition;
        }

        /// <summary>
        /// Life cycle state lookup by GUID, cast to IULB_LifeCycleState.
        /// </summary>
        public static IULB_LifeCycleState LifeCycleStateByGUID(this IEDMS_Vault edms_vaultIntf, String argGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_LifeCycleStateByGUID(argGUID);
            return tmpresult as IULB_LifeCycleState;
        }

        /// <summary>
        /// Revision naming scheme lookup by GUID, cast to IULB_RevisionNamingScheme.
        /// </summary>
        public static IULB_RevisionNamingScheme RevisionNamingSchemeByGUID(this IEDMS_Vault edms_vaultIntf, String argGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_RevisionNamingSchemeByGUID(argGUID);
            return tmpresult as IULB_RevisionNamingScheme;
        }

        /// <summary>
        /// Batch form of ContentTypeByGUID: argGUIDList is a single string passed on untouched, so
        /// any splitting or format rule is applied by the vault and not in this method.
        /// </summary>
        public static IULB_ContentTypesResult GetContentTypesByGUID(this IEDMS_Vault edms_vaultIntf, String argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetContentTypesByGUID(argGUIDList, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ContentTypesResult;
        }

        /// <summary>
        /// Batch folder fetch; argRecursive is a plain bool passed straight through, sitting
        /// between the GUID list and the converted flag set in the Internal_ call.
        /// </summary>
        public static IULB_FoldersResult GetFoldersByGUID(this IEDMS_Vault edms_vaultIntf, String argGUIDList, bool argRecursive, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetFoldersByGUID(argGUIDList, argRecursive, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_FoldersResult;
        }

        /// <summary>
        /// Batch folder type fetch: the GUID list string plus the usual flags, callback and
        /// context.
        /// </summary>
        public static IULB_FolderTypesResult GetFolderTypesByGUID(this IEDMS_Vault edms_vaultIntf, String argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetFolderTypesByGUID(argGUIDList, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_FolderTypesResult;
        }

        /// <summary>
        /// Converts two sets here: argOptions goes into tmpfieldsV with 5 as GetSetMask's second
        /// argument and argFlags into tmpflgV with 4.
        /// </summary>
        public static IULB_ItemsResult GetItemsByGUID(this IEDMS_Vault edms_vaultIntf, String argGUIDList, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpfieldsV = new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, 5));
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            // Internal_GetItemsByGUID takes the option set before the flag set; both are
            // ITransportSet, so swapping them would still compile but send the wrong masks.
            Object tmpresult = edms_vaultIntf.Internal_GetItemsByGUID(argGUIDList, tmpfieldsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemsResult;
        }

        /// <summary>
        /// HRID counterpart of GetItemsByGUID with the same two set conversions and the same
        /// argument order into the Internal_ call.
        /// </summary>
        public static IULB_ItemsResult GetItemsByHRID(this IEDMS_Vault edms_vaultIntf, String argHRIDList, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpfieldsV = new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, 5));
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetItemsByHRID(argHRIDList, tmpfieldsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemsResult;
        }

        /// <summary>
        /// Batch item link fetch by a GUID list string, returning IULB_ItemLinksResult.
        /// </summary>
        public static IULB_ItemLinksResult GetItemLinksByGUID(this IEDMS_Vault edms_vaultIntf, String argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetItemLinksByGUID(argGUIDList, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemLinksResult;
        }

        /// <summary>
        /// Batch item revision fetch by GUID list; unlike GetItemsByGUID it takes no option set, so
        /// only the vault flags are converted.
        /// </summary>
        public static IULB_ItemRevisionsResult GetItemRevisionsByGUID(this IEDMS_Vault edms_vaultIntf, String argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetItemRevisionsByGUID(argGUIDList, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemRevisionsResult;
        }

        /// <summary>
        /// HRID counterpart of GetItemRevisionsByGUID; the HRID list string is passed unchanged.
        /// </summary>
        public static IULB_ItemRevisionsResult GetItemRevisionsByHRID(this IEDMS_Vault edms_vaultIntf, String argHRIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetItemRevisionsByHRID(argHRIDList, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemRevisionsResult;
        }

        /// <summary>
        /// Batch item revision link fetch by a GUID list string.
        /// </summary>
        public static IULB_ItemRevisionLinksResult GetItemRevisionLinksByGUID(this IEDMS_Vault edms_vaultIntf, String argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetItemRevisionLinksByGUID(argGUIDList, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemRevisionLinksResult;
        }

        /// <summary>
        /// Batch language fetch by a GUID list string, returning IULB_LanguagesResult.
        /// </summary>
        public static IULB_LanguagesResult GetLanguagesByGUID(this IEDMS_Vault edms_vaultIntf, String argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetLanguagesByGUID(argGUIDList, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_LanguagesResult;
        }

        /// <summary>
        /// Batch life cycle definition fetch by a GUID list string.
        /// </summary>
        public static IULB_LifeCycleDefinitionsResult GetLifeCycleDefinitionsByGUID(this IEDMS_Vault edms_vaultIntf, String argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetLifeCycleDefinitionsByGUID(argGUIDList, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_LifeCycleDefinitionsResult;
        }

        /// <summary>
        /// Batch life cycle state fetch by a GUID list string.
        /// </summary>
        public static IULB_LifeCycleStatesResult GetLifeCycleStatesByGUID(this IEDMS_Vault edms_vaultIntf, String argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetLifeCycleStatesByGUID(argGUIDList, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_LifeCycleStatesResult;
        }

        /// <summary>
        /// Batch revision naming scheme fetch by a GUID list string.
        /// </summary>
        public static IULB_RevisionNamingSchemesResult GetRevisionNamingSchemesByGUID(this IEDMS_Vault edms_vaultIntf, String argGUIDList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetRevisionNamingSchemesByGUID(argGUIDList, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_RevisionNamingSchemesResult;
        }

        /// <summary>
        /// Unfiltered listing: takes only flags, callback and context, and returns the same
        /// IULB_ContentTypesResult type as GetContentTypesByGUID.
        /// </summary>
        public static IULB_ContentTypesResult GetAllContentTypes(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetAllContentTypes(tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ContentTypesResult;
        }

        /// <summary>
        /// Lists all folders with no filter; GetFolders and GetFoldersByGUID return the same
        /// IULB_FoldersResult when narrowing is needed.
        /// </summary>
        public static IULB_FoldersResult GetAllFolders(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetAllFolders(tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_FoldersResult;
        }

        /// <summary>
        /// Lists all folder types, same result type as GetFolderTypesByGUID.
        /// </summary>
        public static IULB_FolderTypesResult GetAllFolderTypes(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetAllFolderTypes(tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_FolderTypesResult;
        }

        /// <summary>
        /// Lists all languages, same result type as GetLanguagesByGUID.
        /// </summary>
        public static IULB_LanguagesResult GetAllLanguages(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetAllLanguages(tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_LanguagesResult;
        }

        /// <summary>
        /// Lists all life cycle definitions, same result type as GetLifeCycleDefinitionsByGUID.
        /// </summary>
        public static IULB_LifeCycleDefinitionsResult GetAllLifeCycleDefinitions(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetAllLifeCycleDefinitions(tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_LifeCycleDefinitionsResult;
        }

        /// <summary>
        /// Lists all life cycle states, same result type as GetLifeCycleStatesByGUID.
        /// </summary>
        public static IULB_LifeCycleStatesResult GetAllLifeCycleStates(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetAllLifeCycleStates(tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_LifeCycleStatesResult;
        }

        /// <summary>
        /// Lists all revision naming schemes, same result type as GetRevisionNamingSchemesByGUID.
        /// </summary>
        public static IULB_RevisionNamingSchemesResult GetAllRevisionNamingSchemes(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetAllRevisionNamingSchemes(tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_RevisionNamingSchemesResult;
        }

        /// <summary>
        /// Takes parent folder GUIDs first and folder type GUIDs second; both are String, so
        /// swapping them compiles silently and sends the filters to the wrong slots, followed by
        /// the recursion bool.
        /// </summary>
        public static IULB_FoldersResult GetFolders(this IEDMS_Vault edms_vaultIntf, String argParentFolderGUIDs, String argFilter_FolderTypeGUIDs, bool argRecursive, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetFolders(argParentFolderGUIDs, argFilter_FolderTypeGUIDs, argRecursive, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_FoldersResult;
        }

        /// <summary>
        /// Folder contents query: folder GUIDs, then a content type filter, then the option set (5)
        /// and flag set (4) converted as in GetItemsByGUID.
        /// </summary>
        public static IULB_ItemsResult GetItemsForFolder(this IEDMS_Vault edms_vaultIntf, String argFolderGUIDs, String argFilter_ContentTypeGUIDs, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpfieldsV = new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, 5));
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetItemsForFolder(argFolderGUIDs, argFilter_ContentTypeGUIDs, tmpfieldsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemsResult;
        }

        /// <summary>
        /// Here tmpflgV carries the TULB_ReleasedFileType set and tmpflgV2 the vault flags, both
        /// built with 4; Internal_GetDataFilesForItemRevision expects the file types before the
        /// flags.
        /// </summary>
        public static IULB_DataFoldersResult GetDataFilesForItemRevision(this IEDMS_Vault edms_vaultIntf, String argItemRevisionGUIDs, TULB_ReleasedFileTypeSet argDataFileTypes, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TULB_ReleasedFileType>.GetSetMask(argDataFileTypes, 4));
            ITransportSet tmpflgV2 = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetDataFilesForItemRevision(argItemRevisionGUIDs, tmpflgV, tmpflgV2, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_DataFoldersResult;
        }

        /// <summary>
        /// Takes a single revision GUID plus a destination path; the path string sits between the
        /// file type set and the flag set in the Internal_ call, and the result is
        /// IEDM_AsyncFileResult.
        /// </summary>
        public static IEDM_AsyncFileResult DownloadDataFilesForItemRevision(this IEDMS_Vault edms_vaultIntf, String argItemRevisionGUID, TULB_ReleasedFileTypeSet argDataFileTypes, String argDestinationPath, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // Same pairing as GetDataFilesForItemRevision: tmpflgV holds the released file types
            // and tmpflgV2 the vault flags.
            ITransportSet tmpflgV = new TransportSet(SetHelper<TULB_ReleasedFileType>.GetSetMask(argDataFileTypes, 4));
            ITransportSet tmpflgV2 = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_DownloadDataFilesForItemRevision(argItemRevisionGUID, tmpflgV, argDestinationPath, tmpflgV2, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_AsyncFileResult;
        }

        /// <summary>
        /// Filters links by parent revision GUIDs then child revision GUIDs; both are strings, so
        /// their order must follow the parameter names.
        /// </summary>
        public static IULB_ItemRevisionLinksResult GetItemRevisionLinks(this IEDMS_Vault edms_vaultIntf, String argFilter_ParentItemRevisionGUIDs, String argFilter_ChildItemRevisionGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetItemRevisionLinks(argFilter_ParentItemRevisionGUIDs, argFilter_ChildItemRevisionGUIDs, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemRevisionLinksResult;
        }

        /// <summary>
        /// Item-level counterpart of GetItemRevisionLinks with parent item GUIDs before child item
        /// GUIDs.
        /// </summary>
        public static IULB_ItemLinksResult GetItemLinks(this IEDMS_Vault edms_vaultIntf, String argFilter_ParentItemGUIDs, String argFilter_ChildItemGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetItemLinks(argFilter_ParentItemGUIDs, argFilter_ChildItemGUIDs, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemLinksResult;
        }

        /// <summary>
        /// Reads the life cycle state changes recorded for the listed revisions, returning the same
        /// result type AddLifeCycleStateChanges returns.
        /// </summary>
        public static IULB_LifeCycleStateChangesResult GetStateChangesForItemRevision(this IEDMS_Vault edms_vaultIntf, String argItemRevisionGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetStateChangesForItemRevision(argItemRevisionGUIDs, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_LifeCycleStateChangesResult;
        }

        /// <summary>
        /// argMaxLevels is passed on as given with no bound check here, so zero or a negative count
        /// reaches the vault unchanged.
        /// </summary>
        public static IULB_ItemRevisionNodesResult GetBOMHierarchy(this IEDMS_Vault edms_vaultIntf, String argStartingItemRevisionGUIDs, int argMaxLevels, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetBOMHierarchy(argStartingItemRevisionGUIDs, argMaxLevels, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemRevisionNodesResult;
        }

        /// <summary>
        /// Same argument list as GetBOMHierarchy and the same IULB_ItemRevisionNodesResult type;
        /// only the Internal_ target differs.
        /// </summary>
        public static IULB_ItemRevisionNodesResult GetWhereUsedHierarchy(this IEDMS_Vault edms_vaultIntf, String argStartingItemRevisionGUIDs, int argMaxLevels, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetWhereUsedHierarchy(argStartingItemRevisionGUIDs, argMaxLevels, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemRevisionNodesResult;
        }

        /// <summary>
        /// Deletion by a folder GUID list string; the result is the plain IEDM_AsyncBasicResult
        /// rather than a typed folder result.
        /// </summary>
        public static IEDM_AsyncBasicResult DeleteFolders(this IEDMS_Vault edms_vaultIntf, String argFolderGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_DeleteFolders(argFolderGUIDs, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Item deletion by GUID list, returning IEDM_AsyncBasicResult like the other Delete
        /// methods.
        /// </summary>
        public static IEDM_AsyncBasicResult DeleteItems(this IEDMS_Vault edms_vaultIntf, String argItemGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_DeleteItems(argItemGUIDs, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Item revision deletion by GUID list string.
        /// </summary>
        public static IEDM_AsyncBasicResult DeleteItemRevisions(this IEDMS_Vault edms_vaultIntf, String argItemRevisionGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_DeleteItemRevisions(argItemRevisionGUIDs, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Revision naming scheme deletion by GUID list string.
        /// </summary>
        public static IEDM_AsyncBasicResult DeleteRevisionNamingSchemes(this IEDMS_Vault edms_vaultIntf, String argSchemeGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_DeleteRevisionNamingSchemes(argSchemeGUIDs, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Life cycle definition deletion by GUID list string.
        /// </summary>
        public static IEDM_AsyncBasicResult DeleteLifeCycleDefinitions(this IEDMS_Vault edms_vaultIntf, String argLifeCycleDefinitionGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_DeleteLifeCycleDefinitions(argLifeCycleDefinitionGUIDs, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Six string filters go to the vault in a fixed order, HRIDs through revision naming
        /// schemes, then argMaximumCount; all are String, so a misplaced filter compiles without
        /// error.
        /// </summary>
        public static IULB_ItemsResult SearchItems(this IEDMS_Vault edms_vaultIntf, String argFilter_HRIDs, String argFilter_Descriptions, String argFilter_ContentTypeGUIDs, String argFilter_FolderGUIDs, String argFilter_LifeCycleDefinitionGUIDs, String argFilter_RevisionNamingSchemeGUIDs, int argMaximumCount, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // Option set and flag set are built as in GetItemsByGUID and passed after the maximum
            // count.
            ITransportSet tmpfieldsV = new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, 5));
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_SearchItems(argFilter_HRIDs, argFilter_Descriptions, argFilter_ContentTypeGUIDs, argFilter_FolderGUIDs, argFilter_LifeCycleDefinitionGUIDs, argFilter_RevisionNamingSchemeGUIDs, argMaximumCount, tmpfieldsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemsResult;
        }

        /// <summary>
        /// Eight string filters in fixed order ending with data file HRIDs, then the maximum count;
        /// unlike SearchItems there is no option set, so only the flags are converted.
        /// </summary>
        public static IULB_ItemRevisionsResult SearchItemRevisions(this IEDMS_Vault edms_vaultIntf, String argFilter_HRIDs, String argFilter_Descriptions, String argFilter_Comments, String argFilter_AncestorRevisionGUIDs, String argFilter_LifeCycleStateGUIDs, String argFilter_ContentTypeGUIDs, String argFilter_FolderGUIDs, String argFilter_DataFileHRIDs, int argMaximumCount, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_SearchItemRevisions(argFilter_HRIDs, argFilter_Descriptions, argFilter_Comments, argFilter_AncestorRevisionGUIDs, argFilter_LifeCycleStateGUIDs, argFilter_ContentTypeGUIDs, argFilter_FolderGUIDs, argFilter_DataFileHRIDs, argMaximumCount, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemRevisionsResult;
        }

        /// <summary>
        /// Free-text search: the query string and the search options object are passed on, the
        /// options only upcast to Object.
        /// </summary>
        public static IEDM_AsyncSearchResult SearchVault(this IEDMS_Vault edms_vaultIntf, String argQuery, IEDM_SearchOptions argSearchOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argSearchOptionsV = argSearchOptions;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_SearchVault(argQuery, tmparg_argSearchOptionsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_AsyncSearchResult;
        }

        /// <summary>
        /// Suggestions for a query string, returned as IEDM_AsyncSuggestionsResult.
        /// </summary>
        public static IEDM_AsyncSuggestionsResult GetSearchSuggestions(this IEDMS_Vault edms_vaultIntf, String argQuery, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetSearchSuggestions(argQuery, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_AsyncSuggestionsResult;
        }

        /// <summary>
        /// Factory whose IEDM_Script result is the exact type ExecuteScript takes as argScript.
        /// </summary>
        public static IEDM_Script CreateScript(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateScript();
            return tmpresult as IEDM_Script;
        }

        /// <summary>
        /// Runs a script under a caption string; the script is upcast to Object and placed after
        /// the caption in the Internal_ call.
        /// </summary>
        public static IEDM_AsyncScriptResult ExecuteScript(this IEDMS_Vault edms_vaultIntf, String argCaption, IEDM_Script argScript, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argScriptV = argScript;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_ExecuteScript(argCaption, tmparg_argScriptV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_AsyncScriptResult;
        }

        /// <summary>
        /// Reads the ACL entries of one object identified by a single GUID string, not a list.
        /// </summary>
        public static IULB_ACLEntriesResult GetACLEntries(this IEDMS_Vault edms_vaultIntf, String argObjectGUID, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetACLEntries(argObjectGUID, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ACLEntriesResult;
        }

        /// <summary>
        /// User search: query, a bool choosing organisation search, and a maximum count, passed in
        /// that order.
        /// </summary>
        public static IEDM_UsersResult SearchUsers(this IEDMS_Vault edms_vaultIntf, String argQuery, bool argSearchOrganization, int argMaximumCount, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_SearchUsers(argQuery, argSearchOrganization, argMaximumCount, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_UsersResult;
        }

        /// <summary>
        /// Takes no arguments and returns IEDM_User directly instead of a result object.
        /// </summary>
        public static IEDM_User GetUserDetails(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_GetUserDetails();
            return tmpresult as IEDM_User;
        }

        /// <summary>
        /// Factory for a move record; MoveObjects takes move records through an IInterfaceList.
        /// </summary>
        public static IULB_MoveRecord CreateMoveRecord(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateMoveRecord();
            return tmpresult as IULB_MoveRecord;
        }

        /// <summary>
        /// Group search by query string and maximum count; unlike SearchUsers there is no
        /// organisation flag.
        /// </summary>
        public static IEDM_GroupsResult SearchGroups(this IEDMS_Vault edms_vaultIntf, String argQuery, int argMaximumCount, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_SearchGroups(argQuery, argMaximumCount, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_GroupsResult;
        }

        /// <summary>
        /// Returns IEDMS_LicensesInfo with no arguments, the same type the obsolete
        /// RetrieveVaultLicensesInfo returns.
        /// </summary>
        public static IEDMS_LicensesInfo RetrieveDXPAppServerLicensesInfo(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_RetrieveDXPAppServerLicensesInfo();
            return tmpresult as IEDMS_LicensesInfo;
        }

        /// <summary>
        /// [Obsolete] makes the compiler warn at each call site; RetrieveDXPAppServerLicensesInfo
        /// returns the same IEDMS_LicensesInfo type.
        /// </summary>
        [Obsolete]
        public static IEDMS_LicensesInfo RetrieveVaultLicensesInfo(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_RetrieveVaultLicensesInfo();
            return tmpresult as IEDMS_LicensesInfo;
        }

        /// <summary>
        /// Reads parameter metadata filtered by a scope GUID list string.
        /// </summary>
        public static IEDM_AsyncParametersMetadataResult GetParametersMetadata(this IEDMS_Vault edms_vaultIntf, String argFilter_ScopeGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetParametersMetadata(argFilter_ScopeGUIDs, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_AsyncParametersMetadataResult;
        }

        /// <summary>
        /// Takes an IEDM_ParametersMetadataResult as input, upcast to Object, and returns only the
        /// plain IEDM_AsyncResult.
        /// </summary>
        public static IEDM_AsyncResult UpdateParametersMetadata(this IEDMS_Vault edms_vaultIntf, IEDM_ParametersMetadataResult argParams, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argParamsV = argParams;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_UpdateParametersMetadata(tmparg_argParamsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_AsyncResult;
        }

        /// <summary>
        /// Submits new folders as an IInterfaceList, passed on as Object with no check of what the
        /// list holds.
        /// </summary>
        public static IULB_FoldersResult AddFolders(this IEDMS_Vault edms_vaultIntf, IInterfaceList argFolders, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argFoldesV = argFolders;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_AddFolders(tmparg_argFoldesV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_FoldersResult;
        }

        /// <summary>
        /// Submits new item links as an IInterfaceList.
        /// </summary>
        public static IULB_ItemLinksResult AddItemLinks(this IEDMS_Vault edms_vaultIntf, IInterfaceList argItemLinks, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argItemLinksV = argItemLinks;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_AddItemLinks(tmparg_argItemLinksV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemLinksResult;
        }

        /// <summary>
        /// Takes two lists, items then item revisions, and passes them to Internal_AddItems in that
        /// order; both are IInterfaceList, so swapping them compiles.
        /// </summary>
        public static IULB_ItemsResult AddItems(this IEDMS_Vault edms_vaultIntf, IInterfaceList argItems, IInterfaceList argItemRevisions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argItemsV = argItems;
            Object tmparg_argItemRevisionsV = argItemRevisions;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_AddItems(tmparg_argItemsV, tmparg_argItemRevisionsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemsResult;
        }

        /// <summary>
        /// Submits new revision naming schemes as an IInterfaceList.
        /// </summary>
        public static IULB_RevisionNamingSchemesResult AddRevisionNamingSchemes(this IEDMS_Vault edms_vaultIntf, IInterfaceList argRevisionNamingSchemes, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argRevisionNamingSchemesV = argRevisionNamingSchemes;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_AddRevisionNamingSchemes(tmparg_argRevisionNamingSchemesV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_RevisionNamingSchemesResult;
        }

        /// <summary>
        /// Submits new life cycle definitions as an IInterfaceList.
        /// </summary>
        public static IULB_LifeCycleDefinitionsResult AddLifeCycleDefinitions(this IEDMS_Vault edms_vaultIntf, IInterfaceList argLifeCycleDefinitions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argLifeCycleDefinitionsV = argLifeCycleDefinitions;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_AddLifeCycleDefinitions(tmparg_argLifeCycleDefinitionsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_LifeCycleDefinitionsResult;
        }

        /// <summary>
        /// Submits life cycle state changes as an IInterfaceList; GetStateChangesForItemRevision
        /// returns the same result type.
        /// </summary>
        public static IULB_LifeCycleStateChangesResult AddLifeCycleStateChanges(this IEDMS_Vault edms_vaultIntf, IInterfaceList argLifeCycleStateChanges, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argLifeCycleStateChangesV = argLifeCycleStateChanges;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_AddLifeCycleStateChanges(tmparg_argLifeCycleStateChangesV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_LifeCycleStateChangesResult;
        }

        /// <summary>
        /// Submits item revisions as an IInterfaceList, without items, unlike AddItems.
        /// </summary>
        public static IULB_ItemRevisionsResult AddItemRevisions(this IEDMS_Vault edms_vaultIntf, IInterfaceList argItemRevisions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argItemRevisionsV = argItemRevisions;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_AddItemRevisions(tmparg_argItemRevisionsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemRevisionsResult;
        }

        /// <summary>
        /// Update counterpart of AddFolders with the same list argument and result type.
        /// </summary>
        public static IULB_FoldersResult UpdateFolders(this IEDMS_Vault edms_vaultIntf, IInterfaceList argFolders, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argFoldesV = argFolders;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_UpdateFolders(tmparg_argFoldesV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_FoldersResult;
        }

        /// <summary>
        /// Update counterpart for items; it takes only the items list, unlike AddItems which also
        /// takes revisions.
        /// </summary>
        public static IULB_ItemsResult UpdateItems(this IEDMS_Vault edms_vaultIntf, IInterfaceList argItems, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argItemsV = argItems;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_UpdateItems(tmparg_argItemsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemsResult;
        }

        /// <summary>
        /// Update counterpart of AddItemRevisions with the same list argument and result type.
        /// </summary>
        public static IULB_ItemRevisionsResult UpdateItemRevisions(this IEDMS_Vault edms_vaultIntf, IInterfaceList argItemRevisions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argItemRevisionsV = argItemRevisions;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_UpdateItemRevisions(tmparg_argItemRevisionsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemRevisionsResult;
        }

        /// <summary>
        /// Update counterpart of AddRevisionNamingSchemes.
        /// </summary>
        public static IULB_RevisionNamingSchemesResult UpdateRevisionNamingSchemes(this IEDMS_Vault edms_vaultIntf, IInterfaceList argRevisionNamingSchemes, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argRevisionNamingSchemesV = argRevisionNamingSchemes;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_UpdateRevisionNamingSchemes(tmparg_argRevisionNamingSchemesV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_RevisionNamingSchemesResult;
        }

        /// <summary>
        /// Update counterpart of AddLifeCycleDefinitions.
        /// </summary>
        public static IULB_LifeCycleDefinitionsResult UpdateLifeCycleDefinitions(this IEDMS_Vault edms_vaultIntf, IInterfaceList argLifeCycleDefinitions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argLifeCycleDefinitionsV = argLifeCycleDefinitions;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_UpdateLifeCycleDefinitions(tmparg_argLifeCycleDefinitionsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_LifeCycleDefinitionsResult;
        }

        /// <summary>
        /// Passes one revision, its links list and a data folders list, each upcast to Object, in
        /// that order; CreateItemRevision and CreateDataFoldersList produce the first and third
        /// argument types.
        /// </summary>
        public static IULB_ItemRevisionsResult ReleaseItemRevision(this IEDMS_Vault edms_vaultIntf, IULB_ItemRevision argItemRevision, IInterfaceList argItemRevisionLinks, IULB_DataFoldersList argFolderList, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argItemRevisionV = argItemRevision;
            Object tmparg_argItemRevisionLinksV = argItemRevisionLinks;
            Object tmparg_argFolderListV = argFolderList;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_ReleaseItemRevision(tmparg_argItemRevisionV, tmparg_argItemRevisionLinksV, tmparg_argFolderListV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ItemRevisionsResult;
        }

        /// <summary>
        /// Sets the ACL of one object; the object class enum, the apply-to-children bool and the
        /// entries list follow the GUID in this order.
        /// </summary>
        public static IULB_ACLEntriesResult SetACLEntries(this IEDMS_Vault edms_vaultIntf, String argObjectGUID, TEDM_ObjectClass argObjectClass, bool argApplyToChildren, IInterfaceList argACLEntries, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            // The enum is sent as its int value, so renumbering TEDM_ObjectClass changes what the
            // vault receives.
            int tmparg_argObjectClassV = (int)argObjectClass;
            Object tmparg_argACLEntriesV = argACLEntries;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_SetACLEntries(argObjectGUID, tmparg_argObjectClassV, argApplyToChildren, tmparg_argACLEntriesV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ACLEntriesResult;
        }

        /// <summary>
        /// Extends SetACLEntries with argSetSharingControl and argSharingControl, passed between
        /// the children bool and the entries list; the int goes through unchanged.
        /// </summary>
        public static IULB_ACLEntriesResult SetObjectSharing(this IEDMS_Vault edms_vaultIntf, String argObjectGUID, TEDM_ObjectClass argObjectClass, bool argApplyToChildren, bool argSetSharingControl, int argSharingControl, IInterfaceList argACLEntries, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            int tmparg_argObjectClassV = (int)argObjectClass;
            Object tmparg_argACLEntriesV = argACLEntries;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_SetObjectSharing(argObjectGUID, tmparg_argObjectClassV, argApplyToChildren, argSetSharingControl, argSharingControl, tmparg_argACLEntriesV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ACLEntriesResult;
        }

        /// <summary>
        /// Here the move records list comes before the object class, the reverse of the Set
        /// methods, where the class follows the GUID.
        /// </summary>
        public static IEDM_AsyncBasicResult MoveObjects(this IEDMS_Vault edms_vaultIntf, IInterfaceList argMoveRecords, TEDM_ObjectClass argObjectClass, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argMoveRecordsV = argMoveRecords;
            int tmparg_argObjectClassV = (int)argObjectClass;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_MoveObjects(tmparg_argMoveRecordsV, tmparg_argObjectClassV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_AsyncBasicResult;
        }

        /// <summary>
        /// Three bools and an int sit side by side: apply-to-children, set-sharing, set-payload,
        /// then the sharing int, then is-payload-shared; the bools can be swapped without a compile
        /// error.
        /// </summary>
        public static IULB_ACLEntriesResult SetObjectSharingAndPayload(this IEDMS_Vault edms_vaultIntf, String argObjectGUID, TEDM_ObjectClass argObjectClass, bool argApplyToChildren, bool argSetSharingControl, bool argSetPayloadShared, int argSharingControl, bool argIsPayloadShared, IInterfaceList argACLEntries, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            int tmparg_argObjectClassV = (int)argObjectClass;
            Object tmparg_argACLEntriesV = argACLEntries;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_SetObjectSharingAndPayload(argObjectGUID, tmparg_argObjectClassV, argApplyToChildren, argSetSharingControl, argSetPayloadShared, argSharingControl, argIsPayloadShared, tmparg_argACLEntriesV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ACLEntriesResult;
        }

        /// <summary>
        /// Reads download URLs for a revision GUID list string, returned as IULB_URLResult.
        /// </summary>
        public static IULB_URLResult GetItemRevisionDownloadURLs(this IEDMS_Vault edms_vaultIntf, String argItemRevisionGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetItemRevisionDownloadURLs(argItemRevisionGUIDs, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_URLResult;
        }

        /// <summary>
        /// Takes no arguments and returns the same IEDM_AsyncSimpleResult type as CheckConnection.
        /// </summary>
        public static IEDM_AsyncSimpleResult ValidateSession(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_ValidateSession();
            return tmpresult as IEDM_AsyncSimpleResult;
        }

        /// <summary>
        /// Page number and page size come after the context in the signature and are passed last,
        /// unchanged and unchecked here.
        /// </summary>
        public static IULB_ItemsResult GetItemsPerPageForFolder(this IEDMS_Vault edms_vaultIntf, String argFolderGUIDs, String argFilter_ContentTypeGUIDs, String argFilter_ItemHRID, String argFilter_ItemDescription, String argFilter_ItemComment, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext, int argCurrentPage, int argPageSize)
        {
            ITransportSet tmpfieldsV = new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, 5));
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetItemsPerPageForFolder(argFolderGUIDs, argFilter_ContentTypeGUIDs, argFilter_ItemHRID, argFilter_ItemDescription, argFilter_ItemComment, tmpfieldsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV, argCurrentPage, argPageSize);
            return tmpresult as IULB_ItemsResult;
        }

        /// <summary>
        /// Same folder and filter arguments as GetItemsPerPageForFolder but no paging, returning a
        /// count result.
        /// </summary>
        public static IEDM_ItemsCountResult GetFolderItemsCount(this IEDMS_Vault edms_vaultIntf, String argFolderGUIDs, String argFilter_ContentTypeGUIDs, String argFilter_ItemHRID, String argFilter_ItemDescription, String argFilter_ItemComment, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpfieldsV = new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, 5));
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetFolderItemsCount(argFolderGUIDs, argFilter_ContentTypeGUIDs, argFilter_ItemHRID, argFilter_ItemDescription, argFilter_ItemComment, tmpfieldsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_ItemsCountResult;
        }

        /// <summary>
        /// Adds argOrderBy, a string placed after the comment filter and before the option set; the
        /// paging values again go last.
        /// </summary>
        public static IULB_ItemsResult GetItemsPerPageForFolderOrdering(this IEDMS_Vault edms_vaultIntf, String argFolderGUIDs, String argFilter_ContentTypeGUIDs, String argFilter_ItemHRID, String argFilter_ItemDescription, String argFilter_ItemComment, String argOrderBy, TEDMS_GetOptionSet argOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext, int argCurrentPage, int argPageSize)
        {
            ITransportSet tmpfieldsV = new TransportSet(SetHelper<TEDMS_GetOption>.GetSetMask(argOptions, 5));
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetItemsPerPageForFolderOrdering(argFolderGUIDs, argFilter_ContentTypeGUIDs, argFilter_ItemHRID, argFilter_ItemDescription, argFilter_ItemComment, argOrderBy, tmpfieldsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV, argCurrentPage, argPageSize);
            return tmpresult as IULB_ItemsResult;
        }

        /// <summary>
        /// Search driven entirely by the raw options object, upcast to Object; no query string is
        /// taken here.
        /// </summary>
        public static IEDM_AsyncRawSearchResult RawSearchVault(this IEDMS_Vault edms_vaultIntf, IEDM_RawSearchOptions argSearchOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argSearchOptionsV = argSearchOptions;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_RawSearchVault(tmparg_argSearchOptionsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_AsyncRawSearchResult;
        }

        /// <summary>
        /// Folder lookup by HRID within a parent folder; the parent GUID follows the HRID.
        /// </summary>
        public static IULB_Folder FolderByHRID(this IEDMS_Vault edms_vaultIntf, String argHRID, String argParentFolderGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_FolderByHRID(argHRID, argParentFolderGUID);
            return tmpresult as IULB_Folder;
        }

        /// <summary>
        /// Returns one revision for an item GUID, cast to IULB_ItemRevision, with no flags or
        /// callback.
        /// </summary>
        public static IULB_ItemRevision GetLastItemRevision(this IEDMS_Vault edms_vaultIntf, String argItemGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_GetLastItemRevision(argItemGUID);
            return tmpresult as IULB_ItemRevision;
        }

        /// <summary>
        /// Takes IEDM_RawSearchBaseOptions rather than IEDM_RawSearchOptions and returns a
        /// parameters result.
        /// </summary>
        public static IEDM_AsyncRawSearchParametersResult RawSearchParametersVault(this IEDMS_Vault edms_vaultIntf, IEDM_RawSearchBaseOptions argSearchOptions, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            Object tmparg_argSearchOptionsV = argSearchOptions;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_RawSearchParametersVault(tmparg_argSearchOptionsV, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IEDM_AsyncRawSearchParametersResult;
        }

        /// <summary>
        /// Component fetch by an item GUID list string.
        /// </summary>
        public static IULB_ComponentsResult GetComponents(this IEDMS_Vault edms_vaultIntf, String argItemGUIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetComponents(argItemGUIDs, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ComponentsResult;
        }

        /// <summary>
        /// Factory for an operation object, cast to IULB_Operation.
        /// </summary>
        public static IULB_Operation CreateOperation(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateOperation();
            return tmpresult as IULB_Operation;
        }

        /// <summary>
        /// Operation lookup by one GUID string.
        /// </summary>
        public static IULB_Operation OperationByGUID(this IEDMS_Vault edms_vaultIntf, String argGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_OperationByGUID(argGUID);
            return tmpresult as IULB_Operation;
        }

        /// <summary>
        /// Batch operation fetch with a recursion bool, mirroring GetFoldersByGUID.
        /// </summary>
        public static IULB_OperationsResult GetOperationsByGUID(this IEDMS_Vault edms_vaultIntf, String argGUIDList, bool argRecursive, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetOperationsByGUID(argGUIDList, argRecursive, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_OperationsResult;
        }

        /// <summary>
        /// Lists all operations with only flags, callback and context.
        /// </summary>
        public static IULB_OperationsResult GetAllOperations(this IEDMS_Vault edms_vaultIntf, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetAllOperations(tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_OperationsResult;
        }

        /// <summary>
        /// Parent operation GUIDs then operation type GUIDs, both strings, then recursion,
        /// mirroring GetFolders.
        /// </summary>
        public static IULB_OperationsResult GetOperations(this IEDMS_Vault edms_vaultIntf, String argParentOperationGUIDs, String argFilter_OperationTypeGUIDs, bool argRecursive, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetOperations(argParentOperationGUIDs, argFilter_OperationTypeGUIDs, argRecursive, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_OperationsResult;
        }

        /// <summary>
        /// Operation lookup by HRID within a parent operation, mirroring FolderByHRID.
        /// </summary>
        public static IULB_Operation OperationByHRID(this IEDMS_Vault edms_vaultIntf, String argHRID, String argParentOperationGUID)
        {
            Object tmpresult = edms_vaultIntf.Internal_OperationByHRID(argHRID, argParentOperationGUID);
            return tmpresult as IULB_Operation;
        }

        /// <summary>
        /// Factory for a content type link, cast to IULB_ContentTypeLink.
        /// </summary>
        public static IULB_ContentTypeLink CreateContentTypeLink(this IEDMS_Vault edms_vaultIntf)
        {
            Object tmpresult = edms_vaultIntf.Internal_CreateContentTypeLink();
            return tmpresult as IULB_ContentTypeLink;
        }

        /// <summary>
        /// Finds revision GUIDs by a parameter name and value, both passed as given; the result is
        /// IULB_GUIDsResult.
        /// </summary>
        public static IULB_GUIDsResult GetItemRevisionGUIDsByParameter(this IEDMS_Vault edms_vaultIntf, String argName, String argValue, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetItemRevisionGUIDsByParameter(argName, argValue, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_GUIDsResult;
        }

        /// <summary>
        /// HRID counterpart of GetComponents.
        /// </summary>
        public static IULB_ComponentsResult GetComponentsByHRID(this IEDMS_Vault edms_vaultIntf, String argItemHRIDs, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback, IEDM_AsyncContext argContext)
        {
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmparg_argContextV = argContext;
            Object tmpresult = edms_vaultIntf.Internal_GetComponentsByHRID(argItemHRIDs, tmpflgV, tmparg_argCallbackV, tmparg_argContextV);
            return tmpresult as IULB_ComponentsResult;
        }

        /// <summary>
        /// Takes no context argument; the options, the parameter names and the flags are passed
        /// with the callback as the fourth and last Internal_ argument.
        /// </summary>
        public static IEDM_AsyncRawSearchValuesForParametersResult RawSearchValuesForParameters(this IEDMS_Vault edms_vaultIntf, IEDM_RawSearchBaseOptions argSearchOptions, IStrings argParameters, TEDMS_VaultFlagSet argFlags, IEDM_AsyncCallback argCallback)
        {
            Object tmparg_argsearchOptionsV = argSearchOptions;
            Object tmparg_paramistersV = argParameters;
            ITransportSet tmpflgV = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            Object tmparg_argCallbackV = argCallback;
            Object tmpresult = edms_vaultIntf.Internal_RawSearchValuesForParameters(tmparg_argsearchOptionsV, tmparg_paramistersV, tmpflgV, tmparg_argCallbackV);
            return tmpresult as IEDM_AsyncRawSearchValuesForParametersResult;
        }

    }
}
