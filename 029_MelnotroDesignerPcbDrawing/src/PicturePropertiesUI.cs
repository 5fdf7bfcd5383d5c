/*
 * Binds a properties panel for picture items to a PicturePropertiesViewModel in both directions.
 * When the user commits a value in the start point, size or rotation editors, or toggles the
 * aspect ratio check box, the matching handler writes it to the view model. When the view model
 * reports changed values, OnViewModelPropertyValuesChanged copies them all back into the controls.
 * The initializingControls flag keeps that copy-back from re-entering the handlers and writing the
 * same values to the view model again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Defines and implements the Picture Properties UI, which is used to configure
    /// one or more selected Picture objects.
    /// </summary>
    partial class PicturePropertiesUI : PropertiesUIBase
    {
        /// <summary>
        /// True only while OnViewModelPropertyValuesChanged is filling the controls. Every handler
        /// returns early while it is set, so values written by code are not treated as user edits.
        /// </summary>
        private bool initializingControls;

        public PicturePropertiesUI(IComponentCompositionService componentCompositionService, PicturePropertiesViewModel viewModel)
            : base(componentCompositionService, viewModel)
        {
            Initialize();
        }

        public PicturePropertiesUI()
        {
            Initialize();
        }

        protected PicturePropertiesViewModel ViewModel
        {
            get { return (PicturePropertiesViewModel)ViewModelProperties; }
        }

        /// <summary>
        /// Both constructors call this. InitializeComponent must run first, because the controls
        /// that are wired up below are created there.
        /// </summary>
        private void Initialize()
        {
            InitializeComponent();

            SetAllNavBarGroupsToAutoHeight(navBarControl);

            // Start Point Group
            startPointXTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            startPointXTextBox.PropertyValueChangeCommitted += StartPointXTextBox_PropertyValueChangeCommitted;

            startPointYTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            startPointYTextBox.PropertyValueChangeCommitted += StartPointYTextBox_PropertyValueChangeCommitted;

            // Geometry
            widthTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            widthTextBox.PropertyValueChangeCommitted += WidthTextBox_PropertyValueChangeCommitted;

            heightTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            heightTextBox.PropertyValueChangeCommitted += HeightTextBox_PropertyValueChangeCommitted;

            maintainAspectRatioCheckBox.CheckedChanged += MaintainAspectRatioCheckBox_CheckedChanged;

            // Shape
            rotationPropertyComboBox.PropertyValueChangeCommitted += RotationPropertyComboBox_PropertyValueChangeCommitted;
            // The combo's PropertyValue becomes one of these OrthogonalRotation items.
            // RotationPropertyComboBox_PropertyValueChangeCommitted depends on this when it casts
            // the value.
            rotationPropertyComboBox.Items = ViewModel.OrthogonalRotationItems;
        }

        private void MaintainAspectRatioCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            // CheckedChanged fires both for user clicks and for the assignment in
            // OnViewModelPropertyValuesChanged. The flag check above is the only thing that tells
            // the two apart.
            ViewModel.MaintainAspectRatio = maintainAspectRatioCheckBox.Checked;
        }

        private void RotationPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }
            
            // The combo stores an OrthogonalRotation, and GetViewRotationValue converts it to the
            // view model's rotation value. OnViewModelPropertyValuesChanged converts the other way
            // with RotationHelper.GetOrthogonalRotation.
            ViewModel.Rotation = ((OrthogonalRotation)rotationPropertyComboBox.PropertyValue).GetViewRotationValue();
        }

        private IEnumerable<PictureDocumentItem> Pictures
        {
            get { return Items?.Cast<PictureDocumentItem>(); }
        }
        private void StartPointXTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.LocationX = startPointXTextBox.PropertyValue;
        }

        private void StartPointYTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }

            ViewModel.LocationY = startPointYTextBox.PropertyValue;
        }

        private void WidthTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }
            ViewModel.Width = widthTextBox.PropertyValue;
        }


        private void HeightTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }
            ViewModel.Height = heightTextBox.PropertyValue;
        }

        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            // Setting the flag before any control is touched stops each assignment below from
            // firing a handler that writes the value straight back to the view model.
            initializingControls = true;

            try
            {
                // Start Point Group
                startPointXTextBox.PropertyValue = ViewModel.LocationX;
                startPointYTextBox.PropertyValue = ViewModel.LocationY;

                // Geometry
                widthTextBox.PropertyValue = ViewModel.Width;
                heightTextBox.PropertyValue = ViewModel.Height;

                // Shape
                rotationPropertyComboBox.PropertyValue = RotationHelper.GetOrthogonalRotation(ViewModel.Rotation);

                maintainAspectRatioCheckBox.Checked = ViewModel.MaintainAspectRatio;
            }
            finally
            {
                // Resetting the flag in finally means an exception from a setter cannot leave it
                // true. If it stayed true, every later user edit would be ignored.
                initializingControls = false;
            }
        }

        /// <summary>
        /// Frees the designer's component container, when one exists, before the base class cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
