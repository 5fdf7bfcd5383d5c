/*
 * Declares late-bound COM interfaces for printer options, radial dimensions, placement guides,
 * rectangular primitives, regions, region shapes and routing rules, so managed callers can reach
 * these objects in a host process. Each interface is marked InterfaceIsIDispatch, so every call
 * goes through IDispatch::Invoke and is matched by its DispId, not by its method name or its
 * position in the interface. Most data is reached through GetState_/SetState_ pairs that share a
 * value type. Members marked EditorBrowsable Never stay callable but are hidden from IntelliSense.
 * Several of them return a plain object that the caller must cast to a more specific interface.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// The Guid on this and every other interface here is the standard IDispatch interface
    /// identifier, so the runtime binds these interfaces as generic dispatch interfaces rather than
    /// as distinct COM types. The DispId on each member is what the host resolves, so renumbering,
    /// reusing or swapping a DispId sends the call to a different host member even if the C#
    /// signature still compiles.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_PrinterOptions : IPCB_AbstractOptions
    {
        [DispId(505359)]
        string GetState_Device();
        [DispId(505360)]
        string GetState_Driver();
        [DispId(505361)]
        string GetState_OutPut();
        /// <summary>
        /// Internal_ getters return a raw int where a typed value would otherwise be expected;
        /// callers must map the number themselves, and the matching SetState_ member takes the same
        /// int back.
        /// </summary>
        [DispId(505362)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_OutputDriverType();
        [DispId(505363)]
        bool GetState_ShowHoles();
        [DispId(505364)]
        bool GetState_ScaleToFitPage();
        [DispId(505365)]
        bool GetState_UsePrinterFonts();
        [DispId(505366)]
        bool GetState_UseSoftwareArcs();
        [DispId(505367)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_BatchType();
        [DispId(505368)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_CompositeType();
        [DispId(505369)]
        int GetState_cBorderSize();
        [DispId(505370)]
        double GetState_Scale();
        [DispId(505371)]
        double GetState_XCorrect();
        [DispId(505372)]
        double GetState_YCorrect();
        [DispId(505373)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_PlotMode(int argOId);
        [DispId(505374)]
        bool GetState_PlotPadNets();
        [DispId(505375)]
        bool GetState_PlotPadNumbers();
        [DispId(505376)]
        double GetState_PlotterScale();
        [DispId(505377)]
        double GetState_PlotterXCorrect();
        [DispId(505378)]
        double GetState_PlotterYCorrect();
        [DispId(505379)]
        int GetState_PlotterXOffset();
        [DispId(505380)]
        int GetState_PlotterYOffset();
        [DispId(505381)]
        bool GetState_PlotterShowHoles();
        [DispId(505382)]
        bool GetState_PlotterUseSoftwareArcs();
        [DispId(505383)]
        bool GetState_PlotterWaitBetweenSheets();
        [DispId(505384)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_PlotterOutputPort();
        [DispId(505385)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_PlotterLanguage();
        /// <summary>
        /// Plotter pens are indexed by argPen and travel as IPlotterPen objects; a value read here
        /// can be changed and written back through SetState_PlotterPens with the same index.
        /// </summary>
        [DispId(505386)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IPlotterPen Internal_GetState_PlotterPens(int argPen);
        /// <summary>
        /// The four composite-plot getters below are indexed by argL, and each has a setter further
        /// down that takes the same index and value type: uint for the mono and colour values, bool
        /// for layer inclusion, and int for the pen.
        /// </summary>
        [DispId(505387)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        uint GetState_CompositePlotMonoLayers(int argL);
        [DispId(505388)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        uint GetState_CompositePlotColorLayers(int argL);
        [DispId(505389)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetState_CompositePlotLayers(int argL);
        [DispId(505390)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_CompositePlotPens(int argL);
        /// <summary>
        /// Setters mirror the getters above in the same order, so a new option needs both a getter
        /// and a setter, each with its own DispId.
        /// </summary>
        [DispId(505391)]
        void SetState_Device(string argValue);
        [DispId(505392)]
        void SetState_Driver(string argValue);
        [DispId(505393)]
        void SetState_OutPut(string argValue);
        [DispId(505394)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_OutputDriverType(int argValue);
        [DispId(505395)]
        void SetState_ShowHoles(bool argValue);
        [DispId(505396)]
        void SetState_ScaleToFitPage(bool argValue);
        [DispId(505397)]
        void SetState_UsePrinterFonts(bool argValue);
        [DispId(505398)]
        void SetState_UseSoftwareArcs(bool argValue);
        [DispId(505399)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_BatchType(int argValue);
        [DispId(505400)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_CompositeType(int argValue);
        [DispId(505401)]
        void SetState_cBorderSize(int argValue);
        [DispId(505402)]
        void SetState_Scale(double argValue);
        [DispId(505403)]
        void SetState_XCorrect(double argValue);
        [DispId(505404)]
        void SetState_YCorrect(double argValue);
        [DispId(505405)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_PlotMode(int argOId, int argValue);
        [DispId(505406)]
        void SetState_PlotPadNets(bool argValue);
        [DispId(505407)]
        void SetState_PlotPadNumbers(bool argValue);
        [DispId(505408)]
        void SetState_PlotterScale(double argValue);
        [DispId(505409)]
        void SetState_PlotterXCorrect(double argValue);
        [DispId(505410)]
        void SetState_PlotterYCorrect(double argValue);
        [DispId(505411)]
        void SetState_PlotterXOffset(int argValue);
        [DispId(505412)]
        void SetState_PlotterYOffset(int argValue);
        [DispId(505413)]
        void SetState_PlotterShowHoles(bool argValue);
        [DispId(505414)]
        void SetState_PlotterUseSoftwareArcs(bool argValue);
        [DispId(505415)]
        void SetState_PlotterWaitBetweenSheets(bool argValue);
        [DispId(505416)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_PlotterOutputPort(int argValue);
        [DispId(505417)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_PlotterLanguage(int argValue);
        [DispId(505418)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_PlotterPens(int argPen, IPlotterPen argValue);
        [DispId(505419)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_CompositePlotMonoLayers(int argL, uint argValue);
        [DispId(505420)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_CompositePlotColorLayers(int argL, uint argValue);
        [DispId(505421)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_CompositePlotLayers(int argL, bool argValue);
        [DispId(505422)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_CompositePlotPens(int argL, int argValue);
        /// <summary>
        /// The general-options import also takes argDisplayUnit, while the two layer-option imports
        /// take only the parameter string; the Version3 pair is a separate entry point with its own
        /// DispIds.
        /// </summary>
        [DispId(505423)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Import_FromParameters_GeneralOptions(int argDisplayUnit, string argParameters);
        [DispId(505424)]
        void Import_FromParameters_LayerOptions(string argParameters);
        [DispId(505425)]
        void Import_FromParameters_LayerOptions_Version3(string argParameters);
        /// <summary>
        /// argParameters is passed by ref, so the host writes the exported parameter string into
        /// the caller's variable instead of returning it.
        /// </summary>
        [DispId(505426)]
        void Export_ToParameters_GeneralOptions(ref string argParameters);
        [DispId(505427)]
        void Export_ToParameters_LayerOptions(ref string argParameters);
        [DispId(505428)]
        void Export_ToParameters_LayerOptions_Version3(ref string argParameters);
    }
    /// <summary>
    /// Listing IPCB_Dimension, IPCB_Group and IPCB_Primitive again next to IPCB_RadialDimension
    /// does not change the member set in C#, because they are already inherited through it. The
    /// three members below return the extra tracks as untyped objects that the caller must cast.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RadialDiameterDimension : IPCB_RadialDimension, IPCB_Dimension, IPCB_Group, IPCB_Primitive
    {
        [DispId(506991)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arrow2_Track1();
        [DispId(506992)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arrow2_Track2();
        [DispId(506993)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Line3_Track();
    }
    /// <summary>
    /// A radial dimension keeps its angle step as a double, and exposes its text, two arrow tracks
    /// and two line tracks only as objects that the caller casts to the matching primitive
    /// interface.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RadialDimension : IPCB_Dimension, IPCB_Group, IPCB_Primitive
    {
        [DispId(504949)]
        double GetState_AngleStep();
        [DispId(504950)]
        void SetState_AngleStep(double argValue);
        [DispId(504951)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Text();
        [DispId(504952)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arrow_Track1();
        [DispId(504953)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arrow_Track2();
        [DispId(504954)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Line1_Track();
        [DispId(504955)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Line2_Track();
    }
    /// <summary>
    /// The Enabled flag is read and written through GetProperty_/SetProperty_ rather than
    /// GetState_/SetState_, so callers must use these exact names. The source object is returned
    /// untyped.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RealPlacementGuide : IPCB_PlacementGuide
    {
        [DispId(524293)]
        bool GetProperty_Enabled();
        [DispId(524294)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_SourceObject();
        [DispId(524295)]
        void SetProperty_Enabled(bool argValue);
    }
    /// <summary>
    /// Both members return the current element as a plain object; casting it to
    /// IPCB_RealPlacementGuide makes the runtime query the COM object for that interface, and the
    /// cast fails if the object does not support it.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RealPlacementGuideIterator : IPCB_PlacementIterator
    {
        [DispId(524335)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_First();
        [DispId(524336)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Next();
    }
    /// <summary>
    /// Positions are exposed as ints, and the reference point and the two corner coordinates each
    /// have their own getter and setter, while rotation is a double. Setting one coordinate does
    /// not by its declaration update the others.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RectangularPrimitive : IPCB_Primitive
    {
        [DispId(504643)]
        int GetState_XLocation();
        [DispId(504644)]
        int GetState_YLocation();
        [DispId(504645)]
        int GetState_X1Location();
        [DispId(504646)]
        int GetState_Y1Location();
        [DispId(504647)]
        int GetState_X2Location();
        [DispId(504648)]
        int GetState_Y2Location();
        [DispId(504649)]
        double GetState_Rotation();
        [DispId(504650)]
        void SetState_XLocation(int argX);
        [DispId(504651)]
        void SetState_YLocation(int argY);
        [DispId(504652)]
        void SetState_X1Location(int argX1);
        [DispId(504653)]
        void SetState_Y1Location(int argY1);
        [DispId(504654)]
        void SetState_X2Location(int argX2);
        [DispId(504655)]
        void SetState_Y2Location(int argY2);
        [DispId(504656)]
        void SetState_Rotation(double argRotation);
        /// <summary>
        /// Rotation takes the pivot as integer coordinates and the angle as a double, matching the
        /// types of the location getters and GetState_Rotation.
        /// </summary>
        [DispId(504657)]
        void RotateAroundXY(int argX, int argY, double argngle);
        /// <summary>
        /// Both members return a bool from the host; SetState_XSizeYSize takes no arguments, so any
        /// sizes it sets must come from the object's current state.
        /// </summary>
        [DispId(504658)]
        bool IsRedundant();
        [DispId(504659)]
        bool SetState_XSizeYSize();
    }
    /// <summary>
    /// A region exposes its outline as a main contour plus holes, both returned as untyped objects,
    /// and can also be read or replaced as a whole geometric polygon.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Region : IPCB_Primitive
    {
        [DispId(504853)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Kind();
        [DispId(504854)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Kind(int argValue);
        [DispId(504855)]
        string GetState_Name();
        [DispId(504856)]
        void SetState_Name(string argValue);
        [DispId(504857)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetGeometricPolygon();
        [DispId(504858)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetMainContour();
        /// <summary>
        /// GetHoleCount gives the bound for Internal_GetHole, so callers loop argI over that count
        /// to visit every hole.
        /// </summary>
        [DispId(504859)]
        int GetHoleCount();
        [DispId(504860)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetHole(int argI);
        /// <summary>
        /// The setters take plain object parameters, so the argument type is only checked by the
        /// host at call time, not by the C# compiler.
        /// </summary>
        [DispId(504861)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetOutlineContour(object argContour);
        [DispId(504862)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetGeometricPolygon(object argGeometricPolygon);
        [DispId(504863)]
        void RotateAroundXY(int argX, int argY, double argngle);
        /// <summary>
        /// Area is returned as a long rather than an int, leaving room for values beyond the int
        /// range used by the coordinates.
        /// </summary>
        [DispId(508546)]
        long GetState_Area();
        [DispId(510132)]
        void SetState_CavityHeight(int argValue);
        [DispId(510133)]
        int GetState_CavityHeight();
        [DispId(510134)]
        bool IsSimpleRegion();
    }
    /// <summary>
    /// IPCB_Region2 adds only the arc approximation setting on top of IPCB_Region; callers holding
    /// an IPCB_Region must cast to reach it.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Region2 : IPCB_Region, IPCB_Primitive
    {
        [DispId(525885)]
        int GetState_ArcApproximation();
        [DispId(525888)]
        void SetState_ArcApproximation(int argValue);
    }
    /// <summary>
    /// The shape is held as an indexed list of IPolySegment values sized by ShapeSegmentCount;
    /// changing segments alters the shape, and UpdateContourFromShape and UpdateShapeFromContour
    /// copy between the shape and the contour in the direction their names give.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RegionShape
    {
        [DispId(506866)]
        int GetState_ShapeSegmentCount();
        [DispId(506867)]
        void SetState_ShapeSegmentCount(int argValue);
        [DispId(506868)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IPolySegment Internal_GetState_ShapeSegment(int argI);
        [DispId(506869)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_ShapeSegment(int argI, IPolySegment argValue);
        /// <summary>
        /// argConserveExistingHoles decides whether the region's current holes survive when the
        /// contour is rebuilt from the shape.
        /// </summary>
        [DispId(506870)]
        void UpdateContourFromShape(bool argConserveExistingHoles);
        [DispId(506871)]
        void UpdateShapeFromContour();
    }
    /// <summary>
    /// This newer shape form works with edges instead of segments: Internal_Add appends and
    /// Internal_Insert places an edge of the given type at argIndex, each returning the new edge as
    /// an object, and Delete and ClearEdges remove edges.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RegionShape2
    {
        [DispId(510719)]
        int GetState_EdgeCount();
        [DispId(510720)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Edge(int argI);
        [DispId(510721)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Add(int argType);
        [DispId(510722)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Insert(int argIndex, int argType);
        [DispId(510723)]
        void Delete(int argIndex);
        /// <summary>
        /// Edge edits take effect on the region outline through this call, with
        /// argConserveExistingHoles choosing whether existing holes are kept.
        /// </summary>
        [DispId(510724)]
        void UpdateContourFromShape(bool argConserveExistingHoles);
        [DispId(510836)]
        void ClearEdges();
    }
    /// <summary>
    /// The tolerance for CleanUp is an int, in the same integer units as the coordinates on the
    /// primitives above.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RegionShape_Utils
    {
        [DispId(520692)]
        void RemoveRedundantVertices();
        [DispId(524375)]
        void CleanUp(int argTolerance);
    }
    /// <summary>
    /// The corner style is exchanged as a raw int through the internal getter and setter, while the
    /// minimum and maximum setbacks are plain ints with their own getter and setter each.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RoutingCornerStyleRule : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506645)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Style();
        [DispId(506646)]
        int GetState_MinSetBack();
        [DispId(506647)]
        int GetState_MaxSetBack();
        [DispId(506648)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Style(int argValue);
        [DispId(506649)]
        void SetState_MinSetBack(int argValue);
        [DispId(506650)]
        void SetState_MaxSetBack(int argValue);
    }
    /// <summary>
    /// Routing layers are set per signal layer: each IV7_Layer argument selects one entry that is
    /// read or set as a bool, and ResetRoutingLayers resets all of them at once.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RoutingLayersRule : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506642)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetState_RoutingLayers(IV7_Layer argSignalLayer);
        [DispId(506643)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_RoutingLayers(IV7_Layer argSignalLayer, bool argValue);
        [DispId(506644)]
        void ResetRoutingLayers();
    }
    /// <summary>
    /// The priority is a plain int read and written through this getter and setter pair.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RoutingPriorityRule : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506640)]
        int GetState_RoutingPriority();
        [DispId(506641)]
        void SetState_RoutingPriority(int argValue);
    }
    /// <summary>
    /// The topology is exchanged only as a raw int through hidden members, so callers pass the
    /// host's numeric value directly.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RoutingTopologyRule : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506638)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Topology();
        [DispId(506639)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Topology(int argValue);
    }
    /// <summary>
    /// Via style rules carry a minimum, maximum and preferred value for both hole width and width,
    /// each as an int with its own getter and setter. These declarations do not enforce any
    /// ordering among the three values.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RoutingViaStyleRule : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506651)]
        int GetState_MinHoleWidth();
        [DispId(506652)]
        int GetState_MaxHoleWidth();
        [DispId(506653)]
        int GetState_PreferedHoleWidth();
        [DispId(506654)]
        int GetState_MinWidth();
        [DispId(506655)]
        int GetState_MaxWidth();
        [DispId(506656)]
        int GetState_PreferedWidth();
        [DispId(506657)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_ViaStyle();
        [DispId(506658)]
        void SetState_MinHoleWidth(int argValue);
        [DispId(506659)]
        void SetState_MaxHoleWidth(int argValue);
        [DispId(506660)]
        void SetState_PreferedHoleWidth(int argValue);
        [DispId(506661)]
        void SetState_MinWidth(int argValue);
        [DispId(506662)]
        void SetState_MaxWidth(int argValue);
        [DispId(506663)]
        void SetState_PreferedWidth(int argValue);
        /// <summary>
        /// The via style itself is exchanged as a raw int through hidden members, like the other
        /// Internal_ style values in this file.
        /// </summary>
        [DispId(506664)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_ViaStyle(int argValue);
    }
}
