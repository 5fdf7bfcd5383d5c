/*
 * Keeps one board data object for each board reference. References that compare equal share one
 * entry. Board data is created when it is first read, and a caller can replace it.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board;

/// <summary>
/// PCB board data repository.
/// </summary>
[Export(typeof(IPcbBoardDataRepository))]
public class PcbBoardDataRepository : IPcbBoardDataRepository
{
    private readonly Dictionary<IPcbBoardReference, IDocumentBoardData> boardsData = new();

    /// <inheritdoc />
    public IDocumentBoardData GetBoardData(IPcbBoardReference boardReference)
    {
        // Because of this branch GetBoardData never reports a missing board. Its first call stores
        // an empty DocumentBoardData, so HasBoardData returns true for that reference afterwards.
        if (!boardsData.ContainsKey(boardReference))
        {
            boardsData[boardReference] = new DocumentBoardData();
        }

        return boardsData[boardReference];
    }

    /// <inheritdoc />
    public void SetBoardData(IPcbBoardReference boardReference, IDocumentBoardData data)
    {
        // Replaces any entry already stored for the reference, or adds one.
        boardsData[boardReference] = data;
    }

    /// <inheritdoc />
    public bool HasBoardData(IPcbBoardReference boardReference)
    {
        return boardsData.ContainsKey(boardReference);
    }
}
