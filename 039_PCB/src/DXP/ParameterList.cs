/*
 * Keeps an ordered list of name/value pairs that can be parsed from and written back to text of
 * the form "name=value|name=value", with typed getters and setters on top. Names compare ordinal
 * and ignoring case, and they may repeat; single lookups return the first match. Numbers are
 * written and read with a fixed "." decimal separator, so the text does not depend on the current
 * culture. Booleans are written as "True"/"False" or "-1"/"0". Values are stored and written as
 * given, without the escaping that Parameter offers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DXP
{
    public class ParameterList
    {
        /// <summary>
        /// A NumberFormatInfo built by its constructor has culture-independent defaults, with ","
        /// as the group separator; only the decimal separator is set, so 1.5 is written "1.5" even
        /// under a culture that uses ",".
        /// </summary>
        private static readonly NumberFormatInfo NumberFormat = new NumberFormatInfo
        {
            NumberDecimalSeparator = ParameterListConsts.NumberDecimalSeparator
        };

        /// <summary>
        /// Kept in insertion order with duplicates allowed; ToString writes the entries in this
        /// order.
        /// </summary>
        private readonly List<Parameter> parameters = new List<Parameter>();

        public ParameterList() { }

        public ParameterList(string parametersString) : this() => SetParameters(parametersString);

        /// <summary>
        /// Replaces the whole content. For example, "A=1|B = x=y||C" splits into "A=1", "B = x=y"
        /// and "C". A gets "1". B gets " x=y", because only the first "=" splits, the name is
        /// trimmed and the value is not. C is skipped because it has no "=".
        /// </summary>
        public void SetParameters(string parametersString)
        {
            // Clearing first means a null or empty string leaves the list empty.
            Clear();
            if (string.IsNullOrEmpty(parametersString))
            {
                return;
            }

            var pairs = parametersString.Split(new[] { ParameterListConsts.ParametersSeparator }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var parameter in pairs)
            {
                var index = parameter.IndexOf(ParameterListConsts.NameValueSeparator, StringComparison.OrdinalIgnoreCase);
                if (index < 0)
                {
                    continue;
                }

                var name = parameter.Substring(0, index).Trim();
                var value = parameter.Substring(index + 1);
                AddParameter(name, value);
            }
        }

        /// <summary>
        /// Indexes follow insertion order; an out-of-range index throws, as List&lt;T&gt; does.
        /// </summary>
        public Parameter this[int index]
        {
            get { return parameters[index]; }
        }

        public Parameter FindParameter(string name)
        {
            return parameters.FirstOrDefault(parameter => parameter.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        public Parameter[] FindParameters(string name)
        {
            return parameters.Where(parameter => parameter.Name.Equals(name, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        /// <summary>
        /// Throws a plain Exception where FindParameter would return null.
        /// </summary>
        public Parameter GetParameter(string name)
        {
            var parameter = FindParameter(name);
            if (parameter == null)
            {
                throw new Exception("Parameter not found: " + name);
            }
            return parameter;
        }

        public string GetParameterValue(string name)
        {
            return GetParameter(name).Value;
        }

        /// <summary>
        /// Trims the value. A missing name sets value to empty and returns false, so callers can
        /// tell absence from an empty value.
        /// </summary>
        public bool GetParameterAsString(string name, ref string value)
        {
            var parameter = FindParameter(name);
            if (parameter == null)
            {
                value = string.Empty;
                return false;
            }

            value = parameter.Value?.Trim();
            return true;
        }

        public bool GetParameterValueAsBool(string name, ref bool value)
        {
            var valueString = string.Empty;
            if (!GetParameterAsString(name, ref valueString))
            {
                return false;
            }

            // Any value other than "True" in any case, including "-1", yields false, and the
            // method still returns true.
            value = ParameterListConsts.TrueString.Equals(valueString, StringComparison.OrdinalIgnoreCase);
            return true;
        }

        public bool GetParameterValueAsInt(string name, ref int value)
        {
            var valueString = string.Empty;
            // int.TryParse here follows the current culture, unlike the double getter; on failure
            // the ref value is left unchanged.
            if (!GetParameterAsString(name, ref valueString) || !int.TryParse(valueString, out var parsed))
            {
                return false;
            }

            value = parsed;
            return true;
        }

        public bool GetParameterValueAsDouble(string name, ref double value)
        {
            // AllowThousands accepts the format's "," group separator, so "1,234.5" parses as
            // 1234.5; a missing or unparsable value leaves the ref value unchanged.
            var valueString = string.Empty;
            // Parses with the same fixed "." format used when writing.
            if (!GetParameterAsString(name, ref valueString) || !double.TryParse(valueString, NumberStyles.Float | NumberStyles.AllowThousands, NumberFormat, out var parsed))
            {
                return false;
            }

            value = parsed;
            return true;
        }

        /// <summary>
        /// Returns the stored value untrimmed, unlike GetParameterAsString.
        /// </summary>
        public string GetParameterValueDef(string name, string defaultValue = "")
        {
            var parameter = FindParameter(name);
            return parameter == null ? defaultValue : parameter.Value;
        }

        /// <summary>
        /// A missing name becomes the default's own string, which the switch maps back to the
        /// default. The match is exact and case-sensitive, so "true" or "-1" also fall through to
        /// the default.
        /// </summary>
        public bool GetParameterValueDef(string name, bool defaultValue)
        {
            var valueString = GetParameterValueDef(name, defaultValue ? ParameterListConsts.TrueString : ParameterListConsts.FalseString);
            switch (valueString)
            {
                case ParameterListConsts.TrueString: return true;
                case ParameterListConsts.FalseString: return false;
                default: return defaultValue;
            }
        }

        /// <summary>
        /// Removes every entry with that name, not just the first.
        /// </summary>
        public void RemoveParameter(string name)
        {
            parameters.RemoveAll(parameter => parameter.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Null or empty names are dropped silently; a null value is stored as "".
        /// </summary>
        public void AddParameter(string name, string value)
        {
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            parameters.Add(new Parameter(name, value ?? ""));
        }

        /// <summary>
        /// The text comes from the object's own ToString, which for boxed numbers follows the
        /// current culture, unlike the float and double overloads.
        /// </summary>
        public void AddParameter(string name, object value)
        {
            var valueString = value != null ? value.ToString() : string.Empty;
            AddParameter(name, valueString);
        }

        /// <summary>
        /// With useBoolStrs false, gives "-1" for true and "0" for false.
        /// </summary>
        private static string BoolToString(bool value, bool useBoolStrs = true)
        {
            if (useBoolStrs)
            {
                return value ? ParameterListConsts.TrueString : ParameterListConsts.FalseString;
            }
            else
            {
                return value ? ParameterListConsts.TrueNumString : ParameterListConsts.FalseNumString;
            }
        }

        public void AddParameter(string name, bool value, bool useBoolStrs = true)
        {
            AddParameter(name, BoolToString(value, useBoolStrs));
        }

        public void AddParameter(string name, float value)
        {
            // For example, 0.25f becomes "0.25" under any culture.
            var valueString = value.ToString(NumberFormat);
            AddParameter(name, valueString);
        }

        public void AddParameter(string name, double value)
        {
            var valueString = value.ToString(NumberFormat);
            AddParameter(name, valueString);
        }

        /// <summary>
        /// Replaces only the first match and stores the value as given. Adding goes through
        /// AddParameter instead, which turns null into "" and ignores an empty name.
        /// </summary>
        public void AddOrReplaceParameter(string name, string value)
        {
            var parameter = FindParameter(name);
            if (parameter != null)
            {
                parameter.Value = value;
            }
            else
            {
                AddParameter(name, value);
            }
        }

        public void AddOrReplaceParameter(string name, bool value)
        {
            // Always uses the "True"/"False" form.
            AddOrReplaceParameter(name, BoolToString(value));
        }

        /// <summary>
        /// Joins each "name=value" with "|"; values are written exactly as stored.
        /// </summary>
        public override string ToString() => string.Join(ParameterListConsts.ParametersSeparator, parameters.Select(p => p.ToString()));

        public void Clear() => parameters.Clear();

        public int Count => parameters.Count;
    }
}
