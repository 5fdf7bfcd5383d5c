/*
 * Event data that carries an UndoAction along with a state change. It defaults to UndoAction.None
 * unless the raiser passes another value.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

using Clipboard = System.Windows.Forms.Clipboard;
using DataFormats = System.Windows.Forms.DataFormats;
using DataObject = System.Windows.Forms.DataObject;
using IDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Table
{
    internal class StateChangedEventArgs : EventArgs
    {
        internal StateChangedEventArgs(System.Windows.Controls.UndoAction undoAction = System.Windows.Controls.UndoAction.None)
        {
            this.UndoAction = undoAction;
        }

        internal System.Windows.Controls.UndoAction UndoAction { get; private set; }
    }
}
