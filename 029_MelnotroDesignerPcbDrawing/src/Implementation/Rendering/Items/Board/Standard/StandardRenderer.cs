/*
 * Declares StandardRenderer, an internal class with no members.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.Standard
{
    internal class StandardRenderer
    {
    }
}
