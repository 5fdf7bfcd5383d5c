/*
 * Declares late-bound COM automation interfaces for a host application's services: revision and
 * license queries, local file history, logging, macro recording and playback, menus, window
 * messages, vault modal actions, navigation, notifications and options storage. Each interface is
 * marked InterfaceIsIDispatch, so a call through it goes to IDispatch::Invoke with the member's
 * DispId rather than through a vtable slot; the DispId, not the method name or declaration order,
 * selects the member on the other side. Members marked EditorBrowsable Never stay callable but are
 * hidden from editor completion, and many of them pass or return plain object, which the caller
 * must cast to a concrete interface. Parameters declared ref or out are written back by the callee
 * when the call returns.
 */
namespace DXP;

using System.ComponentModel;                                // EditorBrowsableAttribute
using System.Runtime.InteropServices;                       // [InterfaceType, DispId, Guid]

/// <summary>
/// Every interface in this file carries this same IDispatch identifier, so they are told apart by
/// their .NET types and DispIds, not by distinct GUIDs.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ILastRevisionsInfo
{
    /// <summary>
    /// The DispIds in this interface do not rise with declaration order (6419, 6418, 6415, 6420,
    /// 6421); for a dispinterface that order is irrelevant because each call is resolved by its
    /// DispId alone.
    /// </summary>
    [DispId(6419)]
    string GetFilePath();

    [DispId(6418), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetBaseRevision();

    [DispId(6415), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLocalRevision();

    [DispId(6420), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRemoteRevision();

    /// <summary>
    /// Unlike the other hidden members here, this one declares a typed ITransportSet return, so
    /// callers receive that interface directly instead of an object they must cast.
    /// </summary>
    [DispId(6421), EditorBrowsable(EditorBrowsableState.Never)]
    ITransportSet Internal_GetVCSStatus();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ILicenseExpirationInfo
{
    /// <summary>
    /// No range is enforced on this side of the interface, so a zero or negative count reaches the
    /// caller unchanged and must be handled there.
    /// </summary>
    [DispId(2906)]
    int GetDaysLeft();

    [DispId(2907)]
    string GetRightName();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]                      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ILicenseManager
{
    /// <summary>
    /// UseLicense and ReleaseLicense identify the license by file name, while UseLicenseByName at
    /// 293 takes a license name instead.
    /// </summary>
    [DispId(289)] void UseLicense(string argLicenseFileName);
    [DispId(290)] void ReleaseLicense(string argLicenseFileName);
    [DispId(291)] void ChangeToNetwork(string argServerName);
    [DispId(292)] void ChangeToStandalone();
    [DispId(293)] void UseLicenseByName(string argLicenseName);
    [DispId(294)] void ReturnLeasedLicensesOnLogout();
    /// <summary>
    /// Both strings come back through out parameters in a single dispatch call; nothing is passed
    /// in, and the values exist only after the call returns.
    /// </summary>
    [DispId(295)] void GetCurrentLicenseInfo(out string argLicenseIds, out string argLicenseNames);
    /// <summary>
    /// The expiry comes back as a double rather than a DateTime, so any conversion is the caller's
    /// job; IsSubscriptionCurrent gives a plain yes or no without it.
    /// </summary>
    [DispId(296)] double SubscriptionExpiryDate();
    [DispId(297)] bool   IsSubscriptionCurrent();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ILinkToVaultFrame
{
    [DispId(4769)] bool   GetIsEnabled();
    [DispId(4770)] bool   GetIsLinked();
    [DispId(4771)] string GetVaultGUID();
    [DispId(4772)] string GetItemGUID();
    [DispId(4773)] string GetRevisionGUID();
    [DispId(4774)] void   SetIsEnabled(bool argValue);
    [DispId(4775)] void   SetIsLinked (bool argValue);
    /// <summary>
    /// SetState writes all three GUIDs in one call, while each GetXxxGUID reads one back; there is
    /// no setter for a single GUID, so changing one means passing the current values of the other
    /// two again.
    /// </summary>
    [DispId(4776)] void   SetState    (string argVaultGUID, string argItemGUID, string argRevisionGUID);
    [DispId(4779)] bool   GetIsReadOnly();
    [DispId(4780)] void   SetIsReadOnly (bool argValue);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]                      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ILocalHistoryManager
{
    /// <summary>
    /// Getter and setter for the same setting sit at neighbouring DispIds (404 with 406, 405 with
    /// 407), so a dispatch caller must use the right id for each direction.
    /// </summary>
    [DispId(404)] int    GetStartPurgingAfter();
    [DispId(405)] string GetGlobalRepositoryPath();
    [DispId(406)] void   SetStartPurgingAfter     (int argValue);
    [DispId(407)] void   SetGlobalRepositoryPath  (string argValue);
    [DispId(408)] string GetGlobalRepositoryPathNotExpanded();

    /// <summary>
    /// Files are addressed either by version number or by label: RevertToVer with RevertToLabel and
    /// CopyVersion with CopyLabel are matching pairs that differ only in which of the two they
    /// take.
    /// </summary>
    [DispId(409)] int   Add      (string argFileName, string argLabel);
    [DispId(410)] bool  RevertToVer(string argFileName, int    argVersion);
    [DispId(411)] bool  RevertToLabel(string argFileName, string argLabel);
    /// <summary>
    /// Delete takes both a version and the argDelLabel flag in one call, unlike ApplyLabel, which
    /// attaches a label to a given version.
    /// </summary>
    [DispId(412)] bool  Delete   (string argFileName, int argVersion, bool argDelLabel);
    [DispId(413)] bool  ApplyLabel(string argFileName, int argVersion, string argLabel);
    /// <summary>
    /// Purge returns void, so unlike its neighbours it gives the caller no bool result to check.
    /// </summary>
    [DispId(414)] void  Purge    (string argFileName);
    [DispId(415)] bool  CopyVersion(string argFileName, int    argVersion, string argDestName);
    [DispId(416)] bool  CopyLabel  (string argFileName, string argLabel,   string argDestName);

    [DispId(417), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetHistory(string argFileName);

    /// <summary>
    /// Takes the history file name and writes the source file name, label and version back through
    /// ref parameters; because they are ref, C# requires every argument to be definitely assigned
    /// before the call, and the values seen afterwards are whatever the callee left in them.
    /// </summary>
    [DispId(418)] bool  GetInfo   (string argHistoryFileName,
                                   ref string argFileName,
                                   ref string argLabel,
                                   ref int    argVersion);
    [DispId(419)] void  EnableLocalHistory();
    [DispId(420)] void  DisableLocalHistory();
    [DispId(421)] string GetHistoryPathForFile(string argFileName);
    [DispId(422)] bool   GetAddAutoSaves();
    [DispId(423)] void   SetAddAutoSaves(bool argValue);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ILogCallback
{
    /// <summary>
    /// An implementation receives each log entry split into fields: the timestamp arrives as a
    /// double, the process and thread ids as unsigned 32-bit values, and the level as a raw int
    /// whose meaning is not declared here.
    /// </summary>
    [DispId(6760), EditorBrowsable(EditorBrowsableState.Never)]
    void CallbackProc(double argTimeStamp,
                      uint   argProcessId,
                      uint   argThreadId,
                      int    argLogLevel,
                      string argSource,
                      string argMessage);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ILogManager
{
    [DispId(4816)] bool   GetLoggingEnabled();
    [DispId(4817), EditorBrowsable(EditorBrowsableState.Never)]
    int           Internal_GetLogLevel();
    [DispId(4818), EditorBrowsable(EditorBrowsableState.Never)]
    object        Internal_GetDefaultLogger();
    [DispId(4819), EditorBrowsable(EditorBrowsableState.Never)]
    object        Internal_CreateLogger(string argSource);

    /// <summary>
    /// The callback travels as a plain object, so nothing at compile time checks which interface it
    /// implements; argCallbackId and argSource are passed alongside it in the same call.
    /// </summary>
    [DispId(6761), EditorBrowsable(EditorBrowsableState.Never)]
    void SetLogCallback(int    argCallbackId,
                        object argCallback,
                        string argSource);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ILogger
{
    /// <summary>
    /// Log takes the level as a raw int, whereas Info through Fatal each fix the level in the
    /// method itself; the int values behind those levels are not declared in this file.
    /// </summary>
    [DispId(4809), EditorBrowsable(EditorBrowsableState.Never)]
    void Log(int argLogLevel, string argMessage);

    [DispId(4810)] void Info(string argMessage);
    [DispId(4811)] void Debug(string argMessage);
    [DispId(4812)] void Trace(string argMessage);
    [DispId(4813)] void Warn(string argMessage);
    [DispId(4814)] void Error(string argMessage);
    [DispId(4815)] void Fatal(string argMessage);

    [DispId(4922), EditorBrowsable(EditorBrowsableState.Never)]
    void LogStartProcess(string argProcessName,
                         string argDescription,
                         int    argLogLevel);
    /// <summary>
    /// LogStopProcess returns a long where LogStartProcess returns nothing, so a value only becomes
    /// available at the stop call; both take the same three arguments.
    /// </summary>
    [DispId(4923), EditorBrowsable(EditorBrowsableState.Never)]
    long LogStopProcess (string argProcessName,
                         string argDescription,
                         int    argLogLevel);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IMacroEventListener
{
    /// <summary>
    /// BeforeRecordPlayback and AfterRecordPlayback bracket each record by its string id, so an
    /// implementation receives two calls per record.
    /// </summary>
    [DispId(5055)] void BeforeRecordPlayback(string argRecordId);
    [DispId(5056)] void AfterRecordPlayback (string argRecordId);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IMacroManager
{
    [DispId(4967)] int AddRecord(string argServer, string argCode, string argData);

    /// <summary>
    /// The listener is typed object, so the compiler does not check that what is passed implements
    /// IMacroEventListener or any other interface.
    /// </summary>
    [DispId(4955), EditorBrowsable(EditorBrowsableState.Never)]
    void PlayFromFile(string argFile, object argListener);

    [DispId(5032), EditorBrowsable(EditorBrowsableState.Never)]
    int  Internal_GetState();

    /// <summary>
    /// UpdateRecord identifies the record by argID, while UpdateRecordEx in IMacroManager2 takes
    /// argIndex plus line number, delay and comment.
    /// </summary>
    [DispId(5335)] void UpdateRecord(int argID, string argCode, string argData);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IMacroManager2 : IMacroManager
{
    [DispId(5601)] void ClearRecords();
    [DispId(5602)] int GetRecordCount();
    [DispId(5603)] int GetRecordIndex();
    [DispId(5604)] void SetRecordIndex(int argIndex);
    /// <summary>
    /// Fills six ref fields for the record at argIndex; each must be assigned before the call
    /// because they are ref, and argDelay is unsigned, so it cannot carry a negative value.
    /// </summary>
    [DispId(5605)] void GetRecord(int argIndex,
                                  ref int   argLineNumber,
                                  ref uint  argDelay,
                                  ref string argServer,
                                  ref string argCode,
                                  ref string argData,
                                  ref string argComment);
    /// <summary>
    /// Same as AddRecord at 4967 but with an extra comment argument; both return an int.
    /// </summary>
    [DispId(5606)] int  AddRecordEx(string argServer,
                                    string argCode,
                                    string argData,
                                    string argComment);
    /// <summary>
    /// Takes the same fields as GetRecord, by value and in the same order (line number, delay,
    /// server, code, data, comment), so a record read with GetRecord can be written back after
    /// changing a single field.
    /// </summary>
    [DispId(5607)] void UpdateRecordEx(int    argIndex,
                                       int    argLineNumber,
                                       uint   argDelay,
                                       string argServer,
                                       string argCode,
                                       string argData,
                                       string argComment);
    [DispId(5608)] void DeleteRecord(int argIndex);
    /// <summary>
    /// argSavePreferences is the only option besides the target file, and the call returns nothing
    /// to report success or failure.
    /// </summary>
    [DispId(5609)] void ExportToPlaybackFileEx(string argFile,
                                               bool   argSavePreferences);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IMacroProcessor
{
    /// <summary>
    /// PlayRecord takes only code and data, without the server argument that AddRecord requires.
    /// </summary>
    [DispId(4965)] void PlayRecord(string argCode, string argData);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IMenuItemAdapter
{
    [DispId(2497)] string GetCaption();
    [DispId(2498)] void   Launch();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IMenuItemInvoke
{
    [DispId(4924)] void InvokeItem();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IMenuItemWrapper
{
    /// <summary>
    /// ItemCount and Internal_Item form an indexed walk over child items; Internal_Item returns a
    /// plain object that must be cast before use, and the index base is not declared here.
    /// </summary>
    [DispId(4437)] int    ItemCount();
    [DispId(4438), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Item(int argIndex);
    [DispId(4439)] string GetCaption();
    [DispId(4440)] bool   GetEnabled();
    /// <summary>
    /// The bitmap comes back as an unsigned 32-bit value and the shortcut as a 16-bit ushort, both
    /// without further interpretation on this side.
    /// </summary>
    [DispId(4441)] uint   GetBitmap();
    [DispId(4442)] string GetHint();
    [DispId(4443)] int    GetImageIndex();
    [DispId(4444)] ushort GetShortcut();
    [DispId(4445), EditorBrowsable(EditorBrowsableState.Never)]
    object   Internal_GetOnInvoke();
    [DispId(4446)] bool   GetVisible();
    /// <summary>
    /// The DispIds jump from 4446 to 4477 here, which does not matter to callers because each id is
    /// looked up directly.
    /// </summary>
    [DispId(4477)] bool   GetAutoCheck();
    [DispId(4478)] int    GetGroupIndex();
    [DispId(4479)] bool   GetChecked();
    /// <summary>
    /// SetChecked is the only setter on this interface; every other member reads state.
    /// </summary>
    [DispId(4480)] void   SetChecked(bool argValue);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IMenuWrapper
{
    /// <summary>
    /// Uses the same count-then-index pattern as IMenuItemWrapper, but under its own DispIds (4448
    /// and 4449).
    /// </summary>
    [DispId(4448)] int ItemCount();
    [DispId(4449), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Item(int argIndex);

    [DispId(4453), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ImageListHandle();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IMessage
{
    /// <summary>
    /// The DispIds step by two (702, 704, up to 720), so consecutive members are never adjacent
    /// ids.
    /// </summary>
    [DispId(702)] uint GetMsg();
    [DispId(704)] int  GetWParam();
    [DispId(706)] int  GetLParam();
    [DispId(708)] int  GetResult();
    /// <summary>
    /// Each of these returns a 16-bit ushort, half the width of the 32-bit int returned by the
    /// matching GetWParam, GetLParam or GetResult.
    /// </summary>
    [DispId(710)] ushort GetWParamLo();
    [DispId(712)] ushort GetWParamHi();
    [DispId(714)] ushort GetLParamLo();
    [DispId(716)] ushort GetLParamHi();
    [DispId(718)] ushort GetResultLo();
    [DispId(720)] ushort GetResultHi();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IModalAction
{
    // --- state queries --------------------------------------------------------
    [DispId(3598)] string GetCurrentVaultGUID();
    [DispId(3599)] string GetCurrentFolderGUID();
    [DispId(3600)] string GetCurrentItemGUID();
    [DispId(3601)] string GetCurrentItemRevisionGUID();
    [DispId(3602)] string GetCurrentItemRevisionHRID();

    // --- validation / execution ----------------------------------------------
    [DispId(3603)] bool ValidateInput();
    [DispId(3604)] bool PerformAction();
    [DispId(3605)] bool Execute();
    /// <summary>
    /// Sets the vault, the folder to focus, the item and the revision in one call; all four GUIDs
    /// are passed as strings.
    /// </summary>
    [DispId(3606)] void SetState_Vault(string argVaultGUID,
                                       string argFolderToFocusGUID,
                                       string argItemGUID,
                                       string argRevisionGUID);

    // --- internal (EditorBrowsable.Never) ------------------------------------
    [DispId(3637), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCurrentFolder();

    [DispId(3644), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetOnFolderSelectionChange();

    [DispId(3645), EditorBrowsable(EditorBrowsableState.Never)]
    void SetOnFolderSelectionChange(object argValue);

    [DispId(3646), EditorBrowsable(EditorBrowsableState.Never)]
    int  Internal_GetModalActionResult();

    [DispId(3647), EditorBrowsable(EditorBrowsableState.Never)]
    void SetModalActionResult(int argValue);

    /// <summary>
    /// Returns void and takes an object, so the only way a result can reach the caller is through
    /// the object it passes in.
    /// </summary>
    [DispId(3648), EditorBrowsable(EditorBrowsableState.Never)]
    void GetCurrentItemGUIDs (object argItemGUIDs);

    [DispId(3649), EditorBrowsable(EditorBrowsableState.Never)]
    void GetCurrentItemRevisionGUIDs(object argItemRevisionGUIDs);

    [DispId(3920)] bool CanExecute();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IModalActionFactory
{
    /// <summary>
    /// The action kind is a raw int and the vault and list are plain objects, so none of the three
    /// is type-checked at compile time.
    /// </summary>
    [DispId(3780), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateFolderModalAction(int    argActionType,
                                            object argVault,
                                            string argOriginalFolderGUID,
                                            object argList);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IModalActionMoveFolder : IFolderModalAction, IModalAction
{
    /// <summary>
    /// Shares its name with IModalActionMoveItem.Internal_GetSuccessGUIDs but uses DispId 4011
    /// rather than 4012, so the two reach different members even though they are named the same.
    /// </summary>
    [DispId(4011), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSuccessGUIDs();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IModalActionMoveItem : IFolderModalAction, IModalAction
{
    [DispId(4012), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSuccessGUIDs();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface INavigateAttributes
{
    [DispId(609)]
    string GetAddress();

    [DispId(610)]
    string GetCaption();

    /// <summary>
    /// Compares the argnAddress argument against this object's address and returns the result as a
    /// bool.
    /// </summary>
    [DispId(611)]
    bool IsSameAddress(string argnAddress);

    [DispId(701)]
    bool SupportsProtocol(string argProtocol);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface INavigationDocument
{
    [DispId(684), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDocumentScene();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface INavigationProvider
{
    /// <summary>
    /// Returns two views through out parameters, the target view and a header view, both typed
    /// IExternalForm; they are only assigned once the call returns.
    /// </summary>
    [DispId(67), EditorBrowsable(EditorBrowsableState.Never)]
    bool NavigateTo(string argProtocol,
                    string argTarget,
                    string argParameters,
                    object argSourceView,
                    out IExternalForm argTargetView,
                    out IExternalForm argTargetHeaderView);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface INavigationSystem
{
    [DispId(257), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_RegisterNavigationProvider(string argProtocolName,
                                               object argNavigationProvider);

    [DispId(258), EditorBrowsable(EditorBrowsableState.Never)]
    void   UnregisterNavigationProtocol(string argProtocol,
                                        object argHandle);

    /// <summary>
    /// Splits one destination string into protocol, target and parameters, written back through
    /// three ref strings that must be assigned before the call.
    /// </summary>
    [DispId(259)]
    void   ParseDestinationString(string argDestination,
                                  ref string argProtocol,
                                  ref string argTarget,
                                  ref string argParameters);

    /// <summary>
    /// argDestination is ref, so the callee may rewrite the caller's destination string, and the
    /// resulting view comes back through the out parameter.
    /// </summary>
    [DispId(260), EditorBrowsable(EditorBrowsableState.Never)]
    bool   NavigateTo(object argCurrentView,
                      ref string argDestination,
                      out IExternalForm argTargetView);

    /// <summary>
    /// ExpandTargets rewrites the caller's string in place through ref, while ValidatedTarget
    /// leaves its argument alone and returns a new string.
    /// </summary>
    [DispId(261)]
    void   ExpandTargets(ref string argTarget);

    [DispId(262)]
    string ValidatedTarget(string argTarget);

    /// <summary>
    /// DisableHistory and EnableHistory switch the same setting that IsHistoryEnabled reads back.
    /// </summary>
    [DispId(263)]
    void   DisableHistory();

    [DispId(264)]
    void   EnableHistory();

    [DispId(265)]
    bool   IsHistoryEnabled();

    /// <summary>
    /// Works like NavigateTo at 260 but also returns a header view through a second out parameter.
    /// </summary>
    [DispId(694), EditorBrowsable(EditorBrowsableState.Never)]
    bool   NavigateToScene(object argCurrentView,
                           ref string argDestination,
                           out IExternalForm argTargetView,
                           out IExternalForm argTargetHeaderView);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface INavigator
{
    [DispId(598)]
    bool NavigateTo(string argnAddress);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface INavigatorView : IExternalForm
{
    [DispId(614)] string GetAddress();
    [DispId(615)] void   Refresh();
    [DispId(616)] void   Stop();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface INotification
{
    [DispId(723)] string GetNotificationType();
    /// <summary>
    /// The data comes back as a plain object, so the caller has to know from the type string or
    /// code which cast applies.
    /// </summary>
    [DispId(734)] object GetNotificationData();
    [DispId(1851)] int    GetNotificationCode();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface INotificationCodeList
{
    [DispId(5464)] void AddNotificationCode(int argCode);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface INotificationHandler
{
    [DispId(266), EditorBrowsable(EditorBrowsableState.Never)]
    void HandleNotification(object argNotification);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface INotificationTransmiter
{
    /// <summary>
    /// Both transmit methods and the manager setter take plain objects, so the compiler does not
    /// check the notification or manager types.
    /// </summary>
    [DispId(3489), EditorBrowsable(EditorBrowsableState.Never)]
    void TransmitToManager(object argNotification);

    [DispId(3490), EditorBrowsable(EditorBrowsableState.Never)]
    void TransmitToSubscribers(object argNotification);

    [DispId(3491), EditorBrowsable(EditorBrowsableState.Never)]
    void SetNotificationManager(object argNotificationManager);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IOptionsFormDataManager
{
    [DispId(664),  EditorBrowsable(EditorBrowsableState.Never)]
    void SaveSettingsToFiles(object argSettingsFiles);

    [DispId(665),  EditorBrowsable(EditorBrowsableState.Never)]
    void LoadSettingsFromFiles(object argSettingsFiles,
                               string argDocumentsInstallPath);

    /// <summary>
    /// Selects the previous version by an int index rather than by a path.
    /// </summary>
    [DispId(666)]
    void LoadSettingsFromPreviousVersion(int argPreviousVersionIndex);

    [DispId(667)]
    void LoadSettingsFromPreR10DXPPrefs(string argRegistryPath,
                                        string argExtractedPath);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IOptionsFormDataManagerExt
{
    /// <summary>
    /// Same as LoadSettingsFromFiles but with an extra int import mode argument.
    /// </summary>
    [DispId(4305), EditorBrowsable(EditorBrowsableState.Never)]
    void LoadSettingsFromFilesByMode(object argSettingsFiles,
                                     string argDocumentsInstallPath,
                                     int    argImportMode);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]      // IDispatch
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IOptionsManager
{
    [DispId(285), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetOptionsReader(string argServerName,
                                     string argOldSettingsPath);

    [DispId(286), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetOptionsWriter(string argServerName);

    /// <summary>
    /// Takes the same two arguments as Internal_GetOptionsReader, so a caller can check for stored
    /// options before requesting a reader.
    /// </summary>
    [DispId(287)]
    bool   OptionsExist(string argServerName,
                        string argOldSettingsPath);

    /// <summary>
    /// The ini-file variants take a full path instead of a server name, so they work on a single
    /// file rather than on a server's stored settings.
    /// </summary>
    [DispId(288), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetOptionsWriter_ForIniFile(string argFullPath);

    [DispId(4299), EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetOptionsReader_FromIniFile(string argFullPath);
}
