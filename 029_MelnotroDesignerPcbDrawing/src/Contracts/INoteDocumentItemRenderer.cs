/*
 * Note renderer that can also find the note element at a point.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface INoteDocumentItemRenderer : IDrawingItemRenderer
    {
        NoteElementItem GetNoteElementAtPoint(Point point);
    }
}
