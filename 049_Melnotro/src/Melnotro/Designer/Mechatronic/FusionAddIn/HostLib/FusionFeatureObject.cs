namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// A feature of the design's timeline, over the host feature its handle holds.
  /// </summary>
  public class FusionFeatureObject
  {
    internal readonly global::an m_feature;

    internal FusionFeatureObject(global::an feature)
    {
      m_feature = feature;
    }

    public string Name => m_feature.Feature.Name;

    /// <summary>
    /// The point the host placed the feature at (a hole's centre); null for features placed by a profile.
    /// </summary>
    protected object GetLocation() => m_feature.Feature.Location;
  }

  public partial class HoleFeatureObject
  {
    internal HoleFeatureObject(global::an feature) : base(feature)
    {
    }
  }

  /// <summary>
  /// An extrusion of a sketch's profiles.
  /// </summary>
  public class ExtrudeFeatureObject : FusionFeatureObject
  {
    internal ExtrudeFeatureObject(global::an feature) : base(feature)
    {
    }
  }

  /// <summary>
  /// A sketch of the design.
  /// </summary>
  public class SketchObject
  {
  }
}
