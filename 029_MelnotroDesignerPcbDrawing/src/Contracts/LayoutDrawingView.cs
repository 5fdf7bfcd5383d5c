using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Harness layout drawing placed on a sheet (the board data's LayoutDrawing), with an optional border;
    /// <see cref="AutoSize"/> fits the view to the drawing's inner bounds.
    /// </summary>
    public class LayoutDrawingView : BoardViewBase
    {
        private bool showBorder = true;
        private bool autoSize;

        public LayoutDrawingView(DrawingDocument document, IPcbBoardReference boardReference = null) : base(document, boardReference)
        {
        }

        public LayoutDrawingView(int id) : base(id)
        {
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.LayoutDrawingView;

        public bool ShowBorder
        {
            get => showBorder;
            set => Set(ref showBorder, value);
        }

        public bool AutoSize
        {
            get => autoSize;
            set => Set(ref autoSize, value);
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var clone = new LayoutDrawingView(document);
            clone.CopyFrom(this);
            clone.ShowBorder = ShowBorder;
            clone.AutoSize = AutoSize;
            return clone;
        }
    }
}
