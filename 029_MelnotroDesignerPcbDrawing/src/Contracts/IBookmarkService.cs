using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Provides means for setting/removing document bookmarks and jumping from one bookmarked location to another.
    /// </summary>
    public interface IBookmarkService
    {
        /// <summary>
        /// Initializes the bookmark service.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Shows document bookmarks.
        /// </summary>
        /// <param name="document">Document which bookmarks to show.</param>
        /// <param name="ui">Document UI.</param>
        void ShowBookmarksForDocument(DrawingDocument document, IDrawingDocumentUI ui);

        /// <summary>
        /// Updates the active bookmark based on drawing document items that are selected.
        /// </summary>
        /// <param name="document">Document for which to update the selected bookmark.</param>
        /// <param name="ui">Document UI.</param>
        /// <param name="items">Document items that are selected.</param>
        void UpdateBookmarksSelectedItem(DrawingDocument document, IDrawingDocumentUI ui, IEnumerable<DrawingDocumentItem> items);

        /// <summary>
        /// Clears all bookmarks for a document.
        /// </summary>
        /// <param name="document">Document for which to clear the bookmarks.</param>
        void ClearBookmarksForDocument(DrawingDocument document);
    }
}
