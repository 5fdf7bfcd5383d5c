/*
 * Base for dialog view models: Title, OkButtonText and IsButtonsVisible notify through
 * ViewModelBase.Set, and virtual read-only members let subclasses choose size, resizing, default
 * button, acceptance rule, settings key and help key. The model reaches its view only by raising
 * DialogAcceptRequested and DoSizeToContent.
 */
using System;
using Melnotro.Controls.Wpf.Documentation;

namespace Melnotro.Controls.Wpf.Dialogs
{
    public abstract class DialogModelBase : ViewModelBase
    {
        public event Action DialogAcceptRequested;
        private string title;
        private string okButtonText = "OK";
        private bool isButtonsVisible = true;

        /// <summary>
        /// Defaults to a predicate that always returns true; an override replaces it.
        /// </summary>
        public virtual Func<bool> CanAcceptFunc { get; } = () => true;
        public virtual bool IsOkButtonDefault { get; } = true;
        public virtual bool CanResize { get; } = true;

        protected DialogModelBase(string title)
        {
            this.title = title;
        }

        public string Title
        {
            get => title;
            set => Set(ref title, value);
        }

        public bool IsButtonsVisible
        {
            get => isButtonsVisible;
            set => Set(ref isButtonsVisible, value);
        }

        public virtual string OkButtonText
        {
            get => okButtonText;
            set => Set(ref okButtonText, value);
        }

        public virtual double? DefaultHeight => null;
        public virtual double? DefaultWidth => null;
        public virtual string SettingsKey => null;
        public virtual HelpKey HelpKey => null;
        public virtual bool IsSizeToContent => false;

        protected void OnDialogAcceptRequested()
        {
            DialogAcceptRequested?.Invoke();
        }

        /// <summary>
        /// Does nothing when nothing has subscribed to DoSizeToContent.
        /// </summary>
        public void SizeToContent() => DoSizeToContent?.Invoke();

        public event Action DoSizeToContent;
    }
}
