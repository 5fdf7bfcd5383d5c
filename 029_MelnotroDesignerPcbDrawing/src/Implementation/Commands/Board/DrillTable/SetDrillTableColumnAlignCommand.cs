/*
 * Undoable command that sets the horizontal alignment of one drill table column. Execute stores
 * the value the table's SetColumnAlign returns, and Rollback passes that stored value back for the
 * same column.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.DrillTable
{
	internal class SetDrillTableColumnAlignCommand : CommandBase
	{
		private readonly DrillTableBoardView table;
		private readonly DrillTableColumn column;
		private readonly HorizontalAlignment align;

		/// <summary>
		/// Set only by Execute, so Rollback restores the right alignment only after Execute has
		/// run.
		/// </summary>
		private HorizontalAlignment oldAlign;
		
		public SetDrillTableColumnAlignCommand(DrillTableBoardView table, DrillTableColumn column, HorizontalAlignment align)
		{
			// The command works on the same document the table belongs to.
			Document = table.Document;
			this.table = table;
			this.column = column;
			this.align = align;
		}
		
		public override void Execute()
		{
			oldAlign = table.SetColumnAlign(column, align);
		}

		public override void Rollback()
		{
			table.SetColumnAlign(column, oldAlign);
		}
	}
}
