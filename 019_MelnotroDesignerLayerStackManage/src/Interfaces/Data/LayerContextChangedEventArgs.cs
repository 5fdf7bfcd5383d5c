/*
 * Carries the substack layer context whose IsEnabled flag was just set.
 */
using System;

namespace Melnotro.Designer.LayerStackManager.Interfaces.Data
{
internal class LayerContextChangedEventArgs : EventArgs
{
  public SubstackLayerContext Context { get; set; }
}
}
