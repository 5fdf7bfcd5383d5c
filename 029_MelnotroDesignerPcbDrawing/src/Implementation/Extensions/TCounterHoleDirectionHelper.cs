/*
 * Maps the PCB library's counter-hole direction onto the drawing's own enum; the two named
 * directions map one-to-one and any other value becomes None.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using PCB;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public static class TCounterHoleDirectionHelper
    {
        public static CounterHoleDirection ToCounterHoleDirection(this TCounterHoleDirection dir)
        {
            switch (dir)
            {
                case TCounterHoleDirection.eFromTopToBottom:
                    return CounterHoleDirection.FromTopToBottom;
                case TCounterHoleDirection.eFromBottomToTop:
                    return CounterHoleDirection.FromBottomToTop;
                default:
                    return CounterHoleDirection.None;
            }
        }
    }
}
