namespace EDP
{
/// <summary>
/// The numbers are implicit and come from position, starting at 0 for eModification_Unknown.
/// Inserting or reordering a member shifts every later value and breaks stored or marshalled
/// values, so add new kinds only at the end.
/// </summary>
public enum TModificationKind
{
	/// <summary>
	/// Value 0, so a default-initialised TModificationKind reads as Unknown.
	/// </summary>
	eModification_Unknown,
	eModification_RemoveNode,
	eModification_RemoveComponentClassMember,
	eModification_RemoveNetClassMember,
	eModification_RemoveChannelClassMember,
	eModification_RemoveRule,
	eModification_RemoveNet,
	eModification_RemoveComponent,
	eModification_ChangeComponentFootPrint,
	eModification_ChangeComponentComment,
	eModification_ChangeComponentDesignator,
	eModification_ChangeComponentKind,
	eModification_AnnotateComponent,
	eModification_AddComponent,
	eModification_ChangeNetName,
	eModification_AddNet,
	eModification_AddNode,
	eModification_RemoveComponentClass,
	eModification_RemoveNetClass,
	eModification_RemoveDifferentialPair,
	eModification_RemoveChannelClass,
	eModification_ChangeComponentClassName,
	eModification_ChangeNetClassName,
	eModification_ChangeDifferentialPairPositiveNetName,
	eModification_ChangeDifferentialPairNegativeNetName,
	eModification_ChangeChannelClassName,
	eModification_AddComponentClass,
	eModification_AddNetClass,
	eModification_AddDifferentialPair,
	eModification_AddChannelClass,
	eModification_AddComponentClassMember,
	eModification_AddNetClassMember,
	eModification_AddChannelClassMember,
	eModification_RemoveRoom,
	eModification_ChangeRoom,
	eModification_AddRoom,
	eModification_AddParameter,
	eModification_RemoveParameter,
	eModification_ChangeParameterName,
	eModification_ChangeParameterValue,
	eModification_ChangeParameterType,
	eModification_AddRule,
	eModification_ChangeRule,
	eModification_FullPartUpdate,
	eModification_UpdatePartSymbol,
	eModification_UpdateImplementationValues,
	eModification_AddImplementation,
	eModification_RemoveImplementation,
	eModification_UpdateCurrentImplementation,
	eModification_ChangePinName,
	eModification_ChangePinElectrical,
	eModification_ChangePortElectrical,
	eModification_SwapPin,
	eModification_ChangePinSwapId_Pin,
	eModification_AddConstraintGroup,
	eModification_RemoveConstraintGroup,
	eModification_AddPort,
	eModification_RemovePort,
	eModification_ChangePortName,
	eModification_ChangeComponentLibRef,
	eModification_ChangePin,
	eModification_ChangePhysicalFootPrint,
	eModification_ChangeSubPartID,
	eModification_ChangeLibraryReference,
	eModification_AnnotatePhysicalComponent,
	eModification_FullDeviceSheetUpdate,
	eModification_ChangeComponentDescription,
	eModification_ChangeComponentLibrary,
	eModification_AddClusterClass,
	eModification_AddClusterClassMember,
	eModification_RemoveClusterClass,
	eModification_RemoveClusterClassMember,
	eModification_ChangeClassClusterClassName,
	eModification_ChangeComponentConfigurableParameters,
	eModification_ChangeNoERC,
	eModification_ChangeComponentVaultGUID,
	eModification_ChangeComponentItemGUID,
	eModification_ChangeComponentRevisionGUID,
	eModification_ChangeNetColor,
	eModification_ChangePinPackageLength,
	eModification_AddFunctionalBlock,
	eModification_RemoveFunctionalBlock,
	eModification_ChangeFunctionalBlock,
	eModification_AddDiagramPin,
	eModification_RemoveDiagramPin,
	eModification_ChangeDiagramPin,
	eModification_AddMBAEmbeddedDocument,
	eModification_RemoveMBAEmbeddedDocument,
	eModification_ChangeMBAEmbeddedDocument,
	eModification_ChangeComponentParameters,
	eModification_AddSystemDesignModule,
	eModification_RemoveSystemDesignModule,
	eModification_ChangeSystemDesignModuleProperties,
	eModification_AddSystemDesignModuleConnector,
	eModification_RemoveSystemDesignModuleConnector,
	eModification_ChangeSystemDesignModuleConnector,
	eModification_AddSystemDesignConnection,
	eModification_RemoveSystemDesignConnection,
	eModification_ChangeSystemDesignConnection,
	eModification_ChangeSystemDesignModuleFileName,
	eModification_ChangeSystemDesignFunctionalBlock,
	eModification_AddPin,
	eModification_RemovePin,
	eModification_AddSystemDesignPinToNet,
	eModification_RemoveSystemDesignPinFromNet,
	eModification_ChangeSystemDesignPinNetName,
	eModification_SystemDesignPinSwap,
	eModification_ChangeSystemDesignPhysicalConnection,
	eModification_AddSystemDesignPhysicalConnection,
	eModification_RemoveSystemDesignPhysicalConnection,
	eModification_ChangeSystemDesignPin,
	eModification_DifferentialPairClassAdd,
	eModification_DifferentialPairClassRemove,
	eModification_DifferentialPairClassChangeName,
	eModification_DifferentialPairClassMemberAdd,
	eModification_DifferentialPairClassMemberRemove,
	eModification_ChangeComponentLocation,
	eModification_ChangeManagedComponentLibraryLink,
	eModification_ChangePinPropagationDelay,
	eModification_ChangeFootprintParameters,
	eModification_ChangeComponentSimulationModel,
	eModification_ClearancesMatrix,
	eModification_AddPinPair,
	eModification_RemovePinPair,
	eModification_ChangePinPairName,
	eModification_AddPrimitive,
	eModification_RemovePrimitive,
	eModification_AddxSignalClass,
	eModification_RemovexSignalClass,
	eModification_ChangexSignalClassName,
	eModification_AnnotateHarnessWire,
	eModification_AnnotateHarnessCable,
	eModification_AnnotateHarnessSplice,
	eModification_AnnotateHarnessNoConnect,
	eModification_AnnotateHarnessConnectionPoint,
	eModification_AnnotateHarnessLayoutLabel,
	eModification_AnnotateHarnessShield,
	eModification_AnnotateHarnessTwist,
	eModification_AddxNet,
	eModification_RemovexNet,
	eModification_ChangexNetName,
	eModification_AddxNetClass,
	eModification_RemovexNetClass,
	eModification_ChangexNetClassName,
	eModification_AddxSignalClassMember,
	eModification_RemovexSignalClassMember,
	eModification_AddxNetMember,
	eModification_RemovexNetMember,
	eModification_AddxNetClassMember,
	eModification_RemovexNetClassMember,
	eModification_PinFunctions,
	eModification_AnnotateHarnessLayoutCovering,
	eModification_AddReuseBlock,
	eModification_RemoveReuseBlock,
	eModification_ReuseBlockDissolved,
	eModification_AddConstraintManagerData,
	eModification_ChangeConstraintManagerData,
	eModification_RemoveConstraintManagerData,
	eModification_ReuseBlockItemRevisionId,
	eModification_AddNoConnect,
	eModification_RemoveNoConnect,
	eModification_AddSystemDesignEntryDefinition,
	eModification_ChangeSystemDesignEntryDefinition,
	eModification_RemoveSystemDesignEntryDefinition,
	eModification_AddSystemDesignComponentDefinition,
	eModification_ChangeSystemDesignComponentDefinition,
	eModification_RemoveSystemDesignComponentDefinition,
	eModification_AddSystemDesignConnectionDefinition,
	eModification_ChangeSystemDesignConnectionDefinition,
	eModification_RemoveSystemDesignConnectionDefinition,
}
/// <summary>
/// eNA_None is 0 and is therefore the default value.
/// </summary>
public enum TNavigationAction
{
	/// <summary>
	/// Value 0, meaning no navigation action.
	/// </summary>
	eNA_None,
	eNA_Highlight,
	eNA_Navigate,
	eNA_Browse,
}
/// <summary>
/// The members are listed from local to global scope, with values 0 to 2.
/// </summary>
public enum TNetScope
{
	eScopeLocal,
	eScopeInterface,
	eScopeGlobal,
}
/// <summary>
/// The value times 90 gives the counter-clockwise angle, for example orCcw270 = 3 gives 3 × 90 =
/// 270 degrees.
/// </summary>
public enum TOrthogonalRotation
{
	/// <summary>
	/// Rotate 0 degrees CCW
	/// </summary>
	orCcw0,
	/// <summary>
	/// Rotate 90 degrees CCW
	/// </summary>
	orCcw90,
	/// <summary>
	/// Rotate 180 degrees CCW
	/// </summary>
	orCcw180,
	/// <summary>
	/// Rotate 270 degrees CCW
	/// </summary>
	orCcw270,
}
/// <summary>
/// Members marked no longer in use keep their place so that the later values do not shift. For
/// example eOutput_PostProcess stays 9.
/// </summary>
public enum TOutputCategory
{
	/// <summary>
	/// Generated Netlist
	/// </summary>
	eOutput_Netlist,
	/// <summary>
	/// No longer in use
	/// </summary>
	eOutput_Simulator,
	/// <summary>
	/// Generated Prints/Reports
	/// </summary>
	eOutput_Documentation,
	/// <summary>
	/// Assembly Outputs
	/// </summary>
	eOutput_Assembly,
	/// <summary>
	/// Fabrication Outputs
	/// </summary>
	eOutput_Fabrication,
	/// <summary>
	/// Reports
	/// </summary>
	eOutput_Report,
	/// <summary>
	/// Other generation type
	/// </summary>
	eOutput_Other,
	/// <summary>
	/// Generated Run Errors Messages or other validation check result
	/// </summary>
	eOutput_Validation,
	/// <summary>
	/// No longer in use
	/// </summary>
	eOutput_Export,
	/// <summary>
	/// Generated ODB++
	/// </summary>
	eOutput_PostProcess,
}
public enum TOutputJobVariantScope
{
	/// <summary>
	/// Variant applies on Documents, Design
	/// </summary>
	eVariantScope_DefinedForEachOutput,
	/// <summary>
	/// Variant applies on OuputJob
	/// </summary>
	eVariantScope_DefinedForWholeOutputJob,
	/// <summary>
	/// Variant applies on Configuration
	/// </summary>
	eVariantScope_DefinedFromConfiguration,
}
/// <summary>
/// Started and Finished notifications come in pairs for outputs, files and printed documents.
/// </summary>
public enum TOutputNotificationKind
{
	eNotifyStartedGeneratingOutput,
	eNotifyFinishedGeneratingOutput,
	eNotifyStartedGeneratingFile,
	eNotifyFinishedGeneratingFile,
	eNotifyStartedPrintingDocument,
	eNotifyFinishedPrintingDocument,
	eNotifyWarningInGeneratedFiles,
	eNotifyGeneratedDirectoryExcluded,
}
public enum TPCBClassMemberKind
{
	eClassMemberKind_Net,
	eClassMemberKind_Component,
	eClassMemberKind_FromTo,
	eClassMemberKind_Pad,
	eClassMemberKind_Layer,
	eClassMemberKind_DesignChannel,
	eClassMemberKind_DifferentialPair,
	eClassMemberKind_Polygon,
	eClassMemberKind_SplitPlane,
	eClassMemberKind_ObjectClass,
}
/// <summary>
/// The members are numbered 0 to 3 by position, with String as the default.
/// </summary>
public enum TParameterKind
{
	eParameterKind_String,
	eParameterKind_Boolean,
	eParameterKind_Integer,
	eParameterKind_Float,
}
/// <summary>
/// The numbering follows declaration order, with Input as 0. Reordering changes the meaning of
/// stored pin types.
/// </summary>
public enum TPinElectrical
{
	eElectricInput,
	eElectricIO,
	eElectricOutput,
	eElectricOpenCollector,
	eElectricPassive,
	eElectricHiZ,
	eElectricOpenEmitter,
	eElectricPower,
}
public enum TPopupHorizontalAlignment
{
	phaLeft,
	phaRight,
}
public enum TPrintJobKind
{
	/// <summary>
	/// All exports are handled in 1 print job.
	/// </summary>
	ePrintAsSingleJob,
	/// <summary>
	/// Each document has its own print job.
	/// </summary>
	ePrintAsMultipleJobs,
}
/// <summary>
/// Values 0 to 2 by position, with FullColor as the default.
/// </summary>
public enum TPrintKind
{
	ePrintKind_FullColor,
	ePrintKind_GrayScale,
	ePrintKind_Monochrome,
}
/// <summary>
/// ePrintRange is the only member that implies a page range supplied elsewhere.
/// </summary>
public enum TPrintRange
{
	ePrintAllPages,
	ePrintCurrent,
	ePrintRange,
}
public enum TPrintScaleMode
{
	ePrintStandard,
	ePrintExtents,
	ePrintFitPageWidth,
}
public enum TPrintWhat
{
	ePrintAllDocuments,
	ePrintActiveDocument,
	ePrintSelection,
	ePrintScreenRegion,
}
/// <summary>
/// A flag enum with one member whose value is 0, so it cannot be combined as bits. SceneChange is
/// also the default value.
/// </summary>
public enum TPublisherPageFlag
{
	/// <summary>
	/// Refresh the page when the document changes
	/// </summary>
	ePublisherPageFlag_SceneChange,
}
/// <summary>
/// Plain sequential values 0 to 3, not bit flags, so each value names a single part.
/// </summary>
public enum TReleaseDistributionPart
{
	/// <summary>
	/// ZIP file with all source documents, including the design project file.
	/// </summary>
	eReleaseDistributionPart_SourceDocuments,
	/// <summary>
	/// ZIP file will all BOMs
	/// </summary>
	eReleaseDistributionPart_BillOfMaterials,
	/// <summary>
	/// ZIP file with any assembly output packages
	/// </summary>
	eReleaseDistributionPart_AssemblyOutputs,
	/// <summary>
	/// ZIP file with any fabrication output packages
	/// </summary>
	eReleaseDistributionPart_FabricationOutputs,
}
public enum TSchematicNetlister
{
	eSchematicNetlister_VHDL,
	eSchematicNetlister_Verilog,
}
/// <summary>
/// eSignalUndefined is 0 and is the default value when no direction is set.
/// </summary>
public enum TSignalDirection
{
	eSignalUndefined,
	eSignalInput,
	eSignalOutput,
	eSignalInOut,
}
/// <summary>
/// Used when listing signals for a specified node on a schematic sheet. These enums don't apply to other GetMatchingSignals calls.
/// </summary>
public enum TSignalRange
{
	/// <summary>
	/// Only signals with range covering the current time will be listed.
	/// </summary>
	srCurrent,
	/// <summary>
	/// All signals will be listed in the menu.
	/// </summary>
	srAll,
}
/// <summary>
/// Listed from strongest to weakest drive, with values 0 to 3.
/// </summary>
public enum TSignalStrength
{
	eStrengthSupply,
	eStrengthDriving,
	eStrengthResistive,
	eStrengthHighZ,
}
/// <summary>
/// tocUnknown is 0, which is the default value for an unset kind.
/// </summary>
public enum TTOCObjectKind
{
	tocUnknown,
	tocSch,
	tocBom,
	tocPCB,
	/// <summary>
	/// 3D View
	/// </summary>
	tocPCB3D,
	/// <summary>
	/// A group is defined as a set of pages that are exported into a single destination
	/// document. For example, the 'publish to PDF' feature in ECO10 supports many different
	/// projects. Each project would be represented by a group. Every group contains one or more pages.
	/// </summary>
	tocGroup,
}
public enum TTemplateSource
{
	/// <summary>
	/// Any template
	/// </summary>
	tsAny,
	/// <summary>
	/// Local template
	/// </summary>
	tsLocal,
	/// <summary>
	/// Server template
	/// </summary>
	tsServer,
}
/// <summary>
/// trCurrent is the default value, 0.
/// </summary>
public enum TTimeRange
{
	/// <summary>
	/// The cursors show the current time period.
	/// </summary>
	trCurrent,
	/// <summary>
	/// Shows the whole time range.
	/// </summary>
	trAll,
	/// <summary>
	/// The range is given by the caller rather than taken from the cursors.
	/// </summary>
	trCustom,
}
public enum TTimeScale
{
	/// <summary>
	/// One page is the current visible time range.
	/// </summary>
	tsCurrent,
	/// <summary>
	/// One page is the visible time range between the cursors.
	/// </summary>
	tsPages,
}
/// <summary>
/// Indicates if U3D should be active, if the toolbar should be
/// visible and if the standard navigation controls should be visible/active as well.
/// </summary>
public enum TU3DFlag
{
	/// <summary>
	/// Use this flag to activate the just loaded U3D view automatically
	/// </summary>
	U3D_Activate,
	/// <summary>
	/// Use this flag to show the toolbar at the top of the U3D view
	/// </summary>
	U3D_Toolbar,
	/// <summary>
	/// Use this flag to enable standard navigation for the client (rotate, zoom and pan)
	/// </summary>
	U3D_Navigation,
}
public enum TVariantGraphics
{
	eVariantGraphics_Cross,
	eVariantGraphics_MeshBox,
}
/// <summary>
/// eVariation_None is 0, the default meaning of no variation.
/// </summary>
public enum TVariationKind
{
	eVariation_None,
	eVariation_NotFitted,
	eVariation_Alternate,
}
public enum TWaveFormat
{
	eWaveFormatDefault,
	eWaveFormatLiteral,
	eWaveFormatNumeric,
	eWaveFormatSignedNumeric,
}
/// <summary>
/// eWaveRadixDefault is 0. The other radices follow in declaration order.
/// </summary>
public enum TWaveRadix
{
	/// <summary>
	/// Radix for current time signal (cursor 1)
	/// </summary>
	eWaveRadixDefault,
	eWaveRadixDecimal,
	eWaveRadixBinary,
	eWaveRadixHex,
	eWaveRadixDisassembly,
}
/// <summary>
/// eWaveUnknownType is last, not 0. A default-initialised value therefore reads as eWaveArrayType.
/// </summary>
public enum TWaveTypeKind
{
	eWaveArrayType,
	eWaveUnconstrainedType,
	eWaveRecordType,
	eWaveEnumType,
	eWaveStdLogicType,
	eWaveBitType,
	eWaveRealType,
	eWaveCharacterType,
	eWaveIntegerType,
	eWaveCUPLType,
	eWaveStdLogicVectorType,
	eWaveBitVectorType,
	eWaveCUPLVectorType,
	eWaveStringType,
	eWavePhysicalType,
	eWaveAccessType,
	eWaveArraySubTypeType,
	eWaveUnknownType,
}
/// <summary>
/// These identifiers are positional. Appending only at the end keeps every existing value stable,
/// for example eIdWorkspace = 3.
/// </summary>
public enum TWorkspaceObjectId
{
	eIdAbstractObject,
	eIdConnective,
	eIdConnectiveList,
	eIdWorkspace,
	eIdProjectBoardLevel,
	eIdProjectFPGA,
	eIdProjectCore,
	eIdProjectEmbedded,
	eIdProjectLibrary,
	eIdProjectScript,
	eIdProjectFreeDocuments,
	eIdSourceDocument,
	eIdDocumentGeneric,
	eIdDocumentSCH,
	eIdDocumentSCHLIB,
	eIdDocumentPCBLIB,
	eIdDocumentFlattened,
	eIdDocumentEDIF,
	eIdDocumentVHDL,
	eIdDocumentVERILOG,
	eIdDocumentProtelNetlist,
	eIdDocumentPCADNetlist,
	eIdDocumentPCB,
	eIdDocumentCUPL,
	eIdDocumentAdvSimModel,
	eIdDocumentAdvSimSubCircuit,
	eIdDocumentIntegratedLib,
	eIdDocumentConstraints,
	eIdDocumentVendorConstraints,
	eIdDocumentPCadPcb,
	eIdDocumentPCadLib,
	eIdDocumentWave,
	eIdDocumentLogicAnalyser,
	eIdDocumentHWPartEditor,
	eIdDocumentBOM,
	eIdDocumentDraftsman,
	eIdNet,
	eIdBus,
	eIdConstraint,
	eIdConstraintGroup,
	eIdPart,
	eIdFullComponent,
	eIdFullComponentInstance,
	eIdImplementation,
	eIdParameter,
	eIdSheetSymbol,
	eIdTextFrame,
	eIdComponentClass,
	eIdNetClass,
	eIdDifferentialPair,
	eIdChannelClass,
	eIdRule,
	eIdRoom,
	eIdPin,
	eIdSheetEntry,
	eIdNetLabel,
	eIdPowerObject,
	eIdCrossSheet,
	eIdPort,
	/// <summary>
	/// Identifies an object that is used to express a Difference in the Difference Manager [borland]
	/// </summary>
	eIdDifference,
	/// <summary>
	/// Manages Differences between Outtputs
	/// </summary>
	eIdDifferenceManager,
	/// <summary>
	/// References a Change in an Change Order
	/// </summary>
	eIdModification,
	/// <summary>
	/// Manages Change Order information
	/// </summary>
	eIdChangeManager,
	/// <summary>
	/// References a violation, used by violation management services [borland]
	/// </summary>
	eIdViolation,
	/// <summary>
	/// Manages Violations
	/// </summary>
	eIdViolationManager,
	/// <summary>
	/// Container for Library Component Mapping records
	/// </summary>
	eIdComponentMapManager,
	/// <summary>
	/// Viewables Variant Manager
	/// </summary>
	eIdVariantManager,
	/// <summary>
	/// Identifies a VHDL entity document [borland]
	/// </summary>
	eIdVHDLEntity,
	/// <summary>
	/// Sits between the documented eIdVHDLEntity and eIdDirective entries, and its position fixes
	/// the values of all the entries that follow.
	/// </summary>
	eIdConfiguration,
	/// <summary>
	/// Object into which arbitrary name/value pairs can be added
	/// </summary>
	eIdDirective,
	/// <summary>
	/// Rules Based Editing 3D Wire
	/// </summary>
	eIdSpatialLine,
	/// <summary>
	/// Rules Based Editing Spatial Analyser
	/// </summary>
	eIdSpatialAnalyser,
	/// <summary>
	/// Rules Based Editing Geometry Cache
	/// </summary>
	eIdSpatialCompileMask,
	/// <summary>
	/// The reader identifiers run in parallel with the document identifiers above, but they are
	/// numbered independently by position.
	/// </summary>
	eIdReaderSCH,
	eIdReaderSCHLIB,
	eIdReaderPCBLIB,
	eIdReaderEDIF,
	eIdReaderCUPL,
	eIdReaderScript,
	eIdReaderVHDL,
	eIdReaderVerific,
	eIdReaderProtelNetlist,
	eIdReaderPCADNetlist,
	eIdReaderPCB,
	eIdReaderAdvSimLib,
	eIdReaderBOM,
	eIdCamOutputDoc,
	eIdCamView,
	eIdCamJob,
	eIdGeneratedPage,
	eIdPrintView,
	eIdPrinterJob,
	eIdPrinter,
	eIdSignalManager,
	eIdSignal,
	eIdSignalNode,
	eIdSignalLink,
	eIdSubNet,
	eIdEntityPort,
	eIdInstancePort,
	eIdInstance,
	eIdExternalObject,
	eIdHashedSCHObject,
	eIdHashedPCBObject,
	eIdPCBInstance,
	/// <summary>
	/// Used to define connector to map the physical connectors--USB screw connector--to the schmetic connectors
	/// </summary>
	eIdConnector,
	/// <summary>
	/// The connection identifier sits between the two connector entries.
	/// </summary>
	eIdConnection,
	/// <summary>
	/// Used to create sub-sheet connector and the physical connectors
	/// </summary>
	eIdConnectorMap,
	/// <summary>
	/// These are the memory-configuration and toolchain options object identifiers used by the
	/// Embedded project.
	/// </summary>
	eIdMemoryConfiguration,
	eIdToolChainOptions,
	eIdDocumentOpenBus,
	eIdDocumentHarnessDefinitions,
	eIdHarnessDefinition,
	eIdPlugIn,
	eIdDocumentSimData,
	eIdDocumentC,
	eIdDocumentH,
	eIdHighLevelCodeSymbol,
	eIdSpatialBlanket,
	eIdClassCluster,
	eIdDocumentMelnotroLibrary,
	eIdPCBConfiguration,
	eIdFPGAConfiguration,
	eIdEmbeddedConfiguration,
	eIdPortTimingSource,
	eIdDocumentFSM,
	eIdFSMState,
	eIdFSMTransition,
	eIdHighLevelCodeRoutine,
	eIdHighLevelCodeMemory,
	eIdDocumentPVLIB,
	eIdProjectSystemDesign,
	eIdProjectHarness,
	eIdDocumentMBA,
	eIdDocumentSystemDesign,
	eIdSLDiagramModule,
	eIdSLDiagramBlock,
	eIdSLDiagramConnector,
	eIdSLDiagramHarness,
	eIdMBAEmbeddedDocument,
	eIdSLDiagramConnection,
	eIdSLDiagramPhysicalConnection,
	eIdDifferentialPairClass,
	eIdDocumentPcbLayerStack,
	eIdDocumentConstraintManager,
	eIdHarnessConnector,
	eIdHarnessEntry,
	eIdSDHarnessDefinition,
	eIdSDEntryDefinition,
	eIdSDComponentDefinition,
	eIdSDConnectionDefinition,
	eIdDocumentVirtualBOM,
	eIdReuseBlocks,
	eIdReuseBlock,
	eIdReuseComponent,
	eIdNote,
	eIdProjectHarnessDesign,
	eIdDocumentHarnessWiringDiagram,
	eIdDocumentHarnessLayoutDrawing,
	eIdDocumentVariantManager,
	eIdDocumentHarnessLibrary,
	/// <summary>
	/// Splice
	/// </summary>
	eIdSplice,
	/// <summary>
	/// Inline Splice
	/// </summary>
	eIdInlineSplice,
	/// <summary>
	/// NoConnect
	/// </summary>
	eIdNoConnect,
	/// <summary>
	/// Cable
	/// </summary>
	eIdCable,
	/// <summary>
	/// A twist in a harness. It matches eModification_AnnotateHarnessTwist.
	/// </summary>
	eIdTwist,
	/// <summary>
	/// Shield
	/// </summary>
	eIdShield,
	/// <summary>
	/// Connection point
	/// </summary>
	eIdConnectionPoint,
	/// <summary>
	/// Braid
	/// </summary>
	eIdBraid,
	/// <summary>
	/// Label
	/// </summary>
	eIdLayoutLabel,
	/// <summary>
	/// Constraint Manager 2
	/// </summary>
	eIdDocumentConstraintManager2,
	/// <summary>
	/// Clearances matrix
	/// </summary>
	eIdClearancesMatrix,
	/// <summary>
	/// Clearances matrix rule
	/// </summary>
	eIdClearancesMatrixRule,
	/// <summary>
	/// Pin Pair for Clearances
	/// </summary>
	eIdPinPair,
	/// <summary>
	/// xSignal Class for Clearances Matrix
	/// </summary>
	eIdxSignalClass,
	/// <summary>
	/// Clearances matrix scope
	/// </summary>
	eIdClearancesMatrixScope,
	/// <summary>
	/// Wire Break
	/// </summary>
	eIdWireBreak,
	/// <summary>
	/// Harness Configuration
	/// </summary>
	eIdHarnessConfiguration,
	/// <summary>
	/// xSignal Net
	/// </summary>
	eIdxNet,
	/// <summary>
	/// xSignal NetClass class
	/// </summary>
	eIdxNetClass,
	/// <summary>
	/// Electronics System Design
	/// </summary>
	eIdDocumentElectronicsSystemDesign,
	/// <summary>
	/// System function
	/// </summary>
	eIdFunction,
	/// <summary>
	/// Interface
	/// </summary>
	eIdInterface,
	/// <summary>
	/// Schematic Constraints Data
	/// </summary>
	eIdSchConstraintsData,
	/// <summary>
	/// PCB Constraint Manager
	/// </summary>
	eIdDocumentConstraintManagerPCB,
	/// <summary>
	/// SCH Constraint Manager
	/// </summary>
	eIdDocumentConstraintManagerSCH,
	/// <summary>
	/// Reuse net
	/// </summary>
	eIdReuseNet,
	/// <summary>
	/// Constraint Manager 2 generic data container
	/// </summary>
	eIdConstraintManagerData,
	/// <summary>
	/// System Data Model
	/// </summary>
	eIdDocumentSystemDataModel,
	/// <summary>
	/// System Function
	/// </summary>
	eIdSystemFunction,
	/// <summary>
	/// System Hardware Component
	/// </summary>
	eIdSystemHardwareComponent,
	/// <summary>
	/// System Software Component
	/// </summary>
	eIdSystemSoftwareComponent,
	/// <summary>
	/// System Port
	/// </summary>
	eIdSystemPort,
	/// <summary>
	/// System Pin
	/// </summary>
	eIdSystemPin,
	/// <summary>
	/// This is the last member and so has the highest value. New identifiers belong after it.
	/// </summary>
	eIdProjectSolution,
}
/// <summary>
/// This does not currently support multiple panels
/// </summary>
public enum TXPSplittingKind
{
	/// <summary>
	/// no splitting
	/// </summary>
	xskNone,
	/// <summary>
	/// panels are on the same level
	/// </summary>
	xskHorizontal,
	/// <summary>
	/// panels are at same level
	/// </summary>
	xskVertical,
}
}
