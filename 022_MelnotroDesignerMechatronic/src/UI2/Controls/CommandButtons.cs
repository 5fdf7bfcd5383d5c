using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.UI2.Controls
{
    /// <summary>A command button that, collapsed, shows its image only (its text comes back when expanded).</summary>
    public class CollapsibleButton : Button
    {
        private string expandedText = string.Empty;
        private bool collapsed;

        public override string Text
        {
            get => base.Text;
            set
            {
                expandedText = value ?? string.Empty;
                base.Text = collapsed ? string.Empty : expandedText;
            }
        }

        /// <summary>Shows the image only; a button without an image keeps its text.</summary>
        public bool Collapsed
        {
            get => collapsed;
            set
            {
                collapsed = value && Image != null;
                base.Text = collapsed ? string.Empty : expandedText;
            }
        }
    }

    /// <summary>A button that opens its SplitMenuStrip below itself when clicked.</summary>
    public class DropDownButton : Button
    {
        public ContextMenuStrip SplitMenuStrip { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            SplitMenuStrip?.Show(this, new Point(0, Height));
        }
    }

    /// <summary>
    /// Collapses the CollapsibleButtons of a flow panel to their images while the visible buttons do not fit its
    /// width (the last ones first), and expands them again when they do.
    /// </summary>
    public class FlowLayoutPanelButtonCollapseHelper
    {
        private readonly FlowLayoutPanel panel;

        public FlowLayoutPanelButtonCollapseHelper(FlowLayoutPanel panel)
        {
            this.panel = panel;
            panel.Resize += (sender, e) => UpdateButtons();
            foreach (Control control in panel.Controls)
                control.VisibleChanged += (sender, e) => UpdateButtons();
            UpdateButtons();
        }

        public void UpdateButtons()
        {
            var buttons = panel.Controls.OfType<CollapsibleButton>().ToList();
            foreach (var button in buttons)
                button.Collapsed = false;

            int available = panel.ClientSize.Width - panel.Padding.Horizontal;
            for (int i = buttons.Count - 1; i >= 0 && RequiredWidth() > available; i--)
                buttons[i].Collapsed = true;
        }

        private int RequiredWidth()
        {
            return panel.Controls.Cast<Control>()
                .Where(control => control.Visible)
                .Sum(control => (control.AutoSize ? control.PreferredSize.Width : control.Width) + control.Margin.Horizontal);
        }
    }
}
