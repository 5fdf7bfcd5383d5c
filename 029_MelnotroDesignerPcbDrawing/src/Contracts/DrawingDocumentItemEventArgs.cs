using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// An item added to or removed from one of the document's pages.
    /// </summary>
    public class DrawingDocumentItemEventArgs : EventArgs
    {
        public DrawingDocumentItemEventArgs(DrawingDocumentItem item)
        {
            Item = item;
        }

        public DrawingDocumentItem Item { get; }
    }
}
