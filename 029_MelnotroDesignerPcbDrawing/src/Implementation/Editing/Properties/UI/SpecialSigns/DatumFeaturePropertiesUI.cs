/*
 * A WinForms panel that edits a datum feature sign's label, leader, line, arrow, font and colour
 * settings through its view model. Data flows two ways: control events copy edited values into the
 * view model, and OnViewModelPropertyValuesChanged copies view model values back into the
 * controls. The shared initialized flag stops that refresh from echoing back as edits. The view
 * model also calls back when document options change, so the two line-style editors pick up the
 * document's line style settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.PropertiesMenu.UnitsAndGrids;
using Melnotro.Designer.PcbDrawing.Implementation.Utility.LineStyles;
using DevExpress.XtraEditors.Controls;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.SpecialSigns;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.SpecialSigns
{
	public class DatumFeaturePropertiesUI : PropertiesUIBase
	{
	    /// <summary>
	    /// Starts false and first becomes true when OnViewModelPropertyValuesChanged completes, so
	    /// control events raised before that first refresh are ignored.
	    /// </summary>
	    private bool initialized;

	    public DatumFeaturePropertiesUI(
	        IComponentCompositionService componentCompositionService,
	        DatumFeaturePropertiesViewModel viewModel)
	        : base(componentCompositionService, viewModel)
	    {
	        Initialize();
	    }

	    public DatumFeaturePropertiesViewModel ViewModel
	    {
	        // A direct cast, so it throws InvalidCastException if the base holds a view model of
	        // another type.
	        get { return (DatumFeaturePropertiesViewModel)ViewModelProperties; }
	    }

	    private void Initialize()
	    {
	        // Must come first: the control fields stay null until InitializeComponent creates
	        // them, and the event wiring below uses them.
	        InitializeComponent();

	        SetAllNavBarGroupsToAutoHeight(extendedNavBarControl1);

	        labelStringTextBox.PropertyValueChangeCommitted += LabelStringTextBox_PropertyValueChangeCommitted;

	        symbolLineStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
	        symbolLineStyleButtonEdit.LineStyleChanged += SymbolLineStyleButtonEdit_LineStyleChanged;
	        symbolLineStyleButtonEdit.ComponentCompositionService = ComponentCompositionService;

	        extensionLineStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
	        extensionLineStyleButtonEdit.LineStyleChanged += ExtensionLineStyleButtonEdit_LineStyleChanged;
	        extensionLineStyleButtonEdit.ComponentCompositionService = ComponentCompositionService;

	        arrowStyleButtonEdit.ArrowStyleChanged += ArrowStyleButtonEdit_ArrowStyleChanged;
	        arrowStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
	        arrowStyleButtonEdit.ComponentCompositionService = ComponentCompositionService;

            useDocumentFontForTextCheckBox.CheckedChanged += UseDocumentFontForTextCheckBox_CheckedChanged;
            fontButtonEdit.FontStyleChanged += TextFontButtonEdit_FontStyleChanged;
            textColorPickEdit.ColorChanged += TextColorPickEdit_ColorChanged;

            useLeaderCheckBox.CheckedChanged += UseLeaderCheckBox_CheckedChanged;

			// Assignment, not +=, so any callback stored earlier in this property is replaced by
			// this panel's.
			ViewModel.ActionByDocumentOptionsChanged = ActionDocumentOptionsChanged;
	    }

	    private void UseLeaderCheckBox_CheckedChanged(object sender, EventArgs e)
	    {
	        // Every edit handler follows this guard, which keeps values written during a refresh
	        // from being sent back to the view model.
	        if (initialized)
	        {
	            ViewModel.WithLeader = useLeaderCheckBox.Checked;
	        }
	    }

	    private void LabelStringTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.Label = labelStringTextBox.Text;
            }
        }

	    private void SymbolLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
	    {
	        if (initialized)
	        {
	            ViewModel.SymbolLineStyle = symbolLineStyleButtonEdit.LineStyle;
	        }
	    }

	    private void ExtensionLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
	    {
	        if (initialized)
	        {
	            ViewModel.ExtensionLineStyle = extensionLineStyleButtonEdit.LineStyle;
	        }
	    }

	    private void ArrowStyleButtonEdit_ArrowStyleChanged(object sender, EventArgs e)
	    {
	        if (initialized)
	        {
	            ViewModel.ArrowStyle = arrowStyleButtonEdit.ArrowStyle;
	        }
	    }

        private void UseDocumentFontForTextCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.UseDocumentFontForText = useDocumentFontForTextCheckBox.Checked;
            }
            // Runs even when the flag is false, so the font editor's enabled state tracks the
            // checkbox during a refresh as well.
            UpdateTextSettingsControlsVisibility();
        }

        private void TextColorPickEdit_ColorChanged(object sender, EventArgs e)
        {
            if (initialized)
            {
                // The view model holds a different colour type from the picker's
                // System.Drawing.Color, so the value is converted here and converted back in the
                // refresh.
                ViewModel.TextColor = textColorPickEdit.Color.ToWpfColor();
            }
        }

        private void TextFontButtonEdit_FontStyleChanged(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.Font = fontButtonEdit.FontStyle;
            }
        }

	    private void ActionDocumentOptionsChanged(DrawingDocument drawingDocument, PropertyChangedEventArgs e)
	    {
	        // Runs on every document option change, whatever its property name, so both editors
	        // always hold the current settings.
	        symbolLineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;
	        extensionLineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;

			// Only a LineStyleSettings change triggers a repaint, and an editor is repainted only
			// when its style carries a dash-pattern or thickness preset id; a style with both ids
			// null is left as drawn.
			if (e.PropertyName == "LineStyleSettings")
			{
				if (ViewModel.SymbolLineStyle.DashPatternPresetId.HasValue || ViewModel.SymbolLineStyle.ThicknessPresetId.HasValue)
					symbolLineStyleButtonEdit.Invalidate();

				if (ViewModel.ExtensionLineStyle.DashPatternPresetId.HasValue || ViewModel.ExtensionLineStyle.ThicknessPresetId.HasValue)
					extensionLineStyleButtonEdit.Invalidate();
			}
	    }

	    protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
	    {
            // Cleared before the assignments below, because setting Text, Checked, LineStyle and
            // so on raises the change events wired in Initialize.
            initialized = false;
	        try
	        {
                labelStringTextBox.Text = ViewModel.Label;
                useLeaderCheckBox.Enabled = ViewModel.TargetAnchor != null;
                // The checkbox shows checked only when a target anchor exists. Example: WithLeader
                // true and TargetAnchor null gives a disabled, unchecked box, and because the flag
                // is false the view model keeps WithLeader true.
                useLeaderCheckBox.Checked = ViewModel.WithLeader && ViewModel.TargetAnchor != null;

                symbolLineStyleButtonEdit.LineStyle = ViewModel.SymbolLineStyle;
                extensionLineStyleButtonEdit.LineStyle = ViewModel.ExtensionLineStyle;
                arrowStyleButtonEdit.ArrowStyle = ViewModel.ArrowStyle;

                useDocumentFontForTextCheckBox.Checked = ViewModel.UseDocumentFontForText;
                fontButtonEdit.FontStyle = ViewModel.Font;
                textColorPickEdit.Color = ViewModel.TextColor.ToDrawingColor();

                // Called directly because assigning Checked raises no CheckedChanged when the
                // value is unchanged.
                UpdateTextSettingsControlsVisibility();
            }
	        finally
	        {
                // In finally so the flag is restored even if an assignment throws; otherwise later
                // user edits would never reach the view model.
                initialized = true;
            }
	    }

	    private void UpdateTextSettingsControlsVisibility()
	    {
            // The font editor is disabled while the document font is in use, e.g. checked gives
            // Enabled false.
            fontButtonEdit.Enabled = !useDocumentFontForTextCheckBox.Checked;
        }

        #region Dispose/Designer Methods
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
            // Called whether or not disposing is true, so the base class always releases its own
            // resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.extendedNavBarControl1 = new Melnotro.Designer.PcbDrawing.ExtendedNavBarControl();
            this.viewNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.viewNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.viewTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.useLeaderCheckBox = new System.Windows.Forms.CheckBox();
            this.labelStringTextBox = new Melnotro.Designer.PcbDrawing.StringTextBox();
            this.labelLabel = new System.Windows.Forms.Label();
            this.stylesNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textColorPickEdit = new Melnotro.Designer.PcbDrawing.ExtendedColorPicker();
            this.textColorLabel = new System.Windows.Forms.Label();
            this.fontButtonEdit = new Melnotro.Designer.PcbDrawing.FontButtonEdit();
            this.fontLabel = new System.Windows.Forms.Label();
            this.useDocumentFontForTextCheckBox = new System.Windows.Forms.CheckBox();
            this.extensionLineStyleButtonEdit = new Melnotro.Designer.PcbDrawing.LineStyleButtonEdit();
            this.extensionLineStyleLabel = new System.Windows.Forms.Label();
            this.symbolLineStyleButtonEdit = new Melnotro.Designer.PcbDrawing.LineStyleButtonEdit();
            this.symbolLineStyleLabel = new System.Windows.Forms.Label();
            this.stylesNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.arrowStyleLabel = new System.Windows.Forms.Label();
            this.arrowStyleButtonEdit = new Melnotro.Designer.PcbDrawing.ArrowStyleButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.extendedNavBarControl1)).BeginInit();
            this.extendedNavBarControl1.SuspendLayout();
            this.viewNavBarGroupControlContainer.SuspendLayout();
            this.viewTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelStringTextBox.Properties)).BeginInit();
            this.stylesNavBarGroupControlContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textColorPickEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLineStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolLineStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrowStyleButtonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // extendedNavBarControl1
            // 
            this.extendedNavBarControl1.ActiveGroup = this.viewNavBarGroup;
            this.extendedNavBarControl1.Controls.Add(this.viewNavBarGroupControlContainer);
            this.extendedNavBarControl1.Controls.Add(this.stylesNavBarGroupControlContainer);
            this.extendedNavBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedNavBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.viewNavBarGroup,
            this.stylesNavBarGroup});
            this.extendedNavBarControl1.Location = new System.Drawing.Point(0, 0);
            this.extendedNavBarControl1.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.extendedNavBarControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.extendedNavBarControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.extendedNavBarControl1.Name = "extendedNavBarControl1";
            this.extendedNavBarControl1.OptionsNavPane.ExpandedWidth = 357;
            this.extendedNavBarControl1.Size = new System.Drawing.Size(357, 297);
            this.extendedNavBarControl1.TabIndex = 0;
            this.extendedNavBarControl1.Text = "extendedNavBarControl1";
            // 
            // viewNavBarGroup
            // 
            this.viewNavBarGroup.Caption = "View";
            this.viewNavBarGroup.ControlContainer = this.viewNavBarGroupControlContainer;
            this.viewNavBarGroup.Expanded = true;
            this.viewNavBarGroup.GroupClientHeight = 54;
            this.viewNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.viewNavBarGroup.Name = "viewNavBarGroup";
            // 
            // viewNavBarGroupControlContainer
            // 
            this.viewNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.viewNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.viewNavBarGroupControlContainer.Controls.Add(this.viewTableLayoutPanel);
            this.viewNavBarGroupControlContainer.Name = "viewNavBarGroupControlContainer";
            this.viewNavBarGroupControlContainer.Size = new System.Drawing.Size(335, 53);
            this.viewNavBarGroupControlContainer.TabIndex = 0;
            // 
            // viewTableLayoutPanel
            // 
            this.viewTableLayoutPanel.ColumnCount = 2;
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.viewTableLayoutPanel.Controls.Add(this.useLeaderCheckBox, 0, 1);
            this.viewTableLayoutPanel.Controls.Add(this.labelStringTextBox, 1, 0);
            this.viewTableLayoutPanel.Controls.Add(this.labelLabel, 0, 0);
            this.viewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.viewTableLayoutPanel.Name = "viewTableLayoutPanel";
            this.viewTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.viewTableLayoutPanel.RowCount = 2;
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.viewTableLayoutPanel.Size = new System.Drawing.Size(335, 53);
            this.viewTableLayoutPanel.TabIndex = 0;
            // 
            // useLeaderCheckBox
            // 
            this.useLeaderCheckBox.AutoSize = true;
            this.viewTableLayoutPanel.SetColumnSpan(this.useLeaderCheckBox, 2);
            this.useLeaderCheckBox.Location = new System.Drawing.Point(7, 34);
            this.useLeaderCheckBox.Name = "useLeaderCheckBox";
            this.useLeaderCheckBox.Size = new System.Drawing.Size(81, 17);
            this.useLeaderCheckBox.TabIndex = 13;
            this.useLeaderCheckBox.Text = "With leader";
            this.useLeaderCheckBox.UseVisualStyleBackColor = true;
            // 
            // labelStringTextBox
            // 
            this.labelStringTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStringTextBox.EnterMoveNextControl = true;
            this.labelStringTextBox.Location = new System.Drawing.Point(48, 8);
            this.labelStringTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.labelStringTextBox.Name = "labelStringTextBox";
            this.labelStringTextBox.PropertyName = null;
            this.labelStringTextBox.Size = new System.Drawing.Size(279, 20);
            this.labelStringTextBox.TabIndex = 4;
            // 
            // labelLabel
            // 
            this.labelLabel.AutoSize = true;
            this.labelLabel.Location = new System.Drawing.Point(8, 9);
            this.labelLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.labelLabel.Name = "labelLabel";
            this.labelLabel.Size = new System.Drawing.Size(32, 13);
            this.labelLabel.TabIndex = 0;
            this.labelLabel.Text = "Label";
            // 
            // stylesNavBarGroupControlContainer
            // 
            this.stylesNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.stylesNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.stylesNavBarGroupControlContainer.Controls.Add(this.tableLayoutPanel1);
            this.stylesNavBarGroupControlContainer.Name = "stylesNavBarGroupControlContainer";
            this.stylesNavBarGroupControlContainer.Size = new System.Drawing.Size(335, 164);
            this.stylesNavBarGroupControlContainer.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.arrowStyleButtonEdit, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.arrowStyleLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textColorPickEdit, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.textColorLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.fontButtonEdit, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.fontLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.useDocumentFontForTextCheckBox, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.extensionLineStyleButtonEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.extensionLineStyleLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.symbolLineStyleButtonEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.symbolLineStyleLabel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(335, 164);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // textColorPickEdit
            // 
            this.textColorPickEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textColorPickEdit.EditValue = System.Drawing.Color.Empty;
            this.textColorPickEdit.Location = new System.Drawing.Point(119, 143);
            this.textColorPickEdit.Margin = new System.Windows.Forms.Padding(4);
            this.textColorPickEdit.Name = "textColorPickEdit";
            this.textColorPickEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textColorPickEdit.Size = new System.Drawing.Size(208, 20);
            this.textColorPickEdit.TabIndex = 16;
            // 
            // textColorLabel
            // 
            this.textColorLabel.AutoSize = true;
            this.textColorLabel.Location = new System.Drawing.Point(8, 144);
            this.textColorLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.textColorLabel.Name = "textColorLabel";
            this.textColorLabel.Size = new System.Drawing.Size(57, 13);
            this.textColorLabel.TabIndex = 15;
            this.textColorLabel.Text = "Text Color";
            // 
            // fontButtonEdit
            // 
            this.fontButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fontButtonEdit.EditValue = "Arial, 8pt";
            this.fontButtonEdit.Location = new System.Drawing.Point(119, 116);
            this.fontButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.fontButtonEdit.Name = "fontButtonEdit";
            this.fontButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fontButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.fontButtonEdit.Size = new System.Drawing.Size(208, 20);
            this.fontButtonEdit.TabIndex = 14;
            // 
            // fontLabel
            // 
            this.fontLabel.AutoSize = true;
            this.fontLabel.Location = new System.Drawing.Point(8, 117);
            this.fontLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.fontLabel.Name = "fontLabel";
            this.fontLabel.Size = new System.Drawing.Size(29, 13);
            this.fontLabel.TabIndex = 13;
            this.fontLabel.Text = "Font";
            // 
            // useDocumentFontForTextCheckBox
            // 
            this.useDocumentFontForTextCheckBox.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.useDocumentFontForTextCheckBox, 2);
            this.useDocumentFontForTextCheckBox.Location = new System.Drawing.Point(7, 88);
            this.useDocumentFontForTextCheckBox.Name = "useDocumentFontForTextCheckBox";
            this.useDocumentFontForTextCheckBox.Size = new System.Drawing.Size(120, 17);
            this.useDocumentFontForTextCheckBox.TabIndex = 12;
            this.useDocumentFontForTextCheckBox.Text = "Use Document Font";
            this.useDocumentFontForTextCheckBox.UseVisualStyleBackColor = true;
            // 
            // extensionLineStyleButtonEdit
            // 
            this.extensionLineStyleButtonEdit.ComponentCompositionService = null;
            this.extensionLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extensionLineStyleButtonEdit.LineStyleSettings = null;
            this.extensionLineStyleButtonEdit.Location = new System.Drawing.Point(119, 35);
            this.extensionLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.extensionLineStyleButtonEdit.Name = "extensionLineStyleButtonEdit";
            this.extensionLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.extensionLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.extensionLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.extensionLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.extensionLineStyleButtonEdit.Size = new System.Drawing.Size(208, 20);
            this.extensionLineStyleButtonEdit.TabIndex = 7;
            // 
            // extensionLineStyleLabel
            // 
            this.extensionLineStyleLabel.AutoSize = true;
            this.extensionLineStyleLabel.Location = new System.Drawing.Point(8, 36);
            this.extensionLineStyleLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.extensionLineStyleLabel.Name = "extensionLineStyleLabel";
            this.extensionLineStyleLabel.Size = new System.Drawing.Size(103, 13);
            this.extensionLineStyleLabel.TabIndex = 6;
            this.extensionLineStyleLabel.Text = "Extension Line Style";
            // 
            // symbolLineStyleButtonEdit
            // 
            this.symbolLineStyleButtonEdit.ComponentCompositionService = null;
            this.symbolLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.symbolLineStyleButtonEdit.LineStyleSettings = null;
            this.symbolLineStyleButtonEdit.Location = new System.Drawing.Point(119, 8);
            this.symbolLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.symbolLineStyleButtonEdit.Name = "symbolLineStyleButtonEdit";
            this.symbolLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.symbolLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.symbolLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.symbolLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.symbolLineStyleButtonEdit.Size = new System.Drawing.Size(208, 20);
            this.symbolLineStyleButtonEdit.TabIndex = 5;
            // 
            // symbolLineStyleLabel
            // 
            this.symbolLineStyleLabel.AutoSize = true;
            this.symbolLineStyleLabel.Location = new System.Drawing.Point(8, 9);
            this.symbolLineStyleLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.symbolLineStyleLabel.Name = "symbolLineStyleLabel";
            this.symbolLineStyleLabel.Size = new System.Drawing.Size(90, 13);
            this.symbolLineStyleLabel.TabIndex = 3;
            this.symbolLineStyleLabel.Text = "Symbol Line Style";
            // 
            // stylesNavBarGroup
            // 
            this.stylesNavBarGroup.Caption = "Styles";
            this.stylesNavBarGroup.ControlContainer = this.stylesNavBarGroupControlContainer;
            this.stylesNavBarGroup.Expanded = true;
            this.stylesNavBarGroup.GroupClientHeight = 165;
            this.stylesNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.stylesNavBarGroup.Name = "stylesNavBarGroup";
            // 
            // arrowStyleLabel
            // 
            this.arrowStyleLabel.AutoSize = true;
            this.arrowStyleLabel.Location = new System.Drawing.Point(8, 63);
            this.arrowStyleLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.arrowStyleLabel.Name = "arrowStyleLabel";
            this.arrowStyleLabel.Size = new System.Drawing.Size(63, 13);
            this.arrowStyleLabel.TabIndex = 17;
            this.arrowStyleLabel.Text = "Arrow Style";
            // 
            // arrowStyleButtonEdit
            // 
            this.arrowStyleButtonEdit.ComponentCompositionService = null;
            this.arrowStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arrowStyleButtonEdit.Location = new System.Drawing.Point(119, 62);
            this.arrowStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.arrowStyleButtonEdit.Name = "arrowStyleButtonEdit";
            this.arrowStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.arrowStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.arrowStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.arrowStyleButtonEdit.Size = new System.Drawing.Size(208, 20);
            this.arrowStyleButtonEdit.TabIndex = 18;
            this.arrowStyleButtonEdit.ToolTip = "   ";
            // 
            // DatumFeaturePropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedNavBarControl1);
            this.Name = "DatumFeaturePropertiesUI";
            this.Size = new System.Drawing.Size(357, 297);
            ((System.ComponentModel.ISupportInitialize)(this.extendedNavBarControl1)).EndInit();
            this.extendedNavBarControl1.ResumeLayout(false);
            this.viewNavBarGroupControlContainer.ResumeLayout(false);
            this.viewTableLayoutPanel.ResumeLayout(false);
            this.viewTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelStringTextBox.Properties)).EndInit();
            this.stylesNavBarGroupControlContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textColorPickEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLineStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolLineStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrowStyleButtonEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion  

        private IContainer components;
        private ExtendedNavBarControl extendedNavBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup viewNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer viewNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer stylesNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup stylesNavBarGroup;
        private TableLayoutPanel viewTableLayoutPanel;
        private Label labelLabel;
        private StringTextBox labelStringTextBox;
        /// <summary>
        /// Its Enabled state is set on each refresh from whether the view model has a target
        /// anchor.
        /// </summary>
        private CheckBox useLeaderCheckBox;
        private TableLayoutPanel tableLayoutPanel1;
        private Label symbolLineStyleLabel;
        /// <summary>
        /// Shares the view model's document line style settings with extensionLineStyleButtonEdit,
        /// and both are refreshed together in ActionDocumentOptionsChanged.
        /// </summary>
        private LineStyleButtonEdit symbolLineStyleButtonEdit;
        private Label extensionLineStyleLabel;
        private LineStyleButtonEdit extensionLineStyleButtonEdit;
        private CheckBox useDocumentFontForTextCheckBox;
        private Label fontLabel;
        /// <summary>
        /// Enabled only while useDocumentFontForTextCheckBox is unchecked.
        /// </summary>
        private FontButtonEdit fontButtonEdit;
        private Label textColorLabel;
        private ExtendedColorPicker textColorPickEdit;
        private Label arrowStyleLabel;
        private ArrowStyleButtonEdit arrowStyleButtonEdit;
    }
}
