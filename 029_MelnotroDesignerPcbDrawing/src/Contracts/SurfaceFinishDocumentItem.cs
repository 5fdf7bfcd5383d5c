/*
 * Holds a surface finish symbol as a drawing document item: its symbol and lay choices, the
 * requirement texts, the line, arrow and text styles, and where it attaches, either a free point
 * or a TargetAnchor on another item. Every property setter compares the old and new value with
 * object.Equals and raises a property change only when they differ. CopyTo passes the style
 * settings of one item to another. Clone builds a full copy for a given document, cloning each
 * style, the font and the anchor.
 */
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.SpecialSigns.SurfaceFinish;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A surface finish (texture) symbol: the symbol and lay direction, the requirements written on
    /// it, attached with or without a leader to a target snap anchor or a free point.
    /// </summary>
    public class SurfaceFinishDocumentItem : DrawingDocumentItem, ISpecialSingLocation
    {
        /// <summary>
        /// Backing fields of the properties below; each is assigned only in its property's setter,
        /// which raises the change notification.
        /// </summary>
        private SurfaceFinishSymbol symbol;
        private LayAndOrientationSymbol layAndOrientationSymbol;
        private bool withLeader;
        private Point freePoint;
        private SnapAnchor targetAnchor;
        private Vector frameShift;
        private LineStyle symbolLineStyle;
        private LineStyle extensionLineStyle;
        private double extensionLinesGap;
        private double extensionLinesOffset;
        private ArrowStyle arrowStyle;
        private bool useDocumentFontForText;
        private Color textColor;
        private FontStyle font;
        private string firstRequirement;
        private string secondRequirement;
        private string manufacturingMethod;
        private string machiningAllowance;
        private bool allowDifferentRequirements;

        public SurfaceFinishDocumentItem(DrawingDocument document) : base(document)
        {
        }

        public SurfaceFinishDocumentItem(int id) : base(id)
        {
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.SurfaceFinish;

        public SurfaceFinishSymbol Symbol
        {
            get => symbol;
            set
            {
                // object.Equals is true for the same reference, for two nulls, or for values the
                // type's own Equals calls equal, so assigning an equal value raises no change.
                if (Equals(symbol, value)) return;
                symbol = value;
                OnPropertyChanged();
            }
        }

        public LayAndOrientationSymbol LayAndOrientationSymbol
        {
            get => layAndOrientationSymbol;
            set
            {
                if (Equals(layAndOrientationSymbol, value)) return;
                layAndOrientationSymbol = value;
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
                // Point is compared by its X and Y, so setting the same coordinates raises
                // nothing.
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
                // SnapAnchor.Equals ignores Snap and AnchorPointZ, so a new anchor that differs
                // only in those is not stored and raises no change. Fields changed on the current
                // anchor in place also go unseen here; NotifyTargetAnchorUpdated raises the change
                // for those cases.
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

        public LineStyle SymbolLineStyle
        {
            get => symbolLineStyle;
            set
            {
                // LineStyle equality compares thickness, colour, preset ids and the dash lengths
                // one by one, so a different instance with the same values is not stored.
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

        public double ExtensionLinesGap
        {
            get => extensionLinesGap;
            set
            {
                if (Equals(extensionLinesGap, value)) return;
                extensionLinesGap = value;
                OnPropertyChanged();
            }
        }

        public double ExtensionLinesOffset
        {
            get => extensionLinesOffset;
            set
            {
                if (Equals(extensionLinesOffset, value)) return;
                extensionLinesOffset = value;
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

        public string FirstRequirement
        {
            get => firstRequirement;
            set
            {
                if (Equals(firstRequirement, value)) return;
                firstRequirement = value;
                OnPropertyChanged();
            }
        }

        public string SecondRequirement
        {
            get => secondRequirement;
            set
            {
                if (Equals(secondRequirement, value)) return;
                secondRequirement = value;
                OnPropertyChanged();
            }
        }

        public string ManufacturingMethod
        {
            get => manufacturingMethod;
            set
            {
                if (Equals(manufacturingMethod, value)) return;
                manufacturingMethod = value;
                OnPropertyChanged();
            }
        }

        public string MachiningAllowance
        {
            get => machiningAllowance;
            set
            {
                if (Equals(machiningAllowance, value)) return;
                machiningAllowance = value;
                OnPropertyChanged();
            }
        }

        public bool AllowDifferentRequirements
        {
            get => allowDifferentRequirements;
            set
            {
                if (Equals(allowDifferentRequirements, value)) return;
                allowDifferentRequirements = value;
                OnPropertyChanged();
            }
        }

        public void NotifyTargetAnchorUpdated()
        {
            // Raises the TargetAnchor change without replacing the anchor, for callers that
            // changed the current anchor's fields directly; the setter would see the same
            // reference and do nothing.
            OnPropertyChanged(nameof(TargetAnchor));
        }

        public override bool IsSnappedItem()
        {
            // True only when an anchor exists and its type is Snap; a null anchor yields null,
            // which is not Snap, so false, and any other anchor type is false too.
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

        /// <summary>
        /// The engineering default of the symbol lines: black, 0.25 mm converted to points. A new
        /// instance is made on each read, so a caller may change the one it gets without touching
        /// later defaults.
        /// </summary>
        public static LineStyle DefaultSymbolLineStyle => new LineStyle { Color = Colors.Black, Thickness = MeasurementUnitsConverter.MmsToPoints(0.25) };

        /// <summary>
        /// The engineering default of the extension lines: black, 0.18 mm; a new instance each time.
        /// </summary>
        public static LineStyle DefaultExtensionLineStyle => new LineStyle { Color = Colors.Black, Thickness = MeasurementUnitsConverter.MmsToPoints(0.18) };

        /// <summary>
        /// Copies the settings a new item takes from the primitive defaults (not its place or
        /// target) onto the target; styles are cloned.
        /// </summary>
        public void CopyTo(SurfaceFinishDocumentItem target)
        {
            // Besides place and target, WithLeader, the four requirement texts and
            // AllowDifferentRequirements are left as the target has them; each assignment raises a
            // change on the target only if the value differs.
            target.Symbol = Symbol;
            target.LayAndOrientationSymbol = LayAndOrientationSymbol;
            target.FrameShift = FrameShift;
            // Styles and font are cloned, null staying null, so later edits to either item's
            // styles stay on that item.
            target.SymbolLineStyle = SymbolLineStyle?.Clone();
            target.ExtensionLineStyle = ExtensionLineStyle?.Clone();
            target.ExtensionLinesGap = ExtensionLinesGap;
            target.ExtensionLinesOffset = ExtensionLinesOffset;
            target.ArrowStyle = ArrowStyle?.Clone();
            target.UseDocumentFontForText = UseDocumentFontForText;
            target.Font = Font?.Clone();
            target.TextColor = TextColor;
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            // Every stored property is copied; TargetAnchor, the line and arrow styles and the
            // font are cloned, while Symbol, LayAndOrientationSymbol and the texts are assigned as
            // they are. The initializer runs each setter on the new item, so each value that
            // differs from that item's field defaults raises a change there.
            return new SurfaceFinishDocumentItem(document)
            {
                Location = Location,
                Symbol = Symbol,
                LayAndOrientationSymbol = LayAndOrientationSymbol,
                WithLeader = WithLeader,
                FreePoint = FreePoint,
                TargetAnchor = TargetAnchor?.Clone(),
                FrameShift = FrameShift,
                SymbolLineStyle = SymbolLineStyle?.Clone(),
                ExtensionLineStyle = ExtensionLineStyle?.Clone(),
                ExtensionLinesGap = ExtensionLinesGap,
                ExtensionLinesOffset = ExtensionLinesOffset,
                ArrowStyle = ArrowStyle?.Clone(),
                UseDocumentFontForText = UseDocumentFontForText,
                TextColor = TextColor,
                Font = Font?.Clone(),
                FirstRequirement = FirstRequirement,
                SecondRequirement = SecondRequirement,
                ManufacturingMethod = ManufacturingMethod,
                MachiningAllowance = MachiningAllowance,
                AllowDifferentRequirements = AllowDifferentRequirements,
            };
        }
    }
}
