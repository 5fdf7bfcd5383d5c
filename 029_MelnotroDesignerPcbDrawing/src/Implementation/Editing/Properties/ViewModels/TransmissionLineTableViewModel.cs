/*
 * Edits a table element that lists the board's transmission lines. The edits cover the table's
 * style properties and two editable collections. Rows has an "All" entry with id 0, then one entry
 * per transmission line in the layer stack; Columns is ordered by each column's Order. Each
 * CollectionViewModel calls back into this class as its ICollectionSource. BuildItemPresenters
 * turns model data into presenters, and UpdateItemModel writes edited presenters back as a
 * VisibleLines or Columns change command. OnItemsChanged and OnPropertyValuesChanged make the
 * collections rebuild when the model changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Media;
using Melnotro.Controls.Wpf;
using Melnotro.Data.Dimensional;
using Melnotro.Data.Dimensional.Geometry.Double;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.EditingServices;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Serialization.Metadata;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
	public class TransmissionLineTableViewModel: ElementItemCollectionViewModel<TransmissionLineTable>, ICollectionSource
	{
		/// <summary>
		/// Both constructors call this, so Rows, Columns and the two cell view models exist before
		/// any override or binding uses them. The collection ids passed here are the values that
		/// BuildItemPresenters and UpdateItemModel switch on.
		/// </summary>
		private void Init()
		{
			Rows = new CollectionViewModel(this, null, RowsCollectionId);
			Columns = new CollectionViewModel(this, null, ColumnsCollectionId) { Sorted = true };
			ColumnsViewModel = new TransmissionLineColumnsViewModel(this);
			RowsViewModel = new TransmissionLineTableRowsViewModel(Rows);
		}

		public TransmissionLineTableViewModel()
		{
			Init();
		}

		public TransmissionLineTableViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider,
			IComponentCompositionService componentCompositionService, 
			IDrawingDocumentUI ui,
			PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) : base(unitsConversionsProvider, componentCompositionService,
			ui, uiMode)
		{
			Init();
		}

		public TransmissionLineColumnsViewModel ColumnsViewModel { get; private set;}
		public TransmissionLineTableRowsViewModel RowsViewModel { get; private set; }

		/// <summary>
		/// Shows or hides one line of the table (the row id is the line id) or, for row 0 ("All"),
		/// every line, as one property change of VisibleLines (one undo step). No stored list
		/// means every line is shown; the kept ids follow the layer stack's line order.
		/// </summary>
		public void SetRowVisible(int rowId, bool visible)
		{
			if (Model == null)
			{
				return;
			}

			// If any link from board data to the line list is null, allIds is empty, and any call
			// then stores an empty list. Ids in VisibleLines that no longer match a line are
			// dropped, because the result is built only from allIds.
			var allIds = Model.BoardData?.LayerStack?.TransmissionLines?.Lines?.Select(line => line.Id).ToArray() ?? new int[0];
			var current = Model.VisibleLines ?? allIds;
			var result = rowId == 0
				? (visible ? allIds.ToList() : new List<int>())
				: allIds.Where(id => id == rowId ? visible : current.Contains(id)).ToList();

			ExecutePropertyChangeCommand(x => x.VisibleLines, result);
		}

		/// <summary>
		/// Each style setter here records a command only when the value differs, then raises change
		/// notification under the view model's own property name.
		/// </summary>
		public LineStyle LineStyle
		{
			get { return Model.LineStyle; }
			set
			{
				if (Model.LineStyle != value)
				{
					ExecutePropertyChangeCommand(x => x.LineStyle, value);
					OnPropertyChanged(x => x.LineStyle);
				}
			}
		}

		public Color EvenRowColor
		{
			get { return Model.EvenRowColor; }
			set
			{
				if (Model.EvenRowColor != value)
				{
					ExecutePropertyChangeCommand(x => x.EvenRowColor, value);
					OnPropertyChanged(x => x.EvenRowColor);
				}
			}
		}

		public Color OddRowColor
		{
			get { return Model.OddRowColor; }
			set
			{
				if (Model.OddRowColor != value)
				{
					ExecutePropertyChangeCommand(x => x.OddRowColor, value);
					OnPropertyChanged(x => x.OddRowColor);
				}
			}
		}

		public bool RowsUseDocumentFont
		{
			get { return Model.RowsUseDocumentFont; }
			set
			{
				if (Model.RowsUseDocumentFont != value)
				{
					ExecutePropertyChangeCommand(x => x.RowsUseDocumentFont, value);
					OnPropertyChanged(x => x.RowsUseDocumentFont);
				}
			}
		}

		public bool CaptionUseDocumentFont
		{
			get { return Model.CaptionUseDocumentFont; }
			set
			{
				if (Model.CaptionUseDocumentFont != value)
				{
					ExecutePropertyChangeCommand(x => x.CaptionUseDocumentFont, value);
					OnPropertyChanged(x => x.CaptionUseDocumentFont);
				}
			}
		}

		public FontStyle CaptionFontStyle
		{
			get { return Model.CaptionFontStyle; }
			set
			{
				if (Model.CaptionFontStyle != value)
				{
					ExecutePropertyChangeCommand(x => x.CaptionFontStyle, value);
					OnPropertyChanged(x => x.CaptionFontStyle);
				}
			}
		}

		public Color CaptionTextColor
		{
			get { return Model.CaptionTextColor; }
			set
			{
				if (Model.CaptionTextColor != value)
				{
					ExecutePropertyChangeCommand(x => x.CaptionTextColor, value);
					OnPropertyChanged(x => x.CaptionTextColor);
				}
			}
		}

		public FontStyle RowsFontStyle
		{
			get { return Model.RowsFontStyle; }
			set
			{
				if (Model.RowsFontStyle != value)
				{
					ExecutePropertyChangeCommand(x => x.RowsFontStyle, value);
					OnPropertyChanged(x => x.RowsFontStyle);
				}
			}
		}

		public Color RowsTextColor
		{
			get { return Model.RowsTextColor; }
			set
			{
				if (Model.RowsTextColor != value)
				{
					ExecutePropertyChangeCommand(x => x.RowsTextColor, value);
					OnPropertyChanged(x => x.RowsTextColor);
				}
			}
		}

		/// <summary>
		/// Both collections are rebuilt from the model before the cell view models refresh, so the
		/// cells read fresh presenters.
		/// </summary>
		protected override void OnItemsChanged()
		{
			base.OnItemsChanged();
			Rows.OnSourceChanged();
			Columns.OnSourceChanged();
			ColumnsViewModel.UpdateCells();
			RowsViewModel.UpdateCells();
		}

		protected override void OnPropertyValuesChanged(System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.OnPropertyValuesChanged(e);

			// Only VisibleLines and Columns changes rebuild a collection; other model property
			// changes need no presenter rebuild.
			if (e.PropertyName == PropertyUtility.GetPropertyName((TransmissionLineTable m) => m.VisibleLines))
			{
				Rows.OnSourceChanged();
			}
			else if (e.PropertyName == PropertyUtility.GetPropertyName((TransmissionLineTable m) => m.Columns))
			{
				Columns.OnSourceChanged();
			}
		}

		public CollectionViewModel Rows { get; private set; }
		public CollectionViewModel Columns { get; private set; }

		/// <summary>
		/// The id is the one each CollectionViewModel received in Init; any other id throws.
		/// </summary>
		public ICollection<CollectionItemPresenterBase> BuildItemPresenters(int collectionId)
		{
			switch (collectionId)
			{
				case RowsCollectionId:
					return BuildRowPresenters();
				case ColumnsCollectionId:
					return BuildColumnPresenters();					
				default: throw new Exception("Unknown collection");
			}
		}

		private ICollection<CollectionItemPresenterBase> BuildRowPresenters()
		{
			var presenters = new List<CollectionItemPresenterBase>();

			// Rows appear only in object-properties mode and when the layer stack has transmission
			// lines; otherwise the list is empty.
			if (Model?.BoardData?.LayerStack?.TransmissionLines != null && IsObjectProperties)
			{
				// "All" is checked when no list is stored or the stored count equals the line
				// count. With 3 lines, [1,2,3] checks it and [1,3] leaves it unchecked.
				var presenter = new CollectionItemPresenterBase(0, UnitConversionsProvider)
				                {
					                Visible = Model.VisibleLines == null ||
					                          Model.VisibleLines.Count() == Model.BoardData.LayerStack.TransmissionLines.Lines.Length,
					                Name = AllItemsCaption
				                };
				presenters.Add(presenter);
				foreach (TransmissionLineInfo line in Model.BoardData.LayerStack.TransmissionLines.Lines)
				{
					presenter = new CollectionItemPresenterBase(line.Id, UnitConversionsProvider)
					            {
						            Visible = Model.VisibleLines == null || Model.VisibleLines.Any(x=>x == line.Id),
						            Name = line.Id.ToString()
					            };
					presenters.Add(presenter);
				}
			}

			return presenters;
		}

		private ICollection<CollectionItemPresenterBase> BuildColumnPresenters()
		{
			var presenters = new List<CollectionItemPresenterBase>();

			if (Model != null)
			{
				// Presenters follow the column Order, and the presenter id is derived from the
				// column type so that UpdateColumns can map it back with ToObject.
				foreach (var column in Model.Columns.OrderBy(x => x.Order))
				{
					var presenter = new GridColumnItemPresenter(column.Type.ToDataV2(), UnitConversionsProvider)
					                {
						                Visible = column.Visible,
						                Name = column.Caption,
						                HAlign = column.Align,
						                Width = column.Width,
						                SortOrder = null
					                };
					presenters.Add(presenter);
				}
			}

			return presenters;
		}
		
		public void UpdateItemModel(int collectionId, CollectionItemPresenterBase item, string propertyName,
			ICollection<CollectionItemPresenterBase> presenters)
		{
			switch (collectionId)
			{
				case RowsCollectionId:
					UpdateRows(item, propertyName, presenters);
					break;
				case ColumnsCollectionId:
					UpdateColumns(item, propertyName, presenters);
					break;
				default: throw new Exception("Unknown collection");
			}
		}

		private void UpdateRows(CollectionItemPresenterBase item, string propertyName,
			ICollection<CollectionItemPresenterBase> presenters)
		{
			ICollection<int> lines = null;
			// Toggling "All" overrides the per-line states: checked stores null, meaning every
			// line is visible, and unchecked stores an empty list.
			if (item.Id == 0)
			{
				lines = item.Visible ? null : new List<int>();
			}
			else
			{
				// Id > 0 skips the "All" presenter. Presenters All, 1 on, 2 off, 3 on give [1,3].
				lines = (from p in presenters where p.Id > 0 && p.Visible select p.Id).ToList();
			}

			ExecutePropertyChangeCommand(x => x.VisibleLines, lines);
			OnPropertyChanged(x => x.Rows);
		}

		private void UpdateColumns(CollectionItemPresenterBase item, string propertyName,
			ICollection<CollectionItemPresenterBase> presenters)
		{
			// The query is lazy, so Order values are assigned while ToArray runs, in presenter
			// order. Enumerating the query again would keep counting up from the last value.
			int position = 0;
			// The typed range variable casts each presenter, so a presenter that is not a
			// GridColumnItemPresenter throws InvalidCastException.
			IEnumerable<TransmissionLineColumn> columns = from GridColumnItemPresenter p in presenters
			                                              select new TransmissionLineColumn(p.Id.ToObject<TransmissionLineColumnType>())
			                                              {
				                                              Order = position++,
				                                              Visible = p.Visible,
				                                              Caption = p.Name,
				                                              Align = p.HAlign,
															  Width = p.Width
			                                              };
			ExecutePropertyChangeCommand(x => x.Columns, columns.ToArray());
			OnPropertyChanged(x => x.Columns);
		}

		/// <summary>
		/// MEF sets this imported field during composition; SelectedTabIndex reads and writes
		/// through it.
		/// </summary>
		[Import] private IRuntimeProperties runtimeProperties;

		private const int RowsCollectionId = 0;
		private const int ColumnsCollectionId = 1;
		private const string AllItemsCaption = "All";
		/// <summary>
		/// The key under which the selected tab index is kept in runtimeProperties rather than in
		/// the model, so changing tabs creates no command.
		/// </summary>
		private const string SelectedTabIndexPropertyName = "TransmissionLineTableViewModel.SelectedTabIndex";

		public int SelectedTabIndex
		{
			get => runtimeProperties.Get<int>(SelectedTabIndexPropertyName);
			set => runtimeProperties.Set(SelectedTabIndexPropertyName, value);
		}

		public AlignmentPoly Alignment
		{
			get
			{
				// With no model, the alignment reads as Left and Bottom.
				HorizontalAlignment horz = Model?.HorizontalAlignment ?? HorizontalAlignment.Left;
				VerticalAlignment vert = Model?.VerticalAlignment ?? VerticalAlignment.Bottom;
				return AligmentPolyHelper.FromAligments(horz, vert);
			}
			set
			{
				HorizontalAlignment horz;
				VerticalAlignment vert;
				AligmentPolyHelper.ToAligments(value, out horz, out vert);
				// Both alignment commands and a Location command run in one multi-command
				// transaction.
				CommandsService.DoInMultyCommandTransaction(() =>
													{
														ExecutePropertyChangeCommand(x => x.HorizontalAlignment, horz);
														ExecutePropertyChangeCommand(x => x.VerticalAlignment, vert);
														ExecutePropertyChangeCommand(nameof(TransmissionLineTable.Location), x => x.Location);
													});
			}
		}

		/// <summary>
		/// Turns a lambda such as x =&gt; x.LineStyle into its property name, so the notifications
		/// above stay valid when a property is renamed.
		/// </summary>
		private void OnPropertyChanged<TValue>(System.Linq.Expressions.Expression<Func<TransmissionLineTableViewModel, TValue>> property)
		{
			OnPropertyChanged(PropertyUtility.GetPropertyName(property));
		}
	}
}
