/*
 * Declares a dispatch-only COM contract for a vault object. Each call on an IEDMS_Vault reference
 * becomes an IDispatch invocation keyed by the member's DispId, not by its place in the interface.
 * Plain members return strings or bools, or nothing, and read or set identity, connection and
 * visibility state. The Internal_ members return untyped objects that the caller must cast, and
 * most of them end in a shared tail: ITransportSet flags, then callback and context objects. The
 * interface holds no state; all state lives in the COM object behind the reference. Arguments are
 * positional, so they must be supplied in exactly the declared order.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	/// <summary>
	/// Because the interface is IDispatch-only, no vtable layout is assumed. Reordering members in
	/// the source therefore has no binding effect, but changing a DispId sends that call to
	/// whatever member the server has under the new number, or to none.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDMS_Vault
	{
		/// <summary>
		/// The DispIds are not in source order: GetEnabled is 1745, SetEnabled is 1751, and
		/// GetCanUpdate at 1750 comes after ExportToParameters at 1754. That is legal under
		/// dispatch binding. A new member must carry the number the server uses for it, not simply
		/// the next free one.
		/// </summary>
		[DispId(1741)]
		string GetVaultTypeID();

		[DispId(1742)]
		string GetVaultGUID();

		[DispId(1743)]
		string GetHRID();

		[DispId(1744)]
		string GetDescription();

		/// <summary>
		/// GetEnabled and SetEnabled form a getter and setter pair split across DispIds 1745 and
		/// 1751. The bool crosses the dispatch boundary as a VARIANT_BOOL.
		/// </summary>
		[DispId(1745)]
		bool GetEnabled();

		[DispId(1751)]
		void SetEnabled(bool argValue);

		/// <summary>
		/// EditorBrowsable(Never) only hides this member from IntelliSense in referencing projects;
		/// it stays public and callable. The same attribute marks every Internal_ member in this
		/// interface and no other member. The mode comes back as a plain int with no enum, so the
		/// compiler cannot check values a caller compares it against.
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

		/// <summary>
		/// CloseVault returns nothing, so success can only be inferred from the absence of an
		/// exception. A failure reported by the COM object surfaces as an exception from the
		/// dispatch call.
		/// </summary>
		[DispId(1752)]
		void CloseVault();

		/// <summary>
		/// The whole configuration travels as one string here and comes back as one string from
		/// ExportToParameters. The interface imposes no format on that string.
		/// </summary>
		[DispId(1753)]
		void ImportFromParameters(string argParameters);

		[DispId(1754)]
		string ExportToParameters();

		[DispId(1750)]
		bool GetCanUpdate();

		/// <summary>
		/// Shows the tail shared by most Internal_ calls: argFlags typed ITransportSet, then
		/// argCallback and argContext typed object, with an object result. Object arguments are
		/// marshalled as VARIANTs, so passing null sends an empty variant and the server decides
		/// how to treat it.
		/// </summary>
		[DispId(1755)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CheckConnection(ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// EditConnection, EditProperties and ShowExplorer each return a bool. Beyond their names,
		/// the interface does not say what true or false signifies.
		/// </summary>
		[DispId(1756)]
		bool EditConnection();

		[DispId(1757)]
		bool EditProperties();

		[DispId(1758)]
		bool ShowExplorer();

		/// <summary>
		/// The Internal_Create members take no arguments and return object. The result must be cast
		/// to the matching interface before use, and a wrong cast fails at runtime with
		/// InvalidCastException rather than at compile time.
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
		/// Single-key lookups take one GUID or HRID string and return object. The interface does
		/// not fix whether an unknown key yields null or an exception, so callers should handle
		/// both.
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
		/// The plural ByGUID members take the whole key list as one string (argGUIDList) rather
		/// than an array, so several keys travel in a single BSTR whose internal layout the
		/// interface does not constrain.
		/// </summary>
		[DispId(1789)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetContentTypesByGUID(string argGUIDList, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// Adds argRecursive before the shared tail. Its plural siblings lack it, so copying their
		/// call shape here shifts every later argument by one.
		/// </summary>
		[DispId(1790)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetFoldersByGUID(string argGUIDList, bool argRecursive, ITransportSet argFlags, object argCallback, object argContext);

		[DispId(1791)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetFolderTypesByGUID(string argGUIDList, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// argOptions and argFlags are both ITransportSet and sit side by side. Swapping them
		/// compiles, so only the server can notice the mistake, if it does at all.
		/// </summary>
		[DispId(1792)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetItemsByGUID(string argGUIDList, ITransportSet argOptions, ITransportSet argFlags, object argCallback, object argContext);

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
		/// The Internal_GetAll members take only the shared tail. No filter argument exists, so the
		/// server alone determines which objects come back.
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
		/// Takes two GUID-list strings (parent folders, then folder-type filter) followed by
		/// argRecursive. Both lists are strings, so reversing them compiles silently.
		/// </summary>
		[DispId(1809)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetFolders(string argParentFolderGUIDs, string argFilter_FolderTypeGUIDs, bool argRecursive, ITransportSet argFlags, object argCallback, object argContext);

		[DispId(1810)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetItemsForFolder(string argFolderGUIDs, string argFilter_ContentTypeGUIDs, ITransportSet argOptions, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// argDataFileTypes is a second ITransportSet next to argFlags, and the same type confusion
		/// as argOptions/argFlags applies.
		/// </summary>
		[DispId(1811)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetDataFilesForItemRevision(string argItemRevisionGUIDs, ITransportSet argDataFileTypes, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// Unlike the neighbouring data-file query, this takes a single revision GUID, plus a
		/// destination path passed as a plain string.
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
		/// argMaxLevels is an int depth bound. GetBOMHierarchy and GetWhereUsedHierarchy have
		/// identical signatures, so only the DispId (1816 versus 1817) tells the two calls apart.
		/// </summary>
		[DispId(1816)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetBOMHierarchy(string argStartingItemRevisionGUIDs, int argMaxLevels, ITransportSet argFlags, object argCallback, object argContext);

		[DispId(1817)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetWhereUsedHierarchy(string argStartingItemRevisionGUIDs, int argMaxLevels, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// The delete members take a GUID-list string plus the shared tail. No confirmation or
		/// dry-run argument exists, so the call itself is the whole request.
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
		/// Six string filters precede argMaximumCount, all positional and all of the same type.
		/// Putting a folder list in the content-type slot, for example, compiles and just queries
		/// the wrong thing. Only the int count and the trailing ITransportSet pair break the run of
		/// strings.
		/// </summary>
		[DispId(1823)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_SearchItems(string argFilter_HRIDs, string argFilter_Descriptions, string argFilter_ContentTypeGUIDs, string argFilter_FolderGUIDs, string argFilter_LifeCycleDefinitionGUIDs, string argFilter_RevisionNamingSchemeGUIDs, int argMaximumCount, ITransportSet argOptions, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// Takes eight string filters, against six on SearchItems, and has no argOptions before
		/// argFlags. The two search calls therefore cannot share argument-building code unchanged.
		/// </summary>
		[DispId(1824)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_SearchItemRevisions(string argFilter_HRIDs, string argFilter_Descriptions, string argFilter_Comments, string argFilter_AncestorRevisionGUIDs, string argFilter_LifeCycleStateGUIDs, string argFilter_ContentTypeGUIDs, string argFilter_FolderGUIDs, string argFilter_DataFileHRIDs, int argMaximumCount, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// Takes a query string plus a search-options object. Internal_RawSearchVault (2618) drops
		/// the query and takes only the options object and the shared tail.
		/// </summary>
		[DispId(1825)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_SearchVault(string argQuery, object argSearchOptions, ITransportSet argFlags, object argCallback, object argContext);

		[DispId(1826)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetSearchSuggestions(string argQuery, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// A script is created as an untyped object and then handed to Internal_ExecuteScript as
		/// argScript, together with a caption string and the shared tail.
		/// </summary>
		[DispId(1827)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateScript();

		[DispId(1828)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_ExecuteScript(string argCaption, object argScript, ITransportSet argFlags, object argCallback, object argContext);

		[DispId(1829)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetACLEntries(string argObjectGUID, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// argSearchOrganization sits between the query and argMaximumCount. Internal_SearchGroups
		/// (1833) has the same shape without that bool.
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

		/// <summary>
		/// The session handle and catalog URL come back as plain strings and are not wrapped in any
		/// typed value.
		/// </summary>
		[DispId(1834)]
		string GetSessionHandle();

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

		[DispId(1839)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_UpdateParametersMetadata(object argParams, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// DispIds jump here from 1839 to 1913; gaps are legal for dispatch IDs. The Add and Update
		/// members take the objects to write as a single untyped argument ahead of the shared tail.
		/// </summary>
		[DispId(1913)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_AddFolders(object argFolders, ITransportSet argFlags, object argCallback, object argContext);

		[DispId(1914)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_AddItemLinks(object argItemLinks, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// Items and their revisions go in as two separate object arguments.
		/// Internal_AddItemRevisions (1919) takes revisions alone.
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
		/// Three object arguments (revision, revision links, folder list) precede the tail, and
		/// none is typed, so their order is checked only by the server.
		/// </summary>
		[DispId(1925)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_ReleaseItemRevision(object argItemRevision, object argItemRevisionLinks, object argFolderList, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// argObjectClass is a plain int and argApplyToChildren a bool; the ACL entries follow as
		/// one untyped object.
		/// </summary>
		[DispId(1926)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_SetACLEntries(string argObjectGUID, int argObjectClass, bool argApplyToChildren, object argACLEntries, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// Two adjacent bools, argApplyToChildren and argSetSharingControl, precede the int
		/// argSharingControl. Transposing the bools compiles.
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
		/// Five bools are interleaved with one int, in this order: apply-to-children,
		/// set-sharing-control, set-payload-shared, the sharing-control int, then
		/// is-payload-shared. Every bool is positional, so a misplaced true/false compiles and
		/// changes what is applied.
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

		/// <summary>
		/// GetIsHidden is read here, while the write goes through SetIsHiddenManually at 2329, not
		/// through a Set counterpart with the matching name.
		/// </summary>
		[DispId(2328)]
		bool GetIsHidden();

		[DispId(2329)]
		void SetIsHiddenManually(bool argIsHidden);

		/// <summary>
		/// argCurrentPage and argPageSize come after argCallback and argContext, whereas most
		/// members end with the context. Page 2 of 50 items is passed as (..., callback, context,
		/// 2, 50). The interface does not fix whether pages count from zero or one.
		/// </summary>
		[DispId(2330)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetItemsPerPageForFolder(string argFolderGUIDs, string argFilter_ContentTypeGUIDs, string argFilter_ItemHRID, string argFilter_ItemDescription, string argFilter_ItemComment, ITransportSet argOptions, ITransportSet argFlags, object argCallback, object argContext, int argCurrentPage, int argPageSize);

		/// <summary>
		/// Takes the same five string filters and options as the paged call, minus the page
		/// arguments. Passing identical filter values to both is what makes the returned count
		/// match the pages. For example, a count of 120 with a page size of 50 gives pages of 50,
		/// 50 and 20.
		/// </summary>
		[DispId(2331)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetFolderItemsCount(string argFolderGUIDs, string argFilter_ContentTypeGUIDs, string argFilter_ItemHRID, string argFilter_ItemDescription, string argFilter_ItemComment, ITransportSet argOptions, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// Same as the paged call with argOrderBy, a string, inserted after the five filters.
		/// Paging still sits at the very end, after argContext.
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
		/// Looks up a folder by HRID within the folder named by argParentFolderGUID, whereas
		/// Internal_FolderByGUID needs only the GUID.
		/// </summary>
		[DispId(2621)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_FolderByHRID(string argHRID, string argParentFolderGUID);

		/// <summary>
		/// Takes an item GUID, not a revision GUID, and returns the result as an untyped object.
		/// </summary>
		[DispId(2835)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetLastItemRevision(string argItemGUID);

		/// <summary>
		/// Feature names are plain strings, so a misspelt name is not caught at compile time and
		/// simply goes to the server as written.
		/// </summary>
		[DispId(2899)]
		bool IsFeatureSupported(string argFeatureName);

		[DispId(2900)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_RawSearchParametersVault(object argSearchOptions, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// Components are fetched by a list of item GUIDs here; Internal_GetComponentsByHRID (3157)
		/// takes an HRID list with the same tail.
		/// </summary>
		[DispId(2927)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetComponents(string argItemGUIDs, ITransportSet argFlags, object argCallback, object argContext);

		[DispId(2998)]
		bool GetIsAdminUser();

		/// <summary>
		/// The operation members follow the folder members' shapes: create, lookup by GUID, GUID
		/// list with argRecursive, get-all, parent-plus-type-filter query, and HRID lookup within a
		/// parent.
		/// </summary>
		[DispId(2999)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateOperation();

		[DispId(3000)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_OperationByGUID(string argGUID);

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

		/// <summary>
		/// argName and argValue are adjacent strings, so swapping them compiles and searches for
		/// the wrong pairing.
		/// </summary>
		[DispId(3123)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetItemRevisionGUIDsByParameter(string argName, string argValue, ITransportSet argFlags, object argCallback, object argContext);

		[DispId(3157)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetComponentsByHRID(string argItemHRIDs, ITransportSet argFlags, object argCallback, object argContext);

		/// <summary>
		/// This is the only callback-taking member here whose tail ends at argCallback with no
		/// argContext. Copying the tail from any other member adds an argument, and that call then
		/// fails at runtime instead of at compile time.
		/// </summary>
		[DispId(3243)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_RawSearchValuesForParameters(object argSearchOptions, object argParameters, ITransportSet argFlags, object argCallback);
	}
}
