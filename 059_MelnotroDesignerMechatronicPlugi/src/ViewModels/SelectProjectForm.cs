using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Interop;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    /// <summary>
    /// Handles Select Project in RESTful API Implementation
    /// </summary>
    public partial class SelectProjectForm : Window
    {
        ICollectionView filteredView;

        GridViewColumnHeader lastSortedBy;
        SortArrow sortArrow;
        string windowTitle;
        bool lastSortAsc = true;

        #region Imports

        /// <summary>
        /// Provides access to projects - filter, open, create...
        /// </summary>
        [Import]
        IProjectService projectService;

        /// <summary>
        /// Provides access to server connection manager
        /// </summary>
        [Import]
        IServerConnectionService connectionService;

        #endregion

        #region Properties

        /// <summary>
        /// Get Select Project view-model object passed from "server plugin"
        /// </summary>
        public SelectProjectVM model
        {
            get;
        }

        /// <summary>
        /// Is user specifically allowed to create new project?
        /// </summary>
        public bool CanCreateNewProject
        {
            get
            {
                // A missing model means creation is not allowed.
                return model?.AllowCreateNewProject ?? false;
            }
        }

        /// <summary>
        /// Provide WindowTitle to UI
        /// </summary>
        public string WindowTitle
        {
            get
            {
                return windowTitle;
            }
        }

        #endregion

        /// <summary>
        /// Constructor for Select Project form
        /// </summary>
        /// <param name="vm">view model</param>
        /// <param name="mainWindow">host application main window handle</param>
        /// <param name="hostProduct">this form is displayed by host product</param>
        public SelectProjectForm(object vm, IntPtr mainWindow, HostProduct hostProduct)
        {
            // The window handle must exist before an owner handle can be assigned through
            // WindowInteropHelper.
            new WindowInteropHelper(this).EnsureHandle();
            // When the host is OpenProject, the passed main window owns the dialog. Otherwise the
            // current process's main window does. CenterOwner in the XAML positions the dialog
            // against this owner.
            new WindowInteropHelper(this).Owner = (hostProduct == HostProduct.OpenProject) ? mainWindow : Process.GetCurrentProcess().MainWindowHandle;

            SelectProjectViewModel operations = null;
            string workspaceName = string.Empty;

            //Importing type from Server Plugin:
            if (vm is SelectProjectVM serverVM)
            {
                model = serverVM;

                // A negative or out-of-range WorkspaceIndex, or a null WorkspaceItems, leaves
                // workspaceName empty, so the title carries no workspace part.
                if (0 <= serverVM.WorkspaceIndex && serverVM.WorkspaceItems != null && serverVM.WorkspaceItems.Count > serverVM.WorkspaceIndex)
                {
                    workspaceName = serverVM.WorkspaceItems[serverVM.WorkspaceIndex].Name;
                }

                // Projects are copied into row view-models and start ordered newest Created first,
                // before any header has been clicked.
                operations = new SelectProjectViewModel(serverVM.Projects.Select(x => new ProjectDataViewModel
                {
                    Name = x.Name,
                    Author = x.CreatedBy,
                    Created = x.CreatedAt,
                    LastModified = x.LastModifiedAt,
                    Description = x.Description,
                    Id = x.ID
                }).OrderByDescending(c => c.Created));
            }



            // This must run before listView, textBoxFilter or the buttons are touched, because
            // XAML creates those fields.
            InitializeComponent();

            // When vm is not a SelectProjectVM, no list source or filter is set up, and
            // filteredView stays null.
            if (operations != null)
            {
                // The filter is set on the default view shared by this collection, and the
                // ListView shows that same view.
                filteredView = CollectionViewSource.GetDefaultView(operations.ListOfProjects);
                filteredView.Filter = CustomContainsFilter;

                listView.ItemsSource = filteredView;

                listView.SelectionChanged += ListView_SelectionChanged;
            }

            // For a workspace named "Main", the title is "Select Project from Main". With no
            // workspace name, it is just "Select Project".
            windowTitle = "Select Project" + (string.IsNullOrEmpty(workspaceName) ? "" : " from " + workspaceName);

            //Setting datacontext for button enable/disable:
            DataContext = new DataAccess(this);
            // When New is visible, it occupies the left corner, so Open sits 110 from the left
            // beside it. Otherwise Open moves right, 100 from the edge, next to Cancel.
            ButtonOpen.HorizontalAlignment = CanCreateNewProject ? HorizontalAlignment.Left : HorizontalAlignment.Right;
            ButtonOpen.Margin = new Thickness((CanCreateNewProject) ? 110.0 : 0.0, 0, (CanCreateNewProject) ? 0 : 100, 9.0);

            Loaded += SelectProjectForm_Loaded;
        }


        /// <summary>
        /// Setting focus to filtering text box
        /// </summary>
        void SelectProjectForm_Loaded(object sender, RoutedEventArgs e)
        {
            textBoxFilter.Focus();
        }

        /// <summary>
        /// Handles List item selection change definition
        /// Set IsProjectSelected property to true
        /// </summary>
        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((DataAccess)DataContext).IsProjectSelected = listView.SelectedItem is ProjectDataViewModel data;
        }

        /// <summary>
        /// Rebuilds filter when changed(every key stroke)
        /// </summary>
        private void FilterChangedEventHandler(object sender, TextChangedEventArgs args)
        {
            // Refresh re-runs CustomContainsFilter over every item, so filtering follows each
            // keystroke.
            filteredView?.Refresh();
        }

        /// <summary>
        /// Filter handler, name, author or description must contain filtered text
        /// </summary>
        private bool CustomContainsFilter(object item)
        {
            // Items that are not ProjectDataViewModel are never shown.
            if (item is ProjectDataViewModel itemInfo)
            {
                string filterText = textBoxFilter.Text;

                // An empty filter text shows every project.
                if (!string.IsNullOrEmpty(filterText))
                {
                    // A project matches when its name, author or description contains the text,
                    // ignoring case. A null or empty field never matches. For example, "pump"
                    // matches a name "Main Pump".
                    if (string.IsNullOrEmpty(itemInfo.Name) || itemInfo.Name.IndexOf(filterText, StringComparison.InvariantCultureIgnoreCase) == -1)
                    {
                        if (string.IsNullOrEmpty(itemInfo.Author) || itemInfo.Author.IndexOf(filterText, StringComparison.InvariantCultureIgnoreCase) == -1)
                        {
                            return !string.IsNullOrEmpty(itemInfo.Description) && itemInfo.Description.IndexOf(filterText, StringComparison.InvariantCultureIgnoreCase) != -1;
                        }
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Double clicked project item triggers opening project, if nothing selected ignoring...
        /// </summary>
        private void ListViewDoubleClickHandler(object sender, MouseButtonEventArgs e)
        {
            if (e.OriginalSource is FrameworkElement element && element.DataContext is ProjectDataViewModel)
            {
                e.Handled = true;
                HandleProjectSelected();
            }
        }

        /// <summary>
        /// Triggers "open project" decision, if something selected.
        /// Sets Ok button pressed status to model.
        /// Closes the window with True result
        /// </summary>
        private void HandleProjectSelected()
        {
            if (listView.SelectedItem is ProjectDataViewModel selectedProject && model != null && !string.IsNullOrEmpty(selectedProject.Id))
            {
                model.SelectedItemId = selectedProject.Id;
                model.OnOkButtonClick();
            }
            this.DialogResult = true;
        }

        /// <summary>
        /// Handles column header click, column sorting...
        /// </summary>
        private void LVHeaderClickHandler(object sender, RoutedEventArgs e)
        {
            if (sender is GridViewColumnHeader headerClicked)
            {
                // The sort key is the path of the column's DisplayMemberBinding. This requires
                // every sortable column to use a plain Binding, and its path must name a property
                // of ProjectDataViewModel.
                string col = (headerClicked.Column.DisplayMemberBinding as Binding).Path.Path;
                // On the very first header click, lastSortAsc keeps its initial true, so even a
                // date column first sorts ascending.
                if (lastSortedBy != null)
                {
                    // Remove arrow from previously sorted header
                    AdornerLayer.GetAdornerLayer(lastSortedBy)?.Remove(sortArrow);

                    // Clear existing sorting information, to allow multi sorting
                    listView.Items.SortDescriptions.Clear();

                    // Clicking the same header again flips the direction. Clicking a different
                    // header resets the direction, and date columns start descending.
                    if (lastSortedBy == headerClicked)
                    {
                        lastSortAsc = !lastSortAsc;
                    }
                    else
                    {
                        // Sort date descending for first time
                        if (col.Equals("LastModified") || col.Equals("Created"))
                        {
                            lastSortAsc = false;
                        }
                        else
                        {
                            lastSortAsc = true;
                        }
                    }
                }
                // A new arrow is created on each click, because a SortArrow fixes its direction
                // when it is constructed. The old arrow was removed above so only one header shows
                // an arrow.
                lastSortedBy = headerClicked;
                sortArrow = new SortArrow(lastSortedBy, lastSortAsc);
                AdornerLayer.GetAdornerLayer(lastSortedBy)?.Add(sortArrow);

                ListSortDirection direction = (lastSortAsc) ? ListSortDirection.Ascending : ListSortDirection.Descending;
                SortDescription description = new SortDescription(col, direction);

                // Only one SortDescription is ever present, since the list is cleared before a new
                // one is added on any click after the first.
                listView.Items.SortDescriptions.Add(description);
            }
        }

        /// <summary>
        /// Create new project button handler object.
        /// Create new project passing it to new model VM for further processing on server plugin side
        /// </summary>
        private void ButtonNew_Click(object sender, RoutedEventArgs e)
        {
            // A null connection cancels creation and leaves the dialog open.
            ServerConnectionData connection = connectionService.CheckConnectionStatus(false, false);
            if (connection == null)
            {
                return;
            }

            ProjectData created = projectService.ShowProjectCreationUi(connection);

            // If project creation was successful, open the project
            if (created != null)
            {
                // The created project is handed over through the model, and the dialog closes with
                // a true result.
                model.CreatedProject = created;
                model.OnOkButtonClick();
                this.DialogResult = true;
            }
        }

        /// <summary>
        /// Open project button handler object - issues the project open operation
        /// </summary>
        private void ButtonOpen_Click(object sender, RoutedEventArgs e)
        {
            HandleProjectSelected();
        }

        /// <summary>
        /// Cancel button handling object
        /// Closes the window with False result
        /// </summary>
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }

    /// <summary>
    /// Value converter
    /// </summary>
    public class Bool2ToVisConverter : IValueConverter
    {
        /// <summary>
        /// Converting bool to visibility..... and that's it.....
        /// </summary>
        /// <param name="value">bool value</param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns>Translated visibility value</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool test)
            {
                return test ? Visibility.Visible : Visibility.Collapsed;
            }
            // A non-bool value gives Hidden, not Collapsed, so the element still keeps its layout
            // space.
            return Visibility.Hidden;
        }

        /// <summary>
        /// Converting visibility back to bool
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Visibility test)
            {
                return test == Visibility.Visible;
            }
            return false;
        }
    }

    /// <summary>
    /// Sorting arrow adorner - showing arrow when sorting of column done
    /// </summary>
    public class SortArrow : Adorner
    {
        /// <summary>
        /// Static part of geometry - arrow upwards (ascending sort)
        /// </summary>
        static Geometry ascGeometry = Geometry.Parse("M0 4L3 0L6 4Z");

        /// <summary>
        /// Static part of geometry - arrow downwards (descending sort)
        /// </summary>
        static Geometry descGeometry = Geometry.Parse("M0 0L3 4L6 0Z");

        private bool direction;

        /// <summary>
        /// Constructor for adorner
        /// </summary>
        public SortArrow(UIElement element, bool dir) : base(element)
        {
            this.direction = dir;
        }

        /// <summary>
        /// Rendering adorner - arrow geometry is chosen by sort direction
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // Headers narrower than 20 get no arrow, leaving room for the header text.
            if (AdornedElement.RenderSize.Width < 20)
                return;

            // The arrow is 6 wide and 4 high. It starts 15 from the right edge and is roughly
            // centred vertically. For a 120 by 24 header, the offset is (105, 9.5).
            TranslateTransform transform = new TranslateTransform(
                AdornedElement.RenderSize.Width - 15,
                (AdornedElement.RenderSize.Height - 5) / 2);
            // The transform must be popped after drawing so it does not affect later drawing in
            // this context.
            drawingContext.PushTransform(transform);

            drawingContext.DrawGeometry(Brushes.Black, null, (this.direction) ? ascGeometry : descGeometry);

            drawingContext.Pop();
        }
    }
}
