using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// What an item editor is started with: the document UI, the editing mode, the item (or, for
    /// creation, its type) with its renderer, the element or render item hit, where the drag
    /// started and command parameters.
    /// </summary>
    public class DrawingItemEditingData
    {
        public IDrawingDocumentUI UI { get; set; }
        public DrawingItemEditingMode EditingMode { get; set; }
        public DrawingDocumentItemType ItemType { get; set; }
        public DrawingDocumentItem Item { get; set; }
        public IDrawingItemRenderer Renderer { get; set; }
        public IRenderItem RenderItem { get; set; }
        public IElementItem ElementItem { get; set; }
        public Point DraggingStartPointOnWindow { get; set; }
        public Point MouseDraggingStartPointOnWindow { get; set; }

        /// <summary>
        /// The control point being dragged, if the edit is a control point drag.
        /// </summary>
        public int? MouseDraggingControlPointIndex { get; set; }

        public string Parameters { get; set; }
    }
}
