/*
 * Highlights a set of snaps on a page within an editing session.
 */
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface ISnapHighlightingService
    {
        void HighlightSnaps(IDrawingDocumentEditing editing, DrawingDocumentPage page, IEnumerable<DrawingSnapPrimitive> snaps);
    }
}
