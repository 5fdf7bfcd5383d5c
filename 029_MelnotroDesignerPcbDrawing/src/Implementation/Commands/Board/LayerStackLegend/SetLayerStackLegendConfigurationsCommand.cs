using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.LayerStackLegend;

/// <summary>
/// Set layer stack legend configurations command.
/// </summary>
internal class SetLayerStackLegendConfigurationsCommand : CommandBase
{
    private LayerStackLogic? oldLogic;
    private IDocumentBoardData boardData;

    /// <summary>
    /// Set layer stack legend configurations command.
    /// </summary>
    /// <param name="document"></param>
    /// <param name="boardData"></param>
    /// <param name="logic"></param>
    public SetLayerStackLegendConfigurationsCommand(DrawingDocument document, IDocumentBoardData boardData, LayerStackLogic logic) : base(document)
    {
        this.boardData = boardData;
        // The given logic is stored as is and becomes the board's live object on Execute.
        this.Logic = logic;
    }

    /// <summary>
    /// Layer stack logic.
    /// </summary>
    public LayerStackLogic Logic { get; private set; }

    /// <inheritdoc />
    public override void Execute()
    {
        // The previous logic is captured as a clone on every run, so a repeated Execute after
        // Rollback records the current state again rather than reusing the first snapshot.
        this.oldLogic = boardData.LayerStackLogic.Clone();
        boardData.LayerStackLogic = this.Logic;
    }

    /// <inheritdoc />
    public override void Rollback()
    {
        // Restores the snapshot taken by Execute; calling Rollback before Execute assigns null.
        boardData.LayerStackLogic = oldLogic;
    }
}
