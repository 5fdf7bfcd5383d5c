/*
 * Turns Rect into a filled rectangle geometry and pushes it as the clip for the operations that
 * follow, until a GeometryOperationPopClip. It draws nothing itself, so its bounds are empty.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry
{
    public class GeometryOperationPushClip : GeometryOperation
    {
        public Rect Rect { get; set; }

        public override void ApplyToWrapper(DrawingContextWrapper wrapper)
        {
            var geo = wrapper.CreateStreamGeometry();
            geo.AddRectangle(Rect, true);
            wrapper.PushClip2(geo);
        }

        protected override Rect CalcBounds()
        {
            return Rect.Empty;
        }

        public GeometryOperationPushClip() : base(GeometryOperationType.PushClip)
        {
        }
    }
}
