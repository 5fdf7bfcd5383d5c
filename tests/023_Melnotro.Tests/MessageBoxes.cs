// Test helper: closes each message box the licence service shows, as a user pressing OK would, and keeps its text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.HostingSW.Tests
{
    public sealed class MessageBoxes : IDisposable
    {
        public MessageBoxes()
        {
            Application.Idle += OnIdle;
        }

        /// <summary>Title and text of each message box shown meanwhile.</summary>
        public List<string> Shown { get; } = new List<string>();

        private void OnIdle(object sender, EventArgs e)
        {
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
            {
                // Mono draws the message itself and keeps it in a private field.
                var texts = box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box));
                Shown.Add(box.Text + ": " + string.Join(" ", texts));
                box.DialogResult = DialogResult.OK;
            }
        }

        public void Dispose()
        {
            Application.Idle -= OnIdle;
        }
    }
}
