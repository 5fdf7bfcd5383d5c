/*
 * Layout results for drawing stacks. StacksLayoutData maps each substack layer context to its
 * layout entry and keeps a set of layers marked contiguous. Each entry records its layer, its
 * substack, a vertical position and a vertical index.
 */
using System.Collections.Generic;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.Interfaces.UI
{
  internal class StacksLayoutData
  {
    #region LayerData property
    public IDictionary<SubstackLayerContext, LayerLayoutData> LayerData { get; set; }
    #endregion

    #region ContiguousLayers property
    public ISet<Layer> ContiguousLayers { get; set; }
    #endregion
  }

  internal class LayerLayoutData
  {
    #region Layer property
    public Layer Layer { get; set; }
    #endregion

    #region Substack property
    public LayerSubstack Substack { get; set; }
    #endregion

    #region VerticalPosition property
    public int VerticalPosition { get; set; }
    #endregion

    public int VerticalIndex { get; set; }
  }
}
