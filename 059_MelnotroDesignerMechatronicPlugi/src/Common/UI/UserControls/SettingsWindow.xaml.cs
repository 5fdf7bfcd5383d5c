/*
 * Settings dialog whose code-behind edits the bound SettingsViewModel. It offers a folder picker
 * for the components folder, plus input filtering and arrow-key or button stepping for the maximum
 * hole size and the minimal component height. OK copies only the SmartSketchUpdate flag into
 * LocalSettingsUtils and closes with a true result.
 */
using Melnotro.Designer.Mechatronic.Plugin.Common.Infrastructure;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;
using Melnotro.Designer.Mechatronic.Utils;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : Window
    {
        public SettingsWindow()
        {
            var helper = new WindowInteropHelper(this) { Owner = Process.GetCurrentProcess().MainWindowHandle };
            helper.EnsureHandle();

            InitializeComponent();
        }

        public SettingsViewModel SettingsViewModel
        {
            get => DataContext as SettingsViewModel;
            set => DataContext = value;
        }

        private void OKbutton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            LocalSettingsUtils.SmartSketchUpdate = SettingsViewModel.SmartSketchUpdate;
            Close();
        }

        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            // The current folder seeds the picker; the view model changes only when Show returns
            // true, so cancelling keeps the old path.
            if (OpenFolderDialog.Show(SettingsViewModel.FolderForComponents, out string path))
            {
                SettingsViewModel.FolderForComponents = path;
            }
        }

        private bool IsValidNumber(string doublestring)
        {
            // Strips the current culture's decimal separator and passes only if every remaining
            // character is a digit; with a '.' separator, "3.5" becomes "35" and passes, while "-"
            // fails. An empty string passes, since All is true when there are no characters.
            return doublestring.Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, "").All(c => Char.IsDigit(c));
        }

        private void Holesize_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Marking the event handled drops the rejected text before the TextBox receives it.
            e.Handled = !IsValidNumber(e.Text);
        }

        private void Holesize_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The Up and Down arrows change the value by the view model's step; for example, 2.0
            // with a step of 0.5 becomes 2.5. No bounds are applied here.
            if (e.Key == Key.Up)
            {
                SettingsViewModel.MaxHolesSize += SettingsViewModel.MaxHolesSizeStep;
            }
            if (e.Key == Key.Down)
            {
                SettingsViewModel.MaxHolesSize -= SettingsViewModel.MaxHolesSizeStep;
            }
        }

        private void UpButton_Click(object sender, RoutedEventArgs e)
        {
            SettingsViewModel.MaxHolesSize += SettingsViewModel.MaxHolesSizeStep;
        }

        private void DownButton_Click(object sender, RoutedEventArgs e)
        {
            SettingsViewModel.MaxHolesSize -= SettingsViewModel.MaxHolesSizeStep;
        }

        /// <summary>
        /// Selecting all on focus lets new typing replace the whole value.
        /// </summary>
        private void Holesize_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as TextBox)?.SelectAll();
        }

        private void MinimalHeight_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Uses the same stepping as the hole size, applied to the minimal height with
            // MinimalHeightStep.
            if (e.Key == Key.Up)
            {
                SettingsViewModel.IgnoreComponentsSmallerThanHeight += SettingsViewModel.MinimalHeightStep;
            }
            if (e.Key == Key.Down)
            {
                SettingsViewModel.IgnoreComponentsSmallerThanHeight -= SettingsViewModel.MinimalHeightStep;
            }
        }

        private void MinimalHeight_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as TextBox)?.SelectAll();
        }

        private void MinimalHeight_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsValidNumber(e.Text);
        }

        private void UpButtonComp_Click(object sender, RoutedEventArgs e)
        {
            SettingsViewModel.IgnoreComponentsSmallerThanHeight += SettingsViewModel.MinimalHeightStep;
        }

        private void DownButtonComp_Click(object sender, RoutedEventArgs e)
        {
            SettingsViewModel.IgnoreComponentsSmallerThanHeight -= SettingsViewModel.MinimalHeightStep;
        }
    }
}
