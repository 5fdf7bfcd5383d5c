/*
 * Queues debug drawings as deferred actions. Each Push method captures its geometry and colour
 * now. Render replays the actions in push order on a DrawingContextWrapper and then empties the
 * queue, so each drawing appears in one render pass only. Clear drops pending drawings without
 * drawing them.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.EdgeEditors;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering
{
    public class DebugRenderer
    {
        private List<Action<DrawingContextWrapper>> Renderings { get; } = new();

        public void Render(DrawingContextWrapper context)
        {
            foreach (var a in Renderings)
            {
                a.Invoke(context);
            }

            // Emptying the queue after drawing means callers must push again before every frame if
            // they want a drawing to persist.
            Clear();
        }

        public void PushPoint(Point point, Color color, uint borderSize = 2, double borderThickness = 1)
        {
            // A size of 0 draws a zero-length line at the point, using the given thickness;
            // otherwise a square outline is drawn with thickness 1.
            if (borderSize == 0)
            {
                Renderings.Add(context =>
                {
                    context.DrawLine(point, point, new LineStyle() { Color = color, Thickness = borderThickness });
                });
            }
            else
            {
                var action = new Action<DrawingContextWrapper>((DrawingContextWrapper context) =>
                {
                    // This is unsigned integer division. A borderSize of 3 gives offset 1, so the
                    // square runs from point−1 to point+2 and is centred only for even sizes.
                    var offset = borderSize / 2;
                    Rect rect = new Rect(point.X - offset, point.Y - offset, borderSize, borderSize);
                    context.DrawRectangle(rect, new LineStyle() { Color = color, Thickness = 1 });
                });
                Renderings.Add(action);
            }
        }

        public void PushLine(Point from, Point to, Color color, uint thickness = 1)
        {
            Renderings.Add(context =>
            {
                context.DrawLine(from, to, new LineStyle() { Color = color, Thickness = thickness });
            });
        }

        public void PushBoundLine(Bounds bounds, Vector axis, Point zeroPoint, Color color, uint thickness = 1)
        {
            // Each bound is clamped to ±2000 along the axis, so an infinite bound still gives a
            // finite line. For example, Min of −∞ becomes zeroPoint − 2000·axis.
            var pointMin = zeroPoint + axis * Math.Max(bounds.Min, -2000);
            var pointMax = zeroPoint + axis * Math.Min(bounds.Max, 2000);
            PushLine(pointMin, pointMax, color, thickness);
        }

        public void PushCustomRendering(Action<DrawingContextWrapper> action)
        {
            // A null action is ignored, so Render never meets a null entry.
            if (action != null)
            {
                Renderings.Add(action);
            }
        }

        public void Clear()
        {
            Renderings.Clear();
        }
    }
}
