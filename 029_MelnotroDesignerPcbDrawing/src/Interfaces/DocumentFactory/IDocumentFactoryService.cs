/*
 * Dispatches by document item type: builds the properties view model for a type, reports whether a
 * type is handled, and builds the editor for that type's primitive defaults from a given view
 * model.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

public interface IDocumentFactoryService
{
    /// <summary>
    /// When uiMode is omitted, it defaults to ObjectProperties.
    /// </summary>
    IPropertiesViewModel CreatePropertiesViewModelByPrimitiveType(DrawingDocumentItemType primitiveType,
                                                                  IMeasurementUnitConversionsProvider unitsConversionsProvider,
                                                                  IDrawingDocumentUI ui,
                                                                  PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties);

    /// <summary>
    /// Lets callers test a type before requesting its view model or defaults editor.
    /// </summary>
    bool IsSupportItemType(DrawingDocumentItemType primitiveType);

    IPrimitiveDefaultsEditingUI CreatePrimitiveDefaultsEditingUiByPrimitiveType(DrawingDocumentItemType primitiveType, IPropertiesViewModel viewModel);
}
