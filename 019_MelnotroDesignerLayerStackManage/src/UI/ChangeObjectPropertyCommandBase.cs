/*
 * Undoable change of one public property, found by name through reflection on the runtime type of
 * the object a subclass supplies. Execute saves the old value and writes PropertyValue; Rollback
 * writes the saved value back.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using System.Reflection;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal abstract class ChangeObjectPropertyCommandBase : ICommand
    {
        /// <summary>
        /// Cache key pairing a runtime type with a property name; as a struct, it compares equal
        /// only when both fields match.
        /// </summary>
        private struct PropertiesCacheKey
        {
            public Type Type { get; set; }
            public string PropertyName { get; set; }
        }

        /// <summary>
        /// Held per command instance, so it saves the second reflection lookup within one Execute
        /// and the lookups on any later re-execution.
        /// </summary>
        private Dictionary<PropertiesCacheKey, PropertyInfo> propertiesCache = new Dictionary<PropertiesCacheKey, PropertyInfo>();

        protected abstract object Object { get; }

        public string PropertyName { get; set; }
        private object OldPropertyValue { get; set; }
        public object PropertyValue { get; set; }

        private PropertyInfo PropertyInfo
        {
            get
            {
                Type t = Object.GetType();
                PropertiesCacheKey key = new PropertiesCacheKey()
                {
                    Type = t,
                    PropertyName = PropertyName
                };
                PropertyInfo propertyInfo;

                // A name with no matching property is cached as null, and the following GetValue
                // or SetValue call then fails with a NullReferenceException.
                if (!this.propertiesCache.TryGetValue(key, out propertyInfo))
                {
                    propertyInfo = t.GetProperty(PropertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
                    this.propertiesCache.Add(key, propertyInfo);
                }
                
                return propertyInfo;
            }
        }

        protected object GetProperty()
        {
            return PropertyInfo.GetValue(Object, null);
        }

        protected void SetProperty(object value)
        {
            PropertyInfo.SetValue(Object, value, null);
        }

        /// <summary>
        /// The old value has to be read before the write. Rollback relies on Execute having run,
        /// since OldPropertyValue is set nowhere else.
        /// </summary>
        public virtual void Execute()
        {
            OldPropertyValue = GetProperty();
            SetProperty(PropertyValue);
        }

        public virtual void Rollback()
        {
            SetProperty(OldPropertyValue);
        }
    }
}
