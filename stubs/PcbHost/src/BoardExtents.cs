// Plain stand-in for the PCB design host (PcbHost): what the host works out for the board and its objects beyond the
// board file's values: their bounding rectangles (the board's outline; a pad, via or track from its position and
// size; a component or a net from its objects), the board's copper layer stack (signal and plane layers, top to
// bottom), a component's designator and detail text ("Component <designator> Comment: <comment> Footprint: <pattern>")
// and a net's board and pin count (its pads).
using System;
using System.Collections.Generic;
using System.Linq;
using PCB;

namespace PcbHost
{
    public sealed partial class Board
    {
        public ICoordRect Internal_BoundingRectangle() => Extent.Of(Outline.Points);
        public object Internal_GetState_LayerStack_V7() => new CopperStack(Layers.Where(l => l.Kind == "signal" || l.Kind == "plane").ToList());
    }

    public sealed partial class Primitive
    {
        public ICoordRect Internal_BoundingRectangle() => Extent.Of(Corners());
        public string GetState_SourceDesignator() => Get<string>("Identifier");
        public bool GetState_IsBGA() => Get<bool>("IsBGA");
        public string GetState_DetailString() =>
            "Component " + Get<string>("Identifier") + " Comment: " + Get<string>("Comment") + " Footprint: " + Get<string>("Pattern");

        internal IEnumerable<(int X, int Y)> Corners()
        {
            int x = Get<int>("XLocation"), y = Get<int>("YLocation");
            switch (Kind)
            {
                case TObjectId.eComponentObject:
                    return Children.SelectMany(c => c.Corners()).DefaultIfEmpty((x, y));
                case TObjectId.ePadObject:
                    return Around(x, y, Get<int>("TopXSize") / 2, Get<int>("TopYSize") / 2);
                case TObjectId.eViaObject:
                    return Around(x, y, Get<int>("Size") / 2, Get<int>("Size") / 2);
                case TObjectId.eTrackObject:
                    int half = Get<int>("Width") / 2;
                    return Around(Get<int>("X1"), Get<int>("Y1"), half, half).Concat(Around(Get<int>("X2"), Get<int>("Y2"), half, half));
                default:
                    return new[] { (x, y) };
            }
        }

        private static IEnumerable<(int X, int Y)> Around(int x, int y, int dx, int dy) => new[] { (x - dx, y - dy), (x + dx, y + dy) };
    }

    public sealed partial class Net
    {
        public Board Board { get; set; }

        private IEnumerable<Primitive> Objects => Board.AllPrimitives().Where(p => p.Net == this);

        public object Internal_GetState_Board() => Board;
        public IV7_Layer Internal_GetState_V7Layer() => Board.V7Of(TV6_Layer.eV6_NoLayer);
        public ICoordRect Internal_BoundingRectangle() => Extent.Of(Objects.SelectMany(p => p.Corners()).DefaultIfEmpty((0, 0)));
        public int GetState_PinCount() => Objects.Count(p => p.Kind == TObjectId.ePadObject);
    }

    internal static class Extent
    {
        public static ICoordRect Of(IEnumerable<(int X, int Y)> points) => new CoordRect(new SCoordRect
        {
            Left = points.Min(p => p.X), Bottom = points.Min(p => p.Y), Right = points.Max(p => p.X), Top = points.Max(p => p.Y)
        });
    }

    /// <summary>The board's copper layers in stack order, walked first to last.</summary>
    public sealed class CopperStack : HostObject
    {
        private readonly List<BoardLayer> layers;

        public CopperStack(List<BoardLayer> layers) { this.layers = layers; }

        protected override Type[] Interfaces => new[] { typeof(IPCB_LayerStack_V7) };

        public object Internal_FirstLayer() => layers.FirstOrDefault();

        public object Internal_NextLayer(object layer)
        {
            int index = layers.IndexOf(HostObject.From<BoardLayer>(layer));
            return index >= 0 && index + 1 < layers.Count ? layers[index + 1] : null;
        }
    }
}
