/*
 * Shows and edits the properties of a text element through a WinForms panel. The panel groups
 * DevExpress editors under Geometry, Text, Align and Anchor in a nav bar, and each editor is kept
 * in two-way sync with a TextPropertiesViewModel. Initialize builds the controls, gives them the
 * view model's unit conversion provider, composition service and item lists, and attaches one
 * handler per editor. Each handler writes a single control value into a single view model
 * property. In the other direction, OnViewModelPropertyValuesChanged copies every view model value
 * back into the controls while initializingControls is set, so the change events those writes
 * raise are ignored rather than sent back.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Properties;

namespace Melnotro.Designer.PcbDrawing
{
    internal class TextPropertiesUI
        : PropertiesUIBase
    {
        /// <summary>
        /// True only while OnViewModelPropertyValuesChanged fills the controls. Every change
        /// handler returns early while it is set, so values written by code are not reported to the
        /// view model as user edits.
        /// </summary>
        private bool initializingControls;
        private System.ComponentModel.IContainer components = null;
        private ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup geometryNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer geometryNavBarGroupControlContainer;
        private TableLayoutPanel geometryTableLayoutPanel;
        private Label startPointXLabel;
        private LengthTextBox startPointXTextBox;
        private LengthTextBox startPointYTextBox;
        private Label startPointYLabel;
        private Label widthLabel;
        private LengthTextBox widthTextBox;
        private LengthTextBox heightTextBox;
        private Label heightLabel;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroup textNavBarGroup;
        private TableLayoutPanel sectionTableLayoutPanel;
        private Label elementFontLabel;
        private FontButtonEdit textFontButtonEdit;
        private Label textLabel;
        private Panel textPanel;
        private AddParameterButton paramButton;
        private StringMemoEdit textMemoEdit;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private TableLayoutPanel tableLayoutPanel1;
        private Label horizontalAlignmentLabel;
        private Label verticalAlignmentLabel;
        private PropertyComboBox horizontalAlignmentComboBox;
        private PropertyComboBox verticalAlignmentComboBox;
        private DevExpress.XtraNavBar.NavBarGroup alignmentNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraNavBar.NavBarGroup anchorNavBarGroup;
        private TableLayoutPanel tableLayoutPanel2;
        private Label anchorLabel;
        private AnchorComboBox anchorAnchorComboBox;
        private Label rotationLabel;
        private PropertyComboBox rotationPropertyComboBox;
        private CheckBox useDocumentFontCheckBox;
        private CheckBox clipToBoundsCheckBox;
        private Label colorLabel;
        private ExtendedColorPicker colorPickEdit;
        private Label label9;
        private FillStyleButtonEdit backgroundColor;


        /// <summary>
        /// The base constructor receives the services and the view model before Initialize runs.
        /// Initialize reads ViewModel for providers and item lists.
        /// </summary>
        public TextPropertiesUI(
          IComponentCompositionService componentCompositionService,
          TextPropertiesViewModel viewModel)
          : base( componentCompositionService, viewModel )
        {
            Initialize( );
        }

        /// <summary>
        /// Skips passing services to the base and then runs the same Initialize.
        /// </summary>
        public TextPropertiesUI( )
        {
            Initialize( );
        }

        /// <summary>
        /// Casts the base's ViewModelProperties to the concrete type. The explicit cast throws
        /// InvalidCastException if the base holds a different view model type.
        /// </summary>
        protected TextPropertiesViewModel ViewModel =>
            (TextPropertiesViewModel) ViewModelProperties;

        private void Initialize( )
        {
            // The controls must exist before the following lines configure them and attach
            // handlers.
            InitializeComponent( );
            SetAllNavBarGroupsToAutoHeight( navBarControl );

            // Each length box gets the view model's unit conversions provider and commits through
            // its own handler, which writes one coordinate or size property.
            startPointXTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            startPointXTextBox.PropertyValueChangeCommitted += StartPointXTextBox_PropertyValueChangeCommitted;

            startPointYTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            startPointYTextBox.PropertyValueChangeCommitted += StartPointYTextBox_PropertyValueChangeCommitted;

            widthTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            widthTextBox.PropertyValueChangeCommitted += WidthTextBox_PropertyValueChangeCommitted;

            heightTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            heightTextBox.PropertyValueChangeCommitted += HeightTextBox_PropertyValueChangeCommitted;

            // The font editor reports through FontStyleChanged rather than a commit event.
            // UpdateFontControls disables it whenever the document font checkbox is checked.
            textFontButtonEdit.FontStyleChanged +=TextFontButtonEdit_FontStyleChanged;

            textMemoEdit.PropertyValueChangeCommitted += TextMemoEdit_PropertyValueChangeCommitted;

            useDocumentFontCheckBox.CheckedChanged += UseDocumentFontCheckBox_CheckedChanged;

            horizontalAlignmentComboBox.PropertyValueChangeCommitted += HorizontalAlignmentComboBox_PropertyValueChangeCommitted;
            horizontalAlignmentComboBox.Items = ViewModel.HorizontalAlignmentItems;

            verticalAlignmentComboBox.PropertyValueChangeCommitted += VerticalAlignmentComboBox_PropertyValueChangeCommitted;
            verticalAlignmentComboBox.Items = ViewModel.VerticalAlignmentItems;

            // The rotation combo lists OrthogonalRotation values. Its handler converts the chosen
            // value with GetViewRotationValue, and the refresh converts back with
            // RotationHelper.GetOrthogonalRotation.
            rotationPropertyComboBox.PropertyValueChangeCommitted += RotationPropertyComboBox_PropertyValueChangeCommitted;
            rotationPropertyComboBox.Items = ViewModel.OrthogonalRotationItems;

            clipToBoundsCheckBox.CheckedChanged += ClipToBoundsCheckBox_CheckedChanged;

            colorPickEdit.ColorChanged += ColorPickEdit_ColorChanged;

            // InitializeComponent sets this editor's ComponentCompositionService to null, so both
            // services are assigned here before the editor is used.
            backgroundColor.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            backgroundColor.ComponentCompositionService = ViewModel.ComponentCompositionService;
            backgroundColor.FillStyleChanged += BackgroundColorFillStyleChanged;
        }

        private void BackgroundColorFillStyleChanged(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            // Gives the view model the result of Clone() rather than the editor's own FillStyle
            // object. The refresh path does the same in the other direction.
            ViewModel.FillStyle = backgroundColor.FillStyle.Clone( );
        }

        private void ColorPickEdit_ColorChanged(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            // The picker holds a System.Drawing color, while the view model takes a WPF color.
            // ToDrawingColor performs the reverse conversion in the refresh.
            ViewModel.Color = colorPickEdit.Color.ToWpfColor();
        }

        private void ClipToBoundsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.ClipToBounds = clipToBoundsCheckBox.Checked;
        }

        /// <summary>
        /// Enables the font editor only when the document font is not used. Both the checkbox
        /// handler and the refresh call it, so the enabled state follows the checkbox whether the
        /// user or the view model changed it.
        /// </summary>
        private void UpdateFontControls()
        {
            textFontButtonEdit.Enabled = !useDocumentFontCheckBox.Checked;
        }

        private void UseDocumentFontCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            // Writes the view model first, then adjusts the font editor to match the new checkbox
            // state.
            ViewModel.UseDocumentFont = useDocumentFontCheckBox.Checked;
            UpdateFontControls();
        }

        private void RotationPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            // Unboxes PropertyValue to OrthogonalRotation, so the combo's value must be of that
            // enum type.
            ViewModel.Rotation = ((OrthogonalRotation)rotationPropertyComboBox.PropertyValue).GetViewRotationValue();
        }

        private void VerticalAlignmentComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.VerticalAlignment = (VerticalAlignment)verticalAlignmentComboBox.PropertyValue;
        }

        private void HorizontalAlignmentComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            // Qualified with Contracts because System.Windows.Forms, also imported, has its own
            // HorizontalAlignment enum.
            ViewModel.HorizontalAlignment = (Contracts.HorizontalAlignment)horizontalAlignmentComboBox.PropertyValue;
        }

        private void TextMemoEdit_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.Text = textMemoEdit.PropertyValue;
        }

        private void TextFontButtonEdit_FontStyleChanged(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.Font = textFontButtonEdit.FontStyle;
        }

        private void StartPointXTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.LocationX = startPointXTextBox.PropertyValue;
        }

        private void StartPointYTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.LocationY = startPointYTextBox.PropertyValue;
        }

        private void WidthTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.Width = widthTextBox.PropertyValue;
        }

        private void HeightTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.Height = heightTextBox.PropertyValue;
        }

        /// <summary>
        /// Attached in InitializeComponent rather than Initialize. Its group is created with
        /// Visible set to false.
        /// </summary>
        private void AnchorAnchorComboBox_EditValueChanged(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.Anchor = anchorAnchorComboBox.AnchorValue;
        }

        /// <summary>
        /// Rewrites every control from the view model whichever property e names. The finally block
        /// clears the flag even if a setter throws; otherwise every later user edit would be
        /// silently dropped.
        /// </summary>
        protected override void OnViewModelPropertyValuesChanged(
          object sender,
          PropertyChangedEventArgs e)
        {
            initializingControls = true;
            try
            {
                startPointXTextBox.PropertyValue = ViewModel.LocationX;
                startPointYTextBox.PropertyValue = ViewModel.LocationY;

                widthTextBox.PropertyValue = ViewModel.Width;
                heightTextBox.PropertyValue = ViewModel.Height;

                textMemoEdit.Text = ViewModel.Text;
                textFontButtonEdit.FontStyle = ViewModel.Font;

                horizontalAlignmentComboBox.PropertyValue = ViewModel.HorizontalAlignment;
                verticalAlignmentComboBox.PropertyValue = ViewModel.VerticalAlignment;
                anchorAnchorComboBox.AnchorValue = ViewModel.Anchor;

                colorPickEdit.Color = ViewModel.Color.ToDrawingColor();

                // The view model holds a rotation value that is mapped back to an
                // OrthogonalRotation item for the combo.
                rotationPropertyComboBox.PropertyValue = RotationHelper.GetOrthogonalRotation(ViewModel.Rotation);
                useDocumentFontCheckBox.Checked = ViewModel.UseDocumentFont;
                // Called explicitly because the checkbox handler returns early while
                // initializingControls is set and so does not update the font editor itself.
                UpdateFontControls( );

                clipToBoundsCheckBox.Checked = ViewModel.ClipToBounds;

                // Cloned, matching BackgroundColorFillStyleChanged, so the editor and the view
                // model do not hold the same FillStyle instance.
                backgroundColor.FillStyle = ViewModel.FillStyle.Clone();
            }
            finally
            {
                initializingControls = false;
            }
        }

        /// <summary>
        /// Stores the caret position before InsertParameter so the view model knows where to
        /// insert. When InsertParameter returns true, the memo is refocused and gets an empty
        /// selection at the TextSelectionStart the view model now holds. When it returns false,
        /// focus and selection stay unchanged.
        /// </summary>
        private void ParamButton_Click(object sender, EventArgs e)
        {
            ViewModel.TextSelectionStart = textMemoEdit.SelectionStart;

            if (ViewModel.InsertParameter())
            {
                textMemoEdit.FocusMemo();
                textMemoEdit.SelectionStart = ViewModel.TextSelectionStart;
                textMemoEdit.SelectionLength = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose and only when it was
            // created. The base then disposes the controls.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the control tree. Width and height boxes are limited from 1.0000mm to
        /// 9999.0000mm, while the start point boxes have no bounds. All four groups start expanded,
        /// with Geometry active and Anchor hidden. Only the parameter button and the anchor combo
        /// get their handlers here; Initialize attaches the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl = new ExtendedNavBarControl();
            this.geometryNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.geometryNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.geometryTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rotationPropertyComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.rotationLabel = new System.Windows.Forms.Label();
            this.heightTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.heightLabel = new System.Windows.Forms.Label();
            this.widthTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.startPointYTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.startPointYLabel = new System.Windows.Forms.Label();
            this.startPointXLabel = new System.Windows.Forms.Label();
            this.startPointXTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.widthLabel = new System.Windows.Forms.Label();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.sectionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.backgroundColor = new Melnotro.Designer.PcbDrawing.FillStyleButtonEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.colorLabel = new System.Windows.Forms.Label();
            this.clipToBoundsCheckBox = new System.Windows.Forms.CheckBox();
            this.elementFontLabel = new System.Windows.Forms.Label();
            this.textLabel = new System.Windows.Forms.Label();
            this.textFontButtonEdit = new Melnotro.Designer.PcbDrawing.FontButtonEdit();
            this.textPanel = new System.Windows.Forms.Panel();
            this.paramButton = new Melnotro.Designer.PcbDrawing.AddParameterButton();
            this.textMemoEdit = new Melnotro.Designer.PcbDrawing.StringMemoEdit();
            this.useDocumentFontCheckBox = new System.Windows.Forms.CheckBox();
            this.colorPickEdit = new Melnotro.Designer.PcbDrawing.ExtendedColorPicker();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.horizontalAlignmentLabel = new System.Windows.Forms.Label();
            this.verticalAlignmentLabel = new System.Windows.Forms.Label();
            this.horizontalAlignmentComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.verticalAlignmentComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.anchorLabel = new System.Windows.Forms.Label();
            this.anchorAnchorComboBox = new Melnotro.Designer.PcbDrawing.AnchorComboBox();
            this.textNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.alignmentNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.anchorNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.geometryNavBarGroupControlContainer.SuspendLayout();
            this.geometryTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rotationPropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointYTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointXTextBox.Properties)).BeginInit();
            this.navBarGroupControlContainer1.SuspendLayout();
            this.sectionTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFontButtonEdit.Properties)).BeginInit();
            this.textPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit.Properties)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalAlignmentComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.verticalAlignmentComboBox.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.anchorAnchorComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.geometryNavBarGroup;
            this.navBarControl.Controls.Add(this.geometryNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.geometryNavBarGroup,
            this.textNavBarGroup,
            this.alignmentNavBarGroup,
            this.anchorNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 273;
            this.navBarControl.Size = new System.Drawing.Size(273, 639);
            this.navBarControl.TabIndex = 0;
            // 
            // geometryNavBarGroup
            // 
            this.geometryNavBarGroup.Caption = "Geometry";
            this.geometryNavBarGroup.ControlContainer = this.geometryNavBarGroupControlContainer;
            this.geometryNavBarGroup.Expanded = true;
            this.geometryNavBarGroup.GroupClientHeight = 147;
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
            this.geometryNavBarGroupControlContainer.Size = new System.Drawing.Size(251, 146);
            this.geometryNavBarGroupControlContainer.TabIndex = 0;
            // 
            // geometryTableLayoutPanel
            // 
            this.geometryTableLayoutPanel.ColumnCount = 2;
            this.geometryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.geometryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.geometryTableLayoutPanel.Controls.Add(this.rotationPropertyComboBox, 1, 4);
            this.geometryTableLayoutPanel.Controls.Add(this.rotationLabel, 0, 4);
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
            this.geometryTableLayoutPanel.RowCount = 5;
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.geometryTableLayoutPanel.Size = new System.Drawing.Size(251, 146);
            this.geometryTableLayoutPanel.TabIndex = 0;
            // 
            // rotationPropertyComboBox
            // 
            this.rotationPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rotationPropertyComboBox.EnterMoveNextControl = true;
            this.rotationPropertyComboBox.Location = new System.Drawing.Point(82, 119);
            this.rotationPropertyComboBox.Name = "rotationPropertyComboBox";
            this.rotationPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rotationPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.rotationPropertyComboBox.PropertyName = null;
            this.rotationPropertyComboBox.PropertyValue = null;
            this.rotationPropertyComboBox.Size = new System.Drawing.Size(162, 20);
            this.rotationPropertyComboBox.TabIndex = 8;
            // 
            // rotationLabel
            // 
            this.rotationLabel.AutoSize = true;
            this.rotationLabel.Location = new System.Drawing.Point(8, 121);
            this.rotationLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.rotationLabel.Name = "rotationLabel";
            this.rotationLabel.Size = new System.Drawing.Size(48, 13);
            this.rotationLabel.TabIndex = 7;
            this.rotationLabel.Text = "Rotation";
            // 
            // heightTextBox
            // 
            this.heightTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.heightTextBox.EnterMoveNextControl = true;
            this.heightTextBox.Location = new System.Drawing.Point(83, 92);
            this.heightTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.heightTextBox.MaxValue = "9999.0000mm";
            this.heightTextBox.MinValue = "1.0000mm";
            this.heightTextBox.Name = "heightTextBox";
            this.heightTextBox.PropertyName = null;
            this.heightTextBox.Size = new System.Drawing.Size(160, 20);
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
            this.widthTextBox.MinValue = "1.0000mm";
            this.widthTextBox.Name = "widthTextBox";
            this.widthTextBox.PropertyName = null;
            this.widthTextBox.Size = new System.Drawing.Size(160, 20);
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
            this.startPointYTextBox.Size = new System.Drawing.Size(160, 20);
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
            this.startPointXTextBox.Size = new System.Drawing.Size(160, 20);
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
            this.navBarGroupControlContainer1.Controls.Add(this.sectionTableLayoutPanel);
            this.navBarGroupControlContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(251, 281);
            this.navBarGroupControlContainer1.TabIndex = 1;
            // 
            // sectionTableLayoutPanel
            // 
            this.sectionTableLayoutPanel.ColumnCount = 3;
            this.sectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sectionTableLayoutPanel.Controls.Add(this.backgroundColor, 1, 3);
            this.sectionTableLayoutPanel.Controls.Add(this.label9, 0, 3);
            this.sectionTableLayoutPanel.Controls.Add(this.colorLabel, 0, 2);
            this.sectionTableLayoutPanel.Controls.Add(this.clipToBoundsCheckBox, 0, 6);
            this.sectionTableLayoutPanel.Controls.Add(this.elementFontLabel, 0, 1);
            this.sectionTableLayoutPanel.Controls.Add(this.textLabel, 0, 4);
            this.sectionTableLayoutPanel.Controls.Add(this.textFontButtonEdit, 1, 1);
            this.sectionTableLayoutPanel.Controls.Add(this.textPanel, 0, 5);
            this.sectionTableLayoutPanel.Controls.Add(this.useDocumentFontCheckBox, 0, 0);
            this.sectionTableLayoutPanel.Controls.Add(this.colorPickEdit, 1, 2);
            this.sectionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sectionTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.sectionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.sectionTableLayoutPanel.Name = "sectionTableLayoutPanel";
            this.sectionTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.sectionTableLayoutPanel.RowCount = 7;
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sectionTableLayoutPanel.Size = new System.Drawing.Size(251, 281);
            this.sectionTableLayoutPanel.TabIndex = 2;
            // 
            // backgroundColor
            // 
            this.sectionTableLayoutPanel.SetColumnSpan(this.backgroundColor, 2);
            this.backgroundColor.ComponentCompositionService = null;
            this.backgroundColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgroundColor.Location = new System.Drawing.Point(79, 87);
            this.backgroundColor.Margin = new System.Windows.Forms.Padding(4);
            this.backgroundColor.Name = "backgroundColor";
            this.backgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.backgroundColor.Properties.ComponentCompositionService = null;
            this.backgroundColor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.backgroundColor.Size = new System.Drawing.Size(164, 20);
            this.backgroundColor.TabIndex = 15;
            this.backgroundColor.ToolTip = "Solid, #FF000000";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(8, 89);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 18);
            this.label9.TabIndex = 14;
            this.label9.Text = "Background";
            // 
            // colorLabel
            // 
            this.colorLabel.AutoSize = true;
            this.colorLabel.Location = new System.Drawing.Point(8, 59);
            this.colorLabel.Margin = new System.Windows.Forms.Padding(4);
            this.colorLabel.Name = "colorLabel";
            this.colorLabel.Size = new System.Drawing.Size(32, 13);
            this.colorLabel.TabIndex = 11;
            this.colorLabel.Text = "Color";
            // 
            // clipToBoundsCheckBox
            // 
            this.clipToBoundsCheckBox.AutoSize = true;
            this.sectionTableLayoutPanel.SetColumnSpan(this.clipToBoundsCheckBox, 3);
            this.clipToBoundsCheckBox.Location = new System.Drawing.Point(7, 258);
            this.clipToBoundsCheckBox.Name = "clipToBoundsCheckBox";
            this.clipToBoundsCheckBox.Size = new System.Drawing.Size(121, 16);
            this.clipToBoundsCheckBox.TabIndex = 10;
            this.clipToBoundsCheckBox.Text = "Clip Text To Bounds";
            this.clipToBoundsCheckBox.UseVisualStyleBackColor = true;
            // 
            // elementFontLabel
            // 
            this.elementFontLabel.AutoSize = true;
            this.elementFontLabel.Location = new System.Drawing.Point(8, 31);
            this.elementFontLabel.Margin = new System.Windows.Forms.Padding(4);
            this.elementFontLabel.Name = "elementFontLabel";
            this.elementFontLabel.Size = new System.Drawing.Size(29, 13);
            this.elementFontLabel.TabIndex = 1;
            this.elementFontLabel.Text = "Font";
            // 
            // textLabel
            // 
            this.textLabel.AutoSize = true;
            this.textLabel.Location = new System.Drawing.Point(8, 116);
            this.textLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new System.Drawing.Size(29, 13);
            this.textLabel.TabIndex = 2;
            this.textLabel.Text = "Text";
            // 
            // textFontButtonEdit
            // 
            this.sectionTableLayoutPanel.SetColumnSpan(this.textFontButtonEdit, 2);
            this.textFontButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textFontButtonEdit.EditValue = "Arial, 8pt";
            this.textFontButtonEdit.Location = new System.Drawing.Point(79, 31);
            this.textFontButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.textFontButtonEdit.Name = "textFontButtonEdit";
            this.textFontButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textFontButtonEdit.Size = new System.Drawing.Size(164, 20);
            this.textFontButtonEdit.TabIndex = 7;
            // 
            // textPanel
            // 
            this.sectionTableLayoutPanel.SetColumnSpan(this.textPanel, 3);
            this.textPanel.Controls.Add(this.paramButton);
            this.textPanel.Controls.Add(this.textMemoEdit);
            this.textPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPanel.Location = new System.Drawing.Point(8, 137);
            this.textPanel.Margin = new System.Windows.Forms.Padding(4);
            this.textPanel.Name = "textPanel";
            this.textPanel.Size = new System.Drawing.Size(235, 114);
            this.textPanel.TabIndex = 8;
            // 
            // paramButton
            // 
            this.paramButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.paramButton.Image = global::Melnotro.Designer.PcbDrawing.Properties.Resources.Add_Parameter;
            this.paramButton.Location = new System.Drawing.Point(201, 0);
            this.paramButton.Name = "paramButton";
            this.paramButton.Size = new System.Drawing.Size(32, 23);
            this.paramButton.TabIndex = 13;
            this.paramButton.TabStop = false;
            this.paramButton.UseVisualStyleBackColor = true;
            this.paramButton.Click += new System.EventHandler(this.ParamButton_Click);
            // 
            // textMemoEdit
            // 
            this.textMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textMemoEdit.EnterMoveNextControl = true;
            this.textMemoEdit.Location = new System.Drawing.Point(3, 0);
            this.textMemoEdit.Margin = new System.Windows.Forms.Padding(4);
            this.textMemoEdit.Name = "textMemoEdit";
            this.textMemoEdit.PropertyName = null;
            this.textMemoEdit.SelectionLength = 0;
            this.textMemoEdit.SelectionStart = 0;
            this.textMemoEdit.ShowNewLineHint = false;
            this.textMemoEdit.Size = new System.Drawing.Size(194, 110);
            this.textMemoEdit.TabIndex = 12;
            // 
            // useDocumentFontCheckBox
            // 
            this.useDocumentFontCheckBox.AutoSize = true;
            this.sectionTableLayoutPanel.SetColumnSpan(this.useDocumentFontCheckBox, 3);
            this.useDocumentFontCheckBox.Location = new System.Drawing.Point(7, 7);
            this.useDocumentFontCheckBox.Name = "useDocumentFontCheckBox";
            this.useDocumentFontCheckBox.Size = new System.Drawing.Size(120, 17);
            this.useDocumentFontCheckBox.TabIndex = 9;
            this.useDocumentFontCheckBox.Text = "Use Document Font";
            this.useDocumentFontCheckBox.UseVisualStyleBackColor = true;
            // 
            // colorPickEdit
            // 
            this.sectionTableLayoutPanel.SetColumnSpan(this.colorPickEdit, 2);
            this.colorPickEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorPickEdit.EditValue = System.Drawing.Color.Empty;
            this.colorPickEdit.Location = new System.Drawing.Point(79, 59);
            this.colorPickEdit.Margin = new System.Windows.Forms.Padding(4);
            this.colorPickEdit.Name = "colorPickEdit";
            this.colorPickEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEdit.Size = new System.Drawing.Size(164, 20);
            this.colorPickEdit.TabIndex = 12;
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer2.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer2.Controls.Add(this.tableLayoutPanel1);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(251, 53);
            this.navBarGroupControlContainer2.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.horizontalAlignmentLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.verticalAlignmentLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.horizontalAlignmentComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.verticalAlignmentComboBox, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(251, 53);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // horizontalAlignmentLabel
            // 
            this.horizontalAlignmentLabel.AutoSize = true;
            this.horizontalAlignmentLabel.Location = new System.Drawing.Point(4, 4);
            this.horizontalAlignmentLabel.Margin = new System.Windows.Forms.Padding(4);
            this.horizontalAlignmentLabel.Name = "horizontalAlignmentLabel";
            this.horizontalAlignmentLabel.Size = new System.Drawing.Size(55, 13);
            this.horizontalAlignmentLabel.TabIndex = 0;
            this.horizontalAlignmentLabel.Text = "Horizontal";
            // 
            // verticalAlignmentLabel
            // 
            this.verticalAlignmentLabel.AutoSize = true;
            this.verticalAlignmentLabel.Location = new System.Drawing.Point(4, 30);
            this.verticalAlignmentLabel.Margin = new System.Windows.Forms.Padding(4);
            this.verticalAlignmentLabel.Name = "verticalAlignmentLabel";
            this.verticalAlignmentLabel.Size = new System.Drawing.Size(42, 13);
            this.verticalAlignmentLabel.TabIndex = 1;
            this.verticalAlignmentLabel.Text = "Vertical";
            // 
            // horizontalAlignmentComboBox
            // 
            this.horizontalAlignmentComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.horizontalAlignmentComboBox.EnterMoveNextControl = true;
            this.horizontalAlignmentComboBox.Location = new System.Drawing.Point(66, 3);
            this.horizontalAlignmentComboBox.Name = "horizontalAlignmentComboBox";
            this.horizontalAlignmentComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.horizontalAlignmentComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.horizontalAlignmentComboBox.PropertyName = null;
            this.horizontalAlignmentComboBox.PropertyValue = null;
            this.horizontalAlignmentComboBox.Size = new System.Drawing.Size(182, 20);
            this.horizontalAlignmentComboBox.TabIndex = 2;
            // 
            // verticalAlignmentComboBox
            // 
            this.verticalAlignmentComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verticalAlignmentComboBox.EnterMoveNextControl = true;
            this.verticalAlignmentComboBox.Location = new System.Drawing.Point(66, 29);
            this.verticalAlignmentComboBox.Name = "verticalAlignmentComboBox";
            this.verticalAlignmentComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.verticalAlignmentComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.verticalAlignmentComboBox.PropertyName = null;
            this.verticalAlignmentComboBox.PropertyValue = null;
            this.verticalAlignmentComboBox.Size = new System.Drawing.Size(182, 20);
            this.verticalAlignmentComboBox.TabIndex = 3;
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Controls.Add(this.tableLayoutPanel2);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(251, 26);
            this.navBarGroupControlContainer3.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.anchorLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.anchorAnchorComboBox, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(251, 26);
            this.tableLayoutPanel2.TabIndex = 1;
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
            this.anchorAnchorComboBox.Size = new System.Drawing.Size(196, 20);
            this.anchorAnchorComboBox.TabIndex = 0;
            this.anchorAnchorComboBox.EditValueChanged += new System.EventHandler(this.AnchorAnchorComboBox_EditValueChanged);
            // 
            // textNavBarGroup
            // 
            this.textNavBarGroup.Caption = "Text";
            this.textNavBarGroup.ControlContainer = this.navBarGroupControlContainer1;
            this.textNavBarGroup.Expanded = true;
            this.textNavBarGroup.GroupClientHeight = 282;
            this.textNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.textNavBarGroup.Name = "textNavBarGroup";
            // 
            // alignmentNavBarGroup
            // 
            this.alignmentNavBarGroup.Caption = "Align";
            this.alignmentNavBarGroup.ControlContainer = this.navBarGroupControlContainer2;
            this.alignmentNavBarGroup.Expanded = true;
            this.alignmentNavBarGroup.GroupClientHeight = 54;
            this.alignmentNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.alignmentNavBarGroup.Name = "alignmentNavBarGroup";
            // 
            // anchorNavBarGroup
            // 
            this.anchorNavBarGroup.Caption = "Anchor";
            this.anchorNavBarGroup.ControlContainer = this.navBarGroupControlContainer3;
            this.anchorNavBarGroup.Expanded = true;
            this.anchorNavBarGroup.GroupClientHeight = 27;
            this.anchorNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.anchorNavBarGroup.Name = "anchorNavBarGroup";
            this.anchorNavBarGroup.Visible = false;
            // 
            // TextPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "TextPropertiesUI";
            this.Size = new System.Drawing.Size(273, 639);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.geometryNavBarGroupControlContainer.ResumeLayout(false);
            this.geometryTableLayoutPanel.ResumeLayout(false);
            this.geometryTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rotationPropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointYTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointXTextBox.Properties)).EndInit();
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.sectionTableLayoutPanel.ResumeLayout(false);
            this.sectionTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFontButtonEdit.Properties)).EndInit();
            this.textPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit.Properties)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalAlignmentComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.verticalAlignmentComboBox.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.anchorAnchorComboBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
