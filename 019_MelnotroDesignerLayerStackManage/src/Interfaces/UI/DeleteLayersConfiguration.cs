/*
 * A parameter bundle for deleting layers: the target master stack, a buildup type, the chosen
 * layer array and an editor UI reference.
 */
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.Interfaces.UI
{
  internal class DeleteLayersConfiguration
  {
    public MasterLayerStack MasterStack { get; set; }
    public BuildupType Buildup { get; set; }
    public Layer[] Layers { get; set; }

    public IEditorUI UI { get; set; }
  }
}
