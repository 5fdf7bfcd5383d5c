/*
 * Declares late-bound COM dispatch interfaces for calling into the host's workspace, its
 * preferences, grouped schematic objects, and a library model of entities, categories, enums and
 * property metadata. Every interface here is marked InterfaceIsIDispatch, so each call goes
 * through IDispatch::Invoke with the member's DispId rather than through a vtable slot. The
 * DispId, not the method's name or position, selects what the host runs. Members returning object
 * hand back a raw COM reference that the caller casts to another interface before use, and that is
 * how code moves from one object to the next. Members marked EditorBrowsableState.Never stay
 * callable but are hidden from IntelliSense.
 */
using System;
using System.Runtime.InteropServices;
using ComponentModel = System.ComponentModel;

namespace EDP
{
	/// <summary>
	/// The Guid on this and every other interface here is the well-known IID of IDispatch itself.
	/// Casting a COM object to any of them therefore asks only for IDispatch, so the cast succeeds
	/// for any dispatch object. A mismatched object shows up only later, when Invoke rejects a
	/// DispId with a COMException.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IWorkspace : IDMObject
	{
		/// <summary>
		/// Strings cross the dispatch boundary as BSTRs, the default for string returns on
		/// IDispatch interfaces.
		/// </summary>
		[DispId(501400)] string DM_WorkspaceFullPath();
		[DispId(501401)] string DM_WorkspaceFileName();
		/// <summary>
		/// Returns an untyped COM reference that must be cast before use. Nothing on the managed
		/// side checks argIndex; the host decides which values are valid and how it fails on
		/// others.
		/// </summary>
		[DispId(501402)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_Projects(System.Int32 argIndex);
		[DispId(501403)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_InstalledLibraries(System.Int32 argIndex);
		/// <summary>
		/// The counts are plain ints. Nothing in these declarations ties them to the index-based
		/// getters above, so any range relationship is up to the host.
		/// </summary>
		[DispId(501404)] int DM_ProjectCount();
		[DispId(501405)] int DM_InstalledLibraryCount();
		/// <summary>
		/// The focused project and document come back as object, so callers cast them before
		/// calling anything on them.
		/// </summary>
		[DispId(501406)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_FocusedProject();
		[DispId(501407)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_FocusedDocument();
		[DispId(501408)] string DM_GenerateUniqueID();
		[DispId(501409)] void DM_ShowMessageView();
		[DispId(501410)] void DM_ShowToDoList();
		/// <summary>
		/// The document kind string is passed in by value and an int comes back; nothing here
		/// constrains the range of either.
		/// </summary>
		[DispId(501411)] int DM_ImageIndexForDocumentKind(System.String argDocumentKind);
		[DispId(501412)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_GetDocumentFromPath(System.String argDocumentPath);
		[DispId(501413)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_GetProjectFromPath(System.String argProjectPath);
		/// <summary>
		/// Whether a member is hidden comes from the EditorBrowsable attribute, not from the
		/// Internal_ prefix. This one has no prefix but is still hidden from IntelliSense.
		/// </summary>
		[DispId(501414)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] string DM_ViolationTypeDescription(System.Int32 argErrorKind);
		[DispId(501415)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] int Internal_DM_ViolationTypeGroup(System.Int32 argErrorKind);
		/// <summary>
		/// argShow travels as a Boolean alongside the path, and the opened project returns as an
		/// untyped object.
		/// </summary>
		[DispId(501416)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_OpenProject(System.String argProjectPath, System.Boolean argShow);
		[DispId(501417)] void DM_CloseProject(System.String argProjectPath);
		[DispId(501418)] void DM_ShowProject(System.String argProjectPath);
		[DispId(501419)] void DM_HideProject(System.String argProjectPath);
		/// <summary>
		/// Takes no arguments and returns an untyped COM reference, like the other Internal_
		/// getters.
		/// </summary>
		[DispId(501420)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_FreeDocumentsProject();
		[DispId(501421)] string DM_CreateNewDocument(System.String argDocKind);
		[DispId(501422)] void DM_AddDocumentToActiveProject(System.String argDocumentPath);
		/// <summary>
		/// Both flags are passed to the host exactly as given. Nothing here makes them mutually
		/// exclusive.
		/// </summary>
		[DispId(501423)] void DM_AddOutputLine(System.String argMessageLine, bool argReplaceLastLine, bool argUpdateLastLine);
		/// <summary>
		/// Takes an index and returns one output line as a string. As with the other indexed calls,
		/// the range check happens in the host, if anywhere.
		/// </summary>
		[DispId(501424)] string DM_GetOutputLine(System.Int32 argIndex);
		[DispId(501425)] int DM_GetOutputLineCount();
		[DispId(501426)] void DM_ClearOutputLines();
		[DispId(501427)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_OptionsStorage();
		/// <summary>
		/// The enabled flag and the interval are set in one call, and read back separately by the
		/// two getters that follow.
		/// </summary>
		[DispId(501428)] void DM_SetRecoveryParameters(bool argIsEnabled, System.Int32 argInterval);
		[DispId(501429)] bool DM_GetRecoveryIsEnabled();
		[DispId(501430)] int DM_GetRecoveryInterval();
		[DispId(501431)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_ChangeManager();
		/// <summary>
		/// argPcbType is passed by reference. The caller's string goes in, and the variable may
		/// hold a different string when the call returns, alongside the bool result.
		/// </summary>
		[DispId(501432)] bool DM_PromptForDefaultPcbType(ref /* [Out,In] */ System.String argPcbType);
		[DispId(501433)] string DM_GetDefaultPcbType();
		[DispId(501434)] int DM_NavigationZoomPrecision();
		[DispId(501435)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_LocalHistoryManager();
		[DispId(501436)] void DM_SetRightClickCompStructure(System.String argProjectPath, System.String argLibReference, System.String argUniqueId);
		[DispId(501437)] [System.ComponentModel.EditorBrowsable(ComponentModel.EditorBrowsableState.Never)] object Internal_DM_Preferences();
		[DispId(501438)] void DM_FileOwnership_BulkWarnStart();
		/// <summary>
		/// DM_FileOwnership_BulkWarnEnd is hidden while its Start and Register neighbours are not.
		/// All three are ordinary dispatch calls, and nothing in these declarations enforces any
		/// calling order between them.
		/// </summary>
		[DispId(501439)] [System.ComponentModel.EditorBrowsable(ComponentModel.EditorBrowsableState.Never)] void DM_FileOwnership_BulkWarnEnd(System.Int32 argWarningLevel);
		[DispId(501440)] bool DM_FileOwnership_BulkWarnRegister(System.String argFileName);
		[DispId(501441)] [System.ComponentModel.EditorBrowsable(ComponentModel.EditorBrowsableState.Never)] object Internal_DM_LoadProjectHidden(System.String argProjectPath);
		/// <summary>
		/// argPath is ref, so it carries a value both into and out of the call. argDocumentPaths is
		/// declared out, so the caller's variable is assigned on return and does not need
		/// initializing first. The bool result comes back separately from both.
		/// </summary>
		[DispId(501442)] [System.ComponentModel.EditorBrowsable(ComponentModel.EditorBrowsableState.Never)] bool DM_RunOpenDocumentDialog(System.String argCaption, System.Boolean argllowMultiSelect, ref /* [Out,In] */ System.String argPath, int argFilterKind, int argFilterIndex, [Out] out DXP.IStrings argDocumentPaths);
		[DispId(501443)] void DM_SetNavigationZoomPrecision(System.Int32 argZoomPrecision);
		/// <summary>
		/// The folder path and the recursive flag go in, and the resulting list comes back as an
		/// untyped object.
		/// </summary>
		[DispId(501444)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_CreateHarnessDefinitionList_DeviceSheets(System.String argFolderPath, System.Boolean argRecursive);
		/// <summary>
		/// Takes the list back as a plain object. Nothing in its signature checks where that object
		/// came from.
		/// </summary>
		[DispId(501445)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] void DM_DestroyHarnessDefinitionList(object argHarnessDefinitionList);
		[DispId(501446)] bool DM_IsReferencedAsDeviceSheet(System.String argFilePath);
		[DispId(501447)] int DM_GetOutputCharCount();
		[DispId(501448)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_PCBReleaseViewDocument();
		[DispId(501449)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_GetOutputJobDocumentByPath(string argPath);
		[DispId(501450)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_GetReleaseManager();
		/// <summary>
		/// Both arguments are untyped objects passed through as VARIANTs, so any type checking
		/// happens in the host.
		/// </summary>
		[DispId(501451)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_GetVaultReleaseManager(object argProject, object argConfiguration);
		[DispId(501452)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] System.String DM_GetDifferenceTypeDescription(int argDifferenceKind);
		/// <summary>
		/// DispIds here are not contiguous. The jump from the 5014xx range does not matter for late
		/// binding, because each call looks up its own DispId independently.
		/// </summary>
		[DispId(508377)] [System.ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_DM_MessagesManager();
		/// <summary>
		/// argDMObject is marshalled as an IUnknown pointer, while argNavigationActionSet goes as
		/// an IDispatch pointer. The In flags mean both only flow to the host.
		/// </summary>
		[DispId(508471)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] void DM_NotifyObjectNavigated(int argCode, [MarshalAs(UnmanagedType.IUnknown)] [In] object argDMObject, [MarshalAs(UnmanagedType.IDispatch)] [In] DXP.ITransportSet argNavigationActionSet);
		/// <summary>
		/// Same shape as the single-object call above, plus a further IUnknown argument for the
		/// collection of targets.
		/// </summary>
		[DispId(508472)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] void DM_NotifyObjectsNavigated(int argCode, [MarshalAs(UnmanagedType.IUnknown)] [In] object argSourceDMObject, [MarshalAs(UnmanagedType.IDispatch)] [In] DXP.ITransportSet argNavigationActionSet, [MarshalAs(UnmanagedType.IUnknown)] [In] object argDMObjects);
		[DispId(508473)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] void DM_Navigation_OpenHostDocuments([MarshalAs(UnmanagedType.IUnknown)] [In] object argProject, [MarshalAs(UnmanagedType.IUnknown)] [In] object argObjectsList, [In] int argDocumentOpenMode);
		/// <summary>
		/// argX and argY are plain ints passed In. The view and object handles are marshalled as
		/// IUnknown pointers rather than as dispatch objects.
		/// </summary>
		[DispId(508820)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] void DM_DisplayNavigationHint([MarshalAs(UnmanagedType.IUnknown)] [In] object argViewHandle, [In] int argX, [In] int argY, [MarshalAs(UnmanagedType.IUnknown)] [In] object argDMObject, [MarshalAs(UnmanagedType.IUnknown)] [In] object argViewNavigatedHandle);
		[DispId(521644)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]					 object Internal_DM_GetProjectDialogsFactory();
		/// <summary>
		/// Two strings registered in one call; no result comes back to confirm the registration.
		/// </summary>
		[DispId(524419)] void DM_RegisterDependentDocuments(System.String argSourceDocKind, System.String argDependentExtension);
	}

	/// <summary>
	/// Unlike IWorkspace, this interface inherits no base interface, so it exposes only the members
	/// declared here.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IWorkspacePreferences
	{
		/// <summary>
		/// The document kind is sent as a BSTR and the template file name returns as a BSTR, both
		/// stated explicitly with MarshalAs.
		/// </summary>
		[DispId(500797)] [return: MarshalAs(UnmanagedType.BStr)] string GetDefaultTemplateFile([MarshalAs(UnmanagedType.BStr)] [In] string argDocKind);
		[DispId(500798)] bool GetFileOwnership_Enabled();
		[DispId(500799)] bool GetFileOwnership_EnabledOutputDirectory();
		/// <summary>
		/// The warning-level getters carry the Internal_ prefix, while their setters further down
		/// do not. All four are hidden from IntelliSense.
		/// </summary>
		[DispId(500800)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] int Internal_GetFileOwnership_WarningLevelOpen();
		[DispId(500801)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] int Internal_GetFileOwnership_WarningLevelSave();
		[DispId(500802)] string GetDefaultLibraryPath();
		/// <summary>
		/// Returns a typed DXP.ITransportSet rather than object, so no cast is needed, unlike most
		/// Internal_ members.
		/// </summary>
		[DispId(500803)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] DXP.ITransportSet Internal_GetHighlightMethodSet();
		[DispId(500804)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] DXP.ITransportSet Internal_GetObjectsToDisplay();
		[DispId(500805)] bool GetHighlightConnectedPowerParts();
		[DispId(500806)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] int Internal_GetCrossSelectZoomOption();
		/// <summary>
		/// Takes two BSTR inputs, a document kind and a file name, and returns nothing.
		/// </summary>
		[DispId(500807)] void SetDefaultTemplateFile([MarshalAs(UnmanagedType.BStr)] [In] string argDocKind, [MarshalAs(UnmanagedType.BStr)] [In] string argFileName);
		[DispId(500808)] void SetFileOwnership_Enabled(bool argValue);
		[DispId(500809)] void SetFileOwnership_EnabledOutputDirectory(bool argValue);
		[DispId(500810)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] void SetFileOwnership_WarningLevelOpen(System.Int32 argValue);
		[DispId(500811)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] void SetFileOwnership_WarningLevelSave(System.Int32 argValue);
		[DispId(500812)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetVariantOption();
		[DispId(500813)] [return: MarshalAs(UnmanagedType.BStr)] string GetTemplatePath_Sch();
		/// <summary>
		/// The folder is a BSTR string and the clean-up flag a separate Boolean, with matching
		/// setters.
		/// </summary>
		[DispId(500814)] [return: MarshalAs(UnmanagedType.BStr)] System.String GetReleasesTemporaryFolder();
		[DispId(500815)] System.Boolean GetReleasesTemporaryFolderCleanUp();
		[DispId(500816)] void SetReleasesTemporaryFolder([MarshalAs(UnmanagedType.BStr)] [In] System.String argValue);
		[DispId(500817)] void SetReleasesTemporaryFolderCleanUp([In] bool argValue);
		/// <summary>
		/// Another BSTR-returning getter; it has a DispId far from the neighbouring preference
		/// members.
		/// </summary>
		[DispId(510363)] [return: MarshalAs(UnmanagedType.BStr)] string GetDefaultDocumentPath();
		[DispId(515268)] bool GetUseLeftRightSelection();
		[DispId(515269)] void SetUseLeftRightSelection(bool argValue);
		[DispId(524017)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] int Internal_GetTemplateSource();
		/// <summary>
		/// Takes a raw int with no range enforced here, and pairs with the hidden
		/// Internal_GetTemplateSource getter.
		/// </summary>
		[DispId(524018)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] void SetTemplateSource(int argValue);
		/// <summary>
		/// Has the same argument and return shape as GetDefaultTemplateFile but its own DispId, so
		/// the host treats it as a separate call.
		/// </summary>
		[DispId(524021)] [return: MarshalAs(UnmanagedType.BStr)] string GetDefaultTemplateFile_NotExpanded([MarshalAs(UnmanagedType.BStr)] [In] string argDocKind);
	}

	/// <summary>
	/// Inherits IDMObject, so objects of this kind can be reached through that interface's members
	/// as well.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IWrapper : IDMObject
	{
		/// <summary>
		/// A count paired with an index-taking getter returning an untyped object. The valid range
		/// for argi is enforced, if at all, by the host.
		/// </summary>
		[DispId(501477)] int DM_GroupedSchObjects_Count();
		[DispId(501478)] [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] object Internal_DM_GroupedSchObject(int argi);
	}

	/// <summary>
	/// The category getters read back state from the host object one value at a time; none of them
	/// change anything.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IXLibCategory : IXLibObject
	{
		/// <summary>
		/// Same-named getters on different interfaces, such as GetState_Id, have different DispIds.
		/// A call made through the wrong interface therefore reaches a different member or fails,
		/// rather than finding the same-named one.
		/// </summary>
		[DispId(523862)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Id();
		[DispId(523863)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_ParentId();
		[DispId(523864)] int GetState_DefaultOrdering();
		/// <summary>
		/// The display name comes back as an IDispatch object, not a string, so the caller casts it
		/// before reading text from it.
		/// </summary>
		[DispId(523865)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_DisplayName();
		[DispId(523867)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Source();
		[DispId(523868)] bool GetState_IsMetadataReadOnly();
		/// <summary>
		/// The parent is returned as an untyped dispatch object, to be cast before use.
		/// </summary>
		[DispId(523869)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_Parent();
	}

	/// <summary>
	/// DispIds in this interface are not in ascending order. That is harmless, since dispatch is by
	/// ID rather than by declaration order.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IXLibEntity : IXLibObject
	{
		[DispId(522905)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Id();
		[DispId(522906)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_TypeId();
		/// <summary>
		/// The revision is an int, while the two ids above it are BSTR strings.
		/// </summary>
		[DispId(522907)] int GetState_RevisionId();
		[DispId(522835)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Source();
		[DispId(522836)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_Reference();
		/// <summary>
		/// Type metadata returns as an untyped object that callers cast before reading from it.
		/// </summary>
		[DispId(522844)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_TypeMetadata();
		/// <summary>
		/// Unlike categories and enum metadata, an entity's display name is returned directly as a
		/// BSTR string.
		/// </summary>
		[DispId(522841)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_DisplayName();
		[DispId(522842)] bool GetState_IsReadOnly();
		/// <summary>
		/// Properties come back as an untyped dispatch object, to be cast before use.
		/// </summary>
		[DispId(522909)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_Properties();
		[DispId(523872)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_CategoryId();
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IXLibEntityProvider : IXLibObject
	{
		/// <summary>
		/// Every method here returns an untyped dispatch object that callers cast before use.
		/// Lookups by id take the id as a BSTR.
		/// </summary>
		[DispId(522920)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetAllEntities();
		[DispId(522921)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetEntitiesOfType([MarshalAs(UnmanagedType.BStr)] [In] string argTypeId);
		/// <summary>
		/// The entity id goes in as a BSTR, and the result is an untyped dispatch object.
		/// </summary>
		[DispId(522922)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetEntity([MarshalAs(UnmanagedType.BStr)] [In] string argEntityId);
		[DispId(522923)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetEntityReference([MarshalAs(UnmanagedType.BStr)] [In] string argEntityId);
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IXLibEntityReference : IXLibObject
	{
		[DispId(522977)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Id();
		[DispId(522978)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Name();
		/// <summary>
		/// The referenced entity returns as an untyped dispatch object. The id and name above it
		/// are plain strings.
		/// </summary>
		[DispId(523138)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_Entity();
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IXLibEnumTypeMetadata : IXLibObject
	{
		[DispId(522876)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Id();
		[DispId(522877)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_EnumName();
		[DispId(522777)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Source();
		[DispId(522778)] bool GetState_IsMetadataReadOnly();
		/// <summary>
		/// Two display names are exposed: a dispatch object from this getter and a plain string
		/// from GetState_ActualDisplayName.
		/// </summary>
		[DispId(522878)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_DisplayName();
		[DispId(522879)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_ActualDisplayName();
		[DispId(522880)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_Description();
		[DispId(522881)] int GetState_DefaultOrdering();
		[DispId(522882)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_ValueTypeName();
		/// <summary>
		/// The values come back as an untyped dispatch object that must be cast before items can be
		/// read.
		/// </summary>
		[DispId(522883)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_Values();
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IXLibEnumValueId : IXLibObject
	{
		/// <summary>
		/// Returns three BSTR strings and no objects, so nothing from this interface needs casting.
		/// </summary>
		[DispId(522959)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_EnumTypeId();
		[DispId(522960)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_EnumTypeExtensionId();
		[DispId(522961)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Name();
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IXLibEnumValueMetadata : IXLibObject
	{
		/// <summary>
		/// Here the id is an untyped dispatch object, not a string, so it must be cast before use.
		/// </summary>
		[DispId(522830)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_Id();
		[DispId(522869)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Name();
		/// <summary>
		/// The value comes back as an untyped dispatch object; its type is not fixed by this
		/// declaration.
		/// </summary>
		[DispId(522870)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_Value();
		[DispId(522831)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Source();
		[DispId(522871)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_DisplayName();
		[DispId(522872)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_ActualDisplayName();
		[DispId(522873)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_Description();
		[DispId(522874)] int GetState_DefaultOrdering();
	}

	/// <summary>
	/// Text is stored per culture: GetCulture reads a culture name by index, and GetValue and
	/// ContainsCulture take a culture name as their key.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IXLibLString : IXLibObject
	{
		[DispId(522973)] int GetCount();
		[DispId(522974)] [return: MarshalAs(UnmanagedType.BStr)] string GetCulture(int argIndex);
		/// <summary>
		/// The culture is sent as a BSTR. How an absent culture is handled is decided by the host;
		/// ContainsCulture lets a caller check first.
		/// </summary>
		[DispId(522975)] [return: MarshalAs(UnmanagedType.BStr)] string GetValue([MarshalAs(UnmanagedType.BStr)] [In] string argCulture);
		[DispId(522976)] bool ContainsCulture([MarshalAs(UnmanagedType.BStr)] [In] string argCulture);
		/// <summary>
		/// Returns a single BSTR for display, separate from the per-culture lookups.
		/// </summary>
		[DispId(523009)] [return: MarshalAs(UnmanagedType.BStr)] string ToDisplayString();
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IXLibPropertyId : IXLibObject
	{
		/// <summary>
		/// Like the enum value id, this interface returns only BSTR strings.
		/// </summary>
		[DispId(522964)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_TypeId();
		[DispId(522965)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_TypeExtensionId();
		[DispId(522966)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Name();
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IXLibPropertyMetadata : IXLibObject
	{
		/// <summary>
		/// The id is an untyped dispatch object, unlike GetState_PropertyName, which returns a
		/// plain string.
		/// </summary>
		[DispId(522779)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_Id();
		[DispId(522884)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_PropertyName();
		[DispId(522780)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Source();
		[DispId(522782)] bool GetState_IsMetadataReadOnly();
		[DispId(522885)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_DisplayName();
		[DispId(522886)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_ActualDisplayName();
		[DispId(522887)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_Description();
		[DispId(522888)] int GetState_DefaultOrdering();
		[DispId(522889)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_PropertyTypeName();
		/// <summary>
		/// The enum type is exposed twice: as a GUID string here and as a dispatch object from
		/// Internal_GetState_EnumType.
		/// </summary>
		[DispId(522890)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_EnumTypeGuid();
		[DispId(522781)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_EnumType();
		/// <summary>
		/// Six Boolean flags follow, each read in its own dispatch call.
		/// </summary>
		[DispId(522891)] bool GetState_IsCollection();
		[DispId(522892)] bool GetState_IsSet();
		[DispId(522893)] bool GetState_IsOptional();
		[DispId(522894)] bool GetState_IsReadOnly();
		[DispId(522895)] bool GetState_AllowFreeText();
		/// <summary>
		/// The pattern is returned as a BSTR; the case flag comes from the separate
		/// GetState_RegexCI call.
		/// </summary>
		[DispId(522896)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Regex();
		[DispId(522897)] bool GetState_RegexCI();
		[DispId(522898)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_ExtensibleTypeGuid();
		[DispId(522967)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Dimension();
		/// <summary>
		/// Dimension, unit system and unit id are separate BSTR getters.
		/// </summary>
		[DispId(522968)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_UnitSystem();
		[DispId(522969)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_UnitId();
		[DispId(522970)] bool GetState_DisableAutoUnit();
		/// <summary>
		/// The minimum, maximum and default values return as untyped dispatch objects, to be cast
		/// before use.
		/// </summary>
		[DispId(522900)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_MinValue();
		[DispId(522901)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_MaxValue();
		[DispId(522902)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetState_DefaultValue();
		[DispId(523866)] [return: MarshalAs(UnmanagedType.BStr)] string GetState_Group();
	}

	/// <summary>
	/// Keys are read by index through GetKey and values by key through Internal_GetValue.
	/// ContainsKey allows a check before the lookup.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IXLibReadOnlyDictionaryByString : IXLibObject
	{
		[DispId(522945)] int GetCount();
		[DispId(522946)] [return: MarshalAs(UnmanagedType.BStr)] string GetKey(int argIndex);
		/// <summary>
		/// The key goes in as a BSTR, and the value returns as an untyped dispatch object.
		/// </summary>
		[DispId(522947)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetValue([MarshalAs(UnmanagedType.BStr)] [In] string argKey);
		[DispId(522948)] bool ContainsKey([MarshalAs(UnmanagedType.BStr)] [In] string argKey);
	}

	/// <summary>
	/// A count plus an index getter. The bounds for argIndex are not checked on the managed side.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IXLibReadOnlyList : IXLibObject
	{
		[DispId(522943)] int GetCount();
		/// <summary>
		/// Each item comes back as an untyped dispatch object that callers cast to the interface
		/// they expect.
		/// </summary>
		[DispId(522944)] [return: MarshalAs(UnmanagedType.IDispatch)] [ComponentModel.EditorBrowsableAttribute(ComponentModel.EditorBrowsableState.Never)] object Internal_GetItem(int argIndex);
	}

}
