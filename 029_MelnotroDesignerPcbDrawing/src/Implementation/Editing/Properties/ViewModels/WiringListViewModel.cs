#region Using Directives
using Melnotro.Designer.PcbDrawing.Contracts;
#endregion // Using Directives

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// View model for the Properties panel of a WiringList object.
    /// </summary>
    public class WiringListViewModel :
        TablePropertiesViewPageModelBase<WireListColumnType>,
        ICollectionSource
    {
        #region Construction and Initialization

        /// <summary>
        /// Creates and initializes a new instance of the <c>WiringListViewModel</c> class.
        /// </summary>
        /// <param name="unitsConversionsProvider">An instance implementing IMeasurementUnitConversionsProvider.</param>
        /// <param name="componentCompositionService">An instance implementing IComponentCompositionService.</param>
        /// <param name="ui">An instance of IDrawingDocumentUI corresponding to the associated UI. May be null.</param>
        /// <param name="uiMode">Specifies the UI mode in which this instance is created.</param>
        public WiringListViewModel(
            IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService,
            IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        #endregion // Construction and Initialization
    }
}
