namespace DXP
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The interface supporting server functionality.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClientAPI_Interface
    {

	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(759)]
	bool GetIntegratedHelpSystem();
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(760)]
	bool GetUseSystemLocaleLanguage();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(761)]
	void AddStartupMessage([In, MarshalAs(UnmanagedType.BStr)] string argS);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(762)]
	void AddShutdownMessage([In, MarshalAs(UnmanagedType.BStr)] string argS);
		
	/// <returns>
	/// Object</returns>
	/// <remarks>
	/// Returns the current active generator. To get the list of output generators in the system, use the NumOutputGenerators and GetOutputGenerator methods. To get an output generator active on a specific document, use the GetOutputGeneratorByIndex method of IServerDocument interface.
	/// </remarks>
	[DispId(763)]
	[return:MarshalAs(UnmanagedType.IDispatch)]
	object GetCurrentOutputGenerator();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Use this method to set the current output generator to be this current output generator when the current document changes. Once a new output generator is set, the application will restore the current output generator whenever a new document is created or loaded. Call this method with a reference to null to reset and use the first output generator when a new document is created or loaded.
	/// </remarks>
	[DispId(764)]
	void SetCurrentOutputGenerator([In, MarshalAs(UnmanagedType.IDispatch)] object argGenerator);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(765)]
	string SpecialFolder_MyDesigns();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(766)]
	string SpecialFolder_MyDocuments();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(767)]
	string SpecialFolder_MelnotroLocalApplicationData();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(768)]
	string SpecialFolder_MelnotroAllUserApplicationData();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(769)]
	string SpecialFolder_MelnotroApplicationData();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(770)]
	string SpecialFolder_MelnotroLibrary();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(771)]
	string SpecialFolder_MelnotroLocalHelp();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(772)]
	string SpecialFolder_MelnotroHelp();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(773)]
	string SpecialFolder_MelnotroSystemButtons();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(774)]
	string SpecialFolder_MelnotroSystemDocumentImages();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(775)]
	string SpecialFolder_MelnotroSystemLibrary();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(776)]
	string SpecialFolder_MelnotroAllUserDocuments();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(777)]
	string SpecialFolder_AllUserDocuments();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(778)]
	string SpecialFolder_MelnotroTaskingApplicationData();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(779)]
	string SpecialFolder_MelnotroSecurityAllUserApplicationData();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(780)]
	string SpecialFolder_ExportPreferences();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(781)]
	string SpecialFolder_MelnotroLibraryEDIF();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(782)]
	string SpecialFolder_MelnotroSystemTemplates();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(783)]
	string SpecialFolder_DesignTemplates();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(784)]
	string SpecialFolder_TemplatesForAllUsers();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(785)]
	string SpecialFolder_CommonDocumnetTemplates();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(786)]
	string SpecialFolder_MelnotroConstraintFiles();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(787)]
	string SpecialFolder_MelnotroEmbeddedConstraintFiles();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(788)]
	string GetPrevSettings_SpecialKey_SoftwareMelnotroAppDXP([In, MarshalAs(UnmanagedType.I4)] int argIndex);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(789)]
	string SpecialKey_SoftwareMelnotroAppDXP();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(790)]
	string SpecialKey_SoftwareMelnotroApp();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Internal use. Use Melnotro.BEngine.IBUIInteractiveContext.BeginCursor
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(791)]
	void BeginCursor([In, MarshalAs(UnmanagedType.I4)] int argCursor);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(792)]
	void EndCursor();
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(793)]
	bool IsMelnotroViewer();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// For internal use only.
	/// </remarks>
	[DispId(794)]
	string GetDialogsSizeRegKeyName();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(833)]
	void EraseFile([In, MarshalAs(UnmanagedType.BStr)] string argFName);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(834)]
	string GetStringFromFile([In, MarshalAs(UnmanagedType.BStr)] string argFileName, [In, MarshalAs(UnmanagedType.BStr)] string argUserID);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(835)]
	void SetFileFromString([In, MarshalAs(UnmanagedType.BStr)] string argFileName, [In, MarshalAs(UnmanagedType.BStr)] string argUserID, [In, MarshalAs(UnmanagedType.BStr)] string argData);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// Internal use. Use Melnotro.BEngine.IBSystemOptions2.SameFileName
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(836)]
	bool SameFileName([In, MarshalAs(UnmanagedType.BStr)] string argS1, [In, MarshalAs(UnmanagedType.BStr)] string argS2, [In, MarshalAs(UnmanagedType.I4)] int argMatchFileNameKind);
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[DispId(837)]
	int GetFileSize([In, MarshalAs(UnmanagedType.BStr)] string argFName);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(838)]
	bool IsFileReadOnly([In, MarshalAs(UnmanagedType.BStr)] string argS);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(839)]
	bool ExistSpecific([In, MarshalAs(UnmanagedType.BStr)] string argFileName);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(840)]
	string ConvertFileNameToWildCard([In, MarshalAs(UnmanagedType.BStr)] string argPath);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(841)]
	string ExtractFileDirFromPath([In, MarshalAs(UnmanagedType.BStr)] string argPath);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(842)]
	string ExtractFileExtFromPath([In, MarshalAs(UnmanagedType.BStr)] string argPath);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(843)]
	string ExtractFileNameFromPath([In, MarshalAs(UnmanagedType.BStr)] string argPath);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(844)]
	string ExtractWholeFileNameFromPath([In, MarshalAs(UnmanagedType.BStr)] string argPath);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(845)]
	string FilePathInShort([In, MarshalAs(UnmanagedType.BStr)] string argPath);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(846)]
	string ForceFileNameExtension([In, MarshalAs(UnmanagedType.BStr)] string argName, [In, MarshalAs(UnmanagedType.BStr)] string argExt);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(847)]
	string ConvertFileNameToExeFileName([In, MarshalAs(UnmanagedType.BStr)] string argName);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(848)]
	void MakeNewBackUp([In, MarshalAs(UnmanagedType.BStr)] string argFileName);
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[DispId(849)]
	int RemoveModuleFromMemory([In, MarshalAs(UnmanagedType.BStr)] string argS);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(850)]
	bool GetPrefSaveToolsLayout();
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(851)]
	bool GetPrefAutoTransparency();
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(852)]
	bool GetPrefDynamicAutoTransparency();
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(853)]
	bool GetPrefSuppressStartupScreen();
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[DispId(854)]
	int GetPrefTransparencyHighest();
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[DispId(855)]
	int GetPrefTransparencyLowest();
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[DispId(856)]
	int GetPrefTransparencyForce();
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(857)]
	bool GetPrefAnimatedPanels();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(858)]
	void SetPrefSaveToolsLayout([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(859)]
	void SetPrefAutoTransparency([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(860)]
	void SetPrefDynamicAutoTransparency([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(861)]
	void SetPrefSuppressStartupScreen([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(862)]
	void SetPrefTransparencyHighest([In, MarshalAs(UnmanagedType.I4)] int argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(863)]
	void SetPrefTransparencyLowest([In, MarshalAs(UnmanagedType.I4)] int argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(864)]
	void SetPrefTransparencyForce([In, MarshalAs(UnmanagedType.I4)] int argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(865)]
	void SetPrefAnimatedPanels([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[DispId(866)]
	int GetPrefAnimationSpeed();
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[DispId(867)]
	int GetPrefPopupDelay();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(868)]
	void SetPrefAnimationSpeed([In, MarshalAs(UnmanagedType.I4)] int argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(869)]
	void SetPrefPopupDelay([In, MarshalAs(UnmanagedType.I4)] int argValue);
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[DispId(870)]
	int GetPrefHideDelay();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(871)]
	void SetPrefHideDelay([In, MarshalAs(UnmanagedType.I4)] int argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(872)]
	bool GetPrefPathInTitleBar();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(873)]
	void SetPrefPathInTitleBar([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(874)]
	bool GetPrefUseShadow();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(875)]
	void SetPrefUseShadow([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(876)]
	bool GetPrefUseLuna();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(877)]
	void SetPrefUseLuna([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(878)]
	bool GetPrefHideFloatingPanels();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(879)]
	void SetPrefHideFloatingPanels([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(880)]
	bool GetPrefRestoreOpenDocuments();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(881)]
	void SetPrefRestoreOpenDocuments([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[DispId(882)]
	int GetPrefNoRestoreKindCount();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(883)]
	string GetPrefNoRestoreKind([In, MarshalAs(UnmanagedType.I4)] int argIndex);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(884)]
	void SetPrefNoRestoreKindClear();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(885)]
	void SetPrefNoRestoreKindAdd([In, MarshalAs(UnmanagedType.BStr)] string argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(886)]
	bool GetPrefOpenTasksIfNothingOpen();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(887)]
	void SetPrefOpenTasksIfNothingOpen([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(888)]
	bool GetPrefHideBinderViewTabs();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(889)]
	void SetPrefHideBinderViewTabs([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(890)]
	bool GetPrefRememberFormForDocKind();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(891)]
	void SetPrefRememberFormForDocKind([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(892)]
	bool GetAutoShowComponentSymbols();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(893)]
	void SetAutoShowComponentSymbols([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(894)]
	bool GetUseExternalWebBrowser();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(895)]
	void SetUseExternalWebBrowser([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(896)]
	bool GetBuiltInNavigationBar();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(897)]
	void SetBuiltInNavigationBar([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(898)]
	bool GetAlwaysShowNavBarInTasks();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(899)]
	void SetAlwaysShowNavBarInTasks([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Internal use. Use Melnotro.BEngine.IBSystemOptions2.FavoritesThumbnailSize1280_1024
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(900)]
	ItagSIZE Internal_GetFavoritesThumbnailSize();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(901)]
	void SetFavoritesThumbnailSize([In] ItagSIZE argValue);
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(902)]
	int Internal_GetGroupingInDocumentsBar();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(903)]
	void SetGroupingInDocumentsBar([In, MarshalAs(UnmanagedType.I4)] int argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(904)]
	bool GetEqualButtonsInDocumentsBar();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(905)]
	void SetEqualButtonsInDocumentsBar([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(906)]
	bool GetAutoHideDocumentsBar();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(907)]
	void SetAutoHideDocumentsBar([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(908)]
	bool GetMultilineDocumentsBar();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(909)]
	void SetMultilineDocumentsBar([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(910)]
	bool GetMiddleClickClosesDocumentTab();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(911)]
	void SetMiddleClickClosesDocumentTab([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(912)]
	void SetIntegratedHelpSystem([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(913)]
	void SetUseSystemLocaleLanguage([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(914)]
	bool GetUseLocalizedDialogs();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(915)]
	void SetUseLocalizedDialogs([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(916)]
	bool GetUseLocalizedResources();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(917)]
	void SetUseLocalizedResources([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(918)]
	bool GetVSStyleCtrlTab();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(919)]
	void SetVSStyleCtrlTab([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// For internal use only.
	/// </remarks>
	[DispId(920)]
	void SetPrefEnableDocumentInsight([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// For internal use only.
	/// </remarks>
	[DispId(921)]
	bool GetPrefEnableDocumentInsight();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// For internal use only.
	/// </remarks>
	[DispId(922)]
	void SetPrefEnableProjectInsight([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// For internal use only.
	/// </remarks>
	[DispId(923)]
	bool GetPrefEnableProjectInsight();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// For internal use only.
	/// </remarks>
	[DispId(924)]
	void SetPrefEnableConnectivityInsight([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// For internal use only.
	/// </remarks>
	[DispId(925)]
	bool GetPrefEnableConnectivityInsight();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// For internal use only.
	/// </remarks>
	[DispId(926)]
	void SetPrefEnableSupplyChainInsight([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// For internal use only.
	/// </remarks>
	[DispId(927)]
	bool GetPrefEnableSupplyChainInsight();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(928)]
	void SetPrefEnableHyperlinkInsight([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(929)]
	bool GetPrefEnableHyperlinkInsight();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(930)]
	void SetPrefConnectivityInsightHoverDelay([In, MarshalAs(UnmanagedType.I4)] int argValue);
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[DispId(931)]
	int GetPrefConnectivityInsightHoverDelay();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(932)]
	void SetPrefConnectivityInsightHoverTree([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(933)]
	bool GetPrefConnectivityInsightHoverTree();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(934)]
	void SetPrefConnectivityInsightHoverPreview([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(935)]
	bool GetPrefConnectivityInsightHoverPreview();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(936)]
	void SetPrefConnectivityInsightHoverTextHint([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(937)]
	bool GetPrefConnectivityInsightHoverTextHint();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(938)]
	void SetPrefConnectivityInsightClickTree([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(939)]
	bool GetPrefConnectivityInsightClickTree();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(940)]
	void SetPrefConnectivityInsightClickPreview([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(941)]
	bool GetPrefConnectivityInsightClickPreview();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(942)]
	void SetPrefConnectivityInsightClickTextHint([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(943)]
	bool GetPrefConnectivityInsightClickTextHint();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(944)]
	void SetPrefHyperlinkInsightHoverEnabled([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(945)]
	bool GetPrefHyperlinkInsightHoverEnabled();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(946)]
	void SetPrefHyperlinkInsightClickEnabled([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(947)]
	bool GetPrefHyperlinkInsightClickEnabled();
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// For internal use only.
	/// </remarks>
	[DispId(948)]
	bool GetActivateLastActiveOnClose();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(949)]
	void SetActivateLastActiveOnClose([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Internal use. Use Melnotro.BEngine.IBSystemOptions.PrefReloadDocumentsModifiedOutside
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(950)]
	int Internal_GetReloadDocumentsModifiedOutside();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(951)]
	void SetReloadDocumentsModifiedOutside([In, MarshalAs(UnmanagedType.I4)] int argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Reserved. Please do not use
	/// </remarks>
	[DispId(952)]
	bool GetWin7TaskbarProgress();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Reserved. Please do not use
	/// </remarks>
	[DispId(953)]
	void SetWin7TaskbarProgress([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Reserved. Please do not use
	/// </remarks>
	[DispId(954)]
	bool GetWin7TaskbarJumpLists();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Reserved. Please do not use
	/// </remarks>
	[DispId(955)]
	void SetWin7TaskbarJumpLists([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Reserved. Please do not use
	/// </remarks>
	[DispId(956)]
	bool GetWin7TaskbarThumbnails();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Reserved. Please do not use
	/// </remarks>
	[DispId(957)]
	void SetWin7TaskbarThumbnails([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(958)]
	void ShowProductStartup([In, MarshalAs(UnmanagedType.BStr)] string argBitmap);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(959)]
	void HideProductStartup();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Internal use. Use Melnotro.BEngine.IBUIInteractiveContext.Synchronize.  The argument argValue was of type "!object" (asID_Variant 24). For compatibility, the parameter is defined as VARIANT, however passing anything other than Nothing, an null value or an object is not allowed.
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(960)]
	void Synchronize([In, MarshalAs(UnmanagedType.Struct)] object argSync);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(961)]
	void CheckSynchronize();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Internal use. Use Melnotro.BEngine.IBUIInteractiveContext.RemoveSynchronize.  The argument argValue was of type "!object" (asID_Variant 24). For compatibility, the parameter is defined as VARIANT, however passing anything other than Nothing, an null value or an object is not allowed.
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(962)]
	void RemoveSynchronize([In, MarshalAs(UnmanagedType.Struct)] object argSync);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// Reserved. Please do not use
	/// </remarks>
	[DispId(963)]
	bool GetHelpTopic([In, MarshalAs(UnmanagedType.BStr)] string argHelpTopicID, [Out, MarshalAs(UnmanagedType.BStr)] out string argHelpTopicName);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// Reserved. Please do not use
	/// </remarks>
	[DispId(964)]
	bool GetServerName([In, MarshalAs(UnmanagedType.BStr)] string argDllName, [Out, MarshalAs(UnmanagedType.BStr)] out string argServerName);
		
	/// <returns>
	/// Object</returns>
	/// <remarks>
	/// Internal use. Use Melnotro.BEngine.IBUIInteractiveContext.TranslationManager
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(965)]
	[return:MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetTranslationManager();
		
	/// <returns>
	/// Object</returns>
	/// <remarks>
	/// Internal use. Use Melnotro.BEngine.IBUIInteractiveContext.OptionsManager
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(966)]
	[return:MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetOptionsManager();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(967)]
	void ShowHelpTopic([In, MarshalAs(UnmanagedType.BStr)] string argTopicName);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// Internal use. Use Melnotro.BEngine.IBUIInteractiveContext.UpdateFont.. The argument argFont Was of type lpLOGFONT (asID_Pointer 18). This parameter has been replaced by an Melnotro.BEngine.ItagLOGFONTW.
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(968)]
	bool UpdateFont([In, Out] ref ItagLOGFONTW argFont);
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// Reserved. Please do not use
	/// </remarks>
	[DispId(969)]
	int GetRecentLayoutCount();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// Reserved. Please do not use
	/// </remarks>
	[DispId(970)]
	string GetRecentLayout([In, MarshalAs(UnmanagedType.I4)] int argIndex);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// Reserved. Please do not use
	/// </remarks>
	[DispId(971)]
	string GetHelpRootURL();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// Reserved. Please do not use
	/// </remarks>
	[DispId(972)]
	string GetHelpSuffix();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(2206)]
	string SpecialFolder_MelnotroExtensions();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(4238)]
	string GetContractedEnvironmentPath([In, MarshalAs(UnmanagedType.BStr)] string argPath);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(4227)]
	string GetExpandedEnvironmentPath([In, MarshalAs(UnmanagedType.BStr)] string argPath);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(4408)]
	string SpecialFolder_MelnotroSystem();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(4503)]
	string SpecialFolder_MelnotroSystemWizardImages();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Internal use.
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(4562)]
	[return:MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetAnalyticsMonitor();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Internal use.
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(4820)]
	[return:MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetLogManager();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(5066)]
	[return:MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetUIDialogManager();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(5162)]
	void SetUIDialogManager([In, MarshalAs(UnmanagedType.IDispatch)] object argValue);
		
	/// <returns>
	/// Object</returns>
	/// <remarks>
	/// Internal use. Use Melnotro.BEngine.IBDesignDoc.GetFeatureChecker
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(5461)]
	[return:MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetFeatureChecker();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// Reserved. Please do not use
	/// </remarks>
	[DispId(4688)]
	string GetDpiScalingSuffix();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(5627)]
	void ClearErrorInfo();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(5628)]
	void BeginExceptionHandling();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(5629)]
	void EndExceptionHandling();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(5630)]
	void SetSoftErrorInfo([In, MarshalAs(UnmanagedType.BStr)] string argErrorMsg);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(5631)]
	bool IsErrorInfoSet();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(5632)]
	void HandleException([In, MarshalAs(UnmanagedType.BStr)] string argMessage);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(5626)]
	string SpecialFolder_MelnotroDesignExplorer();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(5633)]
	void SetErrorInfo([In, MarshalAs(UnmanagedType.BStr)] string argErrorMsg, [In, MarshalAs(UnmanagedType.BStr)] string argErrorReport, [In, MarshalAs(UnmanagedType.I8)] long argErrorAddr);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(4692)]
	[return:MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetDxpNavigator();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(6921)]
	void SetDisableClearFlag([In, MarshalAs(Globals.VARIANT_BOOL)] bool argValue);
    }
}
