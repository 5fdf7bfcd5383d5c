using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// An item editor finished; Cancelled tells whether its changes were dropped.
    /// </summary>
    public class DrawingItemEditingEndedEventArgs : EventArgs
    {
        public DrawingItemEditingEndedEventArgs(DrawingItemEditingData editingData, bool cancelled)
        {
            EditingData = editingData;
            Cancelled = cancelled;
        }

        public DrawingItemEditingData EditingData { get; }
        public bool Cancelled { get; }
    }
}
