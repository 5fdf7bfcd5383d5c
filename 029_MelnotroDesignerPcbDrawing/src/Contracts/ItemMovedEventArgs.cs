using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// The offset the leading item of a group drag moved by; the other dragged items follow it.
    /// </summary>
    public class ItemMovedEventArgs : EventArgs
    {
        public ItemMovedEventArgs(Vector offset)
        {
            Offset = offset;
        }

        public Vector Offset { get; }
    }
}
