/*
 * Builds the color dictionary id for a layer; for example, Top gives LAYER_COLOR_Top.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    public static class ColorRefExtensions
    {
        public static string GetLayerColorName(string layerName)
        {
            return string.Format("LAYER_COLOR_{0}", layerName);
        }
    }
}
