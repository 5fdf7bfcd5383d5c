/*
 * Binds a surface-finish sign's property panel to a SurfaceFinishPropertiesViewModel in both
 * directions. The constructor builds the designer controls, fills both combo boxes from the view
 * model's symbol lists and subscribes one handler per editor, and each handler copies its
 * control's value into the matching view-model property. OnViewModelPropertyValuesChanged goes the
 * other way, pushing every view-model value into the controls while the initialized flag is false
 * so the change events it triggers are ignored. The view model is also given
 * ActionDocumentOptionsChanged as a callback, which feeds document line-style settings to the two
 * line-style editors.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.SpecialSigns.SurfaceFinish;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.SpecialSigns
{
    public partial class SurfaceFinishPropertiesUI : PropertiesUIBase
    {
        /// <summary>
        /// Gate for every write-back handler: false from construction until the first
        /// OnViewModelPropertyValuesChanged finishes, and false again during each refresh, so
        /// control events raised by code rather than by the user never reach the view model.
        /// </summary>
        private bool initialized;

        /// <summary>
        /// Initialize must run before ApplyUIMode, because ApplyUIMode touches a checkbox that only
        /// exists after InitializeComponent has run.
        /// </summary>
        public SurfaceFinishPropertiesUI(IComponentCompositionService componentCompositionService, SurfaceFinishPropertiesViewModel viewModel) :
            base(componentCompositionService, viewModel)
        {
            this.Initialize();
            this.ApplyUIMode();
        }

        private void ApplyUIMode()
        {
            // Only hides the checkbox in PrimitiveDefaults mode and never shows it, so every other
            // mode keeps the designer's default visibility.
            if (this.ViewModel.UiMode == PropertiesEditingUiMode.PrimitiveDefaults)
            {
                this.allowDifferentRequirementsCheckBox.Visible = false;
            }
        }

        public SurfaceFinishPropertiesViewModel ViewModel
        {
            // Explicit cast of the base class's view model, which throws InvalidCastException if
            // the base holds some other view-model type.
            get { return (SurfaceFinishPropertiesViewModel)this.ViewModelProperties; }
        }
        private void Initialize()
        {
            // Must come first, since every following line dereferences a control that
            // InitializeComponent creates.
            this.InitializeComponent();

            this.SetAllNavBarGroupsToAutoHeight(this.navBarControl);

            // The combo offers exactly what SurfaceFinishSymbols yields, and the committed value
            // is cast back to SurfaceFinishSymbol in its handler.
            this.symbolPropertyComboBox.Items = this.ViewModel.SurfaceFinishSymbols.Cast<object>();
            this.symbolPropertyComboBox.PropertyValueChangeCommitted += this.SymbolPropertyComboBox_PropertyValueChangeCommitted;

            this.symbolLineStyleButtonEdit.UnitConversionsProvider = this.ViewModel.UnitConversionsProvider;

            this.symbolLineStyleButtonEdit.LineStyleChanged += this.SymbolLineStyleButtonEdit_LineStyleChanged;
            this.symbolLineStyleButtonEdit.ComponentCompositionService = this.ComponentCompositionService;

            this.extensionLineStyleButtonEdit.UnitConversionsProvider = this.ViewModel.UnitConversionsProvider;
            this.extensionLineStyleButtonEdit.LineStyleChanged += this.ExtensionLineStyleButtonEdit_LineStyleChanged;
            this.extensionLineStyleButtonEdit.ComponentCompositionService = this.ComponentCompositionService;

            this.extensionLinesGapTextBox.UnitConversionsProvider = this.ViewModel.UnitConversionsProvider;
            this.extensionLinesGapTextBox.PropertyValueChangeCommitted += this.ExtensionLinesGapTextBoxPropertyValueChangeCommitted;

            this.extensionLinesOffsetTextBox.UnitConversionsProvider = this.ViewModel.UnitConversionsProvider;
            this.extensionLinesOffsetTextBox.PropertyValueChangeCommitted += this.ExtensionLinesOffsetTextBoxPropertyValueChangeCommitted;

            this.arrowStyleButtonEdit.UnitConversionsProvider = this.ViewModel.UnitConversionsProvider;
            // The arrow editor receives the view model's composition service, whereas the two
            // line-style editors receive the panel's own ComponentCompositionService.
            this.arrowStyleButtonEdit.ComponentCompositionService = this.ViewModel.ComponentCompositionService;
            this.arrowStyleButtonEdit.ArrowStyleChanged += this.ArrowStyleButtonEditArrowStyleChanged;
            this.useLeaderCheckBox.CheckedChanged += this.UseLeaderCheckBox_CheckedChanged;

            this.firstRequirementStringTextBox.PropertyValueChangeCommitted += this.FirstRequirementStringTextBox_PropertyValueChangeCommitted;
            this.secondRequirementStringTextBox.PropertyValueChangeCommitted += this.SecondRequirementStringTextBox_PropertyValueChangeCommitted;
            this.machiningAllowanceStringTextBox.PropertyValueChangeCommitted += this.MachiningAllowanceStringTextBox_PropertyValueChangeCommitted;
            this.manufacturingMethodStringTextBox.PropertyValueChangeCommitted += this.ManufacturingMethodStringTextBox_PropertyValueChangeCommitted;

            this.layAndOrientationPropertyComboBox.Items = this.ViewModel.LayAndOrientationSymbols.Cast<object>();
            this.layAndOrientationPropertyComboBox.PropertyValueChangeCommitted += this.LayAndOrientationPropertyComboBox_PropertyValueChangeCommitted;

            this.allowDifferentRequirementsCheckBox.CheckedChanged += this.AllowDifferentRequirementsCheckBox_CheckedChanged;

            this.useDocumentFontForTextCheckBox.CheckedChanged += this.UseDocumentFontForTextCheckBox_CheckedChanged;
            this.textFontButtonEdit.FontStyleChanged += this.TextFontButtonEdit_FontStyleChanged;
            this.textColorPickEdit.ColorChanged += this.TextColorPickEdit_ColorChanged;

            // Plain assignment, so it replaces any callback the view model already held instead of
            // adding to it.
            this.ViewModel.ActionByDocumentOptionsChanged = this.ActionDocumentOptionsChanged;
        }

        private void ExtensionLinesGapTextBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                this.ViewModel.ExtensionLinesGap = this.extensionLinesGapTextBox.PropertyValue;
            }
        }

        private void ExtensionLinesOffsetTextBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                this.ViewModel.ExtensionLinesOffset = this.extensionLinesOffsetTextBox.PropertyValue;
            }
        }

        private void ArrowStyleButtonEditArrowStyleChanged(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                // The view model gets a clone rather than the editor's own ArrowStyle object, and
                // the refresh path clones in the other direction too.
                this.ViewModel.ArrowStyle = this.arrowStyleButtonEdit.ArrowStyle.Clone();
            }
        }

        private void UseLeaderCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                this.ViewModel.WithLeader = this.useLeaderCheckBox.Checked;
            }
        }

        private void LayAndOrientationPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                // Unchecked cast: the committed value has to be one of the
                // LayAndOrientationSymbols items loaded in Initialize.
                this.ViewModel.LayAndOrientationSymbol = (LayAndOrientationSymbol)this.layAndOrientationPropertyComboBox.PropertyValue;
            }
        }

        private void AllowDifferentRequirementsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                this.ViewModel.AllowDifferentRequirements = this.allowDifferentRequirementsCheckBox.Checked;
            }
        }

        private void SymbolLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                this.ViewModel.SymbolLineStyle = this.symbolLineStyleButtonEdit.LineStyle;
            }
        }

        private void ExtensionLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                this.ViewModel.ExtensionLineStyle = this.extensionLineStyleButtonEdit.LineStyle;
            }
        }

        private void SymbolPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                this.ViewModel.Symbol = (SurfaceFinishSymbol)this.symbolPropertyComboBox.PropertyValue;
            }
        }

        private void FirstRequirementStringTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                // The four string boxes are read through Text, not PropertyValue, and the refresh
                // writes them back through Text as well.
                this.ViewModel.FirstRequirement = this.firstRequirementStringTextBox.Text;
            }
        }

        private void SecondRequirementStringTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                this.ViewModel.SecondRequirement = this.secondRequirementStringTextBox.Text;
            }
        }

        private void MachiningAllowanceStringTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                this.ViewModel.MachiningAllowance = this.machiningAllowanceStringTextBox.Text;
            }
        }

        private void ManufacturingMethodStringTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                this.ViewModel.ManufacturingMethod = this.manufacturingMethodStringTextBox.Text;
            }
        }

        private void UseDocumentFontForTextCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                // Only user changes are stored; the enabled-state update below still runs during a
                // refresh.
                this.ViewModel.UseDocumentFontForText = this.useDocumentFontForTextCheckBox.Checked;
            }

            // Runs whatever the initialized flag says, so the font editor's enabled state always
            // matches the checkbox.
            this.UpdateTextSettingsControlsVisibility();
        }

        private void TextColorPickEdit_ColorChanged(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                // Converts the WinForms color to the WPF System.Windows.Media color the view model
                // stores; the refresh applies ToDrawingColor for the reverse.
                this.ViewModel.TextColor = this.textColorPickEdit.Color.ToWpfColor();
            }
        }

        private void TextFontButtonEdit_FontStyleChanged(object sender, EventArgs e)
        {
            if (this.initialized)
            {
                this.ViewModel.Font = this.textFontButtonEdit.FontStyle;
            }

        }


        private void ActionDocumentOptionsChanged(DrawingDocument drawingDocument, PropertyChangedEventArgs e)
        {
            // Both editors get the current document settings on every callback, whichever document
            // property changed.
            this.symbolLineStyleButtonEdit.LineStyleSettings = this.ViewModel.DocumentLineStyleSettings;
            this.extensionLineStyleButtonEdit.LineStyleSettings = this.ViewModel.DocumentLineStyleSettings;

            // A repaint is only considered when the document's LineStyleSettings property itself
            // changed.
            if (e.PropertyName == "LineStyleSettings")
            {
                // Repaints only a style that references a dash-pattern or thickness preset id; a
                // style with neither id set is left as drawn.
                if (this.ViewModel.SymbolLineStyle.DashPatternPresetId != null || this.ViewModel.SymbolLineStyle.ThicknessPresetId != null)
                {
                    this.symbolLineStyleButtonEdit.Invalidate();
                }

                if (this.ViewModel.ExtensionLineStyle.DashPatternPresetId != null || this.ViewModel.ExtensionLineStyle.ThicknessPresetId != null)
                {
                    this.extensionLineStyleButtonEdit.Invalidate();
                }
            }
        }

        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            // Clearing the flag stops each setter below from firing a handler that would write the
            // same value straight back into the view model.
            this.initialized = false;

            try
            {
                this.symbolPropertyComboBox.PropertyValue = this.ViewModel.Symbol;
                this.symbolLineStyleButtonEdit.LineStyle = this.ViewModel.SymbolLineStyle;
                this.extensionLineStyleButtonEdit.LineStyle = this.ViewModel.ExtensionLineStyle;

                this.extensionLinesGapTextBox.PropertyValue = this.ViewModel.ExtensionLinesGap;

                this.extensionLinesOffsetTextBox.PropertyValue = this.ViewModel.ExtensionLinesOffset;
                this.arrowStyleButtonEdit.ArrowStyle = this.ViewModel.ArrowStyle.Clone();

                // The leader option depends on an anchor: with TargetAnchor null and WithLeader
                // true, the box is shown unchecked and disabled, and because initialized is false
                // that forced false is not stored.
                this.useLeaderCheckBox.Enabled = this.ViewModel.TargetAnchor != null;
                this.useLeaderCheckBox.Checked = this.ViewModel.WithLeader && this.ViewModel.TargetAnchor != null;

                this.firstRequirementStringTextBox.Text = this.ViewModel.FirstRequirement;
                this.secondRequirementStringTextBox.Text = this.ViewModel.SecondRequirement;
                this.manufacturingMethodStringTextBox.Text = this.ViewModel.ManufacturingMethod;
                this.machiningAllowanceStringTextBox.Text = this.ViewModel.MachiningAllowance;


                // The opposite rule to the leader box: differing requirements can only be edited
                // when there is no TargetAnchor, otherwise the box is shown unchecked and
                // disabled.
                this.allowDifferentRequirementsCheckBox.Enabled = this.ViewModel.TargetAnchor == null;
                this.allowDifferentRequirementsCheckBox.Checked = this.ViewModel.TargetAnchor == null && this.ViewModel.AllowDifferentRequirements;
                this.layAndOrientationPropertyComboBox.PropertyValue = this.ViewModel.LayAndOrientationSymbol;

                // If the checked state does not actually change, CheckedChanged does not fire, so
                // the explicit UpdateTextSettingsControlsVisibility call at the end is still
                // needed.
                this.useDocumentFontForTextCheckBox.Checked = this.ViewModel.UseDocumentFontForText;
                this.textFontButtonEdit.FontStyle = this.ViewModel.Font;
                this.textColorPickEdit.Color = this.ViewModel.TextColor.ToDrawingColor();
                this.UpdateTextSettingsControlsVisibility();
            }
            finally
            {
                // Restored in finally, so an exception from any setter cannot leave the flag false
                // and silently drop every later user edit.
                this.initialized = true;
            }
        }

        private void UpdateTextSettingsControlsVisibility()
        {
            // Only the font editor's Enabled state follows the document-font checkbox; the color
            // picker is left as it is.
            this.textFontButtonEdit.Enabled = !this.useDocumentFontForTextCheckBox.Checked;
        }
    }
}
