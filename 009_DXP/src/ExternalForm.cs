/*
 * Wraps a Windows Forms form so a host can embed and drive it through COM dispatch. Each public
 * method has a fixed DispId and only forwards to a protected virtual Impl method, so subclasses
 * change behaviour by overriding the Impl without changing the dispatch surface. The host is
 * expected to call SetParentWindow before ParentWindowCreated. The stored holder supplies the
 * native parent handle that the form's window is reparented into. ParentWindowDestroyed, or a null
 * holder, hides the form and detaches it again.
 */
namespace DXP
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public abstract class ExternalForm : SupportService, IExternalForm
    {
        /// <summary>
        /// The form that every Impl method acts on; set once by the constructor and read back
        /// through Frm.
        /// </summary>
        private BaseForm frm;
        /// <summary>
        /// Holder from the last SetParentWindow call, read by ParentWindowCreatedImpl to find the
        /// native parent; null until a holder is set.
        /// </summary>
        private IExternalFormHolder parentWindow;

        [DispId(0x31), EditorBrowsable(EditorBrowsableState.Never)]
        public void SetParentWindow(object argParentWindow)
        {
            // A host object that does not implement IExternalFormHolder arrives as null and is
            // treated like a removed parent.
            this.SetParentWindowImpl(argParentWindow as IExternalFormHolder);
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(50)]
        public void ParentWindowCreated()
        {
            this.ParentWindowCreatedImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x33)]
        public void ParentWindowDestroyed()
        {
            this.ParentWindowDestroyedImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x34)]
        public void GetBounds(ref int argLeft, ref int argTop, ref int argWidth, ref int argHeight)
        {
            this.GetBoundsImpl(ref argLeft, ref argTop, ref argWidth, ref argHeight);
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x35)]
        public string GetCaption()
        {
            return this.GetCaptionImpl();
        }

        [DispId(0x36), EditorBrowsable(EditorBrowsableState.Never)]
        public uint GetHandle()
        {
            return this.GetHandleImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x37)]
        public void Hide()
        {
            this.HideImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x38)]
        public void SetBounds(int argLeft, int argTop, int argWidth, int argHeight)
        {
            this.SetBoundsImpl(argLeft, argTop, argWidth, argHeight);
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x39)]
        public void SetFocus()
        {
            this.SetFocusImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x3a)]
        public void Show()
        {
            this.ShowImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x3b)]
        public void FocusFirstTabStop()
        {
            this.FocusFirstTabStopImpl();
        }

        public ExternalForm(BaseForm argFrm)
        {
            this.frm = argFrm;
        }

        protected virtual void GetBoundsImpl(ref int argLeft, ref int argTop, ref int argWidth, ref int argHeight)
        {
            // Reports the client area, so left and top are always 0: a form with a 300 by 200
            // client area yields 0, 0, 300, 200. SetBoundsImpl, by contrast, sets the outer bounds
            // in parent coordinates.
            Rectangle clientRectangle = this.frm.ClientRectangle;
            argLeft = clientRectangle.Left;
            argTop = clientRectangle.Top;
            argWidth = clientRectangle.Width;
            argHeight = clientRectangle.Height;
        }

        protected virtual uint GetHandleImpl()
        {
            // Reading Handle creates the native window if it does not exist yet; the value is
            // narrowed through int to a 32-bit unsigned number for the dispatch interface.
            return (uint) (int) this.frm.Handle;
        }

        protected virtual string GetCaptionImpl()
        {
            return this.frm.Text;
        }

        protected virtual void SetBoundsImpl(int argLeft, int argTop, int argWidth, int argHeight)
        {
            this.frm.SetBounds(argLeft, argTop, argWidth, argHeight);
        }

        protected virtual void SetFocusImpl()
        {
            // Focus is requested only when the form exists, is visible, is enabled and can take
            // focus; otherwise the call quietly does nothing.
            if (((this.frm != null) && this.frm.Visible) && (this.frm.Enabled && this.frm.CanFocus))
            {
                this.frm.Focus();
            }
        }

        protected virtual void FocusFirstTabStopImpl()
        {
            // Selects the first tab stop in tab order, searching nested containers; when no control
            // can take focus it falls back to focusing the form.
            if (!this.frm.SelectNextControl(null, true, true, true, true))
            {
                this.SetFocusImpl();
            }
        }

        protected virtual void ParentWindowCreatedImpl()
        {
            // Without a holder there is no window to embed into, so the form stays hidden.
            if (this.parentWindow == null)
            {
                this.HideImpl();
            }
            else
            {
                IntPtr parentHandle = (IntPtr) (long) this.parentWindow.GetParentWindow();
                // A zero handle gives no window to embed into, so the form is hidden rather than
                // shown on its own.
                if (parentHandle == IntPtr.Zero)
                {
                    this.HideImpl();
                }
                else
                {
                    // Reparenting comes before ShowImpl so that the window becomes visible only
                    // once it sits inside the host window.
                    WindowsAPI.SetParent(this.frm.Handle, parentHandle);
                    this.ShowImpl();
                }
            }
        }

        protected virtual void ParentWindowDestroyedImpl()
        {
            // Hides first, then detaches by passing a zero parent handle, so the window is not
            // left visible after its host window goes away.
            this.HideImpl();
            WindowsAPI.SetParent(this.frm.Handle, IntPtr.Zero);
        }

        protected virtual void SetParentWindowImpl(IExternalFormHolder argParentWindow)
        {
            // A non-null holder is only stored, and embedding waits for ParentWindowCreated; a
            // null holder runs the destroyed path at once.
            this.parentWindow = argParentWindow;
            if (argParentWindow == null)
            {
                this.ParentWindowDestroyedImpl();
            }
        }

        protected virtual void ShowImpl()
        {
            this.frm.Visible = true;
        }

        protected virtual void HideImpl()
        {
            this.frm.Visible = false;
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            // Each class in the hierarchy ORs its own service name onto the base answer, so an
            // instance answers for its own name and for every ancestor's name.
            return (base.SupportsServiceImpl(argServiceName) || (argServiceName == "ExternalForm"));
        }

        protected Control GetChildControl(string argCtrlName)
        {
            // Searches all nested containers by control Name and returns the first match; returns
            // null when there is no form or no match.
            if (this.frm == null)
            {
                return null;
            }
            Control[] foundControls = this.frm.Controls.Find(argCtrlName, true);
            if (foundControls.Length > 0)
            {
                return foundControls[0];
            }
            return null;
        }

        public BaseForm Frm
        {
            get
            {
                return this.frm;
            }
        }
    }
}
