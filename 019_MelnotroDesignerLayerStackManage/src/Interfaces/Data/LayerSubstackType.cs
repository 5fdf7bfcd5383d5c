/*
 * Tells the two substack kinds apart; BoardLayerStack is zero and so the default.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data {
    internal enum LayerSubstackType {
        BoardLayerStack,
        BoardRegionLayerStack,
    }
}
