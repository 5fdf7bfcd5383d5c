/*
 * Pairs one layer with its primitives; a null Primitives array marks the layer as not retrieved.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardLayerPrimitivesGeometry
    {
        public BoardLayer Layer { get; set; }
        public BoardPrimitiveGeometry[] Primitives { get; set; }
    }
}
