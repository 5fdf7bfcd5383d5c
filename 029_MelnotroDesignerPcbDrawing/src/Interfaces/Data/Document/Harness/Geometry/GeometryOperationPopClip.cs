/*
 * Removes the most recent clip pushed through PushClip2, as GeometryOperationPushClip does, so it
 * must follow such a push. Its empty bounds never enlarge the drawing's extent.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry
{
    public class GeometryOperationPopClip : GeometryOperation
    {
        public override void ApplyToWrapper(DrawingContextWrapper wrapper)
        {
            wrapper.PopClip2();
        }

        protected override Rect CalcBounds()
        {
            return Rect.Empty;
        }

        public GeometryOperationPopClip() : base(GeometryOperationType.PopClip)
        {
        }
    }
}
