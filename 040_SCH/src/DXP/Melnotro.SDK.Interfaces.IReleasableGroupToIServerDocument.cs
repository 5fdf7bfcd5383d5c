/*
 * Declares late-bound COM interfaces through which managed code reaches the host application's
 * objects. These cover released items and their forms, report output options, vault revision
 * views, version-control connection settings, scenes, search providers, license managers and
 * server documents. Every interface is marked InterfaceIsIDispatch, so no vtable is bound; each
 * call goes through IDispatch using the member's DispId, and arguments and results are converted
 * to and from COM variants. Many members pass or return plain object, which the caller casts to
 * one of these interfaces before making typed calls. The interfaces carry no state or logic of
 * their own.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	/// <summary>
	/// Every interface here carries the same Guid attribute. Casting a COM object to any of them
	/// therefore queries for one identity, and a wrong choice shows up only when a call's DispId is
	/// not found and the runtime throws a COMException. The DispId values must match the COM
	/// object's numbering, since a changed number reaches a different member or none.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReleasableGroup
	{
		/// <summary>
		/// EditorBrowsable Never only hides a member from editor completion; callers can still
		/// invoke it, and the COM side still receives the call by its DispId.
		/// </summary>
		[DispId(3318)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AddReleasable(object argReleasable);
		[DispId(3319)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AsyncCommit(object argVault, object argParentFolder);
		[DispId(3320)]
		object GetData();
		[DispId(3321)]
		void SetData(object argValue);
		/// <summary>
		/// The index is a plain int and this declaration fixes no range; ReleasableCount below is
		/// the only size reported. The result comes back as object for the caller to cast.
		/// </summary>
		[DispId(3322)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetReleasable(int argI);
		[DispId(3323)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_ReleasableByName(string argName);
		[DispId(3324)]
		int ReleasableCount();
		[DispId(3325)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void RemoveReleasable(object argReleasable);
	}

	/// <summary>
	/// Members inherited from the three base interfaces are not redeclared here; they reach the COM
	/// object by their own DispIds through the same dispatch call.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReleaseVaultPanelView : IEDesignDataPanelView, IServerView, IExternalForm
	{
		/// <summary>
		/// GUIDs travel as strings, not System.Guid, so their text format is whatever the COM side
		/// parses. The bool comes first and the four identifiers follow in the listed order.
		/// </summary>
		[DispId(3987)]
		void SetState_Vault(bool argWait, string argVaultGUID, string argFocusFolderGUID, string argItemGUID, string argRevisionGUID);
		[DispId(3988)]
		void ActivateAspect(string argspectName);
		/// <summary>
		/// A ref string is marshaled in and out, so the string the caller passes may be replaced
		/// when the call returns.
		/// </summary>
		[DispId(3989)]
		void GetStateSelected(ref string argParameters);
		[DispId(3990)]
		void SetState_SearchFilter(string argVaultGUID, string argFilterHRID);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReleasedItemDocument : IServerDocument
	{
		[DispId(1996)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_Item(object argVault, string argItemGUID);
		[DispId(1997)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Notify(object argNotification);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReleasedItemForm
	{
		/// <summary>
		/// Both arguments are ref object marshaled as interface pointers. The callee may replace
		/// either one, and the bool result is separate from those returned objects.
		/// </summary>
		[DispId(3596)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool Execute([MarshalAs(UnmanagedType.Interface)] ref object argItem, [MarshalAs(UnmanagedType.Interface)] ref object argRevision);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReleasedItemFormFactory
	{
		/// <summary>
		/// argFormType is a bare int whose allowed values are not defined in this file.
		/// </summary>
		[DispId(3783)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateReleasedItemForm(int argFormType, object argVault);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReleasedItemForm_ModalAction_FactoriesAccessible
	{
		/// <summary>
		/// Both factory getters return untyped objects. A cast to the wrong interface here still
		/// succeeds because of the shared Guid, and fails only at the first call.
		/// </summary>
		[DispId(3499)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetReleasedItemFormFactory();
		[DispId(3500)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetModalActionFactory();
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReportOutputOptions : IAssociatedWithBitmap
	{
		/// <summary>
		/// Import_FromOptionsReader and Export_ToOptionsWriter also appear on
		/// IReportOutputTransformation with other DispIds (2811, 2812). Calls are routed by the id
		/// of the interface the caller holds, not by the method name.
		/// </summary>
		[DispId(2822)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Import_FromOptionsReader(object argOptionsReader);
		[DispId(2823)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Export_ToOptionsWriter(object argOptionsWriter);
		/// <summary>
		/// The int index goes with GetAvailableTransformationCount at 2825; no range check is
		/// visible in this declaration.
		/// </summary>
		[DispId(2824)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetAvailableTransformations(int argIndex);
		[DispId(2825)]
		int GetAvailableTransformationCount();
		[DispId(2826)]
		string GetReportName();
		[DispId(2827)]
		void SetReportName(string argName);
		[DispId(2828)]
		void RemoveOutputTransformations();
		/// <summary>
		/// Internal_AddOutputTransformation takes no arguments and returns the new entry as object.
		/// RemoveOutputTransformations, just above, clears entries with no index.
		/// </summary>
		[DispId(2829)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_AddOutputTransformation();
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReportOutputTransformation : IAssociatedWithBitmap
	{
		/// <summary>
		/// These ids sit directly below those of IReportOutputOptions (2822 onward), so the two
		/// interfaces use disjoint DispIds for methods with the same name.
		/// </summary>
		[DispId(2811)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Import_FromOptionsReader(object argOptionsReader);
		[DispId(2812)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Export_ToOptionsWriter(object argOptionsWriter);
		/// <summary>
		/// The getters at 2813 to 2817 and the setters at 2818 to 2821 are in matching order,
		/// except GetReportName, which has no setter on this interface.
		/// </summary>
		[DispId(2813)]
		string GetOutputName();
		[DispId(2814)]
		bool GetGenerate();
		[DispId(2815)]
		bool GetShow();
		[DispId(2816)]
		string GetXSLTFilename();
		[DispId(2817)]
		string GetReportName();
		[DispId(2818)]
		void SetOutputName(string argValue);
		[DispId(2819)]
		void SetGenerate(bool argValue);
		[DispId(2820)]
		void SetShow(bool argValue);
		[DispId(2821)]
		void SetXSLTFilename(string argValue);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReservationResult
	{
		/// <summary>
		/// The HRID string has a public getter and setter. The int result is read through a hidden
		/// Internal_ getter and written through a hidden setter, so both stay out of editor
		/// completion.
		/// </summary>
		[DispId(4490)]
		string GetHRID();
		[DispId(4491)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetResult();
		[DispId(4492)]
		void SetHRID(string argHRID);
		[DispId(4493)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetResult(int argValue);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRevisionAppectRegistry
	{
		/// <summary>
		/// Only an aspect name is passed, and the view comes back as object.
		/// </summary>
		[DispId(4117)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetAspectView(string argName);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRevisionAspectManager
	{
		[DispId(3253)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetAspectViewEnumerator();
		[DispId(3542)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateAspectView(string argAspectName);
		/// <summary>
		/// Both arguments are plain strings; the format of argParams is not defined in this file.
		/// </summary>
		[DispId(4115)]
		void RegisterServerAspect(string argServerName, string argParams);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRevisionDetailsFrame : INotificationTransmiter
	{
		/// <summary>
		/// All four state values are passed as untyped objects, so their types are checked only on
		/// the COM side.
		/// </summary>
		[DispId(3369)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState(object argVault, object argItem, object argRevision, object argSavedState);
		[DispId(3370)]
		void ShowAspect(string argAspectName);
		/// <summary>
		/// Each aspect method here takes an aspect name as its only argument. Three of them return
		/// summary strings and one returns a visibility flag.
		/// </summary>
		[DispId(3371)]
		void SetOnSummaryFrame_UpdateAspectSummary(string argnAspectName);
		[DispId(3372)]
		void SetOnSummaryFrame_RetrievingAspectSummary(string argnAspectName);
		[DispId(3373)]
		string GetAspectFrameSummaryString(string argnAspectName);
		[DispId(3374)]
		string GetRetrievingAspectFrameSummaryString(string argnAspectName);
		[DispId(3375)]
		string GetNoAspectFrameSummaryString(string argnAspectName);
		[DispId(3376)]
		bool IsAspectVisible(string argnAspectName);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRevisionsView : IExternalForm
	{
		/// <summary>
		/// Refresh returns an int, whose meaning is not defined in this file.
		/// </summary>
		[DispId(983)]
		int Refresh(string argFileName);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISVNConnectionString
	{
		/// <summary>
		/// Every GetState_ getter has a SetState_ setter whose DispId is nine higher (1166 and 1175
		/// for the user name, 1174 and 1183 for the URL). Adding a member in the middle would break
		/// that pattern on the COM side. All nine values, including the port, are strings.
		/// </summary>
		[DispId(1166)]
		string GetState_UserName();
		[DispId(1167)]
		string GetState_Password();
		[DispId(1168)]
		string GetState_Method();
		[DispId(1169)]
		string GetState_NetworkRepository_Server();
		[DispId(1170)]
		string GetState_NetworkRepository_Port();
		[DispId(1171)]
		string GetState_FileRepository_Location();
		[DispId(1172)]
		string GetState_SubDirectoryInRepository();
		[DispId(1173)]
		string GetState_WorkingCopyFullPath();
		[DispId(1174)]
		string GetState_AsURL();
		[DispId(1175)]
		void SetState_UserName(string argValue);
		[DispId(1176)]
		void SetState_Password(string argValue);
		[DispId(1177)]
		void SetState_Method(string argValue);
		[DispId(1178)]
		void SetState_NetworkRepository_Server(string argValue);
		[DispId(1179)]
		void SetState_NetworkRepository_Port(string argValue);
		[DispId(1180)]
		void SetState_FileRepository_Location(string argValue);
		[DispId(1181)]
		void SetState_SubDirectoryInRepository(string argValue);
		[DispId(1182)]
		void SetState_WorkingCopyFullPath(string argValue);
		[DispId(1183)]
		void SetState_AsURL(string argValue);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISVNVcsProvider : IVcsProvider
	{
		/// <summary>
		/// The connection-string object created here comes back as object. It can then be passed as
		/// argSVNConnectionString to RunModuleSelectForm, whose ref string argument may be
		/// overwritten on return.
		/// </summary>
		[DispId(1184)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateSVNConnectionString();
		[DispId(1185)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool RunModuleSelectForm(object argSVNConnectionString, ref string argDirectoryInRepository);
		/// <summary>
		/// All three arguments are strings, and the bool result is the only value returned.
		/// </summary>
		[DispId(1186)]
		bool UpdateWorkingCopyIfNecessary(string argFileName, string argSearchDirectories, string argRepositoryURL);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISaveLoadLayout
	{
		[DispId(337)]
		void RestoreLayout_Default();
		[DispId(338)]
		void RestoreLayout_Startup();
		/// <summary>
		/// RestoreLayout_RecentLayout and RestoreLayout_FromPreviousVersion take bare int indexes,
		/// with no range stated here.
		/// </summary>
		[DispId(339)]
		void RestoreLayout_RecentLayout(int argRecentLayoutIndex);
		[DispId(340)]
		void RestoreLayout_QueryFile();
		[DispId(341)]
		void RestoreLayout_FromFile(string argTLTFileName);
		[DispId(342)]
		void RestoreLayout_FromPreviousVersion(int argPreviousVersionIndex);
		[DispId(343)]
		void SaveLayout_QueryFile();
		[DispId(344)]
		string SaveLayout_ToFileForExport();
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IScene
	{
		[DispId(695)]
		string GetSceneCategory();
		[DispId(696)]
		string GetSceneId();
		[DispId(697)]
		string GetSceneCaption();
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISceneManager : INavigationProvider
	{
		/// <summary>
		/// GetSceneCategories and GetCategorySceneIds return void and take a caller-supplied
		/// object. Any results come back only through that object, so the caller must create and
		/// pass it before the call.
		/// </summary>
		[DispId(698)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void GetSceneCategories(object argSceneCategories);
		[DispId(699)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void GetCategorySceneIds(string argSceneCategory, object argCategorySceneIds);
		[DispId(700)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetSceneById(string argSceneId);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISceneView
	{
		/// <summary>
		/// CanClose and CanCloseView have far-apart ids (683 and 2293), so neither can be found
		/// from the other's number.
		/// </summary>
		[DispId(683)]
		bool CanClose();
		[DispId(2293)]
		bool CanCloseView();
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IScriptDirective
	{
		/// <summary>
		/// Each Internal_Get has a setter with the next DispId. The pairs run 4456 to 4467, then
		/// 4745 to 4748, and only the release-notes pair at 4798 and 4799 is typed as string rather
		/// than int or object.
		/// </summary>
		[DispId(4456)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetAction();
		[DispId(4457)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetAction(int argValue);
		[DispId(4458)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetVault();
		[DispId(4459)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetVault(object argValue);
		[DispId(4460)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetItem();
		[DispId(4461)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetItem(object argValue);
		[DispId(4462)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetRevision();
		[DispId(4463)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetRevision(object argValue);
		[DispId(4464)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetItemTags();
		[DispId(4465)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetItemTags(object argValue);
		[DispId(4466)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetRevisionLinks();
		[DispId(4467)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetRevisionLinks(object argValue);
		[DispId(4745)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetAddItemLinks();
		[DispId(4746)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetAddItemLinks(object argValue);
		[DispId(4747)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetDeleteItemLinks();
		[DispId(4748)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetDeleteItemLinks(object argValue);
		[DispId(4798)]
		string GetReleaseNotes();
		[DispId(4799)]
		void SetReleaseNotes(string argValue);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISearchManager
	{
		[DispId(352)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void RegisterProvider(object argProvider);
		[DispId(353)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void UnRegisterProvider(object argProvider);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISearchProvider
	{
		/// <summary>
		/// Init and Done take no arguments and return nothing, so any order between them and Search
		/// is kept by the caller and the COM side, not by this declaration.
		/// </summary>
		[DispId(346)]
		void Init();
		[DispId(347)]
		void Done();
		[DispId(348)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Search(string argQuery, object argResults);
		/// <summary>
		/// Both display values are out strings: the caller's variables are written when the call
		/// returns, and no input value is sent.
		/// </summary>
		[DispId(349)]
		void ExtractData(string argItemid, out string argDisplayString, out string argImageId);
		[DispId(350)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int AddImageTo(string argImageId, object argImageListHandle);
		[DispId(351)]
		void JumpTo(string argItemid);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISearchResults
	{
		/// <summary>
		/// Add takes a display group and an item id as plain strings.
		/// </summary>
		[DispId(345)]
		void Add(string argDisplayGroup, string argItemid);
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISecurityManager
	{
		[DispId(973)]
		void RefreshLicenseInformation();
		[DispId(974)]
		bool AnyValidLicenses();
		[DispId(975)]
		bool IsSubscriptionCurrent();
		/// <summary>
		/// The expiry date is returned as a double; its unit and epoch are not defined in this
		/// file.
		/// </summary>
		[DispId(976)]
		double AbsoluteSubscriptionExpiryDate();
		[DispId(977)]
		string GetLicensedState();
		/// <summary>
		/// C# long is 64-bit, so the serial number is marshaled as an eight-byte integer, not a
		/// 32-bit one.
		/// </summary>
		[DispId(1998)]
		void UseLicense(long argSerialNumber);
		[DispId(2257)]
		string AbsoluteSubscriptionActivationCode();
		[DispId(2258)]
		string GetLicenseUsage();
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISecurityServerManager
	{
		/// <summary>
		/// The bool picks replacement of existing licenses, and the added file comes back as
		/// object.
		/// </summary>
		[DispId(978)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_AddLicenseFile(bool argReplaceExisting);
		[DispId(1853)]
		void ClearLicenses();
		[DispId(2535)]
		void UseAvailableOnDemandLicenses(bool argIsForceLease);
		[DispId(2536)]
		void AutoLeaseNewOnDemandLicensesByTimer(bool argValue);
		[DispId(2903)]
		void FreeAllLicenses();
		[DispId(2904)]
		bool GetIsFreeLicenseMode();
		[DispId(5777)]
		bool HasActiveSubscription();
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerConnectionDialog
	{
		/// <summary>
		/// Run and RunHideCustom both take no arguments and return only a bool.
		/// </summary>
		[DispId(6056)]
		bool Run();
		[DispId(6057)]
		bool RunHideCustom();
	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerDocument
	{
		/// <summary>
		/// IServerDocument uses the block of DispIds from 72 to 112 in declaration order.
		/// </summary>
		[DispId(72)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AddView(object argView);
		[DispId(73)]
		void SetModified(bool argValue);
		[DispId(74)]
		void SetIsShown(bool argValue);
		[DispId(75)]
		void SetBeingClosed(bool argValue);
		[DispId(76)]
		void Focus();
		[DispId(77)]
		bool DoFileLoad();
		[DispId(78)]
		bool DoFileSave(string argKind);
		[DispId(79)]
		bool SupportsReload();
		[DispId(80)]
		bool GetCanClose();
		/// <summary>
		/// GetCount goes with Internal_GetView at 91, which takes an int index;
		/// Internal_GetViewByName reaches a view by name instead.
		/// </summary>
		[DispId(81)]
		int GetCount();
		[DispId(82)]
		string GetFileName();
		/// <summary>
		/// SetFileName returns a string as well as taking one, so callers get a value back from the
		/// setter.
		/// </summary>
		[DispId(83)]
		string SetFileName(string argFileName);
		[DispId(84)]
		string GetKind();
		[DispId(85)]
		bool GetModified();
		[DispId(86)]
		bool GetIsShown();
		[DispId(87)]
		bool GetBeingClosed();
		/// <summary>
		/// GetFileModifiedDate, SetFileModifiedDate and GetDocumentModifiedDate pass dates as
		/// double, with the unit not defined in this file.
		/// </summary>
		[DispId(88)]
		double GetFileModifiedDate();
		[DispId(89)]
		void UpdateModifiedDate();
		[DispId(90)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetServerModule();
		[DispId(91)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetView(int argIndex);
		[DispId(92)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetViewByName(string argViewName);
		[DispId(93)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void NotifyViews(object argNotification);
		[DispId(94)]
		bool GetSupportsOwnSave();
		[DispId(95)]
		string GetContextHelpTopicName();
		[DispId(96)]
		void SetFileModifiedDate(double argValue);
		[DispId(97)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool WarnIfOwnedByOther(int argWarningLevel);
		/// <summary>
		/// Ownership and data-file handles come in acquire and release pairs (98 and 99, 100 and
		/// 101). OwnsFile at 102 reports the current state.
		/// </summary>
		[DispId(98)]
		void AcquireFileOwnership();
		[DispId(99)]
		void ReleaseFileOwnership();
		[DispId(100)]
		void ReleaseDataFileHandle();
		[DispId(101)]
		void AcquireDataFileHandle();
		[DispId(102)]
		bool OwnsFile();
		[DispId(103)]
		bool DoSafeFileSave(string argKind);
		[DispId(104)]
		bool DoSafeChangeFileNameAndSave(string argNewFileName, string argKind);
		/// <summary>
		/// CreateSnippetFile and CanCreateSnippet take the same view, mode and context-sensitive
		/// arguments, and argMode is a bare int.
		/// </summary>
		[DispId(105)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool CreateSnippetFile(object argView, string argSnippetFilePath, int argMode, bool argContextSensitive);
		[DispId(106)]
		void ZoomSnippetContents();
		[DispId(107)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetSnippetView();
		[DispId(108)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void PlaceSnippet(string argSnippetAddress, object argView);
		[DispId(109)]
		bool CanPlaceSnippet(string argSnippetPath);
		[DispId(110)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool CanCreateSnippet(object argView, int argMode, bool argContextSensitive);
		[DispId(111)]
		void DocumentDirectoryChanged();
		[DispId(112)]
		double GetDocumentModifiedDate();
	}
}
