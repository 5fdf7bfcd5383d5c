namespace Melnotro.Controls.Wpf.Dialogs
{
    using System.Runtime.CompilerServices;

    public class ViewModelBase : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Fills propertyName with the calling member's name, so setters can call it without an
        /// argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Help topic of the view the model is shown in; null when it has none.
        /// </summary>
        public virtual string HelpTopic => null;

        /// <summary>
        /// Releases what the view model holds when its view closes.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
