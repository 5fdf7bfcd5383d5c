/*
 * Routes drawing calls either to a WPF DrawingContext or to a DirectX renderer, picking the target
 * on each call from which of the two is set. Push and pop calls are forwarded to the WPF context
 * when there is one. They are also mirrored in a TransformGroup and a stack of push kinds, so the
 * DirectX paths can map item coordinates into world space themselves. In DirectX mode, shapes
 * become transformed point arrays that are filled through fan or GLU triangulation and outlined as
 * line strips whose width is scaled by OnePointScale. A second context built from the first shares
 * its transform state, so pushes through either one affect both.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using DirectXHelper.Meshes;
using DirectXHelper.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace DirectXHelper.BoardRendering
{
    /// <summary>
    /// Callers must pair every PushTransform or PushClip with one Pop, in reverse order, as with a
    /// WPF DrawingContext.
    /// </summary>
    public class DXDrawingContext
    {
        public DrawingContext DrawingContext { get; private set; }
        public DXRenderingContext DXRenderingContext { get; private set; }

        /// <summary> Transformation applied to the context, contains PushTransform calls </summary>
        public TransformGroup TransformGroup { get; set; }
        /// <summary>
        /// Stack of push kinds with the newest at index 0; Pop reads it to know whether the top
        /// entry also owns the first child of TransformGroup.
        /// </summary>
        public List<PushingType> TransformOrClipping { get; set; }
        /// <summary>
        /// Cached length of one item unit in world space; null means it must be recomputed, and
        /// every push or pop of a transform clears it.
        /// </summary>
        double? onePointScale;
        /// <summary> Transform value the cached unit scale was computed for. </summary>
        Matrix onePointScaleMatrix;

        public enum DrawingTargetType { NoDraw, DirectX, WPFContext }
        public enum PushingType { Transform, Clip }

        /// <summary>
        /// Builds a context without a DirectX renderer, so all drawing goes to the given WPF
        /// context, or nowhere if it is null.
        /// </summary>
        public DXDrawingContext(DrawingContext drawingContext)
        {
            DrawingContext = drawingContext;
            DXRenderingContext = null;
            TransformGroup = new TransformGroup();
            onePointScale = null;
            TransformOrClipping = new List<PushingType>();
        }

        /// <summary> Second DXContext will draw to same DrawingContext. Context will be synchronized </summary>
        public DXDrawingContext(DXDrawingContext dxdrawingContext, DXRenderingContext dxrenderingContext)
        {
            DrawingContext = dxdrawingContext.DrawingContext;
            DXRenderingContext = dxrenderingContext;
            // The group and the push list are shared by reference, so pushes and pops through
            // either context change both; the scale cache is copied as a value.
            TransformGroup = dxdrawingContext.TransformGroup;
            onePointScale = dxdrawingContext.onePointScale;
            onePointScaleMatrix = dxdrawingContext.onePointScaleMatrix;
            TransformOrClipping = dxdrawingContext.TransformOrClipping;
        }

        public void Finalizate()
        {
            // Delegates to the renderer, so it needs a context built with one.
            DXRenderingContext.FinalizateMeshes();
        }

        public void Close()
        {
            // Closing happens only in WPF mode, so a context that also holds a renderer leaves the
            // WPF context open.
            if (CurrentDrawingTargetType == DrawingTargetType.WPFContext)
                DrawingContext.Close();
        }

        public void DrawGeometry(Brush brush, Pen pen, Geometry geometry)
        {
            // Geometry and images have no DirectX branch and are dropped whenever a renderer is
            // set.
            if (CurrentDrawingTargetType == DrawingTargetType.WPFContext)
                DrawingContext.DrawGeometry(brush, pen, geometry);
        }

        public void DrawImage(ImageSource imageSource, Rect rectangle)
        {
            if (CurrentDrawingTargetType == DrawingTargetType.WPFContext)
                DrawingContext.DrawImage(imageSource, rectangle);
        }

        public void DrawLine(Pen pen, Point point0, Point point1)
        {
            switch (CurrentDrawingTargetType)
            {
                case DrawingTargetType.DirectX:
                    var color = DXColor.FromPen(pen);
                    // A pen that yields no colour draws nothing in DirectX mode.
                    if (color == null)
                        return;

                    // Each end point is mapped to world space and then has the sign of its Y
                    // flipped before it reaches the renderer.
                    var transform = ItemToWorldTransform();
                    var hardwarePoints = new Point[2];
                    var transformedPoint = transform.Transform(point0);
                    transformedPoint.Y = -transformedPoint.Y;
                    hardwarePoints[0] = transformedPoint;
                    transformedPoint = transform.Transform(point1);
                    transformedPoint.Y = -transformedPoint.Y;
                    hardwarePoints[1] = transformedPoint;

                    int styleIndex = DXRenderingContext.LineStylesConstantBuffer.PenToStyleIndex(pen);
                    // Thickness is given in item units and converted to world units, so a 0.5 pen
                    // under a 4x zoom becomes 2; false marks the strip as open.
                    DXRenderingContext.AddLine(hardwarePoints, styleIndex, pen.Thickness * OnePointScale, false, color);
                    break;

                case DrawingTargetType.WPFContext:
                    DrawingContext.DrawLine(pen, point0, point1);
                    break;
            }
        }

        public void DrawRectangle(FillStyle fillStyle, Brush brush, Pen pen, Rect rectangle)
        {
            switch (CurrentDrawingTargetType)
            {
                case DrawingTargetType.DirectX:
                    var transform = ItemToWorldTransform();
                    var hardwarePoints = new Point[4];
                    var p0 = transform.Transform(new Point(rectangle.Left, rectangle.Top));
                    p0.Y = -p0.Y;
                    var p1 = transform.Transform(new Point(rectangle.Right, rectangle.Bottom));
                    p1.Y = -p1.Y;
                    var p2 = transform.Transform(new Point(rectangle.Right, rectangle.Top));
                    p2.Y = -p2.Y;
                    var p3 = transform.Transform(new Point(rectangle.Left, rectangle.Bottom));
                    p3.Y = -p3.Y;
                    // Corners are stored in perimeter order (top-left, top-right, bottom-right,
                    // bottom-left), so the fan from corner 0 gives triangles (0,1,2) and (0,2,3),
                    // and the closed outline follows the edges rather than the diagonals.
                    hardwarePoints[0] = p0;
                    // All four corners are transformed, so under rotation the result is rotated
                    // as well.
                    hardwarePoints[1] = p2;
                    hardwarePoints[2] = p1;
                    hardwarePoints[3] = p3;

                    // Fill and outline are independent: either may be missing, and the outline is
                    // added after the fill.
                    var dxBrush = DXBrushUtils.GetDXBrushFromFillStyle(fillStyle, OnePointScale);
                    var penColor = DXColor.FromPen(pen);
                    if (dxBrush != null)
                    {
                        DXRenderingContext.AddPolygon(hardwarePoints, ConvexTriangulator.GetIndexesForConvex(4).ToArray(), dxBrush);
                    }
                    if (penColor != null)
                    {
                        int styleIndex = DXRenderingContext.LineStylesConstantBuffer.PenToStyleIndex(pen);
                        DXRenderingContext.AddLine(hardwarePoints, styleIndex, pen.Thickness * OnePointScale, true, penColor);
                    }
                    break;

                case DrawingTargetType.WPFContext:
                    DrawingContext.DrawRectangle(brush, pen, rectangle);
                    break;
            }
        }

        public void DrawRoundedRectangle(FillStyle fillStyle, Brush brush, Pen pen, Rect rectangle, double radiusX, double radiusY)
        {
            switch (CurrentDrawingTargetType)
            {
                case DrawingTargetType.DirectX:
                    var dxBrush = DXBrushUtils.GetDXBrushFromFillStyle(fillStyle, OnePointScale);
                    var penColor = DXColor.FromPen(pen);
                    if (dxBrush == null && penColor == null)
                        return;

                    // Four quarter arcs about the corner centres trace the rounded outline, which
                    // is convex and can therefore use fan triangulation.
                    var figure = new FigureInfo(null, brush != null, true, 100);
                    figure.AddRoundedRectangle(rectangle, radiusX, radiusY);

                    // Without a pen colour the thickness passed is 0.
                    DrawFigureAsConvex(figure, dxBrush, penColor, pen, penColor == null ? 0 : pen.Thickness);
                    figure.Clear();
                    break;

                case DrawingTargetType.WPFContext:
                    DrawingContext.DrawRoundedRectangle(brush, pen, rectangle, radiusX, radiusY);
                    break;
            }
        }

        public void DrawText(string text, Point location, FontStyle font, Color color, IFormattedText formattedText,
            HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left, VerticalAlignment verticalAlignment = VerticalAlignment.Top,
            double? maxTextWidth = null, double? maxTextHeight = null)
        {
            // Text has no WPF branch: it always goes to the renderer, which receives the
            // item-to-world transform alongside the location.
            DXRenderingContext.DrawText(
                ItemToWorldTransform(), text, location, font, color, formattedText,
                horizontalAlignment, verticalAlignment, maxTextWidth, maxTextHeight);
        }

        public void Pop()
        {
            // The newest entry sits at index 0. A transform entry also removes the first child of
            // TransformGroup and drops the cached scale, while a clip entry touches only the list.
            // An empty list makes RemoveAt throw, so Pop needs a prior push.
            var latestState = TransformOrClipping[0];
            TransformOrClipping.RemoveAt(0);
            if (latestState == PushingType.Transform)
            {
                TransformGroup.Children.RemoveAt(0);
                onePointScale = null;
            }
            // The WPF context pops its own matching entry, which keeps both stacks aligned.
            DrawingContext?.Pop();
        }

        public void PushClip(Geometry clipGeometry)
        {
            TransformOrClipping.Insert(0, PushingType.Clip);
            DrawingContext?.PushClip(clipGeometry);
        }

        public void PushTransform(Transform transform)
        {
            // Inserting at index 0 makes the newest transform the first child, so TransformGroup
            // applies it first to item coordinates and then the older ones, matching how nested
            // pushes compose in WPF.
            TransformGroup.Children.Insert(0, transform);
            TransformOrClipping.Insert(0, PushingType.Transform);
            onePointScale = null;
            DrawingContext?.PushTransform(transform);
        }

        public DrawingTargetType CurrentDrawingTargetType
        {
            get
            {
                // A renderer takes priority, so a context holding both targets draws through
                // DirectX.
                if (DXRenderingContext != null)
                    return DrawingTargetType.DirectX;
                if (DrawingContext != null)
                    return DrawingTargetType.WPFContext;
                return DrawingTargetType.NoDraw;
            }
        }

        public GeneralTransform ItemToWorldTransform()
        {
            // The group itself is returned, so later pushes change what the returned object maps.
            return TransformGroup;
        }

        public double OnePointScale
        {
            get
            {
                // The cache is checked against the group's current matrix as well as the null
                // flag, because children can be changed without going through PushTransform.
                var matrix = TransformGroup.Value;
                if (!onePointScale.HasValue || matrix != onePointScaleMatrix)
                {
                    onePointScaleMatrix = matrix;
                    var transform = ItemToWorldTransform();
                    // Measures how long a unit step along X becomes: under a 2x scale with a 90°
                    // rotation, (0,0) and (1,0) map to (0,0) and (0,2), giving 2. Only the X
                    // direction is sampled, so non-uniform scaling reports the X factor.
                    var p0 = transform.Transform(new Point(0, 0));
                    var p1 = transform.Transform(new Point(1, 0));
                    var dx = (p1.X - p0.X);
                    var dy = (p1.Y - p0.Y);
                    onePointScale = Math.Sqrt(dx * dx + dy * dy);
                }
                return onePointScale.Value;
            }
        }

        /// <summary>
        /// Both stencil and visible switches do nothing outside DirectX mode.
        /// </summary>
        public void StartDrawingStencil()
        {
            if (CurrentDrawingTargetType == DrawingTargetType.DirectX)
                DXRenderingContext.SetWritingState(DXRenderingContext.WritingState.ToStencil);
        }

        public void StartDrawingVisible()
        {
            if (CurrentDrawingTargetType == DrawingTargetType.DirectX)
                DXRenderingContext.SetWritingState(DXRenderingContext.WritingState.ToScreen);
        }

        public void DrawFigureAsConvex(FigureInfo figure, DXBaseBrush dxbrush, uint penColor, Pen pen, double penThickness)
        {
            // Converts the thickness from item to world units once, before outlining.
            if (penColor != null)
                penThickness *= OnePointScale;

            // Points are transformed once and reused for both fill and outline; the fill is a fan
            // over all points, so the figure must be convex.
            var hardwarePoints = figure.GetTransformedPoints(ItemToWorldTransform()).ToArray();
            if (figure.IsFilled && dxbrush != null)
            {
                DXRenderingContext.AddPolygon(hardwarePoints, ConvexTriangulator.GetIndexesForConvex(figure.Points.Count).ToArray(), dxbrush);
            }
            if (penColor != null)
            {
                int styleIndex = DXRenderingContext.LineStylesConstantBuffer.PenToStyleIndex(pen);
                DXRenderingContext.AddLine(hardwarePoints, styleIndex, penThickness, figure.IsClosed, penColor);
            }
        }

        /// <summary>
        /// Fills all figures together as one point set triangulated by TriangulatorGLU, then
        /// strokes each figure separately; only the first figure's IsFilled decides whether any
        /// fill is drawn.
        /// </summary>
        public void DrawFigures(List<FigureInfo> figures, Pen pen, DXBaseBrush dxbrush, uint penColor, double penThickness)
        {
            // An empty list draws nothing.
            if (figures.Count == 0)
                return;

            if (penColor != null)
                penThickness *= OnePointScale;

            var transform = ItemToWorldTransform();
            if (figures[0].IsFilled && dxbrush != null)
            {
                Point[] pointList;
                uint[] indexList;
                TriangulatorGLU.Triangulate(figures, transform, out pointList, out indexList);
                DXRenderingContext.AddPolygon(pointList, indexList, dxbrush);
            }

            if (penColor != null)
            {
                int styleIndex = DXRenderingContext.LineStylesConstantBuffer.PenToStyleIndex(pen);
                foreach (var figure in figures)
                {
                    DXRenderingContext.AddLine(figure.GetTransformedPoints(transform).ToArray(), styleIndex, penThickness, figure.IsClosed, penColor);
                }
            }
        }
    }
}
