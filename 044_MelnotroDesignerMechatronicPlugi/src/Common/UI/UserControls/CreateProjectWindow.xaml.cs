/*
 * Shows a project-creation window owned by the host process's main window. On OK it marks the
 * dialog as accepted, lets CreateProjectVM act, and closes.
 */
using System.Diagnostics;
using System.Windows;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using System.Windows.Interop;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    /// <summary>
    /// Interaction logic for CreateProjectWindow.xaml
    /// </summary>
    public partial class CreateProjectWindow : Window
    {
        public CreateProjectWindow()
        {
            var interopHelper = new WindowInteropHelper(this);
            interopHelper.EnsureHandle();
            // The owner is assigned through the native handle before the XAML loads, so the window
            // stays above the host's main window.
            interopHelper.Owner = Process.GetCurrentProcess().MainWindowHandle;
            InitializeComponent();
        }

        public CreateProjectVM CreateProjectVM
        {
            get { return DataContext as CreateProjectVM; }
            set { DataContext = value; }
        }

        private void OKbutton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            // The view model's OK handler runs after DialogResult is set but before the window
            // closes.
            CreateProjectVM.OnOkButtonClick();
            Close();
        }
    }
}
