/*
 * Base for every board wrapper; it stores the context and the source object and resolves the
 * owning board, bounding rectangle and layer at construction.
 */
using System.Drawing;
using PCB;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives
{
    public abstract class PcbPrimitive
    {
        protected PcbPrimitive(PcbContext pcbContext, PCB.IPCB_Primitive innerObject)
        {
            Context = pcbContext;
            InnerObject = innerObject;
            // A board is its own Board; anything else asks the context for its board wrapper,
            // whose Layers must already be set because the layer lookup below indexes into it.
            Board = this is PcbBoard board
                ? (PcbBoard)this
                : pcbContext.GetBoard(InnerObject.GetState_Board());
            BoundingRect = InnerObject.BoundingRectangle().ToRectangle();
            // A board has no single layer, so Layer is null for boards.
            Layer = (this is PcbBoard) 
                ? null
                : Board.Layers[InnerObject.GetState_V7Layer()];
        }

        public PcbContext Context { get; }

        public PcbBoard Board { get; }

        public PCB.IPCB_Primitive InnerObject { get; }

        public Rectangle BoundingRect { get; }

        public PcbLayer Layer { get; }
    }
}
