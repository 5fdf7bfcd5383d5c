/*
 * Draws a filled, bordered layer rectangle, either as a plain rectangle or as a closed polygon
 * whose right side becomes a zigzag break line. DrawLayerRectangle chooses the path. The break
 * version needs the flag, a composition service and a drawing context wrapper; otherwise it uses
 * FillRectangle plus DrawRectangle. For the break version, GetContourWithBreakLine builds the
 * corner and zigzag points, and DrawLayerRectangleWithBreak traces them into a stream geometry
 * drawn with both styles.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Converters;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Implementation.Renderers;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.LayerStackLegend
{
    public static class LayerDrawHelper
    {
        public static void DrawLayerRectangle(
             IDrawer drawer,
             Vector position,
             Vector size,
             FillStyle fillStyle,
             LineStyle borderLineStyle,
             bool drawBreakLine = false,
             IComponentCompositionService componentCompositionService = null)
        {
            // A missing prerequisite falls back to the plain rectangle rather than failing, since
            // the contour path needs ContextWrapper to create its geometry.
            if (!drawBreakLine || componentCompositionService == null || drawer.ContextWrapper == null)
            {
                var rect = new Rect(position.ToWindowsPoint(), size.ToWindowsSize());
                // Fill is drawn before the border so the outline is painted on top of it.
                drawer.FillRectangle(rect, fillStyle);
                drawer.DrawRectangle(rect, borderLineStyle);
            }
            else
            {
                DrawLayerRectangleWithBreak(componentCompositionService, drawer, position, size, fillStyle, borderLineStyle);
            }
        }

        private static void DrawLayerRectangleWithBreak(
             IComponentCompositionService componentCompositionService,
             IDrawer drawer,
             Vector position,
             Vector size,
             FillStyle fillStyle,
             LineStyle borderLineStyle)
        {
            var contour = GetContourWithBreakLine(position, size);
            var geometry = drawer.ContextWrapper.CreateStreamGeometry();

            // The contour always holds at least the four corners, so First() always has a starting
            // point.
            geometry.BeginFigure(contour.First(), true, true, startPointZ: 0);
            foreach (var point in contour.Skip(1))
            {
                geometry.LineTo(point, true, true, pointZ: 0);
            }
            geometry.Draw(borderLineStyle, fillStyle);
        }

        private static System.Windows.Point[] GetContourWithBreakLine(
            Vector position,
            Vector size)
        {

            List<System.Windows.Point> contour = new();
            var rect = new Rect(position.ToWindowsPoint(), size.ToWindowsSize());
            var h = rect.Height;

            // Corners run bottom-right, bottom-left, top-left, top-right; the break points added
            // below walk back down the right edge, and the closed figure joins the last one to
            // bottom-right.
            contour.Add(rect.BottomRight);
            contour.Add(rect.BottomLeft);
            contour.Add(rect.TopLeft);
            contour.Add(rect.TopRight);
            // Zigzag vertices sit 1, 2 or 3 units inside the right edge, alternating with vertices
            // on the edge itself.
            var xRight1 = rect.Right - 1.0;
            var xRight2 = rect.Right - 2.0;
            var xRight3 = rect.Right - 3.0;

            //No break if height < 1mm
            if (h >= PixelUnitFactors.MmToPx(1))
            {
                // Heights from 1 to 5 mm get one vertex at mid-height, 5 to 10 mm get three (7
                // contour points in all), and 10 mm or more get five (9 points). For example, a 7
                // mm layer adds vertices at 80%, 50% and 30% of its height, measured up from the
                // bottom.
                if (h < PixelUnitFactors.MmToPx(5))
                {
                    contour.Add(new Point(xRight1, rect.Bottom - rect.Height * 0.5));
                }
                //---7-ми точечная линия
                else if (h < PixelUnitFactors.MmToPx(10))
                {
                    contour.Add(new Point(xRight1, rect.Bottom - rect.Height * 0.8));
                    contour.Add(new Point(rect.Right, rect.Bottom - rect.Height * 0.5));
                    contour.Add(new Point(xRight2, rect.Bottom - rect.Height * 0.3));
                }
                //---9-ти точечная линия
                else
                {
                    contour.Add(new Point(xRight2, rect.Bottom - rect.Height * 0.9));
                    contour.Add(new Point(rect.Right, rect.Bottom - rect.Height * 0.7));
                    contour.Add(new Point(xRight3, rect.Bottom - rect.Height * 0.5));
                    contour.Add(new Point(rect.Right, rect.Bottom - rect.Height * 0.3));
                    contour.Add(new Point(xRight1, rect.Bottom - rect.Height * 0.1));
                }
            }

            return contour.ToArray();
        }
    }
}
