/*
 * Lets the user edit a configuration through a modal dialog. The constructor fills both drop-down
 * lists with enum values and then shows the supplied configuration's version, measurement system
 * and precision. Each list item pairs the enum's name, which is shown, with the enum value, which
 * is read back through SelectedValue. Pressing OK replaces the Configuration property with a new
 * object built from the controls. Cancel leaves it as the instance that was passed in, so callers
 * should read it only after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Melnotro.Ipc2581.Configuration
{
    public sealed partial class ConfigurationForm : DXP.ServerDialog
    {
        public ConfigurationForm(Configuration configuration)
        {
            Font = new System.Drawing.Font("Segoe UI", Font.Size);
            InitializeComponent();
            InitializeVersionComboBox();
            InitializeMeasurementSystemComboBox();

            Configuration = configuration;
            // This must come after the two Initialize calls, because SelectedValue can only pick
            // an item once DataSource and ValueMember are set.
            IPCVersionComboBox.SelectedValue = Configuration.Version;
            MeasurementSystemComboBox.SelectedValue = Configuration.MeasurementSystem;
            // The designer gives this control a range of 0 to 15, so a stored precision outside
            // that range makes this assignment throw.
            FloatingPointPrecisionNumericUpDown.Value = Configuration.FloatingPointPrecision;
        }

        public Configuration Configuration { get; private set; }

        private void InitializeVersionComboBox()
        {
            IPCVersionComboBox.DataSource =
                Enum.GetValues(typeof (Configuration.IPC2581Version))
                    .OfType<Configuration.IPC2581Version>()
                    .Select(i => new KeyValuePair<string, Configuration.IPC2581Version>(i.ToString(), i))
                    .ToList();
            IPCVersionComboBox.DisplayMember = "Key";
            IPCVersionComboBox.ValueMember = "Value";
        }

        private void InitializeMeasurementSystemComboBox()
        {
            MeasurementSystemComboBox.DataSource = new[]
            {
                new KeyValuePair<string, EDimensionStyle>(EDimensionStyle.Metric.ToString(), EDimensionStyle.Metric),
                new KeyValuePair<string, EDimensionStyle>(EDimensionStyle.Imperial.ToString(), EDimensionStyle.Imperial)
            };

            MeasurementSystemComboBox.DisplayMember = "Key";
            MeasurementSystemComboBox.ValueMember = "Value";
        }

        private void OkButtonClick(object sender, EventArgs e)
        {
            // The casts unbox the selected enum values. Convert.ToInt32 is exact here because the
            // up-down control shows no decimal places.
            Configuration = new Configuration(
                (Configuration.IPC2581Version) IPCVersionComboBox.SelectedValue,
                (EDimensionStyle) MeasurementSystemComboBox.SelectedValue,
                Convert.ToInt32(FloatingPointPrecisionNumericUpDown.Value),
                false);
            // Setting DialogResult closes the modal dialog, and the caller sees OK.
            DialogResult = DialogResult.OK;
        }

        private void CancelBtnClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
