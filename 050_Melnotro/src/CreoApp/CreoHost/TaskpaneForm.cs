/*
 * A Windows Forms task pane that hides its test button and sets its size and minimum size from
 * values given at 96 DPI.
 */
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using System;
using System.Windows.Forms;

namespace CreoApp.CreoHost
{
    public partial class TaskpaneForm : Form
    {
        public TaskpaneForm()
        {
            InitializeComponent();

            //Hide test action button
            TestActionButton.Visible = false;
            Size = ScaleFromToCurrenpDpi(new System.Drawing.Size(400,700),96);
            MinimumSize = ScaleFromToCurrenpDpi(new System.Drawing.Size(330, 700), 96);
        }
        #region Buttons
        /// <summary>
        /// Test action action button
        /// </summary>
        private void TestActionButton_Click(object sender, EventArgs e)
        {
            DevelopmentTesting.Action();
        }

        #endregion
        /// <summary>
        /// Multiplies by the screen's current DPI over fromDpi and truncates to whole pixels. For
        /// example, at 120 DPI the 330 minimum width gives 412.5, which becomes 412. At exactly the
        /// source DPI on both axes the size is returned unchanged.
        /// </summary>
        private System.Drawing.Size ScaleFromToCurrenpDpi(System.Drawing.Size sourceSize, float fromDpi)
        {
            using (var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                var currentDpiX = graphics.DpiX;
                var currentDpiY = graphics.DpiY;
                if (Math.Abs(fromDpi - currentDpiX) <= float.Epsilon && Math.Abs(fromDpi - currentDpiY) <= float.Epsilon)
                    return sourceSize;

                return new System.Drawing.Size((int)(sourceSize.Width / fromDpi * currentDpiX), (int)(sourceSize.Height / fromDpi * currentDpiY));
            }
        }
    }
}
