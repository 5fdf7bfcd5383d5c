/*
 * Binds a board projection view model to the face side, variants and line style controls, and
 * takes over the nav bar groups of a CommonBoardViewPropertiesUI built on the same view model.
 * Data moves two ways. A user commit in a control reaches a handler, which writes the value into
 * the view model. A view model change reaches OnViewModelPropertyValuesChanged, which pushes the
 * values back into the controls with initializingControls set, so the handlers ignore those echoed
 * events. Changes to document options arrive through ActionDocumentOptionsChanged and refresh the
 * line style editor's settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using DevExpress.LookAndFeel;

namespace Melnotro.Designer.PcbDrawing
{
    public partial class BoardProjectionViewPropertiesUI : Implementation.Editing.Properties.PropertiesUIBase 
    {
        /// <summary>
        /// True only while view model values are being pushed into the controls, so the change
        /// handlers don't write the same values back.
        /// </summary>
        private bool                    initializingControls;
        private CommonBoardViewPropertiesUI commonPropertiesUI;

        public BoardProjectionViewPropertiesUI(IComponentCompositionService componentCompositionService, BoardProjectionPropertiesViewModel viewModel) : base(componentCompositionService, viewModel)
        {
            InitializeComponent();

            // Registered first, so later changes to the document options reach
            // ActionDocumentOptionsChanged.
            viewModel.ActionByDocumentOptionsChanged = ActionDocumentOptionsChanged;

            commonPropertiesUI = new CommonBoardViewPropertiesUI(componentCompositionService, viewModel);
            // The common panel's position group is hidden before its groups are moved into this
            // nav bar.
            commonPropertiesUI.positionNavBarGroup.Visible = false;

            SetAllNavBarGroupsToAutoHeight(navBarControl);

            //ViewSide settings
            faceSideComboBox.PropertyValueChangeCommitted += FaceSideComboBox_PropertyValueChangeCommitted;

            faceSideComboBox.Items = viewModel.ViewSideItems;
            viewLineStyleButtonEdit.UnitConversionsProvider = viewModel.UnitConversionsProvider;
            viewLineStyleButtonEdit.LineStyleChanged += ViewLineStyleButtonEdit_LineStyleChanged;
            viewLineStyleButtonEdit.ComponentCompositionService = componentCompositionService;
            MoveAllGroupsFromOtherNavBar(commonPropertiesUI.GetNavBar(), navBarControl, true);
            variantsComboBoxEdit.PropertyValueChangeCommitted += VariantsComboBoxEdit_PropertyValueChangeCommitted;
            // Runs last, after the variants controls are wired, so it can hide them.
            ApplyUiMode();
        }

        private void ApplyUiMode()
        {
            // Only PrimitiveDefaults hides the variant row; every other mode leaves it visible.
            if (ViewModel.UiMode == PropertiesEditingUiMode.PrimitiveDefaults)
            {
                variantsComboBoxEdit.Visible = false;
                labelVariants.Visible = false;     
            }
        }

        private void VariantsComboBoxEdit_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            // An explicit cast, so a committed value that is not a VariantContainer throws
            // InvalidCastException.
            ViewModel.VariantSelection.CurrentVariant = (VariantContainer)variantsComboBoxEdit.PropertyValue;
        }

        private void ViewLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.BoardShapeLineStyle = viewLineStyleButtonEdit.LineStyle;
        }

        protected BoardProjectionPropertiesViewModel ViewModel => (BoardProjectionPropertiesViewModel) ViewModelProperties;

        private void FaceSideComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.ViewSide = (BoardAssemblyProjectionSide) faceSideComboBox.PropertyValue;
        }

        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            initializingControls = true; //the initialization below actually changes the values of the controls

            // The finally block clears the flag even if a setter throws; without it, every later
            // user edit would be ignored.
            try
            {
                // The variant list is reloaded only on an "Items" change; other changes just
                // reselect values.
                if (e.PropertyName == "Items") {

                    variantsComboBoxEdit.Items = ViewModel.VariantSelection.VariantItems;
                }
                viewLineStyleButtonEdit.LineStyle = ViewModel.BoardShapeLineStyle;
                faceSideComboBox.PropertyValue = ViewModel.ViewSide;
                // The current variant is selected only in ObjectProperties mode, matching the
                // hidden row in PrimitiveDefaults mode.
                if (ViewModel.UiMode == PropertiesEditingUiMode.ObjectProperties) { 
                    variantsComboBoxEdit.SelectedItem = ViewModel.VariantSelection.CurrentVariant;
                }
            }
            finally
            {
                initializingControls = false;
            }
        }

        private void ActionDocumentOptionsChanged(DrawingDocument document, PropertyChangedEventArgs e)
        {
            // Assigned on every document options change, whichever property changed.
            viewLineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;
            if (e.PropertyName == nameof(document.DocumentOptions.LineStyleSettings))
            {
                // A repaint happens only when the board line style refers to a dash pattern or
                // thickness preset; a style with neither id is left as drawn.
                if (ViewModel.BoardShapeLineStyle.DashPatternPresetId != null ||
                    ViewModel.BoardShapeLineStyle.ThicknessPresetId != null)
                    viewLineStyleButtonEdit.Invalidate();
            }
        }
    }
}
