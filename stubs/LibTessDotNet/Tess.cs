// Plain stand-in for the LibTessDotNet tessellator (LibTessDotNet.Double), which no registry serves.
// Tess takes contours and gives triangles as index triples into Vertices. Each contour is taken as one
// simple polygon and triangulated by ear clipping in the XY plane; contours are not combined, so holes
// and overlaps are not resolved (029 passes one outline at a time). Only the members 029 calls.
using System;
using System.Collections.Generic;

namespace LibTessDotNet.Double
{
    public struct Vec3
    {
        public double X;
        public double Y;
        public double Z;
    }

    public struct ContourVertex
    {
        public Vec3 Position;
        public object Data;
    }

    public enum ContourOrientation
    {
        Original,
        Clockwise,
        CounterClockwise,
    }

    /// <summary>
    /// Only EvenOdd exists here. The library also has NonZero, Positive, Negative and AbsGeqTwo.
    /// </summary>
    public enum WindingRule
    {
        EvenOdd,
    }

    /// <summary>
    /// Only Polygons exists here. The library also has ConnectedPolygons and BoundaryContours.
    /// </summary>
    public enum ElementType
    {
        Polygons,
    }

    public class Tess
    {
        private readonly List<ContourVertex[]> contours = new List<ContourVertex[]>();

        public ContourVertex[] Vertices { get; private set; } = new ContourVertex[0];

        public int VertexCount => Vertices.Length;

        public int[] Elements { get; private set; } = new int[0];

        public int ElementCount { get; private set; }

        /// <summary>
        /// The forceOrientation argument is ignored here, whereas the library can reverse a contour
        /// to the requested orientation.
        /// </summary>
        public void AddContour(ContourVertex[] vertices, ContourOrientation forceOrientation = ContourOrientation.Original)
        {
            // Orientation is free here: ear clipping finds the winding of each contour itself.
            contours.Add(vertices);
        }

        /// <summary>
        /// The windingRule argument is ignored here, unlike the library, which uses it to decide
        /// which regions are inside. A polySize other than 3 throws here, while the library merges
        /// triangles into polygons of up to polySize vertices.
        /// </summary>
        public void Tessellate(WindingRule windingRule = WindingRule.EvenOdd, ElementType elementType = ElementType.Polygons, int polySize = 3)
        {
            if (polySize != 3)
            {
                throw new NotSupportedException("Only triangles (polySize 3) are produced.");
            }

            var vertices = new List<ContourVertex>();
            var elements = new List<int>();
            foreach (var contour in contours)
            {
                var polygon = new List<int>();
                foreach (var v in contour)
                {
                    // Repeated points (a closing copy of the first one included) add no corner.
                    if (polygon.Count > 0 && SamePoint(vertices[polygon[polygon.Count - 1]], v))
                    {
                        continue;
                    }

                    polygon.Add(vertices.Count);
                    vertices.Add(v);
                }

                if (polygon.Count > 1 && SamePoint(vertices[polygon[0]], vertices[polygon[polygon.Count - 1]]))
                {
                    polygon.RemoveAt(polygon.Count - 1);
                }

                ClipEars(vertices, polygon, elements);
            }

            Vertices = vertices.ToArray();
            Elements = elements.ToArray();
            ElementCount = Elements.Length / 3;
        }

        private static bool SamePoint(ContourVertex a, ContourVertex b) =>
            a.Position.X == b.Position.X && a.Position.Y == b.Position.Y;

        private static double Cross(ContourVertex a, ContourVertex b, ContourVertex c) =>
            (b.Position.X - a.Position.X) * (c.Position.Y - a.Position.Y) - (b.Position.Y - a.Position.Y) * (c.Position.X - a.Position.X);

        private static void ClipEars(List<ContourVertex> vertices, List<int> polygon, List<int> elements)
        {
            if (polygon.Count < 3)
            {
                return;
            }

            double area = 0;
            for (int i = 0; i < polygon.Count; i++)
            {
                var a = vertices[polygon[i]].Position;
                var b = vertices[polygon[(i + 1) % polygon.Count]].Position;
                area += a.X * b.Y - b.X * a.Y;
            }

            // Work counter-clockwise; a clockwise outline is walked backwards.
            var ring = new List<int>(polygon);
            if (area < 0)
            {
                ring.Reverse();
            }

            int guard = ring.Count * ring.Count;
            int index = 0;
            while (ring.Count > 3 && guard-- > 0)
            {
                int prev = ring[(index + ring.Count - 1) % ring.Count];
                int cur = ring[index % ring.Count];
                int next = ring[(index + 1) % ring.Count];
                if (IsEar(vertices, ring, prev, cur, next))
                {
                    elements.Add(prev);
                    elements.Add(cur);
                    elements.Add(next);
                    ring.RemoveAt(index % ring.Count);
                    index = Math.Max(0, index - 1);
                }
                else
                {
                    index = (index + 1) % ring.Count;
                }
            }

            if (ring.Count == 3 && Cross(vertices[ring[0]], vertices[ring[1]], vertices[ring[2]]) != 0)
            {
                elements.Add(ring[0]);
                elements.Add(ring[1]);
                elements.Add(ring[2]);
            }
        }

        private static bool IsEar(List<ContourVertex> vertices, List<int> ring, int prev, int cur, int next)
        {
            var a = vertices[prev];
            var b = vertices[cur];
            var c = vertices[next];
            if (Cross(a, b, c) <= 0)
            {
                // A reflex or flat corner is no ear.
                return false;
            }

            foreach (var other in ring)
            {
                if (other == prev || other == cur || other == next)
                {
                    continue;
                }

                var p = vertices[other];
                if (Cross(a, b, p) >= 0 && Cross(b, c, p) >= 0 && Cross(c, a, p) >= 0)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
