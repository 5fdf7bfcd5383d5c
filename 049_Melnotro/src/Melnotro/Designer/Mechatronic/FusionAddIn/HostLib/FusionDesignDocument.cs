using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// A design document open in the host: its data file, components, timeline and attributes.
  /// </summary>
  public class FusionDesignDocument : IFusionAttributableObject
  {
    internal readonly global::Fusion.StandIn.Design m_design;

    internal FusionDesignDocument(global::Fusion.StandIn.Design design)
    {
      m_design = design;
    }

    public string Name => m_design.Name;

    /// <summary>
    /// The saved file of the document; null until it is saved.
    /// </summary>
    public IFusionNode DataFile =>
      m_design.Folder == null || m_design.FileName == null ? null : new FusionFolderNode(m_design.Folder, m_design.FileName, NodeOf(m_design.Folder));

    /// <summary>
    /// The folder the document is saved in; null until it is saved.
    /// </summary>
    public IFusionNode ParentFolder => m_design.Folder == null ? null : NodeOf(m_design.Folder);

    public bool IsValid => !m_design.IsClosed;

    public bool IsVisible => m_design.IsVisible;

    public bool IsModified => m_design.IsModified;

    public IEnumerable<FusionDesignDocument> AllReferencedDocuments =>
      m_design.ReferencedDesigns.Select(d => new FusionDesignDocument(d));

    /// <summary>
    /// Saves a new revision with this description; false when the document has no data file to save to.
    /// </summary>
    public bool Save(string description) => m_design.Save(description);

    /// <summary>
    /// Closes the document; false when it was closed already.
    /// </summary>
    public bool Close()
    {
      global::Fusion.StandIn.Application app = global::Fusion.StandIn.Application.Instance;
      if (m_design.IsClosed)
        return false;
      m_design.IsClosed = true;
      app.Documents.Remove(m_design);
      if (app.ActiveDocument == m_design)
        app.ActiveDocument = app.Documents.LastOrDefault();
      return true;
    }

    /// <summary>
    /// Rolls the timeline to its end, so every feature is computed again.
    /// </summary>
    public void UpdateTimeline() => m_design.TimelineMarker = m_design.Timeline.Count;

    /// <summary>
    /// Takes up the latest versions of the referenced documents: their components are placed again by their files.
    /// </summary>
    public void UpdateReferences()
    {
      foreach (global::Fusion.StandIn.Occurrence occurrence in m_design.AllOccurrences().Where(o => o.ReferencedFileName != null))
        occurrence.RevisionId = occurrence.ReferencedFolder.Files.Contains(occurrence.ReferencedFileName) ? occurrence.RevisionId : 0;
    }

    /// <summary>
    /// All components of the design below its root.
    /// </summary>
    public IList<FusionComponent> GetComponents() => m_design.AllOccurrences().Select(o => new FusionComponent(o)).ToList();

    public FusionComponent CreateNewComponent(string name) =>
      new FusionComponent(new global::Fusion.StandIn.Occurrence(name, m_design, m_design.Root));

    /// <summary>
    /// Takes a snapshot of the components' positions into the timeline; its name.
    /// </summary>
    public string CreateSnapshot()
    {
      string name = "Snapshot" + (m_design.Timeline.Count(f => f.Kind == "Snapshot") + 1);
      new global::Fusion.StandIn.Feature(name, m_design.Timeline) { Kind = "Snapshot", Owner = m_design.Root };
      return name;
    }

    public IList<FusionTimelineObject> GetSnapshots() =>
      m_design.Timeline.Where(f => f.Kind == "Snapshot").Select(f => new FusionTimelineObject(new global::an(f))).ToList();

    public IList<FusionTimelineObject> GetTimelineObjects() => m_design.Timeline.Select(f => new FusionTimelineObject(new global::an(f))).ToList();

    public bool SetAttribute(string groupName, string name, string value)
    {
      m_design.SetAttribute(groupName, name, value);
      return true;
    }

    public string GetAttributeValue(string groupName, string name) => m_design.FindAttribute(groupName, name)?.Value;

    public IList<FusionAttribute> GetAttributes() => m_design.Attributes.Select(a => new FusionAttribute(new global::AttributeHandle(a))).ToList();

    public IList<FusionAttribute> GetAttributes(string groupName) => GetAttributes().Where(a => a.GroupName == groupName).ToList();

    /// <summary>
    /// The design's objects (itself, its components and features) that carry this attribute.
    /// </summary>
    public IList<IAttributableObject> FindObjects(string groupName, string name) =>
      m_design.AllAttributableObjects().Where(o => o.FindAttribute(groupName, name) != null).Select(Wrap).ToList();

    /// <summary>
    /// The design's objects whose attribute has this value.
    /// </summary>
    public IList<IAttributableObject> FindObjectsByAttribute(string groupName, string name, string value) =>
      m_design.AllAttributableObjects().Where(o => o.FindAttribute(groupName, name)?.Value == value).Select(Wrap).ToList();

    private IAttributableObject Wrap(global::Fusion.StandIn.AttributableObject o)
    {
      switch (o)
      {
        case global::Fusion.StandIn.Design _:
          return this;
        case global::Fusion.StandIn.Occurrence occurrence:
          return new FusionComponent(occurrence);
        default:
          return FusionComponent.WrapFeature((global::Fusion.StandIn.Feature) o);
      }
    }

    /// <summary>
    /// The node of a data folder, with its parents up to its project.
    /// </summary>
    internal static IFusionNode NodeOf(global::Fusion.StandIn.DataFolder folder)
    {
      if (folder == null)
        return null;
      if (folder.Parent == null)
        return new FusionFolderNode(folder, null, new FusionProjectNode(new global::DataProjectHandle((global::Fusion.StandIn.DataProject) folder)));
      return new FusionFolderNode(folder, null, NodeOf(folder.Parent));
    }
  }

  /// <summary>
  /// An entry of the design's timeline (a feature, sketch, plane or snapshot) and the component it belongs to.
  /// </summary>
  public class FusionTimelineObject
  {
    internal readonly global::an m_feature;

    internal FusionTimelineObject(global::an feature)
    {
      m_feature = feature;
    }

    public string Name => m_feature.Feature.Name;

    /// <summary>
    /// The entry itself, as the snapshots' callers read it.
    /// </summary>
    public FusionTimelineObject TimelineObject => this;

    /// <summary>
    /// The component the entry belongs to; null for the root's entries.
    /// </summary>
    public FusionComponent Component =>
      m_feature.Feature.Owner == null || m_feature.Feature.Owner.Parent == null ? null : new FusionComponent(m_feature.Feature.Owner);

    public bool Delete() => m_feature.Feature.DeleteMe();
  }
}
