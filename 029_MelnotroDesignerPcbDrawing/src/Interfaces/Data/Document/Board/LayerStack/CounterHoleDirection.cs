/*
 * Side from which a counter hole runs, or None, the zero value.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

public enum CounterHoleDirection
{
    None,
    FromBottomToTop,
    FromTopToBottom
}
