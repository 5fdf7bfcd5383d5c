/*
 * Shows the item presenters built by an ICollectionSource, lets the user move the selected one up
 * or down, and sends every presenter change back to the source together with the current order.
 * The items collection is filled by BuildItems, which subscribes to each presenter's
 * ModelPropertyChanged. When Sorted is set, the displayed list is ordered by name, while a
 * separate queue keeps the source order used for moves and updates. BeginUpdate and EndUpdate
 * batch changes and end with one forced update. While an update is being pushed, Counter is held,
 * so OnSourceChanged ignores the echo instead of rebuilding.
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using DevExpress.Data.Extensions;
using Melnotro.Controls.Wpf;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class CollectionViewModel : ViewModelBase
    {
        public const string IndexPropertyName = "Index";
        /// <summary>
        /// Source-order copy of the presenters. It is filled only when Sorted is true and is what
        /// moves and updates use in that mode.
        /// </summary>
        private readonly ObservableCollection<CollectionItemPresenterBase> queue;
        private readonly SourcedCollection<CollectionItemPresenterBase> items;
        private readonly Counter counter;
        private readonly int collectionId;
        private ICollectionSource owner;

        /// <summary>
        /// Nesting depth of BeginUpdate calls. Updates to the owner are suppressed while it is
        /// above zero.
        /// </summary>
        private int updateCount;
        /// <summary>
        /// Id of the last selected item, or 0 when nothing is selected. OnSourceChanged uses it to
        /// reselect the same item after a rebuild.
        /// </summary>
        private int lastId;
        private CollectionItemPresenterBase selectedItem;
        private ICommand moveUpCommand;
        private ICommand moveDownCommand;

        public bool FastMove { get; set; }
        public bool Sorted { get; set; }
        public StateGroupCollection StateGroups { get; }

        public ReadOnlyObservableCollection<CollectionItemPresenterBase> Items
        {
            get { return items.AsReadonly; }
        }

        public CollectionViewModel(ICollectionSource owner, StateGroupCollection stateGroups = null, 
            int collectionId = 0)
        {
            this.owner = owner;
            Sorted = false;
            FastMove = true;
            StateGroups = stateGroups;
            this.collectionId = collectionId;
            counter = new Counter();
            queue = new ObservableCollection<CollectionItemPresenterBase>();
            items = new SourcedCollection<CollectionItemPresenterBase>(BuildItems);
        }

        private void Clear()
        {
            if (items == null)
                return;
            // Unsubscribing stops discarded presenters from pushing changes to the owner after the
            // list is rebuilt.
            foreach (var item in items)
                item.ModelPropertyChanged -= OnModelPropertyChanged;
            queue.Clear();
            items.Clear();
        }

        public override void Dispose()
        {
            Clear();
            owner = null;
        }

        public IDisposable BeginUpdate()
        {
            // Calls nest. After two BeginUpdate calls, the first dispose brings the count to 1 and
            // does nothing; the second brings it to 0 and sends one forced update.
            ++updateCount;
            return new EventDisposable(EndUpdate);
        }

        public void EndUpdate()
        {
            --updateCount;
            if (updateCount == 0)
                UpdateItemModel(null, null, true);
        }

        private IEnumerable<CollectionItemPresenterBase> BuildItems()
        {
            var presenters = owner.BuildItemPresenters(collectionId);
            foreach (var presenter in presenters)
                presenter.ModelPropertyChanged += OnModelPropertyChanged;
            // When unsorted, queue is left untouched and the presenters become the items in source
            // order.
            if (!Sorted) 
                return presenters;
            queue.Clear();
            queue.AddRange(presenters);
            // The displayed list is ordered by Name, while queue keeps the unsorted source order
            // for moves.
            return presenters.OrderBy(p => p.Name);
        }

        public void OnSourceChanged()
        {
            // Source changes made by this view model's own UpdateItemModel arrive while the
            // counter is held. Skipping them avoids a rebuild in the middle of the update.
            if (counter.IsCounting)
                return;
            // lastId is saved before the rebuild. If no rebuilt item has that Id, FirstOrDefault
            // returns null and the selection is cleared.
            var saveSelection = lastId;
            Clear();
            items.Update();
            SelectedItem = items.FirstOrDefault(i => i.Id == saveSelection);
        }

        protected void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateItemModel(sender as CollectionItemPresenterBase, e.PropertyName);
        }

        private void UpdateItemModel(CollectionItemPresenterBase item, string propertyName, bool force = false)
        {
            // Inside a batch, every update is dropped. EndUpdate sends a single forced one
            // instead.
            if (updateCount > 0)
                return;
            // A sender that is not a presenter gives a null item, and that is ignored unless the
            // call is forced.
            if (item == null && !force)
                return;
            // The counter is held for the whole owner call, which is what OnSourceChanged checks.
            using (new CounterLogic(counter))
            {
                owner.UpdateItemModel(collectionId, item, propertyName, GetOrderedItems());
            }
        }

        #region Publics
        public CollectionItemPresenterBase SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (selectedItem != value)
                {
                    selectedItem = value;
                    // Cleared to 0 when the selection becomes null.
                    lastId = selectedItem?.Id ?? 0;
                    OnPropertyChanged("SelectedItem");
                }
            }
        }

        public ICommand MoveUpCommand
        {
            get
            {
                // Created on first read. Its can-execute check reruns CanMoveUpSelected, so the
                // command is disabled when nothing is selected or the item is already first.
                return 
                    moveUpCommand ?? (moveUpCommand
                        = new RelayCommand<object>(o => MoveUpSelected(), o => CanMoveUpSelected()));
            }
        }

        public ICommand MoveDownCommand
        {
            get 
            { 
                return 
                    moveDownCommand ?? (moveDownCommand 
                        = new RelayCommand<object>(o => MoveDownSelected(), o => CanMoveDownSelected())); 
            }
        }
        #endregion

        private ObservableCollection<CollectionItemPresenterBase> GetOrderedItems()
        {
            // In sorted mode, moves reorder queue, not the name-sorted list on screen.
            return Sorted ? queue : items;
        }

        private void MoveUpSelected()
        {
            if (!CanMoveUpSelected())
                return;
            var index = GetOrderedItems().FindIndex(c => c == SelectedItem);
            Move(index, true);    
        }

        private bool CanMoveUpSelected()
        {
            if (SelectedItem == null)
                return false;
            var index = GetOrderedItems().FindIndex(c => c == SelectedItem);
            // FindIndex returns -1 for an item not in the list, so that case also gives false.
            return index > 0;
        }

        private void MoveDownSelected()
        {
            if (!CanMoveDownSelected())
                return;
            var index = GetOrderedItems().FindIndex(c => c == SelectedItem);
            Move(index, false);
        }

        private bool CanMoveDownSelected()
        {
            if (SelectedItem == null)
                return false;
            var all = GetOrderedItems();
            var index = all.FindIndex(c => c == SelectedItem);
            return index < all.Count - 1;
        }

        private void Move(int index, bool directionUp)
        {
            int newIndex;
            if (!GetNextIndex(index, directionUp, out newIndex))
                return;
            var all = GetOrderedItems();
            all.Move(index, newIndex);
            // The moved item is reported under the Index property name, and the whole reordered
            // list goes with it.
            UpdateItemModel(all[newIndex], IndexPropertyName);
        }

        private bool GetNextIndex(int index, bool directionUp, out int newIndex)
        {
            newIndex = index;
            var allItems = GetOrderedItems();
            // Fast moves apply only to a visible item, and only when at least one visible item
            // lies in the direction of the move.
            var fastMove = FastMove && allItems[index].Visible;
            fastMove = fastMove && (directionUp ? allItems.Take(index) : allItems.Skip(index + 1))
                .Any(i => i.Visible);
            // Example: with A visible, B hidden, C hidden and D visible, moving D up from index 3
            // steps to 2, then 1 (both hidden), and stops at 0 where A is visible. So D moves to
            // 0, passing A and the hidden items together.
            do
            {
                newIndex += directionUp ? -1 : 1;
            } while (fastMove && !allItems[newIndex].Visible && newIndex > 0 && newIndex < allItems.Count - 1);
            // Reports no move when the index did not change or the target falls outside the list.
            return index != newIndex && newIndex >= 0 && newIndex < allItems.Count;
        }
    }
}
