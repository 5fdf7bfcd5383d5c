/*
 * Undoable command that sets one drill table column's width. It keeps the value SetColumnWidth
 * returns so that Rollback can pass it back for the same column.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.DrillTable
{
	internal class SetDrillTableColumnWidthCommand : CommandBase
	{
		private readonly DrillTableBoardView table;
		private readonly DrillTableColumn column;
		private readonly double width;

		/// <summary>
		/// Stays 0 until Execute runs, so a Rollback called before Execute would pass a width of 0.
		/// </summary>
		private double oldWidth;

		public SetDrillTableColumnWidthCommand(DrillTableBoardView table, DrillTableColumn column, double width)
		{
			Document = table.Document;
			this.table = table;
			this.column = column;
			this.width = width;
		}

		public override void Execute()
		{
			oldWidth = table.SetColumnWidth(column, width);
		}

		public override void Rollback()
		{
			table.SetColumnWidth(column, oldWidth);
		}
	}
}
