/*
 * Error dialog that sends a crash report through CrashReporter, either directly or after the user
 * adds a comment in ExceptionReportWindow. Both paths first refresh the report with user info on
 * the UI thread. They then start the send on a pool thread and close without waiting for it.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Melnotro.Designer.Mechatronic.ErrorReporting;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    /// <summary>
    /// Interaction logic for ExceptionWindow.xaml
    /// </summary>
    public partial class ExceptionWindow : Window
    {
        public ExceptionWindow(IntPtr parentWindowHandle)
        {
            InitializeComponent();
            var helper = new WindowInteropHelper(this) { Owner = parentWindowHandle };
            helper.EnsureHandle();
        }

        public ExceptionReportVM ExceptionReportVM
        {
            get => DataContext as ExceptionReportVM;
            set => DataContext = value;
        }

        private void SendManually_Click(object sender, RoutedEventArgs e)
        {
            var exceptionReportVM = ExceptionReportVM;
            // The child dialog shares this window's view model, so a comment typed there is
            // already in exceptionReportVM when it returns; any result but true cancels the send
            // and keeps this window open.
            var dialog = new ExceptionReportWindow { Owner = this, ExceptionReportVM = exceptionReportVM };
            if (dialog.ShowDialog() != true)
                return;
            exceptionReportVM.UpdateReportWithUserInfo();
            // Task.Run keeps the network send off the UI thread; the lambda reads the local view
            // model copy, which stays valid after the window closes.
            Task.Run(() => CrashReporter.SendReport(exceptionReportVM.Exception, exceptionReportVM.ProductInformation, exceptionReportVM.ReportDetails, exceptionReportVM.Comment));
            Close();
        }

        private void Send_Click(object sender, RoutedEventArgs e)
        {
            var exceptionReportVM = ExceptionReportVM;
            exceptionReportVM.UpdateReportWithUserInfo();
            Task.Run(() => CrashReporter.SendReport(exceptionReportVM.Exception, exceptionReportVM.ProductInformation, exceptionReportVM.ReportDetails, exceptionReportVM.Comment));
            Close();
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
