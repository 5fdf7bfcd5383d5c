/*
 * Initialize must be called before any other member, since every other member uses the form it
 * creates. Closing the window is cancelled and turned into Hide, so later Show calls reuse the
 * same form.
 */
using System.Windows.Forms;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.UI
{
    // This class wraps another view object, that represents Task Pane
    // and shows/hides it, sets it up visuals - icons, dimensions etc
    [Export(typeof(TaskpaneView))]
    public class TaskpaneView
    {
        private TaskpaneForm taskpaneForm;

        public void SetEnabled(bool enabled)
        {
            taskpaneForm.Enabled = enabled;
        }

        public void Show()
        {
            // A hidden form is shown with the host main window as its owner, and a minimized form
            // is restored. TopMost is then switched on and off to bring the form to the front
            // without leaving it always on top.
            if (!Visible)
                taskpaneForm.Show(Fusion360Application.MainWindow);

            if (taskpaneForm.WindowState == FormWindowState.Minimized)
                taskpaneForm.WindowState = FormWindowState.Normal;

            // https://stackoverflow.com/a/4831
            taskpaneForm.TopMost = true;
            taskpaneForm.TopMost = false;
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
        
        public bool Visible => taskpaneForm.Visible;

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

        private void OnTaskPaneViewClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }
    }
}
