using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.NXAddIn.UI
{
    /// <summary>
    /// The floating window TaskpaneView shows the CoDesigner panel in (NX has no docked task pane for add-ins).
    /// </summary>
    public class TaskpaneForm : Form
    {
        public TaskpaneForm()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(400, 720);
            MinimumSize = new System.Drawing.Size(330, 720);
            Margin = new Padding(2);
            Name = "TaskpaneForm";
            Text = "Melnotro CoDesigner";
            ResumeLayout(false);
        }
    }
}
