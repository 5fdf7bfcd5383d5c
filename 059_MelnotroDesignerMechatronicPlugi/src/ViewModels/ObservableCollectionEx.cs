/*
 * Wraps an ObservableCollection so it can hold back change notifications and raises them on the
 * application's UI thread. While SupressNotification is true, each change only sets a pending
 * flag. Turning suppression off raises a single Reset if anything changed in between.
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

        /// <summary>
        /// Supress/Allow firing of the CollectionChanged event.
        /// </summary>
        public bool SupressNotification
        {
            get { return supressNotification; }
            set
            {
                supressNotification = value;
                if (!supressNotification && notificationSupressed)
                {
                    OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                    notificationSupressed = false;
                }
            }
        }

        /// <summary>
        /// Fire <see cref="NotifyCollectionChangedAction.Reset"/> event when notifications are enabled.
        /// </summary>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Batches notifications: many changes while suppressed become one Reset, and none is
            // raised if nothing changed.
            if (SupressNotification)
            {
                notificationSupressed = true;
                return;
            }

            // Changes made on a worker thread are reported to handlers on the UI thread, and the
            // caller waits until those handlers finish.
            Application.Current.Dispatcher.Invoke(() =>
            {
                base.OnCollectionChanged(e);
            });
        }
    }
}
