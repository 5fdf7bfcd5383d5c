/*
 * Display labels for kinds of board outline change, grouped by what changed: a region, a split
 * line, a bend, or the board's overall shape, thickness or color.
 */
namespace Melnotro.Designer.Mechatronic.Contracts.Design.Changes;


public class BoardChangeTypes
{
    /// <summary>
    /// Regions, split lines and bends each have added, removed and properties labels; regions also
    /// get a shape label.
    /// </summary>
    public const string BoardOutlineRegionAddedChange = "Region added";
    public const string BoardOutlineRegionRemovedChange = "Region removed";
    public const string BoardOutlineRegionShapeChange = "Region shape";
    public const string BoardOutlineRegionPropertiesChange = "Region properties";

    public const string BoardOutlineSplitlineAddedChange = "Splitline added";
    public const string BoardOutlineSplitlineRemovedChange = "Splitline removed";
    public const string BoardOutlineSplitlinePropertiesChange = "Splitline properties";

    public const string BoardOutlineBendAddedChange = "Bend added";
    public const string BoardOutlineBendRemovedChange = "Bend removed";
    public const string BoardOutlineBendPropertiesChange = "Bend properties";

    public const string BoardOutlineShapeChange = "Shape";
    public const string BoardOutlineThicknessChange = "Thickness";
    public const string BoardOutlineColorChange = "Color";
}
