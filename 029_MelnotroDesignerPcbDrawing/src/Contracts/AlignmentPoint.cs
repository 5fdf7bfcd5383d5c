using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A point of an item other items align to (an edge corner or the centre).
    /// </summary>
    public class AlignmentPoint
    {
        public AlignmentType AlignmentType { get; set; }
        public Point Point { get; set; }
    }
}
