using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Something changed for a whole drawing document.
    /// </summary>
    public class DrawingDocumentEventArgs : EventArgs
    {
        public DrawingDocumentEventArgs(DrawingDocument document)
        {
            Document = document;
        }

        public DrawingDocument Document { get; }
    }
}
