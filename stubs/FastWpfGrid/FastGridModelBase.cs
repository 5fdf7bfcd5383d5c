// Plain stand-in for the FastWpfGrid library (grid model), which no registry serves. The model
// answers the grid's questions (size, cells, header texts) and takes the edits typed into a cell;
// views attached to it are told to redraw. Only the members 029 calls.
using System;

namespace FastWpfGrid
{
    public abstract class FastGridModelBase
    {
        public virtual int ColumnCount => 0;

        public virtual int RowCount => 0;

        public abstract IFastGridCell GetCell(int row, int column);

        public virtual string GetColumnHeaderText(int column) => string.Empty;

        /// <summary>Raised when the cells changed and every view must redraw.</summary>
        public event EventHandler Invalidated;

        public virtual void InvalidateAll()
        {
            Invalidated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Stores an edited value through its cell and redraws.</summary>
        public virtual void SetCellValue(int row, int column, object value)
        {
            var cell = GetCell(row, column);
            if (cell == null)
            {
                return;
            }

            cell.SetValue(value);
            InvalidateAll();
        }
    }
}
