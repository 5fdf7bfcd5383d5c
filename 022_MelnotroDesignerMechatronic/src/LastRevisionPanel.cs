/*
 * A user control lists design change view models in a grid, lets the user tick which to accept,
 * and reports accept, close and selection through events. ShowChanges binds the list to the grid,
 * but the Accept check-box column is unbound. So every path that changes acceptance writes both
 * the model's Accepted flag and the cell value, then calls RefreshEdit to keep them in step. Rows
 * whose model has AcceptForbidden are painted pink and locked, and the check commands skip them.
 * The Accept button sends only the accepted models, and a selection change sends the change items
 * behind the selected rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using System.Collections;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Properties;
using Melnotro.Designer.Mechatronic.UI2.Controls;

namespace Melnotro.Designer.Mechatronic
{
    public partial class LastRevisionPanel : BaseFlowItemControl
    {
        /// <summary>
        /// Binding wrapper over the list given to ShowChanges; null until changes are shown or
        /// after null is passed, which ButtonAccept_Click tolerates.
        /// </summary>
        private BindingList<DesignChangeItemsViewModel> changesGridItems;

        public LastRevisionPanel(Panel argParent) : base(argParent)
        {
            InitializeComponent();
            // The designer already defines the columns with DataPropertyName set, so
            // auto-generation is turned off to stop the grid adding a column per public model
            // property.
            ChangesDataGridView.AutoGenerateColumns = false;

            // Scale against the 96 DPI baseline: 144 DPI gives 1.5, which fails the strict test,
            // while 192 DPI gives 2.0 and widens the 63-pixel Object column to 126.
            var ratio = CreateGraphics().DpiY / 96d;
            if (1.5 < ratio)
            {
                CloseButton.Image = Resources.close2_32x32;

                ObjectNameColumn.Width = (int)(ObjectNameColumn.Width * ratio);
                ObjectTypeColumn.Width = (int)(ObjectTypeColumn.Width * ratio);
            }

            UpdateControls();
        }

        public event EventHandler<EventArgs> OnLastRevisionPanelClosed;

        public event EventHandler<ChangesSetEventArgs> OnLastRevisionPanelChangesApplied;

        public event EventHandler<GridSelectionEventArgs> OnGridSelectionChanged;

        public void ShowChanges(IList<DesignChangeItemsViewModel> changes, HostingApplicationType hostApplication)
        {
            PopulateGridWithChanges(changes, hostApplication);
        }

        private void PopulateGridWithChanges(IList<DesignChangeItemsViewModel> changes, HostingApplicationType hostApplication)
        {

            // Null clears both the binding list and the grid rather than leaving the previous
            // changes visible.
            if (changes == null)
            {
                changesGridItems = null;
                ChangesDataGridView.DataSource = null;
                return;
            }

            changesGridItems = new BindingList<DesignChangeItemsViewModel>(changes);
            ChangesDataGridView.DataSource = changesGridItems;

            // The Accept column is unbound, so its cells start from the models' Accepted values.
            foreach (DataGridViewRow row in ChangesDataGridView.Rows)
            {
                var model = (DesignChangeItemsViewModel)row.DataBoundItem;
                row.Cells[AcceptChangeColumn.Index].Value = model.Accepted;
            }
            // The grid uses EditOnEnter, so the cell being edited would otherwise keep showing its
            // old edit value.
            ChangesDataGridView.RefreshEdit();
        }




        protected override void UpdateControls()
        {
            InternalResize();
        }

        #region Grid 

        private void ButtonAccept_Click(object sender, EventArgs e)
        {
            if (OnLastRevisionPanelChangesApplied != null)
            {
                // Only models with Accepted true are sent; with nothing shown the list is empty,
                // not null.
                var arg = new ChangesSetEventArgs {Changes = (changesGridItems ?? Enumerable.Empty<DesignChangeItemsViewModel>()).Where(x => x.Accepted).ToList()};
                OnLastRevisionPanelChangesApplied(this, arg);
            }
        }

        /// <summary>
        /// Cells[0] is the Accept column, first in the designer's column order; forbidden rows get
        /// it coloured, locked and given the model's reason as a tooltip on every paint.
        /// </summary>
        private void ChangesDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var model = (DesignChangeItemsViewModel)ChangesDataGridView.Rows[e.RowIndex].DataBoundItem;
            if (model.AcceptForbidden)
            {
                var cell = ChangesDataGridView.Rows[e.RowIndex].Cells[0];
                cell.Style.BackColor = Color.Pink;
                cell.ReadOnly = true;
                cell.ToolTipText = model.AcceptForbiddenMessage;
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            if (OnLastRevisionPanelClosed != null)
            {
                OnLastRevisionPanelClosed(this, new EventArgs());
            }
        }

        private void ChangesDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header row, which has no bound model.
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == AcceptChangeColumn.Index)
            {
                var row = ChangesDataGridView.Rows[e.RowIndex];
                var model = (DesignChangeItemsViewModel)row.DataBoundItem;

                // Copies the user's tick back into the model, since the unbound column has no
                // other route to Accepted.
                model.Accepted = (bool)row.Cells[e.ColumnIndex].Value;
            }
        }

        private void ChangesDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (OnGridSelectionChanged != null)
            {
                // Grouping by row makes a row with several selected cells contribute once; each
                // row's Changes are flattened into one array in first-selection order.
                var selectedItems = ChangesDataGridView.SelectedCells.Cast<DataGridViewCell>()
                                                      .GroupBy(x => x.RowIndex)
                                                      .SelectMany(x => ((DesignChangeItemsViewModel)x.First().OwningRow.DataBoundItem).Changes)
                                                      .ToArray();

                var arg = new GridSelectionEventArgs { ChangeItems = selectedItems };
                OnGridSelectionChanged(this, arg);
            }
        }

        private void CheckAllMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in ChangesDataGridView.Rows)
            {
                var model = (DesignChangeItemsViewModel)row.DataBoundItem;
                // Forbidden rows are left unticked even by Check All.
                if (!model.AcceptForbidden)
                {
                    model.Accepted = true;
                    row.Cells[AcceptChangeColumn.Index].Value = model.Accepted;
                }
            }
            ChangesDataGridView.RefreshEdit();
        }

        private void ClearAllMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the check commands, clearing applies to forbidden rows too.
            foreach (DataGridViewRow row in ChangesDataGridView.Rows)
            {
                var model = (DesignChangeItemsViewModel)row.DataBoundItem;

                model.Accepted = false;
                row.Cells[AcceptChangeColumn.Index].Value = model.Accepted;
            }
            ChangesDataGridView.RefreshEdit();
        }

        private void CheckSelectedMenuItem_Click(object sender, EventArgs e)
        {
            // Several selected cells may share a row; setting that row more than once has the same
            // result.
            foreach (var cell in ChangesDataGridView.SelectedCells)
            {
                var row = ((DataGridViewCell)cell).OwningRow;
                var model = (DesignChangeItemsViewModel)row.DataBoundItem;

                if (!model.AcceptForbidden)
                {
                    model.Accepted = true;
                    row.Cells[AcceptChangeColumn.Index].Value = model.Accepted;
                }
            }
            ChangesDataGridView.RefreshEdit();
        }

        /// <summary>
        /// Despite its name, this handler backs the "Clear Selected" item and unticks the rows of
        /// the selected cells, forbidden ones included.
        /// </summary>
        private void CheckSelectionMenuItem_Click(object sender, EventArgs e)
        {
            foreach (var cell in ChangesDataGridView.SelectedCells)
            {
                var row = ((DataGridViewCell)cell).OwningRow;
                var model = (DesignChangeItemsViewModel)row.DataBoundItem;

                model.Accepted = false;
                row.Cells[AcceptChangeColumn.Index].Value = model.Accepted;
            }
            ChangesDataGridView.RefreshEdit();
        }

        private void ChangesDataGridView_CellStateChanged(object sender, DataGridViewCellStateChangedEventArgs e)
        {
            if (e.Cell == null || e.StateChanged != DataGridViewElementStates.Selected)
                return;

            // Cells in the Accept column are deselected as soon as they become selected, so
            // ticking boxes does not add them to the selection passed to OnGridSelectionChanged.
            if (e.Cell.ColumnIndex == AcceptChangeColumn.Index)
            {
                e.Cell.Selected = false;
            }
        }

        #endregion
    }

    public class GetRevisionDataEvent : EventArgs
    {
        public DesignChanges Changes { get; set; }
    }

    public class GridSelectionEventArgs : EventArgs
    {
        /// <summary>
        /// Change items flattened from every selected row's view model.
        /// </summary>
        public DesignChangeItem[] ChangeItems { get; set; }
    }

    public class ChangesSetEventArgs : EventArgs
    {
        /// <summary>
        /// Holds only the view models whose Accepted flag was true when Accept was pressed.
        /// </summary>
        public IList<DesignChangeItemsViewModel> Changes { get; set; }
    }
}
