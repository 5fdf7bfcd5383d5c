using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Cut, copy and paste of drawing items. The offset passed on cut or copy is kept as
    /// SourceOffset, so pasted items can be placed relative to where they were taken from.
    /// </summary>
    public interface IClipboardService
    {
        bool CanCutToClipboard(IEnumerable<DrawingDocumentItem> drawingDocumentItems);
        bool CanCopyToClipboard(IEnumerable<DrawingDocumentItem> drawingDocumentItems);
        void CopyToClipboard(IEnumerable<DrawingDocumentItem> drawingDocumentItems, Vector offset);
        void CutToClipboard(IDrawingDocumentUI ui, IEnumerable<DrawingDocumentItem> drawingDocumentItems, Vector offset);
        /// <summary>
        /// Returns the items that were pasted onto the given page so the caller can select them or
        /// record them for undo.
        /// </summary>
        IEnumerable<DrawingDocumentItem> PasteFromClipboard(IDrawingDocumentUI ui, DrawingDocumentPage drawingDocumentPage);
        /// <summary>
        /// Query this before calling PasteFromClipboard, because paste needs clipboard content that
        /// this service can read.
        /// </summary>
        bool CanPasteFromClipboard(IDrawingDocumentUI ui);
        /// <summary>
        /// Offset of the items at the time they were cut/copied.
        /// </summary>
        Vector SourceOffset { get; }

        /// <summary>
        /// The origin of the source document drawing (e.g. the left top corner of the sheet).
        /// </summary>
        Point SourceOriginWindowPoint { get; set; }

        /// <summary>
        /// Determines if the given items contain a table and if the selection mode is inside a row or a cell.
        /// </summary>
        /// <param name="drawingDocumentItems">Document items.</param>
        /// <returns>True if there's a focused cell or row.</returns>
        bool IsTableItemContentFocused(IEnumerable<DrawingDocumentItem> drawingDocumentItems);

        /// <summary>
        /// Determines if the given items contain a table and if the selection mode is inside a cell.
        /// </summary>
        /// <param name="drawingDocumentItems">Document items.</param>
        /// <returns>True if there's a focused cell.</returns>
        bool IsTableItemContentSelected(IEnumerable<DrawingDocumentItem> drawingDocumentItems);
    }
}
