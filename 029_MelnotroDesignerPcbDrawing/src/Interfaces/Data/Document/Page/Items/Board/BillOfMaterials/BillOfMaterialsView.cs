/*
 * Holds the display settings of one bill-of-materials table placed on a drawing page: row colours,
 * visible columns, board side, data source, variant and unit options. Table formatting such as
 * font, alignment, line style and paging is passed through to a StandardBaseProperties instance,
 * and that instance's change events are raised again as this item's own. State takes an immutable
 * snapshot of every setting; SetState applies one, and Clone combines the two to copy an item.
 * Changing DataSourceKind or ViewMode copies both values to the other bill-of-materials views in
 * the same document. While attached to a document, the item listens to the document's
 * BillOfMaterialsLogic so that column alias changes refresh ShowedColumns.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;

using EDP;

using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials
{
    public partial class BillOfMaterialsView :
        BoardDataDocumentItem,
        IStandardBaseProperties,
        ITableStyle,
        System.ComponentModel.INotifyPropertyChanged,
        IItemPage,
        IColoredTableStyle,
        IUnitsProperties,
        ICommandUnitsProperties,
        ILocation
    {
        /// <summary>
        /// Default for DataSource, used both by the field initializer and by State.Default; the
        /// DataSource setter compares it like any other int.
        /// </summary>
        public static readonly int AllDataSource = -1;

        private StandardBaseProperties baseProperties;
        private Color evenRowColor;
        private Color nonEvenRowColor;

        private List<BomColumnInfo> showedColumns = new List<BomColumnInfo>();
        private BomViewSide viewSide;
        private int dataSource = AllDataSource;
        private BomDataSource dataSourceKind;
        /// <summary>
        /// Starts as ByDocument with the default variant name, so the field is never null, which
        /// matches the null guard in the CurrentVariation setter.
        /// </summary>
        private VariationKind currentVariation = new VariationKind(VariantSelectionType.ByDocument, Variant.Default.Name);
        /// <summary>
        /// These initializers read the shared State.Default instance; its static initialization
        /// runs on first access, before any of these fields are assigned.
        /// </summary>
        private BomViewMode viewMode = State.Default.ViewMode;
        private IncludeNotFittedState showNotFitted = State.Default.ShowNotFitted;

        private bool showDualUnits = State.Default.ShowDualUnits;
        private MeasurementSystem dualUnits = State.Default.DualUnits;
        private bool useDocumentDualUnits = State.Default.UseDocumentDualUnits;
        private int dualValuePrecision = State.Default.DualValuePrecision;

        public BillOfMaterialsView(DrawingDocument document, IPcbBoardReference boardReference = null) :
            base(document, boardReference)
        {
            InitializeBom();
        }

        public BillOfMaterialsView(int id) : base(id)
        {
            InitializeBom();
        }

        /// <summary>
        /// Both constructors call this to copy the defaults onto a new item through the property
        /// setters, so change notification and event wiring happen as for any later assignment.
        /// </summary>
        private void InitializeBom()
        {
            State state = State.Default;

            // Going through the private property setter subscribes
            // BasePropertiesBasePropertyChanged to the new instance.
            StandardBaseProperties = new StandardBaseProperties(state);

            EvenRowColor = State.Default.EvenRowColor;
            NonEvenRowColor = State.Default.NonEvenRowColor;
            ShowedColumns = State.Default.ShowedColumns;
            ViewSide = State.Default.ViewSide;
            CurrentVariation = State.Default.CurrentVariation;
        }

        #region State
        /// <summary>
        /// Applies internal data, location and size first, then the standard table properties, then
        /// this item's own settings; each setter raises PropertyChanged only when its value
        /// actually changes.
        /// </summary>
        public void SetState(State state)
        {
            SetInternalData(state.BaseInternalData);
            Location = state.Location;

            UpdateSize(state.Size);

            StandardBaseProperties.SetState(state);
            EvenRowColor = state.EvenRowColor;
            NonEvenRowColor = state.NonEvenRowColor;
            ShowedColumns = state.ShowedColumns;
            ViewSide = state.ViewSide;
            DataSource = state.DataSource;
            // The DataSourceKind setter, and ViewMode two lines below, also push their values to
            // every other bill-of-materials view in the document, so restoring a state can change
            // sibling views.
            DataSourceKind = state.DataSourceKind;
            CurrentVariation = state.CurrentVariation;
            ViewMode = state.ViewMode;
            ShowNotFitted = state.ShowNotFitted;

            ShowUnitNames = state.ShowUnitNames;
            Units = state.Units;
            UseDocumentUnits = state.UseDocumentUnits;
            ValuePrecision = state.ValuePrecision;

            ShowDualUnits = state.ShowDualUnits;
            DualUnits = state.DualUnits;
            UseDocumentDualUnits = state.UseDocumentDualUnits;
            DualValuePrecision = state.DualValuePrecision;
        }

        /// <summary>
        /// Returns a new snapshot on every call; Clone pairs it with SetState to copy an item.
        /// </summary>
        public State GetState()
        {
            return new State(this);
        }

        /// <summary>
        /// A read-only snapshot of an item. Properties are set only inside its constructors, and
        /// the standard table settings are read through from the nested
        /// StandardBaseProperties.State.
        /// </summary>
        public class State : IState
        {
            private readonly StandardBaseProperties.State standard;

            /// <summary>
            /// Returns a new instance on each call, unlike Default, which is one shared instance.
            /// </summary>
            public static State GetDefaultState()
            {
                return new State();
            }

            /// <summary>
            /// The shared defaults read by the field initializers and by InitializeBom.
            /// </summary>
            public static readonly State Default = new State();

            private State()
            {
                BaseInternalData = InternalData.GetDefaultData();
                BaseInternalData.Title.Title = "Bill Of Materials";

                standard = new StandardBaseProperties.State();

                Location = new Point(0, 0);

                EvenRowColor = Color.FromRgb(192, 192, 192);
                NonEvenRowColor = Color.FromRgb(211, 211, 211);
                // Widths are given in millimetres and converted to points: 15, 45, 45 and 15 mm,
                // so the default table is 120 mm wide across Index, Designator, Comment and
                // Quantity.
                ShowedColumns = new[]
                {
                    new BomColumnInfo(new BomColumn(BomColumnType.Index), MeasurementUnitsConverter.MmsToPoints(15)),
                    new BomColumnInfo(new BomColumn(BomColumnType.Designator), MeasurementUnitsConverter.MmsToPoints(45)),
                    new BomColumnInfo(new BomColumn(BomColumnType.Comment), MeasurementUnitsConverter.MmsToPoints(45)),
                    new BomColumnInfo(new BomColumn(BomColumnType.Quantity), MeasurementUnitsConverter.MmsToPoints(15)),
                };
                ViewSide = BomViewSide.Top;
                DataSource = AllDataSource;
                DataSourceKind = BomDataSource.Project;
                CurrentVariation = new VariationKind(VariantSelectionType.ByDocument, Variant.Default.Name);
                ShowNotFitted = IncludeNotFittedState.Fitted;
                ViewMode = BomViewMode.Base;
                ShowUnitNames = true;
                Units = MeasurementSystem.Millimeters;
                UseDocumentUnits = true;
                ValuePrecision = -1;
                ShowDualUnits = false;
                DualUnits = MeasurementSystem.Mils;
                UseDocumentDualUnits = true;
                DualValuePrecision = -1;
            }

            /// <summary>
            /// Captures the current values of an existing item. Column entries are cloned one by
            /// one, so later edits to the item's column objects don't alter the snapshot.
            /// </summary>
            public State(BillOfMaterialsView item)
            {
                BaseInternalData = item.GetInternalData();
                standard = new StandardBaseProperties.State(item);

                Location = item.Location;
                Size = item.Size;
                EvenRowColor = item.EvenRowColor;
                NonEvenRowColor = item.NonEvenRowColor;
                ShowedColumns = item.ShowedColumns.Select(c => c.Clone()).ToArray();
                ViewSide = item.ViewSide;
                DataSource = item.DataSource;
                DataSourceKind = item.DataSourceKind;
                CurrentVariation = item.CurrentVariation;
                ViewMode = item.ViewMode;
                ShowNotFitted = item.ShowNotFitted;

                ShowUnitNames = item.ShowUnitNames;
                Units = item.Units;
                UseDocumentUnits = item.UseDocumentUnits;
                ValuePrecision = item.ValuePrecision;

                ShowDualUnits = item.ShowDualUnits;
                DualUnits = item.DualUnits;
                UseDocumentDualUnits = item.UseDocumentDualUnits;
                DualValuePrecision = item.DualValuePrecision;
            }

            public InternalData BaseInternalData { get; }

            /// <summary>
            /// These read through to the nested standard snapshot, so the table formatting values
            /// stay in the one object that StandardBaseProperties.SetState consumes.
            /// </summary>
            public bool UseDocumentFont => standard.UseDocumentFont;
            public FontStyle TextFontStyle => standard.TextFontStyle;
            public Color TextColor => standard.TextColor;
            public LineStyle LineStyle => standard.LineStyle;
            public bool IsTableHeaderBottom => standard.IsTableHeaderBottom;
            public int PageGroupId => standard.PageGroupId;
            public int MaxPageHeight => standard.MaxPageHeight;
            public bool LimitPageHeight => standard.LimitPageHeight;
            public int CurrentPage => standard.CurrentPage;
            public int PageCount => standard.PageCount;
            public bool ShowEmptyLines => standard.ShowEmptyLines;
            public VerticalAlignment VerticalAlignment => standard.VerticalAlignment;
            public HorizontalAlignment HorizontalAlignment => standard.HorizontalAlignment;

            public Point Location { get; private set; }
            public Size Size { get; private set; }
            public Color EvenRowColor { get; private set; }
            public Color NonEvenRowColor { get; private set; }
            public IEnumerable<BomColumnInfo> ShowedColumns { get; private set; }
            public BomViewSide ViewSide { get; private set; }
            public int DataSource { get; private set; }
            public BomDataSource DataSourceKind { get; private set; }
            public VariationKind CurrentVariation { get; private set; }
            /// <summary>
            /// ViewMode and ShowNotFitted have no setter at all and can only be assigned in the
            /// constructors.
            /// </summary>
            public BomViewMode ViewMode { get; }
            public IncludeNotFittedState ShowNotFitted { get; }

            public bool ShowUnitNames { get; private set; }
            public MeasurementSystem Units { get; private set; }
            public bool UseDocumentUnits { get; private set; }
            public int ValuePrecision { get; private set; }

            public bool ShowDualUnits { get; private set; }
            public MeasurementSystem DualUnits { get; private set; }
            public bool UseDocumentDualUnits { get; private set; }
            public int DualValuePrecision { get; private set; }
        }
        #endregion

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.BillOfMaterials;

        /// <summary>
        /// Assigning the same instance again returns early and so avoids a double subscription.
        /// Otherwise the handler is detached from the old instance before being attached to the new
        /// one, so only the current instance's events reach this item.
        /// </summary>
        private StandardBaseProperties StandardBaseProperties
        {
            get => baseProperties;
            set
            {
                if (baseProperties == value)
                {
                    return;
                }

                if (baseProperties != null)
                {
                    baseProperties.PropertyChanged -= BasePropertiesBasePropertyChanged;
                }
                baseProperties = value;
                if (baseProperties != null)
                {
                    baseProperties.PropertyChanged += BasePropertiesBasePropertyChanged;
                }
            }
        }

        /// <summary>
        /// Re-raises the change under the same property name, so listeners bound to pass-through
        /// properties such as TextColor see the update on this item.
        /// </summary>
        private void BasePropertiesBasePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get => StandardBaseProperties.HorizontalAlignment;
            set => StandardBaseProperties.HorizontalAlignment = value;
        }

        public VerticalAlignment VerticalAlignment
        {
            get => StandardBaseProperties.VerticalAlignment;
            set => StandardBaseProperties.VerticalAlignment = value;
        }

        public bool UseDocumentFont
        {
            get => StandardBaseProperties.UseDocumentFont;
            set => StandardBaseProperties.UseDocumentFont = value;
        }

        public FontStyle TextFontStyle
        {
            get => StandardBaseProperties.TextFontStyle;
            set => StandardBaseProperties.TextFontStyle = value;
        }

        public Color TextColor
        {
            get => StandardBaseProperties.TextColor;
            set => StandardBaseProperties.TextColor = value;
        }

        public bool IsTableHeaderBottom
        {
            get => StandardBaseProperties.IsTableHeaderBottom;
            set => StandardBaseProperties.IsTableHeaderBottom = value;
        }

        /// <summary>
        /// Each read first calls ActualizeLineStyle with the stored style and then returns the
        /// stored style; writes go straight to StandardBaseProperties.
        /// </summary>
        public LineStyle LineStyle
        {
            get
            {
                ActualizeLineStyle(StandardBaseProperties.LineStyle);
                return StandardBaseProperties.LineStyle;
            }
            set => StandardBaseProperties.LineStyle = value;
        }

        public int PageGroupId
        {
            get => StandardBaseProperties.PageGroupId;
            set => StandardBaseProperties.PageGroupId = value;
        }

        public bool LimitPageHeight
        {
            get => StandardBaseProperties.LimitPageHeight;
            set => StandardBaseProperties.LimitPageHeight = value;
        }

        public int MaxPageHeight
        {
            get => StandardBaseProperties.MaxPageHeight;
            set => StandardBaseProperties.MaxPageHeight = value;
        }

        /// <summary>
        /// Setting casts to int, which truncates toward zero: 12.9 becomes 12 and -0.7 becomes 0.
        /// </summary>
        public double MaxPageHeightDouble
        {
            get => MaxPageHeight;
            set => MaxPageHeight = (int)value;
        }

        public int CurrentPage
        {
            get => StandardBaseProperties.CurrentPage;
            set => StandardBaseProperties.CurrentPage = value;
        }

        public int PageCount
        {
            get => StandardBaseProperties.PageCount;
            set => StandardBaseProperties.PageCount = value;
        }

        public bool ShowEmptyLines
        {
            get => StandardBaseProperties.ShowEmptyLines;
            set => StandardBaseProperties.ShowEmptyLines = value;
        }

        /// <summary>
        /// Color equality compares all four channels, so reassigning an identical colour raises no
        /// event.
        /// </summary>
        public Color EvenRowColor
        {
            get => evenRowColor;
            set
            {
                if (evenRowColor == value)
                {
                    return;
                }
                evenRowColor = value;
                OnPropertyChanged(nameof(EvenRowColor));
            }
        }

        public Color NonEvenRowColor
        {
            get => nonEvenRowColor;
            set
            {
                if (nonEvenRowColor == value)
                {
                    return;
                }
                nonEvenRowColor = value;
                OnPropertyChanged(nameof(NonEvenRowColor));
            }
        }

        /// <summary>
        /// The getter returns a new list on every read, so callers can't change the internal list
        /// by editing what they receive.
        /// </summary>
        public IEnumerable<BomColumnInfo> ShowedColumns
        {
            get => showedColumns.ToList();
            set
            {
                // An unchanged sequence raises no event; a null value clears the list.
                if (Helper.SequenceEqual(ShowedColumns, value))
                {
                    return;
                }
                // The list is cleared and refilled in place rather than replaced, so the field
                // always holds the same list object.
                showedColumns.Clear();
                if (value != null)
                {
                    showedColumns.AddRange(value);
                }
                OnPropertyChanged(nameof(ShowedColumns));
            }
        }

        public BomViewSide ViewSide
        {
            get => viewSide;
            set
            {
                if (viewSide == value)
                {
                    return;
                }
                viewSide = value;
                OnPropertyChanged(nameof(ViewSide));
            }
        }

        public int DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource == value)
                {
                    return;
                }
                dataSource = value;
                OnPropertyChanged(nameof(DataSource));
            }
        }

        /// <summary>
        /// Besides notifying, a change here brings every other bill-of-materials view in the
        /// document to this value and this view's ViewMode.
        /// </summary>
        public BomDataSource DataSourceKind
        {
            get => dataSourceKind;
            set
            {
                if (dataSourceKind == value)
                {
                    return;
                }
                dataSourceKind = value;
                OnPropertyChanged(nameof(DataSourceKind));
                ForceSettingsToOtherViews();
            }
        }

        /// <summary>
        /// Keeps DataSourceKind and ViewMode the same across all bill-of-materials views in the
        /// document. The assignments below run the other views' setters, which call back into this
        /// method. The nesting ends once every view already holds the values, because both setters
        /// return early when nothing changes.
        /// </summary>
        private void ForceSettingsToOtherViews()
        {
            if (Document == null)
            {
                return;
            }

            // Builds the list before the loop, so the setters that run inside the loop don't
            // iterate the document's item collection while it is being enumerated.
            List<BillOfMaterialsView> billOfMaterialsViews = Document
                ?.Items
                .OfType<BillOfMaterialsView>()
                .ToList();

            // Skips this view by reference; assigning its own values to itself would change
            // nothing anyway.
            foreach (BillOfMaterialsView view in billOfMaterialsViews.Where(v => !ReferenceEquals(this, v)))
            {
                view.DataSourceKind = DataSourceKind;
                view.ViewMode = ViewMode;
            }

            // Notifies the active logic once, after all sibling views are updated, passing null as
            // its argument.
            this.GetActiveLogic()?.NotifyOptionsChanged(null);
        }

        /// <summary>
        /// Null is rejected with an exception. Equality uses VariationKind's value comparison, so
        /// assigning a new instance with the same selection type and variant name raises no event.
        /// </summary>
        public VariationKind CurrentVariation
        {
            get => currentVariation;
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(nameof(value), $"{nameof(CurrentVariation)} can't be set to null");
                }

                if (currentVariation == value)
                {
                    return;
                }
                currentVariation = value;
                OnPropertyChanged(nameof(CurrentVariation));
            }
        }

        public IncludeNotFittedState ShowNotFitted
        {
            get => showNotFitted;
            set
            {
                if (value == showNotFitted)
                {
                    return;
                }
                showNotFitted = value;
                OnPropertyChanged(nameof(ShowNotFitted));
            }
        }

        public BomViewMode ViewMode
        {
            get => viewMode;
            set
            {
                if (value == viewMode)
                {
                    return;
                }
                viewMode = value;
                OnPropertyChanged(nameof(ViewMode));
                ForceSettingsToOtherViews();
            }
        }

        /// <summary>
        /// Builds the options used to produce the table's data. Document must be set, because it is
        /// read directly here.
        /// </summary>
        public BomOptions GetOptions()
        {
            BomDataSource dataSourceKind;
            // Harness documents always use the Project source, whatever DataSourceKind holds.
            if (Document.DocumentKind.IsHarnessDocument())
            {
                dataSourceKind = BomDataSource.Project;
            }
            else
            {
                dataSourceKind = DataSourceKind;
            }

            // Resolves the stored variation against the document, so a ByDocument selection
            // becomes the document's concrete variant name.
            VariantReference variantReference = CurrentVariation.GetActualVariant(Document);
            return new BomOptions(dataSourceKind, variantReference.ActualName(), ViewMode, ShowNotFitted);
        }

        /// <summary>
        /// Creates a new item bound to the target document and copies every setting through a state
        /// snapshot.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var item = new BillOfMaterialsView(document);
            item.SetState(GetState());
            return item;
        }

        /// <summary>
        /// Reads the options from the first bill-of-materials view in the document;
        /// ForceSettingsToOtherViews keeps DataSourceKind and ViewMode the same in every view. With
        /// no view, it returns defaultValue, or failing that a Project source with an empty variant
        /// name.
        /// </summary>
        public static BomOptions GetCommonSharedOptions(DrawingDocument document, BomOptions defaultValue = null)
        {
            BillOfMaterialsView view = document.Items.OfType<BillOfMaterialsView>().FirstOrDefault();
            return view != null ? view.GetOptions() : defaultValue ?? new BomOptions(BomDataSource.Project, "");
        }

        /// <summary>
        /// Detaches from the old document's logic before the base class switches documents;
        /// OnDocumentChanged attaches to the new one, so the handler is subscribed to at most one
        /// document at a time.
        /// </summary>
        protected override void OnDocumentChanging()
        {
            if (Document != null)
            {
                Document.BoardData.BillOfMaterialsLogic.OptionsChanged -= BillOfMaterialsLogic_OptionsChanged;
            }
            base.OnDocumentChanging();
        }

        protected override void OnDocumentChanged()
        {
            base.OnDocumentChanged();
            if (Document != null)
            {
                Document.BoardData.BillOfMaterialsLogic.OptionsChanged += BillOfMaterialsLogic_OptionsChanged;
            }
        }

        /// <summary>
        /// Reacts only when the event arguments report a ColumnAlias property change, and raises
        /// ShowedColumns so listeners read the columns again; other option changes are ignored
        /// here.
        /// </summary>
        private void BillOfMaterialsLogic_OptionsChanged(object sender, EventArgs e)
        {
            if (e is System.ComponentModel.PropertyChangedEventArgs { PropertyName: "ColumnAlias" })
            {
                OnPropertyChanged(nameof(ShowedColumns));
            }
        }

        /// <summary>
        /// A mutable pair of selection type and variant name with value equality, which the
        /// CurrentVariation setter uses to detect real changes.
        /// </summary>
        public class VariationKind
        {
            public VariantSelectionType SelectionType { get; set; }

            public string Variant { get; set; }

            /// <summary>
            /// == delegates to Helper.Equals, and != is its negation, so both operators always give
            /// opposite results.
            /// </summary>
            public static bool operator ==(VariationKind l, VariationKind r) => Helper.Equals(l, r);

            public static bool operator !=(VariationKind l, VariationKind r) => !(l == r);

            public VariationKind(VariantSelectionType selectionType, string variant = "")
            {
                SelectionType = selectionType;
                Variant = variant;
            }

            public override bool Equals(object obj)
            {
                bool result = false;
                // Both parts must match, and the names are compared case-sensitively: ByVariant
                // with "A" does not equal ByVariant with "a". Any object of another type gives
                // false.
                if (obj is VariationKind kind && SelectionType == kind.SelectionType)
                {
                    result = Variant == kind.Variant;
                }
                return result;
            }

            /// <summary>
            /// XORs the hashes of the same two fields that Equals compares, so equal kinds get
            /// equal hash codes.
            /// </summary>
            public override int GetHashCode() => SelectionType.GetHashCode() ^ Variant.GetHashCode();
        }

        /// <summary>
        /// The attribute names NoVariants, while the initializers and default state in this class
        /// start with ByDocument.
        /// </summary>
        [System.ComponentModel.DefaultValue(VariantSelectionType.NoVariants)]
        public enum VariantSelectionType
        {
            NoVariants,
            ByVariant,
            WithVariants,
            OnlyVariants,
            ByDocument
        }
    }
}
