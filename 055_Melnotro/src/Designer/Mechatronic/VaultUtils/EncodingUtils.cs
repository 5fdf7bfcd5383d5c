/*
 * Converts vault parameter names to names in which ASCII space and punctuation appear only as
 * escapes, tagged with one of two suffix constants, and converts them back. Names in the sorted
 * non-facet list only get the non-facet suffix appended. All other names have each listed
 * character replaced by an underscore and two hex digits, and then get the facet suffix. Encoded
 * results are cached in a concurrent dictionary keyed by the original name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Melnotro.Designer.Mechatronic.VaultUtils
{
    public class EncodingUtils
    {
        // The source code subvault contains special characters in parameter names that Thinkbox does not accept.
        // For reasons of backwards compatibility we could not simply change the parameter names in the Vault.
        // This page https://odata.github.io/ suggests a percent encoding of parameter names. However this does
        // not work with Thinkbox, i.e. percent encoded names are handled similarly to illegal special characters.
        // Therefore the encoding contains a suffix CSuffixFacet to be handled normally, and illegal characters are
        // encoded with an underscore character followed by two hex digits.
        public const string CSuffixNonFacet = "C623975962814A5FAAD7FA1CD85DA0DB";
        public const string CSuffixFacet = "DD420E8DDD8B445E911A0601BB2B6D53";

        public static string EncodeVaultParameterName(string parameterName)
        {
            // Null, empty and whitespace-only names come back unchanged and are never cached.
            if (string.IsNullOrWhiteSpace(parameterName))
                return parameterName;
            // On a cache miss the name is encoded and stored. Two threads that miss together each
            // store the same value, because the output depends only on the input.
            if (!encodedParameterNamesCache.TryGetValue(parameterName, out var encoded))
                encoded = EncodeVaultParameterNameCore(parameterName);
            return encoded;
        }

        static string EncodeVaultParameterNameCore(string parameterName)
        {
            var encoded = new StringBuilder();
            if (IsNonFacetParameterName(parameterName))
            {
                encoded.Append(parameterName + CSuffixNonFacet);
            }
            else
            {
                for (var i = 0; i < parameterName.Length; i++)
                {
                    var c = parameterName[i];
                    // These four ranges cover ASCII space and all punctuation, '_' included, which
                    // becomes "_5F", so every underscore in a facet name starts an escape. For
                    // example, "A B" becomes "A_20B" followed by the facet suffix.
                    if ((' ' <= c && c <= '/')
                        || (':' <= c && c <= '@')
                        || ('[' <= c && c <= '`')
                        || ('{' <= c && c <= '~'))
                        encoded.AppendFormat("_{0:X2}", (ushort) c);
                    else
                        encoded.Append(c);
                }

                encoded.Append(CSuffixFacet);
            }

            encodedParameterNamesCache[parameterName] = encoded.ToString();
            return encoded.ToString();
        }

        public static string DecodeVaultParameterName(string parameterName)
        {
            // With no underscore there is nothing to unescape, so only a suffix is stripped, and
            // the facet suffix is tried first.
            if (parameterName.IndexOf('_') < 0)
            {
                if (!RemoveSuffix(ref parameterName, CSuffixFacet))
                    RemoveSuffix(ref parameterName, CSuffixNonFacet);
                return parameterName;
            }

            var decoded = new StringBuilder(parameterName);
            for (var i = 0; i < decoded.Length; i++)
                if (decoded[i] == '_')
                {
                    // For example, at "_20" the hex "20" parses to 32, the underscore becomes a
                    // space and the two digits are removed, so the loop goes on with the next
                    // original character.
                    var hex = decoded.ToString().Substring(i + 1, 2);
                    var code = 0;
                    if (int.TryParse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture.NumberFormat,
                            out code)
                        && code != 0)
                    {
                        decoded[i] = (char) code;
                        decoded.Remove(i + 1, 2);
                    }
                    else
                    {
                        // Non-hex digits, or "_00", leave the two following characters in place
                        // and mark the spot with '?'.
                        decoded[i] = '?';
                    }
                }

            if (!RemoveSuffix(decoded, CSuffixFacet))
                RemoveSuffix(decoded, CSuffixNonFacet);
            return decoded.ToString();
        }

        static bool RemoveSuffix(StringBuilder text, string suffix)
        {
            // IndexOf finds the first occurrence of the suffix wherever it appears, and that
            // occurrence is the one removed.
            var index = text.ToString().IndexOf(suffix);
            if (index >= 0)
                text.Remove(index, suffix.Length);
            return index >= 0;
        }

        static bool RemoveSuffix(ref string text, string suffix)
        {
            var index = text.IndexOf(suffix);
            if (index >= 0)
                text = text.Remove(index, suffix.Length);
            return index >= 0;
        }

        /// <summary>
        /// The list must stay sorted with StringComparer.Ordinal, because IsNonFacetParameterName
        /// binary-searches it with that same comparer, and the lookup is case-sensitive.
        /// </summary>
        static readonly List<string> nonFacetParameterNames = GetNonFacetSortedParemeterNames();
        static readonly ConcurrentDictionary<string, string> encodedParameterNamesCache = new ConcurrentDictionary<string, string>();

        static List<string> GetNonFacetSortedParemeterNames()
        {
            var names = new List<string>
            {
                Helpers.CParamNameId, Helpers.CParamNameHrid, Helpers.CParamNameDescription,
                Helpers.CParamNameComment, Helpers.CParamNameFolderFullPath, Helpers.CParamNameFolderGuid,
                Helpers.CParamNameUpdated, Helpers.CParamNameLifecycleStateGUID, Helpers.CParamNameText,
                Helpers.CParamNameDynamicData, Helpers.CParamNameSourceVaultGUID, Helpers.CParamNameSourceGUID,
                Helpers.CParamNameItemGUID
            };
            names.Sort(StringComparer.Ordinal);
            return names;
        }

        static bool IsNonFacetParameterName(string parameterName)
        {
            return nonFacetParameterNames.BinarySearch(parameterName, StringComparer.Ordinal) >= 0;
        }
    }
}
