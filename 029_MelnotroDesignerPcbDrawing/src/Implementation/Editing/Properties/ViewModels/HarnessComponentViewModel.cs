#region Using Directives

using System.Collections.ObjectModel;
using System.Linq;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

#endregion // Using Directives

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Describes a view model of the Harness Component View properties tab page of the V1 Properties panel
    /// for PCB Documents.
    /// </summary>
    public class HarnessComponentViewModel :
        BoardPropertiesViewModelBase<HarnessComponentView>
    {
        #region Public Properties

        /// <summary>
        /// Gets the visibility of all components combo box.
        /// </summary>
        public bool ShowAllComponents => UiMode == PropertiesEditingUiMode.ObjectProperties;

        /// <summary>
        /// Gets or sets the visibility of harness components on component layer / layers.
        /// The property allows for selecting particular layer or other value of the <see cref="BoardAssemblyViewModelViewSide"/> enumeration.
        /// </summary>
        public BoardAssemblyViewModelViewSide ViewSide
        {
            // With no model the side shows as Top.
            get => Model?.ViewSide.ToViewModelSide() ?? BoardAssemblyViewModelViewSide.Top;
            set
            {
                // The flexible both-sides flag from the conversion is ignored; only the model side
                // decides whether anything changes.
                var modelSide = value.ToModelSide(out var flexibleShowBothSides);
                if (Model.ViewSide != modelSide)
                {
                    // The command, the deletion of dependent items and the refresh run inside one
                    // items update; the finally block closes it even if the command throws.
                    BeginItemsUpdate();
                    try
                    {
                        // Changing the side also removes every item that depends on this view,
                        // because those items would no longer fit the new side.
                        ExecutePropertyChangeCommand(nameof(HarnessComponentView.ViewSide),
                                                    (select) => modelSide,
                                                    (item) => Ui?.Actions.DeleteAllItemsDependentFrom(new[] { item }));

                        RetrieveActualInformation();
                    }
                    finally
                    {
                        EndItemsUpdate(true);
                    }
                }
            }
        }

        /// <summary>
        /// Filled lazily by AllComponents and never rebuilt, so BOM changes after the first read
        /// are not picked up.
        /// </summary>
        private ObservableCollection<ComponentListItemViewModel> allComponents;

        /// <summary>
        /// Gets or sets a selected component designator.
        /// </summary>
        public ComponentListItemViewModel SelectedComponent
        {
            // Returns null when the model's designator is not among the listed components, for
            // example when ShowAllComponents is false and the list is empty.
            get => AllComponents.FirstOrDefault((x) => x.Designator == Model.Designator);
            set
            {
                // A null selection is ignored rather than clearing the designator. Like
                // ViewSide, re-selecting the same component changes nothing.
                if (value != null && value.Designator != Model.Designator)
                {
                    BeginItemsUpdate();
                    try
                    {
                        ExecutePropertyChangeCommand(nameof(HarnessComponentView.Designator),
                                                (select) => value.Designator,
                                                (item) => Ui?.Actions.DeleteAllItemsDependentFrom(new[] { item }));

                        RetrieveActualInformation();
                    }
                    finally
                    {
                        EndItemsUpdate(true);
                    }
                }
            }
        }

        /// <summary>
        /// Gets a collection of all components placed on the board.
        /// </summary>
        public ObservableCollection<ComponentListItemViewModel> AllComponents
        {
            get
            {
                if (allComponents == null)
                {
                    InitAllComponents();
                }

                return allComponents;
            }
        }

        #endregion // Public Properties


        #region Private Methods

        /// <summary>
        /// Components in a PCB document, or with no document at all, always count as valid.
        /// Elsewhere a component needs a pattern plus either the source library of its footprint or a revision
        /// GUID.
        /// </summary>
        private bool IsValidComponent(BoardComponent component)
        {
            // "!= false" is also true when the document kind is null, so a missing model or
            // document accepts every component.
            if (Model?.Document?.DocumentKind.IsPCBDocument() != false)
            {
                return true;
            }

            if (string.IsNullOrEmpty(component.Pattern))
            {
                return false;
            }

            return !string.IsNullOrEmpty(component.SourceFootprintLibrary) || !string.IsNullOrEmpty(component.RevisionGuid);
        }

        private void InitAllComponents()
        {
            allComponents = new ObservableCollection<ComponentListItemViewModel>();

            // Outside object-properties mode the list stays empty, which matches the hidden combo
            // box.
            if (ShowAllComponents)
            {
                if (Ui?.Document?.BoardData?.BillOfMaterials != null)
                {
                    allComponents.AddRange(Ui.Document.BoardData.BillOfMaterials.GetComponents(HarnessGlobals.BomOptions)
                                       .Where(IsValidComponent)
                                       .Select((comp) => new ComponentListItemViewModel(comp)));
                }
            }
        }

        #endregion // Private Methods

        #region View Model Properties

        /// <summary>
        /// Gets a collection of possible harness component View Side Flags, that can be selected for the drawing.
        /// </summary>
        public System.Collections.Generic.IEnumerable<object> ViewSideItems { get; } = new[]
        {
            BoardAssemblyViewModelViewSide.Top,
            BoardAssemblyViewModelViewSide.Left,
            BoardAssemblyViewModelViewSide.Right,
            BoardAssemblyViewModelViewSide.Front,
            BoardAssemblyViewModelViewSide.Back,
        }.Cast<object>();

        #endregion // View Model Properties


        #region Construction and Initialization

        /// <summary>
        /// Creates and initializes a new instance of the <c>HarnessComponentViewModel</c> class.
        /// </summary>
        /// <param name="unitsConversionsProvider">An instance implementing IMeasurementUnitConversionsProvider.</param>
        /// <param name="componentCompositionService">An instance implementing IComponentCompositionService.</param>
        /// <param name="ui">An instance of IDrawingDocumentUI corresponding to the associated UI. May be null.</param>
        /// <param name="uiMode">Specifies the UI mode in which this instance is created.</param>
        public HarnessComponentViewModel(
            IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService,
            IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {}

        #endregion // Construction and Initialization


        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating the selected harness component.
        /// </summary>
        public string ComponentDesignator
        {
            get => Model?.Designator;
            set
            {
                // Like the other setters this uses the model property name.
                if (Model.Designator != value)
                {
                    ExecutePropertyChangeCommand(nameof(HarnessComponentView.Designator), value);
                    OnPropertyChanged(nameof(ComponentDesignator));
                }
            }
        }

        /// <summary>
        /// Gets or sets a <see cref="LineStyle" /> value, which specifies the lines used for component
        /// marking.
        /// </summary>
        public LineStyle ComponentLineStyle
        {
            // With no model this is null, and the setters throw.
            get => Model?.ComponentLineStyle;
            set
            {
                if (Model.ComponentLineStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(HarnessComponentView.ComponentLineStyle), value);
                    OnPropertyChanged(nameof(ComponentLineStyle));
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="OrthogonalRotation" /> used for drawing.
        /// </summary>
        public OrthogonalRotation Rotation
        {
            get => Model?.Rotation ?? OrthogonalRotation.Ccw0;
            set
            {
                if (Model.Rotation != value)
                {
                    ExecutePropertyChangeCommand(nameof(HarnessComponentView.Rotation), value);
                    OnPropertyChanged(nameof(Rotation));
                }
            }
        }

        /// <summary>
        /// Gets or sets the mode, in which the component scale (<see cref="EffectiveScaleValue" /> property value
        /// is calculated.
        /// </summary>
        public Scale Scale
        {
            get => Model?.Scale;
            set
            {
                if (Model.Scale != value)
                {
                    ExecutePropertyChangeCommand(nameof(HarnessComponentView.Scale),
                                                 (item) => value);

                    OnPropertyChanged(nameof(Scale));
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the scale.
        /// </summary>
        public double EffectiveScaleValue
        {
            // Zero means there is no model, not a real scale.
            get => Model?.EffectiveScaleValue ?? 0.0;
            set
            {
                if (Model.EffectiveScaleValue != value)
                {
                    ExecutePropertyChangeCommand(nameof(HarnessComponentView.EffectiveScaleValue), value);
                    OnPropertyChanged(nameof(EffectiveScaleValue));
                }
            }
        }

        #endregion // Public Properties
    }
}
