/*
 * Builds the editor UI for a drawing primitive type's default property values and exports it
 * through MEF. The imported document factory service creates a properties view model for the type
 * and then the view bound to it. Initialized must run before any UI is requested, so the unit
 * conversions provider is set rather than null.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IPreferencesUIService))]
    class PreferencesUIService : IPreferencesUIService
    {
        #region Fields

        /// <summary>
        /// Stays null until Initialized builds it from the imported composition service.
        /// </summary>
        IMeasurementUnitConversionsProvider unitsConversionsProvider;

#region ComponentCompositionService
        [Import()]
        IComponentCompositionService componentCompositionService;
        #endregion

#region FactoryServies
        [Import()]
        IDocumentFactoryService documentFactoryService;
        #endregion
        #endregion Fields

        public PreferencesUIService()
        {
        }


        #region IPreferencesUIService Members

        public IPrimitiveDefaultsEditingUI GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType primitiveType, DrawingDocument document = null)
        {
            IPrimitiveDefaultsEditingUI view = null;

            // Unsupported types return null, so callers must check the result.
            if (documentFactoryService.IsSupportItemType(primitiveType))
            {
                var viewModel = documentFactoryService.CreatePropertiesViewModelByPrimitiveType(primitiveType,
                    unitsConversionsProvider, null, PropertiesEditingUiMode.PrimitiveDefaults);

                // The view is given the view model created just above.
                view = documentFactoryService.CreatePrimitiveDefaultsEditingUiByPrimitiveType(primitiveType, viewModel);
            }

            return view;
        }

        #endregion


        public void Initialized()
        {
            // Relies on composition having already filled componentCompositionService.
            unitsConversionsProvider = new DialogMeasurementUnitConversionsProvider(componentCompositionService);
        }

    }
}
