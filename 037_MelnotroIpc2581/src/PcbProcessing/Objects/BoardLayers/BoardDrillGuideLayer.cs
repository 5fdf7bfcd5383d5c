/*
 * Routed layer for one drill layer pair. It resolves the pair's start and stop layers against the
 * board's existing layers and holds the vias and pads that use the pair.
 */
using PCB;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    public class BoardDrillGuideLayer : BoardRoutedLayer
    {
        public BoardDrillGuideLayer(int layerPairIndex, PCB.IPCB_DrillLayerPair layerPair, Board board)
            : base(string.Format("Drill Guide ({0})", layerPair.GetState_Description()), PCB.TV6_Layer.eV6_DrillGuide, null)
        {
            base.LayerType = BoardLayerType.DrillGuide;
            base.LayerSide = BoardLayerSide.Internal;
            LayerPair = layerPair;
            LayerPairIndex = layerPairIndex;
            // First throws InvalidOperationException if no board layer has the pair's V6 ID, so
            // board.Layers must already be filled when this runs. If several layers match, the
            // first one wins.
            this.StartLayer =
                board.Layers.First(
                    x => x.Tv6Type == layerPair.GetState_StartLayer().V6_LayerID());
            this.StopLayer =
                board.Layers.First(
                    x => x.Tv6Type == layerPair.GetState_StopLayer().V6_LayerID());

            // Both lists start empty and are filled by code outside this class through the
            // returned lists.
            Vias = new List<BoardVia>();
            Pads = new List<BoardPad.BoardPad>();
        }

        public int LayerPairIndex { get; private set; }

        public PCB.IPCB_DrillLayerPair LayerPair { get; private set; }
        public IBoardLayer StartLayer { get; private set; }
        public IBoardLayer StopLayer { get; private set; }
        public List<BoardVia> Vias { get; private set; }

        public List<BoardPad.BoardPad> Pads { get; private set; }

    }
}
