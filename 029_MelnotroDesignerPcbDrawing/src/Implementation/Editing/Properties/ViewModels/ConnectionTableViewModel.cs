#region Using Directives

using System.Collections.ObjectModel;
using System.Linq;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Harness;
using Melnotro.Designer.PcbDrawing.Properties;

#endregion // Using Directives

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// View model for the Properties panel of a ConnectionTable object.
    /// </summary>
    public class ConnectionTableViewModel :
        TablePropertiesViewPageModelBase<ConnectionTableColumnType>,
        ICollectionSource
    {
        #region Private Properties

        /// <summary>
        /// Null when the model is absent or is not a ConnectionTable; the setters below assume it
        /// is present.
        /// </summary>
        private ConnectionTable ConnectionTable
        {
            get { return Model as ConnectionTable; }
        }

        #endregion // Private Properties


        #region Construction and Initialization

        /// <summary>
        /// Creates and initializes a new instance of the <c>ConnectionTableViewModel</c> class.
        /// </summary>
        /// <param name="unitsConversionsProvider">An instance implementing IMeasurementUnitConversionsProvider.</param>
        /// <param name="componentCompositionService">An instance implementing IComponentCompositionService.</param>
        /// <param name="ui">An instance of IDrawingDocumentUI corresponding to the associated UI. May be null.</param>
        /// <param name="uiMode">Specifies the UI mode in which this instance is created.</param>
        public ConnectionTableViewModel(
            IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService,
            IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
            AllComponents = new ObservableCollection<ComponentListItemViewModel>();

            // Any missing link from the UI down to the wire list leaves AllComponents empty,
            // without even the "all components" entry.
            var wires = ui?.Document?.BoardData?.WireList?.Wires;
            if (wires != null)
            {
                // Designators come from both wire ends, so a component that is only ever a target
                // still appears once. Null and empty designators are dropped after de-duplication.
                var allComponents = wires.Select((wire) => wire.FromComponent)
                    .Concat(wires.Select((wire) => wire.ToComponent))
                    .Distinct()
                    .Where((component) => !string.IsNullOrEmpty(component))
                    .ToList();

                // The empty designator stands for "all components" and always comes first, ahead
                // of the real designators in wire order.
                AllComponents.Add(new ComponentListItemViewModel(string.Empty, Resources.Label_All_Components));
                AllComponents.AddRange(allComponents.Select((designator) => new ComponentListItemViewModel(designator, designator)));
            }

            DisplayModeItems = new ObservableCollection<ConnectionTableDisplayMode>(
                EnumHelper.All(ConnectionTableDisplayMode.Wires));
        }

        #endregion // Construction and Initialization


        #region Public Properties

        /// <summary>
        /// Gets a list of all components that can be included in the connection table.
        /// </summary>
        public ObservableCollection<ComponentListItemViewModel> AllComponents { get; }

        /// <summary>
        /// Gets or sets a value indicating the currently selected component in the list
        /// of all components of the <see cref="AllComponents" /> collection.
        /// </summary>
        public ComponentListItemViewModel CurrentComponent
        {
            // An unset or empty table component matches the first entry, which is the "all
            // components" item. With a non-empty component that no wire names, the result is null.
            get => AllComponents.FirstOrDefault(
                (component) => string.IsNullOrEmpty(ConnectionTable?.Component) ||
                    component.Designator == ConnectionTable?.Component);
            set
            {
                // A null value throws here; an empty designator selects "all components".
                if (ConnectionTable!.Component != value.Designator)
                {
                    ExecutePropertyChangeCommand(nameof(ConnectionTable.Component), value.Designator);
                    // Raised only on a real change, so picking the current item again does not add
                    // an undo step.
                    OnPropertyChanged(nameof(CurrentComponent));
                }
            }
        }

        /// <summary>
        /// Gets a collection of possible connection display modes, that can be selected for the drawing.
        /// </summary>
        public ObservableCollection<ConnectionTableDisplayMode> DisplayModeItems { get; }

        /// <summary>
        /// Gets or sets a <see cref="ConnectionTableDisplayMode" /> value, specifying which mode the connction
        /// table shall use.
        /// </summary>
        public ConnectionTableDisplayMode DisplayMode
        {
            // Falls back to Wires when there is no table, matching the list offered in the
            // constructor.
            get => ConnectionTable?.DisplayMode ?? ConnectionTableDisplayMode.Wires;
            set
            {
                if (ConnectionTable!.DisplayMode != value)
                {
                    ExecutePropertyChangeCommand(nameof(ConnectionTable.DisplayMode), value);
                }

                // Raised even when nothing changed, so a binding that was pushed back is refreshed
                // to the stored mode.
                OnPropertyChanged(nameof(DisplayMode));
            }
        }

        #endregion // Public Properties
    }
}
