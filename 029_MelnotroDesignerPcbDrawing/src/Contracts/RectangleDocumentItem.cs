/*
 * Describes a rectangle drawn with a line style and an optional fill style, on top of the rect and
 * rotation kept by its base class. Both styles raise change notifications when replaced, and the
 * line style getter first passes the style through ActualizeLineStyle.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class RectangleDocumentItem : RectangularDrawingDocumentItem
    {
        public RectangleDocumentItem(DrawingDocument document)
            : base(document)
        { }

        public RectangleDocumentItem(int id)
            : base(id)
        { }

        private LineStyle lineStyle;
        public LineStyle LineStyle
        {
            get
            {
                ActualizeLineStyle(lineStyle);

                return lineStyle;
            }
            set
            {
                if (lineStyle == value)
                {
                    return;
                }

                lineStyle = value;
                OnPropertyChanged(nameof(LineStyle));
            }
        }

        private FillStyle fillStyle;
        public FillStyle FillStyle
        {
            get => fillStyle;
            set
            {
                if (fillStyle == value)
                {
                    return;
                }

                fillStyle = value;
                OnPropertyChanged(nameof(FillStyle));
            }
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Rectangle;

        /// <summary>
        /// The line style is always cloned. A null fill style stays null in the copy, so a
        /// rectangle without fill clones without fill.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            return new RectangleDocumentItem(document)
            {
                LineStyle = LineStyle.Clone(),
                Rect = Rect,
                Rotation = Rotation,
                FillStyle = FillStyle == null ? null : FillStyle.Clone()
            };
        }
    }
}
