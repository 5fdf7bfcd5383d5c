using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Table
{
    /// <summary>
    /// Command for table column and row deleting and inserting
    /// </summary>
    public class TableInsertDeleteColumnRowCommand : CommandBase
    {
        private readonly TableItem table;
        private readonly int index;
        private readonly bool delete;
        private readonly bool row;

        private TableItemCell[] savedCells;

        /// <summary>
        /// Command for table column and row deleting and inserting
        /// </summary>
        /// <param name="table">Target table</param>
        /// <param name="index">Index of deleting column or row</param>
        /// <param name="delete">Delete (true) or add (false)</param>
        /// <param name="row">Row (true, table.Rows[index]) or column (false, cells from every row by <paramref name="index"/>)</param>
        public TableInsertDeleteColumnRowCommand(TableItem table, int index, bool delete, bool row)
            : base(table.Document)
        {
            this.table = table;
            this.index = index;
            this.delete = delete;
            this.row = row;
        }

        /// <summary>
        /// Cells are kept by reference, so reinsertion brings back the same cell objects and not
        /// copies.
        /// </summary>
        private void SaveCells()
        {
            // For a row, the row array itself is stored.
            if (row)
            {
                savedCells = table.Rows[index];
            }
            else
            {
                // For column we need to save cells from every row.
                savedCells = new TableItemCell[table.RowsCount];
                for (int i = 0; i < savedCells.Length; i++)
                {
                    savedCells[i] = table.Rows[i][index];
                }
            }
        }

        private void Delete()
        {
            SaveCells();
            if (row)
            {
                table.DeleteRow(index);
            }
            else
            {
                table.DeleteColumn(index);
            }
        }

        /// <summary>
        /// An insert that was not preceded by a delete passes null cells, so what the table builds
        /// then depends on InsertRow or InsertColumn.
        /// </summary>
        private void Insert()
        {
            if (row)
            {
                table.InsertRow(index, savedCells);
            }
            else
            {
                table.InsertColumn(index, savedCells);
            }
        }

        public override void Execute()
        {
            if (delete)
            {
                Delete();
            }
            else
            {
                Insert();
            }
        }

        public override void Rollback()
        {
            if (delete)
            {
                Insert();
            }
            else
            {
                Delete();
            }
        }
    }
}
