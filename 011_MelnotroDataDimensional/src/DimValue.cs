/*
 * DimValue pairs a double with a unit id registered in DimUnitRepository and gives it arithmetic,
 * comparison, parsing, formatting, serialization and IConvertible support. Comparisons, + and -
 * bring the right operand into the left operand's unit through DimUnitConverter, while * and / of
 * two dimensioned values work in standard units and cancel unit lists with NormalizeDimUnits
 * before FindStandardUnit names the result. Every Parse and TryParse overload funnels into one
 * TryParseCore, which relies on SearchMatchedUnits and ParsePattern and settles several candidates
 * through the profile's ambiguity groups. Every ToString overload funnels into FormatValue, which
 * picks unit, notation and precision from preferences and formats again when rounding changes unit
 * or magnitude.
 */
using Melnotro.Data.Dimensional.Extensions;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Dimension value encapsulates double-precision floating-point value that has specific physical Dimension.
    /// Physical dimension defines UnitId associated with this value, all operations between values respects this UnitId.
    /// When operation between two values results in changing of result dimension, new value is calculated property,
    /// e.g.: result unit id can be a standard unit id of specific dimension.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(DimValueTypeConverter))]
    public struct DimValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Format strings ending in this suffix make FormatValue strip it and return the number
        /// without any designator; for example "F2ND" is applied as "F2" with no unit text after
        /// the number, and a bare "ND" leaves an empty format that behaves like no format at all.
        /// </summary>
        public const string NoDesignatorFormatSuffix = "ND";
        public const string DataContractNamespace = "http://melnotro.com/ns/Data/Dimensional";

        /// <summary>
        /// Invariant spellings of infinity and NaN, computed once. ParsePattern accepts them before
        /// the culture-specific spellings, and CheckAndFormatSpecialValue writes them when the
        /// culture is the invariant culture, so invariant text produced here can be parsed back.
        /// </summary>
        static readonly string invariantInfinityString = double.PositiveInfinity.ToString(CultureInfo.InvariantCulture);
        static readonly string invariantNaNString = double.NaN.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Raw number in the unit named by dimUnitId; it is read and written only through Value,
        /// and nothing rescales it when the unit id changes.
        /// </summary>
        private double ii; // original value
        /// <summary>
        /// Assigned only in the constructors and in the DimUnitId setter, each of which also
        /// assigns dimUnit, so the id and the cached unit object are set as a pair.
        /// </summary>
        private DimUnitId dimUnitId; // original unit id

        /// <summary>
        /// Cached unit object for dimUnitId, excluded from binary serialization; the data-contract
        /// path restores it because the SerUnit setter goes through DimUnitId. It is null in
        /// default(DimValue), including Empty, and CheckUnitsCompatibility treats a null unit as
        /// incompatible with every other value.
        /// </summary>
        [NonSerialized]
        private IDimUnit dimUnit; // original unit

        /// <summary>
        /// Special empty value.
        /// </summary>
        public static readonly DimValue Empty = default(DimValue);

        /// <summary>
        /// Upper bound on digits: it caps the exponential threshold in shouldDisplayExponential,
        /// the number of rounding decimals, and the "G15" format used when no format string is
        /// given.
        /// </summary>
        private const int MaxDisplayDigits = 15; // double variable - 8 bytes - ~15-17 significant decimal digits

        /// <summary>
        /// Magnitudes below this are treated as zero: FormatValue replaces them with an exact 0.0
        /// before formatting, and CheckAndFormatSpecialValue prints them as "0" without any
        /// exponent.
        /// </summary>
        private const double ZeroThreshold = 1e-300; // double.MinValue: -1.7976931348623157E308

        /// <summary>
        /// Lets a plain double be used wherever a DimValue is expected; the number keeps its value
        /// and gets the general dimensionless unit, so dv * 2.0 picks the scalar overload, but dv +
        /// 2.0 converts 2.0 first and then requires dv to share that unit's dimension or throws.
        /// </summary>
        public static implicit operator DimValue(double v)
        {
            return new DimValue(v, DimensionlessUnit.General);
        }

        #region | operators == | != | < | <= | > | >= |

        /// <summary>
        /// Equals operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">right operand.</param>
        /// <returns>True if <paramref name="left"/> is equal to <paramref name="right"/>.</returns>
        public static bool operator ==(DimValue left, DimValue right)
        {
            // Operands of different dimensions, or a side without a unit, are reported as unequal
            // instead of throwing; all six comparison operators use this same non-throwing check
            // and return false in that case.
            if (!CheckUnitsCompatibility(left, right, false)) return false;

            // Units are compared by reference, and only the right operand is converted, into the
            // left operand's unit, so equality is judged on the left's scale; for example a right
            // operand in millimetres is compared as the number it converts to when the left is in
            // metres.
            if (right.DimUnit != left.DimUnit)
                right = DimUnitConverter.Convert(right, left.DimUnitId);

            // No tolerance is applied after conversion, so the two doubles must match exactly.
            return left.Value == right.Value;
        }

        /// <summary>
        /// Not equals operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">right operand.</param>
        /// <returns>True if <paramref name="left"/> is not equal to <paramref name="right"/>.</returns>
        public static bool operator !=(DimValue left, DimValue right)
        {
            // Plain negation of ==, so operands of different dimensions or a missing unit make !=
            // return true.
            return !(left == right);
        }

        /// <summary>
        /// Less operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">right operand.</param>
        /// <returns>True if <paramref name="left"/> is less than <paramref name="right"/>.</returns>
        public static bool operator <(DimValue left, DimValue right)
        {
            // As with ==, incompatible dimensions give false instead of an exception, so for such
            // operands both < and >= are false at once.
            if (!CheckUnitsCompatibility(left, right, false)) return false;

            // Right is brought into left's unit before the raw numbers are compared; comparing raw
            // numbers across units such as millimetres and metres would order them by their
            // labels' scale, not by quantity.
            if (right.DimUnit != left.DimUnit)
                right = DimUnitConverter.Convert(right, left.DimUnitId);

            return left.Value < right.Value;
        }

        /// <summary>
        /// Less or equals operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">right operand.</param>
        /// <returns>True if <paramref name="left"/> is less than or equal to <paramref name="right"/>.</returns>
        public static bool operator <=(DimValue left, DimValue right)
        {
            // Same non-throwing guard as <; incompatible operands are neither <= nor > each other.
            if (!CheckUnitsCompatibility(left, right, false)) return false;

            if (right.DimUnit != left.DimUnit)
                right = DimUnitConverter.Convert(right, left.DimUnitId);

            return left.Value <= right.Value;
        }

        /// <summary>
        /// Greater operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">right operand.</param>
        /// <returns>True if <paramref name="left"/> is greater than <paramref name="right"/>.</returns>
        public static bool operator >(DimValue left, DimValue right)
        {
            // Same guard; CompareTo relies on > and < both returning false for incompatible
            // operands, which makes it return 0 for them.
            if (!CheckUnitsCompatibility(left, right, false)) return false;

            if (right.DimUnit != left.DimUnit)
                right = DimUnitConverter.Convert(right, left.DimUnitId);

            return left.Value > right.Value;
        }

        /// <summary>
        /// Greater or equals operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">right operand.</param>
        /// <returns>True if <paramref name="left"/> is greater than or equal to <paramref name="right"/>.</returns>
        public static bool operator >=(DimValue left, DimValue right)
        {
            // Same guard; >= is computed directly rather than as the negation of <, so
            // incompatible operands give false here as well.
            if (!CheckUnitsCompatibility(left, right, false)) return false;

            if (right.DimUnit != left.DimUnit)
                right = DimUnitConverter.Convert(right, left.DimUnitId);

            return left.Value >= right.Value;
        }

        /// <summary>
        /// Dimension value unary minus.
        /// </summary>
        /// <param name="dv">Dimension value.</param>
        /// <returns>The negative of the <paramref name="dv"/>.</returns>
        public static DimValue operator -(DimValue dv)
        {
            // The unit is kept and only the sign flips; the constructor re-checks the unit id
            // against the repository.
            return new DimValue(-dv.Value, dv.DimUnitId);
        }

        /// <summary>
        /// Dimension value sum.
        /// Sums the <paramref name="left"/> and <paramref name="right"/>.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>The result value of the sum in the same dimension as the <paramref name="left"/> operand has.</returns>
        /// <exception cref="InvalidCastException"><paramref name="right"/> cannot be converted to the dimension of the <paramref name="left"/> operand (e.g. different dimensions).</exception>
        public static DimValue operator +(DimValue left, DimValue right)
        {
            // Unlike the comparison operators, addition uses the throwing form of the check, so
            // adding values of different dimensions, or a value with no unit, raises
            // InvalidCastException.
            CheckUnitsCompatibility(left, right);

            // Conversion runs even when both units already match; the sum is expressed in the left
            // operand's unit, so with the usual factors 1 m + 50 cm gives 1.5 m while 50 cm + 1 m
            // gives 150 cm.
            right = DimUnitConverter.Convert(right, left.DimUnitId);
            return new DimValue(left.Value + right.Value, left.DimUnitId);
        }

        /// <summary>
        /// Dimension value subtract.
        /// Subtract the <paramref name="right"/> from the <paramref name="left"/>.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>The result value of the subtraction in the same dimension as the <paramref name="left"/> operand has.</returns>
        /// <exception cref="InvalidCastException"><paramref name="right"/> cannot be converted to the dimension of the <paramref name="left"/> operand (e.g. different dimensions).</exception>
        public static DimValue operator -(DimValue left, DimValue right)
        {
            // Throws InvalidCastException for different dimensions or a missing unit, exactly like
            // +.
            CheckUnitsCompatibility(left, right);

            // Conversion is skipped when both sides hold the same unit object; the difference is
            // expressed in the left operand's unit.
            if (right.DimUnit != left.DimUnit)
                right = DimUnitConverter.Convert(right, left.DimUnitId);

            return new DimValue(left.Value - right.Value, left.DimUnitId);
        }

        /// <summary>
        /// Dimension value multiplication.
        /// Multiply the <paramref name="left"/> by a <paramref name="right"/> scalar value.
        /// </summary>
        /// <param name="left">Left operand - value.</param>
        /// <param name="right">Right operand - scalar multiplier.</param>
        /// <returns>The result value of the multiplication in the same dimension as the <paramref name="left"/> operand has.</returns>
        public static DimValue operator *(DimValue left, double right)
        {
            // Scaling by a plain double keeps the unit and performs no dimension check at all.
            return new DimValue(left.Value * right, left.DimUnitId);
        }

        /// <summary>
        /// Dimension value multiplication.
        /// Multiply the <paramref name="left"/> by a <paramref name="right"/> scalar value.
        /// </summary>
        /// <param name="left">Left operand - scalar multiplier.</param>
        /// <param name="right">Right operand - value.</param>
        /// <returns>The result value of the multiplication in the same dimension as the <paramref name="right"/> operand has.</returns>
        public static DimValue operator *(double left, DimValue right)
        {
            // Mirror of the previous overload; the result takes the right operand's unit.
            return new DimValue(left * right.Value, right.DimUnitId);
        }

        /// <summary>
        /// Dimension value multiplication.
        /// Multiply the <paramref name="left"/> by a <paramref name="right"/> value.
        /// </summary>
        /// <param name="left">Left operand - value.</param>
        /// <param name="right">Right operand - value.</param>
        /// <returns>The result value of the multiplication.</returns>
        public static DimValue operator *(DimValue left, DimValue right)
        {
            // Relative factors are reduced to a plain number in the normalized relative unit and
            // applied as a scalar, so the other operand keeps its own unit. Right is tested first,
            // so when both sides are relative, left keeps its relative unit and is scaled by
            // right's normalized number.
            if (right.DimUnit.Dimension == Dimension.Relative)
            {
                return left * right.ConvertTo(RelativeUnit.Normalized).Value;
            }

            // Reached only when right is not relative; the left factor is normalized and the right
            // operand keeps its unit.
            if (left.DimUnit.Dimension == Dimension.Relative)
            {
                return left.ConvertTo(RelativeUnit.Normalized).Value * right;
            }

            // Dimensionless operands act as plain scalars on their raw Value, without any
            // conversion to a normalized unit.
            if (right.DimUnit.Dimension == Dimension.Dimensionless)
            {
                return left * right.Value;
            }

            if (left.DimUnit.Dimension == Dimension.Dimensionless)
            {
                return left.Value * right;
            }

            // Both sides go to their dimension's standard unit first, so the product of the two
            // numbers is already the product in standard units and the result can be named by
            // FindStandardUnit without further scaling.
            DimValue leftSdv = left.ToStandardUnit();
            DimValue rightSdv = right.ToStandardUnit();

            List<IDimUnit> normalizedNumeratorUnits;
            List<IDimUnit> normalizedDenominatorUnits;

            // Numerator unit lists of both operands are joined, as are the denominator lists;
            // NormalizeDimUnits then cancels each unit found on both sides one for one before the
            // lookup.
            NormalizeDimUnits(leftSdv.DimUnit.NumeratorUnits.Concat(rightSdv.DimUnit.NumeratorUnits),
                leftSdv.DimUnit.DenominatorUnits.Concat(rightSdv.DimUnit.DenominatorUnits),
                out normalizedNumeratorUnits,
                out normalizedDenominatorUnits);

            // Looks up a standard unit whose unit lists match the cancelled ones; when no
            // registered unit matches, the product throws InvalidCastException naming both operand
            // units.
            IDimUnit resultUnit = DimUnitRepository.FindStandardUnit(normalizedNumeratorUnits, normalizedDenominatorUnits);
            if (resultUnit == null) throw new InvalidCastException(string.Format(Resources.CantConvertToKnownUnit, $"{left.DimUnit}*{right.DimUnit}"));

            return new DimValue(leftSdv.Value * rightSdv.Value, resultUnit.Id);
        }

        /// <summary>
        /// Dimension value division.
        /// Divide the <paramref name="left"/> by a <paramref name="right"/> scalar value.
        /// </summary>
        /// <param name="left">Left operand - value.</param>
        /// <param name="right">Right operand - scalar divisor.</param>
        /// <returns>The result value of the division in the same dimension as the <paramref name="left"/> operand has.</returns>
        public static DimValue operator /(DimValue left, double right)
        {
            // Divides by a plain double and keeps the unit; division by zero follows double rules
            // and yields infinity or NaN rather than an exception.
            return new DimValue(left.Value / right, left.DimUnitId);
        }

        /// <summary>
        /// Dimension value division.
        /// Divide the <paramref name="left"/> scalar value by a <paramref name="right"/> value.
        /// </summary>
        /// <param name="left">Left operand - scalar dividend.</param>
        /// <param name="right">Right operand - value.</param>
        /// <returns>The result value of the division.</returns>
        public static DimValue operator /(double left, DimValue right)
        {
            // The scalar is wrapped as a general dimensionless value and sent through DimValue /
            // DimValue, so dividing a number by a time value takes the standard-unit path and
            // needs FindStandardUnit to know the resulting unit.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
        }

        /// <summary>
        /// Dimension value division.
        /// Divide the <paramref name="left"/> by a <paramref name="right"/> value.
        /// </summary>
        /// <param name="left">Left operand - value.</param>
        /// <param name="right">Right operand - value.</param>
        /// <returns>The result value of the division.</returns>
        public static DimValue operator /(DimValue left, DimValue right)
        {
            // Same-dimension division gives a pure ratio: right is converted into left's unit and
            // the quotient gets the general dimensionless unit; for example if 500 m converts to
            // 0.5 in a kilometre left operand, 1 km / 500 m gives 2.
            if (left.DimUnit.Dimension == right.DimUnit.Dimension)
            {
                if (right.DimUnit != left.DimUnit)
                    right = DimUnitConverter.Convert(right, left.DimUnitId);

                return new DimValue(left.Value / right.Value, DimensionlessUnit.General);
            }

            // A relative divisor becomes its normalized number. This branch runs only when left is
            // not relative too, because two relative operands share a dimension and were handled
            // by the ratio branch above.
            if (right.DimUnit.Dimension == Dimension.Relative)
            {
                return left / right.ConvertTo(RelativeUnit.Normalized).Value;
            }

            // A dimensionless divisor acts as a scalar on its raw value. A relative or
            // dimensionless dividend has no shortcut and goes through the standard-unit path
            // below.
            if (right.DimUnit.Dimension == Dimension.Dimensionless)
            {
                return left / right.Value;
            }

            // Both operands move to standard units so their numeric quotient is the quotient in
            // standard units.
            DimValue leftSdv = left.ToStandardUnit();
            DimValue rightSdv = right.ToStandardUnit();

            List<IDimUnit> normalizedNumeratorUnits;
            List<IDimUnit> normalizedDenominatorUnits;

            // Division swaps the right operand's lists: left numerators plus right denominators
            // form the new numerator, left denominators plus right numerators the new denominator,
            // before cancellation.
            NormalizeDimUnits(leftSdv.DimUnit.NumeratorUnits.Concat(rightSdv.DimUnit.DenominatorUnits),
                leftSdv.DimUnit.DenominatorUnits.Concat(rightSdv.DimUnit.NumeratorUnits),
                out normalizedNumeratorUnits,
                out normalizedDenominatorUnits);

            // Throws InvalidCastException when no standard unit matches the cancelled unit lists.
            IDimUnit resultUnit = DimUnitRepository.FindStandardUnit(normalizedNumeratorUnits, normalizedDenominatorUnits);
            if (resultUnit == null) throw new InvalidCastException(string.Format(Resources.CantConvertToKnownUnit, $"{left.DimUnit}/{right.DimUnit}"));

            return new DimValue(leftSdv.Value / rightSdv.Value, resultUnit.Id);
        }
        #endregion

        #region | Format Parsing |
        /// <summary>
        /// Splits s into sign, number, exponent text and designator pieces for one pattern without
        /// throwing: failure shows in IsValid, number errors in ValueParseException. Infinity and
        /// NaN are tried first, invariant spelling before culture spelling, on the sign-stripped
        /// text; only when none matches is the pattern's regex run against the untouched input.
        /// </summary>
        private static DimValueParts ParsePattern(string s, DimPatternDescriptor patternDescriptor, IFormatProvider provider = null)
        {
            DimValueParts result = new DimValueParts() { Pattern = patternDescriptor };

            // SPECIAL VALUES START
            // infinity
            string s1 = s;

            // An empty string skips the special-value checks entirely and is left to the regex.
            if (s1.Length > 0)
            {
                // A leading '-' or '+' is removed and the remainder trimmed, so a sign, spaces,
                // the infinity word and a designator are read with IsNegative set for '-'.
                result.IsNegative = s1[0] == '-';
                if (result.IsNegative || s1[0] == '+')
                    s1 = s1.Substring(1).Trim();

                if (s1.Length > 0)
                {
                    // Parse standard Infinity / NaN
                    if (s1.StartsWith(invariantInfinityString, StringComparison.OrdinalIgnoreCase))
                    {
                        result.IsInfinity = true;
                        result.ValueString = s1.Substring(0, invariantInfinityString.Length);
                        result.DesR = s1.Substring(invariantInfinityString.Length).Trim();
                    }
                    else if (s1.StartsWith(invariantNaNString, StringComparison.OrdinalIgnoreCase))
                    {
                        result.IsNaN = true;
                        result.ValueString = s1.Substring(0, invariantNaNString.Length);
                        result.DesR = s1.Substring(invariantNaNString.Length).Trim();
                    }
                    else
                    {
                        // Parse current culture Infinity / NaN
                        var culture = (provider as CultureInfo ?? DimPreferences.ActualCurrentCulture);
                        // Localized infinity text is looked up in the resources for that culture
                        // and tried only after both invariant spellings failed; localized NaN text
                        // is tried last.
                        var infinityStr = Resources.ResourceManager.GetString("InfinityDisplayValue", culture);
                        if (s1.StartsWith(infinityStr, StringComparison.OrdinalIgnoreCase))
                        {
                            result.IsInfinity = true;
                            result.ValueString = s1.Substring(0, infinityStr.Length);
                            result.DesR = s1.Substring(infinityStr.Length).Trim();
                        }
                        else
                        {
                            var nanStr = Resources.ResourceManager.GetString("NaNDisplayValue", culture);
                            if (s1.StartsWith(nanStr, StringComparison.OrdinalIgnoreCase))
                            {
                                result.IsNaN = true;
                                result.ValueString = s1.Substring(0, nanStr.Length);
                                result.DesR = s1.Substring(nanStr.Length).Trim();
                            }
                        }
                    }
                }

                // A special value is settled here: NaN stays NaN whatever the sign, a sign makes
                // infinity negative, the numeric texts are empty and DesPattern is built from the
                // pieces, of which only DesR is assigned on this path. Every pattern gets this
                // same result regardless of its regex; SearchMatchedUnits keeps it only for
                // patterns that allow special values.
                if (result.IsSecialValue)
                {
                    result.Value = result.IsNaN ? double.NaN : (result.IsNegative ? double.NegativeInfinity : double.PositiveInfinity);
                    result.IntValueString = string.Empty;
                    result.FracValueString = string.Empty;
                    result.DesPattern = FormatDesPattern(result.DesL, result.DesM, result.DesR);
                    result.IsValid = true;
                }
            }
            // SPECIAL VALUES END

            if (!result.IsValid)
            {
                // The regex runs on the original s, not on the sign-stripped copy, so each pattern
                // must itself handle signs and surrounding spaces.
                var m = patternDescriptor.Regex.Match(s);
                result.IsValid = m.Success;
                if (m.Success)
                {
                    // Only a literal "-" in the sign group marks the value negative; the number is
                    // parsed without its sign and negated at the end.
                    result.IsNegative = m.Groups["sign"].Value == "-";

                    result.ValueString = m.Groups["value"].Value;
                    result.IntValueString = m.Groups["intValue"].Value;
                    result.FracValueString = m.Groups["fracValue"].Value;
                    result.DesL = m.Groups["desL"].Value;
                    result.DesM = m.Groups["desM"].Value;
                    result.DesR = m.Groups["desR"].Value;
                    result.DesPattern = FormatDesPattern(result.DesL, result.DesM, result.DesR);

                    // Exponent text is parsed into Exponent but is not applied to Value in this
                    // method.
                    string exponent = m.Groups["exponent"].Value;
                    try
                    {
                        // When the "value" group matched nothing, the number is rebuilt from the
                        // integer and fraction groups: an empty integer with fraction "5" gives
                        // "0.5", and both empty give "0".
                        if (string.IsNullOrEmpty(result.ValueString))
                        {
                            result.ValueString = string.IsNullOrEmpty(result.IntValueString) ? "0" : result.IntValueString;
                            if (!string.IsNullOrEmpty(result.FracValueString))
                                result.ValueString = result.ValueString + '.' + result.FracValueString;
                        }

                        result.Value = ParseValue(result.ValueString);
                        result.Exponent = string.IsNullOrEmpty(exponent) ? 0 : int.Parse(exponent);
                    }
                    catch (Exception ex)
                    {
                        // Any parse error, such as a malformed number or an exponent outside the
                        // int range, is stored rather than thrown; ValidateParts later returns it
                        // so the search can try other patterns.
                        result.ValueParseException = ex;
                    }

                    // Negation is skipped when parsing failed, leaving Value at its default.
                    if (!result.IsNaN && result.IsNegative && result.ValueParseException == null)
                        result.Value = -result.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Used by ParseValue to drop every whitespace character, including spaces that serve as
        /// digit-group separators.
        /// </summary>
        private static readonly Regex whiteSpaceRegex = new Regex(@"\s", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        private static double ParseValue(string s)
        {
            s = whiteSpaceRegex.Replace(s, "").Replace(',', '.');

            int i = s.IndexOf('.');
            // No dot at all: the text is handed to double.Parse as is.
            if (i < 0)
                return double.Parse(s, CultureInfo.InvariantCulture);

            int i2 = s.LastIndexOf('.');
            // The first and last dot coincide, so there is a single decimal point and nothing to
            // drop.
            if (i == i2)
                return double.Parse(s, CultureInfo.InvariantCulture);

            var sb = new StringBuilder(s.Length);
            // Copies every character except dots before the last one; k >= i2 keeps the final dot
            // and all digits after it.
            for (int k = 0; k < s.Length; k++)
            {
                char c = s[k];
                if (k >= i2 || c != '.')
                    sb.Append(c);
            }

            return double.Parse(sb.ToString(), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the designator key used to look up units: the three pieces joined with '|' and
        /// spaces removed, so "", "", "mm" give "||mm", while three empty or null pieces give "||",
        /// which the unit selectors treat as a number with no designator.
        /// </summary>
        public static string FormatDesPattern(string desL, string desM, string desR)
        {
            return NormalizeDesPattern($"{desL}|{desM}|{desR}");
        }

        /// <summary>
        /// Removes only the space character; tabs and other whitespace remain, so stored and parsed
        /// patterns must both pass through here to compare equal.
        /// </summary>
        public static string NormalizeDesPattern(string desPattern)
        {
            return desPattern.Replace(" ", "");
        }
        #endregion

        #region | Static Methods |

        /// <summary>
        /// Tries to parse specified string as a <see cref="DimValue"/> instance.
        /// </summary>
        /// <param name="s">A string.</param>
        /// <param name="dv">Parsed <see cref="DimValue"/> defined by <paramref name="s"/> string.</param>
        /// <returns>True if parse operation was successful.</returns>
        public static bool TryParse(string s, out DimValue dv)
        {
            // A null return from TryParseCore means success and the exception is discarded; every
            // TryParse overload maps success this way.
            return TryParseCore(s, null, null, out dv) == null;
        }

        /// <summary>
        /// Same as <see cref="TryParse(string, out DimValue)"/> override but checks if parsed value has specified physical <paramref name="dimension"/>.
        /// </summary>
        /// <param name="s">A string.</param>
        /// <param name="dimension">Expected physical <see cref="Dimension"/> of parsed value.</param>
        /// <param name="dv">Parsed <see cref="DimValue"/> defined by <paramref name="s"/> string.</param>
        /// <returns>True if parse operation was successful.</returns>
        public static bool TryParse(string s, Dimension dimension, out DimValue dv)
        {
            // Restricting to a dimension limits the patterns and unit tables searched, and lets a
            // bare number take the preferred or default unit of that dimension.
            return TryParseCore(s, null, null, dimension, out dv) == null;
        }

        /// <summary>
        /// Same as <see cref="TryParse(string, out DimValue)"/> override but checks if parsed value has specified physical <paramref name="dimUnitId"/>.
        /// </summary>
        /// <param name="s">A string.</param>
        /// <param name="dimUnitId">Expected physical <see cref="DimUnitId"/> of parsed value.</param>
        /// <param name="dv">Parsed <see cref="DimValue"/> defined by <paramref name="s"/> string.</param>
        /// <returns>True if parse operation was successful.</returns>
        public static bool TryParse(string s, DimUnitId dimUnitId, out DimValue dv)
        {
            // The parsed value is converted into dimUnitId when it was read in another unit of the
            // same dimension.
            return TryParseCore(s, null, null, dimUnitId, out dv) == null;
        }

        /// <summary>
        /// Same as <see cref="TryParse(string, out DimValue)"/> override but using specified <paramref name="provider"/> to parse value.
        /// </summary>
        /// <param name="s">A string.</param>
        /// <param name="provider">Format provider which provides information about supported units and dimensions.</param>
        /// <param name="dv">Parsed <see cref="DimValue"/> defined by <paramref name="s"/> string.</param>
        /// <returns>True if parse operation was successful.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DimValue dv)
        {
            // Provider supplies the culture for localized infinity, NaN and designators; null
            // preferences become DimPreferences.Current inside TryParseCore.
            return TryParseCore(s, provider, preferences, out dv) == null;
        }

        /// <summary>
        /// Same as <see cref="TryParse(string, out DimValue)"/> override but using specified <paramref name="provider"/> to parse value
        /// and checks if parsed value has specified physical <paramref name="dimension"/>.
        /// </summary>
        /// <param name="s">A string.</param>
        /// <param name="dimension">Expected physical <see cref="Dimension"/> of parsed value.</param>
        /// <param name="provider">Format provider which provides information about supported units and dimensions.</param>
        /// <param name="dv">Parsed <see cref="DimValue"/> defined by <paramref name="s"/> string.</param>
        /// <returns>True if parse operation was successful.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, Dimension dimension, out DimValue dv)
        {
            return TryParseCore(s, provider, preferences, dimension, out dv) == null;
        }

        /// <summary>
        /// Same as <see cref="TryParse(string, out DimValue)"/> override but using specified <paramref name="provider"/> to parse value
        /// and checks if parsed value has specified physical <paramref name="dimUnitId"/>.
        /// </summary>
        /// <param name="s">A string.</param>
        /// <param name="dimUnitId">Expected physical <see cref="DimUnitId"/> of parsed value.</param>
        /// <param name="provider">Format provider which provides information about supported units and dimensions.</param>
        /// <param name="dv">Parsed <see cref="DimValue"/> defined by <paramref name="s"/> string.</param>
        /// <returns>True if parse operation was successful.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, DimUnitId dimUnitId, out DimValue dv)
        {
            return TryParseCore(s, provider, preferences, dimUnitId, out dv) == null;
        }

        /// <summary>
        /// Same as <see cref="TryParse(string, out DimValue)"/> override but also returns exception <paramref name="exception"/>
        /// that may occur during parsing.
        /// </summary>
        /// <param name="s">A string.</param>
        /// <param name="dv">Parsed <see cref="DimValue"/> defined by <paramref name="s"/> string.</param>
        /// <param name="exception">Exception that occurs during parse operation.</param>
        /// <returns>True if parse operation was successful.</returns>
        public static bool TryParse(string s, out DimValue dv, out Exception exception)
        {
            // The returned exception may be an ArgumentNullException for null s, a FormatException
            // when nothing matched, an AmbiguousUnitException listing candidates, or the error
            // from number parsing.
            exception = TryParseCore(s, null, null, out dv);
            return exception == null;
        }

        /// <summary>
        /// Same as <see cref="TryParse(string, out DimValue)"/> override but also returns exception <paramref name="exception"/>
        /// that may occur during parsing and checks if parsed value has specified physical <paramref name="dimension"/>.
        /// </summary>
        /// <param name="s">A string.</param>
        /// <param name="dimension">Expected physical <see cref="Dimension"/> of parsed value.</param>
        /// <param name="dv">Parsed <see cref="DimValue"/> defined by <paramref name="s"/> string.</param>
        /// <param name="exception">Exception that occurs during parse operation.</param>
        /// <returns>True if parse operation was successful.</returns>
        public static bool TryParse(string s, Dimension dimension, out DimValue dv, out Exception exception)
        {
            exception = TryParseCore(s, null, null, dimension, out dv);
            return exception == null;
        }

        /// <summary>
        /// Same as <see cref="TryParse(string, out DimValue)"/> override but also returns exception <paramref name="exception"/>
        /// that may occur during parsing and checks if parsed value has specified physical <paramref name="dimUnitId"/>.
        /// </summary>
        /// <param name="s">A string.</param>
        /// <param name="dimUnitId">Expected physical <see cref="DimUnitId"/> of parsed value.</param>
        /// <param name="dv">Parsed <see cref="DimValue"/> defined by <paramref name="s"/> string.</param>
        /// <param name="exception">Exception that occurs during parse operation.</param>
        /// <returns>True if parse operation was successful.</returns>
        public static bool TryParse(string s, DimUnitId dimUnitId, out DimValue dv, out Exception exception)
        {
            exception = TryParseCore(s, null, null, dimUnitId, out dv);
            return exception == null;
        }

        /// <summary>
        /// Same as <see cref="TryParse(string, out DimValue)"/> override but using specified <paramref name="provider"/> to parse value
        /// and also returns exception <paramref name="exception"/> that may occur during parsing.
        /// </summary>
        /// <param name="s">A string.</param>
        /// <param name="provider">Format provider which provides information about supported units and dimensions.</param>
        /// <param name="dv">Parsed <see cref="DimValue"/> defined by <paramref name="s"/> string.</param>
        /// <param name="exception">Exception that occurs during parse operation.</param>
        /// <returns>True if parse operation was successful.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DimValue dv, out Exception exception)
        {
            exception = TryParseCore(s, provider, preferences, out dv);
            return exception == null;
        }

        /// <summary>
        /// Same as <see cref="TryParse(string, out DimValue)"/> override but using specified <paramref name="provider"/> to parse value,
        /// also returns exception <paramref name="exception"/> that may occur during parsing
        /// and checks if parsed value has specified physical <paramref name="dimension"/>.
        /// </summary>
        /// <param name="s">A string.</param>
        /// <param name="dimension">Expected physical <see cref="Dimension"/> of parsed value.</param>
        /// <param name="provider">Format provider which provides information about supported units and dimensions.</param>
        /// <param name="dv">Parsed <see cref="DimValue"/> defined by <paramref name="s"/> string.</param>
        /// <param name="exception">Exception that occurs during parse operation.</param>
        /// <returns>True if parse operation was successful.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, Dimension dimension, out DimValue dv, out Exception exception)
        {
            exception = TryParseCore(s, provider, preferences, dimension, out dv);
            return exception == null;
        }

        /// <summary>
        /// Same as <see cref="TryParse(string, out DimValue)"/> override but using specified <paramref name="provider"/> to parse value,
        /// also returns exception <paramref name="exception"/> that may occur during parsing
        /// and checks if parsed value has specified physical <paramref name="dimUnitId"/>.
        /// </summary>
        /// <param name="s">A string.</param>
        /// <param name="dimUnitId">Expected physical <see cref="DimUnitId"/> of parsed value.</param>
        /// <param name="provider">Format provider which provides information about supported units and dimensions.</param>
        /// <param name="dv">Parsed <see cref="DimValue"/> defined by <paramref name="s"/> string.</param>
        /// <param name="exception">Exception that occurs during parse operation.</param>
        /// <returns>True if parse operation was successful.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, DimUnitId dimUnitId, out DimValue dv, out Exception exception)
        {
            exception = TryParseCore(s, provider, preferences, dimUnitId, out dv);
            return exception == null;
        }

        /// <summary>
        /// patternName is the name of the pattern that produced the value; it is null whenever no
        /// single pattern was chosen, including every failure.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DimValue dv, out Exception exception, out string patternName)
        {
            IMatchedPattern pattern;
            exception = TryParseCore(s, provider, preferences, out dv, out pattern);
            patternName = pattern?.ValueParts?.PatternName;
            return exception == null;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, Dimension dimension, out DimValue dv, out Exception exception, out string patternName)
        {
            IMatchedPattern pattern;
            exception = TryParseCore(s, provider, preferences, dimension, out dv, out pattern);
            patternName = pattern?.ValueParts?.PatternName;
            return exception == null;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, DimUnitId dimUnitId, out DimValue dv, out Exception exception, out string patternName)
        {
            IMatchedPattern pattern;
            exception = TryParseCore(s, provider, preferences, dimUnitId, out dv, out pattern);
            patternName = pattern?.ValueParts?.PatternName;
            return exception == null;
        }

        #region | TryParse | obsolete | 
        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool TryParse(string s, DimProfile profile, out DimValue dv)
        {
            // Obsolete with the error flag set, so any call fails to compile; the profile argument
            // is ignored and the call forwards to the overload without it.
            return TryParse(s, out dv);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool TryParse(string s, Dimension dimension, DimProfile profile, out DimValue dv)
        {
            return TryParse(s, dimension, out dv);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool TryParse(string s, DimUnitId dimUnitId, DimProfile profile, out DimValue dv)
        {
            return TryParse(s, dimUnitId, out dv);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, DimProfile profile, out DimValue dv)
        {
            return TryParse(s, provider, preferences, out dv);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, Dimension dimension, DimProfile profile, out DimValue dv)
        {
            return TryParse(s, provider, preferences, dimension, out dv);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, DimUnitId dimUnitId, DimProfile profile, out DimValue dv)
        {
            return TryParse(s, provider, preferences, dimUnitId, out dv);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool TryParse(string s, DimProfile profile, out DimValue dv, out Exception exception)
        {
            // Same compile-time block for the overloads that also report the exception; profile is
            // dropped here too.
            return TryParse(s, out dv, out exception);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool TryParse(string s, Dimension dimension, DimProfile profile, out DimValue dv, out Exception exception)
        {
            return TryParse(s, dimension, out dv, out exception);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool TryParse(string s, DimUnitId dimUnitId, DimProfile profile, out DimValue dv, out Exception exception)
        {
            return TryParse(s, dimUnitId, out dv, out exception);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, DimProfile profile, out DimValue dv, out Exception exception)
        {
            return TryParse(s, provider, preferences, out dv, out exception);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, Dimension dimension, DimProfile profile, out DimValue dv, out Exception exception)
        {
            return TryParse(s, provider, preferences, dimension, out dv, out exception);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, DimUnitId dimUnitId, DimProfile profile, out DimValue dv, out Exception exception)
        {
            return TryParse(s, provider, preferences, dimUnitId, out dv, out exception);
        }
        #endregion

        /// <summary>
        /// Throws whatever TryParseCore returned, so a null s raises ArgumentNullException and an
        /// ambiguous string raises AmbiguousUnitException.
        /// </summary>
        public static DimValue Parse(string s)
        {
            DimValue dv;
            Exception exception = TryParseCore(s, null, null, out dv);
            if (exception != null) throw exception;
            return dv;
        }

        public static DimValue Parse(string s, Dimension dimension)
        {
            DimValue dv;
            Exception exception = TryParseCore(s, null, null, dimension, out dv);
            if (exception != null) throw exception;
            return dv;
        }

        /// <summary>
        /// The result is converted into dimUnitId, as in the matching TryParse overload.
        /// </summary>
        public static DimValue Parse(string s, DimUnitId dimUnitId)
        {
            DimValue dv;
            Exception exception = TryParseCore(s, null, null, dimUnitId, out dv);
            if (exception != null) throw exception;
            return dv;
        }

        public static DimValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            DimValue dv;
            // preferences defaults to null, which TryParseCore replaces with
            // DimPreferences.Current.
            Exception exception = TryParseCore(s, provider, preferences, out dv);
            if (exception != null) throw exception;
            return dv;
        }

        public static DimValue Parse(string s, Dimension dimension, IFormatProvider provider, IDimPreferences preferences = null)
        {
            DimValue dv;
            Exception exception = TryParseCore(s, provider, preferences, dimension, out dv);
            if (exception != null) throw exception;
            return dv;
        }

        public static DimValue Parse(string s, DimUnitId dimUnitId, IFormatProvider provider, IDimPreferences preferences = null)
        {
            DimValue dv;
            Exception exception = TryParseCore(s, provider, preferences, dimUnitId, out dv);
            if (exception != null) throw exception;
            return dv;
        }

        public static DimValue Parse(string s, IFormatProvider provider, IDimPreferences preferences, out string patternName)
        {
            DimValue dv;
            IMatchedPattern pattern;
            // patternName is assigned only after success; on failure the exception is thrown
            // first.
            Exception exception = TryParseCore(s, provider, preferences, out dv, out pattern);
            if (exception != null) throw exception;
            patternName = pattern?.ValueParts?.PatternName;
            return dv;
        }

        public static DimValue Parse(string s, Dimension dimension, IFormatProvider provider, IDimPreferences preferences, out string patternName)
        {
            DimValue dv;
            IMatchedPattern pattern;
            Exception exception = TryParseCore(s, provider, preferences, dimension, out dv, out pattern);
            if (exception != null) throw exception;
            patternName = pattern?.ValueParts?.PatternName;
            return dv;
        }

        public static DimValue Parse(string s, DimUnitId dimUnitId, IFormatProvider provider, IDimPreferences preferences, out string patternName)
        {
            DimValue dv;
            IMatchedPattern pattern;
            Exception exception = TryParseCore(s, provider, preferences, dimUnitId, out dv, out pattern);
            if (exception != null) throw exception;
            patternName = pattern?.ValueParts?.PatternName;
            return dv;
        }

        #region | Parse | obsolete |
        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static DimValue Parse(string s, DimProfile? profile)
        {
            // Same compile-time block as the obsolete TryParse overloads; the nullable profile is
            // ignored.
            return Parse(s);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static DimValue Parse(string s, Dimension dimension, DimProfile? profile)
        {
            return Parse(s, dimension);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static DimValue Parse(string s, DimUnitId dimUnitId, DimProfile? profile)
        {
            return Parse(s, dimUnitId);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static DimValue Parse(string s, IFormatProvider provider, IDimPreferences preferences, DimProfile? profile)
        {
            return Parse(s, provider, preferences);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static DimValue Parse(string s, Dimension dimension, IFormatProvider provider, IDimPreferences preferences, DimProfile? profile)
        {
            return Parse(s, dimension, provider, preferences);
        }

        [Obsolete("Use overloads with DimPreferences to explicitly specify profile", true), EditorBrowsable(EditorBrowsableState.Never)]
        public static DimValue Parse(string s, DimUnitId dimUnitId, IFormatProvider provider, IDimPreferences preferences, DimProfile? profile)
        {
            return Parse(s, dimUnitId, provider, preferences);
        }
        #endregion

        /// <summary>
        /// Two values are compatible only when both carry a unit and both units share a Dimension;
        /// the units themselves may differ. With throwException set, incompatibility raises
        /// InvalidCastException built from both units; otherwise false is returned.
        /// </summary>
        static bool CheckUnitsCompatibility(DimValue dv1, DimValue dv2, bool throwException = true)
        {
            bool r = dv1.DimUnit == null || dv2.DimUnit == null || dv1.DimUnit.Dimension != dv2.DimUnit.Dimension;
            if (r && throwException)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, dv1.DimUnit, dv2.DimUnit));

            return !r;
        }

        /// <summary>
        /// Shortcut for callers that do not need the matched pattern.
        /// </summary>
        static Exception TryParseCore(string s, IFormatProvider provider, IDimPreferences preferences, out DimValue dv)
        {
            IMatchedPattern pattern;
            return TryParseCore(s, provider, preferences, out dv, out pattern);
        }

        /// <summary>
        /// No dimension and no default unit: every pattern of the profile is tried, and a bare
        /// number gets a unit only if the profile tables list one for the empty designator key.
        /// </summary>
        static Exception TryParseCore(string s, IFormatProvider provider, IDimPreferences preferences, out DimValue dv, out IMatchedPattern pattern)
        {
            dv = Empty;
            preferences = preferences ?? DimPreferences.Current;
            return TryParseCore(s, provider, preferences, null, null, false, out dv, out pattern);
        }

        static Exception TryParseCore(string s, IFormatProvider provider, IDimPreferences preferences, Dimension dimension, out DimValue dv)
        {
            IMatchedPattern pattern;
            return TryParseCore(s, provider, preferences, dimension, out dv, out pattern);
        }

        /// <summary>
        /// With a dimension, the preferred unit stored for it in the preferences becomes the
        /// default for bare numbers; when there is none, defaultUnitByDimension is set so
        /// SearchMatchedUnits asks DimUnitRepository.GetDefaultUnit using the preferred system
        /// instead.
        /// </summary>
        static Exception TryParseCore(string s, IFormatProvider provider, IDimPreferences preferences, Dimension dimension, out DimValue dv, out IMatchedPattern pattern)
        {
            dv = Empty;
            preferences = preferences ?? DimPreferences.Current;
            // Each step is null-conditional, so missing unit preferences simply leave
            // preferredUnitId empty.
            DimUnitId? preferredUnitId = preferences?.UnitPreferences?.GetOrDefault(dimension)?.DimUnitId;
            IDimUnit resultUnit = preferredUnitId.HasValue ? DimUnitRepository.Units[preferredUnitId.Value] : null;
            return TryParseCore(s, provider, preferences, dimension, resultUnit, resultUnit == null, out dv, out pattern);
        }

        static Exception TryParseCore(string s, IFormatProvider provider, IDimPreferences preferences, DimUnitId dimUnitId, out DimValue dv)
        {
            IMatchedPattern pattern;
            return TryParseCore(s, provider, preferences, dimUnitId, out dv, out pattern);
        }

        /// <summary>
        /// The target unit both fixes the dimension and serves as default unit for bare numbers; a
        /// value read in another unit of that dimension is converted afterwards.
        /// </summary>
        static Exception TryParseCore(string s, IFormatProvider provider, IDimPreferences preferences, DimUnitId dimUnitId, out DimValue dv, out IMatchedPattern pattern)
        {
            dv = Empty;
            preferences = preferences ?? DimPreferences.Current;
            // Indexer lookup, so dimUnitId must be registered in the repository before parsing.
            IDimUnit resultUnit = DimUnitRepository.Units[dimUnitId];

            // defaultUnitByDimension is false because the default unit is already known.
            Exception exception = TryParseCore(s, provider, preferences, resultUnit.Dimension, resultUnit, false, out dv, out pattern);
            // Conversion runs only on success and only when the parsed unit differs; for example a
            // millimetre reading requested as metres comes back in metres.
            if (exception == null && dv.DimUnitId != dimUnitId)
            {
                dv = dv.ConvertTo(dimUnitId);
            }
            return exception;
        }

        /// <summary>
        /// Runs the search, turns every pattern and unit pair into a candidate value, and settles
        /// the outcome: none is a FormatException, one is the answer, several are resolved by the
        /// profile's ambiguity groups or reported as AmbiguousUnitException. Failures are returned,
        /// not thrown, apart from the argument checks below.
        /// </summary>
        static Exception TryParseCore(string s, IFormatProvider provider, IDimPreferences preferences, Dimension? dimension, IDimUnit defaultUnit, bool defaultUnitByDimension, out DimValue dv, out IMatchedPattern pattern)
        {
            dv = Empty;
            pattern = null;
            // A null string is reported as a returned ArgumentNullException, not thrown.
            if (s == null)
                return new ArgumentNullException(nameof(s));

            // A default unit must agree with any given dimension and then fixes it; a mismatch is
            // a usage error and is thrown even when the caller used TryParse.
            if (defaultUnit != null)
            {
                if (dimension.HasValue && defaultUnit.Dimension != dimension.Value)
                    throw new ArgumentException("Specified dimension does not match default unit dimension", nameof(defaultUnit));

                dimension = defaultUnit.Dimension;
            }

            // Resolving a default unit by dimension is impossible without a dimension, so this
            // combination throws.
            if (!dimension.HasValue && defaultUnitByDimension)
                throw new ArgumentException("Dimension must be specified to apply default unit by dimension", nameof(defaultUnitByDimension));

            // This profile falls back to DimUnitRepository.DefaultProfile (EDP), while SearchMatchedUnits falls back
            // to DimProfile.EDP. The value passed along is always non-null, so only the Default
            // fallback applies on this path.
            DimProfile profile = preferences?.Profile ?? DimUnitRepository.DefaultProfile;
            preferences = preferences ?? DimPreferences.Current;

            // Search for possible formats
            Exception lastException = SearchMatchedUnits(s, profile, provider, preferences, dimension, defaultUnit, defaultUnitByDimension, out IReadOnlyList<IMatchedPattern> matchedPatterns);
            if (lastException != null)
                return lastException;

            // Each matched pattern yields one candidate per unit it found, all sharing that
            // pattern's parsed number; CollectMatchedPatterns already kept each unit under one
            // pattern only, so units do not repeat.
            var values = matchedPatterns.SelectMany(m =>
                m.Units.Select(u => new { Pattern = m, DimValue = new DimValue(m.ValueParts.Value, u.Id) })
            ).ToList();

            // Some pattern parsed the text but no unit fit its designator, or the profile offered
            // no patterns.
            if (values.Count == 0)
                return new FormatException(Resources.InvalidFormat);

            // Looks like success
            if (values.Count == 1)
            {
                // Exactly one candidate: its pattern and value are returned with a null exception.
                pattern = values[0].Pattern;
                dv = values[0].DimValue;
                return lastException;
            }

            // We have ambiguities caused by format
            var preferredSystem = preferences?.System;
            var profileDescriptor = DimUnitRepository.ProfilesImpl[profile];
            var ambiguityGroup = profileDescriptor.AmbiguityGroups
                .Where(ag => (ag.System == null || ag.System == preferredSystem) && values.All(v => ag.Units.Contains(v.DimValue.DimUnitId)))
                .FirstOrDefault();

            if (ambiguityGroup != null)
            {
                var result = values
                    .Where(v => v.DimValue.DimUnitId == ambiguityGroup.ResolveToUnit.Id)
                    .First();

                pattern = result.Pattern;
                dv = result.DimValue;
                return lastException;
            }
            else
            {
                // perform final sort
                lastException = new AmbiguousUnitException(values
                    .Select((v, i) => new { DimValue = v, Index = i })
                    .OrderBy(x => profileDescriptor.Dimensions[x.DimValue.DimValue.DimUnit.Dimension].Ordering)
                    .ThenBy(x => x.Index)
                    .Select(x => x.DimValue.DimValue)
                    .ToList());
            }

            // On ambiguity dv stays Empty and pattern stays null; the exception lists the
            // candidates sorted by their dimension's Ordering in the profile, with ties kept in
            // discovery order.
            return lastException;
        }

        /// <summary>
        /// Runs ParsePattern for each pattern the profile offers and gathers units whose designator
        /// patterns fit. A full search looks up the exact designator key; a partial search, run
        /// when forced or when the full search found nothing for a known dimension, accepts units
        /// whose patterns merely start with the typed key. Null is returned once any pattern
        /// parsed, even if no unit matched.
        /// </summary>
        public static Exception SearchMatchedUnits(string s, DimProfile? profile, IFormatProvider formatProvider, IDimPreferences preferences, Dimension? dimension, IDimUnit defaultUnit, bool defaultUnitByDimension, out IReadOnlyList<IMatchedPattern> matchedPatterns, bool forcePartialSearch = false)
        {
            var result = new List<MatchedPattern>();
            bool success = false;
            Exception lastException = null;
            profile = profile ?? DimProfile.EDP;
            // ProfilesImpl is indexed directly, so the profile must be registered.
            var profileDescriptor = DimUnitRepository.ProfilesImpl[profile.Value];

            // Parse given string using all available patterns, get value parts and determine possible units
            IReadOnlyList<DimPatternDescriptor> patterns = DimUnitRepository.GetPatterns(profile.Value, dimension);

            // full pattern search
            if (!forcePartialSearch)
            {
                foreach (DimPatternDescriptor patternDesc in patterns)
                {
                    // Each pattern parses the whole string independently; a failure does not stop
                    // the loop and only overwrites lastException.
                    DimValueParts parts = ParsePattern(s, patternDesc, formatProvider);
                    lastException = ValidateParts(parts);
                    if (lastException != null)
                        continue;

                    // Infinity and NaN count only for patterns that allow special values.
                    if (parts.IsSecialValue && !patternDesc.AllowSpecialValues)
                        continue;

                    // success means some pattern parsed the text, not that any unit was found for
                    // it.
                    success = true;

                    DimProfileDimensionDescriptor dimensionDescriptor = null;
                    if (dimension.HasValue)
                    {
                        // A dimension missing from the profile leaves the descriptor null, and
                        // SelectUnitsByParts then searches the profile-wide table instead.
                        profileDescriptor.Dimensions.TryGetValue(dimension.Value, out dimensionDescriptor);
                    }

                    // The default unit for bare numbers is recomputed per pattern from the
                    // dimension, preferred system and profile, replacing the passed-in value.
                    if (defaultUnitByDimension && dimension.HasValue)
                        defaultUnit = DimUnitRepository.GetDefaultUnit(dimension.Value, preferences?.System, profile);

                    List<IDimUnit> units = SelectUnitsByParts(parts, patternDesc, profileDescriptor, dimensionDescriptor, formatProvider, defaultUnit);
                    CollectMatchedPatterns(result, parts, units);
                }
            }

            // Partial search
            if (forcePartialSearch || (result.Count == 0 && dimension.HasValue))
            {
                // Partial pass: reached when forced or when the full pass produced no matched
                // pattern for a given dimension; without a dimension it never runs unless forced.
                foreach (DimPatternDescriptor patternDesc in patterns)
                {
                    DimValueParts parts = ParsePattern(s, patternDesc, formatProvider);
                    lastException = ValidateParts(parts);
                    if (lastException != null)
                        continue;

                    if (parts.IsSecialValue && !patternDesc.AllowSpecialValues)
                        continue;

                    success = true;

                    DimProfileDimensionDescriptor dimensionDescriptor = null;
                    if (dimension.HasValue)
                    {
                        profileDescriptor.Dimensions.TryGetValue(dimension.Value, out dimensionDescriptor);
                    }

                    if (defaultUnitByDimension && dimension.HasValue)
                        defaultUnit = DimUnitRepository.GetDefaultUnit(dimension.Value, preferences?.System, profile);

                    // Prefix matching needs a dimension descriptor; without one this pass finds
                    // nothing except the default unit for a bare number.
                    List<IDimUnit> units = SelectUnitsByPartsPartial(parts, patternDesc, dimensionDescriptor, formatProvider, defaultUnit);
                    CollectMatchedPatterns(result, parts, units);
                }
            }

            matchedPatterns = result;
            // Only when no pattern parsed does the last parse error reach the caller;
            // matchedPatterns is assigned in every case, possibly empty.
            if (!success)
                return lastException;

            return null;
        }

        /// <summary>
        /// Maps a failed regex match to FormatException and passes through a number-parse error;
        /// null means the parts are usable.
        /// </summary>
        static Exception ValidateParts(DimValueParts parts)
        {
            if (!parts.IsValid)
                return new FormatException(Resources.InvalidFormat);

            if (parts.ValueParseException != null)
                return parts.ValueParseException;

            return null;
        }

        /// <summary>
        /// Adds each unit under a MatchedPattern for the pattern named in parts, creating that
        /// entry on first use; a unit already recorded under any pattern is skipped, so when two
        /// patterns yield the same unit the earlier pattern keeps it and a pattern with no new
        /// units gets no entry.
        /// </summary>
        static void CollectMatchedPatterns(List<MatchedPattern> matchedPatterns, DimValueParts parts, List<IDimUnit> unitsByParts)
        {
            foreach (IDimUnit unit in unitsByParts)
            {
                if (matchedPatterns.Any(x => x.Units.Contains(unit)))
                    continue;

                // Entries are keyed by pattern name, so parts with the same pattern name share one
                // entry.
                MatchedPattern matchedPattern = matchedPatterns.Where(x => x.ValueParts.Pattern.Name == parts.Pattern.Name).FirstOrDefault();
                if (matchedPattern == null)
                {
                    matchedPattern = new MatchedPattern(parts);
                    matchedPatterns.Add(matchedPattern);
                }

                if (!matchedPattern.Units.Contains(unit))
                    matchedPattern.Units.Add(unit);
            }
        }

        /// <summary>
        /// Full-search lookup: a bare number goes to defaultUnit when one is given; otherwise the
        /// exact designator key is looked up in the dimension's table, or the profile-wide table
        /// without a dimension, then in the localized table for the culture, keeping only entries
        /// registered for this pattern.
        /// </summary>
        static List<IDimUnit> SelectUnitsByParts(DimValueParts parts, DimPatternDescriptor patternDesc, DimProfileDescriptor profileDesc, DimProfileDimensionDescriptor profileDimDesc, IFormatProvider formatProvider, IDimUnit defaultUnit)
        {
            if (defaultUnit != null && parts.DesPattern == "||")
                return new List<IDimUnit>() { defaultUnit };

            (profileDimDesc != null ? profileDimDesc.UnitInfos : profileDesc.UnitInfos).TryGetValue(parts.DesPattern, out List<DimProfileUnitInfo> unitInfos);
            // Localized designators are consulted only when the invariant table has no entry for
            // the key.
            if (unitInfos == null || unitInfos.Count == 0)
            {
                (profileDimDesc != null
                    ? profileDimDesc.GetLocalizedUnitInfos(formatProvider as CultureInfo)
                    : profileDesc.GetLocalizedUnitInfos(formatProvider as CultureInfo)).TryGetValue(parts.DesPattern, out unitInfos);
                if (unitInfos == null || unitInfos.Count == 0)
                    return new List<IDimUnit>();
            }

            // Entries for the key under another pattern name are dropped, so one designator can
            // map to different units per pattern.
            return unitInfos.Where(x => x.Pattern.Name == parts.Pattern.Name).Select(x => x.DimUnit).Distinct().ToList();
        }

        /// <summary>
        /// Prefix search inside one dimension: invariant designators case-sensitively, then
        /// localized ones, then both again ignoring case, stopping at the first pass that yields
        /// anything.
        /// </summary>
        static List<IDimUnit> SelectUnitsByPartsPartial(DimValueParts parts, DimPatternDescriptor patternDesc, DimProfileDimensionDescriptor profileDimDesc, IFormatProvider formatProvider, IDimUnit defaultUnit)
        {
            if (defaultUnit != null && parts.DesPattern == "||")
                return new List<IDimUnit>() { defaultUnit };

            if (profileDimDesc == null)
                return new List<IDimUnit>();

            // An entry matches when it belongs to the same pattern and any of its designator
            // patterns starts with the typed key; the key "||m" would match an entry "||mm".
            List<DimProfileUnitInfo> unitInfos = profileDimDesc.UnitInfos
                .Values
                .SelectMany(x => x)
                .Where(x => x.Pattern.Name == parts.Pattern.Name && x.DesPatterns.Any(dp => dp.StartsWith(parts.DesPattern, StringComparison.Ordinal)))
                .ToList();

            if (unitInfos.Count == 0)
            {
                // Localized table for the provider's culture; a provider that is not a CultureInfo
                // is passed as null.
                Dictionary<string, List<DimProfileUnitInfo>> localizedUnits = profileDimDesc.GetLocalizedUnitInfos(formatProvider as CultureInfo);
                unitInfos = localizedUnits
                    .Values
                    .SelectMany(x => x)
                    .Where(x => x.Pattern.Name == parts.Pattern.Name && x.DesPatterns.Any(dp => dp.StartsWith(parts.DesPattern, StringComparison.Ordinal)))
                    .ToList();

                if (unitInfos.Count == 0)
                {
                    // Case-insensitive retries come only after both case-sensitive passes, so
                    // exact case still wins whenever it finds anything.
                    unitInfos = profileDimDesc.UnitInfos
                        .Values
                        .SelectMany(x => x)
                        .Where(x => x.Pattern.Name == parts.Pattern.Name && x.DesPatterns.Any(dp => dp.StartsWith(parts.DesPattern, StringComparison.OrdinalIgnoreCase)))
                        .ToList();

                    if (unitInfos.Count == 0)
                    {
                        unitInfos = localizedUnits
                            .Values
                            .SelectMany(x => x)
                            .Where(x => x.Pattern.Name == parts.Pattern.Name && x.DesPatterns.Any(dp => dp.StartsWith(parts.DesPattern, StringComparison.OrdinalIgnoreCase)))
                            .ToList();
                    }
                }
            }

            // Duplicates arise when one unit has several matching entries; Distinct keeps each
            // unit once.
            return unitInfos.Select(x => x.DimUnit).Distinct().ToList();
        }

        /// <summary>
        /// Rebuilds text for a matched pattern with a chosen unit by filling the pattern's Format
        /// template: sign, number pieces and exponent come from the parsed parts, and the three
        /// designator pieces come from the chosen unit.
        /// </summary>
        public static string FormatMatchedPattern(IMatchedPattern matchedPattern, IDimUnit unit)
        {
            IDimValueParts parts = matchedPattern.ValueParts;
            // Patterns is indexed by name, so the parsed pattern name must exist in the
            // repository.
            DimPatternDescriptor pattern = DimUnitRepository.Patterns[parts.PatternName];
            // The unit's first designator pattern wins; when it has none, the pattern parsed from
            // the input is used. The exponent is written only when nonzero, as E followed by its
            // value, e.g. "E3".
            string desPattern = (unit.DesPatterns.FirstOrDefault() ?? matchedPattern.ValueParts.DesPattern);
            // The designator pattern must contain at least two '|' separators, as FormatDesPattern
            // produces, or indexing desParts fails.
            string[] desParts = desPattern.Split('|');

            // assemble formatted string
            string result = pattern.Format.Replace("{sign}", parts.IsNegative ? "-" : "")
                    .Replace("{value}", parts.ValueString)
                    .Replace("{intValue}", parts.IntValueString)
                    .Replace("{fracValue}", parts.FracValueString)
                    .Replace("{exponent}", (parts.Exponent != 0) ? $"E{parts.Exponent}" : "")
                    .Replace("{desL}", desParts[0])
                    .Replace("{desM}", desParts[1])
                    .Replace("{desR}", desParts[2]);

            return result;
        }

        /// <summary>
        /// Cancels units that appear on both sides one for one, working on copies so the input
        /// sequences stay untouched. For numerators [A, B] and denominators [B, B], B at index 1
        /// matches the first B, both are removed and i steps back, leaving [A] over [B].
        /// </summary>
        static void NormalizeDimUnits(IEnumerable<IDimUnit> numeratorUnits, IEnumerable<IDimUnit> denominatorUnits, out List<IDimUnit> normalizedNumeratorUnits, out List<IDimUnit> normalizedDenominatorUnits)
        {
            normalizedNumeratorUnits = new List<IDimUnit>(numeratorUnits);
            normalizedDenominatorUnits = new List<IDimUnit>(denominatorUnits);

            for (int i = 0; i < normalizedNumeratorUnits.Count; i++)
            {
                IDimUnit numeratorUnit = normalizedNumeratorUnits[i];
                int denominatorUnitIndex = normalizedDenominatorUnits.IndexOf(numeratorUnit);
                if (denominatorUnitIndex >= 0)
                {
                    normalizedNumeratorUnits.RemoveAt(i);
                    normalizedDenominatorUnits.RemoveAt(denominatorUnitIndex);
                    // Stepping i back rechecks the element that shifted into the removed slot.
                    i--;
                }
            }
        }
        #endregion
        #region | Constructors |

        /// <summary>
        /// Initializes a new instance of the <see cref="DimValue"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="unitId">The unit id.</param>
        /// <exception cref="Exception">Unknown unit id exception.</exception>
        public DimValue(double value, DimUnitId unitId)
        {
            IDimUnit unit;
            // The unit id must be registered in DimUnitRepository.Units, otherwise
            // ArgumentException; the resolved unit object is cached alongside the id.
            if (!DimUnitRepository.Units.TryGetValue(unitId, out unit))
                throw new ArgumentException(string.Format(Resources.UnitNotFound, unitId), nameof(unitId));

            Value = value;
            dimUnitId = unitId;
            dimUnit = unit;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DimValue"/> class based on antoher instance.
        /// </summary>
        /// <param name="other">The other dimension value.</param>
        /// <exception cref="Exception">Unknown unit id exception.</exception>
        public DimValue(IDimValue other)
        {
            IDimUnit unit;
            // Copies number and unit id from any IDimValue, so other implementations are
            // re-validated against the repository; Equals and CompareTo use this to turn their
            // argument into a DimValue.
            if (!DimUnitRepository.Units.TryGetValue(other.DimUnitId, out unit))
                throw new ArgumentException(string.Format(Resources.UnitNotFound, other.DimUnitId), nameof(other));

            Value = other.Value;
            dimUnitId = other.DimUnitId;
            dimUnit = unit;
        }

        #endregion

        #region | Properties |

        /// <summary>
        /// Gets or sets the value of this instance.
        /// </summary>
        public double Value { readonly get { return ii; } set { ii = value; } }

        /// <summary>
        /// Gets or sets the unit id of this instance.
        /// </summary>
        /// <exception cref="Exception">Unknown unit id exception.</exception>
        public DimUnitId DimUnitId
        {
            get
            {
                return dimUnitId;
            }
            // Changing the unit relabels the number without converting it: the same Value is now
            // read in the new unit. An unknown id throws a plain Exception and leaves the instance
            // unchanged; as a struct member it changes only the copy it is called on.
            set
            {
                IDimUnit unit;
                if (!DimUnitRepository.Units.TryGetValue(value, out unit))
                    throw new Exception(string.Format(Resources.UnitNotFound, value));

                dimUnitId = value;
                dimUnit = unit;
            }
        }

        /// <summary>
        /// Null for default(DimValue), including Empty.
        /// </summary>
        public IDimUnit DimUnit { get { return dimUnit; } }

        #endregion

        #region | Methods |

        /// <summary>
        /// Creates a new <see cref="DimValue"/> that's value is the absolute value of this instance.
        /// <remarks>Where negative numbers are transformed to positive.</remarks>
        /// </summary>
        /// <returns>The dimension value with positive value (if this instance is negative).</returns>
        public DimValue Abs()
        {
            // Keeps the unit; the constructor re-validates it.
            return new DimValue(Math.Abs(Value), DimUnitId);
        }

        /// <summary>
        /// Converts this instance to standard unit using <see cref="DimUnitConverter.Convert(DimValue, DimUnitId)"/> function.
        /// </summary>
        /// <remarks><see cref="DimValue.DimUnit"/> of the returned value is a standard unit.</remarks>
        /// <returns>Standard <see cref="DimValue"/>.</returns>
        public DimValue ToStandardUnit()
        {
            // Already-standard values are returned unchanged; otherwise the value is converted to
            // the standard unit registered for its dimension.
            if (DimUnit.IsStandard)
                return this;

            return ConvertTo(DimUnitRepository.StandardUnits[DimUnit.Dimension].Id);
        }

        /// <summary>
        /// Converts the specified <paramref name="unitId"/> using <see cref="DimUnitConverter.Convert(DimValue, DimUnitId)"/> function.
        /// </summary>
        /// <returns>Converted <see cref="DimValue"/> by specified unit aswell as <paramref name="unitId"/> represents.</returns>
        public DimValue ConvertTo(DimUnitId unitId)
        {
            return DimUnitConverter.Convert(this, unitId);
        }

        /// <summary>
        /// Indicates if this instance can be converted to the specified unit represented by <paramref name="unitId"/>.
        /// </summary>
        /// <returns>True if convertion can be successful.</returns>
        public bool CanConvertTo(DimUnitId unitId)
        {
            return DimUnitConverter.CanConvert(DimUnitId, unitId);
        }

        /// <summary>
        /// Autoselects the unit system of this instance using <see cref="DimUnitConverter.AutoSelectUnit(DimValue, UnitSystem, System.Nullable{DimProfile})"/>.
        /// </summary>
        /// <param name="preferredSystem">The system.</param>
        /// <param name="profile">The profile.</param>
        /// <param name="filter">The function that specified which autoselected units should be chosen</param>
        /// <returns>The converted <see cref="DimValue"/>.</returns>
        public DimValue AutoSelectUnit(UnitSystem preferredSystem, DimProfile? profile = null, Func<DimValue, bool> filter = null)
        {
            // filter lets callers reject candidate units; FormatValue uses it to accept only
            // power-of-ten ratios after rounding.
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem, profile, filter);
        }

        #region | Object | Equals | GetHashCode | ToString |

        /// <summary>
        /// Returns a value indicating whether two instances of dimension value are equal.
        /// The unit id is taken into account, that is, for example: if one operand has unit id "m" and the other "mm",
        /// the values will be considered equal only if their values are also equal (e.g. 1 and 1, but not (1 and 0.5).
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>True if this instance equals to <paramref name="obj"/>.</returns>
        public override bool Equals(object obj)
        {
            // obj is turned into a DimValue and compared with ==, so equality is judged in obj's
            // unit and is false across dimensions; an obj whose unit id is not registered makes
            // the constructor throw.
            return obj is IDimValue && new DimValue((IDimValue)obj) == this;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // The hash depends only on the dimension, so values that compare equal in different
            // units, such as 1 m and 1000 mm, hash the same.
            return DimUnit == null ? 0 : DimUnit.Dimension.GetHashCode();
        }

        /// <summary>
        /// Compares the given object to this instance and returns an integer that indicates
        /// whether this instance precedes, follows, or appears in the same position in the sort order as <paramref name="obj"/>.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>A signed number indicating the relative values of this instance and the <paramref name="obj"/> parameter.
        /// Less than zero: This instance precedes obj in the sort order.
        /// Zero: This instance occurs in the same position in the sort order as obj.
        /// Greater than zero: This instance follows obj in the sort order.
        /// </returns>
        public int CompareTo(object obj)
        {
            // Non-IDimValue objects and values of another dimension both yield 0, because > and <
            // are false for incompatible operands; ordering is meaningful only within one
            // dimension.
            if (obj is IDimValue)
            {
                var dv = new DimValue(obj as IDimValue);
                if (this > dv) return 1;
                if (this < dv) return -1;
            }

            return 0;
        }

        /// <summary>
        /// Converts the value of the current <see cref="DimValue"/> object object to its equivalent String representation.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Formats with preference-driven unit selection and no explicit format.
            return FormatValue(null, false);
        }

        /// <summary>
        /// Converts the value of the current <see cref="DimValue"/> object object to its equivalent String representation
        /// using the formatting conventions of the current culture and preferences.
        /// <para>If <paramref name="preventUnitConversion"/> is specified return string keeps the current dim value unit.</para>
        /// <para>Otherwise range specific unit is used by auto-selection, which replaces
        /// base unit string with appropriate range specific unit string.</para>
        /// </summary>
        /// <param name="preventUnitConversion">Indicates that unit conversion should be skipped.</param>
        /// <returns>A string representation of the value of the current <see cref="DimValue"/> object.</returns>
        public string ToString(bool preventUnitConversion)
        {
            return FormatValue(null, preventUnitConversion);
        }

        /// <summary>
        /// Converts the value of the current <see cref="DimValue"/> object to its equivalent String representation
        /// using the specified culture and preferences' formatting information.
        /// <para>If <paramref name="preventUnitConversion"/> is specified return string keeps the current dim value unit.</para>
        /// <para>Otherwise range specific unit is used by auto-selection, which replaces
        /// base unit string with appropriate range specific unit string.</para>
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <param name="preventUnitConversion">Indicates that unit conversion should be skipped.</param>
        /// <returns>A string representation of the value of the current <see cref="DimValue"/> object as specified by the <paramref name="provider"/> parameter.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null, bool preventUnitConversion = false)
        {
            // Only a CultureInfo provider affects the culture in FormatValue; other providers are
            // ignored.
            return FormatValue(null, preventUnitConversion, provider, preferences);
        }

        /// <summary>
        /// Converts the value of the <see cref="DimValue"/> object to its equivalent string representation using the specified format.
        /// </summary>
        /// <param name="format">A numeric Format string.</param>
        /// <param name="preventUnitConversion">Indicates that unit conversion should be skipped.</param>
        /// <returns>The string value of the <see cref="DimValue"/>, formatted as specified by the <paramref name="format"/> string.</returns>
        public string ToString(string format, bool preventUnitConversion = false)
        {
            return FormatValue(format, preventUnitConversion);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation using the specified format
        /// and culture-specific format information.
        /// <para>Range specific unit is used by auto-selection, which replaces
        /// base unit string with appropriate range specific unit string.</para>
        /// </summary>
        /// <param name="format">A numeric Format string.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>Result string.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            // IFormattable entry: unit conversion by preferences is always allowed here.
            return FormatValue(format, false, provider);
        }

        public string ToString(string format, IFormatProvider provider, bool preventUnitConversion)
        {
            return FormatValue(format, preventUnitConversion, provider);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences, bool preventUnitConversion = false)
        {
            return FormatValue(format, preventUnitConversion, provider, preferences);
        }

        /// <summary>
        /// Raw number in invariant culture directly followed by the unit's designator, with no
        /// space, rounding, conversion or preferences; 0.5 with designator "m" gives "0.5m".
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return Value.ToString(CultureInfo.InvariantCulture) + DimUnit.Designator;
        }

        /// <summary>
        /// Produces the display string: picks a display unit from the preferences, decides
        /// exponential notation, rounds to the preferred precision, checks whether rounding changed
        /// unit, magnitude or notation and if so formats the rounded value again, then appends the
        /// designator. forceDisplayExponential is set only by that second call.
        /// </summary>
        string FormatValue(string format, bool preventUnitConversion, IFormatProvider provider = null, IDimPreferences preferences = null, bool? forceDisplayExponential = null)
        {
            // The caller's format, kept before the preference format is substituted and the ND
            // suffix stripped, so the second pass starts from the same input.
            var initialFormat = format;

            // Tiny magnitudes become an exact zero in the same unit, so they format as "0" rather
            // than in exponential form.
            DimValue dimValue = Math.Abs(Value) < ZeroThreshold ? new DimValue(0.0, DimUnitId) : this;

            preferences = preferences ?? DimPreferences.Current;
            // Culture order: a CultureInfo provider, then the preferences' culture, then
            // DimPreferences.ActualCurrentCulture.
            CultureInfo culture = (provider as CultureInfo) ?? preferences?.Culture ?? DimPreferences.ActualCurrentCulture;
            DimProfile profile = preferences?.Profile ?? DimUnitRepository.DefaultProfile;

            // Per-dimension settings; when none are stored a fresh DimUnitPreferences for the
            // dimension is used, so every later access can assume unitPreferences is not null.
            IDimUnitPreferences unitPreferences = preferences?.UnitPreferences?.GetOrDefault(dimValue.DimUnit.Dimension);
            if (unitPreferences == null) 
                unitPreferences = new DimUnitPreferences(dimValue.DimUnit.Dimension); // empty DimUnitPreferences means that default values will be used

            // Chooses the display unit, first rule that applies wins: an explicit preferred unit;
            // autoselection in the dimension's preferred system when the value is in another
            // system or autoselection is on; autoselection in the global system under the same
            // condition when the dimension names no system; autoselection within the value's own
            // system. Otherwise the value is returned unchanged.
            Func<DimValue, bool, DimValue> convert = ((dimValue2, exponentOf10Only) =>
            {
                DimValue result = dimValue2;

                Func<DimValue, bool> filter = null;
                // With exponentOf10Only, a candidate passes only if original/candidate is a power
                // of ten after rounding log10 to three decimals: 1500 m as 1.5 km gives 3 and
                // passes, as 0.932 mi gives about 3.207 and is rejected. Zero candidates always
                // pass; the explicit preferred unit below ignores this filter.
                if (exponentOf10Only)
                {
                    filter = convertedDimValue =>
                    {
                        if (convertedDimValue.Value == 0)
                            return true;

                        var exponent = Math.Round(Math.Log10(dimValue2.Value / convertedDimValue.Value), 3);
                        return exponent == Math.Round(exponent);
                    };
                }

                // Convert value if needed. Use preferred unit with higher priority if exists
                if (unitPreferences.DimUnitId.HasValue)
                {
                    result = dimValue2.ConvertTo(unitPreferences.DimUnitId.Value);
                }
                else if (unitPreferences.System.HasValue && (dimValue2.DimUnit.System != unitPreferences.System || unitPreferences.AutoUnitSelection))
                {
                    result = dimValue2.AutoSelectUnit(unitPreferences.System.Value, profile, filter);
                }
                else if (preferences?.System != null && unitPreferences.System == null && (dimValue2.DimUnit.System != preferences.System || unitPreferences.AutoUnitSelection))
                {
                    result = dimValue2.AutoSelectUnit(preferences.System.Value, profile, filter);
                }
                else if (unitPreferences.AutoUnitSelection)
                {
                    result = dimValue2.AutoSelectUnit(dimValue2.DimUnit.System, profile, filter);
                }

                return result;
            });

            // Calculates effective exponent (order of magnitude) of the specified DimValue.
            Func<DimValue, int> calcExponent = (dimValue2 =>
            {
                // Order of magnitude as floor(log10 of the absolute value): 1230000 gives 6 and
                // 0.00123 gives -3. Callers reach it after CheckAndFormatSpecialValue has ruled
                // out zero, NaN and infinity for the value being formatted.
                return (int)Math.Floor(Math.Log10(Math.Abs(dimValue2.Value)));
            });

            // Determines if number should be displayed in exponential, only depending on exponent and preferences.
            Func<int, bool> shouldDisplayExponential = (exponent =>
            {
                // A forced mode wins when given; otherwise exponential is used when the absolute
                // exponent exceeds the preference threshold capped at 15, so with threshold 6 an
                // exponent of 7 is exponential and -3 is not.
                return forceDisplayExponential.HasValue
                    ? forceDisplayExponential.Value
                    : (Math.Abs(exponent) > Math.Min(unitPreferences.ExponentialThreshold, MaxDisplayDigits));
            });

            // Used when a value would show in exponential form: converts to the dimension's
            // standard unit, or to the profile's default unit of the preferred system when the
            // standard unit belongs to another system, as an alternative that may have a smaller
            // exponent. A target outside the value's autoselect group is replaced by the value's
            // own unit, which leaves it unchanged.
            Func<DimValue, DimValue> getValueWithSpecificSystem = dimValue2 =>
            {
                // System order: the dimension's preferred system, then the global one, then the
                // value's own.
                UnitSystem system = unitPreferences.System ?? preferences?.System ?? dimValue2.DimUnit.System;
                IDimUnit desiredUnit = DimUnitRepository.StandardUnits[dimValue2.DimUnit.Dimension];
                if (desiredUnit.System != system)
                {
                    desiredUnit = DimUnitRepository.GetDefaultUnit(dimValue2.DimUnit.Dimension, system, profile);
                }

                if (dimValue2.DimUnit.AutoselectGroup != desiredUnit.AutoselectGroup)
                    desiredUnit = dimValue2.DimUnit;

                return desiredUnit != null ? dimValue2.ConvertTo(desiredUnit.Id) : dimValue2;
            };

            // Auto select unit or convert to preferred unit
            Func<DimValue, int, bool, int?> calcValuePrecisionExponent = (dimValue2, exponent, displayExponential) =>
            {
                // Returns the power of ten of the last digit to keep, or null for no rounding. A
                // custom display precision gives floor(log10) of that precision in the current
                // unit, so 0.01 gives -2; otherwise the auto precision for the system decides;
                // with neither, the result stays null.
                int? precisionExponent = null;

                DimValue customPrecision = DimValue.Empty;
                IDimUnitAutoPrecision autoPrecisionValue = null;
                // A custom precision counts only when stored for the value's system and positive.
                if (unitPreferences.DisplayPrecisions?.TryGetValue(dimValue2.DimUnit.System, out customPrecision) == true && customPrecision.Value > 0)
                {
                    var customPrecisionExponent = (int)Math.Floor(Math.Log10(Math.Abs(customPrecision.ConvertTo(dimValue2.DimUnit.Id).Value)));
                    precisionExponent = customPrecisionExponent;
                }
                else if (unitPreferences.AutoPrecisions?.TryGetValue(dimValue2.DimUnit.System, out autoPrecisionValue) == true)
                {
                    switch (autoPrecisionValue.Type)
                    {
                        // Floating keeps Decimals significant digits: exponent minus Decimals, one
                        // finer for negative exponents, and without exponential display never
                        // coarser than Decimals after the point. With Decimals 3, 1234 gives 0,
                        // then min(0, -3) = -3; 0.00123 gives -6 + 1 = -5, which stays, keeping
                        // 0.00123 intact.
                        case DimUnitAutoPrecisionType.Floating:
                            {
                                precisionExponent = exponent - autoPrecisionValue.Decimals;
                                if (exponent < 0)
                                    precisionExponent = precisionExponent + 1;
                                if (!displayExponential)
                                {
                                    precisionExponent = Math.Min(precisionExponent.Value, -autoPrecisionValue.Decimals);
                                }
                            }
                            break;

                        // Fixed, and any other type: a per-unit entry in the map wins, otherwise
                        // Decimals after the point for every unit of the system; both are negated
                        // into a precision exponent.
                        case DimUnitAutoPrecisionType.Fixed:
                        default:
                            {
                                if (autoPrecisionValue.UnitsAutoPrecisionMap.ContainsKey(dimValue2.DimUnitId))
                                {
                                    return -autoPrecisionValue.UnitsAutoPrecisionMap[dimValue2.DimUnitId];
                                }
                                else
                                {
                                    precisionExponent = -autoPrecisionValue.Decimals;
                                }
                            }
                            break;
                    }
                }
                return precisionExponent;
            };

            string resultString = string.Empty;
            bool addSpaceBeforeDesignator = false;
            bool skipDesignator = false;

            // A null format falls back to the dimension's preferred format, which may itself be
            // null.
            format = format ?? unitPreferences.Format;

            // Stripping the ND suffix leaves the numeric part of the format and turns off the
            // designator.
            if (format != null && format.EndsWith(NoDesignatorFormatSuffix))
            {
                format = format.Remove(format.Length - NoDesignatorFormatSuffix.Length);
                skipDesignator = true;
            }

            // The first conversion uses no power-of-ten filter; preventUnitConversion keeps the
            // value's own unit throughout.
            DimValue convertedDimValue1 = preventUnitConversion ? dimValue : convert(dimValue, false);
            IDimUnit resultUnit = convertedDimValue1.DimUnit;

            // Infinity, NaN and zero are written by CheckAndFormatSpecialValue and skip exponent
            // and precision handling; the designator is still appended.
            if (!CheckAndFormatSpecialValue(convertedDimValue1, culture, ref resultString, ref addSpaceBeforeDesignator))
            {
                // Determine if number should be exponential
                int exponent = calcExponent(convertedDimValue1);
                // Units marked AutoselectIntegerOnly are never shown in exponential form.
                bool displayExponential = !convertedDimValue1.DimUnit.AutoselectIntegerOnly && shouldDisplayExponential(exponent);

                // An alternative unit is tried only when conversion is allowed and autoselection
                // is on; the exponent is recomputed only if the unit actually changed, and the
                // exponential decision is not revisited here.
                if (displayExponential && !preventUnitConversion && unitPreferences.AutoUnitSelection)
                {
                    // perform convertion to minimaze exponent and recalculate exponent
                    DimValue convertedDimValue2 = getValueWithSpecificSystem(dimValue);
                    if (convertedDimValue2.DimUnitId != convertedDimValue1.DimUnitId)
                    {
                        convertedDimValue1 = convertedDimValue2;
                        exponent = calcExponent(convertedDimValue1);
                    }
                }

                // Calculate required precision after decimal point : i.e. controls roundig by count of digits after point
                int? precisionExponent = calcValuePrecisionExponent(convertedDimValue1, exponent, displayExponential);

                // Round and convert dim value back if needed
                resultUnit = convertedDimValue1.DimUnit;
                // Holds the number to round: the plain value, or its mantissa when exponential.
                double exponentialValue = convertedDimValue1.Value;
                // Mantissa and precision shift together: with Floating precision of 3 decimals,
                // 1230000 (exponent 6) gets precision exponent 3, which becomes -3 for the
                // mantissa 1.23; for negative exponents one more decimal is kept.
                if (displayExponential)
                {
                    // Get exponential value with exponent = 0, e.g.: convert 1230000 to 1.23. This value will be formatted later using non-exponential notation
                    exponentialValue *= Math.Pow(10, -exponent);
                    if (precisionExponent.HasValue)
                    {
                        // Same as for exponentialValue
                        precisionExponent -= exponent;
                        if (exponent < 0)
                            precisionExponent = precisionExponent - 1;
                    }
                }

                if (precisionExponent.HasValue)
                {
                    // Units with their own entry in the auto-precision map keep that precision
                    // unchanged.
                    var autoPrecision = unitPreferences.AutoPrecisions?.TryGetValue(convertedDimValue1.DimUnit.System, out IDimUnitAutoPrecision a) == true ? a : null;
                    if (!(autoPrecision?.UnitsAutoPrecisionMap.ContainsKey(convertedDimValue1.DimUnitId) == true))
                    {
                        // For small non-exponential values the precision is made at least as fine
                        // as the leading digit, so 0.00123 with Fixed precision of 2 decimals is
                        // rounded at -3 to 0.001 instead of to 0.
                        if (!displayExponential && exponent < 0)
                            if (precisionExponent > exponent)
                                precisionExponent = exponent;
                    }

                    // Decimals is clamped to 0..15: a precision exponent of 3 still rounds only to
                    // whole numbers, and Math.Round accepts at most 15 decimals.
                    int decimals = Math.Min(MaxDisplayDigits, Math.Max(0, -precisionExponent.Value));

                    // Away-from-zero rounding: at 0 decimals 2.5 becomes 3 and -2.5 becomes -3.
                    exponentialValue = Math.Round(exponentialValue, decimals, MidpointRounding.AwayFromZero); // take only significant decimals

                    // Recreate DimValue with new rounded value
                    // Also we want to return it back in original unit for correct unit "designator" string generation
                    var roundedDimValue = new DimValue(displayExponential ? exponentialValue * Math.Pow(10, exponent) : exponentialValue, resultUnit.Id);
                    // The second conversion accepts only power-of-ten unit changes, so a value
                    // rounded up to 1000 m may move to 1 km, while candidates with other ratios
                    // are rejected.
                    var convertedRoundedDimValue = preventUnitConversion ? roundedDimValue : convert(roundedDimValue, true);

                    // Check and format special values
                    if (!CheckAndFormatSpecialValue(convertedRoundedDimValue, culture, ref resultString, ref addSpaceBeforeDesignator))
                    {
                        int roundExponent = calcExponent(convertedRoundedDimValue);
                        var displayRoundExponential = !convertedRoundedDimValue.DimUnit.AutoselectIntegerOnly && shouldDisplayExponential(roundExponent);
                        // Same alternative-unit step as before rounding, now applied to the
                        // rounded value.
                        if (displayRoundExponential && !preventUnitConversion && unitPreferences.AutoUnitSelection)
                        {
                            // perform convertion to minimaze exponent and recalculate exponent
                            DimValue convertedRoundedDimValue2 = getValueWithSpecificSystem(roundedDimValue);
                            if (convertedRoundedDimValue2.DimUnitId != convertedRoundedDimValue.DimUnitId)
                            {
                                convertedRoundedDimValue = convertedRoundedDimValue2;
                                roundExponent = calcExponent(convertedRoundedDimValue);
                            }
                        }

                        // If our unit was changed or exponent was changed then we must re-run this function   
                        if (convertedRoundedDimValue.DimUnit.Id != resultUnit.Id || roundExponent != exponent || displayRoundExponential != displayExponential)
                        {
                            // When rounding changed the unit, the magnitude or the exponential
                            // decision, the rounded value is formatted again with conversion off
                            // and that decision forced, passing culture as provider and the
                            // caller's original format; otherwise the rounded number is formatted
                            // below.
                            return convertedRoundedDimValue.FormatValue(initialFormat, true, culture, preferences, displayRoundExponential);
                        }
                    }
                }

                // Without a format, the number is written with up to 15 significant digits in the
                // culture, and for exponential display the exponent is appended by hand as E
                // followed by the integer, so 1.23 with exponent 6 gives "1.23E6".
                if (string.IsNullOrEmpty(format))
                {
                    // Generate string representation of normalized exponential value
                    resultString = exponentialValue.ToString("G" + MaxDisplayDigits, culture);

                    // Add exponent manually because we hav now way to specify format for exponent value, only for mantissa
                    if (displayExponential) resultString += $"E{exponent}";
                }
                else
                {
                    // Apply exponent to original value
                    if (displayExponential)
                    {
                        // With a format, the full rounded value is restored and the format decides
                        // the notation, so exponential mode affected only the rounding.
                        exponentialValue *= Math.Pow(10, exponent);
                    }
                    resultString = exponentialValue.ToString(format, culture);
                }
            }

            // ND formats return the number alone.
            if (skipDesignator) return resultString;

            // Designator of the final unit; a space separates it only after infinity or NaN text.
            string designator = resultUnit.GetDisplayDesignator(profile, culture);
            if (addSpaceBeforeDesignator && !string.IsNullOrEmpty(designator))
                return resultString + ' ' + designator;

            return resultString + designator;
        }

        /// <summary>
        /// Returns true for infinity, NaN and magnitudes below ZeroThreshold and writes their text
        /// into valueStr: invariant spellings for the invariant culture, resource strings for other
        /// cultures, a leading '-' for negative infinity, and "0" for near-zero. Only infinity and
        /// NaN set the space-before-designator flag.
        /// </summary>
        bool CheckAndFormatSpecialValue(DimValue dimValue, CultureInfo culture, ref string valueStr, ref bool addSpaceBeforeDesignator)
        {
            bool result = double.IsInfinity(dimValue.Value) || double.IsNaN(dimValue.Value) || Math.Abs(dimValue.Value) < ZeroThreshold;
            if (result)
            {
                if (double.IsInfinity(dimValue.Value))
                {
                    // Culture is compared by reference with CultureInfo.InvariantCulture, so a
                    // separately created invariant CultureInfo gets the resource text.
                    string infinityStr = (culture == CultureInfo.InvariantCulture) ? invariantInfinityString : Resources.ResourceManager.GetString("InfinityDisplayValue", culture);
                    valueStr = dimValue.Value > 0 ? infinityStr : ('-' + infinityStr);
                    addSpaceBeforeDesignator = true;
                    return result;
                }

                if (double.IsNaN(dimValue.Value))
                {
                    valueStr = (culture == CultureInfo.InvariantCulture) ? invariantNaNString : Resources.ResourceManager.GetString("NaNDisplayValue", culture);
                    addSpaceBeforeDesignator = true;
                    return result;
                }

                // Near-zero values print as "0" and lose the sign of tiny negatives.
                valueStr = "0";
            }

            return result;
        }

        #region | Explicit Interface Implementation |

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Explicit IDimValue members return this struct boxed as IDimValue.
            return ConvertTo(dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem system)
        {
            // Passes a null profile and no filter.
            return AutoSelectUnit(system);
        }

        string IDimValue.ToString(IFormatProvider provider, IDimPreferences preferences)
        {
            return ToString(provider, preferences);
        }

        string IDimValue.ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ToString(format, provider, preferences);
        }

        #endregion
        #endregion

        #endregion

        #region | ISerializable |

        /// <summary>
        /// Data-contract form of the unit: the dimension's enum name, a colon and the designator.
        /// The setter resolves it through UnitsByDimension and assigns DimUnitId, which also
        /// restores the cached unit.
        /// </summary>
        [DataMember(Name = "Unit")]
        string SerUnit
        {
            get
            {
                return $"{DimUnit.Dimension}:{DimUnit.Designator}";
            }
            set
            {
                const string errTtile = "Invalid dimension unit: ";
                // Split at the first colon, so a designator may itself contain colons; text
                // without a colon throws SerializationException.
                int sep = value.IndexOf(':');
                if (sep < 0)
                    throw new SerializationException(errTtile + value);

                string dimStr = value.Remove(sep);
                Dimension dimension;
                // Enum.TryParse is case-sensitive here and also accepts numeric text.
                if (!Enum.TryParse<Dimension>(dimStr, out dimension))
                    throw new SerializationException("Unknown dimension: " + dimStr);

                string designator = value.Substring(sep + 1);
                // First unit of that dimension whose designator matches exactly, compared
                // ordinally; a designator shared by several units resolves to the first in
                // UnitsByDimension order.
                IDimUnit unit = DimUnitRepository.UnitsByDimension[dimension].Where(x => x.Designator == designator).FirstOrDefault();
                if (unit == null)
                    throw new SerializationException("Unknown dimension unit designator: " + designator);

                DimUnitId = unit.Id;
            }
        }

        /// <summary>
        /// Raw number in the serialized unit, written and read without conversion.
        /// </summary>
        [DataMember(Name = "Value")]
        double SerValue
        {
            get
            {
                return Value;
            }
            set
            {
                Value = value;
            }
        }
        #endregion

        #region | IConvertible |

        TypeCode IConvertible.GetTypeCode()
        {
            // TypeCode.Object marks the value as a non-primitive type.
            return TypeCode.Object;
        }

        /// <summary>
        /// Boolean, character, date, decimal, single and every integral conversion throw
        /// NotSupportedException; only double, string and ToType produce results.
        /// </summary>
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider provider)
        {
            // Formats with the provider and current preferences, converting units as the
            // preferences say.
            return ToString(provider);
        }

        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Only dimensionless values return their raw number and relative values their normalized
        /// number; every other dimension throws NotSupportedException.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            if (DimUnitId.Dimension == Dimension.Dimensionless)
                return Value;
            if (DimUnitId.Dimension == Dimension.Relative)
                return ConvertTo(RelativeUnit.Normalized).Value;

            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert.ChangeType reaches this for non-primitive target types; double, DimValue and
        /// IDimValue are served directly, and everything else is chosen by full type name.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            // DimValue and IDimValue targets get this value unchanged, boxed.
            if (conversionType == typeof(DimValue))
                return this;

            if (conversionType == typeof(IDimValue))
                return this;

            // Typed wrappers are matched by exact full name and produced with the cast declared
            // for each wrapper type; a wrapper type not listed here throws NotSupportedException,
            // so each new wrapper needs its own case.
            switch (conversionType.FullName)
            {
                // Whatever checking of unit or dimension a cast performs happens in the wrapper's
                // conversion, not in this switch.
                case "Melnotro.Data.Dimensional.DimensionlessValue": return (DimensionlessValue)this;
                case "Melnotro.Data.Dimensional.DimensionlessGeneralValue": return (DimensionlessGeneralValue)this;
                case "Melnotro.Data.Dimensional.RelativeValue": return (RelativeValue)this;
                case "Melnotro.Data.Dimensional.RelativeNormalizedValue": return (RelativeNormalizedValue)this;
                case "Melnotro.Data.Dimensional.RelativePercentValue": return (RelativePercentValue)this;
                case "Melnotro.Data.Dimensional.RelativePpmValue": return (RelativePpmValue)this;
                case "Melnotro.Data.Dimensional.LengthValue": return (LengthValue)this;
                case "Melnotro.Data.Dimensional.LengthMetreValue": return (LengthMetreValue)this;
                case "Melnotro.Data.Dimensional.LengthDecimetreValue": return (LengthDecimetreValue)this;
                case "Melnotro.Data.Dimensional.LengthCentimetreValue": return (LengthCentimetreValue)this;
                case "Melnotro.Data.Dimensional.LengthMegametreValue": return (LengthMegametreValue)this;
                case "Melnotro.Data.Dimensional.LengthGigametreValue": return (LengthGigametreValue)this;
                case "Melnotro.Data.Dimensional.LengthTerametreValue": return (LengthTerametreValue)this;
                case "Melnotro.Data.Dimensional.LengthMicroinchValue": return (LengthMicroinchValue)this;
                case "Melnotro.Data.Dimensional.LengthMilValue": return (LengthMilValue)this;
                case "Melnotro.Data.Dimensional.LengthInchValue": return (LengthInchValue)this;
                case "Melnotro.Data.Dimensional.LengthFootValue": return (LengthFootValue)this;
                case "Melnotro.Data.Dimensional.LengthMileValue": return (LengthMileValue)this;
                case "Melnotro.Data.Dimensional.LengthMillimetreValue": return (LengthMillimetreValue)this;
                case "Melnotro.Data.Dimensional.LengthMicrometreValue": return (LengthMicrometreValue)this;
                case "Melnotro.Data.Dimensional.LengthNanometreValue": return (LengthNanometreValue)this;
                case "Melnotro.Data.Dimensional.LengthPicometreValue": return (LengthPicometreValue)this;
                case "Melnotro.Data.Dimensional.LengthFemtometreValue": return (LengthFemtometreValue)this;
                case "Melnotro.Data.Dimensional.LengthKilometreValue": return (LengthKilometreValue)this;
                case "Melnotro.Data.Dimensional.SquareValue": return (SquareValue)this;
                case "Melnotro.Data.Dimensional.SquareSquareMetreValue": return (SquareSquareMetreValue)this;
                case "Melnotro.Data.Dimensional.SquareSquareDecimetreValue": return (SquareSquareDecimetreValue)this;
                case "Melnotro.Data.Dimensional.SquareSquareCentimetreValue": return (SquareSquareCentimetreValue)this;
                case "Melnotro.Data.Dimensional.SquareSquareMillimetreValue": return (SquareSquareMillimetreValue)this;
                case "Melnotro.Data.Dimensional.SquareSquareMicrometreValue": return (SquareSquareMicrometreValue)this;
                case "Melnotro.Data.Dimensional.SquareSquareKilometreValue": return (SquareSquareKilometreValue)this;
                case "Melnotro.Data.Dimensional.SquareSquareMilValue": return (SquareSquareMilValue)this;
                case "Melnotro.Data.Dimensional.SquareSquareInchValue": return (SquareSquareInchValue)this;
                case "Melnotro.Data.Dimensional.SquareSquareFootValue": return (SquareSquareFootValue)this;
                case "Melnotro.Data.Dimensional.SquareSquareMileValue": return (SquareSquareMileValue)this;
                case "Melnotro.Data.Dimensional.VolumeValue": return (VolumeValue)this;
                case "Melnotro.Data.Dimensional.VolumeCubicMetreValue": return (VolumeCubicMetreValue)this;
                case "Melnotro.Data.Dimensional.VolumeCubicDecimetreValue": return (VolumeCubicDecimetreValue)this;
                case "Melnotro.Data.Dimensional.VolumeCubicCentimetreValue": return (VolumeCubicCentimetreValue)this;
                case "Melnotro.Data.Dimensional.VolumeCubicMillimetreValue": return (VolumeCubicMillimetreValue)this;
                case "Melnotro.Data.Dimensional.VolumeCubicMilValue": return (VolumeCubicMilValue)this;
                case "Melnotro.Data.Dimensional.VolumeCubicInchValue": return (VolumeCubicInchValue)this;
                case "Melnotro.Data.Dimensional.VolumeCubicFootValue": return (VolumeCubicFootValue)this;
                case "Melnotro.Data.Dimensional.MassValue": return (MassValue)this;
                case "Melnotro.Data.Dimensional.MassGramValue": return (MassGramValue)this;
                case "Melnotro.Data.Dimensional.MassKilogramValue": return (MassKilogramValue)this;
                case "Melnotro.Data.Dimensional.MassPoundValue": return (MassPoundValue)this;
                case "Melnotro.Data.Dimensional.MassOunceValue": return (MassOunceValue)this;
                case "Melnotro.Data.Dimensional.MassMilligramValue": return (MassMilligramValue)this;
                case "Melnotro.Data.Dimensional.MassMicrogramValue": return (MassMicrogramValue)this;
                case "Melnotro.Data.Dimensional.MassNanogramValue": return (MassNanogramValue)this;
                case "Melnotro.Data.Dimensional.TimeValue": return (TimeValue)this;
                case "Melnotro.Data.Dimensional.TimeSecondValue": return (TimeSecondValue)this;
                case "Melnotro.Data.Dimensional.TimeKilosecondValue": return (TimeKilosecondValue)this;
                case "Melnotro.Data.Dimensional.TimeMegasecondValue": return (TimeMegasecondValue)this;
                case "Melnotro.Data.Dimensional.TimeGigasecondValue": return (TimeGigasecondValue)this;
                case "Melnotro.Data.Dimensional.TimeTerasecondValue": return (TimeTerasecondValue)this;
                case "Melnotro.Data.Dimensional.TimeMinuteValue": return (TimeMinuteValue)this;
                case "Melnotro.Data.Dimensional.TimeHourValue": return (TimeHourValue)this;
                case "Melnotro.Data.Dimensional.TimeDayValue": return (TimeDayValue)this;
                case "Melnotro.Data.Dimensional.TimeMillisecondValue": return (TimeMillisecondValue)this;
                case "Melnotro.Data.Dimensional.TimeMicrosecondValue": return (TimeMicrosecondValue)this;
                case "Melnotro.Data.Dimensional.TimeNanosecondValue": return (TimeNanosecondValue)this;
                case "Melnotro.Data.Dimensional.TimePicosecondValue": return (TimePicosecondValue)this;
                case "Melnotro.Data.Dimensional.TimeFemtosecondValue": return (TimeFemtosecondValue)this;
                // TemperatureValue and ThermodynamicTemperatureValue, further down, are separate
                // cases; a request for one never reaches the other.
                case "Melnotro.Data.Dimensional.TemperatureValue": return (TemperatureValue)this;
                case "Melnotro.Data.Dimensional.TemperatureCelsiusValue": return (TemperatureCelsiusValue)this;
                case "Melnotro.Data.Dimensional.TemperatureFahrenheitValue": return (TemperatureFahrenheitValue)this;
                case "Melnotro.Data.Dimensional.ElectricCurrentValue": return (ElectricCurrentValue)this;
                case "Melnotro.Data.Dimensional.ElectricCurrentAmpereValue": return (ElectricCurrentAmpereValue)this;
                case "Melnotro.Data.Dimensional.ElectricCurrentMegaampereValue": return (ElectricCurrentMegaampereValue)this;
                case "Melnotro.Data.Dimensional.ElectricCurrentGigaampereValue": return (ElectricCurrentGigaampereValue)this;
                case "Melnotro.Data.Dimensional.ElectricCurrentTeraampereValue": return (ElectricCurrentTeraampereValue)this;
                case "Melnotro.Data.Dimensional.ElectricCurrentMilliampereValue": return (ElectricCurrentMilliampereValue)this;
                case "Melnotro.Data.Dimensional.ElectricCurrentMicroampereValue": return (ElectricCurrentMicroampereValue)this;
                case "Melnotro.Data.Dimensional.ElectricCurrentNanoampereValue": return (ElectricCurrentNanoampereValue)this;
                case "Melnotro.Data.Dimensional.ElectricCurrentPicoampereValue": return (ElectricCurrentPicoampereValue)this;
                case "Melnotro.Data.Dimensional.ElectricCurrentFemtoampereValue": return (ElectricCurrentFemtoampereValue)this;
                case "Melnotro.Data.Dimensional.ElectricCurrentKiloampereValue": return (ElectricCurrentKiloampereValue)this;
                case "Melnotro.Data.Dimensional.ElectricVoltageValue": return (ElectricVoltageValue)this;
                case "Melnotro.Data.Dimensional.ElectricVoltageVoltValue": return (ElectricVoltageVoltValue)this;
                case "Melnotro.Data.Dimensional.ElectricVoltageMegavoltValue": return (ElectricVoltageMegavoltValue)this;
                case "Melnotro.Data.Dimensional.ElectricVoltageGigavoltValue": return (ElectricVoltageGigavoltValue)this;
                case "Melnotro.Data.Dimensional.ElectricVoltageTeravoltValue": return (ElectricVoltageTeravoltValue)this;
                case "Melnotro.Data.Dimensional.ElectricVoltageMillivoltValue": return (ElectricVoltageMillivoltValue)this;
                case "Melnotro.Data.Dimensional.ElectricVoltageMicrovoltValue": return (ElectricVoltageMicrovoltValue)this;
                case "Melnotro.Data.Dimensional.ElectricVoltageNanovoltValue": return (ElectricVoltageNanovoltValue)this;
                case "Melnotro.Data.Dimensional.ElectricVoltagePicovoltValue": return (ElectricVoltagePicovoltValue)this;
                case "Melnotro.Data.Dimensional.ElectricVoltageFemtovoltValue": return (ElectricVoltageFemtovoltValue)this;
                case "Melnotro.Data.Dimensional.ElectricVoltageKilovoltValue": return (ElectricVoltageKilovoltValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistanceValue": return (ElectricResistanceValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistanceOhmValue": return (ElectricResistanceOhmValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistanceMilliohmValue": return (ElectricResistanceMilliohmValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistanceMicroohmValue": return (ElectricResistanceMicroohmValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistanceNanoohmValue": return (ElectricResistanceNanoohmValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePicoohmValue": return (ElectricResistancePicoohmValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistanceFemtoohmValue": return (ElectricResistanceFemtoohmValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistanceKiloohmValue": return (ElectricResistanceKiloohmValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistanceMegaohmValue": return (ElectricResistanceMegaohmValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistanceGigaohmValue": return (ElectricResistanceGigaohmValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistanceTeraohmValue": return (ElectricResistanceTeraohmValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitanceValue": return (ElectricCapacitanceValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitanceFaradValue": return (ElectricCapacitanceFaradValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitanceFemtofaradValue": return (ElectricCapacitanceFemtofaradValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitanceMegafaradValue": return (ElectricCapacitanceMegafaradValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitanceGigafaradValue": return (ElectricCapacitanceGigafaradValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitanceTerafaradValue": return (ElectricCapacitanceTerafaradValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitanceMillifaradValue": return (ElectricCapacitanceMillifaradValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitanceMicrofaradValue": return (ElectricCapacitanceMicrofaradValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitanceNanofaradValue": return (ElectricCapacitanceNanofaradValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitancePicofaradValue": return (ElectricCapacitancePicofaradValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitanceKilofaradValue": return (ElectricCapacitanceKilofaradValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductanceValue": return (ElectricInductanceValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductanceHenryValue": return (ElectricInductanceHenryValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductanceMegahenryValue": return (ElectricInductanceMegahenryValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductanceGigahenryValue": return (ElectricInductanceGigahenryValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductanceTerahenryValue": return (ElectricInductanceTerahenryValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductanceMillihenryValue": return (ElectricInductanceMillihenryValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductanceMicrohenryValue": return (ElectricInductanceMicrohenryValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductanceNanohenryValue": return (ElectricInductanceNanohenryValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductancePicohenryValue": return (ElectricInductancePicohenryValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductanceFemtohenryValue": return (ElectricInductanceFemtohenryValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductanceKilohenryValue": return (ElectricInductanceKilohenryValue)this;
                case "Melnotro.Data.Dimensional.PowerValue": return (PowerValue)this;
                case "Melnotro.Data.Dimensional.PowerWattValue": return (PowerWattValue)this;
                case "Melnotro.Data.Dimensional.PowerMilliwattValue": return (PowerMilliwattValue)this;
                case "Melnotro.Data.Dimensional.PowerMicrowattValue": return (PowerMicrowattValue)this;
                case "Melnotro.Data.Dimensional.PowerNanowattValue": return (PowerNanowattValue)this;
                case "Melnotro.Data.Dimensional.PowerPicowattValue": return (PowerPicowattValue)this;
                case "Melnotro.Data.Dimensional.PowerFemtowattValue": return (PowerFemtowattValue)this;
                case "Melnotro.Data.Dimensional.PowerKilowattValue": return (PowerKilowattValue)this;
                case "Melnotro.Data.Dimensional.PowerMegawattValue": return (PowerMegawattValue)this;
                case "Melnotro.Data.Dimensional.PowerGigawattValue": return (PowerGigawattValue)this;
                case "Melnotro.Data.Dimensional.PowerTerawattValue": return (PowerTerawattValue)this;
                case "Melnotro.Data.Dimensional.EnergyValue": return (EnergyValue)this;
                case "Melnotro.Data.Dimensional.EnergyJouleValue": return (EnergyJouleValue)this;
                case "Melnotro.Data.Dimensional.EnergyMillijouleValue": return (EnergyMillijouleValue)this;
                case "Melnotro.Data.Dimensional.EnergyMicrojouleValue": return (EnergyMicrojouleValue)this;
                case "Melnotro.Data.Dimensional.EnergyNanojouleValue": return (EnergyNanojouleValue)this;
                case "Melnotro.Data.Dimensional.EnergyPicojouleValue": return (EnergyPicojouleValue)this;
                case "Melnotro.Data.Dimensional.EnergyFemtojouleValue": return (EnergyFemtojouleValue)this;
                case "Melnotro.Data.Dimensional.EnergyKilojouleValue": return (EnergyKilojouleValue)this;
                case "Melnotro.Data.Dimensional.EnergyMegajouleValue": return (EnergyMegajouleValue)this;
                case "Melnotro.Data.Dimensional.EnergyGigajouleValue": return (EnergyGigajouleValue)this;
                case "Melnotro.Data.Dimensional.EnergyTerajouleValue": return (EnergyTerajouleValue)this;
                // DecibelValue is one of several decibel wrappers; DecibelVolt, DecibelAmpere and
                // DecibelWatt have their own cases further down, and matching is exact.
                case "Melnotro.Data.Dimensional.DecibelValue": return (DecibelValue)this;
                case "Melnotro.Data.Dimensional.DecibelDecibelValue": return (DecibelDecibelValue)this;
                case "Melnotro.Data.Dimensional.ThermodynamicTemperatureValue": return (ThermodynamicTemperatureValue)this;
                case "Melnotro.Data.Dimensional.ThermodynamicTemperatureKelvinValue": return (ThermodynamicTemperatureKelvinValue)this;
                case "Melnotro.Data.Dimensional.AmountOfSubstanceValue": return (AmountOfSubstanceValue)this;
                case "Melnotro.Data.Dimensional.AmountOfSubstanceMolValue": return (AmountOfSubstanceMolValue)this;
                case "Melnotro.Data.Dimensional.AmountOfSubstanceMillimolValue": return (AmountOfSubstanceMillimolValue)this;
                case "Melnotro.Data.Dimensional.AmountOfSubstanceMicromolValue": return (AmountOfSubstanceMicromolValue)this;
                case "Melnotro.Data.Dimensional.AmountOfSubstanceNanomolValue": return (AmountOfSubstanceNanomolValue)this;
                case "Melnotro.Data.Dimensional.AmountOfSubstancePicomolValue": return (AmountOfSubstancePicomolValue)this;
                case "Melnotro.Data.Dimensional.AmountOfSubstanceFemtomolValue": return (AmountOfSubstanceFemtomolValue)this;
                case "Melnotro.Data.Dimensional.AmountOfSubstanceKilomolValue": return (AmountOfSubstanceKilomolValue)this;
                case "Melnotro.Data.Dimensional.AmountOfSubstanceMegamolValue": return (AmountOfSubstanceMegamolValue)this;
                case "Melnotro.Data.Dimensional.AmountOfSubstanceGigamolValue": return (AmountOfSubstanceGigamolValue)this;
                case "Melnotro.Data.Dimensional.AmountOfSubstanceTeramolValue": return (AmountOfSubstanceTeramolValue)this;
                case "Melnotro.Data.Dimensional.LuminousIntensityValue": return (LuminousIntensityValue)this;
                case "Melnotro.Data.Dimensional.LuminousIntensityCandelaValue": return (LuminousIntensityCandelaValue)this;
                case "Melnotro.Data.Dimensional.LuminousIntensityMillicandelaValue": return (LuminousIntensityMillicandelaValue)this;
                case "Melnotro.Data.Dimensional.LuminousIntensityMicrocandelaValue": return (LuminousIntensityMicrocandelaValue)this;
                case "Melnotro.Data.Dimensional.LuminousIntensityNanocandelaValue": return (LuminousIntensityNanocandelaValue)this;
                case "Melnotro.Data.Dimensional.LuminousIntensityPicocandelaValue": return (LuminousIntensityPicocandelaValue)this;
                case "Melnotro.Data.Dimensional.LuminousIntensityFemtocandelaValue": return (LuminousIntensityFemtocandelaValue)this;
                case "Melnotro.Data.Dimensional.LuminousIntensityKilocandelaValue": return (LuminousIntensityKilocandelaValue)this;
                case "Melnotro.Data.Dimensional.LuminousIntensityMegacandelaValue": return (LuminousIntensityMegacandelaValue)this;
                case "Melnotro.Data.Dimensional.LuminousIntensityGigacandelaValue": return (LuminousIntensityGigacandelaValue)this;
                case "Melnotro.Data.Dimensional.LuminousIntensityTeracandelaValue": return (LuminousIntensityTeracandelaValue)this;
                case "Melnotro.Data.Dimensional.AngleValue": return (AngleValue)this;
                case "Melnotro.Data.Dimensional.AngleRadianValue": return (AngleRadianValue)this;
                case "Melnotro.Data.Dimensional.AngleDegreeValue": return (AngleDegreeValue)this;
                case "Melnotro.Data.Dimensional.SolidAngleValue": return (SolidAngleValue)this;
                case "Melnotro.Data.Dimensional.SolidAngleSteradianValue": return (SolidAngleSteradianValue)this;
                case "Melnotro.Data.Dimensional.FrequencyValue": return (FrequencyValue)this;
                case "Melnotro.Data.Dimensional.FrequencyHertzValue": return (FrequencyHertzValue)this;
                case "Melnotro.Data.Dimensional.FrequencyMillihertzValue": return (FrequencyMillihertzValue)this;
                case "Melnotro.Data.Dimensional.FrequencyMicrohertzValue": return (FrequencyMicrohertzValue)this;
                case "Melnotro.Data.Dimensional.FrequencyNanohertzValue": return (FrequencyNanohertzValue)this;
                case "Melnotro.Data.Dimensional.FrequencyPicohertzValue": return (FrequencyPicohertzValue)this;
                case "Melnotro.Data.Dimensional.FrequencyFemtohertzValue": return (FrequencyFemtohertzValue)this;
                case "Melnotro.Data.Dimensional.FrequencyKilohertzValue": return (FrequencyKilohertzValue)this;
                case "Melnotro.Data.Dimensional.FrequencyMegahertzValue": return (FrequencyMegahertzValue)this;
                case "Melnotro.Data.Dimensional.FrequencyGigahertzValue": return (FrequencyGigahertzValue)this;
                case "Melnotro.Data.Dimensional.FrequencyTerahertzValue": return (FrequencyTerahertzValue)this;
                case "Melnotro.Data.Dimensional.ForceValue": return (ForceValue)this;
                case "Melnotro.Data.Dimensional.ForceNewtonValue": return (ForceNewtonValue)this;
                case "Melnotro.Data.Dimensional.ForceMillinewtonValue": return (ForceMillinewtonValue)this;
                case "Melnotro.Data.Dimensional.ForceMicronewtonValue": return (ForceMicronewtonValue)this;
                case "Melnotro.Data.Dimensional.ForceNanonewtonValue": return (ForceNanonewtonValue)this;
                case "Melnotro.Data.Dimensional.ForcePiconewtonValue": return (ForcePiconewtonValue)this;
                case "Melnotro.Data.Dimensional.ForceFemtonewtonValue": return (ForceFemtonewtonValue)this;
                case "Melnotro.Data.Dimensional.ForceKilonewtonValue": return (ForceKilonewtonValue)this;
                case "Melnotro.Data.Dimensional.ForceMeganewtonValue": return (ForceMeganewtonValue)this;
                case "Melnotro.Data.Dimensional.ForceGiganewtonValue": return (ForceGiganewtonValue)this;
                case "Melnotro.Data.Dimensional.ForceTeranewtonValue": return (ForceTeranewtonValue)this;
                case "Melnotro.Data.Dimensional.PressureValue": return (PressureValue)this;
                case "Melnotro.Data.Dimensional.PressurePascalValue": return (PressurePascalValue)this;
                case "Melnotro.Data.Dimensional.PressurePoundPerSquareInchValue": return (PressurePoundPerSquareInchValue)this;
                case "Melnotro.Data.Dimensional.PressureKilopoundPerSquareInchValue": return (PressureKilopoundPerSquareInchValue)this;
                case "Melnotro.Data.Dimensional.PressureMegapoundPerSquareInchValue": return (PressureMegapoundPerSquareInchValue)this;
                case "Melnotro.Data.Dimensional.PressureBarValue": return (PressureBarValue)this;
                case "Melnotro.Data.Dimensional.PressureMillipascalValue": return (PressureMillipascalValue)this;
                case "Melnotro.Data.Dimensional.PressureMicropascalValue": return (PressureMicropascalValue)this;
                case "Melnotro.Data.Dimensional.PressureNanopascalValue": return (PressureNanopascalValue)this;
                case "Melnotro.Data.Dimensional.PressurePicopascalValue": return (PressurePicopascalValue)this;
                case "Melnotro.Data.Dimensional.PressureFemtopascalValue": return (PressureFemtopascalValue)this;
                case "Melnotro.Data.Dimensional.PressureKilopascalValue": return (PressureKilopascalValue)this;
                case "Melnotro.Data.Dimensional.PressureMegapascalValue": return (PressureMegapascalValue)this;
                case "Melnotro.Data.Dimensional.PressureGigapascalValue": return (PressureGigapascalValue)this;
                case "Melnotro.Data.Dimensional.PressureTerapascalValue": return (PressureTerapascalValue)this;
                case "Melnotro.Data.Dimensional.PressureMillibarValue": return (PressureMillibarValue)this;
                case "Melnotro.Data.Dimensional.PressureMicrobarValue": return (PressureMicrobarValue)this;
                case "Melnotro.Data.Dimensional.PressureNanobarValue": return (PressureNanobarValue)this;
                case "Melnotro.Data.Dimensional.PressurePicobarValue": return (PressurePicobarValue)this;
                case "Melnotro.Data.Dimensional.PressureFemtobarValue": return (PressureFemtobarValue)this;
                case "Melnotro.Data.Dimensional.PressureKilobarValue": return (PressureKilobarValue)this;
                case "Melnotro.Data.Dimensional.PressureMegabarValue": return (PressureMegabarValue)this;
                case "Melnotro.Data.Dimensional.PressureGigabarValue": return (PressureGigabarValue)this;
                case "Melnotro.Data.Dimensional.PressureTerabarValue": return (PressureTerabarValue)this;
                case "Melnotro.Data.Dimensional.LuminousFluxValue": return (LuminousFluxValue)this;
                case "Melnotro.Data.Dimensional.LuminousFluxLumenValue": return (LuminousFluxLumenValue)this;
                case "Melnotro.Data.Dimensional.LuminousFluxMillilumenValue": return (LuminousFluxMillilumenValue)this;
                case "Melnotro.Data.Dimensional.LuminousFluxMicrolumenValue": return (LuminousFluxMicrolumenValue)this;
                case "Melnotro.Data.Dimensional.LuminousFluxNanolumenValue": return (LuminousFluxNanolumenValue)this;
                case "Melnotro.Data.Dimensional.LuminousFluxPicolumenValue": return (LuminousFluxPicolumenValue)this;
                case "Melnotro.Data.Dimensional.LuminousFluxFemtolumenValue": return (LuminousFluxFemtolumenValue)this;
                case "Melnotro.Data.Dimensional.LuminousFluxKilolumenValue": return (LuminousFluxKilolumenValue)this;
                case "Melnotro.Data.Dimensional.LuminousFluxMegalumenValue": return (LuminousFluxMegalumenValue)this;
                case "Melnotro.Data.Dimensional.LuminousFluxGigalumenValue": return (LuminousFluxGigalumenValue)this;
                case "Melnotro.Data.Dimensional.LuminousFluxTeralumenValue": return (LuminousFluxTeralumenValue)this;
                case "Melnotro.Data.Dimensional.IlluminanceValue": return (IlluminanceValue)this;
                case "Melnotro.Data.Dimensional.IlluminanceLuxValue": return (IlluminanceLuxValue)this;
                case "Melnotro.Data.Dimensional.IlluminanceMilliluxValue": return (IlluminanceMilliluxValue)this;
                case "Melnotro.Data.Dimensional.IlluminanceMicroluxValue": return (IlluminanceMicroluxValue)this;
                case "Melnotro.Data.Dimensional.IlluminanceNanoluxValue": return (IlluminanceNanoluxValue)this;
                case "Melnotro.Data.Dimensional.IlluminancePicoluxValue": return (IlluminancePicoluxValue)this;
                case "Melnotro.Data.Dimensional.IlluminanceFemtoluxValue": return (IlluminanceFemtoluxValue)this;
                case "Melnotro.Data.Dimensional.IlluminanceKiloluxValue": return (IlluminanceKiloluxValue)this;
                case "Melnotro.Data.Dimensional.IlluminanceMegaluxValue": return (IlluminanceMegaluxValue)this;
                case "Melnotro.Data.Dimensional.IlluminanceGigaluxValue": return (IlluminanceGigaluxValue)this;
                case "Melnotro.Data.Dimensional.IlluminanceTeraluxValue": return (IlluminanceTeraluxValue)this;
                case "Melnotro.Data.Dimensional.ElectricChargeValue": return (ElectricChargeValue)this;
                case "Melnotro.Data.Dimensional.ElectricChargeCoulombValue": return (ElectricChargeCoulombValue)this;
                case "Melnotro.Data.Dimensional.ElectricChargeMillicoulombValue": return (ElectricChargeMillicoulombValue)this;
                case "Melnotro.Data.Dimensional.ElectricChargeMicrocoulombValue": return (ElectricChargeMicrocoulombValue)this;
                case "Melnotro.Data.Dimensional.ElectricChargeNanocoulombValue": return (ElectricChargeNanocoulombValue)this;
                case "Melnotro.Data.Dimensional.ElectricChargePicocoulombValue": return (ElectricChargePicocoulombValue)this;
                case "Melnotro.Data.Dimensional.ElectricChargeFemtocoulombValue": return (ElectricChargeFemtocoulombValue)this;
                case "Melnotro.Data.Dimensional.ElectricChargeKilocoulombValue": return (ElectricChargeKilocoulombValue)this;
                case "Melnotro.Data.Dimensional.ElectricChargeMegacoulombValue": return (ElectricChargeMegacoulombValue)this;
                case "Melnotro.Data.Dimensional.ElectricChargeGigacoulombValue": return (ElectricChargeGigacoulombValue)this;
                case "Melnotro.Data.Dimensional.ElectricChargeTeracoulombValue": return (ElectricChargeTeracoulombValue)this;
                case "Melnotro.Data.Dimensional.ElectricConductanceValue": return (ElectricConductanceValue)this;
                case "Melnotro.Data.Dimensional.ElectricConductanceSiemensValue": return (ElectricConductanceSiemensValue)this;
                case "Melnotro.Data.Dimensional.ElectricConductanceMillisiemensValue": return (ElectricConductanceMillisiemensValue)this;
                case "Melnotro.Data.Dimensional.ElectricConductanceMicrosiemensValue": return (ElectricConductanceMicrosiemensValue)this;
                case "Melnotro.Data.Dimensional.ElectricConductanceNanosiemensValue": return (ElectricConductanceNanosiemensValue)this;
                case "Melnotro.Data.Dimensional.ElectricConductancePicosiemensValue": return (ElectricConductancePicosiemensValue)this;
                case "Melnotro.Data.Dimensional.ElectricConductanceFemtosiemensValue": return (ElectricConductanceFemtosiemensValue)this;
                case "Melnotro.Data.Dimensional.ElectricConductanceKilosiemensValue": return (ElectricConductanceKilosiemensValue)this;
                case "Melnotro.Data.Dimensional.ElectricConductanceMegasiemensValue": return (ElectricConductanceMegasiemensValue)this;
                case "Melnotro.Data.Dimensional.ElectricConductanceGigasiemensValue": return (ElectricConductanceGigasiemensValue)this;
                case "Melnotro.Data.Dimensional.ElectricConductanceTerasiemensValue": return (ElectricConductanceTerasiemensValue)this;
                case "Melnotro.Data.Dimensional.MagneticFluxValue": return (MagneticFluxValue)this;
                case "Melnotro.Data.Dimensional.MagneticFluxWeberValue": return (MagneticFluxWeberValue)this;
                case "Melnotro.Data.Dimensional.MagneticFluxMilliweberValue": return (MagneticFluxMilliweberValue)this;
                case "Melnotro.Data.Dimensional.MagneticFluxMicroweberValue": return (MagneticFluxMicroweberValue)this;
                case "Melnotro.Data.Dimensional.MagneticFluxNanoweberValue": return (MagneticFluxNanoweberValue)this;
                case "Melnotro.Data.Dimensional.MagneticFluxPicoweberValue": return (MagneticFluxPicoweberValue)this;
                case "Melnotro.Data.Dimensional.MagneticFluxFemtoweberValue": return (MagneticFluxFemtoweberValue)this;
                case "Melnotro.Data.Dimensional.MagneticFluxKiloweberValue": return (MagneticFluxKiloweberValue)this;
                case "Melnotro.Data.Dimensional.MagneticFluxMegaweberValue": return (MagneticFluxMegaweberValue)this;
                case "Melnotro.Data.Dimensional.MagneticFluxGigaweberValue": return (MagneticFluxGigaweberValue)this;
                case "Melnotro.Data.Dimensional.MagneticFluxTeraweberValue": return (MagneticFluxTeraweberValue)this;
                case "Melnotro.Data.Dimensional.MagneticInductionValue": return (MagneticInductionValue)this;
                case "Melnotro.Data.Dimensional.MagneticInductionTeslaValue": return (MagneticInductionTeslaValue)this;
                case "Melnotro.Data.Dimensional.MagneticInductionMilliteslaValue": return (MagneticInductionMilliteslaValue)this;
                case "Melnotro.Data.Dimensional.MagneticInductionMicroteslaValue": return (MagneticInductionMicroteslaValue)this;
                case "Melnotro.Data.Dimensional.MagneticInductionNanoteslaValue": return (MagneticInductionNanoteslaValue)this;
                case "Melnotro.Data.Dimensional.MagneticInductionPicoteslaValue": return (MagneticInductionPicoteslaValue)this;
                case "Melnotro.Data.Dimensional.MagneticInductionFemtoteslaValue": return (MagneticInductionFemtoteslaValue)this;
                case "Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue": return (MagneticInductionKiloteslaValue)this;
                case "Melnotro.Data.Dimensional.MagneticInductionMegateslaValue": return (MagneticInductionMegateslaValue)this;
                case "Melnotro.Data.Dimensional.MagneticInductionGigateslaValue": return (MagneticInductionGigateslaValue)this;
                case "Melnotro.Data.Dimensional.MagneticInductionTerateslaValue": return (MagneticInductionTerateslaValue)this;
                case "Melnotro.Data.Dimensional.VelocityValue": return (VelocityValue)this;
                case "Melnotro.Data.Dimensional.VelocityMetrePerSecondValue": return (VelocityMetrePerSecondValue)this;
                case "Melnotro.Data.Dimensional.VelocityKilometrePerHourValue": return (VelocityKilometrePerHourValue)this;
                case "Melnotro.Data.Dimensional.VelocityInchPerSecondValue": return (VelocityInchPerSecondValue)this;
                case "Melnotro.Data.Dimensional.VelocityMilePerHourValue": return (VelocityMilePerHourValue)this;
                case "Melnotro.Data.Dimensional.VelocityMillimetrePerSecondValue": return (VelocityMillimetrePerSecondValue)this;
                case "Melnotro.Data.Dimensional.VelocityMicrometrePerSecondValue": return (VelocityMicrometrePerSecondValue)this;
                case "Melnotro.Data.Dimensional.VelocityNanometrePerSecondValue": return (VelocityNanometrePerSecondValue)this;
                case "Melnotro.Data.Dimensional.VelocityKilometrePerSecondValue": return (VelocityKilometrePerSecondValue)this;
                case "Melnotro.Data.Dimensional.AngularVelocityValue": return (AngularVelocityValue)this;
                case "Melnotro.Data.Dimensional.AngularVelocityRadianPerSecondValue": return (AngularVelocityRadianPerSecondValue)this;
                case "Melnotro.Data.Dimensional.AccelerationValue": return (AccelerationValue)this;
                case "Melnotro.Data.Dimensional.AccelerationMetrePerSecond2Value": return (AccelerationMetrePerSecond2Value)this;
                case "Melnotro.Data.Dimensional.AccelerationGravityAccelerationValue": return (AccelerationGravityAccelerationValue)this;
                case "Melnotro.Data.Dimensional.PropagationDelayValue": return (PropagationDelayValue)this;
                case "Melnotro.Data.Dimensional.PropagationDelaySecondPerMetreValue": return (PropagationDelaySecondPerMetreValue)this;
                case "Melnotro.Data.Dimensional.PropagationDelaySecondPerInchValue": return (PropagationDelaySecondPerInchValue)this;
                case "Melnotro.Data.Dimensional.PropagationDelayMillisecondPerMetreValue": return (PropagationDelayMillisecondPerMetreValue)this;
                case "Melnotro.Data.Dimensional.PropagationDelayMicrosecondPerMetreValue": return (PropagationDelayMicrosecondPerMetreValue)this;
                case "Melnotro.Data.Dimensional.PropagationDelayNanosecondPerMetreValue": return (PropagationDelayNanosecondPerMetreValue)this;
                case "Melnotro.Data.Dimensional.PropagationDelayPicosecondPerMetreValue": return (PropagationDelayPicosecondPerMetreValue)this;
                case "Melnotro.Data.Dimensional.PropagationDelayMillisecondPerInchValue": return (PropagationDelayMillisecondPerInchValue)this;
                case "Melnotro.Data.Dimensional.PropagationDelayMicrosecondPerInchValue": return (PropagationDelayMicrosecondPerInchValue)this;
                case "Melnotro.Data.Dimensional.PropagationDelayNanosecondPerInchValue": return (PropagationDelayNanosecondPerInchValue)this;
                case "Melnotro.Data.Dimensional.PropagationDelayPicosecondPerInchValue": return (PropagationDelayPicosecondPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthValue": return (ElectricResistancePerUnitLengthValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthOhmPerMetreValue": return (ElectricResistancePerUnitLengthOhmPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthOhmPerInchValue": return (ElectricResistancePerUnitLengthOhmPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthMilliohmPerMetreValue": return (ElectricResistancePerUnitLengthMilliohmPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthMicroohmPerMetreValue": return (ElectricResistancePerUnitLengthMicroohmPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthMilliohmPerInchValue": return (ElectricResistancePerUnitLengthMilliohmPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthMicroohmPerInchValue": return (ElectricResistancePerUnitLengthMicroohmPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthNanoohmPerInchValue": return (ElectricResistancePerUnitLengthNanoohmPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthPicoohmPerInchValue": return (ElectricResistancePerUnitLengthPicoohmPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthFemtoohmPerInchValue": return (ElectricResistancePerUnitLengthFemtoohmPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthKiloohmPerInchValue": return (ElectricResistancePerUnitLengthKiloohmPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthMegaohmPerInchValue": return (ElectricResistancePerUnitLengthMegaohmPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthGigaohmPerInchValue": return (ElectricResistancePerUnitLengthGigaohmPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthTeraohmPerInchValue": return (ElectricResistancePerUnitLengthTeraohmPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitancePerUnitLengthValue": return (ElectricCapacitancePerUnitLengthValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitancePerUnitLengthFaradPerMetreValue": return (ElectricCapacitancePerUnitLengthFaradPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitancePerUnitLengthFaradPerInchValue": return (ElectricCapacitancePerUnitLengthFaradPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue": return (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitancePerUnitLengthNanofaradPerMetreValue": return (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitancePerUnitLengthPicofaradPerMetreValue": return (ElectricCapacitancePerUnitLengthPicofaradPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitancePerUnitLengthMicrofaradPerInchValue": return (ElectricCapacitancePerUnitLengthMicrofaradPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitancePerUnitLengthNanofaradPerInchValue": return (ElectricCapacitancePerUnitLengthNanofaradPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricCapacitancePerUnitLengthPicofaradPerInchValue": return (ElectricCapacitancePerUnitLengthPicofaradPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthValue": return (ElectricInductancePerUnitLengthValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthHenryPerMetreValue": return (ElectricInductancePerUnitLengthHenryPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthHenryPerInchValue": return (ElectricInductancePerUnitLengthHenryPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthMicrohenryPerMetreValue": return (ElectricInductancePerUnitLengthMicrohenryPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthNanohenryPerMetreValue": return (ElectricInductancePerUnitLengthNanohenryPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthPicohenryPerMetreValue": return (ElectricInductancePerUnitLengthPicohenryPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthMicrohenryPerInchValue": return (ElectricInductancePerUnitLengthMicrohenryPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthNanohenryPerInchValue": return (ElectricInductancePerUnitLengthNanohenryPerInchValue)this;
                case "Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthPicohenryPerInchValue": return (ElectricInductancePerUnitLengthPicohenryPerInchValue)this;
                case "Melnotro.Data.Dimensional.DensityValue": return (DensityValue)this;
                case "Melnotro.Data.Dimensional.DensityGramPerCubicMetreValue": return (DensityGramPerCubicMetreValue)this;
                case "Melnotro.Data.Dimensional.DensityKilogramPerCubicMetreValue": return (DensityKilogramPerCubicMetreValue)this;
                case "Melnotro.Data.Dimensional.DensityMilligramPerCubicMetreValue": return (DensityMilligramPerCubicMetreValue)this;
                case "Melnotro.Data.Dimensional.DensityMicrogramPerCubicMetreValue": return (DensityMicrogramPerCubicMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricFieldIntensityValue": return (ElectricFieldIntensityValue)this;
                case "Melnotro.Data.Dimensional.ElectricFieldIntensityVoltPerMetreValue": return (ElectricFieldIntensityVoltPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricFieldIntensityMillivoltPerMetreValue": return (ElectricFieldIntensityMillivoltPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricFieldIntensityMicrovoltPerMetreValue": return (ElectricFieldIntensityMicrovoltPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricFieldIntensityNanovoltPerMetreValue": return (ElectricFieldIntensityNanovoltPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricFieldIntensityPicovoltPerMetreValue": return (ElectricFieldIntensityPicovoltPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricFieldIntensityFemtovoltPerMetreValue": return (ElectricFieldIntensityFemtovoltPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricFieldIntensityKilovoltPerMetreValue": return (ElectricFieldIntensityKilovoltPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricFieldIntensityMegavoltPerMetreValue": return (ElectricFieldIntensityMegavoltPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricFieldIntensityGigavoltPerMetreValue": return (ElectricFieldIntensityGigavoltPerMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricFieldIntensityTeravoltPerMetreValue": return (ElectricFieldIntensityTeravoltPerMetreValue)this;
                case "Melnotro.Data.Dimensional.MagneticFieldIntensityValue": return (MagneticFieldIntensityValue)this;
                case "Melnotro.Data.Dimensional.MagneticFieldIntensityAmperePerMetreValue": return (MagneticFieldIntensityAmperePerMetreValue)this;
                case "Melnotro.Data.Dimensional.MagneticFieldIntensityMilliamperePerMetreValue": return (MagneticFieldIntensityMilliamperePerMetreValue)this;
                case "Melnotro.Data.Dimensional.MagneticFieldIntensityMicroamperePerMetreValue": return (MagneticFieldIntensityMicroamperePerMetreValue)this;
                case "Melnotro.Data.Dimensional.MagneticFieldIntensityNanoamperePerMetreValue": return (MagneticFieldIntensityNanoamperePerMetreValue)this;
                case "Melnotro.Data.Dimensional.MagneticFieldIntensityPicoamperePerMetreValue": return (MagneticFieldIntensityPicoamperePerMetreValue)this;
                case "Melnotro.Data.Dimensional.MagneticFieldIntensityFemtoamperePerMetreValue": return (MagneticFieldIntensityFemtoamperePerMetreValue)this;
                case "Melnotro.Data.Dimensional.MagneticFieldIntensityKiloamperePerMetreValue": return (MagneticFieldIntensityKiloamperePerMetreValue)this;
                case "Melnotro.Data.Dimensional.MagneticFieldIntensityMegaamperePerMetreValue": return (MagneticFieldIntensityMegaamperePerMetreValue)this;
                case "Melnotro.Data.Dimensional.MagneticFieldIntensityGigaamperePerMetreValue": return (MagneticFieldIntensityGigaamperePerMetreValue)this;
                case "Melnotro.Data.Dimensional.MagneticFieldIntensityTeraamperePerMetreValue": return (MagneticFieldIntensityTeraamperePerMetreValue)this;
                case "Melnotro.Data.Dimensional.DielectricStrengthValue": return (DielectricStrengthValue)this;
                case "Melnotro.Data.Dimensional.DielectricStrengthKilovoltPerMillimetreValue": return (DielectricStrengthKilovoltPerMillimetreValue)this;
                case "Melnotro.Data.Dimensional.DielectricStrengthVoltPerMilValue": return (DielectricStrengthVoltPerMilValue)this;
                case "Melnotro.Data.Dimensional.ElectricalResistivityValue": return (ElectricalResistivityValue)this;
                case "Melnotro.Data.Dimensional.ElectricalResistivityOhmMetreValue": return (ElectricalResistivityOhmMetreValue)this;
                case "Melnotro.Data.Dimensional.ElectricalResistivityOhmCentimetreValue": return (ElectricalResistivityOhmCentimetreValue)this;
                case "Melnotro.Data.Dimensional.BatteryCapacityValue": return (BatteryCapacityValue)this;
                case "Melnotro.Data.Dimensional.BatteryCapacityAmpereHourValue": return (BatteryCapacityAmpereHourValue)this;
                case "Melnotro.Data.Dimensional.BatteryCapacityMilliampereHourValue": return (BatteryCapacityMilliampereHourValue)this;
                case "Melnotro.Data.Dimensional.BatteryCapacityMicroampereHourValue": return (BatteryCapacityMicroampereHourValue)this;
                case "Melnotro.Data.Dimensional.BatteryCapacityKiloampereHourValue": return (BatteryCapacityKiloampereHourValue)this;
                case "Melnotro.Data.Dimensional.ThermalResistanceValue": return (ThermalResistanceValue)this;
                case "Melnotro.Data.Dimensional.ThermalResistanceCelsiusPerWattValue": return (ThermalResistanceCelsiusPerWattValue)this;
                // Some groups hold a single unit wrapper beside the general one, as here; both
                // still need a case.
                case "Melnotro.Data.Dimensional.AmericanWireGaugeValue": return (AmericanWireGaugeValue)this;
                case "Melnotro.Data.Dimensional.AmericanWireGaugeAWGValue": return (AmericanWireGaugeAWGValue)this;
                case "Melnotro.Data.Dimensional.LuminanceValue": return (LuminanceValue)this;
                case "Melnotro.Data.Dimensional.LuminanceCandelaPerSquareMetreValue": return (LuminanceCandelaPerSquareMetreValue)this;
                case "Melnotro.Data.Dimensional.LuminanceMillicandelaPerSquareMetreValue": return (LuminanceMillicandelaPerSquareMetreValue)this;
                case "Melnotro.Data.Dimensional.LuminanceMicrocandelaPerSquareMetreValue": return (LuminanceMicrocandelaPerSquareMetreValue)this;
                case "Melnotro.Data.Dimensional.LuminanceNanocandelaPerSquareMetreValue": return (LuminanceNanocandelaPerSquareMetreValue)this;
                case "Melnotro.Data.Dimensional.LuminancePicocandelaPerSquareMetreValue": return (LuminancePicocandelaPerSquareMetreValue)this;
                case "Melnotro.Data.Dimensional.LuminanceFemtocandelaPerSquareMetreValue": return (LuminanceFemtocandelaPerSquareMetreValue)this;
                case "Melnotro.Data.Dimensional.LuminanceKilocandelaPerSquareMetreValue": return (LuminanceKilocandelaPerSquareMetreValue)this;
                case "Melnotro.Data.Dimensional.LuminanceMegacandelaPerSquareMetreValue": return (LuminanceMegacandelaPerSquareMetreValue)this;
                case "Melnotro.Data.Dimensional.LuminanceGigacandelaPerSquareMetreValue": return (LuminanceGigacandelaPerSquareMetreValue)this;
                case "Melnotro.Data.Dimensional.LuminanceTeracandelaPerSquareMetreValue": return (LuminanceTeracandelaPerSquareMetreValue)this;
                case "Melnotro.Data.Dimensional.DecibelVoltValue": return (DecibelVoltValue)this;
                case "Melnotro.Data.Dimensional.DecibelVoltDecibelVoltValue": return (DecibelVoltDecibelVoltValue)this;
                case "Melnotro.Data.Dimensional.DecibelAmpereValue": return (DecibelAmpereValue)this;
                case "Melnotro.Data.Dimensional.DecibelAmpereDecibelAmpereValue": return (DecibelAmpereDecibelAmpereValue)this;
                case "Melnotro.Data.Dimensional.DecibelWattValue": return (DecibelWattValue)this;
                case "Melnotro.Data.Dimensional.DecibelWattDecibelWattValue": return (DecibelWattDecibelWattValue)this;
                // DecibelWatt has two unit wrappers, each with its own case.
                case "Melnotro.Data.Dimensional.DecibelWattDecibelMilliwattValue": return (DecibelWattDecibelMilliwattValue)this;
                case "Melnotro.Data.Dimensional.GravitationalForceValue": return (GravitationalForceValue)this;
                case "Melnotro.Data.Dimensional.GravitationalForceGramForceValue": return (GravitationalForceGramForceValue)this;
                case "Melnotro.Data.Dimensional.GravitationalForcePoundForceValue": return (GravitationalForcePoundForceValue)this;
                case "Melnotro.Data.Dimensional.GravitationalForceMilligramForceValue": return (GravitationalForceMilligramForceValue)this;
                case "Melnotro.Data.Dimensional.GravitationalForceKilogramForceValue": return (GravitationalForceKilogramForceValue)this;
                case "Melnotro.Data.Dimensional.NoiseVoltageDensityValue": return (NoiseVoltageDensityValue)this;
                case "Melnotro.Data.Dimensional.NoiseVoltageDensityVoltPerSquareRootHertzValue": return (NoiseVoltageDensityVoltPerSquareRootHertzValue)this;
                case "Melnotro.Data.Dimensional.NoiseVoltageDensityMillivoltPerSquareRootHertzValue": return (NoiseVoltageDensityMillivoltPerSquareRootHertzValue)this;
                case "Melnotro.Data.Dimensional.NoiseVoltageDensityMicrovoltPerSquareRootHertzValue": return (NoiseVoltageDensityMicrovoltPerSquareRootHertzValue)this;
                case "Melnotro.Data.Dimensional.NoiseVoltageDensityNanovoltPerSquareRootHertzValue": return (NoiseVoltageDensityNanovoltPerSquareRootHertzValue)this;
                case "Melnotro.Data.Dimensional.NoiseVoltageDensityPicovoltPerSquareRootHertzValue": return (NoiseVoltageDensityPicovoltPerSquareRootHertzValue)this;
                case "Melnotro.Data.Dimensional.NoiseCurrentDensityValue": return (NoiseCurrentDensityValue)this;
                case "Melnotro.Data.Dimensional.NoiseCurrentDensityAmperePerSquareRootHertzValue": return (NoiseCurrentDensityAmperePerSquareRootHertzValue)this;
                case "Melnotro.Data.Dimensional.NoiseCurrentDensityMilliamperePerSquareRootHertzValue": return (NoiseCurrentDensityMilliamperePerSquareRootHertzValue)this;
                case "Melnotro.Data.Dimensional.NoiseCurrentDensityMicroamperePerSquareRootHertzValue": return (NoiseCurrentDensityMicroamperePerSquareRootHertzValue)this;
                case "Melnotro.Data.Dimensional.NoiseCurrentDensityNanoamperePerSquareRootHertzValue": return (NoiseCurrentDensityNanoamperePerSquareRootHertzValue)this;
                case "Melnotro.Data.Dimensional.NoiseCurrentDensityPicoamperePerSquareRootHertzValue": return (NoiseCurrentDensityPicoamperePerSquareRootHertzValue)this;
                case "Melnotro.Data.Dimensional.TemperatureCoefficientValue": return (TemperatureCoefficientValue)this;
                case "Melnotro.Data.Dimensional.TemperatureCoefficientOnePerCelsiusValue": return (TemperatureCoefficientOnePerCelsiusValue)this;
                case "Melnotro.Data.Dimensional.TemperatureCoefficientPpmPerCelsiusValue": return (TemperatureCoefficientPpmPerCelsiusValue)this;
                case "Melnotro.Data.Dimensional.RotationalSpeedValue": return (RotationalSpeedValue)this;
                case "Melnotro.Data.Dimensional.RotationalSpeedRevolutionPerMinuteValue": return (RotationalSpeedRevolutionPerMinuteValue)this;
                case "Melnotro.Data.Dimensional.VoltageSlewRateValue": return (VoltageSlewRateValue)this;
                case "Melnotro.Data.Dimensional.VoltageSlewRateVoltPerSecondValue": return (VoltageSlewRateVoltPerSecondValue)this;
                case "Melnotro.Data.Dimensional.VoltageSlewRateVoltPerMillisecondValue": return (VoltageSlewRateVoltPerMillisecondValue)this;
                case "Melnotro.Data.Dimensional.VoltageSlewRateVoltPerMicrosecondValue": return (VoltageSlewRateVoltPerMicrosecondValue)this;
                case "Melnotro.Data.Dimensional.VoltageSlewRateVoltPerNanosecondValue": return (VoltageSlewRateVoltPerNanosecondValue)this;
                case "Melnotro.Data.Dimensional.VoltageSlewRateVoltPerPicosecondValue": return (VoltageSlewRateVoltPerPicosecondValue)this;
                case "Melnotro.Data.Dimensional.CurrentSlewRateValue": return (CurrentSlewRateValue)this;
                case "Melnotro.Data.Dimensional.CurrentSlewRateAmperePerSecondValue": return (CurrentSlewRateAmperePerSecondValue)this;
                case "Melnotro.Data.Dimensional.CurrentSlewRateAmperePerMillisecondValue": return (CurrentSlewRateAmperePerMillisecondValue)this;
                case "Melnotro.Data.Dimensional.CurrentSlewRateAmperePerMicrosecondValue": return (CurrentSlewRateAmperePerMicrosecondValue)this;
                case "Melnotro.Data.Dimensional.CurrentSlewRateAmperePerNanosecondValue": return (CurrentSlewRateAmperePerNanosecondValue)this;
                case "Melnotro.Data.Dimensional.CurrentSlewRateAmperePerPicosecondValue": return (CurrentSlewRateAmperePerPicosecondValue)this;
                case "Melnotro.Data.Dimensional.ThermalConductivityValue": return (ThermalConductivityValue)this;
                case "Melnotro.Data.Dimensional.ThermalConductivityWattPerMeterKelvinValue": return (ThermalConductivityWattPerMeterKelvinValue)this;
                case "Melnotro.Data.Dimensional.ThermalConductivityWattPerCentimeterKelvinValue": return (ThermalConductivityWattPerCentimeterKelvinValue)this;
                case "Melnotro.Data.Dimensional.DataTransferRateValue": return (DataTransferRateValue)this;
                case "Melnotro.Data.Dimensional.DataTransferRateBitPerSecondValue": return (DataTransferRateBitPerSecondValue)this;
                case "Melnotro.Data.Dimensional.DataTransferRateBytePerSecondValue": return (DataTransferRateBytePerSecondValue)this;
                case "Melnotro.Data.Dimensional.DataTransferRateKilobitPerSecondValue": return (DataTransferRateKilobitPerSecondValue)this;
                case "Melnotro.Data.Dimensional.DataTransferRateMegabitPerSecondValue": return (DataTransferRateMegabitPerSecondValue)this;
                case "Melnotro.Data.Dimensional.DataTransferRateGigabitPerSecondValue": return (DataTransferRateGigabitPerSecondValue)this;
                case "Melnotro.Data.Dimensional.DataTransferRateTerabitPerSecondValue": return (DataTransferRateTerabitPerSecondValue)this;
                case "Melnotro.Data.Dimensional.DataTransferRateKilobytePerSecondValue": return (DataTransferRateKilobytePerSecondValue)this;
                case "Melnotro.Data.Dimensional.DataTransferRateMegabytePerSecondValue": return (DataTransferRateMegabytePerSecondValue)this;
                case "Melnotro.Data.Dimensional.DataTransferRateGigabytePerSecondValue": return (DataTransferRateGigabytePerSecondValue)this;
                case "Melnotro.Data.Dimensional.DataTransferRateTerabytePerSecondValue": return (DataTransferRateTerabytePerSecondValue)this;
                case "Melnotro.Data.Dimensional.SymbolDataTransferRateValue": return (SymbolDataTransferRateValue)this;
                case "Melnotro.Data.Dimensional.SymbolDataTransferRateBaudValue": return (SymbolDataTransferRateBaudValue)this;
                case "Melnotro.Data.Dimensional.SymbolDataTransferRateKilobaudValue": return (SymbolDataTransferRateKilobaudValue)this;
                case "Melnotro.Data.Dimensional.SymbolDataTransferRateMegabaudValue": return (SymbolDataTransferRateMegabaudValue)this;
                case "Melnotro.Data.Dimensional.SymbolDataTransferRateGigabaudValue": return (SymbolDataTransferRateGigabaudValue)this;
                case "Melnotro.Data.Dimensional.SymbolDataTransferRateTerabaudValue": return (SymbolDataTransferRateTerabaudValue)this;
                case "Melnotro.Data.Dimensional.SamplingRateValue": return (SamplingRateValue)this;
                case "Melnotro.Data.Dimensional.SamplingRateSamplePerSecondValue": return (SamplingRateSamplePerSecondValue)this;
                case "Melnotro.Data.Dimensional.SamplingRateKilosamplePerSecondValue": return (SamplingRateKilosamplePerSecondValue)this;
                case "Melnotro.Data.Dimensional.SamplingRateMegasamplePerSecondValue": return (SamplingRateMegasamplePerSecondValue)this;
                case "Melnotro.Data.Dimensional.SamplingRateGigasamplePerSecondValue": return (SamplingRateGigasamplePerSecondValue)this;
                case "Melnotro.Data.Dimensional.SamplingRateTerasamplePerSecondValue": return (SamplingRateTerasamplePerSecondValue)this;
                // Binary-prefixed and decimal-prefixed wrappers are separate names, each with its
                // own case; this switch maps none of them onto another.
                case "Melnotro.Data.Dimensional.MemoryCapacityValue": return (MemoryCapacityValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityBitValue": return (MemoryCapacityBitValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityByteValue": return (MemoryCapacityByteValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityKibibitValue": return (MemoryCapacityKibibitValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityMebibitValue": return (MemoryCapacityMebibitValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityGibibitValue": return (MemoryCapacityGibibitValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityTebibitValue": return (MemoryCapacityTebibitValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityKibibyteValue": return (MemoryCapacityKibibyteValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityMebibyteValue": return (MemoryCapacityMebibyteValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityGibibyteValue": return (MemoryCapacityGibibyteValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityTebibyteValue": return (MemoryCapacityTebibyteValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityKilobitValue": return (MemoryCapacityKilobitValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityMegabitValue": return (MemoryCapacityMegabitValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityGigabitValue": return (MemoryCapacityGigabitValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityTerabitValue": return (MemoryCapacityTerabitValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityKilobyteValue": return (MemoryCapacityKilobyteValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityMegabyteValue": return (MemoryCapacityMegabyteValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityGigabyteValue": return (MemoryCapacityGigabyteValue)this;
                case "Melnotro.Data.Dimensional.MemoryCapacityTerabyteValue": return (MemoryCapacityTerabyteValue)this;
                case "Melnotro.Data.Dimensional.VoltageToCurrentRatioValue": return (VoltageToCurrentRatioValue)this;
                case "Melnotro.Data.Dimensional.VoltageToCurrentRatioVoltPerAmpereValue": return (VoltageToCurrentRatioVoltPerAmpereValue)this;
                case "Melnotro.Data.Dimensional.VoltageToCurrentRatioMillivoltPerAmpereValue": return (VoltageToCurrentRatioMillivoltPerAmpereValue)this;
                case "Melnotro.Data.Dimensional.VoltageToCurrentRatioMicrovoltPerAmpereValue": return (VoltageToCurrentRatioMicrovoltPerAmpereValue)this;
                case "Melnotro.Data.Dimensional.VoltageToCurrentRatioNanovoltPerAmpereValue": return (VoltageToCurrentRatioNanovoltPerAmpereValue)this;
                case "Melnotro.Data.Dimensional.VoltageToCurrentRatioPicovoltPerAmpereValue": return (VoltageToCurrentRatioPicovoltPerAmpereValue)this;
                case "Melnotro.Data.Dimensional.VoltageToAccelerationRatioValue": return (VoltageToAccelerationRatioValue)this;
                case "Melnotro.Data.Dimensional.VoltageToAccelerationRatioVoltPerMetrePerSecond2Value": return (VoltageToAccelerationRatioVoltPerMetrePerSecond2Value)this;
                case "Melnotro.Data.Dimensional.VoltageToAccelerationRatioVoltPerGravityAccelerationValue": return (VoltageToAccelerationRatioVoltPerGravityAccelerationValue)this;
                case "Melnotro.Data.Dimensional.VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value": return (VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value)this;
                case "Melnotro.Data.Dimensional.VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value": return (VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value)this;
                case "Melnotro.Data.Dimensional.VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value": return (VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value)this;
                case "Melnotro.Data.Dimensional.VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value": return (VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value)this;
                case "Melnotro.Data.Dimensional.VoltageToAccelerationRatioMillivoltPerGravityAccelerationValue": return (VoltageToAccelerationRatioMillivoltPerGravityAccelerationValue)this;
                case "Melnotro.Data.Dimensional.VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue": return (VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue)this;
                case "Melnotro.Data.Dimensional.VoltageToAccelerationRatioNanovoltPerGravityAccelerationValue": return (VoltageToAccelerationRatioNanovoltPerGravityAccelerationValue)this;
                case "Melnotro.Data.Dimensional.VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue": return (VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue)this;
                // Any other target, including object or ValueType, ends here with
                // NotSupportedException.
                default: throw new NotSupportedException();
            }
        }

        #endregion
    }
}
