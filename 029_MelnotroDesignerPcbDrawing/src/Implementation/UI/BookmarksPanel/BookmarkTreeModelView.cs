/*
 * Builds and keeps the bookmarks tree of one drawing document. Rebuild disposes the old nodes,
 * then adds one node per page with child nodes for that page's bookmarkable items whose caption
 * contains the search text. Selecting a node selects and shows its item, or its page, in the
 * document. SelectItems works the other way, marking nodes from the document's selection, and a
 * guard flag stops that marking from acting on the document in turn.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.BookmarksPanel
{
    /// <summary>
    /// The bookmarks tree of one document: a node per sheet holding its bookmarkable items (views, tables,
    /// notes, lists) whose caption contains the search text. Choosing a node shows its item (or its sheet)
    /// in the document; selecting items in the document marks their nodes.
    /// </summary>
    public class BookmarkTreeModelView : IDisposable
    {
        private readonly DrawingDocument document;
        private readonly IDrawingDocumentUI ui;
        private readonly IDocumentParameterService documentParameterService;
        /// <summary>
        /// While this is true, HandleItemSelected does nothing. SelectItems sets it around marking
        /// nodes, so marking does not select and show items in the document again.
        /// </summary>
        private bool markingSelection;

        public BookmarkTreeModelView(DrawingDocument document, IDrawingDocumentUI ui, IDocumentParameterService documentParameterService)
        {
            this.document = document;
            this.ui = ui;
            this.documentParameterService = documentParameterService;
            // The tree is filled as soon as it is created; SearchText is still empty here, so
            // every bookmarkable item is listed.
            Rebuild();
        }

        public ObservableCollection<BookmarkTreeItem> Items { get; } = new ObservableCollection<BookmarkTreeItem>();

        public string SearchText { get; private set; } = string.Empty;

        public void Search(string text)
        {
            // A null search becomes empty, which matches every caption, because IndexOf of an
            // empty string returns 0.
            SearchText = text ?? string.Empty;
            Rebuild();
        }

        public void Rebuild()
        {
            ClearItems();
            foreach (var page in document.Pages)
            {
                // A page node is added even when the search leaves it with no children.
                var pageNode = new BookmarkTreeItem(this, page, null) { Caption = page.GetCaption() };
                foreach (var item in page.Items.Where(item => item.CanBookmark()))
                {
                    var caption = GetItemCaption(item);
                    // This is a case-insensitive substring test on the caption after parameter
                    // processing: the search "view" keeps "Top View" and drops "Notes".
                    if (caption.IndexOf(SearchText, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        continue;
                    }

                    pageNode.Items.Add(new BookmarkTreeItem(this, page, item) { Caption = caption });
                }

                Items.Add(pageNode);
            }
        }

        /// <summary>
        /// Marks the nodes of the items selected in the document.
        /// </summary>
        public void SelectItems(IEnumerable<DrawingDocumentItem> items)
        {
            var selected = new HashSet<DrawingDocumentItem>(items ?? Enumerable.Empty<DrawingDocumentItem>());
            markingSelection = true;
            try
            {
                // Only item nodes are compared, never page nodes. Null items give an empty set, so
                // no node is marked.
                foreach (var node in Items.SelectMany(page => page.Items).Where(node => node.Item != null && selected.Contains(node.Item)))
                {
                    node.SetSelected();
                }
            }
            finally
            {
                markingSelection = false;
            }
        }

        internal void HandleItemCaptionChanged(BookmarkTreeItem node)
        {
            if (node.Item != null)
            {
                node.Caption = GetItemCaption(node.Item);
            }
        }

        internal void HandleItemSelected(BookmarkTreeItem node)
        {
            // The method also returns when the node is being deselected, has no page, or when
            // there is no document UI.
            if (markingSelection || !node.IsSelected || node.Page == null || ui == null)
            {
                return;
            }

            if (node.Item != null)
            {
                ui.SelectAndShowItem(node.Page, node.Item);
            }
            else
            {
                // A page node makes its page current and scrolls to it.
                document.CurrentPage = node.Page;
                ui.ScrollToCurrentPage();
            }
        }

        private string GetItemCaption(DrawingDocumentItem item)
        {
            var caption = item.GetCaption() ?? string.Empty;
            // A null caption counts as empty. Without the parameter service, or when it returns
            // null, the unprocessed caption is used.
            return documentParameterService?.ProcessParameters(caption, item) ?? caption;
        }

        private void ClearItems()
        {
            foreach (var node in Items)
            {
                node.Dispose();
            }

            Items.Clear();
        }

        public void Dispose()
        {
            ClearItems();
        }
    }
}
