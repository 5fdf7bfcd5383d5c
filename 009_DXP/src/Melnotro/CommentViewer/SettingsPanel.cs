/*
 * Provides a header bar whose "Display settings" button opens a drop-down of four check-on-click
 * menu items. Clicking the button first raises DisplaySettingsMenuOpening, then shows the menu
 * only if a comment service is available. Each item's click is re-raised as its own event with the
 * panel as sender. The four Checked properties read and write the menu items directly and keep no
 * copy of their own.
 */
using Melnotro.CommentsPanel.Contracts.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melnotro.CommentViewer
{
    public partial class SettingsPanel : UserControl, ISettingsPanel
    {
        public SettingsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the panel itself, so code that holds only the interface can still place the
        /// control on a form.
        /// </summary>
        public UserControl Control { get { return this; } }

        public event EventHandler DisplaySettingsMenuOpening;

        public event EventHandler ShowClosedItemClick;

        public event EventHandler ShowForWholeProjectItemClick;

        public event EventHandler ShowOnSchematicItemClick;

        public event EventHandler ShowOnPcbItemClick;

        /// <summary>
        /// Each item has CheckOnClick set, so the user toggles this value without any code here;
        /// the setter lets callers sync it to the stored setting.
        /// </summary>
        public bool ShowClosedItemChecked
        {
            get
            {
                return pmiShowClosed.Checked;
            }
            set
            {
                pmiShowClosed.Checked = value;
            }
        }

        public bool ShowForWholeProjectItemChecked
        {
            get
            {
                return pmiShowAll.Checked;
            }
            set
            {
                pmiShowAll.Checked = value;
            }
        }

        public bool ShowOnSchematicItemChecked
        {
            get
            {
                return pmiShowShematic.Checked;
            }
            set
            {
                pmiShowShematic.Checked = value;
            }
        }

        public bool ShowOnPcbItemChecked
        {
            get
            {
                return pmiShowPCB.Checked;
            }
            set
            {
                pmiShowPCB.Checked = value;
            }
        }

        private void DisplaySettingsButton_Click(object sender, EventArgs e)
        {
            // Raised before the menu is shown, so subscribers can set the Checked properties
            // first.
            if (DisplaySettingsMenuOpening != null)
            {
                DisplaySettingsMenuOpening(this, EventArgs.Empty);
            }

            // Anchors the menu at the button's bottom-right corner in screen coordinates. With
            // BelowLeft, the menu's right edge lines up with the button's right edge.
            Point showPoint = new Point();
            showPoint.X = displaySettingsButton.ClientRectangle.Right;
            showPoint.Y = displaySettingsButton.ClientRectangle.Bottom;
            showPoint = displaySettingsButton.PointToScreen(showPoint);
            // set appropriate point to display context menu strip

            DXP.IEDMS_CommentsService commentService = Utils.GetCommentService();
            // With no comment service, the menu stays hidden even though the opening event above
            // has already fired.
            if (commentService == null)
            {
                return;
            }

            displaySettingsMenu.Show(showPoint, ToolStripDropDownDirection.BelowLeft);
        }

        private void PmiShowClosed_Click(object sender, EventArgs e)
        {
            // Each item handler forwards its click with the panel as sender and empty args. It
            // does nothing when there are no subscribers.
            if (ShowClosedItemClick != null)
            {
                ShowClosedItemClick(this, EventArgs.Empty);
            }
        }

        private void PmiShowAll_Click(object sender, EventArgs e)
        {
            if (ShowForWholeProjectItemClick != null)
            {
                ShowForWholeProjectItemClick(this, EventArgs.Empty);
            }
        }

        private void PmiShowShematic_Click(object sender, EventArgs e)
        {
            if (ShowOnSchematicItemClick != null)
            {
                ShowOnSchematicItemClick(this, EventArgs.Empty);
            }
        }

        private void PmiShowPCB_Click(object sender, EventArgs e)
        {
            if (ShowOnPcbItemClick != null)
            {
                ShowOnPcbItemClick(this, EventArgs.Empty);
            }
        }
    }
}
