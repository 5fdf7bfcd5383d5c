/*
 * Store of IDocumentBoardData keyed by IPcbBoardReference, with HasBoardData to test for a key
 * before reading.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.Board
{
    public interface IPcbBoardDataRepository
    {
        IDocumentBoardData GetBoardData(IPcbBoardReference boardReference);

        void SetBoardData(IPcbBoardReference boardReference, IDocumentBoardData data);

        bool HasBoardData(IPcbBoardReference boardReference);
    }
}
