using System.Collections.Generic;
using System.Linq;
using LinearAlgebra.Matricies;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// A component placed in a design (an occurrence): placement, state, referenced file, features and sketches.
  /// </summary>
  public class FusionComponent : IFusionAttributableObject
  {
    internal readonly global::Fusion.StandIn.Occurrence m_occurrence;

    internal FusionComponent(global::Fusion.StandIn.Occurrence occurrence)
    {
      m_occurrence = occurrence;
    }

    public string Name => m_occurrence.Name;

    public string Id => m_occurrence.Id;

    /// <summary>
    /// The component's path of names from the design's root, separated by '+'.
    /// </summary>
    public string FullPathName
    {
      get
      {
        var names = new List<string>();
        for (global::Fusion.StandIn.Occurrence o = m_occurrence; o?.Parent != null; o = o.Parent)
          names.Insert(0, o.Name);
        return string.Join("+", names);
      }
    }

    /// <summary>
    /// The placement in its parent, a 4x4 matrix, its translation (row 3) in board coordinates (the host's in centimetres).
    /// </summary>
    public DoubleMatrix Transformation
    {
      get
      {
        var transform = new DoubleMatrix((double[,]) m_occurrence.Transform.Clone());
        for (int col = 0; col < 3; col++)
          transform[3, col] = TransformService.ConvertFromInternalUnits(transform[3, col]);
        return transform;
      }
      set
      {
        var transform = new double[4, 4];
        for (int row = 0; row < 4; row++)
          for (int col = 0; col < 4; col++)
            transform[row, col] = row == 3 && col < 3 ? TransformService.ConvertToInternalUnits(value[row, col]) : value[row, col];
        m_occurrence.Transform = transform;
        m_occurrence.Design.IsModified = true;
      }
    }

    public bool IsPinned
    {
      get => m_occurrence.IsPinned;
      set => m_occurrence.IsPinned = value;
    }

    public bool IsVisible
    {
      get => m_occurrence.IsVisible;
      set => m_occurrence.IsVisible = value;
    }

    public bool IsGroundedToParent => m_occurrence.IsGrounded;

    /// <summary>
    /// Whether the component comes from another data file.
    /// </summary>
    public bool IsReference => m_occurrence.ReferencedFileName != null;

    public string ReferencedFileName => m_occurrence.ReferencedFileName;

    public IFusionNode ReferencedFile =>
      IsReference ? new FusionFolderNode(m_occurrence.ReferencedFolder, m_occurrence.ReferencedFileName, FusionDesignDocument.NodeOf(m_occurrence.ReferencedFolder)) : null;

    public string RevisionId => m_occurrence.RevisionId.ToString();

    /// <summary>
    /// Takes the component and its features out of the design; false when it is the root or gone already.
    /// </summary>
    public bool Delete() => m_occurrence.Delete();

    public IList<FusionComponent> GetChildComponents() => m_occurrence.Children.Select(c => new FusionComponent(c)).ToList();

    /// <summary>
    /// The component's extrudes of this operation (cut, new body ...).
    /// </summary>
    public IList<ExtrudeFeatureObject> GetExtrudeFeatures(FusionFeatureOperation operation) =>
      m_occurrence.Features.Where(f => f.Kind == "Extrude" && f.Operation == operation.ToString())
        .Select(f => new ExtrudeFeatureObject(new global::an(f))).ToList();

    /// <summary>
    /// A round hole through the component's body at the board hole's location; null, with cannotFindFace set, when the
    /// component has no body to put it on.
    /// </summary>
    public HoleFeatureObject CreateHoleFeature(Melnotro.Designer.Mechatronic.Contracts.BoardHole hole, out bool cannotFindFace)
    {
      cannotFindFace = !m_occurrence.Features.Any(f => f.Kind == "Extrude" && f.Operation == FusionFeatureOperation.NewBody.ToString());
      if (cannotFindFace)
      {
        FusionLog.Error("No face to place the hole on");
        return null;
      }
      global::Fusion.StandIn.Feature feature = m_occurrence.AddFeature("Hole", hole.Designator ?? "Hole" + (m_occurrence.Features.Count(f => f.Kind == "Hole") + 1));
      feature.Parameters[nameof(hole.Diameter)] = TransformService.ConvertToInternalUnits(hole.Diameter);
      var holeFeature = new HoleFeatureObject(new global::an(feature)) { Location = hole.Location };
      holeFeature.SetFeatureByHole(hole);
      return holeFeature;
    }

    /// <summary>
    /// A construction plane parallel to the XY plane at this distance.
    /// </summary>
    public FusionConstructionPlane CreateConstructionPlane(string name, int offset)
    {
      global::Fusion.StandIn.Feature plane = m_occurrence.AddFeature("Plane", name);
      plane.Offset = TransformService.ConvertToInternalUnits(offset);
      plane.Points = new double[] { 0, 0, plane.Offset, 1, 0, plane.Offset, 0, 1, plane.Offset };
      return new FusionConstructionPlane(new global::an(plane));
    }

    /// <summary>
    /// A new sketch on the construction plane.
    /// </summary>
    public SketchObject CreateSketch(FusionConstructionPlane plane)
    {
      SketchObject sketch = CreateSketch();
      sketch.m_sketch.Feature.Offset = plane.m_plane.Feature.Offset;
      return sketch;
    }

    /// <summary>
    /// Whether the component's model is broken: its referenced file is no longer in its folder.
    /// </summary>
    public bool CheckComponent() => IsReference && !m_occurrence.ReferencedFolder.Files.Contains(m_occurrence.ReferencedFileName);

    /// <summary>
    /// Suppresses the features that can no longer be computed: extrudes whose profile sketch is deleted or empty.
    /// </summary>
    public void SuppresBrokenFeatures()
    {
      foreach (global::Fusion.StandIn.Feature feature in m_occurrence.Features.Where(f => f.Kind == "Extrude"))
        feature.IsSuppressed = feature.Profile == null || feature.Profile.IsDeleted || feature.Profile.Geometry.Count == 0;
    }

    /// <summary>
    /// Stands a body for a broken model: the body's outline extruded to its height from its standoff; false when the
    /// shape has no outline.
    /// </summary>
    public bool ReferenceShapeReplaceFallback(ComponentBodyShape bodyShape)
    {
      if (bodyShape?.Shape == null)
        return false;
      SketchObject sketch = CreateSketch(CreateConstructionPlane(Name + "_Standoff", bodyShape.StandoffHeight));
      sketch.CreateSketchGeometry(bodyShape.Shape);
      return CreateExtrudeFeature(sketch, FusionExtrusionParameters.SimpleExtrudeFeatureParameters(bodyShape.Height)) != null;
    }

    /// <summary>
    /// Imports an SVG file as a new child component placed at (x, y, z), its drawing scaled by the factor into a sketch;
    /// null when the file is missing.
    /// </summary>
    public FusionComponent ImportSVG(string name, string path, double x, double y, double z, double scale)
    {
      if (!System.IO.File.Exists(path))
      {
        FusionLog.Error("No such file: " + path);
        return null;
      }
      var occurrence = new global::Fusion.StandIn.Occurrence(name, m_occurrence.Design, m_occurrence);
      occurrence.Transform[3, 0] = x;
      occurrence.Transform[3, 1] = y;
      occurrence.Transform[3, 2] = z;
      global::Fusion.StandIn.Feature sketch = occurrence.AddFeature("Sketch", name);
      sketch.Geometry.Add(path);
      sketch.Parameters[nameof(scale)] = scale;
      return new FusionComponent(occurrence);
    }

    /// <summary>
    /// A surface body standing for a board area: its shape from the board's top face up (top side), from the bottom
    /// face down (bottom side) or through the board and both ways, by the area's height.
    /// </summary>
    public ExtrudeFeatureObject CreateSurfaceFeature(ExtrudeFeatureObject board, BoardArea area, double boardThickness, double height)
    {
      if (board == null || area?.Shape == null)
      {
        FusionLog.Error("No board or area shape for the surface");
        return null;
      }
      return CreateBody(area.Shape, area.Placement, (int) height, (int) boardThickness);
    }

    /// <summary>
    /// A named body of the shape on the board, as deep as given, on the placement's side.
    /// </summary>
    public ExtrudeFeatureObject CreateExtrudeFeature(ExtrudeFeatureObject board, GeometricShape shape, string name, int depth, int boardThickness, BoardComponentPlacement placement)
    {
      if (board == null || shape == null)
      {
        FusionLog.Error("No board or shape for the body");
        return null;
      }
      ExtrudeFeatureObject body = CreateBody(shape, placement, depth, boardThickness);
      if (body != null)
        body.Name = name;
      return body;
    }

    private ExtrudeFeatureObject CreateBody(GeometricShape shape, BoardComponentPlacement placement, int height, int boardThickness)
    {
      int bottom = placement == BoardComponentPlacement.Top ? boardThickness : -height;
      int extent = placement == BoardComponentPlacement.Top || placement == BoardComponentPlacement.Bottom ? height : boardThickness + 2 * height;
      SketchObject sketch = CreateSketch();
      sketch.m_sketch.Feature.Offset = TransformService.ConvertToInternalUnits(bottom);
      sketch.CreateSketchGeometry(shape);
      return CreateExtrudeFeature(sketch, FusionExtrusionParameters.SimpleExtrudeFeatureParameters(extent));
    }

    public IList<FusionFeatureObject> GetHoles() =>
      m_occurrence.Features.Where(f => f.Kind == "Hole").Select(f => (FusionFeatureObject) new HoleFeatureObject(new global::an(f))).ToList();

    /// <summary>
    /// Extrudes the sketch's profile as the parameters say; null (with the host's last error) when the sketch has no
    /// curves. A cut through all goes as deep as the component's deepest body.
    /// </summary>
    public ExtrudeFeatureObject CreateExtrudeFeature(SketchObject sketch, FusionExtrusionParameters parameters)
    {
      global::Fusion.StandIn.Feature profile = sketch.m_sketch.Feature;
      if (profile.IsDeleted || profile.Geometry.Count == 0)
      {
        FusionLog.Error("The sketch has no profile to extrude");
        return null;
      }
      double distance = parameters.IsThroughAll
        ? m_occurrence.Features.Where(f => f.Kind == "Extrude" && f.Operation == FusionFeatureOperation.NewBody.ToString()).Select(f => f.Distance).DefaultIfEmpty(0).Max()
        : TransformService.ConvertToInternalUnits(parameters.Distance);
      global::Fusion.StandIn.Feature feature = m_occurrence.AddFeature("Extrude", "Extrude" + (m_occurrence.Features.Count(f => f.Kind == "Extrude") + 1));
      feature.Operation = parameters.Operation.ToString();
      feature.Profile = profile;
      feature.Distance = distance;
      return new ExtrudeFeatureObject(new global::an(feature));
    }

    public IList<SketchObject> GetSketches() =>
      m_occurrence.Features.Where(f => f.Kind == "Sketch").Select(f => new SketchObject(new global::an(f))).ToList();

    /// <summary>
    /// A new sketch on the component's XY plane.
    /// </summary>
    public SketchObject CreateSketch() =>
      new SketchObject(new global::an(m_occurrence.AddFeature("Sketch", "Sketch" + (m_occurrence.Features.Count(f => f.Kind == "Sketch") + 1))));

    /// <summary>
    /// Makes the component the one being edited.
    /// </summary>
    public bool Activate()
    {
      if (m_occurrence.IsDeleted || m_occurrence.Design.IsClosed)
        return false;
      global::Fusion.StandIn.Application.Instance.ActiveDocument = m_occurrence.Design;
      return true;
    }

    public void AddToSelect()
    {
      List<global::Fusion.StandIn.Occurrence> selection = global::Fusion.StandIn.Application.Instance.Selection;
      if (!selection.Contains(m_occurrence))
        selection.Add(m_occurrence);
    }

    public bool SetAttribute(string groupName, string name, string value)
    {
      if (m_occurrence.IsDeleted)
        return false;
      m_occurrence.SetAttribute(groupName, name, value);
      return true;
    }

    public string GetAttributeValue(string groupName, string name) => m_occurrence.FindAttribute(groupName, name)?.Value;

    public IList<FusionAttribute> GetAttributes() => m_occurrence.Attributes.Select(a => new FusionAttribute(new global::AttributeHandle(a))).ToList();

    public IList<FusionAttribute> GetAttributes(string groupName) => GetAttributes().Where(a => a.GroupName == groupName).ToList();

    /// <summary>
    /// The wrapper of a feature by its kind.
    /// </summary>
    internal static IAttributableObject WrapFeature(global::Fusion.StandIn.Feature feature)
    {
      switch (feature.Kind)
      {
        case "Extrude":
          return new ExtrudeFeatureObject(new global::an(feature));
        case "Hole":
          return new HoleFeatureObject(new global::an(feature));
        default:
          return new FusionFeatureObject(new global::an(feature));
      }
    }
  }
}
