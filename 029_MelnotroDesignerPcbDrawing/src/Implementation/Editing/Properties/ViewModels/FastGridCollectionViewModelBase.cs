using System;
using System.Collections.Generic;
using System.Linq;
using FastWpfGrid;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Grid model over the presenters of a properties panel list: one grid row per presenter, its cells
    /// made by the derived model; UpdateCells rebuilds them after the list changed.
    /// </summary>
    public abstract class FastGridCollectionViewModelBase : FastGridModelBase
    {
        private readonly List<List<IFastGridCell>> rows = new List<List<IFastGridCell>>();

        protected FastGridCollectionViewModelBase(CollectionViewModel items)
        {
            Items = items;
        }

        public CollectionViewModel Items { get; }

        public override int RowCount => rows.Count;

        public override int ColumnCount => rows.Count == 0 ? 0 : rows.Max(row => row.Count);

        public override IFastGridCell GetCell(int row, int column)
        {
            if (row < 0 || row >= rows.Count || column < 0 || column >= rows[row].Count)
            {
                return null;
            }

            return rows[row][column];
        }

        /// <summary>
        /// Adds the cells of the grid row for the presenter at rowNum, in column order.
        /// </summary>
        protected abstract void AddRowCells(List<IFastGridCell> row, int rowNum);

        public void UpdateCells()
        {
            rows.Clear();
            for (int rowNum = 0; rowNum < Items.Items.Count; rowNum++)
            {
                var row = new List<IFastGridCell>();
                AddRowCells(row, rowNum);
                rows.Add(row);
            }

            InvalidateAll();
        }
    }

    /// <summary>
    /// Grid model of a table's column settings (one grid row per table column).
    /// </summary>
    public abstract class TableColumnsViewModelBase : FastGridCollectionViewModelBase
    {
        protected TableColumnsViewModelBase(CollectionViewModel columns) : base(columns)
        {
        }
    }

    /// <summary>
    /// Whether the row's item is shown: a tick; an edit sets the given flag or, without one, toggles it.
    /// </summary>
    public class FastGridVisibleColumn : FastGridOneBlockCellBase
    {
        private readonly CollectionItemPresenterBase item;

        public FastGridVisibleColumn(CollectionItemPresenterBase item, int column, int row, FastGridModelBase owner)
            : base(column, row, owner)
        {
            this.item = item;
        }

        public override string TextData => item.Visible ? "\u2713" : string.Empty;

        public override object GetValue() => item.Visible;

        public override void SetValue(object value)
        {
            item.Visible = value is bool visible ? visible : !item.Visible;
        }
    }

    /// <summary>
    /// A column's horizontal alignment; an edit sets the named alignment or steps to the next one.
    /// </summary>
    public class FastGridAlignColumn : FastGridOneBlockCellBase
    {
        private readonly GridColumnItemPresenter column;

        public FastGridAlignColumn(GridColumnItemPresenter column, int index, int row, FastGridModelBase owner)
            : base(index, row, owner)
        {
            this.column = column;
        }

        public override string TextData => column.HAlign.ToString();

        public override void SetValue(object value)
        {
            column.HAlign = Enum.TryParse(value?.ToString(), true, out HorizontalAlignment alignment) ? alignment : column.HAlign.Next();
        }
    }

    /// <summary>
    /// A column's vertical alignment; an edit sets the named alignment or steps to the next one.
    /// </summary>
    public class FastGridVAlignColumn : FastGridOneBlockCellBase
    {
        private readonly GridColumnItemPresenter column;

        public FastGridVAlignColumn(GridColumnItemPresenter column, int index, int row, FastGridModelBase owner)
            : base(index, row, owner)
        {
            this.column = column;
        }

        public override string TextData => column.VAlign.ToString();

        public override void SetValue(object value)
        {
            column.VAlign = Enum.TryParse(value?.ToString(), true, out VerticalAlignment alignment) ? alignment : column.VAlign.Next();
        }
    }

    /// <summary>
    /// A column's sort order (none, ascending, descending); an edit steps to the next one.
    /// </summary>
    public class FastGridSortOrderColumn : FastGridOneBlockCellBase
    {
        private readonly GridColumnItemPresenter column;

        public FastGridSortOrderColumn(GridColumnItemPresenter column, int index, int row, FastGridModelBase owner)
            : base(index, row, owner)
        {
            this.column = column;
        }

        public override string TextData => column.SortOrder switch
        {
            false => "\u2191",
            true => "\u2193",
            _ => string.Empty
        };

        public override object GetValue() => null;

        public override void SetValue(object value)
        {
            column.SortOrder = column.NextSortOrderValue(column.SortOrder);
        }
    }

    /// <summary>
    /// A column's caption, or its width in the grid column headed "Width".
    /// </summary>
    public class TableColumnsTextCell : FastGridOneBlockCellBase
    {
        private readonly GridColumnItemPresenter column;

        public TableColumnsTextCell(TableColumnsViewModelBase owner, GridColumnItemPresenter column, int index, int row)
            : base(index, row, owner)
        {
            this.column = column;
        }

        private bool IsWidth => Owner.GetColumnHeaderText(Column) == PcbDrawing.Properties.Resources.Label_Width;

        public override string TextData => IsWidth ? column.WidthValue : column.Name;

        public override void SetValue(object value)
        {
            if (IsWidth)
                column.WidthValue = value?.ToString();
            else
                column.Name = value?.ToString();
        }
    }

    /// <summary>
    /// Steps an enum value to the next declared one, the last going back to the first.
    /// </summary>
    public static class EnumStepExtensions
    {
        public static T Next<T>(this T value) where T : struct, Enum
        {
            var values = (T[])Enum.GetValues(typeof(T));
            int index = Array.IndexOf(values, value);
            return values[(index + 1) % values.Length];
        }
    }
}
