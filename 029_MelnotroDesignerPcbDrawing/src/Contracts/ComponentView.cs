/*
 * Shows one board component, picked by designator, as a view of the document's board. The
 * designator is the key for two lazy caches: the component found in the board's bill of materials,
 * and the projection got from the board data for the current view side and clearance. Setting the
 * designator clears both caches. Pad, font and variant options are kept in a
 * ViewComponentDisplaySettings object that Initialize creates, and many properties forward to it.
 * Per-component styling sits in a ComponentDisplaySettings object that InitializeComponentSettings
 * builds from preferences, and Clone and CopyTo copy all of this to a new view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Geometry;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items.Copper;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.CoreModel;
using Melnotro.Designer.PcbDrawing.Interfaces.Document;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class ComponentView : BoardViewBase, IAssemblyView
    {
        public const double DefaultDistanceToBoardMm = 3;
        private BoardProjectionInformation assemblyProjectionInfo;
        private LineStyle boardShapeLineStyle;
        private ComponentDisplaySettings componentDisplaySettings;
        private LineStyle componentLineStyle;
        private HoleDisplayMode holeDisplayMode;
        private double minimumHoleDiameter;
        private ViewComponentDisplaySettings viewComponentDisplaySettings;
        private BoardAssemblyViewSide viewSide;
        /// <summary>
        /// Stored without scaling; DistanceToBoard multiplies it by EffectiveScaleValue on read and
        /// divides by it on write.
        /// </summary>
        private double distanceToBoard;
        /// <summary>
        /// Cache for ComponentInfo; cleared whenever the designator changes.
        /// </summary>
        private BoardComponent componentInfo;
        private string designator;
        private BondWiresDisplayMode bondWiresDisplayMode;
        private Color wireBondingColor = Colors.Black;
        private bool showDiePads;
        private Color diePadColor = Colors.Black;
        /// <summary>
        /// Cache for ProjectionData; cleared whenever the designator changes.
        /// </summary>
        private CalculatedComponentProjection projectionData;

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.ComponentView;

        public string ComponentTitle => $"{componentInfo.Designator} - {componentInfo.Comment} ({componentInfo.FootprintDescription})";

        public string ComponentDesignator
        {
            get => designator;
            set
            {
                // Assigning the same designator keeps both caches and raises no change
                // notification.
                if (designator != value)
                {
                    designator = value;
                    // Clearing both caches makes the next read of ComponentInfo or ProjectionData
                    // look up the new designator.
                    componentInfo = null;
                    projectionData = null;
                    OnPropertyChanged(nameof(ComponentDesignator));
                }
            }
        }

        /// <summary>
        /// Returns the first component in the all-components bill of materials whose designator
        /// matches. A null result is not kept, because the ?? runs the lookup again, so a missing
        /// component is searched for on every read. A null document or bill of materials gives
        /// null.
        /// </summary>
        public BoardComponent ComponentInfo => componentInfo ?? (componentInfo = Document?.BoardData.BillOfMaterials?.GetComponents(AllComponentsBomOptions).FirstOrDefault(x => x.Designator == designator));

        public LineStyle BoardShapeLineStyle
        {
            get
            {
                // Runs the base class's ActualizeLineStyle on the stored style before handing it
                // out.
                ActualizeLineStyle(boardShapeLineStyle);
                return boardShapeLineStyle;
            }
            set => Set(ref boardShapeLineStyle, value);
        }

        public LineStyle ComponentLineStyle
        {
            get
            {
                ActualizeLineStyle(componentLineStyle);
                return componentLineStyle;
            }
            set => Set(ref componentLineStyle, value);
        }

        public HoleDisplayMode HoleDisplayMode { get => holeDisplayMode; set => Set(ref holeDisplayMode, value); }

        public double MinimumHoleDiameter { get => minimumHoleDiameter; set => Set(ref minimumHoleDiameter, value); }

        public double MinAutoFitFontSize
        {
            get => viewComponentDisplaySettings.MinAutoFitFontSize;
            set
            {
                // A property can't be passed by ref, so the value is copied to a local, passed to
                // Set so the named notification is raised, and then written back to the settings
                // object.
                var size = viewComponentDisplaySettings.MinAutoFitFontSize;
                Set(ref size, value, nameof(MinAutoFitFontSize));
                viewComponentDisplaySettings.MinAutoFitFontSize = size;
            }
        }

        public double MaxAutoFitFontSize
        {
            get => viewComponentDisplaySettings.MaxAutoFitFontSize;
            set
            {
                var size = viewComponentDisplaySettings.MaxAutoFitFontSize;
                Set(ref size, value, nameof(MaxAutoFitFontSize));
                viewComponentDisplaySettings.MaxAutoFitFontSize = size;
            }
        }

        public bool ShowSmdPads
        {
            get => viewComponentDisplaySettings.ShowSmdPads;
            set
            {
                var show = viewComponentDisplaySettings.ShowSmdPads;
                Set(ref show, value, nameof(ShowSmdPads));
                viewComponentDisplaySettings.ShowSmdPads = show;
            }
        }

        public Color SmdPadsColor
        {
            get => viewComponentDisplaySettings.SmdPadsColor;
            set
            {
                var color = viewComponentDisplaySettings.SmdPadsColor;
                Set(ref color, value, nameof(SmdPadsColor));
                viewComponentDisplaySettings.SmdPadsColor = color;
            }
        }

        public Color ThroughHolePadsColor
        {
            get => viewComponentDisplaySettings.ThroughHolePadsColor;
            set
            {
                var color = viewComponentDisplaySettings.ThroughHolePadsColor;
                Set(ref color, value, nameof(ThroughHolePadsColor));
                viewComponentDisplaySettings.ThroughHolePadsColor = color;
            }
        }

        public Color WireBondingColor
        {
            get => wireBondingColor;
            set => Set(ref wireBondingColor, value, nameof(WireBondingColor));
        }
        public bool ShowWireBonding => BondWiresDisplayMode != BondWiresDisplayMode.ShowNone;

        public BondWiresDisplayMode BondWiresDisplayMode
        {
            get => bondWiresDisplayMode;
            // Raises both names, because ShowWireBonding is derived from this mode and bindings to
            // it must refresh too.
            set => Set(ref bondWiresDisplayMode, value, nameof(BondWiresDisplayMode), nameof(ShowWireBonding));
        }
        public Color DiePadColor
        {
            get => diePadColor;
            set => Set(ref diePadColor, value, nameof(DiePadColor));
        }

        public bool ShowDiePads
        {
            get => showDiePads;
            set => Set(ref showDiePads, value, nameof(ShowDiePads));
        }

        public bool ShowThroughHolePads
        {
            get => viewComponentDisplaySettings.ShowThroughHolePads;
            set
            {
                var show = viewComponentDisplaySettings.ShowThroughHolePads;
                Set(ref show, value, nameof(ShowThroughHolePads));
                viewComponentDisplaySettings.ShowThroughHolePads = show;
            }
        }

        /// <summary>
        /// The auto-properties from here to SilkScreenColor raise no change notifications, unlike
        /// the Set-based properties.
        /// </summary>
        public bool ShowTopology { get; set; }

        public Color TopologyColor { get; set; }

        public bool ShowMask { get; set; }

        public Color MaskColor { get; set; }

        public bool ShowPaste { get; set; }

        public Color PasteColor { get; set; }

        public SilkScreenDisplayMode SilkScreenDisplayMode { get; set; }
        public Color SilkScreenColor { get; set; }


        public ComponentDisplaySettings ComponentDisplaySettings
        {
            get => componentDisplaySettings;
            set
            {
                // Assigning the same instance does nothing; if an instance is changed in place,
                // OnComponentDisplaySettingsChanged has to be called by hand.
                if (ReferenceEquals(componentDisplaySettings, value)) return;
                componentDisplaySettings = value;
                OnComponentDisplaySettingsChanged();
            }
        }

        public FontStyle DesignatorFontStyle
        {
            get => viewComponentDisplaySettings.FontStyle;
            set
            {
                if (viewComponentDisplaySettings.FontStyle == value) return;

                viewComponentDisplaySettings.FontStyle = value;
                // A clone is stored, so the component settings and the view settings never share
                // one font object.
                if (ComponentDisplaySettings != null)
                    ComponentDisplaySettings.FontStyle = value.Clone();
                // The notification is raised for ViewComponentDisplaySettings, not for
                // DesignatorFontStyle.
                OnPropertyChanged(nameof(ViewComponentDisplaySettings));
            }
        }


        public CalculatedComponentProjection ProjectionData
        {
            // Looked up lazily by designator, by the projection side taken from ViewSide, and by
            // the raw unscaled distanceToBoard field. The setter replaces the cache directly.
            get => projectionData ?? (projectionData = BoardData?.Projection?.ComponentProjections.GetComponentProjection(ComponentDesignator, ViewSide.ToProjectionSide(), distanceToBoard));
            set => projectionData = value;
        }

        /// <summary>
        /// Top unless the assembly lists the designator with a board side. A null or empty
        /// designator, a null Assembly, or an entry that has no side all give Top.
        /// </summary>
        public BoardSide BoardSide
        {
            get
            {
                DrawingComponent component = null;
                if (!string.IsNullOrEmpty((ComponentDesignator)))
                {
                    if (BoardData.Assembly?.DesignatedComponents.TryGetValue(ComponentDesignator, out component) ?? false)
                    {
                        return component?.BoardSide ?? BoardSide.Top;
                    }
                }
                return BoardSide.Top;
            }
        }

        public BoardAssemblyViewSide ViewSide
        {
            get => viewSide;
            set => Set(ref viewSide, value);
        }

        #region IAssemblyView
        /// <summary>
        /// The model stores Top even for a bottom-side component, and this interface view reports
        /// Bottom instead. For example, stored Top with BoardSide Bottom reads as Bottom.
        /// </summary>
        BoardAssemblyViewSide IAssemblyView.ViewSide
        {
            get
            {
                //Do not change the stored value if it is Top
                return (viewSide == BoardAssemblyViewSide.Top && BoardSide == BoardSide.Bottom) ? BoardAssemblyViewSide.Bottom : viewSide;
            }
            // An editor that sets Bottom causes Top to be stored. The field is written directly,
            // so no change notification is raised.
            set
            {
                // never store 'Bottom' in the model, only in the edit version
                viewSide = value == BoardAssemblyViewSide.Bottom ? BoardAssemblyViewSide.Top : value;
            }
        }

        /// <summary>
        /// Uses the stored ViewSide, not the mapped interface value.
        /// </summary>
        public BoardAssemblyProjectionSide ProjectionSide => ViewSide.ToProjectionSide();
        #endregion


        public ViewComponentDisplaySettings ViewComponentDisplaySettings
        {
            get => viewComponentDisplaySettings;
            set
            {
                // Every assigned settings object is made to hide components that have no settings
                // of their own.
                Set(ref viewComponentDisplaySettings, value);
                if (viewComponentDisplaySettings != null)
                    viewComponentDisplaySettings.HideComponentsWithoutSettings = true;
            }
        }

        public bool UseDocumentFontForDesignators
        {
            get => viewComponentDisplaySettings.UseDocumentFontForDesignators;
            set
            {
                // An unchanged value returns early. A change raises notifications for both this
                // property and the whole settings object.
                if (viewComponentDisplaySettings.UseDocumentFontForDesignators == value) return;
                viewComponentDisplaySettings.UseDocumentFontForDesignators = value;
                OnPropertyChanged(nameof(UseDocumentFontForDesignators));
                OnPropertyChanged(nameof(ViewComponentDisplaySettings));
            }
        }

        public string Variant
        {
            get => viewComponentDisplaySettings.Variant;
            set
            {
                var variant = viewComponentDisplaySettings.Variant;
                Set(ref variant, value, nameof(Variant));
                viewComponentDisplaySettings.Variant = variant;
            }
        }

        public BoardProjectionInformation AssemblyProjectionInfo
        {
            get => assemblyProjectionInfo;
            set
            {
                if (ReferenceEquals(assemblyProjectionInfo, value))
                    return;
                assemblyProjectionInfo = value;
                OnPropertyChanged(nameof(AssemblyProjectionInfo));
            }
        }

        public bool UseProjection => true;

        public double DistanceToBoard
        {
            // Example: a stored 3 with EffectiveScaleValue 2 reads as 6, and setting 6 stores 3
            // again.
            get => distanceToBoard * EffectiveScaleValue;
            set
            {
                var clearanceMils = value / EffectiveScaleValue;
                Set(ref distanceToBoard, clearanceMils, nameof(DistanceToBoard));
            }
        }

        #region IAssemblyView
        Dictionary<string, ComponentDisplaySettings> IAssemblyView.ComponentDisplaySettings
        {
            // Builds a new one-entry dictionary on each read, keyed by the designator, or by ""
            // when it is null. Setting it is not supported.
            get => new Dictionary<string, ComponentDisplaySettings> { { ComponentDesignator ?? "", componentDisplaySettings } };
            set => throw new NotSupportedException();
        }

        public ComponentDisplaySettings DefaultComponentDispalySettings
        {
            get => ComponentDisplaySettings;
            set => ComponentDisplaySettings = value;
        }
        #endregion

        /// <summary>
        /// The designator is set before Initialize, so properties that forward to the view settings
        /// must not be used before Initialize has run.
        /// </summary>
        public ComponentView(DrawingDocument document, IPcbBoardReference boardReference = null, string componentDesignator = null) : base(document, boardReference)
        {
            ComponentDesignator = componentDesignator;
            Initialize();
        }

        public ComponentView(int id, string designator) : base(id)
        {
            ComponentDesignator = designator;
            Initialize();
        }

        private void Initialize()
        {
            // Assigns the field directly, skipping the property setter, so
            // HideComponentsWithoutSettings is not forced here and no notification is raised.
            viewComponentDisplaySettings = new ViewComponentDisplaySettings
            {
                MinAutoFitFontSize = 0.5,
                MaxAutoFitFontSize = 15,
                FontStyle = new FontStyle("Arial", 12d)
            };
        }

        /// <summary>
        /// Options shared by every instance: board data source, consolidated view, all fitted
        /// states included. ComponentInfo uses them for its lookup.
        /// </summary>
        public static BomOptions AllComponentsBomOptions { get; } = new BomOptions(BomDataSource.Board, "", BomViewMode.Consolidated, IncludeNotFittedState.All);

        public void InitializeComponentSettings(IPreferencesService preferencesService)
        {
            // The designator and unique id fall back to empty strings when the component is not
            // found. The font is cloned, so the component settings do not share the view's font
            // object.
            ComponentDisplaySettings = new ComponentDisplaySettings(ComponentInfo?.Designator ?? string.Empty, ComponentInfo?.SourceUniqueId ?? string.Empty)
            {
                Color = preferencesService.ComponentDisplayColor,
                DesignatorLocation = preferencesService.ComponentDisplayDesignatorLocation,
                ComponentGeometrySource = preferencesService.ComponentDisplayGeometrySource,
                FontStyle = (DesignatorFontStyle ?? viewComponentDisplaySettings.FontStyle).Clone(),
                HatchingPattern = preferencesService.ComponentDisplayHatchingPattern,
                ShowComponent = true,
                TextOrientation = TextOrientation.AlongTheComponent,
                ReferenceMarkerDisplayMode = preferencesService.ComponentDisplayReferenceMarkerDisplayMode,
            };
        }

        public void UpdateBoardComponents()
        {
            if (Children == null) return;
            // ToArray takes a snapshot, so removing children does not change the collection while
            // it is being enumerated. Every BoardComponentElementItem child is removed.
            foreach (var composite in Children.OfType<BoardComponentElementItem>().ToArray())
                RemoveChild(composite);
        }

        public override Rect GetViewSideBounds()
        {
            // Uses the stored field. Each opposite pair of sides shares one set of bounds, and any
            // other value throws.
            switch(viewSide)
            {
                case BoardAssemblyViewSide.Top:
                case BoardAssemblyViewSide.Bottom: return BoardData.Assembly.BoardOutlineBounds;
                case BoardAssemblyViewSide.Left:
                case BoardAssemblyViewSide.Right: return BoardData.Assembly.BoardBoundsRight;
                case BoardAssemblyViewSide.Front:
                case BoardAssemblyViewSide.Back: return BoardData.Assembly.BoardBoundsBack;
            }

            throw new Exception();
        }

        public void OnComponentDisplaySettingsChanged()
        {
            OnPropertyChanged(nameof(ComponentDisplaySettings));
        }

        protected override void OnDocumentChanged()
        {
            base.OnDocumentChanged();

            // On a document change, the component child items are dropped.
            UpdateBoardComponents();
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            // For a temp document, the projection info starts as null; for the same document, it
            // starts as the board's projection. In both cases, info of the view's own that differs
            // from the board projection is cloned. Any other target resets the variant to the
            // default and uses the board projection.
            var view = new ComponentView(document);
            CopyTo(view);
            if (target == CloneTarget.TempDocument || target == CloneTarget.SameDocument)
            {
                view.AssemblyProjectionInfo = target == CloneTarget.TempDocument ? null : BoardData.Projection;

                if (AssemblyProjectionInfo != null && !ReferenceEquals(AssemblyProjectionInfo, BoardData.Projection))
                    view.AssemblyProjectionInfo = AssemblyProjectionInfo.Clone();
            }
            else
            {
                view.Variant = Contracts.Variant.Default.Name;
                view.AssemblyProjectionInfo = BoardData.Projection;
            }

            return view;
        }

        private void CopyTo(ComponentView target)
        {
            // The view settings are cloned first, and the properties written after that forward
            // into the clone.
            target.CopyFrom(this);
            target.ViewSide = ViewSide;
            target.BoardShapeLineStyle = BoardShapeLineStyle.Clone();
            target.ComponentLineStyle = ComponentLineStyle.Clone();
            target.HoleDisplayMode = HoleDisplayMode;
            target.MinimumHoleDiameter = MinimumHoleDiameter;
            target.ViewComponentDisplaySettings = (ViewComponentDisplaySettings)ViewComponentDisplaySettings.Clone();
            target.MinAutoFitFontSize = MinAutoFitFontSize;
            target.MaxAutoFitFontSize = MaxAutoFitFontSize;
            // The scaled value is divided by the target's EffectiveScaleValue at this point, so
            // the stored distance stays the same only if both scale values are equal.
            target.DistanceToBoard = DistanceToBoard;
            target.DesignatorFontStyle = DesignatorFontStyle.Clone();
            target.Variant = Variant;
            target.AssemblyProjectionInfo = AssemblyProjectionInfo;
            // This setter also clears the target's component and projection caches.
            target.ComponentDesignator = ComponentDesignator;

            // A new settings object receives a copy, so the source and the target do not share one
            // instance.
            ComponentDisplaySettings settings = new ComponentDisplaySettings(ComponentDisplaySettings.Designator, ComponentDisplaySettings.UniqueId);
            ComponentDisplaySettings.CopyTo(settings);
            target.ComponentDisplaySettings = settings;
        }

        /// <summary>
        /// Uses the title when it is shown and not blank; otherwise falls back to the item type
        /// caption plus a fixed suffix.
        /// </summary>
        public override string GetCaption() => Title.IsShow && !string.IsNullOrWhiteSpace(Title.Title) ? Title.Title : $"{GetItemTypeCaption()} - =ViewSide";


        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // A scale change alters the scaled value of DistanceToBoard, so a notification is
            // raised for it as well.
            if (propertyName == nameof(UseCustomScale) || propertyName == nameof(CustomScale) ||
                propertyName == nameof(Scale))
                OnPropertyChanged(nameof(DistanceToBoard));
        }
    }
}
