/*
 * Keeps one assembly drawing of a circuit board: which side it shows, how the outline, components,
 * pads, mask, paste, silkscreen and holes are drawn, and a dictionary of per-component display
 * settings keyed by designator. Many view-wide options live in one ViewComponentDisplaySettings
 * object, and every setter raises a change notification only when the value really differs.
 * Per-component settings come from the preferences service and DefaultComponentDispalySettings,
 * which EnsureComponentSettings seeds. InitializeComponentSettings and UpdateComponentInformation
 * rebuild them against the board's designated components and both end by syncing the child
 * component items by designator. While attached to a document the view listens to bill of
 * materials option changes, and Clone picks projection data by clone target.
 */
using System.ComponentModel;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Service;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Common;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Board.Assembly;
using Melnotro.Designer.PcbDrawing.Interfaces;
using System.Windows.Media.Media3D;

namespace Melnotro.Designer.PcbDrawing.Contracts
{

    /// <summary>
    /// Assembly view item. Its child BoardComponentElementItem list and its settings dictionary
    /// both mirror Document.BoardData.Assembly.DesignatedComponents, matched by designator.
    /// </summary>
    public class BoardAssemblyView : BoardLayersViewBase, IAssemblyView
    {
        SilkScreenDisplayMode silkScreenDisplayMode;
        Color silkScreenColor;
        /// <summary>
        /// Projection use is off for a new view until the property is set.
        /// </summary>
        bool useProjection = false;
        #region Constructors
        /// <summary>
        /// Use this ctor when adding new item into Document.
        /// </summary>
        public BoardAssemblyView(DrawingDocument document, IPcbBoardReference boardReference = null) : base(document, boardReference)
        {
            // Both constructors run the same setup, so a view built for a new document and one
            // built for loading from XML start with the same view settings and an empty
            // per-component dictionary.
            Initialize();
        }

        /// <summary>
        /// Use this ctor when creating the item from XML.
        /// </summary>
        public BoardAssemblyView(int id) : base(id)
        {
            Initialize();
        }

        /// <summary>
        /// Gives the view its starting font (Arial, 12) and an auto-fit font range of 0.5 to 15.
        /// DefaultComponentDispalySettings stays null here and is only created by
        /// EnsureComponentSettings.
        /// </summary>
        void Initialize()
        {
            viewComponentDisplaySettings = new ViewComponentDisplaySettings()
            {
                MinAutoFitFontSize = 0.5,
                MaxAutoFitFontSize = 15,
                FontStyle = new FontStyle("Arial", 12)
            };
            componentDisplaySettings = new Dictionary<string, ComponentDisplaySettings>();
        }
        #endregion

        /// <summary>
        /// Chooses which precomputed board bounds fit the current side: Top and Bottom use the
        /// outline bounds, Left and Right share BoardBoundsRight, and Front and Back share
        /// BoardBoundsBack. With no assembly data it returns DefaultRect, and any side outside
        /// these six throws.
        /// </summary>
        public override Rect GetViewSideBounds()
        {
            switch (viewSide)
            {
                case BoardAssemblyViewSide.Top:
                case BoardAssemblyViewSide.Bottom:
                    return BoardData.Assembly?.BoardOutlineBounds ?? DefaultRect;
                case BoardAssemblyViewSide.Left:
                case BoardAssemblyViewSide.Right:
                    return BoardData.Assembly?.BoardBoundsRight ?? DefaultRect;
                case BoardAssemblyViewSide.Front:
                case BoardAssemblyViewSide.Back:
                    return BoardData.Assembly?.BoardBoundsBack ?? DefaultRect;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Brings the child items in line with the board by designator only: children whose
        /// designator is gone are removed, new designators get a new item, and items present in
        /// both are left untouched. ToDictionary throws if two children share a designator.
        /// </summary>
        private void UpdateBoardComponents()
        {
            // after load pcb document and call loading from file, children will be still null
            if (Children == null || Document?.BoardData?.Assembly == null) return;

            // Split (using Designator) into Removed and Added

            var componentsDest = Children
                .OfType<BoardComponentElementItem>()
                .ToDictionary(item => item.Designator, item => item);

            // For example, children R1 and R2 against board components R2 and C5 remove R1, keep
            // R2 and add an item for C5.
            var componentsSource = Document.BoardData.Assembly.DesignatedComponents;


            // Remove components because they are not in the board
            var componentsToRemove = componentsDest
                .Where(pair => !componentsSource.ContainsKey(pair.Key))
                .ToArray();

            // Add new components
            var componentsToAdd = componentsSource
                .Where(pair => !componentsDest.ContainsKey(pair.Key))
                .ToArray();


            foreach (var pair in componentsToRemove)
            {
                RemoveChild(pair.Value);
            }
            foreach (var pair in componentsToAdd)
            {
                var component = pair.Value;
                var item = new BoardComponentElementItem(component.Designator, component.ParentComponentType.DisplayName, component.Designator, component.DisplayDesignator);
                AddChild(item);
            }
        }

        #region ISectionViewSource

        /// <summary>
        /// Creates the fallback settings only once, from preferences with an empty designator and
        /// unique id. A later call keeps any edits already made to the existing default.
        /// </summary>
        public void EnsureComponentSettings(IPreferencesService preferencesService)
        {
            // Create if it doesn't exist yet.
            if (DefaultComponentDispalySettings == null)
            {
                DefaultComponentDispalySettings = CreateComponentDisplaySettings(preferencesService, null);
            }
        }

        /// <summary>
        /// Throws away every per-component entry and builds one per designated component. Unlike
        /// UpdateComponentInformation, it keeps nothing from earlier entries.
        /// </summary>
        public void InitializeComponentSettings(IPreferencesService preferencesService)
        {
            // Create if it doesn't exist yet.
            EnsureComponentSettings(preferencesService);

            componentDisplaySettings.Clear();
            if (Document != null && BoardData.Assembly != null)
            {
                foreach (var component in BoardData.Assembly.DesignatedComponents)
                {
                    ComponentDisplaySettings settings = CreateComponentDisplaySettings(preferencesService, component.Value);
                    // The view's default is copied over each fresh preference-based entry, so the
                    // default's values win over the preference values wherever CopyTo transfers
                    // them.
                    DefaultComponentDispalySettings.CopyTo(settings);
                    componentDisplaySettings.Add(component.Key, settings);
                }
            }
            // Children are synced after the dictionary is rebuilt, so both end up keyed by the
            // same designators.
            UpdateBoardComponents();
        }

        /// <summary>
        /// With a null component the entry gets empty strings for designator and unique id. This is
        /// how the default entry is made, and SameUniqueId treats an empty id as matching any
        /// component.
        /// </summary>
        private ComponentDisplaySettings CreateComponentDisplaySettings(IPreferencesService preferencesService, DrawingComponent? component)
        {
            ComponentDisplaySettings settings;

            settings = new ComponentDisplaySettings(component?.Designator ?? "", component?.UniqueId ?? "")
            {
                Color = preferencesService.ComponentDisplayColor,
                DesignatorColor = preferencesService.ComponentDisplayDesignatorColor,
                DesignatorLocation = preferencesService.ComponentDisplayDesignatorLocation,
                ComponentGeometrySource = preferencesService.ComponentDisplayGeometrySource,
                FontStyle = viewComponentDisplaySettings.FontStyle.Clone(),
                HatchingPattern = preferencesService.ComponentDisplayHatchingPattern,
                ShowComponent = preferencesService.ComponentDisplayShowComponent,
                ShowDesignator = preferencesService.ComponentDisplayShowDesignator,
                TextOrientation = TextOrientation.AlongTheComponent,
                ReferenceMarkerDisplayMode = preferencesService.ComponentDisplayReferenceMarkerDisplayMode
            };

            return settings;
        }

        /// <summary>
        /// After the base update, per-component settings are matched again against the current
        /// board data, so this path needs BoardData.Assembly to be present.
        /// </summary>
        public override void ProcessItemUpdated(IPreferencesService preferencesService)
        {
            base.ProcessItemUpdated(preferencesService);
            UpdateComponentInformation(preferencesService);
        }

        /// <summary>
        /// An empty or null stored id counts as a match. Entries saved without an id therefore stay
        /// attached to their designator whatever the component's current id.
        /// </summary>
        static bool SameUniqueId(ComponentDisplaySettings settings, DrawingComponent component)
        {
            if (string.IsNullOrEmpty(settings.UniqueId)) return true;
            return settings.UniqueId == component.UniqueId;
        }

        /// <summary>
        /// Picks the earlier settings to carry over for one component. First choice is the entry
        /// under the same designator when the ids agree. Next is the entry whose unique id matches,
        /// found through componentsById, even if that designator was different. Otherwise a fresh
        /// entry is made from preferences. For example, if R1 with id U7 was renamed R2, the lookup
        /// maps U7 to R1 and R1's settings are copied into a new entry named R2.
        /// </summary>
        ComponentDisplaySettings CreateComponentDisplaySetttings(Dictionary<string, string /*UniqueId*/> componentsById, IPreferencesService preferencesService, DrawingComponent comp)
        {
            ComponentDisplaySettings settingsToCopy = null;
            ComponentDisplaySettings ans;
            if (componentDisplaySettings.TryGetValue(comp.Designator, out var settingsByDesignator)
                && SameUniqueId(settingsByDesignator, comp))
            {
                settingsToCopy = settingsByDesignator;
            }
            else if (comp.UniqueId != null && componentsById.ContainsKey(comp.UniqueId))
            {
                var alternativeDesignator = componentsById[comp.UniqueId];
                // The alternative designator must still have an entry in the current dictionary,
                // otherwise the component falls through to fresh settings.
                if (!string.IsNullOrEmpty(alternativeDesignator) && this.ComponentDisplaySettings.ContainsKey(alternativeDesignator))
                {
                    settingsToCopy = this.ComponentDisplaySettings[alternativeDesignator];
                }
            }

            if (settingsToCopy != null)
            {
                // The copy is created with the component's current designator and unique id, so an
                // entry carried over from an old designator is filed under the new one.
                ans = new ComponentDisplaySettings(comp.Designator, comp.UniqueId);
                settingsToCopy.CopyTo(ans);
            }
            else
            {
                ans = CreateComponentDisplaySettings(preferencesService, comp);
                // For a brand-new component only the default's common properties are copied, and
                // the rest keeps the preference values. DefaultComponentDispalySettings must
                // already exist on this path.
                DefaultComponentDispalySettings.CopyCommonPropertiesTo(ans);
            }

            return ans;
        }

        /// <summary>
        /// After import view from another document, old xml with old component position.
        /// Update it with new information from board data.
        /// </summary>
        public void UpdateComponentInformation(IPreferencesService preferencesService)
        {
            // Builds a new dictionary instead of editing the current one in place, because the old
            // entries are still needed as the source while the new ones are made.
            var newComponentDisplaySettings = new Dictionary<string, ComponentDisplaySettings>();

            var components = BoardData.Assembly.DesignatedComponents;
            // Maps each unique id to the designator of its first entry. Entries with a null id are
            // dropped, so such components can only keep their settings by designator.
            var componentUniqueToDesignator = ComponentDisplaySettings.Values
                .ToLookup(x => x.UniqueId, y => y.Designator)
                .Where(entry => entry.Key != null)
                .ToDictionary(entry => entry.Key, entry => entry.First());
            foreach (var component in components)
            {
                newComponentDisplaySettings.Add(component.Value.Designator, CreateComponentDisplaySetttings(componentUniqueToDesignator, preferencesService, component.Value));
            }

            // Assigns the field directly rather than through the ComponentDisplaySettings setter,
            // so no property change is raised for this swap.
            componentDisplaySettings = newComponentDisplaySettings;

            UpdateBoardComponents();
        }

        private BoardAssemblyViewSide viewSide;
        public BoardAssemblyViewSide ViewSide
        {
            get => viewSide;
            set
            {
                if (viewSide == value)
                {
                    return;
                }

                viewSide = value;

                OnPropertyChanged(nameof(ViewSide));
            }
        }

        /// <summary>
        /// Always returns the top bounds, whatever the current view side.
        /// </summary>
        public Rect GetSectionBounds() => BoardData?.Assembly?.BoardBoundsTop ?? DefaultRect;

        /// <summary>
        /// Derived from ViewSide on each read, so it has no setter or notification of its own.
        /// </summary>
        public BoardAssemblyProjectionSide ProjectionSide => ViewSide.ToProjectionSide();

        LineStyle boardShapeLineStyle;
        public LineStyle BoardShapeLineStyle
        {
            get
            {
                // The stored style is passed through the base class's ActualizeLineStyle on every
                // read before it is returned.
                ActualizeLineStyle(boardShapeLineStyle);
                return boardShapeLineStyle;
            }
            set
            {
                if (boardShapeLineStyle == value)
                {
                    return;
                }

                boardShapeLineStyle = value;

                OnPropertyChanged(nameof(BoardShapeLineStyle));
            }
        }

        LineStyle componentLineStyle;
        public LineStyle ComponentLineStyle
        {
            get
            {
                ActualizeLineStyle(componentLineStyle);
                return componentLineStyle;
            }
            set
            {
                if (componentLineStyle == value)
                {
                    return;
                }

                componentLineStyle = value;

                OnPropertyChanged(nameof(ComponentLineStyle));
            }
        }

        /// <summary>
        /// This property and the ones below up to ComponentCaptionSource read and write the shared
        /// viewComponentDisplaySettings object. Replacing that object through its setter changes
        /// all of them at once but raises only the ViewComponentDisplaySettings notification.
        /// </summary>
        public bool ShowTopology
        {
            get => viewComponentDisplaySettings.ShowTopology;
            set
            {
                if (viewComponentDisplaySettings.ShowTopology == value)
                {
                    return;
                }

                viewComponentDisplaySettings.ShowTopology = value;

                OnPropertyChanged(nameof(ShowTopology));
            }
        }

        public Color TopologyColor
        {
            get => viewComponentDisplaySettings.TopologyColor;
            set
            {
                if (viewComponentDisplaySettings.TopologyColor == value)
                {
                    return;
                }

                viewComponentDisplaySettings.TopologyColor = value;

                OnPropertyChanged(nameof(TopologyColor));
            }
        }

        public bool ShowSmdPads
        {
            get => viewComponentDisplaySettings.ShowSmdPads;
            set
            {
                if (viewComponentDisplaySettings.ShowSmdPads == value)
                {
                    return;
                }

                viewComponentDisplaySettings.ShowSmdPads = value;

                OnPropertyChanged(nameof(ShowSmdPads));
            }
        }

        public Color SmdPadsColor
        {
            get => viewComponentDisplaySettings.SmdPadsColor;
            set
            {
                if (viewComponentDisplaySettings.SmdPadsColor == value)
                {
                    return;
                }

                viewComponentDisplaySettings.SmdPadsColor = value;

                OnPropertyChanged(nameof(SmdPadsColor));
            }
        }

        public bool ShowThroughHolePads
        {
            get => viewComponentDisplaySettings.ShowThroughHolePads;
            set
            {
                if (viewComponentDisplaySettings.ShowThroughHolePads == value)
                {
                    return;
                }

                viewComponentDisplaySettings.ShowThroughHolePads = value;

                OnPropertyChanged(nameof(ShowThroughHolePads));
            }
        }

        public Color ThroughHolePadsColor
        {
            get => viewComponentDisplaySettings.ThroughHolePadsColor;
            set
            {
                if (viewComponentDisplaySettings.ThroughHolePadsColor == value)
                {
                    return;
                }

                viewComponentDisplaySettings.ThroughHolePadsColor = value;

                OnPropertyChanged(nameof(ThroughHolePadsColor));
            }
        }
        public bool ShowMask
        {
            get => viewComponentDisplaySettings.ShowMask;
            set
            {
                if (viewComponentDisplaySettings.ShowMask == value)
                {
                    return;
                }

                viewComponentDisplaySettings.ShowMask = value;

                OnPropertyChanged(nameof(ShowMask));
            }
        }

        public Color MaskColor
        {
            get => viewComponentDisplaySettings.MaskColor;
            set
            {
                if (viewComponentDisplaySettings.MaskColor == value)
                {
                    return;
                }

                viewComponentDisplaySettings.MaskColor = value;

                OnPropertyChanged(nameof(MaskColor));
            }
        }

        public bool ShowPaste
        {
            get => viewComponentDisplaySettings.ShowPaste;
            set
            {
                if (viewComponentDisplaySettings.ShowPaste == value)
                {
                    return;
                }

                viewComponentDisplaySettings.ShowPaste = value;

                OnPropertyChanged(nameof(ShowPaste));
            }
        }

        public Color PasteColor
        {
            get => viewComponentDisplaySettings.PasteColor;
            set
            {
                if (viewComponentDisplaySettings.PasteColor == value)
                {
                    return;
                }

                viewComponentDisplaySettings.PasteColor = value;

                OnPropertyChanged(nameof(PasteColor));
            }
        }

        /// <summary>
        /// Hole, bond-wire and minimum hole diameter settings live in fields of this class, not in
        /// the view settings object, so Clone copies them separately.
        /// </summary>
        HoleDisplayMode holeDisplayMode;
        public HoleDisplayMode HoleDisplayMode
        {
            get => holeDisplayMode;
            set
            {
                if (holeDisplayMode == value)
                {
                    return;
                }

                holeDisplayMode = value;

                OnPropertyChanged(nameof(HoleDisplayMode));
            }
        }

        BondWiresDisplayMode bondWiresDisplayMode;
        public BondWiresDisplayMode BondWiresDisplayMode
        {
            get => bondWiresDisplayMode;
            set
            {
                if (bondWiresDisplayMode == value)
                {
                    return;
                }

                bondWiresDisplayMode = value;

                OnPropertyChanged(nameof(BondWiresDisplayMode));
            }
        }

        double minimumHoleDiameter;
        public double MinimumHoleDiameter
        {
            get => minimumHoleDiameter;
            set
            {
                // Exact double comparison, so only a bit-identical value skips the notification.
                if (minimumHoleDiameter == value)
                {
                    return;
                }

                minimumHoleDiameter = value;

                OnPropertyChanged(nameof(MinimumHoleDiameter));
            }
        }

        /// <summary>
        /// Keyed by designator. Each entry also holds its own designator and unique id, which
        /// UpdateComponentInformation uses to match entries again after a rename.
        /// </summary>
        Dictionary<string, ComponentDisplaySettings> componentDisplaySettings;
        public Dictionary<string, ComponentDisplaySettings> ComponentDisplaySettings
        {
            get => componentDisplaySettings;
            set
            {
                // Compares dictionary references, so editing entries inside the same dictionary
                // raises nothing; callers then use OnComponentDisplaySettingsChanged.
                if (componentDisplaySettings == value)
                {
                    return;
                }

                componentDisplaySettings = value;

                OnComponentDisplaySettingsChanged();
            }
        }

        /// <summary>
        /// Null until EnsureComponentSettings runs. It is the template for new components and is
        /// copied, not shared, in Clone.
        /// </summary>
        public ComponentDisplaySettings DefaultComponentDispalySettings { get; set; }

        /// <summary>
        /// Public so that code changing entries inside the dictionary can raise the notification
        /// the setter would raise.
        /// </summary>
        public void OnComponentDisplaySettingsChanged()
        {
            OnPropertyChanged(nameof(ComponentDisplaySettings));
        }

        ViewComponentDisplaySettings viewComponentDisplaySettings;
        public ViewComponentDisplaySettings ViewComponentDisplaySettings
        {
            get => viewComponentDisplaySettings;
            set
            {
                if (viewComponentDisplaySettings == value)
                {
                    return;
                }

                viewComponentDisplaySettings = value;

                OnPropertyChanged(nameof(ViewComponentDisplaySettings));
            }
        }

        public double MinAutoFitFontSize
        {
            get => viewComponentDisplaySettings.MinAutoFitFontSize;
            set
            {
                if (viewComponentDisplaySettings.MinAutoFitFontSize == value)
                {
                    return;
                }

                viewComponentDisplaySettings.MinAutoFitFontSize = value;

                OnPropertyChanged(nameof(MinAutoFitFontSize));
            }
        }

        public double MaxAutoFitFontSize
        {
            get => viewComponentDisplaySettings.MaxAutoFitFontSize;
            set
            {
                if (viewComponentDisplaySettings.MaxAutoFitFontSize == value)
                {
                    return;
                }

                viewComponentDisplaySettings.MaxAutoFitFontSize = value;

                OnPropertyChanged(nameof(MaxAutoFitFontSize));
            }
        }

        /// <summary>
        /// Setting the view font also gives every existing per-component entry its own Clone of the
        /// new font, so per-entry font changes are overwritten. The notification names
        /// ViewComponentDisplaySettings, not this property.
        /// </summary>
        public FontStyle DesignatorFontStyle
        {
            get => viewComponentDisplaySettings.FontStyle;
            set
            {
                if (viewComponentDisplaySettings.FontStyle == value)
                {
                    return;
                }

                viewComponentDisplaySettings.FontStyle = value;

                foreach (var key in ComponentDisplaySettings.Keys)
                {
                    ComponentDisplaySettings[key].FontStyle = value.Clone();
                }

                OnPropertyChanged(nameof(ViewComponentDisplaySettings));
            }
        }

        public bool UseDocumentFontForDesignators
        {
            get => viewComponentDisplaySettings.UseDocumentFontForDesignators;
            set
            {
                if (viewComponentDisplaySettings.UseDocumentFontForDesignators == value)
                {
                    return;
                }

                viewComponentDisplaySettings.UseDocumentFontForDesignators = value;

                OnPropertyChanged(nameof(UseDocumentFontForDesignators));
                // Raises a second notification because this flag is part of the view settings
                // object, which listeners may watch as a whole.
                OnPropertyChanged(nameof(ViewComponentDisplaySettings));
            }
        }

        public string Variant
        {
            get => viewComponentDisplaySettings.Variant;
            set
            {
                if (viewComponentDisplaySettings.Variant == value)
                {
                    return;
                }
                viewComponentDisplaySettings.Variant = value;

                OnPropertyChanged(nameof(Variant));
            }
        }

        public ComponentCaptionSource ComponentCaptionSource
        {
            get => viewComponentDisplaySettings.ComponentCaptionSource;
            set
            {
                if (viewComponentDisplaySettings.ComponentCaptionSource == value)
                {
                    return;
                }
                viewComponentDisplaySettings.ComponentCaptionSource = value;

                OnPropertyChanged(nameof(ComponentCaptionSource));
            }
        }

        public SilkScreenDisplayMode SilkScreenDisplayMode
        {
            get => silkScreenDisplayMode;
            set
            {
                if (silkScreenDisplayMode == value)
                {
                    return;
                }

                silkScreenDisplayMode = value;

                OnPropertyChanged(nameof(SilkScreenDisplayMode));
            }
        }

        /// <summary>
        /// The silkscreen on/off switch of the properties panel, over <see cref="SilkScreenDisplayMode"/>: on is
        /// WithoutComponents, as an old file's ShowSilkScreen flag loads.
        /// </summary>
        public bool ShowSilkScreen
        {
            // Any mode other than None reads as on, so a view showing silkscreen with components
            // also reports true.
            get => SilkScreenDisplayMode != SilkScreenDisplayMode.None;
            set => SilkScreenDisplayMode = value ? SilkScreenDisplayMode.WithoutComponents : SilkScreenDisplayMode.None;
        }

        public Color SilkScreenColor
        {
            get => silkScreenColor;
            set
            {
                if (silkScreenColor == value)
                {
                    return;
                }

                silkScreenColor = value;

                OnPropertyChanged(nameof(SilkScreenColor));
            }
        }

        bool showNoBom;
        public bool ShowNoBom
        {
            get => showNoBom;
            set
            {
                if (showNoBom == value)
                {
                    return;
                }

                showNoBom = value;
                OnPropertyChanged(nameof(ShowNoBom));
            }
        }
        #endregion

        /// <summary>
        /// A designator that is not on the board gives false. Only the Top and Bottom views filter
        /// by the component's board side; every other side reports every known component as
        /// visible.
        /// </summary>
        public bool IsComponentAtTheVisibleSide(string designator)
        {
            if (!BoardData.Assembly.DesignatedComponents.TryGetValue(designator, out var drawingComponent))
            {
                return false;
            }

            switch (ViewSide)
            {
                case BoardAssemblyViewSide.Top:
                    return drawingComponent.BoardSide == BoardSide.Top;
                case BoardAssemblyViewSide.Bottom:
                    return drawingComponent.BoardSide == BoardSide.Bottom;
                default:
                    // Both sides are visible
                    return true;
            }
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.BoardAssemblyView;

        /// <summary>
        /// May point at the board's shared BoardData.Projection or at a separate copy. Clone tells
        /// the two apart by reference.
        /// </summary>
        BoardProjectionInformation assemblyProjectionInfo;

        /// <summary>
        /// Stores different projection for different variants.
        /// </summary>
        public BoardProjectionInformation AssemblyProjectionInfo
        {
            get => assemblyProjectionInfo;
            set
            {
                // Reference comparison, so assigning a different object with the same contents
                // still raises a notification.
                if (ReferenceEquals(assemblyProjectionInfo, value))
                {
                    return;
                }

                assemblyProjectionInfo = value;
                // Notifications are held back while the view has no document or the board data is
                // marked as updating, so loading or bulk board updates do not fire one change per
                // assignment.
                if (Document != null && !BoardData.Updating)
                {
                    OnPropertyChanged(nameof(AssemblyProjectionInfo));
                }
            }
        }

        public bool UseProjection
        {
            get => useProjection;
            set
            {
                if (useProjection == value)
                {
                    return;
                }

                useProjection = value;
                OnPropertyChanged(nameof(UseProjection));
            }
        }

        /// <summary>
        /// Builds a new view on the target document, copies base state with CopyFrom, then copies
        /// this view's own settings.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {

            var newItem = new BoardAssemblyView(document);
            newItem.CopyFrom(this);

            newItem.ViewSide = ViewSide;
            newItem.BoardShapeLineStyle = BoardShapeLineStyle.Clone();
            // Line styles are taken through their getters, so they pass through ActualizeLineStyle
            // before being cloned.
            newItem.ComponentLineStyle = ComponentLineStyle.Clone();

            newItem.HoleDisplayMode = HoleDisplayMode;
            newItem.MinimumHoleDiameter = MinimumHoleDiameter;


            // The view settings are set before the font, so DesignatorFontStyle compares against
            // the cloned settings. At that point the new item's per-component dictionary is still
            // the empty one from Initialize, so the font loop touches no entries.
            newItem.ViewComponentDisplaySettings = (ViewComponentDisplaySettings) ViewComponentDisplaySettings.Clone();
            newItem.MinAutoFitFontSize = MinAutoFitFontSize;
            newItem.MaxAutoFitFontSize = MaxAutoFitFontSize;
            newItem.DesignatorFontStyle = DesignatorFontStyle.Clone();


            newItem.SilkScreenDisplayMode = SilkScreenDisplayMode;
            newItem.SilkScreenColor = SilkScreenColor;
            newItem.ShowNoBom = ShowNoBom;

            newItem.BondWiresDisplayMode = BondWiresDisplayMode;
            newItem.UseProjection = UseProjection;


            newItem.ShowedLayers = ShowedLayers.Select(l => l.Clone()).ToList();

            if (DefaultComponentDispalySettings != null)
            {
                var dft = new ComponentDisplaySettings("", "");
                DefaultComponentDispalySettings.CopyTo(dft);
                newItem.DefaultComponentDispalySettings = dft;
            }
            // Per-component entries are copied last and keep their own fonts. A null source
            // dictionary leaves the new item with null.
            newItem.ComponentDisplaySettings = ComponentDisplaySettings?.ToDictionary(
                k => k.Key,
                v =>
                {
                    var comp = new ComponentDisplaySettings(v.Value.Designator, v.Value.UniqueId);
                    v.Value.CopyTo(comp);
                    return comp;
                });

            // Within the same or a temporary document, a private projection is cloned. Otherwise
            // the temporary copy gets no projection and a same-document copy shares the board's
            // projection.
            if (target == CloneTarget.TempDocument || target == CloneTarget.SameDocument)
            {

                if (AssemblyProjectionInfo != null && !ReferenceEquals(AssemblyProjectionInfo, BoardData.Projection))
                {
                    newItem.AssemblyProjectionInfo = AssemblyProjectionInfo.Clone();
                }
                else
                {
                    newItem.AssemblyProjectionInfo = target == CloneTarget.TempDocument ? null : newItem.BoardData.Projection;
                }
            }
            else
            {
                // A clone for any other target returns to the default variant and shares the
                // target document's board projection, because private projection data is not
                // carried across.
                newItem.Variant = Contracts.Variant.Default.Name;
                newItem.AssemblyProjectionInfo = document.BoardData.Projection;
            }

            return newItem;

        }

        #region IDocumentItem

        /// <summary>
        /// When the title is hidden or blank, the caption is the item type caption followed by a
        /// fixed suffix string.
        /// </summary>
        public override string GetCaption()
        {
            // This assembly view should not have previewable image - caption replaces it          
            if (!Title.IsShow || string.IsNullOrWhiteSpace(Title.Title))
            {
                return GetItemTypeCaption() + " - =ViewSide";
            }

            return Title.Title;
        }

        #endregion

        /// <summary>
        /// True only when the view uses the default variant, shows every component and hides no-BOM
        /// parts. An empty settings dictionary passes the component check.
        /// </summary>
        public bool IsDefaultProjectionInfo
        {
            get
            {
                if (string.Equals(Contracts.Variant.Default.Name, Variant)
                    && ComponentDisplaySettings.All(x => x.Value.ShowComponent) // All components are visible.
                    && !ShowNoBom)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Detaches from the current document's bill of materials before the base switches
        /// documents, so no handler stays on the old board.
        /// </summary>
        protected override void OnDocumentChanging()
        {
            if (Document != null)
            {
                Document.BoardData.BillOfMaterialsLogic.OptionsChanged -= BillOfMaterialsLogic_OptionsChanged;
            }
            base.OnDocumentChanging();
        }

        /// <summary>
        /// Attaches to the new document's bill of materials after the base switch and then syncs
        /// children against that board. Together with OnDocumentChanging this keeps at most one
        /// subscription.
        /// </summary>
        protected override void OnDocumentChanged()
        {
            base.OnDocumentChanged();
            if (Document != null)
            {
                Document.BoardData.BillOfMaterialsLogic.OptionsChanged += BillOfMaterialsLogic_OptionsChanged;
            }
            UpdateBoardComponents();
        }

        /// <summary>
        /// Bill of materials option changes are passed on as a ComponentDisplaySettings change, so
        /// listeners read the component settings again even though the dictionary itself has not
        /// changed.
        /// </summary>
        private void BillOfMaterialsLogic_OptionsChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(ComponentDisplaySettings));
        }
    }
}
