using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    internal class RectanglePropertiesUI : Implementation.Editing.Properties.PropertiesUIBase
    {
        [Import]
        private IComponentCompositionService componentCompositionService;

        private bool initializingControls;
        private IContainer components = null;

        private ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup geometryNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer geometryNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel geometryTableLayoutPanel;
        private System.Windows.Forms.Label startPointXLabel;
        private LengthTextBox startPointXTextBox;
        private LengthTextBox startPointYTextBox;
        private System.Windows.Forms.Label startPointYLabel;
        private System.Windows.Forms.Label widthLabel;
        private LengthTextBox widthTextBox;
        private LengthTextBox heightTextBox;
        private System.Windows.Forms.Label heightLabel;

        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroup anchorNavBarGroup;
        private TableLayoutPanel tableLayoutPanel1;
        private Label anchorLabel;
        private AnchorComboBox anchorAnchorComboBox;

        private DevExpress.XtraNavBar.NavBarGroup styleNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private TableLayoutPanel tableLayoutPanel2;
        private Label styleLabel;
        private LineStyleButtonEdit styleLineStyleButtonEdit;
        private Label label9;
        private FillStyleButtonEdit backgroundColor;

        public RectanglePropertiesUI(IComponentCompositionService componentCompositionService, Implementation.Editing.Properties.ViewModels.RectanglePropertiesViewModel viewModel)
            : base(componentCompositionService, viewModel)
        {
            this.componentCompositionService = componentCompositionService;
            Initialize();
            viewModel.ActionByDocumentOptionsChanged = ActionDocumentOptionsChanged;
        }

        public RectanglePropertiesUI()
        {
            Initialize();
        }

        protected Implementation.Editing.Properties.ViewModels.RectanglePropertiesViewModel ViewModel
        {
            get { return (Implementation.Editing.Properties.ViewModels.RectanglePropertiesViewModel)ViewModelProperties; }
        }

        private void Initialize()
        {
            InitializeComponent();
            SetAllNavBarGroupsToAutoHeight(navBarControl);
            startPointXTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            startPointXTextBox.PropertyValueChangeCommitted += StartPointXTextBox_PropertyValueChangeCommitted;
            startPointYTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            startPointYTextBox.PropertyValueChangeCommitted += StartPointYTextBox_PropertyValueChangeCommitted;
            widthTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            widthTextBox.PropertyValueChangeCommitted += WidthTextBox_PropertyValueChangeCommitted;
            heightTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            heightTextBox.PropertyValueChangeCommitted += HeightTextBox_PropertyValueChangeCommitted;
            styleLineStyleButtonEdit.LineStyleChanged += StyleLineStyleButtonEdit_LineStyleChanged;
            styleLineStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            styleLineStyleButtonEdit.ComponentCompositionService = componentCompositionService;
            backgroundColor.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            backgroundColor.ComponentCompositionService = componentCompositionService;
            backgroundColor.FillStyleChanged += BackgroundColorFillStyleChanged;
        }

        private void BackgroundColorFillStyleChanged(Object sender, System.EventArgs e)
        {
            ViewModel.FillStyle = backgroundColor.FillStyle.Clone();
        }

        private void StyleLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
        {
            ViewModel.LineStyle = styleLineStyleButtonEdit.LineStyle;
        }

        private void StartPointXTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            ViewModel.LocationX = startPointXTextBox.PropertyValue;
        }

        private void StartPointYTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            ViewModel.LocationY = startPointYTextBox.PropertyValue;
        }

        private void WidthTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            ViewModel.Width = widthTextBox.PropertyValue;
        }

        private void HeightTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            ViewModel.Height = heightTextBox.PropertyValue;
        }

        private void AnchorAnchorComboBox_EditValueChanged(object sender, EventArgs e)
        {
            if (initializingControls) return;
            ViewModel.Anchor = anchorAnchorComboBox.AnchorValue;
        }

        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            initializingControls = true;
            try
            {
                startPointXTextBox.PropertyValue = ViewModel.LocationX;
                startPointYTextBox.PropertyValue = ViewModel.LocationY;
                widthTextBox.PropertyValue = ViewModel.Width;
                heightTextBox.PropertyValue = ViewModel.Height;
                anchorAnchorComboBox.AnchorValue = ViewModel.Anchor;
                styleLineStyleButtonEdit.LineStyle = ViewModel.LineStyle;
                backgroundColor.FillStyle = ViewModel.FillStyle.Clone();
            }
            finally
            {
                initializingControls = false;
            }
        }

        private void ActionDocumentOptionsChanged(DrawingDocument drawingDocument, PropertyChangedEventArgs e)
        {
            styleLineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;
            if(e.PropertyName == "LineStyleSettings")
            {
                if(ViewModel.LineStyle.DashPatternPresetId != null || ViewModel.LineStyle.ThicknessPresetId != null)
                {
                    styleLineStyleButtonEdit.Invalidate();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.navBarControl = new ExtendedNavBarControl();
            this.geometryNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.geometryNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.geometryTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.heightTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.heightLabel = new System.Windows.Forms.Label();
            this.widthTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.startPointYTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.startPointYLabel = new System.Windows.Forms.Label();
            this.startPointXLabel = new System.Windows.Forms.Label();
            this.startPointXTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.widthLabel = new System.Windows.Forms.Label();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.anchorLabel = new System.Windows.Forms.Label();
            this.anchorAnchorComboBox = new AnchorComboBox();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.backgroundColor = new FillStyleButtonEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.styleLabel = new System.Windows.Forms.Label();
            this.styleLineStyleButtonEdit = new LineStyleButtonEdit();
            this.styleNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.anchorNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.geometryNavBarGroupControlContainer.SuspendLayout();
            this.geometryTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.heightTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointYTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointXTextBox.Properties)).BeginInit();
            this.navBarGroupControlContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.anchorAnchorComboBox.Properties)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleLineStyleButtonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.geometryNavBarGroup;
            this.navBarControl.Controls.Add(this.geometryNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.geometryNavBarGroup,
            this.styleNavBarGroup,
            this.anchorNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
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
            this.geometryNavBarGroup.GroupClientHeight = 118;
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
            this.geometryNavBarGroupControlContainer.Size = new System.Drawing.Size(245, 117);
            this.geometryNavBarGroupControlContainer.TabIndex = 0;
            // 
            // geometryTableLayoutPanel
            // 
            this.geometryTableLayoutPanel.ColumnCount = 2;
            this.geometryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.geometryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.geometryTableLayoutPanel.Controls.Add(this.heightTextBox, 1, 3);
            this.geometryTableLayoutPanel.Controls.Add(this.heightLabel, 0, 3);
            this.geometryTableLayoutPanel.Controls.Add(this.widthTextBox, 1, 2);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointYTextBox, 1, 1);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointYLabel, 0, 1);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointXLabel, 0, 0);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointXTextBox, 1, 0);
            this.geometryTableLayoutPanel.Controls.Add(this.widthLabel, 0, 2);
            this.geometryTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.geometryTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.geometryTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.geometryTableLayoutPanel.Name = "geometryTableLayoutPanel";
            this.geometryTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.geometryTableLayoutPanel.RowCount = 4;
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.Size = new System.Drawing.Size(245, 117);
            this.geometryTableLayoutPanel.TabIndex = 0;
            // 
            // heightTextBox
            // 
            this.heightTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.heightTextBox.EnterMoveNextControl = true;
            this.heightTextBox.Location = new System.Drawing.Point(83, 92);
            this.heightTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.heightTextBox.MaxValue = "9999.0000mm";
            this.heightTextBox.MinValue = "0.0100mm";
            this.heightTextBox.Name = "heightTextBox";
            this.heightTextBox.PropertyName = null;
            this.heightTextBox.Size = new System.Drawing.Size(154, 20);
            this.heightTextBox.TabIndex = 3;
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.Location = new System.Drawing.Point(8, 93);
            this.heightLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(38, 13);
            this.heightLabel.TabIndex = 6;
            this.heightLabel.Text = "Height";
            // 
            // widthTextBox
            // 
            this.widthTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.widthTextBox.EnterMoveNextControl = true;
            this.widthTextBox.Location = new System.Drawing.Point(83, 64);
            this.widthTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.widthTextBox.MaxValue = "9999.0000mm";
            this.widthTextBox.MinValue = "0.0100mm";
            this.widthTextBox.Name = "widthTextBox";
            this.widthTextBox.PropertyName = null;
            this.widthTextBox.Size = new System.Drawing.Size(154, 20);
            this.widthTextBox.TabIndex = 2;
            // 
            // startPointYTextBox
            // 
            this.startPointYTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.startPointYTextBox.EnterMoveNextControl = true;
            this.startPointYTextBox.Location = new System.Drawing.Point(83, 36);
            this.startPointYTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.startPointYTextBox.MaxValue = null;
            this.startPointYTextBox.MinValue = null;
            this.startPointYTextBox.Name = "startPointYTextBox";
            this.startPointYTextBox.PropertyName = null;
            this.startPointYTextBox.Size = new System.Drawing.Size(154, 20);
            this.startPointYTextBox.TabIndex = 1;
            // 
            // startPointYLabel
            // 
            this.startPointYLabel.AutoSize = true;
            this.startPointYLabel.Location = new System.Drawing.Point(8, 37);
            this.startPointYLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.startPointYLabel.Name = "startPointYLabel";
            this.startPointYLabel.Size = new System.Drawing.Size(67, 13);
            this.startPointYLabel.TabIndex = 2;
            this.startPointYLabel.Text = "Start Point Y";
            // 
            // startPointXLabel
            // 
            this.startPointXLabel.AutoSize = true;
            this.startPointXLabel.Location = new System.Drawing.Point(8, 9);
            this.startPointXLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.startPointXLabel.Name = "startPointXLabel";
            this.startPointXLabel.Size = new System.Drawing.Size(67, 13);
            this.startPointXLabel.TabIndex = 0;
            this.startPointXLabel.Text = "Start Point X";
            // 
            // startPointXTextBox
            // 
            this.startPointXTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.startPointXTextBox.EnterMoveNextControl = true;
            this.startPointXTextBox.Location = new System.Drawing.Point(83, 8);
            this.startPointXTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.startPointXTextBox.MaxValue = null;
            this.startPointXTextBox.MinValue = null;
            this.startPointXTextBox.Name = "startPointXTextBox";
            this.startPointXTextBox.PropertyName = null;
            this.startPointXTextBox.Size = new System.Drawing.Size(154, 20);
            this.startPointXTextBox.TabIndex = 0;
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(8, 65);
            this.widthLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(35, 13);
            this.widthLabel.TabIndex = 4;
            this.widthLabel.Text = "Width";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.tableLayoutPanel1);
            this.navBarGroupControlContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(245, 27);
            this.navBarGroupControlContainer1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.anchorLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.anchorAnchorComboBox, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(245, 27);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // anchorLabel
            // 
            this.anchorLabel.AutoSize = true;
            this.anchorLabel.Location = new System.Drawing.Point(4, 5);
            this.anchorLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.anchorLabel.Name = "anchorLabel";
            this.anchorLabel.Size = new System.Drawing.Size(41, 13);
            this.anchorLabel.TabIndex = 7;
            this.anchorLabel.Text = "Anchor";
            // 
            // anchorAnchorComboBox
            // 
            this.anchorAnchorComboBox.AnchorValue = System.Windows.Forms.AnchorStyles.None;
            this.anchorAnchorComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.anchorAnchorComboBox.EditValue = "";
            this.anchorAnchorComboBox.Location = new System.Drawing.Point(52, 3);
            this.anchorAnchorComboBox.Name = "anchorAnchorComboBox";
            this.anchorAnchorComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.anchorAnchorComboBox.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(System.Windows.Forms.AnchorStyles.Top),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(System.Windows.Forms.AnchorStyles.Bottom),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(System.Windows.Forms.AnchorStyles.Left),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(System.Windows.Forms.AnchorStyles.Right)});
            this.anchorAnchorComboBox.Properties.SelectAllItemVisible = false;
            this.anchorAnchorComboBox.Size = new System.Drawing.Size(190, 20);
            this.anchorAnchorComboBox.TabIndex = 0;
            this.anchorAnchorComboBox.EditValueChanged += new System.EventHandler(this.AnchorAnchorComboBox_EditValueChanged);
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer2.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer2.Controls.Add(this.tableLayoutPanel2);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(245, 61);
            this.navBarGroupControlContainer2.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.backgroundColor, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label9, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.styleLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.styleLineStyleButtonEdit, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(245, 61);
            this.tableLayoutPanel2.TabIndex = 1;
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
            this.backgroundColor.TabIndex = 7;
            this.backgroundColor.ToolTip = "Solid, #FF000000";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(4, 34);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 23);
            this.label9.TabIndex = 12;
            this.label9.Text = "Background";
            // 
            // styleLabel
            // 
            this.styleLabel.AutoSize = true;
            this.styleLabel.Location = new System.Drawing.Point(4, 5);
            this.styleLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.styleLabel.Name = "styleLabel";
            this.styleLabel.Size = new System.Drawing.Size(26, 13);
            this.styleLabel.TabIndex = 7;
            this.styleLabel.Text = "Line";
            // 
            // styleLineStyleButtonEdit
            // 
            this.styleLineStyleButtonEdit.ComponentCompositionService = null;
            this.styleLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.styleLineStyleButtonEdit.EditValue = "#FF000000 ";
            this.styleLineStyleButtonEdit.LineStyleSettings = null;
            this.styleLineStyleButtonEdit.Location = new System.Drawing.Point(75, 4);
            this.styleLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.styleLineStyleButtonEdit.Name = "styleLineStyleButtonEdit";
            this.styleLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.styleLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.styleLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.styleLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.styleLineStyleButtonEdit.Size = new System.Drawing.Size(166, 20);
            this.styleLineStyleButtonEdit.TabIndex = 8;
            // 
            // styleNavBarGroup
            // 
            this.styleNavBarGroup.Caption = "Style";
            this.styleNavBarGroup.ControlContainer = this.navBarGroupControlContainer2;
            this.styleNavBarGroup.Expanded = true;
            this.styleNavBarGroup.GroupClientHeight = 62;
            this.styleNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.styleNavBarGroup.Name = "styleNavBarGroup";
            // 
            // anchorNavBarGroup
            // 
            this.anchorNavBarGroup.Caption = "Anchor";
            this.anchorNavBarGroup.ControlContainer = this.navBarGroupControlContainer1;
            this.anchorNavBarGroup.Expanded = true;
            this.anchorNavBarGroup.GroupClientHeight = 28;
            this.anchorNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.anchorNavBarGroup.Name = "anchorNavBarGroup";
            this.anchorNavBarGroup.Visible = false;
            // 
            // RectanglePropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "RectanglePropertiesUI";
            this.Size = new System.Drawing.Size(267, 639);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.geometryNavBarGroupControlContainer.ResumeLayout(false);
            this.geometryTableLayoutPanel.ResumeLayout(false);
            this.geometryTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.heightTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointYTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointXTextBox.Properties)).EndInit();
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.anchorAnchorComboBox.Properties)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            this.navBarGroupControlContainer2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleLineStyleButtonEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
