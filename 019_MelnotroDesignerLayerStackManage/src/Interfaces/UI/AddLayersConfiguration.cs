/*
 * A parameter bundle for adding layers: the target master stack, a buildup type, the layer type
 * and an editor UI reference.
 */
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.Interfaces.UI
{
  internal class AddLayersConfiguration
  {
    public MasterLayerStack MasterStack { get; set; }
    public BuildupType Buildup { get; set; }
    public LayerType LayerType { get; set; }

    public IEditorUI UI { get; set; }
  }
}
