using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Melnotro.Controls.Wpf.Delphi
{
    /// <summary>
    /// The cell values of one node, one slot per column, bound by the columns as "Values[i]".
    /// Starts with size empty strings; a column added later appends its slot.
    /// </summary>
    public class NodeValues : ObservableCollection<object>
    {
        public NodeValues(int size)
        {
            for (int i = 0; i < size; i++)
                Add(String.Empty);
        }

        public bool IsValidIndex(int index)
        {
            return index >= 0 && index < Count;
        }
    }

    /// <summary>
    /// A cell whose text lives in the host: Callback asks the owner's get-string callback for the
    /// node's data and column, and hands an edit to the set-string callback. The text is read
    /// once and again on ForceDataUpdate, which tells the binding to refresh.
    /// </summary>
    public class NodeValueCallbackWrapper : INotifyPropertyChanged
    {
        private readonly TreeListNode node;
        private readonly int column;
        private string value;
        private bool loaded;

        public NodeValueCallbackWrapper(TreeListNode node, int column)
        {
            this.node = node;
            this.column = column;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Callback
        {
            get
            {
                if (!loaded)
                    Load();
                return value;
            }
            set
            {
                var setter = node.Owner?.OnSetStringValue;
                if (setter != null)
                    setter.Invoke(node.GetData(), column, value);
                this.value = value;
                loaded = true;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Callback)));
            }
        }

        public void ForceDataUpdate()
        {
            Load();
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Callback)));
        }

        private void Load()
        {
            var getter = node.Owner?.OnGetStringValue;
            value = getter != null ? getter.Invoke(node.GetData(), column) : null;
            loaded = true;
        }

        public override string ToString()
        {
            return Callback;
        }
    }
}
