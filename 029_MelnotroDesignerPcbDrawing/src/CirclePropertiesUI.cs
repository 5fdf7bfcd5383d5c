/*
 * Shows and edits a drawn circle's center, radius, line style and fill style by relaying values
 * between editor controls and a CirclePropertiesViewModel. Initialize builds the controls, then
 * hands each editor the view model's unit conversions provider and subscribes to its change event,
 * whose handler writes the new value into the view model. In the other direction,
 * OnViewModelPropertyValuesChanged copies the view model's current values back into every editor.
 * Document option changes arrive through a callback the constructor registers on the view model,
 * and refresh the line style editor's settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// This class represents a UI which shows the properties of a drawn circle.
    /// </summary>
    internal partial class CirclePropertiesUI : PropertiesUIBase
    {
        /// <summary>
        /// Assigned by the constructor; the MEF Import attribute also lets a composition container
        /// set it.
        /// </summary>
        [Import]
        private IComponentCompositionService componentCompositionService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CirclePropertiesUI"/> class.
        /// </summary>
        /// <param name="componentCompositionService">Component composition service.</param>
        /// <param name="viewModel">View model to use for this UI.</param>
        public CirclePropertiesUI(IComponentCompositionService componentCompositionService, CirclePropertiesViewModel viewModel)
            : base(componentCompositionService, viewModel)
        {
            this.componentCompositionService = componentCompositionService;
            // Order matters here: the field must be set before Initialize, which passes it to both
            // style editors. Initialize also reads ViewModel, so it runs after the base
            // constructor has received the view model.
            this.Initialize();
            // A plain assignment, so this replaces any callback stored earlier rather than adding
            // to it.
            viewModel.ActionByDocumentOptionsChanged = this.ActionDocumentOptionsChanged;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CirclePropertiesUI"/> class.
        /// </summary>
        public CirclePropertiesUI()
        {
            this.Initialize();
        }

        /// <summary>
        /// Gets the view model for this UI.
        /// </summary>
        protected new CirclePropertiesViewModel ViewModel
        {
            get
            {
                // A direct cast, so a stored view model of another type throws
                // InvalidCastException instead of returning null.
                return (CirclePropertiesViewModel)this.ViewModelProperties;
            }
        }

        private void Initialize()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because the nav bar and its groups exist only from
            // then on.
            this.SetAllNavBarGroupsToAutoHeight(this.navBarControl);

            // Each editor is wired the same way: it gets the unit conversions provider, and its
            // commit event is routed to a handler that writes one view model property.
            this.startPointXTextBox.UnitConversionsProvider = this.ViewModel.UnitConversionsProvider;
            this.startPointXTextBox.PropertyValueChangeCommitted += this.StartPointXTextBox_PropertyValueChangeCommitted;

            this.startPointYTextBox.UnitConversionsProvider = this.ViewModel.UnitConversionsProvider;
            this.startPointYTextBox.PropertyValueChangeCommitted += this.StartPointYTextBox_PropertyValueChangeCommitted;

            this.radiusTextBox.UnitConversionsProvider = this.ViewModel.UnitConversionsProvider;
            // The radius box uses the handler named WidthTextBox_PropertyValueChangeCommitted,
            // which sets Radius.
            this.radiusTextBox.PropertyValueChangeCommitted += this.WidthTextBox_PropertyValueChangeCommitted;

            this.lineStyleButtonEdit.UnitConversionsProvider = this.ViewModel.UnitConversionsProvider;
            this.lineStyleButtonEdit.ComponentCompositionService = this.componentCompositionService;
            this.lineStyleButtonEdit.LineStyleChanged += StyleLineStyleButtonEdit_LineStyleChanged;

            this.backgroundColor.UnitConversionsProvider = this.ViewModel.UnitConversionsProvider;
            this.backgroundColor.ComponentCompositionService = this.componentCompositionService;
            this.backgroundColor.FillStyleChanged += BackgroundColorFillStyleChanged;
        }

        private void BackgroundColorFillStyleChanged(object sender, EventArgs e)
        {
            // Stores a Clone() result, so the view model does not receive the editor's own
            // FillStyle instance.
            ViewModel.FillStyle = backgroundColor.FillStyle.Clone();
        }

        private void StartPointXTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            this.ViewModel.CenterX = this.startPointXTextBox.PropertyValue;
        }

        private void StartPointYTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            this.ViewModel.CenterY = this.startPointYTextBox.PropertyValue;
        }

        private void WidthTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            this.ViewModel.Radius = this.radiusTextBox.PropertyValue;
        }

        /// <summary>
        /// Executed when the <see cref="PropertiesUIBase.ViewModelProperties"/>'s, that are not bound, value changes.
        /// </summary>
        /// <param name="sender">Sender of the props changed.</param>
        /// <param name="e">Property changed event args.</param>
        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnViewModelPropertyValuesChanged(sender, e);

            // Every editor is refreshed on each notification whatever e.PropertyName is, so a
            // change to one property rewrites all the displayed values.
            startPointXTextBox.PropertyValue = ViewModel.Center.X;
            startPointYTextBox.PropertyValue = ViewModel.Center.Y;

            radiusTextBox.PropertyValue = ViewModel.Radius;

            lineStyleButtonEdit.LineStyle = ViewModel.LineStyle;

            // Cloned here as well, matching BackgroundColorFillStyleChanged; the line style on the
            // line above is assigned without a clone.
            backgroundColor.FillStyle = ViewModel.FillStyle.Clone();
        }

        private void StyleLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
        {
            ViewModel.LineStyle = lineStyleButtonEdit.LineStyle;
        }

        /// <summary>
        /// Handles updating properties upon change of document related options.
        /// </summary>
        /// <param name="drawingDocument">Document calling the options change.</param>
        /// <param name="e">Property event args.</param>
        private void ActionDocumentOptionsChanged(DrawingDocument drawingDocument, PropertyChangedEventArgs e)
        {
            // The settings are copied on every options change, whichever property changed.
            lineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;
            if (e.PropertyName == "LineStyleSettings")
            {
                // The editor is repainted only for a line style that refers to a dash pattern or
                // thickness preset by id; a style with neither id is not repainted.
                if (ViewModel.LineStyle.DashPatternPresetId != null || ViewModel.LineStyle.ThicknessPresetId != null)
                {
                    lineStyleButtonEdit.Invalidate();
                }
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when Dispose is called with disposing true and
            // components has been created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl = new Melnotro.Designer.PcbDrawing.ExtendedNavBarControl();
            this.geometryNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.geometryNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.geometryTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.radiusTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.startPointYTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.startPointYLabel = new System.Windows.Forms.Label();
            this.startPointXLabel = new System.Windows.Forms.Label();
            this.startPointXTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.widthLabel = new System.Windows.Forms.Label();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lineStyleButtonEdit = new Melnotro.Designer.PcbDrawing.LineStyleButtonEdit();
            this.lineStyleNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.label9 = new System.Windows.Forms.Label();
            this.backgroundColor = new Melnotro.Designer.PcbDrawing.FillStyleButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.geometryNavBarGroupControlContainer.SuspendLayout();
            this.geometryTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radiusTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointYTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointXTextBox.Properties)).BeginInit();
            this.navBarGroupControlContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.geometryNavBarGroup;
            this.navBarControl.Controls.Add(this.geometryNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.geometryNavBarGroup,
            this.lineStyleNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 267;
            this.navBarControl.Size = new System.Drawing.Size(267, 639);
            this.navBarControl.TabIndex = 0;
            // 
            // geometryNavBarGroup
            // 
            this.geometryNavBarGroup.Caption = "Geometry";
            this.geometryNavBarGroup.ControlContainer = this.geometryNavBarGroupControlContainer;
            this.geometryNavBarGroup.Expanded = true;
            this.geometryNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.geometryNavBarGroup.Name = "geometryNavBarGroup";
            // 
            // geometryNavBarGroupControlContainer
            // 
            this.geometryNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.geometryNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.geometryNavBarGroupControlContainer.Controls.Add(this.geometryTableLayoutPanel);
            this.geometryNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.geometryNavBarGroupControlContainer.Name = "geometryNavBarGroupControlContainer";
            this.geometryNavBarGroupControlContainer.Size = new System.Drawing.Size(245, 96);
            this.geometryNavBarGroupControlContainer.TabIndex = 0;
            // 
            // geometryTableLayoutPanel
            // 
            this.geometryTableLayoutPanel.AutoScroll = true;
            this.geometryTableLayoutPanel.AutoSize = true;
            this.geometryTableLayoutPanel.ColumnCount = 2;
            this.geometryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.geometryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.geometryTableLayoutPanel.Controls.Add(this.radiusTextBox, 1, 2);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointYTextBox, 1, 1);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointYLabel, 0, 1);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointXLabel, 0, 0);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointXTextBox, 1, 0);
            this.geometryTableLayoutPanel.Controls.Add(this.widthLabel, 0, 2);
            this.geometryTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.geometryTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.geometryTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.geometryTableLayoutPanel.Name = "geometryTableLayoutPanel";
            this.geometryTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.geometryTableLayoutPanel.RowCount = 4;
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.Size = new System.Drawing.Size(245, 92);
            this.geometryTableLayoutPanel.TabIndex = 0;
            // 
            // radiusTextBox
            // 
            this.radiusTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radiusTextBox.EnterMoveNextControl = true;
            this.radiusTextBox.Location = new System.Drawing.Point(92, 64);
            this.radiusTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.radiusTextBox.MaxValue = "9999.0000mm";
            this.radiusTextBox.MinValue = "0.0100mm";
            this.radiusTextBox.Name = "radiusTextBox";
            this.radiusTextBox.PropertyName = null;
            this.radiusTextBox.Size = new System.Drawing.Size(145, 20);
            this.radiusTextBox.TabIndex = 2;
            // 
            // startPointYTextBox
            // 
            this.startPointYTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.startPointYTextBox.EnterMoveNextControl = true;
            this.startPointYTextBox.Location = new System.Drawing.Point(92, 36);
            this.startPointYTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.startPointYTextBox.MaxValue = null;
            this.startPointYTextBox.MinValue = null;
            this.startPointYTextBox.Name = "startPointYTextBox";
            this.startPointYTextBox.PropertyName = null;
            this.startPointYTextBox.Size = new System.Drawing.Size(145, 20);
            this.startPointYTextBox.TabIndex = 1;
            // 
            // startPointYLabel
            // 
            this.startPointYLabel.AutoSize = true;
            this.startPointYLabel.Location = new System.Drawing.Point(8, 37);
            this.startPointYLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.startPointYLabel.Name = "startPointYLabel";
            this.startPointYLabel.Size = new System.Drawing.Size(76, 13);
            this.startPointYLabel.TabIndex = 2;
            this.startPointYLabel.Text = "Center Point Y";
            // 
            // startPointXLabel
            // 
            this.startPointXLabel.AutoSize = true;
            this.startPointXLabel.Location = new System.Drawing.Point(8, 9);
            this.startPointXLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.startPointXLabel.Name = "startPointXLabel";
            this.startPointXLabel.Size = new System.Drawing.Size(76, 13);
            this.startPointXLabel.TabIndex = 0;
            this.startPointXLabel.Text = "Center Point X";
            // 
            // startPointXTextBox
            // 
            this.startPointXTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.startPointXTextBox.EnterMoveNextControl = true;
            this.startPointXTextBox.Location = new System.Drawing.Point(92, 8);
            this.startPointXTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.startPointXTextBox.MaxValue = null;
            this.startPointXTextBox.MinValue = null;
            this.startPointXTextBox.Name = "startPointXTextBox";
            this.startPointXTextBox.PropertyName = null;
            this.startPointXTextBox.Size = new System.Drawing.Size(145, 20);
            this.startPointXTextBox.TabIndex = 0;
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(8, 65);
            this.widthLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(39, 13);
            this.widthLabel.TabIndex = 4;
            this.widthLabel.Text = "Radius";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.tableLayoutPanel1);
            this.navBarGroupControlContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(245, 60);
            this.navBarGroupControlContainer1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.backgroundColor, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lineStyleButtonEdit, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(245, 60);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Line";
            // 
            // lineStyleButtonEdit
            // 
            this.lineStyleButtonEdit.ComponentCompositionService = null;
            this.lineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineStyleButtonEdit.EditValue = "#FF000000 ";
            this.lineStyleButtonEdit.LineStyleSettings = null;
            this.lineStyleButtonEdit.Location = new System.Drawing.Point(75, 4);
            this.lineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.lineStyleButtonEdit.Name = "lineStyleButtonEdit";
            this.lineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.lineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.lineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.lineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lineStyleButtonEdit.Size = new System.Drawing.Size(166, 20);
            this.lineStyleButtonEdit.TabIndex = 0;
            // 
            // lineStyleNavBarGroup
            // 
            this.lineStyleNavBarGroup.Caption = "Styles";
            this.lineStyleNavBarGroup.ControlContainer = this.navBarGroupControlContainer1;
            this.lineStyleNavBarGroup.Expanded = true;
            this.lineStyleNavBarGroup.GroupClientHeight = 61;
            this.lineStyleNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.lineStyleNavBarGroup.Name = "lineStyleNavBarGroup";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(4, 34);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 22);
            this.label9.TabIndex = 13;
            this.label9.Text = "Background";
            // 
            // backgroundColor
            // 
            this.backgroundColor.ComponentCompositionService = null;
            this.backgroundColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgroundColor.Location = new System.Drawing.Point(75, 32);
            this.backgroundColor.Margin = new System.Windows.Forms.Padding(4);
            this.backgroundColor.Name = "backgroundColor";
            this.backgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.backgroundColor.Properties.ComponentCompositionService = null;
            this.backgroundColor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.backgroundColor.Size = new System.Drawing.Size(166, 20);
            this.backgroundColor.TabIndex = 14;
            this.backgroundColor.ToolTip = "Solid, #FF000000";
            // 
            // CirclePropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CirclePropertiesUI";
            this.Size = new System.Drawing.Size(267, 639);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.geometryNavBarGroupControlContainer.ResumeLayout(false);
            this.geometryNavBarGroupControlContainer.PerformLayout();
            this.geometryTableLayoutPanel.ResumeLayout(false);
            this.geometryTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radiusTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointYTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointXTextBox.Properties)).EndInit();
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColor.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
