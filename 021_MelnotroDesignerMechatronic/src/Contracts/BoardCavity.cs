/*
 * Cutout with a vertical extent whose constructor orders the two bounds; for example, (shape, 5,
 * 2) gives Bottom 2, Top 5 and Height 3.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class BoardCavity : BoardCutout
    {
        public int Bottom { get; }
        public int Top { get; }
        public int Height { get { return Top - Bottom; } }

        public BoardCavity(GeometricShape shape, int bottom, int top)
        {
            Location = new BoardPoint();
            Bottom = System.Math.Min(bottom, top);
            Top = System.Math.Max(bottom, top);
            Shape = shape;
        }
    }
}
