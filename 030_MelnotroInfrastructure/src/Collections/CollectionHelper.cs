using System;
using System.ComponentModel;
using System.Globalization;

namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// Names of indexer "properties" in property paths and change notifications: the item with
    /// key K is "[K]", and in a named collection "Name[K]".
    /// </summary>
    public static class CollectionHelper
    {
        public static string GetIndexerPropertyName(this object key)
        {
            return "[" + Convert.ToString(key, CultureInfo.InvariantCulture) + "]";
        }

        /// <summary>
        /// True for a bare indexer name "[key]"; <paramref name="key"/> gets the text between the
        /// brackets.
        /// </summary>
        public static bool PropertyIsIndexer(this string propertyName, out string key)
        {
            if (propertyName != null && propertyName.Length >= 2 && propertyName[0] == '[' && propertyName[propertyName.Length - 1] == ']')
            {
                key = propertyName.Substring(1, propertyName.Length - 2);
                return true;
            }

            key = null;
            return false;
        }

        /// <summary>
        /// True for "Collection[item]"; gives the collection name and the text between the
        /// brackets.
        /// </summary>
        public static bool PropertyIsNamedIndexer(this string propertyName, out string collectionName, out string itemName)
        {
            collectionName = null;
            itemName = null;
            if (string.IsNullOrEmpty(propertyName))
                return false;

            var start = propertyName.IndexOf('[');
            if (start <= 0 || propertyName[propertyName.Length - 1] != ']')
                return false;

            collectionName = propertyName.Substring(0, start);
            itemName = propertyName.Substring(start + 1, propertyName.Length - start - 2);
            return true;
        }

        /// <summary>
        /// Converts a key read from a path (usually a string) to the key type of a collection.
        /// </summary>
        public static TKey ConvertKey<TKey>(object key)
        {
            if (key == null || key is TKey)
                return (TKey)key;

            var converter = TypeDescriptor.GetConverter(typeof(TKey));
            if (key is string s && converter.CanConvertFrom(typeof(string)))
                return (TKey)converter.ConvertFromInvariantString(s);

            return (TKey)Convert.ChangeType(key, typeof(TKey), CultureInfo.InvariantCulture);
        }
    }
}
