namespace EDP;

/// <summary>
/// Specifies the BOM View Mode used by the project.
/// Note. Use TBomViewMode to access and update the value of the
/// Project's BOM View Mode property.
/// </summary>
public enum TBomViewMode
{
    /// <summary>
    /// bvmBase is 0, so a project whose BOM view mode is never set reads as the base mode.
    /// </summary>
    bvmBase,
    bvmFlat,
    bvmConsolidated
}

/// <summary>
/// Kind of bus to be expanded
/// </summary>
public enum TBusKind
{
    /// <summary>
    /// eBusKindUndefined is 0 and is what an unset bus kind holds. The two ordering kinds are the
    /// low-value-first and high-value-first members.
    /// </summary>
    eBusKindUndefined,
    eBusKindLowValueFirst,
    eBusKindHighValueFirst,
    eBusKindGeneric
}

/// <summary>
/// Changes kind in console components model.
/// </summary>
public enum TCMP_ChangesKind
{
    /// <summary>
    /// Property does not change in new version.
    /// </summary>
    NotChanged,
    
    /// <summary>
    /// Property was added to collection, or property has been changed from null to not null state.
    /// </summary>
    Added,
    
    /// <summary>
    /// Property was removed from collection, or property has been changed from not null to null state.
    /// </summary>
    Removed,
    
    /// <summary>
    /// Something has been changed in a property of a simple or object type.
    /// </summary>
    Updated
}

/// <summary>
/// Some possible values for PCB layer stack item kind.
/// </summary>
public enum TCMP_LayerKind
{
    /// <summary>
    /// Property value was not set.
    /// </summary>
    Unknown,
    
    /// <summary>
    /// Physical inner or outer layer in PCB.
    /// </summary>
    Physical,
    
    /// <summary>
    /// Mechanical layer in PCB.
    /// </summary>
    Mechanical,
    
    /// <summary>
    /// Conductive plane.
    /// </summary>
    Conductive,
    
    /// <summary>
    /// Non conductive plane.
    /// </summary>
    Dielectric,
    
    /// <summary>
    /// Non conductive plane excluding outer dielectric layers.
    /// </summary>
    InnerDielectric,
    
    /// <summary>
    /// Core dielectric.
    /// </summary>
    Core,
    
    /// <summary>
    /// Prepreg dielectric.
    /// </summary>
    Prepreg,
    
    /// <summary>
    /// Cover dielectric.
    /// </summary>
    Cover,
    
    /// <summary>
    /// Mask layer, either above or below the outermost PCB layer.
    /// </summary>
    SolderMask,
    
    /// <summary>
    /// Paste masking layer.
    /// </summary>
    PasteMask,
    
    /// <summary>
    /// Legend layer.
    /// </summary>
    SilkScreen,
    
    /// <summary>
    /// Air dielectric. Has no thickness in mills and is therefore invisible in pcb 3D view.
    /// </summary>
    Air
}

/// <summary>
/// Specifies a possible orientation of a stack layer.
/// </summary>
public enum TCMP_LayerOrientation
{
    /// <summary>
    /// This is the default, this layer does not have a specific orientation.
    /// </summary>
    NotOriented,
    
    /// <summary>
    /// This layer is a bottom layer, closest to the bottom dielectric "plane".
    /// </summary>
    Bottom,
    
    /// <summary>
    /// This layer is a top layer, closest to top dielectric "plane".
    /// </summary>
    Top
}

public enum TCMP_OutputFileFormat
{
    /// <summary>
    /// Unknown_2 is 0, so a TCMP_OutputFileFormat that is never assigned reads as Unknown_2 and not
    /// as PcbBinary. Formats take their value from their position, so new formats go after
    /// GraphiteMetaFile to keep the earlier values as they are.
    /// </summary>
    Unknown_2,
    
    /// <summary>
    /// Protel2 pcb output in (binary) format.
    /// </summary>
    PcbBinary,
    
    /// <summary>
    /// Pcb Constraint Model file in binary format. File extension is .cspcb
    /// </summary>
    CspcbBinary,
    
    /// <summary>
    /// Pcb Component Model file in binary format. File extension is .cmpcb
    /// </summary>
    CmpcbBinary,
    
    /// <summary>
    /// Protel2 pcb output. This is output as ASCII format.
    /// </summary>
    PcbAscii,
    
    /// <summary>
    /// Json output for CSPcb and CMPcb files.
    /// </summary>
    PcbJson,
    
    /// <summary>
    /// Graphite source file. File extension is .che.
    /// </summary>
    Graphite,
    
    /// <summary>
    /// Upverter PolyPours source (.up) file.
    /// </summary>
    UpverterPolyPour,
    
    /// <summary>
    /// PcbLib. A library of Pcb components.
    /// </summary>
    PcbLibrary,
    
    /// <summary>
    /// Protel2 schematic output in (binary) format.
    /// </summary>
    SchBinary,
    
    /// <summary>
    /// Protel99SE Schematic output as ASCII format.
    /// </summary>
    SchAscii,
    
    /// <summary>
    /// Json output for Sch, SchLib, PcbLib
    /// </summary>
    SchJson,
    
    /// <summary>
    /// Protel2 schematic library in binary format. File extension is .lib.
    /// </summary>
    SchLibrary,
    
    /// <summary>
    /// Upverter source (.json) file.
    /// </summary>
    Upverter,
    
    /// <summary>
    /// Scalable vector format for vector images. File extension .svg.
    /// </summary>
    Svg,
    
    /// <summary>
    /// Png(Portable Network Graphics) bitmap file. File extension .png.
    /// </summary>
    Png,
    
    /// <summary>
    /// Binary format output for CamTastic report.
    /// </summary>
    Camtastic,
    
    /// <summary>
    /// RS274X common PCB description language output.
    /// </summary>
    Gerber,
    
    /// <summary>
    /// Open database output for Phoenix.
    /// </summary>
    Odb,
    
    /// <summary>
    /// ISO 10303-21 (a.k.a STEP) 3D CAD representation of PCB files.
    /// </summary>
    Step,
    
    /// <summary>
    /// Json source for SchLib files.
    /// </summary>
    SchJsonLibrary,
    
    /// <summary>
    /// Json source for PcbLib files.
    /// </summary>
    PcbJsonLibrary,
    
    /// <summary>
    /// Scalable vector format for vector images, specified for MacroViews. File extension .svg.
    /// </summary>
    MvSvg,
    
    /// <summary>
    /// AD specific metafile format for Graphite.
    /// </summary>
    GraphiteMetaFile
}

/// <summary>
/// Specifies the kind of property difference.
/// </summary>
public enum TCMP_PropertyDifferenceKind
{
    /// <summary>
    /// Property value was not set.
    /// </summary>
    Unknown_1,
    
    /// <summary>
    /// Property is a simple type, for example is a string or an enumeration.
    /// </summary>
    SimpleProperty,
    
    /// <summary>
    /// Property is an object type, for example a nested group, to which a difference has been made at some stage.
    /// </summary>
    ObjectProperty,
    
    /// <summary>
    /// Property is a dynamic collection, for example a list of physical layers with values that have been changed.
    /// </summary>
    CollectionProperty
}

/// <summary>
/// TChannelRoomNamingStyle
/// </summary>
public enum TChannelRoomNamingStyle
{
    /// <summary>
    /// The naming styles are numbered from 0 in this order, so
    /// eChannelRoomNamingStyle_FlatNumericWithNames is the default.
    /// </summary>
    eChannelRoomNamingStyle_FlatNumericWithNames,
    eChannelRoomNamingStyle_FlatAlphaWithNames,
    eChannelRoomNamingStyle_NumericNamePath,
    eChannelRoomNamingStyle_AlphaNamePath,
    eChannelRoomNamingStyle_MixedNamePath
}

public enum TCommentThreadKind
{
    /// <summary>
    /// ctkUnknown is 0 and is what an unassigned thread kind holds.
    /// </summary>
    ctkUnknown,
    ctkPoint,
    ctkArea,
    ctkObject,
    ctk3DObject
}

/// <summary>
/// Controls TransactionBegun compilation stage argument value. It represents the kind of transaction.
/// </summary>
public enum TCompilationStage
{
    /// <summary>
    /// All compile operations are "compiling" transactions, however the document is not flattened.
    /// </summary>
    eCompilationStage_Compiling,
    
    /// <summary>
    /// When the document has to be flattened we generate another type of transaction: "flattening".
    /// </summary>
    eCompilationStage_Flattening
}

/// <summary>
/// Tells us the type of component.
/// </summary>
public enum TComponentKind
{
    /// <summary>
    /// eComponentKind_Standard is 0, so a component kind that is never set reads as standard. Two
    /// kinds, NetTie and Standard, each have a BOM and a NoBOM member.
    /// </summary>
    eComponentKind_Standard,
    eComponentKind_Mechanical,
    eComponentKind_Graphical,
    eComponentKind_NetTie_BOM,
    eComponentKind_NetTie_NoBOM,
    eComponentKind_Standard_NoBOM,
    eComponentKind_Jumper
}

public enum TConnectionCode
{
    /// <summary>
    /// Pin codes come first, then port codes, then sheet entry codes, and eCC_UnConnected comes
    /// last. Code that tests a range of values depends on this grouping, so a new code should go
    /// inside its own group.
    /// </summary>
    eCC_PinInput,
    eCC_PinIO,
    eCC_PinOutput,
    eCC_PinOpenCollector,
    eCC_PinPassive,
    eCC_PinHiZ,
    eCC_PinOpenEmitter,
    eCC_PinPower,
    eCC_PortInput,
    eCC_PortOutput,
    eCC_PortBidirectional,
    eCC_PortUnspecified,
    eCC_SheetEntryInput,
    eCC_SheetEntryOutput,
    eCC_SheetEntryBidirectional,
    eCC_SheetEntryUnspecified,
    eCC_UnConnected
}

/// <summary>
/// Used to specify a TControlFrame feature control symbol
/// </summary>
public enum TControlFrameSymbol
{
    /// <summary>
    /// cfsUnknown is 0 and marks a frame with no symbol chosen. The remaining symbols follow their
    /// declaration order.
    /// </summary>
    cfsUnknown,
    cfsStraightness,
    cfsFlatness,
    cfsCircularityRoundness,
    cfsCylindricity,
    cfsProfileOfALine,
    cfsProfileOfASurface,
    cfsAngularity,
    cfsPerpendicularity,
    cfsParallelism,
    cfsPosition,
    cfsConcentricity,
    cfsSymmetry,
    cfsCircularRunout,
    cfsTotalRunout
}

/// <summary>
/// Determines the extent to which a schematic will automatically pan and zoom from one location to another
/// when it is first opened or brought to the front.
/// </summary>
public enum TCrossSelectZoomOption
{
    /// <summary>
    /// eZoom_None is 0, so by default there is no automatic pan or zoom.
    /// </summary>
    eZoom_None,
    eZoom_Last,
    eZoom_All
}

/// <summary>
/// Defines the type of database.
/// </summary>
public enum TDatabaseType
{
    /// <summary>
    /// eDatabaseType_SQLServer is 0, so a database type left unset reads as SQL Server, not as
    /// eDatabaseType_Other.
    /// </summary>
    eDatabaseType_SQLServer,
    eDatabaseType_Access,
    eDatabaseType_MySQL,
    eDatabaseType_Oracle,
    eDatabaseType_Other
}

public enum TDesignatorGroupingType
{
    /// <summary>
    /// gtNoGrouping is 0, so designators are not grouped unless a style is chosen.
    /// </summary>
    gtNoGrouping,
    gtDashBetweenDesignators,
    gtDotsBetweenDesignators,
    gtDashBetweenNumbers
}

public enum TDialogResult
{
    /// <summary>
    /// eDialogResultOK is 0. A result that is never assigned therefore reads as OK, not as Cancel.
    /// </summary>
    eDialogResultOK,
    eDialogResultCancel,
    eDialogResultBack
}

public enum TDifferenceCheckLevel
{
    /// <summary>
    /// eDifference_Check_Off is 0, so an unset TDifferenceCheckLevel turns difference checking off.
    /// The two "On" levels differ only in how names are compared.
    /// </summary>
    eDifferenceCheck_Off,
    
    /// <summary>
    /// Parameter and component names are compared as uppercase.
    /// </summary>
    eDifferenceCheck_On,
    
    /// <summary>
    /// Parameter and component names are compared with case sensitive check.
    /// </summary>
    eDifferenceCheck_On_CaseSensitive
}

/// <summary>
/// TDifferenceKind
/// </summary>
public enum TDifferenceKind
{
    /// <summary>
    /// eDifference_Undefined is 0, so an unset TDifferenceKind reads as undefined and not as a real
    /// difference. The values after it follow declaration order, so new kinds belong at the end
    /// after eDifference_ExtraSystemDesignDefinitionConnection.
    /// </summary>
    eDifference_Undefined,
    eDifference_ExtraComponent,
    eDifference_ExtraNet,
    eDifference_ExtraNode,
    eDifference_ExtraComponentClass,
    eDifference_ExtraNetClass,
    eDifference_ExtraChannelClass,
    eDifference_ExtraComponentClassMember,
    eDifference_ExtraNetClassMember,
    eDifference_ExtraChannelClassMember,
    eDifference_ExtraRule,
    eDifference_ExtraRoomDefinition,
    eDifference_ExtraParameter,
    eDifference_ComponentDesignator,
    eDifference_ComponentFootprint,
    eDifference_ComponentComment,
    eDifference_ComponentKind,
    eDifference_NetName,
    eDifference_ComponentClassName,
    eDifference_NetClassName,
    eDifference_ChannelClassName,
    eDifference_RoomDefinition,
    eDifference_ParameterValue,
    eDifference_ParameterType,
    eDifference_Rule,

    /// <summary>
    /// Designator if the board contains a sheet symbol for either a channel or board level in a hierarchial schematic
    /// </summary>
    eDifference_ComponentDesignItemID,
    /// <summary>
    /// The summary above covers only eDifference_ComponentDesignItemID. The members from here on
    /// have no comment, and their values still count on from it in declaration order.
    /// </summary>
    eDifference_ExtraSchematicObject,
    eDifference_ExtraPcbObject,
    eDifference_ChangedSchematicObject,
    eDifference_ChangedPcbObject,
    eDifference_ChangedPin,
    eDifference_ExtraDifferentialPair,
    eDifference_DifferentialPairPositiveNet,
    eDifference_DifferentialPairNegativeNet,
    eDifference_ComponentDescription,
    eDifference_ComponentLibrary,
    eDifference_ExtraClassCluster,
    eDifference_ExtraClassClusterMember,
    eDifference_ClassClusterClassName,
    eDifference_ConfigurableParameters,
    eDifference_ComponentVaultGUID,
    eDifference_ComponentItemGUID,
    eDifference_ComponentRevisionGUID,
    eDifference_NetColor,
    eDifference_ChangedPinPackageLength,
    eDifference_ExtraSystemDesignPin,
    eDifference_ComponentParameters,
    eDifference_ExtraSystemDesignModule,
    eDifference_ExtraSystemDesignFunctionalBlock,
    eDifference_ExtraSystemDesignModuleConnector,
    eDifference_ExtraSystemDesignConnection,
    eDifference_ChangedSystemDesignModuleProperties,
    eDifference_ChangedSystemDesignModuleFileName,
    eDifference_ChangedSystemDesignFunctionalBlock,
    eDifference_ChangedSystemDesignModuleConnector,
    eDifference_ChangedSystemDesignConnection,
    eDifference_ExtraSystemDesignPinInNet,
    eDifference_ChangedSystemDesignPinNetName,
    eDifference_SystemDesignPinSwap,
    eDifference_ChangedSystemDesignPhysicalConnection,
    eDifference_ExtraSystemDesignPhysicalConnection,
    eDifference_ChangedSystemDesignPin,
    eDifference_ExtraDifferentialPairClass,
    eDifference_DifferentialPairClassName,
    eDifference_ExtraDifferentialPairClassMember,
    eDifference_ComponentLocation,
    eDifference_ManagedComponentLibraryLink,
    eDifference_ChangedPinPropagationDelay,
    eDifference_ComponentSimulationModel,
    eDifference_ClearancesMatrix,
    eDifference_ExtraPinPair,
    eDifference_PinPairName,
    /// <summary>
    /// The Extrax and x prefixes on these member names are used as they are written; the lowercase
    /// x is part of each name.
    /// </summary>
    eDifference_ExtraxSignalClass,
    eDifference_xSignalClassName,
    eDifference_ExtraxNet,
    eDifference_xNetName,
    eDifference_ExtraxNetClass,
    eDifference_xNetClassName,
    eDifference_ExtraxSignalClassMember,
    eDifference_ExtraxNetMember,
    eDifference_ExtraxNetClassMember,
    eDifference_PinFunctions,
    eDifference_ExtraReuseBlock,
    eDifference_ReuseBlockDissolved,
    eDifference_ExtraConstraintManagerData,
    eDifference_ChangeConstraintManagerData,
    eDifference_ReuseBlockItemRevisionId,
    eDifference_ExtraNoConnect,
    eDifference_SystemDesignDefinitionEntry,
    eDifference_ExtraSystemDesignDefinitionEntry,
    eDifference_SystemDesignDefinitionComponent,
    eDifference_ExtraSystemDesignDefinitionComponent,
    eDifference_SystemDesignDefinitionConnection,
    eDifference_ExtraSystemDesignDefinitionConnection
}

/// <summary>
/// Tells us whether a document should just be focused on, or whether it should be opened in the background.
/// </summary>
public enum TDocumentOpenMode
{
    /// <summary>
    /// eDOM_OpenAll is 0 and is the default open mode.
    /// </summary>
    eDOM_OpenAll,
    eDOM_FocusOpen,
    eDOM_DoNotFocusOpen
}

/// <summary>
/// Specify the type of drawing item.
/// </summary>
public enum TDrawingDocumentItemType
{
    /// <summary>
    /// ddiUnknown is 0, so an unset item type reads as unknown. New item types go after
    /// ddiHarnessComponentView to keep the existing values.
    /// </summary>
    ddiUnknown,
    ddiLine,
    ddiCallout,
    ddiBoardSectionView,
    ddiBoardDetailView,
    ddiComponentView,
    ddiBoardAssemblyView,
    ddiBoardProjectionView,
    ddiBoardFabricationView,
    ddiRadialDimension,
    ddiLinearDimension,
    ddiAngularDimension,
    ddiDrillTable,
    ddiBoardDrillView,
    ddiLayerStackLegend,
    ddiBillOfMaterials,
    ddiNote,
    ddiRectangle,
    ddiCircle,
    ddiArc,
    ddiRegion,
    ddiText,
    ddiPicture,
    ddiOrdinateDimensions,
    ddiTable,
    ddiSurfaceFinish,
    ddiDatumFeature,
    ddiFeatureControlFrame,
    ddiCenterMark,
    ddiBoardRegionView,
    ddiBoardRealisticView,
    ddiTransmissionLineTable,
    ddiAxisScale,
    ddiDiametralDimension,
    ddiCounterHole,
    ddiCommentsThread,
    ddiViaTypeView,
    ddiWiringDiagramView,
    ddiLayoutDrawingView,
    ddiWiringList,
    ddiConnectionTable,
    ddiHarnessComponentView
}

/// <summary>
/// Type of drawing item.
/// </summary>
public enum TDrawingItemType
{
    /// <summary>
    /// ditPolyline is the only member, so it is also the default value 0. A switch over this enum
    /// has just one named case.
    /// </summary>
    ditPolyline
}

/// <summary>
/// The line thickness, measured in pixels.
/// </summary>
public enum TDrawingLineSize
{
    /// <summary>
    /// These are the only values in the file that are set explicitly, and they equal the thickness
    /// in pixels, so a member casts straight to its size: (int)dlsMedium is 2. dlsZeroSize is 0 and
    /// is also what an unset TDrawingLineSize holds.
    /// </summary>
    dlsZeroSize = 0,
    dlsSmall = 1,
    dlsMedium = 2,
    dlsLarge = 3
}

/// <summary>
/// Determines the functional action we should perform with our TECO processing.
/// </summary>
public enum TECO_Mode
{
    /// <summary>
    /// Performs the TECO action.
    /// </summary>
    eECO_PerformAction,
    
    /// <summary>
    /// Answers whether we can perform the TECO action.
    /// </summary>
    eECO_ValidateAction,
    
    /// <summary>
    /// Answers whether our test object can perform the functional aspect of the TECO action.
    /// </summary>
    eECO_CheckSupportForAction
}

public enum TErrorGroup
{
    /// <summary>
    /// Document Error Group
    /// </summary>
    eErrorGroupDocument,

    /// <summary>
    /// Component Error Group
    /// </summary>
    eErrorGroupComponent,

    /// <summary>
    /// Parameters Error Group
    /// </summary>
    eErrorGroupParameters,

    /// <summary>
    /// Bus Error Group
    /// </summary>
    eErrorGroupBus,

    /// <summary>
    /// Net Error Group
    /// </summary>
    eErrorGroupNet,

    /// <summary>
    /// Misc Error Group
    /// </summary>
    eErrorGroupMisc,

    /// <summary>
    /// Constraint Error Group
    /// </summary>
    eErrorGroupConstraint,

    /// <summary>
    /// Harnesses Error Group
    /// </summary>
    eErrorGroupHarnesses,

    /// <summary>
    /// HighLevelCodeSymbols Error Group
    /// </summary>
    eErrorGroupHighLevelCodeSymbols,

    /// <summary>
    /// FSM Error Group
    /// </summary>
    eErrorGroupFSM,

    /// <summary>
    /// SdConnections Error Group
    /// </summary>
    eErrorGroupSdConnections,

    /// <summary>
    /// SdMatedParts Error Group
    /// </summary>
    eErrorGroupSdMatedParts,

    /// <summary>
    /// HarWiringDiagram Error Group
    /// </summary>
    eErrorGroupHarWiringDiagram,

    /// <summary>
    /// HarLayoutDrawing Error Group
    /// </summary>
    eErrorGroupHarLayoutDrawing,

    /// <summary>
    /// ElectronicsSystemDesign Error Group
    /// </summary>
    eErrorGroupElectronicsSystemDesign,

    /// <summary>
    /// EsdI2CInterface Error Group
    /// </summary>
    eErrorGroupEsdI2CInterface,

    /// <summary>
    /// ReuseBlock Error Group
    /// </summary>
    eErrorGroupReuseBlock
}

public enum TErrorKind
{
    /// <summary>
    /// No member sets an explicit value, so eError_OffGridObject is 0 and each later member is one
    /// more than the one before it. Reordering, removing or inserting members changes the numbers
    /// of everything after that point. Any stored or integer-passed TErrorKind would then be read
    /// as a different error.
    /// </summary>
    eError_OffGridObject,
    eError_OffDocumentObject,
    eError_MissingChildDocument,
    eError_MissingChildProject,
    eError_PortNotLinkedToSheetSymbol,
    eError_SheetEntryNotLinkedToPort,
    eError_DuplicateDocumentNumbers,
    eError_UnconnectedWire,
    eError_UnconnectedNetItem,
    eError_NetWithNoDrivingSource,
    eError_FloatingInputPinsOnNet,
    eError_DifferentConnectionCodesOnNet,
    eError_MultipleSameConnectionCodeOnNet,
    eError_MultipleNamesForNet,
    eError_AddingItemsFromHiddenNetToNet,
    eError_AddingHiddenNet,
    eError_PowerObjectScopeChange,

    /// <summary>
    /// Net parameter name is invalid.
    /// </summary>
    eError_NetParameterInvalidName,

    /// <summary>
    /// The net parameter value is invalid.
    /// </summary>
    eError_NetParameterInvalidValue,
    eError_MismatchedBusSectionOrdering,
    eError_MismatchedFirstGenericIndex,
    eError_MismatchedSecondGenericIndex,
    eError_MismatchedIOTypeOnBus,
    eError_BusIndexOutOfRange,
    eError_RangeSyntaxError,
    eError_IllegalBusDefinition,
    eError_IllegalBusRangeValue,
    eError_MismatchedBusWidths,
    eError_MismatchedBusLabelOrdering,
    eError_MixedGenericAndNumericBusLabels,
    eError_UnDesignatedPart,
    eError_DuplicateComponentDesignator,
    eError_DuplicateSheetSymbolDesignator,
    eError_DuplicateNets,
    eError_DuplicatePinsInComponent,
    eError_DuplicateSheetEntrysInSheetSymbol,
    eError_DuplicatePortsInDocument,
    eError_DuplicateSubParts,
    eError_MismatchedHiddenPinConnections,
    eError_MismatchedPinVisibility,

    /// <summary>
    /// duplicate p/p parameters with differing values.
    /// </summary>
    eError_SameParameterWithDifferentValues,

    /// <summary>
    /// duplicate p/p parameters and their types don't match.
    /// </summary>
    eError_SameParameterWithDifferentTypes,
    eError_MissingModel,
    eError_ModelInDifferentLocation,
    eError_MissingModelInFile,
    eError_DuplicateModelsFound,
    eError_MissingModelParameter,
    eError_ErrorInModelParameter,
    eError_DuplicatePinsInPortMap,
    eError_MissingPinInPortMap,
    eError_MissingPinsPortMapSequence,
    eError_DuplicateImplementation,
    eError_UnusedPartInComponent,
    eError_ExtraPinInComponentDisplayMode,
    eError_MissingPinInComponentDisplayMode,
    eError_MismatchedBusAndWire,
    eError_FloatingNetLabel,
    eError_FloatingPowerObject,
    eError_SinglePinNet,
    eError_SignalWithNoLoad,
    eError_SignalWithNoDriver,
    eError_SignalWithMultipleDrivers,
    eError_AutoAssignedPin,
    /// <summary>
    /// eError_NoError sits partway through the list, not first, so its numeric value is not zero.
    /// Code that treats the default value 0 as "no error" would get eError_OffGridObject instead;
    /// compare against this member by name.
    /// </summary>
    eError_NoError,
    eError_MultipleTopLevelDocuments,
    eError_MultipleConfigurationTargets,
    eError_ConflictingConstraints,
    eError_MissingConfigurationTarget,
    eError_DuplicateUniqueIDs,
    eError_DifferentialPairMissingPositiveNet,
    eError_DifferentialPairMissingNegativeNet,
    eError_DifferentialPairSameNetInMultiplePairs,
    eError_DifferentialPairMisConnected,
    eError_DifferentialPairInversedPolarity,
    eError_DifferentialPairUnconnectedNet,
    eError_ConstraintPortWithoutPin,
    eError_ConstraintBoardNotFound,
    eError_ConstraintConnectorCreationFailed,
    eError_ConstraintDuplicateBoardInstance,
    eError_MissingChildEntity,
    eError_OpenBusLinkForbidden,
    eError_OpenBusLinkMismatchingPorts,
    eError_HarnessDefinitionConflict,
    eError_HarnessNetMissingHarnessType,
    eError_UnknownHarnessDefinitionName,
    eError_BusNetItemOnHarnessNet,
    eError_HarnessItemOnWireNet,
    eError_HarnessItemOnBusNet,
    eError_HarnessConnectorNameSyntax,
    eError_MultipleHarnessTypesOnHarnessNet,
    eError_OpenBusCascadedInterconnects,
    eError_OpenBusArbiterLoop,

    /// <summary>
    /// CodeSymbol missing exported embedded function in associated HDL implementation files 
    /// </summary>
    eError_CodeSymbolMissingExportedRoutine,
    eError_CodeSymbolNoExportedRoutines,

    /// <summary>
    /// Two or more High Level Code Symbols have the same code entry or entity name.
    /// </summary>
    eError_CodeSymbolDuplicateCodeEntryNames,

    /// <summary>
    /// The build target places illegal restrictions on the names used
    /// for code symbols.
    /// </summary>
    eError_CodeSymbolReservedNamesUsed,

    /// <summary>
    /// The build target considers HDL code symbol routines to have different names
    /// because they differ in case (i.e. are not canonically equivalent names).
    /// </summary>
    eError_CodeSymbolIdentifierCaseMismatch,

    /// <summary>
    /// Either a HDL report a name width violation or the component editor
    /// renamed an illegally used symbol name and updated relevant
    /// net connections to the new symbol name.
    /// </summary>
    eError_HDLIdentifierRenamed,

    /// <summary>
    /// Two or more device sheets with the same name found in project scope
    /// or a device sheet found embedded in a documnet with the same name
    /// as a top level document. See also eError_SheetNamesClash.
    /// </summary>
    eError_AmbiguousDeviceSheet,

    /// <summary>
    /// Two or more sheet documnets with the same name.
    /// </summary>
    eError_SheetNamesClash,

    /// <summary>
    /// A model embedded in a schematic library component requires an editor
    /// which is not supported by the current build.
    /// </summary>
    eError_MissingModelEditor,
    eError_DuplicateFSMStatesInDocument,
    eError_NoInputToFSMState,
    eError_NoOutputFromFSMState,
    eError_MultipleFSMTransitionsBetweenStates,
    eError_FSMTransitionEmptyCondition,
    eError_NoDefaultFSMState,
    eError_UnreachableFSMStates,
    eError_UnusedFSMPort,
    eError_UnApplicableRevisionState,

    /// <summary>
    /// Variant integrity refers to inconsistencies in how a variant was defined relative to a change
    /// on the Variant or Component Type since then. Integrity issues can be of two flavors: Missing parameter: A new
    /// Parameter Value defined on the original
    /// data does not exist in the Variant (i.e. the Variant set up
    /// is missing data in a potential countdown list). Missing variant: A new Value on the original data does not exist in the Variant (i.e. the Variant set up is missing a new state).
    /// Here, missing data refers to a missing item in the "countdown" list of states represented by the variant(s).
    /// </summary>
    eError_VariantIntegrity,
    eError_OutOfDateRevision,
    eError_ObsoleteRevision,
    eError_SdDifferentNetNames,
    eError_SdEmptyEntry,
    eError_SdNoMatedPart,
    eError_SdNoExternalNet,
    eError_SdUnresolvedConflict,
    eError_CircularDocumentDependency,
    eError_MultiChannelAlternate,
    eError_AlternateItemFail,
    eError_UnsynchronizedSchAndExternalNetNames,

    /// <summary>
    /// A component isn't found in a project source file returned by CResolveComponent.
    /// </summary>
    eError_DeletedComponent,

    /// <summary>
    /// A component doesn't have any footprints found in a source file returned by CResolveComponent.
    /// </summary>
    eError_GenericComponent,

    /// <summary>
    /// A directive is floating.
    /// </summary>
    eError_FloatingDirectiveObject,

    /// <summary>
    ///  Sheet symbols with the same index value found
    /// </summary>
    eError_SheetSymbolsWithDuplicatedIndexes,

    /// <summary>
    /// Duplicated files were found
    /// </summary>
    eError_DuplicatedProjectFiles,

    /// <summary>
    /// Wire terminations are missing
    /// </summary>
    eError_HarWDUnwiredConnection,

    /// <summary>
    /// Wire drawing is missing
    /// </summary>
    eError_HarWDUnterminatedWire,

    /// <summary>
    /// Wire drawing terminating at a spot not on a pin
    /// </summary>
    eError_HarWDWireTerminatedAtWrongPin,

    /// <summary>
    /// Unable to generate nets because the circuit contains a shorted net 
    /// </summary>
    eError_HarWDShortedNets,

    /// <summary>
    /// The cable has no terminated wires
    /// </summary>
    eError_HarWDEmptyCableObject,

    /// <summary>
    /// The cable has no terminated wires 
    /// </summary>
    eError_HarWDEmptyShieldObject,

    /// <summary>
    /// The twisted pair/wire has no terminated wires 
    /// </summary>
    eError_HarWDEmptyTwistObject,

    /// <summary>
    /// The splice has no terminated wires
    /// </summary>
    eError_HarWDUnconnectedSpliceObject,

    /// <summary>
    /// Duplicate wire designator
    /// </summary>
    eError_HarWDDuplicateDesignator,

    /// <summary>
    /// The shield has terminated wires, but is itself unterminated
    /// </summary>
    eError_HarWDUnwiredShieldConnection,

    /// <summary>
    /// There are no crimp connections defined on a connector that has wire terminations defined
    /// </summary>
    eError_HarWDUnspecifiedConnectorCrimps,

    /// <summary>
    /// Found a cable that has too few elements connected
    /// </summary>
    eError_HarWDCableWithOnlyOneElement,

    /// <summary>
    /// Found a shield that has too few elements connected
    /// </summary>
    eError_HarWDShieldWithOnlyOneElement,

    /// <summary>
    /// Found a twisted pair/wires object that has too few elements connected
    /// </summary>
    eError_HarWDTwistWithOnlyOneElement,

    /// <summary>
    /// The splice has not enough terminated wires
    /// </summary>
    eError_HarWDSpliceWithOnlyOneWire,

    /// <summary>
    /// Found a net containing wires with multiple wire color definitions
    /// </summary>
    eError_HarWDWireNetWithMultipleWireColors,

    /// <summary>
    /// A splice is connected to multiple objects with no drops or controlling wire terminations defined
    /// </summary>
    eError_HarWDUnnecessarySplice,

    /// <summary>
    /// A tap is connected to objects with no drops or controlling wire terminations defined
    /// </summary>
    eError_HarWDUnnecessaryTap,

    /// <summary>
    /// The end of the harness is not connected to a connector
    /// </summary>
    eError_HarWDUnconnectedTap,

    /// <summary>
    /// The end of the harness has no drops or wires defined
    /// </summary>
    eError_HarWDUnwiredTap,

    /// <summary>
    /// Found a wire that is not connected to a bundle
    /// </summary>
    eError_HarLDOrphanedWire,

    /// <summary>
    /// Found a connection point that is not connected to a bundle
    /// </summary>
    eError_HarLDOrphanedConnectionPoint,

    /// <summary>
    /// Cable/bundle has no wires or descendants
    /// </summary>
    eError_HarLDEmptyBundleObject,

    /// <summary>
    /// These members carry no summary of their own. Every member of this enum takes its value from
    /// its position, so a new kind goes after eError_HarWDUnsynchronizedWire; inserting one here
    /// would shift every later value.
    /// </summary>
    eError_HarLDDuplicateDesignator,
    eError_UnconnectedHarnessEntry,
    eError_InvalidHarnessConnectorConnection,
    eError_SinglePort,
    eError_EsdFunctionalBlockWithoutImplementation,
    eError_EsdFunctionalBlockKeyComponentsWithoutImplementation,
    eError_EsdFunctionalBlockKeyComponentsNotProperlyImplemented,
    eError_EsdInterfaceNotProperlyImplemented,
    eError_EsdI2CInterfaceWithoutImplementation,
    eError_EsdI2CInterfaceImplementationWithWrongConnectivity,
    eError_EsdI2CInterfaceImplementationWithoutPullUpResistors,
    eError_ReuseBlockUnApplicableRevisionState,
    eError_ReuseBlockOutOfDateRevision,
    eError_ReuseBlockDirectConnection,

    /// <summary>
    /// Multiple wire groups in the termination table are sharing the same short net
    /// </summary>
    eError_HarWDUnsynchronizedWire
}

public enum TFSMCodingStyle_DropDownList
{
    /// <summary>
    /// This enum and TFSMEncodingStyle_DropDownList share the eFMSDropDownList_ prefix. Both start
    /// at 0, so the same number means a different choice in each enum.
    /// </summary>
    eFMSDropDownList_OneProcess,
    eFMSDropDownList_TwoProcesses,
    eFMSDropDownList_ThreeProcesses
}

public enum TFSMEncodingStyle_DropDownList
{
    eFMSDropDownList_OneHot,
    eFMSDropDownList_Binary,
    eFMSDropDownList_Gray
}

/// <summary>
/// Enum holding all the matched types that a var variable can encounter.
/// </summary>
public enum TFieldType
{
    /// <summary>
    /// ftUnknown is 0, so an unset TFieldType reads as unknown. Each later type is numbered by its
    /// position; inserting one would change the value of every type after it.
    /// </summary>
    ftUnknown,
    ftString,
    ftSmallint,
    ftInteger,
    ftWord,
    ftBoolean,
    ftFloat,
    ftCurrency,
    ftBCD,
    ftDate,
    ftTime,
    ftDateTime,
    ftBytes,
    ftVarBytes,
    ftAutoInc,
    ftBlob,
    ftMemo,
    ftGraphic,
    ftFmtMemo,
    ftParadoxOle,
    ftDBaseOle,
    ftTypedBinary,
    ftCursor,
    ftFixedChar,
    ftWideString,
    ftLargeint,
    ftADT,
    ftArray,
    ftReference,
    ftDataSet,
    ftOraBlob,
    ftOraClob,
    ftVariant,
    ftInterface,
    ftIDispatch,
    ftGuid,
    ftTimeStamp,
    ftFMTBcd,
    ftFixedWideChar,
    ftWideMemo,
    ftOraTimeStamp,
    ftOraInterval,
    ftLongWord,
    ftShortint,
    ftByte,
    ftExtended,
    ftConnection,
    ftParams,
    ftStream,
    ftTimeStampOffset,
    ftObject,
    ftSingle
}

/// <summary>
/// TFilterKind
/// </summary>
public enum TFilterKind
{
    /// <summary>
    /// eFilter_All is 0, so a filter left at its default selects everything and not a narrower kind
    /// of item.
    /// </summary>
    eFilter_All,
    eFilter_Documents,
    eFilter_Projects,
    eFilter_Workspaces,
    eFilter_ProjectSource_PCB,
    eFilter_ProjectSource_FPGA,
    eFilter_ProjectSource_Core,
    eFilter_ProjectSource_EMB,
    eFilter_ProjectSource_ILB,
    eFilter_ECOFiles,
    eFilter_ProjectSource_SCR,
    eFilter_ProjectSource_SystemDesign,
    eFilter_ProjectSource_Harness,
    eFilter_ProjectSource_HarnessDesign
}

public enum TFlattenMode
{
    /// <summary>
    /// Smart flattening makes instances ports on the hierarchical sheet symbol connect to local signals.
    /// This smart flattening removes the need for hierarchical port names to be meaningful when transforming
    /// a hierarchy to flat. It now doesn't matter what the port name is on the low level hierarchical block.
    /// </summary>
    eFlatten_Smart,

    /// <summary>
    /// Flat, does not flatten at all.
    /// </summary>
    eFlatten_Flat,

    /// <summary>
    /// Hierarchical with global port support. Changes signal net labels of sheet symbols
    /// to created global ports if they match port names on lower level sheet symbols.
    /// </summary>
    eFlatten_Hierarchical_GlobalPorts,

    /// <summary>
    /// These two flatten modes carry no summary. They are numbered 3 and 4 after the three
    /// commented modes.
    /// </summary>
    eFlatten_Global,
    eFlatten_Hierarchical_Strict
}

public enum THighlightMethod
{
    /// <summary>
    /// The highlight methods have no explicit values, so a combination of them cannot be stored in
    /// one value of this enum.
    /// </summary>
    eHighlight_Filter,
    eHighlight_Zoom,
    eHighlight_Select,
    eHighlight_Graph,
    eHighlight_Dim,
    eHighlight_Thicken,
    eHighlight_ZoomCursor,
    eHighlight_ForceSmooth
}

/// <summary>
/// Indicates the identifiers kind
/// </summary>
public enum TLibIdentifierKind
{
    /// <summary>
    /// Refers to any kind of identifier
    /// </summary>
    eLibIdentifierKind_Any,
    /// <summary>
    /// These identifier kinds follow eLibIdentifierKind_Any, which is 0 and matches any kind of
    /// identifier.
    /// </summary>
    eLibIdentifierKind_NameNoType,
    eLibIdentifierKind_NameWithType,
    eLibIdentifierKind_FullPath,
    eLibIdentifierKind_VaultName
}

public enum TLogicalState
{
    /// <summary>
    /// eLogicalStateNoError is the last member, not the default. A TLogicalState left at
    /// default(TLogicalState) reads as eLogicalStateLow, which is 0.
    /// </summary>
    eLogicalStateLow,
    eLogicalStateHigh,
    eLogicalStateUnknown,
    eLogicalStateNoError
}

public enum TMBAMateOrientation
{
    /// <summary>
    /// moOutsideOutside is 0 and is what an unset orientation holds.
    /// </summary>
    moOutsideOutside,
    moOutsideInside
}

/// <summary>
/// Specify the type of the mate.
/// </summary>
public enum TMBAMateType
{
    /// <summary>
    /// mtAuto is 0, so a mate whose type is never given falls back to the automatic choice.
    /// </summary>
    mtAuto,
    mtParallel,
    mtConcentric
}

public enum TMBAMeasurementSystem
{
    /// <summary>
    /// msMetric is 0 and is the default system. TMBAUnit below also puts its metric member at 0.
    /// </summary>
    msMetric,
    msImperial
}

/// <summary>
/// Kind of object.
/// </summary>
public enum TMBAObjectKind
{
    /// <summary>
    /// okUnknown is 0, so an object kind that is never assigned reads as unknown. The kinds after
    /// it take their values from their order.
    /// </summary>
    okUnknown,

    okDocument,

    /// <summary>
    /// Object deriving from ISceneObject
    /// </summary>
    okSceneObject,

    /// <summary>
    /// Data model mesh object at the root of the scene hierarchy.
    /// </summary>
    okMesh,

    /// <summary>
    /// Part being placed directly, so not as a component and not as a part on a board.
    /// </summary>
    okPart,

    /// <summary>
    /// Minimal representation of a component associated with a part being placed by the mechanical board assembler.
    /// </summary>
    okComponent,

    okFootprint,

    /// <summary>
    /// As specified in ISO 16792-1, from CAD data (pcbdoc) or imported as model (step, x_t, x_b, igs)
    /// </summary>
    okBoard,

    okBoardLayer,

    okBody3D,

    okNet,

    okNetClass,

    okConnection,

    okPhysicalConnection,

    okPin,

    okPad,

    okPinMapping,

    okMate,

    okMatingItem,

    okFace
}

/// <summary>
/// Specify the part type.
/// </summary>
public enum TMBAPartType
{
    /// <summary>
    /// ptPCB is 0, so an unset part type reads as a PCB part.
    /// </summary>
    ptPCB,
    ptMBA,
    ptSTEP
}

public enum TMBAUnit
{
    /// <summary>
    /// eMetric and eImperial have the same order as msMetric and msImperial, so their numbers
    /// match. They are still separate types and need an explicit cast to convert.
    /// </summary>
    eMetric,
    eImperial
}

public enum TMBA_SDK_ControllerResult
{
    /// <summary>
    /// crSuccess is 0. Every failure result is nonzero, so a test against 0 separates success from
    /// all of them.
    /// </summary>
    crSuccess,
    crObjectNotFound,
    crActionNotSupported,
    crWrongValue
}
