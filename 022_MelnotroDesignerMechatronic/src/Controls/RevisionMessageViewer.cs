using System;
using System.Drawing;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Controls.Props;

namespace Melnotro.Designer.Mechatronic.Controls
{
    /// <summary>
    /// Asks for the revision of one row of the viewer; the handler sets Revision (left null, the row shows as loading).
    /// </summary>
    public class RevisionRowEventArgs : EventArgs
    {
        public RevisionRowEventArgs(int rowIndex)
        {
            RowIndex = rowIndex;
        }

        /// <summary>The row, 0 to Count - 1 (row 0 at the top).</summary>
        public int RowIndex { get; }

        public DesignRevisionData Revision { get; set; }
    }

    /// <summary>
    /// Virtual list of revision messages (written from the collaboration panels' uses): it holds only Count and asks
    /// for each row it draws through RevisionGetData. A row is a message box with the author, the time stamp and the
    /// comment; the current user's revisions (CurrentUserID) use MyMessageAppearance, the others' TheirMessageAppearance.
    /// </summary>
    public class RevisionMessageViewer : UserControl
    {
        private readonly VScrollBar scrollBar = new VScrollBar { Dock = DockStyle.Right };
        private int count;
        private int selectedRow = -1;

        public RevisionMessageViewer()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            Controls.Add(scrollBar);
            scrollBar.ValueChanged += (s, e) => Invalidate();
        }

        public event EventHandler<RevisionRowEventArgs> RevisionGetData;

        public RevisionViewAppearance AppearanceProps { get; set; } = new RevisionViewAppearance();

        /// <summary>The user whose revisions are drawn as the own messages.</summary>
        public string CurrentUserID { get; set; } = string.Empty;

        /// <summary>The number of rows; setting it scrolls back to the top when the rows no longer reach there.</summary>
        public int Count
        {
            get => count;
            set
            {
                count = Math.Max(0, value);
                if (selectedRow >= count)
                    selectedRow = -1;
                UpdateScrollBar();
                Invalidate();
            }
        }

        private Font RowFont => AppearanceProps?.MainFont ?? Font;

        /// <summary>Three text lines (author and time, two lines of comment) and the message margins.</summary>
        private int RowHeight
        {
            get
            {
                var margin = AppearanceProps?.MyMessageAppearance?.Margin ?? Padding.Empty;
                return RowFont.Height * 3 + 8 + margin.Vertical;
            }
        }

        private int VisibleRows => Math.Max(1, ClientSize.Height / RowHeight);

        private void UpdateScrollBar()
        {
            scrollBar.Minimum = 0;
            scrollBar.LargeChange = VisibleRows;
            scrollBar.Maximum = Math.Max(0, count - 1);
            scrollBar.Enabled = count > VisibleRows;
            if (scrollBar.Value > Math.Max(0, count - VisibleRows))
                scrollBar.Value = Math.Max(0, count - VisibleRows);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBar();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int value = scrollBar.Value - Math.Sign(e.Delta);
            scrollBar.Value = Math.Max(0, Math.Min(value, Math.Max(0, count - VisibleRows)));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int row = scrollBar.Value + e.Y / RowHeight;
            selectedRow = row < count ? row : -1;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var appearance = AppearanceProps ?? new RevisionViewAppearance();
            var width = ClientSize.Width - (scrollBar.Visible ? scrollBar.Width : 0);
            e.Graphics.Clear(appearance.BackColor);

            for (int i = 0; i <= VisibleRows && scrollBar.Value + i < count; i++)
            {
                int row = scrollBar.Value + i;
                var bounds = new Rectangle(0, i * RowHeight, width, RowHeight);
                if (appearance.ShowSelected && row == selectedRow)
                {
                    using (var brush = new SolidBrush(appearance.SelectedColor))
                        e.Graphics.FillRectangle(brush, bounds);
                }

                var args = new RevisionRowEventArgs(row);
                RevisionGetData?.Invoke(this, args);
                DrawRow(e.Graphics, bounds, args.Revision, appearance);
            }
        }

        private void DrawRow(Graphics graphics, Rectangle bounds, DesignRevisionData revision, RevisionViewAppearance appearance)
        {
            bool mine = revision != null && !string.IsNullOrEmpty(CurrentUserID) && revision.UserID == CurrentUserID;
            var look = (mine ? appearance.MyMessageAppearance : appearance.TheirMessageAppearance) ?? new MessageAppearance();
            var box = new Rectangle(bounds.Left + look.Margin.Left, bounds.Top + look.Margin.Top,
                Math.Max(0, bounds.Width - look.Margin.Horizontal), Math.Max(0, bounds.Height - look.Margin.Vertical));

            using (var back = new SolidBrush(look.BackColor))
            using (var line = new Pen(look.LineColor, look.LineWidth))
            {
                graphics.FillRectangle(back, box);
                graphics.DrawRectangle(line, box);
            }

            var font = RowFont;
            var text = new Rectangle(box.Left + 4, box.Top + 4, Math.Max(0, box.Width - 8), Math.Max(0, box.Height - 8));
            if (revision == null)
            {
                TextRenderer.DrawText(graphics, "Loading...", font, text, look.TextColor, TextFormatFlags.Left);
                return;
            }

            string author = revision.UserName ?? revision.CachedUserName ?? revision.UserID ?? string.Empty;
            string time = revision.Timestamp.ToLocalTime().ToString(appearance.FormatDateTime);
            TextRenderer.DrawText(graphics, author, font, text, look.ContactColor, TextFormatFlags.Left);
            TextRenderer.DrawText(graphics, time, font, text, look.TextColor, TextFormatFlags.Right);
            var comment = new Rectangle(text.Left, text.Top + font.Height, text.Width, Math.Max(0, text.Height - font.Height));
            TextRenderer.DrawText(graphics, revision.Comment ?? string.Empty, font, comment, look.TextColor,
                TextFormatFlags.Left | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }
    }
}
