/*
 * Wraps a TaskpaneForm as a floating window exported for composition and owned by the main window
 * of the current process. Initialize must run first, because it creates the form that every other
 * member uses. Closing the form with its close box is cancelled and turned into Hide, so the same
 * form and its added controls survive for the next Show.
 */
using System;
using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.NXAddIn.UI
{
    [System.ComponentModel.Composition.Export(typeof(TaskpaneView))]
    public class TaskpaneView
    {
        #region Members

        TaskpaneForm taskpaneForm; 
        #endregion

        #region Methods

        public void SetEnabled(bool enabled)
        {
            taskpaneForm.Enabled = enabled;
        }

        public IntPtr GetTopWindowHandle()
        {
            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            // MainWindowHandle is IntPtr.Zero when the process has no main window. Show then opens
            // the form without an owner.
            return currentProcess != null ? currentProcess.MainWindowHandle : IntPtr.Zero;
        }

        public void Show()
        {
            if (!Visible)
            {
                IntPtr hmhWindow = GetTopWindowHandle();
                // The wrapper lets the native host window act as owner. A zero handle passes null
                // instead.
                taskpaneForm.Show(hmhWindow != IntPtr.Zero ? new Melnotro.Designer.Mcad.NXAddIn.NativeWindowWrapper(hmhWindow) : null);
            }

            if (taskpaneForm.WindowState == FormWindowState.Minimized)
            {
                taskpaneForm.WindowState = FormWindowState.Normal;
            }

            // Switching TopMost on and then off brings the form to the front once, without leaving
            // it above other windows.
            taskpaneForm.TopMost = true;

            taskpaneForm.TopMost = false;
        }

        public void Focus()
        {
            if(taskpaneForm.CanFocus)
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
            //Load basic UI Now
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

        /// <summary>
        /// Event handler when taskpane is being closed
        /// When closed with close button - we just hide it so its state is still saved
        /// </summary>
        private void OnTaskPaneViewClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps the form from being disposed, so Show can reuse it later.
            e.Cancel = true;
            Hide();
        }

        #endregion
    }
}
