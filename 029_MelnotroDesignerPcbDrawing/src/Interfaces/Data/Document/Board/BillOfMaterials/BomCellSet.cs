/*
 * Builds the column-major text grid of a bill-of-materials table from a view. Update keeps the
 * view and the dimension helper only while it runs. During that time it fills Header with one
 * title per shown column and Cells with one formatted string per remaining group, sorts the rows
 * and then releases both references. Any member that reads the view or the helper,
 * GetItemDimensionString included, therefore works only during an Update call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

public class BomCellSet : IBomFormatter
{
    /// <summary>
    /// Group count before visibility filtering; GetRowTableIndex uses it as the offset for rows
    /// that are not group rows.
    /// </summary>
    private int realGroupsCount;
    private BillOfMaterialsView view;
    private DimensionValueTextRenderingHelper dimensionValueTextRenderingHelper;
    private List<Tuple<BomColumnInfo, List<string>>> cells;

    public List<Tuple<BomColumnInfo, List<string>>> Header { get; }

    public List<Tuple<BomColumnInfo, List<string>>> Cells => cells;

    public BomCellSet()
    {
        cells = new List<Tuple<BomColumnInfo, List<string>>>();
        Header = new List<Tuple<BomColumnInfo, List<string>>>();
    }

    public void Update(BillOfMaterialsView argView, DimensionValueTextRenderingHelper argDimensionValueTextRenderingHelper)
    {
        view = argView;
        dimensionValueTextRenderingHelper = argDimensionValueTextRenderingHelper;
        Cells.Clear();
        Header.Clear();
        Update();
        Sort();
        // The view and helper are held only for the length of this call, so nothing outlives the
        // view passed in.
        view = null;
        dimensionValueTextRenderingHelper = null;
    }

    private bool IsHarnessLengthColumn(BomColumnInfo column)
    {
        if (!view.Document.DocumentKind.IsHarnessDocument())
        {
            return false;
        }

        return column.Name.Equals("Length", StringComparison.OrdinalIgnoreCase);
    }

    private void Update()
    {
        BillOfMaterialsLogic logic = view.GetActiveLogic();
        BomOptions options = view.GetOptions();
        // Each group is paired with its zero-based position before filtering, so the numbers
        // survive when groups are dropped. For example, if group 1 of groups 0..2 is removed, the
        // rest keep numbers 0 and 2.
        Tuple<int, BomGroup>[] numberedGroups = logic.GetGroupedComponents(options).Select((BomGroup components, int i) => Tuple.Create(i, components)).ToArray();
        realGroupsCount = numberedGroups.Length;
        numberedGroups = FilterComponentsInGroups_ExplicitGroups(numberedGroups).ToArray();
        BomColumnInfo[] columns = view.ShowedColumns.ToArray();
        GroupItemPresenter presenter = new GroupItemPresenter(logic, this);
        foreach (BomColumnInfo source in columns)
        {
            // Header and Cells share this one cloned column instance, so both describe the same
            // column object.
            BomColumnInfo key = source.Clone();
            // Falls back to the column's own name when no alias is returned.
            string value = logic.GetColumnAlias(options, key) ?? source.Name;
            List<string> list = new List<string> { value };
            Header.Add(new Tuple<BomColumnInfo, List<string>>(key, list));
            list = new List<string>();
            Cells.Add(new Tuple<BomColumnInfo, List<string>>(key, list));
            foreach (Tuple<int, BomGroup> tuple in numberedGroups)
            {
                int groupNumber = tuple.Item1;
                BomGroup bomGroup = tuple.Item2;
                string text = presenter.FormatText(source, bomGroup, groupNumber);
                // The length conversion applies only in harness documents, and only to a column
                // named "Length" (any case).
                if (IsHarnessLengthColumn(source))
                {
                    text = text.ConvertLength(view);
                }

                list.Add(text);
            }
        }
    }

    private void Sort()
    {
        BomCellSorter bomCellSorter = new BomCellSorter();
        // The sorter may return a new list, so the field is reassigned. Header is left unsorted.
        cells = bomCellSorter.Sort(Cells);
        // With the header at the bottom, the row order of every column list is reversed, so the
        // last row is drawn first.
        if (view.IsTableHeaderBottom)
        {
            Cells.ForEach(delegate(Tuple<BomColumnInfo, List<string>> i)
            {
                i.Item2.Reverse();
            });
            Header.ForEach(delegate(Tuple<BomColumnInfo, List<string>> i)
            {
                i.Item2.Reverse();
            });
        }
    }

    /// <summary>
    /// Rows whose RowItemType is nonzero follow all groups. For example, with realGroupsCount 5,
    /// such a row with Index 2 maps to 7, while a group row with Index 2 stays 2.
    /// </summary>
    public int GetRowTableIndex(RowKey arg)
    {
        if (arg.RowItemType != 0)
        {
            return arg.Index + realGroupsCount;
        }

        return arg.Index;
    }

    /// <summary>
    /// If the controller returns a shown-component set, only components whose designator is in it
    /// are kept. Groups left empty are dropped, and the rest keep their original numbers. With a
    /// null result, the groups pass through unchanged.
    /// </summary>
    private IEnumerable<Tuple<int, BomGroup>> FilterComponentsInGroups_ExplicitGroups(IEnumerable<Tuple<int, BomGroup>> numberedGroups)
    {
        IEnumerable<Tuple<int, BomGroup>> enumerable = numberedGroups;
        Tuple<BoardAssemblyView, IEnumerable<KeyValuePair<string, ComponentDisplaySettings>>> boardAssemblyViewShowedComponents = view.Document.BomViewController.GetBoardAssemblyViewShowedComponents(view.DataSource, true);
        if (boardAssemblyViewShowedComponents != null)
        {
            HashSet<string> visibleComponents = new HashSet<string>(boardAssemblyViewShowedComponents.Item2.Select((KeyValuePair<string, ComponentDisplaySettings> i) => i.Key));
            enumerable = (from a in enumerable.Select(delegate(Tuple<int, BomGroup> g)
                {
                    BomGroup arg = g.Item2.FilteredWhere((BoardComponent component) => visibleComponents.Contains(component.Designator));
                    return new
                    {
                        g,
                        filtered = arg
                    };
                })
                where a.filtered.Components.Count > 0
                select new Tuple<int, BomGroup>(a.g.Item1, a.filtered)).ToList();
        }

        return enumerable;
    }

    /// <summary>
    /// Uses the primary and dual units and precisions resolved from the view settings and the
    /// document, plus the document's decimal separator.
    /// </summary>
    public string GetItemDimensionString(double value)
    {
        DrawingDocument document = view.Document;
        return dimensionValueTextRenderingHelper.GetDimensionValue(value, dimensionValueTextRenderingHelper.GetEffectvePrimaryUnits(view.Units, view.UseDocumentUnits, document), dimensionValueTextRenderingHelper.GetEffectveDualUnits(view.DualUnits, view.UseDocumentDualUnits, document), view.ShowUnitNames, view.ShowDualUnits, document.DocumentOptions.DecimalSeparator, dimensionValueTextRenderingHelper.GetEffectivePrimaryUnionPrecision(view.ValuePrecision, document), dimensionValueTextRenderingHelper.GetEffectiveDualUnionPrecision(view.DualValuePrecision, document));
    }
}
