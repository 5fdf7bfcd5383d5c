using System.Collections.Generic;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.BookmarksPanel
{
    /// <summary>
    /// Keeps the bookmarks tree of each open document: shown when the document opens, its selection
    /// following the document's, dropped when the document closes. Current is the tree of the document
    /// shown last.
    /// </summary>
    [Export(typeof(IBookmarkService))]
    internal class BookmarkService : IBookmarkService
    {
        private readonly Dictionary<DrawingDocument, BookmarkTreeModelView> trees = new Dictionary<DrawingDocument, BookmarkTreeModelView>();

        [Import(AllowDefault = true)]
        private IDocumentParameterService documentParameterService = null;

        public BookmarkTreeModelView Current { get; private set; }

        public void Initialize()
        {
        }

        public void ShowBookmarksForDocument(DrawingDocument document, IDrawingDocumentUI ui)
        {
            if (document == null)
            {
                return;
            }

            if (trees.TryGetValue(document, out var tree))
            {
                tree.Rebuild();
            }
            else
            {
                tree = new BookmarkTreeModelView(document, ui, documentParameterService);
                trees.Add(document, tree);
            }

            Current = tree;
        }

        public void UpdateBookmarksSelectedItem(DrawingDocument document, IDrawingDocumentUI ui, IEnumerable<DrawingDocumentItem> items)
        {
            if (document != null && trees.TryGetValue(document, out var tree))
            {
                tree.SelectItems(items);
            }
        }

        public void ClearBookmarksForDocument(DrawingDocument document)
        {
            if (document == null || !trees.TryGetValue(document, out var tree))
            {
                return;
            }

            trees.Remove(document);
            if (Current == tree)
            {
                Current = null;
            }

            tree.Dispose();
        }
    }
}
