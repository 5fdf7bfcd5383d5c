// Test helper: a small board as the host would show it to the exporter (outline 2000 x 1000 mil,
// top and bottom copper, one 10 mil track and one via on net GND, one top-bottom drill pair, and
// component R1 (footprint 0805) with one 60 x 50 mil through-hole pad, hole 35 mil), a PCB server and a client around it.
// With tentedSlot the pad's hole is a slot, tented on top, and the board has a top solder mask layer.
// With hiddenComponent R1 is hidden.
using System;
using System.Collections.Generic;
using System.IO;
using DXP;
using PCB;

namespace Melnotro.Ipc2581.Tests
{
    /// <summary>
    /// Server and Client read their board and server through lambdas when they are called, not when
    /// they are built, so a later change to CurrentBoard changes what the server reports.
    /// </summary>
    public sealed class TestBoard
    {
        /// <summary>
        /// For example, 200 * Mil is 2,000,000 internal units.
        /// </summary>
        public const int Mil = 10000; // internal units (1e-7 inch) per mil

        public TestBoard(string folder, bool tentedSlot = false, bool hiddenComponent = false)
        {
            // Both flags have to be set before BuildBoard runs, because the pad's hole type, its
            // top tenting and the component's hidden state are read once, while the fakes are
            // built.
            this.tentedSlot = tentedSlot;
            this.hiddenComponent = hiddenComponent;
            // Each test is a fresh host session: drop the PCB server the plug-in framework cached.
            PCB.GlobalVars.CleanUp();
            FileName = Path.Combine(folder, "Sample.PcbDoc");
            Board = BuildBoard().As<IPCB_Board>();
            // Each Internal_PCBObjectFactory call returns a new pad fake on which every call
            // returns a default value; the contour maker answers only Internal_MakeContour_2, with
            // the slot outline.
            Server = Fake.Of(typeof(IPCB_ServerInterface), typeof(IServerModule))
                .On("Internal_GetCurrentPCBBoard", a => CurrentBoard)
                .On("Internal_PCBObjectFactory", a => Fake.Of(typeof(IPCB_Pad)).Object)
                .On("Internal_PCBContourMaker", a => Fake.Of(typeof(IPCB_ContourMaker)).On("Internal_MakeContour_2", b => SlotOutline()).Object)
                .As<IPCB_ServerInterface>();
            CurrentBoard = Board;
            // The client returns the server only for the module name "PCB" and null for every
            // other name.
            Client = Fake.Of(typeof(IClient), typeof(IUIThemeManager))
                .On("Internal_GetServerModuleByName", a => (string)a[0] == "PCB" ? Server : null)
                .On("Internal_ProductInfo", Fake.Of(typeof(IProductInfo)).Object)
                .As<IClient>();
        }

        private readonly bool tentedSlot;
        private readonly bool hiddenComponent;

        public string FileName { get; }
        public IPCB_Board Board { get; }
        /// <summary>
        /// The setter lets a test make the server report a different board, or no board at all.
        /// </summary>
        public IPCB_Board CurrentBoard { get; set; }
        public IPCB_ServerInterface Server { get; }
        public IClient Client { get; }

        private Fake BuildBoard()
        {
            var top = Layer(TV6_Layer.eV6_TopLayer, "Top Layer");
            var bottom = Layer(TV6_Layer.eV6_BottomLayer, "Bottom Layer");
            var multi = Layer(TV6_Layer.eV6_MultiLayer, "Multi-Layer");
            // The board's layer iterator lists this layer only when tentedSlot is set.
            var solder = Fake.Of(typeof(IPCB_SolderMaskLayer)).On("GetState_LayerName", "Top Solder")
                .On("Internal_V6_LayerID", (int)TV6_Layer.eV6_TopSolder).On("Internal_V7_LayerID", new V7_Layer(TV6_Layer.eV6_TopSolder)).Object;
            // The master stack iterates only the two copper layers; each Internal_Iterator call
            // builds a new iterator that starts from the beginning.
            var stack = Fake.Of(typeof(IPCB_MasterLayerStack))
                .On("Internal_Iterator", a => LayerIterator(top, bottom));
            var gnd = Fake.Of(typeof(IPCB_Net)).On("GetState_Name", "GND").Object;
            // The track runs from (200, 250) to (1800, 250) mil on the top layer, which makes it a
            // 1600 mil horizontal line.
            var track = Fake.Of(typeof(IPCB_Track), typeof(IPCB_Primitive2))
                .On("Internal_GetState_ObjectID", (int)TObjectId.eTrackObject)
                .On("Internal_GetState_Layer", (int)TV6_Layer.eV6_TopLayer)
                .On("Internal_GetState_Net", gnd)
                .On("GetState_X1", 200 * Mil).On("GetState_Y1", 250 * Mil)
                .On("GetState_X2", 1800 * Mil).On("GetState_Y2", 250 * Mil)
                .On("GetState_Width", 10 * Mil).Object;
            // GetState_SizeOnLayer ignores its layer argument, so the via is 24 mil across on
            // every layer, and its 12 mil hole spans from top to bottom.
            var via = Fake.Of(typeof(IPCB_Via), typeof(IPCB_Primitive2))
                .On("Internal_GetState_ObjectID", (int)TObjectId.eViaObject)
                .On("Internal_GetState_Layer", (int)TV6_Layer.eV6_MultiLayer)
                .On("Internal_GetState_Net", gnd)
                .On("GetState_XLocation", 1000 * Mil).On("GetState_YLocation", 500 * Mil)
                .On("GetState_HoleSize", 12 * Mil)
                .On("GetState_SizeOnLayer", 24 * Mil)
                .On("Internal_GetState_StartLayer", top).On("Internal_GetState_StopLayer", bottom).Object;
            // This starts as null because the pad must point to the component while the
            // component's footprint iterates the pad; the pad's lambda reads the variable only
            // when called, so once the component is assigned, the pad returns it.
            object component = null;
            var pad = Fake.Of(typeof(IPCB_Pad), typeof(IPCB_Primitive2))
                .On("Internal_GetState_ObjectID", (int)TObjectId.ePadObject)
                .On("Internal_GetState_Layer", (int)TV6_Layer.eV6_MultiLayer)
                .On("Internal_GetState_Component", a => component)
                .On("GetState_Name", "1")
                .On("GetState_XLocation", 400 * Mil).On("GetState_YLocation", 700 * Mil)
                .On("GetState_HoleSize", 35 * Mil).On("GetState_Plated", true)
                .On("GetState_XSizeOnLayer", a => OnCopper(a[0], 60 * Mil))
                .On("GetState_YSizeOnLayer", a => OnCopper(a[0], 50 * Mil))
                .On("Internal_GetState_ShapeOnLayer", (int)TShape.eRectangular)
                .On("Internal_GetState_HoleType", (int)(tentedSlot ? TExtendedHoleType.eSlotHole : TExtendedHoleType.eRoundHole))
                .On("GetState_HoleWidth", 60 * Mil).On("GetState_IsTenting_Top", tentedSlot).Object;
            // The footprint is a separate component, returned by Internal_ReplicateWithChildren,
            // and its group iterator yields the same pad object that the board iterator yields.
            var footprint = Fake.Of(typeof(IPCB_Component))
                .On("GetState_Pattern", "0805")
                .On("Internal_GroupIterator_Create", a => Iterator(typeof(IPCB_GroupIterator), pad)).Object;
            // The component is placed at the pad's location (400, 700) mil, so the pad sits at
            // offset zero from it.
            component = Fake.Of(typeof(IPCB_Component))
                .On("Internal_GetState_ObjectID", (int)TObjectId.eComponentObject)
                .On("Internal_GetState_Layer", (int)TV6_Layer.eV6_TopLayer)
                .On("Internal_GetState_V7Layer", new V7_Layer(TV6_Layer.eV6_TopLayer))
                .On("GetState_Identifier", "R1")
                .On("IsHidden", hiddenComponent)
                .On("GetState_Pattern", "0805")
                .On("GetState_XLocation", 400 * Mil).On("GetState_YLocation", 700 * Mil)
                .On("Internal_ReplicateWithChildren", footprint).Object;
            // Internal_GetState_LayerPair ignores its index, so any index returns this single
            // pair, which matches a pair count of 1.
            var drillPair = Fake.Of(typeof(IPCB_DrillLayerPair))
                .On("Internal_GetState_StartLayer", top).On("Internal_GetState_StopLayer", bottom)
                .On("GetState_Description", "Top Layer-Bottom Layer").Object;
            // Each Internal_BoardIterator_Create call starts a new iterator that yields the track,
            // the via, the component and the pad, in that order.
            return Fake.Of(typeof(IPCB_Board))
                .On("GetState_FileName", a => FileName)
                .On("Internal_GetState_BoardOutline", a => Outline(2000 * Mil, 1000 * Mil))
                .On("Internal_GetState_MasterStack", stack.Object)
                .On("Internal_LayerIterator", a => tentedSlot ? LayerIterator(top, bottom, multi, solder) : LayerIterator(top, bottom, multi))
                .On("Internal_BoardIterator_Create", a => Iterator(typeof(IPCB_BoardIterator), track, via, component, pad))
                .On("GetState_DrillLayerPairsCount", 1)
                .On("Internal_GetState_LayerPair", drillPair)
                .On("GetState_ViewConfigColor2D", 0x0000FFu);
        }

        // The slot's outline as the host's contour maker gives it: a 60 x 40 mil rectangle around the pad.
        private static object SlotOutline()
        {
            // Points are traced by index: index 0 gives (370, 680), 1 gives (430, 680), 2 gives
            // (430, 720) and 3 gives (370, 720) mil, because X shifts by -30 at indexes 0 and 3,
            // and Y shifts by -20 below index 2.
            var contour = Fake.Of(typeof(IPCB_Contour)).On("GetState_Count", 4)
                .On("GetState_PointX", a => (400 + ((int)a[0] % 3 == 0 ? -30 : 30)) * Mil)
                .On("GetState_PointY", a => (700 + ((int)a[0] < 2 ? -20 : 20)) * Mil).Object;
            // Internal_GetState_Contour ignores its index, so the polygon's one contour is
            // returned for any index.
            return Fake.Of(typeof(IPCB_GeometricPolygon)).On("GetState_Count", 1).On("Internal_GetState_Contour", contour).Object;
        }

        private static int OnCopper(object layer, int size)
        {
            uint id = ((IV7_Layer)layer).GetID();
            // Only IDs equal to the top or bottom layer's V6 value get the size; an argument that
            // is not an IV7_Layer throws InvalidCastException at the cast.
            return id == (uint)TV6_Layer.eV6_TopLayer || id == (uint)TV6_Layer.eV6_BottomLayer ? size : 0;
        }

        private static object Layer(TV6_Layer id, string name)
        {
            return Fake.Of(typeof(IPCB_ElectricalLayer))
                .On("GetState_LayerName", name)
                .On("Internal_V6_LayerID", (int)id)
                .On("Internal_V7_LayerID", new V7_Layer(id))
                .On("GetState_CopperThickness", 14000).Object;
        }

        private static object LayerIterator(params object[] layers)
        {
            // Each iterator has its own index, set to -1 so that Internal_LayerObject returns null
            // until First is called; it returns null again once Next has passed the end.
            int index = -1;
            return Fake.Of(typeof(IPCB_LayerObjectIterator))
                .On("First", a => { index = 0; return layers.Length > 0; })
                .On("Next", a => ++index < layers.Length)
                .On("Internal_LayerObject", a => index >= 0 && index < layers.Length ? layers[index] : null)
                .Object;
        }

        public static object Iterator(Type type, params object[] objects)
        {
            // The same scheme as LayerIterator, except that First and Next return the object
            // itself and give null at the end; with no objects, the first call already returns
            // null.
            int index = -1;
            return Fake.Of(type)
                .On("Internal_FirstPCBObject", a => { index = 0; return objects.Length > 0 ? objects[0] : null; })
                .On("Internal_NextPCBObject", a => ++index < objects.Length ? objects[index] : null)
                .Object;
        }

        private static object Outline(int width, int height)
        {
            // The corners run counterclockwise: (0, 0), (width, 0), (width, height), (0, height).
            var corners = new[] { new[] { 0, 0 }, new[] { width, 0 }, new[] { width, height }, new[] { 0, height } };
            return Fake.Of(typeof(IPCB_BoardOutline))
                .On("GetState_PointCount", corners.Length)
                .On("Internal_GetState_Segments", a =>
                {
                    // An index outside 0 to 3 throws IndexOutOfRangeException on the array.
                    var corner = corners[(int)a[0]];
                    var segment = new PolySegment();
                    segment.Kind = TPolySegmentType.ePolySegmentLine;
                    segment.Vx = corner[0];
                    segment.Vy = corner[1];
                    return segment;
                })
                .On("Internal_GroupIterator_Create", a => Iterator(typeof(IPCB_GroupIterator))).Object;
        }
    }
}
