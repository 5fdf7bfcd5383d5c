using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.Implementation.UI.Editor
{
    /// <summary>
    /// One entry of a layer combo box in a merge row; an entry without a layer stands for "nothing
    /// selected". Written for this build from its caller (MergeLayers).
    /// </summary>
    internal class ComboboxItem
    {
        public ComboboxItem(Layer layer)
        {
            Layer = layer;
        }

        public Layer Layer { get; }

        public override string ToString()
        {
            return Layer?.Name ?? string.Empty;
        }
    }
}
