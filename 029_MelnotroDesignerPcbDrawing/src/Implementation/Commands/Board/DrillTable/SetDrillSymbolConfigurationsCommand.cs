/*
 * A reversible command that replaces a board's drill table logic with a given object. Execute
 * stores a clone of the current logic and then installs the new one. Rollback puts the stored
 * clone back in its place.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.DrillTable;

/// <summary>
/// Set drill symbol configurations command.
/// </summary>
internal class SetDrillSymbolConfigurationsCommand : CommandBase
{
    private readonly DrillTableLogic logic;
    /// <summary>
    /// Nullable because it is only assigned by Execute.
    /// </summary>
    private DrillTableLogic? oldLogic;
    private IDocumentBoardData boardData;

    /// <summary>
    /// Set drill symbol configurations command.
    /// </summary>
    /// <param name="document"></param>
    /// <param name="boardData"></param>
    /// <param name="logic"></param>
    public SetDrillSymbolConfigurationsCommand(DrawingDocument document, IDocumentBoardData boardData, DrillTableLogic logic) : base(document)
    {
        this.boardData = boardData;
        this.logic = logic;
    }

    /// <inheritdoc />
    public override void Execute()
    {
        // The snapshot is the result of Clone, and Rollback reinstalls that cloned instance, not
        // the object that was current before.
        this.oldLogic = boardData.DrillTableLogic.Clone();
        // The board receives the instance passed to the constructor itself.
        boardData.DrillTableLogic = logic;
    }

    /// <inheritdoc />
    public override void Rollback()
    {
        boardData.DrillTableLogic = this.oldLogic;
    }
}
