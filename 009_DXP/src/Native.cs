/*
 * Declares typed C# views of COM automation objects so that code calling into the host application
 * gets compile-time member names and signatures. Every interface is marked InterfaceIsIDispatch,
 * so each call is routed through IDispatch::Invoke using the member's DispId, not through a vtable
 * slot. Declaration order therefore does not matter, but each DispId must match the number the
 * live object answers to. All interfaces carry IID_IDispatch as their Guid, so the cast from a
 * returned object usually succeeds for any dispatch object, and a wrong match only shows up as a
 * COMException when a member is invoked.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
// These definitions are used by the application after compilation,
// in order to have static typing.

namespace DXP
{
	// This is an interface definition for static typing support only
	[Guid("00020400-0000-0000-C000-000000000046"), System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IClientAPI_Interface
	{
		/// <summary>
		/// DispIds here start at 759 and are not contiguous: they jump from 794 to 833 and from 972
		/// to 2206. Because dispatch goes by number, changing a DispId or giving an existing number
		/// a different signature compiles cleanly but fails or misbehaves only at runtime.
		/// </summary>
		[DispId(759)]
		bool GetIntegratedHelpSystem();
		[DispId(760)]
		bool GetUseSystemLocaleLanguage();
		[DispId(761)]
		void AddStartupMessage(string argS);
		[DispId(762)]
		void AddShutdownMessage(string argS);
		[DispId(763)]
		object GetCurrentOutputGenerator();
		[DispId(764)]
		void SetCurrentOutputGenerator(object argGenerator);
		[DispId(765)]
		string SpecialFolder_MyDesigns();
		[DispId(766)]
		string SpecialFolder_MyDocuments();
		[DispId(767)]
		string SpecialFolder_MelnotroLocalApplicationData();
		[DispId(768)]
		string SpecialFolder_MelnotroAllUserApplicationData();
		[DispId(769)]
		string SpecialFolder_MelnotroApplicationData();
		[DispId(770)]
		string SpecialFolder_MelnotroLibrary();
		[DispId(771)]
		string SpecialFolder_MelnotroLocalHelp();
		[DispId(772)]
		string SpecialFolder_MelnotroHelp();
		[DispId(773)]
		string SpecialFolder_MelnotroSystemButtons();
		[DispId(774)]
		string SpecialFolder_MelnotroSystemDocumentImages();
		[DispId(775)]
		string SpecialFolder_MelnotroSystemLibrary();
		[DispId(776)]
		string SpecialFolder_MelnotroAllUserDocuments();
		[DispId(777)]
		string SpecialFolder_AllUserDocuments();
		[DispId(778)]
		string SpecialFolder_MelnotroTaskingApplicationData();
		[DispId(779)]
		string SpecialFolder_MelnotroSecurityAllUserApplicationData();
		[DispId(780)]
		string SpecialFolder_ExportPreferences();
		[DispId(781)]
		string SpecialFolder_MelnotroLibraryEDIF();
		[DispId(782)]
		string SpecialFolder_MelnotroSystemTemplates();
		[DispId(783)]
		string SpecialFolder_DesignTemplates();
		[DispId(784)]
		string SpecialFolder_TemplatesForAllUsers();
		[DispId(785)]
		string SpecialFolder_CommonDocumnetTemplates();
		[DispId(786)]
		string SpecialFolder_MelnotroConstraintFiles();
		[DispId(787)]
		string SpecialFolder_MelnotroEmbeddedConstraintFiles();
		[DispId(788)]
		string GetPrevSettings_SpecialKey_SoftwareMelnotroAppDXP(int argIndex);
		[DispId(789)]
		string SpecialKey_SoftwareMelnotroAppDXP();
		[DispId(790)]
		string SpecialKey_SoftwareMelnotroApp();
		/// <summary>
		/// EditorBrowsable(Never) only hides the member from IntelliSense. It remains fully
		/// callable and is still dispatched by its DispId.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(791)]
		void BeginCursor(int argCursor);
		/// <summary>
		/// EndCursor takes no argument and is declared next to BeginCursor; the cursor begun by
		/// BeginCursor is the state it relates to.
		/// </summary>
		[DispId(792)]
		void EndCursor();
		[DispId(793)]
		bool IsMelnotroViewer();
		[DispId(794)]
		string GetDialogsSizeRegKeyName();
		[DispId(833)]
		void EraseFile(string argFName);
		/// <summary>
		/// GetStringFromFile and SetFileFromString both take the same argUserID alongside the file
		/// name. A value written with one user ID is read back by passing that ID again.
		/// </summary>
		[DispId(834)]
		string GetStringFromFile(string argFileName, string argUserID);
		[DispId(835)]
		void SetFileFromString(string argFileName, string argUserID, string argData);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(836)]
		bool SameFileName(string argS1, string argS2, int argMatchFileNameKind);
		[DispId(837)]
		int GetFileSize(string argFName);
		[DispId(838)]
		bool IsFileReadOnly(string argS);
		[DispId(839)]
		bool ExistSpecific(string argFileName);
		[DispId(840)]
		string ConvertFileNameToWildCard(string argPath);
		[DispId(841)]
		string ExtractFileDirFromPath(string argPath);
		[DispId(842)]
		string ExtractFileExtFromPath(string argPath);
		[DispId(843)]
		string ExtractFileNameFromPath(string argPath);
		[DispId(844)]
		string ExtractWholeFileNameFromPath(string argPath);
		[DispId(845)]
		string FilePathInShort(string argPath);
		[DispId(846)]
		string ForceFileNameExtension(string argName, string argExt);
		[DispId(847)]
		string ConvertFileNameToExeFileName(string argName);
		[DispId(848)]
		void MakeNewBackUp(string argFileName);
		[DispId(849)]
		int RemoveModuleFromMemory(string argS);
		[DispId(850)]
		bool GetPrefSaveToolsLayout();
		[DispId(851)]
		bool GetPrefAutoTransparency();
		[DispId(852)]
		bool GetPrefDynamicAutoTransparency();
		[DispId(853)]
		bool GetPrefSuppressStartupScreen();
		[DispId(854)]
		int GetPrefTransparencyHighest();
		[DispId(855)]
		int GetPrefTransparencyLowest();
		[DispId(856)]
		int GetPrefTransparencyForce();
		[DispId(857)]
		bool GetPrefAnimatedPanels();
		[DispId(858)]
		void SetPrefSaveToolsLayout(bool argValue);
		[DispId(859)]
		void SetPrefAutoTransparency(bool argValue);
		[DispId(860)]
		void SetPrefDynamicAutoTransparency(bool argValue);
		[DispId(861)]
		void SetPrefSuppressStartupScreen(bool argValue);
		[DispId(862)]
		void SetPrefTransparencyHighest(int argValue);
		[DispId(863)]
		void SetPrefTransparencyLowest(int argValue);
		[DispId(864)]
		void SetPrefTransparencyForce(int argValue);
		[DispId(865)]
		void SetPrefAnimatedPanels(bool argValue);
		[DispId(866)]
		int GetPrefAnimationSpeed();
		[DispId(867)]
		int GetPrefPopupDelay();
		[DispId(868)]
		void SetPrefAnimationSpeed(int argValue);
		[DispId(869)]
		void SetPrefPopupDelay(int argValue);
		[DispId(870)]
		int GetPrefHideDelay();
		[DispId(871)]
		void SetPrefHideDelay(int argValue);
		[DispId(872)]
		bool GetPrefPathInTitleBar();
		[DispId(873)]
		void SetPrefPathInTitleBar(bool argValue);
		[DispId(874)]
		bool GetPrefUseShadow();
		[DispId(875)]
		void SetPrefUseShadow(bool argValue);
		[DispId(876)]
		bool GetPrefUseLuna();
		[DispId(877)]
		void SetPrefUseLuna(bool argValue);
		[DispId(878)]
		bool GetPrefHideFloatingPanels();
		[DispId(879)]
		void SetPrefHideFloatingPanels(bool argValue);
		[DispId(880)]
		bool GetPrefRestoreOpenDocuments();
		[DispId(881)]
		void SetPrefRestoreOpenDocuments(bool argValue);
		[DispId(882)]
		int GetPrefNoRestoreKindCount();
		[DispId(883)]
		string GetPrefNoRestoreKind(int argIndex);
		[DispId(884)]
		void SetPrefNoRestoreKindClear();
		[DispId(885)]
		void SetPrefNoRestoreKindAdd(string argValue);
		[DispId(886)]
		bool GetPrefOpenTasksIfNothingOpen();
		[DispId(887)]
		void SetPrefOpenTasksIfNothingOpen(bool argValue);
		[DispId(888)]
		bool GetPrefHideBinderViewTabs();
		[DispId(889)]
		void SetPrefHideBinderViewTabs(bool argValue);
		[DispId(890)]
		bool GetPrefRememberFormForDocKind();
		[DispId(891)]
		void SetPrefRememberFormForDocKind(bool argValue);
		[DispId(892)]
		bool GetAutoShowComponentSymbols();
		[DispId(893)]
		void SetAutoShowComponentSymbols(bool argValue);
		[DispId(894)]
		bool GetUseExternalWebBrowser();
		[DispId(895)]
		void SetUseExternalWebBrowser(bool argValue);
		[DispId(896)]
		bool GetBuiltInNavigationBar();
		[DispId(897)]
		void SetBuiltInNavigationBar(bool argValue);
		[DispId(898)]
		bool GetAlwaysShowNavBarInTasks();
		[DispId(899)]
		void SetAlwaysShowNavBarInTasks(bool argValue);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(900)]
		ItagSIZE Internal_GetFavoritesThumbnailSize();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(901)]
		void SetFavoritesThumbnailSize(ItagSIZE argValue);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(902)]
		int Internal_GetGroupingInDocumentsBar();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(903)]
		void SetGroupingInDocumentsBar(int argValue);
		[DispId(904)]
		bool GetEqualButtonsInDocumentsBar();
		[DispId(905)]
		void SetEqualButtonsInDocumentsBar(bool argValue);
		[DispId(906)]
		bool GetAutoHideDocumentsBar();
		[DispId(907)]
		void SetAutoHideDocumentsBar(bool argValue);
		[DispId(908)]
		bool GetMultilineDocumentsBar();
		[DispId(909)]
		void SetMultilineDocumentsBar(bool argValue);
		[DispId(910)]
		bool GetMiddleClickClosesDocumentTab();
		[DispId(911)]
		void SetMiddleClickClosesDocumentTab(bool argValue);
		[DispId(912)]
		void SetIntegratedHelpSystem(bool argValue);
		[DispId(913)]
		void SetUseSystemLocaleLanguage(bool argValue);
		[DispId(914)]
		bool GetUseLocalizedDialogs();
		[DispId(915)]
		void SetUseLocalizedDialogs(bool argValue);
		[DispId(916)]
		bool GetUseLocalizedResources();
		[DispId(917)]
		void SetUseLocalizedResources(bool argValue);
		[DispId(918)]
		bool GetVSStyleCtrlTab();
		[DispId(919)]
		void SetVSStyleCtrlTab(bool argValue);
		[DispId(920)]
		void SetPrefEnableDocumentInsight(bool argValue);
		[DispId(921)]
		bool GetPrefEnableDocumentInsight();
		[DispId(922)]
		void SetPrefEnableProjectInsight(bool argValue);
		[DispId(923)]
		bool GetPrefEnableProjectInsight();
		[DispId(924)]
		void SetPrefEnableConnectivityInsight(bool argValue);
		[DispId(925)]
		bool GetPrefEnableConnectivityInsight();
		[DispId(926)]
		void SetPrefEnableSupplyChainInsight(bool argValue);
		[DispId(927)]
		bool GetPrefEnableSupplyChainInsight();
		[DispId(928)]
		void SetPrefEnableHyperlinkInsight(bool argValue);
		[DispId(929)]
		bool GetPrefEnableHyperlinkInsight();
		[DispId(930)]
		void SetPrefConnectivityInsightHoverDelay(int argValue);
		[DispId(931)]
		int GetPrefConnectivityInsightHoverDelay();
		[DispId(932)]
		void SetPrefConnectivityInsightHoverTree(bool argValue);
		[DispId(933)]
		bool GetPrefConnectivityInsightHoverTree();
		[DispId(934)]
		void SetPrefConnectivityInsightHoverPreview(bool argValue);
		[DispId(935)]
		bool GetPrefConnectivityInsightHoverPreview();
		[DispId(936)]
		void SetPrefConnectivityInsightHoverTextHint(bool argValue);
		[DispId(937)]
		bool GetPrefConnectivityInsightHoverTextHint();
		[DispId(938)]
		void SetPrefConnectivityInsightClickTree(bool argValue);
		[DispId(939)]
		bool GetPrefConnectivityInsightClickTree();
		[DispId(940)]
		void SetPrefConnectivityInsightClickPreview(bool argValue);
		[DispId(941)]
		bool GetPrefConnectivityInsightClickPreview();
		[DispId(942)]
		void SetPrefConnectivityInsightClickTextHint(bool argValue);
		[DispId(943)]
		bool GetPrefConnectivityInsightClickTextHint();
		[DispId(944)]
		void SetPrefHyperlinkInsightHoverEnabled(bool argValue);
		[DispId(945)]
		bool GetPrefHyperlinkInsightHoverEnabled();
		[DispId(946)]
		void SetPrefHyperlinkInsightClickEnabled(bool argValue);
		[DispId(947)]
		bool GetPrefHyperlinkInsightClickEnabled();
		[DispId(948)]
		bool GetActivateLastActiveOnClose();
		[DispId(949)]
		void SetActivateLastActiveOnClose(bool argValue);
		[DispId(950)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetReloadDocumentsModifiedOutside();
		[DispId(951)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetReloadDocumentsModifiedOutside(int argValue);
		[DispId(952)]
		bool GetWin7TaskbarProgress();
		[DispId(953)]
		void SetWin7TaskbarProgress(bool argValue);
		[DispId(954)]
		bool GetWin7TaskbarJumpLists();
		[DispId(955)]
		void SetWin7TaskbarJumpLists(bool argValue);
		[DispId(956)]
		bool GetWin7TaskbarThumbnails();
		[DispId(957)]
		void SetWin7TaskbarThumbnails(bool argValue);
		[DispId(958)]
		void ShowProductStartup(string argBitmap);
		[DispId(959)]
		void HideProductStartup();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(960)]
		void Synchronize(object argSync);
		[DispId(961)]
		void CheckSynchronize();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(962)]
		void RemoveSynchronize(object argSync);
		[DispId(963)]
		bool GetHelpTopic(string argHelpTopicID, out string argHelpTopicName);
		[DispId(964)]
		bool GetServerName(string argDllName, out string argServerName);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(965)]
		object Internal_GetTranslationManager();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(966)]
		object Internal_GetOptionsManager();
		[DispId(967)]
		void ShowHelpTopic(string argTopicName);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(968)]
		bool UpdateFont(ref ItagLOGFONTW argFont);
		[DispId(969)]
		int GetRecentLayoutCount();
		[DispId(970)]
		string GetRecentLayout(int argIndex);
		[DispId(971)]
		string GetHelpRootURL();
		[DispId(972)]
		string GetHelpSuffix();
		[DispId(2206)]
		string SpecialFolder_MelnotroExtensions();
	}

	// This is an interface definition for static typing support only
	[Guid("00020400-0000-0000-C000-000000000046"), System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IClipboardDocument
	{
		[DispId(587)]
		bool Clipboard_PasteFormat(uint argFormat);
		[DispId(588)]
		uint Clipboard_GetFormat(int argIndex);
		[DispId(589)]
		int Clipboard_GetFormatCount();
	}

	// This is an interface definition for static typing support only
	[Guid("00020400-0000-0000-C000-000000000046"), System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICloudVCSVcsProject : IVcsProject
	{
		/// <summary>
		/// This interface extends IVcsProject. In C# the base members are inherited as
		/// declarations, but each call still goes through Invoke by the DispId declared on that
		/// member.
		/// </summary>
		[DispId(2555)]
		string GetStorageID();
		[DispId(2556)]
		void SetStorageID(string argValue);
		/// <summary>
		/// BaseRevisionNumber has a getter and a setter plus LoadBaseRevisionNumber, which takes no
		/// argument and returns nothing. The caller reads the value back with GetBaseRevisionNumber
		/// afterwards.
		/// </summary>
		[DispId(2830)]
		int GetBaseRevisionNumber();
		[DispId(2831)]
		void SetBaseRevisionNumber(int argValue);
		[DispId(2832)]
		void LoadBaseRevisionNumber();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2833)]
		bool SaveToWorkingCopy(object argFileNames);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2834)]
		bool RemoveFromWorkingCopy(object argFileNames);
		/// <summary>
		/// GetCanCommit and GetCanUpdate are plain bool queries that the caller can consult before
		/// issuing an operation.
		/// </summary>
		[DispId(2865)]
		bool GetCanCommit();
		[DispId(2866)]
		bool GetCanUpdate();
		[DispId(2867)]
		string GetStatusText(string argFileName);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2868)]
		int CommitWithDialog(object argFileNames, string argComment);
		/// <summary>
		/// AsyncUpdateStatus returns nothing. Any status it produces must be read later through
		/// other calls such as GetStatusText.
		/// </summary>
		[DispId(3379)]
		void AsyncUpdateStatus();
	}

	// This is an interface definition for static typing support only
	[Guid("00020400-0000-0000-C000-000000000046"), System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICloudVCSVcsProvider : IVcsProvider
	{
		[DispId(2913)]
		string CreatePublicStorage(string argStorageName, string argProjectGUID);
		[DispId(2914)]
		string CreatePrivateStorage(string argStorageName, string argProjectGUID);
	}

	// This is an interface definition for static typing support only
	[Guid("00020400-0000-0000-C000-000000000046"), System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICommandLauncher
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(135)]
		void LaunchCommand(string argCommandName, ref string argParameters, object argContext);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(136)]
		void GetCommandState(string argCommandName, ref string argParameters, object argContext, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, ref string argImageFile);

	}

	// This is an interface definition for static typing support only
	[Guid("00020400-0000-0000-C000-000000000046"), System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICommentedDocument
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2285)]
		void SetActiveCommentThread(object argCommentThread);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2286)]
		object Internal_GetActiveCommentThread();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2287)]
		void AddCommentThread(object argCommentThread);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2288)]
		object Internal_GetCommentThread(int argIndex);
		/// <summary>
		/// The count bounds the indexes passed to Internal_GetCommentThread, while
		/// Internal_GetCommentThreadByGUID offers lookup by identifier instead of by position.
		/// </summary>
		[DispId(2289)]
		int GetCommentThreadsCount();
		[DispId(2290)]
		void ClearCommentThreads();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2291)]
		bool SelectCommentThread(object argCommentThread);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2546)]
		object Internal_GetCommentThreadByGUID(string argThreadGUID);
	}

	// This is an interface definition for static typing support only
	[Guid("00020400-0000-0000-C000-000000000046"), System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICookieSetter
	{
		[DispId(2887)]
		void SetCookies(string argURL, string argCookies);
	}

	// This is an interface definition for static typing support only
	[Guid("00020400-0000-0000-C000-000000000046"), System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDMS_ConfigurationManager
	{
		[DispId(2219)]
		bool SelectConfiguration();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2220)]
		object Internal_Configuration();
		[DispId(2221)]
		string UserName();
		[DispId(2222)]
		string Password();
		[DispId(2238)]
		bool IsCurrentUserAdmin();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2334)]
		void SetConfigurationVault(object argValue);
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2335)]
		object Internal_GetConfigurationVault();
		[DispId(2336)]
		bool HasActiveConfiguration();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2337)]
		object Internal_GetConfigurationList();
		[DispId(2879)]
		void EnableAutoSelect(bool argEnable, string argConfigurationHRID);
		[DispId(2880)]
		bool IsAutoSelectEnabled();
		[DispId(2881)]
		string AutoSelectConfigurationHRID();
	}

	// This is an interface definition for static typing support only
	[Guid("00020400-0000-0000-C000-000000000046"), System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDXPMelnotroPortal
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(303)]
		void Login(bool argWaitForResult, string argCaption, ITransportSet argFlags);
		[DispId(304)]
		void ResetPassWord();
		/// <summary>
		/// Logout returns a bool, unlike ResetPassWord, which returns nothing.
		/// </summary>
		[DispId(305)]
		bool Logout();
		[DispId(306)]
		bool LoggedIn();
		[DispId(307)]
		bool LoggingIn();
		[DispId(308)]
		string FullName();
		[DispId(309)]
		string UserName();
		[DispId(310)]
		string Password();
		[DispId(311)]
		string PortalSessionHandle();
		/// <summary>
		/// IsBusy is a separate query from LoggingIn, so a caller waiting for the portal may need
		/// to check both.
		/// </summary>
		[DispId(312)]
		bool IsBusy();
		[DispId(313)]
		void AddMelnotroPortalEvent(string argEventType);
		[DispId(314)]
		void GetOperatorDetails();
		[DispId(2523)]
		void LoginBySessionID(bool argWaitForResult, string argSessionHandle);
		[DispId(2901)]
		string OperatorAccountName();
		[DispId(2902)]
		string GetPRT_GlobalServiceUrl(string argServiceName);
	}

	// This is an interface definition for static typing support only
	[Guid("00020400-0000-0000-C000-000000000046"), System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDXPDocument
	{
		[DispId(372)]
		string DM_FileName();
		[DispId(373)]
		string DM_DocumentKind();
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(374)]
		object Internal_DM_Project();
		[DispId(375)]
		string DM_FullPath();
		[DispId(376)]
		bool DM_DocumentIsTextual();
		[DispId(377)]
		bool DM_DocumentIsLoaded();
	}

	// This is an interface definition for static typing support only
	[Guid("00020400-0000-0000-C000-000000000046"), System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDXPExtensionManager
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2554)]
		object Internal_GetState_Settings();
	}

}
