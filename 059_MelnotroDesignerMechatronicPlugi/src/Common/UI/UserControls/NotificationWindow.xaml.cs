/*
 * Toast-style window that announces incoming changes at the bottom-right of the desktop work area
 * and closes itself when a five-second DispatcherTimer fires. The static Show runs through the
 * application dispatcher, so it can be called from any thread. The button closes the toast and
 * runs the update action passed in by the caller.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    /// <summary>
    /// Interaction logic for NotificationWindow.xaml
    /// </summary>
    public partial class NotificationWindow : Window
    {
        private DispatcherTimer dispatcherTimer;
        private bool mousein;

        /// <summary>
        /// Callback passed to Show; only Button_Click runs it.
        /// </summary>
        Action updateAction;

        public NotificationWindow()
        {
            InitializeComponent();

            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += DispatcherTimer_Tick;
            dispatcherTimer.Interval = new TimeSpan(0, 0, 5);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var desktopWorkingArea = SystemParameters.WorkArea;
            // The work area leaves out the taskbar; for example, a work area ending at x 1920 with
            // Width 300 gives Left 1620.
            Left = desktopWorkingArea.Right - Width;
            Top = desktopWorkingArea.Bottom - Height;
        }

        public static void Show(string user, string change, Action updateAction)
        {
            NotificationWindow notificationWindow = null;

            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                notificationWindow = new NotificationWindow();
                notificationWindow.updateAction = updateAction;
                notificationWindow.commentText.Text = "Incoming changes from " + change;
                notificationWindow.Show();
            }));

            // The timer is started in a second dispatcher call, after the window has been shown.
            Application.Current.Dispatcher.Invoke(new Action(() => 
            {
                notificationWindow.dispatcherTimer.Start();
            }));
        }

        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Stopping and starting resets the interval, so while the pointer stays over the
            // window it gets another five seconds on each tick.
            if (mousein)
            {
                dispatcherTimer.Stop();
                dispatcherTimer.Start();
            }
            else
            {
                dispatcherTimer.Stop();
                Close();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            dispatcherTimer.Stop();
            Close();
            // The action runs after Close, on the UI thread that raised the click.
            updateAction.Invoke();
        }

        private void Window_MouseEnter(object sender, MouseEventArgs e)
        {
            mousein = true;
        }

        private void Window_MouseLeave(object sender, MouseEventArgs e)
        {
            mousein = false;
        }
    }
}
