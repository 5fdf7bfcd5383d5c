using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A guide line drawn while an item lines up with another item's alignment point.
    /// </summary>
    public class AlignmentLine
    {
        public AlignmentType AlignmentType { get; set; }
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
    }
}
