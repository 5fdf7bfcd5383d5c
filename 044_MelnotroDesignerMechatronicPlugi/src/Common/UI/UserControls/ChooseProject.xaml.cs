/*
 * Shows a window where the user browses folders and picks a project from a grid, with a
 * ProjectsBrowserViewModel as its DataContext. The constructor attaches a native owner window
 * before the XAML loads. It then hands the dispatcher, the grid and the window to the view model
 * and subscribes to the view model's property changes. Double-click or Enter on a row either
 * accepts a valid project, which sets DialogResult and IsOk, or moves into a folder or back out of
 * it. Backspace also moves back. A watermark over the filter box is hidden while the filter has
 * focus and shown again whenever the filter text is empty.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;
using System.Windows.Interop;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using System.Diagnostics;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    /// <summary>
    ///     Interaction logic for ChooseProject.xaml
    /// </summary>
    public partial class ChooseProject : Window
    {
        public ChooseProject(object projectsBrowserViewModel, IntPtr mainWindow, HostProduct hostProduct = HostProduct.None)
        {

            // EnsureHandle creates the native window handle before the window is shown, so a Win32
            // owner can be assigned and the dialog stays above that owner.
            var interopHelper = new WindowInteropHelper(this);
            interopHelper.EnsureHandle();
            if (mainWindow != IntPtr.Zero)
            {
                interopHelper.Owner = (IntPtr)mainWindow;
            }
            else
            {
                // With no handle supplied, the current process's main window becomes the owner; if
                // the process has no main window this handle is itself zero.
                interopHelper.Owner = Process.GetCurrentProcess().MainWindowHandle;
            }

            // The argument is typed object, so anything other than a ProjectsBrowserViewModel
            // gives a null DataContext here, and the Initialize call below then throws.
            ProjectsBrowserViewModel = projectsBrowserViewModel as ProjectsBrowserViewModel;

            InitializeComponent();
            // Must follow InitializeComponent, because projectDataGrid only exists once the XAML
            // has been loaded.
            ProjectsBrowserViewModel.Initialize(Dispatcher, projectDataGrid, this);
            ProjectsBrowserViewModel.PropertyChanged += ProjectsBrowserViewModel_PropertyChanged;
        }

        private void ProjectsBrowserViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ProjectsBrowserViewModel.ShowFolders))
            {
                UpdateWatermarkVisibility();
            }

            // BeginInvoke queues the focus change on the dispatcher rather than running it inside
            // the notification, and the grid is only focused when folders are shown.
            if (e.PropertyName == nameof(ProjectsBrowserViewModel.Loading))
            {
                Dispatcher.BeginInvoke(() =>
                {
                    if (ProjectsBrowserViewModel.ShowFolders)
                    {
                        projectDataGrid.Focus();
                    }
                });
            }
        }

        /// <summary>
        /// Backed by DataContext, so assigning it also rebinds the whole XAML.
        /// </summary>
        public ProjectsBrowserViewModel ProjectsBrowserViewModel
        {
            get { return DataContext as ProjectsBrowserViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Setting DialogResult tells a ShowDialog caller the choice was accepted, and IsOk records
        /// the same outcome on the view model for code that only holds the view model.
        /// </summary>
        private void OKbutton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            ProjectsBrowserViewModel.IsOk = true;
            Close();
        }

        private void ProjectDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A null CurrentItem, for example a double-click outside any row, keeps whatever
            // SelectedItem the view model already had.
            var item = (sender as DataGrid)?.CurrentItem as ItemViewModel;
            if (item != null)
            {
                ProjectsBrowserViewModel.SelectedItem = item;
            }

            if (ProjectsBrowserViewModel.IsValidProjectSelected)
            {
                OKbutton_Click(sender, e);
                return;
            }

            if (ProjectsBrowserViewModel.IsFolderSelected)
            {
                var folder = ProjectsBrowserViewModel.SelectedItem as FolderViewModel;
                // A folder entry flagged BackFolder acts as a "go up" row: it calls Back instead
                // of opening it as the current folder.
                if (folder.FolderData.BackFolder)
                {
                    ProjectsBrowserViewModel.Back();
                }
                else
                {
                    ProjectsBrowserViewModel.CurrentFolder = folder.FolderData;
                }
                projectDataGrid.Focus();
                UpdateWatermarkVisibility();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            filter.Focus();
        }

        private void projectDataGrid_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// PreviewKeyDown tunnels before the DataGrid's own key handling sees the key. Enter and
        /// Backspace are only acted on while a folder is selected. Enter reuses the double-click
        /// path with null event args, which that path only forwards to OKbutton_Click.
        /// </summary>
        private void projectDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (ProjectsBrowserViewModel.IsFolderSelected)
            {
                if (e.Key == Key.Enter)
                {
                    ProjectDataGrid_MouseDoubleClick (sender, null);
                }
                else if (e.Key == Key.Back)
                {
                    ProjectsBrowserViewModel.Back();
                    projectDataGrid.Focus();
                    UpdateWatermarkVisibility();
                }
            }
        }

        private void Filter_GotFocus(object sender, RoutedEventArgs e)
        {
            watermark.Visibility = Visibility.Hidden;
        }

        private void Filter_LostFocus(object sender, RoutedEventArgs e)
        {
            UpdateWatermarkVisibility();
        }

        private void ProjectDataGrid_GotFocus(object sender, RoutedEventArgs e)
        {
            UpdateWatermarkVisibility();
        }

        /// <summary>
        /// Only ever makes the watermark visible, and only when the filter is empty; hiding it
        /// happens solely in Filter_GotFocus.
        /// </summary>
        void UpdateWatermarkVisibility()
        {
            if (string.IsNullOrEmpty(filter.Text))
                watermark.Visibility = Visibility.Visible;
        }

        private void Watermarkstd_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UpdateWatermarkVisibility();
        }

        private void ProjectDataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // Copies whether the clicked column's SortDirection is Ascending; a column with no
            // direction yet (null) gives false.
            ProjectsBrowserViewModel.SortAscending=(e.Column.SortDirection == System.ComponentModel.ListSortDirection.Ascending);
        }
    }
}
