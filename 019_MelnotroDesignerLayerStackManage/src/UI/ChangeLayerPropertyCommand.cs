/*
 * Reflection-based property change aimed at Layer, so PropertyName must name a public instance
 * property of the layer's runtime type.
 */
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal class ChangeLayerPropertyCommand : ChangeObjectPropertyCommandBase
    {
        public Layer Layer { get; set; }

        protected override object Object
        {
            get { return Layer; }
        }
    }
}
