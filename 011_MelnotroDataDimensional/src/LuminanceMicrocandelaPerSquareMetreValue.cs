namespace Melnotro.Data.Dimensional;

using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

/// <summary>
/// The value is stored as a bare double and the unit is fixed by the type, so only the number
/// travels; every conversion, comparison and formatting path goes through DimValue with the unit
/// supplied here.
/// </summary>
[DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
[Serializable]
[TypeConverter(typeof(LuminanceMicrocandelaPerSquareMetreValueTypeConverter))]
public struct LuminanceMicrocandelaPerSquareMetreValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Explicitly converts a <see cref="DimValue"/> to its constituent <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> value.
    /// </summary>
    /// <param name="value">The value to convert.</param>
    public static explicit operator LuminanceMicrocandelaPerSquareMetreValue(DimValue value)
        => value.DimUnit.Dimension != Dimension.Luminance
            ? throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Luminance))
            : new(value.ConvertTo((DimUnitId)LuminanceUnit.MicrocandelaPerSquareMetre).Value);

    /// <summary>
    /// Implicitly converts a <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> to its <see cref="DimValue"/> equivalent.
    /// </summary>
    /// <param name="value">The value to convert.</param>
    public static implicit operator DimValue(LuminanceMicrocandelaPerSquareMetreValue value)
        => new(value.Value, (DimUnitId)value.Unit);

    /// <summary>
    /// Implicitly converts a <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> to its unit value equivalent.
    /// </summary>
    /// <param name="value">The value to convert.</param>
    public static implicit operator LuminanceValue(LuminanceMicrocandelaPerSquareMetreValue value)
        => new(value.Value, value.Unit);

    /// <summary>
    /// Implicitly converts a unit value to its <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> equivalent.
    /// </summary>
    /// <param name="value">The value to convert.</param>
    public static implicit operator LuminanceMicrocandelaPerSquareMetreValue(LuminanceValue value)
        => new(value.ConvertTo(LuminanceUnit.MicrocandelaPerSquareMetre).Value);

    /// <summary>
    /// Implicitly converts a <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> value to a <see cref="double"/> value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>The value.</returns>
    public static implicit operator double(LuminanceMicrocandelaPerSquareMetreValue value)
        => value.Value;

    /// <summary>
    /// Implicitly converts a <see cref="double"/> value to a <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>The value.</returns>
    public static implicit operator LuminanceMicrocandelaPerSquareMetreValue(double value)
        => new(value);

    /// <summary>
    /// Determines whether two specified <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> values have the same value.
    /// </summary>
    /// <param name="left">The first value to compare.</param>
    /// <param name="right">The second value to compare.</param>
    /// <returns>
    ///   <c>true</c> if <paramref name="left"/> and <paramref name="right"/> are equal; otherwise, <c>false</c>.
    /// </returns>
    public static bool operator ==(LuminanceMicrocandelaPerSquareMetreValue left, LuminanceMicrocandelaPerSquareMetreValue right)
        => (DimValue) left == (DimValue) right;

    /// <summary>
    /// Determines whether two specified <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> values have different values.
    /// </summary>
    /// <param name="left">The first value to compare.</param>
    /// <param name="right">The second value to compare.</param>
    /// <returns>
    ///   <c>true</c> if <paramref name="left"/> and <paramref name="right"/> are not equal; otherwise, <c>false</c>.
    /// </returns>
    public static bool operator !=(LuminanceMicrocandelaPerSquareMetreValue left, LuminanceMicrocandelaPerSquareMetreValue right)
        => (DimValue) left != (DimValue) right;

    /// <summary>
    /// Determines whether one specified <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> is less than another specified <see cref="LuminanceMicrocandelaPerSquareMetreValue"/>.
    /// </summary>
    /// <param name="left">The first value to compare.</param>
    /// <param name="right">The second value to compare.</param>
    /// <returns>
    ///   <c>true</c> if <paramref name="left"/> is less than <paramref name="right"/>; otherwise, <c>false</c>.
    /// </returns>
    public static bool operator <(LuminanceMicrocandelaPerSquareMetreValue left, LuminanceMicrocandelaPerSquareMetreValue right)
        => (DimValue) left < (DimValue) right;

    /// <summary>
    /// Determines whether one specified <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> is less than or equal to another specified <see cref="LuminanceMicrocandelaPerSquareMetreValue"/>.
    /// </summary>
    /// <param name="left">The first value to compare.</param>
    /// <param name="right">The second value to compare.</param>
    /// <returns>
    ///   <c>true</c> if <paramref name="left"/> is less than or equal to <paramref name="right"/>; otherwise, <c>false</c>.
    /// </returns>
    public static bool operator <=(LuminanceMicrocandelaPerSquareMetreValue left, LuminanceMicrocandelaPerSquareMetreValue right)
        => (DimValue) left <= (DimValue) right;

    /// <summary>
    /// Determines whether one specified <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> is greater than another specified <see cref="LuminanceMicrocandelaPerSquareMetreValue"/>.
    /// </summary>
    /// <param name="left">The first value to compare.</param>
    /// <param name="right">The second value to compare.</param>
    /// <returns>
    ///   <c>true</c> if <paramref name="left"/> is greater than <paramref name="right"/>; otherwise, <c>false</c>.
    /// </returns>
    public static bool operator >(LuminanceMicrocandelaPerSquareMetreValue left, LuminanceMicrocandelaPerSquareMetreValue right)
        => (DimValue) left > (DimValue) right;

    /// <summary>
    /// Determines whether one specified <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> is greater than or equal to another specified <see cref="LuminanceMicrocandelaPerSquareMetreValue"/>.
    /// </summary>
    /// <param name="left">The first value to compare.</param>
    /// <param name="right">The second value to compare.</param>
    /// <returns>
    ///   <c>true</c> if <paramref name="left"/> is greater than or equal to <paramref name="right"/>; otherwise, <c>false</c>.
    /// </returns>
    public static bool operator >=(LuminanceMicrocandelaPerSquareMetreValue left, LuminanceMicrocandelaPerSquareMetreValue right)
        => (DimValue) left >= (DimValue) right;

    /// <summary>
    /// Returns the result of changing the sign of the specified value.
    /// </summary>
    /// <param name="dv">The value to negate.</param>
    /// <returns>
    /// A value that has the same numeric value as <c>this</c> instance, but the opposite sign.
    /// </returns>
    public static LuminanceMicrocandelaPerSquareMetreValue operator -(LuminanceMicrocandelaPerSquareMetreValue dv)
        => new(-dv.Value);

    /// <summary>
    /// Determines the sum of two specified <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> values.
    /// </summary>
    /// <param name="left">The first value to add.</param>
    /// <param name="right">The second value to add.</param>
    /// <returns>The sum.</returns>
    public static LuminanceMicrocandelaPerSquareMetreValue operator +(LuminanceMicrocandelaPerSquareMetreValue left, LuminanceMicrocandelaPerSquareMetreValue right)
        => (LuminanceMicrocandelaPerSquareMetreValue) ((DimValue) left + (DimValue) right);

    /// <summary>
    /// Determines the difference of two specified <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> values.
    /// </summary>
    /// <param name="left">The value to subtract from.</param>
    /// <param name="right">The value to subtract.</param>
    /// <returns>The difference.</returns>
    public static LuminanceMicrocandelaPerSquareMetreValue operator -(LuminanceMicrocandelaPerSquareMetreValue left, LuminanceMicrocandelaPerSquareMetreValue right)
        => (LuminanceMicrocandelaPerSquareMetreValue) ((DimValue) left - (DimValue) right);

    /// <summary>
    /// Multiplies a <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> value by a <see cref="double"/> value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>The product.</returns>
    public static LuminanceMicrocandelaPerSquareMetreValue operator *(LuminanceMicrocandelaPerSquareMetreValue left, double right)
        => new(left.Value * right);

    /// <summary>
    /// Multiplies a <see cref="double"/> value by a <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>The product.</returns>
    public static LuminanceMicrocandelaPerSquareMetreValue operator *(double left, LuminanceMicrocandelaPerSquareMetreValue right)
        => new(left * right.Value);

    /// <summary>
    /// Multiplies a <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> value by a <see cref="DimValue"/> value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>The product.</returns>
    public static DimValue operator *(LuminanceMicrocandelaPerSquareMetreValue left, DimValue right)
        => (DimValue) left * right;

    /// <summary>
    /// Divides a <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> value by a <see cref="double"/> value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>The quotient.</returns>
    public static LuminanceMicrocandelaPerSquareMetreValue operator /(LuminanceMicrocandelaPerSquareMetreValue left, double right)
        => (LuminanceMicrocandelaPerSquareMetreValue) new DimValue(left.Value / right, (DimUnitId)left.Unit);

    /// <summary>
    /// Divides a <see cref="double"/> value by a <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>The quotient.</returns>
    public static DimValue operator /(double left, LuminanceMicrocandelaPerSquareMetreValue right)
        => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;

    /// <summary>
    /// Divides a <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> value by a <see cref="DimValue"/> value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>The quotient.</returns>
    public static DimValue operator /(LuminanceMicrocandelaPerSquareMetreValue left, DimValue right)
        => (DimValue) left / right;

    /// <summary>
    /// Attempts to parse a string.
    /// </summary>
    /// <param name="s">The string.</param>
    /// <param name="dv">The resulting <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> value.</param>
    /// <returns><c>true</c> if the string could be parsed; otherwise, <c>false</c>.</returns>
    public static bool TryParse(string? s, out LuminanceMicrocandelaPerSquareMetreValue dv)
    {
        // This unit is passed as the default, so a bare number with no unit symbol is read in
        // micro-candela per square metre.
        bool result = DimValue.TryParse(s, LuminanceMicrocandelaPerSquareMetreUnit.Instance.Id, out DimValue d);
        if (result)
        {
            // A parsed value in another luminance unit is rescaled by the explicit cast, which
            // throws instead of returning false if the unit belongs to another dimension.
            dv = (LuminanceMicrocandelaPerSquareMetreValue)d;
        }
        else
        {
            // On failure the output is the zero value and must not be mistaken for a parsed zero;
            // only the returned flag tells them apart.
            dv = default;
        }

        return result;
    }

    /// <summary>
    /// Attempts to parse a string.
    /// </summary>
    /// <param name="s">The string.</param>
    /// <param name="provider">Culture-specific formatting information.</param>
    /// <param name="preferences">Unit and positional preferences to be used while parsing.</param>
    /// <param name="dv">The resulting <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> value.</param>
    /// <returns><c>true</c> if the string could be parsed; otherwise, <c>false</c>.</returns>
    public static bool TryParse(string? s, IFormatProvider? provider, IDimPreferences? preferences, out LuminanceMicrocandelaPerSquareMetreValue dv)
    {
        // The provider and preferences steer number and unit recognition; this unit is again the
        // default when no unit is written.
        bool result = DimValue.TryParse(s, provider, preferences, LuminanceMicrocandelaPerSquareMetreUnit.Instance.Id, out DimValue d);
        if (result)
        {
            // The cast rescales into micro-candela per square metre and throws for a non-luminance
            // unit, so the method can throw despite being a Try variant.
            dv = (LuminanceMicrocandelaPerSquareMetreValue)d;
        }
        else
        {
            // A failed parse leaves the output at zero, so callers must check the returned flag.
            dv = default;
        }

        return result;
    }

    /// <summary>
    /// Parses a string.
    /// </summary>
    /// <param name="s">The string.</param>
    /// <returns>A <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> value.</returns>
    public static LuminanceMicrocandelaPerSquareMetreValue Parse(string s)
        => (LuminanceMicrocandelaPerSquareMetreValue)DimValue.Parse(s, LuminanceMicrocandelaPerSquareMetreUnit.Instance.Id);

    /// <summary>
    /// Parses a string.
    /// </summary>
    /// <param name="s">The string.</param>
    /// <param name="provider">Culture-specific formatting information.</param>
    /// <param name="preferences">Unit and positional preferences to be used while parsing.</param>
    /// <returns>A <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> value.</returns>
    public static LuminanceMicrocandelaPerSquareMetreValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
        => (LuminanceMicrocandelaPerSquareMetreValue)DimValue.Parse(s, LuminanceMicrocandelaPerSquareMetreUnit.Instance.Id, provider, preferences);

    /// <summary>
    /// Initializes a new instance of the <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> struct.
    /// </summary>
    /// <param name="value">The value.</param>
    public LuminanceMicrocandelaPerSquareMetreValue(double value)
    {
        // No check is made on the number: NaN, infinities and negative values are stored as given.
        this.Value = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> struct.
    /// </summary>
    /// <param name="s">The string.</param>
    /// <param name="provider">Culture-specific formatting information.</param>
    /// <param name="preferences">Unit and positional preferences to be used while parsing.</param>
    public LuminanceMicrocandelaPerSquareMetreValue(string? s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
        // Any luminance unit in the text is accepted and then rescaled, so for example "1 cd/m²"
        // is stored as 1,000,000 in this unit.
        DimValue dv = DimValue.Parse(s, (DimUnitId)LuminanceUnit.MicrocandelaPerSquareMetre, provider, preferences);
        // Value always holds micro-candela per square metre after construction, whatever unit the
        // input named.
        this.Value = dv.ConvertTo((DimUnitId)LuminanceUnit.MicrocandelaPerSquareMetre).Value;
    }

    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// Gets the unit.
    /// </summary>
    public LuminanceUnit Unit
        => LuminanceUnit.MicrocandelaPerSquareMetre;
    /// <summary>
    /// The unit identifier is a constant of the type and does not depend on Value, so a default
    /// instance still reports this unit.
    /// </summary>
    DimUnitId IDimValue.DimUnitId
        => (DimUnitId) LuminanceUnit.MicrocandelaPerSquareMetre;
    /// <summary>
    /// The lookup runs against the repository on every access, and it expects this unit to be
    /// registered.
    /// </summary>
    IDimUnit IDimValue.DimUnit
        => DimUnitRepository.Units[(DimUnitId) LuminanceUnit.MicrocandelaPerSquareMetre];

    /// <summary>
    /// Returns the absolute value of this <see cref="LuminanceMicrocandelaPerSquareMetreValue"/>.
    /// </summary>
    /// <returns>The absolute value.</returns>
    public LuminanceMicrocandelaPerSquareMetreValue Abs()
        => new(Math.Abs(Value));

    /// <summary>
    /// Converts the value to an equivalent <see cref="LuminanceValue"/> in a standard unit.
    /// </summary>
    /// <returns>The converted value.</returns>
    public LuminanceValue ToStandardUnit()
        => ((IDimValue) this).DimUnit.IsStandard
            ? (LuminanceValue) this
            : (LuminanceValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId)LuminanceUnit.CandelaPerSquareMetre);

    /// <summary>
    /// Converts the value to an equivalent <see cref="LuminanceValue"/> in the specified unit.
    /// </summary>
    /// <param name="unit">The unit to convert to.</param>
    /// <returns>The converted value.</returns>
    public LuminanceValue ConvertTo(LuminanceUnit unit)
        => (LuminanceValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId)unit);

    /// <summary>
    /// Determines whether a conversion path from <c>this.Unit</c> to <paramref name="dimUnitId"/> exists.
    /// </summary>
    /// <param name="dimUnitId">The unit to convert to.</param>
    /// <returns>
    ///   <c>true</c> if there is a conversion path between <c>this.Unit</c> and <paramref name="dimUnitId"/>; otherwise, <c>false</c>.
    /// </returns>
    public bool CanConvertTo(DimUnitId dimUnitId)
        => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

    /// <summary>
    /// The result comes from the converter as a boxed DimValue in the requested unit, not as this
    /// struct type.
    /// </summary>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        => DimUnitConverter.Convert((DimValue) this, dimUnitId);

    /// <summary>
    /// The unit never changes here, whatever system is preferred; the returned interface is a boxed
    /// copy of this value.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        => this;

    /// <summary>
    /// Compares the current instance with another of the same type.
    /// </summary>
    /// <param name="other">The <see cref="IDimValue"/> to compare.</param>
    /// <returns>
    /// Returns 0 if <c>this.Value == d.ToUnit(this.Unit).Value</c>;
    /// returns less than 0 if <c>this.Value &lt;  d.ToUnit(this.Unit).Value</c>;
    /// returns greater than 0 if <c>this.Value &gt;  d.ToUnit(this.Unit).Value</c>..
    /// </returns>
    public int CompareTo(object other)
    {
        if (other is not IDimValue dv)
        {
            return 0;
        }

        // The other value is wrapped with its own unit, so a value in any other luminance unit is
        // compared after conversion rather than by its raw number.
        DimValue otherDimValue = new(dv);
        // Comparison is delegated to the DimValue operators, so this method and the struct's
        // relational operators always agree.
        if ((DimValue)this < otherDimValue)
        {
            return -1;
        }

        if ((DimValue)this > otherDimValue)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Determines whether the specified <see cref="Object"/>, is equal to this <see cref="LuminanceMicrocandelaPerSquareMetreValue"/>.
    /// </summary>
    /// <param name="obj">The <see cref="Object"/> to compare with this <see cref="LuminanceMicrocandelaPerSquareMetreValue"/>.</param>
    /// <returns>
    ///   <c>true</c> if the specified <see cref="Object"/> is equal to this <see cref="LuminanceMicrocandelaPerSquareMetreValue"/>; otherwise, <c>false</c>.
    /// </returns>
    public override bool Equals(object? obj)
        => ((DimValue)this).Equals(obj);

    /// <summary>
    /// Returns a hash code for this <see cref="LuminanceMicrocandelaPerSquareMetreValue"/>.
    /// </summary>
    /// <returns>A hash code for this value.</returns>
    public override int GetHashCode()
        => ((DimValue)this).GetHashCode();

    /// <summary>
    /// Converts the numeric value of the current <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> to its equivalent string representation.
    /// </summary>
    /// <returns>The string representation of the value of this instance.</returns>
    public override string ToString()
        => ((DimValue)this).ToString(true);

    /// <summary>
    /// Converts the numeric value of the current <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> to its equivalent string representation, which can also include a unit string.
    /// </summary>
    /// <param name="provider">An object that supplies culture-specific formatting information.</param>
    /// <param name="preferences">Unit and positional preferences to be used while formatting.</param>
    /// <returns>The string representation of the value of this instance.</returns>
    public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null)
        => ((DimValue)this).ToString(provider, preferences, true);

    /// <summary>
    /// Converts the numeric value of the current <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> to its equivalent string representation using the specified format.
    /// </summary>
    /// <param name="format">A standard or custom numeric format string.</param>
    /// <returns>The string representation of the value of this instance, as specified by <paramref name="format"/>.</returns>
    public string ToString(string format)
        => ((DimValue)this).ToString(format, true);

    /// <summary>
    /// Converts the numeric value of the current <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> to its equivalent string representation using the specified format and culture-specific format information, which can also include a unit string.
    /// </summary>
    /// <param name="format">A standard or custom numeric format string.</param>
    /// <param name="provider">An object that supplies culture-specific formatting information.</param>
    /// <returns>
    /// The string representation of the value of this instance as specified by format and <paramref name="provider"/>.
    /// </returns>
    public string ToString(string format, IFormatProvider provider)
        => ((DimValue)this).ToString(format, provider, true);

    /// <summary>
    /// Converts the numeric value of the current <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> to its equivalent string representation using the specified format and culture-specific format information, which can also include a unit string.
    /// </summary>
    /// <param name="format">A standard or custom numeric format string.</param>
    /// <param name="provider">An object that supplies culture-specific formatting information.</param>
    /// <param name="preferences">Unit and positional preferences to be used while formatting.</param>
    /// <returns>
    /// The string representation of the value of this instance as specified by format and <paramref name="provider"/>.
    /// </returns>
    public string ToString(string format, IFormatProvider provider, IDimPreferences? preferences)
        => ((DimValue)this).ToString(format, provider, preferences, true);

    /// <summary>
    /// Converts the numeric value of the current <see cref="LuminanceMicrocandelaPerSquareMetreValue"/> to its equivalent invariant culture string representation, which can also include a unit string.
    /// </summary>
    /// <returns>The string representation of the value of this instance.</returns>
    public string ToInvariantAsIsString()
        => ((DimValue)this).ToInvariantAsIsString();

    /// <summary>
    /// Object is reported because the value is not one of the primitive type codes, and only the
    /// double, string and ToType paths convert.
    /// </summary>
    TypeCode IConvertible.GetTypeCode()
        => TypeCode.Object;

    /// <summary>
    /// Boolean, integer, char, decimal, single and date targets all throw, since a luminance has no
    /// meaningful value in those types.
    /// </summary>
    bool IConvertible.ToBoolean(IFormatProvider? provider)
        => throw new NotSupportedException();

    byte IConvertible.ToByte(IFormatProvider? provider)
        => throw new NotSupportedException();

    char IConvertible.ToChar(IFormatProvider? provider)
        => throw new NotSupportedException();

    DateTime IConvertible.ToDateTime(IFormatProvider? provider)
        => throw new NotSupportedException();

    decimal IConvertible.ToDecimal(IFormatProvider? provider)
        => throw new NotSupportedException();

    short IConvertible.ToInt16(IFormatProvider? provider)
        => throw new NotSupportedException();

    int IConvertible.ToInt32(IFormatProvider? provider)
        => throw new NotSupportedException();

    long IConvertible.ToInt64(IFormatProvider? provider)
        => throw new NotSupportedException();

    sbyte IConvertible.ToSByte(IFormatProvider? provider)
        => throw new NotSupportedException();

    float IConvertible.ToSingle(IFormatProvider? provider)
        => throw new NotSupportedException();

    /// <summary>
    /// This goes through the provider overload, so the result includes the unit string just like
    /// the other ToString overloads.
    /// </summary>
    string IConvertible.ToString(IFormatProvider? provider)
        => this.ToString(provider);

    ushort IConvertible.ToUInt16(IFormatProvider? provider)
        => throw new NotSupportedException();

    uint IConvertible.ToUInt32(IFormatProvider? provider)
        => throw new NotSupportedException();

    ulong IConvertible.ToUInt64(IFormatProvider? provider)
        => throw new NotSupportedException();

    /// <summary>
    /// The raw number is returned with no rescaling, so callers receive micro-candela per square
    /// metre and not the standard unit.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider? provider)
        => Value;

    object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
    {
        // The unit-value form keeps micro-candela per square metre as its unit, so no rescaling
        // happens on this path.
        if (conversionType == typeof(LuminanceValue))
        {
            return (LuminanceValue) this;
        }

        if (conversionType == typeof(double))
        {
            return ((IConvertible) this).ToDouble(provider);
        }

        if (conversionType == typeof(DimValue))
        {
            return (DimValue) this;
        }

        // A boxed DimValue satisfies a request for the interface type and carries the unit along
        // with the number.
        if (conversionType == typeof(IDimValue))
        {
            // Note: We cannot just use 'as' because we are in a struct, hence no cast would be possible.
            return (DimValue) this;
        }

        // Only unit types registered in the repository and belonging to the luminance dimension
        // reach this branch; the value is converted into that unit first, so the new instance
        // holds the number in its own unit.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.Luminance)
        {
            // Note: This probably won't work unless there is a public-accessible constructor taking the value.
            DimValue dv = DimUnitConverter.Convert((DimValue) this, unit.Id);
            // The created instance receives only the converted number, so the target type has to
            // accept a single double in its constructor.
            return Activator.CreateInstance(conversionType, dv.Value)!;
        }
        else
        {
            // Every other target type, including numeric types other than double, is refused here
            // instead of falling back to a generic conversion.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Data-contract serialization writes this string under the name "Value" instead of the raw
    /// double, so the stored text carries the unit as well as the number.
    /// </summary>
    [DataMember(Name = "Value")]
    private string? SerValue
    {
        // The invariant culture keeps the serialized text independent of the machine's regional
        // settings, so a decimal comma never appears in stored data.
        get => this.ToInvariantAsIsString();
        set
        {
            // Any luminance unit is accepted on read, so data written in another luminance unit
            // still loads; a string of another dimension makes the parse fail and deserialization
            // stop.
            DimValue dv = DimValue.Parse(value, Dimension.Luminance, System.Globalization.CultureInfo.InvariantCulture);
            // The parsed value is rescaled into this type's unit before storing, because Value is
            // always read as micro-candela per square metre.
            this.Value = dv.ConvertTo((DimUnitId)LuminanceUnit.MicrocandelaPerSquareMetre).Value;
        }
    }

    /// <summary>Represents the zero value of <see cref="LuminanceMicrocandelaPerSquareMetreValue"/>. This field is read-only.</summary>
    public static readonly LuminanceMicrocandelaPerSquareMetreValue Zero = new(0);
}
