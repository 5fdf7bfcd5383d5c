/*
 * Edits table items on a drawing page through undoable property-change commands and exposes table,
 * line-style and cell values for binding. Table-wide values go straight to
 * ExecutePropertyChangeCommand. Cell-level values go through
 * ExecuteSelectedCellsPropertyChangeCommand, which also writes the value to each affected cell
 * inside one multi-command transaction. Outer and inner line colour and thickness preset are
 * edited by cloning LineStyle or InnerLineStyle and assigning the clone back, and
 * OnPropertyValuesChanged re-raises their notices when a style changes. IDataErrorInfo checks
 * column width, row height and paddings against point ranges derived from millimetre limits.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Options.Commands;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Options.Commands.Readonly;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;
using Melnotro.Designer.PcbDrawing.Properties;
using Melnotro.Designer.PcbDrawing.ViewModels.Editing.Properties.ColorLabels;
using Melnotro.Designer.PcbDrawing.ViewModels.Editing.Properties.ViewModels.Helpers;
using Melnotro.Designer.PcbDrawing.ViewModels.Editing.Properties.ViewModels.Helpers.Extensions;
using Melnotro.Designer.PcbDrawing.ViewModels.Editing.Properties.ViewModels.Helpers.ObjectsValues.Table;
using Melnotro.Controls.Wpf;
using AnchorStyles = System.Windows.Forms.AnchorStyles;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
	/// <summary>
	/// Getters read Model. Setters return early when Model already holds the value, otherwise run a
	/// command and raise PropertyChanged for the bound name.
	/// </summary>
	public sealed class TableItemPropertiesViewModel : ElementItemCollectionViewModel<TableItem>, IDataErrorInfo
	{
		/// <summary>
		/// Creates the view model without the services that the other constructor passes to the
		/// base.
		/// </summary>
		public TableItemPropertiesViewModel()
		{
		}

		public TableItemPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
			: base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
		{
		}

		/// <summary>
		/// First applies the value to the table itself, and outside ObjectProperties mode it stops
		/// there. Otherwise it picks target cells and sets the property on each one in a
		/// transaction that is committed or cancelled as a whole. The targets are the selected
		/// cells, widened to whole columns for ColumnWidth or whole rows for RowHeight, or every
		/// cell when nothing is selected.
		/// </summary>
		public void ExecuteSelectedCellsPropertyChangeCommand(string propertyName, object propertyValue)
		{
			ExecutePropertyChangeCommand(propertyName, propertyValue);
			if (UiMode != PropertiesEditingUiMode.ObjectProperties)
			{
				return;
			}
			// The selection is taken as an array snapshot, so the widening filters below test
			// against a fixed set of cells.
			IEnumerable<CellCoords> selectedCells = Model.GetSelectedCells().ToArray();
			if (propertyName == nameof(ColumnWidth))
			{
				// Example: selected cells (1,0) and (1,2) in a 3×3 table widen to (1,0), (1,1) and
				// (1,2), the whole X=1 column. ToArray runs the filter before the assignment; left
				// deferred, the lambda would read the reassigned variable.
				selectedCells = Model.GetAllCells().Where(c => selectedCells.Any(s => s.X == c.X)).ToArray();
			}

			if (propertyName == nameof(RowHeight))
			{
				// Rows are matched on Y in the same way as columns are matched on X.
				selectedCells = Model.GetAllCells().Where(c => selectedCells.Any(s => s.Y == c.Y)).ToArray();
			}

			// With an empty selection, every cell of the table receives the value.
			if (!selectedCells.Any())
			{
				selectedCells = Model.GetAllCells();
			}

			CommandsService.BeginMultiCommandTransaction();
			try
			{
				foreach (CellCoords selectedCell in selectedCells)
				{
					CommandsService.Execute(new ObjectPropertyChangeCommand
					{
						Object = Model.GetCell(selectedCell),
						PropertyName = propertyName,
						Document = Model.Document,
						Value = propertyValue
					});
				}

				CommandsService.CommitMultiCommandTransaction();
			}
			catch
			{
				// If any cell command fails, the whole transaction is cancelled and the exception
				// is rethrown unchanged.
				CommandsService.CancelMultiCommandTransaction();
				throw;
			}
		}

		/// <summary>
		/// Point limits are computed once from the millimetre constants below. Consts are
		/// compile-time values, so declaring them later in the class is harmless.
		/// </summary>
		private static readonly double ColumnMinWidthInPoints = MeasurementUnitsConverter.MmsToPoints(ColumnMinWidthInMm);

		private static readonly double ColumnMaxWidthInPoints = MeasurementUnitsConverter.MmsToPoints(ColumnMaxWidthInMm);

		private static readonly double RowMinHeightInPoints = MeasurementUnitsConverter.MmsToPoints(RowMinHeightInMm);

		private static readonly double RowMaxHeightInPoints = MeasurementUnitsConverter.MmsToPoints(RowMaxHeightInMm);

		private static readonly double CellMinPaddingInPoints = MeasurementUnitsConverter.MmsToPoints(CellMinPaddingInMm);

		private static readonly double CellMaxPaddingInPoints = MeasurementUnitsConverter.MmsToPoints(CellMaxPaddingInMm);

		/// <summary>
		///     In mm
		/// </summary>
		private const double ColumnMinWidthInMm = 0;

		/// <summary>
		///     In mm
		/// </summary>
		private const double ColumnMaxWidthInMm = 10000;

		/// <summary>
		///     In mm
		/// </summary>
		private const double RowMinHeightInMm = 0;

		/// <summary>
		///     In mm
		/// </summary>
		private const double RowMaxHeightInMm = 10000;

		/// <summary>
		///     In mm
		/// </summary>
		private const double CellMinPaddingInMm = 0;

		/// <summary>
		///     In mm
		/// </summary>
		private const double CellMaxPaddingInMm = 10000;

		private ObservableCollection<LineThicknessPreset> documentLineThicknessPresets;

		public ObservableCollection<LineThicknessPreset> DocumentLineThicknessPresets
		{
			// On first read, fills the collection from the document's presets through the setter,
			// which also raises a notice. Later reads return the cached collection until something
			// assigns a new one.
			get => documentLineThicknessPresets ?? (documentLineThicknessPresets = DocumentLineThicknessPresets = new ObservableCollection<LineThicknessPreset>(GetDocumentLineThicknessPresets()));
			set
			{
				documentLineThicknessPresets = value;
				OnPropertyChanged(nameof(DocumentLineThicknessPresets));
			}
		}

		/// <summary>
		/// Maps to LineStyle. A changed copy is assigned so the change passes through LineStyle's
		/// setter and its property-change command.
		/// </summary>
		public Color OuterLineColor
		{
			get => LineStyle.Color;
			set
			{
				if (LineStyle.Color != value)
				{
					var newStyle = LineStyle.Clone();
					newStyle.Color = value;
					LineStyle = newStyle;
				}
			}
		}

		/// <summary>
		/// Same clone-and-assign pattern as OuterLineColor, applied to InnerLineStyle.
		/// </summary>
		public Color InnerLineColor
		{
			get => InnerLineStyle.Color;
			set
			{
				if (InnerLineStyle.Color != value)
				{
					var newStyle = InnerLineStyle.Clone();
					newStyle.Color = value;
					InnerLineStyle = newStyle;
				}
			}
		}

		/// <summary>
		/// A null preset id is allowed and is stored as-is in the cloned style.
		/// </summary>
		public int? OuterLineThicknessPresetId
		{
			get => LineStyle.ThicknessPresetId;
			set
			{
				if (LineStyle.ThicknessPresetId != value)
				{
					var newStyle = LineStyle.Clone();
					newStyle.ThicknessPresetId = value;
					LineStyle = newStyle;
				}
			}
		}

		public int? InnerLineThicknessPresetId
		{
			get => InnerLineStyle.ThicknessPresetId;
			set
			{
				if (InnerLineStyle.ThicknessPresetId != value)
				{
					var newStyle = InnerLineStyle.Clone();
					newStyle.ThicknessPresetId = value;
					InnerLineStyle = newStyle;
				}
			}
		}

		/// <summary>
		/// Uses the edited table's document first and falls back to the UI's document. With
		/// neither, it returns an empty array.
		/// </summary>
		private LineThicknessPreset[] GetDocumentLineThicknessPresets()
		{
			var doc = Document ?? Ui?.Document;
			return doc?.DocumentOptions.LineStyleSettings.ThicknessPresets.ToArray() ?? new LineThicknessPreset[0];
		}

		/// <summary>
		/// There is no object-level error; validation is per property only.
		/// </summary>
		string IDataErrorInfo.Error => null;

		/// <summary>
		/// Returns a message for the four range-checked properties when they are out of range, and
		/// null otherwise. Values are compared in points but the message reports millimetres. For
		/// example, a ColumnWidth above MmsToPoints(10000) reports the range 0 to 10000.
		/// </summary>
		string IDataErrorInfo.this[string columnName] => columnName switch
		{
			nameof(ColumnWidth) when !IsWithinRangeInclusive(ColumnWidth, ColumnMinWidthInPoints, ColumnMaxWidthInPoints) => string.Format(
				Resources.ErrorMsg_ColumnWidthOutOfRange,
				ColumnMinWidthInMm.ToString(),
				ColumnMaxWidthInMm.ToString()),

			nameof(RowHeight) when !IsWithinRangeInclusive(RowHeight, RowMinHeightInPoints, RowMaxHeightInPoints) => string.Format(
				Resources.ErrorMsg_RowHeightOutOfRange,
				RowMinHeightInMm.ToString(),
				RowMaxHeightInMm.ToString()),

			nameof(CellPaddingHorizontal) when !IsWithinRangeInclusive(CellPaddingHorizontal, CellMinPaddingInPoints, CellMaxPaddingInPoints) => string.Format(
				Resources.ErrorMsg_HorizontalCellPaddingOutOfRange,
				CellMinPaddingInMm.ToString(),
				CellMaxPaddingInMm.ToString()),

			nameof(CellPaddingVertical) when !IsWithinRangeInclusive(CellPaddingVertical, CellMinPaddingInPoints, CellMaxPaddingInPoints) => string.Format(
				Resources.ErrorMsg_VerticalCellPaddingOutOfRange,
				CellMinPaddingInMm.ToString(),
				CellMaxPaddingInMm.ToString()),

			_ => null
		};

		/// <summary>
		/// Both bounds are inclusive, so 0 is valid. NaN fails both comparisons and counts as out
		/// of range.
		/// </summary>
		private bool IsWithinRangeInclusive(double value, double min, double max)
		{
			return min <= value && value <= max;
		}

		/// <summary>
		/// A new LineStyle or InnerLineStyle instance changes the derived colour and preset values,
		/// so their notices are raised to refresh bindings.
		/// </summary>
		protected override void OnPropertyValuesChanged(PropertyChangedEventArgs e)
		{
			base.OnPropertyValuesChanged(e);
			switch (e.PropertyName)
			{
				case nameof(LineStyle):
					OnPropertyChanged(nameof(OuterLineColor));
					OnPropertyChanged(nameof(OuterLineThicknessPresetId));
					break;

				case nameof(InnerLineStyle):
					OnPropertyChanged(nameof(InnerLineColor));
					OnPropertyChanged(nameof(InnerLineThicknessPresetId));
					break;
			}
		}

		public AlignmentPoly Alignment
		{
			// Combines the table's two alignments, defaulting to Left and Bottom when there is no
			// Model.
			get => (Model?.HorizontalAlignment ?? HorizontalAlignment.Left).FromAligments(Model?.VerticalAlignment ?? VerticalAlignment.Bottom);

			set
			{
				value.ToAligments(out var horz, out var vert);
				// Location and both alignments change in one transaction, with Location written
				// before the alignments.
				CommandsService.DoInMultyCommandTransaction(() =>
				{
					ExecutePropertyChangeCommand(nameof(Model.Location), x => x.Location);
					ExecutePropertyChangeCommand(nameof(Model.HorizontalAlignment), horz);
					ExecutePropertyChangeCommand(nameof(Model.VerticalAlignment), vert);
				});
			}
		}

		#region Properties

		/// <summary>
		/// Whole-table property: applied to the table only, never to individual cells.
		/// </summary>
		public DrawingDocumentItemType ItemType
		{
			get => Model.ItemType;
			set
			{
				if (Model.ItemType == value)
				{
					return;
				}

				ExecutePropertyChangeCommand(nameof(Model.ItemType), value);
				OnPropertyChanged(nameof(ItemType));
			}
		}

		/// <summary>
		/// Cell-level property: in ObjectProperties mode it also goes to the target cells. The
		/// early return compares against Model only, so re-setting the table's current value never
		/// reaches cells that hold a different one.
		/// </summary>
		public Color CellBackgroundColor
		{
			get => Model.CellBackgroundColor;
			set
			{
				if (Model.CellBackgroundColor == value)
				{
					return;
				}

				ExecuteSelectedCellsPropertyChangeCommand(nameof(Model.CellBackgroundColor), value);
				OnPropertyChanged(nameof(CellBackgroundColor));
			}
		}

		public HorizontalAlignment HorizontalTextAlignment
		{
			get => Model.HorizontalTextAlignment;
			set
			{
				if (Model.HorizontalTextAlignment == value)
				{
					return;
				}

				ExecuteSelectedCellsPropertyChangeCommand(nameof(Model.HorizontalTextAlignment), value);
				OnPropertyChanged(nameof(HorizontalTextAlignment));
			}
		}

		public VerticalAlignment VerticalTextAlignment
		{
			get => Model.VerticalTextAlignment;
			set
			{
				if (Model.VerticalTextAlignment == value)
				{
					return;
				}

				ExecuteSelectedCellsPropertyChangeCommand(nameof(Model.VerticalTextAlignment), value);
				OnPropertyChanged(nameof(VerticalTextAlignment));
			}
		}

		public Color TextColor
		{
			get => Model.TextColor;
			set
			{
				if (Model.TextColor == value)
				{
					return;
				}

				ExecuteSelectedCellsPropertyChangeCommand(nameof(Model.TextColor), value);
				OnPropertyChanged(nameof(TextColor));
			}
		}

		/// <summary>
		/// Applies only at table level; cells are not touched.
		/// </summary>
		public bool UseDocumentFont
		{
			get => Model.UseDocumentFont;
			set
			{
				if (Model.UseDocumentFont == value)
				{
					return;
				}

				ExecutePropertyChangeCommand(nameof(Model.UseDocumentFont), value);
				OnPropertyChanged(nameof(UseDocumentFont));
			}
		}

		/// <summary>
		/// While set, the edited tables hold their change notices (see DrawingDocumentItem.FreezePropertyChangedEvents).
		/// </summary>
		public bool FreezePropertyChangedEvents
		{
			// The getter reads Model, but the setter writes every edited item directly, with no
			// command and no notice, so the change is not recorded in the command history.
			get => Model.FreezePropertyChangedEvents;
			set
			{
				foreach (var item in Items)
				{
					item.FreezePropertyChangedEvents = value;
				}
			}
		}

		public FontStyle TextFont
		{
			get => Model.TextFont;
			set
			{
				if (Model.TextFont == value)
				{
					return;
				}

				ExecuteSelectedCellsPropertyChangeCommand(nameof(Model.TextFont), value);
				OnPropertyChanged(nameof(TextFont));
			}
		}

		/// <summary>
		/// Table-level change; the cell grid is resized by whatever handles the command, not here.
		/// </summary>
		public int ColumnsCount
		{
			get => Model.ColumnsCount;
			set
			{
				if (Model.ColumnsCount == value)
				{
					return;
				}

				ExecutePropertyChangeCommand(nameof(Model.ColumnsCount), value);
				OnPropertyChanged(nameof(ColumnsCount));
			}
		}

		public int RowsCount
		{
			get => Model.RowsCount;
			set
			{
				if (Model.RowsCount == value)
				{
					return;
				}

				ExecutePropertyChangeCommand(nameof(Model.RowsCount), value);
				OnPropertyChanged(nameof(RowsCount));
			}
		}

		/// <summary>
		/// LineStyle is compared with ==. OuterLineColor and OuterLineThicknessPresetId pass in a
		/// new clone, so this check sees a different object.
		/// </summary>
		public LineStyle LineStyle
		{
			get => Model.LineStyle;
			set
			{
				if (Model.LineStyle == value)
				{
					return;
				}

				ExecutePropertyChangeCommand(nameof(Model.LineStyle), value);
				OnPropertyChanged(nameof(LineStyle));
			}
		}

		public LineStyle InnerLineStyle
		{
			get => Model.InnerLineStyle;
			set
			{
				if (Model.InnerLineStyle == value)
				{
					return;
				}

				ExecutePropertyChangeCommand(nameof(Model.InnerLineStyle), value);
				OnPropertyChanged(nameof(InnerLineStyle));
			}
		}

		public FillStyle FillStyle
		{
			get => Model.FillStyle;
			set
			{
				if (Model.FillStyle == value)
				{
					return;
				}

				ExecuteSelectedCellsPropertyChangeCommand(nameof(Model.FillStyle), value);
				OnPropertyChanged(nameof(FillStyle));
			}
		}

		/// <summary>
		/// The width is in points and range-checked by IDataErrorInfo. Setting it targets whole
		/// columns containing selected cells.
		/// </summary>
		public double ColumnWidth
		{
			get => Model.ColumnWidth;
			set
			{
				if (Model.ColumnWidth == value)
				{
					return;
				}

				ExecuteSelectedCellsPropertyChangeCommand(nameof(Model.ColumnWidth), value);
				OnPropertyChanged(nameof(ColumnWidth));
			}
		}

		/// <summary>
		/// The height is in points and range-checked by IDataErrorInfo. Setting it targets whole
		/// rows containing selected cells.
		/// </summary>
		public double RowHeight
		{
			get => Model.RowHeight;
			set
			{
				if (Model.RowHeight == value)
				{
					return;
				}

				ExecuteSelectedCellsPropertyChangeCommand(nameof(Model.RowHeight), value);
				OnPropertyChanged(nameof(RowHeight));
			}
		}

		/// <summary>
		/// Padding is in points and limited to the CellMinPaddingInPoints to CellMaxPaddingInPoints
		/// range.
		/// </summary>
		public double CellPaddingVertical
		{
			get => Model.CellPaddingVertical;
			set
			{
				if (Model.CellPaddingVertical == value)
				{
					return;
				}

				ExecuteSelectedCellsPropertyChangeCommand(nameof(Model.CellPaddingVertical), value);
				OnPropertyChanged(nameof(CellPaddingVertical));
			}
		}

		public double CellPaddingHorizontal
		{
			get => Model.CellPaddingHorizontal;
			set
			{
				if (Model.CellPaddingHorizontal == value)
				{
					return;
				}

				ExecuteSelectedCellsPropertyChangeCommand(nameof(Model.CellPaddingHorizontal), value);
				OnPropertyChanged(nameof(CellPaddingHorizontal));
			}
		}

		public Rect Rect
		{
			get => Model.Rect;
			set
			{
				if (Model.Rect == value)
				{
					return;
				}

				ExecutePropertyChangeCommand(nameof(Model.Rect), value);
				OnPropertyChanged(nameof(Rect));
			}
		}

		/// <summary>
		/// Compared by reference, so an equal but distinct page object still runs a command.
		/// </summary>
		public DrawingDocumentPage Page
		{
			get => Model.Page;
			set
			{
				if (ReferenceEquals(Model.Page, value))
				{
					return;
				}

				ExecutePropertyChangeCommand(nameof(Model.Page), value);
				OnPropertyChanged(nameof(Page));
			}
		}

		public bool Selectable
		{
			get => Model.Selectable;
			set
			{
				if (Model.Selectable == value)
				{
					return;
				}

				ExecutePropertyChangeCommand(nameof(Model.Selectable), value);
				OnPropertyChanged(nameof(Selectable));
			}
		}

		public bool OriginatedFromTemplate
		{
			get => Model.OriginatedFromTemplate;
			set
			{
				if (Model.OriginatedFromTemplate == value)
				{
					return;
				}

				ExecutePropertyChangeCommand(nameof(Model.OriginatedFromTemplate), value);
				OnPropertyChanged(nameof(OriginatedFromTemplate));
			}
		}

		/// <summary>
		/// Uses the Windows Forms AnchorStyles flags, aliased above.
		/// </summary>
		public AnchorStyles Anchor
		{
			get => Model.Anchor;
			set
			{
				if (Model.Anchor == value)
				{
					return;
				}

				ExecutePropertyChangeCommand(nameof(Model.Anchor), value);
				OnPropertyChanged(nameof(Anchor));
			}
		}

		public int Id
		{
			get => Model.Id;
			set
			{
				if (Model.Id == value)
				{
					return;
				}

				ExecutePropertyChangeCommand(nameof(Model.Id), value);
				OnPropertyChanged(nameof(Id));
			}
		}

		/// <summary>
		/// Compared by reference, like Page.
		/// </summary>
		public DrawingDocument Document
		{
			get => Model.Document;
			set
			{
				if (ReferenceEquals(Model.Document, value))
				{
					return;
				}

				ExecutePropertyChangeCommand(nameof(Model.Document), value);
				OnPropertyChanged(nameof(Document));
			}
		}

		#endregion
	}
}
