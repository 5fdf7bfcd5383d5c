/*
 * Shows a window of revision history tiles for the user to pick one, together with the view model
 * that fills it. The view model receives a task that produces HistoryItemViewModels. When the task
 * completes, the items are sorted newest first and added to Resivions on the dispatcher thread.
 * The item whose DesignUrl matches the given revision is flagged as selected. Loading and Ready
 * drive the busy state of the UI, and OnlyTagged filters the tiles down to tagged revisions.
 * Clicking a selectable tile selects it; a double-click also accepts the dialog.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.ComponentModel;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;
using System.Collections.ObjectModel;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    /// <summary>
    /// Interaction logic for ChooseRevision.xaml
    /// </summary>
    public partial class ChooseRevision : Window
    {
        public ChooseRevision(Window owner, ChooseRevisionVM chooseRevisionVM)
        {
            // The owner and DataContext are set before InitializeComponent, so bindings resolve
            // against the view model as soon as the XAML loads.
            Owner = owner;
            this.ChooseRevisionVM = chooseRevisionVM;
            InitializeComponent();
        }

        public ChooseRevisionVM ChooseRevisionVM
        {
            get { return DataContext as ChooseRevisionVM; }
            set { DataContext = value; }
        }

        private void OKbutton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void tileborder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Assumes the sender is a Border whose DataContext is a HistoryItemViewModel; anything
            // else makes the next line throw.
            var itemVM = (sender as Border).DataContext as HistoryItemViewModel;
            if (itemVM.IsSelectable)
            {
                itemVM.IsSelected = true;
                // The first click of a double-click has already selected the tile, so the second
                // click only needs to accept the dialog.
                if (e.ClickCount == 2)
                {
                    OKbutton_Click(sender, e);
                }
            }
        }
    }

    public class ChooseRevisionVM : ViewModelBase
    {
        public ObservableCollection<HistoryItemViewModel> Resivions { get; set; }

        private bool loading = true;

        public bool Loading
        {
            get { return loading; }
            // Ready is derived from Loading, so both notifications are raised.
            set { loading = value; OnPropertyChanged(nameof(Loading)); OnPropertyChanged(nameof(Ready)); }
        }

        private bool onlytagged = false;

        /// <summary>
        /// Recomputed on each read; the UI is told to re-read it only after the models are loaded.
        /// </summary>
        public bool OnlyTaggedEnabled => Resivions.Any(r => r.HasTag);

        public bool OnlyTagged
        {
            get
            {
                return onlytagged;
            }
            set
            {
                // Only a real change reapplies visibility to every item. True shows tagged items
                // only; false makes all items visible again.
                if (onlytagged != value)
                {
                    onlytagged = value;
                    foreach(var r in Resivions)
                    {
                        if(onlytagged)
                        {
                            r.IsVisible = r.HasTag;
                        }
                        else
                        {
                            r.IsVisible = true;
                        }
                    }

                    OnPropertyChanged();
                }
            }
        }

        public bool Ready => !Loading;

        /// <summary>
        /// Null when no item is selected.
        /// </summary>
        public HistoryItemViewModel SelectedItem => Resivions.FirstOrDefault(r => r.IsSelected);

        public System.Windows.Threading.Dispatcher Dispatcher { get; set; }

        public ChooseRevisionVM(Task<List<HistoryItemViewModel>> modelsLoadTask, DesignRevisionData selectedRevision, System.Windows.Threading.Dispatcher dispatcher)
        {
            Dispatcher = dispatcher;
            Resivions = new ObservableCollection<HistoryItemViewModel>();
            // The continuation runs on a pool thread, so InitialiseModels marshals its collection
            // work to the dispatcher. A failed or cancelled load leaves the list empty.
            modelsLoadTask.ContinueWith(t =>
            {
                // These flags are checked before Result, which would otherwise rethrow the failure
                // as an AggregateException.
                if (t.Exception != null || t.IsCanceled)
                {
                    InitialiseModels(selectedRevision, new List<HistoryItemViewModel>());
                    return;
                }
                InitialiseModels(selectedRevision, t.Result);
            });
        }

        private void InitialiseModels(DesignRevisionData selectedRevision, List<HistoryItemViewModel> models)
        {
            // Invoke blocks the continuation's thread until the collection work has finished on
            // the UI thread. Loading is cleared first. selectedRevision is dereferenced on every
            // item, so it must not be null. A model with null DesignRevisionData compares as null
            // and matches only a null DesignUrl. Example: items created at 10:00 and 11:00 are
            // added as 11:00, then 10:00.
            Dispatcher.Invoke(() =>
            {
                Loading = false;
                foreach (var model in models.OrderByDescending(m => m.CreatedAt))
                {
                    // Each item gets a reference to the shared collection it is being added to.
                    model.AllItems = Resivions;
                    Resivions.Add(model);

                    if (selectedRevision.DesignUrl == model.DesignRevisionData?.DesignUrl)
                    {
                        model.IsSelectedInternal = true;
                    }
                    else
                    {
                        model.IsSelectedInternal = false;
                    }

                    model.IsVisible = true;
                }

                // Both notifications come after all items are added, because OnlyTaggedEnabled
                // depends on the collection's contents.
                OnPropertyChanged(nameof(OnlyTaggedEnabled));
                OnPropertyChanged(nameof(OnlyTagged));
            });
        }
    }
}
