namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// A feature of the design's timeline, over the host feature its handle holds.
  /// </summary>
  public class FusionFeatureObject : IAttributableObject
  {
    internal readonly global::an m_feature;

    internal FusionFeatureObject(global::an feature)
    {
      m_feature = feature;
    }

    public string Name
    {
      get => m_feature.Feature.Name;
      set => m_feature.Feature.Name = value;
    }

    public bool SetAttribute(string groupName, string name, string value)
    {
      if (m_feature.Feature.IsDeleted)
        return false;
      m_feature.Feature.SetAttribute(groupName, name, value);
      return true;
    }

    /// <summary>
    /// Null when the feature has no such attribute.
    /// </summary>
    public string GetAttributeValue(string groupName, string name) => m_feature.Feature.FindAttribute(groupName, name)?.Value;

    /// <summary>
    /// Takes the feature out of its design's timeline; false when it was deleted already.
    /// </summary>
    public bool Delete() => m_feature.Feature.DeleteMe();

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
    internal readonly global::an m_sketch;

    internal SketchObject(global::an sketch)
    {
      m_sketch = sketch;
    }

    public string Name => m_sketch.Feature.Name;
  }
}
