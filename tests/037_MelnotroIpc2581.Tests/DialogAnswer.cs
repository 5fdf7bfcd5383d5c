// Test helper: answers the exporter's settings dialog the way a user would, once it is shown.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Ipc2581.Configuration;

namespace Melnotro.Ipc2581.Tests
{
    public sealed class DialogAnswer : IDisposable
    {
        private readonly Action<Form> answer;

        /// <summary>
        /// version, units and precision are set in the dialog; ok chooses the OK or Cancel button.
        /// </summary>
        public DialogAnswer(Configuration.Configuration.IPC2581Version version, EDimensionStyle units, int precision, bool ok = true)
        {
            answer = form =>
            {
                ((ComboBox)Find(form, "IPCVersionComboBox")).SelectedValue = version;
                ((ComboBox)Find(form, "MeasurementSystemComboBox")).SelectedValue = units;
                ((NumericUpDown)Find(form, "FloatingPointPrecisionNumericUpDown")).Value = precision;
                ((Button)Find(form, ok ? "OkButton" : "CancelBtn")).PerformClick();
            };
            Application.Idle += OnIdle;
        }

        public bool Answered { get; private set; }

        /// <summary>
        /// Title and text of each message box shown meanwhile; each is closed at once.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        private static IEnumerable<string> Texts(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child.Text;
                foreach (var text in Texts(child)) yield return text;
            }
        }

        private static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        private void OnIdle(object sender, EventArgs e)
        {
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
            {
                // Mono draws the message itself and keeps it in a private field.
                var message = box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box));
                Messages.Add(box.Text + ": " + string.Join(" ", message.Concat(Texts(box))));
                box.Close();
            }
            var form = Application.OpenForms.OfType<ConfigurationForm>().FirstOrDefault();
            if (form == null || !form.Visible || Answered) return;
            Answered = true;
            answer(form);
        }

        public void Dispose()
        {
            Application.Idle -= OnIdle;
        }
    }
}
