/*
 * Adapts the IDrawer drawing calls onto a DrawingContextWrapper, mostly by forwarding them and
 * turning Vector arguments into points and sizes. The constructor pushes an optional transform
 * onto the wrapper, and Dispose pops it. Everything drawn through the instance in between is
 * therefore transformed, and the instance should be disposed before anything else pops from the
 * same wrapper. Text is measured through the delegate passed to the constructor, not here.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System;
using System.Windows;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable
{
    /// <summary>
    /// Представляет класс, который реализует интерфейс <see cref="IDrawer"/>, 
    /// используя контекст рисования <see cref="DrawingContextWrapper"/>.
    /// <para>Позволяет рисовать примитивы, асоциированные с отображением на плоскости.</para>
    /// </summary>
    public class DrawingContextWrapperDrawer : IDrawer, IDisposable
    {
        private readonly Func<string, FontStyle, Vector> getTextSize;
        /// <summary>
        /// Kept only so Dispose knows whether the constructor pushed a transform that now has to be
        /// popped.
        /// </summary>
        private readonly GeneralTransform transform;

        public DrawingContextWrapperDrawer(DrawingContextWrapper contextWrapper, Func<string, FontStyle, Vector> getTextSize, Transform transform = null)
        {
            this.getTextSize = getTextSize;
            this.transform = transform;
            ContextWrapper = contextWrapper;

            if (transform != null)
            {
                contextWrapper.PushTransform(transform);
            }
        }

        public void Dispose()
        {
            if (transform != null)
            {
                ContextWrapper.PopTransform();
            }
        }

        public DrawingContextWrapper ContextWrapper { get; private set; }

        public void DrawTextCenter(string text, Vector origin, FontStyle fontStyle, Color color)
        {
            var size = GetTextSize(text, fontStyle);
            // The origin moves left by half the measured width and by half the height along Y
            // before drawing with left/top alignment. For a size of (40, 10), an origin of (100,
            // 100) becomes (80, 105).
            origin += new Vector(-size.X / 2, size.Y / 2);
            ContextWrapper.DrawText(text, origin.ToWindowsPoint(), fontStyle, color, Contracts.HorizontalAlignment.Left, Contracts.VerticalAlignment.Top, null, null);
        }

        public void DrawArc(Rect rect, double startAngle, double sweepAngle, LineStyle lineStyle, FillStyle fillStyle)
        {
            this.ContextWrapper.DrawArc(rect, startAngle, sweepAngle, lineStyle, fillStyle);
        }

        public void DrawLine(Vector first, Vector second, LineStyle lineStyle)
        {
            // Both ends of every line get round caps.
            this.ContextWrapper.DrawLine(first.ToWindowsPoint(), second.ToWindowsPoint(), lineStyle, PenLineCap.Round, PenLineCap.Round);
        }

        public void DrawRectangle(Rect rect, LineStyle lineStyle)
        {
            // Passing no fill style draws only the outline. FillRectangle below does the reverse
            // by passing no line style.
            this.ContextWrapper.DrawRectangle(rect, lineStyle, null);
        }

        public void FillRectangle(Rect rect, FillStyle fillStyle)
        {
            this.ContextWrapper.DrawRectangle(rect, null, fillStyle);
        }

        public void DrawRoundedRectangle(Rect rect, Vector radius, LineStyle lineStyle, FillStyle fillStyle)
        {
            this.ContextWrapper.DrawRoundedRectangle(rect, radius.ToWindowsSize(), lineStyle, fillStyle);
        }

        public Vector GetTextSize(string text, FontStyle fontStyle)
        {
            return getTextSize.Invoke(text, fontStyle);
        }
    }
}
