/*
 * Runs a modal dialog for choosing a project, wiring a ProjectsBrowserViewModel to grid clicks,
 * keys, focus changes and a filter box with a watermark. The constructor creates the native handle
 * first so a Win32 owner can be attached, then builds the XAML and hands the grid and dispatcher
 * to the view model. Double-click or Return on a folder entry goes back or opens that folder. On a
 * valid project, the dialog closes with a true result. The watermark is re-checked after
 * navigation and focus changes; it is hidden only when the filter gains focus.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    public partial class ChooseProject : Window
    {
        public ChooseProject(object projectsBrowserViewModel, nint mainWindow, HostProduct hostProduct)
        {
            // The owner is a raw window handle, so it is set through WindowInteropHelper on an
            // HWND that EnsureHandle creates before the window is shown.
            var helper = new WindowInteropHelper(this);
            helper.EnsureHandle();
            // Zero means no host window was passed. The process main window handle is used
            // instead, and that can itself be zero when the process has no main window.
            if (mainWindow != 0)
            {
                helper.Owner = mainWindow;
            }
            else
            {
                helper.Owner = Process.GetCurrentProcess().MainWindowHandle;
            }
            // The argument must really be a ProjectsBrowserViewModel. Otherwise the cast gives
            // null and the Initialize call below throws.
            this.ProjectsBrowserViewModel = projectsBrowserViewModel as ProjectsBrowserViewModel;
            // InitializeComponent must run before Initialize, because it creates projectDataGrid,
            // which is passed in.
            InitializeComponent();
            ProjectsBrowserViewModel.Initialize(this.Dispatcher, this.projectDataGrid, this);
            ProjectsBrowserViewModel.PropertyChanged += this.ProjectsBrowserViewModel_PropertyChanged;
        }

        private void ProjectsBrowserViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ProjectsBrowserViewModel.ShowFolders))
            {
                UpdateWatermarkVisibility();
            }
            if (e.PropertyName == nameof(ProjectsBrowserViewModel.Loading))
            {
                // The focus change is queued on the window's dispatcher, so it runs on the UI
                // thread after pending work, whichever thread raised Loading.
                this.Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    if (ProjectsBrowserViewModel.ShowFolders)
                    {
                        this.projectDataGrid.Focus();
                    }
                }));
            }
        }

        /// <summary>
        /// The view model is stored only as the DataContext. The getter returns null if the
        /// DataContext is replaced by another type.
        /// </summary>
        public ProjectsBrowserViewModel ProjectsBrowserViewModel
        {
            get
            {
                return DataContext as ProjectsBrowserViewModel;
            }
            set
            {
                DataContext = value;
            }
        }

        private void OKbutton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult ends a ShowDialog call, and IsOk records the same outcome on
            // the view model for code that holds only the view model.
            DialogResult = true;
            this.ProjectsBrowserViewModel.IsOk = true;
            this.Close();
        }

        /// <summary>
        /// Also called from the Return key with null event args, which are only passed on to
        /// OKbutton_Click.
        /// </summary>
        private void ProjectDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (ProjectsBrowserViewModel.IsValidProjectSelected)
            {
                OKbutton_Click(sender, e);
            }
            else
            {
                if (ProjectsBrowserViewModel.IsFolderSelected)
                {
                    // This assumes IsFolderSelected implies SelectedItem is a FolderViewModel; any
                    // other type would throw on the next line.
                    FolderViewModel folderViewModel = ProjectsBrowserViewModel.SelectedItem as FolderViewModel;
                    // A back-folder entry moves up one level instead of opening itself.
                    if (folderViewModel.FolderData.BackFolder)
                    {
                        this.ProjectsBrowserViewModel.Back();
                    }
                    else
                    {
                        this.ProjectsBrowserViewModel.CurrentFolder = folderViewModel.FolderData;
                    }
                    this.projectDataGrid.Focus();
                    UpdateWatermarkVisibility();
                }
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
        /// A preview handler runs before the DataGrid's own key handling. The key is not marked
        /// handled, so the grid still processes it, and nothing happens unless a folder is
        /// selected.
        /// </summary>
        private void projectDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (ProjectsBrowserViewModel.IsFolderSelected)
            {
                if (e.Key == Key.Return)
                {
                    this.ProjectDataGrid_MouseDoubleClick(sender, null);
                }
                else if (e.Key == Key.Back)
                {
                    this.ProjectsBrowserViewModel.Back();
                    this.projectDataGrid.Focus();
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
        /// This only ever shows the watermark. Hiding it is left to Filter_GotFocus, so with text
        /// in the filter the current visibility is kept.
        /// </summary>
        private void UpdateWatermarkVisibility()
        {
            if (string.IsNullOrEmpty(filter.Text))
            {
                watermark.Visibility = Visibility.Visible;
            }
        }

        private void Watermarkstd_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UpdateWatermarkVisibility();
        }

        private void ProjectDataGrid_Sorting(object sender, System.Windows.Controls.DataGridSortingEventArgs e)
        {
            // A column whose SortDirection is null or Descending gives false.
            this.ProjectsBrowserViewModel.SortAscending = e.Column.SortDirection == ListSortDirection.Ascending;
        }
    }
}
