/*
 * Turns a straight line into a polygon step that holds only its end point; the step starts where
 * the previous step ended.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using Data;
    using PcbProcessing.Objects.Shapes;

    public static class PolyStepSegmentExtensions
    {
        public static PolyStepSegmentType Parse(Line trackFrame)
        {
            return new PolyStepSegmentType
            {
                X = trackFrame.EndPoint.X,
                Y = trackFrame.EndPoint.Y
            };
        }
    }
}
