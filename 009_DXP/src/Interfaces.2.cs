/*
 * Declares dispatch-only COM interfaces that managed code uses to call into host objects. Every
 * interface is marked InterfaceIsIDispatch, so each call becomes an IDispatch::Invoke with the
 * member's DispId, and the host matches on that number rather than on the member's name or
 * position. Every interface here also carries the same Guid attribute value, so that identifier
 * cannot tell them apart. Parameters and results typed object travel as VARIANTs, and the caller
 * must cast or late-bind them.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	/// <summary>
	/// The DispIds run from 346 to 351 in declaration order. Binding goes by number, not by vtable
	/// slot, so members can be reordered freely, but changing a number breaks the call to the host.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISearchProvider
	{
        [DispId(346)]
        void Init();

        [DispId(347)]
        void Done();

        /// <summary>
        /// EditorBrowsable(Never) hides this member from IntelliSense but still lets code call it.
        /// The results object is declared object, so an implementer has to cast or late-bind it
        /// before using it.
        /// </summary>
        [DispId(348)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Search(
			string argQuery, 
			object argResults);

        /// <summary>
        /// Both out strings are written by the callee and copied back to the caller when the Invoke
        /// returns. The caller passes nothing in through them.
        /// </summary>
        [DispId(349)]
        void ExtractData(
			string argItemid, 
			out string argDisplayString,
			out string argImageId);

        [DispId(350)]
        int AddImageTo(
			string argImageId, 
			uint argImageListHandle);

        [DispId(351)]
        void JumpTo(
			string argItemid);

	}

	/// <summary>
	/// This interface's single DispId, 345, sits just below ISearchProvider's range of 346 to 351.
	/// Each number is resolved on its own, so the value must stay exactly as declared.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISearchResults
	{
        [DispId(345)]
        void Add(
			string argDisplayGroup, 
			string argItemid);

	}

	/// <summary>
	/// The context is untyped and crosses as a VARIANT holding whatever object the caller supplies.
	/// The depth is a plain int that is read and written through separate getter and setter calls.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IProcessControl
	{
        [DispId(137)]
        int GetProcessDepth();

        [DispId(138)]
        void PostProcess(object argContext, string argParameters);

        [DispId(139)]
        void PreProcess(object argContext, string argParameters);

        [DispId(140)]
        void SetProcessDepth(int argValue);

	}

	/// <summary>
	/// The edges are read through methods rather than properties, so each coordinate costs one
	/// Invoke. The two corner methods return IPoint, which the runtime wraps around the dispatch
	/// object the host returns.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRect
	{
        [DispId(37)]
        int GetLeft();

        [DispId(39)]
        int GetTop();

        [DispId(41)]
        int GetRight();

        [DispId(43)]
        int GetBottom();

        [DispId(45)]
        IPoint GetTopLeft();

        [DispId(47)]
        IPoint GetBottomRight();

	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IProductInfo
	{
        [DispId(2538)]
		string ImplementingServerName();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2539)]
		object Internal_CustomSplash();

        [DispId(2540)]
		string GetValue(
			string argSectionName, 
			string argValueName);

        /// <summary>
        /// One Invoke returns both the bool result and the out string. A caller can therefore test
        /// the bool instead of relying on an exception from GetValue.
        /// </summary>
        [DispId(2541)]
		bool TryGetValue(
			string argSectionName, 
			string argValueName, 
			out string argValue);

        [DispId(2542)]
		bool SupportsUIFeature(
			string argUIFeature, 
			bool argDefault);

        [DispId(2543)]
		bool SupportsOptionsPage(
			string argPageName, 
			bool argDefault);

        /// <summary>
        /// This returns the same uint handle type that ISearchProvider.AddImageTo takes as its
        /// image list argument.
        /// </summary>
        [DispId(2856)]
		uint MainImageListHandle();

        /// <summary>
        /// The list argument is untyped. The day count and the info text come back through out
        /// parameters, alongside the bool result.
        /// </summary>
        [DispId(2905)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetLicenseExpirationInfo(
			object argLicenseExpirationList, 
			out int argMinDaysLeft, 
			out string argInfo);

        [DispId(3099)]
		string GetPCBDocumentKind();
	}

	/// <summary>
	/// All three members take the parameter string by ref. The host may replace that string, and
	/// the caller sees the new text once the call returns.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IProcessLauncher
	{
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(624)]
        void PostMessage(
			string argProcess, 
			ref string argParameters, 
			object argContext);

        [DispId(625)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SendMessage(
			string argProcess, 
			ref string argParameters, 
			object argContext);

        /// <summary>
        /// Seven values are passed by ref: the parameter string, the three flags, the caption and
        /// the image file. C# requires each of them to be assigned before the call, and the Invoke
        /// copies back whatever the callee writes. Callers should read all of them again after the
        /// call.
        /// </summary>
        [DispId(626)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void GetCommandState(
			string argProcess, 
			ref string argParameters, 
			object argContext, 
			ref bool argEnabled, 
			ref bool argChecked, 
            ref bool argVisible,
			ref string argCaption,
			ref string argImageFile);

	}

	/// <summary>
	/// The key and shift values sit at consecutive DispIds in two pairs: GetKey is 150 and
	/// Internal_GetShift is 151, and GetKey2 is 152 and Internal_GetShift2 is 153.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IProcessLauncherInfo
	{
        [DispId(146)]
		string GetCaption();

        [DispId(147)]
		string GetParameters();

        [DispId(148)]
		string GetDescription();

        [DispId(149)]
		string GetImageFile();

        [DispId(150)]
		int GetKey();

        [DispId(151)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		ITransportSet Internal_GetShift();

        [DispId(152)]
		int GetKey2();

        [DispId(153)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		ITransportSet Internal_GetShift2();

        [DispId(154)]
		string GetServerCommand();

        [DispId(155)]
		string GetShortcutText();

    }

	/// <summary>
	/// The two closing checks are separate dispatch members with unrelated DispIds, 683 and 2293,
	/// so one can never be routed to the other.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISceneView
	{
        [DispId(683)]
        bool CanClose();

        [DispId(2293)]
        bool CanCloseView();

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

	/// <summary>
	/// Providers are passed as object, so any COM-visible object the caller holds can be handed
	/// over. Both members are hidden from IntelliSense.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISearchManager
	{
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(352)]
        void RegisterProvider(
			object argProvider);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(353)]
        void UnRegisterProvider(
			object argProvider);

	}

	/// <summary>
	/// The DispIds run consecutively from 337 to 344. The two methods that take an int index pass
	/// that value through unchanged, and this interface sets no range for it.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISaveLoadLayout
	{
        [DispId(337)]
        void RestoreLayout_Default();

        [DispId(338)]
        void RestoreLayout_Startup();

        [DispId(339)]
        void RestoreLayout_RecentLayout(
			int argRecentLayoutIndex);

        [DispId(340)]
        void RestoreLayout_QueryFile();

        [DispId(341)]
        void RestoreLayout_FromFile(
			string argTLTFileName);

        [DispId(342)]
        void RestoreLayout_FromPreviousVersion(
			int argPreviousVersionIndex);

        [DispId(343)]
        void SaveLayout_QueryFile();

        [DispId(344)]
		string SaveLayout_ToFileForExport();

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

        [DispId(976)]
		double AbsoluteSubscriptionExpiryDate();

        [DispId(977)]
		string GetLicensedState();

        /// <summary>
        /// The serial number is a C# long, so it is marshaled as a 64-bit integer rather than a
        /// 32-bit one.
        /// </summary>
        [DispId(1998)]
        void UseLicense(
			long argSerialNumber);

        [DispId(2257)]
		string AbsoluteSubscriptionActivationCode();

        [DispId(2258)]
		string GetLicenseUsage();

	}

	/// <summary>
	/// Internal_AddLicenseFile returns an untyped object that the caller must cast. The other
	/// members pass only bools, or take no arguments.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISecurityServerManager
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(978)]
		object Internal_AddLicenseFile(
			bool argReplaceExisting);

        [DispId(1853)]
        void ClearLicenses();

        [DispId(2535)]
        void UseAvailableOnDemandLicenses(
			bool argIsForceLease);

        [DispId(2536)]
        void AutoLeaseNewOnDemandLicensesByTimer(
			bool argValue);

        [DispId(2903)]
        void FreeAllLicenses();

        [DispId(2904)]
        bool GetIsFreeLicenseMode();

    }

	/// <summary>
	/// Because this interface extends IVcsProvider, a reference cast to it also exposes that
	/// interface's members.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISVNVcsProvider : IVcsProvider
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1184)]
		object Internal_CreateSVNConnectionString();

		/// <summary>
		/// The connection string is passed as object. The directory path is passed by ref, so its
		/// value after the call is whatever the callee left in it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1185)]
		bool RunModuleSelectForm(
			object argSVNConnectionString, 
			ref string argDirectoryInRepository);

		[DispId(1186)]
		bool UpdateWorkingCopyIfNecessary(
			string argFileName, 
			string argSearchDirectories, 
			string argRepositoryURL);
	}

	/// <summary>
	/// The getters take DispIds 1166 to 1174 and the setters take 1175 to 1183, in the same field
	/// order. Each setter's DispId is therefore its getter's plus nine: UserName is 1166 and 1175,
	/// and AsURL is 1174 and 1183.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISVNConnectionString
	{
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
		void SetState_UserName(
			string argValue);

		[DispId(1176)]
		void SetState_Password(
			string argValue);

		[DispId(1177)]
		void SetState_Method(
			string argValue);

		[DispId(1178)]
		void SetState_NetworkRepository_Server(
			string argValue);

		[DispId(1179)]
		void SetState_NetworkRepository_Port(
			string argValue);

		[DispId(1180)]
		void SetState_FileRepository_Location(
			string argValue);

		[DispId(1181)]
		void SetState_SubDirectoryInRepository(
			string argValue);

		[DispId(1182)]
		void SetState_WorkingCopyFullPath(
			string argValue);

		[DispId(1183)]
		void SetState_AsURL(
			string argValue);
	}

	/// <summary>
	/// Both members are hidden and return object, which callers must cast to the type they expect.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRevisionAspectManager
	{
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(3253)]
		object Internal_GetAspectViewEnumerator();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(3542)]
		object Internal_CreateAspectView(
			string argAspectName);

	}

	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRevisionDetailsFrame : INotificationTransmiter
	{
        /// <summary>
        /// All four state arguments are untyped and are passed straight through as VARIANTs.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(3369)]
        void SetState(
			object argVault, 
			object argItem, 
			object argRevision, 
			object argSavedState);

        [DispId(3370)]
        void ShowAspect(
			string argAspectName);

        [DispId(3371)]
        void SetOnSummaryFrame_UpdateAspectSummary(
			string argnAspectName);

        [DispId(3372)]
        void SetOnSummaryFrame_RetrievingAspectSummary(
			string argnAspectName);

        [DispId(3373)]
		string GetAspectFrameSummaryString(
			string argnAspectName);

        [DispId(3374)]
		string GetRetrievingAspectFrameSummaryString(
			string argnAspectName);

        [DispId(3375)]
		string GetNoAspectFrameSummaryString(
			string argnAspectName);

        [DispId(3376)]
		bool IsAspectVisible(
			string argnAspectName);
	}

	/// <summary>
	/// Both Get methods return void and have no out parameters. Any result can only reach the
	/// caller through the object the caller passes in.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISceneManager : INavigationProvider
	{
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

	/// <summary>
	/// Refresh takes a file name and returns an int. The interface also inherits every member of
	/// IExternalForm.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRevisionsView : IExternalForm
	{
		[DispId(983)]
		int Refresh(string argFileName);
	}

	/// <summary>
	/// The GUID accessors exchange plain strings. The three Internal_Prepare members are hidden and
	/// return untyped objects.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReleasable
	{

		[DispId(3286)]
		string Name();

		[DispId(3287)]
		bool GetEnabledForRelease();

		[DispId(3288)]
		void SetEnabledForRelease(bool argValue);

		[DispId(3289)]
		string GetExistingItemGUID();

		[DispId(3290)]
		void SetExistingItemGUID(string argValue);

		[DispId(3291)]
		string GetExistingRevisionGUID();

		[DispId(3292)]
		void SetExistingRevisionGUID(string argValue);

		[DispId(3293)]
		string GetContentTypeGUID();

		[DispId(3294)]
		bool NeedsReleasedFolder();

		[DispId(3295)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_PrepareItem();

		[DispId(3296)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_PrepareItemRevision();

		[DispId(3297)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_PrepareItemRevisionLinks();

		[DispId(3298)]
		string PrepareMessage();

		[DispId(3299)]
		void PrepareReleasedFolder(string argFolderPath);
	}

	/// <summary>
	/// Groups and subfolders are read by int index through hidden members that return object, and
	/// GroupCount and SubFolderCount report their counts. Adding and removing also take untyped
	/// objects.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReleasableFolder
	{
		[DispId(3300)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AddGroup(object argGroup);

		[DispId(3301)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AddSubFolder(object argSubfolder);

		[DispId(3302)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AsyncCommit(object argVault, object argParentFolder);

		[DispId(3303)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AsyncCommitContents(object argVault);

		[DispId(3304)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateGroup();

		[DispId(3305)]
		bool GetEnabledForRelease();

		[DispId(3306)]
		string GetExistingGUID();

		[DispId(3307)]
		string GetFolderTypeGUID();

		[DispId(3308)]
		string GetHRID();

		/// <summary>
		/// The int argument arrives as-is, and this interface declares no bounds for it.
		/// </summary>
		[DispId(3309)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetGroup(int argI);

		[DispId(3310)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetSubFolder(int argI);

		[DispId(3311)]
		int GroupCount();

		[DispId(3312)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void RemoveGroup(object argGroup);

		[DispId(3313)]
		void SetEnabledForRelease(bool argValue);

		[DispId(3314)]
		void SetExistingGUID(string argValue);

		[DispId(3315)]
		void SetFolderTypeGUID(string argValue);

		[DispId(3316)]
		void SetHRID(string argValue);

		[DispId(3317)]
		int SubFolderCount();
	}

	/// <summary>
	/// The group's data is an untyped object that passes through GetData and SetData unchanged. Its
	/// releasables can be fetched either by int index or by name.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReleasableGroup
	{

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
	/// The interface extends IServerDocument. Both added members are hidden and take untyped
	/// arguments.
	/// </summary>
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
	public interface IReleasedItemForm_ModalAction_FactoriesAccessible
	{
		[DispId(3499)]
		object GetReleasedItemFormFactory();

		[DispId(3500)]
		object GetModalActionFactory();
	}

	/// <summary>
	/// The setter has DispId 2278 and the getter 2279, so neither number follows the member order
	/// used elsewhere in this file.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReadonlySupportDocument
	{

		[DispId(2278)]
		void SetReadOnly(bool argValue);

		[DispId(2279)]
		bool GetReadOnly();
	}

	/// <summary>
	/// Import_FromOptionsReader and Export_ToOptionsWriter here use DispIds 2822 and 2823. On
	/// IReportOutputTransformation the members with the same names use 2811 and 2812, so each call
	/// reaches only the interface it is made through.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReportOutputOptions : IAssociatedWithBitmap
	{
		[DispId(2822)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Import_FromOptionsReader(object argOptionsReader);

		[DispId(2823)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Export_ToOptionsWriter(object argOptionsWriter);

		/// <summary>
		/// Transformations are read by int index through a hidden member that returns object, and
		/// GetAvailableTransformationCount reports the count.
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

		[DispId(2829)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_AddOutputTransformation();
	}

	/// <summary>
	/// The getter DispIds 2813 to 2817 and the setter DispIds 2818 to 2821 follow the same field
	/// order, but GetReportName has no matching setter.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReportOutputTransformation : IAssociatedWithBitmap
	{
		[DispId(2811)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Import_FromOptionsReader(object argOptionsReader);

		[DispId(2812)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Export_ToOptionsWriter(object argOptionsWriter);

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
}
