/*
 * Creates a new MoveItemStrategy on each call. It is exported for composition and passes the
 * caller's editor, editing data and snap filter together with its imported primitive alignment
 * service.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Moving
{
    [Export(typeof(IMoveItemStrategyFactory))]
    public class MoveItemStrategyFactory : IMoveItemStrategyFactory
    {
        [Import] IPrimitiveAlignmentService primitiveAlignmentService;
        public IMoveItemStrategy NewMovingStrategy(IDragItemEditor editor, DrawingItemEditingData editingData, ISnapFilters snapFilter)
        {
            return new MoveItemStrategy(editor, editingData, snapFilter, primitiveAlignmentService);
        }
    }
}
