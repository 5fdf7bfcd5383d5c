/*
 * Holds 126 string constants, one per service name, so other code can refer to a name through a
 * symbol instead of repeating the literal text. The class has no fields, state or methods; every
 * member is a compile-time constant, so no initialization or call order applies. No two values are
 * equal, so each constant names one distinct string, and only three of them contain an underscore.
 */
namespace EDP
{
  /// <summary>
  /// A static class cannot be instantiated, and const members are implicitly static. Code that uses
  /// a const takes its value when that code is built, so changing a value here reaches other
  /// assemblies only after they are rebuilt.
  /// </summary>
  public static class ServiceNames
  {
    /// <summary>
    /// Each value is the constant's name with the ServiceName suffix removed, except the three
    /// names that add an underscore after their WSM or DM prefix. Example:
    /// ProjectVariantServiceName minus its suffix gives "ProjectVariant", which is its value.
    /// </summary>
    public const System.String DMObjectServiceName = "DMObject";
    /// <summary>
    /// "Project" is the start of "ProjectVariant" and "ProjectProperties" and the end of several
    /// others, so a match by prefix, suffix or substring instead of whole-string equality would
    /// pick up more than one name.
    /// </summary>
    public const System.String ProjectServiceName = "Project";
    public const System.String AbstractVHDLProjectServiceName = "AbstractVHDLProject";
    public const System.String PartServiceName = "Part";
    public const System.String BaseConfigurationServiceName = "BaseConfiguration";
    public const System.String ObjectClassServiceName = "ObjectClass";
    public const System.String NetItemServiceName = "NetItem";
    /// <summary>
    /// "SignalNode" begins with "Signal", which is declared separately below along with
    /// "SignalLink", "SignalManager" and "SignalHarnessProject".
    /// </summary>
    public const System.String SignalNodeServiceName = "SignalNode";
    public const System.String ConfigurationServiceName = "Configuration";
    /// <summary>
    /// "ReleaseManager" ends both this value and "VaultConfigurationReleaseManager", so an EndsWith
    /// test on "ReleaseManager" matches all three.
    /// </summary>
    public const System.String ConfigurationReleaseManagerServiceName = "ConfigurationReleaseManager";
    /// <summary>
    /// Spelled with a lowercase b, unlike "DataBaseLibCommands" further down; an ordinal comparison
    /// treats these spellings as different text.
    /// </summary>
    public const System.String DatabaseLibDocumentServiceName = "DatabaseLibDocument";
    public const System.String VaultConfigurationServiceName = "VaultConfiguration";
    public const System.String ParameterServiceName = "Parameter";
    public const System.String DocumentServiceName = "Document";
    public const System.String ProjectVariantServiceName = "ProjectVariant";
    public const System.String CrossSheetServiceName = "CrossSheet";
    public const System.String LineServiceName = "Line";
    public const System.String NetServiceName = "Net";
    public const System.String SheetSymbolServiceName = "SheetSymbol";
    public const System.String ComponentImplementationServiceName = "ComponentImplementation";
    public const System.String ComponentServiceName = "Component";
    public const System.String ComponentVariationServiceName = "ComponentVariation";
    public const System.String ParameterVariationServiceName = "ParameterVariation";
    public const System.String SearchPathServiceName = "SearchPath";
    public const System.String DeviceSheetFolderServiceName = "DeviceSheetFolder";
    public const System.String ConstraintServiceName = "Constraint";
    public const System.String ConstraintGroupServiceName = "ConstraintGroup";
    public const System.String PredefinedOutputServiceName = "PredefinedOutput";
    public const System.String OutputerServiceName = "Outputer";
    public const System.String ComponentMappingsServiceName = "ComponentMappings";
    public const System.String ViolationServiceName = "Violation";
    public const System.String NavigationHistoryServiceName = "NavigationHistory";
    public const System.String ToDoManagerServiceName = "ToDoManager";
    public const System.String DocumentStructureServiceName = "DocumentStructure";
    public const System.String BusServiceName = "Bus";
    public const System.String TextFrameServiceName = "TextFrame";
    public const System.String RuleServiceName = "Rule";
    public const System.String ChannelClassServiceName = "ChannelClass";
    public const System.String ComponentClassServiceName = "ComponentClass";
    public const System.String NetClassServiceName = "NetClass";
    public const System.String DifferentialPairServiceName = "DifferentialPair";
    public const System.String RoomServiceName = "Room";
    public const System.String VHDLEntityServiceName = "VHDLEntity";
    public const System.String SubNetServiceName = "SubNet";
    public const System.String SignalLinkServiceName = "SignalLink";
    public const System.String SignalServiceName = "Signal";
    public const System.String EntityPortServiceName = "EntityPort";
    public const System.String InstancePortServiceName = "InstancePort";
    public const System.String InstanceServiceName = "Instance";
    public const System.String SignalManagerServiceName = "SignalManager";
    public const System.String BlanketServiceName = "Blanket";
    public const System.String ChangeManagerServiceName = "ChangeManager";
    public const System.String VariantOptionServiceName = "VariantOption";
    public const System.String WorkspacePreferencesServiceName = "WorkspacePreferences";
    public const System.String HarnessDefinitionServiceName = "HarnessDefinition";
    public const System.String HarnessDefinitionListServiceName = "HarnessDefinitionList";
    public const System.String ReleaseViewDocumentServiceName = "ReleaseViewDocument";
    public const System.String OutputMediumServiceName = "OutputMedium";
    /// <summary>
    /// Breaks the naming pattern: the constant name has no underscore, but the value
    /// "WSM_OutputJobDocument" does.
    /// </summary>
    public const System.String WSMOutputJobDocumentServiceName = "WSM_OutputJobDocument";
    public const System.String ReleaseManagerServiceName = "ReleaseManager";
    public const System.String VaultConfigurationReleaseManagerServiceName = "VaultConfigurationReleaseManager";
    public const System.String WorkspaceServiceName = "Workspace";
    public const System.String FPGAProjectServiceName = "FPGAProject";
    public const System.String SymbolGeneratorServiceName = "SymbolGenerator";
    public const System.String CoreProjectServiceName = "CoreProject";
    public const System.String BoardProjectServiceName = "BoardProject";
    public const System.String EmbeddedProjectServiceName = "EmbeddedProject";
    public const System.String IntegratedLibraryProjectServiceName = "IntegratedLibraryProject";
    public const System.String PCBConfigurationServiceName = "PCBConfiguration";
    public const System.String OutputJobServiceName = "OutputJob";
    public const System.String WrapperServiceName = "Wrapper";
    public const System.String ProjectPropertiesServiceName = "ProjectProperties";
    public const System.String FreeDocumentsProjectServiceName = "FreeDocumentsProject";
    public const System.String SignalHarnessProjectServiceName = "SignalHarnessProject";
    /// <summary>
    /// Uppercase B here, lowercase in "DatabaseLibDocument" and "SVNDatabaseLibDocument"; the names
    /// must be copied exactly as written.
    /// </summary>
    public const System.String DataBaseLibCommandsServiceName = "DataBaseLibCommands";
    public const System.String SVNDatabaseLibDocumentServiceName = "SVNDatabaseLibDocument";
    public const System.String ReleasesDocumentServiceName = "ReleasesDocument";
    public const System.String RevisionSchemeDocumentServiceName = "RevisionSchemeDocument";
    public const System.String PartPropertiesServiceName = "PartProperties";
    public const System.String EmbeddedConfigurationServiceName = "EmbeddedConfiguration";
    public const System.String ExternalParameterServiceName = "ExternalParameter";
    public const System.String ObjectClassClusterServiceName = "ObjectClassCluster";
    public const System.String ECOServiceName = "ECO";
    public const System.String InstalledConstraintFilesServiceName = "InstalledConstraintFiles";
    public const System.String CustomClipboardFormatServiceName = "CustomClipboardFormat";
    public const System.String PublisherServiceName = "Publisher";
    public const System.String WebDAVPublisherServiceName = "WebDAVPublisher";
    public const System.String HighlightedDocumentServiceName = "HighlightedDocument";
    /// <summary>
    /// "GeneratedPage" begins the next two values and "GeneratedPageMetafile2", so only
    /// whole-string equality tells the four apart.
    /// </summary>
    public const System.String GeneratedPageServiceName = "GeneratedPage";
    public const System.String GeneratedPageMetafileServiceName = "GeneratedPageMetafile";
    public const System.String GeneratedPageGdiPlusMetafileServiceName = "GeneratedPageGdiPlusMetafile";
    public const System.String OutputGeneratorServiceName = "OutputGenerator";
    public const System.String ItemParameterServiceName = "ItemParameter";
    public const System.String SourceRelationshipServiceName = "SourceRelationship";
    public const System.String DItemModelServiceName = "DItemModel";
    public const System.String DeviceSheetServiceName = "DeviceSheet";
    public const System.String DItemRevisionServiceName = "DItemRevision";
    public const System.String MelnotroLibraryServiceName = "MelnotroLibrary";
    public const System.String MelnotroLibraryManagerServiceName = "MelnotroLibraryManager";
    public const System.String ParallelPortServiceName = "ParallelPort";
    public const System.String ParallelPortManagerServiceName = "ParallelPortManager";
    /// <summary>
    /// Eleven consecutive constants, from here through WavePrinterOptions, share the "Wave" prefix;
    /// "WaveSignal" begins "WaveSignalGroup" and "WaveRow" begins "WaveRowGroup".
    /// </summary>
    public const System.String WaveValueServiceName = "WaveValue";
    public const System.String WaveTransitionServiceName = "WaveTransition";
    public const System.String WaveSignalServiceName = "WaveSignal";
    public const System.String WaveSignalGroupServiceName = "WaveSignalGroup";
    public const System.String WaveTypeServiceName = "WaveType";
    public const System.String WaveRowServiceName = "WaveRow";
    public const System.String WaveRowGroupServiceName = "WaveRowGroup";
    public const System.String WaveSimDocumentServiceName = "WaveSimDocument";
    public const System.String WaveDocumentPrintServiceName = "WaveDocumentPrint";
    public const System.String WavePreferencesServiceName = "WavePreferences";
    public const System.String WavePrinterOptionsServiceName = "WavePrinterOptions";
    /// <summary>
    /// "GeneratedPageMetafile2" extends "GeneratedPageMetafile", so a prefix match on the shorter
    /// value also accepts this one.
    /// </summary>
    public const System.String GeneratedPageMetafile2ServiceName = "GeneratedPageMetafile2";
    public const System.String UpdateParameterOptionsServiceName = "UpdateParameterOptions";
    public const System.String ImportDocumentServiceName = "ImportDocument";
    public const System.String LibraryInterfaceServiceName = "LibraryInterface";
    public const System.String TextPrintServiceName = "TextPrint";
    public const System.String LogicalDocumentServiceName = "LogicalDocument";
    public const System.String TextCommandsServiceName = "TextCommands";
    public const System.String UnifiedDataModelServiceName = "UnifiedDataModel";
    public const System.String ComponentLibraryLinkServiceName = "ComponentLibraryLink";
    /// <summary>
    /// Uses "DM_" with an underscore, while "DMObject" has none; the two prefixes are not the same
    /// text.
    /// </summary>
    public const System.String DMFSMStateServiceName = "DM_FSMState";
    public const System.String DMFSMTransitionServiceName = "DM_FSMTransition";
    public const System.String ConfigMouseActionServiceName = "ConfigMouseAction";
    public const System.String MouseConfigurationOptionsServiceName = "MouseConfigurationOptions";
    /// <summary>
    /// Last of the 126 constants; a new name needs a value distinct from every existing one.
    /// </summary>
    public const System.String ModelEditorDocumentServiceName = "ModelEditorDocument";
  }
}
