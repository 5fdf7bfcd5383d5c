using Melnotro.Designer.Mechatronic.Contracts;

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
    /// The sketch whose profile the feature is made from; null for a feature placed at a point.
    /// </summary>
    public SketchObject ProfileSketch => m_feature.Feature.Profile == null ? null : new SketchObject(new global::an(m_feature.Feature.Profile));

    /// <summary>
    /// The point the host placed the feature at (a hole's centre) in board coordinates; null for features placed by a profile.
    /// </summary>
    protected object GetLocation() => m_feature.Feature.Location is double[] p
      ? new BoardPoint(TransformService.ConvertFromInternalUnits(p[0]), TransformService.ConvertFromInternalUnits(p[1]), TransformService.ConvertFromInternalUnits(p[2])) : null;

    /// <summary>
    /// Moves a point-placed feature to the board point, in the host's centimetres.
    /// </summary>
    protected void SetLocation(object location)
    {
      var point = (BoardPoint) location;
      m_feature.Feature.Location = new[] { TransformService.ConvertToInternalUnits(point.X), TransformService.ConvertToInternalUnits(point.Y), TransformService.ConvertToInternalUnits(point.Z) };
    }
  }

  public partial class HoleFeatureObject
  {
    internal HoleFeatureObject(global::an feature) : base(feature)
    {
    }

    public int Diameter => TransformService.ConvertFromInternalUnits(Parameter(nameof(Diameter)));

    /// <summary>
    /// Gives the hole the board hole's counterbore or countersink (its lengths in the host's centimetres); false when the feature is deleted.
    /// </summary>
    public bool SetFeatureByHole(BoardHole hole)
    {
      if (m_feature.Feature.IsDeleted)
        return false;
      System.Collections.Generic.Dictionary<string, double> parameters = m_feature.Feature.Parameters;
      parameters[nameof(hole.CounterType)] = (int) hole.CounterType;
      parameters[nameof(hole.CounterSize)] = TransformService.ConvertToInternalUnits(hole.CounterSize);
      parameters[nameof(hole.CounterDepth)] = TransformService.ConvertToInternalUnits(hole.CounterDepth);
      parameters[nameof(hole.CounterAngle)] = hole.CounterAngle;
      return true;
    }

    /// <summary>
    /// Fills the board hole's counterbore or countersink from the feature.
    /// </summary>
    public void SetHoleByFeature(BoardHole hole)
    {
      hole.CounterType = (CounterType) (int) Parameter(nameof(hole.CounterType));
      hole.CounterSize = TransformService.ConvertFromInternalUnits(Parameter(nameof(hole.CounterSize)));
      hole.CounterDepth = TransformService.ConvertFromInternalUnits(Parameter(nameof(hole.CounterDepth)));
      hole.CounterAngle = Parameter(nameof(hole.CounterAngle));
    }

    private double Parameter(string name) => m_feature.Feature.Parameters.TryGetValue(name, out double value) ? value : 0;
  }

  /// <summary>
  /// An extrusion of a sketch's profiles.
  /// </summary>
  public class ExtrudeFeatureObject : FusionFeatureObject
  {
    internal ExtrudeFeatureObject(global::an feature) : base(feature)
    {
    }

    public int ExtentDistance
    {
      get => TransformService.ConvertFromInternalUnits(m_feature.Feature.Distance);
      set => m_feature.Feature.Distance = TransformService.ConvertToInternalUnits(value);
    }

    /// <summary>
    /// The extruded body's box: the profile curves' end points in X and Y, from the sketch plane over the extent in Z;
    /// null when the profile has no curves.
    /// </summary>
    public FusionBoundingBox BoundingBox
    {
      get
      {
        SketchObject sketch = ProfileSketch;
        var points = sketch == null
          ? new System.Collections.Generic.List<Melnotro.Designer.Mechatronic.Contracts.BoardPoint>()
          : System.Linq.Enumerable.ToList(System.Linq.Enumerable.SelectMany(sketch.Shapes, s => new[] { s.GetStartPoint(), s.GetEndPoint() }));
        if (points.Count == 0)
          return null;
        int bottom = sketch.GetDistanceFromXYPlane();
        return new FusionBoundingBox(
          new Melnotro.Designer.Mechatronic.Contracts.BoardPoint(System.Linq.Enumerable.Min(points, p => p.X), System.Linq.Enumerable.Min(points, p => p.Y), bottom),
          new Melnotro.Designer.Mechatronic.Contracts.BoardPoint(System.Linq.Enumerable.Max(points, p => p.X), System.Linq.Enumerable.Max(points, p => p.Y), bottom + ExtentDistance));
      }
    }

    /// <summary>
    /// Gives the body this colour under the appearance name; false when the feature is deleted.
    /// </summary>
    public bool SetColor(System.Drawing.Color color, string appearanceName) => SetColor(color, appearanceName, 0);

    /// <summary>
    /// Gives the body this colour under the appearance name, the transparency from 0 (opaque) to 1; false when the
    /// feature is deleted.
    /// </summary>
    public bool SetColor(System.Drawing.Color color, string appearanceName, double transparency)
    {
      if (m_feature.Feature.IsDeleted)
        return false;
      m_feature.Feature.Color = color.ToArgb();
      m_feature.Feature.ColorName = appearanceName;
      m_feature.Feature.Parameters[nameof(transparency)] = transparency;
      return true;
    }

    /// <summary>
    /// Shows or hides the body.
    /// </summary>
    public void SetLightBulbState(bool isVisible) => m_feature.Feature.IsVisible = isVisible;

    /// <summary>
    /// The curves of the extruded profile in board coordinates: every curve of the profile sketch, or only the outer loop
    /// (of the runs of curves joined end to start, the one whose end points span the widest box). False, with the
    /// reason, when the feature has no profile curves.
    /// </summary>
    public bool GetProfile(ref System.Collections.Generic.IList<GeometricShape> profile, ref string errorMessage, bool useOnlyOuterProfile, bool addCoordinatesMultiplier)
    {
      SketchObject sketch = ProfileSketch;
      var shapes = sketch == null ? new System.Collections.Generic.List<GeometricShape>() : System.Linq.Enumerable.ToList(sketch.Shapes);
      if (shapes.Count == 0)
      {
        errorMessage = $"The feature {Name} has no profile";
        return false;
      }
      if (useOnlyOuterProfile)
        shapes = System.Linq.Enumerable.First(System.Linq.Enumerable.OrderByDescending(Loops(shapes), Span));
      profile = shapes;
      return true;
    }

    /// <summary>
    /// Every curve of the extruded profile, and the name of the sketch it was drawn in; false when there are none.
    /// </summary>
    public bool GetProfile(ref System.Collections.Generic.List<GeometricShape> profile, ref string contourName)
    {
      System.Collections.Generic.IList<GeometricShape> shapes = profile;
      string errorMessage = null;
      if (!GetProfile(ref shapes, ref errorMessage, false, false))
        return false;
      profile = System.Linq.Enumerable.ToList(shapes);
      contourName = ProfileSketch.Name;
      return true;
    }

    /// <summary>The curves in runs, each curve joining the one before it end to start.</summary>
    private static System.Collections.Generic.List<System.Collections.Generic.List<GeometricShape>> Loops(System.Collections.Generic.List<GeometricShape> shapes)
    {
      var loops = new System.Collections.Generic.List<System.Collections.Generic.List<GeometricShape>>();
      foreach (GeometricShape shape in shapes)
      {
        if (loops.Count > 0 && loops[loops.Count - 1][loops[loops.Count - 1].Count - 1].GetEndPoint().IsCloseTo(shape.GetStartPoint(), 2))
          loops[loops.Count - 1].Add(shape);
        else
          loops.Add(new System.Collections.Generic.List<GeometricShape> { shape });
      }
      return loops;
    }

    private static double Span(System.Collections.Generic.List<GeometricShape> loop)
    {
      var points = System.Linq.Enumerable.ToList(System.Linq.Enumerable.SelectMany(loop, s => s is CircleShape c
        ? new[] { new BoardPoint(c.Center.X - c.Diameter / 2, c.Center.Y - c.Diameter / 2), new BoardPoint(c.Center.X + c.Diameter / 2, c.Center.Y + c.Diameter / 2) }
        : new[] { s.GetStartPoint(), s.GetEndPoint() }));
      double width = System.Linq.Enumerable.Max(points, (BoardPoint p) => (double) p.X) - System.Linq.Enumerable.Min(points, (BoardPoint p) => (double) p.X);
      double height = System.Linq.Enumerable.Max(points, (BoardPoint p) => (double) p.Y) - System.Linq.Enumerable.Min(points, (BoardPoint p) => (double) p.Y);
      return width * height + width + height;
    }

    /// <summary>
    /// The body's colour; empty when none was given.
    /// </summary>
    public System.Drawing.Color GetColor() =>
      m_feature.Feature.Color == null ? System.Drawing.Color.Empty : System.Drawing.Color.FromArgb(m_feature.Feature.Color.Value);
  }

  /// <summary>
  /// The box a body takes: its lowest and highest corners.
  /// </summary>
  public class FusionBoundingBox
  {
    public FusionBoundingBox(Melnotro.Designer.Mechatronic.Contracts.BoardPoint minPoint, Melnotro.Designer.Mechatronic.Contracts.BoardPoint maxPoint)
    {
      MinPoint = minPoint;
      MaxPoint = maxPoint;
    }

    public Melnotro.Designer.Mechatronic.Contracts.BoardPoint MinPoint { get; }

    public Melnotro.Designer.Mechatronic.Contracts.BoardPoint MaxPoint { get; }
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

    public string Name
    {
      get => m_sketch.Feature.Name;
      set => m_sketch.Feature.Name = value;
    }

    /// <summary>
    /// Draws the shape's curves in the sketch as the host's lines, arcs and circles (in the host's centimetres); a curve
    /// of another kind is kept as drawn. False when there is no shape or the sketch is deleted.
    /// </summary>
    public bool CreateSketchGeometry(Melnotro.Designer.Mechatronic.Contracts.GeometricShape shape)
    {
      if (shape == null || m_sketch.Feature.IsDeleted)
        return false;
      foreach (GeometricShape curve in Primitives(shape))
        DrawAsHostCurves(m_sketch.Feature, curve);
      return true;
    }

    /// <summary>
    /// Draws a polyline as the host's lines (one from each point to the next), an arc as the host's arc (the host's run
    /// counter-clockwise, so a clockwise arc is drawn from its end) and a circle as a full arc, in the host's centimetres;
    /// a curve of another kind is kept as drawn.
    /// </summary>
    internal static void DrawAsHostCurves(global::Fusion.StandIn.Feature sketch, GeometricShape curve)
    {
      double Cm(double coord) => TransformService.ConvertToInternalUnits(coord);
      if (curve is PolylineShape polyline)
      {
        for (int i = 0; i + 1 < polyline.Points.Length; i++)
          global::Fusion.StandIn.SketchCurves.AddLine(sketch, Cm(polyline.Points[i].X), Cm(polyline.Points[i].Y), Cm(polyline.Points[i + 1].X), Cm(polyline.Points[i + 1].Y));
      }
      else if (curve is ArcShape arc)
        global::Fusion.StandIn.SketchCurves.AddArc(sketch, Cm(arc.Center.X), Cm(arc.Center.Y), Cm(arc.Radius),
          arc.Clockwise ? arc.EndAngle : arc.StartAngle, arc.Clockwise ? arc.StartAngle : arc.EndAngle);
      else if (curve is CircleShape circle)
        global::Fusion.StandIn.SketchCurves.AddArc(sketch, Cm(circle.Center.X), Cm(circle.Center.Y), Cm(circle.Diameter / 2.0), 0, 360);
      else
        sketch.Geometry.Add(curve);
    }

    /// <summary>
    /// How far the sketch's plane is from the XY plane.
    /// </summary>
    public int GetDistanceFromXYPlane() => TransformService.ConvertFromInternalUnits(m_sketch.Feature.Offset);

    public bool Delete() => m_sketch.Feature.DeleteMe();

    /// <summary>
    /// The shapes drawn in the sketch in board coordinates; the host's lines and arcs as two-point polylines and
    /// counter-clockwise arcs, a full arc as a circle.
    /// </summary>
    internal System.Collections.Generic.IEnumerable<Melnotro.Designer.Mechatronic.Contracts.GeometricShape> Shapes =>
      System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(m_sketch.Feature.Geometry, g => g is GeometricShape || g is global::Fusion.StandIn.SketchLine || g is global::Fusion.StandIn.SketchArc), Shape);

    private static GeometricShape Shape(object g) =>
      g is global::Fusion.StandIn.SketchLine line ? new PolylineShape { Points = new[] { Point(line.StartX, line.StartY), Point(line.EndX, line.EndY) } }
      : g is global::Fusion.StandIn.SketchArc circle && circle.EndAngle - circle.StartAngle >= 360 ? new CircleShape { Center = Point(circle.CenterX, circle.CenterY), Diameter = TransformService.ConvertFromInternalUnits(2 * circle.Radius) }
      : g is global::Fusion.StandIn.SketchArc arc ? new ArcShape { Center = Point(arc.CenterX, arc.CenterY), Radius = TransformService.ConvertFromInternalUnits(arc.Radius), StartAngle = arc.StartAngle, EndAngle = arc.EndAngle }
      : g as GeometricShape;

    /// <summary>
    /// The sketch's curve of the segment: a line or arc (the host's) whose ends are the segment's, either way round; null
    /// when it has none.
    /// </summary>
    internal object HostCurve(GeometricShape segment)
    {
      BoardPoint start = segment.GetStartPoint(), end = segment.GetEndPoint();
      return System.Linq.Enumerable.FirstOrDefault(m_sketch.Feature.Geometry, g => Shape(g) is GeometricShape shape && shape.ShapeType == segment.ShapeType &&
        (shape.GetStartPoint().IsCloseTo(start, 1) && shape.GetEndPoint().IsCloseTo(end, 1) || shape.GetStartPoint().IsCloseTo(end, 1) && shape.GetEndPoint().IsCloseTo(start, 1)));
    }

    /// <summary>
    /// The sketch's line between the segment's two ends (either way round), or else one from the corner along the
    /// segment (an earlier fillet or chamfer cut its other end); null when it has none.
    /// </summary>
    internal global::Fusion.StandIn.SketchLine HostLine(PolylineShape segment, BoardPoint corner)
    {
      System.Collections.Generic.List<object> geometry = m_sketch.Feature.Geometry;
      BoardPoint first = segment.Points[0], last = segment.Points[segment.Points.Length - 1];
      BoardPoint far = first.IsCloseTo(corner, 20) ? last : first;
      bool Joins(global::Fusion.StandIn.SketchLine line, BoardPoint start, BoardPoint end) =>
        Point(line.StartX, line.StartY).IsCloseTo(start, 1) && Point(line.EndX, line.EndY).IsCloseTo(end, 1);
      // Along the segment: the line's other end lies on the segment, on the far side of the corner.
      bool Along(BoardPoint at, BoardPoint other) => at.IsCloseTo(corner, 20) &&
        System.Math.Abs((double) (other.X - corner.X) * (far.Y - corner.Y) - (double) (other.Y - corner.Y) * (far.X - corner.X)) <= MathUtilities.GetDistanceBetweenPoints(corner, far) &&
        (double) (other.X - corner.X) * (far.X - corner.X) + (double) (other.Y - corner.Y) * (far.Y - corner.Y) > 0;
      var lines = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<global::Fusion.StandIn.SketchLine>(geometry));
      return System.Linq.Enumerable.FirstOrDefault(lines, l => Joins(l, first, last) || Joins(l, last, first))
        ?? System.Linq.Enumerable.FirstOrDefault(lines, l => Along(Point(l.StartX, l.StartY), Point(l.EndX, l.EndY)) || Along(Point(l.EndX, l.EndY), Point(l.StartX, l.StartY)));
    }

    private static System.Collections.Generic.IEnumerable<GeometricShape> Primitives(GeometricShape shape) =>
      shape is ComplexShape complex ? System.Linq.Enumerable.SelectMany(complex.Shapes, Primitives) : new[] { shape };

    /// <summary>A point of the host's sketch (centimetres) in board coordinates.</summary>
    private static BoardPoint Point(double x, double y) => new BoardPoint(TransformService.ConvertFromInternalUnits(x), TransformService.ConvertFromInternalUnits(y), 0);
  }
}
