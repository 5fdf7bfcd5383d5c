/*
 * A view model that is also a string-keyed dictionary, so bindings can reach entries by key
 * through the indexer. It wraps a private Dictionary and names its property notifications with
 * CollectionHelper.GetIndexerPropertyName for the key. The indexer setter, Add and Remove raise
 * changing and changed notifications around the mutation, while Clear raises only a changed
 * notification with a null name. The explicit IDictionary and ICollection members cast object keys
 * and values and delegate to the typed members, so they share that behaviour; enumeration, Keys,
 * Values and CopyTo read the inner dictionary directly.
 */
using System.Collections;
using System.Collections.Generic;
using Melnotro.Infrastructure.Messaging;
using Melnotro.Infrastructure.UndoRedo;
using Melnotro.Infrastructure.Collections;

namespace Melnotro.Infrastructure.Wpf
{
    public class DictionaryViewModelBase<TValue> : ViewModelBase, IDictionary<string, TValue>, IDictionary
    {
        private readonly Dictionary<string, TValue> dictionary = new Dictionary<string, TValue>();

        
        public DictionaryViewModelBase()
        {}

        public DictionaryViewModelBase(IUIService uiservice, IMessenger messenger, IUndoRecorder undoRecorder)
            : base(uiservice, messenger, undoRecorder)
        {}

        public TValue this[string key] 
        {
            get
            {
                TValue value;
                // A missing key yields default(TValue) instead of throwing, unlike Dictionary's
                // indexer.
                dictionary.TryGetValue(key, out value);
                return value;
            }

            set
            {
                TValue curVal;
                // Stores only when the key is absent or the value differs by object.Equals.
                // Example: setting "a" to 5 while it already holds 5 raises nothing and calls
                // PropertyChangingRequested("a") instead. A new key set to the default value still
                // counts as a change.
                if (!TryGetValue(key, out curVal) ||
                    !object.Equals(curVal, value))
                {
                    string propertyName = CollectionHelper.GetIndexerPropertyName(key);

                    this.OnPropertyChanging(propertyName);

                    dictionary[key] = value;

                    this.OnPropertyChanged(propertyName);
                    // A null name, by the INotifyPropertyChanged convention, tells listeners that
                    // every property may have changed. It follows the key-specific notification.
                    this.OnPropertyChanged(null);
                }
                else
                {
                    // Receives the key itself, not the indexer property name.
                    PropertyChangingRequested(key);
                }
            }
        }

        protected virtual void PropertyChangingRequested(string propertyName)
        {}

        public void Add(string key, TValue value)
        {
            // Unlike the indexer, this raises no null-name notification. A duplicate key makes
            // Dictionary.Add throw after the changing notification, so no changed notification
            // follows.
            string propertyName = CollectionHelper.GetIndexerPropertyName(key);

            this.OnPropertyChanging(propertyName);

            dictionary.Add(key, value);

            this.OnPropertyChanged(propertyName);
        }

        public bool Remove(string key)
        {
            string propertyName = CollectionHelper.GetIndexerPropertyName(key);

            // The changing notification is raised even when the key is absent; the changed
            // notification only follows an actual removal.
            this.OnPropertyChanging(propertyName);

            var result = dictionary.Remove(key);
            if(result)
                this.OnPropertyChanged(propertyName);
            return result;
        }

        public void Clear()
        {
            // No changing notification precedes clearing, and the change is reported only under a
            // null name.
            dictionary.Clear();
            this.OnPropertyChanged(null);
        }

        public bool ContainsKey(string key)
        {
            return dictionary.ContainsKey(key);
        }

        public bool TryGetValue(string key, out TValue value)
        {
            return dictionary.TryGetValue(key, out value);
        }

        public int Count
        {
            get { return dictionary.Count; }
        }

        public ICollection<string> Keys
        {
            get { return dictionary.Keys; }
        }

        public ICollection<TValue> Values
        {
            get { return dictionary.Values; }
        }

        /// <summary>
        /// Returning the struct enumerator lets foreach over this type avoid boxing; the interface
        /// versions below return the same enumerator boxed.
        /// </summary>
        public Dictionary<string, TValue>.Enumerator GetEnumerator()
        {
            return dictionary.GetEnumerator();
        }

        bool ICollection<KeyValuePair<string, TValue>>.IsReadOnly => ((IDictionary<string, TValue>)dictionary).IsReadOnly;

        void ICollection<KeyValuePair<string, TValue>>.Add(KeyValuePair<string, TValue> item)
        {
            this.Add(item.Key, item.Value);
        }

        void ICollection<KeyValuePair<string, TValue>>.Clear()
        {
            this.Clear();
        }

        bool ICollection<KeyValuePair<string, TValue>>.Contains(KeyValuePair<string, TValue> item)
        {
            TValue value;
            // True only when the key exists and its value is equal by object.Equals.
            return TryGetValue(item.Key, out value) && object.Equals(value, item.Value);
        }

        void ICollection<KeyValuePair<string, TValue>>.CopyTo(KeyValuePair<string, TValue>[] array, int arrayIndex)
        {
            ((IDictionary<string, TValue>)dictionary).CopyTo(array, arrayIndex);
        }

        bool ICollection<KeyValuePair<string, TValue>>.Remove(KeyValuePair<string, TValue> item)
        {
            TValue value;
            // Short-circuiting ensures Remove, with its notifications, runs only when the stored
            // value matches the pair.
            return TryGetValue(item.Key, out value) && object.Equals(value, item.Value) && this.Remove(item.Key);
        }

        IEnumerator<KeyValuePair<string, TValue>> IEnumerable<KeyValuePair<string, TValue>>.GetEnumerator()
        {
            return dictionary.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return dictionary.GetEnumerator();
        }

        object IDictionary.this[object key]
        {
            get
            {
                // A key that is not a string throws InvalidCastException, as does a value of the
                // wrong type in the setter.
                return this[(string) key];
            }
            set
            {
                this[(string) key] = (TValue) value;
            }
        }


        ICollection IDictionary.Keys => ((IDictionary) dictionary).Keys;

        ICollection IDictionary.Values => ((IDictionary) dictionary).Values;

        bool IDictionary.IsReadOnly => ((IDictionary) dictionary).IsReadOnly;

        bool IDictionary.IsFixedSize => ((IDictionary)dictionary).IsFixedSize;

        
        object ICollection.SyncRoot => ((IDictionary)dictionary).SyncRoot;

        bool ICollection.IsSynchronized => ((IDictionary)dictionary).IsSynchronized;

        void IDictionary.Add(object key, object value)
        {
            this.Add((string) key, (TValue) value);
        }

        bool IDictionary.Contains(object key)
        {
            return this.ContainsKey((string)key);
        }

        void ICollection.CopyTo(System.Array array, int index)
        {
            ((IDictionary) dictionary).CopyTo(array, index);
        }

        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return ((IDictionary) dictionary).GetEnumerator();
        }

        void IDictionary.Remove(object key)
        {
            // The result of the typed Remove is discarded, as the non-generic interface returns
            // nothing.
            this.Remove((string) key);
        }
    }
}
