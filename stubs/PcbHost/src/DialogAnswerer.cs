// Plain stand-in for the PCB design host (PcbHost): stands in for the user at the screen. Every
// modal window a plug-in opens (its own dialogs, message boxes) is reported with what it shows and
// then answered with its OK / accept button, the way a user would click it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PcbHost
{
    public sealed class DialogAnswerer : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 300 };
        private readonly HashSet<Form> answered = new HashSet<Form>();

        public DialogAnswerer()
        {
            timer.Tick += (s, e) => Look();
            timer.Start();
        }

        private void Look()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || answered.Contains(form))
                    continue;
                answered.Add(form);
                HostLog.Print("dialog \"" + form.Text + "\"" + Contents(form));
                IButtonControl ok = form.AcceptButton ?? Buttons(form).FirstOrDefault(b => b.DialogResult == DialogResult.OK || b.DialogResult == DialogResult.Yes)
                                    ?? Buttons(form).FirstOrDefault(b => b.Visible && b.Text.Replace("&", "") == "OK");
                if (ok == null)
                {
                    HostLog.Print("dialog \"" + form.Text + "\" has no OK button; left open");
                    continue;
                }
                HostLog.Print("dialog \"" + form.Text + "\": clicked " + ((Control)ok).Text.Replace("&", ""));
                ok.PerformClick();
            }
        }

        /// <summary>The message of a message box, or the values of the dialog's fields.</summary>
        private static string Contents(Form form)
        {
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (message != null)
                return ": " + message.GetValue(form);
            var fields = All(form).Where(c => c.Name.Length > 0).Where(c => c is ComboBox || c is NumericUpDown || c is TextBox || c is CheckBox)
                .Select(c => c.Name + "=" + (c is CheckBox box ? box.Checked.ToString() : c.Text)).ToList();
            return fields.Count == 0 ? "" : ": " + string.Join(", ", fields);
        }

        private static IEnumerable<Button> Buttons(Control control) => All(control).OfType<Button>();

        private static IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
