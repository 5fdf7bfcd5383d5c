/*
 * Shows a growing window over the first items of a source collection. Items starts with the first
 * initialExpandedSize entries. Show More adds up to showMoreSize more, Show Less removes that many
 * but never goes below the initial size, and Reset returns to the initial size. After every
 * change, UpdateNumbers recomputes the counts and the Can flags, which the commands' can-execute
 * checks read. If the source raises collection-change notifications, the window is rebuilt on each
 * change, and Dispose removes that handler.
 */
namespace Melnotro.ActiveManufacturing.ViewModels
{
    using Melnotro.Infrastructure.Data;
    using Melnotro.Infrastructure.Extensions;
    using Melnotro.Infrastructure.Wpf.Commands;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows.Input;

    public class ShowMoreListViewModel<T> : ObservableObject, IDisposable
    {
        /// <summary>
        /// Default number of items in the window when none is given, and the floor the window never
        /// shrinks below.
        /// </summary>
        public const int DefaultInitialExpandedSize = 5;
        public const int DefaultShowMoreSize = 10;

        private readonly IReadOnlyCollection<T> source;
        private readonly int initialExpandedSize;
        private readonly int showMoreSize;
        private readonly SimpleCommand showMoreCommand;
        private readonly SimpleCommand showLessCommand;
        private readonly SimpleCommand resetCommand;

        private string name;
        private int total;
        private int shown;
        private int remain;
        private bool canShowMore;
        private bool canShowLess;
        private bool canReset;

        public ShowMoreListViewModel(
            IReadOnlyCollection<T> source,
            string name = null,
            int initialExpandedSize = DefaultInitialExpandedSize,
            int showMoreSize = DefaultShowMoreSize)
        {
            this.source = source;
            this.initialExpandedSize = initialExpandedSize;
            this.showMoreSize = showMoreSize;

            this.showMoreCommand = new SimpleCommand(this.ShowMoreExecuted, this.ShowMoreCanExecute);
            this.showLessCommand = new SimpleCommand(this.ShowLessExecuted, this.ShowLessCanExecute);
            this.resetCommand = new SimpleCommand(this.ResetExecuted, this.ResetCanExecute);

            this.Name = name;

            // Example: with 12 source items and the default sizes, Items gets 5, Total is 12 and
            // Remain is 7.
            this.Items.AddRange(source.Take(initialExpandedSize));
            this.Total = source.Count;
            this.Remain = this.Total - this.Items.Count;
            this.UpdateNumbers();

            // While subscribed, the source holds a reference to this object until Dispose
            // unsubscribes.
            if (source is INotifyCollectionChanged sourceCc)
            {
                sourceCc.CollectionChanged += this.Source_CollectionChanged;
            }
        }

        public void Dispose()
        {
            if (this.source is INotifyCollectionChanged sourceCc)
            {
                sourceCc.CollectionChanged -= this.Source_CollectionChanged;
            }
        }

        public ObservableCollection<T> Items { get; } = new ObservableCollection<T>();

        public ICommand ShowMoreCommand => this.showMoreCommand;

        public ICommand ShowLessCommand => this.showLessCommand;

        public ICommand ResetCommand => this.resetCommand;

        public string Name
        {
            get => this.name;
            set => this.Set(ref this.name, value);
        }

        public int Total
        {
            get => this.total;
            private set => this.Set(ref this.total, value);
        }

        public int Shown
        {
            get => this.shown;
            private set => this.Set(ref this.shown, value);
        }

        public int Remain
        {
            get => this.remain;
            private set => this.Set(ref this.remain, value);
        }

        public bool CanShowMore
        {
            get => this.canShowMore;
            private set => this.Set(ref this.canShowMore, value);
        }

        public bool CanShowLess
        {
            get => this.canShowLess;
            private set => this.Set(ref this.canShowLess, value);
        }

        public bool CanReset
        {
            get => this.canReset;
            private set => this.Set(ref this.canReset, value);
        }

        #region Commands

        private bool ShowMoreCanExecute()
        {
            return this.CanShowMore;
        }

        private void ShowMoreExecuted()
        {
            // Asks for more items than the source may hold, and Take stops at its end. With 12
            // items and 5 shown, 15 are requested and all 12 appear.
            this.Items.SynchronizeIndexedWith(this.source.Take(this.Shown + this.showMoreSize));
            this.UpdateNumbers();
        }

        private bool ShowLessCanExecute()
        {
            return this.CanShowLess;
        }

        private void ShowLessExecuted()
        {
            // Shrinks by one page but not below the initial size. With 18 shown, 8 stay; with 12
            // shown, Max(5, 2) gives 5.
            this.Items.SynchronizeIndexedWith(this.source.Take(Math.Max(this.initialExpandedSize,
                this.Shown - this.showMoreSize)));
            this.UpdateNumbers();
        }

        private bool ResetCanExecute()
        {
            return this.CanReset;
        }

        private void ResetExecuted()
        {
            this.Items.SynchronizeIndexedWith(this.source.Take(this.initialExpandedSize));
            this.UpdateNumbers();
        }

        #endregion Commands

        private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Keeps the current window length, but at least the initial size. Inserts or removals
            // in the source then shift items into or out of view without changing how many are
            // requested.
            this.Items.SynchronizeIndexedWith(this.source.Take(Math.Max(this.initialExpandedSize, this.Shown)));
            this.UpdateNumbers();
        }

        private void UpdateNumbers()
        {
            // Read again from the source each time, so Total follows changes to the source.
            this.Total = this.source.Count;
            this.Shown = this.Items.Count;
            this.Remain = this.source.Count - this.Shown;
            this.CanShowMore = this.Shown < this.Total;
            // Show Less is offered only once the window is larger than its initial size.
            this.CanShowLess = this.Shown > this.initialExpandedSize;
            // Needs more than one page beyond the initial size. With the defaults, one Show More
            // reaches 15 items and Reset stays off; a second one enables it.
            this.CanReset = this.Shown > this.initialExpandedSize + this.showMoreSize;
        }
    }
}
