/*
 * Undoable command that sets the sort order of one drill-table column. The order is held as a
 * nullable bool. Execute records the current value from IsOrder and then applies the new one, and
 * Rollback reapplies the recorded value.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.DrillTable
{
    using Interfaces.Data.Document.Page.Items.Board.DrillTable;

    internal class SetDrillTableColumnOrderCommand : CommandBase
    {
        private readonly DrillTableBoardView table;

        private readonly DrillTableColumn column;

        /// <summary>
        /// Three states are possible: null, true and false. All three are passed to SetOrder
        /// unchanged, and OrderPresenter shows them as "-", "˅" and "^".
        /// </summary>
        private readonly bool? order;

        private bool? oldOrder;

        public SetDrillTableColumnOrderCommand(DrillTableBoardView table, DrillTableColumn column, bool? order)
        {
            this.Document = table.Document;
            this.table = table;
            this.column = column;
            this.order = order;
        }

        public override void Execute()
        {
            this.oldOrder = table.IsOrder(column);
            table.SetOrder(column, order);
        }

        public override void Rollback()
        {
            table.SetOrder(column, oldOrder);
        }
    }
}
