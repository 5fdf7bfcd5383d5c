/*
 * Shows the items of a ProjectMappingVM in a grid, one row per item in the same order, and lets
 * the user pick an action for each row from a combo box. The chosen action is written straight
 * into the item's flags or starts a location change, and the OK button follows the view model's
 * IsResolved flag through PropertyChanged. The Action column has no bound property, so its choices
 * and value are filled only once the form is shown; the Shown handler also resizes the form to fit
 * the rows.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.UI
{
    public partial class MbaProjectMapping : Form
    {
        private readonly ProjectMappingVM viewModel;

        public MbaProjectMapping(ProjectMappingVM viewmodel)
        {
            viewModel = viewmodel;
            Text = "MBA project " + viewmodel.RootProjectName + " mapping";
            //resize control to eliminatte flickerring
            SetStyle(ControlStyles.ResizeRedraw, true);
            InitializeComponent();

            // Row i of the grid corresponds to viewModel.Items[i]; the handlers index Items by row
            // number.
            dataGridView1.DataSource = viewmodel.Items;

            viewModel.PropertyChanged += OnViewModelPropertyChanged;
            // Sets the starting state, since the PropertyChanged handler only runs on later
            // changes.
            yesButton.Enabled = viewModel.IsResolved;
            Shown += MbaProjectMappingShown;
            dataGridView1.CurrentCellDirtyStateChanged += DataGridView1_CurrentCellDirtyStateChanged;
        }

        private void MbaProjectMappingShown(object sender, EventArgs e)
        {
            Text = "MBA project " + viewModel.RootProjectName + " mapping";
            SetCellComboBoxItems(viewModel);
            // GetRowsHeight with no state filter sums every row. Example: a 23-pixel header and
            // three 22-pixel rows give 89, so the grid height is 90 and the client height is 89
            // plus the 46-pixel button panel, 135.
            int dataGridHeight = dataGridView1.ColumnHeadersHeight + dataGridView1.Rows.GetRowsHeight(DataGridViewElementStates.None);
            dataGridView1.Height = dataGridHeight + 1; // Some line of grid rows were not rendered, so add 1
            dataGridView1.Invalidate(true);
            var clientSize = new System.Drawing.Size(ClientSize.Width, dataGridHeight + buttonsPanel.Height);
            ClientSize = clientSize;
            Invalidate(true);
        }

        private void SetCellComboBoxItems(ProjectMappingVM viewmodel)
        {
            var actionColumnIndex = dataGridView1.Columns.IndexOf(Action);
            var count = dataGridView1.RowCount;
            // Example: a row with both IsUseExistingEnabled and IsRemoveConfirmedEnabled gets Use
            // existing, Override and Set new location, and starts on Use existing; a row with
            // neither gets Create and Set new location.
            for (int i = 0; i < count; i++)
            {
                var cell = (DataGridViewComboBoxCell)dataGridView1.Rows[i].Cells[actionColumnIndex];
                cell.Items.Clear();
                var item = viewmodel.Items[i];
                if (item.IsUseExistingEnabled)
                {
                    cell.Items.Add(ActionUseExisting);
                }
                else
                {
                    cell.Items.Add(ActionCreate);
                }

                if (item.IsRemoveConfirmedEnabled)
                {
                    cell.Items.Add(ActionOverride);
                }
                cell.Items.Add(ActionSetLoc);
                // Assigning the value raises CellValueChanged, so the handler applies this first
                // action to the item.
                cell.Value = cell.Items[0];
            }
        }

        private void DoEvents()
        {
            // Copies the current context before pumping messages, and if the current context is
            // afterwards missing or of another type, puts the copy back, so code after the call
            // keeps the context it started with.
            var sc = SynchronizationContext.Current?.CreateCopy();
            Application.DoEvents();
            var current = SynchronizationContext.Current;
            if (sc != null && sc.GetType() != current?.GetType())
            {
                SynchronizationContext.SetSynchronizationContext(sc);
            }
        }

        private void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(viewModel.IsResolved))
            {
                yesButton.Enabled = viewModel.IsResolved;
            }
            // Runs on every property change, not only IsResolved, letting pending window messages
            // be processed.
            DoEvents();
        }

        private const string ActionSetLoc = "Set new location";
        private const string ActionUseExisting = "Use existing";
        private const string ActionOverride = "Override";
        private const string ActionCreate = "Create";

        private void DataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, which has no item.
            if (e.RowIndex >= 0)
            {
                var item = viewModel.Items[e.RowIndex];
                if (dataGridView1.Columns[e.ColumnIndex] == Action)
                {
                    var cell = (DataGridViewComboBoxCell)dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (cell.Value != null)
                    {
                        // Matches on the displayed text, so these cases must use the same
                        // constants that SetCellComboBoxItems adds.
                        switch (cell.Value.ToString())
                        {
                            case ActionSetLoc:
                                item.ChangeProjectAssemblyPath();
                                cell.Value = cell.Items[0]; // return to default value
                                break;
                            case ActionUseExisting:
                                item.IsRemoveConfirmed = false;
                                item.IsUseExisting = true;
                                break;
                            case ActionOverride:
                                item.IsUseExisting = false;
                                item.IsRemoveConfirmed = true;
                                break;
                            case ActionCreate:
                                item.IsUseExisting = false;
                                item.IsRemoveConfirmed = false;
                                break;
                        }

                        dataGridView1.Invalidate();
                    }
                }
            }
        }

        private void DataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the combo selection at once, so CellValueChanged fires on selection rather
            // than when the cell loses focus.
            if (dataGridView1.IsCurrentCellDirty)
            {
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
    }
}
