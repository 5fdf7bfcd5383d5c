/*
 * Replaces every drawing, transform and clip operation of the base wrapper with a counter
 * increment, so running a render pass through it records how often each operation was requested.
 * Each override adds one to the counter stored under its own operation name in the process-wide
 * CounterDictionary singleton. All instances share that singleton, so their counts add up in the
 * same entries. Arguments are never read, which makes each call cost the same no matter what is
 * passed.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions.Diagnostic;

namespace Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wrappers.DrawingContext
{
    /// <summary>
    /// Counts drawing calls for diagnostics without rendering anything.
    /// </summary>
    public class DiagnosticContextWrapper : DrawingContextWrapper
    {
        protected override void PushTransformInScope(System.Windows.Media.Transform transform)
        {
            // The transform itself is ignored. Only the push is counted, under the key
            // PushTransform.
            Singleton<CounterDictionary>.Instance["PushTransform"].Counter.AddCount();
        }

        protected override void PushRotateTransformInScope(double angleInDegrees, double centerX, double centerY)
        {
            Singleton<CounterDictionary>.Instance["PushRotateTransform"].Counter.AddCount();
        }

        protected override void PushTranslateTransformInScope(double x, double y)
        {
            Singleton<CounterDictionary>.Instance["PushTranslateTransform"].Counter.AddCount();
        }

        protected override void PushScaleTransformInScope(double x, double y)
        {
            Singleton<CounterDictionary>.Instance["PushScaleTransform"].Counter.AddCount();
        }

        /// <summary>
        /// Pops are counted under their own key, so they can be compared with the push counts after
        /// a pass.
        /// </summary>
        protected override void PopTransformInScope()
        {
            Singleton<CounterDictionary>.Instance["PopTransform"].Counter.AddCount();
        }

        public override void PushClip(StreamGeometryWrapper clip)
        {
            // Clip pushes and pops have separate keys, so the two counts can be compared to see
            // whether every clip was popped.
            Singleton<CounterDictionary>.Instance["PushClip"].Counter.AddCount();
        }

        public override void PopClip()
        {
            Singleton<CounterDictionary>.Instance["PopClip"].Counter.AddCount();
        }

        public override void DrawArc(Rect rect, double startAngle, double sweepAngle, LineStyle lineStyle, FillStyle fillStyle)
        {
            Singleton<CounterDictionary>.Instance["DrawArc"].Counter.AddCount();
        }

        /// <summary>
        /// The line caps and style have no effect here. Each call adds exactly one to DrawLine
        /// whatever the arguments are.
        /// </summary>
        public override void DrawLine(Point p1, Point p2, LineStyle lineStyle, PenLineCap startLineCap = PenLineCap.Round, PenLineCap endLineCap = PenLineCap.Round)
        {
            Singleton<CounterDictionary>.Instance["DrawLine"].Counter.AddCount();
        }

        public override void DrawRectangle(Rect rect, LineStyle lineStyle, FillStyle fillStyle)
        {
            Singleton<CounterDictionary>.Instance["DrawRectangle"].Counter.AddCount();
        }

        public override void DrawRoundedRectangle(Rect rect, Size radius, LineStyle lineStyle, FillStyle fillStyle)
        {
            Singleton<CounterDictionary>.Instance["DrawRoundedRectangle"].Counter.AddCount();
        }

        /// <summary>
        /// The bitmap is neither read nor disposed here, so ownership stays with the caller.
        /// </summary>
        public override void DrawBitmap(Rect rect, System.Drawing.Bitmap bitmap)
        {
            Singleton<CounterDictionary>.Instance["DrawBitmap"].Counter.AddCount();
        }

        public override void DrawText(string text, Point location, Contracts.FontStyle font, System.Windows.Media.Color color, Contracts.HorizontalAlignment horizontalAlignment = Contracts.HorizontalAlignment.Left, Contracts.VerticalAlignment verticalAlignment = Contracts.VerticalAlignment.Top, double? maxTextWidth = null, double? maxTextHeight = null)
        {
            // The text is not measured or laid out, so the string length and the size limits do
            // not change what is recorded.
            Singleton<CounterDictionary>.Instance["DrawText"].Counter.AddCount();
        }
    }
}
