/*
 * Hosts an external form inside a Windows Forms control. It stores the control's window handle,
 * listens to the control's focus and resize events and passes them on to the attached form.
 * SetExternalForm swaps forms: it hides and detaches the old one, gives the new one this holder as
 * its parent and, when a control exists, creates, sizes and shows it. The host can read the parent
 * handle and overwrite the stored handle with a dialog handle.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.ComponentModel;

namespace DXP
{
    public class ExternalFormComponent : SupportService, IExternalFormHolder
    {
        private Control ctrl = null;
        private IntPtr handle = IntPtr.Zero;
        private IExternalForm externalForm = null;

        //Constructor

        public ExternalFormComponent(Control argControl)
        {
            ctrl = argControl;
            // Without a control the handle stays zero and no events are attached.
            if (argControl != null)
            {
                // Reading Control.Handle creates the control's window if it does not yet exist.
                handle = argControl.Handle;
                argControl.GotFocus += new System.EventHandler(this.GotFocus);
                argControl.SizeChanged += new System.EventHandler(this.SizeChanged);
            }
        }

        public IntPtr Handle
        {
            get
            {
                return handle;
            }
        }

        //IExternalFormHolder
        [DispId(69)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetParentWindow()
        {
            // With no control this reports 0 even if SetDialogHandle has stored a handle.
            return UIntPtrHelper.ToObject((uint)(ctrl == null ? 0 : (int)handle));
        }

        [DispId(70)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetDialogHandle(object argHandle)
        {
            // This replaces the handle taken from the control, so later reads of the Handle
            // property, and of the parent window when a control exists, see the dialog handle.
            handle = (IntPtr)(long)(ulong)UIntPtrHelper.FromObject(argHandle);
        }

        [DispId(71)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void UpdateCaption()
        {
            UpdateCaptionImpl();
        }

        public void SetExternalForm(IExternalForm argValue)
        {
            // Attaching the form that is already attached returns at once, so the form is not
            // hidden and shown again.
            if (externalForm == argValue)
                return;
            if (externalForm != null)
            {
                // The old form is hidden and told its parent is gone before the field is replaced.
                externalForm.Hide();
                externalForm.ParentWindowDestroyed();
            }
            externalForm = argValue;

            if (externalForm == null)
                return;

            externalForm.SetParentWindow(this);
            // Without a control the new form only gets its parent; it is not created, sized or
            // shown here.
            if (ctrl != null)
            {
                externalForm.ParentWindowCreated();
                externalForm.SetBounds(0, 0, ctrl.Width, ctrl.Height);
                externalForm.Show();
            }
        }

        public IExternalForm GetExternalForm()
        {
            return externalForm;
        }

        protected virtual void UpdateCaptionImpl()
        {
            if (ctrl != null)
            {
                if (externalForm != null)
                {
                    // The control's text follows the form's caption, or is emptied when no form is
                    // attached.
                    ctrl.Text = externalForm.GetCaption();
                }
                else
                {
                    ctrl.Text = "";
                }
            }
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return (base.SupportsServiceImpl(argServiceName) ||
                    argServiceName == "ExternalFormHolder");
        }

        //Event callbacks

        private void SizeChanged(object sender, EventArgs e)
        {
            // This handler is only attached when a control exists, so ctrl is non-null here; the
            // form is resized to fill the control from its top-left corner.
            if (externalForm != null)
                externalForm.SetBounds(0, 0, ctrl.Size.Width, ctrl.Size.Height);
        }

        private void GotFocus(object sender, EventArgs e)
        {
            if (externalForm != null)
                externalForm.SetFocus();
        }
    }
}
