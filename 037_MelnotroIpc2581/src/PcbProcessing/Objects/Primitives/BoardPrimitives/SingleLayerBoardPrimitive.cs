/*
 * Base for primitives placed on exactly one board layer; it exposes that layer, its shape and the
 * shape's bounding box from the placement. Two static helpers are shared by the parsers. One
 * resolves which board layers a PCB primitive sits on, and the other lists the mask layers and
 * expansion values that apply to a primitive on a given layer. Callers resolve the layers first
 * and then ask for the mask expansions of each resolved layer.
 */
using Melnotro.Ipc2581;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using PCB;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives
{
    public abstract class SingleLayerBoardPrimitive<TPlacement> : BoardPrimitive<TPlacement>
        where TPlacement : ISinglelayerPlacement<IBoardLayer, IShape>
    {
        protected SingleLayerBoardPrimitive(Net parentNet, TPlacement placement) : base(parentNet, placement) { }

        public IBoardLayer Layer => Placement.Layer;
        public IShape Shape => Placement.Shape;

        public override Rectangle BoundingBox => Placement.Shape.BoundingBox;

        public static IEnumerable<IRoutedLayer> GetSignalLayersForPrimitive(IPCB_Primitive primitive, Board board)
        {
            TV6_Layer layerV6 = primitive.GetState_Layer();
            List<IRoutedLayer> returnList = new List<IRoutedLayer>();

            // A multi-layer primitive maps to every board layer whose LayerType is Signal, in
            // board order. Cast throws if any of those layers is not an IRoutedLayer.
            if (layerV6 == TV6_Layer.eV6_MultiLayer)
            { returnList.AddRange(board.Layers.Where(x => x.LayerType == BoardLayerType.Signal).Cast<IRoutedLayer>()); }
            else
            {

                // Otherwise only the first layer with the same Tv6Type is used. The as-cast gives
                // null when that layer is not an IRoutedLayer.
                IRoutedLayer ipcbLayer = board.Layers.FirstOrDefault(e => e.Tv6Type == layerV6) as IRoutedLayer;
                if (ipcbLayer != null || primitive.GetState_IsKeepout()) { returnList.Add(ipcbLayer); }
            }

            return returnList;
        }

        public static IEnumerable<KeyValuePair<IBoardLayer, InternalMeasure>> GetMaskExpansionsForPrimitive(IPCB_Primitive primitive, IBoardLayer layer, Board board)
        {
            List<KeyValuePair<IBoardLayer, InternalMeasure>> returnList = new List<KeyValuePair<IBoardLayer, InternalMeasure>>();

            BoardLayer solderMaskForLayer;
            BoardLayer pasteMaskForLayer;

            // Only the top and bottom copper layers have mask layers, and any other layer returns
            // an empty list. A mask layer the board lacks stays null through the cast and is
            // skipped below.
            switch (layer.Tv6Type)
            {
                case TV6_Layer.eV6_TopLayer:
                    solderMaskForLayer = (BoardLayer)board.Layers.FirstOrDefault(x => x.Tv6Type == TV6_Layer.eV6_TopSolder);
                    pasteMaskForLayer = (BoardLayer)board.Layers.FirstOrDefault(x => x.Tv6Type == TV6_Layer.eV6_TopPaste);
                    break;
                case TV6_Layer.eV6_BottomLayer:
                    solderMaskForLayer = (BoardLayer)board.Layers.FirstOrDefault(x => x.Tv6Type == TV6_Layer.eV6_BottomSolder);
                    pasteMaskForLayer = (BoardLayer)board.Layers.FirstOrDefault(x => x.Tv6Type == TV6_Layer.eV6_BottomPaste);
                    break;
                default:
                    return returnList;
            }

            // This cast throws if the primitive does not also implement IPCB_Primitive2.
            IPCB_Primitive2 p2primitive = (IPCB_Primitive2)primitive;

            // Solder mask comes before paste mask in the result. A mode of NoMask drops that
            // entry, and the raw expansion value is wrapped unchanged in InternalMeasure.
            if (solderMaskForLayer != null && p2primitive.GetState_SolderMaskExpansionMode() != TMaskExpansionMode.eMaskExpansionMode_NoMask)
            {
                returnList.Add(new KeyValuePair<IBoardLayer, InternalMeasure>(solderMaskForLayer, new InternalMeasure(p2primitive.GetState_SolderMaskExpansion())));
            }

            if (pasteMaskForLayer != null && p2primitive.GetState_PasteMaskExpansionMode() != TMaskExpansionMode.eMaskExpansionMode_NoMask)
            {
                returnList.Add(new KeyValuePair<IBoardLayer, InternalMeasure>(pasteMaskForLayer, new InternalMeasure(p2primitive.GetState_PasteMaskExpansion())));
            }

            return returnList;
        }
    }
}
