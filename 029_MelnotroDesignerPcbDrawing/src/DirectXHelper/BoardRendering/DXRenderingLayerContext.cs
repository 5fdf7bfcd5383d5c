/*
 * Collects the meshes for one rendering layer. Polygons, rounded rectangles, polylines, text and
 * images become vertex data, which is appended to mesh helpers taken from either the visible
 * collection or the stencil collection, as chosen by SetWritingState. Each add call asks the
 * current collection for a helper of the needed mesh type and capacity. When the collection
 * reports a new Z value, the shared CurrentZValue counter is raised before the vertices are
 * written, so those vertices carry the raised value; DrawText and DrawImage raise it
 * unconditionally. Polygon and text-decoration points are transformed and have Y negated here,
 * while AddLine and AddRoundedRectangle use their points as given.
 */
using Melnotro.Designer.PcbDrawing;
using Melnotro.Designer.PcbDrawing.Contracts;
using DirectXHelper.AtlasMaker;
using DirectXHelper.Meshes;
using DirectXHelper.Utils;
using SharpDX.Direct3D11;
using SharpDX.Mathematics.Interop;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace DirectXHelper.BoardRendering
{
    public class DXRenderingLayerContext
    {
        public bool StencilInverted { get; }
        /// <summary>
        /// Collection that all add methods write into. It is only ever assigned one of the two
        /// public collections, through SetWritingState in the constructor and later calls, which is
        /// why the add methods dereference it with the null-forgiving operator.
        /// </summary>
        MeshHelpersCollection? currentMCollection;

        public DXHelper DXHelper { get; private set; }

        /// <summary> Meshes for visible objects </summary>
        public MeshHelpersCollection MCollectionForVisibles { get; private set; }

        /// <summary>
        /// Meshes for stencils. Do not confuse with DirectXHelper.StencilMeshStorage
        /// </summary>
        public MeshHelpersCollection MCollectionForStencils { get; private set; }

        public void SetWritingState(DXWritingState writingState)
        {
            // Any state other than ToStencil selects the visible collection.
            currentMCollection = writingState == DXWritingState.ToStencil ? MCollectionForStencils : MCollectionForVisibles;
        }

        /// <summary>
        /// Z coordinate written into new vertices. Between Clear calls it only increases, so later
        /// shapes never get a smaller Z than earlier ones.
        /// </summary>
        public int CurrentZValue { get; private set; }

        public DXRenderingLayerContext(DXHelper dxhelper, bool stencilInverted)
        {
            DXHelper = dxhelper;
            StencilInverted = stencilInverted;
            MCollectionForVisibles = new MeshHelpersCollection(dxhelper);
            MCollectionForStencils = new MeshHelpersCollection(dxhelper);
            SetWritingState(DXWritingState.ToScreen);
            // A new instance starts the counter at 1, whereas Clear resets it to 0.
            CurrentZValue = 1;
        }

        /// <summary>
        /// Appends filled triangles. Points are the polygon vertices in drawing coordinates and
        /// indexes are triangle indices local to that array. Bounds are recorded only on the
        /// solid-color path. Brushes other than DXSolidColorBrush and DXDrawingBrush add nothing.
        /// </summary>
        public void AddPolygon(Point[] points, uint[] indexes, DXBaseBrush brush, Rect bounds, Matrix currentTransform)
        {
            // Null points, an empty points array or an empty index array add nothing and leave
            // CurrentZValue unchanged.
            if (points == null)
            {
                return;
            }

            var numpoints = points.Length;

            if (numpoints == 0)
            {
                return;
            }

            if (indexes.Length == 0)
            {
                return;
            }

            if (brush is DXSolidColorBrush dxSolidColorBrush)
            {
                var meshHelper = currentMCollection!.FindOrCreateMeshHelper(MeshHelpersCollection.MeshType.SolidColorTriangles, null, numpoints, indexes.Length, out bool isNewZValue);
                // The increment happens before the vertex loop, so this polygon's vertices already
                // carry the new Z value.
                if (isNewZValue)
                {
                    CurrentZValue++;
                }
                var mesh = (PolygonMesh)meshHelper.Mesh;

                // Vertices and indexes are written straight into the reserved spans rather than
                // into a temporary array.
                mesh.ReserveVertices(numpoints, indexes.Length, out Span<VertexPC> tmpVertices, out Span<uint> tmpIndexes, out uint startindex);
                for (int i = 0; i < numpoints; i++)
                {
                    var pt = currentTransform.Transform(points[i]);
                    // Y is negated after the transform is applied, so the flip is independent of
                    // the matrix.
                    pt.Y = -pt.Y;

                    var vector = new RawVector4((float)pt.X, (float)pt.Y, CurrentZValue, 0);
                    tmpVertices[i] = new VertexPC(vector, dxSolidColorBrush.Color);
                }
                for (int i = 0; i < indexes.Length; i++)
                {
                    // startindex from the reservation is added to every local index so that the
                    // indexes address the reserved vertices inside the mesh's shared buffer; for
                    // example, with startindex 12, local index 2 becomes 14.
                    tmpIndexes[i] = indexes[i] + startindex;
                }

                mesh.AddBounds(bounds);
                return;
            }

            if (brush is DXDrawingBrush dxDrawingBrush)
            {
                MeshHelper meshHelper = currentMCollection!.FindOrCreateMeshHelper(MeshHelpersCollection.MeshType.DrawingBrushTriangles, null, numpoints, indexes.Length, out bool isNewZValue);
                if (isNewZValue)
                {
                    CurrentZValue++;
                }

                // The drawing-brush path builds a temporary array and lets Mesh.Add append it
                // together with the local indexes.
                var vertices = new VertexPDB[numpoints];
                for (int i = 0; i < numpoints; i++)
                {
                    var pt = currentTransform.Transform(points[i]);
                    pt.Y = -pt.Y;

                    var vector = new RawVector4((float)pt.X, (float)pt.Y, CurrentZValue, 0);
                    vertices[i] = new VertexPDB(vector, dxDrawingBrush);
                }

                var mesh = (Mesh<VertexPDB>)meshHelper.Mesh;
                mesh.Add(vertices, indexes);
                return;
            }
        }

        /// <summary>
        /// Adds one VertexLine describing a rounded rectangle along the segment from pointFrom to
        /// pointTo. It packs both endpoints, the unit normal, the radius, half the width and the Z
        /// value. The points are used without any transform or Y flip.
        /// </summary>
        public void AddRoundedRectangle(Point pointFrom, Point pointTo, double width, double radius, uint color, Rect bounds)
        {
            float length = (float)(pointTo - pointFrom).Length;
            var x1 = (float)pointFrom.X;
            var y1 = (float)pointFrom.Y;
            var x2 = (float)pointTo.X;
            var y2 = (float)pointTo.Y;
            float dx = x2 - x1;
            float dy = y2 - y1;
            // The direction is normalized; for example, (0,0) to (3,4) has length 5, giving
            // direction (0.6, 0.8) and normal (0.8, -0.6). At length 0.001 or less, the direction
            // falls back to (1,0) and x2 is moved by 0.001 so the endpoints differ.
            if (length > 0.001)
            {
                dx /= length;
                dy /= length;
            }
            else
            {
                dx = 1;
                dy = 0;
                x2 += 0.001f;
            }
            var normalX = dy;
            var normalY = -dx;
            // Each rounded rectangle requests capacity for 1 vertex and 80 indexes.
            var meshHelper = currentMCollection!.FindOrCreateMeshHelper(MeshHelpersCollection.MeshType.RoundedRect, null, 1, 80, out bool isNewZValue);
            if (isNewZValue)
            {
                CurrentZValue++;
            }
            var point1VertexData = new RawVector4(x1, y1, x2, y2);
            var normalAndLength = new RawVector4(normalX, normalY, (float)radius, (float)width / 2f);
            // The first three components stay zero; CurrentZValue goes into W.
            var pointFromDistancePointToIndexTmpR3 = new RawVector4(0, 0, 0, CurrentZValue);
            var vertex = new VertexLine(point1VertexData, normalAndLength, pointFromDistancePointToIndexTmpR3, color);
            var mesh = (RoundedRectMesh)meshHelper.Mesh;
            mesh.Add(vertex, bounds);
        }

        /// <summary>
        /// Adds a polyline as one VertexLine per segment. Points are used without a transform or Y
        /// flip, so callers pass final coordinates, as DrawTextLine does.
        /// </summary>
        public void AddLine(Point[] points, int lineStyleIndex, double width, bool closed, uint color)
        {
            int pointsCount = points.Length;
            // A closed polyline whose last point repeats the first within 1e-7 drops that
            // duplicate, because the closing segment is already produced by wrapping back to index
            // 0.
            if (closed && pointsCount > 2 && Common.IsPointsEqual(points[0], points[pointsCount - 1], 0.0000001))
            {
                --pointsCount;
            }

            var meshHelper = currentMCollection!.FindOrCreateMeshHelper(MeshHelpersCollection.MeshType.Lines, null, pointsCount, pointsCount * 6, out bool isNewZValue);
            if (isNewZValue)
            {
                CurrentZValue++;
            }

            var vertices = ((LinesMesh)meshHelper.Mesh).ReserveVertices(pointsCount);

            float pointFromDistanceCounter = 0;

            float halfWidth = 0.5f * (float)width;

            // Open polylines give pointsCount - 1 segments and stop before the last point. Closed
            // ones give pointsCount segments, the last running from the final point back to point
            // 0.
            for (int i = 0; i < pointsCount; i++)
            {
                if (!closed && i == pointsCount - 1)
                {
                    break;
                }

                int pointToIndex = i + 1;
                if (pointToIndex == pointsCount)
                {
                    pointToIndex = 0;
                }
                float dx = (float)(points[i].X - points[pointToIndex].X);
                float dy = (float)(points[i].Y - points[pointToIndex].Y);
                // The distance is half the segment length and accumulates along the polyline, so
                // each segment stores its start and end in that running measure. For example,
                // (0,0), (6,8), (6,20) give 0–5 for the first segment and 5–11 for the second.
                float distance = 0.5f * (float)Math.Sqrt(dx * dx + dy * dy);
                AddLine(points[i], pointFromDistanceCounter, points[pointToIndex], pointFromDistanceCounter + distance, lineStyleIndex, halfWidth, vertices, i, color);
                pointFromDistanceCounter += distance;
            }
            var mesh = (LinesMesh)meshHelper.Mesh;
            // Bounds come from the full points array, including a duplicate closing point that was
            // dropped from the segments.
            mesh.AddBounds(points);
        }

        /// <summary>
        /// Adds several open polylines into one Lines mesh, one VertexLine per segment, numbering
        /// segments consecutively across all polylines. The caller-supplied pointsCount sizes the
        /// reserved span, so it must be at least the total number of segments.
        /// </summary>
        public void AddLines(Point[][] points, int lineStyleIndex, double width, uint color, int pointsCount, Rect bounds)
        {
            var meshHelper = currentMCollection!.FindOrCreateMeshHelper(MeshHelpersCollection.MeshType.Lines, null, pointsCount * 4, pointsCount * 6, out bool isNewZValue);
            if (isNewZValue)
            {
                CurrentZValue++;
            }

            var halfWidth = 0.5f * (float)width;
            var vertices = ((LinesMesh)meshHelper.Mesh).ReserveVertices(pointsCount);
            int verticesCount = 0;
            for (int k = 0; k < points.Length; k++)
            {
                var points2 = points[k];
                // The distance counter restarts at 0 for each polyline, while verticesCount keeps
                // running across them.
                float pointFromDistanceCounter = 0;
                for (int i = 1; i < points2.Length; i++)
                {
                    // Segments run from point i-1 to point i, so a polyline with fewer than two
                    // points adds no segment.
                    int pointToIndex = i - 1;

                    float dx = (float)(points2[pointToIndex].X - points2[i].X);
                    float dy = (float)(points2[pointToIndex].Y - points2[i].Y);
                    float distance = 0.5f * (float)Math.Sqrt(dx * dx + dy * dy);
                    AddLine(points2[pointToIndex], pointFromDistanceCounter, points2[i], pointFromDistanceCounter + distance, lineStyleIndex, halfWidth, vertices, verticesCount, color);
                    verticesCount++;
                    pointFromDistanceCounter += distance;
                }
            }

            var mesh = (LinesMesh)meshHelper.Mesh;
            mesh.AddBounds(bounds);
        }

        /// <summary>
        /// Very specific function for adding lines - don't confuse with AddLines method.
        /// Note that each line stored in shader as 4 vertices and transferred to shader by primitive triangles list.
        /// </summary>
        private void AddLine(Point pointFrom, float pointFromDistanceCounter, Point pointTo, float pointToDistanceCounter, int lineStyleIndex, float halfWidth, Span<VertexLine> vertices, int verticesCount, uint color)
        {
            // Writes the segment's VertexLine into slot verticesCount of the caller's span.
            // Normalization works as in AddRoundedRectangle, including the fallback to direction
            // (1,0) with x2 nudged by 0.001.
            double length2 = (new Vector(pointFrom.X, pointFrom.Y) - new Vector(pointTo.X, pointTo.Y)).LengthSquared;

            var x1 = (float)pointFrom.X;
            var y1 = (float)pointFrom.Y;
            var x2 = (float)pointTo.X;
            var y2 = (float)pointTo.Y;
            float dx = x2 - x1;
            float dy = y2 - y1;
            var length = (float)Math.Sqrt(length2);
            if (length > 0.001)
            {
                dx /= length;
                dy /= length;
            }
            else
            {
                dx = 1;
                dy = 0;
                x2 += 0.001f;
            }
            var normalX = dy;
            var normalY = -dx;

            var point1VertexData = new RawVector4(x1, y1, x2, y2);
            var normalAndLength = new RawVector4(normalX, normalY, 0, halfWidth);
            // Packs the two distance counters, the style index as a float, and the Z value.
            var pointFromDistancePointToIndexTmpR3 = new RawVector4(pointFromDistanceCounter, pointToDistanceCounter, lineStyleIndex, CurrentZValue);
            vertices[verticesCount] = new VertexLine(point1VertexData, normalAndLength, pointFromDistancePointToIndexTmpR3, color);
        }

        /// <summary>
        /// Builds a WPF Typeface whose bold and italic settings come from the font style; the
        /// stretch is always normal.
        /// </summary>
        private Typeface GetFontTypeface(FontStyle font, string actualFontName)
        {
            var fontFamily = new FontFamily(actualFontName);
            FontWeight fontWeight = font.IsBold() ? FontWeights.Bold : FontWeights.Normal;
            System.Windows.FontStyle fontStyle2 = (font.IsItalic() ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal);
            return new Typeface(fontFamily, fontStyle2, fontWeight, FontStretches.Normal);
        }

        /// <summary>
        /// Returns the vertical offset of a decoration line: minus baseLineOffset times Size, minus
        /// twice (1 − Baseline) × Size. For example, Baseline 0.8, Size 10 and baseLineOffset 0.1
        /// give −1 − 2 − 2 = −5.
        /// </summary>
        private double CalcTextLineOffset(Typeface face, FontStyle font, double baseLineOffset)
        {
            double v = (1.0 - face.FontFamily.Baseline) * font.Size;
            var f = v;
            return -baseLineOffset * font.Size - v - f;
        }

        private void DrawTextLine(Typeface face, Matrix transform, FontStyle font, Point location, IFormattedText formattedText, uint color, double baseLineOffset, double thickness, double measuredFontSize)
        {
            // Line widths were measured at measuredFontSize, so they are scaled to font.Size; for
            // example, Size 10 measured at 20 scales widths by 0.5.
            var measuredToScaleKoef = font.Size / measuredFontSize;
            var x = location.X;
            var y = location.Y + CalcTextLineOffset(face, font, baseLineOffset);
            // The thickness is the length of the transformed vertical vector of font.Size ×
            // thickness. Subtracting the transformed origin removes translation, so only scale and
            // rotation affect it.
            var transformedThickness = (transform.Transform(new Point(0, font.Size * thickness)) - transform.Transform(new Point(0, 0))).Length;
            foreach (var line in formattedText.FormattedLines)
            {
                var linepoint1 = transform.Transform(new Point(x, y));
                var linepoint2 = transform.Transform(new Point(x + line.Size.Width * measuredToScaleKoef, y));
                // The transform and Y flip are done here because the public AddLine uses its
                // points unchanged.
                var linepoint1Raw = new Point(linepoint1.X, -linepoint1.Y);
                var linepoint2Raw = new Point(linepoint2.X, -linepoint2.Y);
                // Each formatted line gets one open two-point segment with style index 0. That
                // AddLine call may itself raise CurrentZValue.
                AddLine([linepoint1Raw, linepoint2Raw], 0, transformedThickness, false, color);
                y += line.Size.Height;
            }
        }


        private void DrawTextDecorations(Matrix transform, FontStyle font, string actualFontName, Point location, IFormattedText formattedText, uint color, double measuredFontSize)
        {
            // Nothing is drawn unless Underline or StrikeOut is set. The typeface is built once
            // and shared by both decorations.
            if (!font.Decorations.HasFlag(FontDecorationFlags.Underline) && !font.Decorations.HasFlag(FontDecorationFlags.StrikeOut))
            {
                return;
            }

            var typeface = GetFontTypeface(font, actualFontName);
            if (font.Decorations.HasFlag(FontDecorationFlags.Underline))
            {
                // Position and thickness come from the typeface metrics, relative to the font
                // size.
                DrawTextLine(typeface, transform, font, location, formattedText, color, typeface.UnderlinePosition, typeface.UnderlineThickness, measuredFontSize);
            }
            if (font.Decorations.HasFlag(FontDecorationFlags.StrikeOut))
            {
                DrawTextLine(typeface, transform, font, location, formattedText, color, typeface.StrikethroughPosition, typeface.StrikethroughThickness, measuredFontSize);
            }
        }

        /// <param name="location">LeftTop of text baseline</param>
        public void DrawText(System.Windows.Media.Matrix transform, 
                             string text, 
                             Point location, 
                             Melnotro.Designer.PcbDrawing.Contracts.FontStyle font, 
                             double measuredFontSize, 
                             Color color,
                             IFormattedText formattedText, 
                             HorizontalAlignment horizontalAlignment, 
                             VerticalAlignment verticalAlignment,
                             double? maxTextWidth = null, 
                             double? maxTextHeight = null)
        {
            var location2 = new RawVector2((float)location.X, (float)location.Y);
            // DirectWrite weight and style are read from the Bold and Italic decoration flags,
            // whereas GetFontTypeface uses IsBold and IsItalic.
            var weight = font.Decorations.HasFlag(FontDecorationFlags.Bold) ? SharpDX.DirectWrite.FontWeight.Bold : SharpDX.DirectWrite.FontWeight.Regular;
            var stretch = SharpDX.DirectWrite.FontStretch.Normal;
            var style = font.Decorations.HasFlag(FontDecorationFlags.Italic) ? SharpDX.DirectWrite.FontStyle.Italic : SharpDX.DirectWrite.FontStyle.Normal;
            // Text always gets a fresh Z value, raised before the glyph meshes are built so they
            // carry it. The isNewZValue result below is not acted on.
            CurrentZValue++;

            var col = DXColor.FromSystemColor(color);

            string actualFontName = font.FamilyName.ToLower();
            // The lowercased family name goes through CheckAvailFont, and its result is the name
            // used for both the glyph meshes and the decorations.
            actualFontName = DXHelper.FontsHelper.CheckAvailFont(actualFontName, null, weight, (float)font.Size, style);
            // The result maps each glyph mesh to its atlas, and a Texts mesh helper is looked up
            // per atlas.
            var tupexes = DXHelper.FontsHelper.GetStringMesh(location2, col, actualFontName, weight, stretch, style, (float)font.Size, measuredFontSize, text, transform, CurrentZValue, formattedText, horizontalAlignment, verticalAlignment);
            foreach (var mesh in tupexes.Keys)
            {
                var atlas = tupexes[mesh];
                var meshHelper = currentMCollection!.FindOrCreateMeshHelper(MeshHelpersCollection.MeshType.Texts, atlas, mesh.GetAccumulatedVertices().Count, mesh.GetAccumulatedIndexes().Length, out bool isNewZValue);
                var meshM = (Mesh<VertexPUVC>)meshHelper.Mesh;
                var vertices = mesh.GetAccumulatedVertices();
                var indexes = mesh.GetAccumulatedIndexes();
                // Vertices are copied into the layer mesh and the source mesh is then disposed;
                // the dictionary is cleared once every mesh has been copied.
                meshM.Add(vertices.ToArray(), indexes);
                mesh.Dispose();
            }
            tupexes.Clear();
            // Decorations are added after the glyphs, using the same color and the untransformed
            // location.
            DrawTextDecorations(transform, font, actualFontName, location, formattedText, col, measuredFontSize);
        }

        /// <summary>
        /// Adds a textured quad for the bitmap. The cache is passed by reference so ImageHelper can
        /// store or reuse an object across calls.
        /// </summary>
        public void DrawImage(System.Windows.Media.Matrix transform, System.Drawing.Bitmap image, Rect targetRect, ref IDisposable? cache)
        {
            var pos1 = new RawVector2((float)targetRect.X,(float)targetRect.Y);
            // pos2 holds the width and height of targetRect, not its far corner.
            var pos2 = new RawVector2((float)targetRect.Width,(float)targetRect.Height);
            CurrentZValue++;
            (var mesh, var texture2D)=DXHelper.ImageHelper.GetImageMesh(image, pos1, pos2, transform, CurrentZValue, ref cache);

            using (mesh)
            {
                var vertices = mesh.GetAccumulatedVertices();
                var indexes = mesh.GetAccumulatedIndexes();
                // Unlike the other shapes, each image gets a newly created mesh helper that
                // carries its own texture, rather than a helper found by type.
                var meshHelper = currentMCollection!.CreateMeshHelper(MeshHelpersCollection.MeshType.Image, null, out bool isNewZValue);
                meshHelper.SetTexture(texture2D, true);
                var mesh2 = (Mesh<VertexImg>)meshHelper.Mesh;
                mesh2.Add(vertices.ToArray(), indexes);
            }
        }

        public void FinalizateMeshes()
        {
            MCollectionForVisibles.FinalizateMeshes();
            MCollectionForStencils.FinalizateMeshes();
        }

        /// <summary>
        /// Empties both collections and resets the Z counter.
        /// </summary>
        public void Clear()
        {
            MCollectionForVisibles.Clear();
            MCollectionForStencils.Clear();
            CurrentZValue = 0;
        }
    }
}
