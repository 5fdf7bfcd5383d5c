using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Helper methods for working with keyed collections safely
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Convert to a dictionary without throwing exceptions if duplicate keys exist.
        /// Keys with duplicate entries will return the first values
        /// </summary>
        public static Dictionary<TKey, TValue> ToDictionarySafe<T,TKey,TValue>(this IEnumerable<T> enumerable, Func<T,TKey> getKey, Func<T, TValue> getValue, bool performAssertion = false)
        {
            // Null keys are dropped before building the dictionary, because Dictionary rejects a
            // null key; the lookup itself accepts them. The assertion flag is not read.
            var entries = enumerable.ToLookup(getKey, getValue)
                .Where(entry => entry.Key != null);
            // Each lookup group keeps values in source order, so First() gives the earliest value
            // for that key. Example: pairs (A,1),(A,2),(B,3) become {A:1, B:3}.
            return entries.ToDictionary(entry => entry.Key, entry => entry.First());
        }

        /// <summary>
        /// Adds into an existing dictionary, and any key already present is left untouched. A null
        /// sequence adds nothing and does not throw.
        /// </summary>
        public static void LoadFromEnumerableSafe<T, TKey, TValue>(this Dictionary<TKey, TValue> dictionary, IEnumerable<T> enumerable, Func<T, TKey> getKey, Func<T, TValue> getValue)
        {
            if (enumerable == null)
            {
                return;
            }
            foreach (var entry in enumerable)
            {
                var key = getKey(entry);
                // Null keys are skipped because Dictionary.Add would throw on them.
                if (key == null)
                {
                    continue;
                }
                var value = getValue(entry);
                // First occurrence wins, both against entries already in the dictionary and
                // against later duplicates in the sequence.
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, value);
                }
            }
            return;
        }

        /// <summary>
        /// Returns only the items whose key occurs exactly once, so every item with a repeated key
        /// is dropped. Example: keys A,A,B give only the B item. The assertion flag is not read.
        /// </summary>
        public static IEnumerable<T> HavingOne<T, TKey>(this IEnumerable<T> enumerable, Func<T, TKey> getKey, bool performAssertion = false)
        {
            return enumerable
                .GroupBy(getKey)
                .Where(group => group.Count() == 1)
                .Select(g => g.First());
        }

        /// <summary>
        /// Cast a value to its integer value.
        /// Equivalent to "(int)value"
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Int32 ToDataV2<T>(this T value) where T : struct
        {
            // Enum.ToObject throws unless T is an enum, and the unboxing cast to Int32 throws
            // unless its underlying type is int.
            return (Int32)Enum.ToObject(value.GetType(), value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static T2 ConvertEnum<T1, T2>(this T1 value)
            where T1 : struct
            where T2 : struct
        {
            // Moves the value between enum types by number, not by name. A number that T2 does not
            // define falls back to T2's default.
            var underlyingValue = ToDataV2(value);
            return ToObject<T2>(underlyingValue);
        }

        /// <summary>
        /// Safely cast an integer value to its enum type.
        /// If the integer does not have a corresponding defined value, an arbitrary value is returned
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static T ToObject<T>(this Int32 v2) where T : struct
        {
            var t = typeof(T);
            // For a non-flags enum, a combined or unknown number is not defined, so it takes the
            // fallback.
            if (Enum.IsDefined(t, v2))
            {
                return (T)Enum.ToObject(t, v2);
            }
            else
            {
                // The fallback is the enum's DefaultValue attribute when it has one, otherwise its
                // first value from Enum.GetValues.
                return (T)GetDefaultValue(t);
            }
        }

        /// <summary>
        /// Safely cast an integer value to its enum type.
        /// If the integer does not have a corresponding defined value, then its value is returned
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static T ToObject<T>(this Int32 v2, T v1) where T : struct
        {
            var t = typeof(T);
            if (Enum.IsDefined(t, v2))
            {
                return (T)Enum.ToObject(t, v2);
            }
            else
            {
                // Undefined numbers return the caller's value rather than the enum's default.
                return v1;
            }
        }

        /// <summary>
        /// Convert a nullable Int32 to its enum type. This is useful for data transferred from V2 whose existing enum value has been removed in V3 newer versions
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static T ToObject<T>(this Int32? v2, T v1) where T : struct
        {
            var t = typeof(T);
            if (v2.HasValue)
            {
                // A flags enum accepts any number, so combinations of flags are read without
                // checking.
                if (Enum.IsDefined(t, v2.Value) || IsFlags(t))
                {
                    return (T)Enum.ToObject(t, v2.Value);
                }
                else
                {
                    // An undefined number gives the enum's default, not v1. v1 is used only when
                    // no number is stored at all.
                    return (T)GetDefaultValue(t);
                }
            }
            else
            {
                return v1;
            }
        }

        /// <summary>
        /// Convert a nullable Int32 to its enum type. This is useful for data transferred from V2 whose existing enum value has been removed in V3 newer versions
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static T? ToObject<T>(this Int32? v2, T? v1) where T : struct
        {
            var t = typeof(T);
            if (v2.HasValue)
            {
                if (Enum.IsDefined(t, v2.Value) || IsFlags(t))
                {
                    return new T?((T)Enum.ToObject(t, v2.Value));
                }
                else
                {
                    // With allowNull and no DefaultValue attribute, GetDefaultValue returns null,
                    // and the cast to T? then produces an empty nullable.
                    return (T?)GetDefaultValue(t, true);
                }
            }
            else
            {
                return v1;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static bool IsFlags(Type type)
        {
            // The attribute is looked up only on the enum type itself, not on inherited types.
            var attribute = type.GetCustomAttributes(typeof(FlagsAttribute), false).FirstOrDefault();
            return attribute is FlagsAttribute;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static object GetDefaultValue(Type type, bool allowNull = false)
        {
            var attribute = type.GetCustomAttributes(typeof(System.ComponentModel.DefaultValueAttribute), false).FirstOrDefault();
            var defaultValue = (attribute as System.ComponentModel.DefaultValueAttribute)?.Value;
            if (defaultValue == null)
            {
                if (allowNull)
                {
                    defaultValue = null;
                }
                else
                {
                    // Enum.GetValues sorts by unsigned magnitude, so index 0 is the lowest value,
                    // not the first one declared. This throws on an enum that has no members.
                    defaultValue = Enum.GetValues(type).GetValue(0);
                }
            }
            return defaultValue;
        }

    }
}
