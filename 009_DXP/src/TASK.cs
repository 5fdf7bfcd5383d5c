/*
 * Declares COM automation interfaces that C# code uses to call into host objects through late
 * binding. Every interface pairs the well-known IDispatch IID with InterfaceIsIDispatch, so the
 * runtime turns each call into IDispatch::Invoke with the member's DispId and positional
 * arguments, not into a vtable call. Host objects arrive as plain COM objects and are cast to one
 * of these interfaces. Members that return object, most of them prefixed Internal_, hand back
 * further dispatch objects that the caller must cast to another interface before use.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// This Guid is the standard IDispatch IID, and every interface here repeats it. A cast to any of
/// these interfaces therefore succeeds on any automation object. A mismatch only surfaces when
/// Invoke cannot find a DispId and the call throws a COMException.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IHTMLViewExternalForm
{
    /// <summary>
    /// Only the DispId ties a member to the server. The C# name and the member order can change
    /// freely, but changing a DispId value points the call at a different member or at none.
    /// </summary>
    [DispId(0x2a8)]
    bool GetCtrlClickInNewWindow();
    [DispId(0x2a9)]
    void SetCtrlClickInNewWindow(bool argValue);
    [DispId(0x2aa)]
    void NavigateTo(string argURL);
    [DispId(0x31c)]
    bool GetAlwaysInNewWindow();
    [DispId(0x31d)]
    void SetAlwaysInNewWindow(bool argValue);
}

/// <summary>
/// The list is untyped: Get, First, Last and Put move items as object, and IndexOf, Add and Remove
/// return int. Callers cast each item they read to the interface they expect.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IInterfaceList
{
    /// <summary>
    /// Index-based members here take a plain int, and Invoke passes it on without any range check
    /// on the managed side.
    /// </summary>
    [DispId(0x741)]
    object Get(int argIndex);
    [DispId(0x742)]
    int GetCapacity();
    [DispId(0x743)]
    int GetCount();
    [DispId(0x744)]
    void Put(int argIndex, object argItem);
    [DispId(0x745)]
    void SetCapacity(int argNewCapacity);
    [DispId(0x746)]
    void SetCount(int argNewCount);
    [DispId(0x747)]
    void Clear();
    [DispId(0x748)]
    void Delete(int argIndex);
    [DispId(0x749)]
    void Exchange(int argIndex1, int argIndex2);
    [DispId(0x74a)]
    object First();
    [DispId(0x74b)]
    int IndexOf(object argItem);
    [DispId(0x74c)]
    int Add(object argItem);
    [DispId(0x74d)]
    void Insert(int argIndex, object argItem);
    [DispId(0x74e)]
    object Last();
    [DispId(0x74f)]
    int Remove(object argItem);
    /// <summary>
    /// Lock and Unlock are separate dispatch calls. A caller that pairs them should put Unlock in a
    /// finally block so that an exception between the two calls does not skip it.
    /// </summary>
    [DispId(0x750)]
    void Lock();
    [DispId(0x751)]
    void Unlock();
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ILicenseExpirationInfo
{
    /// <summary>
    /// Both getters are parameterless, so each value costs one Invoke round trip per call.
    /// </summary>
    [DispId(0xb5a)]
    int GetDaysLeft();
    [DispId(0xb5b)]
    string GetRightName();
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ILicenseManager
{
    [DispId(0x121)]
    void UseLicense(string argLicenseFileName);
    /// <summary>
    /// 290 is decimal for 0x122, which fills the gap in the 0x121–0x129 run. Literals in this file
    /// mix decimal and hex, and only the numeric value matters.
    /// </summary>
    [DispId(290)]
    void ReleaseLicense(string argLicenseFileName);
    [DispId(0x123)]
    void ChangeToNetwork(string argServerName);
    [DispId(0x124)]
    void ChangeToStandalone();
    [DispId(0x125)]
    void UseLicenseByName(string argLicenseName);
    [DispId(0x126)]
    void ReturnLeasedLicensesOnLogout();
    /// <summary>
    /// Both strings come back through out parameters, which dispatch marshals as by-reference
    /// VARIANTs. The method itself returns nothing.
    /// </summary>
    [DispId(0x127)]
    void GetCurrentLicenseInfo(out string argLicenseIds, out string argLicenseNames);
    [DispId(0x128)]
    double SubscriptionExpiryDate();
    [DispId(0x129)]
    bool IsSubscriptionCurrent();
}

/// <summary>
/// Members take a file name plus either an int version or a string label. The bool results come
/// straight from the server.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ILocalHistoryManager
{
    [DispId(0x194)]
    int GetStartPurgingAfter();
    [DispId(0x195)]
    string GetGlobalRepositoryPath();
    [DispId(0x196)]
    void SetStartPurgingAfter(int argValue);
    [DispId(0x197)]
    void SetGlobalRepositoryPath(string argValue);
    [DispId(0x198)]
    string GetGlobalRepositoryPathNotExpanded();
    [DispId(0x199)]
    int Add(string argFileName, string argLabel);
    /// <summary>
    /// 410 is 0x19a, continuing the run from 0x199 to 0x1a7.
    /// </summary>
    [DispId(410)]
    bool RevertToVer(string argFileName, int argVersion);
    [DispId(0x19b)]
    bool RevertToLabel(string argFileName, string argLabel);
    [DispId(0x19c)]
    bool Delete(string argFileName, int argVersion, bool argDelLabel);
    [DispId(0x19d)]
    bool ApplyLabel(string argFileName, int argVersion, string argLabel);
    [DispId(0x19e)]
    void Purge(string argFileName);
    [DispId(0x19f)]
    bool CopyVersion(string argFileName, int argVersion, string argDestName);
    [DispId(0x1a0)]
    bool CopyLabel(string argFileName, string argLabel, string argDestName);
    /// <summary>
    /// EditorBrowsable(Never) only hides the member from IntelliSense. It stays callable and
    /// returns an untyped object.
    /// </summary>
    [DispId(0x1a1), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetHistory(string argFileName);
    /// <summary>
    /// The three ref arguments must be assigned before the call, as C# requires for ref. Whatever
    /// the server writes into them replaces the caller's values.
    /// </summary>
    [DispId(0x1a2)]
    bool GetInfo(string argHistoryFileName, ref string argFileName, ref string argLabel, ref int argVersion);
    [DispId(0x1a3)]
    void EnableLocalHistory();
    /// <summary>
    /// 420 is 0x1a4, between DisableLocalHistory's neighbours 0x1a3 and 0x1a5.
    /// </summary>
    [DispId(420)]
    void DisableLocalHistory();
    [DispId(0x1a5)]
    string GetHistoryPathForFile(string argFileName);
    [DispId(0x1a6)]
    bool GetAddAutoSaves();
    [DispId(0x1a7)]
    void SetAddAutoSaves(bool argValue);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMenuItemAdapter
{
    [DispId(0x9c1)]
    string GetCaption();
    [DispId(0x9c2)]
    void Launch();
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMessage
{
    /// <summary>
    /// The message number comes back as uint, while the parameter and result getters return int.
    /// </summary>
    [DispId(0x2be)]
    uint GetMsg();
    [DispId(0x2c0)]
    int GetWParam();
    [DispId(0x2c2)]
    int GetLParam();
    [DispId(0x2c4)]
    int GetResult();
    /// <summary>
    /// 710 is 0x2c6. The even DispIds from 0x2be to 0x2d0 cover this whole interface. Each Lo/Hi
    /// getter returns ushort, so it carries at most 16 bits.
    /// </summary>
    [DispId(710)]
    ushort GetWParamLo();
    [DispId(0x2c8)]
    ushort GetWParamHi();
    [DispId(0x2ca)]
    ushort GetLParamLo();
    [DispId(0x2cc)]
    ushort GetLParamHi();
    [DispId(0x2ce)]
    ushort GetResultLo();
    [DispId(0x2d0)]
    ushort GetResultHi();
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface INavigateAttributes
{
    [DispId(0x261)]
    string GetAddress();
    /// <summary>
    /// 610 is 0x262, sitting between GetAddress at 0x261 and IsSameAddress at 0x263.
    /// </summary>
    [DispId(610)]
    string GetCaption();
    [DispId(0x263)]
    bool IsSameAddress(string argnAddress);
    [DispId(0x2bd)]
    bool SupportsProtocol(string argProtocol);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface INavigationDocument
{
    [DispId(0x2ac), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDocumentScene();
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface INavigationProvider
{
    /// <summary>
    /// Both views come back through out parameters. The bool result and the views are whatever the
    /// server writes, and C# treats the out arguments as assigned after the call returns.
    /// </summary>
    [DispId(0x43), EditorBrowsable(EditorBrowsableState.Never)]
    bool NavigateTo(string argProtocol, string argTarget, string argParameters, object argSourceView, out IExternalForm argTargetView, out IExternalForm argTargetHeaderView);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface INavigationSystem
{
    /// <summary>
    /// The returned uint has the same type as UnregisterNavigationProtocol's argHandle, so a caller
    /// keeps it in order to pass it back there together with the protocol name.
    /// </summary>
    [DispId(0x101), EditorBrowsable(EditorBrowsableState.Never)]
    uint RegisterNavigationProvider(string argProtocolName, object argNavigationProvider);
    [DispId(0x102)]
    void UnregisterNavigationProtocol(string argProtocol, uint argHandle);
    /// <summary>
    /// The protocol, target and parameters arrive as ref strings. They must hold values before the
    /// call and are overwritten with what the server returns.
    /// </summary>
    [DispId(0x103)]
    void ParseDestinationString(string argDestination, ref string argProtocol, ref string argTarget, ref string argParameters);
    /// <summary>
    /// 260 is 0x104. argDestination is passed by ref, so after the call the caller's string may no
    /// longer be the one it passed in.
    /// </summary>
    [DispId(260), EditorBrowsable(EditorBrowsableState.Never)]
    bool NavigateTo(object argCurrentView, ref string argDestination, out IExternalForm argTargetView);
    /// <summary>
    /// The target is both the input and the output through the same ref string. ValidatedTarget
    /// instead returns its result as a new string.
    /// </summary>
    [DispId(0x105)]
    void ExpandTargets(ref string argTarget);
    [DispId(0x106)]
    string ValidatedTarget(string argTarget);
    [DispId(0x107)]
    void DisableHistory();
    [DispId(0x108)]
    void EnableHistory();
    [DispId(0x109)]
    bool IsHistoryEnabled();
    [DispId(0x2b6), EditorBrowsable(EditorBrowsableState.Never)]
    bool NavigateToScene(object argCurrentView, ref string argDestination, out IExternalForm argTargetView, out IExternalForm argTargetHeaderView);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface INavigator
{
    [DispId(0x256)]
    bool NavigateTo(string argnAddress);
}

/// <summary>
/// The interface extends IExternalForm, so an INavigatorView reference can be used wherever that
/// type is expected, in addition to the three members declared here.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface INavigatorView : IExternalForm
{
    [DispId(0x266)]
    string GetAddress();
    [DispId(0x267)]
    void Refresh();
    [DispId(0x268)]
    void Stop();
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface INotification
{
    [DispId(0x2d3)]
    string GetNotificationType();
    [DispId(0x2de)]
    object GetNotificationData();
    [DispId(0x73b)]
    int GetNotificationCode();
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface INotificationHandler
{
    /// <summary>
    /// The notification arrives as object and is cast by the implementer. The other members of this
    /// file that take an argNotification also type it as object.
    /// </summary>
    [DispId(0x10a), EditorBrowsable(EditorBrowsableState.Never)]
    void HandleNotification(object argNotification);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface INotificationTransmiter
{
    /// <summary>
    /// All three members are hidden from IntelliSense and take object arguments, so nothing in the
    /// signatures checks what is passed.
    /// </summary>
    [DispId(0xda1), EditorBrowsable(EditorBrowsableState.Never)]
    void TransmitToManager(object argNotification);
    [DispId(0xda2), EditorBrowsable(EditorBrowsableState.Never)]
    void TransmitToSubscribers(object argNotification);
    [DispId(0xda3), EditorBrowsable(EditorBrowsableState.Never)]
    void SetNotificationManager(object argNotificationManager);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IOptionsFormDataManager
{
    /// <summary>
    /// argSettingsFiles is untyped. The load method adds a path string as its second positional
    /// argument.
    /// </summary>
    [DispId(0x298), EditorBrowsable(EditorBrowsableState.Never)]
    void SaveSettingsToFiles(object argSettingsFiles);
    [DispId(0x299), EditorBrowsable(EditorBrowsableState.Never)]
    void LoadSettingsFromFiles(object argSettingsFiles, string argDocumentsInstallPath);
    [DispId(0x29a)]
    void LoadSettingsFromPreviousVersion(int argPreviousVersionIndex);
    [DispId(0x29b)]
    void LoadSettingsFromPreR10DXPPrefs(string argRegistryPath, string argExtractedPath);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IOptionsManager
{
    /// <summary>
    /// The reader and writer getters return untyped dispatch objects that must be cast before use.
    /// Only the reader and OptionsExist take the old-settings path as a second argument.
    /// </summary>
    [DispId(0x11d), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetOptionsReader(string argServerName, string argOldSettingsPath);
    [DispId(0x11e), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetOptionsWriter(string argServerName);
    [DispId(0x11f)]
    bool OptionsExist(string argServerName, string argOldSettingsPath);
    [DispId(0x120), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetOptionsWriter_ForIniFile(string argFullPath);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IOptionsPage
{
    [DispId(0x29c)]
    bool GetModified();
    [DispId(0x29d)]
    void SetModified(bool argValue);
    [DispId(0x29e)]
    void GetStateControls();
    [DispId(0x29f)]
    void SetStateControls();
    [DispId(0x2a0)]
    int GetNotificationCode();
    [DispId(0x2a1)]
    void SetDefaultState();
    [DispId(0x2a2)]
    void PostEditControls();
    [DispId(0x2a3), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_OptionsFormDataManager();
    [DispId(0x2a4)]
    bool TryApplyFormOptions();
    [DispId(0x8bf)]
    void SetReadOnly(bool argReadOnly);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IOptionsReader
{
    /// <summary>
    /// Each Read method takes a section, a value name and a default of the same type as its result.
    /// Dispatch passes them positionally in exactly that order.
    /// </summary>
    [DispId(0x111)]
    bool ReadBoolean(string argSectionName, string argValueName, bool argDefaultValue);
    [DispId(0x112)]
    double ReadDouble(string argSectionName, string argValueName, double argDefaultValue);
    [DispId(0x113)]
    int ReadInteger(string argSectionName, string argValueName, int argDefaultValue);
    [DispId(0x114)]
    string ReadString(string argSectionName, string argValueName, string argDefaultValue);
    [DispId(0x115)]
    string ReadSection(string argSectionName);
    [DispId(0x116)]
    bool SectionExists(string argSectionName);
    [DispId(0x117)]
    bool ValueExists(string argSectionName, string argValueName);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IOptionsStorage
{
    [DispId(0x17a)]
    void AddExternalParameter(string argSection, string argName, string argValue);
    [DispId(0x17b)]
    void ClearExternalParameters(string argSection);
    /// <summary>
    /// 380 is 0x17c, completing the run from 0x17a to 0x183.
    /// </summary>
    [DispId(380)]
    string GetExternalParameterValue(string argSection, string argName, string argDefaultValue);
    [DispId(0x17d)]
    void DeleteExternalParameter(string argSection, string argName);
    [DispId(0x17e)]
    string GetSectionText(string argSection);
    [DispId(0x17f)]
    bool SectionExists(string argSection);
    [DispId(0x180)]
    string GetFileName();
    /// <summary>
    /// BeginUpdate and EndUpdate are separate calls. Putting EndUpdate in a finally block keeps an
    /// exception from skipping it.
    /// </summary>
    [DispId(0x181)]
    void BeginUpdate();
    [DispId(0x182)]
    void EndUpdate();
    [DispId(0x183)]
    void ModifyExternalParameter(string argSection, string argName, string argNewValue);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IOptionsWriter
{
    /// <summary>
    /// The writer methods return nothing, so no success flag comes back; a failure can only surface
    /// as an exception from Invoke.
    /// </summary>
    [DispId(0x118)]
    void EraseSection(string argSectionName);
    [DispId(0x119)]
    void WriteBoolean(string argSectionName, string argValueName, bool argValue);
    [DispId(0x11a)]
    void WriteDouble(string argSectionName, string argValueName, double argValue);
    [DispId(0x11b)]
    void WriteInteger(string argSectionName, string argValueName, int argValue);
    [DispId(0x11c)]
    void WriteString(string argSectionName, string argValueName, string argValue);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IParametricView
{
    /// <summary>
    /// The signature matches IParametricViewRaw.InitFromParameters, but the DispId differs, so the
    /// two methods are distinct server members.
    /// </summary>
    [DispId(0x269)]
    void InitFromParameters(string argParameters);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IParametricViewRaw
{
    /// <summary>
    /// 0x8f4 rather than 0x269: a call through this interface reaches a different member from
    /// IParametricView's method of the same name.
    /// </summary>
    [DispId(0x8f4)]
    void InitFromParameters(string argParameters);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPluginsPlatformVersions
{
    /// <summary>
    /// Platforms are read by int index and versions by platform name, so a caller walks indexes
    /// below GetCount and uses each returned name as the key.
    /// </summary>
    [DispId(0x9c6)]
    string GetPlatform(int argIndex);
    [DispId(0x9c7)]
    string GetVersion(string argPlatformName);
    [DispId(0x9c8)]
    void SetVersion(string argPlatformName, string argValue);
    [DispId(0x9c9)]
    int GetCount();
    [DispId(0x9ca)]
    void Clear();
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPluginsRegistry
{
    /// <summary>
    /// GetCount pairs with Internal_GetItem's int index. The item comes back as object and is cast
    /// by the caller.
    /// </summary>
    [DispId(0x7e1)]
    int GetCount();
    [DispId(0x7e2), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItem(int argIndex);
    [DispId(0x7e3), EditorBrowsable(EditorBrowsableState.Never)]
    void AddItem(object argPluginRegistryItem);
    [DispId(0x7e4), EditorBrowsable(EditorBrowsableState.Never)]
    void RemoveItem(object argPluginRegistryItem);
    /// <summary>
    /// There are two lookup paths, one by GUID string and one by HRID string, and both return an
    /// untyped object.
    /// </summary>
    [DispId(0x7e5), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindItemByGUID(string argGUID);
    [DispId(0x7e7), EditorBrowsable(EditorBrowsableState.Never)]
    void UpdateItem(object argPluginRegistryItem);
    [DispId(0x7e8), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePluginsRegistryItem();
    [DispId(0x7e9)]
    void Reload();
    [DispId(0x7ea)]
    void Save();
    [DispId(0x8ce), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindItemByHRID(string argHRID);
    /// <summary>
    /// Lock and Unlock are separate calls here too, so the same pairing in a finally block applies.
    /// </summary>
    [DispId(0x8df)]
    void Lock();
    [DispId(0x8e0)]
    void Unlock();
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPluginsRegistryItem
{
    /// <summary>
    /// Most properties come as Get/Set method pairs under separate DispIds, not as C# properties. A
    /// value written through one DispId is read back through the other.
    /// </summary>
    [DispId(0x7d7)]
    string GetGUID();
    [DispId(0x7d9)]
    string GetPath();
    [DispId(0x7da), EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetStatus();
    [DispId(0x7dc)]
    void SetGUID(string argValue);
    [DispId(0x7de)]
    void SetPath(string argValue);
    [DispId(0x7df), EditorBrowsable(EditorBrowsableState.Never)]
    void SetStatus(int argValue);
    [DispId(0x887)]
    string GetVaultGUID();
    [DispId(0x889)]
    string GetReadMe();
    [DispId(0x88b)]
    string GetHelp();
    [DispId(0x88c)]
    string GetRequirements();
    [DispId(0x88e)]
    string GetShortDescription();
    [DispId(0x88f)]
    string GetLongDescription();
    [DispId(0x891)]
    void SetVaultGUID(string argValue);
    [DispId(0x893)]
    void SetReadMe(string argValue);
    [DispId(0x895)]
    void SetHelp(string argValue);
    [DispId(0x896)]
    void SetRequirements(string argValue);
    [DispId(0x898)]
    void SetShortDescription(string argValue);
    [DispId(0x899)]
    void SetLongDescription(string argValue);
    [DispId(0x8c0)]
    string GetHRID();
    [DispId(0x8c1)]
    string GetTitle();
    [DispId(0x8c2)]
    string GetSmallImage();
    [DispId(0x8c3)]
    string GetLargeImage();
    [DispId(0x8c4)]
    string GetVersion();
    [DispId(0x8c5)]
    string GetVersionGuid();
    /// <summary>
    /// Dates cross the boundary as double. This interface does no conversion to DateTime.
    /// </summary>
    [DispId(0x8c6)]
    double GetDateInstalled();
    [DispId(0x8c7)]
    void SetHRID(string argValue);
    [DispId(0x8c8)]
    void SetTitle(string argValue);
    [DispId(0x8c9)]
    void SetSmallImage(string argValue);
    [DispId(0x8ca)]
    void SetLargeImage(string argValue);
    [DispId(0x8cb)]
    void SetVersion(string argValue);
    [DispId(0x8cc)]
    void SetVersionGuid(string argValue);
    [DispId(0x8cd)]
    void SetDateInstalled(double argValue);
    [DispId(0x8d3)]
    string GetCreatedBy();
    [DispId(0x8d4)]
    string GetCategoryGuid();
    [DispId(0x8d5)]
    string GetCategoryName();
    [DispId(0x8d6)]
    double GetReleasedDate();
    [DispId(0x8d7)]
    string GetReleaseNotes();
    [DispId(0x8d8)]
    bool GetIsSystem();
    [DispId(0x8d9)]
    void SetCreatedBy(string argValue);
    [DispId(0x8da)]
    void SetCategoryGuid(string argValue);
    [DispId(0x8db)]
    void SetCategoryName(string argValue);
    [DispId(0x8dc)]
    void SetReleasedDate(double argValue);
    [DispId(0x8dd)]
    void SetReleaseNotes(string argValue);
    [DispId(0x8de)]
    void SetIsSystem(bool argValue);
    [DispId(0x9cb), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPlatformVersions();
    [DispId(0x9cf)]
    void Validate();
    /// <summary>
    /// argutoRunAction is a plain int and is passed through unchecked.
    /// </summary>
    [DispId(0x9e9), EditorBrowsable(EditorBrowsableState.Never)]
    void StartAutoRun(int argutoRunAction);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPoint
{
    /// <summary>
    /// The X and Y coordinates come back as int through two parameterless calls.
    /// </summary>
    [DispId(0x21)]
    int GetX();
    [DispId(0x23)]
    int GetY();
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPreviewImage
{
    /// <summary>
    /// The width and height go in as int, and the result comes back as uint.
    /// </summary>
    [DispId(0x13b)]
    uint InitializeFullsizeDrawing(int argMetaMMWidth, int argMetaMMHeight);
    [DispId(0x13c)]
    void _FinalizeFullsizeDrawing();
    [DispId(0x13d)]
    void BuildLargeImageFromFullsizePicture();
    [DispId(0x13e)]
    void BuildMediumImageFromFullsizePicture();
    [DispId(0x13f)]
    void BuildSmallImageFromFullsizePicture();
    /// <summary>
    /// 320 is 0x140, between 0x13f and 0x141.
    /// </summary>
    [DispId(320)]
    void BuildAllImagesFromFullsizePicture();
    /// <summary>
    /// The device context travels as a uint, and the rectangle as an IRect reference.
    /// </summary>
    [DispId(0x141), EditorBrowsable(EditorBrowsableState.Never)]
    void DrawLargeImageProportional(uint argDC, IRect argRect);
}

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPreviewableDocument
{
    [DispId(0x26d)]
    string GetFileName();
    /// <summary>
    /// The preview image argument is typed as object. The bool result is passed back unchanged.
    /// </summary>
    [DispId(0x26e), EditorBrowsable(EditorBrowsableState.Never)]
    bool GenerateDocumentPreview(object argPreviewImage);
}
