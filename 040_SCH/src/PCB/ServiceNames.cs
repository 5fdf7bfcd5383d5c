/*
 * Defines a flat set of public string constants, one per name, so other code can refer to each
 * name through a symbol instead of repeating its literal text. The class has no methods, fields or
 * state, so nothing needs to be initialized and there is no call order to respect. Each value is a
 * compile-time constant that the C# compiler copies into every assembly that references it.
 */
namespace PCB;

/// <summary>
/// A static class cannot be instantiated or inherited, and const members are implicitly static, so
/// each name is read as ServiceNames.Member. Because every member is a compile-time constant, it
/// can appear in switch case labels, attribute arguments and optional parameter defaults, where a
/// static readonly field would not compile. If a value changes, an assembly compiled against the
/// old value keeps the old text until it is rebuilt.
/// </summary>
public static class ServiceNames
{
    /// <summary>
    /// Most identifiers follow one pattern: take the string value, remove every underscore, and
    /// append ServiceName. For example, "PCB_LayerIterator" becomes PCBLayerIteratorServiceName.
    /// Only the string value is stored, so renaming an identifier leaves the value, and any
    /// comparison made against it, unchanged.
    /// </summary>
    public const string PCBLayerIteratorServiceName = "PCB_LayerIterator";
    public const string PCBPrimitiveServiceName = "PCB_Primitive";
    public const string PCBGroupServiceName = "PCB_Group";
    public const string PCBPolygonServiceName = "PCB_Polygon";
    public const string PCBAbstractIteratorServiceName = "PCB_AbstractIterator";
    public const string PCBRectangularPrimitiveServiceName = "PCB_RectangularPrimitive";
    public const string PCBAbstractOptionsServiceName = "PCB_AbstractOptions";
    public const string PCBRuleServiceName = "PCB_Rule";
    /// <summary>
    /// A value can hold more than one underscore, and the identifier drops all of them.
    /// "PCB_ModelProperties_Base" maps to PCBModelPropertiesBaseServiceName, so the value cannot be
    /// rebuilt from the identifier by inserting a single underscore after the PCB prefix.
    /// </summary>
    public const string PCBModelPropertiesBaseServiceName = "PCB_ModelProperties_Base";
    /// <summary>
    /// "PCB_ContourMaker" and the "PCB_ContourMaker2" value further down are two different strings.
    /// A trailing digit is part of the text, so code that uses one constant will not match the
    /// other.
    /// </summary>
    public const string PCBContourMakerServiceName = "PCB_ContourMaker";
    public const string PCBLayerObjectServiceName = "PCB_LayerObject";
    public const string PCBObjectClassServiceName = "PCB_ObjectClass";
    public const string PCBObjectClassBaseServiceName = "PCB_ObjectClassBase";
    /// <summary>
    /// "PCB_DifferentialPairsRoutingRule" and the later "PCB_DifferentialPairsRoutingRule2" are
    /// separate constants with separate values. Because the shorter string is a prefix of the
    /// longer one, a prefix or StartsWith test would match both, while an equality test matches
    /// only one.
    /// </summary>
    public const string PCBDifferentialPairsRoutingRuleServiceName = "PCB_DifferentialPairsRoutingRule";
    public const string PCBPadServiceName = "PCB_Pad";
    public const string PCBRegionServiceName = "PCB_Region";
    public const string PCBDimensionServiceName = "PCB_Dimension";
    public const string PCBLinearDimensionServiceName = "PCB_LinearDimension";
    public const string PCBRadialDimensionServiceName = "PCB_RadialDimension";
    public const string PCBLayerSetServiceName = "PCB_LayerSet";
    public const string PCBLayerListIteratorServiceName = "PCB_LayerListIterator";
    public const string PCBLayerUtilsServiceName = "PCB_LayerUtils";
    public const string PCBLayerSetUtilsServiceName = "PCB_LayerSetUtils";
    /// <summary>
    /// "PCB_Factory" follows the same shape as the names around it: prefix, underscore, then the
    /// rest in Pascal case with no further separators.
    /// </summary>
    public const string PCBFactoryServiceName = "PCB_Factory";
    public const string PCBBoardServiceName = "PCB_Board";
    public const string PCBLayerStackServiceName = "PCB_LayerStack";
    public const string PCBInternalPlaneServiceName = "PCB_InternalPlane";
    public const string PCBMechanicalLayerPairsServiceName = "PCB_MechanicalLayerPairs";
    public const string PCBGroupIteratorServiceName = "PCB_GroupIterator";
    public const string PCBContourServiceName = "PCB_Contour";
    public const string PCBGeometricPolygonServiceName = "PCB_GeometricPolygon";
    public const string PCBBoardOutlineServiceName = "PCB_BoardOutline";
    public const string PCBSheetServiceName = "PCB_Sheet";
    public const string PCBBoardLayerSetServiceName = "PCB_BoardLayerSet";
    public const string PCBBoardLayerSetManagerServiceName = "PCB_BoardLayerSetManager";
    public const string PCBOutputOptionsServiceName = "PCB_OutputOptions";
    public const string PCBECOOptionsServiceName = "PCB_ECOOptions";
    public const string PCBGerberOptionsServiceName = "PCB_GerberOptions";
    public const string PCBPrinterOptionsServiceName = "PCB_PrinterOptions";
    public const string PCBAdvancedPlacerOptionsServiceName = "PCB_AdvancedPlacerOptions";
    public const string PCBDrillLayerPairServiceName = "PCB_DrillLayerPair";
    public const string PCBViolationServiceName = "PCB_Violation";
    public const string PCBNetServiceName = "PCB_Net";
    public const string PCBDifferentialPairServiceName = "PCB_DifferentialPair";
    public const string PCBBoardIteratorServiceName = "PCB_BoardIterator";
    public const string PCBSpatialIteratorServiceName = "PCB_SpatialIterator";
    public const string PCBTextServiceName = "PCB_Text";
    public const string PCBAxisServiceName = "PCB_Axis";
    public const string PCBComponentServiceName = "PCB_Component";
    public const string PCBPrimitiveCounterServiceName = "PCB_PrimitiveCounter";
    public const string PCBGraphicalViewServiceName = "PCB_GraphicalView";
    public const string PCBLayerObjectIteratorServiceName = "PCB_LayerObjectIterator";
    /// <summary>
    /// Here the underscore comes right after PCB, giving "PCB_3DKeyFrame". That differs from the
    /// PCB3D_ values such as "PCB3D_Transformation" below. Both kinds of identifier start with
    /// PCB3D, so the identifier alone does not show where the underscore sits; the literal has to
    /// be checked.
    /// </summary>
    public const string PCB3DKeyFrameServiceName = "PCB_3DKeyFrame";
    public const string PCB3DKeyFrameIteratorServiceName = "PCB_3DKeyFrameIterator";
    public const string PCB3DMovieServiceName = "PCB_3DMovie";
    public const string PCB3DMovieIteratorServiceName = "PCB_3DMovieIterator";
    public const string PCB3DMovieManagerServiceName = "PCB_3DMovieManager";
    public const string PCBCoordinateServiceName = "PCB_Coordinate";
    public const string PCBLibraryIteratorServiceName = "PCB_LibraryIterator";
    public const string PCBEmbeddedBoardServiceName = "PCB_EmbeddedBoard";
    public const string PCBWideStringsServiceName = "PCB_WideStrings";
    public const string PCBModelOptionsServiceName = "PCB_ModelOptions";
    public const string PCBSystemOptionsServiceName = "PCB_SystemOptions";
    public const string PCBInteractiveRoutingOptionsServiceName = "PCB_InteractiveRoutingOptions";
    public const string PCBArcServiceName = "PCB_Arc";
    public const string PCBTrackServiceName = "PCB_Track";
    public const string PCBFillServiceName = "PCB_Fill";
    public const string PCBViaServiceName = "PCB_Via";
    public const string PCBLibComponentServiceName = "PCB_LibComponent";
    public const string PCBLibraryServiceName = "PCB_Library";
    public const string PCBLibraryLoaderSaverServiceName = "PCB_LibraryLoaderSaver";
    public const string PCBLettersCacheServiceName = "PCB_LettersCache";
    public const string PCBTTFontDataServiceName = "PCB_TTFontData";
    public const string PCBTTFontsCacheServiceName = "PCB_TTFontsCache";
    public const string PCBModelServiceName = "PCB_Model";
    /// <summary>
    /// This run of values has no PCB_ prefix at all. For PointList, DoubleList, CardinalList,
    /// Spline and OccWrapper, the identifier is the value with ServiceName appended, so "PointList"
    /// becomes PointListServiceName.
    /// </summary>
    public const string PointListServiceName = "PointList";
    public const string DoubleListServiceName = "DoubleList";
    public const string CardinalListServiceName = "CardinalList";
    public const string SplineServiceName = "Spline";
    public const string OccWrapperServiceName = "OccWrapper";
    /// <summary>
    /// "PCB3D_Transformation" places its underscore after 3D rather than after PCB, unlike the
    /// PCB_3D... values above. Its identifier is still built by dropping the underscore, so
    /// PCB3D_Transformation becomes PCB3DTransformationServiceName.
    /// </summary>
    public const string PCB3DTransformationServiceName = "PCB3D_Transformation";
    public const string PCBSplitPlaneServiceName = "PCB_SplitPlane";
    public const string PCBDrillTableGraphicIteratorServiceName = "PCB_DrillTableGraphicIterator";
    public const string PCBDrillTableServiceName = "PCB_DrillTable";
    public const string PCBSpecctraDSNFileServiceName = "PCB_SpecctraDSNFile";
    public const string PCBSpecialStringConverterServiceName = "PCB_SpecialStringConverter";
    /// <summary>
    /// "PCB_ContourUtilities" and the last entry, "PCB_ArcContourUtilities", do not share a common
    /// prefix beyond "PCB_", so a search by prefix for one will not find the other.
    /// </summary>
    public const string PCBContourUtilitiesServiceName = "PCB_ContourUtilities";
    public const string PCBContourMaker2ServiceName = "PCB_ContourMaker2";
    public const string PCBComponentPainterViewServiceName = "PCB_ComponentPainterView";
    public const string PCBDocumentPainterListenerServiceName = "PCB_DocumentPainterListener";
    public const string PCBDocumentPainterViewServiceName = "PCB_DocumentPainterView";
    public const string PCBGroupComparisionResultServiceName = "PCB_GroupComparisionResult";
    public const string PCBPrimitiveComparatorServiceName = "PCB_PrimitiveComparator";
    public const string PCBServerInterfaceServiceName = "PCB_ServerInterface";
    public const string PCBDesignRuleCheckerOptionsServiceName = "PCB_DesignRuleCheckerOptions";
    public const string PCBSpecctraRouterOptionsServiceName = "PCB_SpecctraRouterOptions";
    public const string PCBOptionsListServiceName = "PCB_OptionsList";
    public const string PCBMechanicalLayerServiceName = "PCB_MechanicalLayer";
    /// <summary>
    /// PCB_ObjectClass2 is declared before PCB_ObjectClass1. Declaration order inside the class has
    /// no effect on the values or on how the constants are referenced. Together with the unsuffixed
    /// "PCB_ObjectClass" and "PCB_ObjectClassBase" above, these are four distinct strings.
    /// </summary>
    public const string PCBObjectClass2ServiceName = "PCB_ObjectClass2";
    public const string PCBObjectClass1ServiceName = "PCB_ObjectClass1";
    /// <summary>
    /// From here the values name constraints and rules. The suffix varies between Constraint, Rule
    /// and none (for example "PCB_MinimumAnnularRing" and "PCB_AcuteAngle"), so no common ending
    /// can be used to pick out this group from the string alone.
    /// </summary>
    public const string PCBClearanceConstraintServiceName = "PCB_ClearanceConstraint";
    public const string PCBParallelSegmentConstraintServiceName = "PCB_ParallelSegmentConstraint";
    public const string PCBMaxMinWidthConstraintServiceName = "PCB_MaxMinWidthConstraint";
    public const string PCBMaxMinLengthConstraintServiceName = "PCB_MaxMinLengthConstraint";
    public const string PCBMatchedNetLengthsConstraintServiceName = "PCB_MatchedNetLengthsConstraint";
    public const string PCBDaisyChainStubLengthConstraintServiceName = "PCB_DaisyChainStubLengthConstraint";
    public const string PCBPowerPlaneConnectStyleRuleServiceName = "PCB_PowerPlaneConnectStyleRule";
    public const string PCBPolygonConnectStyleRuleServiceName = "PCB_PolygonConnectStyleRule";
    public const string PCBRoutingTopologyRuleServiceName = "PCB_RoutingTopologyRule";
    public const string PCBRoutingPriorityRuleServiceName = "PCB_RoutingPriorityRule";
    public const string PCBRoutingLayersRuleServiceName = "PCB_RoutingLayersRule";
    public const string PCBRoutingCornerStyleRuleServiceName = "PCB_RoutingCornerStyleRule";
    public const string PCBRoutingViaStyleRuleServiceName = "PCB_RoutingViaStyleRule";
    public const string PCBPowerPlaneClearanceRuleServiceName = "PCB_PowerPlaneClearanceRule";
    public const string PCBSolderMaskExpansionRuleServiceName = "PCB_SolderMaskExpansionRule";
    public const string PCBPasteMaskExpansionRuleServiceName = "PCB_PasteMaskExpansionRule";
    public const string PCBShortCircuitConstraintServiceName = "PCB_ShortCircuitConstraint";
    public const string PCBBrokenNetRuleServiceName = "PCB_BrokenNetRule";
    public const string PCBViasUnderSMDConstraintServiceName = "PCB_ViasUnderSMDConstraint";
    public const string PCBMaximumViaCountRuleServiceName = "PCB_MaximumViaCountRule";
    public const string PCBMinimumAnnularRingServiceName = "PCB_MinimumAnnularRing";
    public const string PCBAcuteAngleServiceName = "PCB_AcuteAngle";
    public const string PCBConfinementConstraintServiceName = "PCB_ConfinementConstraint";
    public const string PCBComponentClearanceConstraintServiceName = "PCB_ComponentClearanceConstraint";
    public const string PCBComponentRotationsRuleServiceName = "PCB_ComponentRotationsRule";
    public const string PCBPermittedLayersRuleServiceName = "PCB_PermittedLayersRule";
    public const string PCBSignalStimulusServiceName = "PCB_SignalStimulus";
    /// <summary>
    /// The four overshoot and undershoot values differ only in their last word pair, such as Fall
    /// versus Rise and Overshoot versus Undershoot, so each must be referenced by its own constant.
    /// </summary>
    public const string PCBMaxOvershootFallServiceName = "PCB_MaxOvershootFall";
    public const string PCBMaxOvershootRiseServiceName = "PCB_MaxOvershootRise";
    public const string PCBMaxUndershootFallServiceName = "PCB_MaxUndershootFall";
    public const string PCBMaxUndershootRiseServiceName = "PCB_MaxUndershootRise";
    /// <summary>
    /// These rule values start with "PCB_Rule" followed by the measured quantity, unlike the
    /// earlier "PCB_...Rule" values that put Rule at the end. Both orders occur, so a test on
    /// either position alone would miss part of the set.
    /// </summary>
    public const string PCBRuleMaxMinImpedanceServiceName = "PCB_RuleMaxMinImpedance";
    public const string PCBRuleMinSignalTopValueServiceName = "PCB_RuleMinSignalTopValue";
    public const string PCBRuleMaxSignalBaseValueServiceName = "PCB_RuleMaxSignalBaseValue";
    /// <summary>
    /// "PCB_RuleFlightTime_RisingEdge" keeps an inner underscore before the edge name, while the
    /// neighboring "PCB_RuleMaxSlopeRisingEdge" has none. The identifiers,
    /// PCBRuleFlightTimeRisingEdgeServiceName and PCBRuleMaxSlopeRisingEdgeServiceName, look alike
    /// because every underscore is dropped.
    /// </summary>
    public const string PCBRuleFlightTimeRisingEdgeServiceName = "PCB_RuleFlightTime_RisingEdge";
    public const string PCBRuleFlightTimeFallingEdgeServiceName = "PCB_RuleFlightTime_FallingEdge";
    public const string PCBRuleMaxSlopeRisingEdgeServiceName = "PCB_RuleMaxSlopeRisingEdge";
    public const string PCBRuleMaxSlopeFallingEdgeServiceName = "PCB_RuleMaxSlopeFallingEdge";
    public const string PCBNetsToIgnoreRuleServiceName = "PCB_NetsToIgnoreRule";
    public const string PCBSMDToCornerConstraintServiceName = "PCB_SMDToCornerConstraint";
    public const string PCBRuleSupplyNetsServiceName = "PCB_RuleSupplyNets";
    public const string PCBMaxMinHoleSizeConstraintServiceName = "PCB_MaxMinHoleSizeConstraint";
    public const string PCBTestPointStyleRuleServiceName = "PCB_TestPointStyleRule";
    public const string PCBTestPointUsageServiceName = "PCB_TestPointUsage";
    public const string PCBUnConnectedPinRuleServiceName = "PCB_UnConnectedPinRule";
    public const string PCBSMDToPlaneConstraintServiceName = "PCB_SMDToPlaneConstraint";
    public const string PCBSMDNeckDownConstraintServiceName = "PCB_SMDNeckDownConstraint";
    public const string PCBLayerPairsRuleServiceName = "PCB_LayerPairsRule";
    public const string PCBFanoutControlRuleServiceName = "PCB_FanoutControlRule";
    public const string PCBMaxMinHeightConstraintServiceName = "PCB_MaxMinHeightConstraint";
    /// <summary>
    /// The "2" suffix makes this a separate value from "PCB_DifferentialPairsRoutingRule" declared
    /// near the top. Each constant has to be used where its exact string is wanted.
    /// </summary>
    public const string PCBDifferentialPairsRoutingRule2ServiceName = "PCB_DifferentialPairsRoutingRule2";
    public const string PCBHoleToHoleClearanceRuleServiceName = "PCB_HoleToHoleClearanceRule";
    public const string PCBMinimumSolderMaskSliverRuleServiceName = "PCB_MinimumSolderMaskSliverRule";
    public const string PCBSilkToSolderMaskClearanceRuleServiceName = "PCB_SilkToSolderMaskClearanceRule";
    public const string PCBSilkToSilkClearanceRuleServiceName = "PCB_SilkToSilkClearanceRule";
    public const string PCBCheckNetAntennaeRuleServiceName = "PCB_CheckNetAntennaeRule";
    /// <summary>
    /// "PCB_Pad2" sits apart from "PCB_Pad", "PCB_Pad3" and "PCB_Pad4", which are declared
    /// elsewhere in the class. All four are distinct strings that share the "PCB_Pad" prefix.
    /// </summary>
    public const string PCBPad2ServiceName = "PCB_Pad2";
    public const string PCBConnectionServiceName = "PCB_Connection";
    public const string PCBEmbeddedServiceName = "PCB_Embedded";
    public const string PCBDrillTableIteratorServiceName = "PCB_DrillTableIterator";
    public const string PCBSplitPlaneRegionServiceName = "PCB_SplitPlaneRegion";
    public const string PCBRegionShapeServiceName = "PCB_RegionShape";
    /// <summary>
    /// The model property values keep an underscore before the shape word, as in
    /// "PCB_ModelProperties_Extruded". This matches the "PCB_ModelProperties_Base" value near the
    /// top and the "PCB_ModelProperties_Generic" value further down.
    /// </summary>
    public const string PCBModelPropertiesExtrudedServiceName = "PCB_ModelProperties_Extruded";
    public const string PCBModelPropertiesCylinderServiceName = "PCB_ModelProperties_Cylinder";
    public const string PCBModelPropertiesSphereServiceName = "PCB_ModelProperties_Sphere";
    public const string PCBComponentBodyServiceName = "PCB_ComponentBody";
    /// <summary>
    /// The dimension values all end in Dimension and share the "PCB_" prefix with the plain
    /// "PCB_Dimension", so a suffix test on Dimension selects the whole family.
    /// </summary>
    public const string PCBAngularDimensionServiceName = "PCB_AngularDimension";
    public const string PCBLeaderDimensionServiceName = "PCB_LeaderDimension";
    public const string PCBDatumDimensionServiceName = "PCB_DatumDimension";
    public const string PCBBaselineDimensionServiceName = "PCB_BaselineDimension";
    public const string PCBCenterDimensionServiceName = "PCB_CenterDimension";
    public const string PCBOriginalDimensionServiceName = "PCB_OriginalDimension";
    public const string PCBLinearDiameterDimensionServiceName = "PCB_LinearDiameterDimension";
    public const string PCBRadialDiameterDimensionServiceName = "PCB_RadialDiameterDimension";
    public const string PCBFromToServiceName = "PCB_FromTo";
    /// <summary>
    /// The importer and logging values carry no PCB_ prefix. "Handler_Status" still has an
    /// underscore, which its identifier HandlerStatusServiceName drops in the same way as the PCB_
    /// names.
    /// </summary>
    public const string ImporterObjectServiceName = "ImporterObject";
    public const string ImporterControllerServiceName = "ImporterController";
    public const string HandlerStatusServiceName = "Handler_Status";
    public const string LayerMappingServiceName = "LayerMapping";
    public const string LayerMapServiceName = "LayerMap";
    public const string LogReportOptionServiceName = "LogReportOption";
    public const string LogReportServiceName = "LogReport";
    public const string LogSectionServiceName = "LogSection";
    public const string WizardPageObserverServiceName = "WizardPageObserver";
    /// <summary>
    /// "ImporterFile" is declared apart from "ImporterObject" and "ImporterController" above, but
    /// it shares their Importer prefix and their form without an underscore.
    /// </summary>
    public const string ImporterFileServiceName = "ImporterFile";
    public const string ImporterControllerOrcadCISServiceName = "ImporterController_OrcadCIS";
    public const string ImporterManagerServerInterfaceServiceName = "ImporterManager_ServerInterface";
    /// <summary>
    /// "PCB_Primitive2" is a separate value from "PCB_Primitive" declared near the top. Equality
    /// with one does not imply equality with the other.
    /// </summary>
    public const string PCBPrimitive2ServiceName = "PCB_Primitive2";
    public const string PCBMaskHelperServiceName = "PCB_MaskHelper";
    public const string PCBViewportServiceName = "PCB_Viewport";
    public const string PCBStrokeArrayServiceName = "PCB_StrokeArray";
    /// <summary>
    /// The layer stack and layer kind values from here on are plain "PCB_" plus a Pascal case name.
    /// "PCB_LayerStackBase" is a different string from "PCB_LayerStack" declared earlier.
    /// </summary>
    public const string PCBLayerStackBaseServiceName = "PCB_LayerStackBase";
    public const string PCBPhysicalLayerServiceName = "PCB_PhysicalLayer";
    public const string PCBElectricalLayerServiceName = "PCB_ElectricalLayer";
    public const string PCBDielectricLayerServiceName = "PCB_DielectricLayer";
    public const string PCBSolderMaskLayerServiceName = "PCB_SolderMaskLayer";
    public const string PCBMasterLayerStackServiceName = "PCB_MasterLayerStack";
    public const string PCBBoardRegionServiceName = "PCB_BoardRegion";
    public const string PCBSignalLayerServiceName = "PCB_SignalLayer";
    public const string PCBOverlayLayerServiceName = "PCB_OverlayLayer";
    public const string PCBPasteMaskLayerServiceName = "PCB_PasteMaskLayer";
    public const string PCBBendingLineServiceName = "PCB_BendingLine";
    public const string PCBDielectricObjectServiceName = "PCB_DielectricObject";
    /// <summary>
    /// These three values end in "_V7" after an underscore, and their identifiers drop it:
    /// "PCB_LayerObject_V7" becomes PCBLayerObjectV7ServiceName. They are distinct from the
    /// unsuffixed "PCB_LayerObject", "PCB_InternalPlane" and "PCB_LayerStack".
    /// </summary>
    public const string PCBLayerObjectV7ServiceName = "PCB_LayerObject_V7";
    public const string PCBInternalPlaneV7ServiceName = "PCB_InternalPlane_V7";
    public const string PCBLayerStackV7ServiceName = "PCB_LayerStack_V7";
    public const string PCBSMDPADEntryConstraintServiceName = "PCB_SMDPADEntryConstraint";
    public const string PCBLiveHandleContainerServiceName = "PCB_LiveHandleContainer";
    public const string PCBAccordinGraphicIteratorServiceName = "PCB_AccordinGraphicIterator";
    public const string PCBAccordionServiceName = "PCB_Accordion";
    public const string PCBPinPairServiceName = "PCB_PinPair";
    public const string PCBPinPairsManagerServiceName = "PCB_PinPairsManager";
    /// <summary>
    /// "InterfaceListEx" has no prefix, even though it is declared among PCB_ values. Its
    /// identifier is the value with ServiceName appended.
    /// </summary>
    public const string InterfaceListExServiceName = "InterfaceListEx";
    public const string PCBPinPairTiePointServiceName = "PCB_PinPairTiePoint";
    public const string PCBMultilineTextServiceName = "PCB_MultilineText";
    public const string PCB3DBaseShapeServiceName = "PCB_3DBaseShape";
    public const string PCB3TorvoTraMeshServiceName = "PCB_3TorvoTraMesh";
    public const string PCB3DShapeCollectionServiceName = "PCB_3DShapeCollection";
    public const string PCBMeshFaceIteratorServiceName = "PCB_MeshFaceIterator";
    public const string PCBMeshPartServiceName = "PCB_MeshPart";
    public const string PCBMeshPartIteratorServiceName = "PCB_MeshPartIterator";
    public const string PCBModelPropertiesGenericServiceName = "PCB_ModelProperties_Generic";
    public const string PCBShapeEdgeServiceName = "PCB_ShapeEdge";
    /// <summary>
    /// The shape edge values use an underscore before the edge kind, as in "PCB_ShapeEdge_Line" and
    /// "PCB_ShapeEdge_BSpline". Each of these starts with "PCB_ShapeEdge", which is also a full
    /// value on its own.
    /// </summary>
    public const string PCBShapeEdgeLineServiceName = "PCB_ShapeEdge_Line";
    public const string PCBShapeEdgeEllipseServiceName = "PCB_ShapeEdge_Ellipse";
    public const string PCBShapeEdgeParabolaServiceName = "PCB_ShapeEdge_Parabola";
    public const string PCBShapeEdgeBSplineServiceName = "PCB_ShapeEdge_BSpline";
    /// <summary>
    /// "PCB_RegionShape2" is declared among the shape edge names, but it pairs with
    /// "PCB_RegionShape" above and is a separate string.
    /// </summary>
    public const string PCBRegionShape2ServiceName = "PCB_RegionShape2";
    public const string PCBShapeEdgeCircleServiceName = "PCB_ShapeEdge_Circle";
    public const string PCBModifiedPolygonRuleServiceName = "PCB_ModifiedPolygonRule";
    public const string PCBBoard3DModelExporterServiceName = "PCB_Board3DModelExporter";
    public const string PCBColorIDServiceName = "PCB_ColorID";
    public const string PCBCopperPolygonServiceName = "PCB_CopperPolygon";
    public const string PCBGeometryLayerDataServiceName = "PCB_GeometryLayerData";
    public const string PCBGeometryItemServiceName = "PCB_GeometryItem";
    public const string PCBGeometryItemsServiceName = "PCB_GeometryItems";
    public const string PCBGeometryMakerServiceName = "PCB_GeometryMaker";
    /// <summary>
    /// The pad and via template values share the "PCB_PadVia" or "PCB_Pad"/"PCB_Via" prefixes.
    /// "PCB_PadViaLibraryManager" and "PCB_PadViaLibraryDocument" appear a few lines later and
    /// extend "PCB_PadViaLibrary".
    /// </summary>
    public const string PCBPadViaTemplateServiceName = "PCB_PadViaTemplate";
    public const string PCBPadViaTemplateLinkServiceName = "PCB_PadViaTemplateLink";
    public const string PCBPadViaLibraryServiceName = "PCB_PadViaLibrary";
    public const string PCBPadTemplateServiceName = "PCB_PadTemplate";
    public const string PCBViaTemplateServiceName = "PCB_ViaTemplate";
    public const string PCBLayerStackupDocumentPainterViewServiceName = "PCB_LayerStackupDocumentPainterView";
    public const string PCBBackDrillingServiceName = "PCB_BackDrilling";
    public const string PCBBoardRoutingOptionsServiceName = "PCB_BoardRoutingOptions";
    public const string PCBBoardOutlineClearanceConstraintServiceName = "PCB_BoardOutlineClearanceConstraint";
    public const string PCBParameterAttributesServiceName = "PCB_ParameterAttributes";
    public const string PCBParameterServiceName = "PCB_Parameter";
    public const string PCBParameterListServiceName = "PCB_ParameterList";
    public const string PCBPrimitiveParametersServiceName = "PCB_PrimitiveParameters";
    public const string PCBParametersFactoryServiceName = "PCB_ParametersFactory";
    public const string PCBKeepoutRestrictionsServiceName = "PCB_KeepoutRestrictions";
    public const string PCBPadViaLibraryManagerServiceName = "PCB_PadViaLibraryManager";
    public const string PCBPadViaLibraryDocumentServiceName = "PCB_PadViaLibraryDocument";
    /// <summary>
    /// This group uses the "PCB3D_" prefix, with the underscore after 3D, in the same form as
    /// "PCB3D_Transformation" earlier. The prefix does not hold for the whole block: "OCCDocument"
    /// inside it has no prefix.
    /// </summary>
    public const string PCB3DShapeServiceName = "PCB3D_Shape";
    public const string PCB3DShapeExplorerServiceName = "PCB3D_ShapeExplorer";
    public const string PCB3DFaceServiceName = "PCB3D_Face";
    public const string PCB3DEdgeServiceName = "PCB3D_Edge";
    public const string PCB3DVertexServiceName = "PCB3D_Vertex";
    public const string PCB3DShapeToolServiceName = "PCB3D_ShapeTool";
    public const string PCB3DStringListServiceName = "PCB3D_StringList";
    /// <summary>
    /// "OCCDocument" has no prefix or underscore, so its identifier is just the value plus
    /// ServiceName.
    /// </summary>
    public const string OCCDocumentServiceName = "OCCDocument";
    public const string PCB3DGeomToolServiceName = "PCB3D_GeomTool";
    public const string PCBAutoTestSupportServiceName = "PCB_AutoTestSupport";
    public const string PCBPrimPrimServiceName = "PCB_PrimPrim";
    /// <summary>
    /// "PCB_BoardEx", "PCB_BoardEx2" and "PCB_BoardEx3" are three distinct values spread through
    /// the class, and all three differ from "PCB_Board".
    /// </summary>
    public const string PCBBoardExServiceName = "PCB_BoardEx";
    public const string PCBCopperBodyShapeServiceName = "PCB_CopperBodyShape";
    public const string PCBCopperBodyServiceName = "PCB_CopperBody";
    public const string PCBCopperBodyListServiceName = "PCB_CopperBodyList";
    public const string PCBPolygonThermalReliefServiceName = "PCB_PolygonThermalRelief";
    /// <summary>
    /// "PrintedElectronics" and "PCB_PrintedElectronics" are two different strings whose
    /// identifiers differ only by the leading PCB.
    /// </summary>
    public const string PrintedElectronicsServiceName = "PrintedElectronics";
    public const string PCBPrintedElectronicsServiceName = "PCB_PrintedElectronics";
    public const string LayerStackDocumentServiceName = "LayerStackDocument";
    public const string LayerStackManagerServiceName = "LayerStackManager";
    public const string PCBShapesServiceName = "PCB_Shapes";
    public const string PCBPolyRegShapesClipResultServiceName = "PCB_PolyRegShapesClipResult";
    public const string PCBMasterLayerStack2ServiceName = "PCB_MasterLayerStack2";
    public const string PCBViaManagerServiceName = "PCB_ViaManager";
    public const string PCBLayerObject2ServiceName = "PCB_LayerObject2";
    public const string PCBSplitBoardRegionLineServiceName = "PCB_SplitBoardRegionLine";
    /// <summary>
    /// "PCB_BoardEx2", "PCB_ElectricalLayer2" and "PCB_MasterLayerStack2" above follow the same
    /// digit suffix form as the other numbered values. Each one is its own string.
    /// </summary>
    public const string PCBBoardEx2ServiceName = "PCB_BoardEx2";
    public const string PCBElectricalLayer2ServiceName = "PCB_ElectricalLayer2";
    public const string PCBImpedanceProfileServiceName = "PCB_ImpedanceProfile";
    public const string PCBTraceImpedanceServiceName = "PCB_TraceImpedance";
    public const string PCBShapeValidationResultServiceName = "PCB_ShapeValidationResult";
    public const string PCBAreaCalculationServiceName = "PCB_AreaCalculation";
    public const string PCBAreaCalculationBoardServiceName = "PCB_AreaCalculationBoard";
    /// <summary>
    /// The LsmSdk values have no underscore and no PCB_ prefix, so each identifier is its value
    /// with ServiceName appended. Each Collection value extends the singular name, as in
    /// "LsmSdkLayer" and "LsmSdkLayerCollection".
    /// </summary>
    public const string LsmSdkLayerServiceName = "LsmSdkLayer";
    public const string LsmSdkViaSpanServiceName = "LsmSdkViaSpan";
    public const string LsmSdkDrillSpanServiceName = "LsmSdkDrillSpan";
    public const string LsmSdkLayerCollectionServiceName = "LsmSdkLayerCollection";
    public const string LsmSdkViaSpanCollectionServiceName = "LsmSdkViaSpanCollection";
    public const string LsmSdkDrillSpanCollectionServiceName = "LsmSdkDrillSpanCollection";
    public const string LsmSdkLayerStackServiceName = "LsmSdkLayerStack";
    public const string LsmSdkImpedanceProfileServiceName = "LsmSdkImpedanceProfile";
    public const string LsmSdkTransmissionLineServiceName = "LsmSdkTransmissionLine";
    public const string LsmSdkLayerStackCollectionServiceName = "LsmSdkLayerStackCollection";
    public const string LsmSdkImpedanceProfileCollectionServiceName = "LsmSdkImpedanceProfileCollection";
    public const string LsmSdkTransmissionLineCollectionServiceName = "LsmSdkTransmissionLineCollection";
    public const string LsmSdkStackupServiceName = "LsmSdkStackup";
    /// <summary>
    /// "LayerStackServerDocumentHelper" follows the unprefixed form of "LayerStackDocument" and
    /// "LayerStackManager" declared above.
    /// </summary>
    public const string LayerStackServerDocumentHelperServiceName = "LayerStackServerDocumentHelper";
    /// <summary>
    /// The manufacturing info values put an underscore before the sub-part:
    /// "PCB_ManufacturingInfo_LayerData" becomes PCBManufacturingInfoLayerDataServiceName. Each one
    /// extends "PCB_ManufacturingInfo", which is also a value on its own.
    /// </summary>
    public const string PCBManufacturingInfoLayerDataServiceName = "PCB_ManufacturingInfo_LayerData";
    public const string PCBManufacturingInfoLayerStackServiceName = "PCB_ManufacturingInfo_LayerStack";
    public const string PCBManufacturingInfoClearanceServiceName = "PCB_ManufacturingInfo_Clearance";
    public const string PCBManufacturingInfoClearanceOnLayerServiceName = "PCB_ManufacturingInfo_ClearanceOnLayer";
    public const string PCBManufacturingInfoSilkServiceName = "PCB_ManufacturingInfo_Silk";
    public const string PCBManufacturingInfoHolesServiceName = "PCB_ManufacturingInfo_Holes";
    public const string PCBManufacturingInfoBoardServiceName = "PCB_ManufacturingInfo_Board";
    public const string PCBManufacturingInfoAssemblyServiceName = "PCB_ManufacturingInfo_Assembly";
    public const string PCBManufacturingInfoServiceName = "PCB_ManufacturingInfo";
    public const string PCBAsyncProgressCallbackServiceName = "PCB_AsyncProgressCallback";
    public const string PCBAsyncCompleteCallbackServiceName = "PCB_AsyncCompleteCallback";
    public const string PCBAsyncTaskServiceName = "PCB_AsyncTask";
    public const string PCBManufacturingInfoProviderServiceName = "PCB_ManufacturingInfoProvider";
    public const string PCBManufacturingViolationServiceName = "PCB_ManufacturingViolation";
    public const string PCBManufacturingViolationReportServiceName = "PCB_ManufacturingViolationReport";
    public const string PCBManufactruingRuleListServiceName = "PCB_ManufactruingRuleList";
    public const string PCBManufacturingDRCProviderServiceName = "PCB_ManufacturingDRCProvider";
    public const string PCBXLibManufacturingViolationServiceName = "PCB_XLibManufacturingViolation";
    /// <summary>
    /// The XLib violation variants add an underscore and a qualifier to
    /// "PCB_XLibManufacturingViolation", so all of them begin with that shorter value.
    /// </summary>
    public const string PCBXLibManufacturingViolationCoordValueServiceName = "PCB_XLibManufacturingViolation_CoordValue";
    public const string PCBXLibManufacturingViolationStringValueServiceName = "PCB_XLibManufacturingViolation_StringValue";
    public const string PCBXLibManufacturingViolationSingleLayerServiceName = "PCB_XLibManufacturingViolation_SingleLayer";
    public const string PCBXLibManufacturingViolationSinglePrimitiveServiceName = "PCB_XLibManufacturingViolation_SinglePrimitive";
    public const string PCBXLibManufacturingViolationTwoPointsServiceName = "PCB_XLibManufacturingViolation_TwoPoints";
    public const string PCBXLibManufacturingViolationReportServiceName = "PCB_XLibManufacturingViolationReport";
    public const string PCBXLibManufacturingDRCProviderServiceName = "PCB_XLibManufacturingDRCProvider";
    public const string PCBNet2ServiceName = "PCB_Net2";
    /// <summary>
    /// "PCB_RegionShape_Utils" keeps an underscore before Utils, unlike "PCB_ContourUtilities" and
    /// "PCB_LayerUtils", so utility names do not share one form.
    /// </summary>
    public const string PCBRegionShapeUtilsServiceName = "PCB_RegionShape_Utils";
    /// <summary>
    /// The placement guide and grid values are plain "PCB_" names. "PCB_PlacementGuide" is a prefix
    /// of "PCB_PlacementGuideLine" and "PCB_PlacementGuideSnapPoint" below.
    /// </summary>
    public const string PCBPlacementGuideServiceName = "PCB_PlacementGuide";
    public const string PCBPlacementGridServiceName = "PCB_PlacementGrid";
    public const string PCBRealPlacementGuideServiceName = "PCB_RealPlacementGuide";
    public const string PCBPlacementIteratorServiceName = "PCB_PlacementIterator";
    public const string PCBGridManagerServiceName = "PCB_GridManager";
    public const string PCBCartesianGridServiceName = "PCB_CartesianGrid";
    public const string PCBPolarGridServiceName = "PCB_PolarGrid";
    public const string PCBPlacementGuideLineServiceName = "PCB_PlacementGuideLine";
    public const string PCBPlacementGuideSnapPointServiceName = "PCB_PlacementGuideSnapPoint";
    public const string PCBPlacementGridIteratorServiceName = "PCB_PlacementGridIterator";
    public const string PCBRealPlacementGuideIteratorServiceName = "PCB_RealPlacementGuideIterator";
    public const string PCBGridManagerPcbLibServiceName = "PCB_GridManagerPcbLib";
    public const string PCBBoardRegionsManagerServiceName = "PCB_BoardRegionsManager";
    public const string PCBSplitBoardRegionWithArcsServiceName = "PCB_SplitBoardRegionWithArcs";
    /// <summary>
    /// "PCB_Pad3" joins "PCB_Pad", "PCB_Pad2" and "PCB_Pad4" as a separate value.
    /// </summary>
    public const string PCBPad3ServiceName = "PCB_Pad3";
    /// <summary>
    /// "PCB_LayerObjectIterator_LayerUsage" extends "PCB_LayerObjectIterator" with an underscore
    /// and a qualifier, while its identifier drops the underscore.
    /// </summary>
    public const string PCBLayerObjectIteratorLayerUsageServiceName = "PCB_LayerObjectIterator_LayerUsage";
    public const string PCBExpressionManagerServiceName = "PCB_ExpressionManager";
    public const string PCBDesignVariantServiceName = "PCB_DesignVariant";
    public const string PCBFullComponentServiceName = "PCB_FullComponent";
    public const string PCBFullComponentListServiceName = "PCB_FullComponentList";
    public const string PCBFullComponentsServiceName = "PCB_FullComponents";
    /// <summary>
    /// The via structure and counter hole values share their leading words, for example
    /// "PCB_CounterHoleParams" and "PCB_CounterHoleParamsList". Matching must use the exact
    /// constant rather than a prefix.
    /// </summary>
    public const string PCBViaStructureServiceName = "PCB_ViaStructure";
    public const string PCBViaStructureFeatureServiceName = "PCB_ViaStructureFeature";
    public const string PCBViaStructureManagerServiceName = "PCB_ViaStructureManager";
    public const string PCBCounterHoleParamsServiceName = "PCB_CounterHoleParams";
    public const string PCBViaStructureSupportServiceName = "PCB_ViaStructureSupport";
    /// <summary>
    /// The mesh values pair single and list forms, such as "PCB_MeshItem" and "PCB_MeshItemList".
    /// "PCB_MeshPart" and "PCB_MeshFaceIterator" were declared earlier under the same "PCB_Mesh"
    /// prefix.
    /// </summary>
    public const string PCBMeshColorListServiceName = "PCB_MeshColorList";
    public const string PCBMeshVertexListServiceName = "PCB_MeshVertexList";
    public const string PCBMeshTriangleListServiceName = "PCB_MeshTriangleList";
    public const string PCBMeshItemServiceName = "PCB_MeshItem";
    public const string PCBMeshItemListServiceName = "PCB_MeshItemList";
    public const string PCBMeshObjectServiceName = "PCB_MeshObject";
    public const string PCBPrimitiveListServiceName = "PCB_PrimitiveList";
    public const string PCBSharedUnionServiceName = "PCB_SharedUnion";
    public const string PCBPrimitiveGroupsServiceName = "PCB_PrimitiveGroups";
    public const string PCBConnectivityGraphServiceName = "PCB_ConnectivityGraph";
    public const string PCBSingleLayerModeServiceName = "PCB_SingleLayerMode";
    public const string PCBCounterHoleDiameterOnDepthListServiceName = "PCB_CounterHoleDiameterOnDepthList";
    public const string PCBCounterHoleParamsListServiceName = "PCB_CounterHoleParamsList";
    public const string PCBCounterHoleParamsPresetServiceName = "PCB_CounterHoleParamsPreset";
    public const string PCBCounterHoleParamsPresetListServiceName = "PCB_CounterHoleParamsPresetList";
    public const string PCBCounterHoleFactoryServiceName = "PCB_CounterHoleFactory";
    public const string PCBCustomShapeInfoServiceName = "PCB_CustomShapeInfo";
    /// <summary>
    /// "PCB_Pad4" is the last numbered pad value. "PCB_CustomPadShape" on the next line does not
    /// begin with "PCB_Pad".
    /// </summary>
    public const string PCBPad4ServiceName = "PCB_Pad4";
    public const string PCBCustomPadShapeServiceName = "PCB_CustomPadShape";
    public const string PCBStackObjectServiceName = "PCB_StackObject";
    /// <summary>
    /// "PCB_SpatialIterator2", "PCB_Text3", "PCB_Region2" and "PCB_BoardEx3" each differ from their
    /// unsuffixed counterparts, "PCB_SpatialIterator", "PCB_Text", "PCB_Region" and "PCB_BoardEx".
    /// </summary>
    public const string PCBSpatialIterator2ServiceName = "PCB_SpatialIterator2";
    public const string PCBText3ServiceName = "PCB_Text3";
    public const string PCBRegion2ServiceName = "PCB_Region2";
    public const string PCBDesignVariantsServiceName = "PCB_DesignVariants";
    public const string PCBBoardEx3ServiceName = "PCB_BoardEx3";
    /// <summary>
    /// The underscore in "ImporterController_ConstUniqIdSupport" is dropped in its identifier, as
    /// with "Handler_Status" earlier.
    /// </summary>
    public const string ImporterControllerConstUniqIdSupportServiceName = "ImporterController_ConstUniqIdSupport";
    /// <summary>
    /// "LsmSdkLayer2" and "LsmSdkStackup2" are separate from "LsmSdkLayer" and "LsmSdkStackup" and
    /// keep the unprefixed LsmSdk form.
    /// </summary>
    public const string LsmSdkLayer2ServiceName = "LsmSdkLayer2";
    public const string LsmSdkStackup2ServiceName = "LsmSdkStackup2";
    /// <summary>
    /// These info and provider values have no prefix or underscore, so each identifier is the value
    /// followed by ServiceName.
    /// </summary>
    public const string DrillPairInfoServiceName = "DrillPairInfo";
    public const string LayerInfoServiceName = "LayerInfo";
    public const string LayerStackInfoServiceName = "LayerStackInfo";
    public const string LayerStackFeatureInfoServiceName = "LayerStackFeatureInfo";
    public const string LayerStackProviderServiceName = "LayerStackProvider";
    public const string PCBWirebondServiceName = "PCB_Wirebond";
    /// <summary>
    /// The custom shape parameter values extend "PCB_CustomShape", while "PCB_CustomShapeInfo"
    /// above is a separate value with the same prefix.
    /// </summary>
    public const string PCBCustomShapeRectParametersServiceName = "PCB_CustomShapeRectParameters";
    public const string PCBCustomShapeDonutParametersServiceName = "PCB_CustomShapeDonutParameters";
    public const string PCBPadTemplateStackDataServiceName = "PCB_PadTemplateStackData";
    public const string PCBViaTemplateStackDataServiceName = "PCB_ViaTemplateStackData";
    public const string PCBSilkscreenClipperSettingsServiceName = "PCB_SilkscreenClipperSettings";
    /// <summary>
    /// "PCB_PolygonalShape" is a prefix of "PCB_PolygonalShapesWithHoles", so only exact comparison
    /// tells them apart.
    /// </summary>
    public const string PCBPolygonalShapeServiceName = "PCB_PolygonalShape";
    public const string PCBPolygonalShapesWithHolesServiceName = "PCB_PolygonalShapesWithHoles";
    /// <summary>
    /// "SafeInterfaceList" has no prefix, like "InterfaceListEx" earlier, and its identifier is the
    /// value plus ServiceName.
    /// </summary>
    public const string SafeInterfaceListServiceName = "SafeInterfaceList";
    /// <summary>
    /// "PCB_ArcContourUtilities" closes the class. New names can be added at any position, because
    /// member order does not affect the values.
    /// </summary>
    public const string PCBArcContourUtilitiesServiceName = "PCB_ArcContourUtilities";
}
