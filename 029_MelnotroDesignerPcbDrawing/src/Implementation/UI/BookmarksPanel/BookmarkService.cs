using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using DXP;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.BookmarksPanel
{
    /// <summary>
    /// Keeps the bookmarks tree of each open document: shown when the document opens, its selection
    /// following the document's, dropped when the document closes. Current is the tree of the document
    /// shown last, which the host panel "PcbDrawingBookmarks" (the WPF bookmarks panel, built on first use)
    /// shows; its search box filters that tree.
    /// </summary>
    [Export(typeof(IBookmarkService))]
    internal class BookmarkService : IBookmarkService
    {
        private readonly Dictionary<DrawingDocument, BookmarkTreeModelView> trees = new Dictionary<DrawingDocument, BookmarkTreeModelView>();

        [Import(AllowDefault = true)]
        private IDocumentParameterService documentParameterService = null;

        [Import(AllowDefault = true)]
        private IUiService uiService = null;

        private BookmarksPanelWpf panel;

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
            ShowCurrent();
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
                ShowCurrent();
            }

            tree.Dispose();
        }

        private void ShowCurrent()
        {
            var bookmarksPanel = EnsurePanel();
            if (bookmarksPanel != null)
            {
                bookmarksPanel.TreeView.ItemsSource = Current?.Items;
            }
        }

        /// <summary>
        /// The panel exists only with a UI; it is created and added to the host once.
        /// </summary>
        private BookmarksPanelWpf EnsurePanel()
        {
            if (panel != null || uiService == null || uiService.NoUiMode || uiService.DxpServerModule == null)
            {
                return panel;
            }

            panel = new BookmarksPanelWpf();
            panel.OnSearachTextChanged += text => Current?.Search(text);
            var panelForm = new ServerPanelForm();
            panelForm.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = panel });
            uiService.DxpServerModule.AddServerView(new BookmarksPanelView(panelForm));
            return panel;
        }
    }
}
