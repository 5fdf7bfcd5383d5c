/*
 * Gives a layer's orientation as Top, Bottom or None, which is zero and the default.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data {
    internal enum LayerOrientation {
        None = 0,
        Top = 1,
        Bottom = 2
    }
}
