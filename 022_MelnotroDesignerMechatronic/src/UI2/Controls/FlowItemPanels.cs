using System;
using System.Drawing;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Controls.Enums;
using Melnotro.Designer.Mechatronic.Properties;

namespace Melnotro.Designer.Mechatronic.UI2.Controls
{
    /// <summary>
    /// The push panel of the collaboration panel: the comment to push with, Post and a close button. Either button
    /// raises PanelClosed; the owner hides the panel.
    /// </summary>
    public class PostPanel : BaseFlowItemControl
    {
        private readonly TextBox commentTextBox;

        public PostPanel(Panel argParent) : base(argParent)
        {
            commentTextBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Height = 60 };
            var postButton = new Button { Text = "Post", AutoSize = true, Anchor = AnchorStyles.Right };
            postButton.Click += (sender, e) => OnPanelClosed(PanelClosedResult.Control);

            var layout = FlowItemLayout.Create(this, "Comment for the push:", commentTextBox, postButton,
                () => OnPanelClosed(PanelClosedResult.Close));
            Controls.Add(layout);
            UpdateControls();
        }

        public event EventHandler<PanelClosedEvent> PanelClosed;

        public string CommentText
        {
            get => commentTextBox.Text;
            set => commentTextBox.Text = value;
        }

        /// <summary>Hides the panel and clears its comment for the next push.</summary>
        public void HidePanel()
        {
            Visible = false;
            commentTextBox.Text = string.Empty;
        }

        private void OnPanelClosed(PanelClosedResult result)
        {
            PanelClosed?.Invoke(this, new PanelClosedEvent(result));
        }
    }

    /// <summary>
    /// The notification panel: the latest incoming revision (author, time, comment), View Changes and a close button.
    /// Either button raises PanelClosed; the owner hides the panel.
    /// </summary>
    public class NotificationPanel : BaseFlowItemControl
    {
        private readonly Label messageLabel;

        public NotificationPanel(Panel argParent) : base(argParent)
        {
            messageLabel = new Label { Dock = DockStyle.Fill, Height = 40 };
            var viewButton = new Button { Text = "View Changes", AutoSize = true, Anchor = AnchorStyles.Right };
            viewButton.Click += (sender, e) => OnPanelClosed(NotificationPanelClosedResult.Control);

            var layout = FlowItemLayout.Create(this, "New changes were pushed.", messageLabel, viewButton,
                () => OnPanelClosed(NotificationPanelClosedResult.Close));
            Controls.Add(layout);
            UpdateControls();
        }

        public event EventHandler<NotificationPanelClosedEvent> PanelClosed;

        /// <summary>Shows the revision's author, time stamp and comment (null: no revision text).</summary>
        public void SetRevision(DesignRevisionData revision)
        {
            messageLabel.Text = revision == null
                ? string.Empty
                : string.Format("{0}, {1:g}: {2}", revision.UserName ?? revision.CachedUserName ?? revision.UserID,
                    revision.Timestamp.ToLocalTime(), revision.Comment);
        }

        private void OnPanelClosed(NotificationPanelClosedResult result)
        {
            PanelClosed?.Invoke(this, new NotificationPanelClosedEvent(result));
        }
    }

    /// <summary>The common layout of the post and notification panels: title and close button, body, action button.</summary>
    internal static class FlowItemLayout
    {
        public static TableLayoutPanel Create(Control owner, string title, Control body, Button actionButton, Action close)
        {
            var closeButton = new Button
            {
                Image = Resources.close2,
                FlatStyle = FlatStyle.Flat,
                Size = new Size(19, 19),
                Anchor = AnchorStyles.Top | AnchorStyles.Right
            };
            closeButton.FlatAppearance.BorderColor = SystemColors.Control;
            closeButton.Click += (sender, e) => close();

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, Padding = new Padding(5) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.Controls.Add(new Label { Text = title, AutoSize = true }, 0, 0);
            layout.Controls.Add(closeButton, 1, 0);
            layout.Controls.Add(body, 0, 1);
            layout.SetColumnSpan(body, 2);
            layout.Controls.Add(actionButton, 1, 2);

            owner.Height = body.Height + actionButton.PreferredSize.Height + closeButton.Height + 30;
            return layout;
        }
    }
}
