/*
 * Declares the PCB-side enumerations for 3D models and export, assembly, auto-pan, fanout, routing
 * costs, layers and layer stacks, dimensions, drills, object and option kinds, serial and plotter
 * output, polygons, and stackup SDK settings. They hold no logic and no state, and each member is
 * only a named integer. Most enums take implicit values, so a member's value is its position
 * counting from zero, and default(T) is the first member. Inserting or reordering members in those
 * enums shifts every later value. TGeometryLayerType, TMechanicalLayerKind and
 * TMechanicalLayerPairKind instead pin some or all of their values explicitly.
 */
namespace PCB
{
    public enum T3DModelType // TV6_3DModelType
    {
        e3DModelType_Extruded,
        e3DModelType_Generic,
        e3DModelType_Cylinder,
        e3DModelType_Sphere,
    }
    /// <summary>
    /// Shares three shape kinds with T3DModelType, but not all of them sit at the same positions.
    /// Cylinder (2) and sphere (3) match, while extruded is 0 in T3DModelType and 1 here, where 0
    /// is the triangle mesh. A cast from one enum to the other therefore turns an extruded model
    /// into a mesh primitive.
    /// </summary>
    public enum T3DPrimitiveKind // TV6_3DPrimitiveKind
    {
        e3DPrim_TriangleMesh,
        e3DPrim_Extruded,
        e3DPrim_Cylinder,
        e3DPrim_Sphere,
    }
    public enum TAccordionStyle // TV6_AccordionStyle
    {
        asMittered45DegreeLines,
        asMitteredArcs,
        asRounded,
    }
    public enum TAdvPCBFileFormatVersion
    {
        /// <summary>
        /// Value 0 means no format and is what an unset field holds. Versions 3 to 5 each add a
        /// binary, a library and an ASCII member in that order. The binary member for version n
        /// therefore has value 3*(n-3)+1: V3 is 1, V4 is 4, V5 is 7 and V6 is 10, with the V6
        /// library at 11 and the V6 ASCII at 12.
        /// </summary>
        ePCBFileFormatNone,
        eAdvPCBFormat_Binary_V3, // .PCB
        eAdvPCBFormat_Library_V3, // .Lib
        eAdvPCBFormat_ASCII_V3,
        eAdvPCBFormat_Binary_V4, // .PCB
        eAdvPCBFormat_Library_V4, // .Lib
        eAdvPCBFormat_ASCII_V4,
        eAdvPCBFormat_Binary_V5, // .PCB
        eAdvPCBFormat_Library_V5, // .Lib
        eAdvPCBFormat_ASCII_V5,
        eAdvPCBFormat_Binary_V6, // .PCB
        eAdvPCBFormat_Library_V6, // .Lib
        eAdvPCBFormat_ASCII_V6,
        /// <summary>
        /// The four V6 variants after the plain V6 triple take values 13 to 16, so every value
        /// above 12 is one of them rather than part of a later version's triple.
        /// </summary>
        eAdvPCBFormat_Binary_V6_CS, // .PCH
        eAdvPCBFormat_Binary_V6_CM, // .PCH
        eAdvPCBFormat_Binary_V6_PCBWorks,
        eAdvPCBFormat_PadViaLibrary_V6, // .PVCON
    }
    public enum TAssemblyPackageKind
    {
        SmallPassives,
        Throughhole,
        ChipScalePackages,
        PackageOnPackages,
        EmbeddedComponents,
    }
    public enum TAssemblyPitchKind
    {
        QFPPitch,
        BGAPitch,
        QFNPitch,
    }
    public enum TAutoPanMode // TV6_AutoPanMode
    {
        /// <summary>
        /// eNoAutoPan is 0, so default(TAutoPanMode), and any unset field of this type, names the
        /// no-auto-pan mode.
        /// </summary>
        eNoAutoPan,
        eReCentre,
        eFixedJump,
        eShiftAccellerator,
        eShiftDeccellerator,
        eBallistic,
        eAdaptive,
    }
    public enum TAutoPanUnit
    {
        eAutoPanByMils,
        eAutoPanByPixels,
    }
    public enum TBGAFanoutDirection
    {
        /// <summary>
        /// Out is 0 and In is 5. The four diagonal directions between them run clockwise from NE to
        /// NW with values 1 to 4.
        /// </summary>
        eBGAFanoutDirection_Out,
        eBGAFanoutDirection_NE,
        eBGAFanoutDirection_SE,
        eBGAFanoutDirection_SW,
        eBGAFanoutDirection_NW,
        eBGAFanoutDirection_In,
    }
    public enum TBGAFanoutViaMode
    {
        eBGAFanoutVia_Closest,
        eBGAFanoutVia_Centered,
    }
    public enum TBarcodeKind // TBarcodeKind
    {
        eBarcode39,
        eBarCode128,
        eBarCode_QrCode,
        eBarCode_DataMatrix,
    }
    public enum TBarcodeRenderMode // TBarcodeRenderMode
    {
        eRender_ByMinWidth,
        eRender_ByFullWidth,
    }

    public enum TBaud // TBaud
    {
        /// <summary>
        /// Values are positions, not rates: eBaud110 is 0 and eBaud9600 is 7, so (int)eBaud9600
        /// yields 7. The rate is carried by the name and cannot be read from the number.
        /// </summary>
        eBaud110,
        eBaud150,
        eBaud300,
        eBaud600,
        eBaud1200,
        eBaud2400,
        eBaud4800,
        eBaud9600,
        eBaud19200,
    }
    public enum TBoard3DModelExportComponentOptions
    {
        eBoard3DModelExportComponentOptions_AllComponents,
        eBoard3DModelExportComponentOptions_SelectedComponents,
    }
    public enum TBoard3DModelExportComponentSuffix
    {
        eBoard3DModelExportComponentSuffix_None,
        eBoard3DModelExportComponentSuffix_BoardName,
        eBoard3DModelExportComponentSuffix_Custom,
        eBoard3DModelExportComponentSuffix_UniqueID,
        OutputModelMode,
    }
    public enum TBoard3DModelExportCopperOptions
    {
        eBoard3DModelExportCopperOptions_CopperNone,
        eBoard3DModelExportCopperOptions_CopperOnly,
        eBoard3DModelExportCopperOptions_SelectedCoppers,
        eBoard3DModelExportCopperOptions_CopperLayer,
        eBoard3DModelExportCopperOptions_CopperAll,
    }
    public enum TBoard3DModelExportFormat
    {
        eBoard3DModelExportFormat_Step,
        eBoard3DModelExportFormat_Parasolid,
    }
    public enum TBoard3DModelExportHolesOptions
    {
        eBoard3DModelExportHolesOptions_AllHoles,
        eBoard3DModelExportHolesOptions_SelectedHoles,
    }
    public enum TBoard3DModelExportModelsOptions
    {
        /// <summary>
        /// These are plain sequential values, not bit flags. AsStep (0) | AsExtruded (1) gives 1,
        /// which is AsExtruded again, so both must be requested through AsBoth (2).
        /// </summary>
        eBoard3DModelExportModelsOptions_AsStep,
        eBoard3DModelExportModelsOptions_AsExtruded,
        eBoard3DModelExportModelsOptions_AsBoth,
    }
    // PCB Board side values
    public enum TBoardSide // TBoardSide
    {
        /// <summary>
        /// eBoardSide_Top is 0, so an uninitialized or default(TBoardSide) value reads as the top
        /// side. There is no third member to mark a side that is unset.
        /// </summary>
        eBoardSide_Top,
        eBoardSide_Bottom,
    }
    public enum TCCTCost
    {
        eForbidden,
        eHigh,
        eMedium,
        eLow,
        eFree,
        /// <summary>
        /// Costs fall as the value rises, from eForbidden (0) to eFree (4). eDefaultCost is 5, the
        /// last member. default(TCCTCost) is eForbidden, not this member, so a field left unset
        /// holds the forbidden cost.
        /// </summary>
        eDefaultCost,
    }
    public enum TCCTSort
    {
        eSmart,
        eRandom,
        eLength,
        eArea,
    }
    public enum TCCTSortDir
    {
        eUp,
        eDown,
    }
    public enum TCacheState
    {
        /// <summary>
        /// eCacheInvalid is 0, so a default or unset state reads as invalid rather than valid.
        /// </summary>
        eCacheInvalid,
        eCacheValid,
        eCacheManual,
    }
    public enum TClassMemberKind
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
        eClassMemberKind_Signal,
        eClassMemberKind_xNet,
        eClassMemberKind_xNetClass,
    }

    public enum TClearanceConstraintMode
    {
        eClearanceConstraintMode_SingleClearance,
        eClearanceConstraintMode_ObjectsClearance,
    }
    public enum TComponentCollisionCheckMode
    {
        eQuickCheck,
        eMultiLayerCheck,
        eFullCheck,
        eComponentBodyCheck,
    }
    public enum TComponentMoveKind // TComponentMoveKind
    {
        eNoComponentMoveNoAction,
        eJumpToComponent,
        eMoveComponentToCursor,
    }
    public enum TComponentPlacementType
    {
        /// <summary>
        /// Members line up by position with TLsmSdkComponentPlacement (None 0, BodyUp 1, BodyDown
        /// 2). A cast between the two enums maps each member to the one with the same suffix.
        /// </summary>
        eComponentPlacement_None,
        eComponentPlacement_BodyUp,
        eComponentPlacement_BodyDown,
    }
    public enum TConfinementStyle // TV6_ConfinementStyle
    {
        eConfineIn,
        eConfineOut,
    }
    public enum TConnectionMode // TConnectionMode
    {
        eRatsNestConnection,
        eBrokenNetMarker,
    }
    /// <summary>
    /// Above (0) and Below (1) sit at the same positions as in TLsmSdkCopperOrientation, so a cast
    /// between the two keeps the orientation.
    /// </summary>
    public enum TCopperOrientation
    {
        Above,
        Below,
    }
    public enum TCopperSide
    {
        /// <summary>
        /// None is 0, so an unset TCopperSide reads as None rather than as any side.
        /// </summary>
        None,
        UpperSide,
        DownSide,
        Inside,
    }
    public enum TCopyMode
    {
        eFullCopy,
        eFieldCopy,
    }
    public enum TCornerStyle
    {
        eCornerStyle_90,
        eCornerStyle_45,
        eCornerStyle_Round,
    }
    public enum TCounterHoleDirection
    {
        eFromTopToBottom,
        eFromBottomToTop,
    }
    public enum TCounterHoleMaterial
    {
        eNoMaterial,
        eCopperPlated,
        eSurfaceFinish,
    }
    public enum TCounterHoleType
    {
        eCounterBore,
        eCounterSink,
    }
    public enum TDRCReportFileFormat
    {
        eDRC_HTML,
        eDRC_Text,
    }
    public enum TDataBits // TDataBits
    {
        /// <summary>
        /// The bit count is the value plus 5: eDataBits5 is 0 and eDataBits8 is 3, so
        /// (int)eDataBits8 is not 8.
        /// </summary>
        eDataBits5,
        eDataBits6,
        eDataBits7,
        eDataBits8,
    }

    public enum TDegreeOfFreedom // V5_DegreeOfFreedom::
    {
        /// <summary>
        /// Values follow declaration order. eDOF_None is 0, the axes X, Y and Z are 1 to 3, and
        /// eDOF_Translaten is 4+n (4 to 11). RotX to RotZ are 12 to 14, eDOF_Rotaten is 15+n (15 to
        /// 22), and eDOF_Fade is 23.
        /// </summary>
        eDOF_None,
        eDOF_X,
        eDOF_Y,
        eDOF_Z,
        eDOF_Translate0,
        eDOF_Translate1,
        eDOF_Translate2,
        eDOF_Translate3,
        eDOF_Translate4,
        eDOF_Translate5,
        eDOF_Translate6,
        eDOF_Translate7,
        eDOF_RotX,
        eDOF_RotY,
        eDOF_RotZ,
        eDOF_Rotate0,
        eDOF_Rotate1,
        eDOF_Rotate2,
        eDOF_Rotate3,
        eDOF_Rotate4,
        eDOF_Rotate5,
        eDOF_Rotate6,
        eDOF_Rotate7,
        eDOF_Fade,
    }

    public enum TDesignatorDisplayMode
    {
        eDesignatorDisplayMode_Physical,
        eDesignatorDisplayMode_Logical,
    }
    public enum TDielectricType
    {
        /// <summary>
        /// eNoDielectric is 0 and is the default. The four dielectric kinds take values 1 to 4.
        /// </summary>
        eNoDielectric,
        eCore,
        ePrePreg,
        eSurfaceMaterial,
        eFilm,
    }
    public enum TDimensionArrowPosition // TV6_DimensionArrowPosition
    {
        eInside,
        eOutside,
    }

    public enum TDimensionKind
    {
        /// <summary>
        /// eNoDimension is 0, so an unset kind names no dimension. The ten real kinds take 1 to 10,
        /// and eRadialDiameterDimension is the last, at 10.
        /// </summary>
        eNoDimension,
        eLinearDimension,
        eAngularDimension,
        eRadialDimension,
        eLeaderDimension,
        eDatumDimension,
        eBaselineDimension,
        eCenterDimension,
        eOriginalDimension,
        eLinearDiameterDimension,
        eRadialDiameterDimension,
    }
    public enum TDimensionTextPosition // TV6_DimensionTextPosition
    {
        eTextAuto,
        eTextCenter,
        eTextTop,
        eTextBottom,
        eTextRight,
        eTextLeft,
        eTextInsideRight,
        eTextInsideLeft,
        eTextUniDirectional,
        eTextManual,
    }
    public enum TDimensionUnit // TV6_DimensionUnit
    {
        /// <summary>
        /// The length units are values 0 to 3 and the angle units are 4 and 5. eAutomaticUnit is
        /// last at 6, while the default value is eMils.
        /// </summary>
        eMils,
        eInches,
        eMillimeters,
        eCentimeters,
        eDegrees,
        eRadians,
        eAutomaticUnit,
    }

    public enum TDrawGridMode // TV6_DrawgridMode
    {
        dgLines,
        dgDots,
        dgDoNotDraw,
    }

    public enum TDrawMode // TDrawMode
    {
        eDrawFull,
        eDrawDraft,
        eDrawHidden,
    }
    public enum TDrillLayerPairType
    {
        Regular,
        MicroViaDrill,
        Backdrill,
        CounterHole,
    }
    public enum TDrillSymbol
    {
        eSymbols,
        eNumbers,
        eLetters,
    }
    public enum TDuplicates // TDuplicates
    {
        dupIgnore,
        dupAccept,
        dupError,
    }

    public enum TEditingAction
    {
        eEditAction_Focus,
        eEditAction_Move,
        eEditAction_Change,
        eEditAction_Delete,
        eEditAction_Select,
        eEditAction_NonGraphicalSelect,
        eEditAction_Measure,
        eEditAction_Dimension,
    }
    public enum TEmbeddedBoardOriginMode
    {
        eOriginMode_BoardOrigin,
        eOriginMode_BottomLeft,
    }
    public enum TExtendedDrillType // Embedding::TDrillType
    {
        eDrilledHole,
        ePunchedHole,
        eLaserDrilledHole,
        ePlasmaDrilledHole,
    }
    public enum TExtendedHoleType
    {
        eRoundHole,
        eSquareHole,
        eSlotHole,
    }

    public enum TFPGADisplayMode // TPeDisplayMode
    {
        peNone,
        peIOBank,
        peClkPin,
        peIODiff,
        peIOPin,
    }

    public enum TFanoutDirection // RBXYT_FanOutDirection
    {
        eFanoutDirection_None,
        eFanoutDirection_InOnly,
        eFanoutDirection_OutOnly,
        eFanoutDirection_InThenOut,
        eFanoutDirection_OutThenIn,
        eFanoutDirection_Alternating,
    }
    public enum TFanoutStyle // TV6_RbxyFanOutStyle
    {
        eFanoutStyle_Auto,
        eFanoutStyle_Rows,
        eFanoutStyle_Staggered,
        eFanoutStyle_BGA,
        eFanoutStyle_UnderPads,
    }
    public enum TFromToDisplayMode
    {
        eFromToDisplayMode_Automatic,
        eFromToDisplayMode_Hide,
        eFromToDisplayMode_Show,
    }
    public enum TGeometryLayerType
    {
        /// <summary>
        /// These values are explicit, so they stay the same even if the members are reordered. They
        /// run from 0 to 15 with no gaps. A new member needs its own unused number.
        /// </summary>
        rltStandart = 0,
        rltComponentTopSide = 1,
        rltComponentBottomSide = 2,
        rltBarrelsLayer = 3,
        rltArbitraryMeshLayer = 4,
        rltBoardPlaningLayer = 5,
        rltTopSolder = 6,
        rltBottomSolder = 7,
        rltTopOverlay = 8,
        rltBottomOverlay = 9,
        rltTopPaste = 10,
        rltBottomPaste = 11,
        rltSectionViewLayer = 12,
        // Geometry kinds the drawing plug-in (029) asks GetLayerData for: copper, holes, extended hole fill.
        eGeometryLayerType_Copper = 13,
        eGeometryLayerType_Hole = 14,
        /// <summary>
        /// eLayerGeometryExtendedHoleFill is the highest value, 15. An int outside 0 to 15 still
        /// casts to this type without error but matches no name, which Enum.IsDefined reports as
        /// false.
        /// </summary>
        eLayerGeometryExtendedHoleFill = 15
    }
    public enum TGraphicsCursor
    {
        eCurShapeCross90,
        eCurShapeBigCross,
        eCurShapeCross45,
    }
    public enum THandshaking // THandshaking
    {
        eHandshakingNone,
        eHandshakingXonXOff,
        eHandshakingHardwire,
    }
    public enum TInteractiveRouteMode // TInteractiveRouteMode
    {
        eIgnoreObstacle,
        eAvoidObstacle,
        ePushObstacle,
    }
    public enum TIterationMethod // TIterationMethod
    {
        eProcessAll,
        eProcessFree,
        eProcessComponent,
    }
    public enum TKeepoutObj
    {
        /// <summary>
        /// Values run 0 to 4 in sequence and are not bit flags. eKeepout_Track (1) |
        /// eKeepout_Copper (2) gives 3, which is eKeepout_SMDPad, so a set of keepout objects
        /// cannot be held by OR-ing members.
        /// </summary>
        eKeepout_Via,
        eKeepout_Track,
        eKeepout_Copper,
        eKeepout_SMDPad,
        eKeepout_THPad,
    }
    public enum TLayerClassID // ILayerStack::TV6_LayerClassID
    {
        eLayerClass_All,
        eLayerClass_Mechanical,
        eLayerClass_Physical,
        eLayerClass_Electrical,
        eLayerClass_Dielectric,
        eLayerClass_Signal,
        eLayerClass_InternalPlane,
        eLayerClass_SolderMask,
        eLayerClass_Overlay,
        eLayerClass_PasteMask,
    }
    public enum TLayerNameDisplayMode
    {
        eLayerNameDisplay_Short,
        eLayerNameDisplay_Medium,
        eLayerNameDisplay_Long,
    }
    public enum TLayerPartition // IUnivPCBLayerStack::TV6_LayerPartition
    {
        /// <summary>
        /// Values follow declaration order. eV7_NoLayer is 0 and is the default, and eMidLayers (2)
        /// sits between eV7_TopLayer (1) and eV7_BottomLayer (3). The last three members,
        /// eMidDielectricLayers to eBottomCoverlayOutlineLayers, take 27 to 29.
        /// </summary>
        eV7_NoLayer,
        eV7_TopLayer,
        eMidLayers,
        eV7_BottomLayer,
        eInternalPlaneLayers,
        eMechanicalLayers,
        eV7_TopOverlay,
        eV7_BottomOverlay,
        eV7_TopPaste,
        eV7_BottomPaste,
        eV7_TopSolder,
        eV7_BottomSolder,
        eV7_DrillGuide,
        eV7_KeepOutLayer,
        eV7_DrillDrawing,
        eV7_MultiLayer,
        eV7_ConnectLayer,
        eV7_BackGroundLayer,
        eV7_DRCErrorLayer,
        eV7_HighlightLayer,
        eV7_GridColor1,
        eV7_GridColor10,
        eV7_PadHoleLayer,
        eV7_ViaHoleLayer,
        eV7_TopPadMasterPlot,
        eV7_BottomPadMasterPlot,
        eV7_DRCDetailLayer,
        eMidDielectricLayers,
        eTopCoverlayOutlineLayers,
        eBottomCoverlayOutlineLayers,
    }
    public enum TLayerStackDocumentFormat
    {
        dfDefault,
        dfXml,
        dfXmlExt,
    }
    public enum TLayerStackStyle
    {
        eLayerStack_Pairs,
        eLayerStacks_InsidePairs,
        eLayerStackBuildup,
        eLayerStackCustom,
    }
    public enum TLayerStackType
    {
        eBoardLayerStack,
        eBoardRegionLayerStack,
    }
    public enum TLengthenerStyle
    {
        eLengthenerStyle_90,
        eLengthenerStyle_45,
        eLengthenerStyle_Round,
        eLengthenerStyle_Mitered90,
    }
    public enum TLiveHighlightMode
    {
        /// <summary>
        /// Values rise with the level (None 0, Low 1, High 2), so a numeric comparison ranks them
        /// in that order.
        /// </summary>
        eLiveHighlightMode_None,
        eLiveHighlightMode_Low,
        eLiveHighlightMode_High
    }
    public enum TLogTextType // TPanel_TextType
    {
        eLogTextType_Error,
        eLogTextType_Warning,
        eLogTextType_Event,
    }
    public enum TLsmSdkComponentPlacement
    {
        LsmComponentPlacement_None,
        LsmComponentPlacement_BodyUp,
        LsmComponentPlacement_BodyDown,
    }
    public enum TLsmSdkCopperOrientation
    {
        LsmCopperOrientation_Above,
        LsmCopperOrientation_Below,
    }
    public enum TLsmSdkDrillSpanType
    {
        LsmDrillSpanType_Unspecified,
        LsmDrillSpanType_BackDrill,
    }
    public enum TLsmSdkImpedanceProfileType
    {
        LsmTLImpedance_Single,
        LsmTLImpedance_Differential,
        LsmTLImpedance_SingleCoplanar,
        LsmTLImpedance_DifferentialCoplanar,
    }
    public enum TLsmSdkLengthUnit
    {
        /// <summary>
        /// Unknown is 0 and is the default. The unit values are not ordered by size: Inches (2)
        /// comes below Millimeters (3), so comparing values does not compare lengths.
        /// </summary>
        LsmSdkLengthUnit_Unknown,
        LsmSdkLengthUnit_Mils,
        LsmSdkLengthUnit_Inches,
        LsmSdkLengthUnit_Millimeters,
        LsmSdkLengthUnit_Centimeters,
        LsmSdkLengthUnit_Meters,
    }
    public enum TLsmSdkMassUnit
    {
        /// <summary>
        /// Unknown is 0 and is the default. Milligram (5), Microgram (6) and Nanogram (7) come
        /// after Pound (3) and Ounce (4), so the integer order is not an order of mass.
        /// </summary>
        LsmSdkMassUnit_Unknown,
        LsmSdkMassUnit_Gram,
        LsmSdkMassUnit_Kilogram,
        LsmSdkMassUnit_Pound,
        LsmSdkMassUnit_Ounce,
        LsmSdkMassUnit_Milligram,
        LsmSdkMassUnit_Microgram,
        LsmSdkMassUnit_Nanogram,
    }
    public enum TLsmSdkRoughnessModelType
    {
        LsmTLRoughnessModel_NoRoughness,
        LsmTLRoughnessModel_MHammerstad,
        LsmTLRoughnessModel_HuraySnowball,
        LsmTLRoughnessModel_MGroiss,
        LsmTLRoughnessModel_Hemispherical,
        LsmTLRoughnessModel_HurayBracken,
    }
    public enum TLsmSdkStackupType
    {
        LsmStackup_Standard,
        LsmStackup_Printed,
    }
    public enum TLsmSdkTLCalcMode
    {
        LsmTLCalcMode_Manual,
        LsmTLCalcMode_TraceWidth,
        LsmTLCalcMode_TraceClearance,
        LsmTLCalcMode_Impedance,
    }
    public enum TLsmSdkViaSpanType
    {
        /// <summary>
        /// ThruVia is 0, so an unset span type reads as a through via. Unlike TLsmSdkDrillSpanType,
        /// this enum has no unspecified member.
        /// </summary>
        LsmViaSpanType_ThruVia,
        LsmViaSpanType_BlindVia,
        LsmViaSpanType_BuriedVia,
        LsmViaSpanType_StackedMicroVia,
        LsmViaSpanType_SkipMicroVia,
    }
    public enum TManufacturingLayerKind
    {
        Copper,        // Geometry layer for core or prepreg
        Prepreg,       // Dielectric Layer
        Core,          // Dielectric Layer
    }
    public enum TManufacturingViaOption
    {
        ThroughExposedVia,
        ThroughTentedVia,
        ViaInPad,
        BlindVia,
        BuriedVia,
        StackedVia,
    }

    public enum TMaskExpansionMode // PBXY_MaskExpansionMode
    {
        /// <summary>
        /// eMaskExpansionMode_NoMask is 0, so default(TMaskExpansionMode) names no mask rather than
        /// the rule or a manual value.
        /// </summary>
        eMaskExpansionMode_NoMask,
        eMaskExpansionMode_Rule,
        eMaskExpansionMode_Manual,
    }
    public enum TMechanicalLayerKind // IUnivPCBLayerStack/Layer::TV6_MechanicalLayerKind
    {
        /// <summary>
        /// Values are explicit and contiguous from 0 to 48, so a member can move within the list
        /// without changing its number. A new kind needs a number that no member uses.
        /// </summary>
        mlUndefined = 0,  // Mechanical1
        mlAssemblyTop = 1,
        mlAssemblyBottom = 2,
        mlAssemblyNotes = 3,
        mlBoard = 4,  // Mechanical4
        mlCoatingTop = 5,  // Mechanical5
        mlCoatingBottom = 6,  // Mechanical6
        mlComponentCenterTop = 7,  // Mechanical7
        mlComponentCenterBottom = 8,  // Mechanical8
        mlComponentOutlineTop = 9,
        mlComponentOutlineBottom = 10,
        mlCourtyardTop = 11,
        mlCourtyardBottom = 12,
        mlDesignatorTop = 13,
        mlDesignatorBottom = 14,
        mlDimensions = 15,  // Mechanical15
        mlDimensionsTop = 16,
        mlDimensionsBottom = 17,
        mlFabNotes = 18,
        mlGluePointsTop = 19,
        mlGluePointsBottom = 20,
        mlGoldPlatingTop = 21,
        mlGoldPlatingBottom = 22,
        mlValueTop = 23,
        mlValueBottom = 24,
        mlVCut = 25,  // MEchanical25
        ml3DBodyTop = 26,
        ml3DBodyBottom = 27,
        mlRouteToolPath = 28,
        mlSheet = 29,
        mlBoardShape = 30,  // "Board Shape"
        mlOverlayTop = 31,  // "Top Overlay"
        mlOverlayBottom = 32,  // "Bottom Overlay"
        mlSolderTop = 33,  // "Top Solder"
        mlSolderBottom = 34,  // "Bottom Solder"
        mlPasteTop = 35,  // "Top Paste"
        mlPasteBottom = 36,  // "Bottom Paste"
        mlTentingTop = 37,  // "Top Tenting"
        mlTentingBottom = 38,  // "Bottom Tenting"
        mlCoveringTop = 39,  // "Top Covering"
        mlCoveringBottom = 40,  // "Bottom Covering"
        mlPluggingTop = 41,  // "Top Plugging"
        mlPluggingBottom = 42,  // "Bottom Plugging"
        mlFilling = 43,  // "Filling"
        mlCapping = 44,  // "Capping"
        mlDiePadsTop = 45,  // "Top DiePads"
        mlDiePadsBottom = 46,  // "Bottom DiePads"
        mlWirebondingTop = 47,  // "Top Wirebonding"
        mlWirebondingBottom = 48,  // "Bottom Wirebonding"
        // Names 007 uses: the two courtyard kinds above, and the kind of an electrical layer's return
        // structure (conductive or not), appended so the values above are unchanged.
        eMechanicalLayerKind_CourtyardTop = mlCourtyardTop,
        eMechanicalLayerKind_CourtyardBottom = mlCourtyardBottom,
        /// <summary>
        /// Conductive (49) and NonConductive (50) continue the sequence directly after
        /// mlWirebondingBottom (48), leaving no gap.
        /// </summary>
        eMechanicalLayerKind_Conductive = 49,
        eMechanicalLayerKind_NonConductive = 50,
    }

    public enum TMechanicalLayerPairKind // IUnivPCBLayerStack/Layer::TV6_MechanicalLayerPairKind
    {
        /// <summary>
        /// Only mlpUndefined is pinned to 0; the rest count up from it, so mlpWirebonding is 19.
        /// The pair values do not line up with TMechanicalLayerKind: mlpCourtyard is 5, while 5
        /// there is mlCoatingTop, so a cast between the two enums changes the kind.
        /// </summary>
        mlpUndefined = 0,
        mlpAssembly,
        mlpCoating,
        mlpComponentCenter,
        mlpComponentOutline,
        mlpCourtyard,
        mlpDesignator,
        mlpDimensions,
        mlpGluePoints,
        mlpGoldPlating,
        mlpValue,
        mlp3DBody,
        mlpOverlay,
        mlpSolder,
        mlpPaste,
        mlpTenting,
        mlpCovering,
        mlpPlugging,
        mlpDiePads,
        mlpWirebonding
    }
    public enum TMirrorOperation // TMirror   TV6_MirrorOperation
    {
        eHMirror,
        eVMirror,
    }
    public enum TModelSource
    {
        eModelSource_Undefined,
        eModelSource_File,
        eModelsource_Vault,
    }

    public enum TNetScope
    {
        eNetScope_DifferentNetsOnly,
        eNetScope_SameNetOnly,
        eNetScope_AnyNet,
        eNetScope_DifferentDiffPairsOnly,
        eNetScope_SameDiffPairOnly,
    }

    public enum TNetTopology
    {
        /// <summary>
        /// The three daisy-chain variants are contiguous, 3 to 5, between eNetTopology_Vertical (2)
        /// and eNetTopology_Starburst (6). The default is eNetTopology_Shortest.
        /// </summary>
        eNetTopology_Shortest,
        eNetTopology_Horizontal,
        eNetTopology_Vertical,
        eNetTopology_DaisyChain_Simple,
        eNetTopology_DaisyChain_MidDriven,
        eNetTopology_DaisyChain_Balanced,
        eNetTopology_Starburst,
    }

    public enum TObjectClearanceId
    {
        eObjectClearanceID_Arc,
        eObjectClearanceID_Track,
        eObjectClearanceID_SMDPad,
        eObjectClearanceID_THPad,
        eObjectClearanceID_Via,
        eObjectClearanceID_Fill,
        eObjectClearanceID_Poly,
        eObjectClearanceID_Region,
        eObjectClearanceID_Text,
        eObjectClearanceID_Hole,
        eObjectClearanceID_OutlineEdge,
        eObjectClearanceID_CavityEdge,
        eObjectClearanceID_CutoutEdge,
        eObjectClearanceID_SplitBarrier,
        eObjectClearanceID_SplitContinuation,
    }

    public enum TObjectCreationMode // ObjCreation::TV6_ObjectCreationMode
    {
        eCreate_Default,
        eCreate_GlobalCopy,
    }
    public enum TObjectId // TObjectId
    {
        /// <summary>
        /// eNoObject is 0, so a default or unset id names no object. The last two members,
        /// eBoardObject and eBoardOutlineObject, are 25 and 26.
        /// </summary>
        eNoObject,
        eArcObject,
        ePadObject,
        eViaObject,
        eTrackObject,
        eTextObject,
        eFillObject,
        eConnectionObject,
        eNetObject,
        eComponentObject,
        ePolyObject,
        eRegionObject,
        eComponentBodyObject,
        eDimensionObject,
        eCoordinateObject,
        eClassObject,
        eRuleObject,
        eFromToObject,
        eDifferentialPairObject,
        eViolationObject,
        eEmbeddedObject,
        eEmbeddedBoardObject,
        eSplitPlaneObject,
        eTraceObject,
        eSpareViaObject,
        eBoardObject,                 // Board class object
        eBoardOutlineObject,            // BoardOutline class object
    }
    public enum TOptionsObjectId
    {
        /// <summary>
        /// eAbstractOptions is 0 and is the default. The concrete option sets take 1 to 14, with
        /// eTestpointOptions last.
        /// </summary>
        eAbstractOptions,
        eOutputOptions,                     // Output Options
        ePrinterOptions,                    // Printer Options
        eGerberOptions,                     // Gerber Output Options
        eAdvancedPlacerOptions,             // Advanced Placer Options
        eDesignRuleCheckerOptions,          // Design Rule Checker Options
        eSpecctraRouterOptions,             // Specctra Router Options
        eAdvancedRouterOptions,             // Advanced Router Options
        eEngineeringChangeOrderOptions,     // ECO Options
        eInteractiveRoutingOptions,         // Interactive Routing Options
        eSystemOptions,                     // System Options
        ePinSwapOptions,                    // Pin Swap Options
        eEdgeLayoutOptions,                 // Edge Layout Options
        eSplitpPlaneDRCOptions,             // Split Plane DRC Options
        eTestpointOptions,                  // Test Point Options
    }

    // PCB Driver type
    public enum TOutputDriverType // TV6_OutputDriverType
    {
        eUnknownDriver,
        eProtelGerber,
        eProtelPlot_Composite,
        eProtelPlot_Final,
        eStandardDriver_Composite,
        eStandardDriver_Final,
    }
    public enum TOutputPort // TOutputPort
    {
        /// <summary>
        /// The COM port members run from 0, so port n has value n-1 (eOutputPortCom3 is 2), and
        /// eOutputPortFile is 4.
        /// </summary>
        eOutputPortCom1,
        eOutputPortCom2,
        eOutputPortCom3,
        eOutputPortCom4,
        eOutputPortFile,
    }
    public enum TOverlayLayerScope
    {
        olsBoth,
        olsTop,
        olsBottom,
    }

    public enum TPCBMeshViewMode // IPCBMeshEntity::TMeshViewMode
    {
        eShowIn2D,
        eShowIn3D,
        eShowBoth,
        eHideBoth,
    }

    // PCB View mode
    public enum TPCBViewMode // TPCBViewMode
    {
        vmGeneralPCB,
        vmEditBoardOutline,
    }

    public enum TPCB_3DKeyFrameInterpolationMethod
    {
        ePCB3DKeyFrameInterpolation_SLerp,
        ePCB3DKeyFrameInterpolation_SQuad,
    }

    public enum TPCB_DocumentPainterMode
    {
        eDocumentPainterMode_Selectable,
        eDocumentPainterMode_2D,
        eDocumentPainterMode_3D,
    }
    public enum TPCB_ManufacturingRuleKind
    {
        GenericRule,                // CLEARANCE
        TraceToTraceClearance,      // CLEARANCE
        TraceToPadClearance,        // CLEARANCE
        PadToPadClearance,          // CLEARANCE
        TraceToBoardEdgeClearance,  // CLEARANCE
        MinPadAnnularRing,          // ANNULARRING
        MinViaAnnularRing,          // ANNULARRING
        MinPadInnerLayerInsulation, // PADINNERLAYERINSULATION
        MinViaInnerLayerInsulation, // PADINNERLAYERINSULATION
        MinSolderMaskExpansion,     // PASTEMASKEXPANSION
        MinSolderMaskSliver,        // SOLDERMASKEXPANSION
        MinTraceWidth,              // WIDTH
        // Added after the first members, so their values are unchanged (007's fab-limit check runs these):
        ConflictingCopper,          // WIDTH (copper narrower than the limit)
        HoleSize                    // HOLESIZE
    }

    public enum TPCB_ShapeEdgeType // TShapeEdgeType
    {
        etLine,
        etCircle,
        etEllipse,
        etParabola,
        etBSpline,
    }

    public enum TPackageCompareOption
    {
        /// <summary>
        /// Values run 0 to 3 in sequence and are not bit flags. CheckAssemblyLayers (1) |
        /// OffsetDetection (2) gives 3, which is SkipRotationForComparedComponent, so a set of
        /// options has to be held as a collection rather than an OR of members.
        /// </summary>
        ePrimitiveHashOption_CheckOverlayLayers,
        ePrimitiveHashOption_CheckAssemblyLayers,
        ePrimitiveHashOption_OffsetDetection,
        ePrimitiveHashOption_SkipRotationForComparedComponent,
    }

    public enum TPadMode // TV6_PadMode
    {
        ePadMode_Simple,
        ePadMode_LocalStack,
        ePadMode_ExternalStack,
    }

    public enum TPadViaThermalReliefDataType
    {
        trtFromRule,
        trtManual,
    }

    public enum TParameterAppurtenance
    {
        paUser,
        paSystem,
        paFootprint,
    }

    public enum TParity
    {
        eParityNone,
        eParityEven,
        eParityOdd,
        eParityMark,
        eParitySpace,
    }

    public enum TPcbDragMode
    {
        eDragNone,
        eDragAllTracks,
        eDragConnectedTracks,
    }

    // PCB Place Track mode
    public enum TPlaceTrackMode // TPlaceTrackMode
    {
        ePlaceTrackNone,
        ePlaceTrackAny,
        ePlaceTrack9090,
        ePlaceTrack4590,
        ePlaceTrack90Arc,
    }

    public enum TPlaneConnectStyle
    {
        eReliefConnectToPlane,
        eDirectConnectToPlane,
        eNoConnect,
    }

    /// <summary>
    /// Holds the same three connection choices as TPlaneConnectStyle, but in a different order.
    /// Relief is 0 there and 1 here, and no-connect is 2 there and 0 here. A cast between the two
    /// enums therefore swaps meanings, and their defaults differ: relief there, no connection here.
    /// </summary>
    public enum TPlaneConnectionStyle
    {
        ePlaneNoConnect,
        ePlaneReliefConnect,
        ePlaneDirectConnect,
    }

    public enum TPlaneDrawMode
    {
        ePlaneDrawoOutlineLayerColoured,
        ePlaneDrawOutlineNetColoured,
        ePlaneDrawInvertedNetColoured,
    }
    // Plotter language used when doing a plot.  Normally left at default.
    public enum TPlotterLanguage // TPlotterLanguage
    {
        ePlotterLanguageHPGL,
        ePlotterLanguageDMPL,
    }

    public enum TPolyHatchStyle // GCAM_PolyHatchStyle & PCBXY_PolyHatchStyle
    {
        /// <summary>
        /// ePolyHatch90 is 0 and is the default. ePolyNoHatch (4) and ePolySolid (5) come last, so
        /// the hatched styles are values 0 to 3.
        /// </summary>
        ePolyHatch90,
        ePolyHatch45,
        ePolyVHatch,
        ePolyHHatch,
        ePolyNoHatch,
        ePolySolid,
    }
    // Mode for Polygon segments.
    public enum TPolySegmentType // TPolySegmentType
    {
        ePolySegmentLine,
        ePolySegmentArc,
    }

    public enum TPolygonNameTemplates
    {
        eTemplate_NetNameLXXPXXX,
        eTemplate_LXXNetNamePXXX,
        eTemplate_NetNameLayerNamePXXX,
        eTemplate_LayerNameNetNamePXXX,
    }
    public enum TPolygonPourOver
    {
        ePolygonPourOver_None,
        ePolygonPourOver_SameNet,
        ePolygonPourOver_SameNetPolygons,
    }
    public enum TPolygonReliefAngle // TV6_PolygonReliefAngle
    {
        /// <summary>
        /// Values do not match the angles or their order: the 45-degree member is 0, the 90-degree
        /// member 1, the 0-degree member 2 and the 135-degree member 3. The degree count cannot be
        /// computed from the integer.
        /// </summary>
        ePolygonReliefAngle_45,
        ePolygonReliefAngle_90,
        ePolygonReliefAngle_0,
        ePolygonReliefAngle_135,
    }
}
