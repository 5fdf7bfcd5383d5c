/*
 * Extension methods that connect the drawing contracts to System.Drawing: coordinate overloads for
 * IDrawer line and rounded-rectangle drawing, and converters from Vector, Rect, LineStyle,
 * FillStyle and FontStyle to GDI+ types. Font can also be turned back into a FontStyle. Double
 * values are cast to float, so precision beyond float is lost. Each Pen, Brush and Font returned
 * is a new disposable GDI+ object owned by the caller.
 */
using System;

using System.Drawing;

using System.Drawing.Drawing2D;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable
{
    public static class DrawerHelper
    {
        public static void DrawLine(this IDrawer drawer,  double firstX, double firstY, double secondX, double secondY, LineStyle lineStyle)
        {
            drawer.DrawLine(new Vector(firstX, firstY), new Vector(secondX, secondY), lineStyle);
        }

        /// <summary>
        /// Builds a rectangle from two opposite corners in any order; for example, (10,5) and (2,8)
        /// give Rect(2,5,8,3).
        /// </summary>
        public static void DrawRoundedRectangle(this IDrawer drawer, double firstX, double firstY, double secondX, double secondY, Vector radius, LineStyle lineStyle, FillStyle fillStyle)
        {
            var rectangle = new Rect(Math.Min(firstX, secondX), Math.Min(firstY, secondY), Math.Abs(firstX - secondX), Math.Abs(firstY - secondY));
            drawer.DrawRoundedRectangle(rectangle, radius, lineStyle, fillStyle);
        }

        public static PointF ToDrawingPointF(this Vector vector)
        {
            return new PointF(((float) vector.X), ((float) vector.Y));
        }

        public static RectangleF ToDrawingRectangleF(this Rect rect)
        {
            return new RectangleF((float) rect.X, (float) rect.Y, (float) rect.Width, (float) rect.Height);
        }

        /// <summary>
        /// Only colour and thickness carry over to the pen.
        /// </summary>
        public static Pen ToDrawingPen(this LineStyle lineStyle)
        {
            return new Pen(lineStyle.Color.ToDrawingColor(), (float) lineStyle.Thickness);
        }

        /// <summary>
        /// Always returns a HatchBrush. Ansi37 gives a cross hatch, Cross at rotation -45 and
        /// DiagonalCross for any other value. Ansi31 gives a single-line hatch, ForwardDiagonal at
        /// 0, BackwardDiagonal at -90, Vertical at 45, Horizontal at -45 and ForwardDiagonal for
        /// any other value. Both use HatchBackColor as the background. Every other pattern uses
        /// SolidDiamond with the fill colour as both fore and back colour, which paints solid.
        /// </summary>
        public static Brush ToDrawingBrush(this FillStyle fillStyle)
        {
            var foreColor = fillStyle.Color.ToDrawingColor();
            Color backColor;
            HatchStyle hatchStyle;
            switch (fillStyle.Pattern)
            {
                    case FillPattern.Ansi37:
                        if (fillStyle.Rotation == 0)
                        {
                            hatchStyle = HatchStyle.DiagonalCross;
                        }
                        else if (fillStyle.Rotation == -45)
                        {
                            hatchStyle = HatchStyle.Cross;
                        }
                        else
                        {
                            hatchStyle = HatchStyle.DiagonalCross;
                        }
                        backColor = fillStyle.HatchBackColor.ToDrawingColor();
                        break;
                    case FillPattern.Ansi31:
                        if (fillStyle.Rotation == 0)
                        {
                            hatchStyle = HatchStyle.ForwardDiagonal;
                        }
                        else if (fillStyle.Rotation == -90)
                        {
                            hatchStyle = HatchStyle.BackwardDiagonal;
                        }
                        else if (fillStyle.Rotation == 45)
                        {
                            hatchStyle = HatchStyle.Vertical;
                        }
                        else if (fillStyle.Rotation == -45)
                        {
                            hatchStyle = HatchStyle.Horizontal;
                        }
                        else
                        {
                            hatchStyle = HatchStyle.ForwardDiagonal;
                        }
                        backColor = fillStyle.HatchBackColor.ToDrawingColor();
                        break;
                    default:
                        hatchStyle = HatchStyle.SolidDiamond;
                        backColor = fillStyle.Color.ToDrawingColor();
                        break;
            }
            return new HatchBrush(hatchStyle, foreColor, backColor);
        }

        /// <summary>
        /// Carries only family name and size; with this Font constructor the size is read in
        /// points.
        /// </summary>
        public static Font ToDrawingFont(this FontStyle fontStyle)
        {
            return new Font(fontStyle.FamilyName, (float) fontStyle.Size);
        }

        /// <summary>
        /// Sets family, size and no decorations; other FontStyle properties keep their defaults.
        /// </summary>
        public static FontStyle ToFontStyle(this Font font)
        {
            var fontStyle = new FontStyle
            {
                FamilyName = font.FontFamily.Name, 
                Decorations = FontDecorationFlags.None, 
                Size = font.Size
            };
            return fontStyle;
        }
 
    }
}
