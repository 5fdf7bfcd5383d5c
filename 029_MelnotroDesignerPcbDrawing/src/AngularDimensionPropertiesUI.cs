/*
 * Keeps an angular dimension's view model and this property panel's controls in step, in both
 * directions. The constructor builds a shared common-dimension panel. Initialize then wires
 * control events, gives the angle editors the view model's unit converter and the combo boxes
 * their item lists, and moves the common panel's nav bar groups into this control's nav bar, not
 * at the front. User edits flow from CheckedChanged or PropertyValueChangeCommitted handlers into
 * view model setters, and OnViewModelPropertyValuesChanged pushes view model values back into the
 * controls. The initializingControls flag, raised during that refresh, keeps handlers from writing
 * refreshed values straight back to the view model.
 */
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing
{
    internal partial class AngularDimensionPropertiesUI : PropertiesUIBase
    {
        /// <summary>
        /// Built from the same view model as this panel. Its Items are refreshed whenever this
        /// panel's Items change.
        /// </summary>
        private readonly CommonDimensionPropertiesUI<AngularDimensionDocumentItem> commonDimensionPropertiesUI;
        /// <summary>
        /// True only while OnViewModelPropertyValuesChanged is filling controls. Every handler but
        /// the overridden-value one returns early while it is set.
        /// </summary>
        bool initializingControls = false;

        /// <summary>
        /// Builds the designer layout only. No events are wired, no view model is attached and the
        /// common panel is not created.
        /// </summary>
        public AngularDimensionPropertiesUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The common panel is created before Initialize because Initialize sets its
        /// IsVisibleDualItems and takes its nav bar groups.
        /// </summary>
        public AngularDimensionPropertiesUI(Contracts.IComponentCompositionService componentCompositionService, AngularDimensionPropertiesViewModel viewModel)
            : base(componentCompositionService, viewModel)
        {
            commonDimensionPropertiesUI = new CommonDimensionPropertiesUI<AngularDimensionDocumentItem>(componentCompositionService, ViewModel);
            Initialize();
        }

        /// <summary>
        /// Casts the base class's view model to the angular type. Any other type throws
        /// InvalidCastException.
        /// </summary>
        protected AngularDimensionPropertiesViewModel ViewModel => (AngularDimensionPropertiesViewModel)ViewModelProperties;

        private void Initialize()
        {
            // Must run first, since every later line uses controls created here.
            InitializeComponent();
            SetAllNavBarGroupsToAutoHeight(navBarControl);

            isValueOverriddenCheckBox.CheckedChanged += IsValueOverriddenCheckBox_CheckedChanged;

            // Gets a converter but no commit handler. The designer disables this box, so it only
            // displays the measured value.
            valueTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;

            overriddenValueTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            overriddenValueTextBox.PropertyValueChangeCommitted += OverriddenValueTextBox_PropertyValueChangeCommitted;

            showUnitNamesCheckBox.CheckedChanged += ShowUnitNamesCheckBox_CheckedChanged;

            // Each combo box gets its item list before its commit handler is attached.
            toleranceTypeComboBox.Items = ViewModel.DimensionToleranceTypeItems;
            toleranceTypeComboBox.PropertyValueChangeCommitted += ToleranceTypeComboBox_PropertyValueChangeCommitted;

            positiveToleranceTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            positiveToleranceTextBox.PropertyValueChangeCommitted += PositiveToleranceTextBox_PropertyValueChangeCommitted;

            negativeToleranceTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            negativeToleranceTextBox.PropertyValueChangeCommitted += NegativeToleranceTextBox_PropertyValueChangeCommitted;

            arrowPositionComboBox.Items = ViewModel.AngularDimensionArrowPositionItems;
            arrowPositionComboBox.PropertyValueChangeCommitted += ArrowPositionComboBox_PropertyValueChangeCommitted;

            elbowPositionComboBox.Items = ViewModel.AngularDimensionElbowPositionItems;
            elbowPositionComboBox.PropertyValueChangeCommitted += ElbowPositionComboBox_PropertyValueChangeCommitted;

            // Set before the groups are moved, so the common panel's dual items start out hidden.
            commonDimensionPropertiesUI.IsVisibleDualItems = false;
            MoveAllGroupsFromOtherNavBar(commonDimensionPropertiesUI.GetNavBar(), navBarControl, addToFront: false);

            // Runs last so the hidden value group stays hidden after all the groups are merged.
            ApplyUiMode();
        }

        private void ApplyUiMode()
        {
            // Only PrimitiveDefaults mode changes anything. In every other mode the Value group
            // keeps its designer visibility.
            if (ViewModel.UiMode == PropertiesEditingUiMode.PrimitiveDefaults)
            {
                // No value/override and no measured value display.
                valueNavBarGroup.Visible = false;
            }
        }

        private void ShowUnitNamesCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializingControls) return;

            ViewModel.ShowUnitNames = showUnitNamesCheckBox.Checked;
        }

        private void IsValueOverriddenCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializingControls) return;

            ViewModel.IsValueOverridden = isValueOverriddenCheckBox.Checked;
        }
        private void ToleranceTypeComboBox_PropertyValueChangeCommitted(object sender, System.EventArgs e)
        {
            if (initializingControls) return;

            // Unboxes the combo box value. It must be a DimensionToleranceType, and a null value
            // throws.
            ViewModel.ToleranceType = (DimensionToleranceType)toleranceTypeComboBox.PropertyValue;
        }

        private void PositiveToleranceTextBox_PropertyValueChangeCommitted(object sender, System.EventArgs e)
        {
            if (initializingControls) return;

            ViewModel.PositiveTolerance = positiveToleranceTextBox.PropertyValue;
        }

        private void NegativeToleranceTextBox_PropertyValueChangeCommitted(object sender, System.EventArgs e)
        {
            if (initializingControls) return;

            ViewModel.NegativeTolerance = negativeToleranceTextBox.PropertyValue;
        }

        private void OverriddenValueTextBox_PropertyValueChangeCommitted(object sender, System.EventArgs e)
        {
            ViewModel.OverriddenValue = overriddenValueTextBox.PropertyValue;
        }

        private void ElbowPositionComboBox_PropertyValueChangeCommitted(object sender, System.EventArgs e)
        {
            if (initializingControls) return;

            ViewModel.ElbowPosition = (AngularDimensionElbowPosition)elbowPositionComboBox.PropertyValue;
        }

        private void ArrowPositionComboBox_PropertyValueChangeCommitted(object sender, System.EventArgs e)
        {
            if (initializingControls) return;

            ViewModel.ArrowPosition = (AngularDimensionArrowPosition)arrowPositionComboBox.PropertyValue;
        }

        protected override void OnViewModelPropertyValuesChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Raised before any control is touched and cleared in finally, so an exception cannot
            // leave the handlers muted.
            initializingControls = true;

            try
            {
                // Items go to the common panel only when Items itself changed. Other property
                // changes skip this step.
                if (e.PropertyName == nameof(Items))
                {
                    commonDimensionPropertiesUI.Items = Items;
                }

                // With no view model or no model, the controls keep their previous values.
                if (ViewModel?.Model != null)
                {
                    // DimensionValue and IsValueOverridden are not shown in default object mode.
                    if (ViewModel.UiMode != PropertiesEditingUiMode.PrimitiveDefaults)
                    {
                        overriddenValueTextBox.PropertyValue = ViewModel.OverriddenValue;
                        isValueOverriddenCheckBox.Checked = ViewModel.IsValueOverridden;
                        valueTextBox.PropertyValue = ViewModel.DimensionValue;
                    }

                    showUnitNamesCheckBox.Checked = ViewModel.ShowUnitNames;
                    // This still runs in PrimitiveDefaults mode, where the Value group is hidden.
                    overriddenValueTextBox.Enabled = ViewModel.IsValueOverridden;

                    toleranceTypeComboBox.PropertyValue = ViewModel.ToleranceType;
                    positiveToleranceTextBox.PropertyValue = ViewModel.PositiveTolerance;
                    negativeToleranceTextBox.PropertyValue = ViewModel.NegativeTolerance;
                    // Enabled state comes from the view model's own flags, not from the tolerance
                    // type chosen in the combo box.
                    negativeToleranceTextBox.Enabled = ViewModel.NegativeToleranceEnabled;
                    positiveToleranceTextBox.Enabled = ViewModel.PositiveToleranceEnabled;

                    // These combo boxes are set through SelectedItem, while the tolerance type
                    // combo box is set through PropertyValue.
                    elbowPositionComboBox.SelectedItem = ViewModel.ElbowPosition;
                    arrowPositionComboBox.SelectedItem = ViewModel.ArrowPosition;
                }
            }
            finally
            {
                initializingControls = false;
            }
        }
    }
}
