/*
 * Adapts a WinForms BaseForm so the DXP host can embed it. The host calls SetParentWindow with a
 * holder and then ParentWindowCreated, which reparents the form's window under the holder's window
 * and shows it, or hides the form when there is no holder or the holder's handle is zero. Passing
 * a null holder, or calling ParentWindowDestroyed, hides the form and detaches it from its parent.
 * Bounds, caption, handle, focus and visibility calls all forward to the wrapped form through
 * overridable Impl methods.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace DXP
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public abstract class ExternalForm : SupportService, IExternalForm
    {
        /// <summary>
        /// Wrapped form, set once by the constructor. Most Impls dereference it without a null
        /// check; only SetFocusImpl and GetChildControl tolerate a null form.
        /// </summary>
        private BaseForm    frm     = null;
        /// <summary>
        /// Holder most recently passed to SetParentWindow; ParentWindowCreatedImpl reads it to find
        /// the window to embed into.
        /// </summary>
        private IExternalFormHolder      parentWindow = null;
        //=========================================
        public ExternalForm(BaseForm argFrm)
		{
			frm = argFrm;
		}
        //=========================================
        public BaseForm Frm
		{
            get { return frm; }
        }
        //=========================================
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(49)]
        public void SetParentWindow(System.Object argParentWindow) { this.SetParentWindowImpl(argParentWindow as IExternalFormHolder); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(50)]
        public void ParentWindowCreated() { this.ParentWindowCreatedImpl(); }
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(51)]
        public void ParentWindowDestroyed() { this.ParentWindowDestroyedImpl(); }
		/// <summary>
		/// Results come back through the ref parameters; GetBoundsImpl overwrites all four, so the
		/// incoming values are ignored.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(52)]
        public void GetBounds(ref Int32 argLeft, ref Int32 argTop, ref Int32 argWidth, ref Int32 argHeight)
        { this.GetBoundsImpl(ref argLeft, ref argTop, ref argWidth, ref argHeight); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(53)]
        public String GetCaption() { return this.GetCaptionImpl(); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(54)]
        public UInt32 GetHandle() { return this.GetHandleImpl(); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(55)]
        public void Hide() { this.HideImpl(); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(56)]
        public void SetBounds(Int32 argLeft, Int32 argTop, Int32 argWidth, Int32 argHeight)
        { this.SetBoundsImpl(argLeft, argTop, argWidth, argHeight); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(57)]
        public void SetFocus() { this.SetFocusImpl(); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(58)]
        public void Show() { this.ShowImpl(); }
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(59)]
        public void FocusFirstTabStop() { FocusFirstTabStopImpl(); }
        //==========================================
        protected virtual void GetBoundsImpl(ref Int32 argLeft, ref Int32 argTop, ref Int32 argWidth, ref Int32 argHeight)
        {
            // ClientRectangle starts at (0,0), so Left and Top come back as 0. Width and Height
            // give the client area, which is smaller than the outer size SetBounds sets when the
            // form has borders.
            Rectangle boundsRect = frm.ClientRectangle;
            argLeft     = boundsRect.Left;
            argTop      = boundsRect.Top;
            argWidth    = boundsRect.Width;
            argHeight   = boundsRect.Height;
        }
        //==========================================
        protected virtual UInt32 GetHandleImpl()
        {
            // The window handle is cast to UInt32 to fit the COM signature.
            return (UInt32)frm.Handle;
        }
        //==========================================
        protected virtual String GetCaptionImpl()
        {
            return frm.Text;
        }
        //==========================================
        protected virtual void SetBoundsImpl(Int32 argLeft, Int32 argTop, Int32 argWidth, Int32 argHeight)
        {
            frm.SetBounds(argLeft, argTop, argWidth, argHeight);
        }
        //==========================================
        protected virtual void SetFocusImpl()
        {
            // Focus is attempted only when the form exists, is visible and enabled, and can take
            // focus; otherwise the call does nothing.
            if ((frm != null) && frm.Visible && frm.Enabled && frm.CanFocus)
                frm.Focus();
        }
        //==========================================
        protected virtual void FocusFirstTabStopImpl()
        {
            // Selects the first tab stop in tab order, searching nested containers; when no control
            // can take focus it falls back to focusing the form.
            if (!frm.SelectNextControl(null, true, true, true, true))
            {
                // This fallback is still subject to SetFocusImpl's checks, so a hidden or disabled
                // form gets no focus.
                SetFocusImpl();
            }
        }
        //==========================================
        protected virtual void ParentWindowCreatedImpl()
        {
            // Without a holder there is nowhere to embed the form, so it stays hidden.
            if (parentWindow == null)
                HideImpl();
            else
            {
                IntPtr hwnd = (IntPtr)(long)(ulong)(parentWindow.GetParentWindow());
                // A zero handle is handled like having no holder: the form is hidden and not
                // reparented.
                if (hwnd == IntPtr.Zero)
                {
                    HideImpl();
                    return;
                }
                // The form is reparented first and shown afterwards, so it becomes visible only
                // once it sits inside the host window.
                WindowsAPI.SetParent(frm.Handle, hwnd);
                ShowImpl();
            }
        }
        //==========================================
        protected virtual void ParentWindowDestroyedImpl()
        {
            // The form is hidden before it is detached; IntPtr.Zero as the new parent releases it
            // from the host window.
            HideImpl();
            WindowsAPI.SetParent(frm.Handle, IntPtr.Zero);
        }
        //==========================================
        protected virtual void SetParentWindowImpl(IExternalFormHolder argParentWindow)
        {
            // The holder is stored first. A non-null holder takes effect only on the next
            // ParentWindowCreated call, while null detaches the form at once.
            parentWindow = argParentWindow;
            if (argParentWindow == null)
                ParentWindowDestroyedImpl();
        }
        //==========================================
        protected virtual void ShowImpl()
        {
            frm.Visible = true;
        }
        //==========================================
        protected virtual void HideImpl()
        {
            frm.Visible = false;
        }
        //==========================================
        protected override Boolean SupportsServiceImpl(String argServiceName)
        {
            // Adds "ExternalForm" to the accepted service names.
            return base.SupportsServiceImpl(argServiceName) || (argServiceName == "ExternalForm");
        }
        //==========================================
        protected System.Windows.Forms.Control GetChildControl(String argCtrlName)
        {
            // Searches the whole control tree, nested containers included, and returns the first
            // control whose Name matches. It returns null when the form is null or nothing
            // matches.
            if (frm == null)
                return null;
            else
            {
                Control[] tmpControlArray = frm.Controls.Find(argCtrlName, true);
                if (tmpControlArray.Length > 0)
                    return tmpControlArray[0];
                else
                    return null;
            }
        }
    }
}
