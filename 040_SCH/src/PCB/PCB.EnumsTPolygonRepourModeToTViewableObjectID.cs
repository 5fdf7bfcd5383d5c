/*
 * Declares integer enumerations on the PCB side for polygon repour policy, rule and scope kinds,
 * pad shapes, via structures, legacy layer and plot-layer numbers, and viewable object kinds.
 * Every member has an explicit value, so the number bound to a name comes from its initializer and
 * not from its position; reordering lines changes nothing unless a value is edited. None of the
 * types holds state or behaviour. Several enums match one another numerically over only part of
 * their range, so converting between them has to be checked member by member. Since a cast accepts
 * any int, a value read from outside can fall outside every declared member.
 */
namespace PCB
{
    /// <summary>
    /// The explicit int base is the C# default, so each value takes four bytes when marshaled.
    /// eNeverRepour is zero, so a field that is never assigned, or a cast from 0, means never
    /// repouring rather than asking.
    /// </summary>
    public enum TPolygonRepourMode : int
    {
        eNeverRepour = 0,
        eAskRepour = 1,
        eAlwaysRepour = 2,
    }

    public enum TPolygonType : int
    {
        eSignalLayerPolygon = 0,
        eSplitPlanePolygon = 1,
        eCoverlayOutlinePolygon = 2,
    }

    public enum TPrinterBatch : int
    {
        ePlotPerSheet = 0,
        ePanelize = 1,
    }

    public enum TPrinterComposite : int
    {
        eColorComposite = 0,
        eMonoComposite = 1,
    }

    /// <summary>
    /// paNone sits at zero, so default(TProcessAction) is the action that neither clips nor moves.
    /// </summary>
    public enum TProcessAction : int
    {
        paNone = 0,
        paClip = 1,
        paMove = 2,
    }

    /// <summary>
    /// Corners run bottom-left, bottom-right, top-right, top-left, so (value + 1) % 4 steps to the
    /// next corner around the rectangle; for example, eCornerTopLeft (3) gives (3 + 1) % 4 = 0,
    /// eCornerBottomLeft.
    /// </summary>
    public enum TRectCorner : int
    {
        eCornerBottomLeft = 0,
        eCornerBottomRight = 1,
        eCornerTopRight = 2,
        eCornerTopLeft = 3,
    }

    /// <summary>
    /// Copper is zero, so a region whose kind is never set reads as copper and not as a cutout or
    /// cavity.
    /// </summary>
    public enum TRegionKind : int
    {
        eRegionKind_Copper = 0,
        eRegionKind_Cutout = 1,
        eRegionKind_NamedRegion = 2,
        eRegionKind_BoardCutout = 3,
        eRegionKind_Cavity = 4,
    }

    /// <summary>
    /// eViaNone is the last value (3), not zero, so default(TRouteVia) is eViaThruHole, and "no
    /// via" must be assigned explicitly.
    /// </summary>
    public enum TRouteVia : int
    {
        eViaThruHole = 0,
        eViaBlindBuriedPair = 1,
        eViaBlindBuriedAny = 2,
        eViaNone = 3,
    }

    /// <summary>
    /// The 70 members run without gaps from 0 to 69. default(TRuleKind) is therefore
    /// eRule_Clearance, not eRule_None.
    /// </summary>
    public enum TRuleKind : int
    {
        eRule_Clearance = 0,
        eRule_ParallelSegment = 1,
        eRule_MaxMinWidth = 2,
        eRule_MaxMinLength = 3,
        eRule_MatchedLengths = 4,
        eRule_DaisyChainStubLength = 5,
        eRule_PowerPlaneConnectStyle = 6,
        eRule_RoutingTopology = 7,
        eRule_RoutingPriority = 8,
        eRule_RoutingLayers = 9,
        eRule_RoutingCornerStyle = 10,
        eRule_RoutingViaStyle = 11,
        eRule_PowerPlaneClearance = 12,
        eRule_SolderMaskExpansion = 13,
        eRule_PasteMaskExpansion = 14,
        eRule_ShortCircuit = 15,
        eRule_BrokenNets = 16,
        eRule_ViasUnderSMD = 17,
        eRule_MaximumViaCount = 18,
        eRule_MinimumAnnularRing = 19,
        eRule_PolygonConnectStyle = 20,
        eRule_AcuteAngle = 21,
        eRule_ConfinementConstraint = 22,
        eRule_SMDToCorner = 23,
        eRule_ComponentClearance = 24,
        eRule_ComponentRotations = 25,
        eRule_PermittedLayers = 26,
        eRule_NetsToIgnore = 27,
        eRule_SignalStimulus = 28,
        eRule_Overshoot_FallingEdge = 29,
        eRule_Overshoot_RisingEdge = 30,
        eRule_Undershoot_FallingEdge = 31,
        eRule_Undershoot_RisingEdge = 32,
        eRule_MaxMinImpedance = 33,
        eRule_SignalTopValue = 34,
        eRule_SignalBaseValue = 35,
        eRule_FlightTime_RisingEdge = 36,
        eRule_FlightTime_FallingEdge = 37,
        eRule_LayerStack = 38,
        eRule_MaxSlope_RisingEdge = 39,
        eRule_MaxSlope_FallingEdge = 40,
        eRule_SupplyNets = 41,
        eRule_MaxMinHoleSize = 42,
        eRule_TestPointStyle = 43,
        eRule_TestPointUsage = 44,
        eRule_UnconnectedPin = 45,
        eRule_SMDToPlane = 46,
        eRule_SMDNeckDown = 47,
        eRule_LayerPair = 48,
        eRule_FanoutControl = 49,
        eRule_MaxMinHeight = 50,
        eRule_DifferentialPairsRouting = 51,
        eRule_HoleToHoleClearance = 52,
        eRule_MinimumSolderMaskSliver = 53,
        eRule_SilkToSolderMaskClearance = 54,
        eRule_SilkToSilkClearance = 55,
        eRule_NetAntennae = 56,
        eRule_AssyTestPointStyle = 57,
        eRule_AssyTestPointUsage = 58,
        eRule_SilkToBoardRegion = 59,
        eRule_SMDPADEntry = 60,
        /// <summary>
        /// eRule_None marks neither end of the range: kinds 62 to 69 follow it, so a loop or bound
        /// that stops at eRule_None leaves them out.
        /// </summary>
        eRule_None = 61,
        eRule_ModifiedPolygon = 62,
        eRule_BoardOutlineClearance = 63,
        eRule_BackDrilling = 64,
        eRule_Creepage = 65,
        eRule_ReturnPath = 66,
        eRule_RoutingNeckDown = 67,
        eRule_Wirebonding = 68,
        eRule_ZAxisClearance = 69,
    }

    public enum TRuleLayerKind : int
    {
        eRuleLayerKind_SameLayer = 0,
        eRuleLayerKind_AdjacentLayer = 1,
    }

    /// <summary>
    /// eAskUser is zero, so an unset mode defers to the user. The remaining values come in One/All
    /// pairs for replace (1, 2), rename (3, 4) and keep-existing (5, 6).
    /// </summary>
    public enum TSameNamePadstackReplacementMode : int
    {
        eAskUser = 0,
        eReplaceOne = 1,
        eReplaceAll = 2,
        eRenameOne = 3,
        eRenameAll = 4,
        eKeepOneExisting = 5,
        eKeepAllExisting = 6,
    }

    /// <summary>
    /// Values 0 to 25 name a single kind of scope. From 26 on, each name joins two kinds, and 40,
    /// eScopeKindAdvanced, closes the list.
    /// </summary>
    public enum TScopeKind : int
    {
        eScopeKindBoard = 0,
        eScopeKindLayerClass = 1,
        eScopeKindLayer = 2,
        eScopeKindObjectKind = 3,
        eScopeKindFootprint = 4,
        eScopeKindComponentClass = 5,
        eScopeKindComponent = 6,
        eScopeKindNetClass = 7,
        eScopeKindNet = 8,
        eScopeKindFromToClass = 9,
        eScopeKindFromTo = 10,
        eScopeKindPadClass = 11,
        eScopeKindPadSpec = 12,
        eScopeKindViaSpec = 13,
        eScopeKindFootprintPad = 14,
        eScopeKindPad = 15,
        eScopeKindRegion = 16,
        eScopeKindSignalClass = 17,
        eScopeKindLayerStackRegion = 18,
        eScopeKindDiffPair = 19,
        eScopeKindDiffPairClass = 20,
        eScopeKindPackage = 21,
        eScopeKindDrillPair = 22,
        eScopeKindInPolygon = 23,
        eScopeKindPadType = 24,
        eScopeKindWithinRoom = 25,
        /// <summary>
        /// First of the combined kinds; a test for single kinds can compare against 26 only while
        /// the order stays as declared.
        /// </summary>
        eScopeKindNetAndLayer = 26,
        eScopeKindNetAndFootPrint = 27,
        eScopeKindLayerAndDiffPairClass = 28,
        eScopeKindPackageAndComponentClass = 29,
        eScopeKindFootPrintAndLayer = 30,
        eScopeKindNetAndPadType = 31,
        eScopeKindPolygonAndLayer = 32,
        eScopeKindPadClassAndLayer = 33,
        eScopeKindObjectKindAndLayer = 34,
        eScopeKindNetAndDrillPair = 35,
        eScopeKindNetClassAndDrillPair = 36,
        eScopeKindSignalClassAndLayer = 37,
        eScopeKindComponentAndLayer = 38,
        eScopeKindPackageAndLayer = 39,
        eScopeKindAdvanced = 40,
    }

    /// <summary>
    /// Difference is zero, so an operation that is never set subtracts rather than unites; Union is
    /// 3.
    /// </summary>
    public enum TSetOperation : int
    {
        eSetOperation_Difference = 0,
        eSetOperation_Intersection = 1,
        eSetOperation_ExculsiveOr = 2,
        eSetOperation_Union = 3,
    }

    /// <summary>
    /// eNoShape is zero and is the default. eRoundRectShape (7) and eRoundedRectangular (9) are
    /// separate members with different values, so a comparison must name the exact member.
    /// </summary>
    public enum TShape : int
    {
        eNoShape = 0,
        eRounded = 1,
        eRectangular = 2,
        eOctagonal = 3,
        eCircleShape = 4,
        eArcShape = 5,
        eTerminator = 6,
        eRoundRectShape = 7,
        eRotatedRectShape = 8,
        eRoundedRectangular = 9,
        eCustomShape = 10,
    }

    /// <summary>
    /// eNoKind at zero makes "no sub-kind" the default, independent of the TShape value it
    /// accompanies.
    /// </summary>
    public enum TShapeSubKind : int
    {
        eNoKind = 0,
        eOctagonalFinger = 1,
        eRoundedFinger = 2,
        eRoundedRectangle = 3,
        eChamferedRectangle = 4,
        eDonut = 5,
    }

    public enum TSignalLevel : int
    {
        eLowLevel = 0,
        eHighLevel = 1,
    }

    /// <summary>
    /// eConstantLevel is zero, so a stimulus whose type is never set is a constant level rather
    /// than a pulse.
    /// </summary>
    public enum TStimulusType : int
    {
        eConstantLevel = 0,
        eSinglePulse = 1,
        ePeriodicPulse = 2,
    }

    public enum TStopBits : int
    {
        eStopBits1 = 0,
        eStopBits1_5 = 1,
        eDataBits2 = 2,
    }

    /// <summary>
    /// Without a Flags attribute, and with top at zero, a single value names exactly one side;
    /// OR-ing the members yields eAllowBottomSide and not "both".
    /// </summary>
    public enum TTestpointAllowedSide : int
    {
        eAllowTopSide = 0,
        eAllowBottomSide = 1,
    }

    /// <summary>
    /// eRequire is zero, so an unset value requires a test point rather than ignoring it.
    /// </summary>
    public enum TTestpointValid : int
    {
        eRequire = 0,
        eInvalid = 1,
        eIgnore = 2,
        eRequireAtLeafs = 3,
    }

    /// <summary>
    /// Values 1 to 9 fill a 3×3 grid column by column: column = (v − 1) / 3 (left, center, right)
    /// and row = (v − 1) % 3 (top, center, bottom). eAutoPos_CenterRight (8) gives 7 / 3 = 2, the
    /// right column, and 7 % 3 = 1, the center row.
    /// </summary>
    public enum TTextAutoposition : int
    {
        /// <summary>
        /// Manual is zero, outside the grid, so (v − 1) arithmetic must exclude it first.
        /// </summary>
        eAutoPos_Manual = 0,
        eAutoPos_TopLeft = 1,
        eAutoPos_CenterLeft = 2,
        eAutoPos_BottomLeft = 3,
        eAutoPos_TopCenter = 4,
        eAutoPos_CenterCenter = 5,
        eAutoPos_BottomCenter = 6,
        eAutoPos_TopRight = 7,
        eAutoPos_CenterRight = 8,
        eAutoPos_BottomRight = 9,
    }

    public enum TTextBorderSpaceType : int
    {
        bstMargin = 0,
        bstOffset = 1,
    }

    public enum TTextKind : int
    {
        eText_StrokeFont = 0,
        eText_TrueTypeFont = 1,
        eText_BarCode = 2,
    }

    /// <summary>
    /// trdDefault is 2, not zero, so default(TThermalReliefDefinedType) is trdRule.
    /// </summary>
    public enum TThermalReliefDefinedType : int
    {
        trdRule = 0,
        trdUser = 1,
        trdDefault = 2,
    }

    /// <summary>
    /// eMetric is zero and so is the default unit.
    /// </summary>
    public enum TUnit : int
    {
        eMetric = 0,
        eImperial = 1,
    }

    public enum TUnitStyle : int
    {
        eNoUnits = 0,
        eYesUnits = 1,
        eParenthUnits = 2,
    }

    /// <summary>
    /// Layers 1 to 32 are the contiguous copper stack, top through bottom. Planes, mechanical and
    /// display layers follow at fixed offsets that can be derived from the values below.
    /// </summary>
    public enum TV6_Layer : int
    {
        eV6_NoLayer = 0,
        eV6_TopLayer = 1,
        /// <summary>
        /// For mid layers the value is N + 1: eV6_MidLayer1 is 2 and eV6_MidLayer30 is 31.
        /// </summary>
        eV6_MidLayer1 = 2,
        eV6_MidLayer2 = 3,
        eV6_MidLayer3 = 4,
        eV6_MidLayer4 = 5,
        eV6_MidLayer5 = 6,
        eV6_MidLayer6 = 7,
        eV6_MidLayer7 = 8,
        eV6_MidLayer8 = 9,
        eV6_MidLayer9 = 10,
        eV6_MidLayer10 = 11,
        eV6_MidLayer11 = 12,
        eV6_MidLayer12 = 13,
        eV6_MidLayer13 = 14,
        eV6_MidLayer14 = 15,
        eV6_MidLayer15 = 16,
        eV6_MidLayer16 = 17,
        eV6_MidLayer17 = 18,
        eV6_MidLayer18 = 19,
        eV6_MidLayer19 = 20,
        eV6_MidLayer20 = 21,
        eV6_MidLayer21 = 22,
        eV6_MidLayer22 = 23,
        eV6_MidLayer23 = 24,
        eV6_MidLayer24 = 25,
        eV6_MidLayer25 = 26,
        eV6_MidLayer26 = 27,
        eV6_MidLayer27 = 28,
        eV6_MidLayer28 = 29,
        eV6_MidLayer29 = 30,
        eV6_MidLayer30 = 31,
        /// <summary>
        /// Bottom follows the thirtieth mid layer at 32, so any value from 1 to 32 is a copper
        /// layer.
        /// </summary>
        eV6_BottomLayer = 32,
        eV6_TopOverlay = 33,
        eV6_BottomOverlay = 34,
        eV6_TopPaste = 35,
        eV6_BottomPaste = 36,
        eV6_TopSolder = 37,
        eV6_BottomSolder = 38,
        /// <summary>
        /// Internal plane N has value 38 + N: plane 1 is 39 and plane 16 is 54.
        /// </summary>
        eV6_InternalPlane1 = 39,
        eV6_InternalPlane2 = 40,
        eV6_InternalPlane3 = 41,
        eV6_InternalPlane4 = 42,
        eV6_InternalPlane5 = 43,
        eV6_InternalPlane6 = 44,
        eV6_InternalPlane7 = 45,
        eV6_InternalPlane8 = 46,
        eV6_InternalPlane9 = 47,
        eV6_InternalPlane10 = 48,
        eV6_InternalPlane11 = 49,
        eV6_InternalPlane12 = 50,
        eV6_InternalPlane13 = 51,
        eV6_InternalPlane14 = 52,
        eV6_InternalPlane15 = 53,
        eV6_InternalPlane16 = 54,
        eV6_DrillGuide = 55,
        eV6_KeepOutLayer = 56,
        /// <summary>
        /// Mechanical layer N has value 56 + N: Mechanical1 is 57 and Mechanical16 is 72.
        /// </summary>
        eV6_Mechanical1 = 57,
        eV6_Mechanical2 = 58,
        eV6_Mechanical3 = 59,
        eV6_Mechanical4 = 60,
        eV6_Mechanical5 = 61,
        eV6_Mechanical6 = 62,
        eV6_Mechanical7 = 63,
        eV6_Mechanical8 = 64,
        eV6_Mechanical9 = 65,
        eV6_Mechanical10 = 66,
        eV6_Mechanical11 = 67,
        eV6_Mechanical12 = 68,
        eV6_Mechanical13 = 69,
        eV6_Mechanical14 = 70,
        eV6_Mechanical15 = 71,
        eV6_Mechanical16 = 72,
        eV6_DrillDrawing = 73,
        eV6_MultiLayer = 74,
        eV6_ConnectLayer = 75,
        eV6_BackGroundLayer = 76,
        eV6_DRCErrorLayer = 77,
        eV6_HighlightLayer = 78,
        eV6_GridColor1 = 79,
        eV6_GridColor10 = 80,
        eV6_PadHoleLayer = 81,
        eV6_ViaHoleLayer = 82,
    }

    /// <summary>
    /// Values 0 to 54 match TV6_Layer name for name with a Plot suffix, so a cast between the two
    /// enums keeps its meaning only in that range. From 55 on they diverge, because drill guide and
    /// drill drawing each expand into 18 per-pair members.
    /// </summary>
    public enum TV6_PlotLayer : int
    {
        eV6_NullPlot = 0,
        eV6_TopLayerPlot = 1,
        eV6_MidLayer1Plot = 2,
        eV6_MidLayer2Plot = 3,
        eV6_MidLayer3Plot = 4,
        eV6_MidLayer4Plot = 5,
        eV6_MidLayer5Plot = 6,
        eV6_MidLayer6Plot = 7,
        eV6_MidLayer7Plot = 8,
        eV6_MidLayer8Plot = 9,
        eV6_MidLayer9Plot = 10,
        eV6_MidLayer10Plot = 11,
        eV6_MidLayer11Plot = 12,
        eV6_MidLayer12Plot = 13,
        eV6_MidLayer13Plot = 14,
        eV6_MidLayer14Plot = 15,
        eV6_MidLayer15Plot = 16,
        eV6_MidLayer16Plot = 17,
        eV6_MidLayer17Plot = 18,
        eV6_MidLayer18Plot = 19,
        eV6_MidLayer19Plot = 20,
        eV6_MidLayer20Plot = 21,
        eV6_MidLayer21Plot = 22,
        eV6_MidLayer22Plot = 23,
        eV6_MidLayer23Plot = 24,
        eV6_MidLayer24Plot = 25,
        eV6_MidLayer25Plot = 26,
        eV6_MidLayer26Plot = 27,
        eV6_MidLayer27Plot = 28,
        eV6_MidLayer28Plot = 29,
        eV6_MidLayer29Plot = 30,
        eV6_MidLayer30Plot = 31,
        eV6_BottomLayerPlot = 32,
        eV6_TopOverlayPlot = 33,
        eV6_BottomOverlayPlot = 34,
        eV6_TopPastePlot = 35,
        eV6_BottomPastePlot = 36,
        eV6_TopSolderPlot = 37,
        eV6_BottomSolderPlot = 38,
        eV6_InternalPlane1Plot = 39,
        eV6_InternalPlane2Plot = 40,
        eV6_InternalPlane3Plot = 41,
        eV6_InternalPlane4Plot = 42,
        eV6_InternalPlane5Plot = 43,
        eV6_InternalPlane6Plot = 44,
        eV6_InternalPlane7Plot = 45,
        eV6_InternalPlane8Plot = 46,
        eV6_InternalPlane9Plot = 47,
        eV6_InternalPlane10Plot = 48,
        eV6_InternalPlane11Plot = 49,
        eV6_InternalPlane12Plot = 50,
        eV6_InternalPlane13Plot = 51,
        eV6_InternalPlane14Plot = 52,
        eV6_InternalPlane15Plot = 53,
        eV6_InternalPlane16Plot = 54,
        /// <summary>
        /// The 18 drill-guide plots use 55 to 72: Top_Bottom 55, Top_Mid1 56, then
        /// Mid(2k)_Mid(2k+1) at 56 + k (Mid2_Mid3 57, Mid28_Mid29 70), Mid30_Bottom 71, Special 72.
        /// </summary>
        eV6_DrillGuide_Top_BottomPlot = 55,
        eV6_DrillGuide_Top_Mid1Plot = 56,
        eV6_DrillGuide_Mid2_Mid3Plot = 57,
        eV6_DrillGuide_Mid4_Mid5Plot = 58,
        eV6_DrillGuide_Mid6_Mid7Plot = 59,
        eV6_DrillGuide_Mid8_Mid9Plot = 60,
        eV6_DrillGuide_Mid10_Mid11Plot = 61,
        eV6_DrillGuide_Mid12_Mid13Plot = 62,
        eV6_DrillGuide_Mid14_Mid15Plot = 63,
        eV6_DrillGuide_Mid16_Mid17Plot = 64,
        eV6_DrillGuide_Mid18_Mid19Plot = 65,
        eV6_DrillGuide_Mid20_Mid21Plot = 66,
        eV6_DrillGuide_Mid22_Mid23Plot = 67,
        eV6_DrillGuide_Mid24_Mid25Plot = 68,
        eV6_DrillGuide_Mid26_Mid27Plot = 69,
        eV6_DrillGuide_Mid28_Mid29Plot = 70,
        eV6_DrillGuide_Mid30_BottomPlot = 71,
        eV6_DrillGuide_SpecialPlot = 72,
        /// <summary>
        /// Keep-out is 73 here but 56 in TV6_Layer, a shift of 17 caused by the extra drill-guide
        /// members.
        /// </summary>
        eV6_KeepOutLayerPlot = 73,
        /// <summary>
        /// Mechanical N plot has value 73 + N: Mechanical1Plot is 74 and Mechanical16Plot is 89,
        /// again 17 above the TV6_Layer value.
        /// </summary>
        eV6_Mechanical1Plot = 74,
        eV6_Mechanical2Plot = 75,
        eV6_Mechanical3Plot = 76,
        eV6_Mechanical4Plot = 77,
        eV6_Mechanical5Plot = 78,
        eV6_Mechanical6Plot = 79,
        eV6_Mechanical7Plot = 80,
        eV6_Mechanical8Plot = 81,
        eV6_Mechanical9Plot = 82,
        eV6_Mechanical10Plot = 83,
        eV6_Mechanical11Plot = 84,
        eV6_Mechanical12Plot = 85,
        eV6_Mechanical13Plot = 86,
        eV6_Mechanical14Plot = 87,
        eV6_Mechanical15Plot = 88,
        eV6_Mechanical16Plot = 89,
        /// <summary>
        /// Drill-drawing plots repeat the drill-guide pattern 35 higher: Top_Bottom 90,
        /// Mid(2k)_Mid(2k+1) at 91 + k, Special 107.
        /// </summary>
        eV6_DrillDrawing_Top_BottomPlot = 90,
        eV6_DrillDrawing_Top_Mid1Plot = 91,
        eV6_DrillDrawing_Mid2_Mid3Plot = 92,
        eV6_DrillDrawing_Mid4_Mid5Plot = 93,
        eV6_DrillDrawing_Mid6_Mid7Plot = 94,
        eV6_DrillDrawing_Mid8_Mid9Plot = 95,
        eV6_DrillDrawing_Mid10_Mid11Plot = 96,
        eV6_DrillDrawing_Mid12_Mid13Plot = 97,
        eV6_DrillDrawing_Mid14_Mid15Plot = 98,
        eV6_DrillDrawing_Mid16_Mid17Plot = 99,
        eV6_DrillDrawing_Mid18_Mid19Plot = 100,
        eV6_DrillDrawing_Mid20_Mid21Plot = 101,
        eV6_DrillDrawing_Mid22_Mid23Plot = 102,
        eV6_DrillDrawing_Mid24_Mid25Plot = 103,
        eV6_DrillDrawing_Mid26_Mid27Plot = 104,
        eV6_DrillDrawing_Mid28_Mid29Plot = 105,
        eV6_DrillDrawing_Mid30_BottomPlot = 106,
        eV6_DrillDrawing_SpecialPlot = 107,
        eV6_TopPadMasterPlot = 108,
        eV6_BottomPadMasterPlot = 109,
    }

    /// <summary>
    /// Both is its own value (2), not Top | Bottom; Top is zero, so a bitwise OR of Top and Bottom
    /// gives Bottom.
    /// </summary>
    public enum TViaStructureFeatureSide : int
    {
        eViaStructureFeatureSide_Top = 0,
        eViaStructureFeatureSide_Bottom = 1,
        eViaStructureFeatureSide_Both = 2,
    }

    public enum TViaStructureFeatureType : int
    {
        eViaStructureFeatureType_Tenting = 0,
        eViaStructureFeatureType_Covering = 1,
        eViaStructureFeatureType_Plugging = 2,
        eViaStructureFeatureType_Filling = 3,
        eViaStructureFeatureType_Capping = 4,
    }

    /// <summary>
    /// The numeral and letter in each name do not equal the int value: eViaStructureType_5_Filling
    /// is 9 and 7_FillingAndCapping is 12. Types 5 and 7 have no A/B pair, which breaks any
    /// two-per-number arithmetic.
    /// </summary>
    public enum TViaStructureType : int
    {
        eViaStructureType_None = 0,
        eViaStructureType_1A_Tenting = 1,
        eViaStructureType_1B_Tenting = 2,
        eViaStructureType_2A_TentingAndCovering = 3,
        eViaStructureType_2B_TentingAndCovering = 4,
        eViaStructureType_3A_Plugging = 5,
        eViaStructureType_3B_Plugging = 6,
        eViaStructureType_4A_PluggingAndCovering = 7,
        eViaStructureType_4B_PluggingAndCovering = 8,
        eViaStructureType_5_Filling = 9,
        eViaStructureType_6A_FillingAndCovering = 10,
        eViaStructureType_6B_FillingAndCovering = 11,
        eViaStructureType_7_FillingAndCapping = 12,
    }

    /// <summary>
    /// InvalidVia is zero, so an unset via type reads as invalid and not as a through via.
    /// </summary>
    public enum TViaType : int
    {
        InvalidVia = 0,
        Thru = 1,
        Blind = 2,
        Buried = 3,
        BackdrillHole = 4,
        MicroVia = 5,
        SkipVia = 6,
    }

    /// <summary>
    /// Rule entries here do not keep a single offset from TRuleKind, so conversion between the two
    /// needs a per-member mapping rather than adding a constant.
    /// </summary>
    public enum TViewableObjectID : int
    {
        eViewableObject_None = 0,
        eViewableObject_Arc = 1,
        eViewableObject_Pad = 2,
        eViewableObject_Via = 3,
        eViewableObject_Track = 4,
        eViewableObject_Text = 5,
        eViewableObject_Fill = 6,
        eViewableObject_Connection = 7,
        eViewableObject_Net = 8,
        eViewableObject_Component = 9,
        eViewableObject_Poly = 10,
        eViewableObject_LinearDimension = 11,
        eViewableObject_AngularDimension = 12,
        eViewableObject_RadialDimension = 13,
        eViewableObject_LeaderDimension = 14,
        eViewableObject_DatumDimension = 15,
        eViewableObject_BaselineDimension = 16,
        eViewableObject_CenterDimension = 17,
        eViewableObject_OriginalDimension = 18,
        eViewableObject_LinearDiameterDimension = 19,
        eViewableObject_RadialDiameterDimension = 20,
        eViewableObject_Coordinate = 21,
        eViewableObject_Class = 22,
        /// <summary>
        /// For TRuleKind 0 through 56 the offset is a constant 23: eRule_Clearance 0 maps to 23,
        /// and eRule_NetAntennae 56 maps to 79.
        /// </summary>
        eViewableObject_Rule_Clearance = 23,
        eViewableObject_Rule_ParallelSegment = 24,
        eViewableObject_Rule_MaxMinWidth = 25,
        eViewableObject_Rule_MaxMinLength = 26,
        eViewableObject_Rule_MatchedLengths = 27,
        eViewableObject_Rule_DaisyChainStubLength = 28,
        eViewableObject_Rule_PowerPlaneConnectStyle = 29,
        eViewableObject_Rule_RoutingTopology = 30,
        eViewableObject_Rule_RoutingPriority = 31,
        eViewableObject_Rule_RoutingLayers = 32,
        eViewableObject_Rule_RoutingCornerStyle = 33,
        eViewableObject_Rule_RoutingViaStyle = 34,
        eViewableObject_Rule_PowerPlaneClearance = 35,
        eViewableObject_Rule_SolderMaskExpansion = 36,
        eViewableObject_Rule_PasteMaskExpansion = 37,
        eViewableObject_Rule_ShortCircuit = 38,
        eViewableObject_Rule_BrokenNets = 39,
        eViewableObject_Rule_ViasUnderSMD = 40,
        eViewableObject_Rule_MaximumViaCount = 41,
        eViewableObject_Rule_MinimumAnnularRing = 42,
        eViewableObject_Rule_PolygonConnectStyle = 43,
        eViewableObject_Rule_AcuteAngle = 44,
        eViewableObject_Rule_ConfinementConstraint = 45,
        eViewableObject_Rule_SMDToCorner = 46,
        eViewableObject_Rule_ComponentClearance = 47,
        eViewableObject_Rule_ComponentRotations = 48,
        eViewableObject_Rule_PermittedLayers = 49,
        eViewableObject_Rule_NetsToIgnore = 50,
        eViewableObject_Rule_SignalStimulus = 51,
        eViewableObject_Rule_Overshoot_FallingEdge = 52,
        eViewableObject_Rule_Overshoot_RisingEdge = 53,
        eViewableObject_Rule_Undershoot_FallingEdge = 54,
        eViewableObject_Rule_Undershoot_RisingEdge = 55,
        eViewableObject_Rule_MaxMinImpedance = 56,
        eViewableObject_Rule_SignalTopValue = 57,
        eViewableObject_Rule_SignalBaseValue = 58,
        eViewableObject_Rule_FlightTime_RisingEdge = 59,
        eViewableObject_Rule_FlightTime_FallingEdge = 60,
        eViewableObject_Rule_LayerStack = 61,
        eViewableObject_Rule_MaxSlope_RisingEdge = 62,
        eViewableObject_Rule_MaxSlope_FallingEdge = 63,
        eViewableObject_Rule_SupplyNets = 64,
        eViewableObject_Rule_MaxMinHoleSize = 65,
        eViewableObject_Rule_TestPointStyle = 66,
        eViewableObject_Rule_TestPointUsage = 67,
        eViewableObject_Rule_UnconnectedPin = 68,
        eViewableObject_Rule_SMDToPlane = 69,
        eViewableObject_Rule_SMDNeckDown = 70,
        eViewableObject_Rule_LayerPair = 71,
        eViewableObject_Rule_FanoutControl = 72,
        eViewableObject_Rule_MaxMinHeight = 73,
        eViewableObject_Rule_DifferentialPairs = 74,
        eViewableObject_Rule_HoleToHoleClearance = 75,
        eViewableObject_Rule_MinimumSolderMaskSliver = 76,
        eViewableObject_Rule_SilkToSolderMaskClearance = 77,
        eViewableObject_Rule_SilkToSilkClearance = 78,
        eViewableObject_Rule_NetAntennae = 79,
        eViewableObject_FromTo = 80,
        eViewableObject_DifferentialPair = 81,
        eViewableObject_Violation = 82,
        eViewableObject_Board = 83,
        eViewableObject_BoardOutline = 84,
        eViewableObject_Group = 85,
        eViewableObject_Clipboard = 86,
        eViewableObject_SplitPlane = 87,
        eViewableObject_EmbeddedBoard = 88,
        eViewableObject_Region = 89,
        eViewableObject_ComponentBody = 90,
        /// <summary>
        /// Past 79 the offset changes: assembly test-point style is 57 in TRuleKind but 91 here, a
        /// shift of 34.
        /// </summary>
        eViewableObject_Rule_AssyTestPointStyle = 91,
        eViewableObject_Rule_AssyTestPointUsage = 92,
        eViewableObject_OwnerDraw = 93,
        eViewableObject_DrillTable = 94,
        eViewableObject_ViaStitching = 95,
        eViewableObject_LayerStackTable = 96,
        eViewableObject_Viewport = 97,
        eViewableObject_BoardRegion = 98,
        eViewableObject_Rule_SilkToBoardRegion = 99,
        eViewableObject_AccordionObject = 100,
        eViewableObject_OLEObject = 101,
        eViewableObject_Rule_SMDPADEntry = 102,
        eViewableObject_ViaShielding = 103,
        eViewableObject_Rule_UnpouredPolygon = 104,
        eViewableObject_MultilineText = 105,
        eViewableObject_Rule_BoardOutlineClearance = 106,
        eViewableObject_CoverlayPoly = 107,
        eViewableObject_PinPair = 108,
        eViewableObject_Rule_BackDrilling = 109,
        eViewableObject_StackedVia = 110,
        eViewableObject_StaggeredVia = 111,
        eViewableObject_Rule_Creepage = 112,
        eViewableObject_Rule_ReturnPath = 113,
        eViewableObject_Rectangle = 114,
        eViewableObject_Rule_RoutingNeckDown = 115,
        eViewableObject_Wirebond = 116,
        eViewableObject_Rule_Wirebonding = 117,
        eViewableObject_ReuseBlock = 118,
        /// <summary>
        /// eRule_ZAxisClearance is 69 in TRuleKind and 119 here, a shift of 50, which confirms that
        /// no single offset spans the range.
        /// </summary>
        eViewableObject_Rule_ZAxisClearance = 119,
    }
}
