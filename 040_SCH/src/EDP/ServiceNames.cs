using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;



namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  Provides a collection of names that can be used to obtain services from GetWorkspace().<br></br>
    ///  Please see GetWorkspace help topic for more details.<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public static class ServiceNames
    {
        /// <summary> This constant is a Service Name for the DM Object Service</summary>
        public const string DMObjectServiceName = "DMObject";

        /// <summary> This constant is a Service Name for the Project Service</summary>
        public const string ProjectServiceName = "Project";

        /// <summary> This constant is a Service Name for the Abstract VHDL Project Service</summary>
        public const string AbstractVHDLProjectServiceName = "AbstractVHDLProject";

        /// <summary> This constant is a Service Name for the Part Service</summary>
        public const string PartServiceName = "Part";

        /// <summary> This constant is a Service Name for the Base Configuration Service</summary>
        public const string BaseConfigurationServiceName = "BaseConfiguration";

        /// <summary> This constant is a Service Name for the Object Class Service</summary>
        public const string ObjectClassServiceName = "ObjectClass";

        /// <summary> This constant is a Service Name for the Net Item Service</summary>
        public const string NetItemServiceName = "NetItem";

        /// <summary> This constant is a Service Name for the Signal Node Service</summary>
        public const string SignalNodeServiceName = "SignalNode";

        /// <summary> This constant is a Service Name for the Configuration Service</summary>
        public const string ConfigurationServiceName = "Configuration";

        /// <summary> This constant is a Service Name for the Configuration Release Manager Service</summary>
        public const string ConfigurationReleaseManagerServiceName = "ConfigurationReleaseManager";

        /// <summary> This constant is a Service Name for the Database Lib Document Service</summary>
        public const string DatabaseLibDocumentServiceName = "DatabaseLibDocument";

        /// <summary> This constant is a Service Name for the Vault Configuration Service</summary>
        public const string VaultConfigurationServiceName = "VaultConfiguration";

        /// <summary> This constant is a Service Name for the Parameter Service</summary>
        public const string ParameterServiceName = "Parameter";

        /// <summary> This constant is a Service Name for the Document Service</summary>
        public const string DocumentServiceName = "Document";

        /// <summary> This constant is a Service Name for the Project Variant Service</summary>
        public const string ProjectVariantServiceName = "ProjectVariant";

        /// <summary> This constant is a Service Name for the Cross Sheet Service</summary>
        public const string CrossSheetServiceName = "CrossSheet";

        /// <summary> This constant is a Service Name for the Line Service</summary>
        public const string LineServiceName = "Line";

        /// <summary> This constant is a Service Name for the Net Service</summary>
        public const string NetServiceName = "Net";

        /// <summary> This constant is a Service Name for the Sheet Symbol Service</summary>
        public const string SheetSymbolServiceName = "SheetSymbol";

        /// <summary> This constant is a Service Name for the Component Implementation Service</summary>
        public const string ComponentImplementationServiceName = "ComponentImplementation";

        /// <summary> This constant is a Service Name for the Component Service</summary>
        public const string ComponentServiceName = "Component";

        /// <summary> This constant is a Service Name for the Component Variation Service</summary>
        public const string ComponentVariationServiceName = "ComponentVariation";

        /// <summary> This constant is a Service Name for the Parameter Variation Service</summary>
        public const string ParameterVariationServiceName = "ParameterVariation";

        /// <summary> This constant is a Service Name for the Search Path Service</summary>
        public const string SearchPathServiceName = "SearchPath";

        /// <summary> This constant is a Service Name for the Device Sheet Folder Service</summary>
        public const string DeviceSheetFolderServiceName = "DeviceSheetFolder";

        /// <summary> This constant is a Service Name for the Constraint Service</summary>
        public const string ConstraintServiceName = "Constraint";

        /// <summary> This constant is a Service Name for the Constraint Group Service</summary>
        public const string ConstraintGroupServiceName = "ConstraintGroup";

        /// <summary> This constant is a Service Name for the Predefined Output Service</summary>
        public const string PredefinedOutputServiceName = "PredefinedOutput";

        /// <summary> This constant is a Service Name for the Outputer Service</summary>
        public const string OutputerServiceName = "Outputer";

        /// <summary> This constant is a Service Name for the Component Mappings Service</summary>
        public const string ComponentMappingsServiceName = "ComponentMappings";

        /// <summary> This constant is a Service Name for the Violation Service</summary>
        public const string ViolationServiceName = "Violation";

        /// <summary> This constant is a Service Name for the Navigation History Service</summary>
        public const string NavigationHistoryServiceName = "NavigationHistory";

        /// <summary> This constant is a Service Name for the To Do Manager Service</summary>
        public const string ToDoManagerServiceName = "ToDoManager";

        /// <summary> This constant is a Service Name for the Document Structure Service</summary>
        public const string DocumentStructureServiceName = "DocumentStructure";

        /// <summary> This constant is a Service Name for the Bus Service</summary>
        public const string BusServiceName = "Bus";

        /// <summary> This constant is a Service Name for the Text Frame Service</summary>
        public const string TextFrameServiceName = "TextFrame";

        /// <summary> This constant is a Service Name for the Rule Service</summary>
        public const string RuleServiceName = "Rule";

        /// <summary> This constant is a Service Name for the Channel Class Service</summary>
        public const string ChannelClassServiceName = "ChannelClass";

        /// <summary> This constant is a Service Name for the Component Class Service</summary>
        public const string ComponentClassServiceName = "ComponentClass";

        /// <summary> This constant is a Service Name for the Net Class Service</summary>
        public const string NetClassServiceName = "NetClass";

        /// <summary> This constant is a Service Name for the Differential Pair Service</summary>
        public const string DifferentialPairServiceName = "DifferentialPair";

        /// <summary> This constant is a Service Name for the Room Service</summary>
        public const string RoomServiceName = "Room";

        /// <summary> This constant is a Service Name for the VHDL Entity Service</summary>
        public const string VHDLEntityServiceName = "VHDLEntity";

        /// <summary> This constant is a Service Name for the Sub Net Service</summary>
        public const string SubNetServiceName = "SubNet";

        /// <summary> This constant is a Service Name for the Signal Link Service</summary>
        public const string SignalLinkServiceName = "SignalLink";

        /// <summary> This constant is a Service Name for the Signal Service</summary>
        public const string SignalServiceName = "Signal";

        /// <summary> This constant is a Service Name for the Entity Port Service</summary>
        public const string EntityPortServiceName = "EntityPort";

        /// <summary> This constant is a Service Name for the Instance Port Service</summary>
        public const string InstancePortServiceName = "InstancePort";

        /// <summary> This constant is a Service Name for the Instance Service</summary>
        public const string InstanceServiceName = "Instance";

        /// <summary> This constant is a Service Name for the Signal Manager Service</summary>
        public const string SignalManagerServiceName = "SignalManager";

        /// <summary> This constant is a Service Name for the Blanket Service</summary>
        public const string BlanketServiceName = "Blanket";

        /// <summary> This constant is a Service Name for the Change Manager Service</summary>
        public const string ChangeManagerServiceName = "ChangeManager";

        /// <summary> This constant is a Service Name for the Variant Option Service</summary>
        public const string VariantOptionServiceName = "VariantOption";

        /// <summary> This constant is a Service Name for the Workspace Preferences Service</summary>
        public const string WorkspacePreferencesServiceName = "WorkspacePreferences";

        /// <summary> This constant is a Service Name for the Harness Definition Service</summary>
        public const string HarnessDefinitionServiceName = "HarnessDefinition";

        /// <summary> This constant is a Service Name for the Harness Definition List Service</summary>
        public const string HarnessDefinitionListServiceName = "HarnessDefinitionList";

        /// <summary> This constant is a Service Name for the Release View Document Service</summary>
        public const string ReleaseViewDocumentServiceName = "ReleaseViewDocument";

        /// <summary> This constant is a Service Name for the Output Medium Service</summary>
        public const string OutputMediumServiceName = "OutputMedium";

        /// <summary> This constant is a Service Name for the WSM Output Job Document Service</summary>
        public const string WSMOutputJobDocumentServiceName = "WSM_OutputJobDocument";

        /// <summary> This constant is a Service Name for the Release Manager Service</summary>
        public const string ReleaseManagerServiceName = "ReleaseManager";

        /// <summary> This constant is a Service Name for the Vault Configuration Release Manager Service</summary>
        public const string VaultConfigurationReleaseManagerServiceName = "VaultConfigurationReleaseManager";

        /// <summary> This constant is a Service Name for the Workspace Service</summary>
        public const string WorkspaceServiceName = "Workspace";

        /// <summary> This constant is a Service Name for the FPGA Project Service</summary>
        public const string FPGAProjectServiceName = "FPGAProject";

        /// <summary> This constant is a Service Name for the Symbol Generator Service</summary>
        public const string SymbolGeneratorServiceName = "SymbolGenerator";

        /// <summary> This constant is a Service Name for the Core Project Service</summary>
        public const string CoreProjectServiceName = "CoreProject";

        /// <summary> This constant is a Service Name for the Board Project Service</summary>
        public const string BoardProjectServiceName = "BoardProject";

        /// <summary> This constant is a Service Name for the Embedded Project Service</summary>
        public const string EmbeddedProjectServiceName = "EmbeddedProject";

        /// <summary> This constant is a Service Name for the Integrated Library Project Service</summary>
        public const string IntegratedLibraryProjectServiceName = "IntegratedLibraryProject";

        /// <summary> This constant is a Service Name for the PCB Configuration Service</summary>
        public const string PCBConfigurationServiceName = "PCBConfiguration";

        /// <summary> This constant is a Service Name for the Output Job Service</summary>
        public const string OutputJobServiceName = "OutputJob";

        /// <summary> This constant is a Service Name for the Wrapper Service</summary>
        public const string WrapperServiceName = "Wrapper";

        /// <summary> This constant is a Service Name for the Project Properties Service</summary>
        public const string ProjectPropertiesServiceName = "ProjectProperties";

        /// <summary> This constant is a Service Name for the Free Documents Project Service</summary>
        public const string FreeDocumentsProjectServiceName = "FreeDocumentsProject";

        /// <summary> This constant is a Service Name for the Signal Harness Project Service</summary>
        public const string SignalHarnessProjectServiceName = "SignalHarnessProject";

        /// <summary> This constant is a Service Name for the Data Base Lib Commands Service</summary>
        public const string DataBaseLibCommandsServiceName = "DataBaseLibCommands";

        /// <summary> This constant is a Service Name for the SVN Database Lib Document Service</summary>
        public const string SVNDatabaseLibDocumentServiceName = "SVNDatabaseLibDocument";

        /// <summary> This constant is a Service Name for the Releases Document Service</summary>
        public const string ReleasesDocumentServiceName = "ReleasesDocument";

        /// <summary> This constant is a Service Name for the Revision Scheme Document Service</summary>
        public const string RevisionSchemeDocumentServiceName = "RevisionSchemeDocument";

        /// <summary> This constant is a Service Name for the Part Properties Service</summary>
        public const string PartPropertiesServiceName = "PartProperties";

        /// <summary> This constant is a Service Name for the Embedded Configuration Service</summary>
        public const string EmbeddedConfigurationServiceName = "EmbeddedConfiguration";

        /// <summary> This constant is a Service Name for the External Parameter Service</summary>
        public const string ExternalParameterServiceName = "ExternalParameter";

        /// <summary> This constant is a Service Name for the Object Class Cluster Service</summary>
        public const string ObjectClassClusterServiceName = "ObjectClassCluster";

        /// <summary> This constant is a Service Name for the ECO Service</summary>
        public const string ECOServiceName = "ECO";

        /// <summary> This constant is a Service Name for the Installed Constraint Files Service</summary>
        public const string InstalledConstraintFilesServiceName = "InstalledConstraintFiles";

        /// <summary> This constant is a Service Name for the Custom Clipboard Format Service</summary>
        public const string CustomClipboardFormatServiceName = "CustomClipboardFormat";

        /// <summary> This constant is a Service Name for the Publisher Service</summary>
        public const string PublisherServiceName = "Publisher";

        /// <summary> This constant is a Service Name for the Web DAV Publisher Service</summary>
        public const string WebDAVPublisherServiceName = "WebDAVPublisher";

        /// <summary> This constant is a Service Name for the Highlighted Document Service</summary>
        public const string HighlightedDocumentServiceName = "HighlightedDocument";

        /// <summary> This constant is a Service Name for the Generated Page Service</summary>
        public const string GeneratedPageServiceName = "GeneratedPage";

        /// <summary> This constant is a Service Name for the Generated Page Metafile Service</summary>
        public const string GeneratedPageMetafileServiceName = "GeneratedPageMetafile";

        /// <summary> This constant is a Service Name for the Generated Page Gdi Plus Metafile Service</summary>
        public const string GeneratedPageGdiPlusMetafileServiceName = "GeneratedPageGdiPlusMetafile";

        /// <summary> This constant is a Service Name for the Output Generator Service</summary>
        public const string OutputGeneratorServiceName = "OutputGenerator";

        /// <summary> This constant is a Service Name for the Item Parameter Service</summary>
        public const string ItemParameterServiceName = "ItemParameter";

        /// <summary> This constant is a Service Name for the Source Relationship Service</summary>
        public const string SourceRelationshipServiceName = "SourceRelationship";

        /// <summary> This constant is a Service Name for the D Item Model Service</summary>
        public const string DItemModelServiceName = "DItemModel";

        /// <summary> This constant is a Service Name for the Device Sheet Service</summary>
        public const string DeviceSheetServiceName = "DeviceSheet";

        /// <summary> This constant is a Service Name for the D Item Revision Service</summary>
        public const string DItemRevisionServiceName = "DItemRevision";

        /// <summary> This constant is a Service Name for the Melnotro Library Service</summary>
        public const string MelnotroLibraryServiceName = "MelnotroLibrary";

        /// <summary> This constant is a Service Name for the Melnotro Library Manager Service</summary>
        public const string MelnotroLibraryManagerServiceName = "MelnotroLibraryManager";

        /// <summary> This constant is a Service Name for the Parallel Port Service</summary>
        public const string ParallelPortServiceName = "ParallelPort";

        /// <summary> This constant is a Service Name for the Parallel Port Manager Service</summary>
        public const string ParallelPortManagerServiceName = "ParallelPortManager";

        /// <summary> This constant is a Service Name for the Wave Value Service</summary>
        public const string WaveValueServiceName = "WaveValue";

        /// <summary> This constant is a Service Name for the Wave Transition Service</summary>
        public const string WaveTransitionServiceName = "WaveTransition";

        /// <summary> This constant is a Service Name for the Wave Signal Service</summary>
        public const string WaveSignalServiceName = "WaveSignal";

        /// <summary> This constant is a Service Name for the Wave Signal Group Service</summary>
        public const string WaveSignalGroupServiceName = "WaveSignalGroup";

        /// <summary> This constant is a Service Name for the Wave Type Service</summary>
        public const string WaveTypeServiceName = "WaveType";

        /// <summary> This constant is a Service Name for the Wave Row Service</summary>
        public const string WaveRowServiceName = "WaveRow";

        /// <summary> This constant is a Service Name for the Wave Row Group Service</summary>
        public const string WaveRowGroupServiceName = "WaveRowGroup";

        /// <summary> This constant is a Service Name for the Wave Sim Document Service</summary>
        public const string WaveSimDocumentServiceName = "WaveSimDocument";

        /// <summary> This constant is a Service Name for the Wave Document Print Service</summary>
        public const string WaveDocumentPrintServiceName = "WaveDocumentPrint";

        /// <summary> This constant is a Service Name for the Wave Preferences Service</summary>
        public const string WavePreferencesServiceName = "WavePreferences";

        /// <summary> This constant is a Service Name for the Wave Printer Options Service</summary>
        public const string WavePrinterOptionsServiceName = "WavePrinterOptions";

        /// <summary> This constant is a Service Name for the Generated Page Metafile2 Service</summary>
        public const string GeneratedPageMetafile2ServiceName = "GeneratedPageMetafile2";

        /// <summary> This constant is a Service Name for the Update Parameter Options Service</summary>
        public const string UpdateParameterOptionsServiceName = "UpdateParameterOptions";

        /// <summary> This constant is a Service Name for the Import Document Service</summary>
        public const string ImportDocumentServiceName = "ImportDocument";

        /// <summary> This constant is a Service Name for the Library Interface Service</summary>
        public const string LibraryInterfaceServiceName = "LibraryInterface";

        /// <summary> This constant is a Service Name for the Text Print Service</summary>
        public const string TextPrintServiceName = "TextPrint";

        /// <summary> This constant is a Service Name for the Logical Document Service</summary>
        public const string LogicalDocumentServiceName = "LogicalDocument";

        /// <summary> This constant is a Service Name for the Text Commands Service</summary>
        public const string TextCommandsServiceName = "TextCommands";

        /// <summary> This constant is a Service Name for the Unified Data Model Service</summary>
        public const string UnifiedDataModelServiceName = "UnifiedDataModel";

        /// <summary> This constant is a Service Name for the Component Library Link Service</summary>
        public const string ComponentLibraryLinkServiceName = "ComponentLibraryLink";

        /// <summary> This constant is a Service Name for the DM FSM State Service</summary>
        public const string DMFSMStateServiceName = "DM_FSMState";

        /// <summary> This constant is a Service Name for the DM FSM Transition Service</summary>
        public const string DMFSMTransitionServiceName = "DM_FSMTransition";

        /// <summary> This constant is a Service Name for the Export Document Service</summary>
        public const string ExportDocumentServiceName = "ExportDocument";

        /// <summary> This constant is a Service Name for the Vault Aspect Summary Service</summary>
        public const string VaultAspectSummaryServiceName = "VaultAspectSummary";

        /// <summary> This constant is a Service Name for the Supply Information View Service</summary>
        public const string SupplyInformationViewServiceName = "SupplyInformationView";

        /// <summary> This constant is a Service Name for the Vault Item Delete Notification Handler Service</summary>
        public const string VaultItemDeleteNotificationHandlerServiceName = "VaultItemDeleteNotificationHandler";

        /// <summary> This constant is a Service Name for the Space Ball Listener Service</summary>
        public const string SpaceBallListenerServiceName = "SpaceBallListener";

        /// <summary> This constant is a Service Name for the Space Ball Service</summary>
        public const string SpaceBallServiceName = "SpaceBall";

        /// <summary> This constant is a Service Name for the Bom Parameter Definition Service</summary>
        public const string BomParameterDefinitionServiceName = "BomParameterDefinition";

        /// <summary> This constant is a Service Name for the Bom Parameter Definition Enumerator Service</summary>
        public const string BomParameterDefinitionEnumeratorServiceName = "BomParameterDefinitionEnumerator";

        /// <summary> This constant is a Service Name for the Bom Parameter Definition List Service</summary>
        public const string BomParameterDefinitionListServiceName = "BomParameterDefinitionList";

        /// <summary> This constant is a Service Name for the Bom Parameter Service</summary>
        public const string BomParameterServiceName = "BomParameter";

        /// <summary> This constant is a Service Name for the Bom Parameter Enumerator Service</summary>
        public const string BomParameterEnumeratorServiceName = "BomParameterEnumerator";

        /// <summary> This constant is a Service Name for the Bom Parameter Dictionary Service</summary>
        public const string BomParameterDictionaryServiceName = "BomParameterDictionary";

        /// <summary> This constant is a Service Name for the Bom Group Service</summary>
        public const string BomGroupServiceName = "BomGroup";

        /// <summary> This constant is a Service Name for the Bom Component Service</summary>
        public const string BomComponentServiceName = "BomComponent";

        /// <summary> This constant is a Service Name for the Bom Component Enumerator Service</summary>
        public const string BomComponentEnumeratorServiceName = "BomComponentEnumerator";

        /// <summary> This constant is a Service Name for the Bom Component List Service</summary>
        public const string BomComponentListServiceName = "BomComponentList";

        /// <summary> This constant is a Service Name for the Bom Manager Options Service</summary>
        public const string BomManagerOptionsServiceName = "BomManagerOptions";

        /// <summary> This constant is a Service Name for the Bom Schema Service</summary>
        public const string BomSchemaServiceName = "BomSchema";

        /// <summary> This constant is a Service Name for the Bom Manager Service</summary>
        public const string BomManagerServiceName = "BomManager";

        /// <summary> This constant is a Service Name for the Bom Manager Factory Service</summary>
        public const string BomManagerFactoryServiceName = "BomManagerFactory";

        /// <summary> This constant is a Service Name for the Active Bom Manager Options Service</summary>
        public const string ActiveBomManagerOptionsServiceName = "ActiveBomManagerOptions";

        /// <summary> This constant is a Service Name for the Active Bom Manager Service</summary>
        public const string ActiveBomManagerServiceName = "ActiveBomManager";

        /// <summary> This constant is a Service Name for the Active Bom Favorite Suppliers Option Service</summary>
        public const string ActiveBomFavoriteSuppliersOptionServiceName = "ActiveBomFavoriteSuppliersOption";

        /// <summary> This constant is a Service Name for the MBA SDK Core Object Data Model Service</summary>
        public const string MBASDKCoreObjectDataModelServiceName = "MBA_SDK_CoreObjectDataModel";

        /// <summary> This constant is a Service Name for the MBA SDK Scene Object Data Model Service</summary>
        public const string MBASDKSceneObjectDataModelServiceName = "MBA_SDK_SceneObjectDataModel";

        /// <summary> This constant is a Service Name for the MBA SDK ECO Properties Service</summary>
        public const string MBASDKECOPropertiesServiceName = "MBA_SDK_ECOProperties";

        /// <summary> This constant is a Service Name for the MBA SDK Part Item Data Model Service</summary>
        public const string MBASDKPartItemDataModelServiceName = "MBA_SDK_PartItemDataModel";

        /// <summary> This constant is a Service Name for the MBA SDK Part Data Model Service</summary>
        public const string MBASDKPartDataModelServiceName = "MBA_SDK_PartDataModel";

        /// <summary> This constant is a Service Name for the MBA SDK Document Data Model Service</summary>
        public const string MBASDKDocumentDataModelServiceName = "MBA_SDK_DocumentDataModel";

        /// <summary> This constant is a Service Name for the MBA SDK Scene Controller Service</summary>
        public const string MBASDKSceneControllerServiceName = "MBA_SDK_SceneController";

        /// <summary> This constant is a Service Name for the MBA SDK File Actions Controller Service</summary>
        public const string MBASDKFileActionsControllerServiceName = "MBA_SDK_FileActionsController";

        /// <summary> This constant is a Service Name for the MBA SDK Document Controller Service</summary>
        public const string MBASDKDocumentControllerServiceName = "MBA_SDK_DocumentController";

        /// <summary> This constant is a Service Name for the MBA SDK Server Document Service</summary>
        public const string MBASDKServerDocumentServiceName = "MBA_SDK_ServerDocument";

        /// <summary> This constant is a Service Name for the MBA SDK Server Module Service</summary>
        public const string MBASDKServerModuleServiceName = "MBA_SDK_ServerModule";

        /// <summary> This constant is a Service Name for the MBA SDK View Port Service</summary>
        public const string MBASDKViewPortServiceName = "MBA_SDK_ViewPort";

        /// <summary> This constant is a Service Name for the Bom Parameter List Enumerable Item Service</summary>
        public const string BomParameterListEnumerableItemServiceName = "BomParameterListEnumerableItem";

        /// <summary> This constant is a Service Name for the Bom Parameter List Enumerator Service</summary>
        public const string BomParameterListEnumeratorServiceName = "BomParameterListEnumerator";

        /// <summary> This constant is a Service Name for the Bom Parameter List Service</summary>
        public const string BomParameterListServiceName = "BomParameterList";

        /// <summary> This constant is a Service Name for the Active Bom Catalog Item Service</summary>
        public const string ActiveBomCatalogItemServiceName = "ActiveBomCatalogItem";

        /// <summary> This constant is a Service Name for the Active Bom Catalog Service</summary>
        public const string ActiveBomCatalogServiceName = "ActiveBomCatalog";

        /// <summary> This constant is a Service Name for the TOC Node Service</summary>
        public const string TOCNodeServiceName = "TOCNode";

        /// <summary> This constant is a Service Name for the TOC Generator Service</summary>
        public const string TOCGeneratorServiceName = "TOCGenerator";

        /// <summary> This constant is a Service Name for the MBA2 SDK Core Object Service</summary>
        public const string MBA2SDKCoreObjectServiceName = "MBA2_SDK_CoreObject";

        /// <summary> This constant is a Service Name for the MBA2 SDK Array List Service</summary>
        public const string MBA2SDKArrayListServiceName = "MBA2_SDK_ArrayList";

        /// <summary> This constant is a Service Name for the MBA2 SDK Data Model Service</summary>
        public const string MBA2SDKDataModelServiceName = "MBA2_SDK_DataModel";

        /// <summary> This constant is a Service Name for the MBA2 SDK Part Service</summary>
        public const string MBA2SDKPartServiceName = "MBA2_SDK_Part";

        /// <summary> This constant is a Service Name for the MBA2 SDK Component Service</summary>
        public const string MBA2SDKComponentServiceName = "MBA2_SDK_Component";

        /// <summary> This constant is a Service Name for the MBA2 SDK Face Service</summary>
        public const string MBA2SDKFaceServiceName = "MBA2_SDK_Face";

        /// <summary> This constant is a Service Name for the MBA2 SDK Mating Item Service</summary>
        public const string MBA2SDKMatingItemServiceName = "MBA2_SDK_MatingItem";

        /// <summary> This constant is a Service Name for the MBA2 SDK Mating Pair Service</summary>
        public const string MBA2SDKMatingPairServiceName = "MBA2_SDK_MatingPair";

        /// <summary> This constant is a Service Name for the MBA2 SDK Document Service</summary>
        public const string MBA2SDKDocumentServiceName = "MBA2_SDK_Document";

        /// <summary> This constant is a Service Name for the XLib Object Service</summary>
        public const string XLibObjectServiceName = "XLibObject";

        /// <summary> This constant is a Service Name for the XLib Read Only List Service</summary>
        public const string XLibReadOnlyListServiceName = "XLibReadOnlyList";

        /// <summary> This constant is a Service Name for the XLib Read Only Dictionary By String Service</summary>
        public const string XLibReadOnlyDictionaryByStringServiceName = "XLibReadOnlyDictionaryByString";

        /// <summary> This constant is a Service Name for the XLib LString Service</summary>
        public const string XLibLStringServiceName = "XLibLString";

        /// <summary> This constant is a Service Name for the XLib Entity Reference Service</summary>
        public const string XLibEntityReferenceServiceName = "XLibEntityReference";

        /// <summary> This constant is a Service Name for the XLib Type Metadata Service</summary>
        public const string XLibTypeMetadataServiceName = "XLibTypeMetadata";

        /// <summary> This constant is a Service Name for the XLib Entity Service</summary>
        public const string XLibEntityServiceName = "XLibEntity";

        /// <summary> This constant is a Service Name for the XLib Value Service</summary>
        public const string XLibValueServiceName = "XLibValue";

        /// <summary> This constant is a Service Name for the XLib Enum Value Id Service</summary>
        public const string XLibEnumValueIdServiceName = "XLibEnumValueId";

        /// <summary> This constant is a Service Name for the XLib Enum Value Metadata Service</summary>
        public const string XLibEnumValueMetadataServiceName = "XLibEnumValueMetadata";

        /// <summary> This constant is a Service Name for the XLib Enum Type Metadata Service</summary>
        public const string XLibEnumTypeMetadataServiceName = "XLibEnumTypeMetadata";

        /// <summary> This constant is a Service Name for the XLib Property Id Service</summary>
        public const string XLibPropertyIdServiceName = "XLibPropertyId";

        /// <summary> This constant is a Service Name for the XLib Property Metadata Service</summary>
        public const string XLibPropertyMetadataServiceName = "XLibPropertyMetadata";

        /// <summary> This constant is a Service Name for the XLib Category Service</summary>
        public const string XLibCategoryServiceName = "XLibCategory";

        /// <summary> This constant is a Service Name for the XLib Type Metadata Provider Service</summary>
        public const string XLibTypeMetadataProviderServiceName = "XLibTypeMetadataProvider";

        /// <summary> This constant is a Service Name for the XLib Entity Provider Service</summary>
        public const string XLibEntityProviderServiceName = "XLibEntityProvider";

        /// <summary> This constant is a Service Name for the Automatic Release Item Service</summary>
        public const string AutomaticReleaseItemServiceName = "AutomaticReleaseItem";

        /// <summary> This constant is a Service Name for the Automatic Release Result Service</summary>
        public const string AutomaticReleaseResultServiceName = "AutomaticReleaseResult";

        /// <summary> This constant is a Service Name for the Automatic Release Progress Callback Service</summary>
        public const string AutomaticReleaseProgressCallbackServiceName = "AutomaticReleaseProgressCallback";

        /// <summary> This constant is a Service Name for the Automatic Releaser Service</summary>
        public const string AutomaticReleaserServiceName = "AutomaticReleaser";

        /// <summary> This constant is a Service Name for the Component Search Service</summary>
        public const string ComponentSearchServiceName = "ComponentSearch";

        /// <summary> This constant is a Service Name for the Parameter Properties Service</summary>
        public const string ParameterPropertiesServiceName = "ParameterProperties";

        /// <summary> This constant is a Service Name for the Net Properties Service</summary>
        public const string NetPropertiesServiceName = "NetProperties";

        /// <summary> This constant is a Service Name for the Hyperlink Service</summary>
        public const string HyperlinkServiceName = "Hyperlink";

        /// <summary> This constant is a Service Name for the Located Hyperlink Service</summary>
        public const string LocatedHyperlinkServiceName = "LocatedHyperlink";

        /// <summary> This constant is a Service Name for the Located Hyperlink List Service</summary>
        public const string LocatedHyperlinkListServiceName = "LocatedHyperlinkList";

        /// <summary> This constant is a Service Name for the Generated Page Metafile Canvas Service</summary>
        public const string GeneratedPageMetafileCanvasServiceName = "GeneratedPageMetafileCanvas";

        /// <summary> This constant is a Service Name for the Output Generator Prepare Service</summary>
        public const string OutputGeneratorPrepareServiceName = "OutputGeneratorPrepare";

        /// <summary> This constant is a Service Name for the Output Settings Service</summary>
        public const string OutputSettingsServiceName = "OutputSettings";

        /// <summary> This constant is a Service Name for the Output Generator Utils Service</summary>
        public const string OutputGeneratorUtilsServiceName = "OutputGeneratorUtils";

        /// <summary> This constant is a Service Name for the Bom Part Choice Service</summary>
        public const string BomPartChoiceServiceName = "BomPartChoice";

        /// <summary> This constant is a Service Name for the Bom Part Choice Enumerator Service</summary>
        public const string BomPartChoiceEnumeratorServiceName = "BomPartChoiceEnumerator";

        /// <summary> This constant is a Service Name for the Bom Part Choice List Service</summary>
        public const string BomPartChoiceListServiceName = "BomPartChoiceList";

        /// <summary> This constant is a Service Name for the MBA2 SDK Document View Service</summary>
        public const string MBA2SDKDocumentViewServiceName = "MBA2_SDK_DocumentView";

        /// <summary> This constant is a Service Name for the Drawing Item Service</summary>
        public const string DrawingItemServiceName = "DrawingItem";

        /// <summary> This constant is a Service Name for the Comment Thread Service</summary>
        public const string CommentThreadServiceName = "CommentThread";

        /// <summary> This constant is a Service Name for the Comment Carrier Service</summary>
        public const string CommentCarrierServiceName = "CommentCarrier";

        /// <summary> This constant is a Service Name for the Comment Drawing Item Carrier Service</summary>
        public const string CommentDrawingItemCarrierServiceName = "CommentDrawingItemCarrier";

        /// <summary> This constant is a Service Name for the Polyline Drawing Item Service</summary>
        public const string PolylineDrawingItemServiceName = "PolylineDrawingItem";

        /// <summary> This constant is a Service Name for the User Profile Service</summary>
        public const string UserProfileServiceName = "UserProfile";

        /// <summary> This constant is a Service Name for the Comment Service</summary>
        public const string CommentServiceName = "Comment";

        /// <summary> This constant is a Service Name for the Comment List Service</summary>
        public const string CommentListServiceName = "CommentList";

        /// <summary> This constant is a Service Name for the Comment Thread Graphical Service</summary>
        public const string CommentThreadGraphicalServiceName = "CommentThreadGraphical";

        /// <summary> This constant is a Service Name for the Comment Thread List Service</summary>
        public const string CommentThreadListServiceName = "CommentThreadList";

        /// <summary> This constant is a Service Name for the Comment Carrier Command Executor Service</summary>
        public const string CommentCarrierCommandExecutorServiceName = "CommentCarrierCommandExecutor";

        /// <summary> This constant is a Service Name for the Comment Service Service</summary>
        public const string CommentServiceServiceName = "CommentService";

        /// <summary> This constant is a Service Name for the Comment Server Module Service</summary>
        public const string CommentServerModuleServiceName = "CommentServerModule";

        /// <summary> This constant is a Service Name for the CMP Object Service</summary>
        public const string CMPObjectServiceName = "CMP_Object";

        /// <summary> This constant is a Service Name for the CMP PCB Object Service</summary>
        public const string CMPPCBObjectServiceName = "CMP_PCBObject";

        /// <summary> This constant is a Service Name for the CMP Geometry Service</summary>
        public const string CMPGeometryServiceName = "CMP_Geometry";

        /// <summary> This constant is a Service Name for the CMP Segment Geometry Service</summary>
        public const string CMPSegmentGeometryServiceName = "CMP_SegmentGeometry";

        /// <summary> This constant is a Service Name for the CMP Difference Service</summary>
        public const string CMPDifferenceServiceName = "CMP_Difference";

        /// <summary> This constant is a Service Name for the CMP Property Difference Service</summary>
        public const string CMPPropertyDifferenceServiceName = "CMP_PropertyDifference";

        /// <summary> This constant is a Service Name for the CMP Rect Geometry Service</summary>
        public const string CMPRectGeometryServiceName = "CMP_RectGeometry";

        /// <summary> This constant is a Service Name for the CMP Primitive Service</summary>
        public const string CMPPrimitiveServiceName = "CMP_Primitive";

        /// <summary> This constant is a Service Name for the CMP Group Service</summary>
        public const string CMPGroupServiceName = "CMP_Group";

        /// <summary> This constant is a Service Name for the CMP Stack Primitive Service</summary>
        public const string CMPStackPrimitiveServiceName = "CMP_StackPrimitive";

        /// <summary> This constant is a Service Name for the CMP Layer Service</summary>
        public const string CMPLayerServiceName = "CMP_Layer";

        /// <summary> This constant is a Service Name for the CMP Physical Layer Service</summary>
        public const string CMPPhysicalLayerServiceName = "CMP_PhysicalLayer";

        /// <summary> This constant is a Service Name for the CMP Dielectric Layer Service</summary>
        public const string CMPDielectricLayerServiceName = "CMP_DielectricLayer";

        /// <summary> This constant is a Service Name for the CMP Inner Dielectric Layer Service</summary>
        public const string CMPInnerDielectricLayerServiceName = "CMP_InnerDielectricLayer";

        /// <summary> This constant is a Service Name for the CMP Cover Layer Service</summary>
        public const string CMPCoverLayerServiceName = "CMP_CoverLayer";

        /// <summary> This constant is a Service Name for the CMP Document Service</summary>
        public const string CMPDocumentServiceName = "CMP_Document";

        /// <summary> This constant is a Service Name for the CMP Comparer Base Service</summary>
        public const string CMPComparerBaseServiceName = "CMP_ComparerBase";

        /// <summary> This constant is a Service Name for the CMP Document Comparer Service</summary>
        public const string CMPDocumentComparerServiceName = "CMP_DocumentComparer";

        /// <summary> This constant is a Service Name for the CMP Net Service</summary>
        public const string CMPNetServiceName = "CMP_Net";

        /// <summary> This constant is a Service Name for the CMP Sub Stack Service</summary>
        public const string CMPSubStackServiceName = "CMP_SubStack";

        /// <summary> This constant is a Service Name for the CMP Arc Geometry Service</summary>
        public const string CMPArcGeometryServiceName = "CMP_ArcGeometry";

        /// <summary> This constant is a Service Name for the CMP Property Value Service</summary>
        public const string CMPPropertyValueServiceName = "CMP_PropertyValue";

        /// <summary> This constant is a Service Name for the CMP Object Difference Service</summary>
        public const string CMPObjectDifferenceServiceName = "CMP_ObjectDifference";

        /// <summary> This constant is a Service Name for the CMP Object Difference List Service</summary>
        public const string CMPObjectDifferenceListServiceName = "CMP_ObjectDifferenceList";

        /// <summary> This constant is a Service Name for the CMP Need Expand Object Diff Callback Service</summary>
        public const string CMPNeedExpandObjectDiffCallbackServiceName = "CMP_NeedExpandObjectDiffCallback";

        /// <summary> This constant is a Service Name for the CMP Collection Property Difference Service</summary>
        public const string CMPCollectionPropertyDifferenceServiceName = "CMP_CollectionPropertyDifference";

        /// <summary> This constant is a Service Name for the CMP Conflicting Change Service</summary>
        public const string CMPConflictingChangeServiceName = "CMP_ConflictingChange";

        /// <summary> This constant is a Service Name for the CMP Object List Service</summary>
        public const string CMPObjectListServiceName = "CMP_ObjectList";

        /// <summary> This constant is a Service Name for the CMP Parameter List Service</summary>
        public const string CMPParameterListServiceName = "CMP_ParameterList";

        /// <summary> This constant is a Service Name for the CMP Point List Service</summary>
        public const string CMPPointListServiceName = "CMP_PointList";

        /// <summary> This constant is a Service Name for the CMP Segment Geometry List Service</summary>
        public const string CMPSegmentGeometryListServiceName = "CMP_SegmentGeometryList";

        /// <summary> This constant is a Service Name for the CMP Primitive List Service</summary>
        public const string CMPPrimitiveListServiceName = "CMP_PrimitiveList";

        /// <summary> This constant is a Service Name for the CMP Net List Service</summary>
        public const string CMPNetListServiceName = "CMP_NetList";

        /// <summary> This constant is a Service Name for the CMP Interface List Service</summary>
        public const string CMPInterfaceListServiceName = "CMP_InterfaceList";

        /// <summary> This constant is a Service Name for the CMP Collection Property Difference List Service</summary>
        public const string CMPCollectionPropertyDifferenceListServiceName = "CMP_CollectionPropertyDifferenceList";

        /// <summary> This constant is a Service Name for the CMP String List Service</summary>
        public const string CMPStringListServiceName = "CMP_StringList";

        /// <summary> This constant is a Service Name for the CMP Conflicting Change List Service</summary>
        public const string CMPConflictingChangeListServiceName = "CMP_ConflictingChangeList";

        /// <summary> This constant is a Service Name for the CMP Simple Property Difference Service</summary>
        public const string CMPSimplePropertyDifferenceServiceName = "CMP_SimplePropertyDifference";

        /// <summary> This constant is a Service Name for the CMP Object Property Difference Service</summary>
        public const string CMPObjectPropertyDifferenceServiceName = "CMP_ObjectPropertyDifference";

        /// <summary> This constant is a Service Name for the CMP Document Changes Service</summary>
        public const string CMPDocumentChangesServiceName = "CMP_DocumentChanges";

        /// <summary> This constant is a Service Name for the CMP Project Changes Service</summary>
        public const string CMPProjectChangesServiceName = "CMP_ProjectChanges";

        /// <summary> This constant is a Service Name for the CMP Circle Geometry Service</summary>
        public const string CMPCircleGeometryServiceName = "CMP_CircleGeometry";

        /// <summary> This constant is a Service Name for the CMP Rounded Rect Geometry Service</summary>
        public const string CMPRoundedRectGeometryServiceName = "CMP_RoundedRectGeometry";

        /// <summary> This constant is a Service Name for the CMP Contour Geometry Service</summary>
        public const string CMPContourGeometryServiceName = "CMP_ContourGeometry";

        /// <summary> This constant is a Service Name for the CMP Curved Contour Geometry Service</summary>
        public const string CMPCurvedContourGeometryServiceName = "CMP_CurvedContourGeometry";

        /// <summary> This constant is a Service Name for the CMP Polygon Geometry Service</summary>
        public const string CMPPolygonGeometryServiceName = "CMP_PolygonGeometry";

        /// <summary> This constant is a Service Name for the CMP Curved Polygon Geometry Service</summary>
        public const string CMPCurvedPolygonGeometryServiceName = "CMP_CurvedPolygonGeometry";

        /// <summary> This constant is a Service Name for the CMP Stack Geometry Service</summary>
        public const string CMPStackGeometryServiceName = "CMP_StackGeometry";

        /// <summary> This constant is a Service Name for the CMP Track Service</summary>
        public const string CMPTrackServiceName = "CMP_Track";

        /// <summary> This constant is a Service Name for the CMP Arc Service</summary>
        public const string CMPArcServiceName = "CMP_Arc";

        /// <summary> This constant is a Service Name for the CMP Fill Service</summary>
        public const string CMPFillServiceName = "CMP_Fill";

        /// <summary> This constant is a Service Name for the CMP Region Service</summary>
        public const string CMPRegionServiceName = "CMP_Region";

        /// <summary> This constant is a Service Name for the CMP Polygon Pour Service</summary>
        public const string CMPPolygonPourServiceName = "CMP_PolygonPour";

        /// <summary> This constant is a Service Name for the CMP Via Service</summary>
        public const string CMPViaServiceName = "CMP_Via";

        /// <summary> This constant is a Service Name for the CMP Pad Service</summary>
        public const string CMPPadServiceName = "CMP_Pad";

        /// <summary> This constant is a Service Name for the CMP Text Service</summary>
        public const string CMPTextServiceName = "CMP_Text";

        /// <summary> This constant is a Service Name for the CMP Component Service</summary>
        public const string CMPComponentServiceName = "CMP_Component";

        /// <summary> This constant is a Service Name for the CMP Mechanical Layer Service</summary>
        public const string CMPMechanicalLayerServiceName = "CMP_MechanicalLayer";

        /// <summary> This constant is a Service Name for the CMP Conductive Layer Service</summary>
        public const string CMPConductiveLayerServiceName = "CMP_ConductiveLayer";

        /// <summary> This constant is a Service Name for the CMP Core Layer Service</summary>
        public const string CMPCoreLayerServiceName = "CMP_CoreLayer";

        /// <summary> This constant is a Service Name for the CMP Prepreg Layer Service</summary>
        public const string CMPPrepregLayerServiceName = "CMP_PrepregLayer";

        /// <summary> This constant is a Service Name for the CMP Silk Screen Layer Service</summary>
        public const string CMPSilkScreenLayerServiceName = "CMP_SilkScreenLayer";

        /// <summary> This constant is a Service Name for the CMP Solder Mask Layer Service</summary>
        public const string CMPSolderMaskLayerServiceName = "CMP_SolderMaskLayer";

        /// <summary> This constant is a Service Name for the CMP Paste Mask Layer Service</summary>
        public const string CMPPasteMaskLayerServiceName = "CMP_PasteMaskLayer";

        /// <summary> This constant is a Service Name for the CMP Air Layer Service</summary>
        public const string CMPAirLayerServiceName = "CMP_AirLayer";

        /// <summary> This constant is a Service Name for the CMP Layer Stack Service</summary>
        public const string CMPLayerStackServiceName = "CMP_LayerStack";

        /// <summary> This constant is a Service Name for the CMP Board Service</summary>
        public const string CMPBoardServiceName = "CMP_Board";

        /// <summary> This constant is a Service Name for the CMP PCB Document Service</summary>
        public const string CMPPCBDocumentServiceName = "CMP_PCBDocument";

        /// <summary> This constant is a Service Name for the CMP PCB Comparer Service</summary>
        public const string CMPPCBComparerServiceName = "CMP_PCBComparer";

        /// <summary> This constant is a Service Name for the CMP Object Model Comparer Service</summary>
        public const string CMPObjectModelComparerServiceName = "CMP_ObjectModelComparer";

        /// <summary> This constant is a Service Name for the CMP Changes Applier Callback Service</summary>
        public const string CMPChangesApplierCallbackServiceName = "CMP_ChangesApplierCallback";

        /// <summary> This constant is a Service Name for the CMP PCB Changes Applier Service</summary>
        public const string CMPPCBChangesApplierServiceName = "CMP_PCBChangesApplier";

        /// <summary> This constant is a Service Name for the CMP PCB Object Model Importer Service</summary>
        public const string CMPPCBObjectModelImporterServiceName = "CMP_PCBObjectModelImporter";

        /// <summary> This constant is a Service Name for the CMP Changes Serializer Service</summary>
        public const string CMPChangesSerializerServiceName = "CMP_ChangesSerializer";

        /// <summary> This constant is a Service Name for the CMP PCB Objects Serializer Service</summary>
        public const string CMPPCBObjectsSerializerServiceName = "CMP_PCBObjectsSerializer";

        /// <summary> This constant is a Service Name for the CMP PCB Geometry Converter Service</summary>
        public const string CMPPCBGeometryConverterServiceName = "CMP_PCBGeometryConverter";

        /// <summary> This constant is a Service Name for the CMP PCB Changes Grouper Service</summary>
        public const string CMPPCBChangesGrouperServiceName = "CMP_PCBChangesGrouper";

        /// <summary> This constant is a Service Name for the CMP PCB Object Finder Service</summary>
        public const string CMPPCBObjectFinderServiceName = "CMP_PCBObjectFinder";

        /// <summary> This constant is a Service Name for the CMP PCB Three Way Comparer Service</summary>
        public const string CMPPCBThreeWayComparerServiceName = "CMP_PCBThreeWayComparer";

        /// <summary> This constant is a Service Name for the CMP Comparison Server Service</summary>
        public const string CMPComparisonServerServiceName = "CMP_ComparisonServer";

        /// <summary> This constant is a Service Name for the MBA Core Object Data Model Service</summary>
        public const string MBACoreObjectDataModelServiceName = "MBA_CoreObjectDataModel";

        /// <summary> This constant is a Service Name for the MBA Scene Object Data Model Service</summary>
        public const string MBASceneObjectDataModelServiceName = "MBA_SceneObjectDataModel";

        /// <summary> This constant is a Service Name for the MBA Document Data Model Service</summary>
        public const string MBADocumentDataModelServiceName = "MBA_DocumentDataModel";

        /// <summary> This constant is a Service Name for the MBA Parameter Service</summary>
        public const string MBAParameterServiceName = "MBA_Parameter";

        /// <summary> This constant is a Service Name for the MBA Parameter List Service</summary>
        public const string MBAParameterListServiceName = "MBA_ParameterList";

        /// <summary> This constant is a Service Name for the MBA Iterator Service</summary>
        public const string MBAIteratorServiceName = "MBA_Iterator";

        /// <summary> This constant is a Service Name for the MBA Array List Service</summary>
        public const string MBAArrayListServiceName = "MBA_ArrayList";

        /// <summary> This constant is a Service Name for the MBA Part Data Model Service</summary>
        public const string MBAPartDataModelServiceName = "MBA_PartDataModel";

        /// <summary> This constant is a Service Name for the MBA Scene Object Iterator Service</summary>
        public const string MBASceneObjectIteratorServiceName = "MBA_SceneObjectIterator";

        /// <summary> This constant is a Service Name for the MBA Data Model Factory Service</summary>
        public const string MBADataModelFactoryServiceName = "MBA_DataModelFactory";

        /// <summary> This constant is a Service Name for the MBA Document Controller Service</summary>
        public const string MBADocumentControllerServiceName = "MBA_DocumentController";

        /// <summary> This constant is a Service Name for the MBA Server Document Service</summary>
        public const string MBAServerDocumentServiceName = "MBA_ServerDocument";

        /// <summary> This constant is a Service Name for the MBA Server Module Service</summary>
        public const string MBAServerModuleServiceName = "MBA_ServerModule";

        /// <summary> This constant is a Service Name for the Draftsman Document Item Service</summary>
        public const string DraftsmanDocumentItemServiceName = "Draftsman_DocumentItem";

        /// <summary> This constant is a Service Name for the Draftsman Document View Service</summary>
        public const string DraftsmanDocumentViewServiceName = "Draftsman_DocumentView";

        /// <summary> This constant is a Service Name for the Draftsman Document Page Service</summary>
        public const string DraftsmanDocumentPageServiceName = "Draftsman_DocumentPage";

        /// <summary> This constant is a Service Name for the Draftsman Document Data Service</summary>
        public const string DraftsmanDocumentDataServiceName = "Draftsman_DocumentData";

        /// <summary> This constant is a Service Name for the Draftsman Server Interface Service</summary>
        public const string DraftsmanServerInterfaceServiceName = "Draftsman_ServerInterface";

        /// <summary> This constant is a Service Name for the Draftsman Assembly View Service</summary>
        public const string DraftsmanAssemblyViewServiceName = "Draftsman_AssemblyView";

        /// <summary> This constant is a Service Name for the Draftsman Bill Of Materials Table Service</summary>
        public const string DraftsmanBillOfMaterialsTableServiceName = "Draftsman_BillOfMaterialsTable";

        /// <summary> This constant is a Service Name for the Draftsman Component View Service</summary>
        public const string DraftsmanComponentViewServiceName = "Draftsman_ComponentView";

        /// <summary> This constant is a Service Name for the Draftsman Counter Hole View Service</summary>
        public const string DraftsmanCounterHoleViewServiceName = "Draftsman_CounterHoleView";

        /// <summary> This constant is a Service Name for the Draftsman Board Detail View Service</summary>
        public const string DraftsmanBoardDetailViewServiceName = "Draftsman_BoardDetailView";

        /// <summary> This constant is a Service Name for the Draftsman Drill Table Service</summary>
        public const string DraftsmanDrillTableServiceName = "Draftsman_DrillTable";

        /// <summary> This constant is a Service Name for the Draftsman Drill View Service</summary>
        public const string DraftsmanDrillViewServiceName = "Draftsman_DrillView";

        /// <summary> This constant is a Service Name for the Draftsman Fabrication View Service</summary>
        public const string DraftsmanFabricationViewServiceName = "Draftsman_FabricationView";

        /// <summary> This constant is a Service Name for the Draftsman Layer Stack Legend Service</summary>
        public const string DraftsmanLayerStackLegendServiceName = "Draftsman_LayerStackLegend";

        /// <summary> This constant is a Service Name for the Draftsman Realistic View Service</summary>
        public const string DraftsmanRealisticViewServiceName = "Draftsman_RealisticView";

        /// <summary> This constant is a Service Name for the Draftsman Region View Service</summary>
        public const string DraftsmanRegionViewServiceName = "Draftsman_RegionView";

        /// <summary> This constant is a Service Name for the Draftsman Section View Service</summary>
        public const string DraftsmanSectionViewServiceName = "Draftsman_SectionView";

        /// <summary> This constant is a Service Name for the Draftsman Table Item Service</summary>
        public const string DraftsmanTableItemServiceName = "Draftsman_TableItem";

        /// <summary> This constant is a Service Name for the Draftsman Isometric View Service</summary>
        public const string DraftsmanIsometricViewServiceName = "Draftsman_IsometricView";

        /// <summary> This constant is a Service Name for the Draftsman Callout Item Service</summary>
        public const string DraftsmanCalloutItemServiceName = "Draftsman_CalloutItem";

        /// <summary> This constant is a Service Name for the Draftsman Comments Thread Item Service</summary>
        public const string DraftsmanCommentsThreadItemServiceName = "Draftsman_CommentsThreadItem";

        /// <summary> This constant is a Service Name for the Draftsman Arc Item Service</summary>
        public const string DraftsmanArcItemServiceName = "Draftsman_ArcItem";

        /// <summary> This constant is a Service Name for the Draftsman Circle Item Service</summary>
        public const string DraftsmanCircleItemServiceName = "Draftsman_CircleItem";

        /// <summary> This constant is a Service Name for the Draftsman Line Item Service</summary>
        public const string DraftsmanLineItemServiceName = "Draftsman_LineItem";

        /// <summary> This constant is a Service Name for the Draftsman Picture Item Service</summary>
        public const string DraftsmanPictureItemServiceName = "Draftsman_PictureItem";

        /// <summary> This constant is a Service Name for the Draftsman Rectangle Item Service</summary>
        public const string DraftsmanRectangleItemServiceName = "Draftsman_RectangleItem";

        /// <summary> This constant is a Service Name for the Draftsman Region Item Service</summary>
        public const string DraftsmanRegionItemServiceName = "Draftsman_RegionItem";

        /// <summary> This constant is a Service Name for the Draftsman Text Item Service</summary>
        public const string DraftsmanTextItemServiceName = "Draftsman_TextItem";

        /// <summary> This constant is a Service Name for the Draftsman Note Item Service</summary>
        public const string DraftsmanNoteItemServiceName = "Draftsman_NoteItem";

        /// <summary> This constant is a Service Name for the Draftsman Center Mark Item Service</summary>
        public const string DraftsmanCenterMarkItemServiceName = "Draftsman_CenterMarkItem";

        /// <summary> This constant is a Service Name for the Draftsman Datum Feature Item Service</summary>
        public const string DraftsmanDatumFeatureItemServiceName = "Draftsman_DatumFeatureItem";

        /// <summary> This constant is a Service Name for the Draftsman Feature Control Frame Item Service</summary>
        public const string DraftsmanFeatureControlFrameItemServiceName = "Draftsman_FeatureControlFrameItem";

        /// <summary> This constant is a Service Name for the Draftsman Surface Finish Item Service</summary>
        public const string DraftsmanSurfaceFinishItemServiceName = "Draftsman_SurfaceFinishItem";

        /// <summary> This constant is a Service Name for the Draftsman Connection Table Service</summary>
        public const string DraftsmanConnectionTableServiceName = "Draftsman_ConnectionTable";

        /// <summary> This constant is a Service Name for the Draftsman Layout Drawing View Service</summary>
        public const string DraftsmanLayoutDrawingViewServiceName = "Draftsman_LayoutDrawingView";

        /// <summary> This constant is a Service Name for the Draftsman Wiring Diagram View Service</summary>
        public const string DraftsmanWiringDiagramViewServiceName = "Draftsman_WiringDiagramView";

        /// <summary> This constant is a Service Name for the User Profile List Service</summary>
        public const string UserProfileListServiceName = "UserProfileList";

        /// <summary> This constant is a Service Name for the Notification Call Back Dot Net Service</summary>
        public const string NotificationCallBackDotNetServiceName = "NotificationCallBackDotNet";

        /// <summary> This constant is a Service Name for the Output Values Service</summary>
        public const string OutputValuesServiceName = "OutputValues";

        /// <summary> This constant is a Service Name for the Generated Page2 Service</summary>
        public const string GeneratedPage2ServiceName = "GeneratedPage2";

        /// <summary> This constant is a Service Name for the Output Generator2 Service</summary>
        public const string OutputGenerator2ServiceName = "OutputGenerator2";
    }
}
