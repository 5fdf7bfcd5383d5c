/*
 * Creates the comments viewer module for the host, choosing its UI mode from the product name the
 * client reports.
 */
using System.Runtime.InteropServices;
using Melnotro.CommentsPanel.Contracts;
using DXP;

namespace CSharpPlugin
{
    [ClassInterface(ClassInterfaceType.None)]
    public class PluginFactory : IPluginFactory
    {

        public object InvokePluginFactory(IClient client)
        {
            var productName = client.GetProductName();

            Melnotro.CommentViewer.UiMode uiMode;
            // The match is exact and case-sensitive; every other product name, including a
            // differently cased one, gets the MelnotroDesigner mode.
            if (productName == "CircuitMaker")
            {
                uiMode = Melnotro.CommentViewer.UiMode.CircuitMaker;
            }
            else
            {
                uiMode = Melnotro.CommentViewer.UiMode.MelnotroDesigner;
            }

            return new Melnotro.CommentViewer.CommentsViewerServerModule(client, "Melnotro.CommentsViewer", uiMode);
        }
    }
}
