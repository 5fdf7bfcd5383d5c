/*
 * Runs the editing commands on the element list of a single note: it checks whether an element can
 * move up, move down or be deleted, and it repositions, inserts and deletes elements. Inserting an
 * element selects it, and deleting one moves the selection to a neighbouring element.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

using System.ComponentModel.Composition;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing;

[Export(typeof(INoteElementActionsService))]
internal class NoteElementActionsService : INoteElementActionsService
{
    public bool CanMoveElementUp(NoteDocumentItem note, NoteElementItem element)
    {
        // An element counts as movable up whenever it isn't the first entry, and this check
        // doesn't test whether the element belongs to the note.
        return element is not null && (element != note.Elements.FirstOrDefault());
    }

    public bool CanMoveElementDown(NoteDocumentItem note, NoteElementItem element)
    {
        return element is not null && (element != note.Elements.LastOrDefault());
    }

    /// <summary>
    /// The position indexes the list after the element has been removed: moving A in [A,B,C] to
    /// position 2 first gives [B,C] and then [B,C,A].
    /// </summary>
    public void ChangeElementPosition(NoteDocumentItem note, NoteElementItem element, int position)
    {
        _ = note.Elements.Remove(element);
        note.Elements.Insert(position, element);
    }
    
    public void AddNewElement(NoteDocumentItem note, NoteElementItem element, int index)
    {
        // An index of -1 appends the element; any other value is passed to Insert unchanged.
        if (index == -1)
        {
            note.Elements.Add(element);
        }
        else
        {
            note.Elements.Insert(index, element);
        }

        note.SelectedElement = element;
    }

    public bool CanDeleteElement(NoteDocumentItem note, NoteElementItem element)
    {
        if (element is null || !note.Elements.Contains(element))
        {
            return false;
        }

        // A note can't lose its last remaining element through this check.
        return note.Elements.Count > 1;
    }

    public void DeleteElement(NoteDocumentItem note, NoteElementItem element)
    {
        if (!CanDeleteElement(note, element))
        {
            return;
        }

        // The new selection is chosen before removal because indexes shift afterwards: the next
        // element, or the previous one when the last element is deleted. Count > 1 guarantees that
        // the previous index is at least 0.
        NoteElementItem newSelectedElement;
        if (note.Elements.Last() == element)
        {
            newSelectedElement = note.Elements.ElementAt(note.Elements.IndexOf(element) - 1);
        }
        else
        {
            newSelectedElement = note.Elements.ElementAt(note.Elements.IndexOf(element) + 1);
        }

        _ = note.Elements.Remove(element);
        note.SelectedElement = newSelectedElement;
    }
}
