using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;

/// <summary>
/// How one column of a drill table is shown: caption, place in the column order, visibility,
/// width, alignment and sort direction (null: not sorted by it, false: ascending, true:
/// descending).
/// </summary>
public class DrillTableColumnInfo
{
    public string Name { get; set; }

    public int Position { get; set; }

    public bool Visible { get; set; }

    public double Width { get; set; }

    public HorizontalAlignment HAlign { get; set; }

    public VerticalAlignment VAlign { get; set; }

    public bool? SortOrder { get; set; }

    public DrillTableColumnInfo Clone() => (DrillTableColumnInfo)MemberwiseClone();
}
