namespace CreoApp.CreoHost
{
    partial class TaskpaneForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskpaneForm));
            this.TestActionButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TestActionButton
            // 
            this.TestActionButton.Location = new System.Drawing.Point(681, 532);
            this.TestActionButton.Margin = new System.Windows.Forms.Padding(4);
            this.TestActionButton.Name = "TestActionButton";
            this.TestActionButton.Size = new System.Drawing.Size(236, 28);
            this.TestActionButton.TabIndex = 0;
            this.TestActionButton.Text = "TestAction";
            this.TestActionButton.UseVisualStyleBackColor = true;
            this.TestActionButton.Click += new System.EventHandler(this.TestActionButton_Click);
            // 
            // TaskpaneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 575);
            this.ControlBox = false;
            this.Controls.Add(this.TestActionButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TaskpaneForm";
            this.Text = "Melnotro CoDesigner";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button TestActionButton;
    }
}
