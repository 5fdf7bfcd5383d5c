/*
 * Keeps the board fabrication view settings and a view model in step, in both directions. The
 * constructor builds the controls, fills the combo boxes from the view model's item lists,
 * subscribes to each editor's change event and then moves the nav bar groups of a
 * CommonBoardViewPropertiesUI into this control's nav bar. When the view model reports changes,
 * OnViewModelPropertyValuesChanged copies its values into the controls with initializingControls
 * raised. Each control handler checks that flag, so only user edits are written back to the view
 * model.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing
{
    internal partial class BoardFabricationViewPropertiesUI : PropertiesUIBase
    {
        #region Fields
        /// <summary>
        /// Built from the same view model as this control; only its nav bar groups are used, moved
        /// into navBarControl at the end of the constructor.
        /// </summary>
        private CommonBoardViewPropertiesUI commonPropertiesUI;
        /// <summary>
        /// True only while OnViewModelPropertyValuesChanged is writing view model values into the
        /// controls; every change handler returns early while it is set.
        /// </summary>
        private bool initializingControls;
        #endregion

        #region Constructors
        public BoardFabricationViewPropertiesUI(
            IComponentCompositionService componentCompositionService,
            BoardFabricationPropertiesViewModel viewModel) :
            base(componentCompositionService, viewModel)
        {
            commonPropertiesUI = new CommonBoardViewPropertiesUI(componentCompositionService, viewModel);

            viewModel.ActionByDocumentOptionsChanged = ActionDocumentOptionsChanged;
            InitializeComponent();

            // Must follow InitializeComponent, which creates bindingDataForm.
            bindingDataForm.DataSource = ViewModel;
            SetAllNavBarGroupsToAutoHeight(navBarControl);
            layerComboBox.PropertyValueChangeCommitted += LayerComboBox_PropertyValueChangeCommitted;
            viewSideComboBox.PropertyValueChangeCommitted += ViewSideComboBox_PropertyValueChangeCommitted;
            viewSideComboBox.Items = ViewModel.BoardFabricationViewSideItems;
            drawingModeComboBox.PropertyValueChangeCommitted += DrawingModeComboBox_PropertyValueChangeCommitted;
            drawingModeComboBox.Items = viewModel.BoardFabricationViewDrawingModeItems;
            polygonFillModeComboBox.PropertyValueChangeCommitted += PolygonFillModeComboBox_PropertyValueChangeCommitted;
            polygonFillModeComboBox.Items = ViewModel.BoardFabricationViewPolygonFillModeItems;
            
            boardLineStyleEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            boardLineStyleEdit.LineStyleChanged += BoardLineStyleEdit_LineStyleChanged;
            boardLineStyleEdit.ComponentCompositionService = componentCompositionService;
            showOutOfBoardCopperCheckBox.CheckedChanged += ShowOutOfBoardCopperCheckBox_CheckedChanged;

            // Runs after this control's own group is set up, so the common groups join
            // navBarControl alongside the "View" group.
            MoveAllGroupsFromOtherNavBar(commonPropertiesUI.GetNavBar(), navBarControl, true);
            // Called last because it changes the visibility of controls that InitializeComponent
            // creates.
            ApplyUiMode();
        }
        #endregion

        #region Properties
        /// <summary>
        /// The cast holds because the constructor passes a BoardFabricationPropertiesViewModel to
        /// the base class.
        /// </summary>
        protected BoardFabricationPropertiesViewModel ViewModel => (BoardFabricationPropertiesViewModel)ViewModelProperties;
        #endregion

        #region Event Handlers
        private void ActionDocumentOptionsChanged(DrawingDocument document, PropertyChangedEventArgs e)
        {
            // Line style settings are refreshed on every document option change, whichever
            // property changed.
            boardLineStyleEdit.LineStyleSettings = document.DocumentOptions.LineStyleSettings;

            if (e.PropertyName == "LineStyleSettings")
            {
                // A repaint is requested only when the current board line style has a dash pattern
                // preset id or a thickness preset id; a style with both ids null is not repainted.
                if (ViewModel.BoardShapeLineStyle.DashPatternPresetId != null ||
                    ViewModel.BoardShapeLineStyle.ThicknessPresetId != null)
                {
                    boardLineStyleEdit.Invalidate();
                }
            }
        }

        private void ApplyUiMode()
        {
            // Only PrimitiveDefaults mode hides the layer row; other modes keep the designer's
            // visibility.
            if (ViewModel.UiMode == PropertiesEditingUiMode.PrimitiveDefaults)
            {
                layerLabel.Visible = false;
                layerComboBox.Visible = false;
            }
        }

        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            initializingControls = true;
            try
            {
                // The layer list is reloaded only for an "Items" change; other changes just update
                // the selections below.
                if (e.PropertyName == "Items")
                {
                    layerComboBox.Items = ViewModel.BoardLayers;
                }

                showOutOfBoardCopperCheckBox.Checked = ViewModel.ShowOutOfBoardCopper;


                // While BoardLayers is null, the layer combo box selection is left unchanged.
                if (ViewModel.BoardLayers != null)
                {
                    layerComboBox.PropertyValue = ViewModel.CurrentBoardLayer;
                }

                viewSideComboBox.PropertyValue = ViewModel.ViewSide;
                drawingModeComboBox.PropertyValue = ViewModel.DrawingMode;
                polygonFillModeComboBox.PropertyValue = ViewModel.PolygonFillMode;

                boardLineStyleEdit.LineStyle = ViewModel.BoardShapeLineStyle;

            }
            finally
            {
                // Reset in finally so that an exception from a setter does not leave every handler
                // suppressed.
                initializingControls = false;
            }
        }

        private void PolygonFillModeComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls) return;
            // Unboxes PropertyValue, which must hold a BoardFabricationViewPolygonFillMode, so a
            // null value here throws.
            ViewModel.PolygonFillMode = (BoardFabricationViewPolygonFillMode)polygonFillModeComboBox.PropertyValue;
        }

        private void ShowOutOfBoardCopperCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            if (initializingControls) return;
            // The same flag check keeps the programmatic Checked assignment in the refresh from
            // writing the value back.
            ViewModel.ShowOutOfBoardCopper = showOutOfBoardCopperCheckBox.Checked;
        }

        private void ViewSideComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls) return;
            ViewModel.ViewSide = (BoardFabricationViewSide)viewSideComboBox.PropertyValue;
        }

        private void BoardLineStyleEdit_LineStyleChanged(object sender, EventArgs e)
        {
            if (initializingControls) return;
            // Writes back the editor's current line style object.
            ViewModel.BoardShapeLineStyle = boardLineStyleEdit.LineStyle;
        }
  
        private void DrawingModeComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls) return;
            ViewModel.DrawingMode = (BoardFabricationViewDrawingMode)drawingModeComboBox.PropertyValue;
        }

        private void LayerComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls) return;
            // A non-BoardLayerItemPresenter value throws here; null passes through the cast.
            ViewModel.CurrentBoardLayer = (BoardLayerItemPresenter)layerComboBox.PropertyValue;
        }

        #endregion
    }
}
