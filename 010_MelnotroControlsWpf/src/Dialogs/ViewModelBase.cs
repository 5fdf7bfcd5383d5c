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
    }
}
