/*
 * Shows a two-button question window owned by the host process's main window, and records the
 * user's choice on its ComponentsAmountQuestionVM before closing. Closing the window any other way
 * leaves ActionSelected as the view model already had it.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Interop;
using Melnotro.Designer.Mechatronic.Contracts.UI;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    /// <summary>
    /// Interaction logic for ComponentsAmountQuestionWindow.xaml
    /// </summary>
    public partial class ComponentsAmountQuestionWindow
    {
        public ComponentsAmountQuestionWindow()
        {
            InitializeComponent();
            
            var interopHelper = new WindowInteropHelper(this);
            // Here the handle is created after InitializeComponent, then owned by the process's
            // main window so the dialog stays above it.
            interopHelper.EnsureHandle();
            interopHelper.Owner = Process.GetCurrentProcess().MainWindowHandle;
        }

        public ComponentsAmountQuestionVM ComponentsAmountQuestionVm
        {
            get { return DataContext as ComponentsAmountQuestionVM; }
            set { DataContext = value; }
        }

        private void ButtonBuildAnyway_Click(object sender, RoutedEventArgs e)
        {
            // "Build anyway" maps to Positive and "Open settings" to Negative; the caller reads
            // ActionSelected once the window has closed.
            ComponentsAmountQuestionVm.ActionSelected = ComponentsAmountQuestionResult.Positive;
            Close();
        }

        private void ButtonOpenSettings_Click(object sender, RoutedEventArgs e)
        {
            ComponentsAmountQuestionVm.ActionSelected = ComponentsAmountQuestionResult.Negative;
            Close();
        }
    }
}
