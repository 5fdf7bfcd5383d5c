/*
 * Models a datum feature symbol item on a drawing sheet: a label in a frame, either led to a snap
 * anchor or placed at a free point, with its own line, arrow, font and text colour settings. Each
 * settable property compares the new value with the stored one through Equals and raises a change
 * notification only when they differ. Styles, font and anchor are reference objects, so CopyTo and
 * Clone hand over clones of them rather than the source's instances. CopyTo carries only the
 * reusable settings onto an item, while Clone also carries place, leader and target.
 */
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

        /// <summary>
        /// Both constructors only pass on to the base, so fields start at their defaults: null
        /// label, font, anchor and styles, no leader, zero free point and shift, and a Color with
        /// all four channels zero.
        /// </summary>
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
                // The static Equals accepts null on either side, so setting null over null raises
                // nothing, while null over a label raises one notification.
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
                // Point equality compares coordinates, so assigning the same position again raises
                // no notification.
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
                // The same instance always counts as equal here, so an anchor edited in place
                // raises nothing through this setter; NotifyTargetAnchorUpdated covers that case.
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

        /// <summary>
        /// Reports a change to the anchor object's contents, which the setter skips because the
        /// reference it would receive is the one already held.
        /// </summary>
        public void NotifyTargetAnchorUpdated()
        {
            OnPropertyChanged(nameof(TargetAnchor));
        }

        /// <summary>
        /// With no anchor the left side is null, and null compared with Snap is false, so an item
        /// at a free point counts as not snapped.
        /// </summary>
        public override bool IsSnappedItem()
        {
            return TargetAnchor?.AnchorType == SnapAnchorType.Snap;
        }

        /// <summary>
        /// The engineering default of the symbol lines: black, 0.25 mm; a new instance each time.
        /// </summary>
        /// <summary>
        /// The direction the symbol stands in before any rotation: up the sheet (page Y grows
        /// upwards).
        /// </summary>
        public static readonly Vector DefaultDirection = new Vector(0, 1);

        public static LineStyle DefaultSymbolLineStyle => new LineStyle { Color = Colors.Black, Thickness = MeasurementUnitsConverter.MmsToPoints(0.25) };

        /// <summary>
        /// The engineering default of the extension lines: black, 0.18 mm; a new instance each time.
        /// </summary>
        public static LineStyle DefaultExtensionLineStyle => new LineStyle { Color = Colors.Black, Thickness = MeasurementUnitsConverter.MmsToPoints(0.18) };

        /// <summary>
        /// Copies the settings a new item takes from the primitive defaults (not its place or
        /// target) onto the target; styles are cloned.
        /// </summary>
        public void CopyTo(DatumFeatureDocumentItem target)
        {
            // Leader flag, free point, target anchor and Location keep the target's own values;
            // each assignment below raises the target's change notification when the value
            // differs.
            target.Label = Label;
            target.FrameShift = FrameShift;
            target.SymbolLineStyle = SymbolLineStyle?.Clone();
            target.ExtensionLineStyle = ExtensionLineStyle?.Clone();
            target.UseDocumentFontForText = UseDocumentFontForText;
            target.Font = Font?.Clone();
            target.TextColor = TextColor;
            target.ArrowStyle = ArrowStyle?.Clone();
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            // Unlike CopyTo, this also copies Location, the leader flag, the free point and a
            // clone of the target anchor, so the copy stands where the source stands and points at
            // the same kind of target.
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
