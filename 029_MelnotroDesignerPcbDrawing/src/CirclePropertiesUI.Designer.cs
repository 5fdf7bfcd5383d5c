namespace Melnotro.Designer.PcbDrawing
{
    partial class CirclePropertiesUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Melnotro.Designer.PcbDrawing.ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup geometryNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer geometryNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel geometryTableLayoutPanel;
        private System.Windows.Forms.Label startPointXLabel;
        private Melnotro.Designer.PcbDrawing.LengthTextBox startPointXTextBox;
        private Melnotro.Designer.PcbDrawing.LengthTextBox startPointYTextBox;
        private System.Windows.Forms.Label startPointYLabel;
        private System.Windows.Forms.Label widthLabel;
        private Melnotro.Designer.PcbDrawing.LengthTextBox radiusTextBox;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroup lineStyleNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private LineStyleButtonEdit lineStyleButtonEdit;
        private System.Windows.Forms.Label label9;
        private FillStyleButtonEdit backgroundColor;
    }
}
