/*
 * Holds one flat set of public string constants, each tying a C# identifier to a fixed text value.
 * Nothing here computes anything, keeps state or calls other code. Each identifier is its value
 * with any underscores removed and "ServiceName" appended, so the value cannot always be read back
 * from the identifier. Because the members are const, their text is copied into every assembly
 * that references them when that assembly is compiled, and readers see no runtime lookup.
 */
namespace DXP;

/// <summary>
/// A static class cannot be instantiated, and const fields are implicitly static, so every member
/// is reached as ServiceNames.Member. Since each value is a compile-time constant, these members
/// can be used in switch case labels, attribute arguments and optional-parameter defaults. A
/// referencing assembly keeps the old text until it is rebuilt. Changing a value here without
/// recompiling those assemblies leaves the two sides using different strings.
/// </summary>
public static class ServiceNames
{
    /// <summary>
    /// Worked example of the naming rule: the value "SupportService" plus the appended
    /// "ServiceName" gives SupportServiceServiceName. The word appears twice in the identifier but
    /// only once in the value. Renaming the identifier to drop the repeat would leave the value
    /// unchanged but break every source reference to the old name.
    /// </summary>
    public const string SupportServiceServiceName = "SupportService";
    /// <summary>
    /// The plain form used by the entries whose value has no underscore: the value "DragDropObject"
    /// plus the suffix gives DragDropObjectServiceName. For these entries, stripping "ServiceName"
    /// from the identifier gives the exact value.
    /// </summary>
    public const string DragDropObjectServiceName = "DragDropObject";
    public const string DragDropTargetServiceName = "DragDropTarget";
    public const string DragDropLibraryComponentServiceName = "DragDropLibraryComponent";
    public const string DragDropDeviceSheetServiceName = "DragDropDeviceSheet";
    public const string DocDataItemDragDropInfoServiceName = "DocDataItemDragDropInfo";
    /// <summary>
    /// "ExternalForm" is a leading substring of "ExternalFormHolder" below. Whole-string equality
    /// keeps the two apart, but a StartsWith or Contains test on "ExternalForm" would also accept
    /// the holder value.
    /// </summary>
    public const string ExternalFormServiceName = "ExternalForm";
    public const string ServerViewServiceName = "ServerView";
    public const string NavigationProviderServiceName = "NavigationProvider";
    public const string NotificationServiceName = "Notification";
    public const string ExternalFormHolderServiceName = "ExternalFormHolder";
    /// <summary>
    /// "ServerDocument" is a prefix of "ServerDocumentView", "ServerDocument2" and
    /// "ServerDocumentEx". Only an exact comparison tells these four values apart; any prefix-based
    /// match on this one would also accept the others.
    /// </summary>
    public const string ServerDocumentServiceName = "ServerDocument";
    public const string ServerDocumentViewServiceName = "ServerDocumentView";
    public const string ServerModuleServiceName = "ServerModule";
    public const string CommandLauncherServiceName = "CommandLauncher";
    public const string ProcessControlServiceName = "ProcessControl";
    public const string FloatingWindowServiceName = "FloatingWindow";
    public const string ProcessLauncherInfoServiceName = "ProcessLauncherInfo";
    /// <summary>
    /// Values keep their exact casing, such as "GUIManager" rather than "GuiManager". The C# ==
    /// operator on strings and string.Equals without options compare ordinally and
    /// case-sensitively, so a differently cased literal would not equal this constant.
    /// </summary>
    public const string GUIManagerServiceName = "GUIManager";
    public const string ServerProcessServiceName = "ServerProcess";
    public const string ServerRecordServiceName = "ServerRecord";
    public const string ServerWindowKindServiceName = "ServerWindowKind";
    public const string ServerPanelInfoServiceName = "ServerPanelInfo";
    public const string DocumentOptionsSetServiceName = "DocumentOptionsSet";
    public const string NavigationSystemServiceName = "NavigationSystem";
    public const string NotificationHandlerServiceName = "NotificationHandler";
    public const string TimerHandlerServiceName = "TimerHandler";
    public const string TimerManagerServiceName = "TimerManager";
    public const string OptionsReaderServiceName = "OptionsReader";
    public const string OptionsWriterServiceName = "OptionsWriter";
    public const string OptionsManagerServiceName = "OptionsManager";
    public const string LicenseManagerServiceName = "LicenseManager";
    public const string DynamicHelpManagerServiceName = "DynamicHelpManager";
    public const string DXPMelnotroPortalServiceName = "DXPMelnotroPortal";
    public const string PreviewImageServiceName = "PreviewImage";
    public const string DocumentPreviewManagerServiceName = "DocumentPreviewManager";
    public const string DocumentPreviewHintServiceName = "DocumentPreviewHint";
    public const string SaveLoadLayoutServiceName = "SaveLoadLayout";
    public const string SearchResultsServiceName = "SearchResults";
    public const string SearchProviderServiceName = "SearchProvider";
    public const string SearchManagerServiceName = "SearchManager";
    public const string DXPProjectServiceName = "DXPProject";
    public const string DXPDocumentServiceName = "DXPDocument";
    public const string OptionsStorageServiceName = "OptionsStorage";
    public const string DXPWorkspacePreferencesServiceName = "DXPWorkspacePreferences";
    public const string DocumentBackupsServiceName = "DocumentBackups";
    public const string LocalHistoryManagerServiceName = "LocalHistoryManager";
    public const string DXPMessageItemServiceName = "DXPMessageItem";
    public const string DXPMessagesManagerServiceName = "DXPMessagesManager";
    public const string DXPWorkSpaceServiceName = "DXPWorkSpace";
    public const string SceneManagerServiceName = "SceneManager";
    public const string DXPSplashServiceName = "DXPSplash";
    /// <summary>
    /// "Client" is also a prefix of "Client2" and "ClientAPI_Interface" further down. Exact
    /// equality is what keeps these separate.
    /// </summary>
    public const string ClientServiceName = "Client";
    public const string DocumentOptionsViewServiceName = "DocumentOptionsView";
    public const string CategorizedServerViewServiceName = "CategorizedServerView";
    public const string ToDgalbeVioServiceName = "ToDgalbeVio";
    public const string ClipboardDocumentServiceName = "ClipboardDocument";
    public const string EmbeddableDocumentServiceName = "EmbeddableDocument";
    public const string EventNavigatedServiceName = "EventNavigated";
    public const string NavigatorServiceName = "Navigator";
    public const string BackForwardNavigatorServiceName = "BackForwardNavigator";
    public const string NavigateAttributesServiceName = "NavigateAttributes";
    public const string ExternalPaintServiceName = "ExternalPaint";
    public const string SupportExternalPaintServiceName = "SupportExternalPaint";
    public const string NavigatorViewServiceName = "NavigatorView";
    public const string ParametricViewServiceName = "ParametricView";
    public const string TranslationManagerServiceName = "TranslationManager";
    public const string PreviewableDocumentServiceName = "PreviewableDocument";
    public const string ProcessLauncherServiceName = "ProcessLauncher";
    public const string ServerSecurityServiceName = "ServerSecurity";
    public const string StringsServiceName = "Strings";
    public const string OptionsFormDataManagerServiceName = "OptionsFormDataManager";
    public const string OptionsPageServiceName = "OptionsPage";
    public const string ServerOptionsServiceName = "ServerOptions";
    public const string HTMLViewExternalFormServiceName = "HTMLViewExternalForm";
    public const string SceneViewServiceName = "SceneView";
    public const string NavigationDocumentServiceName = "NavigationDocument";
    public const string DXPSVNDatabaseLibDocumentServiceName = "DXPSVNDatabaseLibDocument";
    public const string ThreadSynchronizeServiceName = "ThreadSynchronize";
    public const string SceneServiceName = "Scene";
    public const string DragDropVaultComponentServiceName = "DragDropVaultComponent";
    public const string DataForDocumentNotificationServiceName = "DataForDocumentNotification";
    public const string DataForModuleNotificationServiceName = "DataForModuleNotification";
    public const string DataForMelnotroPortalNotificationServiceName = "DataForMelnotroPortalNotification";
    public const string DataForDragDropNotificationServiceName = "DataForDragDropNotification";
    public const string DataForVCSNotificationServiceName = "DataForVCSNotification";
    public const string DataForDocumentRequestServiceName = "DataForDocumentRequest";
    public const string DataForSoftDesignNotificationServiceName = "DataForSoftDesignNotification";
    public const string DataForWaveSimNotificationServiceName = "DataForWaveSimNotification";
    /// <summary>
    /// The first value here with an underscore inside it: "DataForEDM_Notification". The identifier
    /// DataForEDMNotificationServiceName drops that underscore, so removing the suffix gives
    /// "DataForEDMNotification", which does not equal the stored value. From here on, the value has
    /// to be copied from the right-hand side, not derived from the identifier.
    /// </summary>
    public const string DataForEDMNotificationServiceName = "DataForEDM_Notification";
    public const string DataForNexusNotificationWithInterfaceServiceName = "DataForNexusNotificationWithInterface";
    /// <summary>
    /// Same underscore rule: ClientAPIInterfaceServiceName holds "ClientAPI_Interface". A literal
    /// written as "ClientAPIInterface" would not match.
    /// </summary>
    public const string ClientAPIInterfaceServiceName = "ClientAPI_Interface";
    public const string DXPProductBrandingServiceName = "DXPProductBranding";
    public const string SecurityManagerServiceName = "SecurityManager";
    public const string ServerLicenseServiceName = "ServerLicense";
    public const string SecurityServerManagerServiceName = "SecurityServerManager";
    public const string SizedControlServiceName = "SizedControl";
    public const string RevisionsViewServiceName = "RevisionsView";
    public const string UndoRedoSupportServiceName = "UndoRedoSupport";
    public const string ServerModuleActionsSupportServiceName = "ServerModuleActionsSupport";
    public const string TextDocumentServiceName = "TextDocument";
    public const string VcsFileNamesServiceName = "VcsFileNames";
    public const string VcsProviderServiceName = "VcsProvider";
    /// <summary>
    /// "VcsDesignVault" has later numbered variants, "VcsDesignVault2" and "VcsDesignVault3". Each
    /// is a separate string, and equality against this one never matches them.
    /// </summary>
    public const string VcsDesignVaultServiceName = "VcsDesignVault";
    /// <summary>
    /// The unnumbered "VcsProject" sits beside later values running from "VcsProject2" to
    /// "VcsProject6". There is no "VcsProject1", so the unnumbered value plays the role of the
    /// first in that series.
    /// </summary>
    public const string VcsProjectServiceName = "VcsProject";
    public const string VcsBackgroundThreadServiceName = "VcsBackgroundThread";
    public const string VcsRevisionInfoServiceName = "VcsRevisionInfo";
    public const string VcsRevisionsServiceName = "VcsRevisions";
    public const string SVNConnectionStringServiceName = "SVNConnectionString";
    public const string SVNVcsProviderServiceName = "SVNVcsProvider";
    public const string VcsManagerServiceName = "VcsManager";
    /// <summary>
    /// Start of the "EDM_" values. Each identifier joins the prefix straight onto the rest, so
    /// EDMObjectServiceName holds "EDM_Object". The underscore marking where the prefix ends is
    /// only visible in the value.
    /// </summary>
    public const string EDMObjectServiceName = "EDM_Object";
    public const string EDMRecordServiceName = "EDM_Record";
    public const string EDMResultServiceName = "EDM_Result";
    public const string EDMRecordResultServiceName = "EDM_RecordResult";
    public const string EDMParameterizedRecordServiceName = "EDM_ParameterizedRecord";
    /// <summary>
    /// The joined prefix can mislead. EDMShareableRecordServiceName starts with "EDMS" yet holds
    /// "EDM_ShareableRecord", because the "S" belongs to "Shareable". Compare
    /// EDMSLicensesInfoServiceName further down, which holds "EDMS_LicensesInfo". Reading an
    /// "EDMS…" identifier alone does not say which prefix its value carries.
    /// </summary>
    public const string EDMShareableRecordServiceName = "EDM_ShareableRecord";
    public const string EDMAsyncResultServiceName = "EDM_AsyncResult";
    public const string EDMAsyncBasicResultServiceName = "EDM_AsyncBasicResult";
    public const string EDMAsyncSimpleResultServiceName = "EDM_AsyncSimpleResult";
    public const string EDMParameterServiceName = "EDM_Parameter";
    public const string EDMRecordResultListServiceName = "EDM_RecordResultList";
    public const string EDMFileResultServiceName = "EDM_FileResult";
    public const string EDMScriptCommandResultServiceName = "EDM_ScriptCommandResult";
    public const string EDMScriptAtomicGroupResultServiceName = "EDM_ScriptAtomicGroupResult";
    public const string EDMScriptResultServiceName = "EDM_ScriptResult";
    /// <summary>
    /// Another case of the ambiguity above: EDMSearchOptionsServiceName holds "EDM_SearchOptions",
    /// not "EDMS_earchOptions" or "EDMS_SearchOptions". Always take the value from its string
    /// literal.
    /// </summary>
    public const string EDMSearchOptionsServiceName = "EDM_SearchOptions";
    public const string EDMSearchItemServiceName = "EDM_SearchItem";
    public const string EDMSearchResultServiceName = "EDM_SearchResult";
    public const string EDMParameterMetadataServiceName = "EDM_ParameterMetadata";
    public const string EDMParametersMetadataResultServiceName = "EDM_ParametersMetadataResult";
    public const string EDMSuggestionsResultServiceName = "EDM_SuggestionsResult";
    public const string EDMUserServiceName = "EDM_User";
    /// <summary>
    /// Start of the "ULB_" values. Here the prefix runs into a following capitalised word:
    /// ULBACLEntryServiceName holds "ULB_ACLEntry". The boundary between "ULB" and "ACL" exists
    /// only in the value.
    /// </summary>
    public const string ULBACLEntryServiceName = "ULB_ACLEntry";
    public const string ULBItemRevisionLinkServiceName = "ULB_ItemRevisionLink";
    public const string ULBFolderParameterServiceName = "ULB_FolderParameter";
    public const string ULBFolderServiceName = "ULB_Folder";
    public const string ULBItemRevisionServiceName = "ULB_ItemRevision";
    public const string ULBItemServiceName = "ULB_Item";
    public const string ULBLifeCycleStateTransitionServiceName = "ULB_LifeCycleStateTransition";
    public const string ULBLifeCycleStateServiceName = "ULB_LifeCycleState";
    public const string ULBLifeCycleStageServiceName = "ULB_LifeCycleStage";
    public const string ULBLifeCycleDefinitionServiceName = "ULB_LifeCycleDefinition";
    public const string ULBLifeCycleStateChangeServiceName = "ULB_LifeCycleStateChange";
    public const string ULBRevisionNameLevelServiceName = "ULB_RevisionNameLevel";
    public const string ULBRevisionNamingSchemeServiceName = "ULB_RevisionNamingScheme";
    public const string ULBDataFileServiceName = "ULB_DataFile";
    public const string ULBDataFolderServiceName = "ULB_DataFolder";
    public const string ULBLanguageServiceName = "ULB_Language";
    public const string ULBContentTypeServiceName = "ULB_ContentType";
    public const string ULBItemLinkServiceName = "ULB_ItemLink";
    public const string ULBDataFoldersListServiceName = "ULB_DataFoldersList";
    public const string ULBFolderTypeServiceName = "ULB_FolderType";
    public const string ULBItemRevisionNodeServiceName = "ULB_ItemRevisionNode";
    public const string ULBMoveRecordServiceName = "ULB_MoveRecord";
    /// <summary>
    /// "EDM_" values resume after the "ULB_" run. Declaration order interleaves prefixes and has no
    /// effect on any value. Inserting or moving a line changes nothing that callers see.
    /// </summary>
    public const string EDMAsyncContextServiceName = "EDM_AsyncContext";
    public const string EDMAsyncCallbackServiceName = "EDM_AsyncCallback";
    public const string EDMAsyncResultListServiceName = "EDM_AsyncResultList";
    public const string EDMAsyncFileResultServiceName = "EDM_AsyncFileResult";
    public const string ULBFoldersResultServiceName = "ULB_FoldersResult";
    public const string ULBLifeCycleDefinitionsResultServiceName = "ULB_LifeCycleDefinitionsResult";
    public const string ULBLifeCycleStatesResultServiceName = "ULB_LifeCycleStatesResult";
    public const string ULBLifeCycleStateChangesResultServiceName = "ULB_LifeCycleStateChangesResult";
    public const string ULBLanguagesResultServiceName = "ULB_LanguagesResult";
    public const string ULBContentTypesResultServiceName = "ULB_ContentTypesResult";
    public const string ULBFolderTypesResultServiceName = "ULB_FolderTypesResult";
    public const string ULBDataFoldersResultServiceName = "ULB_DataFoldersResult";
    public const string ULBItemsResultServiceName = "ULB_ItemsResult";
    public const string ULBItemRevisionsResultServiceName = "ULB_ItemRevisionsResult";
    public const string ULBItemRevisionLinksResultServiceName = "ULB_ItemRevisionLinksResult";
    public const string ULBItemLinksResultServiceName = "ULB_ItemLinksResult";
    public const string ULBRevisionNamingSchemesResultServiceName = "ULB_RevisionNamingSchemesResult";
    public const string ULBItemRevisionNodesResultServiceName = "ULB_ItemRevisionNodesResult";
    public const string EDMAsyncScriptResultServiceName = "EDM_AsyncScriptResult";
    public const string EDMAsyncSearchResultServiceName = "EDM_AsyncSearchResult";
    public const string EDMAsyncSuggestionsResultServiceName = "EDM_AsyncSuggestionsResult";
    public const string EDMAsyncParametersMetadataResultServiceName = "EDM_AsyncParametersMetadataResult";
    public const string ULBACLEntriesResultServiceName = "ULB_ACLEntriesResult";
    public const string EDMUsersResultServiceName = "EDM_UsersResult";
    public const string EDMGroupsResultServiceName = "EDM_GroupsResult";
    public const string EDMScriptServiceName = "EDM_Script";
    /// <summary>
    /// Start of the four-letter "EDMS_" values. EDMSLicensesInfoServiceName holds
    /// "EDMS_LicensesInfo", with the underscore after the "S". The earlier EDM_ entries put it
    /// before a word that starts with "S".
    /// </summary>
    public const string EDMSLicensesInfoServiceName = "EDMS_LicensesInfo";
    public const string EDMSVaultServiceName = "EDMS_Vault";
    public const string EDMSVaultManagerServiceName = "EDMS_VaultManager";
    public const string EDMSVaultFileCacheServiceName = "EDMS_VaultFileCache";
    public const string InterfaceListServiceName = "InterfaceList";
    /// <summary>
    /// Start of the "EDesignData_" values: EDesignDataItemServiceName holds "EDesignData_Item".
    /// </summary>
    public const string EDesignDataItemServiceName = "EDesignData_Item";
    public const string EDesignDataReleaseManagerServiceName = "EDesignData_ReleaseManager";
    public const string EDesignDataHWPartServiceName = "EDesignData_HWPart";
    public const string EDesignDataHWPartDocumentServiceName = "EDesignData_HWPartDocument";
    public const string EDesignDataPartChoiceListServiceName = "EDesignData_PartChoiceList";
    public const string EDesignDataPartChoiceListDocumentServiceName = "EDesignData_PartChoiceListDocument";
    public const string EDesignDataEventHandlerServiceName = "EDesignData_EventHandler";
    public const string EDesignDataGUIActionsServiceName = "EDesignData_GUIActions";
    public const string EDesignDataPreviewFrameServiceName = "EDesignData_PreviewFrame";
    /// <summary>
    /// Unlike the entries just above, EDesignDataInterfaceServiceName holds "EDesignDataInterface"
    /// with no underscore. So the identifier prefix "EDesignData" does not fix whether the value
    /// has one.
    /// </summary>
    public const string EDesignDataInterfaceServiceName = "EDesignDataInterface";
    /// <summary>
    /// Likewise EDMSItemEditorCommandsServiceName holds "EDMSItemEditorCommands" with no
    /// underscore, although its neighbours with the same identifier prefix hold "EDMS_…" values.
    /// </summary>
    public const string EDMSItemEditorCommandsServiceName = "EDMSItemEditorCommands";
    public const string ReleasedItemDocumentServiceName = "ReleasedItemDocument";
    public const string PluginsRegistryItemServiceName = "PluginsRegistryItem";
    public const string PluginsRegistryServiceName = "PluginsRegistry";
    public const string ToolChainOptionsStorageServiceName = "ToolChainOptionsStorage";
    public const string EDMSConfigurationServiceName = "EDMS_Configuration";
    /// <summary>
    /// The value prefix here is "DMS_", not "EDMS_": DMSConfigurationManagerServiceName holds
    /// "DMS_ConfigurationManager". A search for values starting with "EDMS_" would not include it,
    /// although it is declared among them.
    /// </summary>
    public const string DMSConfigurationManagerServiceName = "DMS_ConfigurationManager";
    public const string EDMSDiscoveryServiceManagerServiceName = "EDMS_DiscoveryServiceManager";
    public const string EDMSConfigurationItemServiceName = "EDMS_ConfigurationItem";
    public const string ReadonlySupportDocumentServiceName = "ReadonlySupportDocument";
    public const string VaultPropertiesSupportDocumentServiceName = "VaultPropertiesSupportDocument";
    public const string EDMSCommentThreadHolderServiceName = "EDMS_CommentThreadHolder";
    public const string CommentedDocumentServiceName = "CommentedDocument";
    public const string ParametricViewRawServiceName = "ParametricViewRaw";
    public const string VcsBasedProjectCommandsServiceName = "VcsBasedProjectCommands";
    public const string ULBURLResultServiceName = "ULB_URLResult";
    public const string EDMItemsCountResultServiceName = "EDM_ItemsCountResult";
    public const string EDMSCommentThreadServiceName = "EDMS_CommentThread";
    /// <summary>
    /// The doubled word again comes from the suffix rule: the value "EDMS_CommentsService" becomes
    /// EDMSCommentsServiceServiceName once the underscore is removed and "ServiceName" is appended.
    /// </summary>
    public const string EDMSCommentsServiceServiceName = "EDMS_CommentsService";
    public const string EDMSDXPServerUserInfoServiceName = "EDMS_DXPServerUserInfo";
    public const string EDMSVCSManagerServiceName = "EDMS_VCSManager";
    public const string EDMSDXPServerManagerServiceName = "EDMS_DXPServerManager";
    public const string EDesignDataVcsBasedProjectActionsServiceName = "EDesignData_VcsBasedProjectActions";
    public const string MenuItemAdapterServiceName = "MenuItemAdapter";
    public const string EDesignDataVaultAspectItemsPopupServiceName = "EDesignData_VaultAspectItemsPopup";
    public const string PluginsPlatformVersionsServiceName = "PluginsPlatformVersions";
    public const string DXPMessageSubItemServiceName = "DXPMessageSubItem";
    public const string DXPMessageItemDetailsServiceName = "DXPMessageItemDetails";
    public const string ProductInfoServiceName = "ProductInfo";
    public const string WebBrowserNotificationServiceName = "WebBrowserNotification";
    /// <summary>
    /// The underscore can also fall between two ordinary words: DXPServerNotificationServiceName
    /// holds "DXPServer_Notification".
    /// </summary>
    public const string DXPServerNotificationServiceName = "DXPServer_Notification";
    public const string DXPExtensionManagerSettingsServiceName = "DXPExtensionManagerSettings";
    public const string DXPExtensionManagerServiceName = "DXPExtensionManager";
    public const string CloudVCSVcsProjectServiceName = "CloudVCSVcsProject";
    public const string EDMSearchConditionServiceName = "EDM_SearchCondition";
    public const string EDMSearchConditionTermServiceName = "EDM_SearchConditionTerm";
    public const string EDMSearchConditionStrictQueryServiceName = "EDM_SearchConditionStrictQuery";
    public const string EDMSearchConditionWildcardQueryServiceName = "EDM_SearchConditionWildcardQuery";
    public const string EDMSearchConditionBooleanQueryItemServiceName = "EDM_SearchConditionBooleanQueryItem";
    public const string EDMSearchConditionBooleanQueryServiceName = "EDM_SearchConditionBooleanQuery";
    public const string EDMRawSearchOptionsServiceName = "EDM_RawSearchOptions";
    public const string EDMRawSearchResultServiceName = "EDM_RawSearchResult";
    public const string EDMAsyncRawSearchResultServiceName = "EDM_AsyncRawSearchResult";
    public const string EDMSCommentServiceName = "EDMS_Comment";
    public const string EDMSCommentsServicePreferencesServiceName = "EDMS_CommentsServicePreferences";
    public const string EDMSManagedProjectSharingServiceName = "EDMS_ManagedProjectSharing";
    public const string EDMSManagedProjectItemServiceName = "EDMS_ManagedProjectItem";
    public const string EDMSManagedProjectServiceName = "EDMS_ManagedProject";
    public const string EDMSManagedUserItemServiceName = "EDMS_ManagedUserItem";
    public const string EDMSManagedProjectsServicePreferencesServiceName = "EDMS_ManagedProjectsServicePreferences";
    public const string EDMSManagedProjectsServiceServiceName = "EDMS_ManagedProjectsService";
    public const string EDMSNotificationServiceEventsServiceName = "EDMS_NotificationServiceEvents";
    public const string EDMSNotificationServiceServiceName = "EDMS_NotificationService";
    public const string EDMSLockedItemServiceName = "EDMS_LockedItem";
    public const string EDMSSimpleLockServiceServiceName = "EDMS_SimpleLockService";
    public const string EDMSLibraryItemServiceName = "EDMS_LibraryItem";
    public const string EDMSLibraryItemsServiceName = "EDMS_LibraryItems";
    public const string EDMSLibraryServiceServiceName = "EDMS_LibraryService";
    public const string AssociatedWithBitmapServiceName = "AssociatedWithBitmap";
    public const string ReportOutputTransformationServiceName = "ReportOutputTransformation";
    public const string ReportOutputOptionsServiceName = "ReportOutputOptions";
    public const string EDMSEDSMessageServiceName = "EDMS_EDSMessage";
    public const string EDMSEDSServiceName = "EDMS_EDS";
    public const string VaultFileLessDocumentNotificationServiceName = "VaultFileLessDocumentNotification";
    public const string CookieSetterServiceName = "CookieSetter";
    public const string EDMRawSearchBaseOptionsServiceName = "EDM_RawSearchBaseOptions";
    public const string EDMRawSearchParametersResultServiceName = "EDM_RawSearchParametersResult";
    public const string EDMAsyncRawSearchParametersResultServiceName = "EDM_AsyncRawSearchParametersResult";
    public const string LicenseExpirationInfoServiceName = "LicenseExpirationInfo";
    public const string VaultFileLessReleaseNotificationServiceName = "VaultFileLessReleaseNotification";
    public const string CloudVCSVcsProviderServiceName = "CloudVCSVcsProvider";
    public const string ULBComponentServiceName = "ULB_Component";
    public const string ULBComponentsResultServiceName = "ULB_ComponentsResult";
    /// <summary>
    /// These two values begin with "EMDS_", letters in a different order from the "EDMS_" values
    /// around them. EMDSAttributeServiceName holds "EMDS_Attribute", and a filter on the "EDMS_"
    /// prefix would not match it or the list value that follows.
    /// </summary>
    public const string EMDSAttributeServiceName = "EMDS_Attribute";
    public const string EMDSAttributeListServiceName = "EMDS_AttributeList";
    public const string EDMSTaskBaseServiceName = "EDMS_TaskBase";
    public const string EDMSTaskBaseExtServiceName = "EDMS_TaskBaseExt";
    public const string ULBOperationServiceName = "ULB_Operation";
    public const string ULBOperationsResultServiceName = "ULB_OperationsResult";
    public const string EDMSTaskAttributeServiceName = "EDMS_TaskAttribute";
    public const string EDMSTaskAttributeListServiceName = "EDMS_TaskAttributeList";
    public const string EDMSTaskAssignmentRuleGroupDataServiceName = "EDMS_TaskAssignmentRuleGroupData";
    public const string EDMSTaskAssignmentRuleGroupDataListServiceName = "EDMS_TaskAssignmentRuleGroupDataList";
    public const string EDMSTaskAssignmentRuleGroupServiceName = "EDMS_TaskAssignmentRuleGroup";
    public const string EDMSTaskAssignmentRuleGroupListServiceName = "EDMS_TaskAssignmentRuleGroupList";
    public const string EDMSTaskAssignmentRuleServiceName = "EDMS_TaskAssignmentRule";
    public const string EDMSTaskAssignmentRuleListServiceName = "EDMS_TaskAssignmentRuleList";
    public const string EDMSTaskLifeCycleRequestServiceName = "EDMS_TaskLifeCycleRequest";
    public const string EDMSTaskLifeCycleRequestExtServiceName = "EDMS_TaskLifeCycleRequestExt";
    public const string EDMSTaskServiceServiceName = "EDMS_TaskService";
    public const string FreeBinaryDocumentServiceName = "FreeBinaryDocument";
    public const string FreeBinaryItemServiceName = "FreeBinaryItem";
    public const string EDMSTaskUserActionServiceName = "EDMS_TaskUserAction";
    public const string ULBOperationParameterServiceName = "ULB_OperationParameter";
    public const string ULBContentTypeLinkServiceName = "ULB_ContentTypeLink";
    public const string ULBItemRevisionParameterServiceName = "ULB_ItemRevisionParameter";
    public const string ULBGUIDsResultServiceName = "ULB_GUIDsResult";
    public const string EDMSManagedProjectParameterServiceName = "EDMS_ManagedProjectParameter";
    public const string VCSRepositoryServiceName = "VCSRepository";
    public const string EDMSTaskStreamItemServiceName = "EDMS_TaskStreamItem";
    public const string EDMSTaskStreamListServiceName = "EDMS_TaskStreamList";
    public const string DragDropVaultObjectServiceName = "DragDropVaultObject";
    public const string EDMSTaskSearchParamsServiceName = "EDMS_TaskSearchParams";
    public const string DataForProjectReleaseNotificationServiceName = "DataForProjectReleaseNotification";
    public const string EDMSTaskUserActionListServiceName = "EDMS_TaskUserActionList";
    public const string EDMSTaskPossibleActionsServiceName = "EDMS_TaskPossibleActions";
    /// <summary>
    /// Underscore after an embedded prefix in a longer name:
    /// DataForEDMUserLoggedInNotificationServiceName holds "DataForEDM_UserLoggedInNotification".
    /// </summary>
    public const string DataForEDMUserLoggedInNotificationServiceName = "DataForEDM_UserLoggedInNotification";
    public const string EDMRawSearchValuesForParametersResultServiceName = "EDM_RawSearchValuesForParametersResult";
    public const string EDMSearchFilterServiceName = "EDM_SearchFilter";
    public const string EDMAsyncRawSearchValuesForParametersResultServiceName = "EDM_AsyncRawSearchValuesForParametersResult";
    public const string AspectPluginServiceName = "AspectPlugin";
    public const string AspectPluginEnumeratorServiceName = "AspectPluginEnumerator";
    public const string RevisionAspectManagerServiceName = "RevisionAspectManager";
    public const string EDMSTagServiceName = "EDMS_Tag";
    public const string EDMSTagsServiceName = "EDMS_Tags";
    public const string ReleasableServiceName = "Releasable";
    public const string ReleasableFolderServiceName = "ReleasableFolder";
    public const string ReleasableGroupServiceName = "ReleasableGroup";
    public const string BatchReleaseListenerServiceName = "BatchReleaseListener";
    public const string BatchReleaseServiceName = "BatchRelease";
    public const string AspectViewServiceName = "AspectView";
    public const string RevisionDetailsFrameServiceName = "RevisionDetailsFrame";
    public const string ExternalRevisionDetailsFrameServiceName = "ExternalRevisionDetailsFrame";
    public const string NotificationTransmiterServiceName = "NotificationTransmiter";
    public const string VaultExplorerNotificationServiceName = "VaultExplorerNotification";
    /// <summary>
    /// Start of the "VEN_" values: VENBroadcasterServiceName holds "VEN_Broadcaster".
    /// </summary>
    public const string VENBroadcasterServiceName = "VEN_Broadcaster";
    public const string VENManagerServiceName = "VEN_Manager";
    /// <summary>
    /// A value with two underscores, "ReleasedItemForm_ModalAction_FactoriesAccessible". The
    /// identifier drops both, giving ReleasedItemFormModalActionFactoriesAccessibleServiceName.
    /// </summary>
    public const string ReleasedItemFormModalActionFactoriesAccessibleServiceName = "ReleasedItemForm_ModalAction_FactoriesAccessible";
    public const string ULBTagFamilyServiceName = "ULB_TagFamily";
    public const string ULBTagServiceName = "ULB_Tag";
    public const string ULBItemTagServiceName = "ULB_ItemTag";
    public const string ULBTagFamiliesResultServiceName = "ULB_TagFamiliesResult";
    public const string ULBTagsResultServiceName = "ULB_TagsResult";
    public const string ULBItemTagsResultServiceName = "ULB_ItemTagsResult";
    public const string FolderAspectPluginServiceName = "FolderAspectPlugin";
    public const string FolderAspectPluginEnumeratorServiceName = "FolderAspectPluginEnumerator";
    public const string ReleasedItemFormServiceName = "ReleasedItemForm";
    public const string ModalActionServiceName = "ModalAction";
    public const string FolderModalActionServiceName = "FolderModalAction";
    public const string FolderDetailsFrameServiceName = "FolderDetailsFrame";
    public const string FolderAspectViewServiceName = "FolderAspectView";
    public const string ExternalFolderAspectViewServiceName = "ExternalFolderAspectView";
    public const string FolderAspectManagerServiceName = "FolderAspectManager";
    public const string ExternalFolderDetailsFrameServiceName = "ExternalFolderDetailsFrame";
    public const string FolderSelectionHandlerServiceName = "FolderSelectionHandler";
    public const string CustomFormServiceName = "CustomForm";
    public const string VaultExplorerFormServiceName = "VaultExplorerForm";
    public const string WideStringsServiceName = "WideStrings";
    /// <summary>
    /// From here, several "VEN_" values have two segments separated by underscores.
    /// VENFolderItemsSelectionChangedServiceName holds "VEN_Folder_ItemsSelectionChanged", and
    /// neither underscore appears in the identifier.
    /// </summary>
    public const string VENFolderItemsSelectionChangedServiceName = "VEN_Folder_ItemsSelectionChanged";
    public const string VENFolderRefreshServiceName = "VEN_Folder_Refresh";
    public const string VENFolderItemsLoadedServiceName = "VEN_Folder_ItemsLoaded";
    public const string VENFolderEmptyViewServiceName = "VEN_Folder_EmptyView";
    public const string VENFolderItemsDblClickServiceName = "VEN_Folder_ItemsDblClick";
    /// <summary>
    /// Same two-underscore shape with a different middle segment: "VEN_Manager_RefreshView". VEN_
    /// values are grouped by their middle word only in the text. The identifiers give no separator.
    /// </summary>
    public const string VENManagerRefreshViewServiceName = "VEN_Manager_RefreshView";
    public const string VENManagerSaveStateServiceName = "VEN_Manager_SaveState";
    public const string VENRevisionVaultActionServiceName = "VEN_Revision_VaultAction";
    public const string VENRevisionRefreshFolderServiceName = "VEN_Revision_RefreshFolder";
    /// <summary>
    /// This "VEN_" value has only one underscore: "VEN_AddNavigationWayPoint". The number of
    /// segments varies within the prefix.
    /// </summary>
    public const string VENAddNavigationWayPointServiceName = "VEN_AddNavigationWayPoint";
    public const string VENAddFolderListToForceRefreshServiceName = "VEN_AddFolderListToForceRefresh";
    public const string VaultExplorerServerServiceName = "VaultExplorerServer";
    public const string EDMSTaskExtServiceName = "EDMS_TaskExt";
    public const string EDMSPairWideStringServiceName = "EDMS_PairWideString";
    public const string EDMSDictionaryWideStringServiceName = "EDMS_DictionaryWideString";
    public const string EDMSSettingsServiceServiceName = "EDMS_SettingsService";
    public const string ModalActionFactoryServiceName = "ModalActionFactory";
    public const string ReleasedItemFormFactoryServiceName = "ReleasedItemFormFactory";
    public const string EDMSearchConditionRangeQueryServiceName = "EDM_SearchConditionRangeQuery";
    public const string IntegersServiceName = "Integers";
    public const string EDMSTaskStateServiceName = "EDMS_TaskState";
    public const string EDMSTaskStateListServiceName = "EDMS_TaskStateList";
    public const string EDMSTaskAllowedAssignsServiceName = "EDMS_TaskAllowedAssigns";
    public const string EDMSSearchTemplateServiceName = "EDMS_SearchTemplate";
    public const string EDMSSearchTemplateSharingServiceName = "EDMS_SearchTemplateSharing";
    public const string EDMSSearchTemplatesServiceServiceName = "EDMS_SearchTemplatesService";
    public const string ParameterValueConvertorFactoryServiceName = "ParameterValueConvertorFactory";
    public const string EDMRawSearchValuesForTypedParametersResultServiceName = "EDM_RawSearchValuesForTypedParametersResult";
    public const string EDMAsyncRawSearchValuesForTypedParametersResultServiceName = "EDM_AsyncRawSearchValuesForTypedParametersResult";
    public const string EDesignDataPanelViewServiceName = "EDesignDataPanelView";
    public const string EDesignDataCommandsServiceName = "EDesignDataCommands";
    public const string ReleaseVaultPanelViewServiceName = "ReleaseVaultPanelView";
    public const string ModalActionBrowseEditFolderServiceName = "ModalActionBrowseEditFolder";
    public const string ModalActionMoveFolderServiceName = "ModalActionMoveFolder";
    public const string EDMSSimpleParameterServiceName = "EDMS_SimpleParameter";
    public const string EDMSSimpleParametersServiceName = "EDMS_SimpleParameters";
    public const string ModalActionMoveItemServiceName = "ModalActionMoveItem";
    public const string VENFolderItemRevisionPlaceServiceName = "VEN_Folder_ItemRevisionPlace";
    public const string EDMSTaskStreamItemChangeServiceName = "EDMS_TaskStreamItemChange";
    public const string EDMSTaskStreamItemChangeListServiceName = "EDMS_TaskStreamItemChangeList";
    public const string EDMSTaskAttachmentServiceName = "EDMS_TaskAttachment";
    public const string EDMSPlmSyncServiceServiceName = "EDMS_PlmSyncService";
    public const string HRIDGeneratorServiceName = "HRIDGenerator";
    public const string GeneratorRegistryServiceName = "GeneratorRegistry";
    public const string VaultAcquisitionServerServiceName = "VaultAcquisitionServer";
    public const string DXPFileBOMServiceName = "DXPFileBOM";
    public const string DXPBomReaderServiceName = "DXPBomReader";
    /// <summary>
    /// "EDMS_PermissionSetWrapper" is a leading substring of "EDMS_PermissionSetWrapper2", declared
    /// further down. Only whole-string comparison distinguishes them.
    /// </summary>
    public const string EDMSPermissionSetWrapperServiceName = "EDMS_PermissionSetWrapper";
    public const string RevisionAppectRegistryServiceName = "RevisionAppectRegistry";
    public const string ULBItemRevisionLinkTypeServiceName = "ULB_ItemRevisionLinkType";
    public const string ULBItemRevisionLinkTypesResultServiceName = "ULB_ItemRevisionLinkTypesResult";
    public const string ServerInternalOptionsManagerServiceName = "ServerInternalOptionsManager";
    public const string ServerInternalOptionsServiceName = "ServerInternalOptions";
    public const string OptionsFormDataManagerExtServiceName = "OptionsFormDataManagerExt";
    public const string EDMReleaseLibrarySilentResultServiceName = "EDM_ReleaseLibrarySilentResult";
    public const string WebBrowserServiceName = "WebBrowser";
    public const string EDMSPairNamedInterfaceServiceName = "EDMS_PairNamedInterface";
    public const string EDMSNamedInterfaceListServiceName = "EDMS_NamedInterfaceList";
    public const string EDMSInterfaceContainerServiceName = "EDMS_InterfaceContainer";
    public const string ScriptDirectiveServiceName = "ScriptDirective";
    public const string DataForEDMBatchReleaseNotificationServiceName = "DataForEDM_BatchReleaseNotification";
    public const string UIThemeServiceName = "UITheme";
    public const string UIThemeManagerServiceName = "UIThemeManager";
    public const string EDMSWideStringsListServiceName = "EDMS_WideStringsList";
    public const string EDMSGridDataExporterServiceName = "EDMS_GridDataExporter";
    public const string EDMSGridDataProviderServiceName = "EDMS_GridDataProvider";
    public const string HTMLViewLocationChangeEventServiceName = "HTMLViewLocationChangeEvent";
    public const string HTMLViewWithEventsServiceName = "HTMLViewWithEvents";
    public const string AnalyticsMonitorServiceName = "AnalyticsMonitor";
    public const string AnalyticsReporterServiceName = "AnalyticsReporter";
    public const string EDMReleaseEntityDataServiceName = "EDM_ReleaseEntityData";
    public const string ULBParametersResultServiceName = "ULB_ParametersResult";
    public const string EDMSearchFilterFieldServiceName = "EDM_SearchFilterField";
    public const string WebAppHostModuleServiceName = "WebAppHostModule";
    public const string WebSessionManagerServiceName = "WebSessionManager";
    public const string VaultAcquiredNodeServiceName = "VaultAcquiredNode";
    public const string VaultAcquisitionResultServiceName = "VaultAcquisitionResult";
    public const string ValidateStateTransitionNotificationServiceName = "ValidateStateTransitionNotification";
    public const string ValidateStateTransitionNotificationExServiceName = "ValidateStateTransitionNotificationEx";
    public const string WebCookieManagerServiceName = "WebCookieManager";
    /// <summary>
    /// A digit suffix makes a distinct value: "ServerDocument2" never equals "ServerDocument", and
    /// the identifier keeps the digit just before "ServiceName".
    /// </summary>
    public const string ServerDocument2ServiceName = "ServerDocument2";
    public const string LinkToVaultFrameServiceName = "LinkToVaultFrame";
    public const string ReservationResultServiceName = "ReservationResult";
    public const string GitVcsProjectServiceName = "GitVcsProject";
    public const string UIThemeSupportServiceName = "UIThemeSupport";
    public const string MenuItemInvokeServiceName = "MenuItemInvoke";
    public const string MenuItemWrapperServiceName = "MenuItemWrapper";
    public const string MenuWrapperServiceName = "MenuWrapper";
    public const string VcsFileNamesFactoryServiceName = "VcsFileNamesFactory";
    public const string InternalOptionsServiceName = "InternalOptions";
    public const string ItemRevisionPairServiceName = "ItemRevisionPair";
    public const string StatusBarManagerServiceName = "StatusBarManager";
    public const string PercentStateServiceName = "PercentState";
    public const string LoggerServiceName = "Logger";
    public const string LogManagerServiceName = "LogManager";
    public const string KeywordHighlightServiceName = "KeywordHighlight";
    public const string DataForEDMReviewPackageReleaseNotificationServiceName = "DataForEDM_ReviewPackageReleaseNotification";
    public const string ExternalActionItemServiceName = "ExternalActionItem";
    public const string ExternalActionItemListServiceName = "ExternalActionItemList";
    public const string GUIManagerNotificationServiceName = "GUIManagerNotification";
    public const string MacroEventListenerServiceName = "MacroEventListener";
    public const string MacroManagerServiceName = "MacroManager";
    public const string MacroProcessorServiceName = "MacroProcessor";
    public const string DataForEDMValidateReviewReleaseNotificationServiceName = "DataForEDM_ValidateReviewReleaseNotification";
    public const string BatchItemNameGeneratorServiceName = "BatchItemNameGenerator";
    /// <summary>
    /// The digit follows the underscore-bearing name: EDMSPermissionSetWrapper2ServiceName holds
    /// "EDMS_PermissionSetWrapper2".
    /// </summary>
    public const string EDMSPermissionSetWrapper2ServiceName = "EDMS_PermissionSetWrapper2";
    public const string DataForEDMInitiatePublishNotificationServiceName = "DataForEDM_InitiatePublishNotification";
    public const string ULBItemParameterServiceName = "ULB_ItemParameter";
    public const string EDMSSearchTemplateHeadServiceName = "EDMS_SearchTemplateHead";
    public const string UIDialogManagerServiceName = "UIDialogManager";
    public const string EDesignDataSupplyChainFrameServiceName = "EDesignData_SupplyChainFrame";
    /// <summary>
    /// "VcsProvider2" here and "VcsProvider3" further down extend the unnumbered "VcsProvider".
    /// Each is its own exact value.
    /// </summary>
    public const string VcsProvider2ServiceName = "VcsProvider2";
    public const string PublishingDestinationServiceName = "PublishingDestination";
    public const string PublishingManagerServiceName = "PublishingManager";
    public const string EDMSGetDXPServerManagerServiceName = "EDMS_GetDXPServerManager";
    public const string IdleHandlerServiceName = "IdleHandler";
    public const string IdleHandlerRegistratorServiceName = "IdleHandlerRegistrator";
    public const string InterfacesServiceName = "Interfaces";
    public const string EDMSAFSManagerServiceName = "EDMS_AFSManager";
    public const string FeatureCheckerServiceName = "FeatureChecker";
    public const string VcsDesignVault2ServiceName = "VcsDesignVault2";
    public const string NotificationCodeListServiceName = "NotificationCodeList";
    public const string ViewWithNotificationFilterServiceName = "ViewWithNotificationFilter";
    public const string ULBWhereUsedResultServiceName = "ULB_WhereUsedResult";
    public const string EDMSUserWorkspaceInfoServiceName = "EDMS_UserWorkspaceInfo";
    public const string ULBWhereUsedRelationServiceName = "ULB_WhereUsedRelation";
    /// <summary>
    /// "MacroManager2" is separate from "MacroManager" declared earlier. The two do not match each
    /// other under equality.
    /// </summary>
    public const string MacroManager2ServiceName = "MacroManager2";
    /// <summary>
    /// Another "EDMS…" identifier whose value uses the three-letter prefix:
    /// EDMShareManagerServiceName holds "EDM_ShareManager".
    /// </summary>
    public const string EDMShareManagerServiceName = "EDM_ShareManager";
    public const string VcsShareProjectServiceName = "VcsShareProject";
    /// <summary>
    /// First of the numbered project values. "VcsProject2" through "VcsProject6" are declared out
    /// of line with one another, with other entries between them, which affects nothing.
    /// </summary>
    public const string VcsProject2ServiceName = "VcsProject2";
    public const string DragDropRevisionServiceName = "DragDropRevision";
    public const string VcsProject3ServiceName = "VcsProject3";
    public const string DragDropServerModelServiceName = "DragDropServerModel";
    public const string RectangleDServiceName = "RectangleD";
    public const string DXPNavigatorServiceName = "DXPNavigator";
    public const string ContextServerViewServiceName = "ContextServerView";
    /// <summary>
    /// "ServerDocumentEx" is another value sharing the "ServerDocument" prefix. See that entry for
    /// why only exact comparison keeps them apart.
    /// </summary>
    public const string ServerDocumentExServiceName = "ServerDocumentEx";
    public const string ServerModuleNativeImportServiceName = "ServerModuleNativeImport";
    public const string ClientAPIOutsideChangesDetectionServiceName = "ClientAPI_OutsideChangesDetection";
    public const string HTMLViewLoadingStateChangedEventServiceName = "HTMLViewLoadingStateChangedEvent";
    public const string HTMLViewSetOnResourceResponseEventServiceName = "HTMLViewSetOnResourceResponseEvent";
    public const string HTMLViewJavascriptMessageReceivedEventServiceName = "HTMLViewJavascriptMessageReceivedEvent";
    public const string DXPLocalComparisonResultServiceName = "DXPLocalComparisonResult";
    public const string DXPLocalComparisonCallbackServiceName = "DXPLocalComparisonCallback";
    public const string DXPWorkspaceHelperServiceName = "DXPWorkspaceHelper";
    public const string CommandGetStateServiceName = "CommandGetState";
    public const string ProcessLauncher2ServiceName = "ProcessLauncher2";
    public const string VcsProvider3ServiceName = "VcsProvider3";
    public const string VcsProject4ServiceName = "VcsProject4";
    public const string VcsProject5ServiceName = "VcsProject5";
    public const string VCSResolveConflictCallbackServiceName = "VCSResolveConflictCallback";
    public const string VcsProject6ServiceName = "VcsProject6";
    public const string EDMSDictionaryWrapperServiceName = "EDMS_DictionaryWrapper";
    public const string EDMSDictionaryListWrapperServiceName = "EDMS_DictionaryListWrapper";
    public const string EDMSDictionariesManagerWrapperServiceName = "EDMS_DictionariesManagerWrapper";
    public const string PartChoicesManagerServiceName = "PartChoicesManager";
    public const string EDesignDataSupplyChainFrame2ServiceName = "EDesignData_SupplyChainFrame2";
    public const string ServerConnectionDialogServiceName = "ServerConnectionDialog";
    public const string ProjectDialogsFactoryServiceName = "ProjectDialogsFactory";
    public const string LastRevisionsInfoServiceName = "LastRevisionsInfo";
    public const string LastRevisionsCacheServiceName = "LastRevisionsCache";
    public const string LastRevisionsCacheCallbackServiceName = "LastRevisionsCacheCallback";
    public const string ULBAcquisitionPointerServiceName = "ULB_AcquisitionPointer";
    /// <summary>
    /// The digit comes after an underscore segment: ClientAPIOutsideChangesDetection2ServiceName
    /// holds "ClientAPI_OutsideChangesDetection2", distinct from the unnumbered value two dozen
    /// lines above.
    /// </summary>
    public const string ClientAPIOutsideChangesDetection2ServiceName = "ClientAPI_OutsideChangesDetection2";
    public const string VcsConflictDataServiceName = "VcsConflictData";
    public const string VcsConflictDataListServiceName = "VcsConflictDataList";
    public const string LogCallbackServiceName = "LogCallback";
    /// <summary>
    /// "Client2" is a separate value from "Client". Code that accepts either has to compare against
    /// both constants.
    /// </summary>
    public const string Client2ServiceName = "Client2";
    /// <summary>
    /// The highest-numbered "VcsDesignVault" value. Together with "VcsDesignVault" and
    /// "VcsDesignVault2" it forms three distinct strings.
    /// </summary>
    public const string VcsDesignVault3ServiceName = "VcsDesignVault3";
}
