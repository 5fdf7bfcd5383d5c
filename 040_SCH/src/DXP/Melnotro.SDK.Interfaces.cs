/*
 * Declares the late-bound COM dispatch interfaces through which managed code reads and builds
 * search results, records, release data, scripts and search conditions. Every interface is marked
 * InterfaceIsIDispatch and carries the same Guid, so the Guid does not tell them apart, and each
 * call is matched to its member by the DispId on that member. All but two interfaces extend
 * IEDM_Object, and every interface named as a result extends IEDM_Result, which adds message,
 * success and fault-code members to it. Lists are mostly exposed as a count method plus
 * index-based get, set, add, delete and clear methods. Nested objects travel as plain object
 * values that callers cast to the interface they expect, and members marked EditorBrowsable Never
 * stay callable but are hidden from editor completion.
 */
namespace DXP;

#region Types

#region Interface: IEDM_RawSearchResult

/// <summary>
/// Search result that holds two indexed lists, search items and search filters, on top of the
/// IEDM_Result status members. Items and filters are passed in and out as object, so the caller
/// picks the interface to cast them to. Listing IEDM_Object after IEDM_Result adds no members in
/// C#, because IEDM_Result already extends it.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_RawSearchResult : IEDM_Result, IEDM_Object
{

/// <summary>
/// Count that bounds the index passed to Internal_GetSearchItem, SetSearchItem and
/// DeleteSearchItem.
/// </summary>
[System.Runtime.InteropServices.DispId(2591)]
int GetSearchItemCount();
/// <summary>
/// Returns the item untyped, so casting it to an item interface is the caller's job, and a wrong
/// type only shows up when that cast or a later call on it fails.
/// </summary>
[System.Runtime.InteropServices.DispId(2592)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_GetSearchItem(int argIndex);
/// <summary>
/// Replaces the entry at a given index, while AddSearchItem takes only the record and no index;
/// both pass the record as object.
/// </summary>
[System.Runtime.InteropServices.DispId(2593)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void SetSearchItem(int argIndex, object argRecord);
[System.Runtime.InteropServices.DispId(2594)]
void DeleteSearchItem(int argIndex);
[System.Runtime.InteropServices.DispId(2595)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void AddSearchItem(object argRecord);
/// <summary>
/// Items and filters each have their own clear method: this one is bound to DispId 2596, the filter
/// one to 4629.
/// </summary>
[System.Runtime.InteropServices.DispId(2596)]
void ClearSearchItems();
/// <summary>
/// Total hits has its own getter and setter, and nothing in this interface ties it to
/// GetSearchItemCount, so code must not assume the two are equal.
/// </summary>
[System.Runtime.InteropServices.DispId(2597)]
int GetTotalHits();
[System.Runtime.InteropServices.DispId(2598)]
void SetTotalHits(int argValue);
/// <summary>
/// The filter members use 4629 and 4636 to 4639, and ClearSearchFilters has 4629 although it is
/// declared after 4637. Dispatch matches by DispId, not by declaration order, so the ordering is
/// harmless, but changing any number would send calls to a different member.
/// </summary>
[System.Runtime.InteropServices.DispId(4636)]
int GetSearchFilterCount();
[System.Runtime.InteropServices.DispId(4637)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_GetSearchFilter(int argIndex);
[System.Runtime.InteropServices.DispId(4629)]
void ClearSearchFilters();
[System.Runtime.InteropServices.DispId(4638)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void AddSearchFilter(object argRecord);
/// <summary>
/// Filters are removed by index and added as an untyped record, mirroring the item members above
/// but with no setter for an existing index.
/// </summary>
[System.Runtime.InteropServices.DispId(4639)]
void DeleteSearchFilter(int argIndex);
}



#endregion


#region Interface: IEDM_RawSearchValuesForParametersResult

/// <summary>
/// Result that gathers string values keyed by parameter name. AddParameterValue takes one name and
/// one value per call, and Internal_GetValues takes only the name and returns an untyped object for
/// it.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_RawSearchValuesForParametersResult : IEDM_Result, IEDM_Object
{

[System.Runtime.InteropServices.DispId(3231)]
void AddParameterValue(string argParameterName, string argValue);
[System.Runtime.InteropServices.DispId(3232)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_GetValues(string argParameterName);
}



#endregion


#region Interface: IEDM_RawSearchValuesForTypedParametersResult

/// <summary>
/// Typed form of the interface above: a parameter is addressed by name and type together, and
/// AddParameterValue carries a double next to the string value. Its members have their own DispIds,
/// 3960 and 3961, apart from the 3231 and 3232 of the untyped interface, even though
/// AddParameterValue keeps the same name.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_RawSearchValuesForTypedParametersResult : IEDM_Result, IEDM_Object
{

[System.Runtime.InteropServices.DispId(3960)]
void AddParameterValue(string argParameterName, string argParameterType, string argValue, double argRealValue);
/// <summary>
/// Lookup takes both name and type, the same pair that AddParameterValue receives, so a read with
/// only the name cannot be expressed here.
/// </summary>
[System.Runtime.InteropServices.DispId(3961)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_GetValues(string argParameterName, string argParameterType);
}



#endregion


#region Interface: IEDM_Record

/// <summary>
/// Shared record metadata: created and last-modified stamps with the acting user's name and GUID
/// for each, plus the record's own GUID and HRID. Dates travel as double rather than DateTime, so
/// converting them is left to the caller.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_Record : IEDM_Object
{

/// <summary>
/// Setters occupy DispIds 1245 to 1252 and getters 1253 to 1260 in the same field order, so each
/// getter is its setter plus 8; for example SetHRID is 1252 and GetHRID is 1260.
/// </summary>
[System.Runtime.InteropServices.DispId(1245)]
void SetLastModifiedDate(double argValue);
[System.Runtime.InteropServices.DispId(1246)]
void SetLastModifiedByName(string argValue);
[System.Runtime.InteropServices.DispId(1247)]
void SetLastModifiedByGUID(string argValue);
[System.Runtime.InteropServices.DispId(1248)]
void SetCreatedDate(double argValue);
[System.Runtime.InteropServices.DispId(1249)]
void SetCreatedByName(string argValue);
[System.Runtime.InteropServices.DispId(1250)]
void SetCreatedByGUID(string argValue);
[System.Runtime.InteropServices.DispId(1251)]
void SetGUID(string argValue);
[System.Runtime.InteropServices.DispId(1252)]
void SetHRID(string argValue);
/// <summary>
/// The signature carries no unit or epoch for this double, so code that reads it must use the same
/// encoding as the code that wrote it through SetLastModifiedDate.
/// </summary>
[System.Runtime.InteropServices.DispId(1253)]
double GetLastModifiedDate();
[System.Runtime.InteropServices.DispId(1254)]
string GetLastModifiedByName();
[System.Runtime.InteropServices.DispId(1255)]
string GetLastModifiedByGUID();
[System.Runtime.InteropServices.DispId(1256)]
double GetCreatedDate();
[System.Runtime.InteropServices.DispId(1257)]
string GetCreatedByName();
[System.Runtime.InteropServices.DispId(1258)]
string GetCreatedByGUID();
/// <summary>
/// GUID and HRID are separate strings with separate setters, so this interface does not derive one
/// from the other.
/// </summary>
[System.Runtime.InteropServices.DispId(1259)]
string GetGUID();
[System.Runtime.InteropServices.DispId(1260)]
string GetHRID();
}



#endregion


#region Interface: IEDM_RecordResult

/// <summary>
/// Small result that adds one GUID to the IEDM_Result status members. Its GetGUID and SetGUID use
/// 1267 and 1266, distinct from the IEDM_Record pair at 1259 and 1251.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_RecordResult : IEDM_Result, IEDM_Object
{

[System.Runtime.InteropServices.DispId(1266)]
void SetGUID(string argValue);
[System.Runtime.InteropServices.DispId(1267)]
string GetGUID();
}



#endregion


#region Interface: IEDM_RecordResultList

/// <summary>
/// List of records with error reporting for the whole list. Unlike most lists here, adding takes no
/// argument: Internal_AddRecord returns an object, while Internal_GetRecord and DeleteRecord
/// address entries by an index bounded by GetRecordsCount.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_RecordResultList : IEDM_Result, IEDM_Object
{

[System.Runtime.InteropServices.DispId(1304)]
int GetRecordsCount();
[System.Runtime.InteropServices.DispId(1305)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_GetRecord(int argIndex);
[System.Runtime.InteropServices.DispId(1306)]
void ClearRecords();
[System.Runtime.InteropServices.DispId(1307)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_AddRecord();
[System.Runtime.InteropServices.DispId(1308)]
void DeleteRecord(int argIndex);
/// <summary>
/// Only the first failure is exposed, as an index plus a message; no member here enumerates any
/// further errors.
/// </summary>
[System.Runtime.InteropServices.DispId(1309)]
int GetFirstErrorIndex();
[System.Runtime.InteropServices.DispId(1310)]
string GetFirstErrorMessage();
}



#endregion


#region Interface: IEDM_ReleaseEntityData

/// <summary>
/// Release data for one entity, built on IEDM_Record metadata and IEDM_ParameterizedRecord. The
/// entity travels as an untyped object through GetEntity and SetEntity, which, unlike most object
/// members in this file, are not hidden from completion. The remaining members are string getter
/// and setter pairs for folder, comment, description, item, life-cycle definition and revision
/// naming scheme.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_ReleaseEntityData : IEDM_ParameterizedRecord, IEDM_Record, IEDM_Object
{

/// <summary>
/// Getters and setters pair up at fixed offsets: 4573 and 4574 with 4577 and 4578 (plus 4), 4632
/// and 4633 with 4634 and 4635 (plus 2), 4671 and 4672 with 4673 and 4674, and 4750 and 4751 with
/// 4752 and 4753.
/// </summary>
[System.Runtime.InteropServices.DispId(4573)]
string GetFolderGUID();
[System.Runtime.InteropServices.DispId(4574)]
object GetEntity();
[System.Runtime.InteropServices.DispId(4577)]
void SetFolderGUID(string argValue);
[System.Runtime.InteropServices.DispId(4578)]
void SetEntity(object argValue);
[System.Runtime.InteropServices.DispId(4632)]
string GetComment();
[System.Runtime.InteropServices.DispId(4633)]
string GetDescription();
[System.Runtime.InteropServices.DispId(4634)]
void SetComment(string argValue);
[System.Runtime.InteropServices.DispId(4635)]
void SetDescription(string argValue);
[System.Runtime.InteropServices.DispId(4671)]
string GetItemGUID();
[System.Runtime.InteropServices.DispId(4672)]
string GetItemHRID();
[System.Runtime.InteropServices.DispId(4673)]
void SetItemGUID(string argValue);
[System.Runtime.InteropServices.DispId(4674)]
void SetItemHRID(string argValue);
[System.Runtime.InteropServices.DispId(4750)]
string GetLifeCycleDefinitionGUID();
[System.Runtime.InteropServices.DispId(4751)]
string GetRevisionNamingSchemeGUID();
[System.Runtime.InteropServices.DispId(4752)]
void SetLifeCycleDefinitionGUID(string argValue);
[System.Runtime.InteropServices.DispId(4753)]
void SetRevisionNamingSchemeGUID(string argValue);
}



#endregion


#region Interface: IEDM_ReleaseLibrarySilentResult

/// <summary>
/// Command result that also carries a comment string. It lists IEDM_ScriptCommandResult and then
/// IEDM_RecordResult, IEDM_Result and IEDM_Object again; all three are already reachable through
/// IEDM_ScriptCommandResult, so repeating them changes nothing in C#.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_ReleaseLibrarySilentResult : IEDM_ScriptCommandResult, IEDM_RecordResult, IEDM_Result, IEDM_Object
{

[System.Runtime.InteropServices.DispId(4325)]
void SetComment(string argValue);
[System.Runtime.InteropServices.DispId(4326)]
string GetComment();
}



#endregion


#region Interface: IEDM_Result

/// <summary>
/// Status base for every result interface in this namespace: a message, a success flag and a fault
/// code, each with a getter and a setter. SetError is a member of its own, separate from SetMessage
/// and SetSuccess, and its effect on the success flag is not stated here, so read GetSuccess back
/// rather than assume it.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_Result : IEDM_Object
{

[System.Runtime.InteropServices.DispId(1261)]
void SetMessage(string argValue);
[System.Runtime.InteropServices.DispId(1262)]
void SetSuccess(bool argValue);
[System.Runtime.InteropServices.DispId(1263)]
string GetMessage();
[System.Runtime.InteropServices.DispId(1264)]
bool GetSuccess();
[System.Runtime.InteropServices.DispId(1265)]
void SetError(string argMessage);
/// <summary>
/// The fault code sits at 5705 and 5706, far from the 1261 to 1265 block; dispatch finds members by
/// DispId alone, so the gap has no effect.
/// </summary>
[System.Runtime.InteropServices.DispId(5705)]
void SetFaultCode(string argValue);
[System.Runtime.InteropServices.DispId(5706)]
string GetFaultCode();
}



#endregion


#region Interface: IEDM_Script

/// <summary>
/// Script builder with no base interface, so it exposes neither IEDM_Object nor any result members.
/// Objects to add, update or release are passed as object through members hidden from completion,
/// while deletes take only a GUID string. StartAtomicGroup takes a group identifier string, and
/// GetAtomicGroupCount with GetAtomicGroupIdentifier reads identifiers back by index.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_Script
{

[System.Runtime.InteropServices.DispId(1714)]
void StartAtomicGroup(string argGroupIdentifier);
[System.Runtime.InteropServices.DispId(1715)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void AddFolder(object argFolder);
/// <summary>
/// AddItem is the only add method that takes two objects, an item and an item revision, in that
/// order.
/// </summary>
[System.Runtime.InteropServices.DispId(1716)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void AddItem(object argItem, object argItemRevision);
[System.Runtime.InteropServices.DispId(1717)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void AddItemLink(object argItemLink);
[System.Runtime.InteropServices.DispId(1718)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void AddRevisionNamingScheme(object argRevisionNamingScheme);
[System.Runtime.InteropServices.DispId(1719)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void AddLifeCycleDefinition(object argLifeCycleDefinition);
[System.Runtime.InteropServices.DispId(1720)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void AddItemRevision(object argItemRevision);
[System.Runtime.InteropServices.DispId(1721)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void UpdateFolder(object argFolder);
[System.Runtime.InteropServices.DispId(1722)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void UpdateItemRevision(object argItemRevision);
[System.Runtime.InteropServices.DispId(1723)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void UpdateRevisionNamingScheme(object argRevisionNamingScheme);
[System.Runtime.InteropServices.DispId(1724)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void UpdateLifeCycleDefinition(object argDefinition);
/// <summary>
/// Each delete names its target by GUID string alone, so the caller needs the GUID rather than the
/// object.
/// </summary>
[System.Runtime.InteropServices.DispId(1725)]
void DeleteFolder(string argFolderGUID);
[System.Runtime.InteropServices.DispId(1726)]
void DeleteItem(string argItemGUID);
[System.Runtime.InteropServices.DispId(1727)]
void DeleteItemRevision(string argItemRevisionGUID);
[System.Runtime.InteropServices.DispId(1728)]
void DeleteRevisionNamingScheme(string argSchemeGUID);
[System.Runtime.InteropServices.DispId(1729)]
void DeleteLifeCycleDefinition(string argLifeCycleDefinitionGUID);
[System.Runtime.InteropServices.DispId(1730)]
int GetAtomicGroupCount();
[System.Runtime.InteropServices.DispId(1731)]
string GetAtomicGroupIdentifier(int argIndex);
/// <summary>
/// The timeout is a plain int with no unit in the signature, and GetTimeOut returns it the same
/// way, so writer and reader must agree on the unit.
/// </summary>
[System.Runtime.InteropServices.DispId(1732)]
void SetTimeOut(int argTimeOut);
[System.Runtime.InteropServices.DispId(1733)]
int GetTimeOut();
/// <summary>
/// Takes the revision, its links and a folder list as three untyped objects plus a free-text note;
/// links and folders arrive as single objects, so their shape is whatever the receiving object
/// accepts.
/// </summary>
[System.Runtime.InteropServices.DispId(1912)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void ReleaseItemRevision(object argItemRevision, object argItemRevisionLinks, object argFolderList, string argReleaseNote);
[System.Runtime.InteropServices.DispId(3918)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void AssignItemTags(object argItemTags);
/// <summary>
/// UpdateModelToLatestEx takes the same GUID plus a bool, so the two forms are separate members at
/// 5497 and 5865 rather than one member with an optional argument.
/// </summary>
[System.Runtime.InteropServices.DispId(5497)]
void UpdateModelToLatest(string argModelRevisionGUID);
[System.Runtime.InteropServices.DispId(5865)]
void UpdateModelToLatestEx(string argModelRevisionGUID, bool argSkipRestrictedFromUse);
[System.Runtime.InteropServices.DispId(6437)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void AddAcquisitionPointer(object argAcquisitionPointer);
/// <summary>
/// Takes a free string; this interface defines no list of valid options.
/// </summary>
[System.Runtime.InteropServices.DispId(6505)]
void AddOption(string argOption);
}



#endregion


#region Interface: IEDM_ScriptAtomicGroupResult

/// <summary>
/// Result for one atomic group: an HRID plus an indexed list of commands held as untyped objects,
/// with count, get, set, delete, add and clear members at 1319 to 1324.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_ScriptAtomicGroupResult : IEDM_Result, IEDM_Object
{

[System.Runtime.InteropServices.DispId(1317)]
void SetHRID(string argValue);
[System.Runtime.InteropServices.DispId(1318)]
string GetHRID();
[System.Runtime.InteropServices.DispId(1319)]
int GetCommandCount();
[System.Runtime.InteropServices.DispId(1320)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_GetCommand(int argIndex);
[System.Runtime.InteropServices.DispId(1321)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void SetCommand(int argIndex, object argRecord);
[System.Runtime.InteropServices.DispId(1322)]
void DeleteCommand(int argIndex);
[System.Runtime.InteropServices.DispId(1323)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void AddCommand(object argRecord);
[System.Runtime.InteropServices.DispId(1324)]
void ClearCommands();
}



#endregion


#region Interface: IEDM_ScriptCommandResult

/// <summary>
/// Per-command result that adds operation and object-type strings to the GUID from
/// IEDM_RecordResult. The getter and setter order flips between the pairs: SetOperation 1313
/// precedes GetOperation 1314, but GetObjectType 1315 precedes SetObjectType 1316.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_ScriptCommandResult : IEDM_RecordResult, IEDM_Result, IEDM_Object
{

[System.Runtime.InteropServices.DispId(1313)]
void SetOperation(string argValue);
[System.Runtime.InteropServices.DispId(1314)]
string GetOperation();
[System.Runtime.InteropServices.DispId(1315)]
string GetObjectType();
[System.Runtime.InteropServices.DispId(1316)]
void SetObjectType(string argValue);
}



#endregion


#region Interface: IEDM_ScriptResult

/// <summary>
/// Top-level script result with an indexed list of atomic groups, each held as object.
/// Internal_GetAtomicGroupByHRID sits next to the index accessors, so a group can be fetched either
/// by position or by its HRID string.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_ScriptResult : IEDM_Result, IEDM_Object
{

[System.Runtime.InteropServices.DispId(1325)]
int GetAtomicGroupCount();
[System.Runtime.InteropServices.DispId(1326)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_GetAtomicGroup(int argIndex);
[System.Runtime.InteropServices.DispId(1327)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void SetAtomicGroup(int argIndex, object argRecord);
[System.Runtime.InteropServices.DispId(1328)]
void DeleteAtomicGroup(int argIndex);
[System.Runtime.InteropServices.DispId(1329)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void AddAtomicGroup(object argRecord);
[System.Runtime.InteropServices.DispId(1330)]
void ClearAtomicGroups();
[System.Runtime.InteropServices.DispId(1331)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_GetAtomicGroupByHRID(string argHRID);
}



#endregion


#region Interface: IEDM_SearchConditionBooleanQuery

/// <summary>
/// Compound search condition made of items managed through a count and index accessors.
/// Internal_AddItem takes no argument and returns an object, the same pattern as
/// Internal_AddRecord, so the caller works with what it returns instead of passing an item in.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_SearchConditionBooleanQuery : IEDM_SearchCondition, IEDM_Object
{

[System.Runtime.InteropServices.DispId(2571)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_GetItem(int argIndex);
[System.Runtime.InteropServices.DispId(2572)]
int GetItemCount();
[System.Runtime.InteropServices.DispId(2573)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_AddItem();
[System.Runtime.InteropServices.DispId(2574)]
void ClearItems();
[System.Runtime.InteropServices.DispId(2575)]
void DeleteItem(int argIndex);
}



#endregion


#region Interface: IEDM_SearchConditionBooleanQueryItem

/// <summary>
/// One entry of a boolean query: a condition held as object plus an int occurrence value, both
/// behind hidden members. The four Internal_Create methods each take nothing and return an object,
/// and are named after the four query interfaces declared in this file: boolean, strict, wildcard
/// and range.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_SearchConditionBooleanQueryItem : IEDM_Object
{

[System.Runtime.InteropServices.DispId(2564)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_GetCondition();
[System.Runtime.InteropServices.DispId(2565)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void SetCondition(object argValue);
/// <summary>
/// Occur is read and written as a raw int; this interface gives no names for its values.
/// </summary>
[System.Runtime.InteropServices.DispId(2566)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
int Internal_GetOccur();
[System.Runtime.InteropServices.DispId(2567)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void SetOccur(int argValue);
[System.Runtime.InteropServices.DispId(2568)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_CreateBooleanCondition();
[System.Runtime.InteropServices.DispId(2569)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_CreateStrictCondition();
[System.Runtime.InteropServices.DispId(2570)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_CreateWildcardCondition();
/// <summary>
/// The range creator sits at 3803, apart from the 2568 to 2570 block of the other three creators,
/// which is fine because dispatch does not need contiguous numbers.
/// </summary>
[System.Runtime.InteropServices.DispId(3803)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_CreateRangeCondition();
}



#endregion


#region Interface: IEDM_SearchConditionRangeQuery

/// <summary>
/// Range condition on one named field, with double bounds, a separate inclusive flag for each end,
/// an int precision step, and an int field type reached only through hidden members. For example,
/// SetMin(10), SetMax(20), SetMinInclusive(true) and SetMaxInclusive(false) give bounds 10 and 20
/// with only the lower one flagged inclusive; no member here relates min to max.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_SearchConditionRangeQuery : IEDM_SearchCondition, IEDM_Object
{

[System.Runtime.InteropServices.DispId(3788)]
string GetField();
[System.Runtime.InteropServices.DispId(3789)]
void SetField(string argValue);
[System.Runtime.InteropServices.DispId(3790)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
int Internal_GetFieldType();
[System.Runtime.InteropServices.DispId(3791)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void SetFieldType(int argValue);
[System.Runtime.InteropServices.DispId(3792)]
double GetMin();
[System.Runtime.InteropServices.DispId(3793)]
void SetMin(double argValue);
[System.Runtime.InteropServices.DispId(3794)]
double GetMax();
[System.Runtime.InteropServices.DispId(3795)]
void SetMax(double argValue);
[System.Runtime.InteropServices.DispId(3796)]
int GetPrecisionStep();
[System.Runtime.InteropServices.DispId(3797)]
void SetPrecisionStep(int argValue);
[System.Runtime.InteropServices.DispId(3798)]
bool GetMinInclusive();
[System.Runtime.InteropServices.DispId(3799)]
void SetMinInclusive(bool argValue);
[System.Runtime.InteropServices.DispId(3800)]
bool GetMaxInclusive();
[System.Runtime.InteropServices.DispId(3801)]
void SetMaxInclusive(bool argValue);
}



#endregion


#region Interface: IEDM_SearchConditionStrictQuery

/// <summary>
/// Exposes only its term, as an untyped object from a hidden getter, and has no setter, so this
/// interface offers no way to replace the term.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_SearchConditionStrictQuery : IEDM_SearchCondition, IEDM_Object
{

[System.Runtime.InteropServices.DispId(2562)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_GetTerm();
}



#endregion


#region Interface: IEDM_SearchConditionTerm

/// <summary>
/// A field name and a value, both plain strings, each with a getter and a setter.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_SearchConditionTerm : IEDM_Object
{

[System.Runtime.InteropServices.DispId(2558)]
string GetField();
[System.Runtime.InteropServices.DispId(2559)]
void SetField(string argValue);
[System.Runtime.InteropServices.DispId(2560)]
string GetValue();
[System.Runtime.InteropServices.DispId(2561)]
void SetValue(string argValue);
}



#endregion


#region Interface: IEDM_SearchConditionWildcardQuery

/// <summary>
/// Same shape as the strict query, but its term getter has its own DispId, 2563 instead of 2562.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_SearchConditionWildcardQuery : IEDM_SearchCondition, IEDM_Object
{

[System.Runtime.InteropServices.DispId(2563)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_GetTerm();
}



#endregion


#region Interface: IEDM_SearchFilter

/// <summary>
/// Read-only view of a search filter: every member is a getter and there is no base interface. It
/// exposes several index-based lists, each bounded by its own count: folders as GUID and path,
/// parameters with their name, values, type, bounds and flags, component type GUIDs, and facet
/// parameters.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_SearchFilter
{

/// <summary>
/// GetFolderGUID and GetFolderPath take the same kind of index and share this count as their bound.
/// </summary>
[System.Runtime.InteropServices.DispId(3233)]
int GetFolderCount();
[System.Runtime.InteropServices.DispId(3234)]
string GetFolderGUID(int argIndex);
[System.Runtime.InteropServices.DispId(3235)]
string GetFolderPath(int argIndex);
/// <summary>
/// Every parameter accessor that takes an index, from GetParameterName through
/// GetParameterMaxInclude, shares this count as its bound, even though their DispIds range from
/// 3237 to 4100.
/// </summary>
[System.Runtime.InteropServices.DispId(3236)]
int GetParameterCount();
[System.Runtime.InteropServices.DispId(3237)]
string GetParameterName(int argIndex);
[System.Runtime.InteropServices.DispId(3238)]
string GetParameterValue(int argIndex);
[System.Runtime.InteropServices.DispId(3239)]
string GetParameterValues(int argIndex);
[System.Runtime.InteropServices.DispId(3240)]
string GetFullTextSearchString();
[System.Runtime.InteropServices.DispId(3809)]
string GetParameterType(int argIndex);
[System.Runtime.InteropServices.DispId(3810)]
int GetComponentTypeCount();
[System.Runtime.InteropServices.DispId(3811)]
string GetComponentTypeGUID(int argIndex);
/// <summary>
/// Bounds come back as doubles, and whether each is inclusive is read separately through
/// GetParameterMinInclude and GetParameterMaxInclude at 4099 and 4100.
/// </summary>
[System.Runtime.InteropServices.DispId(3812)]
double GetParameterMinValue(int argIndex);
[System.Runtime.InteropServices.DispId(3813)]
double GetParameterMaxValue(int argIndex);
[System.Runtime.InteropServices.DispId(3975)]
int GetFacetParameterCount();
[System.Runtime.InteropServices.DispId(3976)]
string GetFacetParameterName(int argIndex);
[System.Runtime.InteropServices.DispId(3977)]
string GetFacetParameterType(int argIndex);
/// <summary>
/// The only member of the filter typed as object, hidden from completion, so the caller casts the
/// facet values.
/// </summary>
[System.Runtime.InteropServices.DispId(3978)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
object Internal_GetFacetParameterValues(int argIndex);
[System.Runtime.InteropServices.DispId(3996)]
bool GetParameterColumnShow(int argIndex);
[System.Runtime.InteropServices.DispId(4016)]
string GetGUID();
[System.Runtime.InteropServices.DispId(4099)]
bool GetParameterMinInclude(int argIndex);
[System.Runtime.InteropServices.DispId(4100)]
bool GetParameterMaxInclude(int argIndex);
}



#endregion


#region Interface: IEDM_SearchFilterField

/// <summary>
/// Named field holding a list of string values: values are added one at a time and cleared all
/// together, and no member deletes or replaces a single value.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_SearchFilterField : IEDM_Object
{

[System.Runtime.InteropServices.DispId(4621)]
string GetName();
[System.Runtime.InteropServices.DispId(4622)]
void SetName(string argValue);
[System.Runtime.InteropServices.DispId(4623)]
int GetValueCount();
[System.Runtime.InteropServices.DispId(4624)]
string GetValue(int argIndex);
[System.Runtime.InteropServices.DispId(4625)]
void AddValue(string argValue);
[System.Runtime.InteropServices.DispId(4626)]
void ClearValues();
}



#endregion


#region Interface: IEDM_SearchItem

/// <summary>
/// Search hit built on IEDM_Record metadata, with three parameter sets: plain name and value pairs
/// at 1348 to 1353 and 3229 to 3230, typed parameters keyed by name and type with an extra double
/// at 3951 to 3959, and dynamic parameters of the same typed shape at 5198 to 5206. Each set has
/// its own count, index getters, lookup by name, add and existence check.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_SearchItem : IEDM_Record, IEDM_Object
{

/// <summary>
/// Object class is an int set and read through hidden members; its values are not named here.
/// </summary>
[System.Runtime.InteropServices.DispId(1346)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
void SetObjectClass(int argValue);
[System.Runtime.InteropServices.DispId(1347)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
int Internal_GetObjectClass();
[System.Runtime.InteropServices.DispId(1348)]
int GetParameterCount();
[System.Runtime.InteropServices.DispId(1349)]
string GetParameterName(int argIndex);
[System.Runtime.InteropServices.DispId(1350)]
string GetParameterValue(int argIndex);
/// <summary>
/// GetParameter and ParameterByName both take just a name and return a string, under DispIds 1351
/// and 3230; this interface does not state how they differ.
/// </summary>
[System.Runtime.InteropServices.DispId(1351)]
string GetParameter(string argName);
[System.Runtime.InteropServices.DispId(1352)]
void ClearParameters();
[System.Runtime.InteropServices.DispId(1353)]
void AddParameter(string argName, string argValue);
[System.Runtime.InteropServices.DispId(3229)]
bool ParameterExists(string argName);
[System.Runtime.InteropServices.DispId(3230)]
string ParameterByName(string argName);
[System.Runtime.InteropServices.DispId(3951)]
int GetTypedParameterCount();
[System.Runtime.InteropServices.DispId(3952)]
string GetTypedParameterName(int argIndex);
[System.Runtime.InteropServices.DispId(3953)]
string GetTypedParameterValue(int argIndex);
[System.Runtime.InteropServices.DispId(3954)]
string GetTypedParameterType(int argIndex);
[System.Runtime.InteropServices.DispId(3955)]
double GetTypedParameterRealValue(int argIndex);
/// <summary>
/// Typed lookups need both name and type, the same pair passed to AddTypedParameter, and the real
/// value is a separate double next to the string form.
/// </summary>
[System.Runtime.InteropServices.DispId(3956)]
string GetTypedParameterValueByName(string argName, string argType);
[System.Runtime.InteropServices.DispId(3957)]
double GetTypedParameterRealValueByName(string argName, string argType);
[System.Runtime.InteropServices.DispId(3958)]
void AddTypedParameter(string argName, string argType, string argValue, double argRealValue);
[System.Runtime.InteropServices.DispId(3959)]
bool TypedParameterExists(string argName, string argType);
[System.Runtime.InteropServices.DispId(4882)]
bool GetIsSystemParameter(int argIndex);
/// <summary>
/// Dynamic parameters repeat the typed members one for one, and each DispId is its typed
/// counterpart plus 1247; for example GetTypedParameterCount 3951 plus 1247 gives
/// GetDynamicParameterCount 5198, and TypedParameterExists 3959 gives DynamicParameterExists 5206.
/// </summary>
[System.Runtime.InteropServices.DispId(5198)]
int GetDynamicParameterCount();
[System.Runtime.InteropServices.DispId(5199)]
string GetDynamicParameterName(int argIndex);
[System.Runtime.InteropServices.DispId(5200)]
string GetDynamicParameterValue(int argIndex);
[System.Runtime.InteropServices.DispId(5201)]
string GetDynamicParameterType(int argIndex);
[System.Runtime.InteropServices.DispId(5202)]
double GetDynamicParameterRealValue(int argIndex);
[System.Runtime.InteropServices.DispId(5203)]
string GetDynamicParameterValueByName(string argName, string argType);
[System.Runtime.InteropServices.DispId(5204)]
double GetDynamicParameterRealValueByName(string argName, string argType);
/// <summary>
/// Like AddTypedParameter, this takes name, type, string value and double in that order, so code
/// for one set can be mirrored for the other by swapping method names.
/// </summary>
[System.Runtime.InteropServices.DispId(5205)]
void AddDynamicParameter(string argName, string argType, string argValue, double argRealValue);
[System.Runtime.InteropServices.DispId(5206)]
bool DynamicParameterExists(string argName, string argType);
}



#endregion

#endregion
