/*
 * Attribute that marks any code element with a localization key and an optional section, the same
 * pair that ResourceManagerLocalizationProvider.GetString accepts.
 */
using System;

namespace Melnotro.Infrastructure.Globalization
{
    [AttributeUsage(AttributeTargets.All)]
    public class LDisplayNameAttribute : Attribute
    {
        public LDisplayNameAttribute(string key, string section = null)
        {
            Key = key;
            Section = section;
        }

        public string Key { get; }
        public string Section { get; }
    }
}
