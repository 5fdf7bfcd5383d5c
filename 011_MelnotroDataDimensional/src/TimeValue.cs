namespace Melnotro.Data.Dimensional
{
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

/// <summary>
/// Represents a <see cref="TimeUnit">Time</see> physical value with a <see cref="TimeUnit"/>.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(TimeValueTypeConverter))]
[SuppressMessage("ReSharper", "EqualExpressionComparison")]
public struct TimeValue : IDimValue, IConvertible
    {
    /// <summary>
    /// Zero value.
    /// </summary>
    /// <returns>Zero value.</returns>
    public static readonly TimeValue Zero = new(0.0, TimeUnit.Second);

    /// <summary>
    /// Converts this value to <see cref="DimValue"/>.
    /// </summary>
    /// <param name="value">The <see cref="TimeValue"/>.</param>
    /// <returns>The <see cref="DimValue"/>.</returns>
    public static implicit operator DimValue(TimeValue value) => new(value.Value, (DimUnitId)value.Unit);

    /// <summary>
    /// Converts <see cref="DimValue"/> to this value.
    /// </summary>
    /// <param name="value">The <see cref="DimValue"/>.</param>
    /// <returns>The <see cref="TimeValue"/>.</returns>
    public static explicit operator TimeValue(DimValue value)
        {
        // Only the dimension is checked, so any time unit passes; a value in another dimension,
        // such as a length, throws here instead of being reinterpreted.
        if(value.DimUnit.Dimension != Dimension.Time)
            {
            // The message names the source unit and the expected dimension, so a failed cast shows
            // which unit was passed in.
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Time));
            }
        // The unit id inside the DimUnitId is taken as the TimeUnit member directly, so the two
        // numberings must stay aligned for time units.
        return new TimeValue(value.Value, (TimeUnit)value.DimUnitId.UnitId);
        }

    /// <summary>
    /// Compares two values for equality.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>Value indicating whether left equals right.</returns>
    public static bool operator ==(TimeValue left, TimeValue right) => (DimValue)left == (DimValue)right;

    /// <summary>
    /// Compares two values for in-equality.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>Value indicating whether left does not equal right.</returns>
    public static bool operator !=(TimeValue left, TimeValue right) => (DimValue)left != (DimValue)right;

    /// <summary>
    /// Compares two values.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>Value indicating whether left is less than right.</returns>
    public static bool operator <(TimeValue left, TimeValue right) => (DimValue)left < (DimValue)right;

    /// <summary>
    /// Compares two values.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>Value indicating whether left is less than or equal to right.</returns>
    public static bool operator <=(TimeValue left, TimeValue right) => (DimValue)left <= (DimValue)right;

    /// <summary>
    /// Compares two values.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>Value indicating whether left is greater than right.</returns>
    public static bool operator >(TimeValue left, TimeValue right) => (DimValue)left > (DimValue)right;

    /// <summary>
    /// Compares two values.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>Value indicating whether left is greater than or equal to right.</returns>
    public static bool operator >=(TimeValue left, TimeValue right) => (DimValue)left >= (DimValue)right;

    /// <summary>
    /// Negates a value.
    /// </summary>
    /// <param name="dv">A value.</param>
    /// <returns>The negated value.</returns>
    public static TimeValue operator -(TimeValue dv) => new(-dv.Value, dv.Unit);

    /// <summary>
    /// Adds two values.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>The summed value.</returns>
    public static TimeValue operator +(TimeValue left, TimeValue right) => (TimeValue)((DimValue)left + (DimValue)right);

    /// <summary>
    /// Subtracts right from left.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>The subtracted value.</returns>
    public static TimeValue operator -(TimeValue left, TimeValue right) => (TimeValue)((DimValue)left - (DimValue)right);

    /// <summary>
    /// Multiplies a value by a double.
    /// </summary>
    /// <param name="left">The value.</param>
    /// <param name="right">The double.</param>
    /// <returns>The multiplied value.</returns>
    public static TimeValue operator *(TimeValue left, double right) => new(left.Value * right, left.Unit);

    /// <summary>
    /// Multiplies a double by a value.
    /// </summary>
    /// <param name="left">The double.</param>
    /// <param name="right">The value.</param>
    /// <returns>The multiplied value.</returns>
    public static TimeValue operator *(double left, TimeValue right) => new(left * right.Value, right.Unit);

    /// <summary>
    /// Multiplies left by right.
    /// </summary>
    /// <param name="left">The value.</param>
    /// <param name="right">The value.</param>
    /// <returns>The multiplied value.</returns>
    public static DimValue operator *(TimeValue left, DimValue right) => (DimValue)left * right;

    /// <summary>
    /// Divides a value by a double.
    /// </summary>
    /// <param name="left">The value.</param>
    /// <param name="right">The double.</param>
    /// <returns>The multiplied value.</returns>
    public static TimeValue operator /(TimeValue left, double right) => (TimeValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

    /// <summary>
    /// Divides a double by a value.
    /// </summary>
    /// <param name="left">The double.</param>
    /// <param name="right">The value.</param>
    /// <returns>The multiplied value.</returns>
    public static DimValue operator /(double left, TimeValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;

    /// <summary>
    /// Divides left by right.
    /// </summary>
    /// <param name="left">The value.</param>
    /// <param name="right">The value.</param>
    /// <returns>The multiplied value.</returns>
    public static DimValue operator /(TimeValue left, DimValue right) => (DimValue)left / right;

    #region Static Parsing Methods

    /// <summary>
    /// Converts the string representation of the value specified in variable <paramref name="s"/> using the invariant culture, to an object. A return value indicates whether the conversion succeeded or failed.
    /// </summary>
    /// <param name="s">A string that contains the value to convert. The string is parsed using the specified <paramref name="provider"/> and <paramref name="preferences"/>.</param>
    /// <param name="dv">When this method returns, contains the object result of the parsing of <paramref name="s"/> if the parsing succeeded, or is zero if the parsing failed. The parsing fails if the <paramref name="s"/> parameter is <c>null</c>, is <see cref="string.Empty"/>, or does not contain a valid string representation of a number. This parameter is passed uninitialized; any value originally supplied in result will be overwritten.</param>
    /// <returns><c>True</c> if the <paramref name="s"/> parameter was converted successfully to an object value, otherwise, <c>false</c>.</returns>
    /// <remarks>
    /// This method encapsulates the <see cref="DimValue"/> method that only parses a string representation of double for a specific dimension.
    /// </remarks>
    public static bool TryParse(string s, out TimeValue dv)
        {
        // Parsing is restricted to the time dimension, so text in a unit of another dimension
        // fails here rather than at the cast below.
        bool res = DimValue.TryParse(s, Dimension.Time, out DimValue dsv);
        if(res)
            {
            // The cast cannot throw after a successful parse, because the dimension was already
            // fixed to time.
            dv = (TimeValue)dsv;
            return res;
            }
        // On failure the out value is default, which is 0 in the enum's zero unit, not necessarily
        // Zero with its second unit.
        dv = default;
        return res;
        }

    /// <summary>
    /// Converts the string representation of a dimensional value to an object. A return value indicates whether the conversion succeeded or failed.
    /// </summary>
    /// <param name="s">The string that includes both the numeric double value and the unit to parse.</param>
    /// <param name="unit">The expected dimension (physical quantity, e.g. Length, Mass, Time) to parse.</param>
    /// <param name="dv">When this method returns, contains the object result of the parsing of <paramref name="s"/> if the parsing succeeded, or is zero if the parsing failed. The parsing fails if the <paramref name="s"/> parameter is <c>null</c>, is <see cref="string.Empty"/>, or does not contain a valid string representation of a number. This parameter is passed uninitialized; any value originally supplied in result will be overwritten.</param>
    /// <returns><c>True</c> if the <paramref name="s"/> parameter was converted successfully to an object value, otherwise, <c>false</c>.</returns>
    /// <remarks>
    /// This method encapsulates the <see cref="DimValue"/> method that only parses a string representation of double for a specific dimension.
    /// </remarks>
    public static bool TryParse(string s, TimeUnit unit, out TimeValue dv)
        {
        // The expected unit is passed as a DimUnitId, so the parser is bound to that one time unit
        // rather than to the whole dimension.
        bool res = DimValue.TryParse(s, (DimUnitId)unit, out DimValue dsv);
        if(res)
            {
            dv = (TimeValue)dsv;
            return res;
            }
        dv = default;
        return res;
        }

    /// <summary>
    /// Converts the string representation of the value specified in variable <paramref name="s"/> using the specified <paramref name="provider"/> and <paramref name="preferences"/>, to an object. A return value indicates whether the conversion succeeded or failed.
    /// </summary>
    /// <param name="s">A string that contains the value to convert. The string is parsed using the specified <paramref name="provider"/> and <paramref name="preferences"/>.</param>
    /// <param name="provider">A provider that supplies format information about the string in variable <paramref name="s"/>.</param>
    /// <param name="preferences">Customized preferences that may use different separators and format specifications than those defined by the format provider parameter.</param>
    /// <param name="dv">When this method returns, contains the object result of the parsing of <paramref name="s"/> if the parsing succeeded, or is zero if the parsing failed. The parsing fails if the <paramref name="s"/> parameter is <c>null</c>, is <see cref="string.Empty"/>, or does not contain a valid string representation of a number. This parameter is passed uninitialized; any value originally supplied in result will be overwritten.</param>
    /// <returns><c>True</c> if the <paramref name="s"/> parameter was converted successfully to an object value, otherwise, <c>false</c>.</returns>
    /// <remarks>
    /// This method encapsulates the <see cref="DimValue"/> method that only parses a string representation of double for a specific dimension.
    /// </remarks>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out TimeValue dv)
        {
        // Same as the invariant overload, but separators and formats come from the provider and
        // preferences.
        bool res = DimValue.TryParse(s, provider, preferences, Dimension.Time, out DimValue dsv);
        if(res)
            {
            dv = (TimeValue)dsv;
            return res;
            }
        dv = default;
        return res;
        }

    /// <summary>
    /// Converts the string representation of a dimensional value to an object. A return value indicates whether the conversion succeeded or failed.
    /// </summary>
    /// <param name="s">The string that includes both the numeric double value and the unit to parse.</param>
    /// <param name="provider">A provider that supplies format information about <paramref name="s"/>.</param>
    /// <param name="preferences">Customized preferences that may use different separators and format specifications than those defined by the format provider parameter.</param>
    /// <param name="unit">The expected dimension (physical quantity, e.g. Length, Mass, Time) to parse.</param>
    /// <param name="dv">When this method returns, contains the object result of the parsing of <paramref name="s"/> if the parsing succeeded, or is zero if the parsing failed. The parsing fails if the <paramref name="s"/> parameter is <c>null</c>, is <see cref="string.Empty"/>, or does not contain a valid string representation of a number. This parameter is passed uninitialized; any value originally supplied in result will be overwritten.</param>
    /// <returns><c>True</c> if the <paramref name="s"/> parameter was converted successfully to an object value, otherwise, <c>false</c>.</returns>
    /// <remarks>
    /// This method encapsulates the <see cref="DimValue"/> method that only parses a string representation of double for a specific dimension.
    /// </remarks>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, TimeUnit unit, out TimeValue dv)
        {
        // Both the culture and a fixed expected unit apply, the strictest of the four parse
        // overloads.
        bool res = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out DimValue dsv);
        if(res)
            {
            dv = (TimeValue)dsv;
            return res;
            }
        dv = default;
        return res;
        }

    /// <summary>
    /// Converts the string representation of the value specified in variable <paramref name="s"/> using the invariant culture, to an object. A return value indicates whether the conversion succeeded or failed.
    /// </summary>
    /// <param name="s">A string that contains the value to convert. The string is parsed using the specified <paramref name="provider"/> and <paramref name="preferences"/>.</param>
    /// <returns>Result of parsing <paramref name="s"/> if the parsing succeeded. </returns>
    /// <remarks>
    /// This method encapsulates the <see cref="DimValue"/> method that only parses a string representation of double for a specific dimension.
    /// </remarks>
    public static TimeValue Parse(string s) => (TimeValue)DimValue.Parse(s, Dimension.Time);

    /// <summary>
    /// Converts the string representation of a value to an object.
    /// </summary>
    /// <param name="s">A string that contains the dimensional value to convert.</param>
    /// <param name="unit">The expected dimension (physical quantity, e.g. Length, Mass, Time) to parse.</param>
    /// <returns>Result of parsing <paramref name="s"/> if the parsing succeeded. </returns>
    /// <remarks>
    /// This method encapsulates the <see cref="DimValue"/> method that only parses a string representation of double for a specific dimension.
    /// </remarks>
    public static TimeValue Parse(string s, TimeUnit unit) => (TimeValue)DimValue.Parse(s, (DimUnitId)unit);

    /// <summary>
    /// Converts the string representation of a dimensional value to an object.
    /// </summary>
    /// <param name="s">A string that contains the dimensional value to convert. The string is parsed using the specified <paramref name="provider"/> and <paramref name="preferences"/>.</param>
    /// <param name="provider">A provider that supplies format information about the string in variable <paramref name="s"/>.</param>
    /// <param name="preferences">Customized preferences that may use different separators and format specifications than those defined by the format provider parameter.</param>
    /// <returns>Result of parsing <paramref name="s"/> if the parsing succeeded. </returns>
    /// <remarks>
    /// This method encapsulates the <see cref="DimValue"/> method that only parses a string representation of double for a specific dimension.
    /// </remarks>
    public static TimeValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (TimeValue)DimValue.Parse(s, Dimension.Time, provider, preferences);

    /// <summary>
    /// Converts the string representation of a dimensional value to an object.
    /// </summary>
    /// <param name="s">A string that contains the value to convert. The string is parsed using the specified <paramref name="provider"/> and <paramref name="preferences"/>.</param>
    /// <param name="unit">The expected dimension (physical quantity, e.g. Length, Mass, Time) to parse.</param>
    /// <param name="provider">A provider that supplies format information about the string in variable <paramref name="s"/>.</param>
    /// <param name="preferences">Customized preferences that may use different separators and format specifications than those defined by the format provider parameter.</param>
    /// <returns>Result of parsing <paramref name="s"/> if the parsing succeeded. </returns>
    /// <remarks>
    /// This method encapsulates the <see cref="DimValue"/> method that only parses a string representation of double for a specific dimension.
    /// </remarks>
    public static TimeValue Parse(string s, TimeUnit unit, IFormatProvider provider, IDimPreferences preferences = null) => (TimeValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);

    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="TimeValue"/> struct.
    /// </summary>
    /// <param name="value">The value (<see cref="Value"/>).</param>
    /// <param name="unit">The dimensional unit (<see cref="Unit"/>, default <see cref="TimeUnit.Second"/>).</param>
    public TimeValue(double value, TimeUnit unit)
        {
        // Any double is stored as is, including NaN, infinities and negatives; no range check
        // happens here.
        Value = value;
        Unit = unit;
        }

    /// <summary>
    /// Initializes a new instance of the <see cref="TimeValue"/> struct.
    /// </summary>
    /// <param name="s">Format: Value SPACE Unit (e.g. "100 mil"), where Value is a double. If provider is <c>null</c> the invariant culture is used.</param>
    /// <param name="provider">Culture-specific formatting info or <c>null</c> to use the invariant culture.</param>
    /// <param name="preferences">Customized preferences that may use different separators and format specifications than those defined by the format provider parameter. May be <c>null</c>.</param>
    public TimeValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
        // Unlike TryParse, a malformed string or a non-time unit throws from the constructor.
        DimValue dsv = DimValue.Parse(s, Dimension.Time, provider, preferences);
        Value = dsv.Value;
        // The parsed unit is kept, so "90 min" stays 90 minutes rather than becoming 5400 seconds.
        Unit = (TimeUnit)dsv.DimUnitId.UnitId;
        }

    /// <summary>
    /// Gets the numerical value.
    /// </summary>
    /// <returns>The numerical value.</returns>
    public double Value { get; set; }

    /// <summary>
    /// Gets the dimensional unit.
    /// </summary>
    /// <returns>The dimensional unit.</returns>
    public TimeUnit Unit { get; set; }

    /// <summary>
    /// Both IDimValue members are derived from Unit on every call, so changing Unit through its
    /// setter changes them too.
    /// </summary>
    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// The lookup assumes every TimeUnit member is registered in the repository; an unregistered
    /// value would fail here.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

    #region Dimensional Methods and Properties

    /// <summary>
    /// Returns the absolute value of this value.
    /// </summary>
    /// <returns>A new <see cref="TimeValue" /> that represents the absolute value of this value.</returns>
    public TimeValue Abs() => new(Math.Abs(Value), Unit);

    /// <summary>
    /// Returns this value in standard unit, i.e. <see cref="TimeUnit.Second"/>.
    /// </summary>
    /// <returns>Value converted to standard unit, i.e. <see cref="TimeUnit.Second"/> if not already in that unit.</returns>
    public TimeValue ToStandardUnit()
    {
        // A value already in the standard unit is returned unchanged, which skips a conversion
        // round trip and any rounding it would add.
        if(((IDimValue)this).DimUnit.IsStandard) return this;     // nothing to do
        // For example, 2 minutes becomes 120 seconds, assuming the converter uses the usual factor
        // of 60.
        return (TimeValue)DimUnitConverter.Convert(this, (DimUnitId)TimeUnit.Second);
    }

    /// <summary>
    /// Converts this value to specified unit.
    /// </summary>
    /// <param name="unit">The unit to convert to.</param>
    /// <returns>This value in <paramref name="unit"/>.</returns>
    public TimeValue ConvertTo(TimeUnit unit) => (TimeValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

    /// <summary>
    /// Determines whether this unit can be converted to the specified unit.
    /// </summary>
    /// <param name="dimUnitId"><see cref="DimUnitId"/> to convert to.</param>
    /// <returns><c>true</c> if this unit can be converted to <paramref name="dimUnitId"/>; otherwise, <c>false</c>.</returns>
    public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

    /// <inheritdoc cref="ConvertTo(TimeUnit)" />
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

    /// <inheritdoc />
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => DimUnitConverter.AutoSelectUnit(this, preferredSystem);

    #endregion

    #region IComparable Implementation

    /// <summary>
    /// Compares this instance to a specified object and returns an indication of their relative values.
    /// </summary>
    /// <param name="other">An object to compare, or <c>null</c>.</param>
    /// <returns>A signed number indicating the relative values of this instance and the value parameter.</returns>
    /// <remarks>
    /// Being an implementation of the <see cref="IComparable"/> interface, must only compare to a generalized object, thus a <see cref="DimValue"/>.
    /// Note, <see cref="DimValue"/>s are only comparable, if they have same dimension.
    /// </remarks>
    public int CompareTo(object other)
        {   //> well, by implementing IComparable interface this overload is required
        // Anything that is not a dimensional value, including null, compares as equal rather than
        // throwing.
        if(other is not IDimValue) return 0;
        // The other value is generalised to DimValue so the comparison can work across units, as
        // in 1 min against 60 s.
        DimValue k = new((IDimValue)other);
        // Two comparisons are needed because the operators do not give a three-way result; if
        // neither holds, 0 is returned.
        return this < k ? -1 : this > k ? 1 : 0;
        }
    #endregion

    #region IEquatable Implementation

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="obj">An object to compare with this object.</param>
    /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
    /// <remarks>
    /// Being an implementation of the <see cref="IEquatable"/> interface, must only compare to a generalized object, thus a <see cref="DimValue"/>.
    /// </remarks>
    public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

    #endregion

    /// <summary>
    /// Returns a hash code for this instance.
    /// </summary>
    /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
    public override int GetHashCode() => ((DimValue)this).GetHashCode();

    /// <summary>
    /// Returns the string representation of the value with the unit using a specified format and culture-specific format information. If <paramref name="provider"/> is <c>null</c> the current culture is used.
    /// </summary>
    /// <param name="provider">Culture-specific formatting info or <c>null</c> to use the current culture.</param>
    /// <param name="preferences">Customized preferences that may use different separators and format specifications than those defined by the format provider parameter.May be <c>null</c>.</param>
    /// <returns>The string representation of the value, e.g. "15.34 V".</returns>
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences);

    /// <summary>
    /// Returns the string representation of the value with unit in unit of <see cref="IDimValue.DimUnit"/> using the default <see cref="IDimPreferences.NumberFormat"/>.
    /// </summary>
    /// <returns>The string representation of the value, e.g. "15.34 V" or "133.7 °F or °C".</returns>
    public override string ToString() => ((DimValue)this).ToString();

    /// <summary>
    /// Returns the string representation of the value with the unit using a <paramref name="format"/> and the current culture.
    /// </summary>
    /// <param name="format">Numerical format string to use. May be <c>null</c>.</param>
    /// <returns>The string representation of the value, e.g. "15.34 V".</returns>
    public string ToString(string format) => ((DimValue)this).ToString(format);

    /// <summary>
    /// Returns the string representation of the value with the unit using a specified format and culture-specific format information. If <paramref name="provider"/> is <c>null</c> the current culture is used.
    /// </summary>
    /// <param name="format">Numerical format string to use. May be <c>null</c>.</param>
    /// <param name="provider">Culture-specific formatting info or <c>null</c> to use the current culture.</param>
    /// <returns>The string representation of the value, e.g. "15.34 V".</returns>
    public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider);

    /// <summary>
    /// Returns the string representation of the value with the unit using a specified format and culture-specific format information.
    /// </summary>
    /// <param name="format">Numerical format string to use. May be <c>null</c>.</param>
    /// <param name="provider">Culture-specific formatting info or <c>null</c> to use the current culture.</param>
    /// <param name="preferences">Customized preferences that may use different separators and format specifications than those defined by the format provider parameter. May be <c>null</c>.</param>
    /// <returns>The string representation of the value, e.g. "15.34 V".</returns>
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences);

    /// <summary>
    /// Returns the string representation of the value with the unit using the invariant culture and always in allowed unit of dimension (not converted to <see cref="IDimValue.DimUnit"/> like <see cref="ToString()"/>).
    /// </summary>
    /// <returns>The string representation of the value with the unit using the invariant culture and always in allowed unit of dimension, e.g. "15.34 mil" or "2 mm".</returns>
    public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

    #region IConvertible

    /// <summary>
    /// Object tells Convert that no primitive type code applies, so conversions go through ToType.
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
    /// Of the primitive targets only the string conversion is supported, and it uses the
    /// culture-aware formatter.
    /// </summary>
    string IConvertible.ToString(IFormatProvider provider) => ToString(provider);

    ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();

    uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();

    ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

    /// <summary>
    /// The double conversion throws because the number alone would lose its unit; TimeSecondValue,
    /// always in seconds, allows it.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider provider) => throw new NotSupportedException();

    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        if(conversionType == typeof(TimeValue)) return this;
        if(conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
        if(conversionType == typeof(DimValue)) return (DimValue)this;
        // An IDimValue request returns a boxed DimValue, not this struct, so the receiver gets the
        // general form.
        if(conversionType == typeof(IDimValue)) return (DimValue)this;
        // A type registered for a unit is created from the converted number, so it must have a
        // constructor that takes one double.
        if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit))
        {
            // Only units of the time dimension are accepted; a registered type from another
            // dimension falls through to the throw.
            if(dimUnit.Dimension == Dimension.Time) return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
        }
        throw new NotSupportedException();
    }
    #endregion

    #region Serialization helpers

    /// <exclude/>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        // The unit is written as is, not converted to seconds, so the serialized form keeps the
        // original unit, for example "15 min".
        get => this.ToInvariantAsIsString();
        set
        {
            // Reading always uses the invariant culture with no preferences, so the stored text
            // does not depend on the reader's locale.
            var dsv = DimValue.Parse(value, Dimension.Time, CultureInfo.InvariantCulture, null);
            // The unit is restored together with the number, so a round trip keeps the value
            // exactly as written.
            Unit = (TimeUnit)dsv.DimUnitId.UnitId;
            Value = dsv.Value;
        }
    }
    #endregion
    }
}
