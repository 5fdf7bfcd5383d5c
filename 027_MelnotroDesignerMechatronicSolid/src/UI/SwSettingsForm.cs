/*
 * Shows a modal settings dialog over an ISwSettingsService: the constructor copies each stored
 * setting into the controls, and OkButton_Click writes every control back to the same service
 * before closing with OK. Cancel closes without writing anything. The "move holes" checkbox
 * depends on two other inputs: UpdateMoveHolesWithComponentCheckBoxState enables it only when
 * component holes are on and fixing is not "All Off", and clears it otherwise. Every change to
 * those inputs re-runs that check.
 */
namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.UI
{
    using System;
    using System.Windows.Forms;

    internal partial class SwSettingsForm : Form
    {
        public SwSettingsForm(ISwSettingsService settingsData)
        {
            this.InitializeComponent();
            // Only the form's top-level controls are visited, so controls inside the two group
            // boxes keep their default text rendering.
            foreach (Control control in this.Controls)
            {
                if (control is Button button)
                {
                    button.UseCompatibleTextRendering = false;
                }

                if (control is Label label)
                {
                    label.UseCompatibleTextRendering = false;
                }
            }

            this.toolTipCopper.SetToolTip(this.groupBoxCopper, "Copper modelling performance is dependent on design complexity");
            this.SettingsData = settingsData;
            this.PartsLibraryFolderPathTextBox.Text = this.SettingsData.PartsLibraryFolderPath;
            this.FixComponentsOnBoardCheckBox.Checked = this.SettingsData.FixComponentsOnBoard;
            this.CreateComponentsHolesCheckBox.Checked = this.SettingsData.CreateComponentsHoles;
            // Setting the radio buttons on the next lines raises their CheckedChanged handlers,
            // which re-run the enable check. So with holes on but fixing Off, this box still ends
            // up disabled and unchecked.
            this.MoveHolesWithComponentCheckBox.Checked = this.SettingsData.CreateComponentsHoles ? this.SettingsData.MoveHolesWithComponent : false;
            this.MoveHolesWithComponentCheckBox.Enabled = this.SettingsData.CreateComponentsHoles;
            this.SetStateRadioButtons(this.SettingsData.ElectricalComponentBehavior);

            // copper collaboration
            this.radioButtonCopperOn.Checked = this.SettingsData.EnableCopperCollaboration;
            // Mirrors the On button so exactly one copper option starts selected.
            this.radioButtonCopperOff.Checked = !this.radioButtonCopperOn.Checked;
        }

        private ISwSettingsService SettingsData { get; set; }

        /// <summary>
        /// Exactly one button matches a known enum value; any other value leaves all three
        /// unchecked.
        /// </summary>
        private void SetStateRadioButtons(SwElectricalComponentFixing fixing)
        {
            this.FixingOffButton.Checked = fixing == SwElectricalComponentFixing.Off;
            this.FixingUpdatedButton.Checked = fixing == SwElectricalComponentFixing.Updated;
            this.FixingAllButton.Checked = fixing == SwElectricalComponentFixing.All;
        }

        private SwElectricalComponentFixing GetStateRadioButtons()
        {
            // "Off" takes priority, then "Updated". If no button is checked, the result falls
            // through to All.
            return this.FixingOffButton.Checked ?
                SwElectricalComponentFixing.Off : this.FixingUpdatedButton.Checked ?
                    SwElectricalComponentFixing.Updated : SwElectricalComponentFixing.All;
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            var fdlg = new FolderBrowserDialog
            {
                SelectedPath = this.PartsLibraryFolderPathTextBox.Text
            };

            // A cancelled browse leaves the typed path unchanged. The previous text seeds the
            // dialog's starting folder.
            if (fdlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.PartsLibraryFolderPathTextBox.Text = fdlg.SelectedPath;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            this.SettingsData.PartsLibraryFolderPath = this.PartsLibraryFolderPathTextBox.Text;
            this.SettingsData.FixComponentsOnBoard = this.FixComponentsOnBoardCheckBox.Checked;
            this.SettingsData.CreateComponentsHoles = this.CreateComponentsHolesCheckBox.Checked;
            // This is saved even when the box is disabled. The enable check has already unchecked
            // it in that case, so false is stored.
            this.SettingsData.MoveHolesWithComponent = this.MoveHolesWithComponentCheckBox.Checked;
            this.SettingsData.ElectricalComponentBehavior = this.GetStateRadioButtons();
            this.SettingsData.EnableCopperCollaboration = this.radioButtonCopperOn.Checked;
            // Assigning DialogResult on a modally shown form closes it and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void CreateComponentsHolesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateMoveHolesWithComponentCheckBoxState();
        }

        private void FixingOffButton_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateMoveHolesWithComponentCheckBoxState();
        }

        private void FixingUpdatedButton_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateMoveHolesWithComponentCheckBoxState();
        }

        private void FixingAllButton_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateMoveHolesWithComponentCheckBoxState();
        }

        private void UpdateMoveHolesWithComponentCheckBoxState()
        {
            // For example, holes checked with "Dynamic" selected enables the box, while holes
            // checked with "All Off" selected disables it.
            var enabled = this.CreateComponentsHolesCheckBox.Checked && !this.FixingOffButton.Checked;
            this.MoveHolesWithComponentCheckBox.Enabled = enabled;
            // Clearing the box when it is disabled keeps a hidden true value from being saved on
            // OK.
            this.MoveHolesWithComponentCheckBox.Checked = enabled ? this.MoveHolesWithComponentCheckBox.Checked : false;
        }
    }
}
