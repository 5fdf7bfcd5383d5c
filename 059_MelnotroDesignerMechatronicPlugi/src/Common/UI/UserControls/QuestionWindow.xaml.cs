/*
 * Yes/no dialog owned by the native handle the caller supplies; each button writes the answer to
 * QuestionVM.YesSelected and passes it to the optional YesAction callback before closing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Melnotro.Designer.Mechatronic.Contracts.UI;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    /// <summary>
    /// Interaction logic for QuestionWindow.xaml
    /// </summary>
    public partial class QuestionWindow : Window
    {
        public QuestionWindow(IntPtr parentWindowHandle)
        {
            InitializeComponent();
            var helper = new WindowInteropHelper(this) { Owner = parentWindowHandle };
            helper.EnsureHandle();
        }

        public QuestionVM QuestionVM
        {
            get => DataContext as QuestionVM;
            set => DataContext = value;
        }

        /// <summary>
        /// YesAction runs for No as well, with false; closing from the title bar runs neither
        /// handler, so the callback is not invoked.
        /// </summary>
        private void ButtonNo_Click(object sender, RoutedEventArgs e)
        {
            QuestionVM.YesSelected = false;
            QuestionVM.YesAction?.Invoke(QuestionVM.YesSelected);
            Close();
        }

        private void ButtonYes_Click(object sender, RoutedEventArgs e)
        {
            QuestionVM.YesSelected = true;
            QuestionVM.YesAction?.Invoke(QuestionVM.YesSelected);
            Close();
        }
    }
}
