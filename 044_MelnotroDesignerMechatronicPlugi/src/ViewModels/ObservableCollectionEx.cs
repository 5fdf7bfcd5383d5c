/*
 * Holds back change notifications while suppression is on, raises one Reset when it is turned off,
 * and raises every notification through the application dispatcher.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        private bool notificationSupressed;

        private bool supressNotification;

        public bool SupressNotification
        {
            get => this.supressNotification;
            set
            {
                this.supressNotification = value;
                // Turning suppression off after at least one held change raises one Reset; turning
                // it on, or off with nothing held, raises nothing.
                if (this.supressNotification || !this.notificationSupressed)
                { return; }

                this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                this.notificationSupressed = false;
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (this.SupressNotification)
            {
                this.notificationSupressed = true;
                return;
            }

            // Invoke runs the handlers synchronously on the application's dispatcher thread,
            // whichever thread changed the collection.
            Application.Current.Dispatcher.Invoke(() => base.OnCollectionChanged(e));
        }
    }
}
