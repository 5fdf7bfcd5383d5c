/*
 * Holds one frame item's state: plain values and style objects behind setters that skip equal
 * values and otherwise notify through the base item's OnPropertyChanged, plus an observable list
 * of rows. Each row keeps a Parent back-reference and reports its own edits to this item, which
 * re-raises them under a "SelectedRow." name. CopyTo carries appearance settings from one item to
 * another, while Clone builds a full copy whose rows are re-parented to the copy.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A GD&amp;T feature control frame: its rows, the characteristic symbol, optional leader to a
    /// target (snap anchor or free point) with elbow, the frame's shift from the target, and text,
    /// line and arrow styles.
    /// </summary>
    public class FeatureControlFrameDocumentItem : DrawingDocumentItem, ISpecialSingLocation
    {
        /// <summary>
        /// Backing fields. The setters compare with static object.Equals, so Point, Vector, Color,
        /// double and bool compare by value. Reference-typed members compare through their own
        /// Equals, which is identity unless their type overrides it.
        /// </summary>
        private ControlFrameSymbol symbol;
        private ControlFrameAdditionalSymbol additionalSymbol;
        private bool compositeFeature;
        private LeaderDisplayMode leaderDisplayMode;
        private double elbowLength;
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
        /// Neither CopyTo nor Clone copies this field or selected, so a copy starts with no
        /// selected row and unselected.
        /// </summary>
        private FeatureControlFrameRow selectedRow;
        private bool selected;

        public FeatureControlFrameDocumentItem(DrawingDocument document) : base(document)
        {
        }

        public FeatureControlFrameDocumentItem(int id) : base(id)
        {
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.FeatureControlFrame;

        /// <summary>
        /// Starts as an empty collection, so a new item has zero rows rather than null until rows
        /// are added.
        /// </summary>
        private ObservableCollection<FeatureControlFrameRow> rows = new ObservableCollection<FeatureControlFrameRow>();

        /// <summary>
        /// The frame's rows; the properties panel lists them and replaces the whole collection as one undoable change.
        /// </summary>
        public ObservableCollection<FeatureControlFrameRow> Rows
        {
            get => rows;
            set
            {
                // Reference comparison: a new collection holding the same rows still notifies.
                // Adding rows to or removing them from the current collection never passes through
                // this setter.
                if (rows == value) return;
                rows = value;
                OnPropertyChanged();
            }
        }

        public ControlFrameSymbol Symbol
        {
            get => symbol;
            set
            {
                if (Equals(symbol, value)) return;
                symbol = value;
                OnPropertyChanged();
            }
        }

        public ControlFrameAdditionalSymbol AdditionalSymbol
        {
            get => additionalSymbol;
            set
            {
                if (Equals(additionalSymbol, value)) return;
                additionalSymbol = value;
                OnPropertyChanged();
            }
        }

        public bool CompositeFeature
        {
            get => compositeFeature;
            set
            {
                if (Equals(compositeFeature, value)) return;
                compositeFeature = value;
                OnPropertyChanged();
            }
        }

        public LeaderDisplayMode LeaderDisplayMode
        {
            get => leaderDisplayMode;
            set
            {
                if (Equals(leaderDisplayMode, value)) return;
                leaderDisplayMode = value;
                OnPropertyChanged();
            }
        }

        public double ElbowLength
        {
            get => elbowLength;
            set
            {
                if (Equals(elbowLength, value)) return;
                elbowLength = value;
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

        /// <summary>
        /// Whether the item is being edited, so its selected line is highlighted (not stored).
        /// </summary>
        public bool Selected
        {
            get => selected;
            set
            {
                if (selected == value) return;
                selected = value;
                OnPropertyChanged();
            }
        }

        public FeatureControlFrameRow SelectedRow
        {
            get => selectedRow;
            set
            {
                if (Equals(selectedRow, value)) return;
                selectedRow = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raises the TargetAnchor notification without replacing the anchor. It is needed when the
        /// current anchor object changes in place, because assigning that same instance to
        /// TargetAnchor counts as equal and the setter returns early.
        /// </summary>
        public void NotifyTargetAnchorUpdated()
        {
            OnPropertyChanged(nameof(TargetAnchor));
        }

        /// <summary>
        /// Builds the notified name from the row's property: a Tolerance change is raised as
        /// "SelectedRow.Tolerance". The name is the same whichever row of this frame changed.
        /// </summary>
        internal void OnRowPropertyChanged(FeatureControlFrameRow row, string propertyName)
        {
            OnPropertyChanged(nameof(SelectedRow) + "." + propertyName);
        }

        /// <summary>
        /// The engineering default of the symbol lines: black, 0.25 mm; a new instance each time.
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
        public void CopyTo(FeatureControlFrameDocumentItem target)
        {
            // Each assignment goes through the target's setters, so the target notifies only for
            // values that differ. LeaderDisplayMode, FreePoint, TargetAnchor, Location and Rows
            // are left as they are on the target.
            target.FrameShift = FrameShift;
            target.ElbowLength = ElbowLength;
            target.Symbol = Symbol;
            target.AdditionalSymbol = AdditionalSymbol;
            target.CompositeFeature = CompositeFeature;
            // Style objects are assigned from their Clone results rather than as the same
            // references; a null style stays null.
            target.SymbolLineStyle = SymbolLineStyle?.Clone();
            target.ExtensionLineStyle = ExtensionLineStyle?.Clone();
            target.UseDocumentFontForText = UseDocumentFontForText;
            target.Font = Font?.Clone();
            target.TextColor = TextColor;
            target.ArrowStyle = ArrowStyle?.Clone();
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            // The object initializer runs the setters one by one on the new item, so notifications
            // fire only where a value differs from the field's default.
            var clone = new FeatureControlFrameDocumentItem(document)
            {
                Location = Location,
                Symbol = Symbol,
                AdditionalSymbol = AdditionalSymbol,
                CompositeFeature = CompositeFeature,
                LeaderDisplayMode = LeaderDisplayMode,
                ElbowLength = ElbowLength,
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
            // Rows are added after construction because each row clone needs the new item as its
            // Parent, so its later edits notify the clone and not the original. Order is kept, so
            // each row's Index matches its source's.
            foreach (var row in Rows) clone.Rows.Add(row.Clone(clone));
            return clone;
        }
    }
}
