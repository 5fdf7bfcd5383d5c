namespace Melnotro.Ipc2581.PcbProcessing.Objects
{
    /// <summary>
    /// Width and height of a shape in internal board units.
    /// </summary>
    public class BoardSize
    {
        public BoardSize(InternalMeasure width, InternalMeasure height)
        {
            Width = width;
            Height = height;
        }

        public InternalMeasure Width { get; private set; }

        public InternalMeasure Height { get; private set; }

        /// <summary>
        /// The size as a vector from the origin, so it can be added to a location.
        /// </summary>
        public BoardPoint ToPoint()
        {
            return new BoardPoint(Width, Height);
        }
    }
}
