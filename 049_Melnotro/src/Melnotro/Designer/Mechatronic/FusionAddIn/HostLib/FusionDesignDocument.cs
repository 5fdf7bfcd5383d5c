using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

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

    public bool IsUpToDate => m_design.IsUpToDate;

    public IList<string> ProductTypes => m_design.ProductTypes;

    /// <summary>
    /// Whether the design places components.
    /// </summary>
    public bool IsAssemblyDocument => m_design.Root.Children.Count > 0;

    /// <summary>
    /// Makes the document the active one.
    /// </summary>
    public void Activate()
    {
      global::Fusion.StandIn.Application app = global::Fusion.StandIn.Application.Instance;
      app.ActiveDocument = m_design;
      app.OnDocumentActivated(Name, DataFile?.Path);
    }

    /// <summary>
    /// Saves the component as a file of its own at this path; the path, or null when it cannot be written.
    /// </summary>
    public string CreateFileComponent(FusionComponent component, string path)
    {
      try
      {
        System.IO.File.WriteAllText(path, component.FullPathName);
        return path;
      }
      catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException || e is System.ArgumentException)
      {
        FusionLog.Error(e.Message);
        return null;
      }
    }

    /// <summary>
    /// The names of the timeline features that are none of the kinds the add-in exchanges (sketches, extrudes, holes,
    /// construction planes, snapshots).
    /// </summary>
    public IList<string> GetNotSupportedFeatureNames() =>
      m_design.Timeline.Where(f => !s_supportedKinds.Contains(f.Kind)).Select(f => f.Name).ToList();

    private static readonly string[] s_supportedKinds = { "Sketch", "Extrude", "Hole", "Plane", "Snapshot", "Fillet", "Chamfer" };

    /// <summary>
    /// The fillets and chamfers on the board body's corners, as one set of point transforms applied through a sketch
    /// changes applicator of the board; empty without a board.
    /// </summary>
    public List<Melnotro.Designer.Mechatronic.Contracts.Design.Sketches.PointTransformSet> GetAllSupportedTransforms(ExtrudeFeatureObject board, IErrorHandlingService errorHandlingService)
    {
      var result = new List<Melnotro.Designer.Mechatronic.Contracts.Design.Sketches.PointTransformSet>();
      if (board == null)
        return result;
      global::Fusion.StandIn.Feature boardFeature = board.m_feature.Feature;
      var transforms = new List<Melnotro.Designer.Mechatronic.Contracts.Design.Sketches.PointBasedTransform>();
      foreach (global::Fusion.StandIn.Feature feature in m_design.Timeline.Where(f => f.Owner == boardFeature.Owner && (f.Kind == "Fillet" || f.Kind == "Chamfer") && f.Points != null && !f.IsSuppressed))
      {
        Melnotro.Designer.Mechatronic.Contracts.Design.Sketches.PointBasedTransform transform;
        if (feature.Kind == "Fillet")
          transform = new Melnotro.Designer.Mechatronic.Contracts.Design.Sketches.FiletTransform { Radius = TransformService.ConvertFromInternalUnits(feature.Distance) };
        else
          transform = new Melnotro.Designer.Mechatronic.Contracts.Design.Sketches.ChamferTransform
          {
            Distance = TransformService.ConvertFromInternalUnits(feature.Distance),
            DistanceTwo = feature.Parameters.TryGetValue("DistanceTwo", out double two) ? TransformService.ConvertFromInternalUnits(two) : null
          };
        transform.Name = feature.Name;
        transform.Point = new BoardPoint(TransformService.ConvertFromInternalUnits(feature.Points[0]), TransformService.ConvertFromInternalUnits(feature.Points[1]), 0);
        // The feature as the applicator's DeleteFeature takes it: its host handle.
        transform.OriginalFeature = new global::an(feature);
        transforms.Add(transform);
      }
      result.Add(new Melnotro.Designer.Mechatronic.Contracts.Design.Sketches.PointTransformSet
      {
        RegionName = board.Name,
        SketchChangesApplicator = new SketchChangesApplicator(board, errorHandlingService),
        Transforms = transforms,
        SketchFeature = board,
        SketchPart = new FusionComponent(boardFeature.Owner)
      });
      return result;
    }

    /// <summary>
    /// Creates (or moves, when one has this name) a construction plane through three points, kept with the reference
    /// plane it is measured from.
    /// </summary>
    public FusionConstructionPlane CreateConstructionByThreePoint(string name, BoardPoint p1, BoardPoint p2, BoardPoint p3, string referencePlane)
    {
      global::Fusion.StandIn.Feature plane = m_design.Timeline.FirstOrDefault(f => f.Kind == "Plane" && f.Name == name)
        ?? new global::Fusion.StandIn.Feature(name, m_design.Timeline) { Kind = "Plane", Owner = m_design.Root };
      plane.Points = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(new double[] { p1.X, p1.Y, p1.Z, p2.X, p2.Y, p2.Z, p3.X, p3.Y, p3.Z }, TransformService.ConvertToInternalUnits));
      plane.Operation = referencePlane;
      return new FusionConstructionPlane(new global::an(plane));
    }

    /// <summary>
    /// The construction plane of this name; null when there is none.
    /// </summary>
    public FusionConstructionPlane GetFusionConstructionPlane(string name)
    {
      global::Fusion.StandIn.Feature plane = m_design.Timeline.FirstOrDefault(f => f.Kind == "Plane" && f.Name == name);
      return plane == null ? null : new FusionConstructionPlane(new global::an(plane));
    }

    /// <summary>
    /// How far the named plane lies from the parallel origin plane (along its normal's main direction); 0 when there
    /// is no such plane or it was made for another reference plane.
    /// </summary>
    public int GetBoardOriginPlaneOffset(string name, string referencePlane)
    {
      global::Fusion.StandIn.Feature plane = m_design.Timeline.FirstOrDefault(f => f.Kind == "Plane" && f.Name == name);
      if (plane?.Points == null || plane.Operation != referencePlane)
        return 0;
      double[] p = plane.Points;
      double ux = p[3] - p[0], uy = p[4] - p[1], uz = p[5] - p[2];
      double vx = p[6] - p[0], vy = p[7] - p[1], vz = p[8] - p[2];
      double nx = uy * vz - uz * vy, ny = uz * vx - ux * vz, nz = ux * vy - uy * vx;
      double length = System.Math.Sqrt(nx * nx + ny * ny + nz * nz);
      if (length == 0)
        return 0;
      double main = System.Math.Abs(nx) >= System.Math.Abs(ny) && System.Math.Abs(nx) >= System.Math.Abs(nz) ? nx : System.Math.Abs(ny) >= System.Math.Abs(nz) ? ny : nz;
      double sign = main < 0 ? -1 : 1;
      return TransformService.ConvertFromInternalUnits(sign * (nx * p[0] + ny * p[1] + nz * p[2]) / length);
    }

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
      {
        if (occurrence.ReferencedFolder.FileVersions.TryGetValue(occurrence.ReferencedFileName, out int version))
          occurrence.RevisionId = version;
      }
      m_design.IsUpToDate = true;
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
    /// The entry's place in its timeline; -1 once deleted.
    /// </summary>
    public int Index => m_feature.Feature.Timeline.IndexOf(m_feature.Feature);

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
