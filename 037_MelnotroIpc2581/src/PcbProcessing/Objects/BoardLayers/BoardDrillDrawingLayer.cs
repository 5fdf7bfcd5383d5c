/*
 * Documentation layer for one drill layer pair, named from the pair's description.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    public class BoardDrillDrawingLayer : BoardDocumentationLayer
    {
        /// <summary>
        /// Passing null as the V7 type makes the V7Layer getter build one from eV6_DrillDrawing.
        /// </summary>
        public BoardDrillDrawingLayer(int layerPairIndex, PCB.IPCB_DrillLayerPair layerPair)
            : base(string.Format("Drill Drawing ({0})", layerPair.GetState_Description()), PCB.TV6_Layer.eV6_DrillDrawing, null)
        {
            LayerPair = layerPair;
            LayerPairIndex = layerPairIndex;
        }

        public int LayerPairIndex { get; private set; }

        public PCB.IPCB_DrillLayerPair LayerPair { get; private set; }
    }
}
