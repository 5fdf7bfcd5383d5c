/*
 * Modal dialog for creating a project; only the OK button sets a true dialog result, so closing
 * any other way makes ShowDialog return false.
 */
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using System.Diagnostics;
using System.Windows;
using System.Windows.Interop;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    public partial class CreateProjectWindow : Window
    {
        public CreateProjectWindow()
        {
            // The host's main window is set as owner, and its handle is created before
            // InitializeComponent runs.
            var helper = new WindowInteropHelper(this) { Owner = Process.GetCurrentProcess().MainWindowHandle };
            helper.EnsureHandle();

            InitializeComponent();
        }

        public CreateProjectVM CreateProjectVM
        {
            get => DataContext as CreateProjectVM;
            set => DataContext = value;
        }

        private void OKbutton_Click(object sender, RoutedEventArgs e)
        {
            // The dialog result is set before the view model is told about the click.
            DialogResult = true;
            CreateProjectVM.OnOkButtonClick();
            Close();
        }
    }
}
