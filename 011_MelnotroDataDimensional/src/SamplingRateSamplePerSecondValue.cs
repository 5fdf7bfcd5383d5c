namespace Melnotro.Data.Dimensional;

using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

/// <summary>
/// Represents a dimensioned value based on ratio units double units of sample per second.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[TypeConverter(typeof(SamplingRateSamplePerSecondValueTypeConverter))]
public struct SamplingRateSamplePerSecondValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Defines an implicit conversion of a <see cref="SamplingRateSamplePerSecondValue" /> to a <see cref="DimValue" />.
    /// </summary>
    public static implicit operator DimValue(SamplingRateSamplePerSecondValue value) => new(value.Value, (DimUnitId)value.Unit);

    /// <summary>
    /// Defines an explicit conversion of a <see cref="DimValue" /> to a <see cref="SamplingRateSamplePerSecondValue" />.
    /// </summary>
    public static explicit operator SamplingRateSamplePerSecondValue(DimValue value)
    {
        // Only sampling-rate units are accepted; any other dimension throws InvalidCastException
        // here instead of reaching the unit conversion.
        if (value.DimUnit.Dimension != Dimension.SamplingRate)
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.SamplingRate));
        // The incoming value may be in any sampling-rate unit, so it is converted to samples per
        // second before being stored as a bare double.
        return new SamplingRateSamplePerSecondValue(value.ConvertTo((DimUnitId)SamplingRateUnit.SamplePerSecond).Value);
    }

    /// <summary>
    /// Defines an implicit conversion of a <see cref="SamplingRateSamplePerSecondValue" /> to a <see cref="SamplingRateValue" />.
    /// </summary>
    public static implicit operator SamplingRateValue(SamplingRateSamplePerSecondValue value) => new(value.Value, value.Unit);

    /// <summary>
    /// Defines an implicit conversion of a <see cref="SamplingRateValue" /> to a <see cref="SamplingRateSamplePerSecondValue" />.
    /// </summary>
    public static implicit operator SamplingRateSamplePerSecondValue(SamplingRateValue value) => new(value.ConvertTo(SamplingRateUnit.SamplePerSecond).Value);

    /// <summary>
    /// Defines an implicit conversion of a <see cref="SamplingRateSamplePerSecondValue" /> to a <see cref="double" />.
    /// </summary>
    public static implicit operator double(SamplingRateSamplePerSecondValue value) => value.Value;

    /// <summary>
    /// Defines an implicit conversion of a <see cref="double" /> to a <see cref="SamplingRateSamplePerSecondValue" />.
    /// </summary>
    public static implicit operator SamplingRateSamplePerSecondValue(double value) => new(value);

    /// <summary>
    /// Operator ==.
    /// </summary>
    public static bool operator ==(SamplingRateSamplePerSecondValue left, SamplingRateSamplePerSecondValue right) => (DimValue)left == right;

    /// <summary>
    /// Operator !=.
    /// </summary>
    public static bool operator !=(SamplingRateSamplePerSecondValue left, SamplingRateSamplePerSecondValue right) => (DimValue)left != right;

    /// <summary>
    /// Operator &lt;.
    /// </summary>
    public static bool operator <(SamplingRateSamplePerSecondValue left, SamplingRateSamplePerSecondValue right) => (DimValue)left < right;

    /// <summary>
    /// Operator &lt;=.
    /// </summary>
    public static bool operator <=(SamplingRateSamplePerSecondValue left, SamplingRateSamplePerSecondValue right) => (DimValue)left <= right;

    /// <summary>
    /// Operator &gt;.
    /// </summary>
    public static bool operator >(SamplingRateSamplePerSecondValue left, SamplingRateSamplePerSecondValue right) => (DimValue)left > right;

    /// <summary>
    /// Operator &gt;=.
    /// </summary>
    public static bool operator >=(SamplingRateSamplePerSecondValue left, SamplingRateSamplePerSecondValue right) => (DimValue)left >= right;

    /// <summary>
    /// Defines an operator for calculating a <see cref="SamplingRateSamplePerSecondValue" /> as the unary negation of a <see cref="SamplingRateSamplePerSecondValue" />.
    /// </summary>
    public static SamplingRateSamplePerSecondValue operator -(SamplingRateSamplePerSecondValue dv) => new(-dv.Value);

    /// <summary>
    /// Defines an operator for calculating a <see cref="SamplingRateSamplePerSecondValue" /> as the sum of two <see cref="SamplingRateSamplePerSecondValue" />.
    /// </summary>
    public static SamplingRateSamplePerSecondValue operator +(SamplingRateSamplePerSecondValue left, SamplingRateSamplePerSecondValue right) => (SamplingRateSamplePerSecondValue)((DimValue)left + (DimValue)right);

    /// <summary>
    /// Defines an operator for calculating a <see cref="SamplingRateSamplePerSecondValue" /> as the difference of two <see cref="SamplingRateSamplePerSecondValue" />.
    /// </summary>
    public static SamplingRateSamplePerSecondValue operator -(SamplingRateSamplePerSecondValue left, SamplingRateSamplePerSecondValue right) => (SamplingRateSamplePerSecondValue)((DimValue)left - (DimValue)right);

    /// <summary>
    /// Defines an operator for calculating a <see cref="SamplingRateSamplePerSecondValue" /> as the <see cref="SamplingRateSamplePerSecondValue" /> multiplied by a <see cref="double" />.
    /// </summary>
    public static SamplingRateSamplePerSecondValue operator *(SamplingRateSamplePerSecondValue left, double right) => new(left.Value * right);

    /// <summary>
    /// Defines an operator for calculating a <see cref="SamplingRateSamplePerSecondValue" /> as the <see cref="double" /> multiplied by a <see cref="SamplingRateSamplePerSecondValue" />.
    /// </summary>
    public static SamplingRateSamplePerSecondValue operator *(double left, SamplingRateSamplePerSecondValue right) => new(left * right.Value);

    /// <summary>
    /// Defines an operator for calculating a <see cref="DimValue" /> as the multiplication of a <see cref="SamplingRateSamplePerSecondValue" /> and a <see cref="DimValue" />.
    /// </summary>
    public static DimValue operator *(SamplingRateSamplePerSecondValue left, DimValue right) => (DimValue)left * right;

    /// <summary>
    /// Defines an operator for calculating a <see cref="SamplingRateSamplePerSecondValue" /> as the <see cref="SamplingRateSamplePerSecondValue" /> divided by a <see cref="double" />.
    /// </summary>
    public static SamplingRateSamplePerSecondValue operator /(SamplingRateSamplePerSecondValue left, double right) => (SamplingRateSamplePerSecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

    /// <summary>
    /// Defines an operator for calculating a <see cref="DimValue" /> as the <see cref="double" /> divided by a <see cref="SamplingRateSamplePerSecondValue" />.
    /// </summary>
    public static DimValue operator /(double left, SamplingRateSamplePerSecondValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

    /// <summary>
    /// Defines an operator for calculating a <see cref="DimValue" /> as the division of a <see cref="SamplingRateSamplePerSecondValue" /> by a <see cref="DimValue" />.
    /// </summary>
    public static DimValue operator /(SamplingRateSamplePerSecondValue left, DimValue right) => (DimValue)left / right;

    /// <summary>
    /// Try to parse a string and convert it to a <see cref="SamplingRateSamplePerSecondValue" />.
    /// </summary>
    /// <param name="s">The string to parse.</param>
    /// <param name="dv">Contains the parsed value if parsing is successfull.</param>
    /// <returns>true if successful otherwise false.</returns>
    public static bool TryParse(string s, out SamplingRateSamplePerSecondValue dv)
    {
        // The unit id passed here is the one this type uses when the text is parsed.
        var success = DimValue.TryParse(s, SamplingRateSamplePerSecondUnit.Instance.Id, out var dimValue);
        if (success)
        {
            // The explicit cast converts the parsed value into samples per second, whatever
            // sampling-rate unit the text named.
            dv = (SamplingRateSamplePerSecondValue)dimValue;
            return success;
        }

        // An out parameter must be assigned on every path, so a failed parse yields a zero rate
        // along with false.
        dv = default;
        return false;
    }

    /// <summary>
    /// Try to parse a string and convert it to a <see cref="SamplingRateSamplePerSecondValue" />.
    /// </summary>
    /// <param name="s">The string to parse.</param>
    /// <param name="provider">The provider.</param>
    /// <param name="preferences">The preferences.</param>
    /// <param name="dv">Contains the parsed value if parsing is successfull.</param>
    /// <returns>true if successful otherwise false.</returns>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out SamplingRateSamplePerSecondValue dv)
    {
        // This overload uses the given provider and preferences when reading the number and unit,
        // unlike the overload above.
        var success = DimValue.TryParse(s, provider, preferences, SamplingRateSamplePerSecondUnit.Instance.Id, out var dimValue);
        if (success)
        {
            // The explicit cast converts the parsed value into samples per second, whatever
            // sampling-rate unit the text named.
            dv = (SamplingRateSamplePerSecondValue)dimValue;
            return success;
        }

        // A failed parse leaves a zero rate together with the false result.
        dv = default;
        return false;
    }

    /// <summary>
    /// Parse the string and convert it to a <see cref="SamplingRateSamplePerSecondValue" />.
    /// </summary>
    /// <param name="s">The string to parse.</param>
    /// <returns>The parsed value if successful.</returns>
    /// <exception cref="ArgumentException">Is thrown, if the string could not be parsed.</exception>
    public static SamplingRateSamplePerSecondValue Parse(string s)
    {
        // The cast back checks the dimension, so text naming a unit of another dimension ends in
        // InvalidCastException.
        return (SamplingRateSamplePerSecondValue)DimValue.Parse(s, SamplingRateSamplePerSecondUnit.Instance.Id);
    }

    /// <summary>
    /// Parse the string and convert it to a <see cref="SamplingRateSamplePerSecondValue" />.
    /// </summary>
    /// <param name="s">The string to parse.</param>
    /// <param name="provider">The format provider.</param>
    /// <param name="preferences">The preferences containing the defined decimal seperator and the currency for unit names to parse.</param>
    /// <returns>The parsed value if successful.</returns>
    /// <exception cref="ArgumentException">Is thrown, if the string could not be parsed.</exception>
    public static SamplingRateSamplePerSecondValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
    {
        // The same dimension check and conversion apply as in the overload without a provider.
        return (SamplingRateSamplePerSecondValue)DimValue.Parse(s, SamplingRateSamplePerSecondUnit.Instance.Id, provider, preferences);
    }

    /// <summary>
    /// Constructs a new <see cref="SamplingRateSamplePerSecondValue" />.
    /// </summary>
    /// <param name="value">The <see cref="double" /> value.</param>
    public SamplingRateSamplePerSecondValue(double value)
    {
        Value = value;
    }

    /// <summary>
    /// Constructs a new <see cref="SamplingRateSamplePerSecondValue" />.
    /// </summary>
    /// <param name="s">The string representation for a number with a unit.</param>
    /// <param name="provider">The format provider.</param>
    /// <param name="preferences">The preferences containing the defined decimal seperator and the currency for unit names to parse.</param>
    /// <exception cref="FormatException">If the string could not be parsed.</exception>
    public SamplingRateSamplePerSecondValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
        var value = DimValue.Parse(s, (DimUnitId)SamplingRateUnit.SamplePerSecond, provider, preferences);
        // The parsed quantity is normalised to samples per second because the struct stores only
        // the number.
        Value = value.ConvertTo((DimUnitId)SamplingRateUnit.SamplePerSecond).Value;
    }

    /// <summary>
    /// Gets the value.
    /// </summary>
    public double Value { get; set; }

    /// <inheritdoc />
    public SamplingRateUnit Unit => SamplingRateUnit.SamplePerSecond;

    /// <summary>
    /// The unit is fixed by the type, so the id is always the one for samples per second.
    /// </summary>
    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// The unit object is looked up in the shared repository on every access rather than held in
    /// the struct.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

    /// <summary>
    /// Converts the value to its absolute value.
    /// </summary>
    /// <returns>The <see cref="SamplingRateSamplePerSecondValue" />.</returns>
    public SamplingRateSamplePerSecondValue Abs() => new(Math.Abs(Value));

    /// <summary>
    /// Returns the value as <see cref="SamplingRateValue" /> with <see cref="SamplingRateUnit" />.SiBaseUnit.
    /// </summary>
    /// <returns>The <see cref="SamplingRateValue" />.</returns>
    public SamplingRateValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard
        ? (SamplingRateValue)this : (SamplingRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)SamplingRateUnit.SamplePerSecond);

    /// <summary>
    /// Converts the value to the given unit (if possible).
    /// </summary>
    /// <param name="unit">The <see cref="SamplingRateUnit" />.</param>
    /// <returns>The <see cref="SamplingRateValue" />.</returns>
    public SamplingRateValue ConvertTo(SamplingRateUnit unit) => (SamplingRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);

    /// <summary>
    /// Returns true if the value can be converted to the given unit.
    /// </summary>
    /// <param name="dimUnitId">The <see cref="DimUnitId" />.</param>
    /// <returns>true if the value can be converted.</returns>
    public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

    /// <summary>
    /// The result is the converted value boxed as an IDimValue, so its unit is the requested one,
    /// not this type's unit.
    /// </summary>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);

    /// <summary>
    /// The unit is fixed by the type, so no other unit is chosen and the preferred system is
    /// ignored.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

    /// <summary>
    /// Compares this instance to a specified object and returns an integer that indicates whether the value of this instance is less than, equal to, or greater than the value of the specified object.
    /// </summary>
    /// <returns>
    /// Less than zero e.g. -1 if the value of this instance is less than the value of <paramref name="other" />, zero if the value of this instance is equal to the value of <paramref name="other" />
    /// or <paramref name="other" /> is no dimensioned value, or greater than zero e.g. 1 if the value of this instance is greater than the value of <paramref name="other" />.
    /// </returns>
    /// <param name="other">An object that evaluates to a dimensioned value.</param>
    public int CompareTo(object other)
    {
        // Anything that is not a dimensioned value, null included, compares as equal, so sorting
        // mixed objects keeps them in place relative to this value.
        if (other is not IDimValue)
            return 0;
        // Wrapping the other value as a DimValue lets values in different units be compared.
        var o = new DimValue((IDimValue)other);
        // Less-than is tested before greater-than, and zero is returned when neither holds.
        if ((DimValue)this < o)
            return -1;
        return (DimValue)this > o ? 1 : 0;
    }

    /// <inheritdoc />
    public override bool Equals(object? obj)
    {
        // Equality is decided by DimValue, so it stays in line with the == operator and with
        // GetHashCode.
        return ((DimValue)this).Equals(obj);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // The hash comes from the same DimValue as Equals, so equal values hash alike.
        return ((DimValue)this).GetHashCode();
    }

    /// <inheritdoc />
    public override string ToString()
    {
        // Formatting is handed to DimValue so that the text carries the unit.
        return ((DimValue)this).ToString(true);
    }

    /// <inheritdoc />
    public string ToString(IFormatProvider provider, IDimPreferences? preferences = null)
    {
        return ((DimValue)this).ToString(provider, preferences, true);
    }

    /// <inheritdoc />
    public string ToString(string format)
    {
        return ((DimValue)this).ToString(format, true);
    }

    /// <inheritdoc />
    public string ToString(string format, IFormatProvider provider)
    {
        return ((DimValue)this).ToString(format, provider, true);
    }

    /// <inheritdoc />
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
    {
        return ((DimValue)this).ToString(format, provider, preferences, true);
    }

    /// <inheritdoc />
    public string ToInvariantAsIsString()
    {
        // This text is read back by the serialization setter, so the two must stay compatible.
        return ((DimValue)this).ToInvariantAsIsString();
    }

    TypeCode IConvertible.GetTypeCode()
    {
        // Reporting Object makes Convert.ChangeType route through ToType instead of a primitive
        // conversion.
        return TypeCode.Object;
    }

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
        // Text conversion uses the provider without any dimensional preferences.
        return ToString(provider, null);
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

    double IConvertible.ToDouble(IFormatProvider provider)
    {
        // The number is returned in samples per second without any unit conversion.
        return Value;
    }

    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        if (conversionType == typeof(SamplingRateValue))
            return (SamplingRateValue)this;
        if (conversionType == typeof(double))
            return ((IConvertible)this).ToDouble(provider);
        if (conversionType == typeof(DimValue))
            return (DimValue)this;
        // A DimValue is returned when the interface type is requested, because an interface cannot
        // be instantiated.
        if (conversionType == typeof(IDimValue))
            return (DimValue)this;
        // Other unit-specific value types are built by passing the converted double to their
        // constructor, which therefore has to take a single double.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var u) && u.Dimension == Dimension.SamplingRate)
            return Activator.CreateInstance(conversionType, [DimUnitConverter.Convert((DimValue)this, u.Id).Value]);

        // Requests for any type outside the sampling-rate dimension end here.
        throw new NotSupportedException();
    }

    /// <summary>
    /// The data contract stores the value as text with its unit under the name Value rather than as
    /// a bare number.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        // The invariant form keeps the serialized text independent of the current culture.
        get => ToInvariantAsIsString();
        set
        {
            // Reading with the invariant culture matches the getter, and any sampling-rate unit in
            // the text is accepted.
            var v = DimValue.Parse(value, Dimension.SamplingRate, CultureInfo.InvariantCulture, null);
            // Serialized text in another sampling-rate unit is converted so that the stored number
            // is in samples per second.
            Value = v.ConvertTo((DimUnitId)SamplingRateUnit.SamplePerSecond).Value;
        }
    }

    /// <summary>
    /// Contains a value representing zero.
    /// </summary>
    public static readonly SamplingRateSamplePerSecondValue Zero = new(0);
}
