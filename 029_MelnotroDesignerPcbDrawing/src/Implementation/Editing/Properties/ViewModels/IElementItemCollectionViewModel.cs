/*
 * Extends IPropertiesViewModel with a single read-only Title, a LinkedTextElementItemViewModel.
 * IElementItemCollectionDocumentItem exposes a matching LinkedTextElementItem Title on the model
 * side.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems.LinkedTextElementItem;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Defines basic properties of ElementItemsCollection ViewModel
    /// </summary>
    public interface IElementItemCollectionViewModel : IPropertiesViewModel
    {
        LinkedTextElementItemViewModel Title { get; }
    }
}
