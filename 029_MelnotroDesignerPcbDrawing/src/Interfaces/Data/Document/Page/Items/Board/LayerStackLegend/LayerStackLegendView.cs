/*
 * Holds the display settings of a layer stack legend item on a drawing page and publishes each
 * change as a named property notification. Each setter compares the new value with the stored one
 * and returns early when they are equal, so only real changes reach OnPropertyChanged;
 * MinLayerHeight and MaxLayerHeight also clamp against each other. The nested State class is a
 * snapshot of these settings plus the base item data: GetState builds one from the item, SetState
 * writes one back through the public setters, and Clone chains the two to copy the item into
 * another document. New items take their starting values from State.Default, a single static
 * snapshot most of whose sizes are given in millimetres and converted to points. GetDefaultState
 * builds a fresh snapshot and can recompute those sizes through a units service.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend
{
    /// <summary>
    /// Layer stack legend document item.
    /// </summary>
    public class LayerStackLegendView : ElementCollectionDocumentItem, IUnitsProperties, ICommandUnitsProperties
    {
        #region Constants

        /// <summary>
        /// Used as the notification name raised by the UseDocumentFont setter. Every other property
        /// in this class raises a string literal equal to its own name instead, so listeners that
        /// react to this one can compare against the constant.
        /// </summary>
        public const string UseDocumentFontPropertyName = "UseDocumentFont";

        /// <summary>
        /// Minimal allowable width of the layer stack legend view.
        /// </summary>
        public static readonly double MinimalWidth = 35;

        #endregion

        #region Members

        /// <summary>
        /// Has no initializer, so a new item starts at the default Vector (0, 0), which is the same
        /// location the State private constructor gives State.Default.
        /// </summary>
        private Vector location;
        /// <summary>
        /// The fields from here on back the public properties, and each starts from the matching
        /// member of State.Default, whichever constructor runs. Font and line styles are taken
        /// through Clone rather than by referencing State.Default's own objects, while colors,
        /// numbers, flags, enums and the string are plain assignments.
        /// </summary>
        private LineStyle lineStyle = State.Default.LineStyle.Clone();
        private bool useDocumentFont = State.Default.UseDocumentFont;
        private FontStyle textFontStyle = State.Default.TextFontStyle.Clone();
        private Color textColor = State.Default.TextColor;
        private bool showUnitNames = State.Default.ShowUnitNames;
        private MeasurementSystem units = State.Default.Units;
        private bool useDocumentUnits = State.Default.UseDocumentUnits;
        private int valuePrecision = State.Default.ValuePrecision;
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
        /// <summary>
        /// Backs BetweenLayersSpace but is seeded from State.EmptyViewLayerHeight. The view and the
        /// snapshot use different names for the same value, and both SetState and the State copy
        /// constructor translate between them.
        /// </summary>
        private double betweenLayersSpace = State.Default.EmptyViewLayerHeight;
        private double relationWidth = State.Default.RelationWidth;
        private LineStyle viewLineStyle = State.Default.ViewLineStyle.Clone();
        private LineStyle hatchedLineStyle = State.Default.HatchedLineStyle.Clone();
        private double hatchSpace = State.Default.HatchSpace;
        private bool isShowHeader = State.Default.ShowHeader;
        private bool isShowFooter = State.Default.ShowFooter;
        private Color dielectricLayerTextColor = State.Default.DielectricLayerTextColor;
        private FontStyle dielectricLayerTextFontStyle = State.Default.DielectricLayerTextFontStyle.Clone();
        /// <summary>
        /// The view calls these Signal while State calls them Electric; the mapping between the two
        /// names happens in SetState and in the State copy constructor.
        /// </summary>
        private Color signalLayerTextColor = State.Default.ElectricLayerTextColor;
        private FontStyle signalLayerTextFontStyle = State.Default.ElectricLayerTextFontStyle.Clone();
        private Color usualLayerTextColor = State.Default.UsualLayerTextColor;
        private FontStyle usualLayerTextFontStyle = State.Default.UsualLayerTextFontStyle.Clone();
        private string sourceStack = State.Default.SourceStack;
        private bool isShowDrillPairs = State.Default.IsShowDrillPairs;
        private bool isAlignTableRows = State.Default.IsAlignTableRows;
        #endregion


        #region Constructor
        /// <summary>
        /// Clone uses this constructor to make the copy inside the target document. The field
        /// initializers have already applied the defaults by the time SetState overwrites them.
        /// </summary>
        public LayerStackLegendView(DrawingDocument document) : base(document)
        {
        }

        /// <summary>
        /// Builds an item from an id that is handed to the base class; the fields above still start
        /// from State.Default, exactly as with the document constructor.
        /// </summary>
        public LayerStackLegendView(int id) : base(id)
        {
        }

        #endregion

        #region Methods
        /// <summary>
        /// Applies a snapshot to this item. Each value goes through its public setter rather than
        /// the field, so only properties whose value actually changes raise a notification, and the
        /// layer height setters apply their clamping. Font and line styles are cloned on the way
        /// in, so the item stores what Clone returns rather than the snapshot's own objects.
        /// </summary>
        public void SetState(State state)
        {
            // The base-class part of the snapshot is restored first, through the inherited
            // SetInternalData, before any property of this class is touched.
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
            // MinLayerHeight is assigned before MaxLayerHeight, and its setter clamps against the
            // max the item holds at that moment. If the current max is 85 and the state's min is
            // 100, min becomes 85 first; max is raised to its new value only afterwards, and min
            // is then assigned again against the new max.
            MinLayerHeight = state.MinLayerHeight;
            // The reverse case depends on the same order: with a current min of 50 and max of 100
            // and a state holding min 10 and max 20, the first line lowers min to 10, so max can
            // drop to 20 instead of being clamped back up to 50.
            MaxLayerHeight = state.MaxLayerHeight;
            MinLayerHeight = state.MinLayerHeight;
            ViewLayerHeight = state.ViewLayerHeight;
            PrepregViewLayerHeight = state.PrepregViewLayerHeight;
            CoreViewLayerHeight = state.CoreViewLayerHeight;
            // The snapshot stores this value under the name EmptyViewLayerHeight.
            BetweenLayersSpace = state.EmptyViewLayerHeight;
            RelationWidth = state.RelationWidth;
            LineStyle = state.LineStyle.Clone();
            ViewLineStyle = state.ViewLineStyle.Clone();
            HatchedLineStyle = state.HatchedLineStyle.Clone();
            HatchSpace = state.HatchSpace;
            UsualLayerTextFontStyle = state.UsualLayerTextFontStyle.Clone();
            UsualLayerTextColor = state.UsualLayerTextColor;
            // The snapshot stores the signal layer text style under the Electric names.
            SignalLayerTextFontStyle = state.ElectricLayerTextFontStyle.Clone();
            SignalLayerTextColor = state.ElectricLayerTextColor;
            DielectricLayerTextFontStyle = state.DielectricLayerTextFontStyle.Clone();
            DielectricLayerTextColor = state.DielectricLayerTextColor;
            SourceStack = state.SourceStack;
            IsShowDrillPairs = state.IsShowDrillPairs;
            IsAlignTableRows = state.IsAlignTableRows;
        }

        /// <summary>
        /// Returns a new snapshot built by the State copy constructor, which reads every value
        /// through this item's public getters, so the three line styles pass through
        /// ActualizeLineStyle as they are read.
        /// </summary>
        public State GetState()
        {
            return new State(this);
        }

        /// <summary>
        /// Lets outside code raise a change notification for any property name without changing a
        /// value; the name is handed to OnPropertyChanged exactly as given, with no check that such
        /// a property exists.
        /// </summary>
        public void NotifyPropertyChanged(string name)
        {
            OnPropertyChanged(name);
        }
        #endregion

        #region ElementCollectionDocumentItem members
        /// <summary>
        /// A fixed type tag for this class; the same value is returned for every instance, whatever
        /// its settings.
        /// </summary>
        public override DrawingDocumentItemType ItemType
        {
            get { return DrawingDocumentItemType.LayerStackLegend; }
        }

        #endregion

        #region IOriginProvider Members
        /// <summary>
        /// Gets or sets the location of the legend.
        /// </summary>
        /// <Returns>
        /// A <see cref="T:System.Windows.Vector"/> object representing the location.
        /// </Returns>
        public Vector Location
        {
            get { return location; }
            // Like every setter in this class, compares first and returns without notifying when
            // the value is unchanged; Vector equality compares X and Y, so assigning the same
            // coordinates again raises nothing.
            set
            {
                if (Location == value) return;

                location = value;
                OnPropertyChanged("Location");
            }
        }
        #endregion

        #region IFontProperties Members

        /// <summary>
        /// Gets or sets a boolean value indicating whether the item's font is the same as the document (<see langword="true"/>) or overridden (<see langword="false"/>).
        /// </summary>
        /// <Returns>
        /// True if the documents font style is used , False if item's fontstyle is used.
        /// </Returns>
        public bool UseDocumentFont
        {
            get
            {
                return useDocumentFont;
            }
            set
            {
                if (value == useDocumentFont)
                {
                    return;
                }

                useDocumentFont = value;
                OnPropertyChanged(UseDocumentFontPropertyName);
            }
        }

        #endregion

        #region ITextColorProperties, ITextFontProperties

        public FontStyle TextFontStyle
        {
            get
            {
                return textFontStyle;
            }
            set
            {
                // The comparison uses == on the style objects, and the setter stores the passed
                // object itself without calling Clone; SetState and the field initializers are the
                // places that clone before assigning.
                if (textFontStyle == value)
                {
                    return;
                }
                textFontStyle = value;
                OnPropertyChanged("TextFontStyle");
            }
        }

        public System.Windows.Media.Color TextColor
        {
            get
            {
                return textColor;
            }
            set
            {
                // Color is a value type, so an equal color built separately still counts as
                // unchanged and raises nothing.
                if (textColor == value)
                {
                    return;
                }
                textColor = value;
                OnPropertyChanged("TextColor");
            }
        }

        #endregion
        
        /// <summary>
        /// Gets or sets a value indicating whether the legend header is displayed or not.
        /// </summary>
        public bool IsShowHeader
        {
            get { return isShowHeader; }
            set
            {
                if (isShowHeader == value) return;

                isShowHeader = value;
                OnPropertyChanged("IsShowHeader");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the legend footer is displayed or not.
        /// </summary>
        public bool IsShowFooter
        {
            get { return isShowFooter; }
            set
            {
                if (isShowFooter == value) return;

                isShowFooter = value;
                OnPropertyChanged("IsShowFooter");
            }
        }

        #region IUnitsProperties members
        public bool ShowUnitNames
        {
            get
            {
                return showUnitNames;
            }
            set
            {
                if (value == showUnitNames)
                {
                    return;
                }

                showUnitNames = value;
                OnPropertyChanged("ShowUnitNames");
            }
        }

        /// <summary>
        /// Gets or sets the primary <see cref="T:Melnotro.Designer.PcbDrawing.Contracts.MeasurementSystem"/> (Mm/Mils) for the item.
        /// </summary>
        /// <Returns>
        /// A <see cref="T:Melnotro.Designer.PcbDrawing.Contracts.MeasurementSystem"/> object specifying the primary unit of measurement for this item.
        /// </Returns>
        public MeasurementSystem Units
        {
            get
            {
                return units;
            }
            set
            {
                // Only stores the chosen system; UseDocumentUnits is kept separately and this
                // setter does not change it.
                if (units == value)
                {
                    return;
                }
                units = value;
                OnPropertyChanged("Units");
            }
        }

        /// <summary>
        /// Gets or sets a boolean value indicating whether this items units are the same as the overall document (<see langword="true"/>) or a seperate value is overriding (<see langword="false"/>).
        /// </summary>
        /// <Returns>
        /// True if Document Units are used, false if item units are used.
        /// </Returns>
        public bool UseDocumentUnits
        {
            get
            {
                return useDocumentUnits;
            }
            set
            {
                if (useDocumentUnits == value)
                {
                    return;
                }

                useDocumentUnits = value;
                OnPropertyChanged("UseDocumentUnits");
            }
        }

        /// <summary>
        /// Gets or sets an <see cref="T:System.Int32"/> value representing the number of decimal places to be used when displaying values.
        /// </summary>
        public int ValuePrecision
        {
            get
            {
                return valuePrecision;
            }
            set
            {
                if (valuePrecision == value)
                {
                    return;
                }
                valuePrecision = value;
                OnPropertyChanged("ValuePrecision");
            }
        }


        /// <summary>
        /// Only stores the flag; DualUnits, UseDocumentDualUnits and DualValuePrecision keep their
        /// values whether it is turned on or off.
        /// </summary>
        public bool ShowDualUnits
        {
            get
            {
                return showDualUnits;
            }
            set
            {
                if (showDualUnits == value)
                {
                    return;
                }

                showDualUnits = value;
                OnPropertyChanged("ShowDualUnits");
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="T:Melnotro.Designer.PcbDrawing.Contracts.MeasurementSystem"/> (mm/mils) used for secondary display.
        /// </summary>
        /// <Returns>
        /// A <see cref="T:Melnotro.Designer.PcbDrawing.Contracts.MeasurementSystem"/> object specifying the alternate unit of measurement for this item.
        /// </Returns>
        public MeasurementSystem DualUnits
        {
            get
            {
                return dualUnits;
            }
            set
            {
                if (dualUnits == value)
                {
                    return;
                }
                dualUnits = value;
                OnPropertyChanged("DualUnits");
            }
        }


        /// <summary>
        /// Gets or sets a boolean value indicating whether this items units are the same as the overall document (<see langword="true"/>) or a seperate value is overriding (<see langword="false"/>) for secondary display.
        /// </summary>
        /// <Returns>
        /// True if Document Units are used, false if item units are used.
        /// </Returns>
        public bool UseDocumentDualUnits
        {
            get
            {
                return useDocumentDualUnits;
            }
            set
            {
                if (useDocumentDualUnits == value)
                {
                    return;
                }
                useDocumentDualUnits = value;
                OnPropertyChanged("UseDocumentDualUnits");
            }
        }

        /// <summary>
        /// Gets or sets an <see cref="T:System.Int32"/> value representing the number of decimal places to be used when displaying values for secondary display.
        /// </summary>
        public int DualValuePrecision
        {
            get
            {
                return dualValuePrecision;
            }
            set
            {
                if (dualValuePrecision == value)
                {
                    return;
                }

                dualValuePrecision = value;
                OnPropertyChanged("DualValuePrecision");
            }
        }
        #endregion

        #region View members
        /// <summary>
        /// Gets or sets the width of the legend view.
        /// </summary>
        public double ViewWidth
        {
            get
            {
                return viewWidth;
            }
            set
            {
                // The comparison is an exact double equality, so a width that differs only by
                // rounding still counts as a change and raises a notification.
                if (viewWidth == value)
                {
                    return;
                }
                viewWidth = value;
                OnPropertyChanged("ViewWidth");
            }
        }

        public Scale ViewScale
        {
            get { return viewScale; }
            set
            {
                // ViewScale is compared with ==; the default snapshot uses new Scale(100, 1).
                if (viewScale == value) return;

                viewScale = value;
                OnPropertyChanged("ViewScale");
            }
        }

        /// <summary>
        /// The incoming value is first clamped down to the current MaxLayerHeight and only then
        /// compared, so through these two setters min never ends above max. For example, with max
        /// at 85 an assignment of 100 stores 85, and if min was already 85 nothing is raised at
        /// all.
        /// </summary>
        public double MinLayerHeight
        {
            get { return minLayerHeight; }
            set
            {
                // Reads MaxLayerHeight at the moment of assignment, which is why SetState has to
                // assign the min, then the max, then the min again.
                if (value > MaxLayerHeight)
                    value = MaxLayerHeight;
                
                if (MinLayerHeight == value) return;

                minLayerHeight = value;
                OnPropertyChanged("MinLayerHeight");
            }
        }

        /// <summary>
        /// Mirror of MinLayerHeight: the incoming value is raised to the current MinLayerHeight
        /// before the comparison. With min at 10, assigning 4 stores 10; because each setter reads
        /// the other's current value, the order in which the pair is assigned decides the result.
        /// </summary>
        public double MaxLayerHeight
        {
            get { return maxLayerHeight; }
            set
            {
                if (value < MinLayerHeight)
                    value = MinLayerHeight;

                if (maxLayerHeight == value) return;

                maxLayerHeight = value;
                OnPropertyChanged("MaxLayerHeight");
            }
        }

        /// <summary>
        /// ViewLayerHeight, PrepregViewLayerHeight and CoreViewLayerHeight are stored as given;
        /// their setters do not compare them with MinLayerHeight or MaxLayerHeight.
        /// </summary>
        public double ViewLayerHeight
        {
            get { return viewLayerHeight; }
            set
            {
                if (viewLayerHeight == value) return;

                viewLayerHeight = value;
                OnPropertyChanged("ViewLayerHeight");
            }
        }

        public double PrepregViewLayerHeight
        {
            get { return prepregViewLayerHeight; }
            set
            {
                if (prepregViewLayerHeight == value) return;

                prepregViewLayerHeight = value;
                OnPropertyChanged("PrepregViewLayerHeight");
            }
        }

        public double CoreViewLayerHeight
        {
            get { return coreViewLayerHeight; }
            set
            {
                if (coreViewLayerHeight == value) return;

                coreViewLayerHeight = value;
                OnPropertyChanged("CoreViewLayerHeight");
            }
        }

        public double BetweenLayersSpace
        {
            get { return betweenLayersSpace; }
            set
            {
                if (betweenLayersSpace == value) return;

                betweenLayersSpace = value;
                OnPropertyChanged("BetweenLayersSpace");
            }
        }

        public double RelationWidth
        {
            get { return relationWidth; }
            set
            {
                if (relationWidth == value) return;

                relationWidth = value;
                OnPropertyChanged("RelationWidth");
            }
        }


        /// <summary>
        /// Each read first passes the stored style to the inherited ActualizeLineStyle and then
        /// returns the field object itself, so callers get the item's own instance; the State copy
        /// constructor clones it only after this read.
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
                // The setter stores the given object without cloning, so the item keeps whatever
                // instance the caller passes in.
                if (lineStyle == value) return;

                lineStyle = value;
                OnPropertyChanged("LineStyle");
            }
        }

        public LineStyle ViewLineStyle
        {
            get
            {
                // Same read path as LineStyle: ActualizeLineStyle runs on the stored style on
                // every read, before it is returned.
                ActualizeLineStyle(viewLineStyle);
                return viewLineStyle;
            }
            set
            {
                if (viewLineStyle == value) return;

                viewLineStyle = value;
                OnPropertyChanged("ViewLineStyle");
            }
        }

        public LineStyle HatchedLineStyle
        {
            get
            {
                // Same read path as LineStyle, applied to the style used for hatching.
                ActualizeLineStyle(hatchedLineStyle);
                return hatchedLineStyle;
            }
            set
            {
                if (hatchedLineStyle == value) return;

                hatchedLineStyle = value;
                OnPropertyChanged("HatchedLineStyle");
            }
        }

        /// <summary>
        /// Unlike the other sizes, its default is a raw 10.0 rather than a value converted from
        /// millimetres, and GetDefaultState leaves it untouched.
        /// </summary>
        public double HatchSpace
        {
            get { return hatchSpace; }
            set
            {
                if (hatchSpace == value) return;

                hatchSpace = value;
                OnPropertyChanged("HatchSpace");
            }
        }

        #endregion

        #region Internal styles

        /// <summary>
        /// Ordinary, dielectric and signal layers each get their own text color and font pair; in
        /// the defaults, ordinary layers use grey text while the other two use black.
        /// </summary>
        public Color UsualLayerTextColor
        {
            get { return usualLayerTextColor; }
            set
            {
                if (usualLayerTextColor == value) return;

                usualLayerTextColor = value;
                OnPropertyChanged("UsualLayerTextColor");
            }
        }

        /// <summary>
        /// The font style setters in this group store the given object as is, with no Clone;
        /// defaults and snapshot values arrive already cloned.
        /// </summary>
        public FontStyle UsualLayerTextFontStyle
        {
            get { return usualLayerTextFontStyle; }
            set
            {
                if (usualLayerTextFontStyle == value) return;

                usualLayerTextFontStyle = value;
                OnPropertyChanged("UsualLayerTextFontStyle");
            }
        }

        public Color DielectricLayerTextColor
        {
            get { return dielectricLayerTextColor; }
            set
            {
                if (dielectricLayerTextColor == value) return;

                dielectricLayerTextColor = value;
                OnPropertyChanged("DielectricLayerTextColor");
            }
        }

        public FontStyle DielectricLayerTextFontStyle
        {
            get { return dielectricLayerTextFontStyle; }
            set
            {
                if (dielectricLayerTextFontStyle == value) return;

                dielectricLayerTextFontStyle = value;
                OnPropertyChanged("DielectricLayerTextFontStyle");
            }
        }
        
        public Color SignalLayerTextColor
        {
            get { return signalLayerTextColor; }
            set
            {
                if (signalLayerTextColor == value) return;

                signalLayerTextColor = value;
                OnPropertyChanged("SignalLayerTextColor");
            }
        }

        public FontStyle SignalLayerTextFontStyle
        {
            get { return signalLayerTextFontStyle; }
            set
            {
                if (signalLayerTextFontStyle == value) return;

                signalLayerTextFontStyle = value;
                OnPropertyChanged("SignalLayerTextFontStyle");
            }
        }

        /// <summary>
        /// String == in C# compares contents, so assigning an equal string held in a different
        /// object raises nothing.
        /// </summary>
        public string SourceStack
        {
            get { return sourceStack; }
            set
            {
                if (sourceStack == value) return;

                sourceStack = value;
                OnPropertyChanged("SourceStack");
            }
        }

        public bool IsShowDrillPairs
        {
            get { return isShowDrillPairs; }
            set
            {
                // Compares through the property getter, which simply returns the field, so it
                // behaves like the other setters.
                if (IsShowDrillPairs == value) return;

                isShowDrillPairs = value;
                OnPropertyChanged("IsShowDrillPairs");
            }
        }
        #endregion

        #region Width properties
        /// <summary>
        /// Gets or sets a boolean value specifying whether the actual width is displayed, or just the value is displayed.
        /// </summary>
        /// <Returns>
        /// True if true width is displayed; False if just the value is displayed
        /// </Returns>
        public bool ShowTrueWidth
        {
            get
            {
                return showTrueWidth;
            }
            set
            {
                if (showTrueWidth == value)
                {
                    return;
                }
                showTrueWidth = value;
                OnPropertyChanged("ShowTrueWidth");
            }
        }

        #endregion

        #region Table layout

        public bool IsAlignTableRows
        {
            get { return isAlignTableRows; }
            set
            {
                // Plain flag; the comparison and notification follow the same pattern as every
                // other setter.
                if (isAlignTableRows == value) return;

                isAlignTableRows = value;
                OnPropertyChanged("IsAlignTableRows");
            }
        }
        #endregion

        /// <summary>
        /// Copies the item by taking a snapshot of it and applying that snapshot to a new item
        /// created for the given document. Because SetState goes through the setters, the new item
        /// raises notifications for each value that differs from the defaults it started with.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            LayerStackLegendView item = new LayerStackLegendView(document);
            item.SetState(GetState());
            return item;
        }

        #region Nested classes

        /// <summary>
        /// Snapshot of a legend's settings together with the base item data. Every property has a
        /// private setter or none, so values are fixed by whichever constructor or GetDefaultState
        /// built the snapshot, and it does no clamping of its own.
        /// </summary>
        public class State
        {
            #region Members

            /// <summary>
            /// Built once by the private constructor; the view's field initializers read from it,
            /// so it supplies the starting value of every new item.
            /// </summary>
            public static readonly State Default = new State();
            #endregion

            #region Constructors
            /// <summary>
            /// The widths and layer heights here are given in millimetres and pass through
            /// MeasurementUnitsConverter.
            /// </summary>
            private State()
            {
                // Starts from the base class's default data and then replaces the title text, so
                // only the title differs from the base defaults.
                BaseInternalData = ElementCollectionDocumentItem.InternalData.GetDefaultData();
                BaseInternalData.Title.Title = "Layer Stack Legend";

                Location = new Vector(0, 0);
                LineStyle = new LineStyle()
                {
                    Color = Colors.Black,
                    ThicknessPresetId = 1,
                    DashPatternPresetId = 0
                };

                UseDocumentFont = true;
                TextFontStyle = new FontStyle()
                {
                    FamilyName = "Arial",
                    Size = 12,
                    Decorations = FontDecorationFlags.None
                };
                TextColor = Colors.Black;

                ShowHeader = true;
                ShowFooter = true;

                ShowUnitNames = true;
                Units = MeasurementSystem.Millimeters;
                UseDocumentUnits = true;
                ValuePrecision = -1;

                ShowDualUnits = false;
                DualUnits = MeasurementSystem.Mils;
                UseDocumentDualUnits = true;
                DualValuePrecision = -1;

                // The sizes below go through the static MeasurementUnitsConverter; GetDefaultState
                // can redo the same eight conversions through a units service instead.
                ViewWidth = MeasurementUnitsConverter.MmsToPoints(35);
                ShowTrueWidth = true;
                ViewScale = new Scale(100, 1);
                MinLayerHeight = MeasurementUnitsConverter.MmsToPoints(1);
                MaxLayerHeight = MeasurementUnitsConverter.MmsToPoints(30);
                ViewLayerHeight = MeasurementUnitsConverter.MmsToPoints(2);
                PrepregViewLayerHeight = MeasurementUnitsConverter.MmsToPoints(3);
                CoreViewLayerHeight = MeasurementUnitsConverter.MmsToPoints(4);
                EmptyViewLayerHeight = MeasurementUnitsConverter.MmsToPoints(1.5);
                RelationWidth = MeasurementUnitsConverter.MmsToPoints(12);
                // The only size in this constructor given directly rather than converted from
                // millimetres.
                HatchSpace = 10.0;

                // Defaults for layer text: ordinary layers in regular Arial 14, signal layers in
                // bold Arial 14, and dielectric layers in italic Arial 14.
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
                
                // Same settings as the default LineStyle above: black, thickness preset 1 and dash
                // pattern preset 0.
                ViewLineStyle = new LineStyle
                {
                    ThicknessPresetId = 1,
                    Color = Colors.Black,
                    DashPatternPresetId = 0,
                };

                // Derived from RenderingDefaults.PlacementLineStyle: the same color and one third
                // of its thickness, so a thickness of 3 gives 1. Unlike the other two default line
                // styles it sets Thickness directly and no preset ids.
                HatchedLineStyle = new LineStyle
                {
                    Color = RenderingDefaults.PlacementLineStyle.Color,
                    Thickness = RenderingDefaults.PlacementLineStyle.Thickness / 3
                };

                SourceStack = string.Empty;
                IsShowDrillPairs = true;

                IsAlignTableRows = false;
            }

            /// <summary>
            /// Reads every value through the item's public getters, so the three line styles pass
            /// through ActualizeLineStyle before being cloned; font and line styles are stored as
            /// the objects Clone returns, and all other values are plain assignments.
            /// </summary>
            public State(LayerStackLegendView item)
            {
                // Whatever GetInternalData returns is stored as is; no Clone is called on it here,
                // unlike the style objects.
                BaseInternalData = item.GetInternalData();
                
                Location = item.Location;
                UseDocumentFont = item.UseDocumentFont;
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
                MinLayerHeight = item.MinLayerHeight;
                MaxLayerHeight = item.MaxLayerHeight;
                ViewLayerHeight = item.ViewLayerHeight;
                PrepregViewLayerHeight = item.PrepregViewLayerHeight;
                CoreViewLayerHeight = item.CoreViewLayerHeight;
                // The item's BetweenLayersSpace is stored under this name.
                EmptyViewLayerHeight = item.BetweenLayersSpace;
                RelationWidth = item.RelationWidth;
                LineStyle = item.LineStyle.Clone();
                HatchSpace = item.HatchSpace;
                UsualLayerTextFontStyle = item.UsualLayerTextFontStyle.Clone();
                UsualLayerTextColor = item.UsualLayerTextColor;
                // The item's signal layer text style is stored under the Electric names.
                ElectricLayerTextFontStyle = item.SignalLayerTextFontStyle.Clone();
                ElectricLayerTextColor = item.SignalLayerTextColor;
                DielectricLayerTextFontStyle = item.DielectricLayerTextFontStyle.Clone();
                DielectricLayerTextColor = item.DielectricLayerTextColor;
                ViewLineStyle = item.ViewLineStyle.Clone();
                HatchedLineStyle = item.HatchedLineStyle.Clone();
                SourceStack = item.SourceStack;
                IsShowDrillPairs = item.IsShowDrillPairs;

                IsAlignTableRows = item.IsAlignTableRows;
            }

            /// <summary>
            /// Builds a fresh set of defaults. When a units service is given, every size is
            /// recomputed from millimetres through that service. With a null service, the constructor
            /// values are kept unchanged.
            /// </summary>
            public static State GetDefaultState(IMeasurementUnitsService measurementUnitServise)
            {
                State defaultState = new State();
                // With a service, the eight sizes are recomputed through it; font sizes,
                // HatchSpace and every setting that is not a size keep their constructor values
                // either way.
                if (measurementUnitServise != null)
                {
                    defaultState.ViewWidth = measurementUnitServise.MmsToPoints(35);
                    defaultState.ViewLayerHeight = measurementUnitServise.MmsToPoints(2);
                    defaultState.PrepregViewLayerHeight = measurementUnitServise.MmsToPoints(3);
                    defaultState.CoreViewLayerHeight = measurementUnitServise.MmsToPoints(4);
                    defaultState.EmptyViewLayerHeight = measurementUnitServise.MmsToPoints(1.5);
                    defaultState.RelationWidth = measurementUnitServise.MmsToPoints(12);
                    // Min and max are written last and directly through the private setters, which
                    // do not clamp; clamping happens only when the snapshot reaches the view's
                    // setters via SetState.
                    defaultState.MinLayerHeight = measurementUnitServise.MmsToPoints(1);
                    defaultState.MaxLayerHeight = measurementUnitServise.MmsToPoints(30);
                }
                return defaultState;
            }

            #endregion

            #region State Members
            /// <summary>
            /// Get-only, so it is assigned only in the two constructors and GetDefaultState never
            /// replaces it.
            /// </summary>
            public ElementCollectionDocumentItem.InternalData BaseInternalData { get; }
            public Vector Location { get; private set; }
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
            /// <summary>
            /// Corresponds to the view's BetweenLayersSpace.
            /// </summary>
            public double EmptyViewLayerHeight { get; private set; }
            public double RelationWidth { get; private set; }

            public LineStyle LineStyle { get; private set; }

            public FontStyle UsualLayerTextFontStyle { get; private set; }
            public Color UsualLayerTextColor { get; private set; }

            /// <summary>
            /// Corresponds to the view's SignalLayerTextFontStyle and SignalLayerTextColor.
            /// </summary>
            public FontStyle ElectricLayerTextFontStyle { get; private set; }
            public Color ElectricLayerTextColor { get; private set; }

            public FontStyle DielectricLayerTextFontStyle { get; private set; }
            public Color DielectricLayerTextColor { get; private set; }

            public LineStyle ViewLineStyle { get; private set; }
            public LineStyle HatchedLineStyle { get; private set; }
            public double HatchSpace { get; private set; }

            /// <summary>
            /// Plain stored values; the order rule for applying them to an item lives in SetState.
            /// </summary>
            public double MinLayerHeight { get; private set; }
            public double MaxLayerHeight { get; private set; }
            
            public string SourceStack { get; private set; }
            public bool IsShowDrillPairs { get; private set; }

            public bool IsAlignTableRows { get; private set; }
            #endregion
        }

        #endregion
    }
}
