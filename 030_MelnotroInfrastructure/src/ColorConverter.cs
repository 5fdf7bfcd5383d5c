/*
 * Turns Color and Color8 values into "#"-prefixed hex text and parses text back into Color8.
 * Parsing accepts "#" followed by six or eight hex digits, or a color name. Names are looked up in
 * a lowercase map that is built lazily, via reflection, from the public static properties of
 * Colors8. TryConvertFromARGBString reuses the same parser and then moves the channels around for
 * nine-character "#" inputs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Numerics;
using System.Reflection;

namespace Melnotro.Infrastructure
{
    // Converts color from/to string that is parsable by WPF BrushConverter
    public static class ColorConverter
    {
        public static String ConvertToString(Color color)
        {
            return "#" + color.ToHtml(includeA: true);
        }

        public static String ConvertToString(Color8 color8)
        {
            return "#" + color8.ToHtml(includeA: true);
        }

        /// <summary>
        /// The map is built by CreateKnownColorsMap on the first name lookup and is then reused for
        /// every later call.
        /// </summary>
        private readonly static Lazy<Dictionary<String, Color8>> knownColors = new Lazy<Dictionary<String, Color8>>(CreateKnownColorsMap);

        public static Boolean TryConvertFromString(String s, out Color8 color8)
        {
            // Assigning a default first means the out value is set on every false return,
            // including null or empty input.
            color8 = new Color8();

            if (String.IsNullOrEmpty(s))
            {
                return false;
            }

            s = s.Trim();

            if (s.StartsWith("#"))
            {
                // Six or eight hex digits are allowed after the "#".
                // Any other "#" string falls through to the name lookup, which finds nothing.
                if ((s.Length == 7 || s.Length == 9) && s.Skip(1).All(Uri.IsHexDigit))
                {
                    color8 = new Color8(s);
                    return true;
                }
            }

            // Names match regardless of case because both the keys and the input are lowercased;
            // for example " Red " becomes "red" after trimming.
            return knownColors.Value.TryGetValue(s.ToLower(), out color8);
        }

        public static Boolean TryConvertFromARGBString(String s, out Color8 color8)
        {
            if (!TryConvertFromString(s, out color8))
            {
                return false;
            }

            var trimmed = s.Trim();
            if (trimmed.Length == 9 && trimmed.StartsWith("#"))
            {
                // For eight-digit input, each parsed component moves one position, so the
                // constructor receives G, B, A, R. Six-digit strings and names keep the result of
                // TryConvertFromString.
                color8 = new Color8(color8.G, color8.B, color8.A, color8.R);
            }
            return true;
        }

        private static Dictionary<String, Color8> CreateKnownColorsMap()
        {
            var d = new Dictionary<String, Color8>();

            var props = typeof(Colors8).GetProperties(BindingFlags.Public | BindingFlags.Static);
            foreach (var prop in props)
            {
                // Dictionary.Add throws if two property names differ only by case, since both map
                // to the same lowercase key.
                d.Add(prop.Name.ToLower(), (Color8)prop.GetValue(null));
            }

            return d;
        }
    }
}
