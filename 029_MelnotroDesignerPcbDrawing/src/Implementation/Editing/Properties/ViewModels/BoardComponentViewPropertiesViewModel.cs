using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using FastWpfGridBinding;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.ExtensionMethods;
using Melnotro.Designer.PcbDrawing.Implementation.Messages;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Commands;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Commands.Requests;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Views.Messages;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    ///     View model for <see cref="BoardComponentViewPropertiesView"/>
    /// </summary>
    /// <seealso cref="BoardPropertiesViewModelBase{ComponentView}" />
    public class BoardComponentViewPropertiesViewModel : BoardPropertiesViewModelBase<ComponentView>
    {
        #region Properties

        /// <summary>
        ///     Gets or sets the component designator.
        /// </summary>
        /// <value>
        ///     The component designator.
        /// </value>
        public string ComponentDesignator
        {
            get => this.Model.ComponentDesignator;
            set
            {
                if (this.Model.ComponentDesignator == value)
                {
                    return;
                }

                // Only the undoable command changes the model; the notifications after it let
                // bound controls re-read the value through the getter.
                ExecutePropertyChangeCommand(nameof(ComponentDesignator), value);
                OnPropertyChanged(nameof(ComponentDesignator));
                // Whether wire bonding exists is looked up by designator, so a new designator can
                // flip it.
                OnPropertyChanged(nameof(HasWireBonding));
            }
        }

        /// <summary>
        ///     Gets or sets the projection side.
        /// </summary>
        /// <value>
        ///     The projection side.
        /// </value>
        public BoardAssemblyProjectionSide ProjectionSide
        {
            get => this.Model.ProjectionSide;
            set
            {
                if (this.Model.ProjectionSide == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(ProjectionSide), value);
                OnPropertyChanged(nameof(ProjectionSide));
                // Wire-bonding availability is re-announced because the projection side can change
                // what is shown for the component.
                OnPropertyChanged(nameof(HasWireBonding));
            }
        }

        /// <summary>
        ///     Gets or sets the line style board shape.
        /// </summary>
        /// <value>
        ///     The line style board shape.
        /// </value>
        public LineStyle BoardShapeLineStyle
        {
            get => this.Model.BoardShapeLineStyle;
            set
            {
                if (this.Model.BoardShapeLineStyle == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(BoardShapeLineStyle), value);
                OnPropertyChanged(nameof(BoardShapeLineStyle));
            }
        }

        /// <summary>
        ///     Gets or sets the line style component.
        /// </summary>
        /// <value>
        ///     The line style component.
        /// </value>
        public LineStyle ComponentLineStyle
        {
            get => this.Model.ComponentLineStyle;
            set
            {
                if (this.Model.ComponentLineStyle == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(ComponentLineStyle), value);
                OnPropertyChanged(nameof(ComponentLineStyle));
            }
        }

        /// <summary>
        ///     Gets or sets the component display settings.
        /// </summary>
        /// <value>
        ///     The component display settings.
        /// </value>
        public ComponentDisplaySettings ComponentDisplaySettings
        {
            get => this.Model.ComponentDisplaySettings;
            set
            {
                if (this.Model.ComponentDisplaySettings == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(ComponentDisplaySettings), value);
                OnPropertyChanged(nameof(ComponentDisplaySettings));
            }
        }

        /// <summary>
        ///     Gets or sets the view component display settings.
        /// </summary>
        /// <value>
        ///     The view component display settings.
        /// </value>
        public ViewComponentDisplaySettings ViewComponentDisplaySettings
        {
            get => this.Model.ViewComponentDisplaySettings;
            set
            {
                if (this.Model.ViewComponentDisplaySettings == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(ViewComponentDisplaySettings), value);
                OnPropertyChanged(nameof(ViewComponentDisplaySettings));
            }
        }

        /// <summary>
        ///     Gets or sets the assembly projection information.
        /// </summary>
        /// <value>
        ///     The assembly projection information.
        /// </value>
        public BoardProjectionInformation AssemblyProjectionInfo
        {
            get => this.Model.AssemblyProjectionInfo;
            set
            {
                if (this.Model.AssemblyProjectionInfo == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(AssemblyProjectionInfo), value);
                OnPropertyChanged(nameof(AssemblyProjectionInfo));
            }
        }

        /// <summary>
        ///     Gets or sets the use projection.
        /// </summary>
        /// <value>
        ///     The use projection.
        /// </value>
        public bool UseProjection
        {
            get => this.Model.UseProjection;
            set
            {
                if (this.Model.UseProjection == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(UseProjection), value);
                OnPropertyChanged(nameof(UseProjection));
            }
        }


        /// <summary>
        ///     Gets or sets the item type.
        /// </summary>
        /// <value>
        ///     The item type.
        /// </value>
        public DrawingDocumentItemType ItemType
        {
            get => this.Model.ItemType;
            set
            {
                if (this.Model.ItemType == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(ItemType), value);
                OnPropertyChanged(nameof(ItemType));
            }
        }

        /// <summary>
        ///     Gets or sets the location.
        /// </summary>
        /// <value>
        ///     The location.
        /// </value>
        public Point Location
        {
            get => this.Model.Location;
            set
            {
                if (this.Model.Location == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(Location), value);
                OnPropertyChanged(nameof(Location));
            }
        }

        /// <summary>
        ///     Gets or sets the rotation.
        /// </summary>
        /// <value>
        ///     The rotation.
        /// </value>
        public OrthogonalRotation Rotation
        {
            get => this.Model.Rotation;
            set
            {
                if (this.Model.Rotation == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(Rotation), value);
                OnPropertyChanged(nameof(Rotation));
            }
        }

        /// <summary>
        ///     Gets or sets the scale.
        /// </summary>
        /// <value>
        ///     The scale.
        /// </value>
        public Scale Scale
        {
            get => this.Model.Scale;
            set
            {
                if (this.Model.Scale == value)
                {
                    return;
                }

                // Scale is passed as a function of the old value, not as a plain value; the
                // function ignores the old value and always returns the new one.
                ExecutePropertyChangeCommand(nameof(Scale), x => value);
                OnPropertyChanged(nameof(Scale));
            }
        }

        /// <summary>
        /// Gets or sets the effective scale value.
        /// </summary>
        public double EffectiveScaleValue
        {
            get => this.Model.EffectiveScaleValue;
            set
            {
                if (this.Model.EffectiveScaleValue == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(EffectiveScaleValue), value);
                OnPropertyChanged(nameof(EffectiveScaleValue));
            }
        }

        /// <summary>
        ///     Gets or sets the children.
        /// </summary>
        /// <value>
        ///     The children.
        /// </value>
        public IEnumerable<IElementItem> Children
        {
            get => this.Model.Children;
            set
            {
                if (this.Model.Children == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(Children), value);
                OnPropertyChanged(nameof(Children));
            }
        }

        /// <summary>
        ///     Gets or sets the children count.
        /// </summary>
        /// <value>
        ///     The children count.
        /// </value>
        public int ChildrenCount
        {
            get => this.Model.ChildrenCount;
            set
            {
                if (this.Model.ChildrenCount == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(ChildrenCount), value);
                OnPropertyChanged(nameof(ChildrenCount));
            }
        }

        /// <summary>
        ///     Gets or sets the element item collection.
        /// </summary>
        /// <value>
        ///     The element item collection.
        /// </value>
        public ElementItemCollection InternalElementItemCollection
        {
            get => this.Model.InternalElementItemCollection;
            set
            {
                if (this.Model.InternalElementItemCollection == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(InternalElementItemCollection), value);
                OnPropertyChanged(nameof(InternalElementItemCollection));
            }
        }

        /// <summary>
        ///     Gets or sets the Page.
        /// </summary>
        /// <value>
        ///     The Page.
        /// </value>
        public DrawingDocumentPage Page
        {
            get => this.Model.Page;
            set
            {
                if (this.Model.Page == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(Page), value);
                OnPropertyChanged(nameof(Page));
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether this <see cref="Selectable" /> is selectable.
        /// </summary>
        /// <value>
        ///     <c>true</c> if selectable; otherwise, <c>false</c>.
        /// </value>
        public bool Selectable
        {
            get => this.Model.Selectable;
            set
            {
                if (this.Model.Selectable == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(Selectable), value);
                OnPropertyChanged(nameof(Selectable));
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether this drawing element originated from a template.
        /// </summary>
        /// <value>
        ///     <c>true</c> if or drawing element originated from a template; otherwise, <c>false</c>.
        /// </value>
        public bool OriginatedFromTemplate
        {
            get => this.Model.OriginatedFromTemplate;
            set
            {
                if (this.Model.OriginatedFromTemplate == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(OriginatedFromTemplate), value);
                OnPropertyChanged(nameof(OriginatedFromTemplate));
            }
        }

        /// <summary>
        ///     Gets or sets the anchor.
        /// </summary>
        /// <value>
        ///     The anchor.
        /// </value>
        public AnchorStyles Anchor
        {
            get => this.Model.Anchor;
            set
            {
                if (this.Model.Anchor == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(Anchor), value);
                OnPropertyChanged(nameof(Anchor));
            }
        }

        /// <summary>
        ///     Gets or sets the identifier.
        /// </summary>
        /// <value>
        ///     The identifier.
        /// </value>
        public int Id
        {
            get => this.Model.Id;
            set
            {
                if (this.Model.Id == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(Id), value);
                OnPropertyChanged(nameof(Id));
            }
        }

        /// <summary>
        ///     Gets or sets the document.
        /// </summary>
        /// <value>
        ///     The document.
        /// </value>
        public DrawingDocument Document
        {
            get => this.Model.Document;
            set
            {
                if (this.Model.Document == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(Document), value);
                OnPropertyChanged(nameof(Document));
            }
        }

        /// <summary>
        ///     Gets or sets the distance to board.
        /// </summary>
        /// <value>
        ///     The distance to board.
        /// </value>
        public double DistanceToBoard
        {
            get => this.Model.DistanceToBoard;
            set
            {
                if (this.Model.DistanceToBoard == value)
                {
                    return;
                }

                // Invalidate the model's cached projection data.
                this.Model.ProjectionData = null;

                // Negative distances are stored as their magnitude, so entering -2.5 stores 2.5.
                // The earlier equality check runs on the raw input, so -2.5 against a stored 2.5
                // still runs a command with an unchanged value.
                value = Math.Abs(value);

                // After the change, every item that depends on this view is deleted, because those
                // items were drawn from the old distance.
                ExecutePropertyChangeCommand(nameof(DistanceToBoard), x => value, x => Ui?.Actions.DeleteAllItemsDependentFrom(x));
                OnPropertyChanged(nameof(DistanceToBoard));
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether to show SMD pads
        /// </summary>
        /// <value>
        ///     <c>true</c> if show SMD pads is to be enabled; otherwise, <c>false</c>.
        /// </value>
        public bool ShowSmdPads
        {
            get => this.Model.ShowSmdPads;
            set
            {
                if (this.Model.ShowSmdPads == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(ShowSmdPads), value);
                OnPropertyChanged(nameof(ShowSmdPads));
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating what color to use for SMD pads
        /// </summary>
        public Color SmdPadsColor
        {
            get => this.Model.SmdPadsColor;
            set
            {
                if (this.Model.SmdPadsColor == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(SmdPadsColor), value);
                OnPropertyChanged(nameof(SmdPadsColor));
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether to show through hole pads
        /// </summary>
        /// <value>
        ///     <c>true</c> if show through hole pads is to be enabled; otherwise, <c>false</c>.
        /// </value>
        public bool ShowThroughHolePads
        {
            get => this.Model.ShowThroughHolePads;
            set
            {
                if (this.Model.ShowThroughHolePads == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(ShowThroughHolePads), value);
                OnPropertyChanged(nameof(ShowThroughHolePads));
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating what color to use for through hole pads
        /// </summary>
        public Color ThroughHolePadsColor
        {
            get => this.Model.ThroughHolePadsColor;
            set
            {
                if (this.Model.ThroughHolePadsColor == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(ThroughHolePadsColor), value);
                OnPropertyChanged(nameof(ThroughHolePadsColor));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating what color to use for wire bonding
        /// </summary>
        public Color WireBondingColor
        {
            // With no model bound, the getters fall back to defaults so bindings can read them;
            // the setters still dereference the model.
            get => this.Model?.WireBondingColor ?? Colors.Black;
            set
            {
                if (this.Model.WireBondingColor == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(WireBondingColor), value);
                OnPropertyChanged(nameof(WireBondingColor));
            }
        }

        /// <summary>
        /// Gets or sets a value whether to draw wirebonds or not
        /// </summary>
        public bool ShowWireBonding
        {
            get => this.Model?.ShowWireBonding ?? false; 
            set
            {
                if (this.Model.ShowWireBonding == value)
                {
                    return;
                }

                // The checkbox has no value of its own. Checking it picks the layer-colour mode
                // and unchecking hides the wires, so a view in override-color mode becomes
                // layer-colour after an uncheck and recheck.
                BondWiresDisplayMode = value
                                           ? BondWiresDisplayMode.ShowLayerColor
                                           : BondWiresDisplayMode.ShowNone;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="BondWiresDisplayMode"/> value
        /// </summary>
        public BondWiresDisplayMode BondWiresDisplayMode
        {
            // With no model, the mode reads as WithOverrideColor, while ShowWireBonding reads
            // false.
            get => this.Model?.BondWiresDisplayMode ?? BondWiresDisplayMode.WithOverrideColor;
            set
            {
                if (this.Model.BondWiresDisplayMode == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(BondWiresDisplayMode), value);
                OnPropertyChanged(nameof(BondWiresDisplayMode));
                // ShowWireBonding is derived from the display mode, so it is re-announced whenever
                // the mode changes.
                OnPropertyChanged(nameof(ShowWireBonding));
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating what color to use for die pads
        /// </summary>
        public Color DiePadColor
        {
            get => this.Model?.DiePadColor ?? Colors.Black;
            set
            {
                if (this.Model.DiePadColor == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(DiePadColor), value);
                OnPropertyChanged(nameof(DiePadColor));
            }
        }

        /// <summary>
        /// Gets or sets a value whether to show die pads or not
        /// </summary>
        public bool ShowDiePads
        {
            get => this.Model?.ShowDiePads ?? false;
            set
            {
                if (this.Model.ShowDiePads == value)
                {
                    return;
                }

                ExecutePropertyChangeCommand(nameof(ShowDiePads), value);
                OnPropertyChanged(nameof(ShowDiePads));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if the component has wirebonding or not
        /// </summary>
        public bool HasWireBonding => this.Model?.BoardData?.WireBonding?.BondFingerPads?.ContainsKey(ComponentDesignator) == true;

        /// <summary>
        /// Gets a value indicating if pads and component outline setting should  be shown depending on it the component is on the top side in board view
        /// </summary>
        public bool CanShowPadsAndHoles => ViewSide == BoardAssemblyViewModelViewSide.Top;

        /// <summary>
        /// Gets a value indicating if the wirebond checkbox should be shown
        /// </summary>
        public bool DisplayWireBondingCheckbox => !GlobalOptions.WireBondImprovements() && HasWireBonding;

        /// <summary>
        /// Gets a value indicating if the wirebonds combobox should be shown
        /// </summary>
        public bool DisplayWireBondingCombobox => GlobalOptions.WireBondImprovements() && HasWireBonding;

        /// <summary>
        /// Gets whether to show all components of the board, regardless if they have projections or not
        /// </summary>
        public bool ShowAllComponents => UiMode == PropertiesEditingUiMode.ObjectProperties;

        /// <summary>
        /// Gets or sets the <see cref="ViewSide"/>
        /// </summary>
        public BoardAssemblyViewModelViewSide ViewSide
        {
            // The view model's side list differs from the model's. The conversion to the model
            // side also reports a flip, which this setter does not use.
            get => this.Model.ViewSide.ToViewModelSide();
            set
            {
                bool wasFlipped;
                BoardAssemblyViewSide modelSide = value.ToModelSide(out wasFlipped);

                // The comparison is made on the converted model side, so two view-model sides that
                // map to the same model side cause no command.
                if (this.Model.ViewSide == modelSide)
                {
                    return;
                }

                // Invalidate the model's cached projection data.
                this.Model.ProjectionData = null;

                // The command, the data refresh and any pad resets are batched between Begin and
                // End so dependent items are rebuilt once. The finally block always ends the
                // batch, even when the command throws.
                this.BeginItemsUpdate();

                try
                {
                    ExecutePropertyChangeCommand(nameof(ViewSide), x => modelSide, x => Ui?.Actions.DeleteAllItemsDependentFrom(x));
                    // The component data is re-read after the side change, so the pad and
                    // wire-bonding values reflect the new side.
                    RetrieveActualInformation();

                    // pads are only shown for the top view
                    if (value != BoardAssemblyViewModelViewSide.Top)
                    {
                        // Pads can only be shown in the top view, so they are switched off for any
                        // other side. Each switch-off is its own undoable command inside the same
                        // batch.
                        ShowThroughHolePads = false;
                        ShowSmdPads = false;
                    }
                }
                finally
                {
                    this.EndItemsUpdate(true);
                }

                // These flags depend on the side and are re-announced only after the batch ends.
                OnPropertyChanged(nameof(CanShowPadsAndHoles));
                OnPropertyChanged(nameof(HasWireBonding));
                OnPropertyChanged(nameof(DisplayWireBondingCheckbox));
                OnPropertyChanged(nameof(DisplayWireBondingCombobox));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="SelectedComponent"/>
        /// </summary>
        public ComponentListItemViewModel SelectedComponent
        {
            // The getter returns null when the model's designator is not in the list, which is
            // always the case when the list was left empty.
            get => AllComponents.FirstOrDefault(x => x.Designator == this.Model.ComponentDesignator);
            set
            {
                // A null selection is ignored so that clearing the combobox does not wipe the
                // designator, and re-selecting the current component changes nothing.
                if (value == null || value.Designator == this.Model.ComponentDesignator)
                {
                    return;
                }

                // Invalidate the model's cached projection data.
                this.Model.ProjectionData = null;

                this.BeginItemsUpdate();
                try
                {
                    // Selecting writes the designator property directly, not through the
                    // ComponentDesignator setter.
                    ExecutePropertyChangeCommand(nameof(ComponentDesignator),
                                                 x => value.Designator,
                                                 x => Ui?.Actions.DeleteAllItemsDependentFrom(x));
                    RetrieveActualInformation();
                }
                finally
                {
                    this.EndItemsUpdate(true);
                }

                // The designator changed without the ComponentDesignator setter, so HasWireBonding
                // is raised here. ComponentDesignator itself is not raised.
                OnPropertyChanged(nameof(HasWireBonding));
            }
        }

        /// <summary>
        /// Gets or sets all the available components
        /// </summary>
        public ObservableCollection<ComponentListItemViewModel> AllComponents { get; }

        /// <summary>
        /// Gets a list of possible <see cref="Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode"/> values to choose from
        /// </summary>
        public IEnumerable<object> BondWiresDisplayModeItems => bondWiresDisplayModeItems.Value;

        /// <summary>
        /// The list is built once per instance, on first use. If the global option changes later,
        /// an existing panel keeps its first list. Without the option, the override-color mode
        /// cannot be chosen.
        /// </summary>
        private readonly Lazy<IEnumerable<object>> bondWiresDisplayModeItems = new Lazy<IEnumerable<object>>(() =>
        {
            var options = Enum.GetValues(typeof(BondWiresDisplayMode)).Cast<BondWiresDisplayMode>().ToList();

            if (!GlobalOptions.WireBondImprovements())
            {
                options.Remove(BondWiresDisplayMode.WithOverrideColor);
            }

            return options.Cast<Object>();
        });

        /// <summary>
        /// Gets a list of possible <see cref="BoardAssemblyViewModelViewSide"/> values to choose from
        /// </summary>
        public IEnumerable<object> ViewSideItems { get; } = new BoardAssemblyViewModelViewSide[]
        {
            BoardAssemblyViewModelViewSide.Top,
            BoardAssemblyViewModelViewSide.Left,
            BoardAssemblyViewModelViewSide.Right,
            BoardAssemblyViewModelViewSide.Front,
            BoardAssemblyViewModelViewSide.Back
        }.Cast<object>();

        #endregion Properties

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="BoardComponentViewPropertiesViewModel" /> class.
        /// </summary>
        /// <param name="unitsConversionsProvider">The units conversions provider.</param>
        /// <param name="componentCompositionService">The root composition service.</param>
        /// <param name="ui">Editing UI interface.</param>
        /// <param name="uiMode">UI mode.</param>
        public BoardComponentViewPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
            this.AllComponents = new ObservableCollection<ComponentListItemViewModel>();

            // The component list is filled only in object-properties mode and only when the
            // document has a bill of materials; otherwise it stays empty.
            if (this.ShowAllComponents && ui?.Document?.BoardData?.BillOfMaterials != null)
            {
                AllComponents.AddRange(ui.Document.BoardData.BillOfMaterials
                    .GetComponents(Contracts.ComponentView.AllComponentsBomOptions)
                    .Select(x => new ComponentListItemViewModel(x)));
            }
        }

        #endregion Constructors
    }
}
