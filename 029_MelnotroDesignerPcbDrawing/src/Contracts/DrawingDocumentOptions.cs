/*
 * Stores the settings in private fields behind properties whose setters all go through SetField.
 * An assignment stores the value and raises PropertyChanged with that property's name only when
 * the new value differs from the old one. Nothing is checked or clamped here, so callers must keep
 * any range they need before they assign. Two values are computed on read from the grid and
 * snapping fields rather than stored, and they raise no notifications of their own. Clone gives a
 * copy with its own style objects and layer-colour entries and no subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Document-wide settings: zones, dimension precision and units, grid and snapping, default
    /// font and colours, how non-fitted components are shown, the assembly variant, BOM source and
    /// layer colours. Each change raises PropertyChanged with the option's name (the options view
    /// model reads and writes the options by those names).
    /// </summary>
    public class DrawingDocumentOptions : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields. Within this class each one is written only by its property's SetField
        /// call, except that Clone swaps the copy's style and layer-colour references for fresh
        /// ones.
        /// </summary>
        private bool iterateZonesAcrossSheets;
        private ZoneOrigin zoneOrigin;
        private ZoneLetterPosition zoneLetterPosition;
        private int primaryNominalPrecision;
        private int primaryTolerancePrecision;
        private int dualNominalPrecision;
        private int dualTolerancePrecision;
        /// <summary>
        /// A string, so SetField compares it by content: assigning an equal but distinct string
        /// raises no event.
        /// </summary>
        private string decimalSeparator;
        private MeasurementSystem dualUnits;
        private bool removeLeadingZeros;
        private double gridSize;
        private double gridMultiplier;
        private bool gridVisible;
        private Color gridColor;
        private bool snapEnabled;
        private bool snapToGrid;
        private bool snapToVertices;
        private bool snapToLineCenters;
        private bool snapToCircleCenters;
        private bool snapToComponentReferences;
        private bool snapToPrimitiveBoundaries;
        private bool snapToVisible;
        private double snappingDistance;
        private double snappingDistanceMultiplier;
        private Scale scale;
        private FontStyle fontStyle;
        private Color borderColor;
        private Color sheetColor;
        private NonFittedComponentDisplayMode nonFittedComponentDisplayMode;
        private FillStyle nonFittedComponentHatchingStyle;
        private FontStyle nonFittedFont;
        private string nonFittedText;
        private Color nonFittedFontColor;
        private double nonFittedFontMaxSize;
        private double nonFittedFontMinSize;
        private string assemblyVariant;
        private NotesOrder notesOrder;
        private HoleDisplayMode projectionHoleDisplayMode;
        /// <summary>
        /// Nullable, so null is a state distinct from layer id 0 and compares unequal to it in
        /// SetField; the same holds for the bottom layer id.
        /// </summary>
        private uint? topAssemblyLayerId;
        private uint? bottomAssemblyLayerId;
        private BomDataSource bomDataSource;
        private IEnumerable<Interfaces.Data.Document.Board.BillOfMaterials.BomColumn> bomGroupPattern;
        /// <summary>
        /// An array, so SetField compares it by reference: replacing an element inside the same
        /// array raises no PropertyChanged, while assigning a new array with identical contents
        /// does.
        /// </summary>
        private Tuple<GoalType, DielectricType, FillStyle>[] layerColors;
        private LineStyleSettings lineStyleSettings;

        /// <summary>
        /// Raised synchronously from SetField after the field already holds the new value, and only
        /// when the value changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public bool IterateZonesAcrossSheets
        {
            get => iterateZonesAcrossSheets;
            set => SetField(ref iterateZonesAcrossSheets, value);
        }

        public ZoneOrigin ZoneOrigin
        {
            get => zoneOrigin;
            set => SetField(ref zoneOrigin, value);
        }

        public ZoneLetterPosition ZoneLetterPosition
        {
            get => zoneLetterPosition;
            set => SetField(ref zoneLetterPosition, value);
        }

        public int PrimaryNominalPrecision
        {
            get => primaryNominalPrecision;
            set => SetField(ref primaryNominalPrecision, value);
        }

        public int PrimaryTolerancePrecision
        {
            get => primaryTolerancePrecision;
            set => SetField(ref primaryTolerancePrecision, value);
        }

        public int DualNominalPrecision
        {
            get => dualNominalPrecision;
            set => SetField(ref dualNominalPrecision, value);
        }

        public int DualTolerancePrecision
        {
            get => dualTolerancePrecision;
            set => SetField(ref dualTolerancePrecision, value);
        }

        public string DecimalSeparator
        {
            get => decimalSeparator;
            set => SetField(ref decimalSeparator, value);
        }

        public MeasurementSystem DualUnits
        {
            get => dualUnits;
            set => SetField(ref dualUnits, value);
        }

        public bool RemoveLeadingZeros
        {
            get => removeLeadingZeros;
            set => SetField(ref removeLeadingZeros, value);
        }

        /// <summary>
        /// GetSnappingDistance depends on this property, SnappingDistance and
        /// SnappingDistanceMultiplier. SetField names only the property that was assigned, so
        /// anyone tracking the effective snapping distance must listen for all three names.
        /// </summary>
        public double GridSize
        {
            get => gridSize;
            set => SetField(ref gridSize, value);
        }

        public double GridMultiplier
        {
            get => gridMultiplier;
            set => SetField(ref gridMultiplier, value);
        }

        public bool GridVisible
        {
            get => gridVisible;
            set => SetField(ref gridVisible, value);
        }

        public Color GridColor
        {
            get => gridColor;
            set => SetField(ref gridColor, value);
        }

        public bool SnapEnabled
        {
            get => snapEnabled;
            set => SetField(ref snapEnabled, value);
        }

        public bool SnapToGrid
        {
            get => snapToGrid;
            set => SetField(ref snapToGrid, value);
        }

        public bool SnapToVertices
        {
            get => snapToVertices;
            set => SetField(ref snapToVertices, value);
        }

        public bool SnapToLineCenters
        {
            get => snapToLineCenters;
            set => SetField(ref snapToLineCenters, value);
        }

        public bool SnapToCircleCenters
        {
            get => snapToCircleCenters;
            set => SetField(ref snapToCircleCenters, value);
        }

        public bool SnapToComponentReferences
        {
            get => snapToComponentReferences;
            set => SetField(ref snapToComponentReferences, value);
        }

        public bool SnapToPrimitiveBoundaries
        {
            get => snapToPrimitiveBoundaries;
            set => SetField(ref snapToPrimitiveBoundaries, value);
        }

        public bool SnapToVisible
        {
            get => snapToVisible;
            set => SetField(ref snapToVisible, value);
        }

        public double SnappingDistance
        {
            get => snappingDistance;
            set => SetField(ref snappingDistance, value);
        }

        /// <summary>
        /// Above zero, this switches the effective snapping distance to GridSize times this value:
        /// a grid of 2.5 and a multiplier of 2 give 5. At zero or below, negatives included, the
        /// fixed SnappingDistance applies and this value is ignored.
        /// </summary>
        public double SnappingDistanceMultiplier
        {
            get => snappingDistanceMultiplier;
            set => SetField(ref snappingDistanceMultiplier, value);
        }

        /// <summary>
        /// Reference-typed: SetField relies on the type's own Equals to decide whether reassigning
        /// an equal instance notifies, and Clone gives the copy its own Scale.
        /// </summary>
        public Scale Scale
        {
            get => scale;
            set => SetField(ref scale, value);
        }

        public FontStyle FontStyle
        {
            get => fontStyle;
            set => SetField(ref fontStyle, value);
        }

        public Color BorderColor
        {
            get => borderColor;
            set => SetField(ref borderColor, value);
        }

        public Color SheetColor
        {
            get => sheetColor;
            set => SetField(ref sheetColor, value);
        }

        public NonFittedComponentDisplayMode NonFittedComponentDisplayMode
        {
            get => nonFittedComponentDisplayMode;
            set => SetField(ref nonFittedComponentDisplayMode, value);
        }

        public FillStyle NonFittedComponentHatchingStyle
        {
            get => nonFittedComponentHatchingStyle;
            set => SetField(ref nonFittedComponentHatchingStyle, value);
        }

        public FontStyle NonFittedFont
        {
            get => nonFittedFont;
            set => SetField(ref nonFittedFont, value);
        }

        public string NonFittedText
        {
            get => nonFittedText;
            set => SetField(ref nonFittedText, value);
        }

        public Color NonFittedFontColor
        {
            get => nonFittedFontColor;
            set => SetField(ref nonFittedFontColor, value);
        }

        public double NonFittedFontMaxSize
        {
            get => nonFittedFontMaxSize;
            set => SetField(ref nonFittedFontMaxSize, value);
        }

        public double NonFittedFontMinSize
        {
            get => nonFittedFontMinSize;
            set => SetField(ref nonFittedFontMinSize, value);
        }

        public string AssemblyVariant
        {
            get => assemblyVariant;
            set => SetField(ref assemblyVariant, value);
        }

        public NotesOrder NotesOrder
        {
            get => notesOrder;
            set => SetField(ref notesOrder, value);
        }

        public HoleDisplayMode ProjectionHoleDisplayMode
        {
            get => projectionHoleDisplayMode;
            set => SetField(ref projectionHoleDisplayMode, value);
        }

        public uint? TopAssemblyLayerId
        {
            get => topAssemblyLayerId;
            set => SetField(ref topAssemblyLayerId, value);
        }

        public uint? BottomAssemblyLayerId
        {
            get => bottomAssemblyLayerId;
            set => SetField(ref bottomAssemblyLayerId, value);
        }

        public BomDataSource BomDataSource
        {
            get => bomDataSource;
            set => SetField(ref bomDataSource, value);
        }

        public IEnumerable<Interfaces.Data.Document.Board.BillOfMaterials.BomColumn> BomGroupPattern
        {
            get => bomGroupPattern;
            set => SetField(ref bomGroupPattern, value);
        }

        public Tuple<GoalType, DielectricType, FillStyle>[] LayerColors
        {
            get => layerColors;
            set => SetField(ref layerColors, value);
        }

        public LineStyleSettings LineStyleSettings
        {
            get => lineStyleSettings;
            set => SetField(ref lineStyleSettings, value);
        }

        /// <summary>
        /// A multiplier above zero means the snapping distance follows the grid.
        /// </summary>
        public bool SnappingDistanceMultiplierUsage => SnappingDistanceMultiplier > 0;

        /// <summary>
        /// The snapping distance in effect: a multiple of the grid size while a multiplier is set,
        /// else the fixed distance.
        /// </summary>
        public double GetSnappingDistance => SnappingDistanceMultiplierUsage ? GridSize * SnappingDistanceMultiplier : SnappingDistance;

        /// <summary>
        /// A copy sharing nothing mutable with this one (styles, scale, settings and layer colours
        /// are copied too); event subscribers are not copied.
        /// </summary>
        public DrawingDocumentOptions Clone()
        {
            // MemberwiseClone copies every field, the event's delegate field included, so enums,
            // numbers, Colors and strings come across as they are.
            var clone = (DrawingDocumentOptions)MemberwiseClone();
            // Without this, the copy would raise its changes to the original's subscribers, which
            // never subscribed to it.
            clone.PropertyChanged = null;
            // Each reference-typed style is replaced with its own Clone result; the
            // null-conditional keeps a null style null instead of throwing.
            clone.scale = scale?.Clone();
            clone.fontStyle = fontStyle?.Clone();
            clone.nonFittedFont = nonFittedFont?.Clone();
            clone.nonFittedComponentHatchingStyle = nonFittedComponentHatchingStyle?.Clone();
            clone.lineStyleSettings = lineStyleSettings?.Clone();
            // Builds a new array of new tuples: the two enum items are copied, the FillStyle item
            // is cloned, and a null FillStyle or a null array stays null. Two source entries, for
            // example, give a two-entry array whose tuples and FillStyles are distinct from the
            // source's.
            clone.layerColors = layerColors?.Select(c => Tuple.Create(c.Item1, c.Item2, c.Item3?.Clone())).ToArray();
            return clone;
        }

        /// <summary>
        /// CallerMemberName fills propertyName with the calling property's name, so each setter
        /// reports itself without passing it. EqualityComparer&lt;T&gt;.Default compares enums,
        /// Colors, numbers, bools and nullable ids by value, strings by content, and other
        /// reference types by their own Equals. For doubles, NaN counts as equal to NaN, so
        /// assigning NaN twice notifies once.
        /// </summary>
        private void SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            // The field is assigned before the event is raised, so handlers read the new value;
            // with no subscribers, the null-conditional skips the call.
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
