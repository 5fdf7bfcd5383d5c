namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Sheet margins. The constructor takes Top, Left, Bottom, Right (MarginData.ToObject relies on it).
    /// </summary>
    public class Margin
    {
        public Margin(double top, double left, double bottom, double right)
        {
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }

        public double Top { get; }
        public double Left { get; }
        public double Bottom { get; }
        public double Right { get; }
    }
}
