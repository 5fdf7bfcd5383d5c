/*
 * Stores values keyed by a pair of variant and component parameter, held in one dictionary whose
 * key is a Tuple of the two. The indexer, Contains and TryGetValue all build their key through
 * KeyFor, so any two lookups with equal variant and parameter reach the same entry by the tuple's
 * component equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class VariantedComponentParametersValuesDictionary<TValue> : IEnumerable<VariantedComponentParametersValuesDictionary<TValue>.Record>
    {
        private readonly Dictionary<Tuple<VariantReference, ComponentParameter>, TValue> values =
            new Dictionary<Tuple<VariantReference, ComponentParameter>, TValue>();

        public bool Contains(VariantReference variant, ComponentParameter parameter)
        {
            return values.ContainsKey(KeyFor(variant, parameter));
        }

        public TValue this[VariantReference variant, ComponentParameter parameter]
        {
            // The getter throws KeyNotFoundException for a missing pair, so callers unsure of
            // presence use TryGetValue or Contains first; the setter adds a new pair or overwrites
            // an existing one.
            get { return values[KeyFor(variant, parameter)]; }
            set { values[KeyFor(variant, parameter)] = value; }
        }

        private static Tuple<VariantReference, ComponentParameter> KeyFor(VariantReference variant, ComponentParameter parameter)
        {
            return new Tuple<VariantReference, ComponentParameter>(variant, parameter);
        }

        /// <summary>
        /// Wraps each key-value pair in a Record; the order is the underlying dictionary's
        /// enumeration order.
        /// </summary>
        public IEnumerator<Record> GetEnumerator()
        {
            return values
                .Select(pair => new Record(pair.Key.Item1, pair.Key.Item2, pair.Value))
                .GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool TryGetValue(VariantReference variant, ComponentParameter parameter, out TValue value)
        {
            return values.TryGetValue( KeyFor( variant, parameter ), out value );
        }

        /// <summary>
        /// Flattens one stored entry so callers can read variant, parameter and value without
        /// handling the tuple key.
        /// </summary>
        public struct Record
        {
            public VariantReference Variant { get; }
            public ComponentParameter Parameter { get; }
            public TValue Value { get; }

            public Record(VariantReference variant, ComponentParameter parameter, TValue value)
            {
                Parameter = parameter;
                Value = value;
                Variant = variant;
            }
        }
    }
}
