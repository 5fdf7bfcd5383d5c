using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

/// <summary>Represents a magnetic flux (Φ) value including unit.</summary>
/// <remarks>
/// Use the constructor to create a value: <code>new MagneticFluxValue(42.0, MagneticFluxUnit.Weber)</code>.<br />
/// Use the <see cref="ToString(IFormatProvider, IDimPreferences)" /> (or variant) to create a formatted string.
/// </remarks>
[Serializable]
[DataContract(Namespace = DimValue.DataContractNamespace)]
[TypeConverter(typeof(MagneticFluxValueTypeConverter))]
public struct MagneticFluxValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>Value in standard unit <see cref="MagneticFluxUnit.Weber"/>.</summary>
    public static readonly MagneticFluxValue Zero = new(0, MagneticFluxUnit.Weber);

    #region Implicit cast

    /// <summary>Cast this dimension value to <see cref="DimValue"/>.</summary>
    /// <returns><see cref="DimValue"/> with existing <c>Value</c> and <c>Unit.UnitId</c></returns>
    /// <remarks>Is an implicit operator.</remarks>
    public static implicit operator DimValue(MagneticFluxValue value)
        => new(value.Value, (DimUnitId) value.Unit);

    /// <summary>Cast from <see cref="DimValue"/> to this dimension value.</summary>
    /// <returns>this dimension value</returns>
    /// <exception cref="InvalidCastException">If dimension of <paramref name="value"/> not matching.</exception>
    /// <remarks>Is an explicit operator.</remarks>
    public static explicit operator MagneticFluxValue(DimValue value)
    {
        // Only the dimension is checked here; the unit id is kept as is, so a value in any
        // magnetic flux unit casts without conversion.
        if (value.DimUnit.Dimension != Dimension.MagneticFlux)
        {
            // A value of another dimension, such as a length, fails here rather than yielding a
            // flux value with a foreign unit id.
            throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticFlux));
        }

        // The value keeps its own unit, so 3 in a non-standard flux unit stays 3 in that unit;
        // only the weber struct converts on cast.
        return new MagneticFluxValue(value.Value, (MagneticFluxUnit) value.DimUnitId.UnitId);
    }

    #endregion
    #region Operators

    /// <summary>Whether left equals right.</summary>
    /// <remarks>Operator uses <see cref="Value"/> converted to <c>standard unit</c>.</remarks>
    public static bool operator ==(MagneticFluxValue left, MagneticFluxValue right) => (DimValue) left == (DimValue) right;

    /// <summary>Whether left does not equal right.</summary>
    /// <remarks>Operator uses <see cref="Value"/> converted to <c>standard unit</c>.</remarks>
    public static bool operator !=(MagneticFluxValue left, MagneticFluxValue right) => (DimValue) left != (DimValue) right;

    /// <summary>Whether left is less than right.</summary>
    /// <remarks>Operator uses <see cref="Value"/> converted to <c>standard unit</c>.</remarks>
    public static bool operator <(MagneticFluxValue left, MagneticFluxValue right) => (DimValue) left < (DimValue) right;

    /// <summary>Whether left is less than or equal right.</summary>
    /// <remarks>Operator uses <see cref="Value"/> converted to <c>standard unit</c>.</remarks>
    public static bool operator <=(MagneticFluxValue left, MagneticFluxValue right) => (DimValue) left <= (DimValue) right;

    /// <summary>Whether left is greater than right.</summary>
    /// <remarks>Operator uses <see cref="Value"/> converted to <c>standard unit</c>.</remarks>
    public static bool operator >(MagneticFluxValue left, MagneticFluxValue right) => (DimValue) left > (DimValue) right;

    /// <summary>Whether left is greater than or equal right.</summary>
    /// <remarks>Operator uses <see cref="Value"/> converted to <c>standard unit</c>.</remarks>
    public static bool operator >=(MagneticFluxValue left, MagneticFluxValue right) => (DimValue) left >= (DimValue) right;

    /// <summary>Unary minus returning a new value with negated value.</summary>
    /// <returns>New value with negated value</returns>
    public static MagneticFluxValue operator -(MagneticFluxValue dv) => new(-dv.Value, dv.Unit);

    /// <summary>Add two values.</summary>
    /// <returns>(<paramref name="left"/>.<see cref="Value"/> + (<paramref name="right"/> converted to <paramref name="left"/>'s unit).<see cref="Value"/>), <paramref name="left"/>.<see cref="Unit"/></returns>
    /// <exception cref="ArgumentException"><paramref name="left"/> and <paramref name="right"/> have incompatible units.</exception>
    public static MagneticFluxValue operator +(MagneticFluxValue left, MagneticFluxValue right) => (MagneticFluxValue) ((DimValue) left + right);

    /// <summary>Subtract right value from left value.</summary>
    /// <returns>(<paramref name="left"/>.<see cref="Value"/> - (<paramref name="right"/> converted to <paramref name="left"/>'s unit).<see cref="Value"/>), <paramref name="left"/>.<see cref="Unit"/></returns>
    /// <exception cref="ArgumentException"><paramref name="left"/> and <paramref name="right"/> have incompatible units.</exception>
    public static MagneticFluxValue operator -(MagneticFluxValue left, MagneticFluxValue right) => (MagneticFluxValue) ((DimValue) left - right);

    /// <summary>Multiplies a dimension value with a factor.</summary>
    /// <returns><paramref name="left"/> with <paramref name="left"/>.<see cref="Value"/> multiplied with <paramref name="right"/>.</returns>
    public static MagneticFluxValue operator *(MagneticFluxValue left, double right) => new(left.Value * right, left.Unit);

    /// <summary>Multiplies a dimension value with a factor.</summary>
    /// <returns><paramref name="right"/> with <paramref name="right"/>.<see cref="Value"/> multiplied with <paramref name="left"/>.</returns>
    public static MagneticFluxValue operator *(double left, MagneticFluxValue right) => new(left * right.Value, right.Unit);

    /// <summary>Multiplies this value to another dimensional value.</summary>
    /// <returns>new <see cref="DimValue"/> containg the new units and values</returns>
    /// <exception cref="ArgumentNullException"><paramref name="right"/> is <c>null</c></exception>
    public static DimValue operator *(MagneticFluxValue left, DimValue right) => (DimValue) left * right;

    /// <summary>Divide a value through another one.</summary>
    /// <returns><paramref name="left"/>.Value / <paramref name="right"/>, <paramref name="left"/>.<see cref="Unit"/></returns>
    public static MagneticFluxValue operator /(MagneticFluxValue left, double right) => (MagneticFluxValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);

    /// <summary>Divide right value by left value.</summary>
    /// <returns>(<paramref name="left"/> / <paramref name="right"/>.Value), 1 / <paramref name="right"/>.<see cref="Unit"/></returns>
    public static DimValue operator /(double left, MagneticFluxValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;

    /// <summary>Divide left value by another dimension value.</summary>
    /// <returns>new dimension value containing the new dimensions and values</returns>
    /// <exception cref="ArgumentNullException"><paramref name="right"/> is <c>null</c></exception>
    public static DimValue operator /(MagneticFluxValue left, DimValue right) => (DimValue) left / right;

    #endregion

    #region Parse

    /// <summary>Converts a string to <see cref="MagneticFluxValue"/>.</summary>
    /// <param name="dv">parsed value if successful, <c>default</c> otherwise</param>
    /// <returns><c>true</c> if <paramref name="s"/> successfully parsed, <c>false</c> otherwise</returns>
    public static bool TryParse(string s, out MagneticFluxValue dv)
    {
        // Parsing is restricted to the magnetic flux dimension, so text with a unit of another
        // dimension fails instead of throwing on the cast below.
        if (DimValue.TryParse(s, Dimension.MagneticFlux, out var temp))
        {
            // The explicit cast cannot throw here because the parse above already limited the
            // dimension.
            dv = (MagneticFluxValue) temp;
            return true;
        }

        // The out value is the all-default struct on failure, not Zero, so callers must test the
        // return value rather than the result.
        dv = default;
        return false;
    }

    /// <summary>Converts a string to <see cref="MagneticFluxValue"/> using <paramref name="unit"/>.</summary>
    /// <param name="dv">parsed value if successful, <c>default</c> otherwise</param>
    /// <returns><c>true</c> if <paramref name="s"/> successfully parsed, <c>false</c> otherwise</returns>
    public static bool TryParse(string s, MagneticFluxUnit unit, out MagneticFluxValue dv)
    {
        // The given unit is used for text that has no unit of its own, so "5" parses as 5 in that
        // unit.
        if (DimValue.TryParse(s, (DimUnitId) unit, out var temp))
        {
            dv = (MagneticFluxValue) temp;
            return true;
        }

        // On failure the out value is default rather than a value in the given unit.
        dv = default;
        return false;
    }

    /// <summary>Tries to parse a <see cref="MagneticFluxValue"/> value from given string.</summary>
    /// <param name="s">string to convert; if undefined unit is given the unit is assumed to be a <see cref="MagneticFluxUnit.Weber"/></param>
    /// <param name="provider">format provider to use for formatting</param>
    /// <param name="preferences">
    /// Preferences. Can be <c>null</c> in which case <see cref="DimPreferences.Instance"/> is used.<br />
    /// If given preferences set the value to <c>ReadOnly</c> using <see cref="DimainPreferences.AsReadOnly"/>.
    /// </param>
    /// <param name="dv">parsed value if successful, <c>default</c> otherwise</param>
    /// <returns><c>true</c> if <paramref name="s"/> successfully parsed, <c>false</c> otherwise</returns>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticFluxValue dv)
    {
        // Provider and preferences only steer number and unit text; the dimension is still fixed
        // to magnetic flux.
        if (DimValue.TryParse(s, provider, preferences, Dimension.MagneticFlux, out var temp))
        {
            dv = (MagneticFluxValue) temp;
            return true;
        }

        // The out value is default on failure so nothing half-parsed leaks to the caller.
        dv = default;
        return false;
    }

    /// <summary>Tries to parse a <see cref="MagneticFluxValue"/> value from given string.</summary>
    /// <param name="s">string to convert; if undefined unit is given the unit is assumed to be <paramref name="unit"/></param>
    /// <param name="provider">format provider to use for formatting</param>
    /// <param name="preferences">
    /// Preferences. Can be <c>null</c> in which case <see cref="DimPreferences.Instance"/> is used.<br />
    /// If given preferences set the value to <c>ReadOnly</c> using <see cref="DimainPreferences.AsReadOnly"/>.
    /// </param>
    /// <param name="unit">unit to parse; undefined unit will be parsed with this value</param>
    /// <param name="dv">parsed value if successful, <c>default</c> otherwise</param>
    /// <returns><c>true</c> if <paramref name="s"/> successfully parsed, <c>false</c> otherwise</returns>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, MagneticFluxUnit unit, out MagneticFluxValue dv)
    {
        // Combines the culture-aware parse with a fallback unit for text without a unit.
        if (DimValue.TryParse(s, provider, preferences, (DimUnitId) unit, out var temp))
        {
            dv = (MagneticFluxValue) temp;
            return true;
        }

        // The out value is default on failure, matching the other TryParse overloads.
        dv = default;
        return false;
    }

    /// <summary>Converts a string to <see cref="MagneticFluxValue"/>.</summary>
    /// <returns>value if <paramref name="s"/> was parsed successfully</returns>
    /// <exception cref="FormatException"><paramref name="s"/> could not be parsed</exception>
    public static MagneticFluxValue Parse(string s) => (MagneticFluxValue) DimValue.Parse(s, Dimension.MagneticFlux);

    /// <summary>Converts a string to <see cref="MagneticFluxValue"/> using <paramref name="unit"/>.</summary>
    /// <returns>value if <paramref name="s"/> was parsed successfully</returns>
    /// <exception cref="FormatException"><paramref name="s"/> could not be parsed</exception>
    public static MagneticFluxValue Parse(string s, MagneticFluxUnit unit) => (MagneticFluxValue) DimValue.Parse(s, (DimUnitId) unit);

    /// <summary>Parses a <see cref="MagneticFluxValue"/> value from given string.</summary>
    /// <param name="s">string to convert; if undefined unit is given the unit is assumed to be a <see cref="MagneticFluxUnit.Weber"/></param>
    /// <param name="provider">format provider to use for formatting</param>
    /// <param name="preferences">
    /// Preferences. Can be <c>null</c> in which case <see cref="DimPreferences.Instance"/> is used.<br />
    /// If given preferences set the value to <c>ReadOnly</c> using <see cref="DimainPreferences.AsReadOnly"/>.
    /// </param>
    /// <returns>value if <paramref name="s"/> was parsed successfully</returns>
    /// <exception cref="FormatException"><paramref name="s"/> could not be parsed</exception>
    public static MagneticFluxValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (MagneticFluxValue) DimValue.Parse(s, Dimension.MagneticFlux, provider, preferences);

    /// <summary>Parses a <see cref="MagneticFluxValue"/> value from given string.</summary>
    /// <param name="s">string to convert; if undefined unit is given the unit is assumed to be <paramref name="unit"/></param>
    /// <param name="unit">unit to parse; undefined unit will be parsed with this value</param>
    /// <param name="provider">format provider to use for formatting</param>
    /// <param name="preferences">
    /// Preferences. Can be <c>null</c> in which case <see cref="DimPreferences.Instance"/> is used.<br />
    /// If given preferences set the value to <c>ReadOnly</c> using <see cref="DimainPreferences.AsReadOnly"/>.
    /// </param>
    /// <returns>value if <paramref name="s"/> was parsed successfully</returns>
    /// <exception cref="FormatException"><paramref name="s"/> could not be parsed</exception>
    public static MagneticFluxValue Parse(string s, MagneticFluxUnit unit, IFormatProvider provider, IDimPreferences preferences = null) => (MagneticFluxValue) DimValue.Parse(s, (DimUnitId) unit, provider, preferences);
    #endregion

    /// <summary>Create value with given unit.</summary>
    public MagneticFluxValue(double value, MagneticFluxUnit unit)
    {
        // No range check is made; negative, infinite or NaN values are stored as given.
        Value = value;
        // Any enum value is accepted; an undefined unit only fails later when it is looked up or
        // converted.
        Unit = unit;
    }

    /// <summary>Create value by parsing given string.</summary>
    /// <param name="s">string to convert; if undefined unit is given the unit is assumed to be a <see cref="MagneticFluxUnit.Weber"/></param>
    /// <param name="provider">format provider to use for formatting</param>
    /// <param name="preferences">
    /// Preferences. Can be <c>null</c> in which case <see cref="DimPreferences.Instance"/> is used.<br />
    /// If given preferences set the value to <c>ReadOnly</c> using <see cref="DimainPreferences.AsReadOnly"/>.
    /// </param>
    /// <exception cref="FormatException">If dimension of parsed is not <see cref="Dimension.MagneticFlux"/></exception>
    public MagneticFluxValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        // Parse throws on bad text or a foreign dimension, so a half-built struct is never
        // returned.
        var temp = DimValue.Parse(s, Dimension.MagneticFlux, provider, preferences);

        // The parsed unit is kept, so "2 mWb"-style input stays in its own unit instead of being
        // turned into webers.
        Value = temp.Value;
        Unit = (MagneticFluxUnit) temp.DimUnitId.UnitId;
    }
    #region IDimValue

    /// <summary>The value.</summary>
    public double Value { get; set; }

    /// <summary>The unit this value is in.</summary>
    public MagneticFluxUnit Unit { get; set; }

    /// <exception cref="InvalidCastException">Wrong dimension.</exception>
    DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

    /// <exception cref="InvalidCastException">Wrong dimension.</exception>
    [IgnoreDataMember]
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

    /// <summary>Absolute value.</summary>
    /// <returns><see cref="System.Math.Abs(double)" /> of <c>Value</c></returns>
    public MagneticFluxValue Abs() => new(Math.Abs(Value), Unit);

    /// <summary>Return as value in standard unit.</summary>
    /// <remarks>Conversion is calculated by <c>(Value + <see cref="IDimUnit.ConversionFactor">Unit.ConversionFactor</see>) * <see cref="IDimUnit.StandardFactor">Unit.StandardFactor</see></c>.</remarks>
    public MagneticFluxValue ToStandardUnit()
        => ((IDimValue) this).DimUnit.IsStandard ? this : (MagneticFluxValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) MagneticFluxUnit.Weber);

    /// <summary>Convert to other unit.</summary>
    public MagneticFluxValue ConvertTo(MagneticFluxUnit unit)
        => (MagneticFluxValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) unit);

    /// <exception cref="ArgumentException"><paramref name="dimUnitId"/> is not in the same dimension as current unit</exception>
    public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);

    /// <exception cref="ArgumentException"><paramref name="dimUnitId"/> is not in the same dimension as current unit</exception>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue) this, dimUnitId);

    /// <exception cref="InvalidOperationException">Conversion failed.</exception>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => DimUnitConverter.AutoSelectUnit((DimValue) this, preferredSystem, null, null);

    #endregion



    #region IComparable
    /// <summary>Compares the two values.</summary>
    /// <returns>(two) values converted to standard unit calculate standard algorithm</returns>
    /// <remarks>
    /// Returns <c>0</c> if other value is no dimensional value.
    /// <see cref="Comparer.DefaultInvariant"/> will also accept invalid values and compares using <see cref="ToString()"/>.
    /// </remarks>
    public int CompareTo(object other)
    {
        // Non-dimensional objects, including null, compare as equal, so sorting mixed lists never
        // throws here.
        if (other is not IDimValue)
        {
            return 0;
        }

        // The other value is wrapped as DimValue so the comparison runs in standard units whatever
        // unit the other side uses.
        var dv = new DimValue((IDimValue) other);

        // Both sides are compared after conversion, so 1000 of a unit a thousand times smaller
        // than the other equals 1 of it.
        if ((DimValue) this < dv)
        {
            return -1;
        }

        // Only the two strict tests decide; values equal within tolerance fall through to 0.
        if ((DimValue) this > dv)
        {
            return 1;
        }

        // Reached for equal values and for any pair neither less nor greater, such as values
        // involving NaN.
        return 0;
    }
    #endregion

    /// <summary>Tests equality of two values.</summary>
    /// <returns><c>true</c> if other object is same dimension with same value (converted to standard using <see cref="DimHelper.EqualityTolerance"/>)</returns>
    public override bool Equals(object obj) => ((DimValue) this).Equals(obj);
    /// <summary>Gets a unique hash code for value.</summary>
    /// <returns><see cref="object.GetHashCode()"/> of tuple <c>(Unit, Value)</c></returns>
    public override int GetHashCode() => ((DimValue) this).GetHashCode();

    #region ToString

    /// <summary>Converts the value of this instance to its equivalent string representation.</summary>
    /// <returns>string representation of value with added unit postfix.</returns>
    /// <remarks><see cref="string.Format(IFormatProvider, string, object)"/> will use <see cref="ToString(string, IFormatProvider)"/> which will call this function.</remarks>
    public override string ToString() => ((DimValue) this).ToString();

    /// <summary>Converts the value of this instance to its equivalent string representation using the specified format provider and optional format preferences.</summary>
    /// <param name="provider">
    /// format provider to use for formatting; if <c>null</c> is given -
    /// first <see cref="DimPreferences"/> implementation will be taken from <paramref name="provider"/> or <paramref name="preferences"/>.
    /// If it also can't be obtained from any of the given ones, <see cref="DimPreferences.Instance"/> will be used.
    /// </param>
    /// <param name="preferences">
    /// Preferences. Can be <c>null</c> in which case <paramref name="provider"/> is used.<br />
    /// If given preferences set the value to <c>ReadOnly</c> using <see cref="DimainPreferences.AsReadOnly"/>.
    /// </param>
    /// <returns>string representation of value with added unit postfix.</returns>
    /// <remarks><see cref="string.Format(IFormatProvider, string, object)"/> will use <see cref="ToString(string, IFormatProvider)"/> which will call this function.</remarks>
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue) this).ToString(provider, preferences, false);

    /// <summary>Converts the value of this instance to its equivalent string representation using the specified format.</summary>
    /// <param name="format">
    /// Numeric format string, exactly the same, as the first argument for <c>Double.ToString(string format, IFormatProvider provider)</c>, like 'F', 'N4', 'E'.<br />
    /// Default is 'G', comma separators are also supported, like 'N2,'.<br />
    /// Value can also have <c>RoundTrip</c> appended: 'F2 RoundTrip'. If this if found it will format the value using (prefered) '#,0.################' or 'R'.<br />
    /// If format is empty or <c>null</c>, the '#,0.################' (or 'R') is also used.
    /// </param>
    /// <returns>
    /// If format is given and not 'R' (Round Trip) string representation composed like this:<br />
    /// <paramref name="format"/> abbr.EffectiveUnit<br />
    /// The EffectiveUnit is a member of <see cref="IDimUnit.Abbreviations">this.Unit.CultureEffectiveAbbreviation</see>.
    /// The abbreviation is culture specific (unless no culture-specific abbreviation is given with trailing '|' - not recommended).
    /// See <see cref="DimUnitAttribute"/> for details. It will use the '|'-seperated strings from <see cref="DimUnitAttribute.Abbreviations"/>.<br />
    /// If format is empty, null or is round trip, the format will be '#,0.################' and string composed like this:<br />
    /// Value.ToString(format).Value.ToString(XmlSerializable.DoubleFormat) + ' ' + <see cref="DimUnit.RoundTripAbbreviations">this.Unit.AbbreviationRoundTrip</see><br />
    /// If it is round trip and preferred '#,0', value is basically this:<br />
    /// new <see cref="decimal"/>(<c>Value</c>).ToString(XmlSerializable.DecimalFormat);<br />
    /// See <c>RoundTripToString</c> for details.
    /// </returns>
    /// <param name="provider">Format provider for string representation of numeric value; if <c>null</c> is given - first <see cref="DimPreferences"/> implementation will be taken from <paramref name="provider"/> or <paramref name="preferences"/>. If it also can't be obtained from any of the given ones, <see cref="DimPreferences.Instance"/> will be used.</param>
    /// <param name="preferences">Preferences. Can be <c>null</c> in which case <paramref name="provider"/> is used. If given preferences set the value to <c>ReadOnly</c> using <see cref="DimainPreferences.AsReadOnly"/>.</param>
    /// <remarks><see cref="string.Format(IFormatProvider, string, object)"/> will use <see cref="ToString(string, IFormatProvider)"/> which will call this function.</remarks>
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue) this).ToString(format, provider, preferences, false);

    /// <summary>If no specific provider is given, the <see cref="DimPreferences.Instance"/> will be used.</summary>
    /// <remarks><see cref="string.Format(IFormatProvider, string, object)"/> will use <see cref="ToString(string, IFormatProvider)"/> which will call this function.</remarks>
    public string ToString(string format) => ((DimValue) this).ToString(format, false);

    /// <summary>Converts the value of this instance to its equivalent string representation using the same format provider as <see cref="ToString(string,IFormatProvider,IDimPreferences)"/>.</summary>
    /// <remarks><see cref="string.Format(IFormatProvider, string, object)"/> will use this function.</remarks>
    public string ToString(string format, IFormatProvider provider) => ((DimValue) this).ToString(format, provider);

    /// <summary>Pure invariant round trip string parsable by <see cref="Parse(string)"/> version of <see cref="ToString()"/>.</summary>
    /// <returns>invariant round trip string of <c>Value</c> and <c>Unit</c></returns>
    public string ToInvariantAsIsString() => ((DimValue) this).ToInvariantAsIsString();
    #endregion

    #region IConvertible

    /// <summary>
    /// Object type code tells Convert that this struct is not a primitive number.
    /// </summary>
    TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
    bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
    byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
    char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
    DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
    decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
    short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
    int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
    long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
    sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
    float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
    /// <summary>
    /// Text is the only primitive conversion that works; the unit is part of the result.
    /// </summary>
    string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
    ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
    uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
    ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
    /// <summary>
    /// A bare number is refused because the value alone would drop its unit; the weber struct
    /// allows it because its unit is fixed.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider provider) => throw new NotSupportedException();
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        // Asking for the own type returns the boxed value unchanged without conversion.
        if (conversionType == typeof(MagneticFluxValue))
        {
            return this;
        }
        if (conversionType == typeof(double))
        {
            return ((IConvertible) this).ToDouble(provider);
        }
        if (conversionType == typeof(DimValue))
        {
            // The DimValue keeps the current unit, no conversion to standard happens.
            return (DimValue) this;
        }
        // ReSharper disable once SuspiciousTypeConversion.Global
        if (conversionType == typeof(IDimValue))
        {
            // IDimValue requests get a DimValue rather than this struct, so callers see the
            // general type.
            return (DimValue) this;
        }

        // check if it's a dimensional value
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.MagneticFlux)
        {
            // The value is converted into the unit registered for the target type before that type
            // is built from it.
            var val = DimUnitConverter.Convert((DimValue) this, unit.Id).Value;
            // The target type must have a public constructor taking a single double, or the
            // creation throws.
            return Activator.CreateInstance(conversionType, val);
        }

        // Any other target type, including flux types of other dimensions, is refused.
        throw new NotSupportedException();
    }
    #endregion



    #region Serialization

    /// <summary>
    /// Serialized as one invariant text holding value and unit, so the unit survives a round trip
    /// and culture never changes the stored number.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue { get => ToInvariantAsIsString(); set { var temp = DimValue.Parse(value, Dimension.MagneticFlux, CultureInfo.InvariantCulture); Unit = (MagneticFluxUnit) temp.DimUnitId.UnitId; Value = temp.Value; } }

    #endregion
}
