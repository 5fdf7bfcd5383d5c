/*
 * Edits the default display settings for components: color, geometry source, reference marker
 * mode, whether the designator is shown, designator location and hatching pattern. The settings
 * are held in private fields that act as a working copy. Control events write user edits into
 * those fields, and PreferencesToUi copies the fields back into the controls. ValuesToUI and
 * ResetToDefaults fill the fields from the preferences service (current or default values) and
 * then refresh the controls. ApplyValues writes the fields to the service, and IsModified compares
 * them with it. The service is supplied through an MEF Import, so it must be composed before any
 * of these four methods run.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using DevExpress.XtraEditors.Repository;

namespace Melnotro.Designer.PcbDrawing
{
    /// <inheritdoc />
    /// <summary>
    ///     User interface code for the Default component display settings.
    /// </summary>
    public class DefaultComponentDisplayPropertiesUI : PropertiesEditingUIBase, IPreferencesEditingUI
    {
        /// <summary>
        /// Kept only so Initialize can hand it to the hatching pattern editor.
        /// </summary>
        private IComponentCompositionService componentCompositionService;

        private IMeasurementUnitConversionsProvider unitsConversionsProvider;

        [Import] private IPreferencesService preferencesService;

        /// <summary>
        /// This field and the five after it are the pending values; the preferences service keeps
        /// its own values until ApplyValues copies these across.
        /// </summary>
        private Color componentDisplayColor;

        private ComponentGeometrySource componentGeometrySource;

        private ReferenceMarkerDisplayMode referenceMarkerDisplayMode;

        private bool showDesignator;

        private DesignatorLocation designatorLocation;

        private FillStyle hatchingPattern;

        /// <summary>
        /// Builds the controls only; Initialize is not called, so no combo items, event handlers or
        /// editor services are set up.
        /// </summary>
        public DefaultComponentDisplayPropertiesUI()
        {
            InitializeComponent();
        }

        public DefaultComponentDisplayPropertiesUI(
            IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService,
            IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode) : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
            // Both services must be stored before Initialize runs, because Initialize passes them
            // to the hatching pattern editor; assigned later, the editor would receive null.
            this.componentCompositionService = componentCompositionService;
            this.unitsConversionsProvider = unitsConversionsProvider;
            Initialize();
        }

        private void Initialize()
        {
            InitializeComponent();
            SetAllNavBarGroupsToAutoHeight(navBarControl);
            colorPickEdit.ColorChanged += TextColorPickEdit_ColorChanged;

            // The combo lists every value of the enum, boxed to object, which is why the
            // committed-value handlers can cast PropertyValue straight back to the enum.
            geometrySourcePropertyComboBox.Items =
                Enum.GetValues(typeof(ComponentGeometrySource)).Cast<object>();
            // The field changes only when the combo commits a value, not on every intermediate
            // selection.
            geometrySourcePropertyComboBox.PropertyValueChangeCommitted +=
                GeometrySourcePropertyComboBox_PropertyValueChangeCommitted;

            referenceMakerDisplayPropertyComboBox.Items =
                Enum.GetValues(typeof(ReferenceMarkerDisplayMode)).Cast<object>();
            referenceMakerDisplayPropertyComboBox.PropertyValueChangeCommitted +=
                ReferenceMakerDisplayPropertyComboBox_PropertyValueChangeCommitted;

            showDesignatorCheckBox.CheckedChanged += ShowDesignatorCheckBox_CheckedChanged;

            designatorLocationPropertyComboBox.Items =
                Enum.GetValues(typeof(DesignatorLocation)).Cast<object>();
            designatorLocationPropertyComboBox.PropertyValueChangeCommitted +=
                DesignatorLocationPropertyComboBox_PropertyValueChangeCommitted;

            // The fill style editor gets the same services the base class received.
            hatchingPatternFillStyleButtonEdit.ComponentCompositionService = componentCompositionService;
            hatchingPatternFillStyleButtonEdit.UnitConversionsProvider = unitsConversionsProvider;
            hatchingPatternFillStyleButtonEdit.FillStyleChanged += HatchingPatternFillStyleButtonEdit_FillStyleChanged;
        }

        private void HatchingPatternFillStyleButtonEdit_FillStyleChanged(object sender, EventArgs e)
        {
            // The editor's current FillStyle is stored as it is; copying happens in ApplyValues.
            hatchingPattern = hatchingPatternFillStyleButtonEdit.FillStyle;
        }

        private void DesignatorLocationPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            designatorLocation = (DesignatorLocation)designatorLocationPropertyComboBox.PropertyValue;
        }

        private void UpdateDesignatorControls()
        {
            // For example, unchecking Show Designator disables the location combo but leaves
            // designatorLocation unchanged, so the old location returns when the box is checked
            // again.
            designatorLocationPropertyComboBox.Enabled = showDesignatorCheckBox.Checked;
        }

        private void ShowDesignatorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            showDesignator = showDesignatorCheckBox.Checked;
            // The enabled state is refreshed on every toggle so the location combo follows the
            // checkbox.
            UpdateDesignatorControls();
        }

        private void ReferenceMakerDisplayPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            referenceMarkerDisplayMode = (ReferenceMarkerDisplayMode)referenceMakerDisplayPropertyComboBox.PropertyValue;
        }

        private void GeometrySourcePropertyComboBox_PropertyValueChangeCommitted(
            object sender,
            EventArgs e)
        {
            componentGeometrySource = (ComponentGeometrySource)geometrySourcePropertyComboBox.PropertyValue;
        }

        private void TextColorPickEdit_ColorChanged(object sender, EventArgs e)
        {
            componentDisplayColor = colorPickEdit.Color;
        }

        /// <summary>
        /// Gives the host the nav bar that holds all of this page's controls.
        /// </summary>
        public DevExpress.XtraNavBar.NavBarControl GetNavBar()
        {
            return navBarControl;
        }
        
        /// <summary>
        /// Only moves field values into controls; it does not read the service. Setting Checked
        /// raises CheckedChanged when the value differs, which writes the same value back to
        /// showDesignator.
        /// </summary>
        public void PreferencesToUi()
        {
            colorPickEdit.Color = componentDisplayColor;
            geometrySourcePropertyComboBox.PropertyValue = componentGeometrySource;
            referenceMakerDisplayPropertyComboBox.PropertyValue = referenceMarkerDisplayMode;
            showDesignatorCheckBox.Checked = showDesignator;
            designatorLocationPropertyComboBox.PropertyValue = designatorLocation;
            hatchingPatternFillStyleButtonEdit.FillStyle = hatchingPattern;

            // Called here as well because CheckedChanged does not fire when Checked already had
            // the loaded value, and the location combo could otherwise keep a stale Enabled state.
            UpdateDesignatorControls();
        }

        public void ValuesToUI()
        {
            // The service's color is converted with ToDrawingColor for the color picker;
            // ApplyValues converts back with ToWpfColor.
            componentDisplayColor = preferencesService.ComponentDisplayColor.ToDrawingColor();
            componentGeometrySource = preferencesService.ComponentDisplayGeometrySource;
            referenceMarkerDisplayMode = preferencesService.ComponentDisplayReferenceMarkerDisplayMode;
            showDesignator = preferencesService.ComponentDisplayShowDesignator;
            designatorLocation = preferencesService.ComponentDisplayDesignatorLocation;
            // The pattern goes through Clone here, in ResetToDefaults and in ApplyValues, instead
            // of being passed by reference.
            hatchingPattern = preferencesService.ComponentDisplayHatchingPattern.Clone();
            PreferencesToUi();
        }

        /// <summary>
        /// Changes only the fields and controls; the service keeps its values until ApplyValues. As
        /// a result, IsModified reports true whenever a default differs from the stored value.
        /// </summary>
        public void ResetToDefaults()
        {
            componentDisplayColor = preferencesService.ComponentDisplayColorDefault.ToDrawingColor();
            componentGeometrySource = preferencesService.ComponentDisplayGeometrySourceDefault;
            referenceMarkerDisplayMode = preferencesService.ComponentDisplayReferenceMarkerDisplayModeDefault;
            showDesignator = preferencesService.ComponentDisplayShowDesignatorDefault;
            designatorLocation = preferencesService.ComponentDisplayDesignatorLocationDefault;
            hatchingPattern = preferencesService.ComponentDisplayHatchingPatternDefault.Clone();
            PreferencesToUi();
        }

        /// <summary>
        /// Writes the fields without touching the controls, so the page already shows what was
        /// applied.
        /// </summary>
        public void ApplyValues()
        {
            preferencesService.ComponentDisplayColor = componentDisplayColor.ToWpfColor();
            preferencesService.ComponentDisplayGeometrySource = componentGeometrySource;
            preferencesService.ComponentDisplayReferenceMarkerDisplayMode = referenceMarkerDisplayMode;
            preferencesService.ComponentDisplayShowDesignator = showDesignator;
            preferencesService.ComponentDisplayDesignatorLocation = designatorLocation;
            preferencesService.ComponentDisplayHatchingPattern = hatchingPattern.Clone();
        }

        public bool IsModified()
        {
            // Returns true as soon as any field differs from the service. For example, if the
            // service holds ShowDesignator true and the box is then unchecked, showDesignator is
            // false and the result is true. The color is compared after the service value is
            // converted to a drawing Color.
            return componentDisplayColor != preferencesService.ComponentDisplayColor.ToDrawingColor() ||
                   componentGeometrySource != preferencesService.ComponentDisplayGeometrySource ||
                   referenceMarkerDisplayMode != preferencesService.ComponentDisplayReferenceMarkerDisplayMode ||
                   showDesignator != preferencesService.ComponentDisplayShowDesignator ||
                   designatorLocation != preferencesService.ComponentDisplayDesignatorLocation ||
                   hatchingPattern != preferencesService.ComponentDisplayHatchingPattern;
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, and only when it
            // exists; base cleanup runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl = new ExtendedNavBarControl();
            this.appearanceNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.linesNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.linesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.referenceMakerDisplayPropertyComboBox = new PropertyComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.designatorLocationPropertyComboBox = new PropertyComboBox();
            this.showDesignatorCheckBox = new System.Windows.Forms.CheckBox();
            this.colorPickEdit = new ExtendedColorPicker();
            this.label1 = new System.Windows.Forms.Label();
            this.arrowStyleLabel = new System.Windows.Forms.Label();
            this.extensionsLineGapLabel = new System.Windows.Forms.Label();
            this.geometrySourceLabel = new System.Windows.Forms.Label();
            this.geometrySourcePropertyComboBox = new PropertyComboBox();
            this.hatchingPatternFillStyleButtonEdit = new FillStyleButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.linesNavBarGroupControlContainer.SuspendLayout();
            this.linesTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceMakerDisplayPropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.designatorLocationPropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geometrySourcePropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hatchingPatternFillStyleButtonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.appearanceNavBarGroup;
            this.navBarControl.Controls.Add(this.linesNavBarGroupControlContainer);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.appearanceNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 281;
            this.navBarControl.Size = new System.Drawing.Size(281, 899);
            this.navBarControl.TabIndex = 79;
            this.navBarControl.Text = "navBarControl1";
            // 
            // appearanceNavBarGroup
            // 
            this.appearanceNavBarGroup.Caption = "Component Display Settings";
            this.appearanceNavBarGroup.ControlContainer = this.linesNavBarGroupControlContainer;
            this.appearanceNavBarGroup.Expanded = true;
            this.appearanceNavBarGroup.GroupClientHeight = 169;
            this.appearanceNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.appearanceNavBarGroup.Name = "appearanceNavBarGroup";
            // 
            // linesNavBarGroupControlContainer
            // 
            this.linesNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.linesNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.linesNavBarGroupControlContainer.Controls.Add(this.linesTableLayoutPanel);
            this.linesNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.linesNavBarGroupControlContainer.Name = "linesNavBarGroupControlContainer";
            this.linesNavBarGroupControlContainer.Size = new System.Drawing.Size(259, 168);
            this.linesNavBarGroupControlContainer.TabIndex = 2;
            // 
            // linesTableLayoutPanel
            // 
            this.linesTableLayoutPanel.ColumnCount = 2;
            this.linesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.linesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.linesTableLayoutPanel.Controls.Add(this.referenceMakerDisplayPropertyComboBox, 1, 2);
            this.linesTableLayoutPanel.Controls.Add(this.label2, 0, 5);
            this.linesTableLayoutPanel.Controls.Add(this.designatorLocationPropertyComboBox, 1, 4);
            this.linesTableLayoutPanel.Controls.Add(this.showDesignatorCheckBox, 0, 3);
            this.linesTableLayoutPanel.Controls.Add(this.colorPickEdit, 1, 1);
            this.linesTableLayoutPanel.Controls.Add(this.label1, 0, 1);
            this.linesTableLayoutPanel.Controls.Add(this.arrowStyleLabel, 0, 4);
            this.linesTableLayoutPanel.Controls.Add(this.extensionsLineGapLabel, 0, 2);
            this.linesTableLayoutPanel.Controls.Add(this.geometrySourceLabel, 0, 0);
            this.linesTableLayoutPanel.Controls.Add(this.geometrySourcePropertyComboBox, 1, 0);
            this.linesTableLayoutPanel.Controls.Add(this.hatchingPatternFillStyleButtonEdit, 1, 5);
            this.linesTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linesTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.linesTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.linesTableLayoutPanel.Name = "linesTableLayoutPanel";
            this.linesTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.linesTableLayoutPanel.RowCount = 6;
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.linesTableLayoutPanel.Size = new System.Drawing.Size(259, 168);
            this.linesTableLayoutPanel.TabIndex = 2;
            // 
            // referenceMakerDisplayPropertyComboBox
            // 
            this.referenceMakerDisplayPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.referenceMakerDisplayPropertyComboBox.EnterMoveNextControl = true;
            this.referenceMakerDisplayPropertyComboBox.Location = new System.Drawing.Point(145, 61);
            this.referenceMakerDisplayPropertyComboBox.Name = "referenceMakerDisplayPropertyComboBox";
            this.referenceMakerDisplayPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.referenceMakerDisplayPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.referenceMakerDisplayPropertyComboBox.PropertyName = null;
            this.referenceMakerDisplayPropertyComboBox.PropertyValue = null;
            this.referenceMakerDisplayPropertyComboBox.Size = new System.Drawing.Size(107, 20);
            this.referenceMakerDisplayPropertyComboBox.TabIndex = 92;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 139);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 90;
            this.label2.Text = "Hatching Pattern";
            // 
            // designatorLocationPropertyComboBox
            // 
            this.designatorLocationPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.designatorLocationPropertyComboBox.EnterMoveNextControl = true;
            this.designatorLocationPropertyComboBox.Location = new System.Drawing.Point(145, 110);
            this.designatorLocationPropertyComboBox.Name = "designatorLocationPropertyComboBox";
            this.designatorLocationPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.designatorLocationPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.designatorLocationPropertyComboBox.PropertyName = null;
            this.designatorLocationPropertyComboBox.PropertyValue = null;
            this.designatorLocationPropertyComboBox.Size = new System.Drawing.Size(107, 20);
            this.designatorLocationPropertyComboBox.TabIndex = 88;
            // 
            // showDesignatorCheckBox
            // 
            this.showDesignatorCheckBox.AutoSize = true;
            this.linesTableLayoutPanel.SetColumnSpan(this.showDesignatorCheckBox, 2);
            this.showDesignatorCheckBox.Location = new System.Drawing.Point(7, 87);
            this.showDesignatorCheckBox.Name = "showDesignatorCheckBox";
            this.showDesignatorCheckBox.Size = new System.Drawing.Size(107, 17);
            this.showDesignatorCheckBox.TabIndex = 87;
            this.showDesignatorCheckBox.Text = "Show Designator";
            this.showDesignatorCheckBox.UseVisualStyleBackColor = true;
            // 
            // colorPickEdit
            // 
            this.colorPickEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorPickEdit.EditValue = System.Drawing.Color.Empty;
            this.colorPickEdit.Location = new System.Drawing.Point(146, 34);
            this.colorPickEdit.Margin = new System.Windows.Forms.Padding(4);
            this.colorPickEdit.Name = "colorPickEdit";
            this.colorPickEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEdit.Size = new System.Drawing.Size(105, 20);
            this.colorPickEdit.TabIndex = 86;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 36);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 85;
            this.label1.Text = "Color";
            // 
            // arrowStyleLabel
            // 
            this.arrowStyleLabel.AutoSize = true;
            this.arrowStyleLabel.Location = new System.Drawing.Point(8, 113);
            this.arrowStyleLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.arrowStyleLabel.Name = "arrowStyleLabel";
            this.arrowStyleLabel.Size = new System.Drawing.Size(102, 13);
            this.arrowStyleLabel.TabIndex = 82;
            this.arrowStyleLabel.Text = "Designator Location";
            // 
            // extensionsLineGapLabel
            // 
            this.extensionsLineGapLabel.AutoSize = true;
            this.extensionsLineGapLabel.Location = new System.Drawing.Point(8, 64);
            this.extensionsLineGapLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.extensionsLineGapLabel.Name = "extensionsLineGapLabel";
            this.extensionsLineGapLabel.Size = new System.Drawing.Size(130, 13);
            this.extensionsLineGapLabel.TabIndex = 9;
            this.extensionsLineGapLabel.Text = "Reference Marker Display";
            // 
            // geometrySourceLabel
            // 
            this.geometrySourceLabel.AutoSize = true;
            this.geometrySourceLabel.Location = new System.Drawing.Point(8, 10);
            this.geometrySourceLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.geometrySourceLabel.Name = "geometrySourceLabel";
            this.geometrySourceLabel.Size = new System.Drawing.Size(89, 13);
            this.geometrySourceLabel.TabIndex = 0;
            this.geometrySourceLabel.Text = "Geometry Source";
            // 
            // geometrySourcePropertyComboBox
            // 
            this.geometrySourcePropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.geometrySourcePropertyComboBox.EnterMoveNextControl = true;
            this.geometrySourcePropertyComboBox.Location = new System.Drawing.Point(145, 7);
            this.geometrySourcePropertyComboBox.Name = "geometrySourcePropertyComboBox";
            this.geometrySourcePropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.geometrySourcePropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.geometrySourcePropertyComboBox.PropertyName = null;
            this.geometrySourcePropertyComboBox.PropertyValue = null;
            this.geometrySourcePropertyComboBox.Size = new System.Drawing.Size(107, 20);
            this.geometrySourcePropertyComboBox.TabIndex = 84;
            // 
            // hatchingPatternFillStyleButtonEdit
            // 
            this.hatchingPatternFillStyleButtonEdit.ComponentCompositionService = null;
            this.hatchingPatternFillStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hatchingPatternFillStyleButtonEdit.Location = new System.Drawing.Point(146, 137);
            this.hatchingPatternFillStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.hatchingPatternFillStyleButtonEdit.Name = "hatchingPatternFillStyleButtonEdit";
            this.hatchingPatternFillStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.hatchingPatternFillStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.hatchingPatternFillStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.hatchingPatternFillStyleButtonEdit.Size = new System.Drawing.Size(105, 20);
            this.hatchingPatternFillStyleButtonEdit.TabIndex = 91;
            this.hatchingPatternFillStyleButtonEdit.ToolTip = "Solid, #FF000000";
            // 
            // DefaultComponentDisplayPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "DefaultComponentDisplayPropertiesUI";
            this.Size = new System.Drawing.Size(281, 899);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.linesNavBarGroupControlContainer.ResumeLayout(false);
            this.linesTableLayoutPanel.ResumeLayout(false);
            this.linesTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceMakerDisplayPropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.designatorLocationPropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geometrySourcePropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hatchingPatternFillStyleButtonEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer linesNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup appearanceNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel linesTableLayoutPanel;
        private System.Windows.Forms.Label geometrySourceLabel;
        /// <summary>
        /// Its text reads Reference Marker Display, and it labels row 2 next to
        /// referenceMakerDisplayPropertyComboBox.
        /// </summary>
        private System.Windows.Forms.Label extensionsLineGapLabel;
        /// <summary>
        /// Its text reads Designator Location, and it labels row 4 next to
        /// designatorLocationPropertyComboBox.
        /// </summary>
        private System.Windows.Forms.Label arrowStyleLabel;
        private ExtendedColorPicker colorPickEdit;
        /// <summary>
        /// Labels the Color row, row 1, next to colorPickEdit.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private PropertyComboBox geometrySourcePropertyComboBox;
        /// <summary>
        /// Labels the Hatching Pattern row, row 5, next to hatchingPatternFillStyleButtonEdit.
        /// </summary>
        private System.Windows.Forms.Label label2;
        private PropertyComboBox designatorLocationPropertyComboBox;
        private System.Windows.Forms.CheckBox showDesignatorCheckBox;
        private FillStyleButtonEdit hatchingPatternFillStyleButtonEdit;
        private PropertyComboBox referenceMakerDisplayPropertyComboBox;
    }
}
