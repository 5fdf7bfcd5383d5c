/*
 * Binds a feature control frame's properties to a panel of WinForms and DevExpress editors, in
 * both directions. The constructor builds the controls, fills each combo box from the view model's
 * lists and subscribes every handler. It then hides the row-editing group when the view model is
 * in primitive-defaults mode. A user commit in any control is copied into the matching
 * FeatureControlFramePropertiesViewModel property only while the initialized flag is true.
 * OnViewModelPropertyValuesChanged runs the reverse path: it clears that flag, pushes every view
 * model value into the controls, and refreshes enabled states. Setting a control from code
 * therefore never echoes a write back into the view model.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.SpecialSigns
{
    public class FeatureControlFramePropertiesUI : PropertiesUIBase
    {
        /// <summary>
        /// Starts false and only becomes true at the end of the first
        /// OnViewModelPropertyValuesChanged call, so every handler ignores input until the view
        /// model has pushed values once. It is set false again during each refresh, which is what
        /// keeps control events raised by code-side assignments from writing back.
        /// </summary>
        private bool initialized;
        /// <summary>
        /// Disposed in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ExtendedNavBarControl extendedNavBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup stylesNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroup styleNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ArrowStyleButtonEdit arrowStyleButtonEdit;
        private System.Windows.Forms.Label arrowStyleLabel;
        private ExtendedColorPicker textColorPickEdit;
        private System.Windows.Forms.Label textColorLabel;
        private FontButtonEdit fontButtonEdit;
        private System.Windows.Forms.Label fontLabel;
        private System.Windows.Forms.CheckBox useDocumentFontForTextCheckBox;
        private LineStyleButtonEdit extensionLineStyleButtonEdit;
        private System.Windows.Forms.Label extensionLineStyleLabel;
        private LineStyleButtonEdit symbolLineStyleButtonEdit;
        private System.Windows.Forms.Label symbolLineStyleLabel;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroup viewNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private PropertyComboBox additionalSymbolPropertyComboBox;
        private System.Windows.Forms.CheckBox compositeFeatureCheckBox;
        private System.Windows.Forms.Label additionalSymbolLabel;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// Shows ViewModel.SelectedRowIndex while a row is selected and is cleared to null
        /// otherwise; the designer's "1" is only a placeholder until the first refresh.
        /// </summary>
        private System.Windows.Forms.Label frameNumberCountLabel;
        private System.Windows.Forms.Label datum2Label;
        private System.Windows.Forms.Label datum1Label;
        private System.Windows.Forms.Label toleranceLabel;
        private System.Windows.Forms.Label dimensionSymbolLabel;
        private PropertyComboBox dimensionSymbolPropertyComboBox;
        private System.Windows.Forms.Label frameNumberLabel;
        private DevExpress.XtraNavBar.NavBarGroup selectedElementNavBarGroup;
        private PropertyComboBox datum1ModifierPropertyComboBox;
        private PropertyComboBox toleranceModifierPropertyComboBox;
        private PropertyComboBox datum3ModifierPropertyComboBox;
        private PropertyComboBox datum2ModifierPropertyComboBox;
        private System.Windows.Forms.Label datum3Label;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button moveDownButton;
        private System.Windows.Forms.Button moveUpButton;
        private System.Windows.Forms.Button addButton;
        private StringTextBox toleranceStringTextBox;
        private StringTextBox datum1StringTextBox;
        private StringTextBox datum2StringTextBox;
        private StringTextBox datum3StringTextBox;
        private System.Windows.Forms.Label rowSymbolLabel;
        private PropertyComboBox rowSymbolPropertyComboBox;
        private System.Windows.Forms.Label leaderDisplayModeLabel;
        private PropertyComboBox leaderDisplayModePropertyComboBox;
        private LengthTextBox elbowLengthTextBox;
        private System.Windows.Forms.Label elbowLengthLabel;

        /// <summary>
        /// The constructor only accepts a FeatureControlFramePropertiesViewModel and passes it to
        /// the base, so this cast expects ViewModelProperties to hand that same object back.
        /// </summary>
        public FeatureControlFramePropertiesViewModel ViewModel
        {
            get { return (FeatureControlFramePropertiesViewModel)ViewModelProperties; }
        }

        public FeatureControlFramePropertiesUI(IComponentCompositionService componentCompositionService, FeatureControlFramePropertiesViewModel viewModel)
            : base(componentCompositionService, viewModel)
        {
            // Initialize must run before ApplyUIMode, because selectedElementNavBarGroup does not
            // exist until InitializeComponent has created it.
            Initialize();
            ApplyUIMode();
        }

        private void ApplyUIMode()
        {
            // Only PrimitiveDefaults hides the Selected Element group; every other mode keeps it
            // visible and expanded as the designer set it.
            if (ViewModel.UiMode == PropertiesEditingUiMode.PrimitiveDefaults)
            {
                selectedElementNavBarGroup.Visible = false;
            }
        }

        private void Initialize()
        {
            // Every field used below is created here, so this call has to come first in
            // Initialize.
            InitializeComponent();
            // Runs after the nav bar and its groups exist, so it can act on all three groups added
            // in InitializeComponent.
            SetAllNavBarGroupsToAutoHeight(extendedNavBarControl1);

            // Items are assigned before the handler is attached, and initialized is still false at
            // this point, so any event raised while the list loads is ignored.
            leaderDisplayModePropertyComboBox.Items = ViewModel.LeaderDisplayModes.Cast<object>();
            leaderDisplayModePropertyComboBox.PropertyValueChangeCommitted += LeaderDisplayModePropertyComboBox_PropertyValueChangeCommitted;

            // Each editor gets its UnitConversionsProvider from the view model, so lengths are
            // converted the same way the view model converts them.
            elbowLengthTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            elbowLengthTextBox.PropertyValueChangeCommitted += ElbowLengthTextBox_PropertyValueChangeCommitted;

            additionalSymbolPropertyComboBox.Items = ViewModel.AdditionalSymbols.Cast<object>();
            additionalSymbolPropertyComboBox.PropertyValueChangeCommitted += AdditionalSymbolPropertyComboBox_PropertyValueChangeCommitted;

            compositeFeatureCheckBox.CheckedChanged += CompositeFeatureCheckBox_CheckedChanged;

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

            // This is a single delegate assignment, not an event subscription, so it replaces any
            // callback the view model held before rather than adding another.
            ViewModel.ActionByDocumentOptionsChanged = ActionDocumentOptionsChanged;

            dimensionSymbolPropertyComboBox.Items = ViewModel.DimensionSymbols.Cast<object>();
            dimensionSymbolPropertyComboBox.PropertyValueChangeCommitted += DimensionSymbolPropertyComboBox_PropertyValueChangeCommitted;

            rowSymbolPropertyComboBox.Items = ViewModel.Symbols.Cast<object>();
            rowSymbolPropertyComboBox.PropertyValueChangeCommitted += RowSymbolPropertyComboBox_PropertyValueChangeCommitted;

            toleranceStringTextBox.PropertyValueChangeCommitted += TolerancePropertyComboBox_PropertyValueChangeCommitted;
            // All four modifier combo boxes are filled from the same ViewModel.Modifiers sequence,
            // so they offer identical choices.
            SetupModifiersCombobox(toleranceModifierPropertyComboBox);
            toleranceModifierPropertyComboBox.PropertyValueChangeCommitted += ToleranceModifierPropertyComboBox_PropertyValueChangeCommitted;

            datum1StringTextBox.PropertyValueChangeCommitted += Datum1PropertyComboBox_PropertyValueChangeCommitted;
            SetupModifiersCombobox(datum1ModifierPropertyComboBox);
            datum1ModifierPropertyComboBox.PropertyValueChangeCommitted += Datum1ModifierPropertyComboBox_PropertyValueChangeCommitted;

            datum2StringTextBox.PropertyValueChangeCommitted += Datum2PropertyComboBox_PropertyValueChangeCommitted;
            SetupModifiersCombobox(datum2ModifierPropertyComboBox);
            datum2ModifierPropertyComboBox.PropertyValueChangeCommitted += Datum2ModifierPropertyComboBox_PropertyValueChangeCommitted;

            datum3StringTextBox.PropertyValueChangeCommitted += Datum3PropertyComboBox_PropertyValueChangeCommitted;
            SetupModifiersCombobox(datum3ModifierPropertyComboBox);
            datum3ModifierPropertyComboBox.PropertyValueChangeCommitted += Datum3ModifierPropertyComboBox_PropertyValueChangeCommitted;

            addButton.Click += AddButton_Click;
            moveUpButton.Click += MoveUpButton_Click;
            moveDownButton.Click += MoveDownButton_Click;
            deleteButton.Click += DeleteButton_Click;
        }

        /// <summary>
        /// The value is copied from PropertyValue, the same property that
        /// OnViewModelPropertyValuesChanged writes, so a round trip uses one representation.
        /// </summary>
        private void ElbowLengthTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.ElbowLength = elbowLengthTextBox.PropertyValue;
            }
        }

        private void LeaderDisplayModePropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initialized)
            {
                // SelectedItem is cast straight to LeaderDisplayMode; the items come from
                // ViewModel.LeaderDisplayModes, so a selection made by the user is one of those
                // values.
                ViewModel.LeaderDisplayMode = (LeaderDisplayMode)leaderDisplayModePropertyComboBox.SelectedItem;
            }
        }

        private void RowSymbolPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.RowSymbol = (ControlFrameSymbol)rowSymbolPropertyComboBox.SelectedItem;
            }
        }

        /// <summary>
        /// Cast&lt;object&gt; adapts the typed Modifiers sequence to the object-typed Items
        /// property.
        /// </summary>
        private void SetupModifiersCombobox(PropertyComboBox propertyComboBox)
        {
            propertyComboBox.Items = ViewModel.Modifiers.Cast<object>();
        }

        /// <summary>
        /// Row commands change the view model only; which of these buttons are enabled comes from
        /// the view model's flags in UpdateButtonsState on the next refresh.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.DeleteSelectedRow();
            }
        }

        private void MoveDownButton_Click(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.MoveDownSelectedRow();
            }
        }

        private void MoveUpButton_Click(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.MoveUpSelectedRow();
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.AddNewRow();
            }
        }

        private void DimensionSymbolPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.DimensionSymbol = (DimensionSymbol)dimensionSymbolPropertyComboBox.SelectedItem;
            }
        }

        private void TolerancePropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initialized)
            {
                // The whole text box string is written as the tolerance, with no parsing here.
                ViewModel.Tolerance = toleranceStringTextBox.Text;
            }
        }

        private void ToleranceModifierPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.ToleranceModifier = (Modifier)toleranceModifierPropertyComboBox.SelectedItem;
            }
        }

        private void Datum1PropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.Datum1 = datum1StringTextBox.Text;
            }
        }

        private void Datum1ModifierPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.Datum1Modifier = (Modifier)datum1ModifierPropertyComboBox.SelectedItem;
            }
        }

        private void Datum2PropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.Datum2 = datum2StringTextBox.Text;
            }
        }

        private void Datum2ModifierPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.Datum2Modifier = (Modifier)datum2ModifierPropertyComboBox.SelectedItem;
            }
        }

        private void Datum3PropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.Datum3 = datum3StringTextBox.Text;
            }
        }

        private void Datum3ModifierPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.Datum3Modifier = (Modifier)datum3ModifierPropertyComboBox.SelectedItem;
            }
        }

        private void AdditionalSymbolPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.AdditionalSymbol = (ControlFrameAdditionalSymbol)additionalSymbolPropertyComboBox.SelectedItem;
            }
        }

        /// <summary>
        /// Clicks take effect only after the first refresh; a Checked assignment made during a
        /// refresh is filtered out by the cleared flag.
        /// </summary>
        private void CompositeFeatureCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.CompositeFeature = compositeFeatureCheckBox.Checked;
            }
        }

        private void SymbolLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
        {
            if (initialized)
            {
                // The editor's whole LineStyle object is assigned to the view model after every
                // change the editor reports.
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

        /// <summary>
        /// The flag guards only the write-back; the font editor's enabled state below is updated on
        /// every change, including changes made by a refresh.
        /// </summary>
        private void UseDocumentFontForTextCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.UseDocumentFontForText = useDocumentFontForTextCheckBox.Checked;
            }
            UpdateTextSettingsControlsVisibility();
        }

        private void TextColorPickEdit_ColorChanged(object sender, EventArgs e)
        {
            if (initialized)
            {
                // The picker works in System.Drawing colours while the view model stores a WPF
                // colour; the refresh converts it the other way with
                // WpfColorExtension.ToDrawingColor.
                ViewModel.TextColor = DrawingColorExtension.ToWpfColor(textColorPickEdit.Color);
            }
        }

        private void TextFontButtonEdit_FontStyleChanged(object sender, EventArgs e)
        {
            if (initialized)
            {
                ViewModel.Font = fontButtonEdit.FontStyle;
            }
        }

        /// <summary>
        /// Both line-style editors receive the document's current line style settings on every
        /// document option change, whatever property changed.
        /// </summary>
        private void ActionDocumentOptionsChanged(DrawingDocument drawingDocument, PropertyChangedEventArgs e)
        {
            symbolLineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;
            extensionLineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;
            // Only a change named "LineStyleSettings" forces a repaint. An editor is repainted
            // only if its style references a dash-pattern or thickness preset, since only such a
            // style's look depends on the document settings. For example, a style with
            // ThicknessPresetId set but no dash preset still triggers Invalidate on its editor.
            if (e.PropertyName == "LineStyleSettings")
            {
                if (ViewModel.SymbolLineStyle.DashPatternPresetId.HasValue || ViewModel.SymbolLineStyle.ThicknessPresetId.HasValue)
                {
                    symbolLineStyleButtonEdit.Invalidate();
                }
                if (ViewModel.ExtensionLineStyle.DashPatternPresetId.HasValue || ViewModel.ExtensionLineStyle.ThicknessPresetId.HasValue)
                {
                    extensionLineStyleButtonEdit.Invalidate();
                }
            }
        }

        /// <summary>
        /// Pushes every view model value into the controls. The flag is cleared first so the
        /// control events raised by these assignments do not write back, and it is restored in
        /// finally so the panel stays live even if an assignment throws.
        /// </summary>
        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            initialized = false;
            try
            {
                rowSymbolPropertyComboBox.SelectedItem = ViewModel.RowSymbol;
                additionalSymbolPropertyComboBox.SelectedItem = ViewModel.AdditionalSymbol;
                additionalSymbolPropertyComboBox.Enabled = ViewModel.AdditionalSymbolEnabled;
                // The leader display mode can only be edited when ViewModel.IsAnchored is true,
                // while its value is shown either way.
                leaderDisplayModePropertyComboBox.Enabled = ViewModel.IsAnchored;
                leaderDisplayModePropertyComboBox.SelectedItem = ViewModel.LeaderDisplayMode;
                elbowLengthTextBox.PropertyValue = ViewModel.ElbowLength;
                elbowLengthTextBox.Enabled = ViewModel.ElbowLengthEnabled;
                compositeFeatureCheckBox.Checked = ViewModel.CompositeFeature;
                symbolLineStyleButtonEdit.LineStyle = ViewModel.SymbolLineStyle;
                extensionLineStyleButtonEdit.LineStyle = ViewModel.ExtensionLineStyle;
                arrowStyleButtonEdit.ArrowStyle = ViewModel.ArrowStyle;
                useDocumentFontForTextCheckBox.Checked = ViewModel.UseDocumentFontForText;
                fontButtonEdit.FontStyle = ViewModel.Font;
                textColorPickEdit.Color = WpfColorExtension.ToDrawingColor(ViewModel.TextColor);

                // Row symbol and the style fields above are filled regardless of selection; only
                // these row fields depend on a selected row. With none selected they are cleared
                // to null so no stale values from an earlier row remain.
                if (ViewModel.SelectedRow != null)
                {
                    frameNumberCountLabel.Text = ViewModel.SelectedRowIndex;
                    dimensionSymbolPropertyComboBox.SelectedItem = ViewModel.DimensionSymbol;
                    toleranceStringTextBox.Text = ViewModel.Tolerance;
                    toleranceModifierPropertyComboBox.SelectedItem = ViewModel.ToleranceModifier;
                    datum1StringTextBox.Text = ViewModel.Datum1;
                    datum1ModifierPropertyComboBox.SelectedItem = ViewModel.Datum1Modifier;
                    datum2StringTextBox.Text = ViewModel.Datum2;
                    datum2ModifierPropertyComboBox.SelectedItem = ViewModel.Datum2Modifier;
                    datum3StringTextBox.Text = ViewModel.Datum3;
                    datum3ModifierPropertyComboBox.SelectedItem = ViewModel.Datum3Modifier;
                }
                else
                {
                    frameNumberCountLabel.Text = null;
                    dimensionSymbolPropertyComboBox.SelectedItem = null;
                    toleranceStringTextBox.Text = null;
                    toleranceModifierPropertyComboBox.SelectedItem = null;
                    datum1StringTextBox.Text = null;
                    datum1ModifierPropertyComboBox.SelectedItem = null;
                    datum2StringTextBox.Text = null;
                    datum2ModifierPropertyComboBox.SelectedItem = null;
                    datum3StringTextBox.Text = null;
                    datum3ModifierPropertyComboBox.SelectedItem = null;
                }

                // Enabled states are set after the values, and all three updates run while the
                // flag is still false.
                UpdateSelectedRowFieldsStates();
                UpdateButtonsState();
                UpdateTextSettingsControlsVisibility();
            }
            finally
            {
                initialized = true;
            }
        }

        private void UpdateSelectedRowFieldsStates()
        {
            // rowSymbolPropertyComboBox is not in this set, so it stays enabled even when no row
            // is selected.
            bool hasSelectedRow = ViewModel.SelectedRow != null;
            dimensionSymbolPropertyComboBox.Enabled = hasSelectedRow;
            toleranceStringTextBox.Enabled = hasSelectedRow;
            toleranceModifierPropertyComboBox.Enabled = hasSelectedRow;
            datum1StringTextBox.Enabled = hasSelectedRow;
            datum1ModifierPropertyComboBox.Enabled = hasSelectedRow;
            datum2StringTextBox.Enabled = hasSelectedRow;
            datum2ModifierPropertyComboBox.Enabled = hasSelectedRow;
            datum3StringTextBox.Enabled = hasSelectedRow;
            datum3ModifierPropertyComboBox.Enabled = hasSelectedRow;
        }

        /// <summary>
        /// addButton is never changed here, so it stays enabled; delete, up and down follow the
        /// view model's DeleteEnabled, MoveUpEnabled and MoveDownEnabled.
        /// </summary>
        private void UpdateButtonsState()
        {
            deleteButton.Enabled = ViewModel.DeleteEnabled;
            moveUpButton.Enabled = ViewModel.MoveUpEnabled;
            moveDownButton.Enabled = ViewModel.MoveDownEnabled;
        }

        /// <summary>
        /// Disables the font editor when the document font is used, for example Checked = true
        /// gives fontButtonEdit.Enabled = false. It reads the checkbox rather than the view model,
        /// so it also reflects a click that the flag blocked from reaching the view model.
        /// </summary>
        private void UpdateTextSettingsControlsVisibility()
        {
            fontButtonEdit.Enabled = !useDocumentFontForTextCheckBox.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only for an explicit dispose call and only if it was created;
            // base.Dispose always runs afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The nav bar holds three control-container groups in the order View,
        /// Style and Selected Element, and each group hosts a table layout with labels in column 0
        /// and editors in column 1. The Selected Element table adds a 50-pixel column 2 for the
        /// modifier combo boxes and puts the Add, Up, Down and Delete panel in row 8 across all
        /// three columns. The BeginInit and SuspendLayout calls at the start are matched by EndInit
        /// and ResumeLayout at the end, so layout is computed once after every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.extendedNavBarControl1 = new ExtendedNavBarControl();
            this.styleNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.arrowStyleButtonEdit = new ArrowStyleButtonEdit();
            this.arrowStyleLabel = new System.Windows.Forms.Label();
            this.textColorPickEdit = new ExtendedColorPicker();
            this.textColorLabel = new System.Windows.Forms.Label();
            this.fontButtonEdit = new FontButtonEdit();
            this.fontLabel = new System.Windows.Forms.Label();
            this.useDocumentFontForTextCheckBox = new System.Windows.Forms.CheckBox();
            this.extensionLineStyleButtonEdit = new LineStyleButtonEdit();
            this.extensionLineStyleLabel = new System.Windows.Forms.Label();
            this.symbolLineStyleButtonEdit = new LineStyleButtonEdit();
            this.symbolLineStyleLabel = new System.Windows.Forms.Label();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.leaderDisplayModeLabel = new System.Windows.Forms.Label();
            this.leaderDisplayModePropertyComboBox = new PropertyComboBox();
            this.additionalSymbolPropertyComboBox = new PropertyComboBox();
            this.compositeFeatureCheckBox = new System.Windows.Forms.CheckBox();
            this.additionalSymbolLabel = new System.Windows.Forms.Label();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.rowSymbolLabel = new System.Windows.Forms.Label();
            this.rowSymbolPropertyComboBox = new PropertyComboBox();
            this.datum3ModifierPropertyComboBox = new PropertyComboBox();
            this.datum2ModifierPropertyComboBox = new PropertyComboBox();
            this.datum1ModifierPropertyComboBox = new PropertyComboBox();
            this.toleranceModifierPropertyComboBox = new PropertyComboBox();
            this.frameNumberCountLabel = new System.Windows.Forms.Label();
            this.datum3Label = new System.Windows.Forms.Label();
            this.datum2Label = new System.Windows.Forms.Label();
            this.datum1Label = new System.Windows.Forms.Label();
            this.toleranceLabel = new System.Windows.Forms.Label();
            this.dimensionSymbolLabel = new System.Windows.Forms.Label();
            this.dimensionSymbolPropertyComboBox = new PropertyComboBox();
            this.frameNumberLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.deleteButton = new System.Windows.Forms.Button();
            this.moveDownButton = new System.Windows.Forms.Button();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.toleranceStringTextBox = new StringTextBox();
            this.datum1StringTextBox = new StringTextBox();
            this.datum2StringTextBox = new StringTextBox();
            this.datum3StringTextBox = new StringTextBox();
            this.viewNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.selectedElementNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.stylesNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.elbowLengthTextBox = new LengthTextBox();
            this.elbowLengthLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.extendedNavBarControl1)).BeginInit();
            this.extendedNavBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arrowStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorPickEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLineStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolLineStyleButtonEdit.Properties)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leaderDisplayModePropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalSymbolPropertyComboBox.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowSymbolPropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datum3ModifierPropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datum2ModifierPropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datum1ModifierPropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toleranceModifierPropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionSymbolPropertyComboBox.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toleranceStringTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datum1StringTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datum2StringTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datum3StringTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elbowLengthTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // extendedNavBarControl1
            // 
            this.extendedNavBarControl1.ActiveGroup = this.styleNavBarGroup;
            this.extendedNavBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.extendedNavBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            this.extendedNavBarControl1.Controls.Add(this.navBarGroupControlContainer3);
            this.extendedNavBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedNavBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.viewNavBarGroup,
            this.styleNavBarGroup,
            this.selectedElementNavBarGroup});
            this.extendedNavBarControl1.Location = new System.Drawing.Point(0, 0);
            this.extendedNavBarControl1.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.extendedNavBarControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.extendedNavBarControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.extendedNavBarControl1.Name = "extendedNavBarControl1";
            this.extendedNavBarControl1.OptionsNavPane.ExpandedWidth = 366;
            this.extendedNavBarControl1.Size = new System.Drawing.Size(366, 602);
            this.extendedNavBarControl1.TabIndex = 0;
            this.extendedNavBarControl1.Text = "extendedNavBarControl1";
            // 
            // styleNavBarGroup
            // 
            this.styleNavBarGroup.Caption = "Style";
            this.styleNavBarGroup.ControlContainer = this.navBarGroupControlContainer1;
            this.styleNavBarGroup.Expanded = true;
            this.styleNavBarGroup.GroupClientHeight = 172;
            this.styleNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.styleNavBarGroup.Name = "styleNavBarGroup";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.tableLayoutPanel1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(344, 171);
            this.navBarGroupControlContainer1.TabIndex = 0;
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(344, 171);
            this.tableLayoutPanel1.TabIndex = 1;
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
            this.arrowStyleButtonEdit.Size = new System.Drawing.Size(217, 20);
            this.arrowStyleButtonEdit.TabIndex = 18;
            this.arrowStyleButtonEdit.ToolTip = "   ";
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
            // textColorPickEdit
            // 
            this.textColorPickEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textColorPickEdit.EditValue = System.Drawing.Color.Empty;
            this.textColorPickEdit.Location = new System.Drawing.Point(119, 143);
            this.textColorPickEdit.Margin = new System.Windows.Forms.Padding(4);
            this.textColorPickEdit.Name = "textColorPickEdit";
            this.textColorPickEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textColorPickEdit.Size = new System.Drawing.Size(217, 20);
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
            this.fontButtonEdit.Size = new System.Drawing.Size(217, 20);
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
            this.extensionLineStyleButtonEdit.Size = new System.Drawing.Size(217, 20);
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
            this.symbolLineStyleButtonEdit.Size = new System.Drawing.Size(217, 20);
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
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer2.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer2.Controls.Add(this.tableLayoutPanel2);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(344, 104);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.elbowLengthTextBox, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.elbowLengthLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.leaderDisplayModeLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.leaderDisplayModePropertyComboBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.additionalSymbolPropertyComboBox, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.compositeFeatureCheckBox, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.additionalSymbolLabel, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(344, 104);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // leaderDisplayModeLabel
            // 
            this.leaderDisplayModeLabel.AutoSize = true;
            this.leaderDisplayModeLabel.Location = new System.Drawing.Point(4, 5);
            this.leaderDisplayModeLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.leaderDisplayModeLabel.Name = "leaderDisplayModeLabel";
            this.leaderDisplayModeLabel.Size = new System.Drawing.Size(70, 13);
            this.leaderDisplayModeLabel.TabIndex = 15;
            this.leaderDisplayModeLabel.Text = "Display Mode";
            // 
            // leaderDisplayModePropertyComboBox
            // 
            this.leaderDisplayModePropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leaderDisplayModePropertyComboBox.EnterMoveNextControl = true;
            this.leaderDisplayModePropertyComboBox.Location = new System.Drawing.Point(103, 4);
            this.leaderDisplayModePropertyComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.leaderDisplayModePropertyComboBox.Name = "leaderDisplayModePropertyComboBox";
            this.leaderDisplayModePropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leaderDisplayModePropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.leaderDisplayModePropertyComboBox.PropertyName = null;
            this.leaderDisplayModePropertyComboBox.PropertyValue = null;
            this.leaderDisplayModePropertyComboBox.Size = new System.Drawing.Size(237, 20);
            this.leaderDisplayModePropertyComboBox.TabIndex = 16;
            // 
            // additionalSymbolPropertyComboBox
            // 
            this.additionalSymbolPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.additionalSymbolPropertyComboBox.EnterMoveNextControl = true;
            this.additionalSymbolPropertyComboBox.Location = new System.Drawing.Point(103, 58);
            this.additionalSymbolPropertyComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.additionalSymbolPropertyComboBox.Name = "additionalSymbolPropertyComboBox";
            this.additionalSymbolPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.additionalSymbolPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.additionalSymbolPropertyComboBox.PropertyName = null;
            this.additionalSymbolPropertyComboBox.PropertyValue = null;
            this.additionalSymbolPropertyComboBox.Size = new System.Drawing.Size(237, 20);
            this.additionalSymbolPropertyComboBox.TabIndex = 14;
            // 
            // compositeFeatureCheckBox
            // 
            this.compositeFeatureCheckBox.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.compositeFeatureCheckBox, 2);
            this.compositeFeatureCheckBox.Location = new System.Drawing.Point(3, 84);
            this.compositeFeatureCheckBox.Name = "compositeFeatureCheckBox";
            this.compositeFeatureCheckBox.Size = new System.Drawing.Size(188, 17);
            this.compositeFeatureCheckBox.TabIndex = 13;
            this.compositeFeatureCheckBox.Text = "Composite Feature Control Frame";
            this.compositeFeatureCheckBox.UseVisualStyleBackColor = true;
            // 
            // additionalSymbolLabel
            // 
            this.additionalSymbolLabel.AutoSize = true;
            this.additionalSymbolLabel.Location = new System.Drawing.Point(4, 59);
            this.additionalSymbolLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.additionalSymbolLabel.Name = "additionalSymbolLabel";
            this.additionalSymbolLabel.Size = new System.Drawing.Size(91, 13);
            this.additionalSymbolLabel.TabIndex = 7;
            this.additionalSymbolLabel.Text = "Additional Symbol";
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Controls.Add(this.tableLayoutPanel3);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(344, 245);
            this.navBarGroupControlContainer3.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.Controls.Add(this.rowSymbolLabel, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.rowSymbolPropertyComboBox, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.datum3ModifierPropertyComboBox, 2, 6);
            this.tableLayoutPanel3.Controls.Add(this.datum2ModifierPropertyComboBox, 2, 5);
            this.tableLayoutPanel3.Controls.Add(this.datum1ModifierPropertyComboBox, 2, 4);
            this.tableLayoutPanel3.Controls.Add(this.toleranceModifierPropertyComboBox, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.frameNumberCountLabel, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.datum3Label, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.datum2Label, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.datum1Label, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.toleranceLabel, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.dimensionSymbolLabel, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.dimensionSymbolPropertyComboBox, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.frameNumberLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 8);
            this.tableLayoutPanel3.Controls.Add(this.toleranceStringTextBox, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.datum1StringTextBox, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.datum2StringTextBox, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.datum3StringTextBox, 1, 6);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 10;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(344, 245);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // rowSymbolLabel
            // 
            this.rowSymbolLabel.AutoSize = true;
            this.rowSymbolLabel.Location = new System.Drawing.Point(4, 32);
            this.rowSymbolLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.rowSymbolLabel.Name = "rowSymbolLabel";
            this.rowSymbolLabel.Size = new System.Drawing.Size(41, 13);
            this.rowSymbolLabel.TabIndex = 28;
            this.rowSymbolLabel.Text = "Symbol";
            // 
            // rowSymbolPropertyComboBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.rowSymbolPropertyComboBox, 2);
            this.rowSymbolPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowSymbolPropertyComboBox.EnterMoveNextControl = true;
            this.rowSymbolPropertyComboBox.Location = new System.Drawing.Point(104, 31);
            this.rowSymbolPropertyComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.rowSymbolPropertyComboBox.Name = "rowSymbolPropertyComboBox";
            this.rowSymbolPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rowSymbolPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.rowSymbolPropertyComboBox.PropertyName = null;
            this.rowSymbolPropertyComboBox.PropertyValue = null;
            this.rowSymbolPropertyComboBox.Size = new System.Drawing.Size(236, 20);
            this.rowSymbolPropertyComboBox.TabIndex = 29;
            // 
            // datum3ModifierPropertyComboBox
            // 
            this.datum3ModifierPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datum3ModifierPropertyComboBox.EnterMoveNextControl = true;
            this.datum3ModifierPropertyComboBox.Location = new System.Drawing.Point(298, 166);
            this.datum3ModifierPropertyComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.datum3ModifierPropertyComboBox.Name = "datum3ModifierPropertyComboBox";
            this.datum3ModifierPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.datum3ModifierPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.datum3ModifierPropertyComboBox.PropertyName = null;
            this.datum3ModifierPropertyComboBox.PropertyValue = null;
            this.datum3ModifierPropertyComboBox.Size = new System.Drawing.Size(42, 20);
            this.datum3ModifierPropertyComboBox.TabIndex = 21;
            // 
            // datum2ModifierPropertyComboBox
            // 
            this.datum2ModifierPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datum2ModifierPropertyComboBox.EnterMoveNextControl = true;
            this.datum2ModifierPropertyComboBox.Location = new System.Drawing.Point(298, 139);
            this.datum2ModifierPropertyComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.datum2ModifierPropertyComboBox.Name = "datum2ModifierPropertyComboBox";
            this.datum2ModifierPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.datum2ModifierPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.datum2ModifierPropertyComboBox.PropertyName = null;
            this.datum2ModifierPropertyComboBox.PropertyValue = null;
            this.datum2ModifierPropertyComboBox.Size = new System.Drawing.Size(42, 20);
            this.datum2ModifierPropertyComboBox.TabIndex = 20;
            // 
            // datum1ModifierPropertyComboBox
            // 
            this.datum1ModifierPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datum1ModifierPropertyComboBox.EnterMoveNextControl = true;
            this.datum1ModifierPropertyComboBox.Location = new System.Drawing.Point(298, 112);
            this.datum1ModifierPropertyComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.datum1ModifierPropertyComboBox.Name = "datum1ModifierPropertyComboBox";
            this.datum1ModifierPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.datum1ModifierPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.datum1ModifierPropertyComboBox.PropertyName = null;
            this.datum1ModifierPropertyComboBox.PropertyValue = null;
            this.datum1ModifierPropertyComboBox.Size = new System.Drawing.Size(42, 20);
            this.datum1ModifierPropertyComboBox.TabIndex = 17;
            // 
            // toleranceModifierPropertyComboBox
            // 
            this.toleranceModifierPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toleranceModifierPropertyComboBox.EnterMoveNextControl = true;
            this.toleranceModifierPropertyComboBox.Location = new System.Drawing.Point(298, 85);
            this.toleranceModifierPropertyComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.toleranceModifierPropertyComboBox.Name = "toleranceModifierPropertyComboBox";
            this.toleranceModifierPropertyComboBox.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toleranceModifierPropertyComboBox.Properties.Appearance.Options.UseFont = true;
            this.toleranceModifierPropertyComboBox.Properties.AutoComplete = false;
            this.toleranceModifierPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.toleranceModifierPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.toleranceModifierPropertyComboBox.PropertyName = null;
            this.toleranceModifierPropertyComboBox.PropertyValue = null;
            this.toleranceModifierPropertyComboBox.Size = new System.Drawing.Size(42, 20);
            this.toleranceModifierPropertyComboBox.TabIndex = 16;
            // 
            // frameNumberCountLabel
            // 
            this.frameNumberCountLabel.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.frameNumberCountLabel, 2);
            this.frameNumberCountLabel.Location = new System.Drawing.Point(104, 5);
            this.frameNumberCountLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.frameNumberCountLabel.Name = "frameNumberCountLabel";
            this.frameNumberCountLabel.Size = new System.Drawing.Size(13, 13);
            this.frameNumberCountLabel.TabIndex = 14;
            this.frameNumberCountLabel.Text = "1";
            // 
            // datum3Label
            // 
            this.datum3Label.AutoSize = true;
            this.datum3Label.Location = new System.Drawing.Point(4, 167);
            this.datum3Label.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.datum3Label.Name = "datum3Label";
            this.datum3Label.Size = new System.Drawing.Size(44, 13);
            this.datum3Label.TabIndex = 11;
            this.datum3Label.Text = "Datum3";
            // 
            // datum2Label
            // 
            this.datum2Label.AutoSize = true;
            this.datum2Label.Location = new System.Drawing.Point(4, 140);
            this.datum2Label.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.datum2Label.Name = "datum2Label";
            this.datum2Label.Size = new System.Drawing.Size(47, 13);
            this.datum2Label.TabIndex = 10;
            this.datum2Label.Text = "Datum 2";
            // 
            // datum1Label
            // 
            this.datum1Label.AutoSize = true;
            this.datum1Label.Location = new System.Drawing.Point(4, 113);
            this.datum1Label.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.datum1Label.Name = "datum1Label";
            this.datum1Label.Size = new System.Drawing.Size(47, 13);
            this.datum1Label.TabIndex = 9;
            this.datum1Label.Text = "Datum 1";
            // 
            // toleranceLabel
            // 
            this.toleranceLabel.AutoSize = true;
            this.toleranceLabel.Location = new System.Drawing.Point(4, 86);
            this.toleranceLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.toleranceLabel.Name = "toleranceLabel";
            this.toleranceLabel.Size = new System.Drawing.Size(54, 13);
            this.toleranceLabel.TabIndex = 8;
            this.toleranceLabel.Text = "Tolerance";
            // 
            // dimensionSymbolLabel
            // 
            this.dimensionSymbolLabel.AutoSize = true;
            this.dimensionSymbolLabel.Location = new System.Drawing.Point(4, 59);
            this.dimensionSymbolLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.dimensionSymbolLabel.Name = "dimensionSymbolLabel";
            this.dimensionSymbolLabel.Size = new System.Drawing.Size(92, 13);
            this.dimensionSymbolLabel.TabIndex = 7;
            this.dimensionSymbolLabel.Text = "Dimension Symbol";
            // 
            // dimensionSymbolPropertyComboBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.dimensionSymbolPropertyComboBox, 2);
            this.dimensionSymbolPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dimensionSymbolPropertyComboBox.EnterMoveNextControl = true;
            this.dimensionSymbolPropertyComboBox.Location = new System.Drawing.Point(104, 58);
            this.dimensionSymbolPropertyComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.dimensionSymbolPropertyComboBox.Name = "dimensionSymbolPropertyComboBox";
            this.dimensionSymbolPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dimensionSymbolPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dimensionSymbolPropertyComboBox.PropertyName = null;
            this.dimensionSymbolPropertyComboBox.PropertyValue = null;
            this.dimensionSymbolPropertyComboBox.Size = new System.Drawing.Size(236, 20);
            this.dimensionSymbolPropertyComboBox.TabIndex = 6;
            // 
            // frameNumberLabel
            // 
            this.frameNumberLabel.AutoSize = true;
            this.frameNumberLabel.Location = new System.Drawing.Point(4, 5);
            this.frameNumberLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.frameNumberLabel.Name = "frameNumberLabel";
            this.frameNumberLabel.Size = new System.Drawing.Size(77, 13);
            this.frameNumberLabel.TabIndex = 4;
            this.frameNumberLabel.Text = "Frame Number";
            // 
            // panel1
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.deleteButton);
            this.panel1.Controls.Add(this.moveDownButton);
            this.panel1.Controls.Add(this.moveUpButton);
            this.panel1.Controls.Add(this.addButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(4, 213);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(336, 24);
            this.panel1.TabIndex = 23;
            // 
            // deleteButton
            // 
            this.deleteButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.deleteButton.Location = new System.Drawing.Point(192, 0);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(64, 24);
            this.deleteButton.TabIndex = 20;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            // 
            // moveDownButton
            // 
            this.moveDownButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.moveDownButton.Location = new System.Drawing.Point(128, 0);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(64, 24);
            this.moveDownButton.TabIndex = 19;
            this.moveDownButton.Text = "Down";
            this.moveDownButton.UseVisualStyleBackColor = true;
            // 
            // moveUpButton
            // 
            this.moveUpButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.moveUpButton.Location = new System.Drawing.Point(64, 0);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(64, 24);
            this.moveUpButton.TabIndex = 18;
            this.moveUpButton.Text = "Up";
            this.moveUpButton.UseVisualStyleBackColor = true;
            // 
            // addButton
            // 
            this.addButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.addButton.Location = new System.Drawing.Point(0, 0);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(64, 24);
            this.addButton.TabIndex = 13;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            // 
            // toleranceStringTextBox
            // 
            this.toleranceStringTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toleranceStringTextBox.EnterMoveNextControl = true;
            this.toleranceStringTextBox.Location = new System.Drawing.Point(104, 85);
            this.toleranceStringTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.toleranceStringTextBox.Name = "toleranceStringTextBox";
            this.toleranceStringTextBox.PropertyName = null;
            this.toleranceStringTextBox.Size = new System.Drawing.Size(186, 20);
            this.toleranceStringTextBox.TabIndex = 24;
            // 
            // datum1StringTextBox
            // 
            this.datum1StringTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datum1StringTextBox.EnterMoveNextControl = true;
            this.datum1StringTextBox.Location = new System.Drawing.Point(104, 112);
            this.datum1StringTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.datum1StringTextBox.Name = "datum1StringTextBox";
            this.datum1StringTextBox.PropertyName = null;
            this.datum1StringTextBox.Size = new System.Drawing.Size(186, 20);
            this.datum1StringTextBox.TabIndex = 25;
            // 
            // datum2StringTextBox
            // 
            this.datum2StringTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datum2StringTextBox.EnterMoveNextControl = true;
            this.datum2StringTextBox.Location = new System.Drawing.Point(104, 139);
            this.datum2StringTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.datum2StringTextBox.Name = "datum2StringTextBox";
            this.datum2StringTextBox.PropertyName = null;
            this.datum2StringTextBox.Size = new System.Drawing.Size(186, 20);
            this.datum2StringTextBox.TabIndex = 26;
            // 
            // datum3StringTextBox
            // 
            this.datum3StringTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datum3StringTextBox.EnterMoveNextControl = true;
            this.datum3StringTextBox.Location = new System.Drawing.Point(104, 166);
            this.datum3StringTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.datum3StringTextBox.Name = "datum3StringTextBox";
            this.datum3StringTextBox.PropertyName = null;
            this.datum3StringTextBox.Size = new System.Drawing.Size(186, 20);
            this.datum3StringTextBox.TabIndex = 27;
            // 
            // viewNavBarGroup
            // 
            this.viewNavBarGroup.Caption = "View";
            this.viewNavBarGroup.ControlContainer = this.navBarGroupControlContainer2;
            this.viewNavBarGroup.Expanded = true;
            this.viewNavBarGroup.GroupClientHeight = 105;
            this.viewNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.viewNavBarGroup.Name = "viewNavBarGroup";
            // 
            // selectedElementNavBarGroup
            // 
            this.selectedElementNavBarGroup.Caption = "Selected Element";
            this.selectedElementNavBarGroup.ControlContainer = this.navBarGroupControlContainer3;
            this.selectedElementNavBarGroup.Expanded = true;
            this.selectedElementNavBarGroup.GroupClientHeight = 246;
            this.selectedElementNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.selectedElementNavBarGroup.Name = "selectedElementNavBarGroup";
            // 
            // stylesNavBarGroup
            // 
            this.stylesNavBarGroup.Caption = "Styles";
            this.stylesNavBarGroup.Expanded = true;
            this.stylesNavBarGroup.GroupClientHeight = 165;
            this.stylesNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.stylesNavBarGroup.Name = "stylesNavBarGroup";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "Styles";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 165;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // elbowLengthTextBox
            // 
            this.elbowLengthTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elbowLengthTextBox.EnterMoveNextControl = true;
            this.elbowLengthTextBox.Location = new System.Drawing.Point(103, 31);
            this.elbowLengthTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.elbowLengthTextBox.MaxValue = null;
            this.elbowLengthTextBox.MinValue = null;
            this.elbowLengthTextBox.Name = "elbowLengthTextBox";
            this.elbowLengthTextBox.PropertyName = null;
            this.elbowLengthTextBox.Size = new System.Drawing.Size(237, 20);
            this.elbowLengthTextBox.TabIndex = 17;
            // 
            // elbowLengthLabel
            // 
            this.elbowLengthLabel.AutoSize = true;
            this.elbowLengthLabel.Location = new System.Drawing.Point(4, 32);
            this.elbowLengthLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.elbowLengthLabel.Name = "elbowLengthLabel";
            this.elbowLengthLabel.Size = new System.Drawing.Size(71, 13);
            this.elbowLengthLabel.TabIndex = 18;
            this.elbowLengthLabel.Text = "Elbow Length";
            // 
            // FeatureControlFramePropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedNavBarControl1);
            this.Name = "FeatureControlFramePropertiesUI";
            this.Size = new System.Drawing.Size(366, 602);
            ((System.ComponentModel.ISupportInitialize)(this.extendedNavBarControl1)).EndInit();
            this.extendedNavBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arrowStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorPickEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLineStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolLineStyleButtonEdit.Properties)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leaderDisplayModePropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalSymbolPropertyComboBox.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowSymbolPropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datum3ModifierPropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datum2ModifierPropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datum1ModifierPropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toleranceModifierPropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionSymbolPropertyComboBox.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toleranceStringTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datum1StringTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datum2StringTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datum3StringTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elbowLengthTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
