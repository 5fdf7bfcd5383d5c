/*
 * Two locked dictionaries keyed by (type, property name) memoize reflection-based accessors. The
 * first call for a key looks the property up through GetFlattenProperty, builds a delegate or null
 * and stores it, and later calls return the stored entry. The lookup runs outside the lock, so two
 * threads asking for the same new key may both build an entry, and the last store is kept.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Caching
{
    /// <summary>
    /// Untyped getters and setters of public instance properties, built once per type and name.
    /// A property that does not exist, or cannot be read or written, gives null.
    /// </summary>
    public static class PropertyAccessorCache
    {
        private static readonly Dictionary<Tuple<Type, string>, Func<object, object>> getters = new Dictionary<Tuple<Type, string>, Func<object, object>>();
        private static readonly Dictionary<Tuple<Type, string>, Tuple<Action<object, object>, Type>> setters = new Dictionary<Tuple<Type, string>, Tuple<Action<object, object>, Type>>();

        public static Func<object, object> GetPropertyGetter(Type type, string propertyName)
        {
            var key = Tuple.Create(type, propertyName);
            lock (getters)
            {
                if (getters.TryGetValue(key, out var getter))
                    return getter;
            }

            var pi = FindProperty(type, propertyName);
            // A getter is made only for a readable property with a public get accessor. Otherwise
            // null is stored and returned, so a missing property is not searched for again.
            Func<object, object> result = pi != null && pi.CanRead && pi.GetGetMethod() != null ? (obj => pi.GetValue(obj)) : null;
            lock (getters)
            {
                getters[key] = result;
            }

            return result;
        }

        public static Action<object, object> GetPropertySetter(Type type, string propertyName, out Type propertyType)
        {
            var key = Tuple.Create(type, propertyName);
            Tuple<Action<object, object>, Type> entry;
            lock (setters)
            {
                setters.TryGetValue(key, out entry);
            }

            if (entry == null)
            {
                var pi = FindProperty(type, propertyName);
                // GetSetMethod(true) also accepts a non-public set accessor, so a public property
                // with a private setter still gets a setter delegate.
                var setter = pi?.GetSetMethod(true);
                // The entry is stored even when there is no setter. For a property that is not
                // found both parts are null, and for a property without a setter the type is still
                // reported.
                entry = Tuple.Create(setter != null ? (Action<object, object>)((obj, value) => pi.SetValue(obj, value)) : null, pi?.PropertyType);
                lock (setters)
                {
                    setters[key] = entry;
                }
            }

            // Example: a property Name of type string with a private setter yields a setter
            // delegate and propertyType typeof(string).
            propertyType = entry.Item2;
            return entry.Item1;
        }

        private static PropertyInfo FindProperty(Type type, string propertyName)
        {
            return type.GetFlattenProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
        }
    }
}
