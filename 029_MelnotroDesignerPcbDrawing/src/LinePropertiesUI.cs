/*
 * A WinForms panel for editing one line: its start and end coordinates and its line style,
 * arranged in two collapsible nav bar groups. Edits flow one way through committed events into the
 * typed view model's setters, and view model changes flow back through
 * OnViewModelPropertyValuesChanged, which rewrites every control. The view model also calls back
 * into the panel when document options change, so the style editor can pick up new preset
 * settings.
 */
namespace Melnotro.Designer.PcbDrawing
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Drawing;
    using System.Windows.Forms;
    using Melnotro.Designer.PcbDrawing.Contracts;
    using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
    using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.Controls;
    using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

    internal class LinePropertiesUI : PropertiesUIBase
    {
        #region Private Fields

        [Import]
        private IComponentCompositionService componentCompositionService;

        #endregion Private Fields

        #region Private Methods

        /// <summary>
        /// Called by the view model through the delegate hooked in the constructor, for any
        /// document option change.
        /// </summary>
        private void ActionDocumentOptionsChanged(DrawingDocument drawingDocument, PropertyChangedEventArgs e)
        {
            // The settings are copied on every change, whatever property changed, so the editor
            // never holds stale settings.
            styleLineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;

            if (e.PropertyName == "LineStyleSettings")
            {
                // A repaint is needed only when the current style refers to a preset by id,
                // because the editor reads those presets from the settings just replaced; a style
                // with both ids null is drawn without them.
                if (ViewModel.LineStyle.DashPatternPresetId != null || ViewModel.LineStyle.ThicknessPresetId != null)
                {
                    styleLineStyleButtonEdit.Invalidate();
                }
            }
        }

        /// <summary>
        /// Refreshes all five controls from the view model on any change, not just the property
        /// named in e.
        /// </summary>
        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            startPointXTextBox.PropertyValue = ViewModel.StartPoint.X;
            startPointYTextBox.PropertyValue = ViewModel.StartPoint.Y;
            endPointXTextBox.PropertyValue = ViewModel.EndPoint.X;
            endPointYTextBox.PropertyValue = ViewModel.EndPoint.Y;

            styleLineStyleButtonEdit.LineStyle = ViewModel.LineStyle;
        }

        #endregion Private Methods

        #region Construction and Finalization

        /// <summary>
        /// Initialize runs first so that the controls exist and are wired before the view model can
        /// invoke the callback; the assignment replaces any callback already set on that view
        /// model.
        /// </summary>
        public LinePropertiesUI(IComponentCompositionService componentCompositionService, LinePropertiesViewModel viewModel) : base(componentCompositionService, viewModel)
        {
            this.Initialize();
            viewModel.ActionByDocumentOptionsChanged = ActionDocumentOptionsChanged;
        }

        /// <summary>
        /// Builds the controls without hooking the document options callback.
        /// </summary>
        public LinePropertiesUI()
        {
            this.Initialize();
        }

        #endregion Construction and Finalization

        #region Private Properties

        /// <summary>
        /// Explicit cast: it throws if the base holds a view model of another type, and returns
        /// null if none is held.
        /// </summary>
        protected LinePropertiesViewModel ViewModel
        {
            get
            {
                return (LinePropertiesViewModel)this.ViewModelProperties;
            }
        }

        #endregion Private Properties

        #region Methods

        /// <summary>
        /// InitializeComponent must come first, since every control used below is created there.
        /// </summary>
        private void Initialize()
        {
            InitializeComponent();
            SetAllNavBarGroupsToAutoHeight(navBarControl);

            // Each coordinate box gets the view model's unit conversions and writes back only when
            // an edit is committed, so the view model receives one write per commit.
            startPointXTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            startPointXTextBox.PropertyValueChangeCommitted += StartPointXTextBox_PropertyValueChangeCommitted;
            startPointYTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            startPointYTextBox.PropertyValueChangeCommitted += StartPointYTextBox_PropertyValueChangeCommitted;
            endPointXTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            endPointXTextBox.PropertyValueChangeCommitted += EndPointXTextBox_PropertyValueChangeCommitted;
            endPointYTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            endPointYTextBox.PropertyValueChangeCommitted += EndPointYTextBox_PropertyValueChangeCommitted;

            styleLineStyleButtonEdit.LineStyleChanged += StyleLineStyleButtonEdit_LineStyleChanged;
            styleLineStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            styleLineStyleButtonEdit.ComponentCompositionService = componentCompositionService;
        }

        /// <summary>
        /// Forwards the style picked in the editor to the view model, which in turn raises the
        /// change that OnViewModelPropertyValuesChanged handles.
        /// </summary>
        private void StyleLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
        {
            ViewModel.LineStyle = styleLineStyleButtonEdit.LineStyle;
        }

        /// <summary>
        /// Each coordinate is set through its own setter, so editing X leaves Y untouched.
        /// </summary>
        private void StartPointXTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            ViewModel.StartPointX = startPointXTextBox.PropertyValue;
        }

        private void StartPointYTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            ViewModel.StartPointY = startPointYTextBox.PropertyValue;
        }

        private void EndPointXTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            ViewModel.EndPointX = endPointXTextBox.PropertyValue;
        }

        private void EndPointYTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            ViewModel.EndPointY = endPointYTextBox.PropertyValue;
        }

        #endregion Methods
        #region Controls

        #region Controls definitions

        private System.ComponentModel.IContainer components = null;

        private ExtendedNavBarControl navBarControl;

        private DevExpress.XtraNavBar.NavBarGroup geometryNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer geometryNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel geometryTableLayoutPanel;
        private System.Windows.Forms.Label startPointXLabel;
        private LengthTextBox startPointXTextBox;
        private LengthTextBox startPointYTextBox;
        private System.Windows.Forms.Label startPointYLabel;
        private System.Windows.Forms.Label endPointXLabel;
        private LengthTextBox endPointXTextBox;
        private LengthTextBox endPointYTextBox;
        private System.Windows.Forms.Label endPointYLabel;

        private DevExpress.XtraNavBar.NavBarGroupControlContainer styleNavBarGroupControlContainer;

        private DevExpress.XtraNavBar.NavBarGroup lineStyleNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel styleTableLayoutPanel;
        private System.Windows.Forms.Label styleLabel;
        private LineStyleButtonEdit styleLineStyleButtonEdit;

        #endregion Controls definitions

        #region Controls initialization

        /// <summary>
        /// With the shown InitializeComponent, components stays null and only the base disposal
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout calls are paired with EndInit and ResumeLayout at the end,
        /// so layout is computed once after all properties are set; the geometry table places
        /// labels in column 0 and boxes in column 1 across four rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl = new Melnotro.Designer.PcbDrawing.ExtendedNavBarControl();
            this.geometryNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.geometryNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.geometryTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.endPointYTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.endPointYLabel = new System.Windows.Forms.Label();
            this.endPointXTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.startPointYTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.startPointYLabel = new System.Windows.Forms.Label();
            this.startPointXLabel = new System.Windows.Forms.Label();
            this.startPointXTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.endPointXLabel = new System.Windows.Forms.Label();
            this.styleNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.styleTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.styleLabel = new System.Windows.Forms.Label();
            this.styleLineStyleButtonEdit = new Melnotro.Designer.PcbDrawing.LineStyleButtonEdit();
            this.lineStyleNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.geometryNavBarGroupControlContainer.SuspendLayout();
            this.geometryTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endPointYTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPointXTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointYTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointXTextBox.Properties)).BeginInit();
            this.styleNavBarGroupControlContainer.SuspendLayout();
            this.styleTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.styleLineStyleButtonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // navBarControl
            //
            this.navBarControl.ActiveGroup = this.geometryNavBarGroup;
            this.navBarControl.Controls.Add(this.geometryNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.styleNavBarGroupControlContainer);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.geometryNavBarGroup,
            this.lineStyleNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 252;
            this.navBarControl.Size = new System.Drawing.Size(252, 638);
            this.navBarControl.TabIndex = 0;
            //
            // geometryNavBarGroup
            //
            this.geometryNavBarGroup.Caption = "Geometry";
            this.geometryNavBarGroup.ControlContainer = this.geometryNavBarGroupControlContainer;
            this.geometryNavBarGroup.Expanded = true;
            this.geometryNavBarGroup.GroupClientHeight = 121;
            this.geometryNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.geometryNavBarGroup.Name = "geometryNavBarGroup";
            //
            // geometryNavBarGroupControlContainer
            //
            this.geometryNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.geometryNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.geometryNavBarGroupControlContainer.Controls.Add(this.geometryTableLayoutPanel);
            this.geometryNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.geometryNavBarGroupControlContainer.Name = "geometryNavBarGroupControlContainer";
            this.geometryNavBarGroupControlContainer.Size = new System.Drawing.Size(230, 120);
            this.geometryNavBarGroupControlContainer.TabIndex = 0;
            //
            // geometryTableLayoutPanel
            //
            this.geometryTableLayoutPanel.ColumnCount = 2;
            this.geometryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.geometryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.geometryTableLayoutPanel.Controls.Add(this.endPointYTextBox, 1, 3);
            this.geometryTableLayoutPanel.Controls.Add(this.endPointYLabel, 0, 3);
            this.geometryTableLayoutPanel.Controls.Add(this.endPointXTextBox, 1, 2);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointYTextBox, 1, 1);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointYLabel, 0, 1);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointXLabel, 0, 0);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointXTextBox, 1, 0);
            this.geometryTableLayoutPanel.Controls.Add(this.endPointXLabel, 0, 2);
            this.geometryTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.geometryTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.geometryTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.geometryTableLayoutPanel.Name = "geometryTableLayoutPanel";
            this.geometryTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.geometryTableLayoutPanel.RowCount = 4;
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.Size = new System.Drawing.Size(230, 120);
            this.geometryTableLayoutPanel.TabIndex = 0;
            //
            // endPointYTextBox
            //
            this.endPointYTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.endPointYTextBox.EnterMoveNextControl = true;
            this.endPointYTextBox.Location = new System.Drawing.Point(82, 92);
            this.endPointYTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.endPointYTextBox.MaxValue = null;
            this.endPointYTextBox.MinValue = null;
            this.endPointYTextBox.Name = "endPointYTextBox";
            this.endPointYTextBox.PropertyName = null;
            this.endPointYTextBox.Size = new System.Drawing.Size(140, 20);
            this.endPointYTextBox.TabIndex = 3;
            //
            // endPointYLabel
            //
            this.endPointYLabel.AutoSize = true;
            this.endPointYLabel.Location = new System.Drawing.Point(8, 93);
            this.endPointYLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.endPointYLabel.Name = "endPointYLabel";
            this.endPointYLabel.Size = new System.Drawing.Size(63, 13);
            this.endPointYLabel.TabIndex = 6;
            this.endPointYLabel.Text = "End Point Y";
            //
            // endPointXTextBox
            //
            this.endPointXTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.endPointXTextBox.EnterMoveNextControl = true;
            this.endPointXTextBox.Location = new System.Drawing.Point(82, 64);
            this.endPointXTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.endPointXTextBox.MaxValue = null;
            this.endPointXTextBox.MinValue = null;
            this.endPointXTextBox.Name = "endPointXTextBox";
            this.endPointXTextBox.PropertyName = null;
            this.endPointXTextBox.Size = new System.Drawing.Size(140, 20);
            this.endPointXTextBox.TabIndex = 2;
            //
            // startPointYTextBox
            //
            this.startPointYTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.startPointYTextBox.EnterMoveNextControl = true;
            this.startPointYTextBox.Location = new System.Drawing.Point(82, 36);
            this.startPointYTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.startPointYTextBox.MaxValue = null;
            this.startPointYTextBox.MinValue = null;
            this.startPointYTextBox.Name = "startPointYTextBox";
            this.startPointYTextBox.PropertyName = null;
            this.startPointYTextBox.Size = new System.Drawing.Size(140, 20);
            this.startPointYTextBox.TabIndex = 1;
            //
            // startPointYLabel
            //
            this.startPointYLabel.AutoSize = true;
            this.startPointYLabel.Location = new System.Drawing.Point(8, 37);
            this.startPointYLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.startPointYLabel.Name = "startPointYLabel";
            this.startPointYLabel.Size = new System.Drawing.Size(66, 13);
            this.startPointYLabel.TabIndex = 2;
            this.startPointYLabel.Text = "Start Point Y";
            //
            // startPointXLabel
            //
            this.startPointXLabel.AutoSize = true;
            this.startPointXLabel.Location = new System.Drawing.Point(8, 9);
            this.startPointXLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.startPointXLabel.Name = "startPointXLabel";
            this.startPointXLabel.Size = new System.Drawing.Size(66, 13);
            this.startPointXLabel.TabIndex = 0;
            this.startPointXLabel.Text = "Start Point X";
            //
            // startPointXTextBox
            //
            this.startPointXTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.startPointXTextBox.EnterMoveNextControl = true;
            this.startPointXTextBox.Location = new System.Drawing.Point(82, 8);
            this.startPointXTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.startPointXTextBox.MaxValue = null;
            this.startPointXTextBox.MinValue = null;
            this.startPointXTextBox.Name = "startPointXTextBox";
            this.startPointXTextBox.PropertyName = null;
            this.startPointXTextBox.Size = new System.Drawing.Size(140, 20);
            this.startPointXTextBox.TabIndex = 0;
            //
            // endPointXLabel
            //
            this.endPointXLabel.AutoSize = true;
            this.endPointXLabel.Location = new System.Drawing.Point(8, 65);
            this.endPointXLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.endPointXLabel.Name = "endPointXLabel";
            this.endPointXLabel.Size = new System.Drawing.Size(63, 13);
            this.endPointXLabel.TabIndex = 4;
            this.endPointXLabel.Text = "End Point X";
            //
            // styleNavBarGroupControlContainer
            //
            this.styleNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.styleNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.styleNavBarGroupControlContainer.Controls.Add(this.styleTableLayoutPanel);
            this.styleNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.styleNavBarGroupControlContainer.Name = "styleNavBarGroupControlContainer";
            this.styleNavBarGroupControlContainer.Size = new System.Drawing.Size(230, 36);
            this.styleNavBarGroupControlContainer.TabIndex = 1;
            //
            // styleTableLayoutPanel
            //
            this.styleTableLayoutPanel.ColumnCount = 2;
            this.styleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.styleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.styleTableLayoutPanel.Controls.Add(this.styleLabel, 0, 0);
            this.styleTableLayoutPanel.Controls.Add(this.styleLineStyleButtonEdit, 1, 0);
            this.styleTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.styleTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.styleTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.styleTableLayoutPanel.Name = "styleTableLayoutPanel";
            this.styleTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.styleTableLayoutPanel.RowCount = 1;
            this.styleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.styleTableLayoutPanel.Size = new System.Drawing.Size(230, 29);
            this.styleTableLayoutPanel.TabIndex = 2;
            //
            // styleLabel
            //
            this.styleLabel.AutoSize = true;
            this.styleLabel.Location = new System.Drawing.Point(4, 5);
            this.styleLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.styleLabel.Name = "styleLabel";
            this.styleLabel.Size = new System.Drawing.Size(30, 13);
            this.styleLabel.TabIndex = 7;
            this.styleLabel.Text = "Style";
            //
            // styleLineStyleButtonEdit
            //
            this.styleLineStyleButtonEdit.ComponentCompositionService = null;
            this.styleLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.styleLineStyleButtonEdit.EditValue = "#FF000000";
            this.styleLineStyleButtonEdit.LineStyleSettings = null;
            this.styleLineStyleButtonEdit.Location = new System.Drawing.Point(42, 4);
            this.styleLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.styleLineStyleButtonEdit.Name = "styleLineStyleButtonEdit";
            this.styleLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.styleLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.styleLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.styleLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.styleLineStyleButtonEdit.Size = new System.Drawing.Size(184, 20);
            this.styleLineStyleButtonEdit.TabIndex = 8;
            //
            // lineStyleNavBarGroup
            //
            this.lineStyleNavBarGroup.Caption = "Line Style";
            this.lineStyleNavBarGroup.ControlContainer = this.styleNavBarGroupControlContainer;
            this.lineStyleNavBarGroup.Expanded = true;
            this.lineStyleNavBarGroup.GroupClientHeight = 36;
            this.lineStyleNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.lineStyleNavBarGroup.Name = "lineStyleNavBarGroup";
            //
            // LinePropertiesUI
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "LinePropertiesUI";
            this.Size = new System.Drawing.Size(252, 638);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.geometryNavBarGroupControlContainer.ResumeLayout(false);
            this.geometryTableLayoutPanel.ResumeLayout(false);
            this.geometryTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endPointYTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPointXTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointYTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointXTextBox.Properties)).EndInit();
            this.styleNavBarGroupControlContainer.ResumeLayout(false);
            this.styleTableLayoutPanel.ResumeLayout(false);
            this.styleTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.styleLineStyleButtonEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Controls initialization

        #endregion Controls
    }
}
