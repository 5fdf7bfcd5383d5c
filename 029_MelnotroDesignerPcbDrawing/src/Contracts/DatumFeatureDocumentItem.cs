using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A GD&amp;T datum feature symbol: its label in a frame, attached by a leader (or not) to a target snap anchor or a free point.
    /// </summary>
    public class DatumFeatureDocumentItem : DrawingDocumentItem, ISpecialSingLocation
    {
        private string label;
        private bool withLeader;
        private Point freePoint;
        private SnapAnchor targetAnchor;
        private Vector frameShift;
        private bool useDocumentFontForText;
        private Color textColor;
        private FontStyle font;
        private LineStyle symbolLineStyle;
        private LineStyle extensionLineStyle;
        private ArrowStyle arrowStyle;

        public DatumFeatureDocumentItem(DrawingDocument document) : base(document)
        {
        }

        public DatumFeatureDocumentItem(int id) : base(id)
        {
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.DatumFeature;

        public string Label
        {
            get => label;
            set
            {
                if (Equals(label, value)) return;
                label = value;
                OnPropertyChanged();
            }
        }

        public bool WithLeader
        {
            get => withLeader;
            set
            {
                if (Equals(withLeader, value)) return;
                withLeader = value;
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

        public Vector FrameShift
        {
            get => frameShift;
            set
            {
                if (Equals(frameShift, value)) return;
                frameShift = value;
                OnPropertyChanged();
            }
        }

        public bool UseDocumentFontForText
        {
            get => useDocumentFontForText;
            set
            {
                if (Equals(useDocumentFontForText, value)) return;
                useDocumentFontForText = value;
                OnPropertyChanged();
            }
        }

        public Color TextColor
        {
            get => textColor;
            set
            {
                if (Equals(textColor, value)) return;
                textColor = value;
                OnPropertyChanged();
            }
        }

        public FontStyle Font
        {
            get => font;
            set
            {
                if (Equals(font, value)) return;
                font = value;
                OnPropertyChanged();
            }
        }

        public LineStyle SymbolLineStyle
        {
            get => symbolLineStyle;
            set
            {
                if (Equals(symbolLineStyle, value)) return;
                symbolLineStyle = value;
                OnPropertyChanged();
            }
        }

        public LineStyle ExtensionLineStyle
        {
            get => extensionLineStyle;
            set
            {
                if (Equals(extensionLineStyle, value)) return;
                extensionLineStyle = value;
                OnPropertyChanged();
            }
        }

        public ArrowStyle ArrowStyle
        {
            get => arrowStyle;
            set
            {
                if (Equals(arrowStyle, value)) return;
                arrowStyle = value;
                OnPropertyChanged();
            }
        }

        public void NotifyTargetAnchorUpdated()
        {
            OnPropertyChanged(nameof(TargetAnchor));
        }

        public override bool IsSnappedItem()
        {
            return TargetAnchor?.AnchorType == SnapAnchorType.Snap;
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            return new DatumFeatureDocumentItem(document)
            {
                Location = Location,
                Label = Label,
                WithLeader = WithLeader,
                FreePoint = FreePoint,
                TargetAnchor = TargetAnchor?.Clone(),
                FrameShift = FrameShift,
                UseDocumentFontForText = UseDocumentFontForText,
                TextColor = TextColor,
                Font = Font?.Clone(),
                SymbolLineStyle = SymbolLineStyle?.Clone(),
                ExtensionLineStyle = ExtensionLineStyle?.Clone(),
                ArrowStyle = ArrowStyle?.Clone(),
            };
        }
    }
}
