/*
 * Registers a host client panel under a fixed id and exposes its open state through IsVisible.
 * IsVisible queries and sets visibility through the client's GUI manager, using that same id.
 */
using DXP;

namespace Melnotro.Designer.Mechatronic
{
    public class UiPanelView : ServerPanelView
    {
        private const string _panelId = "MechatronicCollaboration";
        public UiPanelView(ServerPanelForm panelForm) : base(panelForm, _panelId, "SOLIDWORKS PCB Connector")
        {
        }

        public bool IsVisible
        {
            get
            {
                return IClientHelper.GetGUIManager(GlobalVars.Client).GetPanelIsOpen(_panelId);
            }
            set
            {
                IClientHelper.GetGUIManager(GlobalVars.Client).SetPanelVisibleInCurrentForm(_panelId, value);
            }
        }
    }
}
