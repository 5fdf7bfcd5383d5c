/*
 * Copies cell parameters from one table cell to another, as an undoable command. The source is
 * cloned up front, so later edits to the original cell do not change what is copied.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Table
{
    /// <summary>
    /// Command for copy cell parameters from one cell to another
    /// </summary>
    public class TableCopyCellParamsCommand : CommandBase
    {
        private readonly TableItem table;
        private TableItemCell source;
        private TableItemCell destination;

        public TableCopyCellParamsCommand(TableItem table, TableItemCell source, TableItemCell destination)
            : base(table.Document)
        {
            this.table = table;
            this.source = source.Clone();
            this.destination = destination;
        }

        public override void Execute()
        {
            // Execute and Rollback perform the same swap: the destination's current state is kept
            // in source. Each call therefore restores what the previous call overwrote.
            var savedState = this.destination.Clone();

            this.destination.AssignFrom(source);

            this.source = savedState;
        }

        public override void Rollback()
        {
            var savedState = this.destination.Clone();

            this.destination.AssignFrom(source);

            this.source = savedState;
        }
    }
}
