using System.ComponentModel;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

namespace Melnotro.Designer.PcbDrawing
{
    partial class BoardFabricationViewPropertiesUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.navBarControl = new Melnotro.Designer.PcbDrawing.ExtendedNavBarControl();
            this.viewNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.viewNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.viewTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.boardLineStyleLabel = new System.Windows.Forms.Label();
            this.polygonFillModeComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.polygonFillModeLabel = new System.Windows.Forms.Label();
            this.drawingModeComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.drawingModeLabel = new System.Windows.Forms.Label();
            this.viewSideComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.viewSideLabel = new System.Windows.Forms.Label();
            this.layerComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.layerLabel = new System.Windows.Forms.Label();
            this.boardLineStyleEdit = new Melnotro.Designer.PcbDrawing.LineStyleButtonEdit();
            this.showOutOfBoardCopperCheckBox = new System.Windows.Forms.CheckBox();
            this.bindingDataForm = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.viewNavBarGroupControlContainer.SuspendLayout();
            this.viewTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polygonFillModeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drawingModeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSideComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layerComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boardLineStyleEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingDataForm)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.viewNavBarGroup;
            this.navBarControl.Controls.Add(this.viewNavBarGroupControlContainer);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.viewNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 271;
            this.navBarControl.Size = new System.Drawing.Size(271, 639);
            this.navBarControl.TabIndex = 0;
            // 
            // viewNavBarGroup
            // 
            this.viewNavBarGroup.Caption = "View";
            this.viewNavBarGroup.ControlContainer = this.viewNavBarGroupControlContainer;
            this.viewNavBarGroup.Expanded = true;
            this.viewNavBarGroup.GroupClientHeight = 190;
            this.viewNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.viewNavBarGroup.Name = "viewNavBarGroup";
            // 
            // viewNavBarGroupControlContainer
            // 
            this.viewNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.viewNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.viewNavBarGroupControlContainer.Controls.Add(this.viewTableLayoutPanel);
            this.viewNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.viewNavBarGroupControlContainer.Name = "viewNavBarGroupControlContainer";
            this.viewNavBarGroupControlContainer.Size = new System.Drawing.Size(249, 189);
            this.viewNavBarGroupControlContainer.TabIndex = 1;
            // 
            // viewTableLayoutPanel
            // 
            this.viewTableLayoutPanel.ColumnCount = 2;
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.viewTableLayoutPanel.Controls.Add(this.boardLineStyleLabel, 0, 4);
            this.viewTableLayoutPanel.Controls.Add(this.polygonFillModeComboBox, 1, 3);
            this.viewTableLayoutPanel.Controls.Add(this.polygonFillModeLabel, 0, 3);
            this.viewTableLayoutPanel.Controls.Add(this.drawingModeComboBox, 1, 2);
            this.viewTableLayoutPanel.Controls.Add(this.drawingModeLabel, 0, 2);
            this.viewTableLayoutPanel.Controls.Add(this.viewSideComboBox, 1, 1);
            this.viewTableLayoutPanel.Controls.Add(this.viewSideLabel, 0, 1);
            this.viewTableLayoutPanel.Controls.Add(this.layerComboBox, 1, 0);
            this.viewTableLayoutPanel.Controls.Add(this.layerLabel, 0, 0);
            this.viewTableLayoutPanel.Controls.Add(this.boardLineStyleEdit, 1, 4);
            this.viewTableLayoutPanel.Controls.Add(this.showOutOfBoardCopperCheckBox, 0, 5);
            this.viewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.viewTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.viewTableLayoutPanel.Name = "viewTableLayoutPanel";
            this.viewTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.viewTableLayoutPanel.RowCount = 6;
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.Size = new System.Drawing.Size(249, 189);
            this.viewTableLayoutPanel.TabIndex = 0;
            // 
            // boardLineStyleLabel
            // 
            this.boardLineStyleLabel.AutoSize = true;
            this.boardLineStyleLabel.Location = new System.Drawing.Point(8, 120);
            this.boardLineStyleLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.boardLineStyleLabel.Name = "boardLineStyleLabel";
            this.boardLineStyleLabel.Size = new System.Drawing.Size(84, 13);
            this.boardLineStyleLabel.TabIndex = 10;
            this.boardLineStyleLabel.Text = "Board Line Style";
            // 
            // polygonFillModeComboBox
            // 
            this.polygonFillModeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.polygonFillModeComboBox.EnterMoveNextControl = true;
            this.polygonFillModeComboBox.Location = new System.Drawing.Point(106, 92);
            this.polygonFillModeComboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.polygonFillModeComboBox.Name = "polygonFillModeComboBox";
            this.polygonFillModeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.polygonFillModeComboBox.PropertyName = null;
            this.polygonFillModeComboBox.PropertyValue = null;
            this.polygonFillModeComboBox.Size = new System.Drawing.Size(135, 20);
            this.polygonFillModeComboBox.TabIndex = 9;
            // 
            // polygonFillModeLabel
            // 
            this.polygonFillModeLabel.AutoSize = true;
            this.polygonFillModeLabel.Location = new System.Drawing.Point(8, 92);
            this.polygonFillModeLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.polygonFillModeLabel.Name = "polygonFillModeLabel";
            this.polygonFillModeLabel.Size = new System.Drawing.Size(90, 13);
            this.polygonFillModeLabel.TabIndex = 8;
            this.polygonFillModeLabel.Text = "Polygon Fill Mode";
            // 
            // drawingModeComboBox
            // 
            this.drawingModeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawingModeComboBox.EnterMoveNextControl = true;
            this.drawingModeComboBox.Location = new System.Drawing.Point(106, 64);
            this.drawingModeComboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.drawingModeComboBox.Name = "drawingModeComboBox";
            this.drawingModeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.drawingModeComboBox.PropertyName = null;
            this.drawingModeComboBox.PropertyValue = null;
            this.drawingModeComboBox.Size = new System.Drawing.Size(135, 20);
            this.drawingModeComboBox.TabIndex = 7;
            // 
            // drawingModeLabel
            // 
            this.drawingModeLabel.AutoSize = true;
            this.drawingModeLabel.Location = new System.Drawing.Point(8, 64);
            this.drawingModeLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.drawingModeLabel.Name = "drawingModeLabel";
            this.drawingModeLabel.Size = new System.Drawing.Size(76, 13);
            this.drawingModeLabel.TabIndex = 6;
            this.drawingModeLabel.Text = "Drawing Mode";
            // 
            // viewSideComboBox
            // 
            this.viewSideComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewSideComboBox.EnterMoveNextControl = true;
            this.viewSideComboBox.Location = new System.Drawing.Point(106, 36);
            this.viewSideComboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.viewSideComboBox.Name = "viewSideComboBox";
            this.viewSideComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.viewSideComboBox.PropertyName = null;
            this.viewSideComboBox.PropertyValue = null;
            this.viewSideComboBox.Size = new System.Drawing.Size(135, 20);
            this.viewSideComboBox.TabIndex = 5;
            // 
            // viewSideLabel
            // 
            this.viewSideLabel.AutoSize = true;
            this.viewSideLabel.Location = new System.Drawing.Point(8, 36);
            this.viewSideLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.viewSideLabel.Name = "viewSideLabel";
            this.viewSideLabel.Size = new System.Drawing.Size(54, 13);
            this.viewSideLabel.TabIndex = 4;
            this.viewSideLabel.Text = "View Side";
            // 
            // layerComboBox
            // 
            this.layerComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layerComboBox.EnterMoveNextControl = true;
            this.layerComboBox.Location = new System.Drawing.Point(106, 8);
            this.layerComboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layerComboBox.Name = "layerComboBox";
            this.layerComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.layerComboBox.PropertyName = null;
            this.layerComboBox.PropertyValue = null;
            this.layerComboBox.Size = new System.Drawing.Size(135, 20);
            this.layerComboBox.TabIndex = 3;
            // 
            // layerLabel
            // 
            this.layerLabel.AutoSize = true;
            this.layerLabel.Location = new System.Drawing.Point(8, 8);
            this.layerLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layerLabel.Name = "layerLabel";
            this.layerLabel.Size = new System.Drawing.Size(33, 13);
            this.layerLabel.TabIndex = 2;
            this.layerLabel.Text = "Layer";
            // 
            // boardLineStyleEdit
            // 
            this.boardLineStyleEdit.ComponentCompositionService = null;
            this.boardLineStyleEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.boardLineStyleEdit.LineStyleSettings = null;
            this.boardLineStyleEdit.Location = new System.Drawing.Point(106, 120);
            this.boardLineStyleEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.boardLineStyleEdit.Name = "boardLineStyleEdit";
            this.boardLineStyleEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.boardLineStyleEdit.Properties.ComponentCompositionService = null;
            this.boardLineStyleEdit.Properties.LineStyleSettings = null;
            this.boardLineStyleEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.boardLineStyleEdit.Size = new System.Drawing.Size(135, 20);
            this.boardLineStyleEdit.TabIndex = 11;
            // 
            // showOutOfBoardCopperCheckBox
            // 
            this.showOutOfBoardCopperCheckBox.AutoSize = true;
            this.viewTableLayoutPanel.SetColumnSpan(this.showOutOfBoardCopperCheckBox, 2);
            this.showOutOfBoardCopperCheckBox.Location = new System.Drawing.Point(7, 147);
            this.showOutOfBoardCopperCheckBox.Name = "showOutOfBoardCopperCheckBox";
            this.showOutOfBoardCopperCheckBox.Size = new System.Drawing.Size(153, 17);
            this.showOutOfBoardCopperCheckBox.TabIndex = 12;
            this.showOutOfBoardCopperCheckBox.Text = "Show Out of Board Copper";
            this.showOutOfBoardCopperCheckBox.UseVisualStyleBackColor = true;
            // 
            // BoardFabricationViewPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "BoardFabricationViewPropertiesUI";
            this.Size = new System.Drawing.Size(271, 639);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.viewNavBarGroupControlContainer.ResumeLayout(false);
            this.viewTableLayoutPanel.ResumeLayout(false);
            this.viewTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polygonFillModeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drawingModeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSideComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layerComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boardLineStyleEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingDataForm)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer viewNavBarGroupControlContainer;
        private TableLayoutPanel viewTableLayoutPanel;
        private PropertyComboBox layerComboBox;
        private Label layerLabel;
        private PropertyComboBox viewSideComboBox;
        private Label viewSideLabel;
        private PropertyComboBox drawingModeComboBox;
        private Label drawingModeLabel;
        private PropertyComboBox polygonFillModeComboBox;
        private Label polygonFillModeLabel;
        private Label boardLineStyleLabel;
        private LineStyleButtonEdit boardLineStyleEdit;
        private CheckBox showOutOfBoardCopperCheckBox;
        private BindingSource bindingDataForm;
        private DevExpress.XtraNavBar.NavBarGroup viewNavBarGroup;
    }
}
