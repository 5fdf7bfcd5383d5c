/*
 * A WinForms property panel for dimension items that keeps its editors and a
 * DimensionPropertiesViewModelBase<T> in step in both directions. When the user commits a change,
 * a handler copies that one value into the view model. When the view model reports a change,
 * OnViewModelPropertyValuesChanged reloads every editor from it while initializingControls is set,
 * so those assignments are not written back. A callback from the view model for document option
 * changes refreshes the line style presets and the precision lists. Initialize must run after the
 * base constructor has stored the view model, because it reads providers from it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// The type parameter only constrains which view model can be passed; the panel reaches the
    /// item data through the view model properties and never touches a T directly.
    /// </summary>
    internal class CommonDimensionPropertiesUI<T> : Implementation.Editing.Properties.PropertiesUIBase
        where T : DimensionDocumentItemBase
    {
        /// <summary>
        /// True only while OnViewModelPropertyValuesChanged fills editors from the view model; each
        /// handler returns early while it is set, which stops programmatic assignments from echoing
        /// back as user edits.
        /// </summary>
        private bool initializingControls;

        /// <summary>
        /// Builds the control tree only: no view model is attached and no handler is subscribed, so
        /// edits made through this instance reach nothing.
        /// </summary>
        public CommonDimensionPropertiesUI()
        {
            InitializeComponent();
        }

        public CommonDimensionPropertiesUI(IComponentCompositionService componentCompositionService,
            DimensionPropertiesViewModelBase<T> viewModel)
            : base(componentCompositionService, viewModel)
        {
            // Must follow the base constructor, since Initialize reads ViewModelProperties and
            // ViewModel to hand providers to the editors.
            Initialize();
            // A plain assignment rather than +=, so it replaces any callback the view model
            // already held; only the most recently constructed panel for a given view model
            // receives document option changes.
            viewModel.ActionByDocumentOptionsChanged   = this.ActionDocumentOptionsChanged;
        }

       
        /// <summary>
        /// A hard cast: it throws InvalidCastException if the base class holds a view model of
        /// another type, and it yields null when none is set.
        /// </summary>
        protected DimensionPropertiesViewModelBase<T> ViewModel
        {
            get
            {
                return (DimensionPropertiesViewModelBase<T>) this.ViewModelProperties;
            }
        }

        private void Initialize()
        {
            InitializeComponent();

            // Lets each nav bar group size itself to its content; the precision group's height is
            // later overridden by IsVisibleDualItems.
            this.SetAllNavBarGroupsToAutoHeight(navBarControl);

            // Unit-aware editors get the conversions provider before any value is loaded, so
            // lengths are shown in the provider's units.
            this.dimensionLineStyleButtonEdit.UnitConversionsProvider = ViewModelProperties.UnitConversionsProvider;
            this.dimensionLineStyleButtonEdit.LineStyleChanged += DimensionLineStyleButtonEdit_LineStyleChanged;
            this.dimensionLineStyleButtonEdit.ComponentCompositionService = ViewModel.ComponentCompositionService;

            this.extensionLineStyleButtonEdit.UnitConversionsProvider = ViewModelProperties.UnitConversionsProvider;
            this.extensionLineStyleButtonEdit.LineStyleChanged += ExtensionLineStyleButtonEdit_LineStyleChanged;
            this.extensionLineStyleButtonEdit.ComponentCompositionService = ViewModel.ComponentCompositionService;

            this.valuePrecisionComboBox.PropertyValueChangeCommitted += ValuePrecisionComboBox_PropertyValueChangeCommitted;
            this.tolerancePrecisionComboBox.PropertyValueChangeCommitted += TolerancePrecisionComboBox_PropertyValueChangeCommitted;
            this.comboDualValuePrecision.PropertyValueChangeCommitted += ComboDualValuePrecision_PropertyValueChangeCommitted;
            this.comboDualTolerancePrecision.PropertyValueChangeCommitted +=
                ComboDualTolerancePrecision_PropertyValueChangeCommitted;
            this.prefixTextBox.PropertyValueChangeCommitted += PrefixTextBox_PropertyValueChangeCommitted;
            this.suffixTextBox.PropertyValueChangeCommitted += SuffixTextBox_PropertyValueChangeCommitted;

            this.extensionLinesGapTextBox.UnitConversionsProvider = ViewModelProperties.UnitConversionsProvider;
            this.extensionLinesGapTextBox.PropertyValueChangeCommitted += ExtensionLinesGapTextBox_PropertyValueChangeCommitted;
            this.extensionLinesOffsetTextBox.UnitConversionsProvider = ViewModelProperties.UnitConversionsProvider;
            this.extensionLinesOffsetTextBox.PropertyValueChangeCommitted += ExtensionLinesOffsetTextBox_PropertyValueChangeCommitted;
            this.fontButtonEdit.FontStyleChanged += FontButtonEdit_FontStyleChanged;

            this.useDocumentFontCheckBox.CheckedChanged += UseDocumentFontCheckBox_CheckedChanged;

            arrowStyleButtonEdit.ArrowStyleChanged += ArrowStyleButtonEdit_ArrowStyleChanged;
            this.arrowStyleButtonEdit.UnitConversionsProvider = ViewModelProperties.UnitConversionsProvider;
            this.arrowStyleButtonEdit.ComponentCompositionService = ViewModel.ComponentCompositionService;

            this.textColorPickEdit.ColorChanged += TextColorPickEdit_ColorChanged;
        }

        /// <summary>
        /// The getter reflects only the dual value combo, so showing or hiding that control
        /// elsewhere changes what this property reports.
        /// </summary>
        public bool IsVisibleDualItems
        {
            get { return this.comboDualValuePrecision.Visible; }
            set
            {
                this.comboDualValuePrecision.Visible = value;
                this.labelDualValuePrecision.Visible = value;
                this.labelDualTolerancePrecision.Visible = value;
                this.comboDualTolerancePrecision.Visible = value;
                // When shown, the group height is set to -1; when hidden, a fixed 65 pixels
                // replaces the 119-pixel container so the two hidden rows leave no gap.
                this.precisionNavBarGroup.GroupClientHeight = value
                    ? -1
                    : 65;
            }
        }

        #region Event_Handlers
        /// <summary>
        /// Every handler in this region follows the same pattern: ignore the event during a
        /// refresh, otherwise copy the editor's single value into the matching view model property.
        /// </summary>
        private void TextColorPickEdit_ColorChanged(object sender, EventArgs eventArgs)
        {
            if (initializingControls)
            {
                return;
            }

            // The editor works in System.Drawing colors and the view model in WPF colors, so the
            // value is converted here and converted back in the refresh.
            ViewModel.TextColor = textColorPickEdit.Color.ToWpfColor();
        }

        private void ArrowStyleButtonEdit_ArrowStyleChanged(object sender, EventArgs eventArgs)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.ArrowStyle = arrowStyleButtonEdit.ArrowStyle;
        }

        private void UseDocumentFontCheckBox_CheckedChanged(object sender, EventArgs eventArgs)
        {
            if (initializingControls)
            {
                return;
            }

            // Only the view model is updated here; the font editor's Enabled state changes only in
            // the next refresh.
            ViewModel.UseDocumentFont = useDocumentFontCheckBox.Checked;
        }
        /// <summary>
        /// Exposes the nav bar so callers can adjust its groups from outside the panel.
        /// </summary>
        public DevExpress.XtraNavBar.NavBarControl GetNavBar()
        {
            return this.navBarControl;
        }
        private void PrefixTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls)
                return;
            this.ViewModel.TextPrefix = this.prefixTextBox.PropertyValue;
        }
        private void SuffixTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls)
                return;
            this.ViewModel.TextSuffix = this.suffixTextBox.PropertyValue;
        }

        private void ExtensionLinesGapTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls)
                return;
            this.ViewModel.ExtensionLinesGap = this.extensionLinesGapTextBox.PropertyValue;
        }
        private void ExtensionLinesOffsetTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls)
                return;
            this.ViewModel.ExtensionLinesOffset = this.extensionLinesOffsetTextBox.PropertyValue;
        }
        private void DimensionLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
        {
            if (this.initializingControls)
                return;
            this.ViewModel.DimensionLineStyle = this.dimensionLineStyleButtonEdit.LineStyle;
        }
        private void ExtensionLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
        {
            if (this.initializingControls)
                return;
            this.ViewModel.ExtensionLineStyle = this.extensionLineStyleButtonEdit.LineStyle;
        }
        private void ValuePrecisionComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls)
                return;
            // The cast requires PropertyValue to hold a NumberPrecision. The combo's items come
            // from PrimaryNominalItems, filled in FillPrecisionValueLists.
            this.ViewModel.NumberValuePrecision = (NumberPrecision)this.valuePrecisionComboBox.PropertyValue;
        }
        private void TolerancePrecisionComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls)
                return;
            this.ViewModel.NumberTolerancePrecision = (NumberPrecision)this.tolerancePrecisionComboBox.PropertyValue;
        }
        private void ComboDualValuePrecision_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls)
                return;
            this.ViewModel.NumberDualValuePrecision = (NumberPrecision)this.comboDualValuePrecision.PropertyValue;
        }
        private void ComboDualTolerancePrecision_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls)
                return;
            this.ViewModel.NumberDualTolerancePrecision = (NumberPrecision)this.comboDualTolerancePrecision.PropertyValue;
        }
        private void FontButtonEdit_FontStyleChanged(object sender, EventArgs e)
        {
            if (this.initializingControls)
                return;
            this.ViewModel.FontStyle = this.fontButtonEdit.FontStyle;
        }
        #endregion

        #region PropertyUIBase
        /// <summary>
        /// Runs on any view model property change and reloads every editor, not just the one whose
        /// property changed. The finally block clears the flag even if a getter throws, so later
        /// user edits are still forwarded.
        /// </summary>
        protected override void OnViewModelPropertyValuesChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.initializingControls = true;
            try
            {
                // "Items" is the only property name that refreshes the line style preset settings
                // here; other names reload values only.
                if (e.PropertyName == "Items")
                {
                    this.extensionLineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;
                    this.dimensionLineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;
                }
                // With no model, the editors keep their previous values instead of being cleared.
                if (ViewModel?.Model != null)
                {
                    // Lists are filled before any values are set, so each combo has its item list
                    // before a selection is assigned.
                    this.FillPrecisionValueLists();
                    this.extensionLineStyleButtonEdit.LineStyle = ViewModel.ExtensionLineStyle;
                    this.dimensionLineStyleButtonEdit.LineStyle = ViewModel.DimensionLineStyle;

                    this.fontButtonEdit.FontStyle = ViewModel.FontStyle;
                    // The font editor is disabled while the document font is in use. For example,
                    // UseDocumentFont true gives Enabled false, so the stored FontStyle is shown
                    // but cannot be edited.
                    this.fontButtonEdit.Enabled = !ViewModel.UseDocumentFont;

                    this.useDocumentFontCheckBox.Checked = ViewModel.UseDocumentFont;

                    this.textColorPickEdit.Color = ViewModel.TextColor.ToDrawingColor();

                    this.prefixTextBox.PropertyValue = ViewModel.TextPrefix;
                    this.suffixTextBox.PropertyValue = ViewModel.TextSuffix;
               
                    this.extensionLinesGapTextBox.PropertyValue = ViewModel.ExtensionLinesGap;
                    this.extensionLinesOffsetTextBox.PropertyValue = ViewModel.ExtensionLinesOffset;

                    this.arrowStyleButtonEdit.ArrowStyle = ViewModel.ArrowStyle;
                }
            }
            finally
            {
                this.initializingControls = false;
            }
        }

        /// <summary>
        /// Item lists need only a view model, while the selected values also need its Model. For
        /// example, a view model with a null Model fills the four lists but leaves every selection
        /// unchanged.
        /// </summary>
        private void FillPrecisionValueLists()
        {
            if (this.ViewModel != null)
            {
                this.valuePrecisionComboBox.Items = this.ViewModel.PrimaryNominalItems;
                this.comboDualValuePrecision.Items = this.ViewModel.DualNominalItems;
                this.tolerancePrecisionComboBox.Items = this.ViewModel.PrimaryToleranceItems;
                this.comboDualTolerancePrecision.Items = this.ViewModel.DualToleranceItems;
            }
            if (ViewModel?.Model != null)
            {
                this.valuePrecisionComboBox.PropertyValue = ViewModel.NumberValuePrecision;
                this.comboDualValuePrecision.PropertyValue = ViewModel.NumberDualValuePrecision;
                this.tolerancePrecisionComboBox.PropertyValue = ViewModel.NumberTolerancePrecision;
                this.comboDualTolerancePrecision.PropertyValue = ViewModel.NumberDualTolerancePrecision;
            }
        }

        /// <summary>
        /// Called by the view model when document options change. It reassigns the preset settings
        /// for every option change, not only line styles.
        /// </summary>
        private void ActionDocumentOptionsChanged(DrawingDocument drawingDocument, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.extensionLineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;
            this.dimensionLineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;
            // A repaint is needed only for a style that refers to a preset by id, since only such
            // a style looks different when the document's presets change; a style with both ids
            // null keeps its own values.
            if (e.PropertyName == "LineStyleSettings")
            {
                if (ViewModel.ExtensionLineStyle.DashPatternPresetId != null ||
                    ViewModel.ExtensionLineStyle.ThicknessPresetId != null)
                {
                    this.extensionLineStyleButtonEdit.Invalidate();
                }
                if (ViewModel.DimensionLineStyle.DashPatternPresetId != null || ViewModel.DimensionLineStyle.ThicknessPresetId != null)
                {
                    this.dimensionLineStyleButtonEdit.Invalidate();
                }
            }
            // This refill runs without initializingControls, so any change event the combos raise
            // while their values are set is not suppressed by the handlers' guards.
            this.FillPrecisionValueLists();
        }
        #endregion

        #region Code generated by the IDE
        /// <summary>
        /// Holds components owned by the panel; Dispose releases it when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Melnotro.Designer.PcbDrawing.ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer linesNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer textNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup appearanceNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroup textNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel linesTableLayoutPanel;
        private Melnotro.Designer.PcbDrawing.LineStyleButtonEdit extensionLineStyleButtonEdit;
        private System.Windows.Forms.Label extensionLineStyleLabel;
        private System.Windows.Forms.Label dimensionLineStyleLabel;
        private Melnotro.Designer.PcbDrawing.LineStyleButtonEdit dimensionLineStyleButtonEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label fontLabel;
        private Melnotro.Designer.PcbDrawing.FontButtonEdit fontButtonEdit;
        private Melnotro.Designer.PcbDrawing.StringTextBox suffixTextBox;
        private System.Windows.Forms.Label suffixLabel;
        private System.Windows.Forms.Label prefixLabel;
        private Melnotro.Designer.PcbDrawing.StringTextBox prefixTextBox;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer precisionNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Melnotro.Designer.PcbDrawing.PropertyComboBox tolerancePrecisionComboBox;
        private System.Windows.Forms.Label tolerancePrecisionLabel;
        private Melnotro.Designer.PcbDrawing.PropertyComboBox valuePrecisionComboBox;
        private System.Windows.Forms.Label valuePrecisionLabel;
        /// <summary>
        /// Its client height is changed at runtime by IsVisibleDualItems.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarGroup precisionNavBarGroup;
        private System.Windows.Forms.Label extensionsLineGapLabel;
        private System.Windows.Forms.Label extensionLinesOffsetLabel;
        private Melnotro.Designer.PcbDrawing.LengthTextBox extensionLinesGapTextBox;
        private Melnotro.Designer.PcbDrawing.LengthTextBox extensionLinesOffsetTextBox;
        private System.Windows.Forms.CheckBox useDocumentFontCheckBox;
        private System.Windows.Forms.Label arrowStyleLabel;
        private Melnotro.Designer.PcbDrawing.ArrowStyleButtonEdit arrowStyleButtonEdit;
        private System.Windows.Forms.Label textColorLabel;
        private Melnotro.Designer.PcbDrawing.ExtendedColorPicker textColorPickEdit;
        /// <summary>
        /// This combo and comboDualTolerancePrecision, with their labels, are shown or hidden
        /// together through IsVisibleDualItems.
        /// </summary>
        private Melnotro.Designer.PcbDrawing.PropertyComboBox comboDualValuePrecision;
        private Melnotro.Designer.PcbDrawing.PropertyComboBox comboDualTolerancePrecision;
        private System.Windows.Forms.Label labelDualValuePrecision;
        private System.Windows.Forms.Label labelDualTolerancePrecision;

        /// <summary>
        /// Managed components are released only on an explicit dispose; the base class then
        /// finishes the cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three nav bar groups in this order: Precision (four label and combo rows, the
        /// dual rows at 1 and 3), Appearance (dimension line, extension line, gap, offset and arrow
        /// rows) and Text (document font checkbox spanning both columns, then font, color, prefix
        /// and suffix). Precision is the active group. Each BeginInit and SuspendLayout call is
        /// paired with an EndInit or ResumeLayout at the end, so property changes are applied in
        /// one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl = new Melnotro.Designer.PcbDrawing.ExtendedNavBarControl();
            this.precisionNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.precisionNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tolerancePrecisionComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.tolerancePrecisionLabel = new System.Windows.Forms.Label();
            this.valuePrecisionComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.valuePrecisionLabel = new System.Windows.Forms.Label();
            this.comboDualValuePrecision = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.comboDualTolerancePrecision = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.labelDualValuePrecision = new System.Windows.Forms.Label();
            this.labelDualTolerancePrecision = new System.Windows.Forms.Label();
            this.linesNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.linesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.arrowStyleLabel = new System.Windows.Forms.Label();
            this.extensionLinesOffsetTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.extensionLinesOffsetLabel = new System.Windows.Forms.Label();
            this.extensionLinesGapTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.extensionsLineGapLabel = new System.Windows.Forms.Label();
            this.extensionLineStyleButtonEdit = new Melnotro.Designer.PcbDrawing.LineStyleButtonEdit();
            this.extensionLineStyleLabel = new System.Windows.Forms.Label();
            this.dimensionLineStyleLabel = new System.Windows.Forms.Label();
            this.dimensionLineStyleButtonEdit = new Melnotro.Designer.PcbDrawing.LineStyleButtonEdit();
            this.arrowStyleButtonEdit = new Melnotro.Designer.PcbDrawing.ArrowStyleButtonEdit();
            this.textNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.textColorLabel = new System.Windows.Forms.Label();
            this.suffixTextBox = new Melnotro.Designer.PcbDrawing.StringTextBox();
            this.suffixLabel = new System.Windows.Forms.Label();
            this.prefixLabel = new System.Windows.Forms.Label();
            this.fontLabel = new System.Windows.Forms.Label();
            this.fontButtonEdit = new Melnotro.Designer.PcbDrawing.FontButtonEdit();
            this.prefixTextBox = new Melnotro.Designer.PcbDrawing.StringTextBox();
            this.useDocumentFontCheckBox = new System.Windows.Forms.CheckBox();
            this.textColorPickEdit = new Melnotro.Designer.PcbDrawing.ExtendedColorPicker();
            this.appearanceNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.textNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.precisionNavBarGroupControlContainer.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tolerancePrecisionComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valuePrecisionComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDualValuePrecision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDualTolerancePrecision.Properties)).BeginInit();
            this.linesNavBarGroupControlContainer.SuspendLayout();
            this.linesTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLinesOffsetTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLinesGapTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLineStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionLineStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrowStyleButtonEdit.Properties)).BeginInit();
            this.textNavBarGroupControlContainer.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.suffixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorPickEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.precisionNavBarGroup;
            this.navBarControl.Controls.Add(this.linesNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.textNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.precisionNavBarGroupControlContainer);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.precisionNavBarGroup,
            this.appearanceNavBarGroup,
            this.textNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 281;
            this.navBarControl.Size = new System.Drawing.Size(281, 899);
            this.navBarControl.TabIndex = 79;
            this.navBarControl.Text = "navBarControl1";
            // 
            // precisionNavBarGroup
            // 
            this.precisionNavBarGroup.Caption = "Precision";
            this.precisionNavBarGroup.ControlContainer = this.precisionNavBarGroupControlContainer;
            this.precisionNavBarGroup.Expanded = true;
            this.precisionNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.precisionNavBarGroup.Name = "precisionNavBarGroup";
            // 
            // precisionNavBarGroupControlContainer
            // 
            this.precisionNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.precisionNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.precisionNavBarGroupControlContainer.Controls.Add(this.tableLayoutPanel3);
            this.precisionNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.precisionNavBarGroupControlContainer.Name = "precisionNavBarGroupControlContainer";
            this.precisionNavBarGroupControlContainer.Size = new System.Drawing.Size(259, 119);
            this.precisionNavBarGroupControlContainer.TabIndex = 7;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tolerancePrecisionComboBox, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tolerancePrecisionLabel, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.valuePrecisionComboBox, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.valuePrecisionLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.comboDualValuePrecision, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboDualTolerancePrecision, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelDualValuePrecision, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelDualTolerancePrecision, 0, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(259, 119);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // tolerancePrecisionComboBox
            // 
            this.tolerancePrecisionComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tolerancePrecisionComboBox.EnterMoveNextControl = true;
            this.tolerancePrecisionComboBox.Location = new System.Drawing.Point(142, 64);
            this.tolerancePrecisionComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.tolerancePrecisionComboBox.Name = "tolerancePrecisionComboBox";
            this.tolerancePrecisionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tolerancePrecisionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tolerancePrecisionComboBox.PropertyName = null;
            this.tolerancePrecisionComboBox.PropertyValue = null;
            this.tolerancePrecisionComboBox.Size = new System.Drawing.Size(109, 20);
            this.tolerancePrecisionComboBox.TabIndex = 12;
            // 
            // tolerancePrecisionLabel
            // 
            this.tolerancePrecisionLabel.AutoSize = true;
            this.tolerancePrecisionLabel.Location = new System.Drawing.Point(8, 66);
            this.tolerancePrecisionLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.tolerancePrecisionLabel.Name = "tolerancePrecisionLabel";
            this.tolerancePrecisionLabel.Size = new System.Drawing.Size(101, 13);
            this.tolerancePrecisionLabel.TabIndex = 11;
            this.tolerancePrecisionLabel.Text = "Tolerance Precision";
            // 
            // valuePrecisionComboBox
            // 
            this.valuePrecisionComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valuePrecisionComboBox.EnterMoveNextControl = true;
            this.valuePrecisionComboBox.Location = new System.Drawing.Point(142, 8);
            this.valuePrecisionComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.valuePrecisionComboBox.Name = "valuePrecisionComboBox";
            this.valuePrecisionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.valuePrecisionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.valuePrecisionComboBox.PropertyName = null;
            this.valuePrecisionComboBox.PropertyValue = null;
            this.valuePrecisionComboBox.Size = new System.Drawing.Size(109, 20);
            this.valuePrecisionComboBox.TabIndex = 10;
            // 
            // valuePrecisionLabel
            // 
            this.valuePrecisionLabel.AutoSize = true;
            this.valuePrecisionLabel.Location = new System.Drawing.Point(8, 10);
            this.valuePrecisionLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.valuePrecisionLabel.Name = "valuePrecisionLabel";
            this.valuePrecisionLabel.Size = new System.Drawing.Size(80, 13);
            this.valuePrecisionLabel.TabIndex = 6;
            this.valuePrecisionLabel.Text = "Value Precision";
            // 
            // comboDualValuePrecision
            // 
            this.comboDualValuePrecision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboDualValuePrecision.EnterMoveNextControl = true;
            this.comboDualValuePrecision.Location = new System.Drawing.Point(142, 36);
            this.comboDualValuePrecision.Margin = new System.Windows.Forms.Padding(4);
            this.comboDualValuePrecision.Name = "comboDualValuePrecision";
            this.comboDualValuePrecision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDualValuePrecision.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboDualValuePrecision.PropertyName = null;
            this.comboDualValuePrecision.PropertyValue = null;
            this.comboDualValuePrecision.Size = new System.Drawing.Size(109, 20);
            this.comboDualValuePrecision.TabIndex = 13;
            // 
            // comboDualTolerancePrecision
            // 
            this.comboDualTolerancePrecision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboDualTolerancePrecision.EnterMoveNextControl = true;
            this.comboDualTolerancePrecision.Location = new System.Drawing.Point(142, 92);
            this.comboDualTolerancePrecision.Margin = new System.Windows.Forms.Padding(4);
            this.comboDualTolerancePrecision.Name = "comboDualTolerancePrecision";
            this.comboDualTolerancePrecision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDualTolerancePrecision.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboDualTolerancePrecision.PropertyName = null;
            this.comboDualTolerancePrecision.PropertyValue = null;
            this.comboDualTolerancePrecision.Size = new System.Drawing.Size(109, 20);
            this.comboDualTolerancePrecision.TabIndex = 14;
            // 
            // labelDualValuePrecision
            // 
            this.labelDualValuePrecision.AutoSize = true;
            this.labelDualValuePrecision.Location = new System.Drawing.Point(8, 38);
            this.labelDualValuePrecision.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.labelDualValuePrecision.Name = "labelDualValuePrecision";
            this.labelDualValuePrecision.Size = new System.Drawing.Size(105, 13);
            this.labelDualValuePrecision.TabIndex = 15;
            this.labelDualValuePrecision.Text = "Dual Value Precision";
            // 
            // labelDualTolerancePrecision
            // 
            this.labelDualTolerancePrecision.AutoSize = true;
            this.labelDualTolerancePrecision.Location = new System.Drawing.Point(8, 94);
            this.labelDualTolerancePrecision.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.labelDualTolerancePrecision.Name = "labelDualTolerancePrecision";
            this.labelDualTolerancePrecision.Size = new System.Drawing.Size(126, 13);
            this.labelDualTolerancePrecision.TabIndex = 16;
            this.labelDualTolerancePrecision.Text = "Dual Tolerance Precision";
            // 
            // linesNavBarGroupControlContainer
            // 
            this.linesNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.linesNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.linesNavBarGroupControlContainer.Controls.Add(this.linesTableLayoutPanel);
            this.linesNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.linesNavBarGroupControlContainer.Name = "linesNavBarGroupControlContainer";
            this.linesNavBarGroupControlContainer.Size = new System.Drawing.Size(259, 145);
            this.linesNavBarGroupControlContainer.TabIndex = 2;
            // 
            // linesTableLayoutPanel
            // 
            this.linesTableLayoutPanel.ColumnCount = 2;
            this.linesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.linesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.linesTableLayoutPanel.Controls.Add(this.arrowStyleLabel, 0, 4);
            this.linesTableLayoutPanel.Controls.Add(this.extensionLinesOffsetTextBox, 1, 3);
            this.linesTableLayoutPanel.Controls.Add(this.extensionLinesOffsetLabel, 0, 3);
            this.linesTableLayoutPanel.Controls.Add(this.extensionLinesGapTextBox, 1, 2);
            this.linesTableLayoutPanel.Controls.Add(this.extensionsLineGapLabel, 0, 2);
            this.linesTableLayoutPanel.Controls.Add(this.extensionLineStyleButtonEdit, 1, 1);
            this.linesTableLayoutPanel.Controls.Add(this.extensionLineStyleLabel, 0, 1);
            this.linesTableLayoutPanel.Controls.Add(this.dimensionLineStyleLabel, 0, 0);
            this.linesTableLayoutPanel.Controls.Add(this.dimensionLineStyleButtonEdit, 1, 0);
            this.linesTableLayoutPanel.Controls.Add(this.arrowStyleButtonEdit, 1, 4);
            this.linesTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linesTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.linesTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.linesTableLayoutPanel.Name = "linesTableLayoutPanel";
            this.linesTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.linesTableLayoutPanel.RowCount = 5;
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.Size = new System.Drawing.Size(259, 145);
            this.linesTableLayoutPanel.TabIndex = 2;
            // 
            // arrowStyleLabel
            // 
            this.arrowStyleLabel.AutoSize = true;
            this.arrowStyleLabel.Location = new System.Drawing.Point(8, 122);
            this.arrowStyleLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.arrowStyleLabel.Name = "arrowStyleLabel";
            this.arrowStyleLabel.Size = new System.Drawing.Size(60, 13);
            this.arrowStyleLabel.TabIndex = 82;
            this.arrowStyleLabel.Text = "Arrow Style";
            // 
            // extensionLinesOffsetTextBox
            // 
            this.extensionLinesOffsetTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.extensionLinesOffsetTextBox.EnterMoveNextControl = true;
            this.extensionLinesOffsetTextBox.Location = new System.Drawing.Point(128, 92);
            this.extensionLinesOffsetTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.extensionLinesOffsetTextBox.MaxValue = null;
            this.extensionLinesOffsetTextBox.MinValue = null;
            this.extensionLinesOffsetTextBox.Name = "extensionLinesOffsetTextBox";
            this.extensionLinesOffsetTextBox.PropertyName = null;
            this.extensionLinesOffsetTextBox.Size = new System.Drawing.Size(123, 20);
            this.extensionLinesOffsetTextBox.TabIndex = 81;
            // 
            // extensionLinesOffsetLabel
            // 
            this.extensionLinesOffsetLabel.AutoSize = true;
            this.extensionLinesOffsetLabel.Location = new System.Drawing.Point(8, 94);
            this.extensionLinesOffsetLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.extensionLinesOffsetLabel.Name = "extensionLinesOffsetLabel";
            this.extensionLinesOffsetLabel.Size = new System.Drawing.Size(112, 13);
            this.extensionLinesOffsetLabel.TabIndex = 80;
            this.extensionLinesOffsetLabel.Text = "Extension Lines Offset";
            // 
            // extensionLinesGapTextBox
            // 
            this.extensionLinesGapTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.extensionLinesGapTextBox.EnterMoveNextControl = true;
            this.extensionLinesGapTextBox.Location = new System.Drawing.Point(128, 64);
            this.extensionLinesGapTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.extensionLinesGapTextBox.MaxValue = null;
            this.extensionLinesGapTextBox.MinValue = null;
            this.extensionLinesGapTextBox.Name = "extensionLinesGapTextBox";
            this.extensionLinesGapTextBox.PropertyName = null;
            this.extensionLinesGapTextBox.Size = new System.Drawing.Size(123, 20);
            this.extensionLinesGapTextBox.TabIndex = 79;
            // 
            // extensionsLineGapLabel
            // 
            this.extensionsLineGapLabel.AutoSize = true;
            this.extensionsLineGapLabel.Location = new System.Drawing.Point(8, 66);
            this.extensionsLineGapLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.extensionsLineGapLabel.Name = "extensionsLineGapLabel";
            this.extensionsLineGapLabel.Size = new System.Drawing.Size(104, 13);
            this.extensionsLineGapLabel.TabIndex = 9;
            this.extensionsLineGapLabel.Text = "Extension Lines Gap";
            // 
            // extensionLineStyleButtonEdit
            // 
            this.extensionLineStyleButtonEdit.ComponentCompositionService = null;
            this.extensionLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extensionLineStyleButtonEdit.EditValue = "#FF000000 ";
            this.extensionLineStyleButtonEdit.LineStyleSettings = null;
            this.extensionLineStyleButtonEdit.Location = new System.Drawing.Point(128, 36);
            this.extensionLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.extensionLineStyleButtonEdit.Name = "extensionLineStyleButtonEdit";
            this.extensionLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.extensionLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.extensionLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.extensionLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.extensionLineStyleButtonEdit.Size = new System.Drawing.Size(123, 20);
            this.extensionLineStyleButtonEdit.TabIndex = 8;
            // 
            // extensionLineStyleLabel
            // 
            this.extensionLineStyleLabel.AutoSize = true;
            this.extensionLineStyleLabel.Location = new System.Drawing.Point(8, 38);
            this.extensionLineStyleLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.extensionLineStyleLabel.Name = "extensionLineStyleLabel";
            this.extensionLineStyleLabel.Size = new System.Drawing.Size(102, 13);
            this.extensionLineStyleLabel.TabIndex = 6;
            this.extensionLineStyleLabel.Text = "Extension Line Style";
            // 
            // dimensionLineStyleLabel
            // 
            this.dimensionLineStyleLabel.AutoSize = true;
            this.dimensionLineStyleLabel.Location = new System.Drawing.Point(8, 10);
            this.dimensionLineStyleLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.dimensionLineStyleLabel.Name = "dimensionLineStyleLabel";
            this.dimensionLineStyleLabel.Size = new System.Drawing.Size(105, 13);
            this.dimensionLineStyleLabel.TabIndex = 0;
            this.dimensionLineStyleLabel.Text = "Dimension Line Style";
            // 
            // dimensionLineStyleButtonEdit
            // 
            this.dimensionLineStyleButtonEdit.ComponentCompositionService = null;
            this.dimensionLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dimensionLineStyleButtonEdit.EditValue = "#FF000000 ";
            this.dimensionLineStyleButtonEdit.LineStyleSettings = null;
            this.dimensionLineStyleButtonEdit.Location = new System.Drawing.Point(128, 8);
            this.dimensionLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.dimensionLineStyleButtonEdit.Name = "dimensionLineStyleButtonEdit";
            this.dimensionLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dimensionLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.dimensionLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.dimensionLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dimensionLineStyleButtonEdit.Size = new System.Drawing.Size(123, 20);
            this.dimensionLineStyleButtonEdit.TabIndex = 7;
            // 
            // arrowStyleButtonEdit
            // 
            this.arrowStyleButtonEdit.ComponentCompositionService = null;
            this.arrowStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arrowStyleButtonEdit.Location = new System.Drawing.Point(128, 120);
            this.arrowStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.arrowStyleButtonEdit.Name = "arrowStyleButtonEdit";
            this.arrowStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.arrowStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.arrowStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.arrowStyleButtonEdit.Size = new System.Drawing.Size(123, 20);
            this.arrowStyleButtonEdit.TabIndex = 83;
            this.arrowStyleButtonEdit.ToolTip = "(Nominal, Nominal)";
            // 
            // textNavBarGroupControlContainer
            // 
            this.textNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.textNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.textNavBarGroupControlContainer.Controls.Add(this.tableLayoutPanel2);
            this.textNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.textNavBarGroupControlContainer.Name = "textNavBarGroupControlContainer";
            this.textNavBarGroupControlContainer.Size = new System.Drawing.Size(259, 136);
            this.textNavBarGroupControlContainer.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.textColorLabel, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.suffixTextBox, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.suffixLabel, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.prefixLabel, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.fontLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.fontButtonEdit, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.prefixTextBox, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.useDocumentFontCheckBox, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textColorPickEdit, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(259, 136);
            this.tableLayoutPanel2.TabIndex = 77;
            // 
            // textColorLabel
            // 
            this.textColorLabel.AutoSize = true;
            this.textColorLabel.Location = new System.Drawing.Point(8, 61);
            this.textColorLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.textColorLabel.Name = "textColorLabel";
            this.textColorLabel.Size = new System.Drawing.Size(55, 13);
            this.textColorLabel.TabIndex = 69;
            this.textColorLabel.Text = "Text Color";
            // 
            // suffixTextBox
            // 
            this.suffixTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.suffixTextBox.EnterMoveNextControl = true;
            this.suffixTextBox.Location = new System.Drawing.Point(71, 115);
            this.suffixTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.suffixTextBox.Name = "suffixTextBox";
            this.suffixTextBox.PropertyName = null;
            this.suffixTextBox.Size = new System.Drawing.Size(180, 20);
            this.suffixTextBox.TabIndex = 67;
            // 
            // suffixLabel
            // 
            this.suffixLabel.AutoSize = true;
            this.suffixLabel.Location = new System.Drawing.Point(8, 117);
            this.suffixLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.suffixLabel.Name = "suffixLabel";
            this.suffixLabel.Size = new System.Drawing.Size(33, 13);
            this.suffixLabel.TabIndex = 66;
            this.suffixLabel.Text = "Suffix";
            // 
            // prefixLabel
            // 
            this.prefixLabel.AutoSize = true;
            this.prefixLabel.Location = new System.Drawing.Point(8, 89);
            this.prefixLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.prefixLabel.Name = "prefixLabel";
            this.prefixLabel.Size = new System.Drawing.Size(33, 13);
            this.prefixLabel.TabIndex = 64;
            this.prefixLabel.Text = "Prefix";
            // 
            // fontLabel
            // 
            this.fontLabel.AutoSize = true;
            this.fontLabel.Location = new System.Drawing.Point(8, 33);
            this.fontLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.fontLabel.Name = "fontLabel";
            this.fontLabel.Size = new System.Drawing.Size(52, 13);
            this.fontLabel.TabIndex = 6;
            this.fontLabel.Text = "Text Font";
            // 
            // fontButtonEdit
            // 
            this.fontButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fontButtonEdit.EditValue = "Arial, 8pt";
            this.fontButtonEdit.Location = new System.Drawing.Point(71, 31);
            this.fontButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.fontButtonEdit.Name = "fontButtonEdit";
            this.fontButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fontButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fontButtonEdit.Size = new System.Drawing.Size(180, 20);
            this.fontButtonEdit.TabIndex = 63;
            // 
            // prefixTextBox
            // 
            this.prefixTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prefixTextBox.EnterMoveNextControl = true;
            this.prefixTextBox.Location = new System.Drawing.Point(71, 87);
            this.prefixTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.prefixTextBox.Name = "prefixTextBox";
            this.prefixTextBox.PropertyName = null;
            this.prefixTextBox.Size = new System.Drawing.Size(180, 20);
            this.prefixTextBox.TabIndex = 65;
            // 
            // useDocumentFontCheckBox
            // 
            this.useDocumentFontCheckBox.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.useDocumentFontCheckBox, 2);
            this.useDocumentFontCheckBox.Location = new System.Drawing.Point(7, 7);
            this.useDocumentFontCheckBox.Name = "useDocumentFontCheckBox";
            this.useDocumentFontCheckBox.Size = new System.Drawing.Size(121, 17);
            this.useDocumentFontCheckBox.TabIndex = 68;
            this.useDocumentFontCheckBox.Text = "Use Document Font";
            this.useDocumentFontCheckBox.UseVisualStyleBackColor = true;
            // 
            // textColorPickEdit
            // 
            this.textColorPickEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textColorPickEdit.EditValue = System.Drawing.Color.Empty;
            this.textColorPickEdit.Location = new System.Drawing.Point(71, 59);
            this.textColorPickEdit.Margin = new System.Windows.Forms.Padding(4);
            this.textColorPickEdit.Name = "textColorPickEdit";
            this.textColorPickEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textColorPickEdit.Size = new System.Drawing.Size(180, 20);
            this.textColorPickEdit.TabIndex = 70;
            // 
            // appearanceNavBarGroup
            // 
            this.appearanceNavBarGroup.Caption = "Appearance";
            this.appearanceNavBarGroup.ControlContainer = this.linesNavBarGroupControlContainer;
            this.appearanceNavBarGroup.Expanded = true;
            this.appearanceNavBarGroup.GroupClientHeight = 146;
            this.appearanceNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.appearanceNavBarGroup.Name = "appearanceNavBarGroup";
            // 
            // textNavBarGroup
            // 
            this.textNavBarGroup.Caption = "Text";
            this.textNavBarGroup.ControlContainer = this.textNavBarGroupControlContainer;
            this.textNavBarGroup.Expanded = true;
            this.textNavBarGroup.GroupClientHeight = 137;
            this.textNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.textNavBarGroup.Name = "textNavBarGroup";
            // 
            // CommonDimensionPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CommonDimensionPropertiesUI";
            this.Size = new System.Drawing.Size(281, 899);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.precisionNavBarGroupControlContainer.ResumeLayout(false);
            this.precisionNavBarGroupControlContainer.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tolerancePrecisionComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valuePrecisionComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDualValuePrecision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDualTolerancePrecision.Properties)).EndInit();
            this.linesNavBarGroupControlContainer.ResumeLayout(false);
            this.linesTableLayoutPanel.ResumeLayout(false);
            this.linesTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLinesOffsetTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLinesGapTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLineStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionLineStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrowStyleButtonEdit.Properties)).EndInit();
            this.textNavBarGroupControlContainer.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.suffixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorPickEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
