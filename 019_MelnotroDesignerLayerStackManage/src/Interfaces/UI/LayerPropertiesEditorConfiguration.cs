/*
 * Pairs a master stack with a layer type for the layer properties editor; both are plain settable
 * values with no logic.
 */
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.Interfaces.UI
{
  internal class LayerPropertiesEditorConfiguration
  {
    #region MasterStack property
    public MasterLayerStack MasterStack { get; set; }
    #endregion

    #region LayerType property
    public LayerType LayerType { get; set; }
    #endregion
  }
}
