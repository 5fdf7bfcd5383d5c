/*
 * Declares late-bound COM dispatch interfaces for records, folders, items, links and
 * access-control entries, plus result wrappers that return collections of them. Each call goes
 * through IDispatch using the DispId number on the member, so those numbers, not member names or
 * declaration order, must match the server. Records mostly refer to each other by GUID strings,
 * such as an item's folder GUID or a link's parent and child item GUIDs, rather than by object
 * references. Members hidden from the editor pass records and lists as plain object values that
 * callers must convert themselves.
 */
namespace DXP
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Result wrapper for access-control entries. The entries go in and come out as one untyped
    /// object through a hidden getter and setter pair, DispIds 1906 and 1907.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_ACLEntriesResult : IEDM_AsyncSimpleResult, IEDM_AsyncResult
    {
        [DispId(1906)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetACLEntries();
        [DispId(1907)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetACLEntries(object argValue);
    }

    /// <summary>
    /// One access-control entry holds the GUID of the object it applies to, who it applies to (user
    /// scope mode, user scope, user name, organization, group name), an integer permission value,
    /// an allowed flag and a message. Each value has a setter (DispIds 1405 to 1413) and a getter
    /// (1414 to 1422) in the same order, so each pair sits nine apart; for example, SetUserName
    /// 1408 pairs with GetUserName 1417.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_ACLEntry : IEDM_Object
    {
        [DispId(1405)]
        void SetObjectGUID(string argValue);
        /// <summary>
        /// The scope mode is a raw int, and both its setter and its getter are hidden from the
        /// editor, unlike the string scope next to it.
        /// </summary>
        [DispId(1406)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetUserScopeMode(int argValue);
        [DispId(1407)]
        void SetUserScope(string argValue);
        [DispId(1408)]
        void SetUserName(string argValue);
        [DispId(1409)]
        void SetOrganization(string argValue);
        [DispId(1410)]
        void SetGroupName(string argValue);
        [DispId(1411)]
        void SetAllowPermissions(int argValue);
        [DispId(1412)]
        void SetAllowed(bool argValue);
        [DispId(1413)]
        void SetMessage(string argValue);
        [DispId(1414)]
        string GetObjectGUID();
        [DispId(1415)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetUserScopeMode();
        [DispId(1416)]
        string GetUserScope();
        [DispId(1417)]
        string GetUserName();
        [DispId(1418)]
        string GetOrganization();
        [DispId(1419)]
        string GetGroupName();
        [DispId(1420)]
        int GetAllowPermissions();
        [DispId(1421)]
        bool GetAllowed();
        [DispId(1422)]
        string GetMessage();
    }

    /// <summary>
    /// Points at a record in a source vault by vault GUID, record GUID and an integer object type.
    /// The DispIds do not follow declaration order: getters 6435 and 6439 come first, then setters
    /// 6438 and 6434. That is harmless for a dispatch interface, because each call is looked up by
    /// number, but moving a number to another member would redirect calls.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_AcquisitionPointer : IEDM_Record, IEDM_Object
    {
        [DispId(6435)]
        string GetSourceVaultGUID();
        [DispId(6439)]
        string GetSourceGUID();
        [DispId(6438)]
        void SetSourceVaultGUID(string argValue);
        [DispId(6434)]
        void SetSourceGUID(string argValue);
        [DispId(6441)]
        int GetObjectType();
        [DispId(6440)]
        void SetObjectType(int argValue);
    }

    /// <summary>
    /// A parameterized record whose revision, symbols, footprints and simulations are each
    /// exchanged as a single untyped object through hidden getters and setters. The simulation pair
    /// uses 3141 and 3142, outside the 2917 to 2922 block used by the other three.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_Component : IEDM_ParameterizedRecord, IEDM_Record, IEDM_Object
    {
        [DispId(2917)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRevision();
        [DispId(2918)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSymbols();
        [DispId(2919)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFootprints();
        [DispId(2920)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetRevision(object argValue);
        [DispId(2921)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetSymbols(object argValue);
        [DispId(2922)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetFootprints(object argValue);
        [DispId(3141)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSimulations();
        [DispId(3142)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetSimulations(object argValue);
    }

    /// <summary>
    /// Result holding components. Besides the whole list (2923 and 2924), it offers the first
    /// component and a lookup by GUID string, all returned as object.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_ComponentsResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        [DispId(2923)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetComponents();
        [DispId(2924)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetComponents(object argValue);
        [DispId(2925)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstComponent();
        [DispId(2926)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetComponentByGUID(string argGUID);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_ContentType : IEDM_Record, IEDM_Object
    {
        [DispId(1616)]
        void SetDescription(string argValue);
        [DispId(1617)]
        string GetDescription();
    }

    /// <summary>
    /// Links an object to a content type only through two GUID strings, each with one setter and
    /// one getter.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_ContentTypeLink : IEDM_Record, IEDM_Object
    {
        [DispId(3100)]
        void SetObjectGUID(string argValue);
        [DispId(3101)]
        string GetObjectGUID();
        [DispId(3102)]
        void SetContentTypeGUID(string argValue);
        [DispId(3103)]
        string GetContentTypeGUID();
    }

    /// <summary>
    /// Same layout as the component result, for content types: first entry, lookup by GUID, and the
    /// whole list through a hidden getter and setter. The list accessors use DispIds 1884 and 1885,
    /// separate from the 1685 and 1686 lookups.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_ContentTypesResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        [DispId(1685)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstContentType();
        [DispId(1686)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetContentTypeByGUID(string argGUID);
        [DispId(1884)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetContentTypes();
        [DispId(1885)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetContentTypes(object argValue);
    }

    /// <summary>
    /// A file record tied to its owner and its containing data folder by GUID strings, with a hash
    /// string and a location string. The location pair uses the later DispIds 2319 and 2320.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_DataFile : IEDM_Record, IEDM_Object
    {
        [DispId(1592)]
        void SetOwnerGUID(string argValue);
        [DispId(1593)]
        void SetDataFolderGUID(string argValue);
        [DispId(1594)]
        string GetOwnerGUID();
        [DispId(1595)]
        string GetDataFolderGUID();
        [DispId(1596)]
        void SetHash(string argValue);
        [DispId(1597)]
        string GetHash();
        [DispId(2319)]
        void SetLocation(string argValue);
        [DispId(2320)]
        string GetLocation();
    }

    /// <summary>
    /// A data folder holds two indexed child lists, files and subfolders. Each list has a count, a
    /// hidden indexed getter and setter, an indexed delete, a hidden add that takes a record as
    /// object, and a clear. Use the matching count call, GetFileCount or GetFolderCount, to bound
    /// the indexes for its own list. The parent folder is also stored as a GUID, so the tree can be
    /// followed upward by GUID as well as downward by index.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_DataFolder : IEDM_Record, IEDM_Object
    {
        [DispId(1598)]
        void SetOwnerGUID(string argValue);
        [DispId(1599)]
        void SetParentDataFolderGUID(string argValue);
        [DispId(1600)]
        string GetOwnerGUID();
        [DispId(1601)]
        string GetParentDataFolderGUID();
        [DispId(1602)]
        int GetFileCount();
        [DispId(1603)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFile(int argIndex);
        [DispId(1604)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetFile(int argIndex, object argRecord);
        [DispId(1605)]
        void DeleteFile(int argIndex);
        [DispId(1606)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddFile(object argRecord);
        [DispId(1607)]
        void ClearFiles();
        [DispId(1608)]
        int GetFolderCount();
        [DispId(1609)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFolder(int argIndex);
        [DispId(1610)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetFolder(int argIndex, object argRecord);
        [DispId(1611)]
        void DeleteFolder(int argIndex);
        [DispId(1612)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddFolder(object argRecord);
        [DispId(1613)]
        void ClearFolders();
    }

    /// <summary>
    /// A plain list of file type and source directory pairs addressed by index; unlike the record
    /// types here, it has no base interface. Add takes both values together, but reading them back
    /// takes two indexed calls, and the one for the integer file type is hidden.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_DataFoldersList
    {
        [DispId(1626)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Add(int argFileType, string argSourceDirectory);
        [DispId(1627)]
        int GetCount();
        [DispId(1628)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetFileType(int argi);
        [DispId(1629)]
        string GetSourceDirectory(int argi);
        [DispId(1630)]
        void Delete(int argi);
        [DispId(1631)]
        void Clear();
    }

    /// <summary>
    /// Result for data folders, using the same layout as the other result wrappers: first entry,
    /// lookup by GUID, and whole list.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_DataFoldersResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        [DispId(1689)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstDataFolder();
        [DispId(1690)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDataFolderByGUID(string argGUID);
        [DispId(1888)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDataFolders();
        [DispId(1889)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetDataFolders(object argValue);
    }

    /// <summary>
    /// A shareable folder record that forms a tree: it stores its parent folder GUID and also holds
    /// subfolders by index. It holds folder parameters reachable by index or by GUID. Parameters
    /// are added as an object but removed by GUID string, while subfolders are removed by index.
    /// FindFolder looks up by GUID and returns an object, and FilterFolderTree takes the content
    /// types as one string.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_Folder : IEDM_ShareableRecord, IEDM_Record, IEDM_Object
    {
        [DispId(1435)]
        void SetDescription(string argValue);
        [DispId(1436)]
        void SetSharedName(string argValue);
        [DispId(1437)]
        void SetIsShared(bool argValue);
        [DispId(1438)]
        void SetFolderTypeGUID(string argValue);
        [DispId(1439)]
        void SetParentFolderGUID(string argValue);
        [DispId(1440)]
        void SetNamingScheme(string argValue);
        [DispId(1441)]
        void SetSharingControl(int argValue);
        [DispId(1442)]
        string GetDescription();
        [DispId(1443)]
        string GetSharedName();
        [DispId(1444)]
        bool GetIsShared();
        [DispId(1445)]
        string GetFolderTypeGUID();
        [DispId(1446)]
        string GetParentFolderGUID();
        [DispId(1447)]
        string GetNamingScheme();
        [DispId(1448)]
        int GetSharingControl();
        [DispId(1449)]
        int GetParameterCount();
        [DispId(1450)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParameter(int argi);
        [DispId(1451)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParameterByGUID(string argGUID);
        [DispId(1452)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddFolderParameter(object argParameter);
        [DispId(1453)]
        void RemoveFolderParameter(string argGUID);
        [DispId(1454)]
        void RemoveAllParameters();
        [DispId(1455)]
        int GetSubFolderCount();
        [DispId(1456)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSubFolder(int argIndex);
        [DispId(1457)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetSubFolder(int argIndex, object argRecord);
        [DispId(1458)]
        void DeleteSubFolder(int argIndex);
        [DispId(1459)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddSubFolder(object argRecord);
        [DispId(1460)]
        void ClearSubFolders();
        [DispId(1461)]
        void FilterFolderTree(string argContentTypes);
        [DispId(1462)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindFolder(string argGUID);
        /// <summary>
        /// Attributes and weight are plain integers. Their DispIds (2915 to 4794) and the active
        /// flag's 5699 and 5700 sit well outside the 1435 to 1462 block, and any new member needs a
        /// number unused within this interface.
        /// </summary>
        [DispId(2915)]
        void SetAttributes(int argValue);
        [DispId(2916)]
        int GetAttributes();
        [DispId(4793)]
        void SetWeight(int argValue);
        [DispId(4794)]
        int GetWeight();
        [DispId(5699)]
        bool GetIsActive();
        [DispId(5700)]
        void SetIsActive(bool argValue);
    }

    /// <summary>
    /// Refers back to its folder by GUID string and holds a default value string.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_FolderParameter : IEDM_Record, IEDM_Object
    {
        [DispId(1431)]
        void SetFolderGUID(string argValue);
        [DispId(1432)]
        void SetDefaultValue(string argValue);
        [DispId(1433)]
        string GetFolderGUID();
        [DispId(1434)]
        string GetDefaultValue();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_FolderType : IEDM_Record, IEDM_Object
    {
        [DispId(1632)]
        void SetDescription(string argValue);
        [DispId(1633)]
        string GetDescription();
    }

    /// <summary>
    /// Result for folder types, with the same first, by-GUID and whole-list layout.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_FolderTypesResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        [DispId(1687)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstFolderType();
        [DispId(1688)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFolderTypeByGUID(string argGUID);
        [DispId(1886)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFolderTypes();
        [DispId(1887)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetFolderTypes(object argValue);
    }

    /// <summary>
    /// Result for folders, with the same first, by-GUID and whole-list layout.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_FoldersResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        [DispId(1675)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstFolder();
        [DispId(1676)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFolderByGUID(string argGUID);
        [DispId(1874)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFolders();
        [DispId(1875)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetFolders(object argValue);
    }

    /// <summary>
    /// Result carrying a list of GUIDs as one untyped object through a hidden getter and setter.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_GUIDsResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        [DispId(3120)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetGUIDs();
        [DispId(3121)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetGUIDs(object argValue);
    }

    /// <summary>
    /// A shareable item record that refers to its folder, life-cycle definition, revision naming
    /// scheme and content type by GUID strings. Its parameters can be reached by name or by index,
    /// and IndexOfParameter turns a name into the index the indexed calls take. Each parameter has
    /// a name, a string value, a type string, a double value and a system flag.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_Item : IEDM_ShareableRecord, IEDM_Record, IEDM_Object
    {
        [DispId(1505)]
        void SetDescription(string argValue);
        [DispId(1506)]
        void SetFolderGUID(string argValue);
        [DispId(1507)]
        void SetLifeCycleDefinitionGUID(string argValue);
        [DispId(1508)]
        void SetRevisionNamingSchemeGUID(string argValue);
        [DispId(1509)]
        void SetContentTypeGUID(string argValue);
        [DispId(1510)]
        void SetSharingControl(int argValue);
        [DispId(1511)]
        string GetDescription();
        [DispId(1512)]
        string GetFolderGUID();
        [DispId(1513)]
        string GetLifeCycleDefinitionGUID();
        [DispId(1514)]
        string GetRevisionNamingSchemeGUID();
        [DispId(1515)]
        string GetContentTypeGUID();
        [DispId(1516)]
        int GetSharingControl();
        /// <summary>
        /// SetParameter writes only a name and a value. The type and the double are written only
        /// through SetParameterWithRealValue or the indexed SetParameterType and
        /// SetParameterRealValue.
        /// </summary>
        [DispId(5163)]
        void SetParameter(string argName, string argValue);
        [DispId(5164)]
        void SetParameterWithRealValue(string argName, string argValue, string argType, double argRealValue);
        [DispId(5165)]
        void SetParameterName(int argIndex, string argName);
        [DispId(5166)]
        void SetParameterValue(int argIndex, string argValue);
        [DispId(5167)]
        void SetParameterType(int argIndex, string argType);
        [DispId(5168)]
        void SetParameterRealValue(int argIndex, double argRealValue);
        [DispId(5169)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddParameter(object argParameter);
        [DispId(5170)]
        void DeleteParameter(int argIndex);
        [DispId(5171)]
        void ClearParameters();
        /// <summary>
        /// The target record for CopyParametersTo is passed as an untyped object.
        /// </summary>
        [DispId(5172)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void CopyParametersTo(object argRecord);
        [DispId(5173)]
        string GetParameterByName(string argName);
        [DispId(5174)]
        double GetParameterRealValueByName(string argName);
        [DispId(5175)]
        string GetParameterTypeByName(string argName);
        [DispId(5176)]
        int IndexOfParameter(string argName);
        [DispId(5177)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParameterByGUID(string argGUID);
        [DispId(5178)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParameter(int argIndex);
        [DispId(5179)]
        string GetParameterName(int argIndex);
        [DispId(5180)]
        string GetParameterValue(int argIndex);
        [DispId(5181)]
        double GetParameterRealValue(int argIndex);
        [DispId(5182)]
        string GetParameterType(int argIndex);
        [DispId(5183)]
        int GetParameterCount();
        [DispId(5184)]
        void SetIsSystemParameter(int argIndex, bool argValue);
        [DispId(5185)]
        bool GetIsSystemParameter(int argIndex);
        /// <summary>
        /// Revisions come back as one hidden object; the active flag uses the pair 5695 and 5696.
        /// </summary>
        [DispId(4504)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRevisions();
        [DispId(5695)]
        bool GetIsActive();
        [DispId(5696)]
        void SetIsActive(bool argValue);
    }

    /// <summary>
    /// A parameterized link from a parent item to a child item, where each end is named by an item
    /// GUID plus a vault GUID, so the two ends can name different vaults. The link type GUID uses
    /// the later pair 4274 and 4275.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_ItemLink : IEDM_ParameterizedRecord, IEDM_Record, IEDM_Object
    {
        [DispId(1618)]
        void SetChildItemGUID(string argValue);
        [DispId(1619)]
        void SetChildVaultGUID(string argValue);
        [DispId(1620)]
        void SetParentItemGUID(string argValue);
        [DispId(1621)]
        void SetParentVaultGUID(string argValue);
        [DispId(1622)]
        string GetChildItemGUID();
        [DispId(1623)]
        string GetChildVaultGUID();
        [DispId(1624)]
        string GetParentItemGUID();
        [DispId(1625)]
        string GetParentVaultGUID();
        [DispId(4274)]
        void SetLinkTypeGUID(string argValue);
        [DispId(4275)]
        string GetLinkTypeGUID();
    }

    /// <summary>
    /// Result for item links, with the same first, by-GUID and whole-list layout.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IULB_ItemLinksResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        [DispId(1701)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstItemLink();
        [DispId(1702)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemLinkByGUID(string argGUID);
        [DispId(1900)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemLinks();
        [DispId(1901)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetItemLinks(object argValue);
    }
}
