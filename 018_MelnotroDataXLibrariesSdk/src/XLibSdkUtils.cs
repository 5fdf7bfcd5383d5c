/*
 * Extension helpers that turn GUIDs, dimensions, unit systems and unit ids into strings for XLib
 * interfaces and parse them back. Nullable overloads map null to null in both directions. The two
 * adapters here give .NET read-only list and dictionary views over XLib collections. They use
 * plain casts, with no adapter-factory conversion, so the stored items must already be of type T.
 */
using Melnotro.Data.Dimensional;
using System;
using System.Collections;
using System.Collections.Generic;
using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    public static class XLibSdkUtils
    {
        /// <summary>
        /// Format "B" is 32 hex digits with hyphens inside braces, upper-cased here, e.g.
        /// "{0A1B2C3D-...}", so the same GUID always exports as the same string.
        /// </summary>
        public static string ExportGuid(this Guid guid)
        {
            return guid.ToString("B").ToUpperInvariant();
        }

        public static string ExportGuid(this Guid? guid)
        {
            return guid?.ToString("B").ToUpperInvariant();
        }

        /// <summary>
        /// Guid.Parse accepts the braced form written by ExportGuid as well as other standard GUID
        /// formats. A null string throws ArgumentNullException and a malformed one throws
        /// FormatException.
        /// </summary>
        public static Guid ImportGuid(this string s)
        {
            return Guid.Parse(s);
        }

        /// <summary>
        /// Only null and "" map to null. A whitespace-only string still reaches Guid.Parse and
        /// throws.
        /// </summary>
        public static Guid? ImportGuidOrNull(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }

            return Guid.Parse(s);
        }

        public static string ExportDimension(this Dimension dimension)
        {
            return dimension.ToString();
        }

        public static string ExportDimension(this Dimension? dimension)
        {
            return dimension?.ToString();
        }

        /// <summary>
        /// Parsing ignores case, so "length" and "LENGTH" give the same member. An unknown name
        /// throws from Enum.Parse.
        /// </summary>
        public static Dimension? ImportDimensionOrNull(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }

            return (Dimension)Enum.Parse(typeof(Dimension), s, true);
        }

        public static string ExportDimUnitSystem(this UnitSystem unitSystem)
        {
            return unitSystem.ToString();
        }

        public static string ExportDimUnitSystem(this UnitSystem? unitSystem)
        {
            return unitSystem?.ToString();
        }

        public static UnitSystem? ImportDimUnitSystemOrNull(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }

            return (UnitSystem)Enum.Parse(typeof(UnitSystem), s, true);
        }

        public static string ExportDimUnitId(this DimUnitId dimUnitId)
        {
            return dimUnitId.ToString();
        }

        public static string ExportDimUnitId(this DimUnitId? dimUnitId)
        {
            return dimUnitId?.ToString();
        }

        public static DimUnitId? ImportDimUnitIdOrNull(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }

            return DimUnitId.Parse(s);
        }

        /// <summary>
        /// Returns a live view rather than a copy. Each read goes back to the source, and an item
        /// that is not a T throws InvalidCastException when it is read.
        /// </summary>
        public static IReadOnlyList<T> AsReadOnlyList<T>(this IXLibReadOnlyList source)
            where T : class
        {
            return new ReadOnlyListAdapter<T>(source);
        }

        public static IReadOnlyDictionary<string, T> AsReadOnlyDictionary<T>(this IXLibReadOnlyDictionaryByString source)
            where T : class
        {
            return new ReadOnlyDictionaryAdapter<T>(source);
        }

        private class ReadOnlyListAdapter<T> : IReadOnlyList<T>
            where T : class
        {
            private readonly IXLibReadOnlyList source;

            public ReadOnlyListAdapter(IXLibReadOnlyList source)
            {
                this.source = source;
            }

            /// <summary>
            /// The item is cast directly to T with no conversion. The class constraint lets a null
            /// item pass through as null.
            /// </summary>
            public T this[int index] => (T)source.GetItem(index);
            public int Count => source.GetCount();

            public IEnumerator<T> GetEnumerator()
            {
                var count = Count;
                for (int i = 0; i < count; i++)
                {
                    yield return this[i];
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        private class ReadOnlyDictionaryAdapter<T> : IReadOnlyDictionary<string, T>
        {
            private readonly IXLibReadOnlyDictionaryByString source;

            public ReadOnlyDictionaryAdapter(IXLibReadOnlyDictionaryByString source)
            {
                this.source = source;
            }

            /// <summary>
            /// A direct cast of the stored value. Unlike the list adapter, this class has no class
            /// constraint on T, so a null value cast to a value-type T would throw
            /// NullReferenceException.
            /// </summary>
            public T this[string key] => (T)source.GetValue(key);

            public IEnumerable<string> Keys
            {
                get
                {
                    // The count is captured once. Keys are requested for indices 0..count-1, in
                    // source order.
                    var count = Count;
                    for (int i = 0; i < count; i++)
                    {
                        yield return source.GetKey(i);
                    }
                }
            }

            public IEnumerable<T> Values
            {
                get
                {
                    foreach (var key in Keys)
                    {
                        yield return this[key];
                    }
                }
            }

            public int Count => source.GetCount();

            public bool ContainsKey(string key) => source.ContainsKey(key);

            public IEnumerator<KeyValuePair<string, T>> GetEnumerator()
            {
                foreach (var key in Keys)
                {
                    yield return new KeyValuePair<string, T>(key, this[key]);
                }
            }

            public bool TryGetValue(string key, out T value)
            {
                // The source is asked for membership and then for the value, so a hit costs two
                // source calls. A miss leaves value as default(T).
                bool retVal = ContainsKey(key);
                if (retVal)
                {
                    value = this[key];
                }
                else
                {
                    value = default(T);
                }
                return retVal;
            }

            /// <summary>
            /// Non-generic enumeration repackages each pair as a DictionaryEntry.
            /// </summary>
            IEnumerator IEnumerable.GetEnumerator()
            {
                using (var enumerator = GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        var pair = enumerator.Current;
                        yield return new DictionaryEntry(pair.Key, pair.Value);
                    }
                }
            }
        }
    }
}
