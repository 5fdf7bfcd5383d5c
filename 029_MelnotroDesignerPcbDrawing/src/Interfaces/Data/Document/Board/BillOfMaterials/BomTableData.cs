/*
 * Holds one laid-out bill-of-materials page: per-column cell text and measured sizes in matching
 * order, the row heights and column widths derived from them, and the overall table size including
 * lines.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

public class BomTableData
{
    public Vector TableSize { get; set; }
    public List<Tuple<BomColumnInfo, List<string>>> TableValues { get; set; }
    public List<Tuple<BomColumnInfo, List<Vector>>> TableSizes { get; set; }
    public double[] TableHeights { get; set; }
    public double[] TableWidths { get; set; }
}
