/*
 * Converts a drawing document's options to and from a form that can be serialized as a data
 * contract. FromObject copies each option into a new instance of this class and turns colours,
 * units, scale, BOM settings and line styles into their data types. It replaces font and fill
 * styles with integer resource ids taken from the fill-data environment. ToObject reverses the
 * conversion, looking the ids up through the fill-object environment. Layer colours are three-item
 * tuples on the options object and LayerColorData records here.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

/// <summary>
/// Serialized form of the document options; styles are stored by their resource ids.
/// </summary>
[DataContract(Name = "DocumentOptions")]
internal class DrawingDocumentOptionsData
{
    [DataMember] public bool IterateZonesAcrossSheets { get; set; }
    [DataMember] public ZoneOrigin ZoneOrigin { get; set; }
    [DataMember] public ZoneLetterPosition ZoneLetterPosition { get; set; }
    [DataMember] public int PrimaryNominalPrecision { get; set; }
    [DataMember] public int PrimaryTolerancePrecision { get; set; }
    [DataMember] public int DualNominalPrecision { get; set; }
    [DataMember] public int DualTolerancePrecision { get; set; }
    /// <summary>
    /// Copied as is in both directions; a null separator stays null.
    /// </summary>
    [DataMember] public string DecimalSeparator { get; set; }
    /// <summary>
    /// Converted with ToData when writing and ToObject when reading; neither direction checks for
    /// null first.
    /// </summary>
    [DataMember] public MeasurementSystemData DualUnits { get; set; }
    [DataMember] public bool RemoveLeadingZeros { get; set; }
    [DataMember] public double GridSize { get; set; }
    [DataMember] public double GridMultiplier { get; set; }
    [DataMember] public bool GridVisible { get; set; }
    /// <summary>
    /// On reading, a null colour becomes the colour type's default value; the same rule holds for
    /// BorderColor, SheetColor and NonFittedFontColor.
    /// </summary>
    [DataMember] public ColorData GridColor { get; set; }
    [DataMember] public bool SnapEnabled { get; set; }
    [DataMember] public bool SnapToGrid { get; set; }
    [DataMember] public bool SnapToVertices { get; set; }
    [DataMember] public bool SnapToLineCenters { get; set; }
    [DataMember] public bool SnapToCircleCenters { get; set; }
    [DataMember] public bool SnapToComponentReferences { get; set; }
    [DataMember] public bool SnapToPrimitiveBoundaries { get; set; }
    [DataMember] public bool SnapToVisible { get; set; }
    [DataMember] public double SnappingDistance { get; set; }
    [DataMember] public double SnappingDistanceMultiplier { get; set; }
    /// <summary>
    /// Null on either side stays null: FromObject checks the options' Scale and ToObject uses a
    /// null-conditional call.
    /// </summary>
    [DataMember] public ScaleData Scale { get; set; }
    /// <summary>
    /// Holds a resource id, not the style itself: FromObject gets it from environment.GetResourceId
    /// and ToObject turns it back with environment.GetFontStyle.
    /// </summary>
    [DataMember] public int FontStyle { get; set; }
    [DataMember] public ColorData BorderColor { get; set; }
    [DataMember] public ColorData SheetColor { get; set; }
    [DataMember] public NonFittedComponentDisplayMode NonFittedComponentDisplayMode { get; set; }
    /// <summary>
    /// A resource id for a fill style; ToObject resolves it with GetFillStyle, not GetFontStyle.
    /// </summary>
    [DataMember] public int NonFittedComponentHatchingStyle { get; set; }
    /// <summary>
    /// A resource id for a font style, resolved with GetFontStyle like FontStyle.
    /// </summary>
    [DataMember] public int NonFittedFont { get; set; }
    [DataMember] public string NonFittedText { get; set; }
    [DataMember] public ColorData NonFittedFontColor { get; set; }
    [DataMember] public double NonFittedFontMaxSize { get; set; }
    [DataMember] public double NonFittedFontMinSize { get; set; }
    [DataMember] public string AssemblyVariant { get; set; }
    [DataMember] public NotesOrder NotesOrder { get; set; }
    [DataMember] public HoleDisplayMode ProjectionHoleDisplayMode { get; set; }
    /// <summary>
    /// Nullable, so a document with no assembly layer chosen keeps null rather than a layer id of
    /// 0; copied as is.
    /// </summary>
    [DataMember] public uint? TopAssemblyLayerId { get; set; }
    [DataMember] public uint? BottomAssemblyLayerId { get; set; }
    /// <summary>
    /// Converted with ToData and ToObject without a null check, unlike the group pattern below.
    /// </summary>
    [DataMember] public BomDataSourceData BomDataSource { get; set; }
    /// <summary>
    /// Each column is converted one by one. A null array stays null when writing, but on reading it
    /// becomes BillOfMaterialsLogic.DefaultGroupPattern.
    /// </summary>
    [DataMember] public BomColumnData[] BomGroupPattern { get; set; }
    /// <summary>
    /// One record per tuple on the options object; the fill style in each record is a resource id.
    /// A null list stays null in both directions.
    /// </summary>
    [DataMember] public LayerColorData[] LayerColors { get; set; }
    /// <summary>
    /// Null is written as null, but on reading it becomes a new LineStyleSettings, so the loaded
    /// options always have an instance.
    /// </summary>
    [DataMember] public LineStyleSettingsData LineStyleSettings { get; set; }

    /// <summary>
    /// Builds the data in a single object initializer. Every font or fill style, including each
    /// layer colour's fill style, goes through environment.GetResourceId, so the environment
    /// collects all style resources the document refers to while the options are written.
    /// </summary>
    public static DrawingDocumentOptionsData FromObject(DrawingDocumentOptions obj, IFillDataEnvironment environment)
    {
        return new DrawingDocumentOptionsData
        {
            IterateZonesAcrossSheets = obj.IterateZonesAcrossSheets,
            ZoneOrigin = obj.ZoneOrigin,
            ZoneLetterPosition = obj.ZoneLetterPosition,
            PrimaryNominalPrecision = obj.PrimaryNominalPrecision,
            PrimaryTolerancePrecision = obj.PrimaryTolerancePrecision,
            DualNominalPrecision = obj.DualNominalPrecision,
            DualTolerancePrecision = obj.DualTolerancePrecision,
            DecimalSeparator = obj.DecimalSeparator,
            DualUnits = obj.DualUnits.ToData(),
            RemoveLeadingZeros = obj.RemoveLeadingZeros,
            GridSize = obj.GridSize,
            GridMultiplier = obj.GridMultiplier,
            GridVisible = obj.GridVisible,
            GridColor = obj.GridColor.ToData(),
            SnapEnabled = obj.SnapEnabled,
            SnapToGrid = obj.SnapToGrid,
            SnapToVertices = obj.SnapToVertices,
            SnapToLineCenters = obj.SnapToLineCenters,
            SnapToCircleCenters = obj.SnapToCircleCenters,
            SnapToComponentReferences = obj.SnapToComponentReferences,
            SnapToPrimitiveBoundaries = obj.SnapToPrimitiveBoundaries,
            SnapToVisible = obj.SnapToVisible,
            SnappingDistance = obj.SnappingDistance,
            SnappingDistanceMultiplier = obj.SnappingDistanceMultiplier,
            Scale = obj.Scale != null ? ScaleData.FromObject(obj.Scale) : null,
            FontStyle = environment.GetResourceId(obj.FontStyle),
            BorderColor = obj.BorderColor.ToData(),
            SheetColor = obj.SheetColor.ToData(),
            NonFittedComponentDisplayMode = obj.NonFittedComponentDisplayMode,
            NonFittedComponentHatchingStyle = environment.GetResourceId(obj.NonFittedComponentHatchingStyle),
            NonFittedFont = environment.GetResourceId(obj.NonFittedFont),
            NonFittedText = obj.NonFittedText,
            NonFittedFontColor = obj.NonFittedFontColor.ToData(),
            NonFittedFontMaxSize = obj.NonFittedFontMaxSize,
            NonFittedFontMinSize = obj.NonFittedFontMinSize,
            AssemblyVariant = obj.AssemblyVariant,
            NotesOrder = obj.NotesOrder,
            ProjectionHoleDisplayMode = obj.ProjectionHoleDisplayMode,
            TopAssemblyLayerId = obj.TopAssemblyLayerId,
            BottomAssemblyLayerId = obj.BottomAssemblyLayerId,
            BomDataSource = obj.BomDataSource.ToData(),
            BomGroupPattern = obj.BomGroupPattern?.Select(c => c.ToData()).ToArray(),
            LayerColors = obj.LayerColors?.Select(c => new LayerColorData
            {
                GoalType = c.Item1.ToData(),
                DielectricType = c.Item2,
                FillStyle = environment.GetResourceId(c.Item3),
            }).ToArray(),
            LineStyleSettings = obj.LineStyleSettings != null ? LineStyleSettingsData.FromObject(obj.LineStyleSettings) : null,
        };
    }

    /// <summary>
    /// Options missing from older files keep the values a new options object has.
    /// </summary>
    public DrawingDocumentOptions ToObject(IFillObjectEnvironment environment)
    {
        // Assigns every option from the data. Value-typed members are copied straight across. Null
        // reference members get these fallbacks: colours become default, the group pattern becomes
        // the default pattern, and line style settings become a fresh object. Scale, DualUnits,
        // BomDataSource and LayerColors get no fallback. Style ids are resolved through the
        // environment.
        return new DrawingDocumentOptions
        {
            IterateZonesAcrossSheets = IterateZonesAcrossSheets,
            ZoneOrigin = ZoneOrigin,
            ZoneLetterPosition = ZoneLetterPosition,
            PrimaryNominalPrecision = PrimaryNominalPrecision,
            PrimaryTolerancePrecision = PrimaryTolerancePrecision,
            DualNominalPrecision = DualNominalPrecision,
            DualTolerancePrecision = DualTolerancePrecision,
            DecimalSeparator = DecimalSeparator,
            DualUnits = DualUnits.ToObject(),
            RemoveLeadingZeros = RemoveLeadingZeros,
            GridSize = GridSize,
            GridMultiplier = GridMultiplier,
            GridVisible = GridVisible,
            GridColor = GridColor?.ToObject() ?? default,
            SnapEnabled = SnapEnabled,
            SnapToGrid = SnapToGrid,
            SnapToVertices = SnapToVertices,
            SnapToLineCenters = SnapToLineCenters,
            SnapToCircleCenters = SnapToCircleCenters,
            SnapToComponentReferences = SnapToComponentReferences,
            SnapToPrimitiveBoundaries = SnapToPrimitiveBoundaries,
            SnapToVisible = SnapToVisible,
            SnappingDistance = SnappingDistance,
            SnappingDistanceMultiplier = SnappingDistanceMultiplier,
            Scale = Scale?.ToObject(),
            FontStyle = environment.GetFontStyle(FontStyle),
            BorderColor = BorderColor?.ToObject() ?? default,
            SheetColor = SheetColor?.ToObject() ?? default,
            NonFittedComponentDisplayMode = NonFittedComponentDisplayMode,
            NonFittedComponentHatchingStyle = environment.GetFillStyle(NonFittedComponentHatchingStyle),
            NonFittedFont = environment.GetFontStyle(NonFittedFont),
            NonFittedText = NonFittedText,
            NonFittedFontColor = NonFittedFontColor?.ToObject() ?? default,
            NonFittedFontMaxSize = NonFittedFontMaxSize,
            NonFittedFontMinSize = NonFittedFontMinSize,
            AssemblyVariant = AssemblyVariant,
            NotesOrder = NotesOrder,
            ProjectionHoleDisplayMode = ProjectionHoleDisplayMode,
            TopAssemblyLayerId = TopAssemblyLayerId,
            BottomAssemblyLayerId = BottomAssemblyLayerId,
            BomDataSource = BomDataSource.ToObject(),
            BomGroupPattern = BomGroupPattern?.Select(c => c.ToObject()).ToArray() ?? BillOfMaterialsLogic.DefaultGroupPattern,
            LayerColors = LayerColors?.Select(c => Tuple.Create(c.GoalType.ToObject(), c.DielectricType, environment.GetFillStyle(c.FillStyle))).ToArray(),
            LineStyleSettings = LineStyleSettings?.ToObject() ?? new LineStyleSettings(),
        };
    }
}

/// <summary>
/// One layer colour of the options: layer goal, dielectric kind and the fill style's resource id.
/// </summary>
[DataContract(Name = "LayerColor")]
internal class LayerColorData
{
    /// <summary>
    /// Converted with ToData when written and with ToObject when read back into the tuple's first
    /// item.
    /// </summary>
    [DataMember] public GoalTypeData GoalType { get; set; }
    /// <summary>
    /// The tuple's second item, copied unchanged.
    /// </summary>
    [DataMember] public DielectricType DielectricType { get; set; }
    /// <summary>
    /// The resource id of the tuple's third item, a fill style. It comes from GetResourceId when
    /// written and is resolved with GetFillStyle when read.
    /// </summary>
    [DataMember] public int FillStyle { get; set; }
}
