/*
 * Models one filterable field as a name, a display name and a list of selectable values, each
 * wrapped in a FieldFilterItemValue. The constructor subscribes to each wrapper's SelectedChanged,
 * so toggling any value raises PropertyChanged for AnySelectedFilterValue and then
 * SelectedValuesChanged on the item. GetActiveFilter yields the selected raw strings, and the
 * clear command deselects all values through the same event chain. Two items are equal when their
 * names are equal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf
{
    public class FieldFilterItem : NotifyPropertyChangedBase
    {
        public string Name { get; }
        public string DisplayName { get; }
        public ObservableCollection<FieldFilterItemValue> Values { get; }
        public ICommand ClearSelectedValuesCommand { get; }

        public bool AnySelectedFilterValue => Values.Where(v => v.Selected).Any();

        public bool IsExpanded { get; set; }

        public event EventHandler<EventArgs> SelectedValuesChanged; 
        
        protected virtual void OnSelectedValuesChanged()
        {
            SelectedValuesChanged?.Invoke(this, new EventArgs());
        }

        public IEnumerable<string> GetActiveFilter()
        {
            // Deferred LINQ: the selection is read when the caller enumerates the result, not when
            // this method returns.
            return Values.Where(v => v.Selected).Select(v => v.Value);
        }

        public FieldFilterItem(string name, string displayName, IEnumerable<string> values)
        {
            Name = name;
            DisplayName = displayName;
            Values = new ObservableCollection<FieldFilterItemValue>(CreateFilterValueViewModels(values));
            ClearSelectedValuesCommand = new RelayCommand<object>(p => ClearSelectedValues());
        }

        private List<FieldFilterItemValue> CreateFilterValueViewModels(IEnumerable<string> values)
        {
            var filterValueViewModels = new List<FieldFilterItemValue>();
            // A null values sequence leaves the list empty rather than throwing.
            if (values != null)
            {
                foreach (var filterValue in values)
                {
                    var filterValueViewModel = new FieldFilterItemValue(filterValue);
                    filterValueViewModel.SelectedChanged += FieldFilterValueSelectedChanged;
                    filterValueViewModels.Add(filterValueViewModel);
                }
            }

            return filterValueViewModels;
        }

        private void FieldFilterValueSelectedChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(AnySelectedFilterValue));
            OnSelectedValuesChanged();
        }

        private void ClearSelectedValues()
        {
            foreach (var value in Values)
            {
                // Each value that was selected fires its own change, so clearing three selected
                // values raises SelectedValuesChanged three times.
                value.Selected = false;
            }
        }

        public override int GetHashCode()
        {
            // Hashes by Name alone to stay consistent with Equals; a null name hashes to 0.
            return Name?.GetHashCode() ?? 0;
        }

        protected bool Equals(FieldFilterItem other)
        {
            return Equals(Name, other?.Name);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type check, so an instance of a derived type never equals a plain
            // FieldFilterItem with the same name.
            if (obj.GetType() != GetType()) return false;
            return Equals((FieldFilterItem)obj);
        }
    }
}
