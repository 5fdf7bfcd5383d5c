/*
 * Declares the shared vocabulary of a PCB drawing editor: enumerations for 3D shape data,
 * selection, dimensions, callouts, views and document items, a table of document parameter name
 * strings, three delegate types and four service interfaces. The enumerations hold no logic of
 * their own. Many of them carry Description attributes with display labels and DefaultValue
 * attributes naming a preferred member. The interfaces at the end take document items, a page
 * renderer or a DrawingContextWrapper, and return geometry or draw. The alias below pins Point to
 * the WPF structure that these interfaces use.
 */
using DXP;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Point = System.Windows.Point;
namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Surface kinds of a 3D face. Members are numbered implicitly from 0 (Surface_Plane) to 10
    /// (Surface_OtherSurface), so inserting a member anywhere but at the end renumbers every member
    /// after it.
    /// </summary>
    public enum PCB3D_FaceSurfaceType
    {
        Surface_Plane,
        Surface_Cylinder,
        Surface_Cone,
        Surface_Sphere,
        Surface_Torus,
        Surface_BezierSurface,
        Surface_BSplineSurface,
        Surface_SurfaceOfRevolution,
        Surface_SurfaceOfExtrusion,
        Surface_OffsetSurface,
        Surface_OtherSurface,
    }
    /// <summary>
    /// Orientation of a 3D shape, numbered 0 (Orientation_FORWARD) to 3 (Orientation_EXTERNAL) in
    /// declaration order.
    /// </summary>
    public enum PCB3D_ShapeOrientation
    {
        Orientation_FORWARD,
        Orientation_REVERSED,
        Orientation_INTERNAL,
        Orientation_EXTERNAL,
    }
    /// <summary>
    /// Topological shape kinds, numbered 0 (Shape_COMPOUND) to 8 (Shape_SHAPE). An unassigned value
    /// of this type reads as Shape_COMPOUND.
    /// </summary>
    public enum PCB3D_ShapeType
    {
        Shape_COMPOUND,
        Shape_COMPSOLID,
        Shape_SOLID,
        Shape_SHELL,
        Shape_FACE,
        Shape_WIRE,
        Shape_EDGE,
        Shape_VERTEX,
        Shape_SHAPE,
    }
    /// <summary>
    /// Names the two modes the property editing UI can be in; ObjectProperties is 0 and is
    /// therefore the value of an unassigned field.
    /// </summary>
    public enum PropertiesEditingUiMode
    {
        ObjectProperties,
        PrimitiveDefaults,
    }
    /// <summary>
    /// Handlers receive only the new text and not the previous one, so a subscriber that needs the
    /// old value has to keep it itself.
    /// </summary>
    public delegate void SearchTextChanged(string newText);
    public enum SelectionDrawMode
    {
        Frame,
        Point,
    }
    /// <summary>
    /// Auto is 0, so a SelectionMode field that is never assigned behaves as Auto.
    /// </summary>
    public enum SelectionMode
    {
        Auto,
        InsideArea,
        OutsideArea,
        TouchingRectangle,
        Toggle,
        DefineArea,
    }
    /// <summary>
    /// The Description attributes carry the labels "Current Page" and "Entire Document" for the two
    /// scopes.
    /// </summary>
    public enum SheetPropertyApplicationScope
    {
        [Description("Current Page")]
        CurrentPage,
        [Description("Entire Document")]
        EntireDocument,
    }
    /// <summary>
    /// The revisions arrive as an IEnumerable rather than a list. A handler gets whatever sequence
    /// the sender passed and cannot assume a count without enumerating it.
    /// </summary>
    public delegate void TemplatesDownloaded(IEnumerable<IULB_ItemRevision> itemRevisions);
}
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public enum AlignmentType
    {
        Edge,
        Center,
    }
    /// <summary>
    /// DefaultValue names Automatic, which is also member 0, so the attribute and the language
    /// default agree for this type.
    /// </summary>
    [DefaultValue(AngularDimensionArrowPosition.Automatic)]
    public enum AngularDimensionArrowPosition
    {
        Automatic,
        Outside,
        Inside,
    }
    [DefaultValue(AngularDimensionElbowPosition.Automatic)]
    public enum AngularDimensionElbowPosition
    {
        Automatic,
        Left,
        Right,
    }
    /// <summary>
    /// None is both the DefaultValue and member 0. The last two members draw the filled arrow on
    /// only one side, as their labels say.
    /// </summary>
    [DefaultValue(ArrowHeadStyle.None)]
    public enum ArrowHeadStyle
    {
        [Description("None")]
        None,
        [Description("Filled Arrow")]
        FilledArrow,
        [Description("Filled Circle")]
        FilledCircle,
        [Description("Hollow Arrow")]
        HollowArrow,
        [Description("Hollow Circle")]
        HollowCircle,
        [Description("Open Arrow")]
        OpenArrow,
        [Description("Slash")]
        Slash,
        [Description("GOST Arrow")]
        GostArrow,
        [Description("Filled Arrow Top Only")]
        FilledArrowTopOnly,
        [Description("Filled Arrow Bottom Only")]
        FilledArrowBottomOnly,
    }
    /// <summary>
    /// The four ISO members reuse the labels Top, Bottom, Front and Back. Only their
    /// Category("ISO") attribute separates them from the plain sides, so the Description text alone
    /// cannot tell Top from ISOTop.
    /// </summary>
    public enum BoardAssemblyProjectionSide
    {
        [Description("Top")]
        Top,
        [Description("Bottom")]
        Bottom,
        [Description("Left")]
        Left,
        [Description("Right")]
        Right,
        [Description("Front")]
        Front,
        [Description("Back")]
        Back,
        [Description("Top")]
        [Category("ISO")]
        ISOTop,
        [Description("Bottom")]
        [Category("ISO")]
        ISOBottom,
        [Description("Front")]
        [Category("ISO")]
        ISOFront,
        [Description("Back")]
        [Category("ISO")]
        ISOBack,
    }
    /// <summary>
    /// The six members have the same names and numbers (0 to 5) as the first six members of
    /// BoardAssemblyProjectionSide. A numeric cast between the two types therefore maps Top to Top
    /// through Back to Back. The ISO values 6 to 9 have no counterpart here.
    /// </summary>
    [DefaultValue(BoardAssemblyViewSide.Top)]
    public enum BoardAssemblyViewSide
    {
        [Description("Top")]
        Top,
        [Description("Bottom")]
        Bottom,
        [Description("Left")]
        Left,
        [Description("Right")]
        Right,
        [Description("Front")]
        Front,
        [Description("Back")]
        Back,
    }
    /// <summary>
    /// Connected is member 0 and also the DefaultValue.
    /// </summary>
    [DefaultValue(BoardDetailViewDisplayMode.Connected)]
    public enum BoardDetailViewDisplayMode
    {
        [Description("Connected")]
        Connected,
        [Description("With Leader")]
        WithLeader,
        [Description("No Leader")]
        NoLeader,
    }
    /// <summary>
    /// Custom sits beside the two fixed shapes, Circle and Rectangle; this type has no DefaultValue
    /// attribute.
    /// </summary>
    public enum BoardDetailViewShape
    {
        Circle,
        Rectangle,
        Custom,
    }
    [DefaultValue(BoardFabricationViewDrawingMode.Full)]
    public enum BoardFabricationViewDrawingMode
    {
        [Description("Full")]
        Full,
        [Description("Simplified")]
        Simplified,
    }
    /// <summary>
    /// Filled is the DefaultValue and member 0; Hatched and Outline follow as 1 and 2.
    /// </summary>
    [DefaultValue(BoardFabricationViewPolygonFillMode.Filled)]
    public enum BoardFabricationViewPolygonFillMode
    {
        [Description("Filled")]
        Filled,
        [Description("Hatched")]
        Hatched,
        [Description("Outline")]
        Outline,
    }
    /// <summary>
    /// Top and Bottom are numbered explicitly as 1 and 2, so no member has the value 0. A field of
    /// this type that is never assigned holds 0, which matches neither named side.
    /// </summary>
    [DefaultValue(BoardFabricationViewSide.Top)]
    public enum BoardFabricationViewSide
    {
        [Description("Top")]
        Top = 1,
        [Description("Bottom")]
        Bottom = 2,
    }
    /// <summary>
    /// A Flags enum: SkipHoles occupies bit 0x01, and None (0) means no custom behaviour is
    /// requested.
    /// </summary>
    [Flags]
    public enum BoardLayerDisplayCustomFlags
    {
        None = 0x00,
        SkipHoles = 0x01,
    }
    /// <summary>
    /// DefaultValue names Fill (value 1), but the language default of this enum is still Arc (value
    /// 0). The attribute does not change what an unassigned field holds.
    /// </summary>
    [DefaultValue(BoardPrimitiveType.Fill)]
    public enum BoardPrimitiveType
    {
        Arc,
        Fill,
        Pad,
        Poly,
        Region,
        Text,
        Track,
        Via,
    }
    /// <summary>
    /// Custom is listed beside the two board faces, numbered 2 after Top (0) and Bottom (1).
    /// </summary>
    [DefaultValue(BoardRealisticViewSide.Top)]
    public enum BoardRealisticViewSide
    {
        Top,
        Bottom,
        Custom,
    }
    [DefaultValue(BoardSectionCuttingLineDisplayMode.Standard)]
    public enum BoardSectionCuttingLineDisplayMode
    {
        [Description("Standard")]
        Standard,
        [Description("Alternative")]
        Alternative,
    }
    /// <summary>
    /// DefaultValue is Vertical, which is member 1. An unassigned field still reads as Horizontal
    /// (0), so the attribute and the language default differ here.
    /// </summary>
    [DefaultValue(BoardSectionPositioningMode.Vertical)]
    public enum BoardSectionPositioningMode
    {
        [Description("Horizontal")]
        Horizontal,
        [Description("Vertical")]
        Vertical,
    }
    [DefaultValue(BoardSide.Top)]
    public enum BoardSide
    {
        Top,
        Bottom,
    }
    /// <summary>
    /// Right is declared first, so it is both the DefaultValue and the value 0; Left is 1.
    /// </summary>
    [DefaultValue(CalloutElbowPosition.Right)]
    public enum CalloutElbowPosition
    {
        [Description("Right")]
        Right,
        [Description("Left")]
        Left,
    }
    /// <summary>
    /// Labels describe where the elbow sits relative to the callout tag; NoElbow is the default and
    /// is 0.
    /// </summary>
    [DefaultValue(CalloutElbowStyle.NoElbow)]
    public enum CalloutElbowStyle
    {
        [Description("No Elbow")]
        NoElbow,
        [Description("Elbow Before Tag")]
        ElbowBeforeTag,
        [Description("Elbow Under Tag")]
        ElbowUnderTag,
    }
    /// <summary>
    /// Choices for where a callout gets its content; CustomText is the default and is 0.
    /// </summary>
    [DefaultValue(CalloutSourceType.CustomText)]
    public enum CalloutSourceType
    {
        [Description("Custom Text")]
        CustomText,
        [Description("Note Item")]
        NoteItem,
        [Description("BOM Item")]
        BomItem,
        [Description("Component Parameter")]
        ComponentParameter,
        [Description("Board Region")]
        BoardRegion,
        [Description("Via Structure")]
        ViaStructure,
    }
    /// <summary>
    /// The same symbol set is passed to IArrowDrawingService.DrawCalloutSymbol below; None is the
    /// default.
    /// </summary>
    [DefaultValue(CalloutSymbol.None)]
    public enum CalloutSymbol
    {
        None,
        Soldering,
        Gluing,
    }
    public enum CalloutTagVerticalAlignment
    {
        Top,
        Center,
        Bottom,
    }
    /// <summary>
    /// Target of a clone operation, numbered 0 (NewDocument) to 3 (DifferentDocument).
    /// </summary>
    public enum CloneTarget
    {
        NewDocument,
        TempDocument,
        SameDocument,
        DifferentDocument,
    }
    /// <summary>
    /// Only three sides are listed, Top, Right and Back, numbered 0 to 2.
    /// </summary>
    public enum ComponentBodyProjectionSide
    {
        Top,
        Right,
        Back,
    }
    /// <summary>
    /// Only BomItem has a Description ("BOM Item Position"); Designator has none.
    /// </summary>
    public enum ComponentCaptionSource
    {
        Designator,
        [Description("BOM Item Position")]
        BomItem,
    }
    /// <summary>
    /// Default has no Description attribute, while the other five members carry labels such as "3D
    /// Body projection".
    /// </summary>
    [DefaultValue(ComponentGeometrySource.Default)]
    public enum ComponentGeometrySource
    {
        Default,
        [Description("3D Body projection")]
        BodyProjection,
        [Description("3D Body Projection(Simple)")]
        BodyProjectionSimple,
        [Description("Silkscreen")]
        SilkScreen,
        [Description("Bounding box")]
        BoundingBox,
        [Description("Assembly drawing")]
        AssemblyDrawing,
    }
    /// <summary>
    /// Labels and names differ here: Wires shows as "Wires Only" and All shows as "All Cavities".
    /// </summary>
    public enum ConnectionTableDisplayMode
    {
        [Description("Wires Only")]
        Wires,
        [Description("Wires & Parts")]
        WiresAndParts,
        [Description("All Cavities")]
        All,
        [Description("No Connect")]
        NoConnect,
    }
    public enum ControlFrameAdditionalSymbol
    {
        [Description("None")]
        None,
        [Description("All Around Leader")]
        AllAroundLeader,
        [Description("All Over Leader")]
        AllOverLeader,
    }
    /// <summary>
    /// The fourteen members are geometric tolerance characteristics, from Straightness (0) to
    /// TotalRunout (13), each with a readable label.
    /// </summary>
    public enum ControlFrameSymbol
    {
        [Description("Straightness")]
        Straightness,
        [Description("Flatness")]
        Flatness,
        [Description("Circularity Roundness")]
        CircularityRoundness,
        [Description("Cylindricity")]
        Cylindricity,
        [Description("Profile Of A Line")]
        ProfileOfALine,
        [Description("Profile Of A Surface")]
        ProfileOfASurface,
        [Description("Angularity")]
        Angularity,
        [Description("Perpendicularity")]
        Perpendicularity,
        [Description("Parallelism")]
        Parallelism,
        [Description("Position")]
        Position,
        [Description("Concentricity")]
        Concentricity,
        [Description("Symmetry")]
        Symmetry,
        [Description("Circular Runout")]
        CircularRunout,
        [Description("Total Runout")]
        TotalRunout,
    }
    public enum ControlPointRenderStyle
    {
        Filled,
        Blank,
    }
    /// <summary>
    /// Only some members carry a Description; Center, Left, Bottom, Right and Top have none. Center
    /// is the default and is 0.
    /// </summary>
    [DefaultValue(DesignatorLocation.Center)]
    public enum DesignatorLocation
    {
        Center,
        [Description("Center/Fit")]
        CenterFit,
        [Description("Top Left")]
        TopLeft,
        Left,
        [Description("Bottom Left")]
        BottomLeft,
        Bottom,
        [Description("Bottom Right")]
        BottomRight,
        Right,
        [Description("Top Right")]
        TopRight,
        Top,
        [Description("Assembly Drawing")]
        AssemblyDrawing,
        [Description("Silkscreen")]
        Silkscreen,
        [Description("Manual")]
        Manual,
    }
    /// <summary>
    /// Outside is the DefaultValue and also 0, so a dimension created without setting this value
    /// draws its arrows outside.
    /// </summary>
    [DefaultValue(DiametralDimensionArrowPosition.Outside)]
    public enum DiametralDimensionArrowPosition
    {
        Outside,
        Inside,
    }
    [DefaultValue(DiametralDimensionElbowPosition.Left)]
    public enum DiametralDimensionElbowPosition
    {
        Left,
        Right,
    }
    /// <summary>
    /// Six text placements, from Inside (0, the default) to NextToElbow (5).
    /// </summary>
    [DefaultValue(DiametralDimensionTextPosition.Inside)]
    public enum DiametralDimensionTextPosition
    {
        [Description("Inside")]
        Inside,
        [Description("Inside Aligned")]
        InsideAligned,
        [Description("Outside")]
        Outside,
        [Description("Outside Aligned")]
        OutsideAligned,
        [Description("On Top of Elbow")]
        OnTopOfElbow,
        [Description("Next to Elbow")]
        NextToElbow,
    }
    public enum DimensionSymbol
    {
        [Description("None")]
        None,
        [Description("Diameter")]
        Diameter,
        [Description("Square")]
        Square,
    }
    /// <summary>
    /// None is the default and 0. The other three members select the tolerance format.
    /// </summary>
    [DefaultValue(DimensionToleranceType.None)]
    public enum DimensionToleranceType
    {
        None,
        Symmetric,
        Bilateral,
        Limit,
    }
    /// <summary>
    /// The four members are the combinations of primary or dual units with nominal or tolerance
    /// values, numbered 0 to 3.
    /// </summary>
    public enum DocumentPrecisionType
    {
        PrimaryNominal,
        PrimaryTolerance,
        DualNominal,
        DualTolerance,
    }
    /// <summary>
    /// String keys for document parameters. Callers refer to parameters through these constants, so
    /// editing a string value changes the key every such caller uses. Renaming a constant changes
    /// no key.
    /// </summary>
    public static class DocumentSystemParameterNames
    {
        public const string ParamNameAddress1 = "Address1";
        public const string ParamNameAddress2 = "Address2";
        public const string ParamNameAddress3 = "Address3";
        public const string ParamNameAddress4 = "Address4";
        public const string ParamNameApprovedBy = "ApprovedBy";
        public const string ParamNameAuthor = "Author";
        public const string ParamNameBomPageNumber = "BOMPageNumber";
        public const string ParamNameBomTotalPages = "BOMTotalPages";
        public const string ParamNameCheckedBy = "CheckedBy";
        public const string ParamNameCompanyName = "CompanyName";
        public const string ParamNameCurrentDate = "CurrentDate";
        public const string ParamNameCurrentTime = "CurrentTime";
        public const string ParamNameDocumentFullPathAndName = "DocumentFullPathAndName";
        public const string ParamNameDocumentName = "DocumentName";
        public const string ParamNameDocumentNumber = "DocumentNumber";
        public const string ParamNameDocumentUnits = "DocumentUnits";
        public const string ParamNameDocumentScale = "DocumentScale";
        public const string ParamNameDrawnBy = "DrawnBy";
        public const string ParamNameEngineer = "Engineer";
        /// <summary>
        /// Each version-control name comes in a full and a Short variant, for the project folder,
        /// the document and the PCB document.
        /// </summary>
        public const string ParamNameVcsFolderRevNumber = "VersionControl_PrjFolderRevNumber";
        public const string ParamNameVcsFolderRevNumberShort = "VersionControl_PrjFolderRevNumberShort";
        public const string ParamNameVcsRevNumber = "VersionControl_RevNumber";
        public const string ParamNameVcsRevNumberShort = "VersionControl_RevNumberShort";
        public const string ParamNameVcsPcbRevNumber = "VersionControl_PCBDocumentRevNumber";
        public const string ParamNameVcsPcbRevNumberShort = "VersionControl_PCBDocumentRevNumberShort";
        public const string ParamNameModifiedDate = "ModifiedDate";
        public const string ParamNameOrganization = "Organization";
        public const string ParamNameProjectName = "ProjectName";
        public const string ParamNameRevision = "Revision";
        public const string ParamNameSheetNumber = "SheetNumber";
        /// <summary>
        /// Kept separate from SheetNumber, as its own parameter key.
        /// </summary>
        public const string ParamNameSheetNumberOneSheet = "SheetNumber_OneSheet";
        public const string ParamNameSheetTotal = "SheetTotal";
        public const string ParamNameTitle = "Title";
        public const string ParamNameViewLayerName = "ViewLayerName";
        public const string ParamNameViewSide = "ViewSide";
        public const string ParamNameViewScale = "ViewScale";
        public const string ParamNameViewLabel = "ViewLabel";
        public const string ParamNameViewVariant = "ViewVariantName";
        public const string ParamNameVariant = "VariantName";
        public const string ParamNameFootprintName = "FootprintName";
        public const string ParamNameComponentName = "ComponentName";
        public const string ParamNameApplicationBuildNumber = "Application_BuildNumber";
        public const string ParamNameBoardWidth = "BoardWidth";
        public const string ParamNameBoardHeight = "BoardHeight";
        public const string ParamNameBoardArea = "BoardArea";
        public const string ParamNameComponentsArea = "ComponentsArea";
        public const string ParamNameBoardDensity = "BoardDensity";
        public const string ParamNameHoleName = "HoleName";
        /// <summary>
        /// These two keys use underscores between words, unlike most keys above, and must be
        /// written exactly as shown.
        /// </summary>
        public const string ParamNameHoleSizeMin = "Hole_Size_Min";
        public const string ParamNameTotalThickness = "Total_Thickness";
    }
    public enum DocumentViewMode
    {
        [Description("Continuous")]
        Continuous,
        [Description("Single Sheet")]
        SingleSheet,
    }
    [DefaultValue(DrawingBoardHoleType.Pad)]
    public enum DrawingBoardHoleType
    {
        Pad,
        Via,
    }
    [DefaultValue(DrawingComponentBodyType.Generic)]
    public enum DrawingComponentBodyType
    {
        Generic,
        Extruded,
        Cylinder,
        Sphere,
    }
    /// <summary>
    /// Display labels do not always match member names. BoardProjectionView shows as "Board
    /// Isometric View", Picture as "Graphic" and BoardDrillView as "Drill Drawing View".
    /// ComponentView and HarnessComponentView share the label "Component View", so the label alone
    /// does not identify the member.
    /// </summary>
    public enum DrawingDocumentItemType
    {
        [Description("Line")]
        Line,
        [Description("Callout")]
        Callout,
        [Description("Board Section View")]
        BoardSectionView,
        [Description("Board Detail View")]
        BoardDetailView,
        [Description("Component View")]
        ComponentView,
        [Description("Board Assembly View")]
        BoardAssemblyView,
        [Description("Board Isometric View")]
        BoardProjectionView,
        [Description("Board Fabrication View")]
        BoardFabricationView,
        [Description("Radial Dimension")]
        RadialDimension,
        [Description("Linear Dimension")]
        LinearDimension,
        [Description("Angular Dimension")]
        AngularDimension,
        [Description("Drill Table")]
        DrillTable,
        [Description("Drill Drawing View")]
        BoardDrillView,
        [Description("Layer Stack Legend")]
        LayerStackLegend,
        [Description("Bill Of Materials")]
        BillOfMaterials,
        [Description("Note")]
        Note,
        [Description("Rectangle")]
        Rectangle,
        [Description("Circle")]
        Circle,
        [Description("Arc")]
        Arc,
        [Description("Region")]
        Region,
        [Description("Text")]
        Text,
        [Description("Graphic")]
        Picture,
        [Description("Ordinate Dimensions")]
        OrdinateDimensions,
        [Description("Table")]
        Table,
        [Description("Surface Finish")]
        SurfaceFinish,
        [Description("Datum Feature")]
        DatumFeature,
        [Description("Feature Control Frame")]
        FeatureControlFrame,
        [Description("Center Mark")]
        CenterMark,
        [Description("Board Region View")]
        BoardRegionView,
        [Description("Board Realistic View")]
        BoardRealisticView,
        [Description("Transmission Line Table")]
        TransmissionLineTable,
        [Description("X,Y Axis Scale")]
        AxisScale,
        [Description("Diametral Dimension")]
        DiametralDimension,
        [Description("Counter Hole")]
        CounterHole,
        [Description("Comments Thread")]
        CommentsThread,
        [Description("Via Type")]
        ViaTypeView,
        [Description("Wiring Diagram View")]
        WiringDiagramView,
        [Description("Layout Drawing View")]
        LayoutDrawingView,
        /// <summary>
        /// These two labels are written without spaces, unlike the other labels in this enum.
        /// </summary>
        [Description("WiringList")]
        WiringList,
        [Description("ConnectionTable")]
        ConnectionTable,
        [Description("Component View")]
        HarnessComponentView,
        [Description("Multiboard View")]
        MbaView,
        [Description("Section View")]
        MbaSectionView,
    }
    /// <summary>
    /// Kinds of drawing document, with separate template kinds for regular, harness and multi-board
    /// documents.
    /// </summary>
    public enum DrawingDocumentKind
    {
        RegularDocument,
        SheetTemplate,
        DocumentTemplate,
        HarnessDocument,
        HarnessDocumentTemplate,
        MultiBoardDocument,
        MultiBoardDocumentTemplate,
    }
    /// <summary>
    /// A Flags enum whose options combine with bitwise OR. For example, PagesOnly |
    /// IncludeBoardViewOverlays gives 0x02 + 0x04 = 6, and None (0) requests neither option.
    /// </summary>
    [Flags]
    public enum DrawingHitTestOptions
    {
        None = 0x00,
        PagesOnly = 0x02,
        IncludeBoardViewOverlays = 0x04,
    }
    public enum DrawingHoleKind
    {
        Round,
        Rectangular,
        Slot,
    }
    /// <summary>
    /// The editing states an item can be in, from Creation (0) to FormatPainter (5).
    /// </summary>
    public enum DrawingItemEditingMode
    {
        Creation,
        SelectedItemsEditing,
        ObjectDrag,
        ControlPointDrag,
        ObjectPaste,
        FormatPainter,
    }
    /// <summary>
    /// None is the default and 0. The other members name which kind of feature a snap point came
    /// from.
    /// </summary>
    [DefaultValue(DrawingSnapDesignation.None)]
    public enum DrawingSnapDesignation
    {
        None,
        ComponentBounds,
        LineCenter,
        CircleCenter,
        Hole,
        Outline,
        OutlineArcCenter,
        Cutout,
        CutoutArcCenter,
        BoardRegionSpace,
        ComponentReference,
        PhysicalModel,
    }
    public enum DrawingSnapType
    {
        Point,
        Rectangle,
        Line,
        Arc,
    }
    /// <summary>
    /// Solid is the default and 0; the two hatch patterns carry the labels "ANSI 31" and "ANSI 37".
    /// </summary>
    [DefaultValue(FillPattern.Solid)]
    public enum FillPattern
    {
        Solid,
        [Description("ANSI 31")]
        Ansi31,
        [Description("ANSI 37")]
        Ansi37,
    }
    /// <summary>
    /// A Flags enum with one bit per decoration, so values combine. For example, Bold | Italic = 2
    /// + 1 = 3, and Bold | Underline | StrikeOut = 2 + 4 + 8 = 14. Test one decoration with a mask
    /// or HasFlag rather than ==.
    /// </summary>
    [Flags]
    [DefaultValue(FontDecorationFlags.None)]
    public enum FontDecorationFlags
    {
        None = 0,
        Italic = 1,
        Bold = 2,
        Underline = 4,
        StrikeOut = 8,
    }
    /// <summary>
    /// The answer travels back through the ref string. With several subscribers, each handler runs
    /// in turn and sees the value left by the one before it, and the caller reads whatever the last
    /// handler wrote.
    /// </summary>
    public delegate void GetTargetAnchorTextHandler(CalloutDocumentItem sender, int index, ref string result);
    public enum HighlightingPrimitiveType
    {
        Point,
        Line,
        Rectangle,
        Arc,
    }
    /// <summary>
    /// Member names carry a Show prefix that the labels drop. MinimumDiameter is labelled "Minimum
    /// diameter only".
    /// </summary>
    public enum HoleDisplayMode
    {
        [Description("None")]
        ShowNone,
        [Description("All")]
        ShowAll,
        [Description("Pads only")]
        ShowOnlyPads,
        [Description("Minimum diameter only")]
        MinimumDiameter,
    }
    /// <summary>
    /// Inside the Contracts namespace this type is found before System.Windows.HorizontalAlignment,
    /// so unqualified uses of HorizontalAlignment here mean this enum.
    /// </summary>
    [DefaultValue(HorizontalAlignment.Left)]
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
    }
    /// <summary>
    /// Both overloads take the item to update. One takes a single Vector of size change; the other
    /// takes separate top-left and bottom-right margin vectors.
    /// </summary>
    public interface IAnchorService
    {
        void ApplyAnchorToPrimitive(DrawingDocumentItem primitive, Vector deltaSize);
        void ApplyAnchorToPrimitive(DrawingDocumentItem primitive, Vector marginTopLeft, Vector marginBottomRight);
    }
    /// <summary>
    /// Every method needs both the dimension and a page renderer. CalculateRenderingInfo also needs
    /// the measured text Size, so the text has to be measured before rendering info can be
    /// computed. GetSelectionSector additionally takes the two selection points.
    /// </summary>
    public interface IAngularDimensionsService
    {
        double CalculateDimensionValue(AngularDimensionDocumentItem dimension, IDrawingPageRenderer drawingPageRenderer);
        Point GetTargetLinesIntersectionPoint(IDrawingPageRenderer pageRenderer, AngularDimensionDocumentItem dimension);
        AngularDimensionCalculatedRenderingInfo CalculateRenderingInfo(IDrawingPageRenderer pageRenderer, AngularDimensionDocumentItem dimension, Size textSize);
        AngularDimensionSector GetTargetSector(IDrawingPageRenderer pageRenderer, AngularDimensionDocumentItem dimension);
        AngularDimensionSector GetSelectionSector(IDrawingPageRenderer pageRenderer, AngularDimensionDocumentItem dimension, Point selectionPoint1, Point selectionPoint2);
    }
    /// <summary>
    /// Describes an arc both by points (two extreme points, a middle point and a center) and by
    /// radius, start and end angles and a direction flag. Every member has a setter.
    /// </summary>
    public interface IArcFigure
    {
        Point ExtremePoint1 { get; set; }
        Point ExtremePoint2 { get; set; }
        Point MiddlePoint { get; set; }
        Point CenterPoint { get; set; }
        double Radius { get; set; }
        double StartAngle { get; set; }
        double EndAngle { get; set; }
        bool IsClockwiseAngle { get; set; }
    }
    /// <summary>
    /// All drawing goes through a DrawingContextWrapper with an ArrowStyle and a LineStyle.
    /// GetStickingOutArrowLineTipCorrection returns a length computed from the arrow style and the
    /// line thickness. DrawCalloutSymbol takes a CalloutSymbol together with a size and a reference
    /// value.
    /// </summary>
    public interface IArrowDrawingService
    {
        void DrawArrowHead(DrawingContextWrapper context, ArrowStyle arrowStyle, Point fromPoint, Point toPoint, LineStyle lineStyle);
        void DrawArrowLine(DrawingContextWrapper context, ArrowStyle arrowStyle, Point fromPoint, Point toPoint, LineStyle lineStyle);
        double GetStickingOutArrowLineTipCorrection(ArrowStyle arrowStyle, double lineThickness);
        void DrawCalloutSymbol(DrawingContextWrapper context, CalloutSymbol symbol, double symbolSize, double symbolReference, Point fromPoint, Point toPoint, LineStyle lineStyle);
    }
}
