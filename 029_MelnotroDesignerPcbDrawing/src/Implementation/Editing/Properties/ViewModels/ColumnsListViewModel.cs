/*
 * Builds the list of bill-of-materials columns offered by the owner's active BOM logic, wrapping
 * each one in a presenter created by the owner. Items and SourceBasedFilters are
 * SourcedCollections that rebuild themselves from factory lambdas on Update. SetShowColumns edits
 * a set of hidden column sources and then refreshes Items, and OnSourceChanged refreshes both
 * collections. The owner is needed by every factory call, because it supplies the model, the
 * default width and the presenters.
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class ColumnsListViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds the sources whose columns are hidden. An empty set means every source is shown.
        /// </summary>
        private readonly HashSet<BomColumnSource> hiddenSources;
        private readonly SourcedCollection<BomColumnInfoPresenter> items;
        private readonly SourcedCollection<ColumnViewModelSourcedBasedFilter> sourceBasedFilters;
        public ReadOnlyObservableCollection<BomColumnInfoPresenter> Items { get { return items.AsReadonly; } }
        public ReadOnlyObservableCollection<ColumnViewModelSourcedBasedFilter> SourceBasedFilters { get { return sourceBasedFilters.AsReadonly; } }
        public BillOfMaterialsPropertiesViewModel Owner { get; private set;}

        public ColumnsListViewModel(BillOfMaterialsPropertiesViewModel owner)
        {
            this.Owner = owner;
            hiddenSources = new HashSet<BomColumnSource>();
            // This factory runs on each Update. A visible column stays listed even when its source
            // is hidden, so hiding a source only drops the columns that are not visible.
            items = new SourcedCollection<BomColumnInfoPresenter>(() => CreateItems().Where(col => col.Visible || CurrentFilterAccepts(col)));
            sourceBasedFilters = new SourcedCollection<ColumnViewModelSourcedBasedFilter>(() => ColumnViewModelSourcedBasedFilter.CreateFor(this));
        }

        public void OnSourceChanged()
        {
            items.Update();
            sourceBasedFilters.Update();
        }

        public void OnVisibilityChanged()
        {
            // This only notifies the existing presenters and does not rebuild Items, so which
            // columns are listed is recomputed only on the next Update.
            foreach(var col in Items)
            {
                col.NotifyVisibilityChanged();
            }
        }

        public bool GetShowColumns(BomColumnSource columnType)
        {
            return !hiddenSources.Contains(columnType);
        }

        public void SetShowColumns(BomColumnSource columnType, bool value)
        {
            // Returns early when the set already matches the request, which avoids a rebuild. For
            // example, value true with the source not hidden gives false == false, and value false
            // with the source hidden gives true == true.
            if (hiddenSources.Contains(columnType) == !value)
                return;

            if (value)
                hiddenSources.Remove(columnType);
            else
                hiddenSources.Add(columnType);

            items.Update();
        }

        private bool CurrentFilterAccepts(BomColumnInfoPresenter column)
        {
            return !hiddenSources.Contains(column.Source);
        }

        public IEnumerable<Interfaces.Data.Document.Board.BillOfMaterials.BomColumn> GetDataColumns()
        {
            var bomItem = Owner.Model;
            // A null owner model or a missing active logic yields an empty sequence rather than
            // null.
            var bomLogic = bomItem?.GetActiveLogic();

            if (bomLogic != null)
                return bomLogic.GetAllPossibleColumns();

            return Enumerable.Empty<Interfaces.Data.Document.Board.BillOfMaterials.BomColumn>();
        }

        public IEnumerable<BomColumnInfoPresenter> CreateItems()
        {
            // Each call builds fresh presenters using the owner's default width and sorts them by
            // Name.
            return GetDataColumns()
              .Select(col => new BomColumnInfo(col, Owner.GetColumnDefaultWidth()))
              .Select(colInfo => Owner.CreateBomColumnPresenter(colInfo))
              .OrderBy(colVm => colVm.Name);
        }

        public override void Dispose()
        {
            Owner = null;
        }
    }
}
