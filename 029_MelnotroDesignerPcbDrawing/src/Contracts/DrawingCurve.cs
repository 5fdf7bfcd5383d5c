using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Start and end parameters mark the used range along the curve.
    /// </summary>
    public class DrawingCurve
    {
        /// <summary>
        /// Gets or sets the start parameter.
        /// </summary>
        public double StartParameter { get; set; }

        /// <summary>
        /// Gets or sets the end parameter.
        /// </summary>
        public double EndParameter { get; set; }
    }

    public class DrawingLine: DrawingCurve
    {
        /// <summary>
        /// Copies StartParameter, EndParameter, Start, End and the Z coordinates StartZ and EndZ.
        /// </summary>
        public DrawingLine Clone()
        {
            return new DrawingLine
            {
                StartParameter = StartParameter,
                EndParameter = EndParameter,
                Start = Start,
                End = End,
                StartZ = StartZ,
                EndZ = EndZ
            };
        }

        /// <summary>
        /// Gets or sets the start.
        /// </summary>
        public Point Start { get; set; }

        /// <summary>
        /// Gets or sets the end.
        /// </summary>
        public Point End { get; set; }

        /// <summary>
        /// Gets or sets the Z coordinate of the start point.
        /// </summary>
        public double StartZ { get; set; }

        /// <summary>
        /// Gets or sets the Z coordinate of the end point.
        /// </summary>
        public double EndZ { get; set; }
    }

    /// <summary>
    /// Start and End are stored on their own and are not derived from Center and Radius.
    /// </summary>
    public class DrawingCircle : DrawingCurve
    {
        /// <summary>
        /// Gets or sets the radius.
        /// </summary>
        public double Radius{get;set;}

        /// <summary>
        /// Gets or sets the center.
        /// </summary>
        public Point Center { get; set; }

        /// <summary>
        /// Gets or sets the start.
        /// </summary>
        public Point Start{get;set;}

        /// <summary>
        /// Gets or sets the end.
        /// </summary>
        public Point End{get;set;}
    }
}
