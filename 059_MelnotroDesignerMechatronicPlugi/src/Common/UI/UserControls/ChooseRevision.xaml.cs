/*
 * Shows revision history as selectable tiles and confirms the choice through the dialog result.
 * The view model receives a task that loads the items. When that task finishes, the items are
 * added on the dispatcher, newest first, and the one whose DesignUrl matches the current revision
 * is preselected. Loading then turns off. OnlyTagged limits the visible items to tagged ones.
 * SelectedItem is the first item flagged as selected.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    public partial class ChooseRevision : Window
    {
        public ChooseRevision(Window owner, ChooseRevisionVM chooseRevisionVM)
        {
            this.Owner = owner;
            this.ChooseRevisionVM = chooseRevisionVM;
            InitializeComponent();
        }

        public ChooseRevisionVM ChooseRevisionVM
        {
            get
            {
                return DataContext as ChooseRevisionVM;
            }
            set
            {
                DataContext = value;
            }
        }
        private void OKbutton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.Close();
        }

        private void tileborder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The sender must be a Border whose DataContext is a HistoryItemViewModel; otherwise
            // itemμ is null and the next line throws.
            HistoryItemViewModel itemμ = ((System.Windows.Controls.Border)sender).DataContext as HistoryItemViewModel;
            if (itemμ.IsSelectable)
            {
                itemμ.IsSelected = true;
                // On a double-click the first click has already selected the item, so the second
                // click only confirms.
                if (e.ClickCount == 2)
                {
                    OKbutton_Click(sender, e);
                }
            }
        }
    }

    public class ChooseRevisionVM : ViewModelBase
    {
        private bool onlytagged = false;
        /// <summary>
        /// Loading starts true, and Ready starts false, until the load task completes.
        /// </summary>
        private bool loading = true;
        public ChooseRevisionVM(Task<List<HistoryItemViewModel>> modelsLoadTask, DesignRevisionData selectedRevision, Dispatcher dispatcher)
        {
            // This must be the UI dispatcher, because Resivions is bound to the view and filled
            // through it.
            Dispatcher = dispatcher;
            Resivions = new System.Collections.ObjectModel.ObservableCollection<HistoryItemViewModel>();
            // The continuation runs off the UI thread. A failed or cancelled load leaves the list
            // empty.
            modelsLoadTask.ContinueWith((t) => InitialiseModels(selectedRevision,
                t.Exception != null || t.IsCanceled ? new List<HistoryItemViewModel>() : t.Result));
        }

        private void InitialiseModels(DesignRevisionData selectedRevision, List<HistoryItemViewModel> models)
        {
            // Invoke blocks the continuation thread until the whole batch has been added on the UI
            // thread.
            this.Dispatcher.Invoke(() => {
                Loading = false;

                // Newest first: items created at 12:00 and 10:00 are listed 12:00, then 10:00.
                foreach (var revisionData in models.OrderByDescending(m => m.CreatedAt))
                {
                    // Every item gets a reference to the same shared collection.
                    revisionData.AllItems = Resivions;
                    
                    Resivions.Add(revisionData);
                    // selectedRevision must not be null. An item without DesignRevisionData
                    // compares null here, so it matches only if the selected DesignUrl is also
                    // null.
                    if (selectedRevision.DesignUrl == revisionData.DesignRevisionData?.DesignUrl)
                    {
                        revisionData.IsSelectedInternal = true;
                    }
                    else
                    {
                        revisionData.IsSelectedInternal = false;
                    }
                    revisionData.IsVisible = true;
                }

                // These are raised after the fill, so bindings re-read OnlyTaggedEnabled, which is
                // computed from the items now present.
                OnPropertyChanged(nameof(this.OnlyTaggedEnabled));
                OnPropertyChanged(nameof(this.OnlyTagged));
            }
            );
        }

        public System.Collections.ObjectModel.ObservableCollection<HistoryItemViewModel> Resivions { get; set; }

        public bool Loading
        {
            get
            {
                return loading;
            }
            set
            {
                loading = value;
                OnPropertyChanged(nameof(Loading));
                OnPropertyChanged(nameof(Ready));
            }
        }

        /// <summary>
        /// Computed on every read; change notification is raised only once, after loading.
        /// </summary>
        public bool OnlyTaggedEnabled
        {
            get
            {
                return Resivions.Any(r => r.HasTag);
            }
        }

        public bool OnlyTagged
        {
            get
            {
                return onlytagged;
            }
            set
            {
                // Re-setting the same value skips both the visibility pass and the notification.
                if (onlytagged != value)
                {
                    onlytagged = value;
                    foreach (var rev in Resivions)
                    {
                        if(onlytagged)
                        {
                            rev.IsVisible = rev.HasTag;
                        }
                        else
                        {
                            rev.IsVisible = true;
                        }
                    }
                    OnPropertyChanged(nameof(OnlyTagged));
                }
            }
        }

        public Dispatcher Dispatcher { get; set; }

        public bool Ready => !Loading;

        /// <summary>
        /// Returns null when no item is selected, including while loading.
        /// </summary>
        public HistoryItemViewModel SelectedItem => Resivions.FirstOrDefault(r => r.IsSelected);
    }
}
