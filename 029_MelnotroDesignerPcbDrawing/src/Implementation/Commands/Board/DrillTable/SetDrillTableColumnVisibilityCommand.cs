/*
 * Undoable command that shows or hides one drill-table column. Execute stores the current
 * visibility and calls SetVisibility only when it differs from the requested value. Rollback
 * applies the same test, so a command that changed nothing also restores nothing.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.DrillTable
{
    using Interfaces.Data.Document.Page.Items.Board.DrillTable;

    internal class SetDrillTableColumnVisibilityCommand : CommandBase
    {
        private readonly DrillTableBoardView table;

        private readonly DrillTableColumn column;

        private readonly bool visible;

        private bool oldVisible;

        public SetDrillTableColumnVisibilityCommand(DrillTableBoardView table, DrillTableColumn column, bool visible)
        {
            this.Document = table.Document;
            this.table = table;
            this.column = column;
            this.visible = visible;
        }

        public override void Execute()
        {
            this.oldVisible = this.table.IsVisibility(column);
            // Example: requesting visible = true on a column that is already visible leaves
            // oldVisible true. Both Execute and Rollback then skip SetVisibility.
            if (this.oldVisible != this.visible)
            {
                this.table.SetVisibility(column, this.visible);
            }
        }

        public override void Rollback()
        {
            if (this.oldVisible != this.visible)
            {
                this.table.SetVisibility(column, this.oldVisible);
            }
        }
    }
}
