using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// A dimension value that stores its value in <see cref="IlluminanceUnit.Picolux"/>.
/// </summary>
/// <remarks>
/// <para>Unless you need to control the unit of a dimension value exactly,
/// we recommend that you use the <see cref="IlluminanceValue"/>
/// structure that allows you to specify full unit information in serializable form.</para>
/// <para>This structure is fully compatible with the <see cref="IlluminanceValue"/> structure,
/// you can freely exchange the two.</para>
///
/// </remarks>
/// <seealso cref="IlluminanceValue"/>
/// <seealso cref="DimValue"/>
/// <seealso cref="IlluminanceFemtoluxValue"/>
[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(IlluminancePicoluxValueTypeConverter))]
public struct IlluminancePicoluxValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Implicit conversion from <see cref="IlluminancePicoluxValue"/> to <see cref="DimValue"/>.
    /// </summary>
    /// <remarks>
    /// <para>This conversion never fails.</para>
    ///
    /// </remarks>
    public static implicit operator DimValue(IlluminancePicoluxValue value)
    {
        // The unit is fixed by the type, so no conversion is done here; the number is passed
        // through together with the picolux unit id.
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Explicit conversion from <see cref="DimValue"/> to <see cref="IlluminancePicoluxValue"/>.
    /// </summary>
    /// <remarks>
    /// <para>This conversion fails if the underlying unit of the instance cannot
    /// be converted to the <see cref="IlluminanceUnit.Picolux"/> unit.</para>
    ///
    /// </remarks>
    public static explicit operator IlluminancePicoluxValue(DimValue value)
    {
        // Only the dimension is checked up front, so a value in lux, femtolux or any other
        // illuminance unit is accepted and rescaled; a length or time value fails here with
        // InvalidCastException instead of later inside ConvertTo.
        if (value.DimUnit.Dimension != Dimension.Illuminance)
            throw new InvalidCastException(
                string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Illuminance));
        // The stored number is always in picolux after this line; for example, 2 lux becomes 2e12
        // picolux, which is why very small or very large amounts can lose precision as doubles.
        return new IlluminancePicoluxValue(value.ConvertTo((DimUnitId)IlluminanceUnit.Picolux).Value);
    }

    /// <summary>
    /// Implicit conversion from <see cref="IlluminancePicoluxValue"/> to <see cref="IlluminanceValue"/>.
    /// </summary>
    /// <remarks>
    /// <para>This conversion never fails.</para>
    ///
    /// </remarks>
    public static implicit operator IlluminanceValue(IlluminancePicoluxValue value)
    {
        // The general value keeps the picolux unit, so turning it back through the opposite
        // conversion gives the same number with no rescaling.
        return new IlluminanceValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Implicit conversion from <see cref="IlluminanceValue"/> to <see cref="IlluminancePicoluxValue"/>.
    /// </summary>
    /// <remarks>
    /// <para>This conversion never fails.</para>
    ///
    /// </remarks>
    public static implicit operator IlluminancePicoluxValue(IlluminanceValue value)
    {
        // Any unit the general illuminance value carries is rescaled to picolux before it is
        // stored, because this type keeps no unit of its own.
        return new IlluminancePicoluxValue(value.ConvertTo(IlluminanceUnit.Picolux).Value);
    }

    /// <summary>
    /// Implicit conversion from <see cref="IlluminancePicoluxValue"/> to <see cref="double"/>.
    /// </summary>
    public static implicit operator double(IlluminancePicoluxValue value)
    {
        return value.Value;
    }

    /// <summary>
    /// Implicit conversion from <see cref="double"/> to <see cref="IlluminancePicoluxValue"/>.
    /// </summary>
    public static implicit operator IlluminancePicoluxValue(double value)
    {
        // The double is taken as picolux as it stands; 5.0 means 5 picolux, not 5 lux.
        return new IlluminancePicoluxValue(value);
    }

    /// <summary>
    /// The zero value of illuminance expressed in <see cref="IlluminanceUnit.Picolux"/> units.
    /// </summary>
    public static readonly IlluminancePicoluxValue Zero = new(0.0);

    /// <summary>
    /// Equality operator for two values.
    /// </summary>
    /// <remarks>
    /// <para>Two values can be compared even when they are expressed in different units.
    /// However, if they are incompatible, the values are compared in their original
    /// units.</para>
    ///
    /// </remarks>
    public static bool operator ==(IlluminancePicoluxValue left, IlluminancePicoluxValue right)
    {
        // Equality goes through the general value type, so its rules for mixed or incompatible
        // units apply here as well, not a plain double comparison.
        return (DimValue)left == (DimValue)right;
    }

    /// <summary>
    /// Inequality operator for two values.
    /// </summary>
    /// <remarks>
    /// <para>Two values can be compared even when they are expressed in different units.
    /// However, if they are incompatible, the values are compared in their original
    /// units.</para>
    ///
    /// </remarks>
    public static bool operator !=(IlluminancePicoluxValue left, IlluminancePicoluxValue right)
    {
        return (DimValue)left != (DimValue)right;
    }

    /// <summary>
    /// Less operator for two values.
    /// </summary>
    /// <remarks>
    /// <para>Two values can be compared even when they are expressed in different units.
    /// However, if they are incompatible, the values are compared in their original
    /// units.</para>
    ///
    /// </remarks>
    public static bool operator <(IlluminancePicoluxValue left, IlluminancePicoluxValue right)
    {
        // The ordering operators all go through the general value type, so that Equals,
        // GetHashCode and CompareTo keep to one rule.
        return (DimValue)left < (DimValue)right;
    }

    /// <summary>
    /// Less or equal operator for two values.
    /// </summary>
    /// <remarks>
    /// <para>Two values can be compared even when they are expressed in different units.
    /// However, if they are incompatible, the values are compared in their original
    /// units.</para>
    ///
    /// </remarks>
    public static bool operator <=(IlluminancePicoluxValue left, IlluminancePicoluxValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }

    /// <summary>
    /// Greater operator for two values.
    /// </summary>
    /// <remarks>
    /// <para>Two values can be compared even when they are expressed in different units.
    /// However, if they are incompatible, the values are compared in their original
    /// units.</para>
    ///
    /// </remarks>
    public static bool operator >(IlluminancePicoluxValue left, IlluminancePicoluxValue right)
    {
        return (DimValue)left > (DimValue)right;
    }

    /// <summary>
    /// Greater or equal operator for two values.
    /// </summary>
    /// <remarks>
    /// <para>Two values can be compared even when they are expressed in different units.
    /// However, if they are incompatible, the values are compared in their original
    /// units.</para>
    ///
    /// </remarks>
    public static bool operator >=(IlluminancePicoluxValue left, IlluminancePicoluxValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    /// <summary>
    /// Unary negation operator for the <see cref="IlluminancePicoluxValue"/> dimension value instance.
    /// </summary>
    public static IlluminancePicoluxValue operator -(IlluminancePicoluxValue dv)
    {
        // The sign changes with the unit left as it is; NaN stays NaN and zero becomes negative
        // zero as the double type does.
        return new IlluminancePicoluxValue(-dv.Value);
    }

    /// <summary>
    /// Dimension addition operator.
    /// </summary>
    /// <remarks>
    /// <para>The addition always produces a value with <see cref="IlluminanceUnit.Picolux"/>
    /// as the <see cref="IDimValue.DimUnit">dimension unit</see>.</para>
    ///
    /// <note>If the operation is not supported for the combination of dimension units of the two operands, it produces
    /// a <see cref="PhysicalOperationException"/> exception.
    /// Use <see cref="DimValue.IsOperationSupportedWith"/> method to check if the operation
    /// is supported.</note>
    ///
    /// </remarks>
    public static IlluminancePicoluxValue operator +(IlluminancePicoluxValue left, IlluminancePicoluxValue right)
    {
        // The sum is worked out by the general value type and then forced back to picolux through
        // the explicit conversion, so its dimension check runs on the result.
        return (IlluminancePicoluxValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Dimension subtraction operator.
    /// </summary>
    /// <remarks>
    /// <para>The subtraction always produces a value with <see cref="IlluminanceUnit.Picolux"/>
    /// as the <see cref="IDimValue.DimUnit">dimension unit</see>.</para>
    ///
    /// <note>If the operation is not supported for the combination of dimension units of the two operands, it produces
    /// a <see cref="PhysicalOperationException"/> exception.
    /// Use <see cref="DimValue.IsOperationSupportedWith"/> method to check if the operation
    /// is supported.</note>
    ///
    /// </remarks>
    public static IlluminancePicoluxValue operator -(IlluminancePicoluxValue left, IlluminancePicoluxValue right)
    {
        // As with addition, the result goes back through the explicit conversion, so it is always
        // stored in picolux.
        return (IlluminancePicoluxValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Dimension scalar multiplication operator.
    /// </summary>
    /// <remarks>
    /// <para>The multiplication never fails.</para>
    ///
    /// </remarks>
    public static IlluminancePicoluxValue operator *(IlluminancePicoluxValue left, double right)
    {
        // Scaling by a plain number leaves the dimension unchanged, so the general value type is
        // not needed and the unit stays picolux.
        return new IlluminancePicoluxValue(left.Value * right);
    }

    /// <summary>
    /// Dimension scalar multiplication operator.
    /// </summary>
    /// <remarks>
    /// <para>The multiplication never fails.</para>
    ///
    /// </remarks>
    public static IlluminancePicoluxValue operator *(double left, IlluminancePicoluxValue right)
    {
        return new IlluminancePicoluxValue(left * right.Value);
    }

    /// <summary>
    /// Dimension multiplication operator.
    /// </summary>
    /// <remarks>
    /// <note>If the operation is not supported for the combination of dimension units of the two operands, it produces
    /// a <see cref="PhysicalOperationException"/> exception.
    /// Use <see cref="DimValue.IsOperationSupportedWith"/> method to check if the operation
    /// is supported.</note>
    ///
    /// </remarks>
    public static DimValue operator *(IlluminancePicoluxValue left, DimValue right)
    {
        // The product may have a different dimension, for example illuminance times time, so it is
        // returned as a general value and not as this type.
        return (DimValue)left * right;
    }

    /// <summary>
    /// Dimension scalar division operator.
    /// </summary>
    /// <remarks>
    /// <para>The division never fails.</para>
    ///
    /// </remarks>
    public static IlluminancePicoluxValue operator /(IlluminancePicoluxValue left, double right)
    {
        // A zero divisor gives infinity or NaN under double rules and does not throw; the round
        // trip through the general value keeps picolux as the unit.
        return (IlluminancePicoluxValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    /// <summary>
    /// Dimension division operator.
    /// </summary>
    /// <remarks>
    /// <note>If the operation is not supported for the combination of dimension units of the two operands, it produces
    /// a <see cref="PhysicalOperationException"/> exception.
    /// Use <see cref="DimValue.IsOperationSupportedWith"/> method to check if the operation
    /// is supported.</note>
    ///
    /// </remarks>
    public static DimValue operator /(double left, IlluminancePicoluxValue right)
    {
        // The number is wrapped as dimensionless so that the general division yields an inverse
        // illuminance and not another illuminance.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    /// <summary>
    /// Dimension division operator.
    /// </summary>
    /// <remarks>
    /// <note>If the operation is not supported for the combination of dimension units of the two operands, it produces
    /// a <see cref="PhysicalOperationException"/> exception.
    /// Use <see cref="DimValue.IsOperationSupportedWith"/> method to check if the operation
    /// is supported.</note>
    ///
    /// </remarks>
    public static DimValue operator /(IlluminancePicoluxValue left, DimValue right)
    {
        return (DimValue)left / right;
    }

    /// <summary>
    /// Try parsing a string as <see cref="IlluminancePicoluxValue"/>.
    /// </summary>
    /// <param name="s">The string to parse.</param>
    /// <param name="dv">The parsed value.</param>
    /// <returns><c>true</c> if the string was successfully parsed.</returns>
    public static bool TryParse(string s, out IlluminancePicoluxValue dv)
    {
        // Text with no unit is read as picolux by default; text that names another illuminance
        // unit is rescaled by the cast below.
        if (DimValue.TryParse(s, IlluminancePicoluxUnit.Instance.Id, out var result))
        {
            // The cast can still throw when the text names a unit of another dimension, so this
            // method does not always return false for bad input.
            dv = (IlluminancePicoluxValue)result;
            return true;
        }

        // On failure the out value is zero picolux, which cannot be told apart from a parsed "0".
        dv = default;
        return false;
    }

    /// <summary>
    /// Try parsing a string as <see cref="IlluminancePicoluxValue"/>.
    /// </summary>
    /// <param name="s">The string to parse.</param>
    /// <param name="provider">The speciic format provider to use. Use <c>null</c> for the default configuration.</param>
    /// <param name="preferences">A set of user preferences that determine the format of the output string.</param>
    /// <param name="dv">The parsed value.</param>
    /// <returns><c>true</c> if the string was successfully parsed.</returns>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out IlluminancePicoluxValue dv)
    {
        // Same as the shorter overload, with culture and user preferences passed through to the
        // parser.
        if (DimValue.TryParse(s, provider, preferences, IlluminancePicoluxUnit.Instance.Id, out var result))
        {
            dv = (IlluminancePicoluxValue)result;
            return true;
        }

        dv = default;
        return false;
    }

    /// <summary>
    /// Parse a string as <see cref="IlluminancePicoluxValue"/>.
    /// </summary>
    /// <param name="s">The string to parse.</param>
    /// <returns>The parsed value.</returns>
    public static IlluminancePicoluxValue Parse(string s)
    {
        // Throws for text that cannot be parsed; a unit from another dimension fails in the cast
        // and not in the parser.
        return (IlluminancePicoluxValue)DimValue.Parse(s, IlluminancePicoluxUnit.Instance.Id);
    }

    /// <summary>
    /// Parse a string as <see cref="IlluminancePicoluxValue"/>.
    /// </summary>
    /// <param name="s">The string to parse.</param>
    /// <param name="provider">The specific format provider to use. Use <c>null</c> for the default configuration.</param>
    /// <param name="preferences">A set of user preferences that determine the format of the output string.</param>
    /// <returns>The parsed value.</returns>
    public static IlluminancePicoluxValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        return (IlluminancePicoluxValue)DimValue.Parse(s, IlluminancePicoluxUnit.Instance.Id, provider, preferences);
    }

    /// <summary>
    /// A constructor that initializes the <see cref="IlluminancePicoluxValue"/> instance with the <paramref name="value" />.
    /// </summary>
    /// <param name="value">Numeric value to initialize the instance with.</param>
    public IlluminancePicoluxValue(double value)
    {
        Value = value;
    }

    /// <summary>
    /// A constructor that initializes the <see cref="IlluminancePicoluxValue"/> instance by parsing the <paramref name="s"/> string.
    /// </summary>
    /// <param name="s">A string to be parsed as an instance of <see cref="IlluminancePicoluxValue"/>.</param>
    /// <param name="provider">The specific format provider to use. Use <c>null</c> for the default configuration.</param>
    /// <param name="preferences">A set of user preferences that determine the format of the output string.</param>
    public IlluminancePicoluxValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        var result = DimValue.Parse(s, (DimUnitId)IlluminanceUnit.Picolux, provider, preferences);
        // The parsed value is rescaled to picolux, so this instance never keeps the unit written
        // in the text.
        Value = result.ConvertTo((DimUnitId)IlluminanceUnit.Picolux).Value;
    }

    /// <summary>
    /// The numeric value expressed in <see cref="IlluminanceUnit.Picolux"/> units.
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// The unit of the value, always <see cref="IlluminanceUnit.Picolux"/>.
    /// </summary>
    public IlluminanceUnit Unit => IlluminanceUnit.Picolux;

    /// <summary>
    /// The identifier of the unit of the value.
    /// </summary>
    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// The unit description of the value.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

    /// <summary>
    /// Serialized value of the dimension vale.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        // The stored text carries the number together with its unit, so it can be read back even
        // by a type fixed to a different illuminance unit.
        get => ToInvariantAsIsString();
        set
        {
            // Invariant culture keeps the stored text the same on every machine, and null
            // preferences stop user settings from changing how it is read.
            var result = DimValue.Parse(value, Dimension.Illuminance, CultureInfo.InvariantCulture, null);
            // Text written in femtolux or lux is rescaled here, so values can be exchanged between
            // the fixed-unit illuminance types.
            Value = result.ConvertTo((DimUnitId)IlluminanceUnit.Picolux).Value;
        }
    }


    /// <summary>
    /// Returns an absolute value of the <see cref="IlluminancePicoluxValue"/> instance.
    /// </summary>
    public IlluminancePicoluxValue Abs()
    {
        return new IlluminancePicoluxValue(Math.Abs(Value));
    }

    /// <summary>
    /// Returns the value converted to <see cref="IlluminanceUnit.Lux"/>
    /// units.
    /// </summary>
    public IlluminanceValue ToStandardUnit()
    {
        // Returns without conversion only when the picolux unit is itself marked as the standard
        // unit in the repository.
        if (((IDimValue)this).DimUnit.IsStandard)
            return this;

        // The result is a general illuminance value, so it can carry lux, which this type could
        // not.
        return (IlluminanceValue)DimUnitConverter.Convert(this, (DimUnitId)IlluminanceUnit.Lux);
    }

    /// <summary>
    /// Returns the value converted to the given unit.
    /// </summary>
    public IlluminanceValue ConvertTo(IlluminanceUnit unit)
    {
        return (IlluminanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
    }

    /// <summary>
    /// Checks if the value can be converted to the unit given by the unit ID.
    /// </summary>
    /// <remarks>
    /// <note>The <see cref="IlluminancePicoluxValue"/> cannot represent a value with dimension units
    /// other than <see cref="IlluminanceUnit.Picolux"/>, even if its <see cref="IlluminancePicoluxValue.Unit"/> can be converted
    /// to the given unit.</note>
    /// </remarks>
    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        // Only the source and target units are checked; the value itself has no effect on the
        // answer.
        return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
    }

    /// <summary>
    /// Returns the new IDimValue value converted to the given unit.
    /// </summary>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        // The converted value can have any unit and is not limited to picolux.
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    /// <summary>
    /// Returns this instance unchanged, since its unit is fixed.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        // A fixed-unit type cannot pick a better unit, so the preferred system is ignored.
        return this;
    }

    /// <summary>
    /// Returns a relative order between this instance and other object of the <see cref="IDimValue"/> type.
    /// </summary>
    /// <param name="other">A value with the <see cref="IDimValue"/> interface.</param>
    /// <returns>-1, 1, or 0</returns>
    public int CompareTo(object other)
    {
        // Objects that are not dimension values, null included, compare as equal, so sorting a
        // mixed list will not throw.
        if (other is not IDimValue value)
            return 0;

        // Wrapping the other value as a general value lets it be compared in whatever unit it
        // carries.
        var o = new DimValue(value);
        if (this < o)
            return -1;
        if (this > o)
            return 1;
        // Reached for equal values and also when neither operator holds, as happens with NaN.
        return 0;
    }

    /// <summary>
    /// Determines whether the specified System.Object is equal to the current System.Object.
    /// </summary>
    /// <returns>
    /// true if the specified System.Object is equal to the current System.Object; otherwise, false.
    /// </returns>
    /// <param name="obj">The System.Object to compare with the current System.Object.</param>
    public override bool Equals(object obj)
    {
        // Equality is left to the general value type so that it matches the operators and the hash
        // code.
        return ((DimValue)this).Equals(obj);
    }

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    /// <returns>
    /// A hash code for the current System.Object.
    /// </returns>
    public override int GetHashCode()
    {
        // The hash comes from the general value, so it has to stay in step with Equals there.
        return ((DimValue)this).GetHashCode();
    }

    /// <summary>
    /// Returns a string that represents the current object using the invariant culture.
    /// </summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString()
    {
        // The true argument is passed on every ToString overload so they all format in the same
        // way.
        return ((DimValue)this).ToString(true);
    }

    /// <summary>
    /// Returns a string that represents the current object formatted according to the provided specific culture information.
    /// </summary>
    /// <param name="provider">The format information and the unit system preference.</param>
    /// <param name="preferences">A set of user preferences.</param>
    /// <returns>A string that represents the current object.</returns>
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
    {
        return ((DimValue)this).ToString(provider, preferences, true);
    }

    /// <summary>
    /// Returns a string that represents the current object formatted according to the given format string.
    /// </summary>
    public string ToString(string format)
    {
        return ((DimValue)this).ToString(format, true);
    }

    /// <summary>
    /// Returns a string that represents the current object formatted according to the given format string.
    /// </summary>
    public string ToString(string format, IFormatProvider provider)
    {
        return ((DimValue)this).ToString(format, provider, true);
    }

    /// <summary>
    /// Returns a string that represents the current object formatted according to the given format string.
    /// </summary>
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
    {
        return ((DimValue)this).ToString(format, provider, preferences, true);
    }

    /// <summary>
    /// Prints a string that represents the current object formatted according to a reasonable default number of digits.
    /// </summary>
    public string ToInvariantAsIsString()
    {
        return ((DimValue)this).ToInvariantAsIsString();
    }

    /// <inheritdoc />
    TypeCode IConvertible.GetTypeCode()
    {
        // Object is returned because this type has no TypeCode of its own; callers must use
        // ToType.
        return TypeCode.Object;
    }

    /// <inheritdoc />
    bool IConvertible.ToBoolean(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    byte IConvertible.ToByte(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    char IConvertible.ToChar(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    DateTime IConvertible.ToDateTime(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    decimal IConvertible.ToDecimal(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    short IConvertible.ToInt16(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    int IConvertible.ToInt32(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    long IConvertible.ToInt64(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    sbyte IConvertible.ToSByte(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    float IConvertible.ToSingle(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    string IConvertible.ToString(IFormatProvider provider)
    {
        // Formats the same way as the public overload, with default preferences.
        return ToString(provider, null);
    }

    /// <inheritdoc />
    ushort IConvertible.ToUInt16(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    uint IConvertible.ToUInt32(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    ulong IConvertible.ToUInt64(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    double IConvertible.ToDouble(IFormatProvider provider)
    {
        // The raw picolux number is returned with no rescaling to lux.
        return Value;
    }

    /// <inheritdoc />
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        // The type checks run from the most specific upward; IDimValue is handed a general value
        // and not this struct.
        if (conversionType == typeof(IlluminanceValue))
            return (IlluminanceValue)this;
        if (conversionType == typeof(double))
            return ((IConvertible)this).ToDouble(provider);
        if (conversionType == typeof(DimValue))
            return (DimValue)this;
        if (conversionType == typeof(IDimValue))
            return (DimValue)this;
        // Other fixed-unit illuminance types are created through their double constructor, with
        // the value first rescaled to the unit each one uses.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) &&
            unit.Dimension == Dimension.Illuminance)
        {
            return Activator.CreateInstance(conversionType,
                new object[] { DimUnitConverter.Convert(this, unit.Id).Value });
        }

        // Any other target type is refused, including types of units in other dimensions.
        throw new NotSupportedException();
    }

}
