/*
 * Selects drawing of stacks in two or three dimensions.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    internal enum GraphicsViewMode {
        TwoDimensional,
        ThreeDimensional,
    }
}
