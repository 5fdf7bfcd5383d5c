namespace Melnotro.Designer.Mechatronic
{
    using Melnotro.Designer.Mechatronic.Contracts;

    /// <summary>
    /// The line a flex region bends about; a board line like the split lines.
    /// </summary>
    public class BendingLine : BoardLine
    {
        public BendingLine(BoardPoint startPoint, BoardPoint endPoint) : base(startPoint, endPoint)
        {
        }

        protected BendingLine(BendingLine other) : base(other)
        {
        }

        protected override object CloneCore()
        {
            return new BendingLine(this);
        }
    }
}
