/*
 * Declares a late-bound COM dispatch contract for a vault object. .NET callers invoke its members
 * through IDispatch, and each call reaches the COM implementation by the number in its DispId
 * attribute, not by the member's name or its place in this list. The visible members are
 * argument-light getters, setters and commands that return strings, booleans or nothing. The many
 * members hidden with EditorBrowsable(Never) return untyped object values that the caller must
 * cast. Many of the hidden members end with the same tail of an ITransportSet of flags, a callback
 * object and a context object after their own inputs. Parameters with plural names, such as
 * argGUIDList, are typed as a single string.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>
    /// The Guid fixes the interface identifier the runtime uses when it queries the COM object for
    /// this interface. InterfaceIsIDispatch makes every call go through IDispatch::Invoke with the
    /// member's DispId, so the order of declarations carries no meaning and some DispIds below sit
    /// out of numeric order without harm. What must not change is each DispId-to-signature pairing.
    /// An edited number silently calls a different member, or fails at run time if the object has
    /// no such DispId.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDMS_Vault
    {
        /// <summary>
        /// The Get-prefixed members from here through GetCanUpdate take no arguments and return a
        /// string or a bool directly. Unlike the hidden object-returning members, they need no
        /// cast. A failing dispatch call reaches the caller as an exception, not as a special
        /// return value.
        /// </summary>
        [DispId(1741)]
        string GetVaultTypeID();

        [DispId(1742)]
        string GetVaultGUID();

        [DispId(1743)]
        string GetHRID();

        [DispId(1744)]
        string GetDescription();

        [DispId(1745)]
        bool GetEnabled();

        /// <summary>
        /// EditorBrowsable(Never) only hides the member from IntelliSense in other assemblies and
        /// does not stop a call. This is the one hidden member that returns a bare int; nothing in
        /// this interface gives meaning to its values.
        /// </summary>
        [DispId(1746)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetMode();

        [DispId(1747)]
        string GetUserOrganizationGUID();

        [DispId(1748)]
        string GetUserGUID();

        [DispId(1749)]
        string GetServiceURL();

        [DispId(1750)]
        bool GetCanUpdate();

        /// <summary>
        /// Write counterpart of GetEnabled. It returns nothing, so a caller that needs to confirm
        /// the new state has to call GetEnabled again.
        /// </summary>
        [DispId(1751)]
        void SetEnabled(bool argValue);

        /// <summary>
        /// Nothing in this contract records that the vault was closed. Later calls still go to the
        /// COM object by DispId, and how it answers them is decided there.
        /// </summary>
        [DispId(1752)]
        void CloseVault();

        /// <summary>
        /// Its counterpart by name is ExportToParameters. Both carry their data as one string, and
        /// nothing in this interface defines that string's layout.
        /// </summary>
        [DispId(1753)]
        void ImportFromParameters(string argParameters);

        [DispId(1754)]
        string ExportToParameters();

        /// <summary>
        /// Internal_CheckConnection is the first member with the shared tail of argFlags,
        /// argCallback and argContext. Both callback and context are typed object, so the compiler
        /// checks nothing about them. A null passes to the COM side as an empty variant.
        /// </summary>
        [DispId(1755)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CheckConnection(ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// EditConnection, EditProperties and ShowExplorer take no arguments and return a bool.
        /// What true and false mean is decided by the COM object, not by this interface.
        /// </summary>
        [DispId(1756)]
        bool EditConnection();

        [DispId(1757)]
        bool EditProperties();

        [DispId(1758)]
        bool ShowExplorer();

        /// <summary>
        /// This begins a run of argument-less Internal_Create* factories. Each returns a COM object
        /// typed only as object, so the caller casts it to the interface it expects. A wrong cast
        /// fails only at run time with InvalidCastException, when the query for that interface is
        /// refused.
        /// </summary>
        [DispId(1759)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateAsyncContext();

        [DispId(1760)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateAsyncResultList();

        [DispId(1761)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateACLEntry();

        [DispId(1762)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateItem();

        [DispId(1763)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateItemRevision();

        [DispId(1764)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateItemLink();

        [DispId(1765)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateItemRevisionLink();

        [DispId(1766)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateFolder();

        /// <summary>
        /// Internal_CreateFolderParameter follows the same no-argument factory shape. Whether its
        /// result is tied to a particular folder is not expressed here, because no folder
        /// identifier is passed.
        /// </summary>
        [DispId(1767)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateFolderParameter();

        [DispId(1768)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateLifeCycleDefinition();

        [DispId(1769)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateLifeCycleStage();

        [DispId(1770)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateLifeCycleState();

        [DispId(1771)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateLifeCycleStateChange();

        [DispId(1772)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateLifeCycleStateTransition();

        [DispId(1773)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateRevisionNamingScheme();

        [DispId(1774)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateRevisionNameLevel();

        [DispId(1775)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateDataFoldersList();

        /// <summary>
        /// This starts the single-object lookups. Each takes one identifier string and none of the
        /// flags, callback or context tail. The batch Get*ByGUID members further down take a list
        /// string plus that tail instead.
        /// </summary>
        [DispId(1776)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ContentTypeByGUID(string argGUID);

        [DispId(1777)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FolderByGUID(string argGUID);

        [DispId(1778)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FolderTypeByGUID(string argGUID);

        [DispId(1779)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ItemByGUID(string argGUID);

        /// <summary>
        /// This member looks up by an HRID string instead of a GUID. In this run of lookups, only
        /// this member and Internal_ItemRevisionByHRID are keyed that way. Both keys are plain
        /// strings, so passing a GUID where an HRID is expected still compiles.
        /// </summary>
        [DispId(1780)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ItemByHRID(string argHRID);

        [DispId(1781)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ItemLinkByGUID(string argGUID);

        [DispId(1782)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ItemRevisionByGUID(string argGUID);

        [DispId(1783)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ItemRevisionByHRID(string argHRID);

        [DispId(1784)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ItemRevisionLinkByGUID(string argGUID);

        [DispId(1785)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_LanguageByGUID(string argGUID);

        [DispId(1786)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_LifeCycleDefinitionByGUID(string argGUID);

        [DispId(1787)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_LifeCycleStateByGUID(string argGUID);

        [DispId(1788)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_RevisionNamingSchemeByGUID(string argGUID);

        /// <summary>
        /// Batch form of Internal_ContentTypeByGUID. The whole set of identifiers goes in the
        /// single argGUIDList string, followed by the shared argFlags, argCallback, argContext
        /// tail.
        /// </summary>
        [DispId(1789)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetContentTypesByGUID(string argGUIDList, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// This member adds a bool argRecursive before argFlags. Dispatch arguments are bound by
        /// position, so inserting or reordering parameters here would shift every later argument on
        /// the COM side.
        /// </summary>
        [DispId(1790)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFoldersByGUID(string argGUIDList, bool argRecursive, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1791)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFolderTypesByGUID(string argGUIDList, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// It takes two ITransportSet arguments in a row, argOptions then argFlags. Because they
        /// share a type, swapping them still compiles and binds each value to the wrong slot. Keep
        /// the declared order.
        /// </summary>
        [DispId(1792)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemsByGUID(string argGUIDList, ITransportSet argOptions, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// This member has the same five-argument shape as Internal_GetItemsByGUID, but it expects
        /// HRIDs in the list string. Mixing up the two methods compiles, and only the DispId
        /// decides which lookup runs.
        /// </summary>
        [DispId(1793)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemsByHRID(string argHRIDList, ITransportSet argOptions, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1794)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemLinksByGUID(string argGUIDList, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1795)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionsByGUID(string argGUIDList, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1796)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionsByHRID(string argHRIDList, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1797)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionLinksByGUID(string argGUIDList, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1798)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLanguagesByGUID(string argGUIDList, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1799)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLifeCycleDefinitionsByGUID(string argGUIDList, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1800)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLifeCycleStatesByGUID(string argGUIDList, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1801)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRevisionNamingSchemesByGUID(string argGUIDList, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// This starts the Internal_GetAll* run. These members take no filter at all, only the
        /// shared flags, callback and context tail.
        /// </summary>
        [DispId(1802)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAllContentTypes(ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1803)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAllFolders(ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1804)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAllFolderTypes(ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1805)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAllLanguages(ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1806)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAllLifeCycleDefinitions(ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1807)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAllLifeCycleStates(ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1808)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAllRevisionNamingSchemes(ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// Both filters here are strings, the parent folder identifiers and the folder type
        /// identifiers, so swapping them gives no compile error. argRecursive follows them, in the
        /// same spot it holds in Internal_GetFoldersByGUID.
        /// </summary>
        [DispId(1809)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFolders(string argParentFolderGUIDs, string argFilter_FolderTypeGUIDs, bool argRecursive, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// This member filters by folder identifiers and content type identifiers and also carries
        /// argOptions. Its shape matches Internal_GetItemsByGUID's tail, with two filter strings in
        /// place of the single list.
        /// </summary>
        [DispId(1810)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemsForFolder(string argFolderGUIDs, string argFilter_ContentTypeGUIDs, ITransportSet argOptions, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// The data file types are passed as an ITransportSet, not a string. That puts them next to
        /// argFlags of the same type, so their order matters.
        /// </summary>
        [DispId(1811)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDataFilesForItemRevision(string argItemRevisionGUIDs, ITransportSet argDataFileTypes, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// This member takes a single revision identifier, unlike the plural argItemRevisionGUIDs
        /// of the previous member. It also takes a destination path, which reaches the COM object
        /// as the string given.
        /// </summary>
        [DispId(1812)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DownloadDataFilesForItemRevision(string argItemRevisionGUID, ITransportSet argDataFileTypes, string argDestinationPath, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1813)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionLinks(string argFilter_ParentItemRevisionGUIDs, string argFilter_ChildItemRevisionGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1814)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemLinks(string argFilter_ParentItemGUIDs, string argFilter_ChildItemGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1815)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetStateChangesForItemRevision(string argItemRevisionGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// argMaxLevels is a plain int with no range enforced by this interface. Zero or negative
        /// values reach the COM object unchanged, and the same holds for
        /// Internal_GetWhereUsedHierarchy below.
        /// </summary>
        [DispId(1816)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetBOMHierarchy(string argStartingItemRevisionGUIDs, int argMaxLevels, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1817)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetWhereUsedHierarchy(string argStartingItemRevisionGUIDs, int argMaxLevels, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// Internal_SoftDeleteFolders and Internal_SoftDeleteItems near the end have exactly the
        /// same signature shape as these delete members. Choosing the wrong one compiles cleanly,
        /// and only the DispId decides which operation runs.
        /// </summary>
        [DispId(1818)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DeleteFolders(string argFolderGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1819)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DeleteItems(string argItemGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1820)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DeleteItemRevisions(string argItemRevisionGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1821)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DeleteRevisionNamingSchemes(string argSchemeGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1822)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DeleteLifeCycleDefinitions(string argLifeCycleDefinitionGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// Six string filters come in a row, followed by argMaximumCount and two ITransportSet
        /// values. A misplaced filter compiles and is bound by position to the wrong one. Named
        /// arguments at the call site prevent that.
        /// </summary>
        [DispId(1823)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SearchItems(string argFilter_HRIDs, string argFilter_Descriptions, string argFilter_ContentTypeGUIDs, string argFilter_FolderGUIDs, string argFilter_LifeCycleDefinitionGUIDs, string argFilter_RevisionNamingSchemeGUIDs, int argMaximumCount, ITransportSet argOptions, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// This member has eight string filters. Unlike Internal_SearchItems, it has no argOptions
        /// before argFlags, so a call copied between the two must drop or add that argument.
        /// </summary>
        [DispId(1824)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SearchItemRevisions(string argFilter_HRIDs, string argFilter_Descriptions, string argFilter_Comments, string argFilter_AncestorRevisionGUIDs, string argFilter_LifeCycleStateGUIDs, string argFilter_ContentTypeGUIDs, string argFilter_FolderGUIDs, string argFilter_DataFileHRIDs, int argMaximumCount, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// argSearchOptions is typed object, so only the COM side checks its shape.
        /// Internal_RawSearchVault later takes search options the same way but without the query
        /// string.
        /// </summary>
        [DispId(1825)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SearchVault(string argQuery, object argSearchOptions, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1826)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSearchSuggestions(string argQuery, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1827)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateScript();

        /// <summary>
        /// argScript is typed object, so any value compiles here. The only member in this interface
        /// with a script-named result is Internal_CreateScript.
        /// </summary>
        [DispId(1828)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ExecuteScript(string argCaption, object argScript, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1829)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetACLEntries(string argObjectGUID, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// argSearchOrganization is a bool placed between the query and argMaximumCount.
        /// Internal_SearchGroups takes that query and count without it, so the two searches cannot
        /// share a call template.
        /// </summary>
        [DispId(1830)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SearchUsers(string argQuery, bool argSearchOrganization, int argMaximumCount, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1831)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetUserDetails();

        [DispId(1832)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateMoveRecord();

        [DispId(1833)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SearchGroups(string argQuery, int argMaximumCount, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1834)]
        string GetSessionHandle();

        /// <summary>
        /// GetCatalogURL, GetServiceURL, GetAcquisitionServiceURL, GetAppRegistryServiceURL and
        /// GetSearchServiceUrl all return bare strings. Any parsing into a Uri, and any handling of
        /// an empty result, happens in the caller.
        /// </summary>
        [DispId(1835)]
        string GetCatalogURL();

        [DispId(1836)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_RetrieveDXPAppServerLicensesInfo();

        [DispId(1837)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_RetrieveVaultLicensesInfo();

        [DispId(1838)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParametersMetadata(string argFilter_ScopeGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// The update takes its data as the object argParams. The matching get filters by a scope
        /// string instead, so the inputs of the two members are not symmetric.
        /// </summary>
        [DispId(1839)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_UpdateParametersMetadata(object argParams, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// DispIds jump from 1839 to 1913 here. The gap is harmless for dispatch, because the
        /// runtime asks only for the exact number in each attribute. From here the Add* and Update*
        /// members take whole objects typed object, not identifier strings.
        /// </summary>
        [DispId(1913)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddFolders(object argFolders, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1914)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddItemLinks(object argItemLinks, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// argItems and argItemRevisions are two object arguments with the same static type. A
        /// swapped call compiles, so their order must match the declaration.
        /// </summary>
        [DispId(1915)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddItems(object argItems, object argItemRevisions, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1916)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddRevisionNamingSchemes(object argRevisionNamingSchemes, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1917)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddLifeCycleDefinitions(object argLifeCycleDefinitions, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1918)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddLifeCycleStateChanges(object argLifeCycleStateChanges, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1919)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddItemRevisions(object argItemRevisions, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1920)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_UpdateFolders(object argFolders, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1921)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_UpdateItems(object argItems, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1922)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_UpdateItemRevisions(object argItemRevisions, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1923)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_UpdateRevisionNamingSchemes(object argRevisionNamingSchemes, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1924)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_UpdateLifeCycleDefinitions(object argLifeCycleDefinitions, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// Three object arguments come before the flags tail: the revision, its revision links and
        /// a folder list. The interface checks none of their types, so a mismatch only shows up on
        /// the COM side.
        /// </summary>
        [DispId(1925)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ReleaseItemRevision(object argItemRevision, object argItemRevisionLinks, object argFolderList, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// argObjectClass is an untyped int that this interface does not interpret. The same kind
        /// of argument appears in Internal_SetObjectSharing, Internal_SetObjectSharingAndPayload
        /// and Internal_MoveObjects.
        /// </summary>
        [DispId(1926)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SetACLEntries(string argObjectGUID, int argObjectClass, bool argApplyToChildren, object argACLEntries, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// argSetSharingControl and argSharingControl are separated only by type, bool and then
        /// int. The two bools, argApplyToChildren and argSetSharingControl, sit next to each other.
        /// Because binding is positional, swapping those two bools compiles and changes meaning.
        /// </summary>
        [DispId(1927)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SetObjectSharing(string argObjectGUID, int argObjectClass, bool argApplyToChildren, bool argSetSharingControl, int argSharingControl, object argACLEntries, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(1928)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_MoveObjects(object argMoveRecords, int argObjectClass, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(2032)]
        string GetAcquisitionServiceURL();

        [DispId(2034)]
        string GetAppRegistryServiceURL();

        /// <summary>
        /// This member has eleven positional arguments, with four bools spread across them:
        /// apply-to-children, set-sharing-control, set-payload-shared and is-payload-shared. The
        /// int argSharingControl sits between the third and fourth bool. Any mix-up among the bools
        /// compiles silently, so named arguments are the way to keep calls aligned.
        /// </summary>
        [DispId(2325)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SetObjectSharingAndPayload(string argObjectGUID, int argObjectClass, bool argApplyToChildren, bool argSetSharingControl, bool argSetPayloadShared, int argSharingControl, bool argIsPayloadShared, object argACLEntries, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(2326)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionDownloadURLs(string argItemRevisionGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(2327)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ValidateSession();

        [DispId(2328)]
        bool GetIsHidden();

        [DispId(2329)]
        void SetIsHiddenManually(bool argIsHidden);

        /// <summary>
        /// argCurrentPage and argPageSize come after argContext, which breaks the usual pattern
        /// where context is last. Whether pages count from zero or one is not defined in this
        /// interface.
        /// </summary>
        [DispId(2330)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemsPerPageForFolder(string argFolderGUIDs, string argFilter_ContentTypeGUIDs, string argFilter_ItemHRID, string argFilter_ItemDescription, string argFilter_ItemComment, ITransportSet argOptions, ITransportSet argFlags, object argCallback, object argContext, int argCurrentPage, int argPageSize);

        /// <summary>
        /// This member takes the same filters and tail as the paged call above but no page
        /// arguments. That lets a caller reuse one set of filter values for both the count and the
        /// pages.
        /// </summary>
        [DispId(2331)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFolderItemsCount(string argFolderGUIDs, string argFilter_ContentTypeGUIDs, string argFilter_ItemHRID, string argFilter_ItemDescription, string argFilter_ItemComment, ITransportSet argOptions, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// This is the paged folder query with argOrderBy inserted before argOptions. Every later
        /// argument therefore sits one position further along than in
        /// Internal_GetItemsPerPageForFolder, and the two calls are not interchangeable.
        /// </summary>
        [DispId(2617)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemsPerPageForFolderOrdering(string argFolderGUIDs, string argFilter_ContentTypeGUIDs, string argFilter_ItemHRID, string argFilter_ItemDescription, string argFilter_ItemComment, string argOrderBy, ITransportSet argOptions, ITransportSet argFlags, object argCallback, object argContext, int argCurrentPage, int argPageSize);

        [DispId(2618)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_RawSearchVault(object argSearchOptions, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(2619)]
        bool GetIsManaged();

        /// <summary>
        /// Unlike the single GUID lookups, this HRID lookup also takes a parent folder identifier
        /// as a second string.
        /// </summary>
        [DispId(2621)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FolderByHRID(string argHRID, string argParentFolderGUID);

        [DispId(2835)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLastItemRevision(string argItemGUID);

        /// <summary>
        /// The feature name is a free string, so a misspelt name still compiles. The result then
        /// depends only on how the COM object treats an unknown name.
        /// </summary>
        [DispId(2899)]
        bool IsFeatureSupported(string argFeatureName);

        [DispId(2900)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_RawSearchParametersVault(object argSearchOptions, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(2927)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetComponents(string argItemGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(2998)]
        bool GetIsAdminUser();

        [DispId(2999)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateOperation();

        [DispId(3000)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_OperationByGUID(string argGUID);

        /// <summary>
        /// The operation members mirror the folder ones argument for argument. This one matches
        /// Internal_GetFoldersByGUID, and the next three match Internal_GetAllFolders,
        /// Internal_GetFolders and Internal_FolderByHRID.
        /// </summary>
        [DispId(3001)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOperationsByGUID(string argGUIDList, bool argRecursive, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3002)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAllOperations(ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3003)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOperations(string argParentOperationGUIDs, string argFilter_OperationTypeGUIDs, bool argRecursive, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3004)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_OperationByHRID(string argHRID, string argParentOperationGUID);

        [DispId(3122)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateContentTypeLink();

        [DispId(3123)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionGUIDsByParameter(string argName, string argValue, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3157)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetComponentsByHRID(string argItemHRIDs, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// This member has no argContext after argCallback, unlike the other callback-taking
        /// members. Internal_RawSearchValuesForTypedParameters has the same shorter tail.
        /// </summary>
        [DispId(3243)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_RawSearchValuesForParameters(object argSearchOptions, object argParameters, ITransportSet argFlags, object argCallback);

        /// <summary>
        /// The tag members repeat the create, look-up, batch-get, add, update and delete shapes
        /// used for folders and items. Internal_GetTagsForTagFamily adds listing by family.
        /// </summary>
        [DispId(3573)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateTagFamily();

        [DispId(3574)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateTag();

        [DispId(3575)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateItemTag();

        [DispId(3576)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_TagFamilyByGUID(string argGUID);

        [DispId(3577)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_TagByGUID(string argGUID);

        [DispId(3578)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTagFamiliesByGUID(string argGUIDList, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3579)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTagsByGUID(string argGUIDList, bool argRecursive, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3580)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTagsForTagFamily(string argTagFamilyGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3581)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemTags(string argFilter_ItemGUIDs, string argFilter_TagGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3582)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddTagFamilies(object argTagFamilies, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3583)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddTags(object argTags, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3584)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddItemTags(object argItemTags, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3585)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_UpdateTagFamilies(object argTagFamilies, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3586)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_UpdateTags(object argTags, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3587)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DeleteTagFamilies(string argTagFamilyGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3588)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DeleteTags(string argTagGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(3964)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_RawSearchValuesForTypedParameters(object argSearchOptions, object argParameterNameTypePairs, ITransportSet argFlags, object argCallback);

        [DispId(4098)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateInterfaceList();

        [DispId(4273)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DeleteItemLinks(string argItemLinkGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(4285)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionLinkTypes(ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// The parent and child filters come after argContext here, while
        /// Internal_GetItemRevisionLinks puts them first. A call moved between the two must reorder
        /// its arguments.
        /// </summary>
        [DispId(4287)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionLinksByType(string argLinkTypeGUIDs, ITransportSet argFlags, object argCallback, object argContext, string argFilter_ParentItemRevisionGUIDs, string argFilter_ChildItemRevisionGUIDs);

        /// <summary>
        /// This has the same layout as the previous member, with the parent and child item filters
        /// after argContext. Here the parameter names lack the Filter_ prefix.
        /// </summary>
        [DispId(4288)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemLinksByType(string argLinkTypeGUIDs, ITransportSet argFlags, object argCallback, object argContext, string argParentItemGUIDs, string argChildItemGUIDs);

        /// <summary>
        /// DispId 4415 comes before 4321 in the source. Declaration order does not affect dispatch,
        /// so this is harmless.
        /// </summary>
        [DispId(4415)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFolderParentsHierarchy(string argFolderGUID, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(4321)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetImageDownloadURLs(string argImageKeys, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(4436)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionParameters(string argNameValues, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// This member takes only a string of HRIDs and none of the flags, callback or context
        /// tail, and returns an untyped object.
        /// </summary>
        [DispId(4499)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ReserveItemHRIDs(string argHRIDs);

        [DispId(5161)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionLinksByChildrenAndParents(string argFilter_ParentItemRevisionGUIDs, string argFilter_ChildItemRevisionGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(5186)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemParameters(string argNameValues, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// This has the same parameter shape as Internal_AddItemTags, DispId 3584. Only the DispId
        /// 3900 tells the two calls apart, so each number must stay exactly as declared.
        /// </summary>
        [DispId(3900)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AssignItemTags(object argItemTags, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// argStart and argLimit are plain ints placed before argOptions, with no bounds set by
        /// this interface. The item variant below has the identical shape and an earlier DispId,
        /// 5498.
        /// </summary>
        [DispId(5513)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetWhereUsedByRevisionGUID(string argRevisionGUID, int argStart, int argLimit, ITransportSet argOptions, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(5498)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetWhereUsedByItemGUID(string argItemGUID, int argStart, int argLimit, ITransportSet argOptions, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// This member takes nothing and returns nothing. Any cache it refers to belongs to the COM
        /// object, not to this interface.
        /// </summary>
        [DispId(5635)]
        void InvalidateCache();

        [DispId(5648)]
        string GetSearchServiceUrl();

        /// <summary>
        /// These soft-delete members share their signatures with Internal_DeleteFolders and
        /// Internal_DeleteItems. Only the DispIds 5675 and 5676 route a call to one rather than the
        /// other.
        /// </summary>
        [DispId(5675)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SoftDeleteFolders(string argFolderGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(5676)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SoftDeleteItems(string argItemGUIDs, ITransportSet argFlags, object argCallback, object argContext);

        /// <summary>
        /// DispId 4782 follows 5676 in the source. Dispatch looks members up only by number, so
        /// this is harmless.
        /// </summary>
        [DispId(4782)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionsBySourceGUID(string argSourceGUIDList, ITransportSet argFlags, object argCallback, object argContext);

        [DispId(6436)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateAcquisitionPointer();

        /// <summary>
        /// This is a separate dispatch call from GetIsAdminUser. Reading both takes two calls, and
        /// nothing in this interface ties their answers together.
        /// </summary>
        [DispId(6870)]
        bool GetIsGuestUser();
    }
}
