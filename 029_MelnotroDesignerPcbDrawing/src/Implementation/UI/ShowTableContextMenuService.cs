/*
 * Exports two MEF services that pop up context-menu trees through the GUI manager of
 * GlobalVars.Client. The custom service's table entry forwards to the table service, so both open
 * the same tree, and every call does nothing while the client is null.
 */
using System.ComponentModel.Composition;
using DXP;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI
{
    [Export(typeof(IShowTableContextMenuService))]
    [Export(typeof(IShowCustomContextMenuService))]
    internal sealed class ShowTableContextMenuService : IShowTableContextMenuService, IShowCustomContextMenuService
    {
        /// <summary>
        /// Show is an explicit implementation, so it is reachable only through the cast.
        /// </summary>
        void IShowCustomContextMenuService.ShowTableMenu()
        {
            ((IShowTableContextMenuService)this).Show();
        }

        /// <summary>
        /// The callout's popup menu tree, registered by the host under the table menu's naming.
        /// </summary>
        void IShowCustomContextMenuService.ShowCalloutMenu()
        {
            GlobalVars.Client?.GetGUIManager().ShowTreeAsPopup("MNPDContextMenuWithCallout");
        }

        void IShowTableContextMenuService.Show()
        {
            IClient client = GlobalVars.Client;
            if (client == null)
                return;
            client.GetGUIManager().ShowTreeAsPopup("MNPDContextMenuWithTable");
        }
    }
}
