/*
 * Maps each key to a set of distinct values on top of a dictionary of hash sets. Add creates a
 * key's set on first use, and Remove drops the key once its set empties, so lookups treat a
 * missing key as having no values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.DataStructures
{
    [DebuggerDisplay("Count = {Count}")]
    public class Multimap<TKey, TValue> : Dictionary<TKey, HashSet<TValue>>
    {
        /// <summary>
        /// Hides the dictionary's own Add, so it applies only through a Multimap-typed reference;
        /// adding a value the set already holds changes nothing.
        /// </summary>
        public new void Add(TKey key, TValue value)
        {
            HashSet<TValue> values = null;
            if (false == this.TryGetValue(key, out values))
            {
                values = new HashSet<TValue>();
                base.Add(key, values);
            }

            values.Add(value);
        }

        public void Remove(TKey key, TValue value)
        {
            HashSet<TValue> values;
            if (false == this.TryGetValue(key, out values))
            {
                return;
            }

            values.Remove(value);

            if (values.Count == 0)
            {
                // Resolves to the inherited one-argument Remove, discarding the emptied set.
                this.Remove(key);
            }
        }

        public bool ContainsValue(TKey key, TValue value)
        {
            HashSet<TValue> values;
            if (false == this.TryGetValue(key, out values))
            {
                return false;
            }

            return values.Contains(value);
        }

        public IEnumerable<TValue> GetValues(TKey key)
        {
            HashSet<TValue> values;
            if (false == this.TryGetValue(key, out values))
            {
                return Enumerable.Empty<TValue>();
            }

            // Returns the stored set itself rather than a copy, so changes made to it afterwards
            // are visible to the caller.
            return values;
        }
    }
}
