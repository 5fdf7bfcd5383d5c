using System;
using System.Globalization;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using Inventor;
using NLog;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorStorage
{
    public static class AttributeSetExtension
    {
        /// <summary>
        /// Round-trip format shared by SetDateTimeParameter and GetDateTimeParameter; both use the
        /// invariant culture, so changing this string makes previously stored dates unreadable.
        /// </summary>
        private const string DateTimeFormatString = "yyyy-MM-dd/HH::mm::ss";

        /// <summary>
        /// Returns the value of any stored type as text, or null when the name is absent; the type
        /// check is skipped here, unlike the typed getters.
        /// </summary>
        public static string GetParameterAsString(this AttributeSet attSet, string paramName)
        {
            if (!attSet.NameIsUsed[paramName])
            {
                return null;
            }

            return attSet.Item[paramName].Value.ToString();
        }

        /// <summary>
        /// Returns null both when the name is absent and when it holds a non-string value, so
        /// callers cannot tell the two apart.
        /// </summary>
        public static string GetStringParameter(this AttributeSet attSet, string paramName)
        {
            if (!attSet.NameIsUsed[paramName] || attSet.Item[paramName].ValueType != ValueTypeEnum.kStringType)
            {
                return null;
            }

            return attSet.Item[paramName].Value as string;
        }

        /// <summary>
        /// Null or empty value removes an existing string attribute and never creates a new one, so
        /// an empty string is never stored.
        /// </summary>
        public static void SetStringParameter(this AttributeSet attSet, string paramName, string value)
        {
            var isPatternEmpty = string.IsNullOrEmpty(value);
            if (attSet.NameIsUsed[paramName])
            {
                // A name already used with another value type is rejected with an exception
                // instead of being replaced.
                if (attSet.Item[paramName].ValueType != ValueTypeEnum.kStringType)
                {
                    throw new ArgumentException(paramName + " is not String parameter!", "paramName");
                }
                else
                {
                    if (isPatternEmpty)
                    {
                        attSet.Item[paramName].Delete();
                    }
                    else
                    {
                        attSet.Item[paramName].Value = value;
                    }
                }
            }
            else
            {
                if (!isPatternEmpty)
                {
                    attSet.Add(paramName, ValueTypeEnum.kStringType, value);
                }
            }
        }

        /// <param name="paramName">Parameter name</param>
        /// <returns>Value of the parameter or null if there is not any parameter with the name or the value is not Boolean</returns>
        public static bool? GetBooleanParameter(this AttributeSet attSet, string paramName)
        {
            if (!attSet.NameIsUsed[paramName] || attSet.Item[paramName].ValueType != ValueTypeEnum.kIntegerType)
            {
                return null;
            }

            return Convert.ToBoolean(attSet.Item[paramName].Value);
        }

        /// <summary>
        /// This function adds a new parameter with the value or replaces the existing one</summary>
        /// <param name="paramName">Parameter name</param>
        /// <param name="value">Value to add</param>
        public static void SetBooleanParameter(this AttributeSet attSet, string paramName, bool value)
        {
            // Stored as an integer so that GetBooleanParameter, which only accepts integer
            // attributes, can read it back.
            if (attSet.NameIsUsed[paramName])
            {
                if (attSet.Item[paramName].ValueType != ValueTypeEnum.kIntegerType)
                {
                    throw new ArgumentException(paramName + " is not Boolean parameter!", "paramName");
                }

                attSet.Item[paramName].Value = Convert.ToInt32(value);
            }
            else
            {
                attSet.Add(paramName, ValueTypeEnum.kIntegerType, Convert.ToInt32(value));
            }
        }

        /// <summary>
        /// This function retrieves value of a parameter with the name in DateTime form.
        /// If in any step of parsing, fails, returns null</summary>
        /// <param name="paramName">Parameter name</param>
        /// <returns>Value of the parameter or null if there is not any parameter with the name or the value is not DateTime</returns>
        public static DateTime? GetDateTimeParameter(this AttributeSet attSet, string paramName)
        {
            // A missing name gives null, which TryParseExact rejects, so absent and malformed
            // values both end in null.
            var val = attSet.GetParameterAsString(paramName);
            DateTime parsingRes;
            var resParse = DateTime.TryParseExact(val, DateTimeFormatString, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsingRes);
            if (resParse)
            {
                return parsingRes;
            }

            return null;
        }

        /// <summary>
        /// This function adds a new parameter with the value or replaces the existing one</summary>
        /// <param name="paramName">Parameter name</param>
        /// <param name="value">Value to add</param>
        public static void SetDateTimeParameter(this AttributeSet attSet, string paramName, DateTime value)
        {
            // Example: 5 March 2024 14:07:09 is stored as "2024-03-05/14::07::09".
            var toStr = value.ToString(DateTimeFormatString, CultureInfo.InvariantCulture);
            // An existing non-string attribute with this name makes SetStringParameter throw.
            attSet.SetStringParameter(paramName, toStr);
        }

        /// <param name="paramName">Parameter name</param>
        /// <returns>Value of the parameter or null if there is not any parameter with the name or the value is not Double</returns>
        public static double? GetDoubleParameter(this AttributeSet attSet, string paramName)
        {
            if (!attSet.NameIsUsed[paramName] || attSet.Item[paramName].ValueType != ValueTypeEnum.kDoubleType)
            {
                return null;
            }

            return Convert.ToDouble(attSet.Item[paramName].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This function adds a new parameter with the value or replaces the existing one</summary>
        /// <param name="paramName">Parameter name</param>
        /// <param name="value">Value to add</param>
        public static void SetDoubleParameter(this AttributeSet attSet, string paramName, double value)
        {
            if (attSet.NameIsUsed[paramName])
            {
                if (attSet.Item[paramName].ValueType != ValueTypeEnum.kDoubleType)
                {
                    throw new ArgumentException(paramName + " is not Double parameter!", "paramName");
                }
                else
                {
                    attSet.Item[paramName].Value = value;
                }
            }
            else
            {
                attSet.Add(paramName, ValueTypeEnum.kDoubleType, value);
            }
        }

        /// <param name="paramName">Parameter name</param>
        /// <returns>Value of the parameter or null if there is not any parameter with the name or the value is not Integer</returns>
        public static int? GetIntegerParameter(this AttributeSet attSet, string paramName)
        {
            if (!attSet.NameIsUsed[paramName] || attSet.Item[paramName].ValueType != ValueTypeEnum.kIntegerType)
            {
                return null;
            }

            // Shares the integer type with booleans, so a flag stored by SetBooleanParameter reads
            // back here as 0 or 1.
            return Convert.ToInt32(attSet.Item[paramName].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This function adds a new parameter with the value or replaces the existing one</summary>
        /// <param name="paramName">Parameter name</param>
        /// <param name="value">Value to add</param>
        public static void SetIntegerParameter(this AttributeSet attSet, string paramName, int value)
        {
            if (attSet.NameIsUsed[paramName])
            {
                if (attSet.Item[paramName].ValueType != ValueTypeEnum.kIntegerType)
                {
                    throw new ArgumentException(paramName + " is not Integer parameter!", "paramName");
                }
                else
                {
                    attSet.Item[paramName].Value = value;
                }
            }
            else
            {
                attSet.Add(paramName, ValueTypeEnum.kIntegerType, value);
            }
        }

        /// <summary>
        /// Removes a parameter with the name </summary>
        /// <param name="paramName">Parameter name</param>
        public static void RemoveParameter(this AttributeSet attSet, string paramName)
        {
            // Null or empty names are ignored rather than passed to the attribute set lookup.
            if (string.IsNullOrEmpty(paramName))
            {
                return;
            }

            if (attSet.NameIsUsed[paramName])
            {
                attSet.Item[paramName].Delete();
            }
        }

        /// <summary>
        /// Deletes every attribute in the set, from the last index down to the first.
        /// </summary>
        public static void RemoveAllParameters(this AttributeSet attSet)
        {
            for (int i = attSet.Count; i > 0; i--)
            {
                attSet.Item[i].Delete();
            }
        }
    }
}
