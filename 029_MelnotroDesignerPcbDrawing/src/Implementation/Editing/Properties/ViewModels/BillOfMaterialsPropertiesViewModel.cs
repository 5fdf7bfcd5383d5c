/*
 * Property page view model for a bill of materials table on a drawing page. It reads the selected
 * BillOfMaterialsView through the base class's Model and writes most edits through
 * ExecutePropertyChangeCommand, which this class overrides so each such edit joins a multi-command
 * transaction that also issues a Location command. The shown column list is the central state:
 * OnColumnsChanged rebuilds the available column list (through BuildItemPresenters), the column
 * cells and the source filters after column, data source kind, view mode, measurement system and
 * bill of materials data changes. Data source choices are built lazily from the document's BOM
 * view controller and cached until something drops the cache. Document event handlers are attached
 * in OnItemsChanged and detached in OnItemsChanging, so the two must stay paired; Dispose removes
 * the project notification handler.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    using Melnotro.Designer.PcbDrawing.Contracts;
    using Melnotro.Designer.PcbDrawing.Framework;
    using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Board.Variants;
    using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
    using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
    using Melnotro.Designer.PcbDrawing.Interfaces;
    using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
    using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
    using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
    using Melnotro.Designer.PcbDrawing.Properties;
    using Melnotro.Controls.Wpf;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows.Input;
    using ICommand = System.Windows.Input.ICommand;
    using System.Windows.Threading;

    public class BillOfMaterialsPropertiesViewModel : PropertiesViewPageModelBase<BillOfMaterialsView>,
        ILocation, IColoredTableStyle, IVariantSelectableViewModel, ICollectionSource
    {
        /// <summary>
        /// Filter presenters, one per distinct known column source; the collection is refilled from
        /// BuildFilterPresenters each time OnColumnsChanged calls Update.
        /// </summary>
        private readonly SourcedCollection<ColumnViewModelSourcedBasedFilter> sourceBasedFilters;
        /// <summary>
        /// Cache behind DataSources; null means not built yet, and RefreshDataSources sets it back
        /// to null so the next read rebuilds it.
        /// </summary>
        private IEnumerable<DataSourcePresenter> dataSources;

        /// <summary>
        /// The [Import] fields are filled by composition. Apart from dialogService, which allows a
        /// missing export and is only called through ?., they are used without null checks.
        /// </summary>
        [Import]
        private IDocumentParameterService documentParameterService = null;
        [Import]
        private IMeasurementUnitsService measurementUnitsService = null;
        [Import]
        private IPrimitiveDefaultsService primitiveDefaultsService = null;
        [Import]
        private IRuntimeProperties runtimeProperties = null;
        [Import]
        private IBoardDiscoveryService boardDiscoveryService = null;
        [Import(AllowDefault = true)]
        private Interfaces.UI.Dialogs.IDialogService dialogService = null;
        /// <summary>
        /// Cached answer of ProjectHasBomDocument; AliasIsReadOnly reads only this field, so it is
        /// stale until UpdateProjectHasBomDoc runs.
        /// </summary>
        private bool projectHasBomDoc;

        /// <summary>
        /// Created on first read of VariantSelection and disposed in Dispose only if it was
        /// created.
        /// </summary>
        private VariantSelectionViewModel variantSelection;

        /// <summary>
        /// Sorted column list for the page, filled through this object's ICollectionSource member
        /// BuildItemPresenters; OnColumnsChanged asks it to rebuild.
        /// </summary>
        public CollectionViewModel AvailableColumns { get; }
        public ReadOnlyObservableCollection<ColumnViewModelSourcedBasedFilter> SourceBasedFilters => this.sourceBasedFilters.AsReadonly;

        /// <summary>
        /// Runs once per type and registers the table's style properties and the Title element's
        /// text properties with the base class's group property handling.
        /// </summary>
        static BillOfMaterialsPropertiesViewModel()
        {
            AddGroupProperty(nameof(BillOfMaterialsView.ShowedColumns));
            AddGroupProperty(nameof(BillOfMaterialsView.NonEvenRowColor));
            AddGroupProperty(nameof(BillOfMaterialsView.EvenRowColor));
            AddGroupProperty(nameof(BillOfMaterialsView.LineStyle));
            AddGroupProperty(nameof(BillOfMaterialsView.IsTableHeaderBottom));
            AddGroupProperty(nameof(BillOfMaterialsView.TextColor));
            AddGroupProperty(nameof(BillOfMaterialsView.TextFontStyle));
            AddGroupProperty(nameof(BillOfMaterialsView.UseDocumentFont));

            AddGroupElementProperty<LinkedTextElementItem>(nameof(BillOfMaterialsView.Title), nameof(LinkedTextElementItem.TextColor));
            AddGroupElementProperty<LinkedTextElementItem>(nameof(BillOfMaterialsView.Title), nameof(LinkedTextElementItem.FontStyle));
            AddGroupElementProperty<LinkedTextElementItem>(nameof(BillOfMaterialsView.Title), nameof(LinkedTextElementItem.UseDocumentFont));
            AddGroupElementProperty<LinkedTextElementItem>(nameof(BillOfMaterialsView.Title), nameof(LinkedTextElementItem.Title));
            AddGroupElementProperty<LinkedTextElementItem>(nameof(BillOfMaterialsView.Title), nameof(LinkedTextElementItem.IsShow));
        }

        /// <summary>
        /// Column sources the user has hidden from the available column list. An empty set shows
        /// columns of all sources; a shown column stays listed even when its source is hidden.
        /// </summary>
        private readonly HashSet<BomColumnSource> hiddenSources = new HashSet<BomColumnSource>();

        /// <summary>
        /// Fixed set of choices offered for ViewMode.
        /// </summary>
        public IEnumerable<BomViewMode> AvailableViewModes { get; } = new[]
        {
            BomViewMode.Base,
            BomViewMode.Flat,
            BomViewMode.Consolidated
        };

        /// <summary>
        /// Fixed set of choices offered for DataSourceKind.
        /// </summary>
        public IEnumerable<BomDataSource> AvailableDataSourceKinds { get; } = new[]
        {
            BomDataSource.Project,
            BomDataSource.Board
        };

        /// <summary>
        /// Builds the same collections as the full constructor but has no Ui, so no project
        /// notification handler is attached.
        /// </summary>
        public BillOfMaterialsPropertiesViewModel()
        {
            this.hiddenSources = new HashSet<BomColumnSource>();
            // The collection is given BuildFilterPresenters as its source and is only filled when
            // Update is called.
            this.sourceBasedFilters = new SourcedCollection<ColumnViewModelSourcedBasedFilter>(this.BuildFilterPresenters);
            this.AvailableColumns = new CollectionViewModel(this) { Sorted = true };
            this.ColumnsViewModel = new BomColumnsViewModel(this);
        }

        public BillOfMaterialsPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
            this.hiddenSources = new HashSet<BomColumnSource>();
            this.sourceBasedFilters = new SourcedCollection<ColumnViewModelSourcedBasedFilter>(this.BuildFilterPresenters);
            this.AvailableColumns = new CollectionViewModel(this) { Sorted = true };
            this.ColumnsViewModel = new BomColumnsViewModel(this);

            // Ui may be null; Dispose tests the same condition before unsubscribing, keeping
            // attach and detach symmetric.
            if (Ui != null)
            {
                Ui.OnProjectAddOrRemoveFileNotificationReceived += this.UI_ProjectAddOrRemoveFileNotificationReceived;
            }
        }

        /// <summary>
        /// Does not update in the handler itself: it queues UpdateProjectHasBomDoc on the
        /// application dispatcher at ApplicationIdle priority, so the check runs once the
        /// dispatcher is idle.
        /// </summary>
        private void UI_ProjectAddOrRemoveFileNotificationReceived(object sender, DxpNotificationEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(this.UpdateProjectHasBomDoc));
        }
        /// <summary>
        /// Asks the discovery service whether the project of the model's document holds a BOM
        /// document; when Model or Page is null a null document is passed. The notifications that
        /// follow refresh everything that depends on the answer.
        /// </summary>
        private void UpdateProjectHasBomDoc()
        {
            this.projectHasBomDoc = boardDiscoveryService.ProjectHasBomDocument(this.Model?.Page?.Document);
            OnPropertyChanged(nameof(AliasIsReadOnly));
            OnPropertyChanged(nameof(AliasToolTip));
            OnPropertyChanged(nameof(ColumnsViewModel));
        }

        public BomDataSource DataSourceKind
        {
            // Project is reported when no item is selected.
            get => Model?.DataSourceKind ?? BomDataSource.Project;
            set
            {
                // A null Model or an unchanged value returns early, avoiding a needless data
                // reload.
                if (Model == null || Model.DataSourceKind == value) return;
                // The model is written directly, not through ExecutePropertyChangeCommand, and
                // RetrieveActualInformation then reloads the table data; finally closes the update
                // bracket even if the reload throws.
                BeginItemsUpdate();
                try
                {
                    Model.DataSourceKind = value;
                    RetrieveActualInformation();
                }
                finally { EndItemsUpdate(); }

                // Notifications are raised only after the bracket closes. The alias state and the
                // column list depend on the data source kind, so they are refreshed too.
                OnPropertyChanged(nameof(DataSourceKind));
                OnPropertyChanged(nameof(AliasIsReadOnly));
                OnPropertyChanged(nameof(AliasToolTip));
                OnPropertyChanged(nameof(ColumnsViewModel));
                OnColumnsChanged();
            }
        }

        public BomViewMode ViewMode
        {
            get => Model?.ViewMode ?? BomViewMode.Base;
            set
            {
                if (Model == null || Model.ViewMode == value) return;
                BeginItemsUpdate();
                try
                {
                    Model.ViewMode = value;
                    RetrieveActualInformation();
                }
                finally { EndItemsUpdate(); }

                // Switching to or from Consolidated changes whether a variant can be chosen, hence
                // the CurrentVariant and VariantSelectionEnabled notifications.
                OnPropertyChanged(nameof(ViewMode));
                OnPropertyChanged(nameof(CurrentVariant));
                OnPropertyChanged(nameof(VariantSelectionEnabled));
                OnColumnsChanged();
            }
        }

        /// <summary>
        /// Shared refresh after anything that alters the columns: the available column list, the
        /// column cells and the source filters are rebuilt, then bindings to ColumnsViewModel are
        /// notified.
        /// </summary>
        private void OnColumnsChanged()
        {
            AvailableColumns.OnSourceChanged();
            ColumnsViewModel.UpdateCells();
            this.sourceBasedFilters.Update();
            OnPropertyChanged(nameof(ColumnsViewModel));
        }

        private ObservableCollection<IncludeNotFittedState> notFittedStatesList;
        public ObservableCollection<IncludeNotFittedState> NotFittedStatesList
        {
            get
            {
                // Built once on first read, listing each IncludeNotFittedState value in
                // declaration order.
                if (notFittedStatesList == null)
                {
                    notFittedStatesList = new ObservableCollection<IncludeNotFittedState>(
                        Enum.GetValues(typeof(IncludeNotFittedState)).Cast<IncludeNotFittedState>()
                    );
                }
                return notFittedStatesList;
            }
        }

        public IncludeNotFittedState ShowNotFitted
        {
            // Fitted is reported when no item is selected.
            get => Model?.ShowNotFitted ?? IncludeNotFittedState.Fitted;
            set
            {
                if (Model == null || Model.ShowNotFitted == value) return;
                BeginItemsUpdate();
                try
                {
                    // Unlike DataSourceKind, this change goes through
                    // ExecutePropertyChangeCommand, so it runs inside the transaction that also
                    // issues a Location command, and the reload follows within the same update
                    // bracket.
                    ExecutePropertyChangeCommand(nameof(ShowNotFitted), value);
                    RetrieveActualInformation();
                }
                finally { EndItemsUpdate(); }
                OnPropertyChanged(nameof(ShowNotFitted));
            }
        }

        /// <summary>
        /// Created on first read from the then-current Model.Document and kept afterwards;
        /// OnItemsChanged only asks it to update its items.
        /// </summary>
        public VariantSelectionViewModel VariantSelection => variantSelection ?? (variantSelection = new VariantSelectionViewModel(Model.Document, this));

        public VariantContainer CurrentVariant
        {
            // In Consolidated mode the selection is bypassed and the NoVariant item is reported
            // instead, or null when the list holds no such item.
            get => VariantSelectionEnabled ? VariantSelection.CurrentVariant : VariantSelection.VariantItems.FirstOrDefault(i => i.Variant == Melnotro.Designer.PcbDrawing.Contracts.Variant.NoVariant);
            set => VariantSelection.CurrentVariant = value;
        }

        public bool VariantSelectionEnabled => ViewMode != BomViewMode.Consolidated;

        /// <summary>
        /// Empty when the board data has no bill of materials.
        /// </summary>
        public IEnumerable<Variant> SourceVariants => Document.BoardData.BillOfMaterials?.Variants ?? Enumerable.Empty<Variant>();

        public string Variant
		{
			get => CurrentVariation.Variant;
			set
			{
				// Maps the chosen name to a VariationKind: the NoVariant name and the Document
				// name select their special kinds, and any other string is taken as a variant
				// name, so "A" becomes ByVariant with "A".
				BillOfMaterialsView.VariationKind variationKind;
				if (value == Melnotro.Designer.PcbDrawing.Contracts.Variant.NoVariant.Name)
					variationKind = new BillOfMaterialsView.VariationKind(BillOfMaterialsView.VariantSelectionType.NoVariants, Melnotro.Designer.PcbDrawing.Contracts.Variant.NoVariant.Name);
				else if (value == Melnotro.Designer.PcbDrawing.Contracts.Variant.Document.Name)
					variationKind = new BillOfMaterialsView.VariationKind(BillOfMaterialsView.VariantSelectionType.ByDocument, Melnotro.Designer.PcbDrawing.Contracts.Variant.Document.Name);
                else
                    variationKind = new BillOfMaterialsView.VariationKind(BillOfMaterialsView.VariantSelectionType.ByVariant, value);
				// The new variation is applied and the data reloaded inside one update bracket,
				// closed even if the reload throws.
				BeginItemsUpdate();
				try
				{
					CurrentVariation = variationKind;
					RetrieveActualInformation();
				}
				finally { EndItemsUpdate(); }
			}
		}
		
		public IEnumerable<DataSourcePresenter> DataSources
        {
            // When GetDataSources yields null nothing is cached, so each later read tries to build
            // the list again.
            get { return dataSources ?? (dataSources = this.GetDataSources()); }
        }

        /// <summary>
        /// After the selection changes: rebuild data sources and variant items for the new Model,
        /// attach to the new document's events, then refresh the alias state and the columns.
        /// </summary>
        protected override void OnItemsChanged()
        {
            base.OnItemsChanged();

            if (Model != null)
            {
                RefreshDataSources();
                VariantSelection.UpdateVariantItems();
            }

            // These handlers are the ones OnItemsChanging removes; adding one here without
            // removing it there would leave a document calling into this view model after
            // deselection.
            if (CurrentItemDocument != null)
            {
                CurrentItemDocument.BoardData.DataChanged += BoardData_DataChanged;
                CurrentItemDocument.BomViewController.ShowedComponentsChanged += BomViewControllerShowedComponentsChanged;
            }

            this.UpdateProjectHasBomDoc();
            this.OnColumnsChanged();
        }

        protected override void OnItemsChanging()
        {
            // Detaches from the outgoing document before the base class switches items, while
            // CurrentItemDocument still refers to it.
            if (CurrentItemDocument != null)
            {
                CurrentItemDocument.BomViewController.ShowedComponentsChanged -= BomViewControllerShowedComponentsChanged;
                CurrentItemDocument.BoardData.DataChanged -= BoardData_DataChanged;
            }

            base.OnItemsChanging();
        }

        /// <summary>
        /// The set of shown board views changed, so the cached data source choices are dropped.
        /// </summary>
        private void BomViewControllerShowedComponentsChanged(BillOfMaterialsViewController controller, IEnumerable<DrawingDocumentPage> pages,
            IEnumerable<BoardAssemblyView> views)
        {
            RefreshDataSources();
        }

        private void BoardData_DataChanged(object sender, BoardDataChangedEventArgs e)
        {
            // Only bill of materials changes refresh the columns; other board data changes are
            // ignored.
            if (e.HasChanged(BoardDataInformationType.BillOfMaterials))
            {
                this.OnColumnsChanged();
            }
        }

        protected override void OnDocumentPropertyChanged(string propertyName)
        {
            base.OnDocumentPropertyChanged(propertyName);
            // A change of the document's measurement system triggers a full column refresh.
            if (propertyName == nameof(DrawingDocument.MeasurementSystem))
            {
                this.OnColumnsChanged();
            }
        }

        protected override void OnPropertyValuesChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyValuesChanged(e);

            // Keeps the column views and data source list in step when these model properties
            // change.
            switch (e.PropertyName)
            {
                case nameof(BillOfMaterialsView.ShowedColumns):
                    this.OnColumnsChanged();
                    break;
                case nameof(BillOfMaterialsView.DataSource):
                    RefreshDataSources();
                    break;
            }
        }

        private void RefreshDataSources()
        {
            // Dropping the cache and notifying makes bindings read DataSources again, which
            // rebuilds the list.
            dataSources = null;
            OnPropertyChanged(nameof(DataSources));
        }

        /// <summary>
        /// One choice per shown component, using its Id and its title after document parameter
        /// substitution, with an "All" entry first. Returns null when there is no current document,
        /// controller or component list.
        /// </summary>
        private IEnumerable<DataSourcePresenter> GetDataSources()
        {
            ICollection<DataSourcePresenter> result = CurrentItemDocument?.BomViewController?.ShowedComponents?.Select(k =>
                new DataSourcePresenter(k.Item1.Id, documentParameterService.ProcessParameters(k.Item1.Title.Title, k.Item1)))?.ToList();
            if (result != null)
                return new[] { new DataSourcePresenter(BillOfMaterialsView.AllDataSource, "All") }.Union(result).ToArray();
            return null;
        }

        /// <summary>
        /// Default width of a newly shown column: 35 mm converted to points by the units service.
        /// </summary>
        internal double GetColumnDefaultWidth()
        {
            return measurementUnitsService.MmsToPoints(35);
        }

        /// <summary>
        /// Resets the shown columns to those of the first BOM item on the first page of the
        /// defaults draft document.
        /// </summary>
        public void ColumnItemsDefaultSettings()
        {
            BomColumnInfo[] showColumns;
            try
            {
                showColumns = ((BillOfMaterialsView)primitiveDefaultsService
                    .GetDraftDocument()
                    .Pages.First()
                    .Items.First(i => i.ItemType == DrawingDocumentItemType.BillOfMaterials))
                    .ShowedColumns
                    .ToArray();
            }
            catch (Exception)
            {
                // Any failure to reach that item, such as a null draft document, no pages or no
                // BOM item, falls back to the columns of the built-in default state.
                showColumns = BillOfMaterialsView.State.Default.ShowedColumns.ToArray();
            }

            // Goes through SetShowedColumns, so the column views refresh afterwards.
            SetShowedColumns(showColumns);
        }

        /// <summary>
        /// Undoes the constructor's subscription under the same Ui check and disposes the variant
        /// selection only if it was created.
        /// </summary>
        public override void Dispose()
        {
            if (Ui != null)
            {
                Ui.OnProjectAddOrRemoveFileNotificationReceived -= this.UI_ProjectAddOrRemoveFileNotificationReceived;
            }

            variantSelection?.Dispose();

            base.Dispose();
        }

        private ICommand defaultSettingsCommand;
        /// <summary>
        /// Created once and reused; the command ignores its parameter.
        /// </summary>
        public ICommand DefaultSettingsCommand =>
            defaultSettingsCommand ?? (defaultSettingsCommand = new RelayCommand<object>(o =>
                ColumnItemsDefaultSettings()));

        /// <summary>
        /// Key "BillOfMaterialsPropertiesViewModel.SelectedTabIndex" under which the open tab is
        /// kept in the runtime properties, so instances using the same service share it.
        /// </summary>
        private const string SelectedTabIndexPropertyName = nameof(BillOfMaterialsPropertiesViewModel) + "." + nameof(SelectedTabIndex);

        public int SelectedTabIndex
        {
            get => runtimeProperties.Get<int>(SelectedTabIndexPropertyName);
            set => runtimeProperties.Set(SelectedTabIndexPropertyName, value);
        }

        public bool AliasIsReadOnly
        {
            get
            {
                // Read-only only when both hold: the project has a BOM document and the item's
                // options name a non-default data source.
                if (this.projectHasBomDoc)
                {
                    var bomDataSource = Model.GetOptions().DataSource;

                    // It is certainly possible to modify the properties (alias) if this is a selection of the 
                    // bom item stored in the document, otherwise it should be read-only
                    if (bomDataSource != default)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public string AliasToolTip
        {
            get
            {
                // No tooltip while aliases are editable.
                if (AliasIsReadOnly)
                {
                    return Resources.Message_BOMAliasReadOnly;
                }

                return null;
            }
        }

        /// <summary>
        /// Builds one presenter per possible column from the active logic, marks those in the shown
        /// list as visible with their stored width and alignment, drops columns of hidden sources
        /// that are not shown, and finally moves the shown ones to the front in table order.
        /// </summary>
        public ICollection<CollectionItemPresenterBase> BuildItemPresenters(int collectionId)
        {
            var result = new List<CollectionItemPresenterBase>();

            foreach (BomColumn column in this.GetAllPossibleColumns())
            {
                // Align and width come from the shown column when there is one, else Center and
                // the default width; Visible just records whether the column is shown.
                var columnDefault = new BomColumnInfo(column, this.GetColumnDefaultWidth());

                BomColumnInfo columnInDocument = this.Model?.ShowedColumns.FirstOrDefault(c => c.IsSameRealColumnAs(columnDefault));

                var presenter = new BomColumnInfoPresenter(this, columnDefault, AliasIsReadOnly)
                {
                    Alias = GetColumnAlias(columnDefault),
                    HAlign = columnInDocument?.Align ?? HorizontalAlignment.Center,
                    Width = columnInDocument?.Width ?? this.GetColumnDefaultWidth(),
                    Visible = columnInDocument != null
                };

                // A column of a hidden source is left out unless it is shown, so hiding a source
                // never hides a visible column.
                if (this.CurrentFilterAccepts(BomColumnInfoPresenter.GetColumnSource(column.Source)) || presenter.Visible)
                {
                    result.Add(presenter);
                }
            }

            // Example: possible columns A,B,C,D with shown list C,A. C is found at 2 and moved to
            // 0, giving C,A,B,D; A is then found at 1 and stays at 1. Shown columns with no
            // presenter are skipped without advancing index.
            if (this.Model != null)
            {
                int index = 0;
                foreach (BomColumnInfo col in this.Model.ShowedColumns)
                {
                    // The cast holds because each item added above is a BomColumnInfoPresenter.
                    int i = result.FindIndex(x => col.IsSameRealColumnAs(((BomColumnInfoPresenter)x).Info));
                    if (i >= 0)
                    {
                        CollectionItemPresenterBase preset = result[i];
                        result.RemoveAt(i);
                        result.Insert(index, preset);
                        index++;
                    }
                }
            }

            return result;
        }

        public BomColumnsViewModel ColumnsViewModel { get; }

        public void UpdateItemModel(int collectionId, CollectionItemPresenterBase item, string propertyName,
            ICollection<CollectionItemPresenterBase> presenters)
        {
            // Only the first collection with column presenters is handled; anything else is
            // ignored.
            var presenter = item as BomColumnInfoPresenter;
            if (collectionId != 0 || presenter == null)
            {
                return;
            }
            if (propertyName == nameof(BomColumnInfoPresenter.Alias))
            {
                // An alias edit goes to the active logic and leaves the shown list untouched.
                this.SetColumnAlias(presenter.Name, presenter.Alias);
            }
            else
            {
                // Any other property change rewrites the whole shown list from the visible
                // presenters in their current order.
                this.SetShowedColumns(presenters.Cast<BomColumnInfoPresenter>()
                    .Where(c => c.Visible)
                    .Select(c =>
                        c.ConvertToBomColumnInfo()));
            }
        }

        /// <summary>
        /// The shown columns in their order, as the WinForms page edits them: a new list is applied as
        /// one undoable change.
        /// </summary>
        public IEnumerable<BomColumnInfo> ShowedColumns
        {
            // No selected item reads as no columns.
            get => Model?.ShowedColumns ?? Enumerable.Empty<BomColumnInfo>();
            set => SetShowedColumns(value);
        }

        /// <summary>
        /// The measurement system lengths of the page are shown and typed in.
        /// </summary>
        public MeasurementSystem Units => UnitConversionsProvider.CurrentMeasurementSystem;

        /// <summary>
        /// Formats a length in the page's current measurement system.
        /// </summary>
        public string GetItemDimensionString(double length) => UnitConversionsProvider.ToLengthString(length, Units);

        /// <summary>
        /// Shows the first possible column that is not shown yet, at the end; null when every one is shown.
        /// </summary>
        public BomColumnInfo AddColumnItem()
        {
            // The order of GetAllPossibleColumns decides which unshown column comes first; the
            // hidden-source filters are not consulted here. The new column gets the default width.
            var column = GetAllPossibleColumns().Select(c => new BomColumnInfo(c, GetColumnDefaultWidth()))
                .FirstOrDefault(c => !ShowedColumns.Any(shown => shown.IsSameRealColumnAs(c)));
            if (column != null)
            {
                SetShowedColumns(ShowedColumns.Concat(new[] { column }));
            }

            return column;
        }

        /// <summary>
        /// A null or out-of-range index leaves the columns unchanged.
        /// </summary>
        public void RemoveColumnItem(int? index)
        {
            var columns = ShowedColumns.ToList();
            if (index is int i && i >= 0 && i < columns.Count)
            {
                columns.RemoveAt(i);
                SetShowedColumns(columns);
            }
        }

        public void UpColumnItem(int? index) => MoveColumnItem(index, -1);

        public void DownColumnItem(int? index) => MoveColumnItem(index, 1);

        /// <summary>
        /// Moves the column at index by offset and does nothing when either position falls outside
        /// the list. Example: A,B,C with index 2 and offset -1 gives A,C,B; index 0 with offset -1
        /// changes nothing.
        /// </summary>
        private void MoveColumnItem(int? index, int offset)
        {
            var columns = ShowedColumns.ToList();
            if (index is int i && i >= 0 && i < columns.Count && i + offset >= 0 && i + offset < columns.Count)
            {
                var column = columns[i];
                columns.RemoveAt(i);
                columns.Insert(i + offset, column);
                SetShowedColumns(columns);
            }
        }

        /// <summary>
        /// Shows what the table lists: its data source, view mode, not fitted components and variant.
        /// </summary>
        public void ShowSettings()
        {
            // Caption of the choice whose Id equals the item's DataSource; empty in the text when
            // none matches.
            var dataSource = DataSources.FirstOrDefault(d => d.Id == DataSource)?.Caption;
            var text = $"Data source: {dataSource}\nView mode: {ViewMode.GetEnumDescription()}\nNot fitted: {ShowNotFitted.GetEnumDescription()}\nVariant: {Variant}";
            // Shown only when a dialog service was imported.
            dialogService?.ShowDialog<Implementation.UI.Dialogs.ViewModels.InformationDialogViewModel, bool>("BOM Info", out _, text, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Single path for column edits: the sequence is enumerated once by ToList, so the command
        /// receives a fixed list, then the column views refresh.
        /// </summary>
        private void SetShowedColumns(IEnumerable<BomColumnInfo> columns)
        {
            ExecutePropertyChangeCommand(nameof(BillOfMaterialsView.ShowedColumns), columns.ToList());
            OnColumnsChanged();
        }

        private string GetColumnAlias(BomColumnInfo column)
        {
            // Null when there is no item or no active logic.
            return Model?.GetActiveLogic()?.GetColumnAlias(this.Model.GetOptions(), column);
        }

        private void SetColumnAlias(string columnName, string value)
        {
            // Alias edits are ignored while aliases are read-only.
            if (AliasIsReadOnly)
            {
                return;
            }

            // Written through the active logic rather than a property command, so the document is
            // marked modified here.
            Model?.GetActiveLogic()?.SetColumnAlias(this.Model.GetOptions(), columnName, value);
            Model.Document.IsModified = true;
        }

        private IEnumerable<BomColumn> GetAllPossibleColumns()
        {
            // Empty when there is no model or active logic, which leaves the column and filter
            // lists empty too.
            return Model?.GetActiveLogic()?.GetAllPossibleColumns() ?? Enumerable.Empty<BomColumn>();
        }

        /// <summary>
        /// One filter per distinct column source of the possible columns, leaving out Unknown.
        /// </summary>
        private IEnumerable<ColumnViewModelSourcedBasedFilter> BuildFilterPresenters()
        {
            return this.GetAllPossibleColumns().Select(c => BomColumnInfoPresenter.GetColumnSource(c.Source))
                .Distinct()
                .Where(s => s != BomColumnSource.Unknown)
                .Select(s => new ColumnViewModelSourcedBasedFilter(this, s));
        }

        public bool GetShowColumns(BomColumnSource columnType)
        {
            return !this.hiddenSources.Contains(columnType);
        }

        /// <summary>
        /// Returns early when the set already matches the request. Example: value true for a source
        /// that is not hidden gives Contains false and !value false, so nothing changes and no
        /// refresh runs.
        /// </summary>
        public void SetShowColumns(BomColumnSource columnType, bool value)
        {
            if (this.hiddenSources.Contains(columnType) == !value)
            {
                return;
            }

            if (value)
            {
                this.hiddenSources.Remove(columnType);
            }
            else
            {
                this.hiddenSources.Add(columnType);
            }

            this.OnColumnsChanged();
        }

        /// <summary>
        /// Same test as GetShowColumns, used while building the column presenters.
        /// </summary>
        private bool CurrentFilterAccepts(BomColumnSource source)
        {
            return !this.hiddenSources.Contains(source);
        }

        // ILocation
        public AlignmentPoly Alignment
        {
            get
            {
                // Left and Bottom are reported when no item is selected.
                HorizontalAlignment horz = Model?.HorizontalAlignment ?? HorizontalAlignment.Left;
                VerticalAlignment vert = Model?.VerticalAlignment ?? VerticalAlignment.Bottom;
                return AligmentPolyHelper.FromAligments(horz, vert);
            }
            // Splits the combined alignment and writes location and both alignments in one
            // transaction. The alignment writes call base.ExecutePropertyChangeCommand directly,
            // skipping this class's override, which would otherwise wrap each one with its own
            // Location command.
            set
            {
                HorizontalAlignment horz;
                VerticalAlignment vert;
                AligmentPolyHelper.ToAligments(value, out horz, out vert);

                CommandsService.DoInMultyCommandTransaction(() =>
                {
                    ExecutePropertyChangeCommand(nameof(BillOfMaterialsView.Location), x => x.Location);
                    base.ExecutePropertyChangeCommand(nameof(BillOfMaterialsView.HorizontalAlignment), horz);
                    base.ExecutePropertyChangeCommand(nameof(BillOfMaterialsView.VerticalAlignment), vert);
                });
            }
        }

        /// <summary>
        /// This and the following pass-through members compare with the model first and issue a
        /// command and notification only when the value differs; their getters read Model without a
        /// null check.
        /// </summary>
        public DrawingDocumentItemType ItemType
        {
            get => Model.ItemType;
            set
            {
                if (Model.ItemType != value)
                {
                    ExecutePropertyChangeCommand(nameof(ItemType), value);
                    OnPropertyChanged(nameof(ItemType));
                }
            }
        }

        public System.Windows.Point Location
        {
            get => Model.Location;
            set
            {
                if (Model.Location != value)
                {
                    ExecutePropertyChangeCommand(nameof(Location), value);
                    OnPropertyChanged(nameof(Location));
                }
            }
        }

        /// <summary>
        /// Read-only here; alignments change through the Alignment setter.
        /// </summary>
        public HorizontalAlignment HorizontalAlignment
        {
            get => Model.HorizontalAlignment;
        }

        public VerticalAlignment VerticalAlignment
        {
            get => Model.VerticalAlignment;
        }

        // IColoredTableStyle
        public bool UseDocumentFont
        {
            get => Model.UseDocumentFont;
            set
            {
                if (Model.UseDocumentFont != value)
                {
                    ExecutePropertyChangeCommand(nameof(IColoredTableStyle.UseDocumentFont), value);
                    OnPropertyChanged(nameof(IColoredTableStyle.UseDocumentFont));
                }
            }
        }

        public Melnotro.Designer.PcbDrawing.Contracts.FontStyle TextFontStyle
        {
            get => Model.TextFontStyle;
            set
            {
                if (Model.TextFontStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(IColoredTableStyle.TextFontStyle), value);
                    OnPropertyChanged(nameof(IColoredTableStyle.TextFontStyle));
                }
            }
        }

        public System.Windows.Media.Color TextColor
        {
            get => Model.TextColor;
            set
            {
                if (Model.TextColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(IColoredTableStyle.TextColor), value);
                    OnPropertyChanged(nameof(IColoredTableStyle.TextColor));
                }
            }
        }

        public bool IsTableHeaderBottom
        {
            get => Model.IsTableHeaderBottom;
            set
            {
                if (Model.IsTableHeaderBottom != value)
                {
                    ExecutePropertyChangeCommand(nameof(IColoredTableStyle.IsTableHeaderBottom), value);
                    OnPropertyChanged(nameof(IColoredTableStyle.IsTableHeaderBottom));
                }
            }
        }

        // ITableStyle
        public LineStyle LineStyle
        {
            get => Model.LineStyle;
            set
            {
                if (Model.LineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(ITableStyle.LineStyle), value);
                    OnPropertyChanged(nameof(ITableStyle.LineStyle));
                }
            }
        }

        // IColoredTableStyle
        public System.Windows.Media.Color EvenRowColor
        {
            get => Model.EvenRowColor;
            set
            {
                if (Model.EvenRowColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(IColoredTableStyle.EvenRowColor), value);
                    OnPropertyChanged(nameof(IColoredTableStyle.EvenRowColor));
                }
            }
        }

        public System.Windows.Media.Color NonEvenRowColor
        {
            get => Model.NonEvenRowColor;
            set
            {
                if (Model.NonEvenRowColor != value)
                {
                    ExecutePropertyChangeCommand(nameof(IColoredTableStyle.NonEvenRowColor), value);
                    OnPropertyChanged(nameof(IColoredTableStyle.NonEvenRowColor));
                }
            }
        }

        // BillOfMaterialsView
        public BomViewSide ViewSide
        {
            get => Model.ViewSide;
            set
            {
                if (Model.ViewSide != value)
                {
                    ExecutePropertyChangeCommand(nameof(BillOfMaterialsView.ViewSide), value);
                    OnPropertyChanged(nameof(BillOfMaterialsView.ViewSide));
                }
            }
        }

        /// <summary>
        /// Compared against DataSourcePresenter.Id values when the settings are shown.
        /// </summary>
        public int DataSource
        {
            get => Model.DataSource;
            set
            {
                if (Model.DataSource != value)
                {
                    ExecutePropertyChangeCommand(nameof(BillOfMaterialsView.DataSource), value);
                    OnPropertyChanged(nameof(BillOfMaterialsView.DataSource));
                }
            }
        }

        public BillOfMaterialsView.VariationKind CurrentVariation
        {
            // Written by the Variant setter.
            get => Model.CurrentVariation;
            set
            {
                if (Model.CurrentVariation != value)
                {
                    ExecutePropertyChangeCommand(nameof(BillOfMaterialsView.CurrentVariation), value);
                    OnPropertyChanged(nameof(BillOfMaterialsView.CurrentVariation));
                }
            }
        }

        public DrawingDocumentPage Page
        {
            get => Model.Page;
            set
            {
                if (Model.Page != value)
                {
                    ExecutePropertyChangeCommand(nameof(Page), value);
                    OnPropertyChanged(nameof(Page));
                }
            }
        }

        public bool Selectable
        {
            get => Model.Selectable;
            set
            {
                if (Model.Selectable != value)
                {
                    ExecutePropertyChangeCommand(nameof(Selectable), value);
                    OnPropertyChanged(nameof(Selectable));
                }
            }
        }

        public bool OriginatedFromTemplate
        {
            get => Model.OriginatedFromTemplate;
            set
            {
                if (Model.OriginatedFromTemplate != value)
                {
                    ExecutePropertyChangeCommand(nameof(OriginatedFromTemplate), value);
                    OnPropertyChanged(nameof(OriginatedFromTemplate));
                }
            }
        }

        public System.Windows.Forms.AnchorStyles Anchor
        {
            get => Model.Anchor;
            set
            {
                if (Model.Anchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(Anchor), value);
                    OnPropertyChanged(nameof(Anchor));
                }
            }
        }

        public int Id
        {
            get => Model.Id;
            set
            {
                if (Model.Id != value)
                {
                    ExecutePropertyChangeCommand(nameof(Id), value);
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        public DrawingDocument Document
        {
            get => Model.Document;
            set
            {
                if (Model.Document != value)
                {
                    ExecutePropertyChangeCommand(nameof(Document), value);
                    OnPropertyChanged(nameof(Document));
                }
            }
        }

        /// <summary>
        /// Changes passed to this overload run inside a multi-command transaction that first issues
        /// a Location command with the x =&gt; x.Location selector and then the requested change.
        /// </summary>
        public override void ExecutePropertyChangeCommand(string propertyName, object propertyValue)
        {
            CommandsService.DoInMultyCommandTransaction(() =>
            {
                ExecutePropertyChangeCommand(nameof(BillOfMaterialsView.Location), x => x.Location);
                base.ExecutePropertyChangeCommand(propertyName, propertyValue);
            });
        }
    }
}
