/*
 * Exposes an options form to the host as an options page. Each dispatch method forwards to a
 * protected virtual Impl. Each Impl casts the wrapped form to IOptionsPage and hands the call to
 * the form, so the form holds the real modified flag, control state and apply logic. With no form
 * present, the Impl methods return fixed results: false for the boolean queries, -1 for the
 * notification code and null for the data manager, and the commands do nothing.
 */
namespace DXP
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class OptionsPage : ExternalForm, IOptionsPage
    {
        /// <summary>
        /// The constructor narrows the accepted form type to OptionsForm; ExternalForm stores it,
        /// and every Impl reaches it again through Frm.
        /// </summary>
        public OptionsPage(OptionsForm argFrm) : base(argFrm)
        {
        }

        [DispId(0x29c), EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetModified()
        {
            return this.GetModifiedImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x29d)]
        public void SetModified(bool argValue)
        {
            this.SetModifiedImpl(argValue);
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x29e)]
        public void GetStateControls()
        {
            this.GetStateControlsImpl();
        }

        [DispId(0x29f), EditorBrowsable(EditorBrowsableState.Never)]
        public void SetStateControls()
        {
            this.SetStateControlsImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x2a0)]
        public int GetNotificationCode()
        {
            return this.GetNotificationCodeImpl();
        }

        [DispId(0x2a1), EditorBrowsable(EditorBrowsableState.Never)]
        public void SetDefaultState()
        {
            this.SetDefaultStateImpl();
        }

        [DispId(0x2a2), EditorBrowsable(EditorBrowsableState.Never)]
        public void PostEditControls()
        {
            this.PostEditControlsImpl();
        }

        [DispId(0x2a3), EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_OptionsFormDataManager()
        {
            // Returned as object so the dispatch interface carries it untyped; the typed value
            // comes from OptionsFormDataManagerImpl.
            return this.OptionsFormDataManagerImpl();
        }

        [DispId(0x2a4), EditorBrowsable(EditorBrowsableState.Never)]
        public bool TryApplyFormOptions()
        {
            return this.TryApplyFormOptionsImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x8bf)]
        public void SetReadOnly(bool argReadOnly)
        {
            this.SetReadOnlyImpl(argReadOnly);
        }

        protected virtual bool GetModifiedImpl()
        {
            if (this.Frm == null)
            {
                return false;
            }
            // The page keeps no state of its own; the answer comes from the form's IOptionsPage
            // implementation.
            return (this.Frm as IOptionsPage).GetModified();
        }

        protected virtual int GetNotificationCodeImpl()
        {
            if (this.Frm == null)
            {
                // -1 is the code reported when no form is attached.
                return -1;
            }
            return (this.Frm as IOptionsPage).GetNotificationCode();
        }

        protected virtual void GetStateControlsImpl()
        {
            if (this.Frm != null)
            {
                (this.Frm as IOptionsPage).GetStateControls();
            }
        }

        protected virtual void SetDefaultStateImpl()
        {
            if (this.Frm != null)
            {
                (this.Frm as IOptionsPage).SetDefaultState();
            }
        }

        protected virtual void PostEditControlsImpl()
        {
            if (this.Frm != null)
            {
                (this.Frm as IOptionsPage).PostEditControls();
            }
        }

        protected virtual bool TryApplyFormOptionsImpl()
        {
            if (this.Frm == null)
            {
                return false;
            }
            // Whether the options were applied is decided by the form; without a form the answer
            // is false.
            return (this.Frm as IOptionsPage).TryApplyFormOptions();
        }

        protected virtual void SetStateControlsImpl()
        {
            if (this.Frm != null)
            {
                (this.Frm as IOptionsPage).SetStateControls();
            }
        }

        protected virtual void SetModifiedImpl(bool argValue)
        {
            if (this.Frm != null)
            {
                (this.Frm as IOptionsPage).SetModified(argValue);
            }
        }

        protected virtual IOptionsFormDataManager OptionsFormDataManagerImpl()
        {
            if (this.Frm == null)
            {
                return null;
            }
            // Obtained through IOptionsPageHelper, not by calling the form directly, and typed as
            // IOptionsFormDataManager for subclasses.
            return IOptionsPageHelper.OptionsFormDataManager(this.Frm as IOptionsPage);
        }

        protected virtual void SetReadOnlyImpl(bool argReadOnly)
        {
            if (this.Frm != null)
            {
                (this.Frm as IOptionsPage).SetReadOnly(argReadOnly);
            }
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            // Adds "OptionsPage" to the names already answered by ExternalForm and SupportService.
            return (base.SupportsServiceImpl(argServiceName) || (argServiceName == "OptionsPage"));
        }
    }
}
