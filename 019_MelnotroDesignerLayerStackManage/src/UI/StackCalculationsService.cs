/*
 * Computes stack and layer thicknesses from layer data. A stack's thickness is the sum of its
 * enabled layers' thicknesses.
 */
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;

namespace Melnotro.Designer.LayerStackManager.UI
{
    [Export(typeof(IStackCalculationsService))]
    internal class StackCalculationsService : IStackCalculationsService
    {
        public int GetStackThickness(LayerSubstack stack) => stack.EnabledLayers.Sum(x => GetLayerThickness(x));

        public int GetLayerThickness(Layer layer)
        {
            // Electrical layers count only their copper thickness and dielectric layers their own
            // thickness. Any other layer type adds 0.
            if (layer is ElectricalLayer)
            {
                return ((ElectricalLayer)layer).CopperThickness;
            }
            else if (layer is DielectricLayer)
            {
                return ((DielectricLayer)layer).Thickness;
            }
            return 0;
        }
    }
}
