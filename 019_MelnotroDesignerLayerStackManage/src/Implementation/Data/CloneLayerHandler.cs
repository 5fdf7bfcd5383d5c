/*
 * Callback signature that takes a layer as an object and an integer position.
 */
namespace Melnotro.Designer.LayerStackManager.Implementation.Data
{
    public delegate void CloneLayerHandler(object existingLayer, int position);
}
