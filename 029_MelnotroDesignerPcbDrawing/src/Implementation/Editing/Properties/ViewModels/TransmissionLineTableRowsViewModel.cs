/*
 * Lists a transmission-line table's rows in a grid. Each row has a visibility cell and a read-only
 * text cell showing the presenter's Name in the impedance-id column. The column constants keep
 * cell creation and header text aligned.
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
using FastWpfGrid;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
	public class TransmissionLineTableRowsTextCell : FastGridOneBlockCellBase
	{
		private CollectionItemPresenterBase columnsInfo;

		public TransmissionLineTableRowsTextCell(CollectionItemPresenterBase columnsInfo, int index, int rowIndex, TransmissionLineTableRowsViewModel owner) : base(index, rowIndex, owner)
		{
			this.columnsInfo = columnsInfo;
		}

		/// <summary>
		/// Only column 1, the ImpedanceIdColumn, shows text; any other index yields an empty
		/// string.
		/// </summary>
		public override string TextData => Column switch
		{
			1 => columnsInfo.Name,
			_ => string.Empty,
		};

		/// <summary>
		/// Edits are ignored, so the name cannot be changed from this grid.
		/// </summary>
		public override void SetValue(object value)
		{
		}
	}
	public class TransmissionLineTableRowsViewModel : FastGridCollectionViewModelBase
	{
		/// <summary>
		/// Column indexes shared by AddRowCells and GetColumnHeaderText.
		/// </summary>
		public const int VisibleColumn = 0;

		public const int ImpedanceIdColumn = 1;

		protected override void AddRowCells(System.Collections.Generic.List<IFastGridCell> row, int rowNum)
		{
			var vm = Items.Items[rowNum];
			row.Add(new FastGridVisibleColumn(vm, VisibleColumn, rowNum, this));
			row.Add(new TransmissionLineTableRowsTextCell(vm, ImpedanceIdColumn, rowNum, this));
		}

		public TransmissionLineTableRowsViewModel(CollectionViewModel model) : base(model)
		{
		}

		public override string GetColumnHeaderText(int column)
		{
			return column switch
			{
				VisibleColumn => string.Empty,
				ImpedanceIdColumn => Melnotro.Designer.PcbDrawing.Properties.Resources.Label_Impedance_Id,
				_ => string.Empty
			};
		}
	}
}
