/*
 * Computes the thickness of a substack and of a single layer, each as an int.
 */
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.Interfaces.UI
{
    internal interface IStackCalculationsService
    {
        int GetStackThickness(LayerSubstack stack);

        int GetLayerThickness(Layer layer);
    }
}
