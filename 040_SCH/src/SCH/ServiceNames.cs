/*
 * Holds more than five hundred service names as compile-time string constants, so other code can
 * name a service through an identifier instead of repeating its literal. Nothing here runs at run
 * time. There are no methods, no mutable fields and no shared state, so reading a constant needs
 * no setup and no call order. C# copies a const value into each caller when that caller is
 * compiled, so an edited literal reaches only the assemblies rebuilt afterwards. Identifiers map
 * to their values by several different rules, so always read a value from its literal and never
 * rebuild it from the identifier.
 */
namespace SCH;

/// <summary>
/// The class is static, so it cannot be instantiated or inherited, and its members are reached as
/// ServiceNames.Name. Const fields are implicitly static and fixed at compile time. That lets each
/// one appear where C# demands a constant expression: a switch case label, an attribute argument or
/// a default parameter value. A static readonly field could not be used in those places.
/// </summary>
public static class ServiceNames
{
    /// <summary>
    /// This is the plainest mapping. Removing the ServiceName suffix from
    /// InterruptManagerServiceName leaves InterruptManager, which is exactly the literal. Many
    /// constants follow this rule, but the Sch_, OpenBus_, SCH_ and FSM_ entries further down do
    /// not.
    /// </summary>
    public const string InterruptManagerServiceName = "InterruptManager";

    /// <summary>
    /// nameof on a constant yields the identifier, not the value.
    /// nameof(ServiceNames.EmbeddedMemoryServiceName) gives "EmbeddedMemoryServiceName", while the
    /// constant itself gives "EmbeddedMemory". Passing one where the other is expected compiles
    /// without error.
    /// </summary>
    public const string EmbeddedMemoryServiceName = "EmbeddedMemory";

    /// <summary>
    /// This value differs from EmbeddedMemory only in its ending. Ordinal comparison, the default
    /// for string ==, treats them as unrelated strings. Choosing the wrong neighbour compiles and
    /// silently yields a different name.
    /// </summary>
    public const string EmbeddedMemoriesServiceName = "EmbeddedMemories";

    /// <summary>
    /// EmbeddedMemory is a prefix of this literal and of EmbeddedMemories. A
    /// StartsWith("EmbeddedMemory") test matches all three values, and only full equality tells
    /// them apart.
    /// </summary>
    public const string EmbeddedMemoryManagerServiceName = "EmbeddedMemoryManager";

    /// <summary>
    /// The ToolchainManager constants share a prefix but are independent literals. Editing one
    /// leaves the others as they are, and nothing in this class keeps their spellings in step.
    /// </summary>
    public const string ToolchainManagerGenericOptionDlgServiceName = "ToolchainManagerGenericOptionDlg";

    public const string ToolchainManagerConfigurationListenerServiceName = "ToolchainManagerConfigurationListener";

    public const string ToolchainManagerOptionDlgServiceName = "ToolchainManagerOptionDlg";

    /// <summary>
    /// StageCreatedListener and StageStateListener end alike. An EndsWith("Listener") test also
    /// matches the ComponentPinSelectionListener, SupplierLinksListener and
    /// ModelEditorSelectionListener values declared further on.
    /// </summary>
    public const string StageCreatedListenerServiceName = "StageCreatedListener";

    public const string StageStateListenerServiceName = "StageStateListener";

    /// <summary>
    /// The bare ToolchainManager value is declared after the longer names that begin with it.
    /// Declaration order has no effect on any value here, and moving a line changes nothing a
    /// caller sees.
    /// </summary>
    public const string ToolchainManagerServiceName = "ToolchainManager";

    /// <summary>
    /// EmbeddedStack is a prefix of EmbeddedStackSync, declared just above. As with the
    /// EmbeddedMemory trio, only an exact comparison keeps the two apart.
    /// </summary>
    public const string EmbeddedStackSyncServiceName = "EmbeddedStackSync";

    public const string EmbeddedStackServiceName = "EmbeddedStack";

    public const string MemoryDownloaderServiceName = "MemoryDownloader";

    public const string EmbeddedModuleServiceName = "EmbeddedModule";

    /// <summary>
    /// From here the value carries an underscore that the identifier leaves out.
    /// SchBasicContainerServiceName minus its suffix gives SchBasicContainer, but the literal is
    /// Sch_BasicContainer. Code that derives a name by stripping the suffix would produce a string
    /// one character short.
    /// </summary>
    public const string SchBasicContainerServiceName = "Sch_BasicContainer";

    /// <summary>
    /// Sch_GraphicalObject follows the same Sch_ pattern. The underscore sits directly after Sch
    /// and nowhere else in the value, so the rest of the name matches the identifier's remaining
    /// text letter for letter.
    /// </summary>
    public const string SchGraphicalObjectServiceName = "Sch_GraphicalObject";

    public const string SchLabelServiceName = "Sch_Label";

    public const string SchComplexTextServiceName = "Sch_ComplexText";

    public const string SchParametrizedGroupServiceName = "Sch_ParametrizedGroup";

    public const string SchRectangularGroupServiceName = "Sch_RectangularGroup";

    /// <summary>
    /// Sch_Document is a prefix of Sch_Document2, Sch_DocumentOptions is not present, but
    /// Sch_Document2 is declared near the end. Only an exact comparison separates the two.
    /// </summary>
    public const string SchDocumentServiceName = "Sch_Document";

    /// <summary>
    /// ComponentPainterView sits among the Sch_ constants yet has no prefix and no underscore.
    /// Where a constant sits in this class says nothing about the form of its value.
    /// </summary>
    public const string ComponentPainterViewServiceName = "ComponentPainterView";

    public const string SchArcServiceName = "Sch_Arc";

    public const string SchLineServiceName = "Sch_Line";

    public const string SchBusEntryServiceName = "Sch_BusEntry";

    public const string SchCircleServiceName = "Sch_Circle";

    public const string SchDirectiveServiceName = "Sch_Directive";

    public const string SchPowerObjectServiceName = "Sch_PowerObject";

    /// <summary>
    /// Sch_Parameter is a prefix of Sch_ParameterSet, declared further down. A StartsWith
    /// comparison would wrongly treat a Sch_ParameterSet name as this one.
    /// </summary>
    public const string SchParameterServiceName = "Sch_Parameter";

    public const string SchRectangleServiceName = "Sch_Rectangle";

    public const string SchCollapsibleRectangleServiceName = "Sch_CollapsibleRectangle";

    public const string SchTextFrameServiceName = "Sch_TextFrame";

    public const string SchSheetEntryServiceName = "Sch_SheetEntry";

    public const string SchSheetSymbolServiceName = "Sch_SheetSymbol";

    public const string SchPolygonServiceName = "Sch_Polygon";

    /// <summary>
    /// Sch_BasicPolyline and Sch_Polyline, declared near the Sch_Template entry, are separate
    /// literals. Neither value is a prefix of the other, because the extra word sits right after
    /// Sch_.
    /// </summary>
    public const string SchBasicPolylineServiceName = "Sch_BasicPolyline";

    public const string SchWireServiceName = "Sch_Wire";

    /// <summary>
    /// Sch_ParameterSet keeps the Sch_ pattern. Its identifier, SchParameterSetServiceName, again
    /// omits the underscore that the literal holds.
    /// </summary>
    public const string SchParameterSetServiceName = "Sch_ParameterSet";

    public const string SchBezierServiceName = "Sch_Bezier";

    public const string SchHitTestServiceName = "Sch_HitTest";

    public const string SchIteratorServiceName = "Sch_Iterator";

    public const string SchDesignatorServiceName = "Sch_Designator";

    public const string SchMapDefinerServiceName = "Sch_MapDefiner";

    public const string SchModelDatafileLinkServiceName = "Sch_ModelDatafileLink";

    public const string SchImplementationServiceName = "Sch_Implementation";

    /// <summary>
    /// Sch_Component is a prefix of no other value here. SchComponentLink, declared later, has no
    /// underscore, so a StartsWith("Sch_Component") test does not match it.
    /// </summary>
    public const string SchComponentServiceName = "Sch_Component";

    public const string SchSheetFileNameServiceName = "Sch_SheetFileName";

    public const string SchSheetNameServiceName = "Sch_SheetName";

    public const string SchLibraryRuleCheckerServiceName = "Sch_LibraryRuleChecker";

    public const string SchLibServiceName = "Sch_Lib";

    /// <summary>
    /// Connection is a prefix of ConnectionsArray, declared next. The two values differ by the
    /// trailing sArray, so only exact equality keeps them separate.
    /// </summary>
    public const string ConnectionServiceName = "Connection";

    public const string ConnectionsArrayServiceName = "ConnectionsArray";

    public const string SchSheetServiceName = "Sch_Sheet";

    /// <summary>
    /// The Sch_FontManager constant and the one after it differ only by a trailing digit.
    /// </summary>
    public const string SchFontManagerServiceName = "Sch_FontManager";

    /// <summary>
    /// The trailing 2 belongs to both identifier and literal. SchFontManager2ServiceName gives
    /// Sch_FontManager2, with the usual underscore after Sch and no separator before the digit.
    /// </summary>
    public const string SchFontManager2ServiceName = "Sch_FontManager2";

    public const string SchRobotManagerServiceName = "Sch_RobotManager";

    /// <summary>
    /// GridSetting has no prefix and maps directly. Removing the ServiceName suffix from
    /// GridSettingServiceName gives the literal unchanged.
    /// </summary>
    public const string GridSettingServiceName = "GridSetting";

    public const string SchPreferencesServiceName = "Sch_Preferences";

    public const string ComponentPinSelectionListenerServiceName = "ComponentPinSelectionListener";

    /// <summary>
    /// ComponentPainterView2 appends a digit to the ComponentPainterView value with no separator.
    /// Both constants exist side by side and are distinct strings.
    /// </summary>
    public const string ComponentPainterView2ServiceName = "ComponentPainterView2";

    public const string ComponentMetafilePainterServiceName = "ComponentMetafilePainter";

    public const string ComponentInfoServiceName = "ComponentInfo";

    public const string LibCompInfoReaderServiceName = "LibCompInfoReader";

    public const string DocumentPainterViewServiceName = "DocumentPainterView";

    /// <summary>
    /// Sch_JunctionConvertSettings begins with Sch_Junction, the value of SchJunctionServiceName,
    /// declared further down. A prefix test for the shorter name would match this longer one too.
    /// </summary>
    public const string SchJunctionConvertSettingsServiceName = "Sch_JunctionConvertSettings";

    public const string SchServerInterfaceServiceName = "Sch_ServerInterface";

    public const string SchEllipticalArcServiceName = "Sch_EllipticalArc";

    public const string SchPieServiceName = "Sch_Pie";

    public const string SchConnectionLineServiceName = "Sch_ConnectionLine";

    public const string SchEllipseServiceName = "Sch_Ellipse";

    public const string SchErrorMarkerServiceName = "Sch_ErrorMarker";

    public const string SchJunctionServiceName = "Sch_Junction";

    /// <summary>
    /// Capital letters in the identifier pass into the literal unchanged, giving Sch_NoERC and not
    /// Sch_NoErc. Ordinal equality treats different letter case as different strings.
    /// </summary>
    public const string SchNoERCServiceName = "Sch_NoERC";

    public const string SchNetLabelServiceName = "Sch_NetLabel";

    public const string SchCrossSheetConnectorServiceName = "Sch_CrossSheetConnector";

    public const string SchHarnessConnectorTypeServiceName = "Sch_HarnessConnectorType";

    public const string SchHyperlinkServiceName = "Sch_Hyperlink";

    public const string SchCompileMaskServiceName = "Sch_CompileMask";

    public const string SchRoundRectangleServiceName = "Sch_RoundRectangle";

    public const string SchImageServiceName = "Sch_Image";

    public const string SchNoteServiceName = "Sch_Note";

    public const string SchRichTextDocumentServiceName = "Sch_RichTextDocument";

    /// <summary>
    /// Sch_RTFLink keeps its run of capitals, the same as Sch_NoERC. The value must be copied
    /// exactly as written.
    /// </summary>
    public const string SchRTFLinkServiceName = "Sch_RTFLink";

    public const string SchHighLevelCodeEntryServiceName = "Sch_HighLevelCodeEntry";

    public const string SchHighLevelCodeSymbolServiceName = "Sch_HighLevelCodeSymbol";

    public const string SchHarnessConnectorServiceName = "Sch_HarnessConnector";

    public const string SchHarnessEntryServiceName = "Sch_HarnessEntry";

    public const string SchPortServiceName = "Sch_Port";

    /// <summary>
    /// HarnessTypeHolder sits among Sch_ entries but has no prefix. Sch_HarnessConnectorType,
    /// declared earlier, is a separate Sch_ constant.
    /// </summary>
    public const string HarnessTypeHolderServiceName = "HarnessTypeHolder";

    /// <summary>
    /// Sch_Symbol, Sch_Template and the entries near them return to the Sch_ pattern after the
    /// unprefixed HarnessTypeHolder.
    /// </summary>
    public const string SchSymbolServiceName = "Sch_Symbol";

    public const string SchTemplateServiceName = "Sch_Template";

    public const string SchPolylineServiceName = "Sch_Polyline";

    public const string SchCollapsiblePolygonServiceName = "Sch_CollapsiblePolygon";

    public const string SchBlanketServiceName = "Sch_Blanket";

    public const string SchBusServiceName = "Sch_Bus";

    public const string SchProbeServiceName = "Sch_Probe";

    public const string SchDrawableDocumentServiceName = "Sch_DrawableDocument";

    public const string SchPinServiceName = "Sch_Pin";

    /// <summary>
    /// This is a second underscore prefix. OpenBusPortServiceName maps to OpenBus_Port, so here the
    /// underscore follows OpenBus instead of Sch.
    /// </summary>
    public const string OpenBusPortServiceName = "OpenBus_Port";

    public const string OpenBusLinkServiceName = "OpenBus_Link";

    public const string OpenBusPortCollectionServiceName = "OpenBus_PortCollection";

    public const string OpenBusComponentServiceName = "OpenBus_Component";

    /// <summary>
    /// This constant sits among the OpenBus_ entries but takes the Sch_ prefix. Its literal is
    /// Sch_OpenBusGroup and not OpenBus_Group, so its spelling cannot be inferred from its
    /// neighbours.
    /// </summary>
    public const string SchOpenBusGroupServiceName = "Sch_OpenBusGroup";

    public const string OpenBusDocumentServiceName = "OpenBus_Document";

    public const string OpenBusPinGroupServiceName = "OpenBus_PinGroup";

    public const string ReportParametersServiceName = "ReportParameters";

    public const string ModelEditorServiceName = "ModelEditor";

    public const string LibraryComponentServiceName = "LibraryComponent";

    /// <summary>
    /// Model is a prefix of many later values, including ModelEditor, ModelDatafile, ModelType and
    /// ModelSelectorChoice. Any StartsWith("Model") test would match them all.
    /// </summary>
    public const string ModelServiceName = "Model";

    public const string ImplementationFileServiceName = "ImplementationFile";

    public const string ModelDatafileServiceName = "ModelDatafile";

    public const string ServerModelServiceName = "ServerModel";

    public const string ReportTableInfoServiceName = "ReportTableInfo";

    public const string LibObjectReportInfoServiceName = "LibObjectReportInfo";

    public const string LibObjectIteratorServiceName = "LibObjectIterator";

    /// <summary>
    /// ModelEditor2 and ModelEditor3 here, and ModelEditor4 much further down, are numbered
    /// variants of the ModelEditor value. Each is its own literal, and the digit follows the name
    /// directly.
    /// </summary>
    public const string ModelEditor2ServiceName = "ModelEditor2";

    public const string ModelEditor3ServiceName = "ModelEditor3";

    public const string ModelEditorSelectionListenerServiceName = "ModelEditorSelectionListener";

    public const string HighlightedModelEditorServiceName = "HighlightedModelEditor";

    public const string ModelTypeServiceName = "ModelType";

    public const string ModelDatafileTypeServiceName = "ModelDatafileType";

    public const string ModelTypeManagerServiceName = "ModelTypeManager";

    public const string IntegratedLibraryManagerServiceName = "IntegratedLibraryManager";

    public const string DeviceSheetManagerServiceName = "DeviceSheetManager";

    public const string LibObjectReportPaintServiceName = "LibObjectReportPaint";

    public const string LibraryReportInfoServiceName = "LibraryReportInfo";

    public const string LibraryReportExternalSettingsServiceName = "LibraryReportExternalSettings";

    /// <summary>
    /// GetLibraryReportInfo begins with a verb, but the mapping rule is unchanged. The identifier
    /// minus its suffix equals the literal.
    /// </summary>
    public const string GetLibraryReportInfoServiceName = "GetLibraryReportInfo";

    public const string GenerateReportServiceName = "GenerateReport";

    public const string DeviceInformationServiceName = "DeviceInformation";

    public const string DeviceChannelServiceName = "DeviceChannel";

    /// <summary>
    /// BSDLObject keeps its leading capitals in both identifier and literal. BSDLEntity and
    /// BSDLValueHolder further on use the same spelling.
    /// </summary>
    public const string BSDLObjectServiceName = "BSDLObject";

    public const string DeviceServiceName = "Device";

    /// <summary>
    /// Two spellings of the same letters occur in this class. This constant is JtagPort, while
    /// JTagDevice, JTagChannel and BitLevelJTagChannel use a capital T. Under ordinal comparison
    /// JtagPort and JTagPort would not be equal.
    /// </summary>
    public const string JtagPortServiceName = "JtagPort";

    public const string SoftBreakpointServiceName = "SoftBreakpoint";

    public const string BSDLEntityServiceName = "BSDLEntity";

    public const string ScanPinServiceName = "ScanPin";

    public const string PinMappingServiceName = "PinMapping";

    public const string BoundaryCellServiceName = "BoundaryCell";

    public const string InstructionOpCodeServiceName = "InstructionOpCode";

    public const string RegisterAssociationServiceName = "RegisterAssociation";

    public const string DeviceIOStandardServiceName = "DeviceIOStandard";

    public const string DevicePinServiceName = "DevicePin";

    /// <summary>
    /// The capital T here differs from JtagPort, JtagParallelPort, JtagUsbPort and JtagProxyPort.
    /// When adding a name near these, copy the case of the specific neighbour it should match.
    /// </summary>
    public const string JTagDeviceServiceName = "JTagDevice";

    public const string JTagChannelServiceName = "JTagChannel";

    public const string SPIChannelServiceName = "SPIChannel";

    public const string SPROMChannelServiceName = "SPROMChannel";

    public const string GPIOChannelServiceName = "GPIOChannel";

    public const string NexusDeviceServiceName = "NexusDevice";

    public const string InstrumentViewServiceName = "InstrumentView";

    public const string ProcessFlowServiceName = "ProcessFlow";

    public const string ProcessFlowRunnerServiceName = "ProcessFlowRunner";

    public const string PercentCallbackServiceName = "PercentCallback";

    public const string NexusDriverServiceName = "NexusDriver";

    public const string MemorySpaceServiceName = "MemorySpace";

    public const string ProcessorRegisterServiceName = "ProcessorRegister";

    public const string NexusBreakpointServiceName = "NexusBreakpoint";

    public const string SPIDeviceServiceName = "SPIDevice";

    /// <summary>
    /// BitLevelJTagChannel contains JTagChannel as a suffix, not a prefix. An
    /// EndsWith("JTagChannel") test would match both this value and JTagChannel.
    /// </summary>
    public const string BitLevelJTagChannelServiceName = "BitLevelJTagChannel";

    public const string JtagParallelPortServiceName = "JtagParallelPort";

    public const string JtagUsbPortServiceName = "JtagUsbPort";

    public const string TestDonglesServiceName = "TestDongles";

    public const string JtagProxyPortServiceName = "JtagProxyPort";

    public const string JlinkDriverServiceName = "JlinkDriver";

    public const string JlinkPortServiceName = "JlinkPort";

    /// <summary>
    /// Here the underscore falls in the middle of the name. Stripping the suffix from
    /// JtagParallelPortChannelMappingServiceName gives JtagParallelPortChannelMapping, one
    /// underscore short of the literal JtagParallelPort_ChannelMapping.
    /// </summary>
    public const string JtagParallelPortChannelMappingServiceName = "JtagParallelPort_ChannelMapping";

    public const string DeviceProcessorInformationServiceName = "DeviceProcessorInformation";

    public const string DeviceMemoryLogicalSectionServiceName = "DeviceMemoryLogicalSection";

    public const string DeviceMemoryArchitectureSectionServiceName = "DeviceMemoryArchitectureSection";

    public const string DeviceMemoryInformationServiceName = "DeviceMemoryInformation";

    public const string HardBreakpointServiceName = "HardBreakpoint";

    public const string DeviceDebugManagerServiceName = "DeviceDebugManager";

    public const string GenericDeviceManagerServiceName = "GenericDeviceManager";

    public const string DeviceFamilyServiceName = "DeviceFamily";

    public const string DeviceFamilyManagerServiceName = "DeviceFamilyManager";

    public const string DeviceManagerServiceName = "DeviceManager";

    public const string DriverManagerServiceName = "DriverManager";

    public const string NexusWorkbenchServiceName = "NexusWorkbench";

    public const string NexusCoreServiceName = "NexusCore";

    public const string DeviceLinkServiceName = "DeviceLink";

    public const string NexusPortServiceName = "NexusPort";

    public const string ProjectLinkServiceName = "ProjectLink";

    /// <summary>
    /// Unlike the Sch_ constants, this literal has no underscore. It is SchComponentLink, matching
    /// its identifier minus the suffix. Adding an underscore to match the other Sch constants would
    /// change the value for every caller rebuilt afterwards.
    /// </summary>
    public const string SchComponentLinkServiceName = "SchComponentLink";

    /// <summary>
    /// PCBProjectLink keeps PCB in capitals and has no underscore. It maps directly from its
    /// identifier, like ProjectLink just above.
    /// </summary>
    public const string PCBProjectLinkServiceName = "PCBProjectLink";

    public const string NexusWorkbenchPreferencesServiceName = "NexusWorkbenchPreferences";

    public const string HardDeviceLinkServiceName = "HardDeviceLink";

    public const string NexusDevicesViewServiceName = "NexusDevicesView";

    public const string SupplierSourceRelationshipServiceName = "SupplierSourceRelationship";

    public const string SupplierCartServiceName = "SupplierCart";

    public const string SupplierCategoryServiceName = "SupplierCategory";

    public const string SupplierParametricFilterServiceName = "SupplierParametricFilter";

    public const string SupplierParametricFiltersServiceName = "SupplierParametricFilters";

    public const string SupplierSearchErrorServiceName = "SupplierSearchError";

    public const string SupplierSearchStatisticsServiceName = "SupplierSearchStatistics";

    public const string SupplierSearchResultsServiceName = "SupplierSearchResults";

    public const string SupplierParameterValueServiceName = "SupplierParameterValue";

    public const string SupplierParameterKindServiceName = "SupplierParameterKind";

    public const string SupplierCategoryParametersServiceName = "SupplierCategoryParameters";

    public const string SupplierServiceName = "Supplier";

    public const string SupplierSourceRelationshipErrorServiceName = "SupplierSourceRelationshipError";

    public const string SupplierItemPainterServiceName = "SupplierItemPainter";

    public const string SupplierLinksListenerServiceName = "SupplierLinksListener";

    public const string SupplierLinksFrameServiceName = "SupplierLinksFrame";

    public const string SupplierSearchFrameServiceName = "SupplierSearchFrame";

    public const string SupplierSourceRelationshipListServiceName = "SupplierSourceRelationshipList";

    public const string SupplierImportParameterPrefServiceName = "SupplierImportParameterPref";

    public const string SupplierManagerServiceName = "SupplierManager";

    public const string DragDropSupplierSourceRelationshipsServiceName = "DragDropSupplierSourceRelationships";

    public const string DragDropParametersServiceName = "DragDropParameters";

    public const string DragDropDataSheetsServiceName = "DragDropDataSheets";

    public const string SupplierLinkDocumentServiceName = "SupplierLinkDocument";

    /// <summary>
    /// This prefix is SCH in capitals followed by an underscore, giving
    /// SCH_GraphicalViewZoomableInterface. A case-sensitive StartsWith("Sch_") test would not match
    /// it.
    /// </summary>
    public const string SCHGraphicalViewZoomableInterfaceServiceName = "SCH_GraphicalViewZoomableInterface";

    public const string SiPinModelServiceName = "SiPinModel";

    public const string SiPinModelListServiceName = "SiPinModelList";

    public const string SiImplementationFileServiceName = "SiImplementationFile";

    public const string SiModelImplementationDocumentServiceName = "SiModelImplementationDocument";

    public const string SignalIntegrityServerModuleServiceName = "SignalIntegrityServerModule";

    public const string SignalIntegrityResultSetServiceName = "SignalIntegrityResultSet";

    public const string SignalIntegrityPreferencesServiceName = "SignalIntegrityPreferences";

    public const string SignalIntegrityAnalyserServiceName = "SignalIntegrityAnalyser";

    public const string SignalIntegrityReportServiceName = "SignalIntegrityReport";

    public const string RemoteExecuteBaseDriverServiceName = "RemoteExecuteBaseDriver";

    public const string DataChunkImageInterfaceServiceName = "DataChunkImageInterface";

    public const string FlashWriterCallbackServiceName = "FlashWriterCallback";

    public const string FlashWriterServiceName = "FlashWriter";

    public const string FlashMemoryUtilityDialogServiceName = "FlashMemoryUtilityDialog";

    public const string RemoteExecuteFlashDriverInformationServiceName = "RemoteExecuteFlashDriverInformation";

    /// <summary>
    /// FlashWriters is the plural of FlashWriter, declared just above, and FlashWriterCallback also
    /// begins with FlashWriter. Only exact equality tells the three apart.
    /// </summary>
    public const string FlashWritersServiceName = "FlashWriters";

    public const string EmbeddedCodeServiceName = "EmbeddedCode";

    public const string ComponentConfiguratorServiceName = "ComponentConfigurator";

    public const string OpenBusComponentConfiguratorServiceName = "OpenBusComponentConfigurator";

    public const string NexusDeviceConfiguratorServiceName = "NexusDeviceConfigurator";

    public const string FootprintConfiguratorServiceName = "FootprintConfigurator";

    public const string ConfiguratorTestServiceName = "ConfiguratorTest";

    public const string ConfiguratorManagerServiceName = "ConfiguratorManager";

    public const string VHDLPreferencesServiceName = "VHDLPreferences";

    public const string VHDLSynthesizerServiceName = "VHDLSynthesizer";

    public const string VendorToolServiceName = "VendorTool";

    public const string VendorToolManagerServiceName = "VendorToolManager";

    public const string FPGAFlowModuleServiceName = "FPGAFlowModule";

    public const string CoreGeneratorServiceName = "CoreGenerator";

    /// <summary>
    /// ProcessFlow_Internal puts an underscore after the ProcessFlow text, and
    /// ProcessFlow_CustomEventsOnly below does the same. The identifiers drop that underscore, as
    /// the Sch_ ones do.
    /// </summary>
    public const string ProcessFlowInternalServiceName = "ProcessFlow_Internal";

    public const string ProcessFlowCustomEventsOnlyServiceName = "ProcessFlow_CustomEventsOnly";

    public const string SoftwareProcessFlowServiceName = "SoftwareProcessFlow";

    public const string BSDLValueHolderServiceName = "BSDLValueHolder";

    public const string ARMEmbeddedICEServiceName = "ARMEmbeddedICE";

    public const string ARMNexusDriverServiceName = "ARMNexusDriver";

    /// <summary>
    /// VendorToolManagerEx appends Ex to the VendorToolManager value with no separator. The two
    /// remain distinct strings.
    /// </summary>
    public const string VendorToolManagerExServiceName = "VendorToolManagerEx";

    public const string ClockCoreServiceName = "ClockCore";

    public const string ClockCoreGeneratorServiceName = "ClockCoreGenerator";

    public const string ClockCoreTemplateServiceName = "ClockCoreTemplate";

    public const string ClockCoreTemplateGeneratorServiceName = "ClockCoreTemplateGenerator";

    public const string ClockModifierDataServiceName = "ClockModifierData";

    public const string ClockModifierTargetServiceName = "ClockModifierTarget";

    public const string ClockOutputActualServiceName = "ClockOutputActual";

    public const string TextFileServiceName = "TextFile";

    public const string TargetCoreServiceName = "TargetCore";

    public const string TargetCoreGeneratorServiceName = "TargetCoreGenerator";

    /// <summary>
    /// The Ibis constants that follow often come in pairs, a name and the same name with List
    /// appended, such as IbisPin and IbisPinList. Each pair is two independent literals, so adding
    /// one does not create the other.
    /// </summary>
    public const string IbisObjectServiceName = "IbisObject";

    public const string IbisRangeServiceName = "IbisRange";

    public const string IbisObjectListServiceName = "IbisObjectList";

    public const string IbisStringsServiceName = "IbisStrings";

    public const string IbisHeaderServiceName = "IbisHeader";

    public const string IbisHeaderListServiceName = "IbisHeaderList";

    public const string IbisPackageServiceName = "IbisPackage";

    public const string IbisPinServiceName = "IbisPin";

    public const string IbisPinListServiceName = "IbisPinList";

    public const string IbisPinMappingServiceName = "IbisPinMapping";

    public const string IbisPinMappingListServiceName = "IbisPinMappingList";

    public const string IbisDiffPinServiceName = "IbisDiffPin";

    public const string IbisDiffPinListServiceName = "IbisDiffPinList";

    public const string IbisSeriesSwitchGroupServiceName = "IbisSeriesSwitchGroup";

    public const string IbisSeriesSwitchGroupListServiceName = "IbisSeriesSwitchGroupList";

    public const string IbisSeriesPinMappingServiceName = "IbisSeriesPinMapping";

    public const string IbisSeriesPinMappingListServiceName = "IbisSeriesPinMappingList";

    public const string IbisAlternatePackageModelServiceName = "IbisAlternatePackageModel";

    public const string IbisAlternatePackageModelListServiceName = "IbisAlternatePackageModelList";

    public const string IbisSNodeServiceName = "IbisSNode";

    public const string IbisSNodeListServiceName = "IbisSNodeList";

    public const string IbisPortMapServiceName = "IbisPortMap";

    public const string IbisPortMapListServiceName = "IbisPortMapList";

    public const string IbisCircuitCallServiceName = "IbisCircuitCall";

    public const string IbisCircuitCallListServiceName = "IbisCircuitCallList";

    public const string IbisPinEmiServiceName = "IbisPinEmi";

    public const string IbisPinEmiListServiceName = "IbisPinEmiList";

    public const string IbisPinEmiDomainServiceName = "IbisPinEmiDomain";

    public const string IbisPinEmiDomainListServiceName = "IbisPinEmiDomainList";

    public const string IbisComponentEmiServiceName = "IbisComponentEmi";

    public const string IbisCCompCornerServiceName = "IbisCCompCorner";

    public const string IbisDriverScheduleDelayServiceName = "IbisDriverScheduleDelay";

    public const string IbisDriverScheduleModelServiceName = "IbisDriverScheduleModel";

    public const string IbisDriverScheduleModelListServiceName = "IbisDriverScheduleModelList";

    public const string IbisModelSpecServiceName = "IbisModelSpec";

    public const string IbisReceiverThresholdsServiceName = "IbisReceiverThresholds";

    /// <summary>
    /// IbisRangeP begins with IbisRange, declared earlier, so a prefix test cannot separate them.
    /// IbisRangePList in turn begins with IbisRangeP.
    /// </summary>
    public const string IbisRangePServiceName = "IbisRangeP";

    public const string IbisRangePListServiceName = "IbisRangePList";

    public const string IbisCurveServiceName = "IbisCurve";

    public const string IbisSeriesMosfetServiceName = "IbisSeriesMosfet";

    public const string IbisSeriesMosfetListServiceName = "IbisSeriesMosfetList";

    public const string IbisSwitchInfoServiceName = "IbisSwitchInfo";

    public const string IbisAddSubModelServiceName = "IbisAddSubModel";

    public const string IbisAddSubModelListServiceName = "IbisAddSubModelList";

    public const string IbisRampLineServiceName = "IbisRampLine";

    public const string IbisRampServiceName = "IbisRamp";

    public const string IbisWaveformListServiceName = "IbisWaveformList";

    public const string IbisWaveformServiceName = "IbisWaveform";

    /// <summary>
    /// IbisDtoA uses a lowercase t between capitals, and IbisAtoD mirrors it. The case must be
    /// copied exactly for an ordinal match.
    /// </summary>
    public const string IbisDtoAServiceName = "IbisDtoA";

    public const string IbisDtoAListServiceName = "IbisDtoAList";

    public const string IbisAtoDServiceName = "IbisAtoD";

    public const string IbisAtoDListServiceName = "IbisAtoDList";

    public const string IbisCornerServiceName = "IbisCorner";

    public const string IbisPortServiceName = "IbisPort";

    public const string IbisPortListServiceName = "IbisPortList";

    public const string IbisPortTypeServiceName = "IbisPortType";

    public const string IbisPortTypeListServiceName = "IbisPortTypeList";

    public const string IbisExternalModelServiceName = "IbisExternalModel";

    public const string IbisAmiParseTreeServiceName = "IbisAmiParseTree";

    public const string IbisAlgModExecutableServiceName = "IbisAlgModExecutable";

    public const string IbisAlgModExecutableListServiceName = "IbisAlgModExecutableList";

    public const string IbisAlgorithmicModelServiceName = "IbisAlgorithmicModel";

    public const string IbisModelEmiServiceName = "IbisModelEmi";

    public const string IbisModelServiceName = "IbisModel";

    public const string IbisModelListServiceName = "IbisModelList";

    public const string IbisModelSelectorModelServiceName = "IbisModelSelectorModel";

    public const string IbisModelSelectorModelListServiceName = "IbisModelSelectorModelList";

    public const string IbisModelSelectorServiceName = "IbisModelSelector";

    public const string IbisModelSelectorListServiceName = "IbisModelSelectorList";

    public const string IbisComponentServiceName = "IbisComponent";

    public const string IbisComponentListServiceName = "IbisComponentList";

    public const string IbisExternalCircuitServiceName = "IbisExternalCircuit";

    public const string IbisExternalCircuitListServiceName = "IbisExternalCircuitList";

    public const string IbisSubModelSpecServiceName = "IbisSubModelSpec";

    public const string IbisSubModelServiceName = "IbisSubModel";

    public const string IbisSubModelListServiceName = "IbisSubModelList";

    public const string IbisPackageElementServiceName = "IbisPackageElement";

    /// <summary>
    /// A pair partner need not sit next to its name. IbisRLCSection is declared between
    /// IbisPackageElement and IbisPackageElementList, and the order has no effect on any value.
    /// </summary>
    public const string IbisRLCSectionServiceName = "IbisRLCSection";

    public const string IbisPackageElementListServiceName = "IbisPackageElementList";

    public const string IbisMatrixRowServiceName = "IbisMatrixRow";

    public const string IbisMatrixRowListServiceName = "IbisMatrixRowList";

    public const string IbisMatrixServiceName = "IbisMatrix";

    public const string IbisPackageModelServiceName = "IbisPackageModel";

    public const string IbisPackageModelListServiceName = "IbisPackageModelList";

    public const string IbisEbdModelServiceName = "IbisEbdModel";

    public const string IbisEbdModelListServiceName = "IbisEbdModelList";

    public const string IbisTestDataServiceName = "IbisTestData";

    public const string IbisTestDataListServiceName = "IbisTestDataList";

    public const string IbisTestLoadServiceName = "IbisTestLoad";

    public const string IbisTestLoadListServiceName = "IbisTestLoadList";

    public const string IbisFileServiceName = "IbisFile";

    /// <summary>
    /// ModelSelectorChoice sits among the Ibis entries without the Ibis prefix. IbisModelSelector,
    /// declared above, is a different string.
    /// </summary>
    public const string ModelSelectorChoiceServiceName = "ModelSelectorChoice";

    public const string ModelSelectorChoiceListServiceName = "ModelSelectorChoiceList";

    public const string IbisModelImplementationServiceName = "IbisModelImplementation";

    public const string IbisModelManagerServiceName = "IbisModelManager";

    public const string CustomCoreServiceName = "CustomCore";

    public const string CustomCoreGeneratorServiceName = "CustomCoreGenerator";

    public const string AbstractSynthesizerServiceName = "AbstractSynthesizer";

    public const string VendorConstraintServiceName = "VendorConstraint";

    public const string SourceConstraintServiceName = "SourceConstraint";

    public const string VendorConstraintsManagerServiceName = "VendorConstraintsManager";

    public const string VHDLSynSettingsServiceName = "VHDLSynSettings";

    public const string ComponentFullInfoServiceName = "ComponentFullInfo";

    public const string LibCompFullInfoReaderServiceName = "LibCompFullInfoReader";

    /// <summary>
    /// Sch_HighLevelCodeRoutine and Sch_HighLevelCodeMemory use the Sch_ pattern far from the other
    /// Sch_ entries. Finding Sch_ names by position in this class would miss them.
    /// </summary>
    public const string SchHighLevelCodeRoutineServiceName = "Sch_HighLevelCodeRoutine";

    public const string SchHighLevelCodeMemoryServiceName = "Sch_HighLevelCodeMemory";

    /// <summary>
    /// FSM_ is another underscore prefix, written in capitals. FSMStateServiceName,
    /// FSMTransitionServiceName and FSMDocumentServiceName all leave the underscore out of the
    /// identifier.
    /// </summary>
    public const string FSMStateServiceName = "FSM_State";

    public const string FSMTransitionServiceName = "FSM_Transition";

    public const string FSMDocumentServiceName = "FSM_Document";

    public const string SupplierSearchServiceName = "SupplierSearch";

    public const string ServerModel2ServiceName = "ServerModel2";

    public const string NexusFTDIDriverServiceName = "NexusFTDIDriver";

    public const string NexusDongleServiceName = "NexusDongle";

    /// <summary>
    /// The digit here sits inside the name. PartCatalog2Result is not a numbered variant of a
    /// PartCatalogResult value but begins with the PartCatalog2 text declared a few entries later.
    /// </summary>
    public const string PartCatalog2ResultServiceName = "PartCatalog2Result";

    public const string AggregatorSupplierServiceName = "AggregatorSupplier";

    public const string AggregatorSupplierListServiceName = "AggregatorSupplierList";

    /// <summary>
    /// AggregatorSupplier, AggregatorSupplierList and AggregatorSupplierListResult form a chain,
    /// each value a prefix of the next. Only exact equality picks out one of them.
    /// </summary>
    public const string AggregatorSupplierListResultServiceName = "AggregatorSupplierListResult";

    public const string PartCatalog2ServiceName = "PartCatalog2";

    public const string SupplierAggregatorServiceName = "SupplierAggregator";

    public const string PartChoice2ServiceName = "PartChoice2";

    public const string PartChoice2ListServiceName = "PartChoice2List";

    public const string PartChoice2ListResultServiceName = "PartChoice2ListResult";

    public const string PartIdentifierServiceName = "PartIdentifier";

    public const string PriceItemServiceName = "PriceItem";

    public const string PriceItemListServiceName = "PriceItemList";

    public const string StockItemServiceName = "StockItem";

    public const string StockItemListServiceName = "StockItemList";

    public const string SupplierComponentServiceName = "SupplierComponent";

    public const string SupplierComponentListServiceName = "SupplierComponentList";

    public const string ComponentDynamicDataServiceName = "ComponentDynamicData";

    public const string ComponentDynamicDataListServiceName = "ComponentDynamicDataList";

    public const string ProviderSupplierOptionsServiceName = "ProviderSupplierOptions";

    public const string ProviderSupplierOptionsListServiceName = "ProviderSupplierOptionsList";

    public const string ProviderSupplierOptionsListResultServiceName = "ProviderSupplierOptionsListResult";

    /// <summary>
    /// PartCatalog2AsyncResult and PartCatalog2AsyncCallback share the PartCatalog2Async prefix.
    /// They differ only in their last word.
    /// </summary>
    public const string PartCatalog2AsyncResultServiceName = "PartCatalog2AsyncResult";

    public const string PartCatalog2AsyncCallbackServiceName = "PartCatalog2AsyncCallback";

    public const string ComponentDynamicDataListAsyncResultServiceName = "ComponentDynamicDataListAsyncResult";

    public const string LibraryParameterDataServiceName = "LibraryParameterData";

    public const string LibraryModelDataServiceName = "LibraryModelData";

    public const string LibraryComponentDataServiceName = "LibraryComponentData";

    public const string LibraryDataServiceName = "LibraryData";

    public const string LibraryDataReaderServiceName = "LibraryDataReader";

    public const string LibraryServerServiceName = "LibraryServer";

    public const string SearchComponentResultServiceName = "SearchComponentResult";

    public const string SearchComponentResultListServiceName = "SearchComponentResultList";

    public const string SubLibraryDataServiceName = "SubLibraryData";

    public const string SubLibraryDataListServiceName = "SubLibraryDataList";

    /// <summary>
    /// SupplierSourceRelationship2 here and SupplierSourceRelationship3 a few entries on are
    /// numbered variants of the SupplierSourceRelationship value declared much earlier. All three
    /// are independent literals.
    /// </summary>
    public const string SupplierSourceRelationship2ServiceName = "SupplierSourceRelationship2";

    public const string SupplierComponent2ServiceName = "SupplierComponent2";

    public const string SupplierSourceRelationship3ServiceName = "SupplierSourceRelationship3";

    public const string LibraryPartDataServiceName = "LibraryPartData";

    public const string Supplier2ServiceName = "Supplier2";

    /// <summary>
    /// PartCatalog2Ext is a prefix of PartCatalog2Ext2, declared further down. Both digits in that
    /// later value belong to the literal.
    /// </summary>
    public const string PartCatalog2ExtServiceName = "PartCatalog2Ext";

    public const string PartIdentifierListServiceName = "PartIdentifierList";

    public const string PartChoice2ListAsyncResultServiceName = "PartChoice2ListAsyncResult";

    /// <summary>
    /// PartChoice3 follows PartChoice2. PartChoice4, PartChoice5 and PartChoice6 appear further on,
    /// each separated from the others by unrelated constants.
    /// </summary>
    public const string PartChoice3ServiceName = "PartChoice3";

    public const string PartSourceDataServiceName = "PartSourceData";

    public const string PartSourceListServiceName = "PartSourceList";

    public const string PartSourceListResultServiceName = "PartSourceListResult";

    public const string SupplierComponent3ServiceName = "SupplierComponent3";

    public const string PartParameterServiceName = "PartParameter";

    public const string PartParameterListServiceName = "PartParameterList";

    public const string PartSearchServiceName = "PartSearch";

    public const string SupplierAliasesServiceName = "SupplierAliases";

    public const string SupplierAliasesListServiceName = "SupplierAliasesList";

    public const string PartChoice4ServiceName = "PartChoice4";

    public const string PartProviderInfoServiceName = "PartProviderInfo";

    /// <summary>
    /// Stock is a prefix of StockItem and StockItemList, declared earlier. A StartsWith("Stock")
    /// test would match all three.
    /// </summary>
    public const string StockServiceName = "Stock";

    public const string SupplierPartServiceName = "SupplierPart";

    public const string ManufacturerPartServiceName = "ManufacturerPart";

    public const string SupplierPartsCollectionServiceName = "SupplierPartsCollection";

    public const string DragDropSupplierPartsServiceName = "DragDropSupplierParts";

    public const string SupplyChainSupplierLinkDocumentServiceName = "SupplyChainSupplierLinkDocument";

    public const string PartSearchManagerServiceName = "PartSearchManager";

    public const string PartSearchServerServiceName = "PartSearchServer";

    public const string PartProviderServiceName = "PartProvider";

    public const string SupplyChainManagerServiceName = "SupplyChainManager";

    public const string SupplyChainServerServiceName = "SupplyChainServer";

    public const string ManufacturerPartsCollectionServiceName = "ManufacturerPartsCollection";

    public const string ModelEditorSelectionManagerServiceName = "ModelEditorSelectionManager";

    public const string ModelEditorSelectionManagerControllerServiceName = "ModelEditorSelectionManagerController";

    public const string ModelEditor4ServiceName = "ModelEditor4";

    /// <summary>
    /// The Sch_Harness entries from here keep the Sch_ pattern. Their identifiers omit the
    /// underscore, so SchHarnessWireServiceName yields Sch_HarnessWire.
    /// </summary>
    public const string SchHarnessDocumentServiceName = "Sch_HarnessDocument";

    public const string SchConnectivityStorageServiceName = "Sch_ConnectivityStorage";

    public const string SchHarnessBundleSubLineDataServiceName = "Sch_HarnessBundleSubLineData";

    public const string SchHarnessBundleServiceName = "Sch_HarnessBundle";

    public const string SchHarnessWireDataServiceName = "Sch_HarnessWireData";

    public const string SchHarnessBundleSubLineContentServiceName = "Sch_HarnessBundleSubLineContent";

    public const string SchHarnessBundleContentServiceName = "Sch_HarnessBundleContent";

    public const string SchHarnessWiringDiagramServiceName = "Sch_HarnessWiringDiagram";

    public const string SchHarnessLayoutDrawingServiceName = "Sch_HarnessLayoutDrawing";

    public const string SchHarnessComponentServiceName = "Sch_HarnessComponent";

    public const string SchHarnessAssociatedPartsOwnerServiceName = "Sch_HarnessAssociatedPartsOwner";

    public const string SchHarnessWireServiceName = "Sch_HarnessWire";

    public const string SchHarnessSpliceServiceName = "Sch_HarnessSplice";

    public const string SchHarnessSpliceDataServiceName = "Sch_HarnessSpliceData";

    public const string SchHarnessLayoutLabelServiceName = "Sch_HarnessLayoutLabel";

    /// <summary>
    /// Sch_HarnessLayoutConnectionPoint, declared next, is a prefix of this longer value. Only a
    /// full comparison keeps the Connector form separate.
    /// </summary>
    public const string SchHarnessLayoutConnectionPointConnectorServiceName = "Sch_HarnessLayoutConnectionPointConnector";

    public const string SchHarnessLayoutConnectionPointServiceName = "Sch_HarnessLayoutConnectionPoint";

    public const string SchHarnessPinServiceName = "Sch_HarnessPin";

    public const string SchHarnessShieldServiceName = "Sch_HarnessShield";

    public const string SchHarnessShieldDataServiceName = "Sch_HarnessShieldData";

    public const string SchHarnessTwistServiceName = "Sch_HarnessTwist";

    public const string SchHarnessTwistDataServiceName = "Sch_HarnessTwistData";

    public const string SchHarnessNoConnectServiceName = "Sch_HarnessNoConnect";

    public const string SchHarnessNoConnectDataServiceName = "Sch_HarnessNoConnectData";

    public const string SchHarnessCableServiceName = "Sch_HarnessCable";

    public const string SchHarnessCableDataServiceName = "Sch_HarnessCableData";

    /// <summary>
    /// This is the second SCH_ value in capitals, after SCH_GraphicalViewZoomableInterface. It is
    /// distinct from Sch_HarnessDocument under ordinal comparison, even though the two differ only
    /// in case and suffix.
    /// </summary>
    public const string SCHHarnessDocumentInterfaceServiceName = "SCH_HarnessDocumentInterface";

    public const string PartChoice5ServiceName = "PartChoice5";

    public const string CanChangePartChoicesResultServiceName = "CanChangePartChoicesResult";

    public const string CanChangeComponentPartChoicesDataServiceName = "CanChangeComponentPartChoicesData";

    public const string CanChangeComponentPartChoicesListServiceName = "CanChangeComponentPartChoicesList";

    public const string CanChangeComponentPartChoicesListResultServiceName = "CanChangeComponentPartChoicesListResult";

    public const string PartCatalog2Ext2ServiceName = "PartCatalog2Ext2";

    public const string PartChoicesClientResultServiceName = "PartChoicesClientResult";

    public const string PartChoiceComponentIDServiceName = "PartChoiceComponentID";

    public const string PartChoiceComponentIDListServiceName = "PartChoiceComponentIDList";

    public const string PartChoice2ExtListResultServiceName = "PartChoice2ExtListResult";

    public const string PartChoicesClientServiceName = "PartChoicesClient";

    /// <summary>
    /// GeometryOperation is a prefix of each GeometryOperation constant that follows, from
    /// GeometryOperationArc to GeometryOperationList. Only exact equality identifies this one.
    /// </summary>
    public const string GeometryOperationServiceName = "GeometryOperation";

    public const string GeometryPenInfoServiceName = "GeometryPenInfo";

    public const string GeometryBrushInfoServiceName = "GeometryBrushInfo";

    public const string GeometryFontInfoServiceName = "GeometryFontInfo";

    public const string GeometryOperationArcServiceName = "GeometryOperationArc";

    public const string GeometryOperationEllipseServiceName = "GeometryOperationEllipse";

    public const string GeometryOperationImageServiceName = "GeometryOperationImage";

    public const string GeometryOperationLinesServiceName = "GeometryOperationLines";

    public const string GeometryOperationPolygonsServiceName = "GeometryOperationPolygons";

    public const string GeometryOperationRoundedRectangleServiceName = "GeometryOperationRoundedRectangle";

    public const string GeometryOperationStringServiceName = "GeometryOperationString";

    public const string GeometryOperationPushClipServiceName = "GeometryOperationPushClip";

    public const string GeometryOperationPushTransformServiceName = "GeometryOperationPushTransform";

    public const string GeometryOperationBeginGroupServiceName = "GeometryOperationBeginGroup";

    public const string GeometryOperationListServiceName = "GeometryOperationList";

    public const string GeometryExporterServiceName = "GeometryExporter";

    public const string SchHarnessWireBreakServiceName = "Sch_HarnessWireBreak";

    public const string SchCustomConnectorServiceName = "Sch_CustomConnector";

    public const string SchHarnessCavityPartsOwnerServiceName = "Sch_HarnessCavityPartsOwner";

    public const string SchImageParameterServiceName = "Sch_ImageParameter";

    public const string PartChoice6ServiceName = "PartChoice6";

    /// <summary>
    /// Sch_Document2 appends a digit to Sch_Document with no separator. It keeps the single
    /// underscore after Sch.
    /// </summary>
    public const string SchDocument2ServiceName = "Sch_Document2";

    public const string SimModelImplementationDocumentServiceName = "SimModelImplementationDocument";

    public const string SimImplementationFileServiceName = "SimImplementationFile";

    public const string SimModelMetafilePainterServiceName = "SimModelMetafilePainter";

    public const string PrimitiveServiceName = "Primitive";

    public const string AxisServiceName = "Axis";

    public const string WaveServiceName = "Wave";

    public const string PrimitiveListServiceName = "PrimitiveList";

    public const string WaveListServiceName = "WaveList";

    /// <summary>
    /// SDFDocument and SDFGraphicalView keep SDF in capitals and have no underscore.
    /// SDFNavigatorViewInterface, further on, does the same.
    /// </summary>
    public const string SDFDocumentServiceName = "SDFDocument";

    public const string SDFGraphicalViewServiceName = "SDFGraphicalView";

    public const string ChartCollectionServiceName = "ChartCollection";

    public const string PainterServiceName = "Painter";

    public const string ChartServiceName = "Chart";

    public const string PlotServiceName = "Plot";

    public const string GridAreaServiceName = "GridArea";

    public const string GridLinesServiceName = "GridLines";

    public const string PlottedWaveServiceName = "PlottedWave";

    public const string PlotAxisServiceName = "PlotAxis";

    /// <summary>
    /// XAxis ends with Axis, the value of AxisServiceName, and PlotAxis does too. An
    /// EndsWith("Axis") test would match all three, and AxisList would be the only near name it
    /// misses.
    /// </summary>
    public const string XAxisServiceName = "XAxis";

    public const string WaveLegendServiceName = "WaveLegend";

    public const string ScrollArrowServiceName = "ScrollArrow";

    public const string PlottedWaveListServiceName = "PlottedWaveList";

    public const string PlotTitleServiceName = "PlotTitle";

    public const string SelectionButtonServiceName = "SelectionButton";

    public const string MeasurementCursorDataServiceName = "MeasurementCursorData";

    public const string MeasurementCursorServiceName = "MeasurementCursor";

    public const string DocumentOptionsServiceName = "DocumentOptions";

    public const string ChartOptionsServiceName = "ChartOptions";

    public const string ChartTitleServiceName = "ChartTitle";

    public const string SourceWaveServiceName = "SourceWave";

    public const string SourceWaveListServiceName = "SourceWaveList";

    public const string WaveLabelServiceName = "WaveLabel";

    public const string ViewManagerServiceName = "ViewManager";

    public const string SDFNavigatorViewInterfaceServiceName = "SDFNavigatorViewInterface";

    public const string ChartListServiceName = "ChartList";

    public const string PlotListServiceName = "PlotList";

    public const string AxisListServiceName = "AxisList";

    public const string SimViewDocumentServiceName = "SimViewDocument";

    public const string BasicSimModelPainterViewServiceName = "BasicSimModelPainterView";

    public const string SimSupportPreferencesServiceName = "SimSupportPreferences";

    public const string SimSupportServerModuleServiceName = "SimSupportServerModule";

    /// <summary>
    /// The Sim entries from here map directly from their identifiers, with no underscore. SimProbe
    /// is a prefix of SimProbeProfileData and SimProbeManager.
    /// </summary>
    public const string SimObjectServiceName = "SimObject";

    public const string SimProfileServiceName = "SimProfile";

    public const string SimProfileManagerServiceName = "SimProfileManager";

    public const string SimProbeProfileDataServiceName = "SimProbeProfileData";

    public const string SimProbeServiceName = "SimProbe";

    /// <summary>
    /// This is the final constant. The compiler accepts two const fields with equal values without
    /// warning. If two such constants were used as case labels in one switch, that switch would
    /// fail to compile.
    /// </summary>
    public const string SimProbeManagerServiceName = "SimProbeManager";
}
