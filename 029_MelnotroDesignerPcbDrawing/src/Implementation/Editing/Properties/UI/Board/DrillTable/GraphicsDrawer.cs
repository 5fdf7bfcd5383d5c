/*
 * Implements IDrawer by drawing text, lines, rectangles, rounded rectangles and arcs onto a
 * System.Drawing Graphics, converting WPF Vector, Rect and Color values to their GDI+ equivalents.
 * Pens, brushes and fonts come from DrawerHelper and are disposed after each call. The constructor
 * opens a graphics container and may switch on smoothing settings. Dispose closes that container,
 * which restores the Graphics state the caller had before. A drawer should therefore be used in a
 * using block around all of its drawing.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable;
using System.Windows;
using System.Windows.Media;
using Color = System.Drawing.Color;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.DrillTable;

public class GraphicsDrawer : IDrawer, IDisposable
{
    /// <summary>
    /// Saved state from BeginContainer; EndContainer in Dispose discards the quality settings and
    /// any other state changes made while this drawer was active.
    /// </summary>
    private System.Drawing.Drawing2D.GraphicsContainer container;

    /// <summary>
    /// The filter settings are applied after BeginContainer, so they last only until Dispose.
    /// </summary>
    public GraphicsDrawer(System.Drawing.Graphics graphics, bool useFilters = true)
    {
        Graphics = graphics;
        container = graphics.BeginContainer();
        if (useFilters)
        {
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        }
    }

    public void Dispose()
    {
        Graphics.EndContainer(container);
    }

    public System.Drawing.Graphics Graphics { get; private set; }

    /// <summary>
    /// Centres the text on origin by shifting it back by half the measured size. For example, text
    /// measuring 40 by 12 at (100, 50) is drawn from (80, 44).
    /// </summary>
    public void DrawTextCenter(string text, Vector origin, FontStyle fontStyle, System.Windows.Media.Color color)
    {
        using (var font = DrawerHelper.ToDrawingFont(fontStyle))
        using (var brush = new System.Drawing.SolidBrush(color.ToDrawingColor()))
        {
            var textSize = GetTextSize(text, fontStyle);
            origin += new Vector(-textSize.X / 2, -textSize.Y / 2);
            Graphics.DrawString(text, font, brush, origin.ToDrawingPointF());
        }
    }

    /// <summary>
    /// Angles arrive in radians and are converted to degrees. They are negated because GDI+
    /// measures angles clockwise on a y-down surface, so positive values here sweep
    /// counterclockwise on screen.
    /// </summary>
    public void DrawArc(Rect rect, double startAngle, double sweepAngle, LineStyle lineStyle, FillStyle fillStyle)
    {
        using (var pen = DrawerHelper.ToDrawingPen(lineStyle))
        {
            var actualRect = rect.ToDrawingRectangleF();
            float startAngleF = (float)(startAngle * 180 / Math.PI), sweepAngleF = (float)(sweepAngle * 180 / Math.PI);
            if (fillStyle == null)
            {
                Graphics.DrawArc(pen, actualRect, -startAngleF, -sweepAngleF);
            }
            else
            {
                // The start and end points are computed from the ellipse equation, with y
                // subtracted to match the negated angles. For startAngle 0 and sweepAngle π/2,
                // x0,y0 is (cx+rx, cy) and x1,y1 is (cx, cy−ry), the top of the ellipse.
                var startPoint = rect.Location.ToVector();
                var size = rect.Size.ToVector();
                var center = startPoint + size / 2;
                float cx = (float)center.X, cy = (float)center.Y, rx = (float)size.X / 2, ry = (float)size.Y / 2;
                float x0 = (float)(cx + rx * Math.Cos(startAngle)), y0 = (float)(cy - ry * Math.Sin(startAngle));
                float x1 = (float)(cx + rx * Math.Cos(startAngle + sweepAngle)), y1 = (float)(cy - ry * Math.Sin(startAngle + sweepAngle));
                using (var brush = DrawerHelper.ToDrawingBrush(fillStyle))
                {
                    // Builds a pie wedge from the arc plus two lines that run through the centre
                    // back to the start point, then fills it.
                    var path = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Winding);
                    path.AddArc(actualRect, -startAngleF, -sweepAngleF);
                    path.AddLine(x1, y1, cx, cy);
                    path.AddLine(cx, cy, x0, y0);
                    Graphics.FillPath(brush, path);
                }
                // The outline is drawn after the fill so the arc stays visible on top of it.
                Graphics.DrawArc(pen, actualRect, -startAngleF, -sweepAngleF);
            }
        }
    }

    public void DrawLine(Vector first, Vector second, LineStyle lineStyle)
    {
        using (var pen = DrawerHelper.ToDrawingPen(lineStyle))
        {
            Graphics.DrawLine(pen, first.ToDrawingPointF(), second.ToDrawingPointF());
        }
    }

    public void DrawRectangle(Rect rect, LineStyle lineStyle)
    {
        using (var pen = DrawerHelper.ToDrawingPen(lineStyle))
        {
            Graphics.DrawRectangle(pen, (float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
        }
    }

    public void FillRectangle(Rect rect, FillStyle fillStyle)
    {
        using (var brush = DrawerHelper.ToDrawingBrush(fillStyle))
        {
            Graphics.FillRectangle(brush, (float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
        }
    }

    /// <summary>
    /// Each edge is shortened by the radius at both ends, and a quarter arc inside a box of twice
    /// the radius closes each corner. The arcs start at 180, 270, 90 and 0 degrees for the
    /// top-left, top-right, bottom-left and bottom-right corners.
    /// </summary>
    public void DrawRoundedRectangle(Rect rect, Vector radius, LineStyle lineStyle, FillStyle fillStyle)
    {
        using (var pen = DrawerHelper.ToDrawingPen(lineStyle))
        {
            float rx = (float)radius.X, ry = (float)radius.Y, dx = rx * 2, dy = ry * 2;
            float left = (float)rect.Left, hLeft = left + rx, right = (float)rect.Right, hRight = right - rx;
            float top = (float)rect.Top, hTop = top + ry, bottom = (float)rect.Bottom, hBottom = bottom - ry;
            Graphics.DrawLine(pen, hLeft, top, hRight, top);
            Graphics.DrawLine(pen, hLeft, bottom, hRight, bottom);
            Graphics.DrawLine(pen, left, hTop, left, hBottom);
            Graphics.DrawLine(pen, right, hTop, right, hBottom);
            Graphics.DrawArc(pen, left, top, dx, dy, 180, 90);
            Graphics.DrawArc(pen, right - dx, top, dx, dy, 270, 90);
            Graphics.DrawArc(pen, left, bottom - dy, dx, dy, 90, 90);
            Graphics.DrawArc(pen, right - dx, bottom - dy, dx, dy, 0, 90);
        }
    }

    /// <summary>
    /// MeasureString returns a SizeF, which is turned into a Vector of width and height via an
    /// intermediate PointF.
    /// </summary>
    public Vector GetTextSize(string text, FontStyle fontStyle)
    {
        using (var font = DrawerHelper.ToDrawingFont(fontStyle))
        {
            var size = Graphics.MeasureString(text, font);
            return size.ToPointF().ToVector();
        }
    }

    /// <summary>
    /// A GDI+ surface has no WPF drawing context, so this drawer always exposes null.
    /// </summary>
    public DrawingContextWrapper? ContextWrapper => null;
}
