using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// Represents a value with a <see cref="DecibelWattDecibelWattUnit"/> dimensional unit.
/// </summary>
[Serializable]
[DataContract(Namespace = Melnotro.Data.Dimensional.DimValue.DataContractNamespace)]
[TypeConverter(typeof(DecibelWattDecibelWattValueTypeConverter))]
public struct DecibelWattDecibelWattValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Converts <paramref name="value" /> from <see cref="DecibelWattUnit.DecibelWatt"/> dimensional unit to a <see cref="DimValue"/>.
    /// </summary>
    /// <param name="value">A <see cref="DecibelWattDecibelWattValue" /> structure.</param>
    /// <returns>An object that represents the converted value.</returns>
    public static implicit operator DimValue(DecibelWattDecibelWattValue value)
    {
        return new DimValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Converts <paramref name="value" /> to a <see cref="DecibelWattDecibelWattValue"/>.
    /// </summary>
    /// <param name="value">A <see cref="DimValue" />.</param>
    /// <exception cref="InvalidCastException">Dimensional unit of <paramref name="value"/> is incompatible with <see cref="Dimension.DecibelWatt"/>.</exception>
    /// <returns>An object that represents the converted value.</returns>
    public static explicit operator DecibelWattDecibelWattValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.DecibelWatt)
        {
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.DecibelWatt));
        }
        // Any decibel-watt unit is accepted, and the number is converted to DecibelWatt because
        // this type stores only that unit.
        return new DecibelWattDecibelWattValue(value.ConvertTo(DecibelWattUnit.DecibelWatt).Value);
    }

    /// <summary>
    /// Converts <paramref name="value" /> to a <see cref="DecibelWattValue"/>.
    /// </summary>
    /// <param name="value">A <see cref="DecibelWattDecibelWattValue" /> structure.</param>
    /// <returns>An object that represents the converted value.</returns>
    public static implicit operator DecibelWattValue(DecibelWattDecibelWattValue value)
    {
        // No conversion is needed because Unit is always DecibelWatt here.
        return new DecibelWattValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Converts <paramref name="value" /> to a <see cref="DecibelWattDecibelWattValue"/>.
    /// </summary>
    /// <param name="value">A <see cref="DecibelWattValue" />.</param>
    /// <returns>An object that represents the converted value.</returns>
    public static implicit operator DecibelWattDecibelWattValue(DecibelWattValue value)
    {
        // Implicit, yet it converts, so a value in another decibel-watt unit changes its number on
        // the way in.
        return new DecibelWattDecibelWattValue(value.ConvertTo(DecibelWattUnit.DecibelWatt).Value);
    }

    /// <summary>
    /// Converts <paramref name="value" /> to its <see cref="double"/> equivalent.
    /// </summary>
    /// <param name="value">A <see cref="DecibelWattDecibelWattValue" /> structure.</param>
    /// <returns>An object that represents the converted value.</returns>
    public static implicit operator double(DecibelWattDecibelWattValue value)
    {
        // The plain number is always in DecibelWatt because the unit is fixed.
        return value.Value;
    }

    /// <summary>
    /// Converts <paramref name="value" /> to a <see cref="DecibelWattDecibelWattValue"/>.
    /// </summary>
    /// <param name="value">A value in <see cref="DecibelWattUnit.DecibelWatt"/>.</param>
    /// <returns>An object that represents the converted value.</returns>
    public static implicit operator DecibelWattDecibelWattValue(double value)
    {
        // The double is taken as already in DecibelWatt; no check or conversion is done.
        return new DecibelWattDecibelWattValue(value);
    }

    /// <summary>
    /// Tests for equality between two <see cref="DecibelWattDecibelWattValue" /> objects.
    /// </summary>
    /// <param name="left">The first value to compare.</param>
    /// <param name="right">The second value to compare.</param>
    /// <returns><c>true</c> if <paramref name="left" /> has the same value and unit as <paramref name="right" />;
    /// otherwise, <c>false</c>.</returns>
    public static bool operator ==(DecibelWattDecibelWattValue left, DecibelWattDecibelWattValue right)
    {
        return (DimValue) left == (DimValue) right;
    }

    /// <summary>
    /// Tests for inequality between two <see cref="DecibelWattDecibelWattValue" /> objects.
    /// </summary>
    /// <param name="left">The first value to compare.</param>
    /// <param name="right">The second value to compare.</param>
    /// <returns><c>true</c> if <paramref name="left" /> has a different value or unit than <paramref name="right" />;
    /// otherwise, <c>false</c>.</returns>
    public static bool operator !=(DecibelWattDecibelWattValue left, DecibelWattDecibelWattValue right)
    {
        return (DimValue) left != (DimValue) right;
    }

    /// <summary>
    /// Tests whether value <paramref name="left"/> is less than value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">The first value to compare.</param>
    /// <param name="right">The second value to compare.</param>
    /// <returns><c>true</c> if <paramref name="left"/> is less than value <paramref name="right"/>;
    /// otherwise, <c>false</c>.</returns>
    public static bool operator <(DecibelWattDecibelWattValue left, DecibelWattDecibelWattValue right)
    {
        return (DimValue) left < (DimValue) right;
    }

    /// <summary>
    /// Tests whether value <paramref name="left"/> is less than or equal to value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">The first value to compare.</param>
    /// <param name="right">The second value to compare.</param>
    /// <returns><c>true</c> if <paramref name="left"/> is less than or equal to value <paramref name="right"/>;
    /// otherwise, <c>false</c>.</returns>
    public static bool operator <=(DecibelWattDecibelWattValue left, DecibelWattDecibelWattValue right)
    {
        return (DimValue) left <= (DimValue) right;
    }

    /// <summary>
    /// Tests whether value <paramref name="left"/> is greater than value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">The first value to compare.</param>
    /// <param name="right">The second value to compare.</param>
    /// <returns><c>true</c> if <paramref name="left"/> is greater than value <paramref name="right"/>;
    /// otherwise, <c>false</c>.</returns>
    public static bool operator >(DecibelWattDecibelWattValue left, DecibelWattDecibelWattValue right)
    {
        return (DimValue) left > (DimValue) right;
    }

    /// <summary>
    /// Tests whether value <paramref name="left"/> is greater than or equal to value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">The first value to compare.</param>
    /// <param name="right">The second value to compare.</param>
    /// <returns><c>true</c> if <paramref name="left"/> is greater than or equal to value <paramref name="right"/>;
    /// otherwise, <c>false</c>.</returns>
    public static bool operator >=(DecibelWattDecibelWattValue left, DecibelWattDecibelWattValue right)
    {
        return (DimValue) left >= (DimValue) right;
    }

    /// <summary>
    /// Unary minus change the sign.
    /// </summary>
    /// <param name="dv">The operand of the operator.</param>
    /// <returns>The negated value</returns>
    public static DecibelWattDecibelWattValue operator -(DecibelWattDecibelWattValue dv)
    {
        // Negation keeps the fixed unit, so -(3) is -3 dBW.
        return new DecibelWattDecibelWattValue(-dv.Value);
    }

    /// <summary>
    /// Adds the value <paramref name="left"/> to the value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">Left value.</param>
    /// <param name="right">Right value.</param>
    /// <returns>The sum of the value <paramref name="left"/> and the value <paramref name="right"/>.</returns>
    /// <exception cref="DimUnitException">If the two operands are incompatible.</exception>
    public static DecibelWattDecibelWattValue operator +(DecibelWattDecibelWattValue left, DecibelWattDecibelWattValue right)
    {
        // Both operands are in DecibelWatt, and the explicit cast converts the DimValue result
        // back to DecibelWatt if its unit differs.
        return (DecibelWattDecibelWattValue) ((DimValue) left + (DimValue) right);
    }

    /// <summary>
    /// Subtracts the value <paramref name="right"/> from the value <paramref name="left"/>.
    /// </summary>
    /// <param name="left">Left value.</param>
    /// <param name="right">Right value.</param>
    /// <returns>The difference between the value <paramref name="left"/> and the value <paramref name="right"/>.</returns>
    /// <exception cref="DimUnitException">If the two operands are incompatible.</exception>
    public static DecibelWattDecibelWattValue operator -(DecibelWattDecibelWattValue left, DecibelWattDecibelWattValue right)
    {
        return (DecibelWattDecibelWattValue) ((DimValue) left - (DimValue) right);
    }

    /// <summary>
    /// Multiplies value <paramref name="left"/> by the value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">Left value.</param>
    /// <param name="right">Right value.</param>
    /// <returns>The product of value <paramref name="left"/> and value <paramref name="right"/>.</returns>
    public static DecibelWattDecibelWattValue operator *(DecibelWattDecibelWattValue left, double right)
    {
        return new DecibelWattDecibelWattValue(left.Value * right);
    }

    /// <summary>
    /// Multiplies value <paramref name="left"/> by the value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">Left value.</param>
    /// <param name="right">Right value.</param>
    /// <returns>The product of value <paramref name="left"/> and value <paramref name="right"/>.</returns>
    public static DecibelWattDecibelWattValue operator *(double left, DecibelWattDecibelWattValue right)
    {
        return new DecibelWattDecibelWattValue(left * right.Value);
    }

    /// <summary>
    /// Multiplies value <paramref name="left"/> by the value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">Left value.</param>
    /// <param name="right">Right value.</param>
    /// <returns>The product of value <paramref name="left"/> and value <paramref name="right"/>.</returns>
    /// <exception cref="DimUnitException">Product does not exist in the dimensional unit map.</exception>
    public static DimValue operator *(DecibelWattDecibelWattValue left, DimValue right)
    {
        return (DimValue) left * right;
    }

    /// <summary>
    /// Divides value <paramref name="left"/> by the value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">Left value, i.e., the dividend.</param>
    /// <param name="right">Right value, i.e., the divisor.</param>
    /// <returns>The quotient of value <paramref name="left"/> divided by value <paramref name="right"/>.</returns>
    /// <exception cref="DimUnitException">Quotient does not exist in the dimensional unit map.</exception>
    /// <exception cref="DivideByZeroException">The value of <paramref name="right"/> is zero.</exception>
    public static DecibelWattDecibelWattValue operator /(DecibelWattDecibelWattValue left, double right)
    {
        // Dividing by zero gives an infinity or NaN from double arithmetic before the cast.
        return (DecibelWattDecibelWattValue) new DimValue(left.Value / right, left.Unit);
    }

    /// <summary>
    /// Divides value <paramref name="left"/> by the value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">Left value, i.e., the dividend.</param>
    /// <param name="right">Right value, i.e., the divisor.</param>
    /// <returns>The quotient of value <paramref name="left"/> divided by value <paramref name="right"/>.</returns>
    /// <exception cref="DimUnitException">Quotient does not exist in the dimensional unit map.</exception>
    /// <exception cref="DivideByZeroException">The value of <paramref name="right"/> is zero.</exception>
    public static DimValue operator /(double left, DecibelWattDecibelWattValue right)
    {
        // The dividend is made dimensionless so DimValue decides the quotient's unit; the result
        // stays a DimValue.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
    }

    /// <summary>
    /// Divides value <paramref name="left"/> by the value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">Left value, i.e., the dividend.</param>
    /// <param name="right">Right value, i.e., the divisor.</param>
    /// <returns>The quotient of value <paramref name="left"/> divided by value <paramref name="right"/>.</returns>
    /// <exception cref="DimUnitException">Quotient does not exist in the dimensional unit map.</exception>
    /// <exception cref="DivideByZeroException">The value of <paramref name="right"/> is zero.</exception>
    public static DimValue operator /(DecibelWattDecibelWattValue left, DimValue right)
    {
        return (DimValue) left / right;
    }

    /// <summary>
    /// Converts the specified string representation to a value with a <see cref="DecibelWattDecibelWattUnit"/> dimensional unit equivalent.
    /// A return value indicates whether the conversion succeeded or failed.
    /// </summary>
    /// <remarks>The method ignores leading and trailing white spaces.</remarks>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <param name="dv">The parsed value.</param>
    /// <returns><c>true</c> if <paramref name="s"/> was converted successfully; otherwise, <c>false</c>.</returns>
    /// <exception cref="T:System.ArgumentNullException"> is <langword>null</langword>
    /// or an empty string.</exception>
    public static bool TryParse(string s, out DecibelWattDecibelWattValue dv)
    {
        // Parsing is tied to the DecibelWattDecibelWattUnit id; the cast converts whatever is
        // parsed to DecibelWatt.
        if (DimValue.TryParse(s, DecibelWattDecibelWattUnit.Instance.Id, out DimValue val))
        {
            dv = (DecibelWattDecibelWattValue) val;
            return true;
        }
        dv = default;
        return false;
    }

    /// <summary>
    /// Converts the specified string representation to a value with a <see cref="DecibelWattDecibelWattUnit"/> dimensional unit equivalent.
    /// A return value indicates whether the conversion succeeded or failed.
    /// </summary>
    /// <remarks>The method ignores leading and trailing white spaces.</remarks>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <param name="provider">A object that supplies culture-specific parsing information about <paramref name="s"/>.</param>
    /// <param name="preferences">Dimensional type preference settings.</param>
    /// <param name="dv">The parsed value.</param>
    /// <returns><c>true</c> if <paramref name="s"/> was converted successfully; otherwise, <c>false</c>.</returns>
    /// <exception cref="T:System.ArgumentNullException"> and <paramref name="provider"/> are <langword>null</langword>
    /// or empty string.</exception>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DecibelWattDecibelWattValue dv)
    {
        if (DimValue.TryParse(s, provider, preferences, DecibelWattDecibelWattUnit.Instance.Id, out DimValue val))
        {
            dv = (DecibelWattDecibelWattValue) val;
            return true;
        }
        dv = default;
        return false;
    }

    /// <summary>
    /// Converts a string representation of a dimensional value
    /// with the specified <see cref="IDimUnit"/> to its <see cref="DecibelWattDecibelWattValue"/> equivalent.
    /// An exception occurs if the operation fails.
    /// </summary>
    /// <remarks>The method ignores leading and trailing white spaces.</remarks>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <returns>A <see cref="DecibelWattDecibelWattValue"/> value that is equivalent to the value contained in <paramref name="s"/>.</returns>
    /// <exception cref="T:System.ArgumentNullException"> is <langword>null</langword>
    /// or an empty string.</exception>
    /// <exception cref="DimValueParseException"> <paramref name="s"/> contains an invalid numeric and/or unit expression.</exception>
    public static DecibelWattDecibelWattValue Parse(string s)
    {
        // Errors from DimValue.Parse are not caught and reach the caller.
        return (DecibelWattDecibelWattValue) DimValue.Parse(s, DecibelWattDecibelWattUnit.Instance.Id);
    }

    /// <summary>
    /// Converts a string representation of a dimensional value
    /// with the specified <see cref="IFormatProvider"/> and <see cref="IDimPreferences"/> to its <see cref="DecibelWattDecibelWattValue"/> equivalent.
    /// An exception occurs if the operation fails.
    /// </summary>
    /// <remarks>The method ignores leading and trailing white spaces.</remarks>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <param name="provider">A string containing a dimensional value to convert.</param>
    /// <param name="preferences">Dimensional type preference settings.</param>
    /// <returns>A <see cref="DecibelWattDecibelWattValue"/> value that is equivalent to the value contained in <paramref name="s"/>.</returns>
    /// <exception cref="T:System.ArgumentNullException"> or <paramref name="provider"/>
    /// <langword>null</langword> or empty string.</exception>
    /// <exception cref="DimValueParseException"> <paramref name="s"/> contains an invalid numeric and/or unit expression.</exception>
    public static DecibelWattDecibelWattValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = default)
    {
        return (DecibelWattDecibelWattValue) DimValue.Parse(s, DecibelWattDecibelWattUnit.Instance.Id, provider, preferences);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DecibelWattDecibelWattValue"/> struct.
    /// </summary>
    /// <param name="value">Value in <see cref="DecibelWattUnit.DecibelWatt"/>.</param>
    public DecibelWattDecibelWattValue(double value)
    {
        Value = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DecibelWattDecibelWattValue"/> struct.
    /// </summary>
    /// <param name="s">Dimensional value string representation.</param>
    /// <param name="provider">Format provider; if not specified, use the current culture.</param>
    /// <param name="preferences">Dimensional type preference settings.</param>
    /// <exception cref="DimValueParseException"> cannot be parsed.</exception>
    public DecibelWattDecibelWattValue(string s, IFormatProvider provider = default, IDimPreferences preferences = default)
    {
        var dimValue = DimValue.Parse(s, (DimUnitId)DecibelWattUnit.DecibelWatt, provider, preferences);
        Value = dimValue.ConvertTo(DecibelWattUnit.DecibelWatt).Value;
    }

    /// <summary>
    /// Gets or sets the numerical value.
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// Gets <see cref="DecibelWattUnit.DecibelWatt"/> dimensional unit.
    /// </summary>
    public DecibelWattUnit Unit => DecibelWattUnit.DecibelWatt;

    DimUnitId IDimValue.DimUnitId => Unit;
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

    /// <summary>
    /// Absolute value of this dimension value.
    /// </summary>
    /// <returns>The absolute value of this dimension value.</returns>
    public DecibelWattDecibelWattValue Abs()
    {
        return new DecibelWattDecibelWattValue(Math.Abs(Value));
    }

    /// <summary>
    /// Convert to this dimension value to its standard unit.
    /// </summary>
    /// <returns>Dimension value converted to its standard unit.</returns>
    public DecibelWattValue ToStandardUnit()
    {
        // The result is a DecibelWattValue, not this type, because ToStandardUnit and ConvertTo
        // may return other units.
        return ((IDimValue) this).DimUnit.IsStandard ? this : (DecibelWattValue) DimUnitConverter.Convert((DimValue) this, DecibelWattUnit.DecibelWatt);
    }

    /// <summary>
    /// Convert to this dimension value to the specifed unit.
    /// </summary>
    /// <param name="unit">Target dimensional unit.</param>
    /// <returns>Dimension value converted to the specified unit.</returns>
    public DecibelWattValue ConvertTo(DecibelWattUnit unit)
    {
        return (DecibelWattValue) DimUnitConverter.Convert((DimValue) this, unit);
    }

    /// <summary>
    /// Determines whether converting to the specified dimensional unit is possible.
    /// </summary>
    /// <param name="dimUnitId">Dimensional unit id.</param>
    /// <returns><c>true</c> if it can convert to the specified unit; otherwise <c>false</c>.</returns>
    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert(Unit, dimUnitId);
    }

    /// <summary>
    /// Convert to this dimension value to the specifed unit.
    /// </summary>
    /// <param name="dimUnitId">Target dimensional unit.</param>
    /// <returns>Dimension value converted to the specified unit.</returns>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert((DimValue) this, dimUnitId);
    }
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        // Automatic unit choice returns this value unchanged because its unit is fixed.
        return this;
    }

    /// <summary>
    /// Compares this instance to a specified object and returns an indication of their relative values.
    /// </summary>
    /// <param name="other">An object to compare, or <c>null</c>.</param>
    /// <returns>A 32-bit signed integer that indicates whether this instance is less than, equal to,
    /// or greater than the <paramref name="other"/>.</returns>
    public int CompareTo(object other)
    {
        // A non-IDimValue, including null, compares as equal (0) instead of throwing.
        if (other is not IDimValue)
        {
            return 0;
        }
        var o = new DimValue((IDimValue) other);
        if ((DimValue) this < o)
        {
            return -1;
        }
        if ((DimValue) this > o)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Determines whether the specified <see cref="object" />, is equal to this instance.
    /// </summary>
    /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
    /// <returns>True if the specified <see cref="object" /> is equal to this instance; otherwise, false.</returns>
    public override bool Equals(object obj)
    {
        return ((DimValue) this).Equals(obj);
    }

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    /// <returns>
    /// A hash code for the current <see cref="T:System.Object" />.
    /// </returns>
    public override int GetHashCode()
    {
        return ((DimValue) this).GetHashCode();
    }

    /// <summary>
    /// Depicts the current object in a human-readable format.
    /// </summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString()
    {
        // True is passed to every DimValue formatting call in this type, where DecibelWattValue
        // passes false.
        return ((DimValue) this).ToString(true);
    }

    /// <summary>
    /// Depicts the current object in a human-readable format.
    /// </summary>
    /// <param name="provider">Format provider; if not specified, the current culture is used.</param>
    /// <param name="preferences">Dimensional type preference settings.</param>
    /// <returns>A string that represents the current object.</returns>
    public string ToString(IFormatProvider provider, IDimPreferences preferences = default)
    {
        return ((DimValue) this).ToString(provider, preferences, true);
    }

    /// <summary>
    /// Depicts the current object in a human-readable format.
    /// </summary>
    /// <param name="format">The format to use, or <see langword="null" /> to use the default format defined for the type of the <see cref="T:System.IFormattable" /> implementation.</param>
    /// <returns>A string that represents the current object.</returns>
    public string ToString(string format)
    {
        return ((DimValue) this).ToString(format, true);
    }

    /// <summary>
    /// Depicts the current object in a human-readable format.
    /// </summary>
    /// <param name="format">The format to use, or <see langword="null" /> to use the default format defined for the type of the <see cref="T:System.IFormattable" /> implementation.</param>
    /// <param name="provider">Format provider; if not specified, use the current culture.</param>
    /// <returns>A string that represents the current object.</returns>
    public string ToString(string format, IFormatProvider provider)
    {
        return ((DimValue) this).ToString(format, provider, true);
    }

    /// <summary>
    /// Depicts the current object in a human-readable format.
    /// </summary>
    /// <param name="format">The format to use, or <see langword="null" /> to use the default format defined for the type of the <see cref="T:System.IFormattable" /> implementation.</param>
    /// <param name="provider">Format provider; if not specified, use the current culture.</param>
    /// <param name="preferences">Dimensional type preference settings.</param>
    /// <returns>A string that represents the current object.</returns>
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
    {
        return ((DimValue) this).ToString(format, provider, preferences, true);
    }

    /// <summary>
    /// Depicts this value as that contains &lt;value&gt;|&lt;unit&gt; pair where&lt;unit&gt; is the
    /// string that represents this value as is, i.e. is not converted no any other but its original
    /// unit of measure and numeric value represenation used is the representation used by the
    /// <see cref="CultureInfo.InvariantCulture"/>.
    /// </summary>
    /// <remarks>
    /// The representation depicted by this method can be deserialized by <see cref="Parse(string)"/>.
    /// </remarks>
    /// <returns>String that depicts this value as is according to the invariant culture.</returns>
    public string ToInvariantAsIsString()
    {
        return ((DimValue) this).ToInvariantAsIsString();
    }

    TypeCode IConvertible.GetTypeCode()
    {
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

    double IConvertible.ToDouble(IFormatProvider provider)
    {
        // The number can be returned alone because its unit is always DecibelWatt.
        return Value;
    }

    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        if (conversionType == typeof(DecibelWattValue))
        {
            // The implicit conversion copies the number with the fixed DecibelWatt unit.
            return (DecibelWattValue) this;
        }
        if (conversionType == typeof(double))
        {
            return ((IConvertible) this).ToDouble(provider);
        }
        if (conversionType == typeof(DimValue))
        {
            return (DimValue) this;
        }
        if (conversionType == typeof(IDimValue))
        {
            return (DimValue) this;
        }
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.DecibelWatt)
        {
            // The number is converted to the registered unit before the target type is created
            // from it.
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue) this, unit.Id).Value)!;
        }
        throw new NotSupportedException();
    }

    [DataMember(Name = "Value")]
    [SuppressMessage("Style", "IDE0051:Remove unused private members", Justification = "Used for serialization")]
    private string SerValue
    {
        get => ToInvariantAsIsString();
        set
        {
            // The stored string may name any decibel-watt unit; it is converted to DecibelWatt
            // because only the number is kept.
            var dimValue = DimValue.Parse(value, Dimension.DecibelWatt, CultureInfo.InvariantCulture);
            Value = dimValue.ConvertTo(DecibelWattUnit.DecibelWatt).Value;
        }
    }

    /// <summary>
    /// A value of zero.
    /// </summary>
    public static readonly DecibelWattDecibelWattValue Zero = new(0.0);
}
