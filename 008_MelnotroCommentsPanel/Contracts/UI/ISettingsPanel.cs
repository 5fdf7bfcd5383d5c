using System;
using System.Windows.Forms;

namespace Melnotro.CommentsPanel.Contracts.UI
{
    /// <summary>
    /// The display-settings bar above the comments panel: a menu of four checked items, each
    /// raising its event when clicked.
    /// </summary>
    public interface ISettingsPanel
    {
        UserControl Control { get; }

        event EventHandler DisplaySettingsMenuOpening;

        event EventHandler ShowClosedItemClick;

        event EventHandler ShowForWholeProjectItemClick;

        event EventHandler ShowOnSchematicItemClick;

        event EventHandler ShowOnPcbItemClick;

        bool ShowClosedItemChecked { get; set; }

        bool ShowForWholeProjectItemChecked { get; set; }

        bool ShowOnSchematicItemChecked { get; set; }

        bool ShowOnPcbItemChecked { get; set; }
    }
}
