/*
 * Columns of a harness connection table, each marked by a TableColumnType attribute with its
 * default inclusion and, for some, a display name, sort index, visibility or permission to repeat.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Harness;

public enum ConnectionTableColumnType
{
    /// <summary>
    /// Pin is the only column that sets SortIndex, here 1.
    /// </summary>
    [TableColumnType(Default = true, SortIndex = 1)]
    Pin,
    [TableColumnType(Default = true)]
    Part,
    [TableColumnType(Name = "Designator", Default = true)]
    WireDesignator,
    [TableColumnType(Name = "Color", Default = true)]
    WireColor,
    /// <summary>
    /// Parameter is the only column that is off by default and the only one that may appear more
    /// than once.
    /// </summary>
    [TableColumnType(Default = false, AllowMultiple = true)]
    Parameter,
    [TableColumnType(Name = "Length", Default = true)]
    WireLength,
    [TableColumnType(Name = "ColorName", Default = true)]
    WireColorName,
    /// <summary>
    /// Every column from Crimp to CrimpPullOffLength is on by default but sets Visible to false.
    /// </summary>
    [TableColumnType(Default = true, Visible = false)]
    Crimp,
    [TableColumnType(Default = true, Visible = false)]
    Cable,
    [TableColumnType(Default = true, Visible = false)]
    ToPin,
    [TableColumnType(Default = true, Visible = false)]
    ToPart,
    [TableColumnType(Default = true, Visible = false)]
    Seal,
    [TableColumnType(Default = true, Visible = false)]
    Plug,
    [TableColumnType(Default = true, Visible = false)]
    Other,
    [TableColumnType(Default = true, Visible = false)]
    Twist,    
    [TableColumnType(Default = true, Visible = false)]
    CrimpStripLength,
    [TableColumnType(Default = true, Visible = false)]
    CrimpPullOffLength
}
