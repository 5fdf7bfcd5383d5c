/*
 * A properties panel for a board view that keeps rotation, standard scale, custom scale and title
 * editors in step with an IBoardPropertiesViewModelBase. When the view model reports new values,
 * they are pushed into the controls while the initializingControls flag is set. The change
 * handlers check that flag, so only edits the user commits are written back to the view model. The
 * scale controls switch between the preset combo and the custom text box according to the
 * checkbox.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Common;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Board;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Page;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Board.Standard;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using System.Windows;



namespace Melnotro.Designer.PcbDrawing
{
    internal partial class CommonBoardViewPropertiesUI : PropertiesUIBase
    {
        /// <summary>
        /// Filled by composition rather than by the constructor, and handed to the title control
        /// each time view-model values are pushed into the controls.
        /// </summary>
        [Import]
        private ICommandsService commandsService;

        /// <summary>
        /// True only while OnViewModelPropertyValuesChanged is filling the controls; each change
        /// handler returns early while it is set, so those assignments are not echoed back into the
        /// view model.
        /// </summary>
        private bool initializingControls = false;

        protected IBoardPropertiesViewModelBase ViewModel
        {
            get
            {
                return (IBoardPropertiesViewModelBase)base.ViewModelProperties;
            }
        }

        public CommonBoardViewPropertiesUI(IComponentCompositionService componentCompositionService, IBoardPropertiesViewModelBase viewModel) : base(componentCompositionService, viewModel)
        {
            // Must run first, because every following line uses controls that it creates.
            this.InitializeComponent();
            SetAllNavBarGroupsToAutoHeight(this.navBarControl);
            this.rotationComboBox.PropertyValueChangeCommitted += RotationComboBox_PropertyValueChangeCommitted;
            this.rotationComboBox.Items = this.ViewModel.OrthogonalRotationItems;

            this.scaleComboBox.PropertyValueChangeCommitted += ScaleComboBox_PropertyValueChangeCommitted;
            this.scaleComboBox.Items = this.ViewModel.StandardViewScaleItems;

            this.useCustomScaleCheckBox.CheckedChanged += UseCustomScaleCheckBox_CheckedChanged;

            this.customScaleTextBox.PropertyValueChangeCommitted += CustomScaleTextBox_PropertyValueChangeCommitted;

            // Runs after the controls exist; only PrimitiveDefaults mode changes anything, hiding
            // the whole Scale group.
            this.ApplyUiMode();
        }

        protected override void OnViewModelPropertyValuesChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The try/finally clears the flag even if an assignment throws; otherwise every
            // handler would stay silenced afterwards.
            this.initializingControls = true;
            try
            {
                this.scaleComboBox.PropertyValue = this.ViewModel.Scale;
                this.useCustomScaleCheckBox.Checked = this.ViewModel.UseCustomScale;
                this.customScaleTextBox.PropertyValue = this.ViewModel.CustomScale;
                this.rotationComboBox.PropertyValue = this.ViewModel.Rotation;

                // Imports are satisfied on the title control on every refresh, before its services
                // and title object are set.
                this.ComponentCompositionService.SatisfyImportsOnce(this.standardTitleControl1);
                this.standardTitleControl1.CommandsService = this.commandsService;
                this.standardTitleControl1.UnitsConversionsProvider = this.ViewModel.UnitConversionsProvider;
                this.standardTitleControl1.TitleObject = this.ViewModel.Title;
                // Needed here because the CheckedChanged handler returns early while the flag is
                // set, so setting Checked at the top does not refresh the enabled states by
                // itself.
                this.UpdateScaleControls();
            }
            finally
            {
                this.initializingControls = false;
            }

            // Called after the flag is cleared, so anything the base triggers is treated as a
            // normal change.
            base.OnViewModelPropertyValuesChanged(sender, e);
        }

        public DevExpress.XtraNavBar.NavBarControl GetNavBar()
        {
            return this.navBarControl;
        }

        private void ApplyUiMode()
        {
            if (this.ViewModel.UiMode == PropertiesEditingUiMode.PrimitiveDefaults)
            {
                this.scaleNavBarGroup.Visible = false;
            }
        }

        private void UseCustomScaleCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializingControls)
            {
                return;
            }

            // Writes the view model first, then re-enables the matching scale editor.
            this.ViewModel.UseCustomScale = this.useCustomScaleCheckBox.Checked;
            this.UpdateScaleControls();
        }

        private void UpdateScaleControls()
        {
            bool useCustomScale = this.useCustomScaleCheckBox.Checked;
            // Exactly one scale editor is enabled: checked enables the text box and disables the
            // combo, unchecked does the reverse.
            this.scaleComboBox.Enabled = !useCustomScale;
            this.customScaleTextBox.Enabled = useCustomScale;
        }

        private void ScaleComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls)
            {
                return;
            }

            // The value is unboxed as Scale; the combo's items come from StandardViewScaleItems,
            // assigned in the constructor.
            this.ViewModel.Scale = (Scale)this.scaleComboBox.PropertyValue;
        }

        private void CustomScaleTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls)
            {
                return;
            }

            this.ViewModel.CustomScale = this.customScaleTextBox.PropertyValue;
        }

        private void RotationComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls)
            {
                return;
            }

            // The value is unboxed as OrthogonalRotation, matching the OrthogonalRotationItems
            // given to this combo in the constructor.
            this.ViewModel.Rotation = (OrthogonalRotation)this.rotationComboBox.PropertyValue;
        }
    }
}
