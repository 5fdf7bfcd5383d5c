using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Melnotro.Controls.Wpf.AutoComplete.Model;

namespace Melnotro.Controls.Wpf.AutoComplete
{
    /// <summary>
    /// The candidates of a completion window: CompletionData holds every source object, and
    /// SelectItem narrows them to the ones matching the typed text.
    /// </summary>
    public class AutoCompletionList : NotifyPropertyChangedBase
    {
        private IIntelliSenseSourceObject selectedItem;
        private IReadOnlyList<IIntelliSenseSourceObject> filteredItems = Array.Empty<IIntelliSenseSourceObject>();

        public IList<IIntelliSenseSourceObject> CompletionData { get; } = new ObservableCollection<IIntelliSenseSourceObject>();

        public IReadOnlyList<IIntelliSenseSourceObject> FilteredItems
        {
            get => filteredItems;
            private set => Set(ref filteredItems, value);
        }

        public IIntelliSenseSourceObject SelectedItem
        {
            get => selectedItem;
            set => Set(ref selectedItem, value);
        }

        /// <summary>
        /// Keeps the candidates whose name contains the text (ignoring case): names that start with
        /// it first, then by higher Priority, then by name. Empty text keeps every candidate. The
        /// first candidate is selected, or none when nothing matches.
        /// </summary>
        public void SelectItem(string text)
        {
            text ??= string.Empty;
            FilteredItems = CompletionData
                .Where(item => NameOf(item).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                .OrderByDescending(item => NameOf(item).StartsWith(text, StringComparison.OrdinalIgnoreCase))
                .ThenByDescending(item => item.Priority)
                .ThenBy(NameOf, StringComparer.CurrentCultureIgnoreCase)
                .ToList();
            SelectedItem = FilteredItems.FirstOrDefault();
        }

        /// <summary>
        /// Moves the selection by offset within the filtered candidates, stopping at either end.
        /// </summary>
        public void MoveSelection(int offset)
        {
            if (FilteredItems.Count == 0) return;
            var index = SelectedItem == null ? -1 : FilteredItems.ToList().IndexOf(SelectedItem);
            index = Math.Max(0, Math.Min(FilteredItems.Count - 1, index + offset));
            SelectedItem = FilteredItems[index];
        }

        private static string NameOf(IIntelliSenseSourceObject item) => item.Name ?? item.Text ?? string.Empty;
    }
}
