namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// A construction plane of the design's timeline.
  /// </summary>
  public class FusionConstructionPlane
  {
    internal readonly global::an m_plane;

    internal FusionConstructionPlane(global::an plane)
    {
      m_plane = plane;
    }

    public string Name => m_plane.Feature.Name;
  }
}
