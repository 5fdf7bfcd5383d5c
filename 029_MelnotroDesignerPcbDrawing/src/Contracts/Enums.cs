/*
 * Defines the public contract enums for drawing options such as dimensions, reference markers,
 * sheets, zones, table columns, via and silkscreen display, alignment and snap anchors. Members
 * without explicit numbers count from 0 in declaration order, so inserting a member shifts every
 * later value. Each DefaultValue attribute here names the zero member, which is also what
 * default(T) yields. Description attributes hold display labels, which may differ from member
 * names.
 */
#nullable enable
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
///     Описывает положение радиального размера в относительно выноски.
/// </summary>
[DefaultValue(RadialDimensionTextPosition.AlignedWithLeader)]
public enum RadialDimensionTextPosition
{
    /// <summary>
    /// Declared in the same order as RadialDimensionTextPositionData, so each member has the same
    /// number as its V1 counterpart.
    /// </summary>
    [Description("Aligned With Leader")]
    AlignedWithLeader,

    [Description("Next to Leader")]
    NextToLeader,

    [Description("On Top of Elbow")]
    OnTopOfElbow,

    [Description("Next to Elbow")]
    NextToElbow
}

/// <summary>
///     Определяет единицу измерения размера радиуса.
/// </summary>
[DefaultValue(RadialDimensionValueMode.Radius)]
public enum RadialDimensionValueMode
{
    /// <summary>
    /// Radius is 0 and Diameter is 1, the same numbers as in RadialDimensionValueModeData.
    /// </summary>
    Radius,
    Diameter
}

/// <summary>
///     Определяет стиль границы.
/// </summary>
[DefaultValue(ReferenceBorderStyle.None)]
public enum ReferenceBorderStyle
{
    /// <summary>
    /// None through Oblong are 0 to 6, as in ReferenceBorderStyleData; CircleGost, TriangleGost,
    /// Hexagon and Flag (7 to 10) have no member there.
    /// </summary>
    [Description("None")]
    None,

    [Description("Square")]
    Square,

    [Description("Circle")]
    Circle,

    [Description("Triangle")]
    Triangle,

    [Description("Underline")]
    Underline,

    [Description("Box")]
    Box,

    [Description("Oblong")]
    Oblong,

    [Description("Circle (GOST)")]
    CircleGost,

    [Description("Triangle (GOST)")]
    TriangleGost,

    [Description("Hexagon")]
    Hexagon,

    [Description("Flag")]
    Flag
}

/// <summary>
///     Определяет режим отображения маркера.
/// </summary>
[DefaultValue(ReferenceMarkerDisplayMode.None)]
public enum ReferenceMarkerDisplayMode
{
    /// <summary>
    /// The None member carries the label Off; its numbers match ReferenceMarkerDisplayModeData.
    /// </summary>
    [Description("Off")]
    None,

    [Description("Inside contour")]
    InsideContour
}

public enum SelectionIndicatorPrimitiveType
{
    Polyline,
    Arc
}

public enum SheetSizingMode
{
    /// <summary>
    /// With no DefaultValue attribute, default(SheetSizingMode) is CustomSize, the zero member.
    /// </summary>
    CustomSize,
    StandardSize,
    FromTemplate
}

public enum ThreadResolveStatus
{
    Resolved,
    Unresolved
}

public enum ZoneLetterPosition
{
    Columns,
    Rows
}

public enum ZoneOrigin
{
    /// <summary>
    /// Only two origins exist, labelled Upper Left and Lower Right rather than by the member names.
    /// </summary>
    [Description("Upper Left")]
    TopLeft,
    [Description("Lower Right")]
    BottomRight
}

public enum TransmissionLineColumnType
{
    [Description("Impedance Id")]
    Id,
    [Description("Transmission Line")]
    LineType,
    [Description("Target Impedance")]
    TargetImpedance,
    [Description("Calculated Impedance")]
    CalculatedImpedance,
    [Description("Trace layer")]
    TraceLayer,
    /// <summary>
    /// LowerTraceWidth is labelled Wide Trace Width and UpperTraceWidth is labelled Narrow Trace
    /// Width, so the label and the member name read differently.
    /// </summary>
    [Description("Wide Trace Width")]
    LowerTraceWidth,
    [Description("Narrow Trace Width")]
    UpperTraceWidth,
    [Description("Gap")]
    Gap,
    [Description("Reference layers")]
    ReferenceLayers,
    [Description("Substack")]
    SubStack,
    [Description("Clearance")]
    Clearance,
    [Description("Target Tolerance")]
    TargetTolerance
}

public enum WireListColumnType
{
    /// <summary>
    /// Every member except Parameter sets Default = true on TableColumnType.
    /// </summary>
    [TableColumnType(Default = true)]
    Designator,

    [TableColumnType(Default = true)]
    From,

    [TableColumnType(Default = true)]
    To,

    [TableColumnType(Default = true)]
    Color,

    [TableColumnType(Default = true)]
    Gauge,

    [TableColumnType(Default = true)]
    OuterDiameter,

    [TableColumnType(Default = true)]
    Construction,

    [TableColumnType(Default = true)]
    Insulation,

    /// <summary>
    /// Parameter is the only member with Default = false and the only one with AllowMultiple =
    /// true.
    /// </summary>
    [TableColumnType(Default = false, AllowMultiple = true)]
    Parameter,

    [TableColumnType(Default = true)]
    Length,

    [TableColumnType(Default = true)]
    ColorName,

    /// <summary>
    /// Every member from FromCrimp to the end adds Visible = false.
    /// </summary>
    [TableColumnType(Default = true, Visible = false)]
    FromCrimp,

    [TableColumnType(Default = true, Visible = false)]
    ToCrimp,

    [TableColumnType(Default = true, Visible = false)]
    Cable,

    [TableColumnType(Default = true, Visible = false)]
    FromSeal,

    [TableColumnType(Default = true, Visible = false)]
    ToSeal,

    [TableColumnType(Default = true, Visible = false)]
    FromPlug,

    [TableColumnType(Default = true, Visible = false)]
    ToPlug,

    [TableColumnType(Default = true, Visible = false)]
    FromOther,

    [TableColumnType(Default = true, Visible = false)]
    ToOther,

    [TableColumnType(Default = true, Visible = false)]
    Twist,

    [TableColumnType(Default = true, Visible = false)]
    FromCrimpStripLength,

    [TableColumnType(Default = true, Visible = false)]
    FromCrimpPullOffLength,

    [TableColumnType(Default = true, Visible = false)]
    ToCrimpStripLength,

    [TableColumnType(Default = true, Visible = false)]
    ToCrimpPullOffLength
}

/// <summary>
///     Defines side on which view of PCB via is drawn
/// </summary>
public enum ViaTypeViewSide
{
    /// <summary>
    /// Both is a separate value, numbered 2, and not a flag combination of Top and Bottom.
    /// </summary>
    Top,
    Bottom,
    Both
}

[DefaultValue(TextOrientation.Horizontal)]
public enum TextOrientation
{
    Horizontal,

    /// <summary>
    /// Only AlongTheComponent has a Description; the numbers match TextOrientationData.
    /// </summary>
    [Description("Along the component")]
    AlongTheComponent,
}

[DefaultValue(VerticalAlignment.Top)]
public enum VerticalAlignment
{
    Top,
    Center,
    Bottom
}


public enum SilkScreenDisplayMode
{
    [Description("None")]
    None,
    [Description("With Components")]
    WithComponents,
    [Description("Without Components")]
    WithoutComponents
};

/// <summary>
/// Enum, используется при настройке дополнительного отображения портов нетлистов на виде.
/// </summary>
[DefaultValue(SnapAnchorType.PointOnPage)]
public enum SnapAnchorType
{
    /// <summary>
    /// Values are explicit and skip 1. SnapAnchorTypeData numbers ContentPoint 1 and Snap 2, so the
    /// two enums agree by number only on PointOnPage and Snap.
    /// </summary>
    PointOnPage = 0, 
    Snap = 2,
    ContentPoint = 3
}
