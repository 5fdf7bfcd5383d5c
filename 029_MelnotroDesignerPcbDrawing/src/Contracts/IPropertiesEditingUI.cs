/*
 * Properties panel that edits a settable set of items through a WinForms control and receives DXP
 * notifications.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IPropertiesEditingUI
    {
        IEnumerable<DrawingDocumentItem> Items { get; set; }
        Control Control { get; }
        void ReceiveDxpNotification(DXP.INotification notification);
    }
}
