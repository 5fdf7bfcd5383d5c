/*
 * Registers a DXP server panel titled "Bookmarks" and reads or changes whether it is shown through
 * the client's GUI manager.
 */
using DXP;

namespace Melnotro.Designer.PcbDrawing
{
    public class BookmarksPanelView : ServerPanelView
    {
        public const string PanelId = "PcbDrawingBookmarks";
        public BookmarksPanelView(ServerPanelForm panelForm) :
             base(panelForm, "PcbDrawingBookmarks", "Bookmarks")
        {

        }

        /// <summary>
        /// The getter asks whether the panel is open, and the setter shows or hides it in the
        /// current form.
        /// </summary>
        public bool IsVisible
        {
            get => IClientHelper.GetGUIManager(GlobalVars.Client).GetPanelIsOpen(PanelId);
            set => IClientHelper.GetGUIManager(GlobalVars.Client).SetPanelVisibleInCurrentForm(PanelId, value);
        }
    }
}
