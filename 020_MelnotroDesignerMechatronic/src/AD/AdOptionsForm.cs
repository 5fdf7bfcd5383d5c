/*
 * Options page with three check boxes that mirror export settings in AdSettingsService; the two
 * copper boxes are created hidden. SetStateControlsImpl copies the settings into the boxes and
 * takes a snapshot through ClearModified. GetModifiedImpl compares the boxes against that
 * snapshot, and GetStateControlsImpl writes the boxes back to the settings.
 */
using Melnotro.Designer.Mechatronic.AD;
using DXP;
using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.AD
{
    public class AdOptionsForm : OptionsForm
    {
        private System.Windows.Forms.CheckBox ExportCopperCheckBox;
        private System.Windows.Forms.CheckBox ExportTopAndBottomCopperOnlyCheckBox;
        private System.Windows.Forms.CheckBox ExportComponentParametersCheckBox;

        [Import]
        private AdSettingsService _settingsService;

        public AdOptionsForm()
        {
            
            InitializeComponent();


        }

        private void InitializeComponent()
        {
            this.ExportComponentParametersCheckBox = new System.Windows.Forms.CheckBox();
            this.ExportCopperCheckBox = new System.Windows.Forms.CheckBox();
            this.ExportTopAndBottomCopperOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ExportComponentParametersCheckBox
            // 
            this.ExportComponentParametersCheckBox.AutoSize = true;
            this.ExportComponentParametersCheckBox.Location = new System.Drawing.Point(12, 35);
            this.ExportComponentParametersCheckBox.Name = "ExportComponentParametersCheckBox";
            this.ExportComponentParametersCheckBox.Size = new System.Drawing.Size(169, 17);
            this.ExportComponentParametersCheckBox.TabIndex = 3;
            this.ExportComponentParametersCheckBox.Text = "Export Component Parameters";
            this.ExportComponentParametersCheckBox.UseVisualStyleBackColor = true;
            // 
            // ExportCopperCheckBox
            // 
            this.ExportCopperCheckBox.AutoSize = true;
            this.ExportCopperCheckBox.Location = new System.Drawing.Point(12, 75);
            this.ExportCopperCheckBox.Name = "ExportCopperCheckBox";
            this.ExportCopperCheckBox.Size = new System.Drawing.Size(93, 17);
            this.ExportCopperCheckBox.TabIndex = 4;
            this.ExportCopperCheckBox.Text = "Export Copper";
            this.ExportCopperCheckBox.Visible = false;
            this.ExportCopperCheckBox.UseVisualStyleBackColor = true;
            this.ExportCopperCheckBox.CheckedChanged += new System.EventHandler(this.ExportCopperCheckBox_CheckedChanged);
            // 
            // ExportTopAndBottomCopperOnlyCheckBox
            // 
            this.ExportTopAndBottomCopperOnlyCheckBox.AutoSize = true;
            this.ExportTopAndBottomCopperOnlyCheckBox.Location = new System.Drawing.Point(32, 98);
            this.ExportTopAndBottomCopperOnlyCheckBox.Name = "ExportTopAndBottomCopperOnlyCheckBox";
            this.ExportTopAndBottomCopperOnlyCheckBox.Size = new System.Drawing.Size(161, 17);
            this.ExportTopAndBottomCopperOnlyCheckBox.TabIndex = 4;
            this.ExportTopAndBottomCopperOnlyCheckBox.Text = "Top And Bottom Layers Only";
            this.ExportTopAndBottomCopperOnlyCheckBox.Visible = false;
            this.ExportTopAndBottomCopperOnlyCheckBox.UseVisualStyleBackColor = true;
            // 
            // AdOptionsForm
            // 
            this.ClientSize = new System.Drawing.Size(277, 327);
            this.Controls.Add(this.ExportTopAndBottomCopperOnlyCheckBox);
            this.Controls.Add(this.ExportCopperCheckBox);
            this.Controls.Add(this.ExportComponentParametersCheckBox);
            this.Name = "AdOptionsForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void ExportCopperCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// The top-and-bottom box is enabled only while the copper box is checked.
        /// </summary>
        void UpdateControls()
        {
            ExportTopAndBottomCopperOnlyCheckBox.Enabled = ExportCopperCheckBox.Checked;
        }

        protected override void GetStateControlsImpl()
        {
            _settingsService.ExportComponentParameters = ExportComponentParametersCheckBox.Checked;
            _settingsService.ExportCopper = ExportCopperCheckBox.Checked;
            _settingsService.ExportTopAndBottomCopperOnly = ExportTopAndBottomCopperOnlyCheckBox.Checked;
        }

        private bool _exportComponentParametersStored;
        private bool _exportCopperStored;
        private bool _exportTopAndBottomCopperOnlyStored;

        protected override void ClearModified()
        {
            _exportComponentParametersStored = ExportComponentParametersCheckBox.Checked;
            _exportCopperStored = ExportCopperCheckBox.Checked;
            _exportTopAndBottomCopperOnlyStored = ExportTopAndBottomCopperOnlyCheckBox.Checked;
        }

        protected override void SetStateControlsImpl()
        {
            ExportComponentParametersCheckBox.Checked = _settingsService.ExportComponentParameters;
            ExportCopperCheckBox.Checked = _settingsService.ExportCopper;
            ExportTopAndBottomCopperOnlyCheckBox.Checked = _settingsService.ExportTopAndBottomCopperOnly;
            // Called explicitly because CheckedChanged fires only when the value actually changes.
            // Loading false into an already unchecked copper box would otherwise leave the
            // dependent box enabled.
            UpdateControls();
            ClearModified();
        }

        /// <summary>
        /// Unlike loading, this takes no new snapshot, so resetting a box that was checked makes
        /// GetModifiedImpl report a change.
        /// </summary>
        protected override void SetDefaultStateImpl()
        {
            ExportComponentParametersCheckBox.Checked = false;
            ExportCopperCheckBox.Checked = false;
            ExportTopAndBottomCopperOnlyCheckBox.Checked = false;
        }

        protected override bool GetModifiedImpl()
        {
            return _exportComponentParametersStored != ExportComponentParametersCheckBox.Checked ||
                _exportCopperStored != ExportCopperCheckBox.Checked ||
                _exportTopAndBottomCopperOnlyStored != ExportTopAndBottomCopperOnlyCheckBox.Checked;
        }

        protected override int GetNotificationCodeImpl()
        {
            return -1;
        }
    }
}
