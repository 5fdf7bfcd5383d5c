/*
 * Converts a board arc into its XML arc shape. It copies the center, start and end coordinates and
 * the direction, and gives the stroke a round line end with the arc's outline width.
 */
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    public static class ArcExtensions
    {
        /// <summary>
        /// Called as a plain static method. The arc's BasePoint supplies StartX and StartY, and
        /// each coordinate is cast to double.
        /// </summary>
        public static ArcType Parse(Arc boardArc)
        {
            ArcType arcShape = new ArcType
                                   {
                                       CenterX = (double)boardArc.CenterPoint.X,
                                       CenterY = (double)boardArc.CenterPoint.Y,
                                       StartX = (double)boardArc.BasePoint.X,
                                       StartY = (double)boardArc.BasePoint.Y,
                                       EndX = (double)boardArc.EndPoint.X,
                                       EndY = (double)boardArc.EndPoint.Y,
                                       Clockwise = boardArc.IsClockwise,
                                       LineDescGroup = new LineDescType
                                                           {
                                                               LineEnd = LineEndType.Round,
                                                               LineWidth = (double)boardArc.OutlineWidth
                                                           }
                                   };
            return arcShape;
        }
    }
}
