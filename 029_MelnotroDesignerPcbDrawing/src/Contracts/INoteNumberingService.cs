/*
 * Finds numbered note elements by id within a document, lists notes in numbered order, and raises
 * an event when a document's notes change.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface INoteNumberingService
    {
        NumberedNoteElement GetNoteElementItemById(DrawingDocument document, string elementId);
        IEnumerable<NumberedNoteElement> GetNoteElementItems(DrawingDocument document);
        IList<NoteDocumentItem> GetNotesInNumberedOrder(DrawingDocument document);
        event EventHandler<DrawingDocumentEventArgs> DocumentNotesChanged;
    }
}
