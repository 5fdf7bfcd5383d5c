using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.BoardAssemblyView;

/// <summary>
/// Set board assembly default UI filter command.
/// </summary>
internal class SetBoardAssemblyDefaultUiFilterCommand : CommandBase
{
    private ComponentDisplayPropertiesUiFilter oldMode;

    /// <summary>
    /// Set board assembly default UI filter command.
    /// </summary>
    /// <param name="document"></param>
    /// <param name="boardData"></param>
    /// <param name="uiFilter"></param>
    public SetBoardAssemblyDefaultUiFilterCommand(DrawingDocument document, IDocumentBoardData boardData, ComponentDisplayPropertiesUiFilter uiFilter) : base(document)
    {
        UiFilter = uiFilter;
        BoardData = boardData;
    }

    /// <summary>
    /// UI filter.
    /// </summary>
    public ComponentDisplayPropertiesUiFilter UiFilter { get; private set; }

    /// <summary>
    /// BoardData.
    /// </summary>
    public IDocumentBoardData BoardData { get; set; }

    /// <inheritdoc />
    public override void Execute()
    {
        // The filter is a plain value kept here so Rollback can restore it; Rollback before
        // Execute writes its default.
        oldMode = BoardData.Assembly.DefaultUiFilter;
        BoardData.Assembly.DefaultUiFilter = UiFilter;
    }

    /// <inheritdoc />
    public override void Rollback()
    {
        BoardData.Assembly.DefaultUiFilter = oldMode;
    }
}
