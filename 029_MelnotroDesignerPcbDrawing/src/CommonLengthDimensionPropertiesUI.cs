/*
 * Builds a DevExpress nav-bar panel for editing a length dimension's value override, primary and
 * dual units, and tolerance, backed by a DimensionPropertiesViewModelBase<T>. Values flow from the
 * view model into the controls in OnViewModelPropertyValuesChanged, and user edits flow back
 * through checked-changed and commit handlers that set view model properties. The shared
 * initializingControls flag is raised whenever the code itself writes to controls, so guarded
 * handlers ignore those echoes. The view model also calls back when the document's measurement
 * system or dual-unit option changes, and the matching unit combo box is then refilled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Generic over the dimension item type so the typed ViewModel property can expose
    /// item-specific members while the base class stores the view model untyped.
    /// </summary>
    internal class CommonLengthDimensionPropertiesUI<T> : PropertiesUIBase where T : DimensionDocumentItemBase
    {
        /// <summary>
        /// True while the code pushes view model values into controls; handlers that test it return
        /// early, so programmatic updates are not written back to the view model.
        /// </summary>
        private bool initializingControls;
        #region Construction and Destruction

        /// <summary>
        /// Builds the controls only. No handlers, unit providers or view model callbacks are wired
        /// on this path.
        /// </summary>
        public CommonLengthDimensionPropertiesUI()
        {
            InitializeComponent();
        }

        public CommonLengthDimensionPropertiesUI(IComponentCompositionService componentCompositionService, DimensionPropertiesViewModelBase<T> viewModel)
            : base(componentCompositionService, viewModel)
        {
            // The base constructor has already stored viewModel at this point, so Initialize can
            // read ViewModel.UnitConversionsProvider.
            Initialize();

            // These are assignments, not subscriptions, so each one replaces whatever delegate the
            // view model held before.
            viewModel.ActionByDocumentOptionsChanged = ActionDocumentOptionsChanged;    
            viewModel.ActionByDocumentPropertyChanged = ActionDocumentPropertyChanged;          
        }

        /// <summary>
        /// Direct cast of the base's untyped view model. It throws if the base holds a view model
        /// of another type.
        /// </summary>
        protected DimensionPropertiesViewModelBase<T> ViewModel
        {
            get { return (DimensionPropertiesViewModelBase<T>) ViewModelProperties; }
        }

        #endregion

        #region Initialization code

        private void Initialize()
        {
            InitializeComponent();

            // Runs right after InitializeComponent, once the nav bar groups exist.
            SetAllNavBarGroupsToAutoHeight(navBarControl);
            
            this.isValueOverriddenCheckBox.CheckedChanged += this.IsValueOverriddenCheckBox_CheckedChanged;

            // All four length boxes share the view model's unit conversions provider, so they show
            // values in the same units.
            this.valueTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;

            this.overriddenValueTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            this.overriddenValueTextBox.PropertyValueChangeCommitted += OverriddenValueTextBox_PropertyValueChangeCommitted;

            this.showUnitNamesCheckBox.CheckedChanged += this.ShowUnitNamesCheckBox_CheckedChanged;

            this.checkShowDualUnits.CheckedChanged += this.CheckShowDualUnits_CheckedChanged;

            this.unitsComboBox.PropertyValueChangeCommitted += this.UnitsComboBox_PropertyValueChangeCommitted;

            this.comboDualUnits.PropertyValueChangeCommitted += this.ComboDualUnits_PropertyValueChangeCommitted;

            // The tolerance list is filled once here. Unlike the unit lists, it is not refilled on
            // "Items" notifications.
            this.toleranceTypeComboBox.Items = this.ViewModel.DimensionToleranceTypeItems;
            this.toleranceTypeComboBox.PropertyValueChangeCommitted += this.ToleranceTypeComboBox_PropertyValueChangeCommitted;

            this.positiveToleranceTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            this.positiveToleranceTextBox.PropertyValueChangeCommitted += this.PositiveToleranceTextBox_PropertyValueChangeCommitted;

            this.negativeToleranceTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            this.negativeToleranceTextBox.PropertyValueChangeCommitted += this.NegativeToleranceTextBox_PropertyValueChangeCommitted;

            // Runs last, after the designer layout is built, so it can hide a group that
            // InitializeComponent made visible.
            ApplyUiMode();
        }

        /// <summary>
        /// Reacts only to MeasurementSystem changes, and only while a model is attached. The flag
        /// is raised so the combo box's selection changes during the refill are not committed back.
        /// The finally block resets the flag even if the refill throws.
        /// </summary>
        private void ActionDocumentPropertyChanged(DrawingDocument doc, PropertyChangedEventArgs e)
        {
            if (ViewModel?.Model != null)
            {
                if (e.PropertyName == nameof(DrawingDocument.MeasurementSystem))
                {
                    initializingControls = true;

                    try
                    {
                        this.RefillPrimaryUnits();
                    }
                    finally
                    {
                        initializingControls = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as above, but for the DualUnits document option, which refills only the
        /// dual-unit combo box.
        /// </summary>
        private void ActionDocumentOptionsChanged(DrawingDocument drawingDocument, PropertyChangedEventArgs e)
        {
            if (ViewModel?.Model != null)
            {
                if (e.PropertyName == nameof(DrawingDocumentOptions.DualUnits))
                {
                    initializingControls = true;

                    try
                    {
                        this.RefillDualUnits();
                    }
                    finally
                    {
                        initializingControls = false;
                    }
                }
            }
        }

        private void RefillUnitComboBoxes()
        {
            RefillPrimaryUnits();
            RefillDualUnits();
        }

        /// <summary>
        /// The selection is cleared before the item list is swapped and then set from the view
        /// model, so the displayed unit always comes from ViewModel.PrimaryUnit rather than from
        /// the previous list.
        /// </summary>
        private void RefillPrimaryUnits()
        {
            this.unitsComboBox.SelectedItem = null;
            this.unitsComboBox.Items = ViewModel.PrimaryUnitItems;
            this.unitsComboBox.SelectedItem = ViewModel.PrimaryUnit;
        }

        private void RefillDualUnits()
        {
            this.comboDualUnits.SelectedItem = null;
            this.comboDualUnits.Items = ViewModel.DualUnitItems;
            this.comboDualUnits.SelectedItem = ViewModel.DualUnit;
        }

        /// <summary>
        /// Gives callers access to the nav bar that hosts all three groups.
        /// </summary>
        public NavBarControl GetNavBar()
        {
            return this.navBarControl;
        }

        #endregion

        #region Action code

        /// <summary>
        /// In PrimitiveDefaults mode the whole Value group is hidden. Other modes keep the
        /// designer's visibility.
        /// </summary>
        private void ApplyUiMode()
        {
            if (ViewModel.UiMode == PropertiesEditingUiMode.PrimitiveDefaults)
            {
                this.valueNavBarGroup.Visible = false;
            }
        }

        private void ShowUnitNamesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.ShowUnitNames = this.showUnitNamesCheckBox.Checked;
        }

        private void CheckShowDualUnits_CheckedChanged(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.ShowDualUnits = this.checkShowDualUnits.Checked;
        }

        private void IsValueOverriddenCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.IsValueOverridden = this.isValueOverriddenCheckBox.Checked;
        }

        private void UnitsComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            // PropertyValue is cast to MeasurementSystemPresenter, the type the unit lists are
            // expected to contain.
            ViewModel.PrimaryUnit = (MeasurementSystemPresenter) this.unitsComboBox.PropertyValue;
        }

        private void ComboDualUnits_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.DualUnit = (MeasurementSystemPresenter) this.comboDualUnits.PropertyValue;
        }

        private void ToleranceTypeComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.ToleranceType = (DimensionToleranceType) this.toleranceTypeComboBox.PropertyValue;
        }

        private void PositiveToleranceTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            // The tolerance boxes hand over their PropertyValue unchanged. Unit handling lives in
            // the shared conversions provider.
            ViewModel.PositiveTolerance = this.positiveToleranceTextBox.PropertyValue;
        }

        private void NegativeToleranceTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.NegativeTolerance = this.negativeToleranceTextBox.PropertyValue;
        }

        private void OverriddenValueTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            // Writes the committed override value straight to the view model.
            ViewModel.OverriddenValue = this.overriddenValueTextBox.PropertyValue;
        }        

        /// <summary>
        /// valueTextBox is disabled in the layout, so this method is its only source of content. It
        /// writes under the flag like the other programmatic updates.
        /// </summary>
        public void SetDimensionValue(double value)
        {
            this.initializingControls = true; 
            try
            {
                this.valueTextBox.PropertyValue = value;
            }
            finally
            {
                this.initializingControls = false;
            }       
        }

        /// <summary>
        /// This is the single place where view model state is copied into the controls. The whole
        /// copy runs under the flag, and the finally block clears it even on an exception.
        /// </summary>
        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            this.initializingControls = true;
            try
            {
                // An "Items" notification rebuilds both unit lists before the selected values are
                // assigned below.
                if (e.PropertyName == "Items")
                {
                    RefillUnitComboBoxes();
                }

                if (ViewModel?.Model != null)
                {
                    // The override controls are skipped in PrimitiveDefaults mode, where
                    // ApplyUiMode has hidden their group.
                    if (ViewModel.UiMode != PropertiesEditingUiMode.PrimitiveDefaults)
                    {
                        this.overriddenValueTextBox.PropertyValue = ViewModel.OverriddenValue;
                        this.isValueOverriddenCheckBox.Checked = ViewModel.IsValueOverridden;
                    }
                    this.showUnitNamesCheckBox.Checked = ViewModel.ShowUnitNames;

                    // The override box is editable only while the override checkbox state in the
                    // view model is true.
                    this.overriddenValueTextBox.Enabled = ViewModel.IsValueOverridden;

                    this.toleranceTypeComboBox.PropertyValue = ViewModel.ToleranceType;

                    this.unitsComboBox.PropertyValue = ViewModel.PrimaryUnit;

                    this.checkShowDualUnits.Checked = ViewModel.ShowDualUnits;

                    this.comboDualUnits.PropertyValue = ViewModel.DualUnit;

                    this.positiveToleranceTextBox.PropertyValue = ViewModel.PositiveTolerance;

                    this.negativeToleranceTextBox.PropertyValue = ViewModel.NegativeTolerance;

                    // Tolerance enablement works as follows. None disables both boxes. Bilateral
                    // or Limit enables both. Any other type enables only the positive box.
                    this.negativeToleranceTextBox.Enabled = ViewModel.ToleranceType == DimensionToleranceType.Bilateral || ViewModel.ToleranceType == DimensionToleranceType.Limit;
                    this.positiveToleranceTextBox.Enabled = ViewModel.ToleranceType != DimensionToleranceType.None;
                }
            }
            finally
            {
                this.initializingControls = false;
            }
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer disposal: the components container is disposed only when disposing is
        /// true, then the base releases the rest.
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
        /// Builds three expanded control-container groups (Value, Units, Tolerance), each holding a
        /// two-column table of labels and editors. Event wiring and data binding happen in
        /// Initialize, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl = new ExtendedNavBarControl();
            this.valueNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.valueNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.valueTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.isValueOverriddenCheckBox = new System.Windows.Forms.CheckBox();
            this.overriddenValueTextBox = new LengthTextBox();
            this.valueLabel = new System.Windows.Forms.Label();
            this.valueTextBox = new LengthTextBox();
            this.unitsNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.unitsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.unitsLabel = new System.Windows.Forms.Label();
            this.unitsComboBox = new PropertyComboBox();
            this.showUnitNamesCheckBox = new System.Windows.Forms.CheckBox();
            this.checkShowDualUnits = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboDualUnits = new PropertyComboBox();
            this.toleranceNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toleranceTypeComboBox = new PropertyComboBox();
            this.toleranceTypeLabel = new System.Windows.Forms.Label();
            this.negativeToleranceLabel = new System.Windows.Forms.Label();
            this.negativeToleranceTextBox = new LengthTextBox();
            this.positiveToleranceLabel = new System.Windows.Forms.Label();
            this.positiveToleranceTextBox = new LengthTextBox();
            this.unitsNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.toleranceNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.valueNavBarGroupControlContainer.SuspendLayout();
            this.valueTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overriddenValueTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueTextBox.Properties)).BeginInit();
            this.unitsNavBarGroupControlContainer.SuspendLayout();
            this.unitsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unitsComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDualUnits.Properties)).BeginInit();
            this.toleranceNavBarGroupControlContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toleranceTypeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.negativeToleranceTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positiveToleranceTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.valueNavBarGroup;
            this.navBarControl.Controls.Add(this.valueNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.unitsNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.toleranceNavBarGroupControlContainer);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.valueNavBarGroup,
            this.unitsNavBarGroup,
            this.toleranceNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 281;
            this.navBarControl.Size = new System.Drawing.Size(281, 899);
            this.navBarControl.TabIndex = 79;
            this.navBarControl.Text = "navBarControl1";
            // 
            // valueNavBarGroup
            // 
            this.valueNavBarGroup.Caption = "Value";
            this.valueNavBarGroup.ControlContainer = this.valueNavBarGroupControlContainer;
            this.valueNavBarGroup.Expanded = true;
            this.valueNavBarGroup.GroupClientHeight = 64;
            this.valueNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.valueNavBarGroup.Name = "valueNavBarGroup";
            // 
            // valueNavBarGroupControlContainer
            // 
            this.valueNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.valueNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.valueNavBarGroupControlContainer.Controls.Add(this.valueTableLayoutPanel);
            this.valueNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.valueNavBarGroupControlContainer.Name = "valueNavBarGroupControlContainer";
            this.valueNavBarGroupControlContainer.Size = new System.Drawing.Size(259, 63);
            this.valueNavBarGroupControlContainer.TabIndex = 4;
            // 
            // valueTableLayoutPanel
            // 
            this.valueTableLayoutPanel.ColumnCount = 2;
            this.valueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.valueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.valueTableLayoutPanel.Controls.Add(this.isValueOverriddenCheckBox, 0, 1);
            this.valueTableLayoutPanel.Controls.Add(this.overriddenValueTextBox, 1, 1);
            this.valueTableLayoutPanel.Controls.Add(this.valueLabel, 0, 0);
            this.valueTableLayoutPanel.Controls.Add(this.valueTextBox, 1, 0);
            this.valueTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.valueTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.valueTableLayoutPanel.Name = "valueTableLayoutPanel";
            this.valueTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.valueTableLayoutPanel.RowCount = 2;
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.valueTableLayoutPanel.Size = new System.Drawing.Size(259, 63);
            this.valueTableLayoutPanel.TabIndex = 1;
            // 
            // isValueOverriddenCheckBox
            // 
            this.isValueOverriddenCheckBox.AutoSize = true;
            this.isValueOverriddenCheckBox.Location = new System.Drawing.Point(8, 37);
            this.isValueOverriddenCheckBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.isValueOverriddenCheckBox.Name = "isValueOverriddenCheckBox";
            this.isValueOverriddenCheckBox.Size = new System.Drawing.Size(121, 17);
            this.isValueOverriddenCheckBox.TabIndex = 5;
            this.isValueOverriddenCheckBox.Text = "Override Value With";
            this.isValueOverriddenCheckBox.UseVisualStyleBackColor = true;
            // 
            // overriddenValueTextBox
            // 
            this.overriddenValueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overriddenValueTextBox.EnterMoveNextControl = true;
            this.overriddenValueTextBox.Location = new System.Drawing.Point(137, 36);
            this.overriddenValueTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.overriddenValueTextBox.MaxValue = null;
            this.overriddenValueTextBox.MinValue = null;
            this.overriddenValueTextBox.Name = "overriddenValueTextBox";
            this.overriddenValueTextBox.PropertyName = null;
            this.overriddenValueTextBox.Size = new System.Drawing.Size(114, 20);
            this.overriddenValueTextBox.TabIndex = 1;
            // 
            // valueLabel
            // 
            this.valueLabel.AutoSize = true;
            this.valueLabel.Location = new System.Drawing.Point(8, 9);
            this.valueLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new System.Drawing.Size(34, 13);
            this.valueLabel.TabIndex = 0;
            this.valueLabel.Text = "Value";
            // 
            // valueTextBox
            // 
            this.valueTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueTextBox.Enabled = false;
            this.valueTextBox.EnterMoveNextControl = true;
            this.valueTextBox.Location = new System.Drawing.Point(137, 8);
            this.valueTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.valueTextBox.MaxValue = null;
            this.valueTextBox.MinValue = null;
            this.valueTextBox.Name = "valueTextBox";
            this.valueTextBox.PropertyName = null;
            this.valueTextBox.Size = new System.Drawing.Size(114, 20);
            this.valueTextBox.TabIndex = 0;
            // 
            // unitsNavBarGroupControlContainer
            // 
            this.unitsNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.unitsNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.unitsNavBarGroupControlContainer.Controls.Add(this.unitsTableLayoutPanel);
            this.unitsNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.unitsNavBarGroupControlContainer.Name = "unitsNavBarGroupControlContainer";
            this.unitsNavBarGroupControlContainer.Size = new System.Drawing.Size(259, 115);
            this.unitsNavBarGroupControlContainer.TabIndex = 5;
            // 
            // unitsTableLayoutPanel
            // 
            this.unitsTableLayoutPanel.AutoSize = true;
            this.unitsTableLayoutPanel.ColumnCount = 2;
            this.unitsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.unitsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.unitsTableLayoutPanel.Controls.Add(this.unitsLabel, 0, 1);
            this.unitsTableLayoutPanel.Controls.Add(this.unitsComboBox, 1, 1);
            this.unitsTableLayoutPanel.Controls.Add(this.showUnitNamesCheckBox, 0, 0);
            this.unitsTableLayoutPanel.Controls.Add(this.checkShowDualUnits, 0, 2);
            this.unitsTableLayoutPanel.Controls.Add(this.label1, 0, 3);
            this.unitsTableLayoutPanel.Controls.Add(this.comboDualUnits, 1, 3);
            this.unitsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitsTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.unitsTableLayoutPanel.Name = "unitsTableLayoutPanel";
            this.unitsTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.unitsTableLayoutPanel.RowCount = 4;
            this.unitsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.unitsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.unitsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.unitsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.unitsTableLayoutPanel.Size = new System.Drawing.Size(259, 115);
            this.unitsTableLayoutPanel.TabIndex = 1;
            // 
            // unitsLabel
            // 
            this.unitsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.unitsLabel.AutoSize = true;
            this.unitsLabel.Location = new System.Drawing.Point(8, 36);
            this.unitsLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.unitsLabel.Name = "unitsLabel";
            this.unitsLabel.Size = new System.Drawing.Size(68, 13);
            this.unitsLabel.TabIndex = 0;
            this.unitsLabel.Text = "Primary Units";
            // 
            // unitsComboBox
            // 
            this.unitsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.unitsComboBox.EnterMoveNextControl = true;
            this.unitsComboBox.Location = new System.Drawing.Point(84, 34);
            this.unitsComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.unitsComboBox.Name = "unitsComboBox";
            this.unitsComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.unitsComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.unitsComboBox.PropertyName = null;
            this.unitsComboBox.PropertyValue = null;
            this.unitsComboBox.Size = new System.Drawing.Size(167, 20);
            this.unitsComboBox.TabIndex = 7;
            // 
            // showUnitNamesCheckBox
            // 
            this.showUnitNamesCheckBox.AutoSize = true;
            this.unitsTableLayoutPanel.SetColumnSpan(this.showUnitNamesCheckBox, 2);
            this.showUnitNamesCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.showUnitNamesCheckBox.Location = new System.Drawing.Point(8, 9);
            this.showUnitNamesCheckBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.showUnitNamesCheckBox.Name = "showUnitNamesCheckBox";
            this.showUnitNamesCheckBox.Size = new System.Drawing.Size(243, 17);
            this.showUnitNamesCheckBox.TabIndex = 5;
            this.showUnitNamesCheckBox.Text = "Show Units";
            this.showUnitNamesCheckBox.UseVisualStyleBackColor = true;
            // 
            // checkShowDualUnits
            // 
            this.checkShowDualUnits.AutoSize = true;
            this.unitsTableLayoutPanel.SetColumnSpan(this.checkShowDualUnits, 2);
            this.checkShowDualUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkShowDualUnits.Location = new System.Drawing.Point(7, 61);
            this.checkShowDualUnits.Name = "checkShowDualUnits";
            this.checkShowDualUnits.Size = new System.Drawing.Size(245, 17);
            this.checkShowDualUnits.TabIndex = 8;
            this.checkShowDualUnits.Text = "Dual Units";
            this.checkShowDualUnits.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 87);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Dual Units";
            // 
            // comboDualUnits
            // 
            this.comboDualUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboDualUnits.EnterMoveNextControl = true;
            this.comboDualUnits.Location = new System.Drawing.Point(83, 84);
            this.comboDualUnits.Name = "comboDualUnits";
            this.comboDualUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDualUnits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboDualUnits.PropertyName = null;
            this.comboDualUnits.PropertyValue = null;
            this.comboDualUnits.Size = new System.Drawing.Size(169, 20);
            this.comboDualUnits.TabIndex = 10;
            // 
            // toleranceNavBarGroupControlContainer
            // 
            this.toleranceNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.toleranceNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.toleranceNavBarGroupControlContainer.Controls.Add(this.tableLayoutPanel1);
            this.toleranceNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.toleranceNavBarGroupControlContainer.Name = "toleranceNavBarGroupControlContainer";
            this.toleranceNavBarGroupControlContainer.Size = new System.Drawing.Size(259, 95);
            this.toleranceNavBarGroupControlContainer.TabIndex = 6;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.toleranceTypeComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.toleranceTypeLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.negativeToleranceLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.negativeToleranceTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.positiveToleranceLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.positiveToleranceTextBox, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(259, 95);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // toleranceTypeComboBox
            // 
            this.toleranceTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toleranceTypeComboBox.EnterMoveNextControl = true;
            this.toleranceTypeComboBox.Location = new System.Drawing.Point(117, 8);
            this.toleranceTypeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.toleranceTypeComboBox.Name = "toleranceTypeComboBox";
            this.toleranceTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.toleranceTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.toleranceTypeComboBox.PropertyName = null;
            this.toleranceTypeComboBox.PropertyValue = null;
            this.toleranceTypeComboBox.Size = new System.Drawing.Size(134, 20);
            this.toleranceTypeComboBox.TabIndex = 13;
            // 
            // toleranceTypeLabel
            // 
            this.toleranceTypeLabel.AutoSize = true;
            this.toleranceTypeLabel.Location = new System.Drawing.Point(8, 10);
            this.toleranceTypeLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.toleranceTypeLabel.Name = "toleranceTypeLabel";
            this.toleranceTypeLabel.Size = new System.Drawing.Size(82, 13);
            this.toleranceTypeLabel.TabIndex = 12;
            this.toleranceTypeLabel.Text = "Tolerance Type";
            // 
            // negativeToleranceLabel
            // 
            this.negativeToleranceLabel.AutoSize = true;
            this.negativeToleranceLabel.Location = new System.Drawing.Point(8, 65);
            this.negativeToleranceLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.negativeToleranceLabel.Name = "negativeToleranceLabel";
            this.negativeToleranceLabel.Size = new System.Drawing.Size(101, 13);
            this.negativeToleranceLabel.TabIndex = 11;
            this.negativeToleranceLabel.Text = "Negative Tolerance";
            // 
            // negativeToleranceTextBox
            // 
            this.negativeToleranceTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.negativeToleranceTextBox.EnterMoveNextControl = true;
            this.negativeToleranceTextBox.Location = new System.Drawing.Point(117, 64);
            this.negativeToleranceTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.negativeToleranceTextBox.MaxValue = null;
            this.negativeToleranceTextBox.MinValue = null;
            this.negativeToleranceTextBox.Name = "negativeToleranceTextBox";
            this.negativeToleranceTextBox.PropertyName = null;
            this.negativeToleranceTextBox.Size = new System.Drawing.Size(134, 20);
            this.negativeToleranceTextBox.TabIndex = 1;
            // 
            // positiveToleranceLabel
            // 
            this.positiveToleranceLabel.AutoSize = true;
            this.positiveToleranceLabel.Location = new System.Drawing.Point(8, 37);
            this.positiveToleranceLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.positiveToleranceLabel.Name = "positiveToleranceLabel";
            this.positiveToleranceLabel.Size = new System.Drawing.Size(95, 13);
            this.positiveToleranceLabel.TabIndex = 0;
            this.positiveToleranceLabel.Text = "Positive Tolerance";
            // 
            // positiveToleranceTextBox
            // 
            this.positiveToleranceTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.positiveToleranceTextBox.EnterMoveNextControl = true;
            this.positiveToleranceTextBox.Location = new System.Drawing.Point(117, 36);
            this.positiveToleranceTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.positiveToleranceTextBox.MaxValue = null;
            this.positiveToleranceTextBox.MinValue = null;
            this.positiveToleranceTextBox.Name = "positiveToleranceTextBox";
            this.positiveToleranceTextBox.PropertyName = null;
            this.positiveToleranceTextBox.Size = new System.Drawing.Size(134, 20);
            this.positiveToleranceTextBox.TabIndex = 0;
            // 
            // unitsNavBarGroup
            // 
            this.unitsNavBarGroup.Caption = "Units";
            this.unitsNavBarGroup.ControlContainer = this.unitsNavBarGroupControlContainer;
            this.unitsNavBarGroup.Expanded = true;
            this.unitsNavBarGroup.GroupClientHeight = 116;
            this.unitsNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.unitsNavBarGroup.Name = "unitsNavBarGroup";
            // 
            // toleranceNavBarGroup
            // 
            this.toleranceNavBarGroup.Caption = "Tolerance";
            this.toleranceNavBarGroup.ControlContainer = this.toleranceNavBarGroupControlContainer;
            this.toleranceNavBarGroup.Expanded = true;
            this.toleranceNavBarGroup.GroupClientHeight = 96;
            this.toleranceNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.toleranceNavBarGroup.Name = "toleranceNavBarGroup";
            // 
            // CommonLengthDimensionPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CommonLengthDimensionPropertiesUI";
            this.Size = new System.Drawing.Size(281, 899);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.valueNavBarGroupControlContainer.ResumeLayout(false);
            this.valueTableLayoutPanel.ResumeLayout(false);
            this.valueTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overriddenValueTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueTextBox.Properties)).EndInit();
            this.unitsNavBarGroupControlContainer.ResumeLayout(false);
            this.unitsNavBarGroupControlContainer.PerformLayout();
            this.unitsTableLayoutPanel.ResumeLayout(false);
            this.unitsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unitsComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDualUnits.Properties)).EndInit();
            this.toleranceNavBarGroupControlContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toleranceTypeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.negativeToleranceTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positiveToleranceTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Host for the three groups. It is returned by GetNavBar and passed to
        /// SetAllNavBarGroupsToAutoHeight.
        /// </summary>
        private ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer valueNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup valueNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel valueTableLayoutPanel;
        private LengthTextBox overriddenValueTextBox;
        private System.Windows.Forms.Label valueLabel;
        /// <summary>
        /// Read-only display of the dimension's computed value, filled through SetDimensionValue.
        /// </summary>
        private LengthTextBox valueTextBox;
        private System.Windows.Forms.CheckBox isValueOverriddenCheckBox;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer unitsNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel unitsTableLayoutPanel;
        private System.Windows.Forms.Label unitsLabel;
        /// <summary>
        /// Primary unit selector. Its list and selection are rebuilt by RefillPrimaryUnits.
        /// </summary>
        private PropertyComboBox unitsComboBox;
        private System.Windows.Forms.CheckBox showUnitNamesCheckBox;
        private DevExpress.XtraNavBar.NavBarGroup unitsNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer toleranceNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup toleranceNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label negativeToleranceLabel;
        private LengthTextBox negativeToleranceTextBox;
        private System.Windows.Forms.Label toleranceTypeLabel;
        /// <summary>
        /// Tolerance type selector. Its value decides which tolerance boxes
        /// OnViewModelPropertyValuesChanged enables.
        /// </summary>
        private PropertyComboBox toleranceTypeComboBox;
        private System.Windows.Forms.Label positiveToleranceLabel;
        private LengthTextBox positiveToleranceTextBox;
        private System.Windows.Forms.CheckBox checkShowDualUnits;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Dual unit selector. It is refilled by RefillDualUnits when the document's DualUnits
        /// option changes.
        /// </summary>
        private PropertyComboBox comboDualUnits;

        #endregion
    }
}
