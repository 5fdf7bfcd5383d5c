/*
 * Two labelled combo boxes sit in a 40/60 two-column grid and are bound to the bill of materials
 * view model through NotifyObject. When the notify object changes, the choice lists are loaded.
 * When any property changes, the selections are refreshed. Both of these updates run inside
 * FreezeEvents. A choice the user commits is cast back to its enum type and written straight to
 * the view model. If NotifyObject is not a BillOfMaterialsPropertiesViewModel, both update methods
 * do nothing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.BillOfMaterials
{
    /// <summary>
    /// The "BOM Info" part of the bill of materials page: how the rows are made (view mode) and which
    /// components are listed (not fitted ones), read from and written to the page's view model.
    /// </summary>
    public class BomLogicPreferences : StandardBaseControl
    {
        private readonly PropertyComboBox viewModeComboBox = new PropertyComboBox { Dock = DockStyle.Fill };
        private readonly PropertyComboBox notFittedComboBox = new PropertyComboBox { Dock = DockStyle.Fill };

        public BomLogicPreferences()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60));
            layout.Controls.Add(new Label { Text = "View mode", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft }, 0, 0);
            layout.Controls.Add(viewModeComboBox, 1, 0);
            layout.Controls.Add(new Label { Text = "Not fitted", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft }, 0, 1);
            layout.Controls.Add(notFittedComboBox, 1, 1);
            Controls.Add(layout);

            // PropertyValue is the enum value itself, unwrapped from its display item, so a direct
            // cast is enough.
            viewModeComboBox.PropertyValueChangeCommitted += (sender, e) => ViewModel.ViewMode = (BomViewMode)viewModeComboBox.PropertyValue;
            notFittedComboBox.PropertyValueChangeCommitted += (sender, e) => ViewModel.ShowNotFitted = (IncludeNotFittedState)notFittedComboBox.PropertyValue;
        }

        private BillOfMaterialsPropertiesViewModel ViewModel => NotifyObject as BillOfMaterialsPropertiesViewModel;

        protected override void OnNotifyObjectChanged()
        {
            if (ViewModel == null)
            {
                return;
            }

            using (FreezeEvents())
            {
                // Replacing Items clears the previous list entries; the selections are set
                // afterwards by OnPropertyChanged, not here.
                viewModeComboBox.Items = ViewModel.AvailableViewModes.Cast<object>();
                notFittedComboBox.Items = ViewModel.NotFittedStatesList.Cast<object>();
            }
        }

        public override void OnPropertyChanged(INotifyPropertyChanged sender, string propertyName)
        {
            if (ViewModel == null)
            {
                return;
            }

            // Both selections are refreshed whatever propertyName changed. Setting PropertyValue
            // does not raise PropertyValueChangeCommitted, so these values are not written back to
            // the view model.
            using (FreezeEvents())
            {
                viewModeComboBox.PropertyValue = ViewModel.ViewMode;
                notFittedComboBox.PropertyValue = ViewModel.ShowNotFitted;
            }
        }
    }
}
