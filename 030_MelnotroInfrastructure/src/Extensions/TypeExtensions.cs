/*
 * Builds untyped getter and setter delegates for a member name on a type: names that
 * PropertyIsIndexer reports as indexers get delegates over the non-generic IDictionary or IList,
 * and all others are taken from PropertyAccessorCache.
 */
using System;
using System.Collections;
using System.Reflection;
using Melnotro.Infrastructure.Caching;
using Melnotro.Infrastructure.Collections;

namespace Melnotro.Infrastructure.Extensions
{
    public static class TypeExtensions
    {
        public static Func<object, object> GetPropertyGetter(this Type type, string propertyName)
        {
            string key;
            if (propertyName.PropertyIsIndexer(out key))
            {
                // IDictionary is checked before IList; the key or parsed index is captured in the
                // returned delegate, and a list key that is not an integer, or a type that is
                // neither, gives null.
                if (typeof(IDictionary).IsAssignableFrom(type))
                {
                    return obj => (obj as IDictionary)[key];
                }
                else
                {
                    int index;
                    if (typeof(IList).IsAssignableFrom(type)
                        && int.TryParse(key, out index))
                    {
                        return obj => (obj as IList)[index]; 
                    }
                }
                return null;
            }
            return PropertyAccessorCache.GetPropertyGetter(type, propertyName);
        }

        public static Action<object, object> GetPropertySetter(this Type type, string propertyName)
        {
            Type propertyType;
            return GetPropertySetter(type, propertyName, out propertyType);
        }

        public static Action<object, object> GetPropertySetter(this Type type, string propertyName, out Type propertyType)
        {
            string key;
            if (propertyName.PropertyIsIndexer(out key))
            {
                // The indexer's type is reported as object, so SetPropertyValue, for which any
                // value is then assignable, passes values through unconverted.
                propertyType = typeof(object);
                if (typeof(IDictionary).IsAssignableFrom(type))
                {
                    return (obj, val) => { (obj as IDictionary)[key] = val;  };
                }
                else
                {
                    int index;
                    if (typeof(IList).IsAssignableFrom(type)
                        && int.TryParse(key, out index))
                    {
                        return (obj, val) => { (obj as IList)[index] = val; };
                    }
                }
                return null;
            }
            return PropertyAccessorCache.GetPropertySetter(type, propertyName, out propertyType);
        }

        public static bool IsNullable(this Type type)
        {
            // True for Nullable<T> in open or closed form, e.g. int?, and false for int or string.
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
        }
    }
}
