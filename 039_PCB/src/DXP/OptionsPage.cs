/*
 * COM-facing wrapper for an options page. The host calls the DispId methods, each forwards to a
 * virtual Impl, and every Impl in turn forwards to the wrapped form through its IOptionsPage
 * interface. The wrapper holds no option state of its own; the modified flag, control state,
 * defaults and apply logic all live in the form. When no form is present, queries return false, -1
 * or null and commands do nothing.
 */
using System;
using System.ComponentModel;

namespace DXP
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class OptionsPage : ExternalForm, IOptionsPage
    {
        /// <summary>
        /// ExternalForm stores the form as a BaseForm, and the Impls below cast it back with as
        /// IOptionsPage and use the result unchecked, so the form passed here must implement
        /// IOptionsPage.
        /// </summary>
        public OptionsPage(OptionsForm argFrm) : base(argFrm) { }
        //==========================================
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(668)]
        public Boolean GetModified() { return GetModifiedImpl(); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(669)]
        public void SetModified(Boolean argValue) { SetModifiedImpl(argValue); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(670)]
        public void GetStateControls() { GetStateControlsImpl(); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(671)]
        public void SetStateControls() { SetStateControlsImpl(); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(672)]
        public Int32 GetNotificationCode() { return GetNotificationCodeImpl(); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(673)]
        public void SetDefaultState() { SetDefaultStateImpl(); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(674)]
        public void PostEditControls() { PostEditControlsImpl(); }
        /// <summary>
        /// Returns the data manager as a plain object for COM callers; OptionsFormDataManagerImpl
        /// obtains it.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(675)]
        public System.Object Internal_OptionsFormDataManager() { return OptionsFormDataManagerImpl(); }
        /// <summary>
        /// The result comes from the form, but false is also returned when there is no form, so
        /// callers cannot tell the two cases apart.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(676)]
        public Boolean TryApplyFormOptions() { return TryApplyFormOptionsImpl(); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(2239)]
        public void SetReadOnly(Boolean argReadOnly) { SetReadOnlyImpl(argReadOnly); }
        //==========================================
        protected virtual Boolean GetModifiedImpl()
        {
            if (Frm == null) return false;
            return ((Frm as IOptionsPage).GetModified());
        }
        protected virtual Int32 GetNotificationCodeImpl()
        {
            // Without a form, the reported code is -1.
            if (Frm == null) return -1;
            return ((Frm as IOptionsPage).GetNotificationCode());
        }
        protected virtual void GetStateControlsImpl()
        {
            if (Frm != null)
                (Frm as IOptionsPage).GetStateControls();
        }
        protected virtual void SetDefaultStateImpl()
        {
            if (Frm != null)
                (Frm as IOptionsPage).SetDefaultState();
        }
        protected virtual void PostEditControlsImpl()
        {
            if (Frm != null)
                (Frm as IOptionsPage).PostEditControls();
        }
        protected virtual Boolean TryApplyFormOptionsImpl()
        {
            if (Frm == null) return false;
            else return (Frm as IOptionsPage).TryApplyFormOptions();
        }
        protected virtual void SetStateControlsImpl()
        {
            if (Frm != null)
                (Frm as IOptionsPage).SetStateControls();
        }
        protected virtual void SetModifiedImpl(Boolean argValue)
        {
            if (Frm != null)
                (Frm as IOptionsPage).SetModified(argValue);
        }
        protected virtual IOptionsFormDataManager OptionsFormDataManagerImpl()
        {
            // The data manager is looked up through IOptionsPageHelper from the form's
            // IOptionsPage rather than held by this wrapper.
            if (Frm == null) return null;
            else return IOptionsPageHelper.OptionsFormDataManager(Frm as IOptionsPage);
        }
        protected virtual void SetReadOnlyImpl(Boolean argReadOnly)
        {
            if (Frm != null)
                (Frm as IOptionsPage).SetReadOnly(argReadOnly);
        }
        //==========================================
        protected override Boolean SupportsServiceImpl(String argServiceName)
        {
            // Adds "OptionsPage" to the accepted service names.
            return base.SupportsServiceImpl(argServiceName) || (argServiceName == "OptionsPage");
        }
    }
}
