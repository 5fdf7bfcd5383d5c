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
/// Represents a <see cref="TimeUnit">Time</see> physical value (in <see cref="TimeUnit.Second"/>).
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(TimeSecondValueTypeConverter))]
[SuppressMessage("ReSharper", "EqualExpressionComparison")]
public struct TimeSecondValue : IDimValue, IConvertible
    {
    /// <summary>
    /// Zero value.
    /// </summary>
    /// <returns>Zero value.</returns>
    public static readonly TimeSecondValue Zero = new(0.0);

    /// <summary>
    /// Converts this value to <see cref="DimValue"/>.
    /// </summary>
    /// <param name="value">The <see cref="TimeSecondValue"/>.</param>
    /// <returns>The <see cref="DimValue"/>.</returns>
    public static implicit operator DimValue(TimeSecondValue value) => new(value.Value, (DimUnitId)value.Unit);

    /// <summary>
    /// Converts <see cref="DimValue"/> to this value.
    /// </summary>
    /// <param name="value">The <see cref="DimValue"/>.</param>
    /// <returns>The <see cref="TimeSecondValue"/>.</returns>
    public static explicit operator TimeSecondValue(DimValue value)
        {
        // Any time unit is accepted; values in other dimensions are refused with the same message
        // as TimeValue uses.
        if(value.DimUnit.Dimension != Dimension.Time)
            {
            // The message names the incoming unit, even though the stored result would have been
            // in seconds.
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Time));
            }
        // The value is converted to seconds before storing, so 2 min becomes 120 because the unit
        // cannot be kept.
        return new TimeSecondValue(value.ConvertTo((DimUnitId)TimeUnit.Second).Value);
        }

    /// <summary>
    /// Converts this value to <see cref="TimeValue"/>.
    /// </summary>
    /// <param name="value">The <see cref="TimeSecondValue"/>.</param>
    /// <returns>The <see cref="DimValue"/>.</returns>
    public static implicit operator TimeValue(TimeSecondValue value) => new(value.Value, value.Unit);

    /// <summary>
    /// Converts <see cref="TimeValue"/> to this value.
    /// </summary>
    /// <param name="value">The <see cref="TimeValue"/>.</param>
    /// <returns>The <see cref="TimeSecondValue"/>.</returns>
    public static implicit operator TimeSecondValue(TimeValue value) => new(value.ConvertTo(TimeUnit.Second).Value);

    /// <summary>
    /// Converts this value to <see cref="double"/>.
    /// </summary>
    /// <param name="value">The <see cref="TimeSecondValue"/>.</param>
    /// <returns>The <see cref="double"/>.</returns>
    public static implicit operator double(TimeSecondValue value) => value.Value;

    /// <summary>
    /// Converts <see cref="double"/> to this value.
    /// </summary>
    /// <param name="value">The <see cref="double"/>.</param>
    /// <returns>The <see cref="TimeSecondValue"/>.</returns>
    public static implicit operator TimeSecondValue(double value) => new(value);

    /// <summary>
    /// Compares two values for equality.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>Value indicating whether left equals right.</returns>
    public static bool operator ==(TimeSecondValue left, TimeSecondValue right) => (DimValue)left == right;

    /// <summary>
    /// Compares two values for in-equality.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>Value indicating whether left does not equal right.</returns>
    public static bool operator !=(TimeSecondValue left, TimeSecondValue right) => (DimValue)left != right;

    /// <summary>
    /// Compares two values.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>Value indicating whether left is less than right.</returns>
    public static bool operator <(TimeSecondValue left, TimeSecondValue right) => (DimValue)left < right;

    /// <summary>
    /// Compares two values.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>Value indicating whether left is less than or equal to right.</returns>
    public static bool operator <=(TimeSecondValue left, TimeSecondValue right) => (DimValue)left <= right;

    /// <summary>
    /// Compares two values.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>Value indicating whether left is greater than right.</returns>
    public static bool operator >(TimeSecondValue left, TimeSecondValue right) => (DimValue)left > right;

    /// <summary>
    /// Compares two values.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>Value indicating whether left is greater than or equal to right.</returns>
    public static bool operator >=(TimeSecondValue left, TimeSecondValue right) => (DimValue)left >= right;

    /// <summary>
    /// Negates a value.
    /// </summary>
    /// <param name="dv">A value.</param>
    /// <returns>The negated value.</returns>
    public static TimeSecondValue operator -(TimeSecondValue dv) => new(-dv.Value);

    /// <summary>
    /// Adds two values.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>The summed value.</returns>
    public static TimeSecondValue operator +(TimeSecondValue left, TimeSecondValue right) => (TimeSecondValue)((DimValue)left + (DimValue)right);

    /// <summary>
    /// Subtracts right from left.
    /// </summary>
    /// <param name="left">A value.</param>
    /// <param name="right">A value.</param>
    /// <returns>The subtracted value.</returns>
    public static TimeSecondValue operator -(TimeSecondValue left, TimeSecondValue right) => (TimeSecondValue)((DimValue)left - (DimValue)right);

    /// <summary>
    /// Multiplies a value by a double.
    /// </summary>
    /// <param name="left">The value.</param>
    /// <param name="right">The double.</param>
    /// <returns>The multiplied value.</returns>
    public static TimeSecondValue operator *(TimeSecondValue left, double right) => new(left.Value * right);

    /// <summary>
    /// Multiplies a double by a value.
    /// </summary>
    /// <param name="left">The double.</param>
    /// <param name="right">The value.</param>
    /// <returns>The multiplied value.</returns>
    public static TimeSecondValue operator *(double left, TimeSecondValue right) => new(left * right.Value);

    /// <summary>
    /// Multiplies left by right.
    /// </summary>
    /// <param name="left">The value.</param>
    /// <param name="right">The value.</param>
    /// <returns>The multiplied value.</returns>
    public static DimValue operator *(TimeSecondValue left, DimValue right) => (DimValue)left * right;

    /// <summary>
    /// Divides a value by a double.
    /// </summary>
    /// <param name="left">The value.</param>
    /// <param name="right">The double.</param>
    /// <returns>The multiplied value.</returns>
    public static TimeSecondValue operator /(TimeSecondValue left, double right) => (TimeSecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

    /// <summary>
    /// Divides a double by a value.
    /// </summary>
    /// <param name="left">The double.</param>
    /// <param name="right">The value.</param>
    /// <returns>The multiplied value.</returns>
    public static DimValue operator /(double left, TimeSecondValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;

    /// <summary>
    /// Divides left by right.
    /// </summary>
    /// <param name="left">The value.</param>
    /// <param name="right">The value.</param>
    /// <returns>The multiplied value.</returns>
    public static DimValue operator /(TimeSecondValue left, DimValue right) => (DimValue)left / right;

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
    public static bool TryParse(string s, out TimeSecondValue dv)
        {
        // Parsing is bound to the second unit, so only text the parser reads as seconds succeeds,
        // unlike the TimeValue version, which accepts any time unit.
        bool res = DimValue.TryParse(s, TimeSecondUnit.Instance.Id, out DimValue dsv);
        if(res)
            {
            // The cast converts to seconds again, which does nothing after a seconds-only parse
            // but keeps the path the same as DimValue.
            dv = (TimeSecondValue)dsv;
            return res;
            }
        // On failure the out value is default, meaning 0 seconds, the same as Zero.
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
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out TimeSecondValue dv)
        {
        // Both the culture and the seconds-only restriction apply.
        bool res = DimValue.TryParse(s, provider, preferences, TimeSecondUnit.Instance.Id, out DimValue dsv);
        if(res)
            {
            dv = (TimeSecondValue)dsv;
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
    public static TimeSecondValue Parse(string s) => (TimeSecondValue)DimValue.Parse(s, TimeSecondUnit.Instance.Id);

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
    public static TimeSecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (TimeSecondValue) DimValue.Parse(s, TimeSecondUnit.Instance.Id, provider, preferences);

    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="TimeSecondValue"/> struct.
    /// </summary>
    /// <param name="value">The value (<see cref="Value"/>).</param>
    public TimeSecondValue(double value)
        {
        // Any double is taken as seconds without checks; Unit is a constant, so there is nothing
        // else to set.
        Value = value;
        }

    /// <summary>
    /// Initializes a new instance of the <see cref="TimeSecondValue"/> struct.
    /// </summary>
    /// <param name="s">Format: Value SPACE Unit (e.g. "100 mil"), where Value is a double. If provider is <c>null</c> the invariant culture is used.</param>
    /// <param name="provider">Culture-specific formatting info or <c>null</c> to use the invariant culture.</param>
    /// <param name="preferences">Customized preferences that may use different separators and format specifications than those defined by the format provider parameter. May be <c>null</c>.</param>
    public TimeSecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
        // This constructor accepts any time unit, as Parse does, and normalises the result
        // to seconds.
        DimValue dsv = DimValue.Parse(s, (DimUnitId)TimeUnit.Second, provider, preferences);
        // For example, "1.5 min" gives a Value of 90 if the converter uses the usual factor of 60.
        Value = dsv.ConvertTo((DimUnitId)TimeUnit.Second).Value;
        }

    /// <summary>
    /// Gets the numerical value in seconds.
    /// </summary>
    /// <returns>The numerical value in seconds.</returns>
    public double Value { get; set; }

    /// <summary>
    /// Gets the dimensional unit.
    /// </summary>
    /// <returns>The dimensional unit.</returns>
    public TimeUnit Unit => TimeUnit.Second;

    /// <summary>
    /// Unit is always Second, so this id never changes; Value is the only state.
    /// </summary>
    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// This relies on the second unit being registered in the repository.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

    #region Dimensional Methods and Properties

    /// <summary>
    /// Returns the absolute value of this value.
    /// </summary>
    /// <returns>A new <see cref="TimeSecondValue" /> that represents the absolute value of this value.</returns>
    public TimeSecondValue Abs() => new(Math.Abs(Value));

    /// <summary>
    /// Returns this value in standard unit, i.e. <see cref="TimeValue"/>.
    /// </summary>
    /// <returns>Value converted to standard unit, i.e. <see cref="TimeValue"/> if not already of that type.</returns>
    public TimeValue ToStandardUnit()
    {
        // The branch is effectively always taken when the second unit is the standard one; either
        // way the result is a TimeValue in seconds.
        if(((IDimValue)this).DimUnit.IsStandard) return (TimeValue)this;     // nothing to do
        // This is only reached if the second unit is not flagged as standard.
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
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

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
        // Null and non-dimensional objects compare as equal to this value rather than throwing.
        if(other is not IDimValue) return 0;
        DimValue k = new((IDimValue)other);
        // Both sides are cast to DimValue explicitly because this type only defines operators
        // between two TimeSecondValue values.
        return (DimValue)this < k ? -1 : (DimValue)this > k ? 1 : 0;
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

    /// <inheritdoc />
    public override string ToString() => ((DimValue)this).ToString(true);

    /// <summary>
    /// Returns the string representation of the value in "G" format with given <see cref="NumberFormatInfo.NumberDecimalSeparator"/>, optionally padded with spaces.
    /// </summary>
    /// <param name="provider">Culture-specific formatting info or <c>null</c> to use the current culture.</param>
    /// <param name="preferences">Customized preferences that may use different separators and format specifications than those defined by the format provider parameter.May be <c>null</c>.</param>
    /// <returns>The string representation of the value, e.g. "15.34 V".</returns>
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

    /// <summary>
    /// Returns the string representation of the value in <paramref name="format"/> format with given <see cref="NumberFormatInfo.NumberDecimalSeparator"/>, optionally padded with space.
    /// </summary>
    /// <param name="format">Numerical format string to use. May be <c>null</c>.</param>
    /// <returns>The string representation of the value, e.g. "15.34 V".</returns>
    public string ToString(string format) => ((DimValue)this).ToString(format, true);

    /// <summary>
    /// Returns the string representation of the value in <paramref name="format"/> format with given <paramref name="provider"/>'s <see cref="NumberFormatInfo.NumberDecimalSeparator"/>, optionally padded with space.
    /// </summary>
    /// <param name="format">Numerical format string to use. May be <c>null</c>.</param>
    /// <param name="provider">Culture-specific formatting info or <c>null</c> to use the current culture.</param>
    /// <returns>The string representation of the value.</returns>
    public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

    /// <summary>
    /// Returns the string representation of the value with the unit using a specified format and culture-specific format information.
    /// </summary>
    /// <param name="format">Numerical format string to use. May be <c>null</c>.</param>
    /// <param name="provider">Culture-specific formatting info or <c>null</c> to use the current culture.</param>
    /// <param name="preferences">Customized preferences that may use different separators and format specifications than those defined by the format provider parameter. May be <c>null</c>.</param>
    /// <returns>The string representation of the value, e.g. "15.34 V".</returns>
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

    /// <summary>
    /// Returns "G" string representation of the value using the invariant culture, optionally padded with spaces.
    /// </summary>
    /// <returns>The string representation of the value with the unit using the invariant culture, e.g. "15.34 mil" or "2 mm".</returns>
    public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

    #region IConvertible

    /// <summary>
    /// The type code is Object, so Convert routes through ToType even though a double conversion
    /// exists.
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
    /// The string form uses the formatter below, which passes true to the DimValue formatter.
    /// </summary>
    string IConvertible.ToString(IFormatProvider provider) => ToString(provider);

    ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();

    uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();

    ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

    /// <summary>
    /// The raw seconds are returned; for this type the unit is fixed, so the number alone keeps its
    /// meaning.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider provider) => Value;

    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        // This goes through the implicit widening operator, so the result carries the second unit.
        if(conversionType == typeof(TimeValue)) return (TimeValue)this;
        if(conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
        if(conversionType == typeof(DimValue)) return (DimValue)this;
        if(conversionType == typeof(IDimValue)) return (DimValue)this;
        // A type registered for a time unit is created from the seconds value converted into that
        // unit, through its one-double constructor.
        if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit))
        {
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
        // The string includes the second unit, so TimeValue can read the same serialized form.
        get => this.ToInvariantAsIsString();
        set
        {
            // Any time unit is accepted when reading, so data written by TimeValue in minutes
            // still loads.
            var dsv = DimValue.Parse(value, Dimension.Time, CultureInfo.InvariantCulture, null);
            // Only the number survives, converted to seconds, so the original unit is lost on a
            // round trip.
            Value = dsv.ConvertTo((DimUnitId)TimeUnit.Second).Value;
        }
    }
    #endregion
    }
}
