/*
 * A host server panel view with a fixed id. IsVisible reads and sets the panel's open state
 * through the client GUI manager using that same id, and keeps no local state.
 */
using DXP;

namespace Melnotro.Designer.Mechatronic.Platform
{
    public class UiPanelView : ServerPanelView
    {
        /// <summary>
        /// This id is passed to the base constructor and also used in both IsVisible lookups, so
        /// the three must stay the same.
        /// </summary>
        private const string PanelId = "MechatronicCollaboration";

        public UiPanelView(ServerPanelForm panelForm, string caption)
            : base(panelForm, PanelId, caption)
        {
        }

        public bool IsVisible
        {
            get
            {
                return IClientHelper.GetGUIManager(GlobalVars.Client).GetPanelIsOpen(PanelId);
            }
            set
            {
                IClientHelper.GetGUIManager(GlobalVars.Client).SetPanelVisibleInCurrentForm(PanelId, value);
            }
        }

    }
}
