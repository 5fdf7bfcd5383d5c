/*
 * Sorts bill-of-materials rows held column by column, keeping all columns aligned. A list of row
 * indices is sorted with this class as the comparer, and then every column is rebuilt in that
 * index order. Only columns whose Order has a value take part as sort keys, checked in list order.
 * Order true gives ascending order and false descending. Cells are compared as integers when the
 * column's DataType is 2, as letter prefix plus number for Designator columns, and otherwise as
 * invariant-culture strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

internal class BomCellSorter : IComparer<int>
{
    private int rowCount;
    private List<int> index;
    private List<Tuple<BomColumnInfo, List<string>>> key;
    private List<Tuple<BomColumnInfo, List<string>>> cells;

    public List<Tuple<BomColumnInfo, List<string>>> Sort(List<Tuple<BomColumnInfo, List<string>>> values)
    {
        cells = values;
        // When no column has an Order, the input list is returned as is.
        if (!Init())
        {
            return cells;
        }

        index.Sort(this);
        return Reorder();
    }

    private bool Init()
    {
        rowCount = 0;
        key = cells.Where((Tuple<BomColumnInfo, List<string>> i) => i.Item1.Order.HasValue).ToList();
        if (key.Count == 0)
        {
            return false;
        }

        cells.ForEach(delegate(Tuple<BomColumnInfo, List<string>> i)
        {
            // The row count is the longest column. Shorter columns are padded with null in Reorder
            // through ElementAtOrDefault.
            rowCount = Math.Max(rowCount, i.Item2.Count);
        });
        index = Enumerable.Range(0, rowCount).ToList();
        return true;
    }

    private List<Tuple<BomColumnInfo, List<string>>> Reorder()
    {
        List<Tuple<BomColumnInfo, List<string>>> list = new List<Tuple<BomColumnInfo, List<string>>>(cells.Count);
        foreach (Tuple<BomColumnInfo, List<string>> cell in cells)
        {
            int rowPosition = 0;
            string[] array = new string[rowCount];
            foreach (int item in index)
            {
                array[rowPosition] = cell.Item2.ElementAtOrDefault(item);
                rowPosition++;
            }

            list.Add(new Tuple<BomColumnInfo, List<string>>(cell.Item1, array.ToList()));
        }

        return list;
    }

    /// <summary>
    /// The first ordered column that tells the rows apart decides. For example, a raw result of 1
    /// on a column with Order false becomes -1.
    /// </summary>
    public int Compare(int x, int y)
    {
        int result = 0;
        foreach (Tuple<BomColumnInfo, List<string>> item in key)
        {
            string x2 = item.Item2.ElementAtOrDefault(x);
            string y2 = item.Item2.ElementAtOrDefault(y);
            result = Compare(item.Item1, x2, y2);
            if (result != 0)
            {
                bool value = item.Item1.Order.Value;
                return result * ((!value) ? (-1) : 1);
            }
        }

        return result;
    }

    public int Compare(BomColumnInfo column, string x, string y)
    {
        // Both values must parse as integers; otherwise the checks below apply.
        if (column.DataType == 2 && int.TryParse(x, out var result) && int.TryParse(y, out var result2))
        {
            return result.CompareTo(result2);
        }

        // The name check is case-sensitive. For "R9" vs "R10" the prefixes match and 9 < 9 is
        // false but 9 < 10, so R9 comes first, whereas a plain string compare would put R10 first.
        if (column.Name.Contains("Designator") && ParseDesignator(x, out var partType, out result) && ParseDesignator(y, out var partType2, out result2))
        {
            int partTypeComparison = string.Compare(partType, partType2, StringComparison.InvariantCulture);
            if (partTypeComparison != 0)
            {
                return partTypeComparison;
            }

            return result.CompareTo(result2);
        }

        return string.Compare(x, y, StringComparison.InvariantCulture);
    }

    /// <summary>
    /// The part type is the leading letters, and the number is the digits right after them. For
    /// example, "C12a" gives "C" and 12, "12" gives "" and 12, and "R" fails because no digits
    /// follow.
    /// </summary>
    private bool ParseDesignator(string value, out string partType, out int partNo)
    {
        partType = new string(value.TakeWhile(char.IsLetter).ToArray());
        return int.TryParse(new string(value.Skip(partType.Length).TakeWhile(char.IsDigit).ToArray()), out partNo);
    }
}
