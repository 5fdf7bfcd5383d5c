/*
 * Defines a board page item that draws a legend for a layer stack, holding its fonts, colours,
 * line styles, units and layer height settings. Each setter stores its value and raises
 * PropertyChanged only when the value differs. MinLayerHeight and MaxLayerHeight clamp against
 * each other. The nested State class is a snapshot with non-public setters: GetState builds one
 * from the item, SetState pushes one back through the setters, and Clone uses the pair to copy an
 * item into a document. State.Default seeds every field initializer, and GetDefaultState builds a
 * default whose sizes are converted by a given units service.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Melnotro.Designer.PcbDrawing.Interfaces.Analysis;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using IUnitsProperties = Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.IUnitsProperties;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;

using Melnotro.Designer.PcbDrawing.Contracts;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend
{
    public class LayerStackLegendView : BoardDataDocumentItem, IUnitsProperties, ICommandUnitsProperties, ILocation
    {
        /// <summary>
        /// Minimum legend width in millimetres. State converts it to points for the default
        /// ViewWidth.
        /// </summary>
        public static readonly double MinimalWidth = 35.0;

        /// <summary>
        /// Field defaults are read from the shared State.Default. The line styles and per-layer
        /// font styles are passed through Clone() rather than used directly.
        /// </summary>
        private LineStyle lineStyle = State.Default.LineStyle.Clone();

        private bool useDocumentFont = State.Default.UseDocumentFont;
        private FontStyle textFontStyle = State.Default.TextFontStyle;
        private Color textColor = State.Default.TextColor;

        private bool showDualUnits = State.Default.ShowDualUnits;
        private MeasurementSystem dualUnits = State.Default.DualUnits;
        private bool useDocumentDualUnits = State.Default.UseDocumentDualUnits;
        private int dualValuePrecision = State.Default.DualValuePrecision;

        private double viewWidth = State.Default.ViewWidth;
        private bool showTrueWidth = State.Default.ShowTrueWidth;

        private Scale viewScale = State.Default.ViewScale;

        private double minLayerHeight = State.Default.MinLayerHeight;
        private double maxLayerHeight = State.Default.MaxLayerHeight;
        private double viewLayerHeight = State.Default.ViewLayerHeight;
        private double prepregViewLayerHeight = State.Default.PrepregViewLayerHeight;
        private double coreViewLayerHeight = State.Default.CoreViewLayerHeight;
        private double betweenLayersSpace = State.Default.EmptyViewLayerHeight;
        private double relationWidth = State.Default.RelationWidth;

        private LineStyle viewLineStyle = State.Default.ViewLineStyle.Clone();
        private LineStyle hatchedLineStyle = State.Default.HatchedLineStyle.Clone();

        private double hatchSpace = State.Default.HatchSpace;

        private bool isShowHeader = State.Default.ShowHeader;
        private bool isShowFooter = State.Default.ShowFooter;

        private Color dielectricLayerTextColor = State.Default.DielectricLayerTextColor;
        private FontStyle dielectricLayerTextFontStyle = State.Default.DielectricLayerTextFontStyle.Clone();

        private Color signalLayerTextColor = State.Default.ElectricLayerTextColor;
        private FontStyle signalLayerTextFontStyle = State.Default.ElectricLayerTextFontStyle.Clone();

        private Color usualLayerTextColor = State.Default.UsualLayerTextColor;
        private FontStyle usualLayerTextFontStyle = State.Default.UsualLayerTextFontStyle.Clone();

        /// <summary>
        /// Backs SourceStackId. SetState never assigns it, which is why Clone copies it on its own.
        /// </summary>
        private string sourceStack = State.Default.SourceStackId;

        private bool isShowDrillPairs = State.Default.IsShowDrillPairs;

        private bool isAlignTableRows = State.Default.IsAlignTableRows;

        private bool drawBreakLine = State.Default.DrawBreakLine;

        private HorizontalAlignment horizontalAlignment = State.Default.HorizontalAlignment;
        private VerticalAlignment verticalAlignment = State.Default.VerticalAlignment;

        /// <summary>
        /// Both constructors rely on the field initializers alone and set up nothing beyond the
        /// base class.
        /// </summary>
        public LayerStackLegendView(DrawingDocument document, IPcbBoardReference boardReference = null)
            : base(document, boardReference)
        { }

        public LayerStackLegendView(int id)
            : base(id)
        { }

        /// <summary>
        /// Applies a snapshot through the public setters, so each changed value raises its own
        /// PropertyChanged and the layer height clamps are enforced. The SourceStackId held in the
        /// state is not applied here.
        /// </summary>
        public void SetState(State state)
        {
            // Base item data is restored first, before any legend-specific value.
            SetInternalData(state.BaseInternalData);

            Location = state.Location;
            UseDocumentFont = state.UseDocumentFont;
            TextFontStyle = state.TextFontStyle.Clone();
            TextColor = state.TextColor;
            IsShowHeader = state.ShowHeader;
            IsShowFooter = state.ShowFooter;
            ShowUnitNames = state.ShowUnitNames;
            Units = state.Units;
            UseDocumentUnits = state.UseDocumentUnits;
            ValuePrecision = state.ValuePrecision;
            ShowDualUnits = state.ShowDualUnits;
            DualUnits = state.DualUnits;
            UseDocumentDualUnits = state.UseDocumentDualUnits;
            DualValuePrecision = state.DualValuePrecision;
            ViewWidth = state.ViewWidth;
            ShowTrueWidth = state.ShowTrueWidth;
            ViewScale = state.ViewScale;
            // Min is set before Max, so each setter clamps against the other bound as it stands at
            // that moment. If the saved min is above the current max, it is clamped down first, so
            // it is set again once Max is raised.
            MinLayerHeight = state.MinLayerHeight;
            MaxLayerHeight = state.MaxLayerHeight;
            // Example: current max 10, saved min 20, saved max 40. The first call clamps min to
            // 10, Max then becomes 40, and this second call lands min on 20.
            MinLayerHeight = state.MinLayerHeight;
            ViewLayerHeight = state.ViewLayerHeight;
            PrepregViewLayerHeight = state.PrepregViewLayerHeight;
            CoreViewLayerHeight = state.CoreViewLayerHeight;
            BetweenLayersSpace = state.EmptyViewLayerHeight;
            RelationWidth = state.RelationWidth;
            LineStyle = state.LineStyle.Clone();
            ViewLineStyle = state.ViewLineStyle.Clone();
            HatchedLineStyle = state.HatchedLineStyle.Clone();
            HatchSpace = state.HatchSpace;
            UsualLayerTextFontStyle = state.UsualLayerTextFontStyle.Clone();
            UsualLayerTextColor = state.UsualLayerTextColor;
            SignalLayerTextFontStyle = state.ElectricLayerTextFontStyle.Clone();
            SignalLayerTextColor = state.ElectricLayerTextColor;
            DielectricLayerTextFontStyle = state.DielectricLayerTextFontStyle.Clone();
            DielectricLayerTextColor = state.DielectricLayerTextColor;
            IsShowDrillPairs = state.IsShowDrillPairs;
            IsAlignTableRows = state.IsAlignTableRows;
            DrawBreakLine = state.DrawBreakLine;
            // Alignment is written straight to the fields, bypassing the properties and their Set
            // helper, so no change notification is raised for it here.
            horizontalAlignment = state.HorizontalAlignment;
            verticalAlignment = state.VerticalAlignment;

            // Size is applied last, after every style and height value is in place.
            UpdateSize(state.Size);
        }

        /// <summary>
        /// Snapshots the current values; see the State constructor that takes an item.
        /// </summary>
        public State GetState()
        {
            return new State(this);
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.LayerStackLegend;

        /// <summary>
        /// Name used for the UseDocumentFont notification; the other setters pass string literals.
        /// </summary>
        public const string UseDocumentFontPropertyName = "UseDocumentFont";

        public bool UseDocumentFont
        {
            get { return useDocumentFont; }
            set
            {
                if (value != useDocumentFont)
                {
                    useDocumentFont = value;

                    OnPropertyChanged(UseDocumentFontPropertyName);
                }
            }
        }

        public FontStyle TextFontStyle
        {
            get { return textFontStyle; }
            set
            {
                if (textFontStyle != value)
                {
                    textFontStyle = value;

                    OnPropertyChanged("TextFontStyle");
                }
            }
        }

        public Color TextColor
        {
            get { return textColor; }
            set
            {
                if (textColor != value)
                {
                    textColor = value;

                    OnPropertyChanged("TextColor");
                }
            }
        }

        public bool IsShowHeader
        {
            get { return isShowHeader; }
            set
            {
                if (isShowHeader != value)
                {
                    isShowHeader = value;

                    OnPropertyChanged("IsShowHeader");
                }
            }
        }

        public bool IsShowFooter
        {
            get { return isShowFooter; }
            set
            {
                if (isShowFooter != value)
                {
                    isShowFooter = value;

                    OnPropertyChanged("IsShowFooter");
                }
            }
        }

        /// <summary>
        /// Any value is stored here; it is not checked against MinimalWidth.
        /// </summary>
        public double ViewWidth
        {
            get { return viewWidth; }
            set
            {
                if (viewWidth != value)
                {
                    viewWidth = value;

                    OnPropertyChanged("ViewWidth");
                }
            }
        }

        public Scale ViewScale
        {
            get { return viewScale; }
            set
            {
                if (viewScale != value)
                {
                    viewScale = value;

                    OnPropertyChanged("ViewScale");
                }
            }
        }

        /// <summary>
        /// A value above the current MaxLayerHeight is lowered to it, so with max 30 a request for
        /// 40 stores 30. The notification fires only if the clamped value differs from the stored
        /// one.
        /// </summary>
        public double MinLayerHeight
        {
            get { return minLayerHeight; }
            set
            {
                if (value > MaxLayerHeight)
                {
                    value = MaxLayerHeight;
                }

                if (MinLayerHeight != value)
                {
                    minLayerHeight = value;

                    OnPropertyChanged("MinLayerHeight");
                }
            }
        }

        /// <summary>
        /// Clamped from below against the current MinLayerHeight: with min 5 a request for 3 stores
        /// 5.
        /// </summary>
        public double MaxLayerHeight
        {
            get { return maxLayerHeight; }
            set
            {
                if (value < MinLayerHeight)
                {
                    value = MinLayerHeight;
                }

                if (maxLayerHeight != value)
                {
                    maxLayerHeight = value;

                    OnPropertyChanged("MaxLayerHeight");
                }
            }
        }

        /// <summary>
        /// This and the other per-kind layer heights are not bounded by MinLayerHeight or
        /// MaxLayerHeight in their setters; any value is stored.
        /// </summary>
        public double ViewLayerHeight
        {
            get { return viewLayerHeight; }
            set
            {
                if (viewLayerHeight != value)
                {
                    viewLayerHeight = value;

                    OnPropertyChanged("ViewLayerHeight");
                }
            }
        }

        public double PrepregViewLayerHeight
        {
            get { return prepregViewLayerHeight; }
            set
            {
                if (prepregViewLayerHeight != value)
                {
                    prepregViewLayerHeight = value;

                    OnPropertyChanged("PrepregViewLayerHeight");
                }
            }
        }

        public double CoreViewLayerHeight
        {
            get { return coreViewLayerHeight; }
            set
            {
                if (coreViewLayerHeight != value)
                {
                    coreViewLayerHeight = value;

                    OnPropertyChanged("CoreViewLayerHeight");
                }
            }
        }

        public double BetweenLayersSpace
        {
            get { return betweenLayersSpace; }
            set
            {
                if (betweenLayersSpace != value)
                {
                    betweenLayersSpace = value;

                    OnPropertyChanged("BetweenLayersSpace");
                }
            }
        }

        public double RelationWidth
        {
            get { return relationWidth; }
            set
            {
                if (relationWidth != value)
                {
                    relationWidth = value;

                    OnPropertyChanged("RelationWidth");
                }
            }
        }

        public LineStyle LineStyle
        {
            get
            {
                // Each read passes the stored style to ActualizeLineStyle and then returns that
                // same instance. State's snapshot goes through this getter too, before cloning.
                ActualizeLineStyle(lineStyle);

                return lineStyle;
            }
            set
            {
                if (lineStyle != value)
                {
                    lineStyle = value;

                    OnPropertyChanged("LineStyle");
                }
            }
        }

        public LineStyle ViewLineStyle
        {
            get
            {
                ActualizeLineStyle(viewLineStyle);

                return viewLineStyle;
            }
            set
            {
                if (viewLineStyle != value)
                {
                    viewLineStyle = value;

                    OnPropertyChanged("ViewLineStyle");
                }
            }
        }

        public LineStyle HatchedLineStyle
        {
            get
            {
                ActualizeLineStyle(hatchedLineStyle);

                return hatchedLineStyle;
            }
            set
            {
                if (hatchedLineStyle != value)
                {
                    hatchedLineStyle = value;

                    OnPropertyChanged("HatchedLineStyle");
                }
            }
        }

        public double HatchSpace
        {
            get { return hatchSpace; }
            set
            {
                if (hatchSpace != value)
                {
                    hatchSpace = value;

                    OnPropertyChanged("HatchSpace");
                }
            }
        }

        public Color UsualLayerTextColor
        {
            get { return usualLayerTextColor; }
            set
            {
                if (usualLayerTextColor != value)
                {
                    usualLayerTextColor = value;

                    OnPropertyChanged("UsualLayerTextColor");
                }
            }
        }

        public FontStyle UsualLayerTextFontStyle
        {
            get { return usualLayerTextFontStyle; }
            set
            {
                if (usualLayerTextFontStyle != value)
                {
                    usualLayerTextFontStyle = value;

                    OnPropertyChanged("UsualLayerTextFontStyle");
                }
            }
        }

        public Color DielectricLayerTextColor
        {
            get { return dielectricLayerTextColor; }
            set
            {
                if (dielectricLayerTextColor != value)
                {
                    dielectricLayerTextColor = value;

                    OnPropertyChanged("DielectricLayerTextColor");
                }
            }
        }

        public FontStyle DielectricLayerTextFontStyle
        {
            get { return dielectricLayerTextFontStyle; }
            set
            {
                if (dielectricLayerTextFontStyle != value)
                {
                    dielectricLayerTextFontStyle = value;

                    OnPropertyChanged("DielectricLayerTextFontStyle");
                }
            }
        }

        public Color SignalLayerTextColor
        {
            get { return signalLayerTextColor; }
            set
            {
                if (signalLayerTextColor != value)
                {
                    signalLayerTextColor = value;

                    OnPropertyChanged("SignalLayerTextColor");
                }
            }
        }

        public FontStyle SignalLayerTextFontStyle
        {
            get { return signalLayerTextFontStyle; }
            set
            {
                if (signalLayerTextFontStyle != value)
                {
                    signalLayerTextFontStyle = value;

                    OnPropertyChanged("SignalLayerTextFontStyle");
                }
            }
        }

        public string SourceStackId
        {
            get { return sourceStack; }
            set
            {
                if (sourceStack != value)
                {
                    sourceStack = value;

                    OnPropertyChanged("SourceStackId");
                }
            }
        }

        public bool IsShowDrillPairs
        {
            get { return isShowDrillPairs; }
            set
            {
                if (IsShowDrillPairs != value)
                {
                    isShowDrillPairs = value;

                    OnPropertyChanged("IsShowDrillPairs");
                }
            }
        }

        public bool ShowTrueWidth
        {
            get { return showTrueWidth; }
            set
            {
                if (showTrueWidth != value)
                {
                    showTrueWidth = value;

                    OnPropertyChanged("ShowTrueWidth");
                }
            }
        }

        public bool IsAlignTableRows
        {
            get { return isAlignTableRows; }
            set
            {
                if (isAlignTableRows != value)
                {
                    isAlignTableRows = value;
                    OnPropertyChanged("IsAlignTableRows");
                }
            }
        }

        public bool DrawBreakLine
        {
            get { return drawBreakLine; }
            set
            {
                if (drawBreakLine != value)
                {
                    drawBreakLine = value;
                    OnPropertyChanged("DrawBreakLine");
                }
            }
        }

        /// <summary>
        /// Copies the column names, shown columns, total name and total value from one document's
        /// stack logic into another's. It changes the target document's LayerStackLogic, not any
        /// legend item.
        /// </summary>
        private void ApplyLayerStackLogic(LayerStackLogic source, LayerStackLogic target)
        {
            // Reference comparison: when both arguments are the same object nothing is copied.
            if (source != target)
            {
                target.ColumnNames = source.ColumnNames;
                target.ShowedColumns = source.ShowedColumns;
                target.TotalName = source.TotalName;
                target.TotalValue = source.TotalValue;
            }
        }

        /// <summary>
        /// Builds the copy in the given document from a full snapshot of this item.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var item = new LayerStackLegendView(document);

            item.SetState(GetState());
            // SetState does not apply SourceStackId, so it is copied here.
            item.SourceStackId = SourceStackId;

            // The source document's table layout is carried over only when the copy goes to a
            // different document.
            if (target == CloneTarget.DifferentDocument)
            {
                // Both documents must have board data with stack logic; otherwise the copy keeps
                // the target document's layout unchanged.
                if ((Document?.BoardData?.LayerStackLogic != null) && (document?.BoardData?.LayerStackLogic != null))
                {
                    ApplyLayerStackLogic(Document.BoardData.LayerStackLogic, document.BoardData.LayerStackLogic);
                }
            }

            return item;
        }

        /// <summary>
        /// Snapshot of every legend setting plus base item data and size. All setters are private
        /// except the two alignments, which are internal, so a State is filled by its constructors
        /// and by GetDefaultState.
        /// </summary>
        public class State
        {
            /// <summary>
            /// Starts from the same values as State.Default. With a units service, the width and
            /// all layer heights are recomputed through that service from the same millimetre
            /// figures. With null, the statically converted defaults stay.
            /// </summary>
            public static State GetDefaultState(IMeasurementUnitsService measurementUnitServise)
            {
                var result = new State();
                if (measurementUnitServise != null)
                {
                    result.ViewWidth = measurementUnitServise.MmsToPoints(MinimalWidth);
                    // In this method the layer heights are given in millimetres and converted to
                    // points.
                    result.ViewLayerHeight = measurementUnitServise.MmsToPoints(2);
                    result.PrepregViewLayerHeight = measurementUnitServise.MmsToPoints(3);
                    result.CoreViewLayerHeight = measurementUnitServise.MmsToPoints(4);
                    result.EmptyViewLayerHeight = measurementUnitServise.MmsToPoints(1.5);
                    result.RelationWidth = measurementUnitServise.MmsToPoints(12);
                    result.MinLayerHeight = measurementUnitServise.MmsToPoints(1);
                    result.MaxLayerHeight = measurementUnitServise.MmsToPoints(30);
                }
                return result;
            }

            /// <summary>
            /// Shared default read by the field initializers of every new LayerStackLegendView.
            /// </summary>
            public static readonly State Default = new State();

            /// <summary>
            /// Sizes are given in millimetres and converted to points with
            /// MeasurementUnitsConverter, while HatchSpace is set as a plain 10 without conversion.
            /// The base data starts from InternalData defaults with its own title.
            /// </summary>
            private State()
            {
                BaseInternalData = InternalData.GetDefaultData();
                BaseInternalData.Title.Title = "Layer Stack Legend";

                //CommonData

                Location = new Point(0, 0);
                // Default outline: black, thickness preset 1, dash pattern preset 0.
                LineStyle = new LineStyle
                {
                    Color = Colors.Black,
                    ThicknessPresetId = 1,
                    DashPatternPresetId = 0
                };

                UseDocumentFont = true;
                TextFontStyle = new FontStyle
                {
                    FamilyName = "Arial",
                    Size = 12,
                    Decorations = FontDecorationFlags.None
                };

                TextColor = Colors.Black;
                ShowHeader = true;
                ShowFooter = true;

                //UnitsProperties

                ShowUnitNames = true;
                Units = MeasurementSystem.Millimeters;
                UseDocumentUnits = true;
                ValuePrecision = -1;

                ShowDualUnits = false;
                DualUnits = MeasurementSystem.Mils;
                UseDocumentDualUnits = true;
                DualValuePrecision = -1;



                // MinimalWidth, 35 mm, converted to points becomes the default legend width.
                ViewWidth = MeasurementUnitsConverter.MmsToPoints(MinimalWidth);
                ShowTrueWidth = true;

                ViewScale = new Scale(100,1);

                // Defaults keep MinLayerHeight (1 mm) below MaxLayerHeight (30 mm), and the
                // per-kind heights of 2, 3 and 4 mm fall between them. Plain auto-properties do no
                // clamping here.
                MinLayerHeight = MeasurementUnitsConverter.MmsToPoints(1);
                MaxLayerHeight = MeasurementUnitsConverter.MmsToPoints(30);
                ViewLayerHeight = MeasurementUnitsConverter.MmsToPoints(2);
                PrepregViewLayerHeight = MeasurementUnitsConverter.MmsToPoints(3);
                CoreViewLayerHeight = MeasurementUnitsConverter.MmsToPoints(4);
                EmptyViewLayerHeight = MeasurementUnitsConverter.MmsToPoints(1.5);
                RelationWidth = MeasurementUnitsConverter.MmsToPoints(12);
                HatchSpace = 10;


                // The three per-layer fonts share family and size 14 and differ only in
                // decoration. Usual layers use none, electric layers bold and dielectric layers
                // italic.
                UsualLayerTextFontStyle = new FontStyle
                {
                    FamilyName = "Arial",
                    Size = 14,
                    Decorations = FontDecorationFlags.None
                };
                UsualLayerTextColor = Color.FromRgb(169, 169, 169);

                ElectricLayerTextFontStyle = new FontStyle
                {
                    FamilyName = "Arial",
                    Size = 14,
                    Decorations = FontDecorationFlags.Bold
                };
                ElectricLayerTextColor = Colors.Black;

                DielectricLayerTextFontStyle = new FontStyle
                {
                    FamilyName = "Arial",
                    Size = 14,
                    Decorations = FontDecorationFlags.Italic
                };
                DielectricLayerTextColor = Colors.Black;

                ViewLineStyle = new LineStyle
                {
                    ThicknessPresetId = 1,
                    Color = Colors.Black,
                    DashPatternPresetId = 0
                };
                // Hatch lines take the placement line colour at a third of its thickness.
                HatchedLineStyle = new LineStyle
                {
                    Color = RenderingDefaults.PlacementLineStyle.Color,
                    Thickness = RenderingDefaults.PlacementLineStyle.Thickness / 3
                };

                SourceStackId = string.Empty;

                // Drill pairs are shown by default; row alignment and the break line are off.
                // Alignment defaults to left and top.
                IsShowDrillPairs = true;

                IsAlignTableRows = false;

                DrawBreakLine = false;

                HorizontalAlignment = HorizontalAlignment.Left;
                VerticalAlignment = VerticalAlignment.Top;
            }

            /// <summary>
            /// Reads every value through the item's public getters. Some names differ between item
            /// and snapshot: BetweenLayersSpace is stored as EmptyViewLayerHeight, and the Signal
            /// layer styles as the Electric layer ones.
            /// </summary>
            public State(LayerStackLegendView item)
            {
                // The base item data comes from the item's GetInternalData and is later passed to
                // SetInternalData by SetState.
                BaseInternalData = item.GetInternalData();

                Location = item.Location;
                UseDocumentFont = item.UseDocumentFont;
                // Style objects are read through Clone(), as are the ones SetState passes back to
                // the item.
                TextFontStyle = item.TextFontStyle.Clone();
                TextColor = item.TextColor;
                ShowHeader = item.IsShowHeader;
                ShowFooter = item.IsShowFooter;

                ShowUnitNames = item.ShowUnitNames;
                Units = item.Units;
                UseDocumentUnits = item.UseDocumentUnits;

                ShowDualUnits = item.ShowDualUnits;
                DualUnits = item.DualUnits;
                UseDocumentDualUnits = item.UseDocumentDualUnits;

                ValuePrecision = item.ValuePrecision;
                DualValuePrecision = item.DualValuePrecision;

                ViewWidth = item.ViewWidth;
                ShowTrueWidth = item.ShowTrueWidth;

                ViewScale = item.ViewScale;

                // Min and max are captured as stored. The snapshot itself does no clamping, which
                // is left to the item's setters when the state is applied.
                MinLayerHeight = item.MinLayerHeight;
                MaxLayerHeight = item.MaxLayerHeight;
                ViewLayerHeight = item.ViewLayerHeight;
                PrepregViewLayerHeight = item.PrepregViewLayerHeight;
                CoreViewLayerHeight = item.CoreViewLayerHeight;
                EmptyViewLayerHeight = item.BetweenLayersSpace;
                RelationWidth = item.RelationWidth;
                LineStyle = item.LineStyle.Clone();
                HatchSpace = item.HatchSpace;

                UsualLayerTextFontStyle = item.UsualLayerTextFontStyle.Clone();
                UsualLayerTextColor = item.UsualLayerTextColor;

                ElectricLayerTextFontStyle = item.SignalLayerTextFontStyle.Clone();
                ElectricLayerTextColor = item.SignalLayerTextColor;

                DielectricLayerTextFontStyle = item.DielectricLayerTextFontStyle.Clone();
                DielectricLayerTextColor = item.DielectricLayerTextColor;

                ViewLineStyle = item.ViewLineStyle.Clone();
                HatchedLineStyle = item.HatchedLineStyle.Clone();

                SourceStackId = item.SourceStackId;

                IsShowDrillPairs = item.IsShowDrillPairs;

                IsAlignTableRows = item.IsAlignTableRows;

                DrawBreakLine = item.DrawBreakLine;

                HorizontalAlignment = item.HorizontalAlignment;
                VerticalAlignment = item.VerticalAlignment;
                // Size is read here and handed back through UpdateSize when the state is applied.
                Size = item.Size;
            }

            /// <summary>
            /// Getter-only, so it is assigned only in the two constructors.
            /// </summary>
            public InternalData BaseInternalData { get; }

            public Point Location { get; private set; }

            public bool UseDocumentFont { get; private set; }
            public FontStyle TextFontStyle { get; private set; }
            public Color TextColor { get; private set; }

            public bool ShowHeader { get; private set; }
            public bool ShowFooter { get; private set; }

            public bool ShowUnitNames { get; private set; }
            public MeasurementSystem Units { get; private set; }
            public bool UseDocumentUnits { get; private set; }
            public int ValuePrecision { get; private set; }

            public bool ShowDualUnits { get; private set; }
            public MeasurementSystem DualUnits { get; private set; }
            public bool UseDocumentDualUnits { get; private set; }
            public int DualValuePrecision { get; private set; }

            public double ViewWidth { get; private set; }
            public bool ShowTrueWidth { get; private set; }

            public Scale ViewScale { get; private set; }

            public double ViewLayerHeight { get; private set; }
            public double PrepregViewLayerHeight { get; private set; }
            public double CoreViewLayerHeight { get; private set; }
            public double EmptyViewLayerHeight { get; private set; }
            public double RelationWidth { get; private set; }
            public LineStyle LineStyle { get; private set; }

            public FontStyle UsualLayerTextFontStyle { get; private set; }
            public Color UsualLayerTextColor { get; private set; }

            public FontStyle ElectricLayerTextFontStyle { get; private set; }
            public Color ElectricLayerTextColor { get; private set; }

            public FontStyle DielectricLayerTextFontStyle { get; private set; }
            public Color DielectricLayerTextColor { get; private set; }

            public LineStyle ViewLineStyle { get; private set; }
            public LineStyle HatchedLineStyle { get; private set; }

            public double HatchSpace { get; private set; }

            public double MinLayerHeight { get; private set; }
            public double MaxLayerHeight { get; private set; }

            public string SourceStackId { get; private set; }

            public bool IsShowDrillPairs { get; private set; }

            public bool IsAlignTableRows { get; private set; }

            public bool DrawBreakLine { get; private set; }

            public Size Size { get; private set; }

            /// <summary>
            /// Unlike the other members these setters are internal, so code in the same assembly
            /// can adjust alignment on an existing snapshot.
            /// </summary>
            public HorizontalAlignment HorizontalAlignment { get; internal set; }
            public VerticalAlignment VerticalAlignment { get; internal set; }
        }

        /// <summary>
        /// Public entry to the protected OnPropertyChanged, so outside code can raise a change
        /// notification under any name.
        /// </summary>
        public void NotifyPropertyChanged(string name)
        {
            OnPropertyChanged(name);
        }

        /// <summary>
        /// Goes through the base Set helper; SetState bypasses this property and writes the field
        /// directly.
        /// </summary>
        public HorizontalAlignment HorizontalAlignment
        {
            get { return horizontalAlignment; }
            set { Set(ref horizontalAlignment, value); }
        }

        public VerticalAlignment VerticalAlignment
        {
            get { return verticalAlignment; }
            set { Set(ref verticalAlignment, value); }
        }

    }
}
