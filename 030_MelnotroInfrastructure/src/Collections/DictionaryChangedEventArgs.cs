using System;

namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// Provides data for the dictionary changed event
    /// </summary>
    public class DictionaryChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates new instance of a class
        /// </summary>
        public DictionaryChangedEventArgs(DictionaryChangedAction action, object key, object value, object oldValue)
        {
            // Key and values are kept as object so one event type serves all dictionary types.
            Action = action;
            Key = key;
            Value = value;
            // For Reset, OldValue holds a list of DictionaryEntry snapshots and Key and Value are
            // defaults; for add and remove the absent side is default.
            OldValue = oldValue;
        }

        /// <summary>
        /// Gets action type
        /// </summary>
        public DictionaryChangedAction Action { get; }

        /// <summary>
        /// Gets affected key
        /// </summary>
        public object Key { get; }

        /// <summary>
        /// Gets affected value
        /// </summary>
        public object Value { get; }

        /// <summary>
        /// Gets the old value
        /// </summary>
        public object OldValue { get; }
    }
}
