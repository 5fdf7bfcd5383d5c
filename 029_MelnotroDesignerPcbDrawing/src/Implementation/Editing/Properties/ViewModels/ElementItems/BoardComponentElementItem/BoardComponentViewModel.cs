/*
 * Backs the properties panel for board component items. It shows the display settings of the
 * selected components and their designators: visibility, color, hatching, geometry source,
 * reference marker mode, designator location and font size, and the first parameter insertion.
 * Each getter falls back in turn from Model, to the first component of the first view, to that
 * view's default display settings, and then to a constant. Every setter goes through
 * ExecuteCurerntElementsPropertyChangeCommand, which holds view updates, changes the element items
 * collected by GetExecutingModels and, when Model is null, replaces each view's default settings
 * with an edited copy. Change events from the current designator item and its assembly view are
 * passed on under this view model's property names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Color = System.Windows.Media.Color;
using Colors = System.Windows.Media.Colors;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems.BoardComponentElementItem
{
    public class BoardComponentViewModel : ElementItemViewModelBase<Model.Graphics.Items.BoardComponentElementItem>
    {
        #region Private constants

        /// <summary>
        /// ComponentPropertiesTitle chooses among these three titles: all components when there is
        /// no designator item, several selected when Models holds more than one, otherwise a single
        /// component.
        /// </summary>
        private const string ComponentProprtiesTitle = "Component";
        private const string AllComponentsProprtiesTitle = "All components";
        private const string SeveralSelectedPropertiesTitle = "Several selected";

        #endregion

        #region Private fields

        /// <summary>
        /// Filled by MEF composition rather than by the constructor, so it stays null until an
        /// import has been satisfied.
        /// </summary>
        [System.ComponentModel.Composition.Import]
        private IGraphicResourcesService graphicResourcesService;

        /// <summary>
        /// Written only through the DesignatorElementItem property, so that subscribing to and
        /// unsubscribing from its events always happen in pairs.
        /// </summary>
        private DesignatorElementItem designatorElementItem;

        /// <summary>
        /// Read by GetExecutingModels when a command runs; changing it only affects later edits.
        /// </summary>
        private bool applyToAllBomItems;

        /// <summary>
        /// The assembly view whose PropertyChanged was hooked together with the designator item. It
        /// is kept so that unsubscribing reaches the same view even if the item's BoardAssemblyView
        /// has changed since then.
        /// </summary>
        private IAssemblyView subscribedView;

        /// <summary>
        /// Created lazily by the properties below; the designator list must be refreshed whenever
        /// its filter result can change, that is, when the location enters or leaves Manual.
        /// </summary>
        private ICollectionView designatorLocations;
        private ICollectionView parameterLocations;

        #endregion

        #region Public properties

        public IEnumerable<IAssemblyView> Views { get; set; }

        /// <summary>
        /// Views must be assigned before this is read, because FirstOrDefault is called on the
        /// sequence itself.
        /// </summary>
        private IAssemblyView View => Views.FirstOrDefault();

        /// <summary>
        /// Used as the fallback source when Model is null; returns null when the first view has no
        /// board component child.
        /// </summary>
        private Model.Graphics.Items.BoardComponentElementItem FirstComponent()
        {
            return View.Children.FirstOrDefault(x => x is Model.Graphics.Items.BoardComponentElementItem) as Model.Graphics.Items.BoardComponentElementItem;
        }

        private DesignatorElementItem FirstDesignator()
        {
            // The as-cast yields null both when the component is missing and when its
            // DesignatorKey child is not a DesignatorElementItem.
            return FirstComponent()?[Implementation.Model.Graphics.Items.BoardComponentElementItem.DesignatorKey] as DesignatorElementItem;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The graphic resources service is not passed in here; it arrives later through the Import
        /// attribute on its field.
        /// </summary>
        public BoardComponentViewModel(IDrawingDocumentUI ui, IComponentCompositionService componentCompositionService, PropertiesEditingUiMode uiMode, IMeasurementUnitConversionsProvider unitsConversionsProvider, StateGroupCollection stateGroupCollection) : base(ui, componentCompositionService, uiMode)
        {
            UnitConversionsProvider = unitsConversionsProvider;
            StateGroups = stateGroupCollection;
        }


        #endregion

        #region Overrides of ViewModelBase

        public override void Dispose()
        {
            // Assigning null through the property removes both event handlers before the base
            // class disposes, so the designator item and its view no longer reference this view
            // model.
            DesignatorElementItem = null;

            base.Dispose();
        }
        #endregion

        #region Public properties

        public IGraphicResourcesService GraphicResourcesService
        {
            get { return graphicResourcesService; }
        }

        public IMeasurementUnitConversionsProvider UnitConversionsProvider { get; private set; }

        public string ComponentPropertiesTitle
        {
            get
            {
                // No designator item means there is no single model with a designator, and that
                // case takes priority over the multi-selection title.
                if (IsAllComponents)
                {
                    return AllComponentsProprtiesTitle;
                }

                if (Models.Count() > 1)
                {
                    return SeveralSelectedPropertiesTitle;
                }

                return ComponentProprtiesTitle;
            }
        }

        /// <summary>
        /// Also switches VisibleDesignatorFontSize to its fixed 4.0 and disables
        /// DesignatorFontSizeEnabled.
        /// </summary>
        public bool IsAllComponents => DesignatorElementItem == null;

        #endregion

        #region Overriden methods

        protected override void OnModelsChanged()
        {
            base.OnModelsChanged();

            // Re-points the designator item, which moves the event subscriptions, and refreshes
            // the location list because its filter reads DesignatorLocation through the new item.
            DesignatorElementItem = this.Model?[Implementation.Model.Graphics.Items.BoardComponentElementItem.DesignatorKey] as DesignatorElementItem;
            designatorLocations?.Refresh();

            // Every getter below depends on Model, so each bound property is announced again after
            // the selection changes.
            OnPropertyChanged("Designator");
            OnPropertyChanged("DesignatorColor");
            OnPropertyChanged("ComponentName");

            OnPropertyChanged("IsShowComponentGeometry");
            OnPropertyChanged("ComponentColor");
            OnPropertyChanged("HatchingPattern");
            OnPropertyChanged("ComponentGeometrySource");
            OnPropertyChanged("ReferenceMarkerDisplayMode");

            OnPropertyChanged("IsShowComponentDesignator");
            OnPropertyChanged("DesignatorLocation");
            OnPropertyChanged("VisibleDesignatorFontSize");
            OnPropertyChanged("IsAllComponents");
            OnPropertyChanged("ApplyToAllBomItems");

            OnPropertyChanged("DesignatorFontSizeEnabled");
            OnPropertyChanged("ComponentPropertiesTitle");

            OnPropertyChanged("ParameterVisible");
            OnPropertyChanged("ParameterName");
            OnPropertyChanged("ParameterLocation");
            OnPropertyChanged("ParameterColor");
        }

        #endregion

        #region Designator properties

        public string Designator
        {
            get
            {
                if (Models == null)
                {
                    return string.Empty;
                }

                // With several models there is no single designator to show, so the field is left
                // blank instead of showing the first one.
                if (Models.Count() > 1)
                {
                    return string.Empty;
                }

                return this.Model?.DisplayDesignator;
            }
        }

        #endregion

        #region fields

        public string ComponentName
        {
            get
            {
                if (Models == null)
                {
                    return string.Empty;
                }

                if (Models.Count() > 1)
                {
                    return string.Empty;
                }

                return this.Model?.ComponentName;
            }
        }

        #endregion

        #region Component properties

        public bool IsShowComponentGeometry
        {
            get
            {
                // Example: with Model null and a first component that is hidden, false is shown;
                // only when the first view has no component do the view defaults decide, and false
                // is used if those are missing too.
                return Model?.IsShow ?? FirstComponent()?.IsShow ?? View?.DefaultComponentDispalySettings?.ShowComponent ?? false;
            }
            set
            {
                // When Model is null, Model?.IsShow is null and never equals a bool, so the
                // command always runs for multi-selection or all components.
                if (Model?.IsShow == value)
                {
                    return;
                }

                // "IsShow" is the element property to set; the lambda applies the same value to a
                // copy of the view defaults, and is used only when Model is null.
                ExecuteCurerntElementsPropertyChangeCommand("IsShow", value, x => x.ShowComponent = value);
                OnPropertyChanged("IsShowComponentGeometry");
            }
        }

        public Color ComponentColor
        {
            get
            {
                return Model?.Color ?? FirstComponent()?.Color ?? View?.DefaultComponentDispalySettings?.Color ?? Colors.Transparent;
            }
            set
            {
                if (Model?.Color == value)
                {
                    return;
                }

                ExecuteCurerntElementsPropertyChangeCommand("Color", value, x => x.Color = value);
            }
        }

        public FillStyle HatchingPattern
        {
            get
            {
                // There is no final constant here, so the result is null when there is no model,
                // no component and no default settings.
                return Model?.HatchingPattern ?? FirstComponent()?.HatchingPattern ?? View?.DefaultComponentDispalySettings?.HatchingPattern;
            }
            set
            {
                // The getter shows the first component's pattern when Model is null, so choosing
                // that same pattern again is also ignored instead of issuing a command.
                if (Model?.HatchingPattern == value
                    || (Model == null && FirstComponent()?.HatchingPattern == value))
                {
                    return;
                }

                // The lambda runs once per view, and each view's defaults copy receives its own
                // Clone instead of sharing the object passed to the setter.
                ExecuteCurerntElementsPropertyChangeCommand("HatchingPattern", value, x => x.HatchingPattern = value.Clone());
            }
        }

        public ComponentGeometrySource ComponentGeometrySource
        {
            get
            {
                // default(ComponentGeometrySource) is the enum's zero value, used only when the
                // first view also has no default settings.
                return Model?.GeometrySource ?? FirstComponent()?.GeometrySource ?? View?.DefaultComponentDispalySettings?.ComponentGeometrySource ?? default(ComponentGeometrySource);
            }
            set
            {
                if (Model?.GeometrySource == value)
                {
                    return;
                }

                ExecuteCurerntElementsPropertyChangeCommand("GeometrySource", value, x => x.ComponentGeometrySource = value);
            }
        }

        public IEnumerable<ComponentGeometrySource> GeometrySources
        {
            // Lists every enum value for the selector; ToArray keeps enumeration from repeating on
            // each binding read.
            get { return Enum.GetValues(typeof (ComponentGeometrySource)).OfType<ComponentGeometrySource>().ToArray(); }
        }

        public ReferenceMarkerDisplayMode ReferenceMarkerDisplayMode
        {
            get
            {
                return Model?.ReferenceMarkerDisplayMode ?? FirstComponent()?.ReferenceMarkerDisplayMode ?? View?.DefaultComponentDispalySettings?.ReferenceMarkerDisplayMode ?? default(ReferenceMarkerDisplayMode);
            }
            set
            {
                if (Model?.ReferenceMarkerDisplayMode == value)
                {
                    return;
                }

                ExecuteCurerntElementsPropertyChangeCommand("ReferenceMarkerDisplayMode", value, x => x.ReferenceMarkerDisplayMode = value);
            }
        }

        public IEnumerable<ReferenceMarkerDisplayMode> ReferenceMarkerDisplayModes
        {
            get
            {
                return Enum.GetValues(typeof(ReferenceMarkerDisplayMode)).OfType<ReferenceMarkerDisplayMode>().ToArray();
            }
        }


        #endregion

        #region Designator properties

        /// <summary>
        /// Assigning the same item is a no-op, which prevents a handler from being attached twice.
        /// </summary>
        public DesignatorElementItem DesignatorElementItem
        {
            get { return designatorElementItem; }
            private set
            {
                if (designatorElementItem == value)
                {
                    return;
                }

                if (designatorElementItem != null)
                {
                    designatorElementItem.PropertyChanged -= DesignatorElementItem_PropertyChanged;
                    // Unhooks the view stored at subscribe time, not the old item's current
                    // BoardAssemblyView.
                    subscribedView.PropertyChanged -= BoardAssemblyView_PropertyChanged;
                }
                designatorElementItem = value;

                if (designatorElementItem != null)
                {
                    designatorElementItem.PropertyChanged += DesignatorElementItem_PropertyChanged;
                    subscribedView = designatorElementItem.BoardAssemblyView;

                    subscribedView.PropertyChanged += BoardAssemblyView_PropertyChanged;
                }
            }
        }

        public bool IsShowComponentDesignator
        {
            get
            {
                return DesignatorElementItem?.IsShow ?? FirstDesignator()?.IsShow ?? View?.DefaultComponentDispalySettings?.ShowDesignator ?? false;
            }
            set
            {
                if (DesignatorElementItem?.IsShow == value)
                {
                    return;
                }

                // applyToDesignator true makes GetExecutingModels collect the designator children
                // instead of the components themselves.
                ExecuteCurerntElementsPropertyChangeCommand("IsShow", value, x => x.ShowDesignator = value, true);
                OnPropertyChanged("IsShowComponentDesignator");
            }
        }

        public Color DesignatorColor
        {
            get
            {
                return DesignatorElementItem?.TextColor ?? FirstDesignator()?.TextColor ?? View?.DefaultComponentDispalySettings?.DesignatorColor ?? Colors.Transparent;
            }
            set
            {
                if (DesignatorElementItem?.TextColor == value)
                {
                    return;
                }

                ExecuteCurerntElementsPropertyChangeCommand("TextColor", value, x => x.DesignatorColor = value, true);
            }
        }

        public DesignatorLocation DesignatorLocation
        {
            get
            {
                return DesignatorElementItem?.Location ?? FirstDesignator()?.Location ?? View?.DefaultComponentDispalySettings?.DesignatorLocation
                    ?? Contracts.DesignatorLocation.CenterFit;
            }
            set
            {
                if (DesignatorElementItem?.Location == value)
                {
                    return;
                }

                // Must be computed before the command runs, because afterwards
                // DesignatorElementItem.Location already holds the new value. Example: Manual to
                // CenterFit sets the flag, and the refresh removes Manual from the offered list.
                bool updateDesignatorLocations = DesignatorElementItem?.Location == DesignatorLocation.Manual || value == DesignatorLocation.Manual;
                ExecuteCurerntElementsPropertyChangeCommand("Location", value, x => x.DesignatorLocation = value, true);
                if (updateDesignatorLocations)
                {
                    designatorLocations?.Refresh();
                }
            }
        }

        private bool DesignatorLocationFilter(object location)
        {
            // Manual is offered only while the current location is Manual; every other location
            // passes the filter.
            return DesignatorLocation == DesignatorLocation.Manual || ((DesignatorLocation) location) != DesignatorLocation.Manual;
        }

        private bool ParameterLocationFilter(object location)
        {
            // Parameter insertions never offer Manual.
            return ((DesignatorLocation)location) != DesignatorLocation.Manual;
        }

        public ICollectionView DesignatorLocations
        {
            get
            {
                if (designatorLocations == null)
                {
                    var allDesignatorLocations = Enum.GetValues(typeof(Contracts.DesignatorLocation)).OfType<DesignatorLocation>();
                    // Built only once, so the Filter handler is attached only once.
                    designatorLocations = CollectionViewSource.GetDefaultView(allDesignatorLocations);
                    designatorLocations.Filter += DesignatorLocationFilter;
                }
                return designatorLocations;
            }
            
        }

        public ICollectionView ParameterLocations
        {
            get
            {
                if (parameterLocations == null)
                {
                    var allDesignatorLocations = Enum.GetValues(typeof(Contracts.DesignatorLocation)).OfType<DesignatorLocation>();
                    parameterLocations = CollectionViewSource.GetDefaultView(allDesignatorLocations);
                    parameterLocations.Filter += ParameterLocationFilter;
                }
                return parameterLocations;
            }

        }

        public double VisibleDesignatorFontSize
        {
            get
            {
                // 4.0 is returned whenever there is no single designator item, for example with
                // several selected components.
                double result = 4.0;
                if (DesignatorElementItem == null)
                {
                    return result;
                }
                result = DesignatorElementItem.FontStyle.Size;
                // Example: a stored size of 3.14159 is shown as 3.14.
                result = Math.Round(result, 2);
                return result;
            }
            set
            {
                // Edits are ignored for all components and for locations whose font is constant.
                if (DesignatorElementItem == null || !DesignatorFontSizeEnabled)
                {
                    return;
                }

                // Compares against the rounded getter value, so 3.141 typed over a shown 3.14
                // differs by 0.001 and is dropped.
                if (Math.Abs(VisibleDesignatorFontSize - value) < 0.01)
                {
                    return;
                }

                // The size is set on a copy from Clone, which then goes in as the new FontStyle
                // value through the command; the item's current FontStyle object is not changed
                // directly.
                FontStyle resizedFont = DesignatorElementItem.FontStyle.Clone();
                resizedFont.Size = value;

                // No defaults callback: this setter only runs when a designator item exists, which
                // means Model is not null.
                ExecuteCurerntElementsPropertyChangeCommand("FontStyle", resizedFont, null, true);
            }
        }

        public bool DesignatorFontSizeEnabled
        {
            get
            {
                // Needs a single designator and a location for which
                // DesignatorLocationUtils.IsConstFont is false.
                return !IsAllComponents && !DesignatorLocationUtils.IsConstFont(DesignatorLocation);
            }
        }

        #endregion

        #region Parameter section


        /// <summary>
        /// Only insertion slot 0 is managed. Hiding clears its Parameter but keeps the slot with
        /// its location and color. Showing creates slot 0, colored with DesignatorColor, when it is
        /// missing, and sets Comment only when no parameter is set yet, so an existing parameter is
        /// kept.
        /// </summary>
        private void UpdateInsertionVisible(ComponentDisplaySettings settings, bool visible)
        {
            var param0 = settings.ParameterInsertions.Get(0);
            if (!visible && param0 != null)
            {
                param0.Parameter = null;
            }
            else if (visible)
            {
                if (param0?.Parameter == null)
                {
                    settings.ParameterInsertions.GetOrCreate(0, DesignatorColor).Parameter = ComponentParameter.Comment;
                }
            }
        }

        public bool ParameterVisible
        {
            get
            {
                // The != binds tighter than ??, so the last step is a bool: true only when the
                // first view's default slot 0 holds a parameter, and false when the view, its
                // defaults or the slot is missing.
                return Model?.ParameterVisible ?? FirstComponent()?.ParameterVisible ?? View?.DefaultComponentDispalySettings?.ParameterInsertions.Get(0)?.Parameter != null;
            }
            set
            {
                if (Model?.ParameterVisible == value)
                {
                    return;
                }

                // ParameterName is announced too, because making the parameter visible can set the
                // Comment parameter.
                ExecuteCurerntElementsPropertyChangeCommand("ParameterVisible", value, x => this.UpdateInsertionVisible(x, value), false);
                OnPropertyChanged("ParameterName");
                OnPropertyChanged("ParameterVisible");
            }
        }

        private void UpdateInsertionLocation(ComponentDisplaySettings settings, DesignatorLocation location)
        {
            // A missing slot 0 is left as it is, so a location set before the parameter has ever
            // been shown does not reach the defaults.
            var param0 = settings.ParameterInsertions.Get(0);
            if (param0 != null)
            {
                param0.Location = location;
            }
        }

        public DesignatorLocation ParameterLocation
        {
            get
            {
                // CenterFit is the last fallback, the same as for the designator location.
                return Model?.ParameterLocation ?? FirstComponent()?.ParameterLocation 
                     ?? View?.DefaultComponentDispalySettings?.ParameterInsertions.Get(0)?.Location
                     ?? DesignatorLocation.CenterFit ;
            }
            set
            {
                if (Model?.ParameterLocation == value)
                {
                    return;
                }

                ExecuteCurerntElementsPropertyChangeCommand("ParameterLocation", value, x => this.UpdateInsertionLocation(x, value), false);
            }
        }

        public string ParameterName
        {
            get
            {
                // Falls back to the name of Comment, the parameter that UpdateInsertionVisible
                // inserts by default.
                return Model?.ParameterName ?? FirstComponent()?.ParameterName ?? ComponentParameter.Comment.Name;
            }
        }

        private void UpdateInsertionColor(ComponentDisplaySettings settings, Color color)
        {
            var param0 = settings.ParameterInsertions.Get(0);
            if (param0 != null)
            {
                param0.Color = color;
            }
        }

        public Color ParameterColor
        {
            get
            {
                // Falls back to the designator color, which is also the color given to a newly
                // created slot 0.
                return Model?.ParameterColor ?? FirstComponent()?.ParameterColor ?? View?.DefaultComponentDispalySettings?.ParameterInsertions.Get(0)?.Color ?? DesignatorColor;
            }
            set
            {
                if (Model?.ParameterColor == value)
                {
                    return;
                }

                ExecuteCurerntElementsPropertyChangeCommand("ParameterColor", value, x => this.UpdateInsertionColor(x, value), false);
            }
        }

        #endregion

        public StateGroupCollection StateGroups { get; }

        /// <summary>
        /// The setter raises no change notice itself; OnModelsChanged announces this property
        /// again.
        /// </summary>
        public bool ApplyToAllBomItems
        {
            get
            {
                return applyToAllBomItems;
            }

            set
            {
                if (applyToAllBomItems == value)
                {
                    return;
                }

                applyToAllBomItems = value;
            }
        }

        #region Protected methods

        /// <summary>
        /// A null component is skipped. When isDesignator is true, the DesignatorKey child is added
        /// instead of the component, and the set keeps each item only once.
        /// </summary>
        private void AddExecutingElement(Model.Graphics.Items.BoardComponentElementItem component, HashSet<IElementItem> models, bool isDesignator)
        {
            if (component != null)
            {
                IElementItem designator = isDesignator ? component[Implementation.Model.Graphics.Items.BoardComponentElementItem.DesignatorKey] : component;
                if (!models.Contains(designator))
                {
                    models.Add(designator);
                }
            }
        }

        /// <summary>
        /// Expands one selected component into every element an edit should reach. When the parsed
        /// designator has an embedded suffix, the component is treated as a panel copy, and matches
        /// are found by designator prefix among the first view's components. With
        /// ApplyToAllBomItems set, the BOM group containing the component is expanded member by
        /// member. When nothing has been added yet, panel copies sharing the component's embedded
        /// designator are used instead. The component itself is always included.
        /// </summary>
        private IEnumerable<IElementItem> GetExecutingModels(Model.Graphics.Items.BoardComponentElementItem elementItem, bool applyToDesignator)
        {
            HashSet<IElementItem> models = new HashSet<IElementItem>();
            var drawingComponent = elementItem.FindDrawingComponent();
            List<Model.Graphics.Items.BoardComponentElementItem> panelComponents = null;
            bool isPanelDesignator = false;
            DesignatorIndex designatorIndex = DesignatorText.Parse(drawingComponent.Designator);
            if (!string.IsNullOrWhiteSpace(designatorIndex.EmbeddedSuffix))
            {
                isPanelDesignator = true;
                // Collected once here and reused by every prefix match below.
                panelComponents = View.Children.Where(i => i is Model.Graphics.Items.BoardComponentElementItem).Cast<Model.Graphics.Items.BoardComponentElementItem>().ToList();
            }

            if (ApplyToAllBomItems)
            {
                BillOfMaterialsLogic bomLogic = View.BoardData.BillOfMaterialsLogic;
                VariantReference variant = View.Variant.GetActualVariant(View.Document.DocumentOptions);
                // Groups come from project data for the actual variant; the first group that has a
                // component whose designator equals the parsed Bom part is taken.
                BomGroup group = bomLogic.GetGroupedComponents(
                    BomDataSource.Project,
                    variant.ActualName()).FirstOrDefault(g => g.Components.Any(c => c.Designator == designatorIndex.Bom));

                if (group != null)
                {
                    foreach (BoardComponent bomComponent in group.Components)
                    {
                        if (isPanelDesignator)
                        {
                            // Rebuilds each group member's designator with the same embedded
                            // suffix, so the edit reaches the matching copies on the panel.
                            AddPanelExecutingModels(panelComponents, models, DesignatorText.BuildEmbeddedDesignator(
                                bomComponent.Designator, designatorIndex.EmbeddedSuffix), applyToDesignator);
                        }
                        else
                        {
                            // A member with no item of that designator in the first view gives
                            // null, which AddExecutingElement skips.
                            Model.Graphics.Items.BoardComponentElementItem componentItem =
                                View[bomComponent.Designator] as Model.Graphics.Items.BoardComponentElementItem;
                            AddExecutingElement(componentItem, models, applyToDesignator);
                        }
                    }
                }
            }

            // Also covers the case where BOM expansion was off or found no group, so a panel edit
            // still reaches the copies sharing the embedded designator.
            if (isPanelDesignator && !models.Any())
            {
                AddPanelExecutingModels(panelComponents, models, designatorIndex.Embedded, applyToDesignator);
            }


            AddExecutingElement(elementItem, models, applyToDesignator);
            return models;
        }

        /// <summary>
        /// With a selection, each model in Models is expanded as above. Without one, every board
        /// component in all views is collected directly, with no BOM or panel expansion.
        /// </summary>
        private IEnumerable<IElementItem> GetExecutingModels(IEnumerable<IElementItem> elementItems, bool applyToDesignator = false)
        {
            HashSet<IElementItem> models = new HashSet<IElementItem>();
            if (Models != null && Models.Any())
            {
                foreach (Model.Graphics.Items.BoardComponentElementItem elementItem in Models)
                {
                    foreach (IElementItem item in GetExecutingModels(elementItem, applyToDesignator))
                    {
                        models.Add(item);
                    }
                }
            }
            else
            {
                foreach (
                    Model.Graphics.Items.BoardComponentElementItem elementItem in
                        Views.SelectMany(x => x.Children)
                            .Where(i => i is Model.Graphics.Items.BoardComponentElementItem)
                            .Cast<Model.Graphics.Items.BoardComponentElementItem>())
                {
                    AddExecutingElement(elementItem, models, applyToDesignator);
                }
            }

            return models;
        }


        /// <summary>
        /// Must be paired with EndItemsUpdate; ExecuteCurerntElementsPropertyChangeCommand ends the
        /// update in a finally block.
        /// </summary>
        protected void BeginItemsUpdate()
        {
            foreach (var view in Views)
            {
                view.BeginUpdate();
            }
        }

        /// <summary>
        /// Ends the update raising the held change notices (the views rebuild from them). If that throws, every view is ended again
        /// without notices, so none stays in update mode, and the first exception is rethrown.
        /// </summary>
        protected void EndItemsUpdate()
        {
            try
            {
                foreach (var view in Views)
                {
                    view.EndUpdate(notifyChange: true);
                }
            }
            catch
            {
                foreach (var view in Views)
                {
                    view.EndUpdate(notifyChange: false);
                }
                throw;
            }

        }

        private void ExecuteCurerntElementsPropertyChangeCommand(string name, object value, 
            Action<ComponentDisplaySettings> updateDefaults, bool applyToDesignator = false)
        {
            // Views hold their change notices until the element commands and the default commands
            // have all run, and they are released even when a command throws.
            BeginItemsUpdate();
            try
            {
                CommandsService.DoInMultyCommandTransaction(() =>
                {
                    // Element changes and default-settings changes run inside the same
                    // DoInMultyCommandTransaction callback.
                    ExecuteElementItemPropertyChangeCommand(GetExecutingModels(Models, applyToDesignator), name, value);
                    // Defaults change only when Model is null, which means the edit is meant for
                    // multi-selection or all components; a null callback (font size) skips this.
                    if (Model == null && updateDefaults != null && Views != null)
                    {
                        foreach (var view in Views)
                        {
                            if (view.DefaultComponentDispalySettings != null)
                            {
                                // The live defaults are never mutated. A copy is edited and then
                                // set through ObjectPropertyChangeCommand, so the change passes
                                // through the command service like the element changes.
                                var defaultsCopy = new ComponentDisplaySettings("", "");
                                view.DefaultComponentDispalySettings.CopyTo(defaultsCopy);
                                updateDefaults(defaultsCopy);
                                var propertyChangeCommand = new ObjectPropertyChangeCommand
                                {
                                    Document = view.Document,
                                    Object = view,
                                    PropertyName = "DefaultComponentDispalySettings",
                                    Value = defaultsCopy,
                                };

                                CommandsService.Execute(propertyChangeCommand);
                            }
                        }
                    }
                });
            }
            finally
            {
                EndItemsUpdate();
            }
        }

        private void AddPanelExecutingModels(IEnumerable<Model.Graphics.Items.BoardComponentElementItem> components, HashSet<IElementItem> models, string panelDesignator, bool isDesignator)
        {
            foreach (Model.Graphics.Items.BoardComponentElementItem component in components)
            {
                // A prefix match, so every component whose designator begins with the given text
                // is added, and null entries are skipped.
                if (component != null && component.Designator.StartsWith(panelDesignator))
                {
                    AddExecutingElement(component, models, isDesignator);
                }
            }
        }

        #endregion

        /// <summary>
        /// Maps element property names to this view model's names, so a change of IsShow, Color or
        /// GeometrySource refreshes the matching binding. The mapped names are not cases of the
        /// switch, so they pass on to the base.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Implementation.Model.Graphics.Items.BoardComponentElementItem.IsShow):
                    OnPropertyChanged("IsShowComponentGeometry");
                    break;
                case nameof(Implementation.Model.Graphics.Items.BoardComponentElementItem.Color):
                    OnPropertyChanged("ComponentColor");
                    break;
                case nameof(Implementation.Model.Graphics.Items.BoardComponentElementItem.GeometrySource):
                    OnPropertyChanged(nameof(ComponentGeometrySource));
                    break;
                default:
                    base.OnPropertyChanged(propertyName);
                    break;
            }

        }

        /// <summary>
        /// A Location change also refreshes the filtered location list and the font-size state,
        /// because both depend on the location. Unmapped names go straight to the base, bypassing
        /// the mapping in the override above.
        /// </summary>
        private void DesignatorElementItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(DesignatorElementItem.IsShow):
                    OnPropertyChanged("IsShowComponentDesignator");
                    break;
                case nameof(DesignatorElementItem.Location):
                    designatorLocations?.Refresh();
                    OnPropertyChanged("DesignatorLocation");
                    OnPropertyChanged("VisibleDesignatorFontSize");
                    OnPropertyChanged(nameof(DesignatorFontSizeEnabled));
                    break;
                case nameof(DesignatorElementItem.FontStyle):
                    OnPropertyChanged("VisibleDesignatorFontSize");
                    break;
                default:
                    base.OnPropertyChanged(e.PropertyName);
                    break;
            }
        }

        /// <summary>
        /// Changes to the custom scale flag, the custom scale or the scale make bindings read
        /// VisibleDesignatorFontSize again; other properties of the view are ignored.
        /// </summary>
        private void BoardAssemblyView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string pname = e.PropertyName;
            if (pname == nameof(BoardAssemblyView.UseCustomScale)
                || pname == nameof(BoardAssemblyView.CustomScale)
                || pname == nameof(BoardAssemblyView.Scale))
            {
                OnPropertyChanged("VisibleDesignatorFontSize");
            }
        }
    }
}
