using System;

namespace Melnotro.Controls.Wpf.Resources
{
    /// <summary>
    /// Names the theme entry a DynamicResource property is filled from: Key is the dictionary key
    /// (or the name of a ResourceKeys field holding it), ResourceLocator the Source of the
    /// dictionary that holds it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ResourceIdAttribute : Attribute
    {
        public ResourceIdAttribute(string key, string resourceLocator)
        {
            Key = key;
            ResourceLocator = resourceLocator;
        }

        public string Key { get; }

        public string ResourceLocator { get; }
    }
}
