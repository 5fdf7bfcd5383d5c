/*
 * Turns an enum value into its DescriptionAttribute text, falling back to the value's name, and
 * caches each result in a static dictionary keyed by the value.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Melnotro.Designer.Mechatronic
{
    public static class DataFormattingUtility
    {
        private static Dictionary<object, string> enumDescriptions = new Dictionary<object, string>();

        public static string GetDescriptionForEnum<TValue>(TValue value)
        {
            string description;
            // Boxed enum values are equal only when both type and value match, so equal numbers
            // from two different enums get separate cache entries.
            if (!enumDescriptions.TryGetValue(value, out description))
            {
                var fi = typeof(TValue).GetMember(value.ToString())[0];
                var attributes = fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                description = attributes.Length == 0
                    ? value.ToString()
                    : ((DescriptionAttribute)attributes[0]).Description;
                enumDescriptions.Add(value, description);
            }
            return description;
        }
    }
}
