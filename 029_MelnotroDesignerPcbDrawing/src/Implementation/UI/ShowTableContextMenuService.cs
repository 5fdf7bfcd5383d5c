using System.ComponentModel.Composition;
using DXP;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI
{
    [Export(typeof(IShowTableContextMenuService))]
    internal sealed class ShowTableContextMenuService : IShowTableContextMenuService
    {
        void IShowTableContextMenuService.Show()
        {
            // With no host client there is nothing to show the menu on, so the call quietly does
            // nothing.
            IClient client = GlobalVars.Client;
            if (client == null)
                return;
            // Shows the menu tree registered under this name as a popup.
            client.GetGUIManager().ShowTreeAsPopup("MNPDContextMenuWithTable");
        }
    }
}
