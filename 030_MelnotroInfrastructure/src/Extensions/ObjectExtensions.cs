/*
 * Reads and writes object properties by name or by dotted path through the delegates from
 * TypeExtensions, resolving each step against the runtime type of the current value. Path segments
 * may carry a bracketed key, which is applied to the property's value through
 * DictionaryTypeAdapter or ListTypeAdapter. SetPropertyPathValue reads every segment but the last
 * with GetPropertyPathValue and then writes the last one, converting a plain property's value
 * through SetPropertyValue when its type does not fit. It also maps enum values to description
 * text and members to localized display names.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data.Implementation;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Infrastructure.Extensions
{
    public static class ObjectExtensions
    {
        public static object GetPropertyValue(this object obj, string propertyName)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }
            var getter = obj.GetType().GetPropertyGetter(propertyName);
            if (getter == null)
            {
                throw new Exception(string.Format("Can not read property {0} on type {1}", propertyName, obj.GetType()));
            }
            return getter.Invoke(obj);
        }

        public static void SetPropertyValue(this object obj, string propertyName, object value)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }
            Type propertyType;
            var setter = obj.GetType().GetPropertySetter(propertyName, out propertyType);
            if (setter == null)
            {
                throw new Exception(string.Format("Can not write property {0} on type {1}", propertyName, obj.GetType()));
            }
            // Conversion runs only when the value cannot be assigned as is; null goes straight to
            // the setter. Example: for an int? property and the string "5", Nullable is unwrapped
            // to int and Convert.ChangeType yields a boxed 5.
            if (value != null && !propertyType.IsAssignableFrom(value.GetType()))
            {
                if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    propertyType = propertyType.GetGenericArguments()[0];
                }
                // Enums accept the member name as a string ("Red") or an underlying numeric value
                // (2), which Enum.ToObject maps to the enum whether or not it names a defined
                // member.
                if (propertyType.IsEnum)
                {
                    var svalue = value as string;
                    if (svalue != null)
                    {
                        value = Enum.Parse(propertyType, svalue);
                    }
                    else
                    {
                        value = Enum.ToObject(propertyType, value);
                    }   
                }
                else
                {
                    value = Convert.ChangeType(value, propertyType);
                }
            }
            setter.Invoke(obj, value);
        }

        /// <summary>
        /// Example: "Customer.Orders[1].Total" reads Customer, then Orders, then item 1 of that
        /// list, then Total on the item.
        /// </summary>
        public static object GetPropertyPathValue(this object obj, string propertyPath)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }
            // An empty or null path yields the starting object.
            if (string.IsNullOrEmpty(propertyPath))
            {
                return obj;
            }
            foreach (var fieldName in propertyPath.Split('.'))
            {
                var argBraceStart = fieldName.IndexOf('[');
                // With no '[' after the first character the segment is a plain property; a segment
                // that starts with '[' is passed whole to GetPropertyGetter.
                if (argBraceStart <= 0)
                {
                    var getter = obj.GetType().GetPropertyGetter(fieldName);
                    if (getter == null)
                    {
                        throw new Exception(string.Format("Can not read property {0} on type {1}", fieldName, obj.GetType()));
                    }
                    obj = getter.Invoke(obj);
                }
                else
                {
                    var argBraceEnd = fieldName.IndexOf(']', argBraceStart);
                    if (argBraceEnd <= argBraceStart)
                    {
                        throw new Exception(string.Format("Can not read property {0} on type {1}", fieldName, obj.GetType()));
                    }

                    var getter = obj.GetType().GetPropertyGetter(fieldName.Remove(argBraceStart));
                    if (getter == null)
                    {
                        throw new Exception(string.Format("Can not read property {0} on type {1}", fieldName, obj.GetType()));
                    }
                    obj = getter.Invoke(obj);
                    // A null value ends the walk and null is returned rather than an exception,
                    // both here and after every later step.
                    if (obj == null)
                    {
                        break;
                    }
                    var key = fieldName.Substring(argBraceStart + 1, argBraceEnd - argBraceStart - 1);
                    // Dictionaries are tried before lists, so the key stays a string there; only
                    // the list branch parses it, and a non-numeric key throws FormatException
                    // before the list adapter is even asked.
                    var dictAdapter = DictionaryTypeAdapter.TryCreateForType(obj.GetType());
                    if (dictAdapter != null)
                    {
                        obj = dictAdapter.GetValue(obj, key);
                    }
                    else
                    {
                        var index = int.Parse(key);
                        var listAdapter = ListTypeAdapter.TryCreateForType(obj.GetType());
                        if (listAdapter != null)
                        {
                            obj = listAdapter.GetItem(obj, index);
                        }
                        else
                        {
                            throw new Exception(string.Format("Can not read property {0} on type {1}", fieldName, obj.GetType()));
                        }
                    }
                }
                if (obj == null)
                {
                    break;
                }
            }
            return obj;
        }

        public static void SetPropertyPathValue(this object obj, string propertyPath, object value)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }
            // Everything before the last '.' is read with GetPropertyPathValue, which returns null
            // instead of failing on a null step; that null is reported below as an
            // ArgumentException. Example: "Order.Customer.Name" reads Order.Customer and then sets
            // Name on it.
            var lastdelim = propertyPath.LastIndexOf('.');
            if (lastdelim >= 0)
            {
                obj = obj.GetPropertyPathValue(propertyPath.Remove(lastdelim));
                propertyPath = propertyPath.Substring(lastdelim + 1);
            }
            if (obj == null)
            {
                throw new ArgumentException("Some property of path " + propertyPath + " has null value", nameof(obj));
            }
            var bracketStart = propertyPath.IndexOf('[');
            // A plain final segment goes through SetPropertyValue, so type conversion applies; the
            // indexed branch below hands the value to the adapter without that conversion.
            if (bracketStart <= 0)
            {
                obj.SetPropertyValue(propertyPath, value);
            }
            else 
            {
                var bracketEnd = propertyPath.IndexOf(']', bracketStart);
                if (bracketEnd <= bracketStart)
                {
                    throw new Exception(string.Format("Can not set property {0} on type {1}", propertyPath, obj.GetType()));
                }

                // As on the read path, the named property before the bracket is read first and
                // the key is applied to its value. "A.B[1]" sets index 1 on property B of the
                // object at "A".
                obj = obj.GetPropertyValue(propertyPath.Remove(bracketStart));
                if (obj == null)
                {
                    throw new ArgumentException("Some property of path " + propertyPath + " has null value", nameof(obj));
                }
                var key = propertyPath.Substring(bracketStart + 1, bracketEnd - bracketStart - 1);
                var dictAdapter = DictionaryTypeAdapter.TryCreateForType(obj.GetType());
                if (dictAdapter != null)
                {
                    dictAdapter.SetValue(obj, key, value);
                }
                else
                {
                    // As on the read path, a non-numeric key on a non-dictionary throws
                    // FormatException before the list adapter is consulted.
                    var index = int.Parse(key);
                    var listAdapter = ListTypeAdapter.TryCreateForType(obj.GetType());
                    if (listAdapter != null)
                    {
                        listAdapter.SetItem(obj, index, value);
                    }
                    else
                    {
                        throw new Exception(string.Format("Can not set property {0} on type {1}", propertyPath, obj.GetType()));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the DescriptionAttribute text, else the enum name, or null for null and non-enum
        /// input. Combined flag values like "A, B" have no field, so GetField returns null and the
        /// enum text is returned.
        /// </summary>
        public static string GetEnumDescription(this object enumValue)
        {
            var type = enumValue?.GetType();
            if (type != null
                && type.IsEnum)
            {
                var attr = type.GetField(enumValue.ToString())
                    ?.GetCustomAttributes(typeof(DescriptionAttribute), false)
                    .FirstOrDefault() as DescriptionAttribute;

                return (attr != null) ? attr.Description : enumValue.ToString();
            }
            return null;
        }

        /// <summary>
        /// Only the member named by memberAccessor matters; obj is checked for null and fixes T but
        /// is never read, and a null obj returns an empty string before the provider is checked.
        /// </summary>
        public static string GetDisplayName<T>(this T obj, Expression<Func<T, object>> memberAccessor, ILocalizationProvider localizationProvider)
        {
            if (obj == null)
            {
                return string.Empty;
            }
            if (localizationProvider == null)
            {
                throw new ArgumentNullException(nameof(localizationProvider));
            }
            // Value-type members are wrapped in a Convert node by Func<T, object>, which is
            // unwrapped before this check.
            var body = memberAccessor.Body.NodeType == ExpressionType.Convert ? ((UnaryExpression)memberAccessor.Body).Operand : memberAccessor.Body;
            var memberEx = body as MemberExpression;
            if(memberEx == null)
            {
                throw new ArgumentException("MemberExpression expected", nameof(memberAccessor));
            }
            // A member without LDisplayNameAttribute, or with an empty Key, gives an empty string;
            // otherwise Key and Section go to the provider.
            var attr = memberEx.Member.GetCustomAttribute<LDisplayNameAttribute>();
            if (string.IsNullOrEmpty(attr?.Key))
            {
                return string.Empty;
            }
            return localizationProvider.GetString(attr.Key, attr.Section);
        }
    }
}
