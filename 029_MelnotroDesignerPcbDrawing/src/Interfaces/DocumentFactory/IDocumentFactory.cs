using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;

/// <summary>
/// Each factory serves a single DocumentItemType.
/// </summary>
public interface IDocumentFactory
{
    DrawingDocumentItemType DocumentItemType { get; }

    /// <summary>
    /// uiMode falls back to ObjectProperties when the caller leaves it out.
    /// </summary>
    IPropertiesViewModel CreatePropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider,
                                                   IDrawingDocumentUI ui,
                                                   PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties);

    /// <summary>
    /// The options page's editor of this kind's primitive defaults; null where the kind has none.
    /// </summary>
    IPrimitiveDefaultsEditingUI CreatePrimitiveDefaultsEditingUi(IPropertiesViewModel viewModel);
}
