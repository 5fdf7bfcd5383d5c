// Plain stand-in for the PCB design host (PcbHost): the board's layers, layer stack, layer
// iterators, layer sets and drill layer pairs, as read from the board file.
using System;
using System.Collections.Generic;
using System.Linq;
using PCB;

namespace PcbHost
{
    /// <summary>One layer of the board. Kind is the board-file record: signal, plane, dielectric, mask or layer.</summary>
    public sealed class BoardLayer : StateObject
    {
        public BoardLayer(string kind, TV6_Layer v6, uint v7Id)
        {
            Kind = kind;
            V6 = v6;
            V7Id = v7Id;
        }

        public string Kind { get; }
        public TV6_Layer V6 { get; }
        public uint V7Id { get; }

        /// <summary>Signal, plane, dielectric and mask layers make up the layer stack.</summary>
        public bool InStack => Kind != "layer";

        protected override Type[] Interfaces
        {
            get
            {
                switch (Kind)
                {
                    case "signal": return new[] { typeof(IPCB_ElectricalLayer), typeof(IPCB_LayerObject_V7) };
                    case "plane": return new[] { typeof(IPCB_InternalPlane), typeof(IPCB_LayerObject_V7) };
                    case "dielectric": return new[] { typeof(IPCB_DielectricLayer) };
                    case "mask": return new[] { typeof(IPCB_SolderMaskLayer) };
                    default: return new[] { typeof(IPCB_LayerObject) };
                }
            }
        }

        public IV7_Layer V7 => V7Of(V7Id);

        public static IV7_Layer V7Of(uint id) => new V7_LayerBase { ID = id };

        public int Internal_V6_LayerID() => (int)V6;
        public IV7_Layer Internal_V7_LayerID() => V7;
        public bool IsInLayerStack() => InStack;

        public override string ToString() => Get<string>("LayerName");
    }

    /// <summary>Walks a list of layers: First, Next, LayerObject, Layer.</summary>
    public sealed class LayerIterator : HostObject
    {
        private readonly List<BoardLayer> layers;
        private int index = -1;

        public LayerIterator(IEnumerable<BoardLayer> layers)
        {
            this.layers = layers.ToList();
        }

        protected override Type[] Interfaces => new[] { typeof(IPCB_LayerObjectIterator) };

        public bool First() { index = 0; return index < layers.Count; }
        public void SetBeforeFirst() { index = -1; }
        public bool Next() { index++; return index < layers.Count; }
        private BoardLayer Current => index >= 0 && index < layers.Count ? layers[index] : null;
        public object Internal_LayerObject() => Current;
        public IV7_Layer Internal_Layer() => Current?.V7;
    }

    public sealed class LayerStack : HostObject
    {
        private readonly Board board;

        public LayerStack(Board board) { this.board = board; }

        protected override Type[] Interfaces => new[] { typeof(IPCB_MasterLayerStack), typeof(IPCB_LayerStack) };

        private IEnumerable<BoardLayer> Layers => board.Layers.Where(l => l.InStack);
        public string GetState_Name() => "Master stack";
        public int Count() => Layers.Count();
        public object Internal_Iterator() => new LayerIterator(Layers);
        public object Internal_LayerObject(int layer) => board.Layer((TV6_Layer)layer);
        public object Internal_Board() => board;
    }

    /// <summary>A set of layers, as the layer-set factory makes it.</summary>
    public sealed class LayerSet : HostObject
    {
        public LayerSet(IEnumerable<uint> v7Ids) { V7Ids = new HashSet<uint>(v7Ids); }

        public HashSet<uint> V7Ids { get; }

        protected override Type[] Interfaces => new[] { typeof(IPCB_LayerSet) };
    }

    public sealed class LayerSetUtils : HostObject
    {
        private readonly Board board;

        public LayerSetUtils(Board board) { this.board = board; }

        protected override Type[] Interfaces => new[] { typeof(IPCB_LayerSetUtils) };

        public object Internal_Factory(IV7_Layer layer) => new LayerSet(new[] { layer.GetID() });
        public object Internal_EmptySet() => new LayerSet(new uint[0]);
        public object Internal_AllLayers() => new LayerSet(board.Layers.Select(l => l.V7Id));
        public object Internal_SignalLayers() => new LayerSet(board.Layers.Where(l => l.Kind == "signal").Select(l => l.V7Id));
    }

    /// <summary>A drill layer pair: the layers a set of holes runs between.</summary>
    public sealed class DrillLayerPair : StateObject
    {
        public DrillLayerPair(BoardLayer start, BoardLayer stop)
        {
            Start = start;
            Stop = stop;
            Set("Description", start + " - " + stop);
            Set("PlotDrillDrawing", true);
            Set("PlotDrillGuide", true);
            Set("IsBackdrill", false);
        }

        public BoardLayer Start { get; }
        public BoardLayer Stop { get; }

        protected override Type[] Interfaces => new[] { typeof(IPCB_DrillLayerPair) };

        public object Internal_GetState_StartLayer() => Start;
        public object Internal_GetState_StopLayer() => Stop;
        public int Internal_GetState_LowLayer() => (int)Start.V6;
        public int Internal_GetState_HighLayer() => (int)Stop.V6;

        /// <summary>True when a hole between these two layers belongs to this pair.</summary>
        public bool Spans(TV6_Layer from, TV6_Layer to) =>
            (from == Start.V6 && to == Stop.V6) || (from == Stop.V6 && to == Start.V6);
    }
}
