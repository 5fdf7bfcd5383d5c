/*
 * Converts a board layer into an IPC-2581 layer definition. ToLayerType maps the layer's kind and
 * side through fixed tables, sets the given name and always sets positive polarity. For drill
 * guide layers it adds a span only when the drill pair does not run from the top layer to the
 * bottom layer.
 */
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    public static class LayerExtensions
    {
        public static LayerType ToLayerType(string name, IBoardLayer boardLayer)
        {
            // Parse leaves Name unset, so the name is applied here after the mapping.
            LayerType layer = LayerExtensions.Parse(boardLayer);
            layer.Name = name;

            BoardDrillGuideLayer drillGuideLayer = boardLayer as BoardDrillGuideLayer;
            // Layers that are not drill guides never get a span. For drill guide layers, a null
            // result from ParseDrillGuide also leaves Span null.
            if (drillGuideLayer != null)
            {
                layer.Span = ParseDrillGuide(drillGuideLayer);
            }

            return layer;
        }

        private static LayerType Parse(IBoardLayer boardLayer)
        {
            LayerFunctionType layerFunction;
            // KeepOut and Documentation both map to Document and Coverlay maps to Route. Any layer
            // type not listed falls back to Other instead of throwing.
            switch (boardLayer.LayerType)
            {
                case BoardLayerType.KeepOut:
                    layerFunction = LayerFunctionType.Document;
                    break;
                case BoardLayerType.Documentation:
                    layerFunction = LayerFunctionType.Document;
                    break;
                case BoardLayerType.Legend:
                    layerFunction = LayerFunctionType.Legend;
                    break;
                case BoardLayerType.Dielectric:
                    layerFunction = LayerFunctionType.Dielcore;
                    break;
                case BoardLayerType.Signal:
                    layerFunction = LayerFunctionType.Signal;
                    break;
                case BoardLayerType.InternalPlane:
                    layerFunction = LayerFunctionType.Plane;
                    break;
                case BoardLayerType.PasteMask:
                    layerFunction = LayerFunctionType.Pastemask;
                    break;
                case BoardLayerType.SolderMask:
                    layerFunction = LayerFunctionType.Soldermask;
                    break;
                case BoardLayerType.DrillGuide:
                    layerFunction = LayerFunctionType.Drill;
                    break;
                case BoardLayerType.Coverlay:
                    layerFunction = LayerFunctionType.Route;
                    break;

                default:
                    layerFunction = LayerFunctionType.Other;
                    break;
            }

            SideType side;
            // Any side not listed maps to None rather than throwing.
            switch (boardLayer.LayerSide)
            {
                case BoardLayerSide.Top:
                    side = SideType.Top;
                    break;
                case BoardLayerSide.Bottom:
                    side = SideType.Bottom;
                    break;
                case BoardLayerSide.Both:
                    side = SideType.Both;
                    break;
                case BoardLayerSide.Internal:
                    side = SideType.Internal;
                    break;
                case BoardLayerSide.All:
                    side = SideType.All;
                    break;

                default:
                    side = SideType.None;
                    break;
            }

            return new LayerType
            {
                LayerFunction = layerFunction,
                Side = side,
                Polarity = PolarityType.Positive,
            };
        }

        /// <summary>
        /// Returns null for a pair whose start is the top layer and whose stop is the bottom layer.
        /// Any other pair, such as top layer to an inner signal layer, yields a span.
        /// </summary>
        private static SpanType ParseDrillGuide(BoardDrillGuideLayer boardLayer)
        {
            SpanType span = null;

            PCB.IPCB_DrillLayerPair drillLayerPair = boardLayer.LayerPair;

			// Both ends of the pair are converted to layer ids so they can be compared with the
			// fixed top and bottom layer values.
			PCB.TV6_Layer startLayer = PCB.IPCB_LayerObjectHelper.V6_LayerID(PCB.IPCB_DrillLayerPairHelper.GetState_StartLayer(drillLayerPair));
			PCB.TV6_Layer stopLayer = PCB.IPCB_LayerObjectHelper.V6_LayerID(PCB.IPCB_DrillLayerPairHelper.GetState_StopLayer(drillLayerPair));
            if (startLayer != PCB.TV6_Layer.eV6_TopLayer ||
                stopLayer != PCB.TV6_Layer.eV6_BottomLayer)
            {
                // The span's layer names come from the guide layer's StartLayer and StopLayer
                // properties, not from the layer pair read above.
                span = new SpanType
                {
                    FromLayer = boardLayer.StartLayer.Name,
                    ToLayer = boardLayer.StopLayer.Name,
                };
            }

            return span;
        }
    }
}
