/*
 * Holds the display settings of a drill table placed on a drawing page: column order, visibility,
 * captions and sort directions, units and precision, colors, fonts, and hole filters. Every field
 * starts from State.Default, a snapshot built once by State's parameterless constructor, so that
 * constructor defines the defaults of each new view. GetState captures the settings into a
 * read-only State, and SetState pushes one back through the property setters, which raise
 * PropertyChanged when a value changes. Clone chains the two to copy a view into another document,
 * and IsPassFilter with GetFilteredHoles applies the filter settings to board holes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable
{
    public class DrillTableBoardView : ElementCollectionDocumentItem, IUnitsProperties,
        ICommandUnitsProperties
    {
        /// <summary>
        /// Display order of the columns. The ColumnQueue setter keeps it a list with one entry per
        /// enum value and no repeats.
        /// </summary>
        private readonly List<DrillTableColumn> columnQueue = new List<DrillTableColumn>(State.Default.ColumnQueue);

        /// <summary>
        /// Columns currently shown. As a set it cannot hold a column twice, and adding a column
        /// that is already present changes nothing.
        /// </summary>
        private readonly HashSet<DrillTableColumn> visibilityColumns =
            new HashSet<DrillTableColumn>(State.Default.VisibilityColumns);

        /// <summary>
        /// Caption per column, filled for every enum value up front, so GetColumnName and
        /// SetColumnName can index it without a missing-key check for any declared column.
        /// </summary>
        private readonly Dictionary<DrillTableColumn, string> columnNames =
            Enum.GetValues(typeof(DrillTableColumn)).OfType<DrillTableColumn>().
                ToDictionary(k => k, State.Default.GetColumnName);

        /// <summary>
        /// Select runs before Where, so index is the enum position. With the default Order (only
        /// HoleSize set) this yields one entry keyed by HoleSize.
        /// </summary>
        private readonly Dictionary<DrillTableColumn, bool> orderRule =
            State.Default.Order.
                Select((o, index) => new KeyValuePair<DrillTableColumn, bool?>((DrillTableColumn)index, o)).
                Where(p => p.Value.HasValue).
                ToDictionary(p => p.Key, p => p.Value.Value);

        /// <summary>
        /// Takes Clone() of the default styles rather than the instances held by State.Default
        /// itself.
        /// </summary>
        private FontStyle labelFontStyle = State.Default.LabelFontStyle.Clone();
        private LineStyle lineStyle = State.Default.LineStyle.Clone();

        private bool showUnitNames = State.Default.ShowUnitNames;
        private MeasurementSystem units = State.Default.Units;
        private bool useDocumentUnits = State.Default.UseDocumentUnits;
        private bool showDualUnits = State.Default.ShowDualUnits;
        private int valuePrecision = State.Default.ValuePrecision;

        private MeasurementSystem dualUnits = State.Default.DualUnits;
        private bool useDocumentDualUnits = State.Default.UseDocumentDualUnits;
        private int dualValuePrecision = State.Default.DualValuePrecision;

        private bool useDocumentFont = State.Default.UseDocumentFont;

        private DrillTableHelper.PadsVias padsVias = State.Default.PadsViasVisibility;
        private PlatedNonPlated platedNonPlatedVisibility = State.Default.PlatedNonPlatedVisibility;

        private Color evenLineColor = State.Default.EvenLineColor;
        private Color nonEvenLineColor = State.Default.NonEvenLineColor;

        private DrillLayerPair layerPair = State.Default.LayerPair;
        private Color textColor = State.Default.TextColor;

        public DrillTableBoardView(DrawingDocument document) : base(document)
        {
            // Sets HoleSize as ascending on top of the field initializer, replacing any HoleSize
            // entry the initializer already produced.
            orderRule[DrillTableColumn.HoleSize] = false;
        }

        /// <summary>
        /// Same HoleSize override as the document constructor, so both ways of creating a view
        /// start with the same sort rule.
        /// </summary>
        public DrillTableBoardView(int id) : base(id)
        {
            orderRule[DrillTableColumn.HoleSize] = false;
        }

        /// <summary>
        /// The snapshot is built by State's copying constructor, which turns the live column
        /// collections into arrays.
        /// </summary>
        public State GetState()
        {
            return new State(this);
        }

        /// <summary>
        /// Assigns every setting through its public setter, so listeners get one PropertyChanged
        /// for each value that actually differs.
        /// </summary>
        public void SetState(State state)
        {
            SetInternalData(state.BaseInternalData);
            Location = state.Location;
            // The font and line styles are cloned again, so the view and the State never end up
            // sharing one style object.
            LabelFontStyle = state.LabelFontStyle.Clone();
            LineStyle = state.LineStyle.Clone();
            EvenLineColor = state.EvenLineColor;
            NonEvenLineColor = state.NonEvenLineColor;
            UseDocumentFont = state.UseDocumentFont;
            PadsViasVisibility = state.PadsViasVisibility;
            PlatedNonPlatedVisibility = state.PlatedNonPlatedVisibility;
            LayerPair = state.LayerPair?.Clone();
            TextColor = state.TextColor;
            IsShowFooter = state.IsShowFooter;

            // The ColumnQueue setter throws ArgumentException on a bad queue, and by then the
            // properties above have already been applied to this view.
            ColumnQueue = state.ColumnQueue;
            VisibilityColumns = state.VisibilityColumns;
            ShowUnitNames = state.ShowUnitNames;
            Units = state.Units;
            UseDocumentUnits = state.UseDocumentUnits;
            ValuePrecision = state.ValuePrecision;
            ShowDualUnits = state.ShowDualUnits;
            DualUnits = state.DualUnits;
            UseDocumentDualUnits = state.UseDocumentDualUnits;
            DualValuePrecision = state.DualValuePrecision;
            // Both arrays are indexed by (int)column, so they need one entry per enum value in
            // enum order, as both State constructors build them, and the enum values must run from
            // 0 upward without gaps.
            var names = state.ColumnNames.ToArray();
            var order = state.Order.ToArray();
            foreach (var column in typeof(DrillTableColumn).GetEnumValues().OfType<DrillTableColumn>())
            {
                SetColumnName(column, names[(int)column]);
                // A null entry removes the column's sort rule, and true or false stores the
                // descending flag. Every column is visited, so rules the State does not carry are
                // dropped.
                SetOrder(column, order[(int)column]);
            }
        }

        public bool ShowUnitNames
        {
            get { return showUnitNames; }
            set
            {
                if (value == showUnitNames)
                    return;
                showUnitNames = value;
                OnPropertyChanged("ShowUnitNames");
            }
        }

        public MeasurementSystem Units
        {
            get { return units; }
            set
            {
                if (units == value)
                    return;
                units = value;
                OnPropertyChanged("Units");
            }
        }

        public bool UseDocumentUnits
        {
            get { return useDocumentUnits; }
            set
            {
                if (useDocumentUnits == value)
                    return;
                useDocumentUnits = value;
                OnPropertyChanged("UseDocumentUnits");
            }
        }

        public int ValuePrecision
        {
            get { return valuePrecision; }
            set
            {
                if (valuePrecision == value)
                    return;
                valuePrecision = value;
                OnPropertyChanged("valuePrecision");
            }
        }

        public bool ShowDualUnits
        {
            get
            {
                return showDualUnits;
            }
            set
            {
                if (showDualUnits == value)
                    return;
                showDualUnits = value;
                OnPropertyChanged("ShowDualUnits");
            }
        }

        public MeasurementSystem DualUnits
        {
            get
            {
                return dualUnits;
            }
            set
            {
                if (dualUnits == value)
                    return;
                dualUnits = value;
                OnPropertyChanged("DualUnits");
            }
        }

        public bool UseDocumentDualUnits
        {
            get
            {
                return useDocumentDualUnits;
            }
            set
            {
                if (useDocumentDualUnits == value)
                    return;
                useDocumentDualUnits = value;
                OnPropertyChanged("UseDocumentDualUnits");
            }
        }

        public int DualValuePrecision
        {
            get
            {
                return dualValuePrecision;
            }
            set
            {
                if (dualValuePrecision == value)
                    return;
                dualValuePrecision = value;
                OnPropertyChanged("DualValuePrecision");
            }
        }
        public override DrawingDocumentItemType ItemType { get { return DrawingDocumentItemType.DrillTable; } }

        /// <summary>
        /// Lazy iterator that yields a single rule, DrillSymbol with true, each time it is
        /// enumerated.
        /// </summary>
        public static IEnumerable<Tuple<DrillTableColumn, bool>> DefaultSortingRules
        {
            get
            {
                yield return Tuple.Create(DrillTableColumn.DrillSymbol, true);
            }
        }

        /// <summary>
        /// Every enum value in declaration order, recomputed on each read. The parameterless State
        /// constructor uses this as the starting column queue.
        /// </summary>
        public static IEnumerable<DrillTableColumn> DefaultColumnQueue
        {
            get
            { 
                return Enum.GetValues(typeof(DrillTableColumn)).OfType<DrillTableColumn>();
            }
        }

        /// <summary>
        /// The five columns shown by default. The parameterless State constructor copies them into
        /// State.Default.
        /// </summary>
        public static IEnumerable<DrillTableColumn> DefaultVisibilityColumns
        {
            get
            {
                yield return DrillTableColumn.DrillSymbol;
                yield return DrillTableColumn.CountHoles;
                yield return DrillTableColumn.HoleSize;
                yield return DrillTableColumn.Plated;
                yield return DrillTableColumn.HoleTolerance;
            }
        }

        /// <summary>
        /// Exposes the live list, so a caller holding the result sees later reorderings.
        /// </summary>
        public IEnumerable<DrillTableColumn> ColumnQueue
        {
            get { return columnQueue; }
            set
            {
                // The queue must be a permutation of the enum by count and distinctness. For
                // example, a list of the right length with one column repeated passes this check
                // and fails the next one.
                if (Enum.GetValues(typeof(DrillTableColumn)).Length != value.Count())
                    throw new ArgumentException();
                // The value is enumerated several times, so a lazy sequence is re-run for each
                // check.
                if (value.Distinct().Count() != value.Count())
                    throw new ArgumentException();
                // An identical order is left alone, and no notification is raised.
                if (columnQueue.SequenceEqual(value))
                    return;
                columnQueue.Clear();
                columnQueue.AddRange(value);
                OnPropertyChanged("ColumnQueue");
            }
        }

        public IEnumerable<DrillTableColumn> VisibilityColumns
        {
            get
            {
                return visibilityColumns;
            }
            set
            {
                // SequenceEqual compares the value in the set's enumeration order, so the same
                // columns given in another order count as a change: the set is rebuilt and
                // listeners are notified.
                if (visibilityColumns.SequenceEqual(value))
                    return;
                visibilityColumns.Clear();
                foreach (var column in value)
                    visibilityColumns.Add(column);
                OnPropertyChanged("VisibilityColumns");
            }
        }

        /// <summary>
        /// Adds or removes a single column and notifies listeners only when membership actually
        /// changes, so repeated calls with the same arguments stay silent.
        /// </summary>
        public void SetVisibility(DrillTableColumn column, bool visibility)
        {
            if (visibility)
            {
                if (!VisibilityColumns.Contains(column))
                {
                    visibilityColumns.Add(column);
                    OnPropertyChanged("VisibilityColumns");
                }
            }
            else
            {
                if (VisibilityColumns.Contains(column))
                {
                    visibilityColumns.Remove(column);
                    OnPropertyChanged("VisibilityColumns");
                }
            }
        }

        public bool IsVisibility(DrillTableColumn column)
        {
            return VisibilityColumns.Contains(column);
        }

        /// <summary>
        /// Built-in caption for each column. Any column without a case here falls back to its enum
        /// name.
        /// </summary>
        public static string GetDefaultColumnName(DrillTableColumn column)
        {
            switch (column)
            {
                case DrillTableColumn.DrillSymbol:
                    return "Symbol";
                case DrillTableColumn.CountHoles:
                    return "Count";
                case DrillTableColumn.HoleSize:
                    return "Hole Size";
                case DrillTableColumn.Plated:
                    return "Plated";
                case DrillTableColumn.HoleType:
                    return "Hole Type";
                case DrillTableColumn.DrillLayerPair:
                    return "Drill Layer Pair";
                case DrillTableColumn.ViaPad:
                    return "Via / Pad";
                case DrillTableColumn.PadShape:
                    return "Pad Shape";
                case DrillTableColumn.Template:
                    return "Template";
                case DrillTableColumn.Description:
                    return "Description";
                case DrillTableColumn.HoleTolerance:
                    return "Hole Tolerance";
                case DrillTableColumn.HoleLength:
                    return "Hole Length";
                default:
                    return column.ToString();
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a value outside the declared enum members, because the
        /// dictionary holds only those.
        /// </summary>
        public string GetColumnName(DrillTableColumn column)
        {
            return columnNames[column];
        }

        /// <summary>
        /// Rejects null. The comparison is ordinal and case-sensitive, so "count" replacing "Count"
        /// counts as a change and raises the event.
        /// </summary>
        public void SetColumnName(DrillTableColumn column, string name)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            if (!columnNames[column].Equals(name))
            {
                columnNames[column] = name;
                OnPropertyChanged("VisibilityColumns");
            }
        }

        /// <summary>
        /// Returns the live dictionary, so enumerating it while SetOrder runs can fail.
        /// </summary>
        public IEnumerable<KeyValuePair<DrillTableColumn, bool>> OrderRule
        {
            get
            {
                return orderRule;
            }
        }

        /// <summary>
        /// Returns null when the column has no sort rule. Otherwise it returns the stored
        /// descending flag, so false means ascending.
        /// </summary>
        public bool? IsOrder(DrillTableColumn column)
        {
            bool descending;
            if (orderRule.TryGetValue(column, out descending))
                return descending;
            return null;
        }

        /// <summary>
        /// Three cases. With an existing rule, a value overwrites it and null removes it, and both
        /// raise OrderRule even when nothing differs. With no rule, null does nothing and a value
        /// adds one. Example: HoleSize holding false, then SetOrder(HoleSize, true), flips it to
        /// true.
        /// </summary>
        public void SetOrder(DrillTableColumn column, bool? descending)
        {
            bool d;
            if (orderRule.TryGetValue(column, out d))
            {
                if (descending.HasValue)
                {
                    orderRule[column] = descending.Value;
                    OnPropertyChanged("OrderRule");
                }
                else
                {
                    orderRule.Remove(column);
                    OnPropertyChanged("OrderRule");
                }
            }
            else if (descending.HasValue)
            {
                orderRule.Add(column, descending.Value);
                OnPropertyChanged("OrderRule");
            }
        }

        /// <summary>
        /// The getter runs ActualizeLineStyle on the stored style each time before returning it.
        /// </summary>
        public LineStyle LineStyle
        {
            get
            {
                ActualizeLineStyle(lineStyle);
                return lineStyle;
            }
            set
            {
                // Compares through the LineStyle getter, so the stored style is actualized before
                // the equality test. With nothing stored, only a non-null value counts as a
                // change.
                if (lineStyle != null ? LineStyle.Equals(value) : value == null)
                    return;
                lineStyle = value;
                OnPropertyChanged("LineStyle");
            }
        }

        public Color EvenLineColor
        {
            get
            {
                return evenLineColor;
            }
            set
            {
                if (evenLineColor == value)
                    return;
                evenLineColor = value;
                OnPropertyChanged("EvenLineColor");
            }
        }

        public Color NonEvenLineColor
        {
            get
            {
                return nonEvenLineColor;
            }
            set
            {
                if (nonEvenLineColor == value)
                    return;
                nonEvenLineColor = value;
                OnPropertyChanged("NonEvenLineColor");
            }
        }

        public Color TextColor
        {
            get
            {
                return textColor;
            }
            set
            {
                if (textColor == value)
                    return;
                textColor = value;
                OnPropertyChanged("TextColor");
            }
        }

        public bool UseDocumentFont
        {
            get { return useDocumentFont; }
            set
            {
                if (value == useDocumentFont)
                    return;
                useDocumentFont = value;
                OnPropertyChanged("UseDocumentFont");
            }
        }

        public FontStyle LabelFontStyle
        {
            get
            {
                return labelFontStyle;
            }
            set
            {
                // Uses the static object.Equals, so a null value is compared without calling a
                // method on it.
                if (labelFontStyle != null ? Equals(labelFontStyle, value) : value == null)
                    return;
                labelFontStyle = value;
                OnPropertyChanged("LabelFontStyle");
            }
        }

        private Point location;
        public Point Location
        {
            get
            {
                return location;
            }
            set
            {
                if (location == value)
                    return;
                location = value;
                OnPropertyChanged("Location");
            }
        }

        /// <summary>
        /// Declared next to its property, but like the other fields it starts from State.Default.
        /// </summary>
        private bool isShowFooter = State.Default.IsShowFooter;
        public bool IsShowFooter
        {
            get { return isShowFooter; }
            set
            {
                if (isShowFooter == value)
                    return;
                isShowFooter = value;
                OnPropertyChanged("IsShowFooter");
            }
        }

        public DrillLayerPair LayerPair
        {
            get { return layerPair; }
            set
            {
                if (layerPair == value)
                    return;
                layerPair = value;
                OnPropertyChanged("LayerPair");
            }
        }

        public DrillTableHelper.PadsVias PadsViasVisibility
        {
            get { return padsVias;}
            set
            {
                if (value == padsVias)
                    return;
                padsVias = value;
                OnPropertyChanged("PadsViasVisibility");
            }
        }

        public PlatedNonPlated PlatedNonPlatedVisibility
        {
            get { return platedNonPlatedVisibility; }
            set
            {
                if (value == platedNonPlatedVisibility)
                    return;
                platedNonPlatedVisibility = value;
                OnPropertyChanged("PlatedNonPlatedVisibility");
            }
        }

        /// <summary>
        /// Lazy: the filters are read when the result is enumerated, so changing the settings
        /// before enumeration changes what passes.
        /// </summary>
        public IEnumerable<LayerStackBoardHole> GetFilteredHoles(IEnumerable<LayerStackBoardHole> holes)
        {
            return holes.Where(IsPassFilter);
        }

        /// <summary>
        /// Each check maps the hole to a bit, 1 or 2, and keeps the hole only if that bit is set in
        /// the corresponding flags value. A layer pair, when set, must match the hole's layers and
        /// its backdrill flag.
        /// </summary>
        public bool IsPassFilter(LayerStackBoardHole hole)
        {
            // Only HoleType.Round maps to bit 1, and every other hole type maps to bit 2, so the
            // PadsVias values are read as that same two-bit mask.
            if (((hole.HoleType == HoleType.Round ? 1 : 2) & (int) PadsViasVisibility) == 0)
                return false;
            // Example: a plated hole gives 1. With NonPlated (2), 1 & 2 is 0 and the hole is
            // rejected. With All (3), 1 & 3 is 1 and it passes.
            if (((hole.Plated ? 1 : 2) & (int)PlatedNonPlatedVisibility) == 0)
                return false;
            // A null LayerPair means no layer filtering. Otherwise LowLayerName is matched against
            // the hole's TopLayerName, HighLayerName against BottomLayerName, and the backdrill
            // flags must be equal.
            return LayerPair == null ||
                   (LayerPair.LowLayerName == hole.TopLayerName && LayerPair.HighLayerName == hole.BottomLayerName &&
                   LayerPair.IsBackdrill == hole.IsBackdrill);
        }

        /// <summary>
        /// Lets callers raise a change notification without altering any value.
        /// </summary>
        public void ForceNotifyChanged()
        {
            OnPropertyChanged("");
        }

        /// <summary>
        /// Builds the copy in the target document through a State snapshot, so it gets its own
        /// cloned font style, line style and layer pair.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var view = new DrillTableBoardView(document);
            view.SetState(GetState());
            return view;
        }

        /// <summary>
        /// Snapshot of every view setting, with private setters. It serves both as the defaults
        /// source, through Default, and as the capture used by GetState, SetState and Clone.
        /// </summary>
        public class State
        {
            /// <summary>
            /// Built once when State is first used. Every field initializer of the view reads it,
            /// so changing the parameterless constructor changes all new views.
            /// </summary>
            public static readonly State Default = new State();

            /// <summary>
            /// Column captions indexed by (int)column, one per enum value in enum order.
            /// </summary>
            private readonly string[] columnNames1;

            public State()
            {
                string defaultFontFamily = "Arial";

                // Starts from the base item's default data and only replaces the title.
                BaseInternalData = InternalData.GetDefaultData();
                BaseInternalData.Title.Title = "Drill Table";

                Location = new Point(0, 0);
                LabelFontStyle = new FontStyle
                {
                    FamilyName = defaultFontFamily,
                    Size = 12,
                    Decorations = FontDecorationFlags.None
                };
                LineStyle = new LineStyle { Color = Colors.Black, ThicknessPresetId = 1, DashPatternPresetId = 0 };
                ShowUnitNames = true;
                Units = MeasurementSystem.Millimeters;
                UseDocumentUnits = true;
                ValuePrecision = -1;
                ShowDualUnits = false;
                DualUnits = MeasurementSystem.Mils;
                UseDocumentDualUnits = true;
                DualValuePrecision = -1;
                EvenLineColor = Color.FromRgb(0xC0, 0xC0, 0xC0);
                NonEvenLineColor = Color.FromRgb(0xD3, 0xD3, 0xD3);
                UseDocumentFont = false;
                PadsViasVisibility = DrillTableHelper.PadsVias.All;
                PlatedNonPlatedVisibility = PlatedNonPlated.All;
                LayerPair = null;
                TextColor = Colors.Black;
                IsShowFooter = true;

                ColumnQueue = DefaultColumnQueue;
                VisibilityColumns = DefaultVisibilityColumns;
                // Captions come from GetDefaultColumnName in enum order, matching the index used
                // by GetColumnName.
                columnNames1 = typeof(DrillTableColumn).GetEnumValues().OfType<DrillTableColumn>()
                    .Select(GetDefaultColumnName).ToArray();
                // One null (unsorted) entry per column, then HoleSize is set to false. The view's
                // field initializer turns this into a single ascending HoleSize rule.
                var values = typeof(DrillTableColumn).GetEnumValues().OfType<DrillTableColumn>()
                    .Select(c => default(bool?)).ToArray();
                values[(int) DrillTableColumn.HoleSize] = false;
                Order = values;
            }

            /// <summary>
            /// Copies the current settings of a view. Collections become arrays, so later edits to
            /// the view do not show up in this snapshot.
            /// </summary>
            public State(DrillTableBoardView source)
            {
                BaseInternalData = source.GetInternalData();
                ShowUnitNames = source.ShowUnitNames;
                Units = source.Units;
                UseDocumentUnits = source.UseDocumentUnits;
                ValuePrecision = source.ValuePrecision;
                ShowDualUnits = source.ShowDualUnits;
                DualUnits = source.DualUnits;
                UseDocumentDualUnits = source.UseDocumentDualUnits;
                DualValuePrecision = source.DualValuePrecision;
                Location = source.Location;
                LabelFontStyle = source.LabelFontStyle.Clone();
                // Reading source.LineStyle runs ActualizeLineStyle before the clone is taken.
                LineStyle = source.LineStyle.Clone();
                EvenLineColor = source.EvenLineColor;
                NonEvenLineColor = source.NonEvenLineColor;
                UseDocumentFont = source.UseDocumentFont;
                PadsViasVisibility = source.PadsViasVisibility;
                PlatedNonPlatedVisibility = source.PlatedNonPlatedVisibility;
                // LayerPair is null by default, so it is cloned only when present.
                LayerPair = source.LayerPair?.Clone();
                TextColor = source.TextColor;
                IsShowFooter = source.IsShowFooter;

                ColumnQueue = source.ColumnQueue.ToArray();
                VisibilityColumns = source.VisibilityColumns.ToArray();
                columnNames1 = typeof(DrillTableColumn).GetEnumValues().OfType<DrillTableColumn>()
                    .Select(source.GetColumnName).ToArray();
                // IsOrder gives null for columns with no rule, so the array keeps one slot per
                // enum value, and SetState can index it by (int)column.
                Order = typeof(DrillTableColumn).GetEnumValues().OfType<DrillTableColumn>()
                    .Select(source.IsOrder).ToArray();
            }

            public string GetColumnName(DrillTableColumn column)
            {
                return columnNames1[(int) column];
            }

            public InternalData BaseInternalData { get; }
            public Point Location { get; private set; }
            public FontStyle LabelFontStyle { get; private set; }
            public LineStyle LineStyle { get; private set; }
            public Color EvenLineColor { get; private set; }
            public Color NonEvenLineColor { get; private set; }
            public bool UseDocumentFont { get; private set; }
            public DrillTableHelper.PadsVias PadsViasVisibility { get; private set; }
            public PlatedNonPlated PlatedNonPlatedVisibility { get; private set; }
            public DrillLayerPair LayerPair { get; private set; }
            public Color TextColor { get; private set; }
            public IEnumerable<DrillTableColumn> ColumnQueue { get; private set; }
            public IEnumerable<DrillTableColumn> VisibilityColumns { get; private set; }
            public IEnumerable<string> ColumnNames { get { return columnNames1; } }
            public IEnumerable<bool?> Order { get; private set; }
            public bool IsShowFooter { get; private set; }
            public bool ShowUnitNames { get; private set; }
            public MeasurementSystem Units { get; private set; }
            public bool UseDocumentUnits { get; private set; }
            public int ValuePrecision { get; private set; }
            public bool ShowDualUnits { get; private set; }
            public MeasurementSystem DualUnits { get; private set; }
            public bool UseDocumentDualUnits { get; private set; }
            public int DualValuePrecision { get; private set; }
        }

        /// <summary>
        /// Bit flags read by IsPassFilter: Plated is bit 1, NonPlated is bit 2, and All combines
        /// both, so every hole passes the plating check.
        /// </summary>
        [Flags]
        [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
        public enum PlatedNonPlated
        {
            [System.ComponentModel.Description("Plated")]Plated = 1,
            [System.ComponentModel.Description("Non-Plated")]NonPlated = 2,
            [System.ComponentModel.Description("All")]All = Plated|NonPlated
        }
    }
}
