using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Text;

namespace Melnotro.ComponentModel
{
    // Localized description attribute, attribute value should be a key in a resource manager.
    // The resource manager should be found in a static property of the resource type.
    public class LDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// Throws ArgumentException unless the type has a static property named ResourceManager of
        /// exactly that type. Public and non-public properties both qualify.
        /// </summary>
        public LDescriptionAttribute(Type resourceType, string resourceKey)
            : base(resourceKey)
        {
            var pi = resourceType.GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (pi == null || pi.PropertyType != typeof(ResourceManager))
            {
                throw new ArgumentException(String.Format("Static ResourceManager property not found in type {0}", resourceType), "resourceType");
            }

            this.ResourceManager = (ResourceManager)pi.GetValue(null);
        }

        protected ResourceManager ResourceManager { get; private set; }

        public override string Description
        {
            // The key is looked up on every read, so the culture in effect at read time decides
            // the text. A missing key gives null.
            get { return this.ResourceManager.GetString(this.DescriptionValue); }
        }
    }
}
