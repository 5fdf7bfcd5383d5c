using System.ComponentModel;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.UI
{
    partial class TaskpaneForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The static reference is cleared so that Fusion360Application does not keep a
            // disposed form.
            Fusion360Application.PullWindow = null;

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(TaskpaneForm));
            SuspendLayout();
            // 
            // TaskpaneForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(400, 720);
            MinimumSize = new System.Drawing.Size(330, 720);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(2);
            Name = "TaskpaneForm";
            Text = "Melnotro CoDesigner";

            ResumeLayout(false);

            Fusion360Application.PullWindow = this;
        }

        #endregion
    }
}
