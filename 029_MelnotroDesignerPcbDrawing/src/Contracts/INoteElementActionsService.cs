/*
 * Edits the element list of a note: moving up or down, repositioning, inserting at an index and
 * deleting, with Can checks declared for moving and deleting but none for inserting.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface INoteElementActionsService
    {
        bool CanMoveElementUp(NoteDocumentItem note, NoteElementItem element);
        bool CanMoveElementDown(NoteDocumentItem note, NoteElementItem element);
        void ChangeElementPosition(NoteDocumentItem note, NoteElementItem element, int position);
        void AddNewElement(NoteDocumentItem note, NoteElementItem element, int index);
        bool CanDeleteElement(NoteDocumentItem note, NoteElementItem element);
        void DeleteElement(NoteDocumentItem note, NoteElementItem element);
    }
}
