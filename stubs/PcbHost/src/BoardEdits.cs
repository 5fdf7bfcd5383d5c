// Plain stand-in for the PCB design host (PcbHost): the edits plug-ins make on the board, as plain in-memory
// changes that the stand-in prints after the command: the board outline set from poly segments, objects added
// (pads, regions from the object factory) and removed, names and hole settings of new objects, region shapes set
// from segments or edges, preview flags. Modify brackets and redraws have nothing to do here. Also what a board
// reader asks beside: a component by designator, the display unit, the layer stack through its older interface.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PCB;

namespace PcbHost
{
    public sealed partial class Board
    {
        /// <summary>Objects a plug-in added to the board and removed from it, in order.</summary>
        public List<Primitive> Added { get; } = new List<Primitive>();
        public List<Primitive> Removed { get; } = new List<Primitive>();

        public void AddPCBObject(object value)
        {
            Primitive primitive = HostObject.From<Primitive>(value);
            Primitives.Add(primitive);
            Added.Add(primitive);
        }

        public void RemovePCBObject(object value)
        {
            Primitive primitive = HostObject.From<Primitive>(value);
            if (primitive.Component != null ? primitive.Component.Children.Remove(primitive) : Primitives.Remove(primitive))
                Removed.Add(primitive);
        }

        public object Internal_GetPcbComponentByRefDes(string refDes) =>
            Primitives.FirstOrDefault(p => p.Kind == TObjectId.eComponentObject && p.Get<string>("Identifier") == refDes);

        /// <summary>The board file's DisplayUnit, imperial when it gives none.</summary>
        public int Internal_GetState_DisplayUnit() => State.TryGetValue("DisplayUnit", out object unit) ? Convert.ToInt32(unit) : (int)TUnit.eImperial;

        public void BeginModify() { }
        public void EndModify() { }
        public void GraphicallyInvalidate() { }
        public void ViewManager_GraphicallyInvalidatePrimitive(object primitive) { }

        /// <summary>What plug-ins changed on the board, lengths in mils: the outline when set, objects added and removed.</summary>
        public IEnumerable<string> Edits()
        {
            if (Outline.Edited)
                yield return "board outline now: " + string.Join(" ", Outline.Points.Select((p, i) => BoardEdits.Mils(p) + (Outline.IsArc(i) ? " (arc)" : "")));
            foreach (Primitive primitive in Added)
                yield return "board object added: " + primitive.Describe();
            foreach (Primitive primitive in Removed)
                yield return "board object removed: " + primitive.Describe();
        }
    }

    /// <summary>
    /// A plug-in sets the outline as poly segments: each segment's vertex is an outline point; an arc segment is kept
    /// whole for those who read the segments back, while the outline's contour joins the vertices.
    /// </summary>
    public sealed partial class BoardOutline
    {
        private readonly Dictionary<int, SPolySegment> arcs = new Dictionary<int, SPolySegment>();

        public bool Edited { get; private set; }

        public bool IsArc(int index) => arcs.ContainsKey(index);

        private SPolySegment Segment(int index) =>
            arcs.TryGetValue(index, out SPolySegment arc) ? arc : new SPolySegment { Kind = TPolySegmentType.ePolySegmentLine, Vx = Points[index].X, Vy = Points[index].Y };

        public void SetState_PointCount(int count)
        {
            if (Points.Count > count) Points.RemoveRange(count, Points.Count - count);
            while (Points.Count < count) Points.Add((0, 0));
            foreach (int index in arcs.Keys.Where(i => i >= count).ToList()) arcs.Remove(index);
            Edited = true;
        }

        public void SetState_Segments(int index, IPolySegment value)
        {
            SPolySegment segment = new PolySegment(value).Data;
            Points[index] = (segment.Vx, segment.Vy);
            if (segment.Kind == TPolySegmentType.ePolySegmentArc) arcs[index] = segment; else arcs.Remove(index);
            Edited = true;
        }

        public void Rebuild() { }
        public bool SetState_XSizeYSize() => true;
        public void BeginModify() { }
        public void EndModify() { }
    }

    public sealed partial class Primitive
    {
        /// <summary>A region's shape as a plug-in set it, as segments or as edges; its contour (Points) follows it.</summary>
        private readonly List<SPolySegment> shapeSegments = new List<SPolySegment>();
        private readonly List<ShapeEdge> edges = new List<ShapeEdge>();

        public string GetState_Name() => Get<string>("Name");
        public void SetState_Name(string name) => Set("Name", name);

        /// <summary>A pad's identifier is its component's designator and its name, or "Free-" and its name for a free pad.</summary>
        public string GetState_Identifier()
        {
            string identifier = Get<string>("Identifier");
            if (Kind != TObjectId.ePadObject || !string.IsNullOrEmpty(identifier)) return identifier;
            return (Component == null ? "Free" : Component.Get<string>("Identifier")) + "-" + Get<string>("Name");
        }

        /// <summary>None unless the board file gives them (a component not placed from a schematic).</summary>
        public string GetState_SourceUniqueId() => Get<string>("SourceUniqueId");
        public string GetState_SourceLibReference() => Get<string>("SourceLibReference");

        public void BeginModify() { }
        public void EndModify() { }
        public void SetState_Board(object board) { }

        public void SetState_Preview(bool enable, uint color, float opacity, int z, int height, float sx, float sy, float sz) => Set("Preview", enable);

        // ---- region shapes ----

        public int GetState_ShapeSegmentCount() => shapeSegments.Count > 0 ? shapeSegments.Count : Points.Count;

        public IPolySegment Internal_GetState_ShapeSegment(int index) => new PolySegment(shapeSegments.Count > 0 ? shapeSegments[index]
            : new SPolySegment { Kind = TPolySegmentType.ePolySegmentLine, Vx = Points[index].X, Vy = Points[index].Y });

        public void SetState_ShapeSegmentCount(int count)
        {
            edges.Clear();
            if (shapeSegments.Count > count) shapeSegments.RemoveRange(count, shapeSegments.Count - count);
            while (shapeSegments.Count < count) shapeSegments.Add(new SPolySegment());
        }

        public void SetState_ShapeSegment(int index, IPolySegment value) { shapeSegments[index] = new PolySegment(value).Data; }

        public void ClearEdges() { edges.Clear(); }

        public object Internal_Add(int type)
        {
            shapeSegments.Clear();
            var edge = new ShapeEdge((TPCB_ShapeEdgeType)type);
            edges.Add(edge);
            return edge;
        }

        public int GetState_EdgeCount() => edges.Count;

        /// <summary>The contour is rebuilt from the shape last set: segments, or edges.</summary>
        public void UpdateContourFromShape(bool conserveExistingHoles)
        {
            Points.Clear();
            Points.AddRange(edges.Count > 0 ? edges.SelectMany(e => e.Contour()) : BoardEdits.Contour(shapeSegments));
            if (!conserveExistingHoles) Holes.Clear();
        }

        /// <summary>The object as the stand-in prints it: its kind, name and place, hole, region kind and contour (mils).</summary>
        public string Describe()
        {
            var text = new List<string> { Kind.ToString().Substring(1).Replace("Object", "").ToLowerInvariant() };
            var enums = new Dictionary<string, Type> { { "Kind", typeof(TRegionKind) }, { "Layer", typeof(TV6_Layer) }, { "HoleType", typeof(TExtendedHoleType) } };
            foreach (string key in new[] { "Name", "Identifier", "Kind", "Layer", "XLocation", "YLocation", "HoleType", "HoleSize", "HoleWidth", "Plated" })
            {
                if (!State.TryGetValue(key, out object value) || value is string s && s.Length == 0) continue;
                if (enums.TryGetValue(key, out Type type)) value = Enum.ToObject(type, Convert.ToInt32(value));
                else if (key.StartsWith("X") || key.StartsWith("Y") || key.StartsWith("Hole") && value is int) value = BoardEdits.Mils(Convert.ToInt32(value));
                text.Add(key + "=" + Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            if (Points.Count > 0)
                text.Add("points=" + string.Join(";", Points.Select(BoardEdits.Mils)));
            return string.Join(" ", text);
        }
    }

    /// <summary>One edge of a region shape set edge by edge: a line from its start to its end point, or a circle arc.</summary>
    public sealed class ShapeEdge : HostObject
    {
        private const int ArcSteps = 32;

        public ShapeEdge(TPCB_ShapeEdgeType type) { Type = type; }

        public TPCB_ShapeEdgeType Type { get; }
        public (int X, int Y) Start { get; private set; }
        public (int X, int Y) End { get; private set; }
        public (int X, int Y) Center { get; private set; }
        public int Radius { get; private set; }
        public bool Closed { get; private set; }

        protected override Type[] Interfaces => new[] { typeof(IPCB_ShapeEdge_Line), typeof(IPCB_ShapeEdge_Circle) };

        public int Internal_GetState_EdgeType() => (int)Type;
        public void SetState_StartPt(ICoordPoint point) { Start = (point.GetX(), point.GetY()); }
        public void SetState_EndPt(ICoordPoint point) { End = (point.GetX(), point.GetY()); }

        public void FillClosed(ICoordPoint center, int radius)
        {
            Center = (center.GetX(), center.GetY());
            Radius = radius;
            Closed = true;
        }

        public void Fill(ICoordPoint center, ICoordPoint start, ICoordPoint end, int radius, bool clockwise, double angleStart, double angleEnd)
        {
            Center = (center.GetX(), center.GetY());
            Start = (start.GetX(), start.GetY());
            End = (end.GetX(), end.GetY());
            Radius = radius;
        }

        /// <summary>A line gives its start point; a closed circle its points around; an arc its start and end.</summary>
        public IEnumerable<(int X, int Y)> Contour()
        {
            if (!Closed) return Type == TPCB_ShapeEdgeType.etCircle ? new[] { Start, End } : new[] { Start };
            return Enumerable.Range(0, ArcSteps).Select(i => ((int)Math.Round(Center.X + Radius * Math.Cos(2 * Math.PI * i / ArcSteps)),
                                                              (int)Math.Round(Center.Y + Radius * Math.Sin(2 * Math.PI * i / ArcSteps))));
        }
    }


    public static class BoardEdits
    {
        private const int ArcSteps = 32;

        public static string Mils(int length) => (length / (double)BoardFile.Mil).ToString("0.####", CultureInfo.InvariantCulture);

        public static string Mils((int X, int Y) point) => Mils(point.X) + "," + Mils(point.Y);

        /// <summary>
        /// The contour of closed poly segments: each segment's vertex; an arc segment also gives its points on the way,
        /// counter-clockwise from Angle1 to Angle2 when its vertex lies at Angle1, else the other way; a 0-360 arc is a
        /// whole circle around its centre.
        /// </summary>
        public static IEnumerable<(int X, int Y)> Contour(IEnumerable<SPolySegment> segments)
        {
            foreach (SPolySegment s in segments)
            {
                if (s.Kind != TPolySegmentType.ePolySegmentArc)
                {
                    yield return (s.Vx, s.Vy);
                    continue;
                }
                double from = s.Angle1, to = s.Angle2;
                while (to <= from) to += 360;
                bool whole = to - from >= 360;
                double startX = s.Cx + s.Radius * Math.Cos(from * Math.PI / 180), startY = s.Cy + s.Radius * Math.Sin(from * Math.PI / 180);
                bool forward = whole || Math.Abs(startX - s.Vx) + Math.Abs(startY - s.Vy) < 100;
                int steps = Math.Max(2, (int)Math.Ceiling(ArcSteps * (to - from) / 360));
                for (int i = 0; i < (whole ? steps : steps + 1); i++)
                {
                    double degrees = forward ? from + (to - from) * i / steps : to - (to - from) * i / steps;
                    yield return ((int)Math.Round(s.Cx + s.Radius * Math.Cos(degrees * Math.PI / 180)), (int)Math.Round(s.Cy + s.Radius * Math.Sin(degrees * Math.PI / 180)));
                }
            }
        }
    }
}
