using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Properties panel of a board data table whose columns are kinds of the enum T (wiring list,
    /// connection table): the paged-item settings of the base and the column list (shown, caption,
    /// alignment, width, sort), written back to the table as a whole new column list.
    /// </summary>
    public abstract class TablePropertiesViewPageModelBase<T> : PropertiesViewPageModelBase<BoardDataTableDocumentItem<T>>, ICollectionSource
        where T : Enum
    {
        private const int ColumnsCollectionId = 0;

        protected TablePropertiesViewPageModelBase(
            IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService,
            IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
            Columns = new CollectionViewModel(this, null, ColumnsCollectionId) { Sorted = true };
        }

        public CollectionViewModel Columns { get; }

        protected override void OnItemsChanged()
        {
            base.OnItemsChanged();
            Columns.OnSourceChanged();
        }

        protected override void OnPropertyValuesChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyValuesChanged(e);
            if (e.PropertyName == nameof(BoardDataTableDocumentItem<T>.Columns))
            {
                Columns.OnSourceChanged();
            }
        }

        /// <summary>
        /// One presenter per column of the table, in the table's column order.
        /// </summary>
        public ICollection<CollectionItemPresenterBase> BuildItemPresenters(int collectionId)
        {
            var presenters = new List<CollectionItemPresenterBase>();
            if (Model == null)
            {
                return presenters;
            }

            int id = 0;
            foreach (var column in Model.Columns.GetColumns().OrderBy(x => x.Order))
            {
                presenters.Add(new GridColumnItemPresenter(id++, column.ColumnTypeIndex, UnitConversionsProvider)
                {
                    Visible = column.Visible,
                    Name = column.Caption,
                    ColumnName = column.Name,
                    HAlign = column.HorizontalAlignment,
                    Width = column.Width,
                    SortIndex = column.SortIndex
                });
            }

            return presenters;
        }

        /// <summary>
        /// The columns are rebuilt from the presenters, renumbered in their current sequence.
        /// </summary>
        public void UpdateItemModel(int collectionId, CollectionItemPresenterBase item, string propertyName, ICollection<CollectionItemPresenterBase> presenters)
        {
            int position = 0;
            var columns = presenters.OfType<GridColumnItemPresenter>().Select(p => new BaseTableColumn<T>
            {
                ColumnType = (T)Enum.ToObject(typeof(T), p.ColumnTypeIndex),
                Caption = p.Name,
                Name = p.ColumnName,
                Visible = p.Visible,
                HorizontalAlignment = p.HAlign,
                Width = p.Width,
                SortIndex = p.SortIndex,
                Order = position,
                Index = position++
            }).ToArray();

            var list = new TableColumnList<T>();
            list.AssignColumnList(columns);
            ExecutePropertyChangeCommand(nameof(BoardDataTableDocumentItem<T>.Columns), list);
            OnPropertyChanged(nameof(Columns));
        }
    }
}
