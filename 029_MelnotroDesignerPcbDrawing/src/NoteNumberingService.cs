/*
 * Numbers every element of every note in a drawing document consecutively from 1. Notes are
 * ordered by page and then by position on the page, following the document's NotesOrder. The
 * numbered elements are cached per document as an ordered array and an Id lookup. The first read
 * of a document subscribes to its item events. After that, adding, removing or changing any note
 * drops that document's cache and raises DocumentNotesChanged, and the next read rebuilds the
 * numbering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

using System.ComponentModel;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing;

[Export(typeof(INoteNumberingService))]
public class NoteNumberingService : INoteNumberingService
{
    #region Inner Classes

    /// <summary>
    /// Holds the same numbered elements twice, built together in GetNoteData: an ordered array for
    /// enumeration and a dictionary keyed by element Id for lookup.
    /// </summary>
    private class NoteCacheData
    {
        public NumberedNoteElement[] Elements { get; set; }
        public Dictionary<string, NumberedNoteElement> ElementsByIds { get; set; }
    }

    #endregion

    /// <summary>
    /// An entry exists only while the document's notes are unchanged since it was built; the event
    /// handlers remove it.
    /// </summary>
    private Dictionary<DrawingDocument, NoteCacheData> noteElementItemsCache = new Dictionary<DrawingDocument, NoteCacheData>();

    /// <summary>
    /// Ensures the handlers are attached once per document, since a second subscription would raise
    /// DocumentNotesChanged twice for each change.
    /// </summary>
    private HashSet<DrawingDocument> trackedDocuments = new HashSet<DrawingDocument>();

    /// <inheritdoc/>
    public IList<NoteDocumentItem> GetNotesInNumberedOrder(DrawingDocument document)
    {
        // Collects note items in page order and item order; the Cast relies on every item of type
        // Note being a NoteDocumentItem.
        List<NoteDocumentItem> outputList =
            document.Pages.SelectMany(p => p.Items.Where(i => i.ItemType == DrawingDocumentItemType.Note))
            .Cast<NoteDocumentItem>().ToList();

        // Page index is compared first, so all notes on an earlier page precede any note on a
        // later page, whatever their locations.
        outputList.Sort((NoteDocumentItem first, NoteDocumentItem second) =>
        {
            int firstPageIndex = document.Pages.IndexOf(first.Page);
            int secondPageIndex = document.Pages.IndexOf(second.Page);

            if (firstPageIndex < secondPageIndex)
            {
                return -1;
            }
            if (firstPageIndex > secondPageIndex)
            {
                return 1;
            }

            if (document.DocumentOptions.NotesOrder == NotesOrder.OverThenDown)
            {
                return CompareOverThenDown(first, second);
            }

            if (document.DocumentOptions.NotesOrder == NotesOrder.DownThenOver)
            {
                return CompareDownThenOver(first, second);
            }
            throw new Exception("Unknown Notes Order");
        });
        return outputList;
    }

    /// <summary>
    /// Smaller X comes first, and at equal X the larger Y comes first: for notes at (10,50) and
    /// (10,20), the one at Y 50 sorts first.
    /// </summary>
    private int CompareOverThenDown(NoteDocumentItem first, NoteDocumentItem second)
    {
        if (first.Location.X < second.Location.X)
        {
            return -1;
        }
        if (first.Location.X > second.Location.X)
        {
            return 1;
        }
        if (first.Location.Y > second.Location.Y)
        {
            return -1;
        }
        if (first.Location.Y < second.Location.Y)
        {
            return 1;
        }

        // If notes are on top of each other, we use the id to order them.
        return first.Id < second.Id ? -1 : 1;
    }

    /// <summary>
    /// The same keys in the other priority: larger Y comes first, and at equal Y the smaller X
    /// comes first.
    /// </summary>
    private int CompareDownThenOver(NoteDocumentItem first, NoteDocumentItem second)
    {
        if (first.Location.Y > second.Location.Y)
        {
            return -1;
        }
        if (first.Location.Y < second.Location.Y)
        {
            return 1;
        }
        if (first.Location.X < second.Location.X)
        {
            return -1;
        }
        if (first.Location.X > second.Location.X)
        {
            return 1;
        }

        // If notes are on top of each other, we use the id to order them.
        return first.Id < second.Id ? -1 : 1;
    }

    private NoteCacheData GetNoteData(DrawingDocument document)
    {
        if (!trackedDocuments.Contains(document))
        {
            //We want to get notified if notes are changed
            document.ItemAdded += Document_ItemAdded;
            document.ItemRemoved += Document_ItemRemoved;
            document.ItemPropertyChanged += Document_ItemPropertyChanged;
            trackedDocuments.Add(document);
        }

        if(!noteElementItemsCache.TryGetValue(document, out NoteCacheData cacheData))
        {
            // Dictionary.Add throws ArgumentException if two elements share an Id.
            cacheData = new NoteCacheData() {Elements = BuildElementsList(document) , ElementsByIds = new Dictionary<string, NumberedNoteElement>()};
            foreach (NumberedNoteElement element in cacheData.Elements)
            {
                cacheData.ElementsByIds.Add(element.Element.Id, element);
            }
            noteElementItemsCache.Add(document, cacheData);
        }

        return cacheData;
    }

    private void Document_ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Here the sender is the changed item rather than the document, so the document is taken
        // from the item.
        DrawingDocumentItem item = ((DrawingDocumentItem)sender);
        if(item.ItemType == DrawingDocumentItemType.Note)
        {
            // The cache is cleared before listeners are notified, so a listener that reads numbers
            // during the event is served the new numbering.
            ClearCache(item.Document);
            OnDocumentNotesChanged(item.Document);
        }
    }

    private void Document_ItemRemoved(object sender, DrawingDocumentItemEventArgs e)
    {
        if (e.Item.ItemType == DrawingDocumentItemType.Note)
        {
            DrawingDocument doc = ((DrawingDocument)sender);
            ClearCache(doc);
            OnDocumentNotesChanged(doc);
        }
    }

    private void Document_ItemAdded(object sender, DrawingDocumentItemEventArgs e)
    {
        if (e.Item.ItemType == DrawingDocumentItemType.Note)
        {
            DrawingDocument doc = ((DrawingDocument)sender);
            ClearCache(doc);
            OnDocumentNotesChanged(doc);
        }
    }

    /// <summary>
    /// Removing a document that has no entry simply returns false.
    /// </summary>
    private void ClearCache(DrawingDocument document)
    {
        _ = noteElementItemsCache.Remove(document);
    }

    /// <summary>
    /// Numbers all elements of all notes of the document in their numbered order.
    /// </summary>
    private NumberedNoteElement[] BuildElementsList(DrawingDocument document)
    {
        // Numbering runs across notes and pages and starts at 1 because of the pre-increment: a
        // first note with two elements and a second with one give "1", "2", "3".
        IList<NoteDocumentItem> orderedNotes = GetNotesInNumberedOrder(document);

        var index = 0;
        List<NumberedNoteElement> newValue = new List<NumberedNoteElement>();

        foreach (NoteDocumentItem note in orderedNotes)
        {
            foreach (NoteElementItem element in note.Elements)
            {
                newValue.Add(new NumberedNoteElement() { Element = element, Number = (++index).ToString() });
            }
        }

        return newValue.ToArray();
    }

    public NumberedNoteElement GetNoteElementItemById(DrawingDocument document, string elementId)
    {
        // A null id is answered before the dictionary lookup, which would throw on a null key; an
        // unknown id also yields null.
        if (elementId is null)
        {
            return null;
        }

        NoteCacheData someNoteData = GetNoteData(document);
        if(!someNoteData.ElementsByIds.TryGetValue(elementId, out NumberedNoteElement noteElement))
        {
            return null;
        }
        return noteElement;
    }

    public IEnumerable<NumberedNoteElement> GetNoteElementItems(DrawingDocument document)
    {
        // Returns the cached array itself; a caller holding it keeps the numbering it was built
        // with, because changes replace the cache instead of altering it.
        return GetNoteData(document).Elements;
    }

    public event EventHandler<DrawingDocumentEventArgs> DocumentNotesChanged;

    private void OnDocumentNotesChanged(DrawingDocument document)
    {
        // The null-conditional call makes raising the event a no-op when nobody has subscribed.
        DocumentNotesChanged?.Invoke(this, new DrawingDocumentEventArgs(document));
    }
}
