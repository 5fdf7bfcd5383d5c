/*
 * A parameter bundle for rebuilding layers: the master stack, a buildup type and an editor UI
 * reference, held without checks.
 */
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.Interfaces.UI
{
  internal class RebuildLayersConfiguration
  {
    #region MasterStack property
    public MasterLayerStack MasterStack { get; set; }
    #endregion
    public BuildupType Buildup { get; set; }

    public IEditorUI UI { get; set; }
  }
}
