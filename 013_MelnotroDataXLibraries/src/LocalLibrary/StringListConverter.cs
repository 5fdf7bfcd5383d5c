using System;
using System.Collections.Generic;
using System.Linq;

using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Data.XLibraries.LocalLibrary
{
    /// <summary>
    /// Functions converter used for string list properties manufactorer and distributors
    /// (array of strings in DTO and CSV coma separated strings in file represented data model)
    /// </summary>
    public static class StringListConverter
    {
        /// <summary>
        /// Convert array of strings to CSV coma separated string
        /// </summary>
        /// <param name="stringList">array of strings</param>
        /// <returns>coma scaparated string</returns>
        public static string StringListToString(IEnumerable<string> stringList)
        {
            // Both null and empty input give null, not an empty string, so the file model holds no
            // value for an empty list.
            if (stringList == null || stringList.Count() <= 0)
                return null;
            else
                return string.Join(",",stringList);
        }

        /// <summary>
        /// Convert CSV coma separated string to array of strings
        /// </summary>
        /// <param name="s">CSV coma separated string</param>
        /// <param name="list">array of strings</param>
        public static void MapStringListFromString(string s, IList<string> list)
        {
            // The list is replaced rather than appended to. Example: " a, ,b," gives ["a","b"],
            // and a null input leaves the list empty.
            list.Clear();
            // Entries are trimmed and empty entries are dropped, so values that contain commas
            // cannot round-trip.
            list.AddRange( (s ?? string.Empty).Split(',')
                .Select(x => x.Trim())
                .Where(x => !string.IsNullOrEmpty(x))
                );
        }

        /// <summary>
        /// Copy array of string to another array of strings
        /// (source array of strings can not be null)
        /// </summary>
        /// <param name="src">source array of strings</param>
        /// <param name="list">destination array of strings</param>
        public static void MapStringListFromStringList(IEnumerable<string> src, IList<string> list)
        {
            // A null source clears the destination instead of throwing, even though the summary
            // says the source can not be null.
            list.Clear();
            if (src != null)
            {
                list.AddRange(src);
            }
        }
    }
}
