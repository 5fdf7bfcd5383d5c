// Plain stand-in for the PCB design host (PcbHost): the current board (the "PCB" server's document),
// its outline, nets, iterators over its objects, and the drill-drawing hole symbols the host draws.
using System;
using System.Collections.Generic;
using System.Linq;
using DXP;
using PCB;

namespace PcbHost
{
    public sealed partial class Board : StateObject
    {
        /// <summary>What the board answers for a hole tolerance nobody set.</summary>
        public const int EmptyTolerance = int.MinValue;

        private readonly List<Primitive> holeSymbols = new List<Primitive>();

        public Board()
        {
            Set("FileName", "");
            Set("XOrigin", 0);
            Set("YOrigin", 0);
            Set("BoardID", 1);
            Set("DisplayUnit", PCB.TUnit.eImperial);
            Set("WorldXOrigin", 0);
            Set("WorldYOrigin", 0);
            Set("ViewConfigTopSolderMaskColor3D", 0x00AA00u);
            Outline = new BoardOutline(this);
        }

        public List<BoardLayer> Layers { get; } = new List<BoardLayer>();
        public List<DrillLayerPair> DrillPairs { get; } = new List<DrillLayerPair>();
        public List<Net> Nets { get; } = new List<Net>();
        /// <summary>The board's own objects; a component's objects hang under it.</summary>
        public List<Primitive> Primitives { get; } = new List<Primitive>();
        public BoardOutline Outline { get; }
        /// <summary>Comment threads on the board in the workspace server: User, X, Y (mils), Text.</summary>
        public List<Dictionary<string, string>> CommentThreads { get; } = new List<Dictionary<string, string>>();

        protected override Type[] Interfaces => new[] { typeof(IPCB_Board), typeof(IPCB_ManufacturingInfoProvider) };

        public BoardLayer Layer(TV6_Layer v6) => Layers.FirstOrDefault(l => l.V6 == v6);

        public BoardLayer Layer(IV7_Layer v7) => v7 == null ? null : Layers.FirstOrDefault(l => l.V7Id == v7.GetID());

        /// <summary>The V6 layer of a V7 layer: a board layer's own, else the low byte of a plain V6 identifier.</summary>
        public TV6_Layer V6Of(IV7_Layer v7)
        {
            BoardLayer layer = Layer(v7);
            if (layer != null) return layer.V6;
            uint id = v7.GetID();
            return id < 256 ? (TV6_Layer)id : TV6_Layer.eV6_NoLayer;
        }

        public IV7_Layer V7Of(TV6_Layer v6) => Layer(v6)?.V7 ?? BoardLayer.V7Of((uint)v6);

        /// <summary>Every object on the board: free ones, each component's children, and shown hole symbols.</summary>
        public IEnumerable<Primitive> AllPrimitives() =>
            Primitives.SelectMany(p => new[] { p }.Concat(p.Children)).Concat(holeSymbols);

        public int Internal_GetState_ObjectID() => (int)TObjectId.eBoardObject;
        public object Internal_GetState_BoardOutline() => Outline;
        public int GetState_DrillLayerPairsCount() => DrillPairs.Count;
        public object Internal_GetState_LayerPair(int index) => index >= 0 && index < DrillPairs.Count ? DrillPairs[index] : null;
        public object Internal_GetState_MasterStack() => new LayerStack(this);
        public object Internal_GetState_LayerStack() => new LayerStack(this);
        public object Internal_LayerIterator() => new LayerIterator(Layers);
        public object Internal_LayerIterator_IncludeNonEditable() => new LayerIterator(Layers);
        public object Internal_BoardIterator_Create() => new PrimitiveIterator(this, AllPrimitives);
        public void BoardIterator_Destroy(ref object iterator) { iterator = null; }
        public uint GetState_ViewConfigColor2D(IV7_Layer layer) => Layer(layer)?.Get<uint>("Color") ?? 0;
        public bool IsEmptyHoleToleranceValue(int value) => value == EmptyTolerance;

        /// <summary>
        /// Draws a cross of the given size on the drill drawing layer over every hole of the drill
        /// pair (pads with a hole between the pair's layers, vias from its start to its stop layer).
        /// </summary>
        public void ShowHoleSymbols(int symbolType, int symbolSize, int layerPairIndex)
        {
            HideHoleSymbols();
            if (layerPairIndex < 0 || layerPairIndex >= DrillPairs.Count) return;
            DrillLayerPair pair = DrillPairs[layerPairIndex];
            var holes = AllPrimitives().Where(p =>
                (p.Kind == TObjectId.ePadObject && p.Get<int>("HoleSize") > 0 && pair.Spans(TV6_Layer.eV6_TopLayer, TV6_Layer.eV6_BottomLayer)) ||
                (p.Kind == TObjectId.eViaObject && pair.Spans(p.Get<TV6_Layer>("StartLayer"), p.Get<TV6_Layer>("StopLayer")))).ToList();
            // The symbolType argument is never read. Every hole gets the same cross of two tracks,
            // unlike the host, where the type picks the symbol drawn. Each arm runs half the size
            // either side of the hole centre and is a tenth of the size wide. For example,
            // symbolSize 500000 (50 mils) gives arms from -25 to +25 mils, 5 mils wide.
            int half = symbolSize / 2;
            foreach (Primitive hole in holes)
            {
                int x = hole.Get<int>("XLocation"), y = hole.Get<int>("YLocation");
                holeSymbols.Add(Primitive.Track(this, TV6_Layer.eV6_DrillDrawing, x - half, y, x + half, y, symbolSize / 10));
                holeSymbols.Add(Primitive.Track(this, TV6_Layer.eV6_DrillDrawing, x, y - half, x, y + half, symbolSize / 10));
            }
        }

        public void HideHoleSymbols() { holeSymbols.Clear(); }
    }

    public sealed partial class Net : StateObject
    {
        public Net(string name) { Set("Name", name); }

        public string Name => Get<string>("Name");

        protected override Type[] Interfaces => new[] { typeof(IPCB_Net) };

        public int Internal_GetState_ObjectID() => (int)TObjectId.eNetObject;
    }

    /// <summary>The board outline: a closed run of line segments (points in order), also offered as one region.</summary>
    public sealed partial class BoardOutline : StateObject
    {
        private readonly Board board;

        public BoardOutline(Board board) { this.board = board; }

        public List<(int X, int Y)> Points { get; } = new List<(int X, int Y)>();

        protected override Type[] Interfaces => new[] { typeof(IPCB_BoardOutline) };

        public int Internal_GetState_ObjectID() => (int)TObjectId.eBoardOutlineObject;
        public int GetState_PointCount() => Points.Count;

        public IPolySegment Internal_GetState_Segments(int index) => new PolySegment(Segment(index));

        public object Internal_BoardOutline_GeometricPolygon() => GeometricPolygon.Of(Points);

        public object Internal_GroupIterator_Create()
        {
            Primitive region = Primitive.Region(board, TV6_Layer.eV6_KeepOutLayer, Points);
            return new PrimitiveIterator(board, () => new[] { region });
        }

        public void GroupIterator_Destroy(ref object iterator) { iterator = null; }
    }

    /// <summary>Board and group iterator: walks objects through the object-set, layer-set and method filters.</summary>
    public sealed class PrimitiveIterator : HostObject
    {
        private readonly Board board;
        private readonly Func<IEnumerable<Primitive>> source;
        private HashSet<TObjectId> objects;
        private HashSet<TV6_Layer> layers;
        private TIterationMethod method = TIterationMethod.eProcessAll;
        private List<Primitive> items;
        private int index;

        public PrimitiveIterator(Board board, Func<IEnumerable<Primitive>> source)
        {
            this.board = board;
            this.source = source;
        }

        protected override Type[] Interfaces => new[] { typeof(IPCB_BoardIterator), typeof(IPCB_GroupIterator) };

        public void SetState_FilterAll() { objects = null; layers = null; method = TIterationMethod.eProcessAll; }
        public void AddFilter_ObjectSet(ITransportSet set) { objects = SetHelper<TObjectId>.GetEnumSet(set, 27); }
        public void AddFilter_AllLayers() { layers = null; }
        public void AddFilter_LayerSet(ITransportSet set) { layers = SetHelper<TV6_Layer>.GetEnumSet(set, 83); }
        public void AddFilter_Method(int argMethod) { method = (TIterationMethod)argMethod; }

        public void AddFilter_IPCB_LayerSet(object layerSet)
        {
            layers = new HashSet<TV6_Layer>(HostObject.From<LayerSet>(layerSet).V7Ids.Select(id => board.V6Of(BoardLayer.V7Of(id))));
        }

        public object Internal_FirstPCBObject()
        {
            items = source().Where(Passes).ToList();
            index = 0;
            return index < items.Count ? items[index] : null;
        }

        public object Internal_NextPCBObject()
        {
            if (items == null) return null;
            index++;
            return index < items.Count ? items[index] : null;
        }

        private bool Passes(Primitive p)
        {
            if (objects != null && !objects.Contains(p.Kind)) return false;
            if (layers != null && !layers.Contains(p.Layer) && p.Layer != TV6_Layer.eV6_MultiLayer) return false;
            if (method == TIterationMethod.eProcessFree && p.Component != null) return false;
            if (method == TIterationMethod.eProcessComponent && p.Component == null) return false;
            return true;
        }
    }

    public sealed class Contour : HostObject
    {
        public List<(int X, int Y)> Points { get; } = new List<(int X, int Y)>();

        protected override Type[] Interfaces => new[] { typeof(IPCB_Contour) };

        public int GetState_Count() => Points.Count;
        public int GetState_PointX(int index) => Points[index].X;
        public int GetState_PointY(int index) => Points[index].Y;
        public void AddPoint(int x, int y) { Points.Add((x, y)); }

        /// <summary>Even-odd ray test.</summary>
        public bool Contains(int x, int y)
        {
            bool inside = false;
            for (int i = 0, j = Points.Count - 1; i < Points.Count; j = i++)
            {
                var a = Points[i];
                var b = Points[j];
                if ((a.Y > y) != (b.Y > y) && x < (double)(b.X - a.X) * (y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
            }
            return inside;
        }
    }

    public sealed class GeometricPolygon : HostObject
    {
        public List<(Contour Contour, bool IsHole)> Contours { get; } = new List<(Contour, bool)>();

        protected override Type[] Interfaces => new[] { typeof(IPCB_GeometricPolygon) };

        public static GeometricPolygon Of(IEnumerable<(int X, int Y)> outline, IEnumerable<List<(int X, int Y)>> holes = null)
        {
            var polygon = new GeometricPolygon();
            var contour = new Contour();
            contour.Points.AddRange(outline);
            polygon.Contours.Add((contour, false));
            foreach (var hole in holes ?? Enumerable.Empty<List<(int X, int Y)>>())
            {
                var holeContour = new Contour();
                holeContour.Points.AddRange(hole);
                polygon.Contours.Add((holeContour, true));
            }
            return polygon;
        }

        public int GetState_Count() => Contours.Count;
        public object Internal_GetState_Contour(int index) => Contours[index].Contour;
        public bool GetState_IsHole(int index) => Contours[index].IsHole;
    }

    public sealed class StrokeArray : HostObject
    {
        public List<SStrokeRecord> Strokes { get; } = new List<SStrokeRecord>();

        protected override Type[] Interfaces => new[] { typeof(IPCB_StrokeArray) };

        public int GetState_Count() => Strokes.Count;

        /// <summary>Records are numbered from 1.</summary>
        public IStrokeRecord Internal_GetState_StrokeRecord(int index) => new StrokeRecord(Strokes[index - 1]);
    }
}
