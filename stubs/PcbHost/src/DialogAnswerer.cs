// Plain stand-in for the PCB design host (PcbHost): stands in for the user at the screen. Every
// modal window a plug-in opens (its own dialogs, message boxes) is reported with what it shows and
// then answered with its OK / accept button, the way a user would click it. A file dialog is answered with the
// file named by --file (typed into its file name box), and cancelled when none is named.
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
        private readonly Dictionary<Form, int> fileAnswers = new Dictionary<Form, int>();

        /// <summary>The file a file dialog is answered with (--file); null: file dialogs are cancelled.</summary>
        public static string File { get; set; }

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
                if (form.GetType().DeclaringType == typeof(CommonDialog) && AnswerFileDialog(form))
                    continue;
                IButtonControl ok = form.AcceptButton ?? Buttons(form).FirstOrDefault(b => b.DialogResult == DialogResult.OK || b.DialogResult == DialogResult.Yes)
                                    ?? Buttons(form).FirstOrDefault(b => b.Visible && b.Text.Replace("&", "") == "OK");
                if (ok == null)
                {
                    HostLog.Print("dialog \"" + form.Text + "\" has no OK button; left open");
                    continue;
                }
                HostLog.Print("dialog \"" + form.Text + "\": clicked " + ((Control)ok).Text.Replace("&", ""));
                form.BeginInvoke((Action)ok.PerformClick);
            }
        }

        /// <summary>
        /// Types the file's full path into the file name box and clicks the accept button, or cancels. A file dialog
        /// that stays open (it may first report that its start folder is missing) is answered again, up to three times.
        /// </summary>
        private bool AnswerFileDialog(Form form)
        {
            ComboBox name = All(form).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null)
                return false;
            if (File == null)
            {
                HostLog.Print("dialog \"" + form.Text + "\": no file given (--file), cancelled");
                form.DialogResult = DialogResult.Cancel;
                return true;
            }
            name.Text = System.IO.Path.GetFullPath(File);
            fileAnswers[form] = fileAnswers.TryGetValue(form, out int count) ? count + 1 : 1;
            if (fileAnswers[form] < 3)
                answered.Remove(form);
            HostLog.Print("dialog \"" + form.Text + "\": file " + name.Text);
            return false;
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
