/*
 * Identifies a board by its read-only SourceBoardName string.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.Board
{
    public interface IPcbBoardReference
    {
        string SourceBoardName { get; }
    }
}
