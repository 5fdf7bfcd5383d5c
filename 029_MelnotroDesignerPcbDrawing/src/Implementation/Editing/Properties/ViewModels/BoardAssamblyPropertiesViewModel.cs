/*
 * Exposes board assembly view items as bindable properties for a properties panel and turns each
 * edit into a named property change command on them. Most setters follow one path: compare with
 * Model, call ExecutePropertyChangeCommand with the property name, then raise PropertyChanged, and
 * several also remove items whose snaps broke. Changes to variant, view side, silk screen and
 * component visibility can also fetch projection data or silk layer geometry through the board
 * data retrieval services. Projection information is shared through
 * Document.BoardProjectionInformation while an item shows the default variant with every component
 * visible, and is fetched per item otherwise. Selection changes in the element selector feed a
 * single selected board component into BoardComponentViewModel, and a VariantSelectionViewModel is
 * refreshed when items or the Variant value change.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Input;
    using ICommand = System.Windows.Input.ICommand;

    using Melnotro.Controls.Wpf;
    using Melnotro.Designer.PcbDrawing.Contracts;
    using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.BoardAssemblyView;
    using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Board.Variants;
    using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems.BoardComponentElementItem;
    using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
    using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
    using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
    using Melnotro.Designer.PcbDrawing.Implementation.Serialization;
    using Melnotro.Designer.PcbDrawing.UI.Forms;

    /// <summary>
    ///     Board assembly view properties adapter.
    /// </summary>
    public class BoardAssamblyPropertiesViewModel : BoardPropertiesViewModelBase<BoardAssemblyView>
                                                            , Board.Variants.IVariantSelectableViewModel
    {
        #region Constructors and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BoardAssamblyPropertiesViewModel"/> class.
        /// </summary>
        public BoardAssamblyPropertiesViewModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BoardAssamblyPropertiesViewModel"/> class.
        /// </summary>
        /// <param name="unitsConversionsProvider">
        /// The units conversions provider.
        /// </param>
        /// <param name="componentCompositionService">
        /// The component composition service.
        /// </param>
        /// <param name="ui">
        /// The user interface.
        /// </param>
        public BoardAssamblyPropertiesViewModel (
            IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService,
            IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
            // The nested component editor gets the same UI, composition service, editing mode,
            // unit provider and the inherited StateGroups, so it edits components under the same
            // rules as this panel. The assignment goes through the private setter, which raises
            // PropertyChanged for bindings.
            this.BoardComponentViewModel = new ElementItems.BoardComponentElementItem.BoardComponentViewModel(ui, componentCompositionService, uiMode, unitsConversionsProvider, StateGroups);
            // Without a UI (primitive defaults) there is no document to follow.
            this.VariantSelection = new VariantSelectionViewModel(ui?.Document, this);
        }

        #endregion

        #region Public Methods and Operators
        /// <summary>
        /// Teardown order is nested view model, then variant selection, then base, so the owned
        /// children are released before the base class cleans up the shared state.
        /// </summary>
        public override void Dispose()
        {
            // Assigning null runs the property setter, which disposes the current component view
            // model before clearing the field.
            this.BoardComponentViewModel = null;
            this.VariantSelection.Dispose();
            base.Dispose();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the board component view model.
        /// </summary>
        public BoardComponentViewModel BoardComponentViewModel
        {
            get
            {
                return this.boardComponentViewModel;
            }

            private set
            {
                // Assigning the value already held does nothing, so a view model that is still in
                // use is never disposed by a repeated assignment.
                if (this.boardComponentViewModel == value)
                {
                    return;
                }

                if (this.boardComponentViewModel != null)
                {
                    // The outgoing instance is disposed here, which means this class owns every
                    // component view model it stores and callers must not reuse one after
                    // replacing it.
                    this.boardComponentViewModel.Dispose();
                }

                this.boardComponentViewModel = value;

                this.OnPropertyChanged("BoardComponentViewModel");
            }
        }

        /// <summary>
        /// Gets selected board component element item.
        /// </summary>
        public BoardComponentElementItem SelectedBoardComponent
        {
            get
            {
                return this.selectedBoardComponent;
            }

            private set
            {
                // Reselecting the same component leaves BoardComponentViewModel.Models untouched,
                // so its edit state is not rebuilt.
                if (this.selectedBoardComponent == value)
                {
                    return;
                }

                this.selectedBoardComponent = value;

                if (this.selectedBoardComponent != null)
                {
                    // The component editor always receives either a one-element array holding the
                    // selected component or null when nothing is selected.
                    this.BoardComponentViewModel.Models = new[] { this.selectedBoardComponent };
                }
                else
                {
                    this.BoardComponentViewModel.Models = null;
                }
            }
        }

        /// <summary>
        /// Gets selected board component designator element item.
        /// </summary>
        public DesignatorElementItem SelectedComponentDesignatorElementItem
        {
            get
            {
                // With no selected component the null-conditional yields null; the indexer result
                // is cast with as, so an entry that is not a DesignatorElementItem also yields
                // null.
                return this.SelectedBoardComponent?[BoardComponentElementItem.DesignatorKey] as DesignatorElementItem;
            }
        }

        public bool MinHoleDiameterEnabled
        {
            get
            {
                // True only in the MinimumDiameter mode; the HoleDisplayMode setter announces this
                // property so a bound diameter editor is enabled or disabled with the mode.
                return this.Model.HoleDisplayMode == HoleDisplayMode.MinimumDiameter;
            }
        }

        /// <summary>
        /// Gets the view sides.
        /// </summary>
        public IEnumerable<object> ViewSideItems
        {
            get
            {
                // The enum values are read on first access and cached in the field, so every later
                // read returns the same sequence object.
                return this.viewSideItems
                    ?? (this.viewSideItems = typeof(BoardAssemblyViewModelViewSide).GetEnumValues().Cast<object>());
            }
        }

        /// <summary>
        /// Gets the hole display modes.
        /// </summary>
        public IEnumerable<object> HoleDisplayModeItems
        {
            get
            {
                // Same lazy caching as ViewSideItems, over the HoleDisplayMode enum.
                return this.holeDisplayModeItems
                    ?? (this.holeDisplayModeItems = typeof(HoleDisplayMode).GetEnumValues().Cast<object>());
            }
        }

        /// <summary>
        /// Gets the component caption source items.
        /// </summary>
        public IEnumerable<object> ComponentCaptionSourceItems
        {
            get
            {
                // Same lazy caching as ViewSideItems, over the ComponentCaptionSource enum.
                return this.componentCaptionSourceItems
                    ?? (this.componentCaptionSourceItems = typeof(ComponentCaptionSource).GetEnumValues().Cast<object>());
            }
        }

        /// <summary>
        /// Gets the source variants.
        /// </summary>
        public IEnumerable<Variant> SourceVariants
        {
            get
            {
                // A missing link anywhere in Model, BoardData, BillOfMaterials or Variants yields
                // an empty sequence rather than null, so bindings can always enumerate it.
                return this.Model?.BoardData?.BillOfMaterials?.Variants ?? Enumerable.Empty<Variant>();
            }
        }

        /// <summary>
        /// Gets a value indicating whether can update.
        /// </summary>
        public bool CanUpdate
        {
            get
            {
                // Update actions depend on a model being present; this flag is false until Items
                // supplies one.
                return this.Model != null;
            }
        }

        /// <summary>
        /// Get-only, assigned once in the parameterized constructor; the parameterless constructor
        /// leaves it unassigned.
        /// </summary>
        public VariantSelectionViewModel VariantSelection
        {
            get;
        }

        /// <summary>
        /// Gets or sets the variant.
        /// </summary>
        public string Variant
        {
            get
            {
                // The getter dereferences Model directly, so it must only be read once a model is
                // present.
                return this.Model.Variant;
            }

            set
            {
                // A null Model or an unchanged variant name leaves everything as is, so no command
                // is recorded and no projection data is fetched.
                if (this.Model == null || this.Model.Variant == value)
                {
                    return;
                }

                // Order matters: the change command runs first, then items with broken snaps are
                // removed, then projection data is refreshed for every item, and only then is the
                // change announced.
                this.ExecutePropertyChangeCommand("Variant", value);

                this.Ui?.Actions.RemoveAllItemsWithBrokenSnaps();

                // Projection data is rebuilt after the command because IsDefaultProjectionInfo and
                // RetrieveProjectionSide read each item's Variant to decide between shared and
                // per-item projection information.
                this.UpdateProjectionData();

                this.OnPropertyChanged("Variant");
            }
        }

        /// <summary>
        /// Gets or sets the minimum hole diameter.
        /// </summary>
        public double MinimumHoleDiameter
        {
            get
            {
                return this.Model.MinimumHoleDiameter;
            }

            set
            {
                // Exact double comparison: any difference, however small, records a command.
                if (this.Model.MinimumHoleDiameter == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("MinimumHoleDiameter", value);

                this.Ui?.Actions.RemoveAllItemsWithBrokenSnaps();

                this.OnPropertyChanged("MinimumHoleDiameter");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether show silk screen.
        /// </summary>
        public bool ShowSilkScreen
        {
            get
            {
                return this.Model.ShowSilkScreen;
            }

            set
            {
                if (this.Model.ShowSilkScreen == value)
                {
                    return;
                }

                // Silk layer geometry is requested before the command, using the current view side
                // and the new flag; UpdateLayersGeometry returns at once when the flag is false,
                // so turning silk off never fetches anything.
                this.UpdateLayersGeometry(this.Model.ViewSide, value);

                this.ExecutePropertyChangeCommand("ShowSilkScreen", value);

                this.Ui?.Actions.RemoveAllItemsWithBrokenSnaps();

                this.OnPropertyChanged("ShowSilkScreen");
            }
        }

        /// <summary>
        /// Gets or sets the hole display mode.
        /// </summary>
        public HoleDisplayMode HoleDisplayMode
        {
            get
            {
                return this.Model.HoleDisplayMode;
            }

            set
            {
                // Compares through this property's getter, which reads the model value.
                if (this.HoleDisplayMode == value)
                {
                    return;
                }

                // MinHoleDiameterEnabled is derived from this mode, so its change is announced
                // right after the command so that dependent editors refresh.
                this.ExecutePropertyChangeCommand("HoleDisplayMode", value);

                this.OnPropertyChanged("MinHoleDiameterEnabled");

                this.Ui?.Actions.RemoveAllItemsWithBrokenSnaps();
            }
        }

        /// <summary>
        /// Gets or sets the view side.
        /// </summary>
        public BoardAssemblyViewModelViewSide ViewSide
        {
            get
            {
                // Two model values, the side and the UseProjection flag, are folded into one view
                // model enum value for the combo box.
                return ToViewModelSide(this.Model.UseProjection, this.Model.ViewSide);
            }

            set
            {
                // The combined view model value is split back into a model side and a projection
                // flag; a name containing OCC sets useOCC to true.
                bool useOCC;
                var modelViewSide = ToModelSide(value, out useOCC);

                // The setter is a no-op only when both the side and the projection flag already
                // match the model.
                if (this.Model.ViewSide == modelViewSide
                    && this.Model.UseProjection == useOCC)
                {
                    return;
                }

                // Silk geometry is only needed when the side itself changes; UpdateLayersGeometry
                // additionally ignores every side other than Top and Bottom.
                if (this.Model.ViewSide != modelViewSide)
                {
                   this.UpdateLayersGeometry(modelViewSide, this.Model.ShowSilkScreen);
                }

                // For a projected view the projection data for the new side must exist before the
                // commands run. An item without its own projection info extends and then shares
                // the document-level info; an item with its own info extends that instead.
                // UpdateProjectionSide returns its input unchanged for Top and Bottom or when the
                // side is already present.
                if (useOCC)
                {
                    if (this.Model.AssemblyProjectionInfo == null)
                    {
                        this.Document.BoardProjectionInformation = this.UpdateProjectionSide(
                            this.Document.BoardProjectionInformation,
                            modelViewSide.ToProjectionSide());
                        this.Model.AssemblyProjectionInfo = this.Document.BoardProjectionInformation;
                    }
                    else
                    {
                        this.Model.AssemblyProjectionInfo = this.UpdateProjectionSide(
                            this.Model.AssemblyProjectionInfo,
                            modelViewSide.ToProjectionSide());
                    }
                }

                // UseProjection is changed before ViewSide. Each call passes a value factory and a
                // callback that receives the changed item x and deletes all items dependent on it,
                // when a UI is present.
                this.ExecutePropertyChangeCommand("UseProjection", x => useOCC, x => this.Ui?.Actions.DeleteAllItemsDependentFrom(new[] { x }));
                this.ExecutePropertyChangeCommand("ViewSide", x => modelViewSide, x => this.Ui?.Actions.DeleteAllItemsDependentFrom(new[] { x }));
            }
        }

        /// <summary>
        ///     Displays the component properties dialog.
        /// </summary>
        public void DisplayComponentProperties()
        {
            // The dialog edits one container per stored designator; on OK the edited settings
            // replace the model's dictionary, and projection data is refetched only if the set of
            // hidden components changed.
            var model = this.Model;

            var list = new List<ComponentDisplaySettingsContainer>();

            // Each key of the current settings produces exactly one container, so the dialog
            // starts with one row per stored designator.
            foreach (var designator in model.ComponentDisplaySettings.Keys)
            {
                var container =
                    new ComponentDisplaySettingsContainer(designator, model.ComponentDisplaySettings[designator]);

                // The component is searched across all component types by designator;
                // FirstOrDefault gives null when no component carries that designator.
                container.Component = model.Document.BoardAssemblyInformation.ComponentTypes.SelectMany(ct => ct.Components.Where(c => c.Designator == designator)).FirstOrDefault();

                list.Add(container);
            }

            var componentDisplayPropertiesUI = new BoardAssemblyComponentDisplayPropertiesUI(model.Document, list, this.ComponentCompositionService);

            // Cancelling or closing the dialog any other way applies nothing, not even the UI
            // filter.
            if (componentDisplayPropertiesUI.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The filter mode chosen in the dialog is stored through a command on the board data
            // before the display settings are rebuilt.
            this.CommandsService.Execute(
                new SetBoardAssemblyDefaultUiFilterCommand(this.Document, model.BoardData, componentDisplayPropertiesUI.UiMode));

            var settings = new Dictionary<string, ComponentDisplaySettings>();

            foreach (var setting in componentDisplayPropertiesUI.Settings)
            {
                // Each setting is copied into a fresh object, so the model does not keep the
                // instances the dialog edited.
                var settingsCopy = new ComponentDisplaySettings(setting.ComponentDisplaySettings.Designator, setting.ComponentDisplaySettings.UniqueId);
                setting.ComponentDisplaySettings.CopyTo(settingsCopy);
                // The dictionary is keyed by the found component's designator, and Add throws on a
                // repeated key, so every dialog entry must refer to a distinct component.
                settings.Add(setting.Component.Designator, settingsCopy);
            }

            // The comparison has to happen before the assignment below, because afterwards the
            // model no longer holds the old settings.
            var updateProjectionData = this.NeedUpdateProjectionData(
                model.ComponentDisplaySettings,
                settings);

            // The whole dictionary is replaced, so entries not returned by the dialog are dropped
            // from the model.
            model.ComponentDisplaySettings = settings;

            if (updateProjectionData)
            {
                // Refetching is only needed when the hidden component set differs, since
                // projections list visible components only.
                this.UpdateProjectionData();
            }

            // The settings were written straight to the model, so the document is flagged as
            // modified here.
            this.Document.IsModified = true;

            // This path dereferences Ui without a check, so the dialog requires a document UI;
            // dependent items are redrawn first, then items with broken snaps are removed.
            this.Ui.Actions.RedrawAllItemsDependentFrom(this.Items);
            this.Ui.Actions.RemoveAllItemsWithBrokenSnaps();
        }
        #endregion

        #region ICommands
        /// <summary>
        /// Gets display component properties command.
        /// </summary>
        public ICommand DisplayComponentPropertiesCommand
        {
            get
            {
                // The command is created on first read and cached; its parameter is ignored.
                return this.displayComponentPropertiesCommand ??
                       (this.displayComponentPropertiesCommand = new RelayCommand<object>((o) => DisplayComponentProperties()));
            }
        }
        #endregion

        /// <summary>
        /// The variant list is refreshed only for a non-empty item set in ObjectProperties mode;
        /// base handling runs afterwards in every case.
        /// </summary>
        protected override void OnItemsChanged()
        {
            if (this.Items != null
                && this.Items.Any()
                && this.UiMode == PropertiesEditingUiMode.ObjectProperties)
            {
                this.VariantSelection.UpdateVariantItems();
            }

            base.OnItemsChanged();
        }

        /// <summary>
        /// Created lazily by DisplayComponentPropertiesCommand and reused afterwards.
        /// </summary>
        private RelayCommand<object> displayComponentPropertiesCommand;

        /// <summary>
        /// The _selected board component.
        /// </summary>
        private BoardComponentElementItem selectedBoardComponent;

        private IEnumerable<object> componentCaptionSourceItems;

        private ElementItems.BoardComponentElementItem.BoardComponentViewModel boardComponentViewModel;

        private IEnumerable<object> viewSideItems;

        private IEnumerable<object> holeDisplayModeItems;

        /// <summary>
        /// Maps a model side and the projection flag to a view model value by name. Top and Bottom
        /// keep their plain name even with useOCC true, so a model Top with UseProjection set reads
        /// back as Top; any other side gets OCC appended when useOCC is true. Enum.Parse throws
        /// ArgumentException when the built name does not exist in the target enum.
        /// </summary>
        private static BoardAssemblyViewModelViewSide ToViewModelSide(bool useOCC, BoardAssemblyViewSide side)
        {
            var value = side.ToString();

            if (useOCC && side != BoardAssemblyViewSide.Top && side != BoardAssemblyViewSide.Bottom)
            {
                value += "OCC";
            }

            // Parsing by name means both enums must keep matching member names, with the projected
            // variants named as the model name followed by OCC.
            var result = (BoardAssemblyViewModelViewSide)Enum.Parse(typeof(BoardAssemblyViewModelViewSide), value);

            if (Enum.IsDefined(typeof(BoardAssemblyViewModelViewSide), result))
            {
                return result;
            }

            throw new Exception();
        }

        /// <summary>
        /// Reverse mapping: useOCC reports whether the name contains OCC, and every OCC occurrence
        /// is removed before parsing the rest as a model side. Selecting Top therefore always
        /// returns useOCC false.
        /// </summary>
        private static BoardAssemblyViewSide ToModelSide(BoardAssemblyViewModelViewSide side, out bool useOCC)
        {
            var value = side.ToString();

            useOCC = value.Contains("OCC");

            if (useOCC)
            {
                value = value.Replace("OCC", string.Empty);
            }

            var result = (BoardAssemblyViewSide)Enum.Parse(typeof(BoardAssemblyViewSide), value);

            if (Enum.IsDefined(typeof(BoardAssemblyViewSide), result))
            {
                return result;
            }

            throw new Exception();
        }

        /// <summary>
        /// Determines whether need to update projection data for the specified old settings if compared with new settings.
        /// </summary>
        /// <param name="oldSettings">The old settings.</param>
        /// <param name="newSettings">The new settings.</param>
        /// <returns>
        ///   <c>true</c> if [is need to update projection data] [the specified old settings] with new settings; otherwise, <c>false</c>.
        /// </returns>
        private bool NeedUpdateProjectionData(
            IReadOnlyDictionary<string, ComponentDisplaySettings> oldSettings,
            IReadOnlyDictionary<string, ComponentDisplaySettings> newSettings)
        {
            // Only designators with ShowComponent false are collected and sorted, so dictionary
            // order does not matter. Example: old hidden R2, C1 and new hidden C1, R2 both sort to
            // C1, R2 and compare equal, giving false; hiding one more component gives true.
            // Changes to other display settings never trigger a refetch.
            var oldNotShowComponentDesignators = oldSettings.Where(x => !x.Value.ShowComponent).Select(x => x.Key).OrderBy(x => x);
            var newNotShowComponentDesignators = newSettings.Where(x => !x.Value.ShowComponent).Select(x => x.Key).OrderBy(x => x);

            return !oldNotShowComponentDesignators.SequenceEqual(newNotShowComponentDesignators);
        }

        /// <summary>
        /// Projection information may be shared through the document only when the item shows the
        /// default variant and every component is visible; an empty settings dictionary counts as
        /// all visible because All returns true on no entries.
        /// </summary>
        private bool IsDefaultProjectionInfo(BoardAssemblyView model)
        {
            if (string.Equals(Contracts.Variant.Default.Name, model.Variant))
            {
                return model.ComponentDisplaySettings.All(x => x.Value.ShowComponent);
            }

            return false;
        }

        /// <summary>
        /// Updates the projection data.
        /// </summary>
        private void UpdateProjectionData()
        {
            // Broken snaps are removed once before the per-item loop, not per item.
            this.Ui?.Actions.RemoveAllItemsWithBrokenSnaps();

            foreach (var model in this.Items)
            {
                this.UpdateModelProjectionData(model);
            }
        }

        /// <summary>
        /// Updates the model projection data.
        /// </summary>
        /// <param name="model">The model.</param>
        private void UpdateModelProjectionData(BoardAssemblyView model)
        {
            // An item without its own projection info adopts the document's shared info as is and
            // stops, without checking whether the side is present.
            if (this.Document.BoardProjectionInformation != null && model.AssemblyProjectionInfo == null)
            {
                model.AssemblyProjectionInfo = this.Document.BoardProjectionInformation;

                return;
            }

            if (model.AssemblyProjectionInfo != null)
            {
                // Default variant with all components visible: the shared document info is
                // extended for this item's projection side and then assigned back, so the item and
                // document hold the same object.
                if (this.IsDefaultProjectionInfo(model))
                {
                    this.Document.BoardProjectionInformation = this.UpdateProjectionSide(
                        this.Document.BoardProjectionInformation,
                        model.ProjectionSide);

                    model.AssemblyProjectionInfo = this.Document.BoardProjectionInformation;

                    return;
                }

                if (this.Ui != null)
                {
                    // Otherwise the item gets its own information, built from null rather than
                    // from existing data and filtered by the item's variant and display settings.
                    // Without a UI the item's current info is left unchanged.
                    model.AssemblyProjectionInfo = this.RetrieveProjectionSide(null, model.ProjectionSide, model);
                }
            }
        }

        /// <summary>
        /// Returns the input unchanged when there is no UI, for Top and Bottom sides, or when data
        /// for the side already exists. A null input reaches the fetch, because the
        /// null-conditional yields null for the data check.
        /// </summary>
        private BoardProjectionInformation UpdateProjectionSide(
            BoardProjectionInformation projectionInformation,
            BoardAssemblyProjectionSide projectionSide)
        {
            if (this.Ui == null || projectionSide == BoardAssemblyProjectionSide.Top || projectionSide == BoardAssemblyProjectionSide.Bottom
                || projectionInformation?.GetBoardAssemblyProjectionData(projectionSide) != null)
            {
                return projectionInformation;
            }

            this.Ui.Actions.RemoveAllItemsWithBrokenSnaps();

            // The fetch uses this.Model's variant and display settings, not those of the other
            // selected items.
            return RetrieveProjectionSide(projectionInformation, projectionSide, this.Model);
        }

        private BoardProjectionInformation RetrieveProjectionSide(
            BoardProjectionInformation projectionInformation,
            BoardAssemblyProjectionSide projectionSide,
            BoardAssemblyView model)
        {
            // The visible component list comes from the given view's variant and display
            // settings.
            var options = new BoardProjectionSettings
            {
                VisibleComponentModelLabelNames =
                    this.BoardDataRetrievalService.GetVisibleComponentModelLabelNames(
                        this.Document,
                        model.Variant,
                        model.ComponentDisplaySettings),
                ProjectionSides = new[] { projectionSide }
            };

            // Ui is used without a null check here; UpdateProjectionSide and
            // UpdateModelProjectionData test it first.
            var sourceDocumentName = this.BoardDiscoveryService.GetSourceDocumentNameFirstIfNotExists(this.Ui.Document);

            // The service receives the existing information and the single requested side, and its
            // result replaces whatever the caller held.
            return this.BoardDataRetrievalUiService.RetrieveBoardProjectionInformation(
                this.Document,
                this.Ui,
                sourceDocumentName,
                projectionInformation,
                options);
        }

        /// <summary>
        /// Silk overlay geometry is fetched only with a UI, with silk shown, and for the Top or
        /// Bottom side; every other case returns at once.
        /// </summary>
        private void UpdateLayersGeometry(BoardAssemblyViewSide side, bool showSilk)
        {
            if (this.Ui == null
                || !showSilk
                    || (side != BoardAssemblyViewSide.Top && side != BoardAssemblyViewSide.Bottom))
            {
                return;
            }

            // Top selects the top overlay layer id; Bottom is the only other side that reaches
            // this line and selects the bottom one.
            var silkLayerId = side == BoardAssemblyViewSide.Top
                ? Constants.TopOverlayLayerTv7Id
                : Constants.BottomOverlayLayerTv7Id;

            // Geometry already loaded for the chosen layer is kept, so each overlay layer is
            // fetched at most once per document.
            if (this.Document.BoardLayersGeometryInformation != null
                && this.Document.BoardLayersGeometryInformation.HasLayerGeometry(silkLayerId))
            {
                return;
            }

            var sourceDocumentName = this.BoardDiscoveryService.GetSourceDocumentNameFirstIfNotExists(this.Ui.Document);

            // Only the one missing layer id is requested, with the existing geometry passed in,
            // and the result replaces the document's layer geometry.
            this.Document.BoardLayersGeometryInformation = this.BoardDataRetrievalUiService.RetrieveBoardLayersGeometry(
                this.Document,
                this.Ui,
                sourceDocumentName,
                this.Document.BoardLayersGeometryInformation,
                new[] { silkLayerId });
        }

        /// <summary>
        /// The variant selection is synchronised before base handling, so it already shows the new
        /// variant when base processing runs.
        /// </summary>
        protected override void OnPropertyValuesChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Variant")
            {
                this.VariantSelection.UpdateCurrentVariant();
            }
           
            base.OnPropertyValuesChanged(e);
        }

        /// <summary>
        /// Only a selection of exactly one element maps to a component: the first
        /// BoardComponentElementItem among that element's parent collections. An empty or multiple
        /// selection clears the selected component; the added and removed lists are not used.
        /// </summary>
        protected override void ElementItemsSelectorOnItemsChanged(
            ISelector<IElementItem> sender,
            IEnumerable<IElementItem> added,
            IEnumerable<IElementItem> removed)
        {
            BoardComponentElementItem boardComponent = null;

            if (sender.Count == 1)
            {
                boardComponent =
                    sender.First().GetParentCollections(true)
                        .OfType<BoardComponentElementItem>()
                        .FirstOrDefault();
            }

            this.SelectedBoardComponent = boardComponent;
        }

    #region IBoardAssemblyView model properties
        /// <summary>
        /// Gets or sets the board shape line style.
        /// </summary>
        public LineStyle BoardShapeLineStyle
        {
            get
            {
                return this.Model.BoardShapeLineStyle;
            }

            set
            {
                // Same pattern as every remaining model property: skip an equal value, run the
                // property change command by name, then raise PropertyChanged with that name.
                if (this.Model.BoardShapeLineStyle == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("BoardShapeLineStyle", value);
                this.OnPropertyChanged("BoardShapeLineStyle");
            }
        }

        /// <summary>
        /// Gets or sets the component line style.
        /// </summary>
        public LineStyle ComponentLineStyle
        {
            get
            {
                return this.Model.ComponentLineStyle;
            }

            set
            {
                if (this.Model.ComponentLineStyle == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("ComponentLineStyle", value);
                this.OnPropertyChanged("ComponentLineStyle");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether show SMD pads.
        /// </summary>
        public bool ShowSmdPads
        {
            get
            {
                return this.Model.ShowSmdPads;
            }

            set
            {
                if (this.Model.ShowSmdPads == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("ShowSmdPads", value);
                this.OnPropertyChanged("ShowSmdPads");
            }
        }

        /// <summary>
        /// Gets or sets the SMD pads color.
        /// </summary>
        public System.Windows.Media.Color SmdPadsColor
        {
            get
            {
                return this.Model.SmdPadsColor;
            }

            set
            {
                if (this.Model.SmdPadsColor == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("SmdPadsColor", value);
                this.OnPropertyChanged("SmdPadsColor");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether show through hole pads.
        /// </summary>
        public bool ShowThroughHolePads
        {
            get
            {
                return this.Model.ShowThroughHolePads;
            }

            set
            {
                if (this.Model.ShowThroughHolePads == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("ShowThroughHolePads", value);
                this.OnPropertyChanged("ShowThroughHolePads");
            }
        }

        /// <summary>
        /// Gets or sets the through hole pads color.
        /// </summary>
        public System.Windows.Media.Color ThroughHolePadsColor
        {
            get
            {
                return this.Model.ThroughHolePadsColor;
            }

            set
            {
                if (this.Model.ThroughHolePadsColor == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("ThroughHolePadsColor", value);
                this.OnPropertyChanged("ThroughHolePadsColor");
            }
        }

        /// <summary>
        /// Gets or sets the component display settings.
        /// </summary>
        public Dictionary<string, ComponentDisplaySettings> ComponentDisplaySettings
        {
            get
            {
                return this.Model.ComponentDisplaySettings;
            }

            set
            {
                // Reference comparison: assigning a new dictionary with identical content still
                // records a command, while changing the current instance in place records nothing.
                if (ReferenceEquals(this.Model.ComponentDisplaySettings, value))
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("ComponentDisplaySettings", value);
                this.OnPropertyChanged("ComponentDisplaySettings");
            }
        }

        /// <summary>
        /// Gets or sets the view component display settings.
        /// </summary>
        public ViewComponentDisplaySettings ViewComponentDisplaySettings
        {
            get
            {
                return this.Model.ViewComponentDisplaySettings;
            }

            set
            {
                if (this.Model.ViewComponentDisplaySettings == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("ViewComponentDisplaySettings", value);
                this.OnPropertyChanged("ViewComponentDisplaySettings");
            }
        }

        /// <summary>
        /// Gets or sets the min auto fit font size.
        /// </summary>
        public double MinAutoFitFontSize
        {
            get
            {
                return this.Model.MinAutoFitFontSize;
            }

            set
            {
                if (this.Model.MinAutoFitFontSize == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("MinAutoFitFontSize", value);
                this.OnPropertyChanged("MinAutoFitFontSize");
            }
        }

        /// <summary>
        /// Gets or sets the max auto fit font size.
        /// </summary>
        public double MaxAutoFitFontSize
        {
            get
            {
                return this.Model.MaxAutoFitFontSize;
            }

            set
            {
                if (this.Model.MaxAutoFitFontSize == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("MaxAutoFitFontSize", value);
                this.OnPropertyChanged("MaxAutoFitFontSize");
            }
        }

        /// <summary>
        /// Gets or sets the designator font style.
        /// </summary>
        public FontStyle DesignatorFontStyle
        {
            get
            {
                return this.Model.DesignatorFontStyle;
            }

            set
            {
                if (this.Model.DesignatorFontStyle == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("DesignatorFontStyle", value);
                this.OnPropertyChanged("DesignatorFontStyle");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether use document font for designators.
        /// </summary>
        public bool UseDocumentFontForDesignators
        {
            get
            {
                return this.Model.UseDocumentFontForDesignators;
            }

            set
            {
                if (this.Model.UseDocumentFontForDesignators == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("UseDocumentFontForDesignators", value);
                this.OnPropertyChanged("UseDocumentFontForDesignators");
            }
        }

        /// <summary>
        /// Gets or sets the component caption source.
        /// </summary>
        public ComponentCaptionSource ComponentCaptionSource
        {
            get
            {
                return this.Model.ComponentCaptionSource;
            }

            set
            {
                if (this.Model.ComponentCaptionSource == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("ComponentCaptionSource", value);
                this.OnPropertyChanged("ComponentCaptionSource");
            }
        }
        #endregion
    #region IDrawingDocumentItem model properties
        /// <summary>
        /// Gets or sets the item type.
        /// </summary>
        public DrawingDocumentItemType ItemType
        {
            get
            {
                return this.Model.ItemType;
            }

            set
            {
                if (this.Model.ItemType == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("ItemType", value);
                this.OnPropertyChanged("ItemType");
            }
        }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        public System.Windows.Point Location
        {
            get
            {
                return this.Model.Location;
            }

            set
            {
                if (this.Model.Location == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("Location", value);
                this.OnPropertyChanged("Location");
            }
        }

        /// <summary>
        /// Gets or sets the rotation.
        /// </summary>
        public OrthogonalRotation Rotation
        {
            get
            {
                return this.Model.Rotation;
            }

            set
            {
                if (this.Model.Rotation == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("Rotation", value);
                this.OnPropertyChanged("Rotation");
            }
        }

        /// <summary>
        /// Gets or sets the scale.
        /// </summary>
        public Scale Scale
        {
            get
            {
                return this.Model.Scale;
            }

            set
            {
                if (this.Model.Scale == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("Scale", value);
                this.OnPropertyChanged("Scale");
            }
        }

        /// <summary>
        /// Gets or sets the effective scale value.
        /// </summary>
        public double EffectiveScaleValue
        {
            get
            {
                return this.Model.EffectiveScaleValue;
            }

            set
            {
                // Exact double comparison, as for the other numeric properties.
                if (this.Model.EffectiveScaleValue == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("EffectiveScaleValue", value);
                this.OnPropertyChanged("EffectiveScaleValue");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether freeze property changed events.
        /// </summary>
        public bool FreezePropertyChangedEvents
        {
            get
            {
                return this.Model.FreezePropertyChangedEvents;
            }

            set
            {
                if (this.Model.FreezePropertyChangedEvents == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("FreezePropertyChangedEvents", value);
                this.OnPropertyChanged("FreezePropertyChangedEvents");
            }
        }

        /// <summary>
        /// Gets or sets the page.
        /// </summary>
        public DrawingDocumentPage Page
        {
            get
            {
                return this.Model.Page;
            }

            set
            {
                // Reference comparison, so only a different page object counts as a change.
                if (ReferenceEquals(this.Model.Page, value))
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("Page", value);
                this.OnPropertyChanged("Page");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether selectable.
        /// </summary>
        public bool Selectable
        {
            get
            {
                return this.Model.Selectable;
            }

            set
            {
                if (this.Model.Selectable == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("Selectable", value);
                this.OnPropertyChanged("Selectable");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether originated from template.
        /// </summary>
        public bool OriginatedFromTemplate
        {
            get
            {
                return this.Model.OriginatedFromTemplate;
            }

            set
            {
                if (this.Model.OriginatedFromTemplate == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("OriginatedFromTemplate", value);
                this.OnPropertyChanged("OriginatedFromTemplate");
            }
        }

        /// <summary>
        /// Gets or sets the anchor.
        /// </summary>
        public AnchorStyles Anchor
        {
            get
            {
                return this.Model.Anchor;
            }

            set
            {
                if (this.Model.Anchor == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("Anchor", value);
                this.OnPropertyChanged("Anchor");
            }
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public int Id
        {
            get
            {
                return this.Model.Id;
            }

            set
            {
                if (this.Model.Id == value)
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("Id", value);
                this.OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Gets or sets the document.
        /// </summary>
        public DrawingDocument Document
        {
            get
            {
                // Returns null when no model is set, which lets the projection helpers run before
                // Items supplies a model; the setter, by contrast, dereferences Model directly.
                return this.Model?.Document;
            }

            set
            {
                // Reference comparison, so only a different document object records a command.
                if (ReferenceEquals(this.Model.Document, value))
                {
                    return;
                }

                this.ExecutePropertyChangeCommand("Document", value);
                this.OnPropertyChanged("Document");
            }
        }
        #endregion
    }

}
