/*
 * Changes the side panel form's window styles so it is created as a bare popup with no sizing
 * frame, minimize or maximize box, system menu or raised edge.
 */
namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using DXP;
    using System.Windows.Forms;

    internal class AmfServerSidePanelForm : AmfServerPanelForm
    {
        public AmfServerSidePanelForm() : base()
        {
        }

        protected override CreateParams CreateParams 
        {
            get
            {
                var createParams = base.CreateParams;
                
                createParams.Style &= ~(int)(WS.WS_THICKFRAME | WS.WS_MAXIMIZEBOX | WS.WS_MINIMIZEBOX | WS.WS_SYSMENU);
                // Clearing WS_CHILD and setting WS_POPUP makes the window a top-level popup rather
                // than a child of its parent.
                createParams.Style &= ~(int)(WS.WS_CHILD);
                createParams.Style |= (int)WS.WS_POPUP;
                createParams.ExStyle &= ~(int)(WSEX.WS_EX_WINDOWEDGE);

                return createParams;
            }
        }
    }
}
