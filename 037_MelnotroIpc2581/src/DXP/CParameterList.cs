// Host SDK class no part declares, written from its callers (Melnotro.OutputJobSettings): the
// process-wide parameter list that turns name/value pairs into the host's parameter string
// "Name1=Value1|Name2=Value2" and back. Values are escaped the way DXP.Parameter does
// ("=" as "{}", "|" as "[]"); names are matched without regard to case.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DXP
{
    public static class CParameterList
    {
        private static readonly List<Parameter> parameters = new List<Parameter>();

        public static void ClearAllParameters()
        {
            parameters.Clear();
        }

        /// <summary>
        /// Replaces the list with the parameters of a host parameter string; parts without "=" are
        /// skipped.
        /// </summary>
        public static void SetState(string parametersString)
        {
            parameters.Clear();
            foreach (string part in (parametersString ?? string.Empty).Split('|'))
            {
                int index = part.IndexOf('=');
                if (index <= 0)
                {
                    continue;
                }
                SetStateAddParameter(part.Substring(0, index).Trim(), Parameter.DecodeValue(part.Substring(index + 1)));
            }
        }

        public static string GetState()
        {
            return string.Join("|", parameters.Select(p => p.Name + "=" + Parameter.EncodeValue(p.Value)));
        }

        /// <summary>
        /// Adds the parameter, or replaces the value of one with the same name.
        /// </summary>
        public static void SetStateAddParameter(string name, string value)
        {
            var existing = Find(name);
            if (existing != null)
            {
                existing.Value = value ?? string.Empty;
            }
            else
            {
                parameters.Add(new Parameter(name, value ?? string.Empty));
            }
        }

        public static void SetStateAddParameter(string name, int value)
        {
            SetStateAddParameter(name, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public static void SetStateAddParameter(string name, bool value)
        {
            SetStateAddParameter(name, value.ToString());
        }

        public static bool GetStateParameterAsString(string name, out string value)
        {
            var parameter = Find(name);
            value = parameter == null ? null : parameter.Value;
            return parameter != null;
        }

        /// <summary>
        /// False when the parameter is missing or is no number from 0 to 65535.
        /// </summary>
        public static bool GetStateParameterAsWord(string name, out ushort value)
        {
            string text;
            value = 0;
            return GetStateParameterAsString(name, out text) &&
                   ushort.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out value);
        }

        private static Parameter Find(string name)
        {
            return parameters.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
