/*
 * A modal WPF window that lists the projects from a SelectProjectVM and lets the user filter them,
 * sort them, open one or create a new one. The list is filtered by the text box and sorted by
 * clicking column headers, which adds an arrow adorner. Opening a project writes its Id into the
 * model, and creating one stores the new project; both then call OnOkButtonClick before the dialog
 * closes with DialogResult true. The file also has a bool-to-Visibility converter and a view model
 * over a BoardArea that keeps its restriction flags, comment and area type consistent with each
 * other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Interop;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Designer.Mechatronic.UI2.UserControls;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public partial class SelectProjectForm : Window
    {
        /// <summary>
        /// Null when the constructor's vm is not a SelectProjectVM; then no list is bound and
        /// CanCreateNewProject is false.
        /// </summary>
        public SelectProjectVM model { get; }

        public bool CanCreateNewProject
        {
            get { return model?.AllowCreateNewProject == true; }
        }

        /// <summary>
        /// Default view over the project list, or null when no model was given, which is why
        /// FilterChangedEventHandler uses a null-conditional Refresh.
        /// </summary>
        ICollectionView filteredView = null;
        /// <summary>
        /// The header that is currently sorted and its arrow adorner, kept so the next header click
        /// can remove the arrow and clear the old sort.
        /// </summary>
        GridViewColumnHeader lastSortedBy = null;
        SortArrow sortArrow = null;
        string windowTitle = null;

        public string WindowTitle { get { return windowTitle; } }

        /// <summary>
        /// These stay null unless MEF composition fills them, and ButtonNew_Click calls both, so
        /// the form must be composed before New is used.
        /// </summary>
        [Import]
        IProjectService projectService = null;
        [Import]
        IServerConnectionService connectionService = null;

        /// <summary>
        /// Starts true, so the first header click always sorts ascending; the descending default
        /// for date columns only applies once a header has already been sorted.
        /// </summary>
        private bool lastSortAsc = true;

        public SelectProjectForm(object vm, nint mainWindow, HostProduct hostProduct)
        {
            // The handle is created before InitializeComponent so that the owner can be set at
            // once. Under the Designer host the given window owns the dialog; otherwise the
            // process main window does.
            var helper = new WindowInteropHelper(this);
            helper.EnsureHandle();
            helper.Owner = hostProduct == HostProduct.MelnotroDesigner ? mainWindow : Process.GetCurrentProcess().MainWindowHandle;
            SelectProjectViewModel svm = null;
            SelectProjectVM projectModel = vm as SelectProjectVM;
            string source = string.Empty;
            if (projectModel != null)
            {
                model = projectModel;

                // The index is checked against both ends of the list; if it is out of range,
                // source stays empty and the title gets no " from ..." suffix.
                if (model.WorkspaceIndex >= 0 && model.WorkspaceItems != null && model.WorkspaceItems.Count > model.WorkspaceIndex)
                {
                    source = model.WorkspaceItems[model.WorkspaceIndex].Name;
                }

                {
                    // Projects are mapped to row view models and ordered newest Created first,
                    // which is the order shown until a header is clicked.
                    svm = new SelectProjectViewModel(from x in model.Projects select new ProjectDataViewModel { Name = x.Name, Author = x.CreatedBy, Created = x.CreatedAt, LastModified = x.LastModifiedAt, Description = x.Description, Id = x.ID } into c orderby c.Created descending select c);
                }
            }
            this.InitializeComponent();
            if (svm != null)
            {
                filteredView = CollectionViewSource.GetDefaultView(svm.ListOfProjects);
                // The predicate reads the text box each time it runs, so it only takes effect
                // after Refresh. A row passes if the filter is empty or appears, ignoring case, in
                // Name, Author or Description. For example, the filter "motor" keeps a row whose
                // name lacks it but whose description is "Stepper motor board". Items that are not
                // ProjectDataViewModel are always hidden.
                filteredView.Filter = p =>
                {
                    ProjectDataViewModel project = p as ProjectDataViewModel;
                    if (project != null)
                    {
                        var filter = textBoxFilter.Text;
                        if (!String.IsNullOrEmpty(filter))
                        {
                            if (String.IsNullOrEmpty(project.Name) || project.Name.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) == -1)
                            {
                                if (String.IsNullOrEmpty(project.Author) || project.Author.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) == -1)
                                {
                                    if (String.IsNullOrEmpty(project.Description) || project.Description.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) == -1)
                                        return false;
                                }
                            }
                        }
                        return true;
                    }
                    return false;
                };
                listView.ItemsSource = filteredView;
                listView.SelectionChanged += ListView_SelectionChanged;
            }
            // For example, a source of "Workspace A" gives "Select Project from Workspace A".
            windowTitle = "Select Project" + (string.IsNullOrEmpty(source) ? "" : $" from {source}");
            // ListView_SelectionChanged casts DataContext back to DataAccess, so this must stay a
            // DataAccess.
            DataContext = new DataAccess(this);
            // When creation is allowed, Open sits left-aligned with a 110 left margin; otherwise
            // it is right-aligned with a 100 right margin. The bottom margin is 9 in both cases.
            ButtonOpen.HorizontalAlignment = CanCreateNewProject ? HorizontalAlignment.Left : HorizontalAlignment.Right;
            ButtonOpen.Margin = new Thickness(CanCreateNewProject ? 110 : 0, 0, CanCreateNewProject ? 0 : 100, 9);
            this.Loaded += SelectProjectForm_Loaded;
        }

        void SelectProjectForm_Loaded(object sender, RoutedEventArgs e)
        {
            textBoxFilter.Focus(); // put the process' input focus on the text input
        }

        void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var da = (DataAccess)this.DataContext;
            ProjectDataViewModel project = listView.SelectedItem as ProjectDataViewModel;
            // Keeps the bound flag in step with whether an actual project row is selected.
            da.IsProjectSelected = project != null;
        }

        void FilterChangedEventHandler(object sender, TextChangedEventArgs args)
        {
            // Refresh re-runs the filter predicate for every item in the view.
            filteredView?.Refresh();
        }

        void ListViewDoubleClickHandler(object sender, MouseButtonEventArgs e)
        {
            var known = e.OriginalSource as FrameworkElement;
            // Only double clicks whose original source belongs to a project row act; clicks on
            // headers or empty space pass through. Setting Handled stops further routing.
            if (known != null && known.DataContext is ProjectDataViewModel)
            {
                e.Handled = true;
                HandleProjectSelected();
            }
        }

        private void HandleProjectSelected()
        {
            ProjectDataViewModel project = listView.SelectedItem as ProjectDataViewModel;
            // With no selection or an empty Id, the model is left untouched, but the dialog still
            // closes with DialogResult true.
            if (project != null && model != null && !string.IsNullOrEmpty(project.Id))
            {
                model.SelectedItemId = project.Id;
                model.OnOkButtonClick();
                
            }

            DialogResult = true;
        }

        void LVHeaderClickHandler(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader column = sender as GridViewColumnHeader;
            if (column != null)
            {
                // The column's DisplayMemberBinding path is used both as the sort property and to
                // choose the default direction, so each sortable column needs a Binding there.
                string field = (column.Column.DisplayMemberBinding as Binding).Path.Path;
                if (lastSortedBy != null)
                {
                    // The old arrow is removed and the old sort cleared, so only one sort
                    // description is ever active.
                    AdornerLayer.GetAdornerLayer(lastSortedBy)?.Remove(sortArrow);
                    listView.Items.SortDescriptions.Clear();
                    // Clicking the same header flips the direction. A different header starts
                    // descending for LastModified or Created and ascending otherwise. For example,
                    // clicking Name, then Created, gives descending; clicking Created again gives
                    // ascending.
                    if (lastSortedBy == column)
                        lastSortAsc = !lastSortAsc;
                    else
                    {
                        if (field.Equals("LastModified") || field.Equals("Created"))
                            lastSortAsc = false;
                        else
                            lastSortAsc = true;
                    }
                }

                lastSortedBy = column;
                // A new adorner is made on every click because SortArrow fixes its direction when
                // constructed.
                sortArrow = new SortArrow(lastSortedBy, lastSortAsc);
                AdornerLayer.GetAdornerLayer(lastSortedBy)?.Add(sortArrow);
                var dir = lastSortAsc ? ListSortDirection.Ascending : ListSortDirection.Descending;
                listView.Items.SortDescriptions.Add(new SortDescription(field, dir));
            }
        }

        private void ButtonNew_Click(object sender, RoutedEventArgs e)
        {
            // A null connection or a cancelled creation UI returns early and leaves the dialog
            // open. Only a created project is stored, reported to the model and closes the dialog.
            var online = connectionService.CheckConnectionStatus(false, false);
            if (online == null)
                return;
            var created = this.projectService.ShowProjectCreationUi(online);
            if (created == null)
                return;
            model.CreatedProject = created;
            model.OnOkButtonClick();
            DialogResult = true;
        }

        private void ButtonOpen_Click(object sender, RoutedEventArgs e)
        {
            HandleProjectSelected();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog without touching the model.
            DialogResult = false;
        }
    }

    /// <summary>
    /// True maps to Visible and false to Collapsed; any non-bool value maps to Hidden. ConvertBack
    /// returns true only for Visible.
    /// </summary>
    public class Bool2ToVisConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
            {
                bool boolValue = (bool)value;
                return boolValue ? Visibility.Visible : Visibility.Collapsed;
            }
            return Visibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is Visibility)
            {
                Visibility visValue = (Visibility)value;
                return visValue == Visibility.Visible;
            }
            return false;
        }
    }

    /// <summary>
    /// Draws a small filled triangle on a column header to show the sort direction.
    /// </summary>
    public class SortArrow : Adorner
    {
        private bool direction;

        /// <summary>
        /// Both shapes are 6 wide and 4 high; the ascending one points up and the descending one
        /// points down.
        /// </summary>
        private static Geometry ascGeometry =
            Geometry.Parse("M0 4L3 0L6 4Z");

        private static Geometry descGeometry =
            Geometry.Parse("M0 0L3 4L6 0Z");

        public SortArrow(UIElement element, bool dir) : base(element)
        {
            this.direction = dir;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // No arrow is drawn on headers narrower than 20 units.
            if (AdornedElement.RenderSize.Width < 20)
                return;

            // The triangle is placed 15 units from the right edge and centred vertically. For
            // example, a 100x25 header gives an offset of (85, 10), so the triangle spans x 85–91
            // and y 10–14.
            TranslateTransform transform = new TranslateTransform
                (
                    AdornedElement.RenderSize.Width - 15,
                    (AdornedElement.RenderSize.Height - 5) / 2
                );
            drawingContext.PushTransform(transform);

            drawingContext.DrawGeometry(Brushes.Black, null,
                this.direction ? ascGeometry : descGeometry);

            drawingContext.Pop();
        }
    }

    /// <summary>
    /// Wraps a BoardArea so it can be edited as none, keepout or comment. Every change is written
    /// straight to the wrapped BoardArea, and the related properties are notified.
    /// </summary>
    public class BoardAreaItemViewModel : UI2.ViewModels.ViewModelBase
    {
        public BoardAreaItemViewModel(BoardArea boardKeeput, bool canChangeAreaType, bool syncTextOnChange)
        {
            Keepout = boardKeeput;
            CanChangeAreaType = canChangeAreaType;
            ChangedTextSync = syncTextOnChange;
        }

        public bool CanChangeAreaType { get; private set; }
        public bool ReadOnlyAreaType => !CanChangeAreaType;

        public BoardArea Keepout { get; private set; }
        
        public string Name
        {
            get { return Keepout.Designator; }
        }

        /// <summary>
        /// Each For* setter writes its flag, and if Keepout.IsRestriction is then false, sets the
        /// flag back to true. It also raises IsKeepout, which is derived from the flags.
        /// </summary>
        public bool ForVia { get { return Keepout.RestrictsVia; }
            set { if (Keepout.RestrictsVia != value) 
                { Keepout.RestrictsVia = value; if (!Keepout.IsRestriction) Keepout.RestrictsVia = true; 
                    OnPropertyChanged(nameof(ForVia)); OnPropertyChanged(nameof(IsKeepout)); } } }
        public bool ForCopper { get { return Keepout.RestrictsCopper; }
            set { if (Keepout.RestrictsCopper != value) 
                { Keepout.RestrictsCopper = value; if (!Keepout.IsRestriction) Keepout.RestrictsCopper = true; 
                    OnPropertyChanged(nameof(ForCopper)); OnPropertyChanged(nameof(IsKeepout)); } } }
        public bool ForSMDPad { get { return Keepout.RestrictsSMDPad; }
            set { if (Keepout.RestrictsSMDPad != value) 
                { Keepout.RestrictsSMDPad = value; if (!Keepout.IsRestriction) Keepout.RestrictsSMDPad = true; 
                    OnPropertyChanged(nameof(ForSMDPad)); OnPropertyChanged(nameof(IsKeepout)); } } }
        public bool ForTHPad {  get { return Keepout.RestrictsTHPad; }
            set { if (Keepout.RestrictsTHPad != value) 
                { Keepout.RestrictsTHPad = value; if (!Keepout.IsRestriction) Keepout.RestrictsTHPad = true; 
                    OnPropertyChanged(nameof(ForTHPad)); OnPropertyChanged(nameof(IsKeepout)); } } }
        public bool ForTrack {  get { return Keepout.RestrictsTrack; }
            set { if (Keepout.RestrictsTrack != value) 
                { Keepout.RestrictsTrack = value; if (!Keepout.IsRestriction) Keepout.RestrictsTrack = true; 
                    OnPropertyChanged(nameof(ForTrack)); OnPropertyChanged(nameof(IsKeepout)); } } }

        /// <summary>
        /// The getter is true if any flag is set. The setter writes all five flags directly,
        /// bypassing the For* setters and their forced-true rule. Setting it true also turns
        /// comment mode off.
        /// </summary>
        public bool IsKeepout
        {
            get { return ForTrack || ForVia || ForCopper || ForSMDPad || ForTHPad; }
            set { Keepout.RestrictsTrack = value; Keepout.RestrictsVia = value; Keepout.RestrictsCopper = value; Keepout.RestrictsSMDPad = value; Keepout.RestrictsTHPad = value;
                if (value) IsComment = false;
                OnPropertyChanged(nameof(Enabled));
                OnPropertyChanged(nameof(ForTrack)); OnPropertyChanged(nameof(ForVia));
                OnPropertyChanged(nameof(ForCopper)); OnPropertyChanged(nameof(ForSMDPad)); OnPropertyChanged(nameof(ForTHPad));
            }
        }

        public bool IsComment
        {
            // A comment requires no restriction flags, a non-null Comment (an empty one counts)
            // and a placement other than AllLayer.
            get { return !IsKeepout && Comment != null && Keepout.Placement != BoardComponentPlacement.AllLayer; }
            set {
                var oldComment = Keepout.Comment;
                // Turning comment mode on gives a null comment an empty value so the getter sees
                // it, then clears all flags; turning it off sets the comment to null.
                // Notifications fire only if the comment reference changed.
                if (value) { if (Comment == null) Keepout.Comment = ""; IsKeepout = false; }
                else  { if (Comment != null) Keepout.Comment = null; }
                if (oldComment != Keepout.Comment)
                {
                    OnPropertyChanged(nameof(Comment));
                    OnPropertyChanged(nameof(IsComment));
                    OnPropertyChanged(nameof(Enabled));
                    OnPropertyChanged(nameof(IsKeepout));
                }
            }
        }

        public bool Enabled
        {
            get { return IsComment || IsKeepout; }
        }

        public string Layers
        {
            get
            {
                switch (Keepout.Placement)
                {
                    // Any placement not listed here yields an empty string.
                    case BoardComponentPlacement.AllLayer: return Common.Properties.LocalizedStrings.AllLayers;
                    case BoardComponentPlacement.BottomLayer: return Common.Properties.LocalizedStrings.BottomFace;
                    case BoardComponentPlacement.TopLayer: return Common.Properties.LocalizedStrings.TopFace;
                    default: return "";
                }
            }
        }

        public List<AreaType> AllAreaTypes
        {
            get
            {
                // Comment is left out for AllLayer because IsComment can never be true on that
                // placement.
                if (Keepout.Placement == BoardComponentPlacement.AllLayer)
                    return new List<AreaType>() { AreaType.NotSet, AreaType.Keepout };
                return new List<AreaType>() { AreaType.NotSet, AreaType.Keepout, AreaType.Comment };
            }
        }

        public AreaType AreaType
        {
            get
            {
                if (IsKeepout) return AreaType.Keepout;
                if (IsComment) return AreaType.Comment;
                return AreaType.NotSet;
            }
            set
            {
                // NotSet clears both modes. All three notifications are raised even when nothing
                // changed.
                switch(value)
                {
                    case AreaType.Keepout: IsKeepout = true; break;
                    case AreaType.Comment: IsComment = true; break;
                    default: IsComment = false; IsKeepout = false; break;
                }
                OnPropertyChanged(nameof(AreaType));
                OnPropertyChanged(nameof(IsComment));
                OnPropertyChanged(nameof(IsKeepout));
            }
        }

        public string Comment
        {
            get { return Keepout.Comment; }
            // A new value first switches to comment mode and clears the flags, and only then is
            // stored, so it replaces any empty placeholder set by IsComment.
            set { if (Keepout.Comment != value) { IsComment = true; IsKeepout = false; Keepout.Comment = value; OnPropertyChanged(nameof(Comment)); } }
        }

        bool isselected = false;

        public bool IsSelected
        {
            get { return isselected; }
            set
            {
                // A notification is raised only when the value actually changes.
                if (isselected != value)
                {
                    isselected = value;
                    OnPropertyChanged(nameof(IsSelected));
                }
            }
        }

        public bool ChangedTextSync { get; private set; }

        /// <summary>
        /// Always the inverse of ChangedTextSync, so exactly one of the two is true.
        /// </summary>
        public bool FocusLostTextSync { get { return !ChangedTextSync; } }
    }
}
