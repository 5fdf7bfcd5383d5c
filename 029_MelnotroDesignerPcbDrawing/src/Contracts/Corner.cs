/*
 * Four rectangle corners numbered 0 to 3, with None as -1 for no corner.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public enum Corner
    {
        None = -1,
        TopLeft = 0,
        BottomLeft = 1,
        BottomRight = 2,
        TopRight = 3
    }
}
