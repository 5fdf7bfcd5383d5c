/*
 * Wraps a TaskpaneForm so the pane can be shown, hidden, enabled and filled with controls.
 * Initialize creates the form that every other member uses. Closing the form is turned into hiding
 * it, so the same instance survives and Show can reuse it.
 */
using System.Windows.Forms;

namespace CreoApp.CreoHost
{
    public class TaskpaneView
    {
        private TaskpaneForm taskpaneForm;

        public Form TaskPaneForm
        {
            get { return taskpaneForm; }
        }

        public void SetEnabled(bool enabled)
        {
            taskpaneForm.Enabled = enabled;
        }

        public void Show()
        {
            // The form is shown as owned by the active Creo window.
            taskpaneForm.Show(CreoApplication.ActiveWindow);
        }

        public void Focus()
        {
            if (taskpaneForm.CanFocus)
                taskpaneForm.Focus();
        }

        public void Hide()
        {
            taskpaneForm.Hide();
        }

        public bool Visible
        {
            get { return taskpaneForm.Visible; }
        }

        public void Initialize()
        {
            taskpaneForm = new TaskpaneForm();
            taskpaneForm.FormClosing += OnTaskPaneViewClosing;
        }

        public void AddControl(UserControl control)
        {
            control.Dock = DockStyle.Fill;
            taskpaneForm.Controls.Add(control);
        }

        public void DeleteView()
        {
        }
        
        private void OnTaskPaneViewClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps the close from disposing the form.
            e.Cancel = true;
            Hide();
        }
    }
}
