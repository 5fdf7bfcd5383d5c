/*
 * Shows and edits the properties of a board section view through a
 * BoardSectionPropertiesViewModel. The constructor wires each editor's change event to a handler
 * that writes the editor's value into the matching view-model property. It then moves the nav bar
 * groups of a CommonBoardViewPropertiesUI into this panel. OnViewModelPropertyValuesChanged copies
 * view-model values back into the editors while initializingControls is set, and most handlers
 * return early while it is set. Document option changes go to ActionDocumentOptionsChanged, which
 * passes the document's line style settings to both line style editors.
 */
using System;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing
{
    internal partial class BoardSectionViewPropertiesUI : PropertiesUIBase
    {
        /// <summary>
        /// Built from the same service and view model as this panel; the constructor moves its nav
        /// bar groups into navBarControl.
        /// </summary>
        private CommonBoardViewPropertiesUI commonPropertiesUI;

        /// <summary>
        /// True only inside OnViewModelPropertyValuesChanged. The checkbox, combo box, label and
        /// arrow handlers check it so values being loaded from the view model are not written
        /// straight back to it.
        /// </summary>
        private bool initializingControls;

        public BoardSectionViewPropertiesUI(IComponentCompositionService componentCompositionService, BoardSectionPropertiesViewModel viewModel) :
            base(componentCompositionService, viewModel)
        {
            // Must run first: every control field used below is null until InitializeComponent
            // creates it.
            InitializeComponent();

            commonPropertiesUI = new CommonBoardViewPropertiesUI(componentCompositionService, viewModel);

            // The view model calls this delegate when document options change.
            viewModel.ActionByDocumentOptionsChanged = ActionDocumentOptionsChanged;
            SetAllNavBarGroupsToAutoHeight(navBarControl);

            flipViewDirectionCheckBox.CheckedChanged += FlipViewDirectionCheckBox_CheckedChanged;
            sliceSectionCheckBox.CheckedChanged += SliceSectionCheckBox_CheckedChanged;
            labelTextBox.PropertyValueChangeCommitted += LabelTextBox_PropertyValueChangeCommitted;

            positioningModeComboBox.PropertyValueChangeCommitted += PositioningModeComboBox_PropertyValueChangeCommitted;
            // PositioningModeComboBox_PropertyValueChangeCommitted casts PropertyValue to
            // BoardSectionPositioningMode, so the items supplied here must be of that type.
            positioningModeComboBox.Items = ViewModel.BoardSectionPositioningMode;

            cuttingLineDisplayModeComboBox.PropertyValueChangeCommitted += CuttingLineDisplayModeComboBox_PropertyValueChangeCommitted;
            cuttingLineDisplayModeComboBox.Items = ViewModel.BoardSectionCuttingLineDisplayMode;

            cuttingLineConnectorLineStyleButtonEdit.LineStyleChanged += CuttingLineConnectorLineStyleButtonEdit_LineStyleChanged;
            // The designer leaves ComponentCompositionService null on the style editors, so both
            // it and the unit conversions provider are set here at run time.
            cuttingLineConnectorLineStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            cuttingLineConnectorLineStyleButtonEdit.ComponentCompositionService = componentCompositionService;

            cuttingLineStyleButtonEdit.LineStyleChanged += CuttingLineStyleButtonEdit_LineStyleChanged;
            cuttingLineStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            cuttingLineStyleButtonEdit.ComponentCompositionService = componentCompositionService;

            boardCutFillStyleButtonEdit.FillStyleChanged += BoardCutFillStyleButtonEdit_FillStyleChanged;
            boardCutFillStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            boardCutFillStyleButtonEdit.ComponentCompositionService = componentCompositionService;

            arrowStyleButtonEdit.ArrowStyleChanged += ArrowStyleButtonEdit_ArrowStyleChanged;
            arrowStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            arrowStyleButtonEdit.ComponentCompositionService = componentCompositionService;

            showCuttingLineConnectorCheckBox.CheckedChanged += ShowCuttingLineConnectorCheckBox_CheckedChanged;

            MoveAllGroupsFromOtherNavBar(commonPropertiesUI.GetNavBar(), navBarControl, true);
        }

        /// <summary>
        /// Casts the object held by the base class; the constructor passes a
        /// BoardSectionPropertiesViewModel to the base, so the cast holds for the view model
        /// supplied there.
        /// </summary>
        protected BoardSectionPropertiesViewModel ViewModel
        {
            get { return (BoardSectionPropertiesViewModel) ViewModelProperties; }
        }

        /// <summary>
        /// The settings are copied into both line style editors on every options change. A repaint
        /// is forced only when LineStyleSettings itself changed, and only for an editor whose style
        /// carries a dash-pattern or thickness preset id. A style with neither id is left as it is
        /// drawn.
        /// </summary>
        private void ActionDocumentOptionsChanged(DrawingDocument document, PropertyChangedEventArgs e)
        {
            cuttingLineConnectorLineStyleButtonEdit.LineStyleSettings = document.DocumentOptions.LineStyleSettings;
            cuttingLineStyleButtonEdit.LineStyleSettings = document.DocumentOptions.LineStyleSettings;

            if (e.PropertyName == nameof(document.DocumentOptions.LineStyleSettings))
            {
                if (ViewModel.CuttingLineConnectorLineStyle.DashPatternPresetId.HasValue || ViewModel.CuttingLineConnectorLineStyle.ThicknessPresetId.HasValue)
                {
                    cuttingLineConnectorLineStyleButtonEdit.Invalidate();
                }

                if (ViewModel.CuttingLineStyle.DashPatternPresetId.HasValue || ViewModel.CuttingLineStyle.ThicknessPresetId.HasValue)
                {
                    cuttingLineStyleButtonEdit.Invalidate();
                }
            }
        }

        /// <summary>
        /// Loads all ten editors from the view model. The finally clears the flag even if a setter
        /// throws; a flag left set would make the guarded handlers ignore every later user edit.
        /// </summary>
        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            initializingControls = true;

            try
            {
                labelTextBox.PropertyValue = ViewModel.Label;
                positioningModeComboBox.PropertyValue = ViewModel.PositioningMode;
                flipViewDirectionCheckBox.Checked = ViewModel.FlipViewDirection;
                sliceSectionCheckBox.Checked = ViewModel.SliceSection;
                arrowStyleButtonEdit.ArrowStyle = ViewModel.ArrowStyle;
                boardCutFillStyleButtonEdit.FillStyle = ViewModel.CutContourFillStyle;
                showCuttingLineConnectorCheckBox.Checked = ViewModel.ShowCuttingLineConnector;
                cuttingLineConnectorLineStyleButtonEdit.LineStyle = ViewModel.CuttingLineConnectorLineStyle;
                cuttingLineStyleButtonEdit.LineStyle = ViewModel.CuttingLineStyle;
                cuttingLineDisplayModeComboBox.PropertyValue = ViewModel.CuttingLineDisplayMode;
            }
            finally
            {
                initializingControls = false;
            }
        }

        /// <summary>
        /// Writes a committed label edit to the view model. It skips the write while editors are
        /// being loaded.
        /// </summary>
        private void LabelTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.Label = labelTextBox.PropertyValue;
        }

        private void PositioningModeComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            // Unboxing cast: it throws if PropertyValue is null or is not a
            // BoardSectionPositioningMode.
            ViewModel.PositioningMode = (BoardSectionPositioningMode) positioningModeComboBox.PropertyValue;;
        }

        private void ArrowStyleButtonEdit_ArrowStyleChanged(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.ArrowStyle = arrowStyleButtonEdit.ArrowStyle;
        }

        private void CuttingLineDisplayModeComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            // Same unboxing cast as for positioning mode, here to
            // BoardSectionCuttingLineDisplayMode.
            ViewModel.CuttingLineDisplayMode = (BoardSectionCuttingLineDisplayMode)cuttingLineDisplayModeComboBox.PropertyValue; ;
        }

        /// <summary>
        /// Unlike the checkbox, combo box, label and arrow handlers, the three style handlers write
        /// to the view model without checking initializingControls.
        /// </summary>
        private void CuttingLineConnectorLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
        {
            ViewModel.CuttingLineConnectorLineStyle = cuttingLineConnectorLineStyleButtonEdit.LineStyle;
        }

        private void CuttingLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
        {
            ViewModel.CuttingLineStyle = cuttingLineStyleButtonEdit.LineStyle;
        }

        private void BoardCutFillStyleButtonEdit_FillStyleChanged(object sender, EventArgs e)
        {
            ViewModel.CutContourFillStyle = boardCutFillStyleButtonEdit.FillStyle;
        }

        /// <summary>
        /// CheckedChanged also fires when OnViewModelPropertyValuesChanged sets Checked from code,
        /// so the guard below keeps that load from being written back as a user change.
        /// </summary>
        private void FlipViewDirectionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.FlipViewDirection = flipViewDirectionCheckBox.Checked;
        }

        private void SliceSectionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.SliceSection = sliceSectionCheckBox.Checked;
        }

        /// <summary>
        /// Same guarded pattern as the other checkboxes, for the connector line flag.
        /// </summary>
        private void ShowCuttingLineConnectorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.ShowCuttingLineConnector = showCuttingLineConnectorCheckBox.Checked;
        }
    }
}
