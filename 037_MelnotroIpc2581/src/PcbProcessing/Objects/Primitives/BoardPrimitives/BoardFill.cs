/*
 * Turns a rectangular fill from the PCB API into BoardFill objects: one for each signal layer the
 * fill resolves to, plus one for each solder or paste mask layer that gets an expansion on that
 * layer. Each fill's rectangle is stored centred on the origin, with its centre kept in Location
 * and the source rotation in Rotation. MakeNewFill builds every instance, so a main fill and its
 * mask copies share location and rotation.
 */
using Melnotro.Ipc2581;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using PCB;
using System.Collections.Generic;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives
{
    public class BoardFill : SingleLayerBoardPrimitive<SinglelayerPlacement<BoardLayer, Rectangle>>
    {
        public BoardFill(Net parentNet, SinglelayerPlacement<BoardLayer, Rectangle> placement)
            : base(parentNet, placement) { }

        public BoardPoint Location { get; set; }
        public double Rotation { get; set; }

        private static BoardFill MakeNewFill(IPCB_Fill pcbFill, Rectangle rectangle, BoardLayer layer, BoardPoint location)
        {
            return new BoardFill(Net.Parse(pcbFill), new SinglelayerPlacement<BoardLayer, Rectangle>(layer, rectangle))
            {
                Rotation = pcbFill.GetState_Rotation(),
                Location = location,
            };
        }

        /// <summary>
        /// For each layer the list holds the main fill followed by its mask fills. With addToLayer
        /// set, the mask fills are added to their layers before the main fill is added to its own.
        /// </summary>
        public static List<BoardFill> Parse(IPCB_Fill pcbFill, Board board, bool addToLayer = false)
        {
            List<BoardFill> returnList = new List<BoardFill>();

            foreach (IRoutedLayer layer in GetSignalLayersForPrimitive(pcbFill, board))
            {
                int width = pcbFill.GetState_X2Location() - pcbFill.GetState_X1Location();
                int height = pcbFill.GetState_Y2Location() - pcbFill.GetState_Y1Location();

                // For X1=100, X2=300, Y1=50, Y2=150 this gives corners (-100,-50) and (100,50) and
                // a location of (200,100).
                int halfWidth = width / 2;
                int halfHeight = height / 2;
                int midX = pcbFill.GetState_X1Location() + width / 2;
                int midY = pcbFill.GetState_Y1Location() + height / 2;

                Rectangle rectangle = new Rectangle(new BoardPoint(new InternalMeasure(-halfWidth), new InternalMeasure(-halfHeight)),
                    new BoardPoint(new InternalMeasure(halfWidth), new InternalMeasure(halfHeight)),
                    new InternalMeasure(0));
                BoardPoint location = new BoardPoint(new InternalMeasure(midX), new InternalMeasure(midY));

                BoardFill newFill = MakeNewFill(pcbFill, rectangle, (BoardLayer)layer, location);
                returnList.Add(newFill);

                IEnumerable<KeyValuePair<IBoardLayer, InternalMeasure>> expansions = BoardFill.GetMaskExpansionsForPrimitive(pcbFill, layer, board);
                foreach (var pair in expansions)
                {
                    // Mask copies reuse the centred rectangle and the same location, and differ
                    // only by rectangle.Expand with that mask's expansion value.
                    BoardFill newMaskFill = MakeNewFill(pcbFill, rectangle.Expand(pair.Value), (BoardLayer)pair.Key, location);
                    returnList.Add(newMaskFill);
                    if (addToLayer) pair.Key.Primitives.Add(newMaskFill);

                }

                if (addToLayer) layer.Primitives.Add(newFill);
            }

            return returnList;
        }
    }
}
