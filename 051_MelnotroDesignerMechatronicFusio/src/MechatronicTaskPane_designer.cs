using System.ComponentModel;

namespace Melnotro.Designer.Mechatronic.FusionAddIn
{
    partial class MechatronicTaskPane
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, never from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Base disposal runs last so the container is released before the control itself.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            SuspendLayout();
            // 
            // MechatronicTaskPane
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Name = "MechatronicTaskPane";
            Size = new System.Drawing.Size(933, 546);
            ResumeLayout(false);
        }

        #endregion
    }
}
