/*
 * Turns an arc into a curved polygon step that holds only the arc's end point, center and
 * direction; its start is the previous step's end or the polygon's begin point.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using Data;
    using PcbProcessing.Objects.Shapes;

    public static class PolyStepCurveExtensions
    {
        public static PolyStepCurveType Parse(Arc arcFrame)
        {
            return new PolyStepCurveType
            {
                X = arcFrame.EndPoint.X,
                Y = arcFrame.EndPoint.Y,
                CenterX = arcFrame.CenterPoint.X,
                CenterY = arcFrame.CenterPoint.Y,
                Clockwise = arcFrame.IsClockwise
            };
        }
    }
}
