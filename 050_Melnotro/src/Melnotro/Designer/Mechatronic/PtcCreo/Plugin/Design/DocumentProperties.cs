/*
 * Extension methods that read and write named parameters on Creo models and model items, and fall
 * back to a key/value property bag on a component proxy when the proxy has no live Instance. Long
 * text is cut into chunks of at most 80 characters stored under the bare name, then name1, name2
 * and so on; readers join numbered parts until the first empty or missing one. On model items,
 * carriage return, line feed and tab are replaced by tokens on write and restored on read; the
 * model-level string path stores text unchanged. Proxy fallback keys get the M_, ML_ or L_ prefix
 * for model, model-long and long properties, while plain string and integer accessors use the bare
 * name. Timestamps are stored as strings with milliseconds; the older format without milliseconds
 * is still accepted on read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    static class DocumentProperties
    {
        /// <summary>
        /// Both formats are parsed with the invariant culture; the newer one adds milliseconds
        /// after a colon, and writes always use the newer one.
        /// </summary>
        private const string DateTimeFormatOld = "yyyy-MM-ddTHH:mm:ss"; 
        private const string DateTimeFormatNew = "yyyy-MM-ddTHH:mm:ss:fff";

        // Long string prefix
        private const string LongPrefix = "L_";
        // Model property prefix
        private const string ModelPrefix = "M_";
        // Model long property prefix
        private const string ModelLongPrefix = "ML_";

        //SpecialSybmols
        private const string ReplacementR = "##0x000D";
        private const string ReplacementN = "##0x000A";
        private const string ReplacementTab = "##0x0009";

        // Property and parameter names the callers read through this class; the values are Naming's.
        public const string Hole = Naming.HoleDesignator;
        public const string HoleOrig = Naming.HoleOriginalDesignator;
        public const string HoleUid = Naming.HoleUniqueId;
        public const string Plated = Naming.HolePlated;
        public const string IsRectangular = Naming.HoleIsRectangular;
        public const string AssociatedComponent = Naming.HoleAssociatedComponentDesignator;
        public const string CutoutName = Naming.CutoutDesignator;
        public const string CopperLayerName = Naming.CopperLayerName;
        public const string ZOffset = Naming.CopperLayerZOffset;
        public const string BoardColor = Naming.BoardColor;
        public const string BendFoldIndex = Naming.BendFoldIndex;
        public const string RigidFlexVersion = Naming.RigiFlexPropertyName;
        public const string RigidFlexVersion_RF1 = Naming.RigiFlex1;
        public const string RestrictsCopper = "RestrictsCopper";
        public const string ContainsCopperOnSolderOrCopperLayers = Naming.OutlineThicknessIncludesSolder;

        /// <summary>
        /// An empty or missing parameter yields DateTime.MinValue. Otherwise the millisecond format
        /// is tried first, then the older format.
        /// </summary>
        public static DateTime GetDataTimeProperty(this ProModel model, string propertyName)
        {
            var str = GetModelStringProperty(model, propertyName);
            if (string.IsNullOrEmpty(str))
            {
                return DateTime.MinValue;
            }

            DateTime dateTime;
            if (DateTime.TryParseExact(str, DateTimeFormatNew, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
            {
                return dateTime;
            }

            // ParseExact throws FormatException when the text matches neither format, so a
            // malformed stored value surfaces as an exception here.
            return DateTime.ParseExact(str, DateTimeFormatOld, CultureInfo.InvariantCulture);
        }

        public static void SetDataTimeProperty(this ProModel model, string propertyName, DateTime argDateTime)
        {
            // Written in the same format that GetDataTimeProperty tries first, so a stored value
            // parses on its first attempt.
            SetModelStringProperty(model, propertyName, argDateTime.ToString(DateTimeFormatNew, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A live Instance reads the parameter on its component model; without one the value comes
        /// from the proxy bag under "M_" + property.
        /// </summary>
        public static string GetModelStringProperty(this IMcadComponentProxy<ProAssemblyComponent> component, string property)
        {
            if (component.Instance != null)
            {
                return GetModelStringProperty(component.Instance.ComponentModel, property);
            }
            return GetSerializedProperty(component, ModelPrefix, property);
        }

        public static string GetModelStringProperty(this ProModel model, string property)
        {
            var pp = ProParameter.GetModelParameter(model, property);
            // A missing parameter and a non-string parameter both give "", so callers cannot tell
            // them apart from a stored empty string.
            if (pp == null) 
                return "";

            var pv = pp.ParameterValue;
            if (pv.ParameterValueType != ProParameterValue.ValueType.STRING)
                return "";

            return pv.StringValue;
        }

        public static void DeleteModelProperty(this ProModel model, string property)
        {
            // The existence check makes deleting an absent parameter a no-op instead of calling
            // DeleteModelParameter on it.
            var pp = ProParameter.GetModelParameter(model, property);
            if (pp == null)
                return;

            ProParameter.DeleteModelParameter(model, property);
        }

        public static void DeleteModelProperty(this IMcadComponentProxy<ProAssemblyComponent> component, string property)
        {
            if (component.Instance != null)
            {
                DeleteModelProperty(component.Instance.ComponentModel, property);
                return;
            }
            DeleteSerializedProperty(component, ModelPrefix, property);
        }

        public static string GetModelLongStringProperty(this IMcadComponentProxy<ProAssemblyComponent> component, string property)
        {
            if (component.Instance != null)
            {
                return GetModelLongStringProperty(component.Instance.ComponentModel, property);
            }
            return GetSerializedProperty(component, ModelLongPrefix, property);
        }

        /// <summary>
        /// Joins the bare parameter with property1, property2 and so on, stopping at the first
        /// missing or empty part; e.g. three parts of 80, 80 and 10 characters give 170 characters.
        /// </summary>
        public static string GetModelLongStringProperty(this ProModel model, string property)
        {
            var result = GetModelStringProperty(model, property);
            if (result == null)
                return null;
            var i = 1;
            var key = property + i;
            var s0 = GetModelStringProperty(model, key);
            while (!string.IsNullOrEmpty(s0))
            {
                result += s0;

                i++;
                key = property + i;
                s0 = GetModelStringProperty(model, key);
            }

            return result;
        }

        /// <summary>
        /// Only the numbered parts are deleted, from property1 up to the first empty one; the bare
        /// parameter itself stays in place.
        /// </summary>
        public static void RemoveModelLongStringProperty(this ProModel model, string property)
        {
            var result = GetModelStringProperty(model, property);
            if (result == null)
                return;
            var i = 1;
            var key = property + i;
            var s0 = GetModelStringProperty(model, key);
            while (!string.IsNullOrEmpty(s0))
            {
                ProParameter.DeleteModelParameter(model, key);

                result += s0;

                i++;
                key = property + i;
                s0 = GetModelStringProperty(model, key);
            }
        }

        public static void SetModelStringProperty(this IMcadComponentProxy<ProAssemblyComponent> component, string property, string value)
        {
            if (component.Instance != null)
            {
                SetModelStringProperty(component.Instance.ComponentModel, property, value);
                return;
            }
            SetSerializedProperty(component, ModelPrefix, property, value);
        }

        public static void SetModelStringProperty(this ProModel model, string property, string value)
        {
            // Clearing numbered parts first keeps a shorter new value from being joined with
            // leftover chunks of an older, longer one when read back as a long string.
            RemoveModelLongStringProperty(model, property);

            var pv = new ProParameterValue(ProParameterValue.ValueType.STRING)
            {
                StringValue = value ?? ""
            };

            // A missing parameter is created with the value; an existing one is overwritten
            // through pv, which is only used on this branch. A null value is stored as "" on both
            // paths.
            var pp = ProParameter.GetModelParameter(model, property);
            if (pp == null)
            {
                pp = ProParameter.CreateModelStringParameter(model, property, value ?? "");
            }
            else
            {
                pp.ParameterValue = pv;
            }
        }

        /// <summary>
        /// Only an existing parameter is updated; when none exists under this name nothing is
        /// created and the call has no effect.
        /// </summary>
        public static void UpdateModelDoubleProperty(this ProModel model, string property, double value)
        {
            var pv = new ProParameterValue(ProParameterValue.ValueType.DOUBLE);
            pv.DoubleValue = value;


            var pp = ProParameter.GetModelParameter(model, property);

            if (pp != null)
            {
                pp.ParameterValue = pv;
            }
        }

        /// <summary>
        /// With a live Instance the component model's own properties are returned. Otherwise only
        /// proxy keys starting with "M_" are taken, and that prefix is stripped before any further
        /// renaming.
        /// </summary>
        public static Tuple<string, string>[] GetModelStringProperties(this IMcadComponentProxy<ProAssemblyComponent> component, bool keepPrefix = false)
        {
            if (component.Instance != null)
            {
                return component.Instance.ComponentModel.GetModelProperties(keepPrefix);
            }
            var result = new List<Tuple<string, string>>();
            // The keys become dictionary keys after "M_" is removed; they stay distinct because
            // they all shared that one prefix.
            foreach (var pair in component.GetProperties().Where(pair => pair.Key.StartsWith(ModelPrefix)).ToDictionary(pair => pair.Key.Substring(ModelPrefix.Length), pair => pair.Value))
            {
                // keepPrefix returns the key as it stands after "M_" is stripped; otherwise it is
                // also passed through Naming.PropertyNameWithoutPrefix.
                result.Add(new Tuple<string, string>(keepPrefix ? pair.Key : Naming.PropertyNameWithoutPrefix(pair.Key), pair.Value));
            }

            return result.ToArray();
        }

        /// <summary>
        /// Cuts text into consecutive pieces of at most limit characters, e.g. 170 characters give
        /// pieces of 80, 80 and 10. Null or empty input yields a single "" so that callers still
        /// write one parameter.
        /// </summary>
        private static IEnumerable<string> SplitStr(string value, int limit = 80)
        {
            if (string.IsNullOrEmpty(value))
            {
                yield return "";
                yield break;
            }

            // The offset advances by limit each pass, so limit must be positive; callers here use
            // the default of 80.
            for (int offs = 0; offs < value.Length; offs += limit)
            {
                yield return value.Substring(offs, Math.Min(limit, value.Length - offs));
            }
        }

        public static void SetModelLongStringProperty(this IMcadComponentProxy<ProAssemblyComponent> component, string property, string value)
        {
            if (component.Instance != null)
            {
                SetModelLongStringProperty(component.Instance.ComponentModel, property, value);
                return;
            }
            SetSerializedProperty(component, ModelLongPrefix, property, value);
        }

        public static void SetModelLongStringProperty(this ProModel model, string property, string value)
        {
            // Starting at -1 makes the first pre-increment give 0, which writes the bare name;
            // later chunks get suffixes 1, 2, and so on. Each write under the bare name clears old
            // numbered parts before the new ones are written.
            var i = -1;
            foreach (var s0 in SplitStr(value))
            {
                SetModelStringProperty(model, property + (++i > 0 ? i.ToString() : ""), s0);
            }
        }

        public static string GetLongStringProperty(this IMcadComponentProxy<ProAssemblyComponent> component, string property)
        {
            if (component.Instance != null)
            {
                return GetLongStringProperty(component.Instance, property);
            }
            return GetSerializedProperty(component, LongPrefix, property);
        }

        /// <summary>
        /// The proxy key is the prefix plus the name, e.g. "ML_" + "Notes" gives "ML_Notes"; the
        /// get and delete helpers below build keys the same way.
        /// </summary>
        private static void SetSerializedProperty(IMcadComponentProxy<ProAssemblyComponent> component, string prefix, string property, string value)
        {
            component.SetProperty(prefix + property, value);
        }

        private static void DeleteSerializedProperty(IMcadComponentProxy<ProAssemblyComponent> component, string prefix, string property)
        {
            component.DeleteProperty(prefix + property);
        }

        private static string GetSerializedProperty(IMcadComponentProxy<ProAssemblyComponent> component, string prefix, string property)
        {
            return component.GetProperty(prefix + property);
        }

        /// <summary>
        /// Each part is decoded by GetStringProperty, then the joined text is decoded once more.
        /// This restores a token that was cut across two chunks, since the token is whole again
        /// only after joining.
        /// </summary>
        public static string GetLongStringProperty(this ProModelitem modelItem, string property)
        {
            var result = GetStringProperty(modelItem, property);
            var i = 1;
            var key = property + i;
            var s0 = GetStringProperty(modelItem, key);
            while (!string.IsNullOrEmpty(s0))
            {
                result += s0;

                i++;
                key = property + i;
                s0 = GetStringProperty(modelItem, key);
            }

            return DecodeSpecialSymbols(result);
        }

        public static void SetLongStringProperty(this ICreoComponentProxy component, string property, string value)
        {
            if (component.Instance != null)
            {
                SetLongStringProperty(component.Instance, property, value);
                return;
            }
            SetSerializedProperty(component, LongPrefix, property, value);
        }

        public static void SetLongStringProperty(this ProModelitem modelItem, string property, string value)
        {
            // An empty or null value writes one empty parameter under the bare name. Numbered
            // parts from an earlier longer value are removed first.
            DeleteLongStringProperty(modelItem, property);
            if (string.IsNullOrEmpty(value))
            {
                SetStringProperty(modelItem, property, "");
                return;
            }

            var i = -1;
            // Encoding happens before splitting, so every chunk is at most 80 characters after
            // tokens are expanded, which is also the limit SetStringProperty truncates to.
            foreach (var s0 in SplitStr(EncodeSpecialSymbols(value)))
            {
                SetStringProperty(modelItem, property + (++i > 0 ? i.ToString() : ""), s0);
            }
        }

        private static string EncodeSpecialSymbols(string value)
        {
            // The tokens contain no CR, LF or tab characters, so the three replacements cannot
            // affect each other's output.
            return value?.Replace("\r", ReplacementR).Replace("\n", ReplacementN).Replace("\t", ReplacementTab);
        }

        private static string DecodeSpecialSymbols(string value)
        {
            return value?.Replace(ReplacementR, "\r").Replace(ReplacementN, "\n").Replace(ReplacementTab, "\t");
        }

        /// <summary>
        /// Unlike the long-string accessors, the proxy fallback reads the bare property name with
        /// no prefix.
        /// </summary>
        public static string GetStringProperty(this ICreoComponentProxy component, string property)
        {
            if (component.Instance != null)
            {
                return GetStringProperty(component.Instance, property);
            }
            return component.GetProperty(property);
        }

        public static string GetStringProperty(this ProModelitem modelItem, string property)
        {
            ProParameter pp = ProParameter.GetModelItemParameter(modelItem, property);
            if (pp == null) 
                return "";

            var pv = pp.ParameterValue;
            if (pv.ParameterValueType != ProParameterValue.ValueType.STRING)
                return "";

            // The stored value is decoded here, so single-parameter reads get real line breaks and
            // tabs back.
            return DecodeSpecialSymbols(pv.StringValue);
        }

        public static void SetStringProperty(this IMcadComponentProxy<ProAssemblyComponent> component, string property, string value, int limitSize = 80)
        {
            if (component.Instance != null)
            {
                SetStringProperty(component.Instance, property, value, limitSize);
                return;
            }
            // The proxy fallback stores the value as given, with no token encoding and no
            // truncation to limitSize.
            component.SetProperty(property, value);
        }

        public static void SetStringProperty(this ProModelitem modelItem, string property, string value, int limitSize = 80)
        {
            // Encoding comes before truncation, so each line feed costs eight characters of the
            // limit. A value that encodes to 100 characters keeps only its first 80, and a token
            // may be cut off at the end.
            if (value != null) {
                value = EncodeSpecialSymbols(value);
                value = value.Length > limitSize ? value.Remove(limitSize) : value;
            }

            var pv = new ProParameterValue(ProParameterValue.ValueType.STRING) { StringValue = value ?? string.Empty };

            var pp = ProParameter.GetModelItemParameter(modelItem, property);
            if (pp == null)
            {
                pp = ProParameter.CreateModelItemStringParameter(modelItem, property, value ?? string.Empty);
            }
            else
            {
                pp.ParameterValue = pv;
            }
        }

        public static void SetDoubleProperty(this ProModelitem modelItem, string property, double value)
        {
            var pv = new ProParameterValue(ProParameterValue.ValueType.DOUBLE) { DoubleValue = value };

            var pp = ProParameter.GetModelItemParameter(modelItem, property);
            if (pp == null)
            {
                // Unlike the string setter, a missing double parameter is created through the
                // generic CreateParameter with the prepared value.
                pp = ProParameter.CreateParameter(modelItem, property, pv);
            }
            else
            {
                pp.ParameterValue = pv;
            }
        }

        public static double? GetDoubleProperty(this ProModelitem modelItem, string property)
        {
            // null means either no parameter or a parameter of another type. A stored string such
            // as "1.5" is not converted.
            var pp = ProParameter.GetModelItemParameter(modelItem, property);
            if (pp == null)
                return null;

            var pv = pp.ParameterValue;
            if (pv.ParameterValueType != ProParameterValue.ValueType.DOUBLE)
                return null;

            return pv.DoubleValue;
        }

        public static void SetIntegerProperty(this IMcadComponentProxy<ProAssemblyComponent> component, string property, int value)
        {
            if (component.Instance != null)
            {
                SetIntegerProperty(component.Instance, property, value);
                return;
            }
            // Written with the invariant culture so that the fallback text parses back to the same
            // number.
            component.SetProperty(property, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetIntegerProperty(this ProModelitem modelItem, string property, int value)
        {
            var pv = new ProParameterValue(ProParameterValue.ValueType.INTEGER) { IntegerValue = value };

            var pp = ProParameter.GetModelItemParameter(modelItem, property);
            if (pp == null)
            {
                pp = ProParameter.CreateParameter(modelItem, property, pv);
            }
            else
            {
                pp.ParameterValue = pv;
            }
        }

        public static int? GetIntegerProperty(this IMcadComponentProxy<ProAssemblyComponent> component, string property)
        {
            if (component.Instance != null)
            {
                return GetIntegerProperty(component.Instance, property);
            }
            int result;
            // A missing key or non-numeric text gives null rather than an exception; parsing here
            // uses the current culture.
            if (int.TryParse(component.GetProperty(property), out result))
            {
                return result;
            }
            return null;
        }

        public static int? GetIntegerProperty(this ProModelitem modelItem, string property)
        {
            var pp = ProParameter.GetModelItemParameter(modelItem, property);
            if (pp == null)
                return null;

            var pv = pp.ParameterValue;
            if (pv.ParameterValueType != ProParameterValue.ValueType.INTEGER)
                return null;

            return pv.IntegerValue;
        }

        public static void SetBooleanProperty(this ProModelitem modelItem, string property, bool value)
        {
            // Booleans are stored as integer parameters 1 and 0, so they read back through the
            // integer accessors.
            SetIntegerProperty(modelItem, property, value ? 1 : 0);
        }

        public static bool? GetBooleanProperty(this ProModelitem modelItem, string property)
        {
            var x = GetIntegerProperty(modelItem, property);
            if (x == null)
                return null;
            // Any nonzero integer counts as true, not only the value 1 that SetBooleanProperty
            // writes.
            return x != 0;
        }

        public static void DeleteProperty(this ProModelitem modelitem, string property)
        {
            ProParameter.DeleteModelItemParameter(modelitem, property);
        }

        public static void DeleteStringProperty(this ProModelitem modelitem, string property)
        {
            // Parameters with an empty value or a non-string type are left in place, because
            // GetStringProperty returns "" for both.
            if (string.IsNullOrEmpty(GetStringProperty(modelitem, property)))
                return;
            DeleteProperty(modelitem, property);
        }

        /// <summary>
        /// Removes the bare parameter, then numbered parts from property1 until the first missing
        /// or empty one. Parts past a gap in the numbering are left in place.
        /// </summary>
        public static void DeleteLongStringProperty(this ProModelitem modelItem, string property)
        {
            DeleteStringProperty(modelItem, property);
            var i = 1;
            var key = property + i;
            var s0 = GetStringProperty(modelItem, key);
            while (!string.IsNullOrEmpty(s0))
            {
                DeleteStringProperty(modelItem, key);
                i++;
                key = property + i;
                s0 = GetStringProperty(modelItem, key);
            }
        }
    }
}
