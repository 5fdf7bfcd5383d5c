// Plain stand-in for the PCB design host (PcbHost): the "PCB" server module (IPCB_ServerInterface)
// with the current board, the object factory, layer sets and the contour maker / utilities.
using System;
using System.Collections.Generic;
using System.Linq;
using DXP;
using PCB;

namespace PcbHost
{
    public sealed class PcbServer : HostObject
    {
        public PcbServer(Board board) { Board = board; }

        public Board Board { get; }

        protected override Type[] Interfaces => new[] { typeof(IServerModule), typeof(IPCB_ServerInterface) };

        public string GetModuleName() => "PCB";
        public object Internal_GetCurrentPCBBoard() => Board;
        public object Internal_GetPCBBoardByPath(string path) =>
            Board != null && string.Equals(System.IO.Path.GetFullPath(path), Board.Get<string>("FileName"), StringComparison.OrdinalIgnoreCase) ? Board : null;
        public object Internal_LayerSet() => new LayerSetUtils(Board);
        public object Internal_PCBContourMaker() => new ContourMaker(Board);
        public object Internal_PCBContourUtilities() => new ContourUtilities();
        /// <summary>
        /// dimensionKind and creationMode are ignored here, so every object starts from the fixed
        /// defaults set in Primitive whatever mode is asked for.
        /// </summary>
        public object Internal_PCBObjectFactory(int objectId, int dimensionKind, int creationMode) => new Primitive(Board, (TObjectId)objectId);
        public void DestroyPCBObject(ref object pcbObject) { pcbObject = null; }
        /// <summary>
        /// Notifications are dropped in this stub, unlike the host server, which acts on those it
        /// receives.
        /// </summary>
        public void ReceiveNotification(object notification) { }
    }

    public sealed class ContourUtilities : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(IPCB_ContourUtilities) };

        public bool PointInContour(object contour, int x, int y) => HostObject.From<Contour>(contour).Contains(x, y);
    }

    /// <summary>Outlines of pads and regions on a layer, grown by an expansion.</summary>
    public sealed class ContourMaker : HostObject
    {
        private const int ArcSteps = 32;
        private readonly Board board;

        public ContourMaker(Board board) { this.board = board; }

        protected override Type[] Interfaces => new[] { typeof(IPCB_ContourMaker) };

        public object Internal_MakeContour(object primitive, int expansion, int layer) => Make(primitive, expansion, layer);
        public object Internal_MakeContour_2(object pad, int expansion, int layer) => Make(pad, expansion, layer);
        public object Internal_MakeContour_6(object region, int expansion, int layer) => Make(region, expansion, layer);

        private GeometricPolygon Make(object value, int expansion, int layer)
        {
            Primitive primitive = HostObject.From<Primitive>(value);
            switch (primitive.Kind)
            {
                case TObjectId.ePadObject:
                    return GeometricPolygon.Of(PadOutline(primitive, expansion, (TV6_Layer)layer));
                case TObjectId.eRegionObject:
                    return GeometricPolygon.Of(Grow(primitive.Points, expansion), primitive.Holes.Select(h => Grow(h, -expansion)));
                default:
                    // Only pads and regions get a contour in this stub and any other object throws
                    // here, while the host's contour maker also outlines tracks, arcs, vias and
                    // fills.
                    throw new NotSupportedException("PcbHost stand-in: contour of " + primitive.Kind + " is not implemented");
            }
        }

        private List<(int X, int Y)> PadOutline(Primitive pad, int expansion, TV6_Layer layer)
        {
            IV7_Layer v7 = board.V7Of(layer);
            int xSize = pad.GetState_XSizeOnLayer(v7), ySize = pad.GetState_YSizeOnLayer(v7);
            if (xSize == 0 && ySize == 0)
            {
                xSize = pad.Get<int>("TopXSize");
                ySize = pad.Get<int>("TopYSize");
            }
            double hx = xSize / 2.0 + expansion, hy = ySize / 2.0 + expansion;
            var local = new List<(double X, double Y)>();
            switch ((TShape)pad.Internal_GetState_ShapeOnLayer(v7))
            {
                case TShape.eRectangular:
                    local.AddRange(new[] { (-hx, -hy), (hx, -hy), (hx, hy), (-hx, hy) });
                    break;
                case TShape.eOctagonal:
                    double c = Math.Min(hx, hy) / 2;
                    local.AddRange(new[] { (-hx + c, -hy), (hx - c, -hy), (hx, -hy + c), (hx, hy - c), (hx - c, hy), (-hx + c, hy), (-hx, hy - c), (-hx, -hy + c) });
                    break;
                default:
                    // Round, or an obround (two half circles joined) when the sides differ.
                    double r = Math.Min(hx, hy), dx = hx - r, dy = hy - r;
                    for (int i = 0; i < ArcSteps; i++)
                    {
                        double a = 2 * Math.PI * i / ArcSteps, px = r * Math.Cos(a), py = r * Math.Sin(a);
                        local.Add((px + (px >= 0 ? dx : -dx), py + (py >= 0 ? dy : -dy)));
                    }
                    break;
            }
            double turn = pad.Get<double>("Rotation") * Math.PI / 180, cos = Math.Cos(turn), sin = Math.Sin(turn);
            int x0 = pad.Get<int>("XLocation") + pad.GetState_XPadOffsetOnLayer((int)layer);
            int y0 = pad.Get<int>("YLocation") + pad.GetState_YPadOffsetOnLayer((int)layer);
            return local.Select(p => ((int)Math.Round(x0 + p.X * cos - p.Y * sin), (int)Math.Round(y0 + p.X * sin + p.Y * cos))).ToList();
        }

        /// <summary>Moves every corner out along its bisector so each side lies the expansion further out (mitred).</summary>
        private static List<(int X, int Y)> Grow(List<(int X, int Y)> points, int expansion)
        {
            if (expansion == 0 || points.Count < 3) return points.ToList();
            double area = 0;
            for (int i = 0; i < points.Count; i++)
            {
                var a = points[i];
                var b = points[(i + 1) % points.Count];
                area += (double)a.X * b.Y - (double)b.X * a.Y;
            }
            double outward = area > 0 ? 1 : -1;
            var result = new List<(int X, int Y)>();
            for (int i = 0; i < points.Count; i++)
            {
                var prev = points[(i + points.Count - 1) % points.Count];
                var at = points[i];
                var next = points[(i + 1) % points.Count];
                var n1 = Normal(prev, at, outward);
                var n2 = Normal(at, next, outward);
                double bx = n1.X + n2.X, by = n1.Y + n2.Y, dot = 1 + n1.X * n2.X + n1.Y * n2.Y;
                result.Add(((int)Math.Round(at.X + expansion * bx / dot), (int)Math.Round(at.Y + expansion * by / dot)));
            }
            return result;
        }

        private static (double X, double Y) Normal((int X, int Y) a, (int X, int Y) b, double outward)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, length = Math.Sqrt(dx * dx + dy * dy);
            return (outward * dy / length, -outward * dx / length);
        }
    }
}
