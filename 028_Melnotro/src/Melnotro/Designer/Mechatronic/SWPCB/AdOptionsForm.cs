/*
 * Moves three export flags between check boxes and the imported settings service.
 * SetStateControlsImpl loads the flags into the boxes, refreshes which box is enabled, and then
 * takes a snapshot. GetModifiedImpl compares the boxes against that snapshot, and
 * GetStateControlsImpl writes the boxes back. Whether the top-and-bottom box is enabled depends on
 * the copper box.
 */
using System.Windows.Forms;
using DXP;
using Melnotro.Designer.Mechatronic.Platform;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mechatronic.SWPCB
{
    /// <summary>
    /// Options page for export settings. The checkboxes are written to the imported settings
    /// service only when the page's state is taken (GetStateControlsImpl), so a cancelled dialog
    /// leaves the settings as they were. The *Stored fields hold the last saved state, which is
    /// used to detect edits.
    /// </summary>
    public class AdOptionsForm : OptionsForm
    {
        bool exportComponentParametersStored;
        bool exportCopperStored;
        bool exportTopAndBottomCopperOnlyStored;

        /// <summary>
        /// Left null until MEF composition fills it. The load and save overrides dereference it, so
        /// they must run only after the page has been composed.
        /// </summary>
        [Import]
        IPlatformSettingsService settingsService = null;

        CheckBox exportCopperCheckBox;
        CheckBox exportTopAndBottomCopperOnlyCheckBox;
        CheckBox exportComponentParametersCheckBox;

        public AdOptionsForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.exportComponentParametersCheckBox = new System.Windows.Forms.CheckBox();
            this.exportCopperCheckBox = new System.Windows.Forms.CheckBox();
            this.exportTopAndBottomCopperOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // exportComponentParametersCheckBox
            // 
            this.exportComponentParametersCheckBox.AutoSize = true;
            this.exportComponentParametersCheckBox.Location = new System.Drawing.Point(12, 35);
            this.exportComponentParametersCheckBox.Name = "exportComponentParametersCheckBox";
            this.exportComponentParametersCheckBox.Size = new System.Drawing.Size(169, 17);
            this.exportComponentParametersCheckBox.TabIndex = 3;
            this.exportComponentParametersCheckBox.Text = "Export Component Parameters";
            this.exportComponentParametersCheckBox.UseVisualStyleBackColor = true;
            // 
            // exportCopperCheckBox
            // 
            this.exportCopperCheckBox.AutoSize = true;
            this.exportCopperCheckBox.Location = new System.Drawing.Point(12, 75);
            this.exportCopperCheckBox.Name = "exportCopperCheckBox";
            this.exportCopperCheckBox.Size = new System.Drawing.Size(93, 17);
            this.exportCopperCheckBox.TabIndex = 4;
            this.exportCopperCheckBox.Text = "Export Copper";
            this.exportCopperCheckBox.Visible = false;
            this.exportCopperCheckBox.UseVisualStyleBackColor = true;
            this.exportCopperCheckBox.CheckedChanged += new System.EventHandler(this.ExportCopperCheckBox_CheckedChanged);
            // 
            // exportTopAndBottomCopperOnlyCheckBox
            // 
            this.exportTopAndBottomCopperOnlyCheckBox.AutoSize = true;
            this.exportTopAndBottomCopperOnlyCheckBox.Location = new System.Drawing.Point(32, 98);
            this.exportTopAndBottomCopperOnlyCheckBox.Name = "exportTopAndBottomCopperOnlyCheckBox";
            this.exportTopAndBottomCopperOnlyCheckBox.Size = new System.Drawing.Size(161, 17);
            this.exportTopAndBottomCopperOnlyCheckBox.TabIndex = 4;
            this.exportTopAndBottomCopperOnlyCheckBox.Text = "Top And Bottom Layers Only";
            this.exportTopAndBottomCopperOnlyCheckBox.Visible = false;
            this.exportTopAndBottomCopperOnlyCheckBox.UseVisualStyleBackColor = true;
            // 
            // AdOptionsForm
            // 
            this.ClientSize = new System.Drawing.Size(277, 327);
            this.Controls.Add(this.exportTopAndBottomCopperOnlyCheckBox);
            this.Controls.Add(this.exportCopperCheckBox);
            this.Controls.Add(this.exportComponentParametersCheckBox);
            this.Name = "AdOptionsForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        void ExportCopperCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateControls();
        }

        void UpdateControls()
        {
            // Unchecking copper only disables the top-and-bottom box and keeps its Checked value,
            // and GetStateControlsImpl still saves that value.
            exportTopAndBottomCopperOnlyCheckBox.Enabled = exportCopperCheckBox.Checked;
        }

        //**********OptionsFormBase**********

        /// <summary>
        /// Get state of options form controls to the platform settings.
        /// </summary>
        protected override void GetStateControlsImpl()
        {
            settingsService.ExportComponentParameters = exportComponentParametersCheckBox.Checked;
            settingsService.ExportCopper = exportCopperCheckBox.Checked;
            settingsService.ExportTopAndBottomCopperOnly = exportTopAndBottomCopperOnlyCheckBox.Checked;
        }

        /// <summary>
        /// Clear modified state.
        /// </summary>
        protected override void ClearModified()
        {
            exportComponentParametersStored = exportComponentParametersCheckBox.Checked;
            exportCopperStored = exportCopperCheckBox.Checked;
            exportTopAndBottomCopperOnlyStored = exportTopAndBottomCopperOnlyCheckBox.Checked;
        }

        /// <summary>
        /// Set state of platform settings to options form controls.
        /// </summary>
        protected override void SetStateControlsImpl()
        {
            exportComponentParametersCheckBox.Checked = settingsService.ExportComponentParameters;
            exportCopperCheckBox.Checked = settingsService.ExportCopper;
            exportTopAndBottomCopperOnlyCheckBox.Checked = settingsService.ExportTopAndBottomCopperOnly;
            // Called explicitly because setting Checked raises CheckedChanged only when the value
            // changes. If the copper flag already matches the box, the enabled state would not
            // refresh otherwise.
            UpdateControls();
            // The snapshot is taken after loading, so GetModifiedImpl reports false until the user
            // edits a box.
            ClearModified();
        }

        /// <summary>
        /// Set default form state.
        /// </summary>
        protected override void SetDefaultStateImpl()
        {
            // There is no snapshot here, so defaults that differ from the loaded values report as
            // modified. If copper goes from true to false, CheckedChanged disables the
            // top-and-bottom box.
            exportComponentParametersCheckBox.Checked = false;
            exportCopperCheckBox.Checked = false;
            exportTopAndBottomCopperOnlyCheckBox.Checked = false;
        }

        /// <summary>
        /// Check if settings have been changed.
        /// </summary>
        protected override bool GetModifiedImpl()
        {
            // For example, after loading all three as false, ticking only the parameters box makes
            // the first comparison true, so the page reports modified.
            return
                exportComponentParametersStored != exportComponentParametersCheckBox.Checked ||
                exportCopperStored != exportCopperCheckBox.Checked ||
                exportTopAndBottomCopperOnlyStored != exportTopAndBottomCopperOnlyCheckBox.Checked;
        }

        //**********OptionsForm**********

        /// <summary>
        /// Returns the notification code.
        /// </summary>
        protected override int GetNotificationCodeImpl()
        {
            return -1;
        }
    }
}
