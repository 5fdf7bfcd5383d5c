using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

/// <summary>Represents a magnetic flux (Φ) value in weber.</summary>
/// <remarks>
/// Use the constructor or implicit cast to create a value: <code>MagneticFluxWeberValue v = 42.0</code>.<br />
/// Use the <see cref="ToString(IFormatProvider, IDimPreferences)" /> (or variant) to create a formatted string.
/// </remarks>
[Serializable]
[DataContract(Namespace = DimValue.DataContractNamespace)]
[TypeConverter(typeof(MagneticFluxWeberValueTypeConverter))]
public struct MagneticFluxWeberValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>Value in standard unit <see cref="MagneticFluxUnit.Weber"/>.</summary>
    public static readonly MagneticFluxWeberValue Zero = new(0);

    #region Implicit cast

    /// <summary>Cast this dimension value to <see cref="DimValue"/>.</summary>
    /// <returns><see cref="DimValue"/> with existing <c>Value</c> and <c>Unit.UnitId</c></returns>
    /// <remarks>Is an implicit operator.</remarks>
    public static implicit operator DimValue(MagneticFluxWeberValue value)
        => new(value.Value, (DimUnitId) value.Unit);

    /// <summary>Cast from <see cref="DimValue"/> to this dimension value.</summary>
    /// <returns>this dimension value</returns>
    /// <exception cref="InvalidCastException">If dimension of <paramref name="value"/> not matching.</exception>
    /// <remarks>Is an explicit operator.</remarks>
    public static explicit operator MagneticFluxWeberValue(DimValue value)
    {
        // Only the dimension is checked; the unit is handled by converting to weber below.
        if (value.DimUnit.Dimension != Dimension.MagneticFlux)
        {
            // A value of another dimension fails here before any conversion is tried.
            throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticFlux));
        }

        // ReSharper disable once PossiblyMistakenUseOfParamsMethod - IDimUnit is not an Enum
        return new MagneticFluxWeberValue(value.ConvertTo((DimUnitId) MagneticFluxUnit.Weber).Value);
    }

    /// <summary>Cast this dimension value to standard struct.</summary>
    /// <returns><see cref="Value"/> value with unit <see cref="Unit"/></returns>
    /// <remarks>Is an implicit operator.</remarks>
    public static implicit operator MagneticFluxValue(MagneticFluxWeberValue value)
        => new(value.Value, value.Unit);

    /// <summary>Cast this dimension value to standard struct.</summary>
    /// <returns><see cref="Value"/> converted to <b>standard unit</b> with unit <see cref="MagneticFluxUnit.Weber">standard unit</see>.</returns>
    /// <remarks>
    /// Is an implicit operator.<br />
    /// Notice that the returned unit will always be standard unit.
    /// If you need the version conserving the unit, use <see cref="MagneticFluxValue.ConvertTo(MagneticFluxUnit)"/> with
    /// <c>value.Unit</c> as <c>unit</c> parameter.
    /// </remarks>
    /// <seealso cref="MagneticFluxValue.ConvertTo(MagneticFluxUnit)"/>
    public static implicit operator MagneticFluxWeberValue(MagneticFluxValue value)
        => new(value.ConvertTo(MagneticFluxUnit.Weber).Value);

    /// <summary>Cast this dimension value to standard <see cref="double"/>.</summary>
    /// <returns><see cref="Value"/> converted to <b>standard unit</b>.</returns>
    /// <remarks>Is an implicit operator.</remarks>
    public static implicit operator double(MagneticFluxWeberValue value) => value.Value;

    /// <summary>Cast this dimension value from <see cref="double"/>.</summary>
    /// <returns>assumes unit in <b>standard unit</b></returns>
    /// <remarks>Is an implicit operator.</remarks>
    public static implicit operator MagneticFluxWeberValue(double value) => new(value);

    #endregion
    #region Operators

    /// <summary>Whether left equals right.</summary>
    /// <remarks>Operator uses <see cref="Value"/> converted to <c>standard unit</c>.</remarks>
    public static bool operator ==(MagneticFluxWeberValue left, MagneticFluxWeberValue right) => (DimValue) left == (DimValue) right;

    /// <summary>Whether left does not equal right.</summary>
    /// <remarks>Operator uses <see cref="Value"/> converted to <c>standard unit</c>.</remarks>
    public static bool operator !=(MagneticFluxWeberValue left, MagneticFluxWeberValue right) => (DimValue) left != (DimValue) right;

    /// <summary>Whether left is less than right.</summary>
    /// <remarks>Operator uses <see cref="Value"/> converted to <c>standard unit</c>.</remarks>
    public static bool operator <(MagneticFluxWeberValue left, MagneticFluxWeberValue right) => (DimValue) left < (DimValue) right;

    /// <summary>Whether left is less than or equal right.</summary>
    /// <remarks>Operator uses <see cref="Value"/> converted to <c>standard unit</c>.</remarks>
    public static bool operator <=(MagneticFluxWeberValue left, MagneticFluxWeberValue right) => (DimValue) left <= (DimValue) right;

    /// <summary>Whether left is greater than right.</summary>
    /// <remarks>Operator uses <see cref="Value"/> converted to <c>standard unit</c>.</remarks>
    public static bool operator >(MagneticFluxWeberValue left, MagneticFluxWeberValue right) => (DimValue) left > (DimValue) right;

    /// <summary>Whether left is greater than or equal right.</summary>
    /// <remarks>Operator uses <see cref="Value"/> converted to <c>standard unit</c>.</remarks>
    public static bool operator >=(MagneticFluxWeberValue left, MagneticFluxWeberValue right) => (DimValue) left >= (DimValue) right;

    /// <summary>Unary minus returning a new value with negated value.</summary>
    /// <returns>New value with negated value</returns>
    public static MagneticFluxWeberValue operator -(MagneticFluxWeberValue dv) => new(-dv.Value);

    /// <summary>Add two values.</summary>
    /// <returns>(<paramref name="left"/>.<see cref="Value"/> + (<paramref name="right"/> converted to <paramref name="left"/>'s unit).<see cref="Value"/>), <paramref name="left"/>.<see cref="Unit"/></returns>
    /// <exception cref="ArgumentException"><paramref name="left"/> and <paramref name="right"/> have incompatible units.</exception>
    public static MagneticFluxWeberValue operator +(MagneticFluxWeberValue left, MagneticFluxWeberValue right) => (MagneticFluxWeberValue) ((DimValue) left + right);

    /// <summary>Subtract right value from left value.</summary>
    /// <returns>(<paramref name="left"/>.<see cref="Value"/> - (<paramref name="right"/> converted to <paramref name="left"/>'s unit).<see cref="Value"/>), <paramref name="left"/>.<see cref="Unit"/></returns>
    /// <exception cref="ArgumentException"><paramref name="left"/> and <paramref name="right"/> have incompatible units.</exception>
    public static MagneticFluxWeberValue operator -(MagneticFluxWeberValue left, MagneticFluxWeberValue right) => (MagneticFluxWeberValue) ((DimValue) left - right);

    /// <summary>Multiplies a dimension value with a factor.</summary>
    /// <returns><paramref name="left"/> with <paramref name="left"/>.<see cref="Value"/> multiplied with <paramref name="right"/>.</returns>
    public static MagneticFluxWeberValue operator *(MagneticFluxWeberValue left, double right) => new(left.Value * right);

    /// <summary>Multiplies a dimension value with a factor.</summary>
    /// <returns><paramref name="right"/> with <paramref name="right"/>.<see cref="Value"/> multiplied with <paramref name="left"/>.</returns>
    public static MagneticFluxWeberValue operator *(double left, MagneticFluxWeberValue right) => new(left * right.Value);

    /// <summary>Multiplies this value to another dimensional value.</summary>
    /// <returns>new <see cref="DimValue"/> containg the new units and values</returns>
    /// <exception cref="ArgumentNullException"><paramref name="right"/> is <c>null</c></exception>
    public static DimValue operator *(MagneticFluxWeberValue left, DimValue right) => (DimValue) left * right;

    /// <summary>Divide a value through another one.</summary>
    /// <returns><paramref name="left"/>.Value / <paramref name="right"/>, <paramref name="left"/>.<see cref="Unit"/></returns>
    public static MagneticFluxWeberValue operator /(MagneticFluxWeberValue left, double right) => (MagneticFluxWeberValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);

    /// <summary>Divide right value by left value.</summary>
    /// <returns>(<paramref name="left"/> / <paramref name="right"/>.Value), 1 / <paramref name="right"/>.<see cref="Unit"/></returns>
    public static DimValue operator /(double left, MagneticFluxWeberValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;

    /// <summary>Divide left value by another dimension value.</summary>
    /// <returns>new dimension value containing the new dimensions and values</returns>
    /// <exception cref="ArgumentNullException"><paramref name="right"/> is <c>null</c></exception>
    public static DimValue operator /(MagneticFluxWeberValue left, DimValue right) => (DimValue) left / right;

    #endregion

    #region Parse

    /// <summary>Converts a string to <see cref="MagneticFluxWeberValue"/>.</summary>
    /// <param name="dv">parsed value if successful, <c>default</c> otherwise</param>
    /// <returns><c>true</c> if <paramref name="s"/> successfully parsed, <c>false</c> otherwise</returns>
    public static bool TryParse(string s, out MagneticFluxWeberValue dv)
    {
        // Parsing with the weber unit id makes weber the fallback for text without a unit.
        if (DimValue.TryParse(s, MagneticFluxWeberUnit.Instance.Id, out var temp))
        {
            // The cast converts any parsed flux unit into webers, so text in another flux unit is
            // rescaled.
            dv = (MagneticFluxWeberValue) temp;
            return true;
        }

        // On failure the out value is default, which is zero webers.
        dv = default;
        return false;
    }

    /// <summary>Tries to parse a <see cref="MagneticFluxWeberValue"/> value from given string.</summary>
    /// <param name="s">string to convert; if undefined unit is given the unit is assumed to be a <see cref="MagneticFluxUnit.Weber"/></param>
    /// <param name="provider">format provider to use for formatting</param>
    /// <param name="preferences">
    /// Preferences. Can be <c>null</c> in which case <see cref="DimPreferences.Instance"/> is used.<br />
    /// If given preferences set the value to <c>ReadOnly</c> using <see cref="DimainPreferences.AsReadOnly"/>.
    /// </param>
    /// <param name="dv">parsed value if successful, <c>default</c> otherwise</param>
    /// <returns><c>true</c> if <paramref name="s"/> successfully parsed, <c>false</c> otherwise</returns>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticFluxWeberValue dv)
    {
        // Culture-aware variant; weber is still the fallback for text without a unit.
        if (DimValue.TryParse(s, provider, preferences, MagneticFluxWeberUnit.Instance.Id, out var temp))
        {
            dv = (MagneticFluxWeberValue) temp;
            return true;
        }

        // On failure the out value is default rather than a partly parsed value.
        dv = default;
        return false;
    }

    /// <summary>Converts a string to <see cref="MagneticFluxWeberValue"/>.</summary>
    /// <returns>value if <paramref name="s"/> was parsed successfully</returns>
    /// <exception cref="FormatException"><paramref name="s"/> could not be parsed</exception>
    public static MagneticFluxWeberValue Parse(string s) => (MagneticFluxWeberValue) DimValue.Parse(s, MagneticFluxWeberUnit.Instance.Id);

    /// <summary>Parses a <see cref="MagneticFluxWeberValue"/> value from given string.</summary>
    /// <param name="s">string to convert; if undefined unit is given the unit is assumed to be a <see cref="MagneticFluxUnit.Weber"/></param>
    /// <param name="provider">format provider to use for formatting</param>
    /// <param name="preferences">
    /// Preferences. Can be <c>null</c> in which case <see cref="DimPreferences.Instance"/> is used.<br />
    /// If given preferences set the value to <c>ReadOnly</c> using <see cref="DimainPreferences.AsReadOnly"/>.
    /// </param>
    /// <returns>value if <paramref name="s"/> was parsed successfully</returns>
    /// <exception cref="FormatException"><paramref name="s"/> could not be parsed</exception>
    public static MagneticFluxWeberValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (MagneticFluxWeberValue) DimValue.Parse(s, MagneticFluxWeberUnit.Instance.Id, provider, preferences);
    #endregion

    /// <summary>Create value in weber.</summary>
    public MagneticFluxWeberValue(double value)
    {
        // The unit is fixed to weber, so only the number is stored and no conversion takes place.
        Value = value;
    }

    /// <summary>Create value by parsing given string.</summary>
    /// <param name="s">string to convert; if undefined unit is given the unit is assumed to be a <see cref="MagneticFluxUnit.Weber"/></param>
    /// <param name="provider">format provider to use for formatting</param>
    /// <param name="preferences">
    /// Preferences. Can be <c>null</c> in which case <see cref="DimPreferences.Instance"/> is used.<br />
    /// If given preferences set the value to <c>ReadOnly</c> using <see cref="DimainPreferences.AsReadOnly"/>.
    /// </param>
    /// <exception cref="FormatException">If dimension of parsed is not <see cref="Dimension.MagneticFlux"/></exception>
    public MagneticFluxWeberValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        // Any flux unit is accepted in the text; the next step brings it into webers.
        var temp = DimValue.Parse(s, (DimUnitId)MagneticFluxUnit.Weber, provider, preferences);

        // ReSharper disable once PossiblyMistakenUseOfParamsMethod // IDimUnit is not an Enum.
        Value = temp.ConvertTo((DimUnitId) MagneticFluxUnit.Weber).Value;
    }
    #region IDimValue

    /// <summary>The value.</summary>
    public double Value { get; set; }

    /// <summary>The unit this value is in.</summary>
    public MagneticFluxUnit Unit => MagneticFluxUnit.Weber;

    /// <exception cref="InvalidCastException">Wrong dimension.</exception>
    DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

    /// <exception cref="InvalidCastException">Wrong dimension.</exception>
    [IgnoreDataMember]
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

    /// <summary>Absolute value.</summary>
    /// <returns><see cref="System.Math.Abs(double)" /> of <c>Value</c></returns>
    public MagneticFluxWeberValue Abs() => new(Math.Abs(Value));

    /// <summary>Return as value in standard unit.</summary>
    /// <remarks>Conversion is calculated by <c>(Value + <see cref="IDimUnit.ConversionFactor">Unit.ConversionFactor</see>) * <see cref="IDimUnit.StandardFactor">Unit.StandardFactor</see></c>.</remarks>
    public MagneticFluxValue ToStandardUnit()
        => ((IDimValue) this).DimUnit.IsStandard ? (MagneticFluxValue) this : (MagneticFluxValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) MagneticFluxUnit.Weber);

    /// <summary>Convert to other unit.</summary>
    public MagneticFluxValue ConvertTo(MagneticFluxUnit unit)
        => (MagneticFluxValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) unit);

    /// <exception cref="ArgumentException"><paramref name="dimUnitId"/> is not in the same dimension as current unit</exception>
    public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);

    /// <exception cref="ArgumentException"><paramref name="dimUnitId"/> is not in the same dimension as current unit</exception>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue) this, dimUnitId);

    /// <summary>Returns this value unchanged, as its unit is fixed.</summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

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
        if (other is not IDimValue)
        {
            return 0;
        }

        var dv = new DimValue((IDimValue) other);

        if ((DimValue) this < dv)
        {
            return -1;
        }

        if ((DimValue) this > dv)
        {
            return 1;
        }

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
    public override string ToString() => ((DimValue) this).ToString(true);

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
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue) this).ToString(provider, preferences, true);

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
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue) this).ToString(format, provider, preferences, true);

    /// <summary>If no specific provider is given, the <see cref="DimPreferences.Instance"/> will be used.</summary>
    /// <remarks><see cref="string.Format(IFormatProvider, string, object)"/> will use <see cref="ToString(string, IFormatProvider)"/> which will call this function.</remarks>
    public string ToString(string format) => ((DimValue) this).ToString(format, true);

    /// <summary>Converts the value of this instance to its equivalent string representation using the same format provider as <see cref="ToString(string,IFormatProvider,IDimPreferences)"/>.</summary>
    /// <remarks><see cref="string.Format(IFormatProvider, string, object)"/> will use this function.</remarks>
    public string ToString(string format, IFormatProvider provider) => ((DimValue) this).ToString(format, provider, true);

    /// <summary>Pure invariant round trip string parsable by <see cref="Parse(string)"/> version of <see cref="ToString()"/>.</summary>
    /// <returns>invariant round trip string of <c>Value</c> and <c>Unit</c></returns>
    public string ToInvariantAsIsString() => ((DimValue) this).ToInvariantAsIsString();
    #endregion

    #region IConvertible

    /// <summary>
    /// Object type code shows this struct is not a primitive number.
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
    /// Text conversion includes the weber unit.
    /// </summary>
    string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
    ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
    uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
    ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
    /// <summary>
    /// Since the unit is always weber, the bare number carries no hidden unit and can be returned
    /// directly.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider provider) => Value;
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        // The general struct is returned in weber, the same value and unit as this one.
        if (conversionType == typeof(MagneticFluxValue))
        {
            return (MagneticFluxValue) this;
        }
        if (conversionType == typeof(double))
        {
            // Unlike the general struct this succeeds, returning the weber number.
            return ((IConvertible) this).ToDouble(provider);
        }
        if (conversionType == typeof(DimValue))
        {
            // The DimValue carries the weber unit id.
            return (DimValue) this;
        }
        // ReSharper disable once SuspiciousTypeConversion.Global
        if (conversionType == typeof(IDimValue))
        {
            // IDimValue requests get a DimValue rather than this struct.
            return (DimValue) this;
        }

        // check if it's a dimensional value
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.MagneticFlux)
        {
            // The weber value is converted into the unit registered for the target type first.
            var val = DimUnitConverter.Convert((DimValue) this, unit.Id).Value;
            // The target type must have a public constructor taking one double, or creation
            // throws.
            return Activator.CreateInstance(conversionType, val);
        }

        // Target types of other dimensions or unknown types are refused.
        throw new NotSupportedException();
    }
    #endregion



    #region Serialization

    /// <summary>
    /// The setter converts whatever flux unit the text holds into webers, so data written by the
    /// general struct in another unit still loads with the right magnitude.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue { get => ToInvariantAsIsString(); set { var temp = DimValue.Parse(value, Dimension.MagneticFlux, CultureInfo.InvariantCulture); Value = temp.ConvertTo((DimUnitId) MagneticFluxUnit.Weber).Value; } }

    #endregion
}
