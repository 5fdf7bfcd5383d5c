/*
 * Modal comment form that ExceptionWindow opens over the same ExceptionReportVM; Send sets a true
 * dialog result, which ExceptionWindow treats as the signal to send the report.
 */
using System.Windows;
using System.Windows.Controls;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    /// <summary>
    /// Interaction logic for ExceptionReportWindow.xaml
    /// </summary>
    public partial class ExceptionReportWindow : Window
    {
        public ExceptionReportWindow() 
        { 
            InitializeComponent();
        }

        public ExceptionReportVM ExceptionReportVM
        {
            get => DataContext as ExceptionReportVM;
            set => DataContext = value;
        }

        private void Send_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus goes to the comment box on load so the user can type at once.
            comment.Focus();
        }
    }
}
