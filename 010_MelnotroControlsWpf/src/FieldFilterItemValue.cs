/*
 * Wraps one filter value string with a Selected flag that notifies bindings and listeners when it
 * flips.
 */
using System;

namespace Melnotro.Controls.Wpf
{
    public class FieldFilterItemValue : NotifyPropertyChangedBase
    {
        private bool selected;

        public event EventHandler<EventArgs> SelectedChanged;

        public bool IsExpanded { get; set; }

        public string Value { get; }

        public FieldFilterItemValue(string value)
        {
            Value = value;
        }

        public bool Selected
        {
            get { return selected; }
            set
            {
                // Assigning the current value does nothing; PropertyChanged is raised before
                // SelectedChanged, so bindings update before FieldFilterItem reacts.
                if (selected != value)
                {
                    selected = value;
                    OnPropertyChanged(nameof(Selected));
                    OnSelectedChanged();
                }
            }
        }

        protected virtual void OnSelectedChanged()
        {
            SelectedChanged?.Invoke(this, new EventArgs());
        }
    }
}
