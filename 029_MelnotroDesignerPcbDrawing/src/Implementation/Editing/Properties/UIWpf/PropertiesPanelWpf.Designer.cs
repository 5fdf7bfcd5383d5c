namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UIWpf
{
    partial class PropertiesPanelWpf
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Integration.ElementHost HostPanelProperties;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.HostPanelProperties = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // HostPanelProperties
            // 
            this.HostPanelProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HostPanelProperties.Location = new System.Drawing.Point(0, 0);
            this.HostPanelProperties.Name = "HostPanelProperties";
            this.HostPanelProperties.Size = new System.Drawing.Size(394, 413);
            this.HostPanelProperties.TabIndex = 1;
            this.HostPanelProperties.Child = null;
            // 
            // PropertiesPanelWpf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HostPanelProperties);
            this.Name = "PropertiesPanelWpf";
            this.Size = new System.Drawing.Size(394, 413);
            this.ResumeLayout(false);
        }
    }
}
