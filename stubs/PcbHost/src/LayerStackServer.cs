// Plain stand-in for the PCB design host (PcbHost): the layer-stack manager server ("LayerStackManager", started on
// demand). A document loaded from an open board holds the board's stack: one board layer stack whose layers are
// entities of the host's layer-stack library types (as 016 declares them), from the board file's layers in stack
// order: overlay and paste layers, solder masks, signal and plane layers (copper thickness), dielectrics (core or
// prepreg by their DielectricType; height and material).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DXP;
using PCB;

namespace PcbHost
{
    public sealed class LayerStackServer : HostObject
    {
        private readonly PcbServer pcb;

        public LayerStackServer(PcbServer pcb) { this.pcb = pcb; }

        protected override Type[] Interfaces => new[] { typeof(IServerModule), typeof(ILayerStackManager) };

        public string GetModuleName() => "LayerStackManager";
        public object Internal_CreateDocument() => new LayerStackDocument(pcb);
    }

    public sealed class LayerStackDocument : HostObject
    {
        private static readonly Dictionary<string, Guid> types = new Dictionary<string, Guid>
        {
            { "overlay", new Guid("c7ef040e-8d00-490b-b00c-a7e7823ff174") }, { "paste", new Guid("e6a36257-b90f-45e5-9f8d-a213ecdb687c") },
            { "mask", new Guid("7b384237-13d8-4318-8bcb-accd8d9a51e7") }, { "signal", new Guid("f4eccd87-2cfb-4f37-be50-4f3a272b4d01") },
            { "plane", new Guid("f59fab94-c5ed-467d-94cd-f60a323c5d5b") }, { "dielectric", new Guid("56eb1ca5-014a-4387-a43e-1485f44f081e") },
            { "eCore", new Guid("136c62ef-1fa6-4897-ae71-7e797b632b92") }, { "ePrePreg", new Guid("1a79611a-039d-4d40-a204-53c26c50f8b5") },
        };

        private readonly PcbServer pcb;
        private LayerStackItems stacks;

        public LayerStackDocument(PcbServer pcb) { this.pcb = pcb; }

        protected override Type[] Interfaces => new[] { typeof(ILayerStackDocument) };

        public void LoadFromPcb(string boardPath)
        {
            Board board = HostObject.From<Board>(pcb.Internal_GetPCBBoardByPath(boardPath))
                          ?? throw new FileNotFoundException("PcbHost: no open board " + boardPath);
            var layers = new LayerStackItems();
            foreach (BoardLayer layer in board.Layers)
            {
                string kind = layer.Kind == "layer" ? Overlay(layer.V6) : layer.Kind == "dielectric" && types.ContainsKey(layer.Get<TDielectricType>("DielectricType").ToString())
                    ? layer.Get<TDielectricType>("DielectricType").ToString() : layer.Kind;
                if (kind == null) continue;
                var entity = new LayerStackLayer(types[kind], layer.Get<string>("LayerName"), board.AllPrimitives().Any(p => p.Layer == layer.V6));
                if (layer.InStack)
                    entity.Properties.Set("Thickness", XLibValue.Length(board.Thickness(layer)));
                if (layer.State.ContainsKey("DielectricMaterial"))
                    entity.Properties.Set("Material", XLibValue.Text(layer.Get<string>("DielectricMaterial")));
                layers.Items.Add(entity);
            }
            stacks = new LayerStackItems();
            stacks.Items.Add(new BoardStack(layers));
        }

        private static string Overlay(TV6_Layer layer) =>
            layer == TV6_Layer.eV6_TopOverlay || layer == TV6_Layer.eV6_BottomOverlay ? "overlay"
            : layer == TV6_Layer.eV6_TopPaste || layer == TV6_Layer.eV6_BottomPaste ? "paste" : null;

        public object Internal_GetState_Stackup() => new Stackup(stacks ?? throw new InvalidOperationException("PcbHost: no board loaded"));
    }

    /// <summary>A layer of the stack: an entity of its layer type.</summary>
    public sealed class LayerStackLayer : XLibEntity, ILsmSdkLayer
    {
        private readonly bool hasPrimitives;

        public LayerStackLayer(Guid typeId, string name, bool hasPrimitives) : base(typeId, name) { this.hasPrimitives = hasPrimitives; }

        public string GetState_Name() => DisplayName;
        public bool GetState_IsEnabled() => true;
        public bool GetState_HasPrimitives() => hasPrimitives;
    }

    public sealed class Stackup : HostObject
    {
        private readonly LayerStackItems stacks;

        public Stackup(LayerStackItems stacks) { this.stacks = stacks; }

        protected override Type[] Interfaces => new[] { typeof(ILsmSdkStackup) };

        public object Internal_GetState_Stacks() => stacks;
    }

    public sealed class BoardStack : HostObject
    {
        private readonly LayerStackItems layers;

        public BoardStack(LayerStackItems layers) { this.layers = layers; }

        protected override Type[] Interfaces => new[] { typeof(ILsmSdkLayerStack) };

        public int Internal_GetState_Type() => (int)TLayerStackType.eBoardLayerStack;
        public object Internal_GetState_Layers() => layers;
    }

    /// <summary>The stack's collections (stacks, layers): by index.</summary>
    public sealed class LayerStackItems : HostObject
    {
        public List<object> Items { get; } = new List<object>();

        protected override Type[] Interfaces => new[] { typeof(ILsmSdkLayerStackCollection), typeof(ILsmSdkLayerCollection) };

        public int GetCount() => Items.Count;
        public object Internal_GetItem(int index) => Items[index];
    }
}
