/*
 * Builds the grid that edits a transmission-line table's column list. It creates one grid row per
 * column presenter, with four cells: visibility, caption, alignment and width.
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
using FastWpfGrid;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
	public class TransmissionLineColumnsViewModel : TableColumnsViewModelBase
	{
		public TransmissionLineColumnsViewModel(TransmissionLineTableViewModel model) : base(model.Columns)
		{
		}

		protected override void AddRowCells(System.Collections.Generic.List<IFastGridCell> row, int rowNum)
		{
			// The cast requires every item to be a GridColumnItemPresenter; any other presenter
			// type throws InvalidCastException.
			var vm = (GridColumnItemPresenter)Items.Items[rowNum];

			row.Add(new FastGridVisibleColumn(vm, 0, rowNum, this));
			row.Add(new TableColumnsTextCell(this, vm, 1, rowNum));
			row.Add(new FastGridAlignColumn(vm, 2, rowNum, this));
			row.Add(new TableColumnsTextCell(this, vm, 3, rowNum));
		}

		/// <summary>
		/// The header indexes match the cell order in AddRowCells; the visibility column has no
		/// caption.
		/// </summary>
		public override string GetColumnHeaderText(int column)
		{
			return column switch
			{
				0 => string.Empty,
				1 => Melnotro.Designer.PcbDrawing.Properties.Resources.Label_Caption,
				2 => Melnotro.Designer.PcbDrawing.Properties.Resources.Label_Align,
				3 => Melnotro.Designer.PcbDrawing.Properties.Resources.Label_Width,
				_ => string.Empty
			};
		}
	}
}
