/*
 * Declares integer-backed enumerations in DXP and, in EDP, COM dispatch interfaces through which
 * managed code calls objects of a host design application. Each enum member has an explicit
 * hexadecimal value, so it maps to a fixed integer when passed across the COM boundary. Each
 * interface is marked InterfaceIsIDispatch and carries the same Guid, the standard IDispatch
 * identifier. Every call is therefore bound at runtime by the DispId on the member, not by its
 * place in the declaration. Many interfaces pair a count method with an indexed Internal_ accessor
 * that returns an untyped object, which callers must cast.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Values are consecutive, not bit masks. edmsShowDialog (3) equals edmsForceRefresh |
/// edmsRefreshAfterAddUpdate (1 | 2), so an OR of those two cannot be told apart from
/// edmsShowDialog.
/// </summary>
public enum TEDMS_VaultFlag
{
	/// <summary>
	/// As value 0 this is also default(TEDMS_VaultFlag), so an unassigned field or a zeroed integer
	/// reads as edmsWait.
	/// </summary>
	edmsWait = 0x0,
	edmsForceRefresh = 0x1,
	edmsRefreshAfterAddUpdate = 0x2,
	edmsShowDialog = 0x3
}

public enum TEDMS_VaultMode
{
	eVaultMode_Personal = 0x0,
	eVaultMode_Enterprise = 0x1,
	eVaultMode_Satellite = 0x2,
	eVaultMode_Web = 0x3
}

public enum TEDM_ACLUserScopeMode
{
	eUserScopeMode_User = 0x0,
	eUserScopeMode_Organization = 0x1,
	eUserScopeMode_All = 0x2,
	eUserScopeMode_Group = 0x3,
	eUserScopeMode_Owner = 0x4,
	eUserScopeMode_Collaborator = 0x5
}

public enum TEDM_ObjectClass
{
	eObjectClass_Item = 0x0,
	eObjectClass_ItemRevision = 0x1,
	eObjectClass_Folder = 0x2,
	eObjectClass_Facet = 0x3,
	eObjectClass_DataFolder = 0x4,
	eObjectClass_Operation = 0x5,
	eObjectClass_LifeCycle = 0x6,
	eObjectClass_LifeCycleStateTransition = 0x7
}

public enum TEDM_SearchConditionOccur
{
	eMust = 0x0,
	eShould = 0x1,
	eMustNot = 0x2
}

public enum TErrorLevel
{
	eErrorLevelNoReport = 0x0,
	eErrorLevelWarning = 0x1,
	eErrorLevelError = 0x2,
	eErrorLevelFatal = 0x3
}

public enum TFileOwnershipWarningLevel
{
	eFileOwnershipWarningLevel_None = 0x0,
	eFileOwnershipWarningLevel_Message = 0x1,
	eFileOwnershipWarningLevel_Dialog = 0x2
}

public enum TFontQueryMode
{
	eGetFont = 0x0,
	eSetFont = 0x1
}

/// <summary>
/// Members are ordinals 0 to 3 rather than bit values, so a set of styles cannot be held in one
/// TFontStyle by OR-ing. For example, fsItalic | fsUnderline gives 1 | 2 = 3, which is fsStrikeOut,
/// and fsBold is 0, so testing it with &amp; always yields zero.
/// </summary>
public enum TFontStyle
{
	fsBold = 0x0,
	fsItalic = 0x1,
	fsUnderline = 0x2,
	fsStrikeOut = 0x3
}

public enum TFreeBinaryItemType
{
	fbitUnknown = 0x0,
	fbitFile = 0x1,
	fbitLink = 0x2,
	fbitDirectory = 0x3,
	fbitShortcut = 0x4
}

public enum TGroupDataType
{
	/// <summary>
	/// gdtUnknow is spelled as it stands; being 0, it is what a default TGroupDataType holds.
	/// </summary>
	gdtUnknow = 0x0,
	gdtUsers = 0x1,
	gdtRoles = 0x2
}

/// <summary>
/// Options are consecutive values, not flags. eLoginOption_UseCachedUserNameAndPassword |
/// eLoginOption_ErrorsInTitleBar is 1 | 2 = 3, the value of eLoginOption_HideSigninDialog, so one
/// variable carries exactly one option.
/// </summary>
public enum TLoginOption
{
	eLoginOption_NoDialogs = 0x0,
	eLoginOption_UseCachedUserNameAndPassword = 0x1,
	eLoginOption_ErrorsInTitleBar = 0x2,
	eLoginOption_HideSigninDialog = 0x3,
	eLoginOption_ShowSignInDialog = 0x4,
	eLoginOption_PrivateServer = 0x5
}

public enum TMatchFileNameKind
{
	eMatchByPath = 0x0,
	eMatchByFileName = 0x1
}

public enum TPenStyle
{
	psSolid = 0x0,
	psDash = 0x1,
	psDot = 0x2,
	psDashDot = 0x3,
	psDashDotDot = 0x4,
	psClear = 0x5,
	psInsideFrame = 0x6,
	psUserStyle = 0x7,
	psAlternate = 0x8
}

public enum TPluginAutoRunAction
{
	paraInstall = 0x0,
	paraUninstall = 0x1,
	paraUpdate = 0x2,
	paraAfterInstall = 0x3,
	paraBeforeUninstall = 0x4,
	paraBeforeUpdate = 0x5,
	paraAfterUpdate = 0x6
}

public enum TPluginsStatus
{
	psActive = 0x0,
	psInactive = 0x1,
	psNeedsUpgrade = 0x2,
	psNeedsRemoval = 0x3,
	psInvalid = 0x4
}

public enum TProviderType
{
	ptNone = 0x0,
	ptCVS = 0x1,
	ptSVN = 0x2,
	ptCloudVCS = 0x3
}

public enum TRepositoryType
{
	rtInternal = 0x0,
	rtExternal = 0x1
}

public enum TRevisionLevel
{
	eRevisionLevel_Base = 0x0,
	eRevisionLevel_L1 = 0x1,
	eRevisionLevel_L2 = 0x2
}

/// <summary>
/// As with TFontStyle these are positions, not masks. ssAlt | ssCtrl is 1 | 2 = 3, the value of
/// ssLeft, and ssShift is 0, so it can never be detected with a bitwise test.
/// </summary>
public enum TShiftState
{
	ssShift = 0x0,
	ssAlt = 0x1,
	ssCtrl = 0x2,
	ssLeft = 0x3,
	ssRight = 0x4,
	ssMiddle = 0x5,
	ssDouble = 0x6,
	ssTouch = 0x7,
	ssPen = 0x8
}

public enum TSnippetCreationMode
{
	eSnippetCreationBySelection = 0x0,
	eSnippetCreationByUnionIndex = 0x1
}

public enum TTaskStateType
{
	stUnknow = 0x0,
	stAwaiting = 0x1,
	stApproved = 0x2,
	stRejected = 0x3,
	stCancelled = 0x4
}

public enum TTaskType
{
	ttUnknow = 0x0,
	ttLyfeCycleChangeRequest = 0x1,
	ttPartRequest = 0x2
}

public enum TTaskUserActionType
{
	uatUnknow = 0x0,
	uatDirectChangeTransition = 0x1,
	uatCreateTask = 0x2,
	uatApproveRejectTask = 0x3,
	uatCancelTask = 0x4,
	uatDeleteTask = 0x5,
	uatNoActions = 0x6,
	uatRemind = 0x7
}

public enum TULB_LifeCycleManagement
{
	eLifeCycleManagement_Simple = 0x0,
	eLifeCycleManagement_Structured = 0x1
}

public enum TULB_ReleasedFileType
{
	eReleasedFileType_Design = 0x0,
	eReleasedFileType_Released = 0x1,
	eReleasedFileType_BOM = 0x2,
	eReleasedFileType_Images = 0x3
}

public enum TUpdateCheckFrequency
{
	Never = 0x0,
	EveryDay = 0x1,
	Every3days = 0x2,
	EveryWeek = 0x3,
	Every2Weeks = 0x4,
	EveryMonth = 0x5,
	OnStartUp = 0x6
}

public enum TVCSStatus
{
	vcsControlled = 0x0,
	vcsLocked = 0x1,
	vcsByMe = 0x2,
	vcsNoMultiple = 0x3,
	vcsOutOfDate = 0x4,
	vcsModified = 0x5,
	vcsMissing = 0x6,
	vcsAdded = 0x7,
	vcsDeleted = 0x8,
	vcsInconsistent = 0x9,
	vcsRefreshing = 0xA
}

/// <summary>
/// Values run without gaps from 0x0 to 0x1B, 28 members in all; cmdNone is 0 and therefore the
/// default value of any TVcsCommand variable.
/// </summary>
public enum TVcsCommand
{
	cmdNone = 0x0,
	cmdAddProject = 0x1,
	cmdRemoveProject = 0x2,
	cmdSynchronizeProject = 0x3,
	cmdAdd = 0x4,
	cmdRemove = 0x5,
	cmdGet = 0x6,
	cmdLock = 0x7,
	cmdCheckIn = 0x8,
	cmdUnlock = 0x9,
	cmdHistory = 0xA,
	cmdDifferences = 0xB,
	cmdProperties = 0xC,
	cmdRefresh = 0xD,
	cmdRun = 0xE,
	cmdCommit = 0xF,
	cmdUpdate = 0x10,
	cmdAddFolder = 0x11,
	cmdBringToDate = 0x12,
	cmdCheckInProject = 0x13,
	cmdCommitProject = 0x14,
	cmdRefreshProject = 0x15,
	cmdUpdateProject = 0x16,
	cmdCleanUp = 0x17,
	cmdDelete = 0x18,
	cmdRevert = 0x19,
	cmdResolve = 0x1A,
	cmdCompareWithHead = 0x1B
}

}
namespace EDP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using DXP;

/// <summary>
/// Because every interface here shares this Guid, it does not tell them apart. With
/// InterfaceIsIDispatch the runtime looks up each call by the DispId attributes below, which must
/// keep matching the ids the host object answers to.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IAbstractVHDLProject : IProject, IDMObject
{
	/// <summary>
	/// DispIds jump from 500144 to 508212 and then to 510311. Gaps are harmless because each id is
	/// looked up on its own, but renumbering a member to close a gap would send its calls to a
	/// different host method.
	/// </summary>
	[DispId(500136)]
	string DM_GetTargetDeviceName([In] string argConfigurationName);
	[DispId(500137)]
	bool DM_GetVHDL87();
	[DispId(500138)]
	bool DM_GetVerilog95();
	/// <summary>
	/// EditorBrowsable Never only hides the member from IntelliSense; it remains callable and still
	/// dispatches to 500139.
	/// </summary>
	[DispId(500139), EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_DM_GetSchematicNetlister();
	[DispId(500140)]
	bool DM_GetRequiresHDLGeneration();
	[DispId(500141)]
	bool DM_GenerateHDL([In] string argParameters, [In] bool argRebuild);
	[DispId(500142)]
	string DM_GetGeneratedHDLFilenames([In] string argConfigurationName);
	[DispId(500143), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_GetHarnessDefinitionList();
	[DispId(500144)]
	void DM_Abort();
	/// <summary>
	/// Offered alongside DM_IncludePath(argIndex); DM_MacroCount plays the same role for
	/// DM_MacroName and DM_MacroValue, which take an index of the same form.
	/// </summary>
	[DispId(508212)]
	int DM_IncludePathCount();
	[DispId(508213)]
	string DM_IncludePath([In] int argIndex);
	[DispId(510311)]
	int DM_MacroCount();
	[DispId(510312)]
	string DM_MacroName([In] int argIndex);
	[DispId(510313)]
	string DM_MacroValue([In] int argIndex);
}

/// <summary>
/// This interface extends nothing, so code holding it sees only these two members and none of the
/// IDMObject ones.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IMelnotroLibrary
{
	[DispId(501725)]
	string GetState_Name();
	[DispId(501727)]
	bool PathExists([In] string argPath);
}

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IMelnotroLibraryManager
{
	/// <summary>
	/// Both members return untyped object, so the caller must cast the result. argLibIdentifierKind
	/// is a raw int, and no enum type restricts its range at compile time.
	/// </summary>
	[DispId(501729), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetDItemRevisionByDesignItemId([In] int argLibIdentifierKind, [In] string argLibraryIdentifier, [In] string argDesignItemId);
	[DispId(501730), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_FindActivatedMelnotroLibraryByFileName([In] string argFileName);
}

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IBaseConfiguration : IDMObject
{
	[DispId(500198)]
	string DM_Name();
}

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IBlanket : IDMObject
{
	/// <summary>
	/// Each count here is offered with the Internal_ accessor of matching name that takes argIndex,
	/// for example DM_LineCount with Internal_DM_Lines.
	/// </summary>
	[DispId(500750)]
	int DM_SheetSymbolCount();
	[DispId(500751)]
	int DM_LineCount();
	[DispId(500752)]
	int DM_NetItemCount();
	[DispId(500753), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_SheetSymbols([In] int argIndex);
	[DispId(500754), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_Lines([In] int argIndex);
	[DispId(500755), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_NetItems([In] int argIndex);
}

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IBoardProject : IProject, IDMObject
{
	[DispId(501461), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_GetHarnessDefinitionList();
}

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IBus : IDMObject
{
	/// <summary>
	/// Declaration order does not matter for an IDispatch interface. Members can be reordered
	/// freely while their DispIds stay fixed, as the accessors here precede their counts.
	/// </summary>
	[DispId(500627), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_Wires([In] int argIndex);
	[DispId(500628), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_Sections([In] int argIndex);
	[DispId(500629)]
	int DM_WireCount();
	[DispId(500630)]
	int DM_SectionCount();
	[DispId(500631), EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_DM_Scope();
	[DispId(500632), EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_DM_Electric();
	[DispId(500633)]
	string DM_SignalType();
	[DispId(500634)]
	string DM_FullBusName();
	[DispId(500635)]
	string DM_BusName();
	/// <summary>
	/// The range is exposed twice: as text through DM_BusRange1 and DM_BusRange2, and as integers
	/// through DM_BusRangeValue1 and DM_BusRangeValue2.
	/// </summary>
	[DispId(500636)]
	string DM_BusRange1();
	[DispId(500637)]
	string DM_BusRange2();
	[DispId(500638)]
	int DM_BusRangeValue1();
	[DispId(500639)]
	int DM_BusRangeValue2();
	[DispId(500640), EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_DM_BusKind();
	[DispId(500641)]
	int DM_BusWidth();
	[DispId(500642)]
	bool DM_RangeDefinedByValue();
	[DispId(500643)]
	bool DM_IsLocal();
}

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IChangeManager : IDMObject
{
	/// <summary>
	/// Both project setters take object, so nothing at compile time checks what is passed; they are
	/// separate host calls with DispIds 500756 and 500757.
	/// </summary>
	[DispId(500756), EditorBrowsable(EditorBrowsableState.Never)]
	void DM_SetProject1([In] object argProject);
	[DispId(500757), EditorBrowsable(EditorBrowsableState.Never)]
	void DM_SetProject2([In] object argProject);
	[DispId(500758)]
	bool DM_ExecuteChanges([In] bool argIsSilent);
	/// <summary>
	/// The three object arguments are untyped, and pin number and net names are plain strings. Only
	/// argument position keeps argOldPinNet and argNewPinNet from being swapped.
	/// </summary>
	[DispId(500759), EditorBrowsable(EditorBrowsableState.Never)]
	void DM_CreateECO_SwapPin([In] object argTargetDocument, [In] object argTargetComponent, [In] object argTargetPin, [In] string argNewPinNumber, [In] string argOldPinNet, [In] string argNewPinNet);
}

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IComponent : IPart, IDMObject
{
	[DispId(500518), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_SubParts([In] int argIndex);
	[DispId(500519), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_PhysicalComponents([In] int argIndex);
	[DispId(500520)]
	int DM_SubPartCount();
	[DispId(500521)]
	int DM_PhysicalComponentCount();
	[DispId(500522)]
	string DM_PhysicalPath();
	/// <summary>
	/// The _1 suffix is part of the managed name only. Dispatch uses DispId 500523, so renaming the
	/// method would not change what is called, but changing the id would.
	/// </summary>
	[DispId(500523)]
	string DM_UniqueId_1();
	[DispId(500524)]
	string DM_UniqueIdName_1();
	[DispId(500525)]
	string DM_UniqueIdPath_1();
	[DispId(500526)]
	string DM_NexusDeviceId();
	[DispId(500527)]
	void DM_IncrementallyUpdatePhysicalDesignators([In] bool argNewHasDesignatorRecord, [In] bool argNewDesignatorLocked, [In] string argNewPhysicalDesignator);
	[DispId(510088)]
	void DM_DoCrossProbe();
}

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IComponentImplementation : IDMObject
{
	[DispId(500496)]
	string DM_Description();
	[DispId(500497)]
	string DM_ModelName();
	[DispId(500498)]
	string DM_ModelType();
	[DispId(500499)]
	int DM_DatafileCount();
	[DispId(500500)]
	string DM_DatafileLocation([In] int argIndex);
	[DispId(500501)]
	string DM_DatafileEntity([In] int argIndex);
	[DispId(500502)]
	string DM_DatafileKind([In] int argIndex);
	[DispId(500503)]
	void DM_SetDatafileLocation([In] int argIndex, [In] string argLocation);
	[DispId(500504)]
	void DM_SetDatafileEntity([In] int argIndex, [In] string argEntity);
	[DispId(500505)]
	void DM_SetDatafileKind([In] int argIndex, [In] string argKind);
	[DispId(500506)]
	void DM_SetDatafileCount([In] int argCount);
	/// <summary>
	/// argFoundIn is passed by ref, so the host can write a value back into the caller's string
	/// variable. C# requires that variable to be definitely assigned before the call.
	/// </summary>
	[DispId(500507)]
	string DM_DatafileFullPath([In] int argIndex, [In] string argEntityName, [In] string argFileKind, ref string argFoundIn);
	[DispId(500508)]
	bool DM_IntegratedModel();
	[DispId(500509)]
	bool DM_DatalinksLocked();
	[DispId(500510)]
	bool DM_IsCurrent();
	[DispId(500511), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_Part();
	[DispId(500512)]
	string DM_PortMap();
	[DispId(500513)]
	string DM_PortMapList();
	[DispId(500514)]
	bool DM_UseComponentLibrary();
	[DispId(500515), EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_DM_DatafileLibIdentifierKind([In] int argIndex);
	[DispId(500516)]
	string DM_DatafileLibraryIdentifier([In] int argIndex);
	[DispId(500517)]
	void DM_SetUseComponentLibrary([In] bool argValue);
}

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IComponentLibraryLink
{
	/// <summary>
	/// Getter and setter DispIds come from separate blocks with no fixed offset.
	/// DM_LibraryIdentifier is 510091 and DM_SetLibraryIdentifier is 510317, a gap of 226, while
	/// DM_Footprint 510270 pairs with DM_SetFootprint 510327, a gap of 57. A setter id therefore
	/// cannot be computed from its getter.
	/// </summary>
	[DispId(510090), EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_DM_LibIdentifierKind();
	[DispId(510091)]
	string DM_LibraryIdentifier();
	[DispId(510092)]
	string DM_SymbolReference();
	[DispId(510093)]
	string DM_DesignItemID();
	[DispId(510094)]
	bool DM_UseLibraryName();
	[DispId(510095)]
	string DM_SourceLibraryName();
	[DispId(510096)]
	bool DM_UseDBTableName();
	[DispId(510097)]
	string DM_DatabaseTableName();
	[DispId(510098)]
	string DM_VaultGUID();
	[DispId(510099)]
	string DM_ItemGUID();
	[DispId(510100)]
	string DM_RevisionGUID();
	[DispId(510101)]
	bool DM_IsValid();
	[DispId(510102)]
	bool DM_IsLinkedToVault();
	[DispId(510270)]
	string DM_Footprint();
	[DispId(510271)]
	bool DM_IsSameFootprint();
	/// <summary>
	/// The kind is written as a raw int, the same type returned by Internal_DM_LibIdentifierKind,
	/// so no enum checks the value passed.
	/// </summary>
	[DispId(510316), EditorBrowsable(EditorBrowsableState.Never)]
	void DM_SetLibIdentifierKind([In] int argValue);
	[DispId(510317)]
	void DM_SetLibraryIdentifier([In] string argValue);
	[DispId(510318)]
	void DM_SetSymbolReference([In] string argValue);
	[DispId(510319)]
	void DM_SetDesignItemID([In] string argValue);
	[DispId(510320)]
	void DM_SetUseLibraryName([In] bool argValue);
	[DispId(510321)]
	void DM_SetSourceLibraryName([In] string argValue);
	[DispId(510322)]
	void DM_SetUseDBTableName([In] bool argValue);
	[DispId(510323)]
	void DM_SetDatabaseTableName([In] string argValue);
	[DispId(510324)]
	void DM_SetVaultGUID([In] string argValue);
	[DispId(510325)]
	void DM_SetItemGUID([In] string argValue);
	[DispId(510326)]
	void DM_SetRevisionGUID([In] string argValue);
	[DispId(510327)]
	void DM_SetFootprint([In] string argValue);
	[DispId(510328)]
	void DM_SetIsSameFootprint([In] bool argValue);
}

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IComponentMappings : IDMObject
{
	/// <summary>
	/// The unmatched source and target lists each have their own count, while
	/// DM_MatchedComponentCount is the single count declared for both matched accessors.
	/// </summary>
	[DispId(500579), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_UnmatchedSourceComponent([In] int argIndex);
	[DispId(500580), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_UnmatchedTargetComponent([In] int argIndex);
	[DispId(500581), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_MatchedSourceComponent([In] int argIndex);
	[DispId(500582), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_MatchedTargetComponent([In] int argIndex);
	[DispId(500583)]
	int DM_UnmatchedSourceComponentCount();
	[DispId(500584)]
	int DM_UnmatchedTargetComponentCount();
	[DispId(500585)]
	int DM_MatchedComponentCount();
}

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IComponentVariation : IDMObject
{
	[DispId(500528), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_ProjectVariant();
	[DispId(500529), EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_DM_VariationKind();
	[DispId(500530)]
	string DM_PhysicalDesignator();
	[DispId(500531)]
	string DM_UniqueId();
	[DispId(500532)]
	string DM_AlternatePart();
	[DispId(500533)]
	int DM_VariationCount();
	[DispId(500534), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_Variations([In] int argIndex);
	/// <summary>
	/// The variation kind is set as a raw int, mirroring the int returned by
	/// Internal_DM_VariationKind.
	/// </summary>
	[DispId(500535), EditorBrowsable(EditorBrowsableState.Never)]
	void DM_SetVariationKind([In] int argValue);
	[DispId(500536)]
	void DM_SetPhysicalDesignator([In] string argValue);
	[DispId(500537)]
	void DM_SetUniqueId([In] string argValue);
	[DispId(500538)]
	void DM_SetAlternatePart([In] string argValue);
	[DispId(500539), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_AddParameterVariation();
	[DispId(500540)]
	void DM_RemoveParameterVariation([In] int argIndex);
	[DispId(500541), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_FindParameterVariation([In] string argName);
	/// <summary>
	/// argComponent is typed object, so the compiler does not check that a component is passed.
	/// </summary>
	[DispId(500542), EditorBrowsable(EditorBrowsableState.Never)]
	string DM_CalculatedAlternatePart([In] object argComponent);
	[DispId(510089), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_AlternateLibraryLink();
	/// <summary>
	/// argSchComponent is likewise untyped; the bool result is the only outcome reported to the
	/// caller.
	/// </summary>
	[DispId(510315)]
	bool DM_EditAlternateLibraryLink([In] object argSchComponent);
}

[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

public interface IConfiguration : IBaseConfiguration, IDMObject
{
	/// <summary>
	/// DM_ConstraintGroupCount is offered with Internal_DM_ConstraintGroups, and
	/// DM_ConstraintsFileCount with DM_ConstraintsFilePath, following the count and index pattern
	/// used throughout.
	/// </summary>
	[DispId(500270)]
	int DM_ConstraintGroupCount();
	[DispId(500271), EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_ConstraintGroups([In] int argIndex);
	[DispId(500272)]
	int DM_ConstraintsFileCount();
	[DispId(500273)]
	string DM_ConstraintsFilePath([In] int argIndex);
	/// <summary>
	/// DM_AddConstraintFile takes a path string only and returns nothing, so the caller gets no
	/// direct confirmation that the file was added.
	/// </summary>
	[DispId(500274)]
	void DM_AddConstraintFile([In] string argConstraintFilePath);
	/// <summary>
	/// This parameterless DM_GetTargetDeviceName has DispId 500275, distinct from the version on
	/// IAbstractVHDLProject (500136) that takes argConfigurationName, so the two are separate
	/// dispatch members.
	/// </summary>
	[DispId(500275)]
	string DM_GetTargetDeviceName();
}

}
