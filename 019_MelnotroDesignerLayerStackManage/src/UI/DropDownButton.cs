using System.Drawing;
using System.Windows.Forms;

namespace Melnotro.Designer.LayerStackManager.UI
{
    /// <summary>
    /// A button that opens its SplitMenuStrip under itself when pressed and shows a drop-down
    /// arrow. Written for this build from the designer code that places it (Presets, Add Layer).
    /// </summary>
    internal class DropDownButton : Button
    {
        private const int ArrowAreaWidth = 16;

        public ContextMenuStrip SplitMenuStrip { get; set; }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (mevent.Button == MouseButtons.Left && SplitMenuStrip != null)
            {
                SplitMenuStrip.Show(this, new Point(0, Height), ToolStripDropDownDirection.BelowRight);
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = Width - ArrowAreaWidth / 2 - 4;
            int y = Height / 2 - 1;
            Point[] arrow = { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) };
            using (Brush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                pevent.Graphics.FillPolygon(brush, arrow);
            }
        }
    }
}
