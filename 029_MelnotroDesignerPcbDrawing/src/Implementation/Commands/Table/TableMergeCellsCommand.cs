/*
 * Merges or unmerges the table's selected cell range as an undoable command. The merge flag picks
 * which of the two Execute does, and Rollback does the other. The selection is taken at
 * construction and written back to the table before each merge or unmerge. A selection change in
 * between therefore does not retarget the command.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Table
{
    /// <summary>
    /// Command for merging and unmerging the selected cell area in table.
    /// </summary>
    public class TableMergeCellsCommand : CommandBase
    {
        private readonly TableItem table;
        private readonly bool merge;
        private CellCoords? selStart;
        private CellCoords? selEnd;
        /// <summary>
        /// MergeCells fills the spans and UnmergeCells reads them. They start at 1, which is what
        /// an unmerge-mode Execute passes before any merge has run.
        /// </summary>
        private int rowSpan = 1;
        private int colSpan = 1;

        public TableMergeCellsCommand(TableItem table, bool merge)
            : base(table.Document)
        {
            this.table = table;
            this.merge = merge;
            selEnd = table.SelEnd;
            selStart = table.SelStart;
        }

        private void Merge()
        {
            table.SelEnd = selEnd;
            table.SelStart = selStart;
            table.MergeCells(out rowSpan, out colSpan);
        }

        private void UnMerge()
        {
            table.SelEnd = selEnd;
            table.SelStart = selStart;
            table.UnmergeCells(rowSpan, colSpan);
        }

        public override void Execute()
        {
            if (merge)
            {
                Merge();
            }
            else
            {
                UnMerge();
            }
        }

        public override void Rollback()
        {
            if (merge)
            {
                UnMerge();
            }
            else
            {
                Merge();
            }
        }
    }
}
