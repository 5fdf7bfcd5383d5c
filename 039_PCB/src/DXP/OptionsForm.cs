using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace DXP
{
    /// <summary>
    /// Base for options pages; each public interface method forwards to a protected virtual Impl so
    /// derived pages override behaviour without touching the dispatch surface.
    /// </summary>
    public class OptionsForm : ServerViewForm, IOptionsPage, ISupportService
    {
        private bool modified = false;
        private bool isInSetStateControls = false;

        //IOptionsPage
        [DispId(668)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool GetModified()
        {
            return GetModifiedImpl();
        }

        [DispId(669)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetModified(bool argValue)
        {
            //There is a problem when object design interface forms have controls with events like
            //ItemIndexChanged, CheckChanged, TextChanged etc., where the events are fired during SetStateControls(),
            //thus modifying the option page. We use this flag to prevent this issue.
            if (isInSetStateControls)
                return;

            // The flag is stored before ClearModified runs, so an override that reads GetModified
            // sees false while clearing.
            modified = argValue;
            if (!argValue)
                ClearModified();
        }

        [DispId(670)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void GetStateControls()
        {
            GetStateControlsImpl();
        }

        [DispId(671)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetStateControls()
        {
            SetStateControlsImpl();
        }

        [DispId(1851)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int GetNotificationCode()
        {
            return GetNotificationCodeImpl();
        }

        [DispId(673)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetDefaultState()
        {
            SetDefaultStateImpl();
        }

        [DispId(674)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void PostEditControls()
        {
            PostEditControlsImpl();
        }

        [DispId(676)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool TryApplyFormOptions()
        {
            return TryApplyFormOptionsImpl();
        }

        [DispId(675)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_OptionsFormDataManager()
        {
            return CreateDataManager();
        }

        [DispId(2239)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetReadOnly(bool argReadOnly)
        {
            SetReadOnlyImpl(argReadOnly);
        }

        //ISupportService
        [DispId(1023)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool SupportsService(string argServiceName)
        {
            // Hides the base SupportsService with "new", so a derived form answers only these two
            // names through this type.
            return (argServiceName == "SupportService" ||
                    argServiceName == "OptionsPage");
        }

        //Implementation

        protected virtual bool GetModifiedImpl()
        {
            return modified;
        }

        protected virtual void GetStateControlsImpl()
        {
            //by default don't read any controls
        }

        //sets up state of controls before showing this form
        protected virtual void SetStateControlsImpl()
        {
            // The flag stays set only while ClearModified runs; control events fired after this
            // block will mark the page modified again.
            isInSetStateControls = true;
            try
            {
                ClearModified();
            }
            finally
            {
                isInSetStateControls = false;
            }
            // Set modified at the end of SetStateControls in the derived class if user actions during SetStateControls should make the page as modified.
        }

        protected virtual int GetNotificationCodeImpl()
        {
            // -1 is returned when the page has no notification code of its own.
            return -1;
        }

        protected virtual void SetDefaultStateImpl()
        {
            //by default don't reset any values
        }

        protected virtual void PostEditControlsImpl()
        {
            //by default don't have post processing of user inputs
        }

        /// <summary>
        /// Reads controls back into settings before reporting success; overrides that validate
        /// should return false to stop the apply.
        /// </summary>
        protected virtual bool TryApplyFormOptionsImpl()
        {
            //After everything is set, get the latest state out to commit all the options
            GetStateControls();
            return true;
        }

        protected virtual void ClearModified()
        {
        }

        /// <summary>
        /// Each call creates a new manager, so the host gets a separate instance every time it
        /// asks.
        /// </summary>
        protected virtual IOptionsFormDataManager CreateDataManager()
        {
            return new OptionsFormDataManager();
        }

        protected virtual void SetReadOnlyImpl(bool argReadOnly)
        {
            //by default there is no read only functionality
        }
    }
}
