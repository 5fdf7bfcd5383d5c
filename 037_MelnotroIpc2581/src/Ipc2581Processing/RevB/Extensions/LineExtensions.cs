using Melnotro.Ipc2581.PcbProcessing.Objects;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    /// <summary>
    /// This class contains the Parse method that creates a Line object based off of the parameter.
    /// The LineType object and it's subobjects map to the Line section of the IPC2581 XSD.
    /// </summary>
    public static class LineExtensions
    {
        /// <summary>
        /// This function creates a Line object based off the Line shape that is provided.
        /// </summary>
        ///
        /// <param name="line"> The Line object that is is mapping off of. </param>
        /// <returns> 
        ///     A LineType object that contains the following:
        ///         StartX:                     The location that the line starts on the X-axis.
        ///         StartY:                     The location that the line starts on the Y-axis.
        ///         EndX:                       The location that the line ends on the X-axis.
        ///         EndY:                       The location that the line ends on the Y-axis.
        ///         LineDescGroup:              LineWidth:              The width of the line.
        ///                                     LineEnd:                The end style of the line.
        /// </returns>
        public static LineType Parse(Line line)
        {
            // Lines are always written with round ends and the shape's own outline width. The
            // start comes from BasePoint and the end from EndPoint.
            return new LineType
            {
                StartX = line.BasePoint.X,
                StartY = line.BasePoint.Y,
                EndX = line.EndPoint.X,
                EndY = line.EndPoint.Y,
                LineDescGroup = new LineDescType
                {
                    LineEnd = LineEndType.Round,
                    LineWidth = line.OutlineWidth
                }
            };
        }
    }
}
