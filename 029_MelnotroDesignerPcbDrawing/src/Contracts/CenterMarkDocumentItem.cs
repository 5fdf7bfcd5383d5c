using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A centre mark on a circle or arc (a snapped target anchor) or on a free point, drawn in LineStyle and turned by Rotation.
    /// </summary>
    public class CenterMarkDocumentItem : DrawingDocumentItem
    {
        private SnapAnchor targetAnchor;
        private Point freePoint;
        private LineStyle lineStyle;
        private double rotation;

        public CenterMarkDocumentItem(DrawingDocument document) : base(document)
        {
        }

        public CenterMarkDocumentItem(int id) : base(id)
        {
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.CenterMark;

        public SnapAnchor TargetAnchor
        {
            get => targetAnchor;
            set
            {
                if (Equals(targetAnchor, value)) return;
                targetAnchor = value;
                OnPropertyChanged();
            }
        }

        public Point FreePoint
        {
            get => freePoint;
            set
            {
                if (Equals(freePoint, value)) return;
                freePoint = value;
                OnPropertyChanged();
            }
        }

        public LineStyle LineStyle
        {
            get => lineStyle;
            set
            {
                if (Equals(lineStyle, value)) return;
                lineStyle = value;
                OnPropertyChanged();
            }
        }

        public double Rotation
        {
            get => rotation;
            set
            {
                if (Equals(rotation, value)) return;
                rotation = value;
                OnPropertyChanged();
            }
        }

        public override bool IsSnappedItem()
        {
            return TargetAnchor?.AnchorType == SnapAnchorType.Snap;
        }

        /// <summary>
        /// The engineering default of the mark's lines: black, 0.25 mm; a new instance each time.
        /// </summary>
        public static LineStyle DefaultLineStyle => new LineStyle { Color = Colors.Black, Thickness = MeasurementUnitsConverter.MmsToPoints(0.25) };

        /// <summary>
        /// Copies the settings a new item takes from the primitive defaults (not its place or
        /// target) onto the target; styles are cloned.
        /// </summary>
        public void CopyTo(CenterMarkDocumentItem target)
        {
            target.LineStyle = LineStyle?.Clone();
            target.Rotation = Rotation;
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            return new CenterMarkDocumentItem(document)
            {
                Location = Location,
                TargetAnchor = TargetAnchor?.Clone(),
                FreePoint = FreePoint,
                LineStyle = LineStyle?.Clone(),
                Rotation = Rotation,
            };
        }
    }
}
