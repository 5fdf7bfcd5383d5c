/*
 * Builds a move strategy for a drag editor, its editing data and snap filters.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IMoveItemStrategyFactory
    {
        IMoveItemStrategy NewMovingStrategy(IDragItemEditor editor, DrawingItemEditingData editingData,
            Implementation.Rendering.Snaps.ISnapFilters snapFilter);
    }
}
