/*
 * Undoable command that renames one drill-table column. Execute reads the column's current name
 * from the table view and then sets the new one, and Rollback writes the stored name back. The
 * document comes from the table, so the command is tied to that table's document.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.DrillTable
{
    using Interfaces.Data.Document.Page.Items.Board.DrillTable;

    internal class SetDrillTableColumnNameCommand : CommandBase
    {
        private readonly DrillTableBoardView table;

        private readonly DrillTableColumn column;

        private readonly string name;

        private string oldName;

        public SetDrillTableColumnNameCommand(DrillTableBoardView table, DrillTableColumn column, string name)
        {
            this.Document = table.Document;
            this.table = table;
            this.column = column;
            this.name = name;
        }

        public override void Execute()
        {
            // The old name is read at execute time, so each redo captures the name the column has
            // just then.
            this.oldName = table.GetColumnName(column);
            table.SetColumnName(column, name);
        }

        public override void Rollback()
        {
            table.SetColumnName(column, oldName);
        }
    }
}
