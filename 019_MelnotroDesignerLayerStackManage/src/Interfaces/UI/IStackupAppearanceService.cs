/*
 * Derives how layers and stacks look and read: layer colour, display thickness as a double,
 * thickness texts for a layer and for a substack, and proposed names for a new layer or stack
 * within a master stack.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    using Melnotro.Designer.LayerStackManager.Interfaces.Data;
    using System.Drawing;
    
    internal interface IStackupAppearanceService {
        Color GetLayerColor(Layer layer);

        double GetLayerDisplayThickness(Layer layer);

        string GetLayerThicknessText(Layer layer);

        string GetStackThicknessText(LayerSubstack stack);

        string GetNewLayerName(MasterLayerStack masterStack, Layer layer);

        string GetNewStackName(MasterLayerStack masterStack, LayerSubstack stack);
    }
}
