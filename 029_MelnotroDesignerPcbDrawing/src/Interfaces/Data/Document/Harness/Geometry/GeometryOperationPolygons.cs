/*
 * Draws each point array in Points as a closed polygon. With no FillPattern, the polygon is
 * stroked with Pen and filled with Fill. With a FillPattern, the optional outline is drawn first,
 * then the pattern bitmap is tiled over the polygon's bounds, clipped to the polygon. The bounds
 * are the union of all polygons, and Dispose releases the pattern.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry
{
    public class GeometryOperationPolygons : GeometryOperation
    {
        #region Methods

        public GeometryOperationPolygons() : base(GeometryOperationType.Polygons)
        {
        }

        /// <summary>
        /// Tiles start at the top-left of bounds and step by FillPatternSize, so its width and
        /// height must be positive for the loops to end. For a width of 25 and tiles 10 wide,
        /// columns start at 0, 10 and 20, and the clip trims the last one.
        /// </summary>
        private void DrawPattern(DrawingContextWrapper wrapper, StreamGeometryWrapper geometry, Rect bounds)
        {
            // The same variable is passed to every DrawBitmap call by ref and is disposed once,
            // after the clip is popped.
            IDisposable bitmap = null;
            wrapper.PushClip2(geometry);
            try
            {
                for (double x = bounds.Left; x < bounds.Right;)
                {
                    for (double y = bounds.Top; y < bounds.Bottom;)
                    {
                        wrapper.DrawBitmap(new Rect(x, y, this.FillPatternSize.Width, FillPatternSize.Height),
                            this.FillPattern, ref bitmap);
                        y += FillPatternSize.Height;
                    }
                    x += FillPatternSize.Width;
                }
            }
            finally
            {
                wrapper.PopClip2();
                bitmap?.Dispose();
            }
        }

        public override void ApplyToWrapper(DrawingContextWrapper wrapper)
        {
            for (int position = 0; position < Points.Length; position++)
            {
                // Arrays with fewer than three points cannot form an area and are skipped.
                if (Points[position].Length > 2)
                {
                    var geometry = wrapper.CreateStreamGeometry();
                    geometry.BeginFigure(Points[position][0], isFilled: Fill != null, isClosed: true);
                    for (int position2 = 1; position2 < Points[position].Length; position2++)
                    {
                        geometry.LineTo(Points[position][position2], true, true);
                    }
                    if (FillPattern == null)
                    {
                        geometry.Draw(Pen, Fill);
                    }
                    else
                    {
                        // On the pattern path Fill is not used; the pattern takes its place inside
                        // the polygon.
                        if(Pen != null)
                        {
                            geometry.Draw(Pen, null);
                        }
                        Rect bounds = Points[position].GetPointsBounds();
                        DrawPattern(wrapper, geometry, bounds);
                    }

                }
            }
        }

        protected override Rect CalcBounds()
        {
            // A null or empty Points gives Rect.Empty.
            if ((this.Points?.Length ?? 0) < 1)
            {
                return Rect.Empty;
            }

            Rect ret = Points[0].GetPointsBounds();

            for (int i = 1; i < this.Points.Length; i++)
            {
                ret.Union(Points[i].GetPointsBounds());
            }

            return ret;
        }

        public override void Dispose()
        {
            FillPattern?.Dispose();
            FillPattern = null;
        }

        #endregion Methods

        #region Properties

        public Point[][] Points { get; set; }

        #endregion Properties
    }
}
