// Plain stand-in for the PCB design host (PcbHost): the board's objects (components with their pads
// and outlines, pads, vias, tracks, arcs, texts, fills, regions). Plain values come from the board
// file; what the host works out (sizes per layer, arc ends, contours, moving/turning/flipping a
// component with its children, copies) is worked out here.
using System;
using System.Collections.Generic;
using System.Linq;
using PCB;

namespace PcbHost
{
    public sealed partial class Primitive : StateObject
    {
        private static readonly Dictionary<TObjectId, Type[]> interfaces = new Dictionary<TObjectId, Type[]>
        {
            { TObjectId.ePadObject, new[] { typeof(IPCB_Pad), typeof(IPCB_Primitive2) } },
            { TObjectId.eViaObject, new[] { typeof(IPCB_Via), typeof(IPCB_Primitive2) } },
            { TObjectId.eTrackObject, new[] { typeof(IPCB_Track), typeof(IPCB_Primitive2) } },
            { TObjectId.eArcObject, new[] { typeof(IPCB_Arc), typeof(IPCB_Primitive2) } },
            { TObjectId.eTextObject, new[] { typeof(IPCB_Text), typeof(IPCB_Primitive2) } },
            { TObjectId.eFillObject, new[] { typeof(IPCB_Fill), typeof(IPCB_Primitive2) } },
            { TObjectId.eRegionObject, new[] { typeof(IPCB_Region), typeof(IPCB_Primitive2), typeof(IPCB_RegionShape), typeof(IPCB_RegionShape2) } },
            { TObjectId.eComponentObject, new[] { typeof(IPCB_Component) } },
            { TObjectId.eComponentBodyObject, new[] { typeof(IPCB_ComponentBody) } },
        };

        private readonly Board board;

        public Primitive(Board board, TObjectId kind)
        {
            this.board = board;
            Kind = kind;
            Set("Layer", TV6_Layer.eV6_TopLayer);
            foreach (string flag in new[] { "IsKeepout", "InPolygon", "IsTenting_Top", "IsTenting_Bottom", "IsTestPoint_Top",
                         "IsTestPoint_Bottom", "IsAssyTestPoint_Top", "IsAssyTestPoint_Bottom", "Hidden" })
                Set(flag, false);
            Set("SolderMaskExpansion", 0);
            Set("PasteMaskExpansion", 0);
            Set("SolderMaskExpansionMode", TMaskExpansionMode.eMaskExpansionMode_Rule);
            Set("PasteMaskExpansionMode", TMaskExpansionMode.eMaskExpansionMode_Rule);
            Set("Identifier", "");
            switch (kind)
            {
                case TObjectId.ePadObject:
                    // A new pad is a through-hole pad on the multi-layer, as the host's default pad.
                    Set("Layer", TV6_Layer.eV6_MultiLayer);
                    foreach (string key in new[] { "XLocation", "YLocation", "HoleSize", "HoleWidth", "XPadOffset", "YPadOffset" }) Set(key, 0);
                    foreach (string row in new[] { "Top", "Mid", "Bot" }) { Set(row + "XSize", 0); Set(row + "YSize", 0); Set(row + "Shape", TShape.eRounded); }
                    Set("Rotation", 0.0);
                    Set("HoleRotation", 0.0);
                    Set("HoleType", TExtendedHoleType.eRoundHole);
                    Set("Plated", true);
                    Set("Name", "");
                    Set("Index", 0);
                    Set("SolderMaskExpansionFromHoleEdge", false);
                    Set("HolePositiveTolerance", Board.EmptyTolerance);
                    Set("HoleNegativeTolerance", Board.EmptyTolerance);
                    break;
                case TObjectId.eViaObject:
                    foreach (string key in new[] { "XLocation", "YLocation", "Size", "HoleSize" }) Set(key, 0);
                    Set("Layer", TV6_Layer.eV6_MultiLayer);
                    Set("StartLayer", TV6_Layer.eV6_TopLayer);
                    Set("StopLayer", TV6_Layer.eV6_BottomLayer);
                    Set("Mode", TPadMode.ePadMode_Simple);
                    Set("HolePositiveTolerance", Board.EmptyTolerance);
                    Set("HoleNegativeTolerance", Board.EmptyTolerance);
                    break;
                case TObjectId.eTrackObject:
                    foreach (string key in new[] { "X1", "Y1", "X2", "Y2", "Width" }) Set(key, 0);
                    break;
                case TObjectId.eArcObject:
                    foreach (string key in new[] { "CenterX", "CenterY", "Radius", "LineWidth" }) Set(key, 0);
                    Set("StartAngle", 0.0);
                    Set("EndAngle", 360.0);
                    break;
                case TObjectId.eTextObject:
                    foreach (string key in new[] { "XLocation", "YLocation", "Size", "Width" }) Set(key, 0);
                    Set("Rotation", 0.0);
                    Set("Text", "");
                    Set("TextKind", TTextKind.eText_StrokeFont);
                    break;
                case TObjectId.eFillObject:
                    foreach (string key in new[] { "X1Location", "Y1Location", "X2Location", "Y2Location" }) Set(key, 0);
                    Set("Rotation", 0.0);
                    break;
                case TObjectId.eRegionObject:
                    Set("Kind", TRegionKind.eRegionKind_Copper);
                    break;
                case TObjectId.eComponentObject:
                    foreach (string key in new[] { "XLocation", "YLocation", "Height" }) Set(key, 0);
                    Set("Rotation", 0.0);
                    Set("Pattern", "");
                    Set("SourceDescription", "");
                    Set("FootprintDescription", "");
                    Set("SourceFootprintLibrary", "");
                    Set("FlippedOnLayer", false);
                    Set("ComponentKind", EDP.TComponentKind.eComponentKind_Standard);
                    break;
            }
        }

        public TObjectId Kind { get; }
        public Net Net { get; set; }
        public Primitive Component { get; set; }
        /// <summary>A component's pads, tracks, arcs, texts, fills, regions and bodies.</summary>
        public List<Primitive> Children { get; } = new List<Primitive>();
        /// <summary>A region's outline and holes.</summary>
        public List<(int X, int Y)> Points { get; } = new List<(int X, int Y)>();
        public List<List<(int X, int Y)>> Holes { get; } = new List<List<(int X, int Y)>>();
        /// <summary>A text's strokes as the board file gives them (the stand-in has no font of its own).</summary>
        public List<SStrokeRecord> Strokes { get; } = new List<SStrokeRecord>();

        public TV6_Layer Layer => Get<TV6_Layer>("Layer");

        protected override Type[] Interfaces => interfaces[Kind];

        public static Primitive Track(Board board, TV6_Layer layer, int x1, int y1, int x2, int y2, int width)
        {
            var track = new Primitive(board, TObjectId.eTrackObject);
            track.Set("Layer", layer);
            track.Set("X1", x1); track.Set("Y1", y1); track.Set("X2", x2); track.Set("Y2", y2); track.Set("Width", width);
            return track;
        }

        public static Primitive Region(Board board, TV6_Layer layer, IEnumerable<(int X, int Y)> points)
        {
            var region = new Primitive(board, TObjectId.eRegionObject);
            region.Set("Layer", layer);
            region.Points.AddRange(points);
            return region;
        }

        // ---- every object ----

        public int Internal_GetState_ObjectID() => (int)Kind;
        public IV7_Layer Internal_GetState_V7Layer() => board.V7Of(Layer);
        public object Internal_GetState_Net() => Net;
        public object Internal_GetState_Component() => Component;
        public object Internal_GetState_Board() => board;
        public bool IsHidden() => Get<bool>("Hidden");
        /// <summary>
        /// Nothing is drawn in this stub, so this does nothing; in the host it marks the object to
        /// be redrawn.
        /// </summary>
        public void GraphicallyInvalidate() { }

        /// <summary>A copy that is not on the board; a component's copy carries copies of its children.</summary>
        public object Internal_Replicate() => Copy();
        public object Internal_ReplicateWithChildren() => Copy();

        private Primitive Copy()
        {
            var copy = new Primitive(board, Kind) { Net = Net, Component = Component };
            CopyStateTo(copy);
            copy.Points.AddRange(Points);
            copy.Holes.AddRange(Holes.Select(h => h.ToList()));
            copy.Strokes.AddRange(Strokes);
            foreach (Primitive child in Children)
            {
                Primitive childCopy = child.Copy();
                childCopy.Component = copy;
                copy.Children.Add(childCopy);
            }
            return copy;
        }

        public void SetState_Layer(int layer)
        {
            var to = (TV6_Layer)layer;
            if (Kind == TObjectId.eComponentObject && IsBottom(to) != IsBottom(Layer))
                foreach (Primitive child in Children)
                    child.Flip(Get<int>("XLocation"));
            Set("Layer", to);
        }

        // ---- components: moving and turning take the children along ----

        public void SetState_XLocation(int x)
        {
            int dx = x - Get<int>("XLocation");
            foreach (Primitive child in Children) child.Translate(dx, 0);
            Set("XLocation", x);
        }

        public void SetState_YLocation(int y)
        {
            int dy = y - Get<int>("YLocation");
            foreach (Primitive child in Children) child.Translate(0, dy);
            Set("YLocation", y);
        }

        public void SetState_Rotation(double rotation)
        {
            double delta = rotation - Get<double>("Rotation");
            foreach (Primitive child in Children) child.Rotate(delta, Get<int>("XLocation"), Get<int>("YLocation"));
            Set("Rotation", rotation);
        }

        public object Internal_GroupIterator_Create() => new PrimitiveIterator(board, () => Children);
        public void GroupIterator_Destroy(ref object iterator) { iterator = null; }

        // ---- pads and vias ----

        public bool IsSurfaceMount() => Kind == TObjectId.ePadObject && Layer != TV6_Layer.eV6_MultiLayer;
        public bool SolderMaskExpansionFromHoleEdgeWithRule() => Get<bool>("SolderMaskExpansionFromHoleEdge");
        public int GetState_XSizeOnLayer(IV7_Layer layer) => SizeOnLayer(board.V6Of(layer), "XSize");
        public int GetState_YSizeOnLayer(IV7_Layer layer) => SizeOnLayer(board.V6Of(layer), "YSize");
        public int GetState_SizeOnLayer(IV7_Layer layer) => SizeOnLayer(board.V6Of(layer), "Size");

        public int Internal_GetState_ShapeOnLayer(IV7_Layer layer)
        {
            string row = Row(board.V6Of(layer));
            return (int)Get<TShape>((row ?? "Top") + "Shape");
        }

        public int GetState_XPadOffsetOnLayer(int layer) => Row((TV6_Layer)layer) == null ? 0 : Get<int>("XPadOffset");
        public int GetState_YPadOffsetOnLayer(int layer) => Row((TV6_Layer)layer) == null ? 0 : Get<int>("YPadOffset");

        /// <summary>A pad or via meets a plane layer when it has the plane's net.</summary>
        public bool GetState_IsConnectedToPlane(int layer)
        {
            BoardLayer plane = board.Layer((TV6_Layer)layer);
            return plane != null && plane.Kind == "plane" && Net != null && Net.Name == plane.Get<string>("NetName");
        }

        public IV7_PadCache Internal_GetState_Cache() => new V7_PadCache(new SV7_PadCache
        {
            SolderMaskExpansion = Get<int>("SolderMaskExpansion"),
            SolderMaskExpansionValid = TCacheState.eCacheValid,
            PasteMaskExpansion = Get<int>("PasteMaskExpansion"),
            PasteMaskExpansionValid = TCacheState.eCacheValid,
            PlaneConnectionStyle = State.ContainsKey("PlaneConnectionStyle") ? Get<TPlaneConnectionStyle>("PlaneConnectionStyle") : TPlaneConnectionStyle.ePlaneReliefConnect,
            ReliefAirGap = Get<int>("ReliefAirGap"),
            ReliefConductorWidth = Get<int>("ReliefConductorWidth"),
            ReliefEntries = State.ContainsKey("ReliefEntries") ? Get<short>("ReliefEntries") : (short)4,
            PowerPlaneReliefExpansion = Get<int>("PowerPlaneReliefExpansion"),
            PowerPlaneClearance = Get<int>("PowerPlaneClearance"),
        });

        public object Internal_GetState_StartLayer() => board.Layer(Get<TV6_Layer>("StartLayer"));
        public object Internal_GetState_StopLayer() => board.Layer(Get<TV6_Layer>("StopLayer"));

        /// <summary>The pad row (Top, Mid, Bot) a layer takes its size and shape from, or null where the object has none.</summary>
        private string Row(TV6_Layer layer)
        {
            bool through = Kind == TObjectId.eViaObject || Layer == TV6_Layer.eV6_MultiLayer;
            bool onTop = through || Layer == TV6_Layer.eV6_TopLayer;
            bool onBottom = through || Layer == TV6_Layer.eV6_BottomLayer;
            switch (layer)
            {
                case TV6_Layer.eV6_TopLayer: return onTop && Reaches(layer) ? "Top" : null;
                case TV6_Layer.eV6_BottomLayer: return onBottom && Reaches(layer) ? "Bot" : null;
                case TV6_Layer.eV6_TopSolder: return onTop && !Get<bool>("IsTenting_Top") ? "Top" : null;
                case TV6_Layer.eV6_BottomSolder: return onBottom && !Get<bool>("IsTenting_Bottom") ? "Bot" : null;
                case TV6_Layer.eV6_TopPaste: return !through && onTop ? "Top" : null;
                case TV6_Layer.eV6_BottomPaste: return !through && onBottom ? "Bot" : null;
            }
            bool inner = (layer >= TV6_Layer.eV6_MidLayer1 && layer <= TV6_Layer.eV6_MidLayer30) ||
                         (layer >= TV6_Layer.eV6_InternalPlane1 && layer <= TV6_Layer.eV6_InternalPlane16);
            return inner && through && Reaches(layer) ? "Mid" : null;
        }

        /// <summary>A via reaches the copper layers from its start to its stop layer in stack order; a pad reaches all.</summary>
        private bool Reaches(TV6_Layer layer)
        {
            if (Kind != TObjectId.eViaObject) return true;
            var copper = board.Layers.Where(l => l.Kind == "signal" || l.Kind == "plane").Select(l => l.V6).ToList();
            int at = copper.IndexOf(layer), from = copper.IndexOf(Get<TV6_Layer>("StartLayer")), to = copper.IndexOf(Get<TV6_Layer>("StopLayer"));
            return at >= Math.Min(from, to) && at <= Math.Max(from, to);
        }

        private int SizeOnLayer(TV6_Layer layer, string size)
        {
            string row = Row(layer);
            if (row == null) return 0;
            int copper = Kind == TObjectId.eViaObject ? Get<int>("Size") : Get<int>(row + size);
            switch (layer)
            {
                case TV6_Layer.eV6_TopSolder:
                case TV6_Layer.eV6_BottomSolder:
                    return copper + 2 * Get<int>("SolderMaskExpansion");
                case TV6_Layer.eV6_TopPaste:
                case TV6_Layer.eV6_BottomPaste:
                    return Math.Max(0, copper + 2 * Get<int>("PasteMaskExpansion"));
                default:
                    return copper;
            }
        }

        // ---- arcs ----

        public int GetState_StartX() => ArcPoint(Get<double>("StartAngle")).X;
        public int GetState_StartY() => ArcPoint(Get<double>("StartAngle")).Y;
        public int GetState_EndX() => ArcPoint(Get<double>("EndAngle")).X;
        public int GetState_EndY() => ArcPoint(Get<double>("EndAngle")).Y;

        private (int X, int Y) ArcPoint(double degrees)
        {
            double radians = degrees * Math.PI / 180;
            return ((int)Math.Round(Get<int>("CenterX") + Get<int>("Radius") * Math.Cos(radians)),
                    (int)Math.Round(Get<int>("CenterY") + Get<int>("Radius") * Math.Sin(radians)));
        }

        // ---- texts ----

        public string GetState_UnderlyingString() => Get<string>("Text");
        /// <summary>
        /// Special strings are not worked out in this stub: without a stored ConvertedString the
        /// text comes back as written, where the host substitutes special strings such as
        /// .Designator.
        /// </summary>
        public string GetState_ConvertedString() => State.ContainsKey("ConvertedString") ? Get<string>("ConvertedString") : Get<string>("Text");

        public object Internal_ConvertToStrokeArray()
        {
            var array = new StrokeArray();
            array.Strokes.AddRange(Strokes);
            return array;
        }

        // ---- regions ----

        public bool IsSimpleRegion() => true;
        public object Internal_GetGeometricPolygon() => GeometricPolygon.Of(Points, Holes);
        public int GetHoleCount() => Holes.Count;

        public object Internal_GetHole(int index)
        {
            var hole = new Contour();
            hole.Points.AddRange(Holes[index]);
            return hole;
        }

        // ---- moving, turning and flipping (a component's children) ----

        private static readonly string[][] pointKeys =
        {
            new[] { "XLocation", "YLocation" }, new[] { "X1", "Y1" }, new[] { "X2", "Y2" }, new[] { "CenterX", "CenterY" },
        };

        private void Translate(int dx, int dy)
        {
            foreach (var key in pointKeys.Where(k => State.ContainsKey(k[0])))
            {
                Set(key[0], Get<int>(key[0]) + dx);
                Set(key[1], Get<int>(key[1]) + dy);
            }
            if (Kind == TObjectId.eFillObject)
                MapFill((x, y) => (x + dx, y + dy), 0);
            MapPoints((x, y) => (x + dx, y + dy));
        }

        private void Rotate(double degrees, int cx, int cy)
        {
            double radians = degrees * Math.PI / 180, cos = Math.Cos(radians), sin = Math.Sin(radians);
            (int, int) Turn(int x, int y) => ((int)Math.Round(cx + (x - cx) * cos - (y - cy) * sin), (int)Math.Round(cy + (x - cx) * sin + (y - cy) * cos));
            foreach (var key in pointKeys.Where(k => State.ContainsKey(k[0])))
            {
                var (x, y) = Turn(Get<int>(key[0]), Get<int>(key[1]));
                Set(key[0], x);
                Set(key[1], y);
            }
            if (Kind == TObjectId.eFillObject)
                MapFill(Turn, degrees);
            MapPoints(Turn);
            if (Kind == TObjectId.eArcObject)
            {
                Set("StartAngle", Normal(Get<double>("StartAngle") + degrees));
                Set("EndAngle", Normal(Get<double>("EndAngle") + degrees));
            }
            else if (State.ContainsKey("Rotation") && Kind != TObjectId.eFillObject)
                Set("Rotation", Normal(Get<double>("Rotation") + degrees));
        }

        /// <summary>Mirrors about the vertical line x = cx and moves the object to the other side of the board.</summary>
        private void Flip(int cx)
        {
            (int, int) Mirror(int x, int y) => (2 * cx - x, y);
            foreach (var key in pointKeys.Where(k => State.ContainsKey(k[0])))
                Set(key[0], 2 * cx - Get<int>(key[0]));
            if (Kind == TObjectId.eFillObject)
            {
                int x1 = Get<int>("X1Location"), x2 = Get<int>("X2Location");
                Set("X1Location", 2 * cx - x2);
                Set("X2Location", 2 * cx - x1);
                Set("Rotation", Normal(-Get<double>("Rotation")));
            }
            MapPoints(Mirror);
            if (Kind == TObjectId.eArcObject)
            {
                double start = Get<double>("StartAngle"), end = Get<double>("EndAngle");
                Set("StartAngle", Normal(180 - end));
                Set("EndAngle", Normal(180 - start));
            }
            else if (State.ContainsKey("Rotation") && Kind != TObjectId.eFillObject)
                Set("Rotation", Normal(180 - Get<double>("Rotation")));
            Set("Layer", Opposite(Layer));
            if (Kind == TObjectId.ePadObject)
                foreach (string key in new[] { "XSize", "YSize", "Shape" })
                {
                    object top = State["Top" + key];
                    State["Top" + key] = State["Bot" + key];
                    State["Bot" + key] = top;
                }
        }

        /// <summary>A fill keeps its size; its centre moves and, when turned, its rotation grows.</summary>
        private void MapFill(Func<int, int, (int, int)> map, double degrees)
        {
            int x1 = Get<int>("X1Location"), y1 = Get<int>("Y1Location"), x2 = Get<int>("X2Location"), y2 = Get<int>("Y2Location");
            var (cx, cy) = map((x1 + x2) / 2, (y1 + y2) / 2);
            int hw = (x2 - x1) / 2, hh = (y2 - y1) / 2;
            Set("X1Location", cx - hw); Set("Y1Location", cy - hh); Set("X2Location", cx + hw); Set("Y2Location", cy + hh);
            Set("Rotation", Normal(Get<double>("Rotation") + degrees));
        }

        private void MapPoints(Func<int, int, (int, int)> map)
        {
            for (int i = 0; i < Points.Count; i++) Points[i] = map(Points[i].X, Points[i].Y);
            foreach (var hole in Holes)
                for (int i = 0; i < hole.Count; i++) hole[i] = map(hole[i].X, hole[i].Y);
            for (int i = 0; i < Strokes.Count; i++)
            {
                var (x1, y1) = map(Strokes[i].X1, Strokes[i].Y1);
                var (x2, y2) = map(Strokes[i].X2, Strokes[i].Y2);
                Strokes[i] = new SStrokeRecord { X1 = x1, Y1 = y1, X2 = x2, Y2 = y2 };
            }
        }

        private static double Normal(double degrees) => ((degrees % 360) + 360) % 360;

        public static bool IsBottom(TV6_Layer layer) =>
            layer == TV6_Layer.eV6_BottomLayer || layer == TV6_Layer.eV6_BottomOverlay ||
            layer == TV6_Layer.eV6_BottomSolder || layer == TV6_Layer.eV6_BottomPaste;

        private static TV6_Layer Opposite(TV6_Layer layer)
        {
            var pairs = new[]
            {
                (TV6_Layer.eV6_TopLayer, TV6_Layer.eV6_BottomLayer), (TV6_Layer.eV6_TopOverlay, TV6_Layer.eV6_BottomOverlay),
                (TV6_Layer.eV6_TopSolder, TV6_Layer.eV6_BottomSolder), (TV6_Layer.eV6_TopPaste, TV6_Layer.eV6_BottomPaste),
            };
            foreach (var (top, bottom) in pairs)
            {
                if (layer == top) return bottom;
                if (layer == bottom) return top;
            }
            return layer;
        }
    }
}
