/*
 * Modal prompt that stores the user's choice, build anyway or open settings, in the bound view
 * model's ActionSelected and then closes, so the caller reads that property once the window has
 * returned.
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
    public partial class ComponentsAmountQuestionWindow : Window
    {
        public ComponentsAmountQuestionWindow()
        {
            InitializeComponent();
            // The host process's main window becomes the native owner so this window stays above
            // it; EnsureHandle creates the native handle now so the owner link exists before the
            // window is shown.
            var helper = new WindowInteropHelper(this) { Owner = Process.GetCurrentProcess().MainWindowHandle };
            helper.EnsureHandle();
        }

        public ComponentsAmountQuestionVM ComponentsAmountQuestionVm
        {
            get => DataContext as ComponentsAmountQuestionVM;
            set => DataContext = value;
        }

        private void ButtonBuildAnyway_Click(object sender, RoutedEventArgs e)
        {
            // Closing from the title bar skips both handlers and leaves ActionSelected unchanged.
            ComponentsAmountQuestionVm.ActionSelected = ComponentsAmountQuestionResult.BuildAnyway;
            Close();
        }

        private void ButtonOpenSettings_Click(object sender, RoutedEventArgs e)
        {
            ComponentsAmountQuestionVm.ActionSelected = ComponentsAmountQuestionResult.OpenSettings;
            Close();
        }
    }
}
