using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// Represents a value with a <see cref="DecibelWattUnit"/> dimensional unit.
/// </summary>
[Serializable]
[DataContract(Namespace = Melnotro.Data.Dimensional.DimValue.DataContractNamespace)]
[TypeConverter(typeof(DecibelWattValueTypeConverter))]
public struct DecibelWattValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Converts <paramref name="value" /> to a <see cref="DimValue"/>.
    /// </summary>
    /// <param name="value">A <see cref="DecibelWattValue" /> structure.</param>
    /// <returns>An object that represents the converted value.</returns>
    public static implicit operator DimValue(DecibelWattValue value)
    {
        return new DimValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Converts <paramref name="value" /> to a <see cref="DecibelWattValue"/>.
    /// </summary>
    /// <param name="value">A <see cref="DimValue" />.</param>
    /// <exception cref="InvalidCastException">Dimensional unit of <paramref name="value"/> is incompatible with <see cref="Dimension.DecibelWatt"/>.</exception>
    /// <returns>An object that represents the converted value.</returns>
    public static explicit operator DecibelWattValue(DimValue value)
    {
        // Only the dimension is compared, so any unit of the decibel-watt dimension is accepted
        // and kept as is.
        if (value.DimUnit.Dimension != Dimension.DecibelWatt)
        {
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.DecibelWatt));
        }
        // The dimension check above ensures the unit id belongs to DecibelWattUnit, so the cast
        // keeps the value's own unit without converting it.
        return new DecibelWattValue(value.Value, (DecibelWattUnit) value.DimUnitId.UnitId);
    }
    /// <summary>
    /// Tests for equality between two <see cref="DecibelWattValue" /> objects.
    /// </summary>
    /// <param name="left">The first value to compare.</param>
    /// <param name="right">The second value to compare.</param>
    /// <returns><c>true</c> if <paramref name="left" /> has the same value and unit as <paramref name="right" />;
    /// otherwise, <c>false</c>.</returns>
    public static bool operator ==(DecibelWattValue left, DecibelWattValue right)
    {
        // Equality and ordering are delegated to DimValue, so both types follow one rule for
        // comparing values held in different units.
        return (DimValue) left == (DimValue) right;
    }
    /// <summary>
    /// Tests for inequality between two <see cref="DecibelWattValue" /> objects.
    /// </summary>
    /// <param name="left">The first value to compare.</param>
    /// <param name="right">The second value to compare.</param>
    /// <returns><c>true</c> if <paramref name="left" /> has a different value or unit than <paramref name="right" />;
    /// otherwise, <c>false</c>.</returns>
    public static bool operator !=(DecibelWattValue left, DecibelWattValue right)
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
    public static bool operator <(DecibelWattValue left, DecibelWattValue right)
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
    public static bool operator <=(DecibelWattValue left, DecibelWattValue right)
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
    public static bool operator >(DecibelWattValue left, DecibelWattValue right)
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
    public static bool operator >=(DecibelWattValue left, DecibelWattValue right)
    {
        return (DimValue) left >= (DimValue) right;
    }
    /// <summary>
    /// Unary minus change the sign.
    /// </summary>
    /// <param name="dv">The operand of the operator.</param>
    /// <returns>The negated value</returns>
    public static DecibelWattValue operator -(DecibelWattValue dv)
    {
        // Only the number is negated and the unit is kept, so -(3 dBW) gives -3 in the same unit
        // with no conversion.
        return new DecibelWattValue(-dv.Value, dv.Unit);
    }
    /// <summary>
    /// Adds the value <paramref name="left"/> to the value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">Left value.</param>
    /// <param name="right">Right value.</param>
    /// <returns>The sum of the value <paramref name="left"/> and the value <paramref name="right"/>.</returns>
    /// <exception cref="DimUnitException">If the two operands are incompatible.</exception>
    public static DecibelWattValue operator +(DecibelWattValue left, DecibelWattValue right)
    {
        // The sum is computed as a DimValue and cast back; the cast throws InvalidCastException if
        // the result's unit leaves the decibel-watt dimension.
        return (DecibelWattValue) ((DimValue) left + right);
    }

    /// <summary>
    /// Subtracts the value <paramref name="right"/> from the value <paramref name="left"/>.
    /// </summary>
    /// <param name="left">Left value.</param>
    /// <param name="right">Right value.</param>
    /// <returns>The difference between the value <paramref name="left"/> and the value <paramref name="right"/>.</returns>
    /// <exception cref="DimUnitException">If the two operands are incompatible.</exception>
    public static DecibelWattValue operator -(DecibelWattValue left, DecibelWattValue right)
    {
        // As with addition, the difference goes through DimValue and the cast back checks the
        // resulting dimension.
        return (DecibelWattValue) ((DimValue) left - right);
    }
    /// <summary>
    /// Multiplies value <paramref name="left"/> by the value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">Left value.</param>
    /// <param name="right">Right value.</param>
    /// <returns>The product of value <paramref name="left"/> and value <paramref name="right"/>.</returns>
    public static DecibelWattValue operator *(DecibelWattValue left, double right)
    {
        // Scaling multiplies only the stored number and keeps the unit, so 2 dBW * 3 gives 6 in
        // the same unit.
        return new DecibelWattValue(left.Value * right, left.Unit);
    }

    /// <summary>
    /// Multiplies value <paramref name="left"/> by the value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">Left value.</param>
    /// <param name="right">Right value.</param>
    /// <returns>The product of value <paramref name="left"/> and value <paramref name="right"/>.</returns>
    public static DecibelWattValue operator *(double left, DecibelWattValue right)
    {
        return new DecibelWattValue(left * right.Value, right.Unit);
    }

    /// <summary>
    /// Multiplies value <paramref name="left"/> by the value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">Left value.</param>
    /// <param name="right">Right value.</param>
    /// <returns>The product of value <paramref name="left"/> and value <paramref name="right"/>.</returns>
    /// <exception cref="DimUnitException">Product does not exist in the dimensional unit map.</exception>
    public static DimValue operator *(DecibelWattValue left, DimValue right)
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
    public static DecibelWattValue operator /(DecibelWattValue left, double right)
    {
        // A zero divisor gives an infinity or NaN under double arithmetic before the cast; the
        // cast back only checks the dimension.
        return (DecibelWattValue) new DimValue(left.Value / right, left.Unit);
    }

    /// <summary>
    /// Divides value <paramref name="left"/> by the value <paramref name="right"/>.
    /// </summary>
    /// <param name="left">Left value, i.e., the dividend.</param>
    /// <param name="right">Right value, i.e., the divisor.</param>
    /// <returns>The quotient of value <paramref name="left"/> divided by value <paramref name="right"/>.</returns>
    /// <exception cref="DimUnitException">Quotient does not exist in the dimensional unit map.</exception>
    /// <exception cref="DivideByZeroException">The value of <paramref name="right"/> is zero.</exception>
    public static DimValue operator /(double left, DecibelWattValue right)
    {
        // The number is wrapped as dimensionless so the DimValue division can work out the unit of
        // the quotient, which is why the result is a DimValue and not this type.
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
    public static DimValue operator /(DecibelWattValue left, DimValue right)
    {
        return (DimValue) left / right;
    }

    /// <summary>
    /// Converts the specified string representation to a value with a <see cref="DecibelWattUnit"/> dimensional unit equivalent.
    /// A return value indicates whether the conversion succeeded or failed.
    /// </summary>
    /// <remarks>The method ignores leading and trailing white spaces.</remarks>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <param name="dv">The parsed value.</param>
    /// <returns><c>true</c> if <paramref name="s"/> was converted successfully; otherwise, <c>false</c>.</returns>
    /// <exception cref="T:System.ArgumentNullException"> is <langword>null</langword>
    /// or an empty string.</exception>
    public static bool TryParse(string s, out DecibelWattValue dv)
    {
        // The dimension is passed so text in any decibel-watt unit is accepted; on failure dv is
        // set to default and false is returned.
        if (DimValue.TryParse(s, Dimension.DecibelWatt, out DimValue val))
        {
            dv = (DecibelWattValue) val;
            return true;
        }
        dv = default;
        return false;
    }

    /// <summary>
    /// Converts the specified string representation of a dimensional value
    /// with the specified <see cref="T:IDimUnit"/> to a value with a <see cref="DecibelWattUnit"/> dimensional unit equivalent.
    /// A return value indicates whether the conversion succeeded or failed.
    /// </summary>
    /// <remarks>The method ignores leading and trailing white spaces.</remarks>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <param name="unit">The dimensional unit of the value in <paramref name="s"/> is expressed in.</param>
    /// <param name="dv">The parsed value.</param>
    /// <returns><c>true</c> if <paramref name="s"/> was converted successfully; otherwise, <c>false</c>.</returns>
    /// <exception cref="T:System.ArgumentNullException"> or <paramref name="unit"/>
    /// <langword>null</langword>
    /// or an empty string.</exception>
    public static bool TryParse(string s, DecibelWattUnit unit, out DecibelWattValue dv)
    {
        // The unit given here is passed to DimValue.TryParse, which decides how it applies to the
        // text.
        if (DimValue.TryParse(s, unit, out DimValue val))
        {
            dv = (DecibelWattValue) val;
            return true;
        }
        dv = default;
        return false;
    }

    /// <summary>
    /// Converts the specified string representation to a value with a <see cref="DecibelWattUnit"/> dimensional unit equivalent.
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
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DecibelWattValue dv)
    {
        if (DimValue.TryParse(s, provider, preferences, Dimension.DecibelWatt, out DimValue val))
        {
            dv = (DecibelWattValue) val;
            return true;
        }
        dv = default;
        return false;
    }

    /// <summary>
    /// Converts the specified string representation of a dimensional value
    /// with the specified <see cref="T:IDimUnit"/> to a value with a <see cref="DecibelWattUnit"/> dimensional unit equivalent.
    /// A return value indicates whether the conversion succeeded or failed.
    /// </summary>
    /// <remarks>The method ignores leading and trailing white spaces.</remarks>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <param name="provider">A object that supplies culture-specific parsing information about <paramref name="s"/>.</param>
    /// <param name="preferences">Dimensional type preference settings.</param>
    /// <param name="unit">The dimensional unit of the value in <paramref name="s"/> is expressed in.</param>
    /// <param name="dv">The parsed value.</param>
    /// <returns><c>true</c> if <paramref name="s"/> was converted successfully; otherwise, <c>false</c>.</returns>
    /// <exception cref="T:System.ArgumentNullException"> or <paramref name="unit"/> or <paramref name="provider"/>
    /// <langword>null</langword> or empty string.</exception>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, DecibelWattUnit unit, out DecibelWattValue dv)
    {
        if (DimValue.TryParse(s, provider, preferences, unit, out DimValue val))
        {
            dv = (DecibelWattValue) val;
            return true;
        }
        dv = default;
        return false;
    }

    /// <summary>
    /// Converts a string representation of a dimensional value to its <see cref="DecibelWattValue"/> equivalent.
    /// An exception occurs if the operation fails.
    /// </summary>
    /// <remarks>The method ignores leading and trailing white spaces.</remarks>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <returns>A <see cref="DecibelWattValue"/> value that is equivalent to the value contained in <paramref name="s"/>.</returns>
    /// <exception cref="T:System.ArgumentNullException"> is <langword>null</langword>
    /// or an empty string.</exception>
    /// <exception cref="DimValueParseException"> <paramref name="s"/> contains an invalid numeric and/or unit expression.</exception>
    public static DecibelWattValue Parse(string s)
    {
        // Parse, unlike TryParse, lets DimValue's parse errors reach the caller.
        return (DecibelWattValue) DimValue.Parse(s, Dimension.DecibelWatt);
    }

    /// <summary>
    /// Converts a string representation of a dimensional value
    /// with the specified <see cref="T:IDimUnit"/> to its <see cref="DecibelWattValue"/> equivalent.
    /// An exception occurs if the operation fails.
    /// </summary>
    /// <remarks>The method ignores leading and trailing white spaces.</remarks>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <param name="unit">The dimensional unit of the value in <paramref name="s"/> is expressed in.</param>
    /// <returns>A <see cref="DecibelWattValue"/> value that is equivalent to the value contained in <paramref name="s"/>.</returns>
    /// <exception cref="T:System.ArgumentNullException"> or <paramref name="unit"/>
    /// <langword>null</langword> or an empty string.</exception>
    /// <exception cref="DimValueParseException"> <paramref name="s"/> contains an invalid numeric and/or unit expression.</exception>
    public static DecibelWattValue Parse(string s, DecibelWattUnit unit)
    {
        return (DecibelWattValue) DimValue.Parse(s, unit);
    }

    /// <summary>
    /// Converts a string representation of a dimensional value
    /// with the specified <see cref="T:IDimUnit"/> to its <see cref="DecibelWattValue"/> equivalent.
    /// An exception occurs if the operation fails.
    /// </summary>
    /// <remarks>The method ignores leading and trailing white spaces.</remarks>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <param name="provider">A string containing a dimensional value to convert.</param>
    /// <param name="preferences">Dimensional type preference settings.</param>
    /// <returns>A <see cref="DecibelWattValue"/> value that is equivalent to the value contained in <paramref name="s"/>.</returns>
    /// <exception cref="T:System.ArgumentNullException"> or <paramref name="provider"/>
    /// <langword>null</langword> or empty string.</exception>
    /// <exception cref="DimValueParseException"> <paramref name="s"/> contains an invalid numeric and/or unit expression.</exception>
    public static DecibelWattValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = default)
    {
        return (DecibelWattValue) DimValue.Parse(s, Dimension.DecibelWatt, provider, preferences);
    }

    /// <summary>
    /// Converts a string representation of a dimensional value
    /// with the specified <see cref="T:IDimUnit"/> to its <see cref="DecibelWattValue"/> equivalent.
    /// An exception occurs if the operation fails.
    /// </summary>
    /// <remarks>The method ignores leading and trailing white spaces.</remarks>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <param name="unit">The dimensional unit of the value in <paramref name="s"/> is expressed in.</param>
    /// <param name="provider">A string containing a dimensional value to convert.</param>
    /// <param name="preferences">Dimensional type preference settings.</param>
    /// <returns>A <see cref="DecibelWattValue"/> value that is equivalent to the value contained in <paramref name="s"/>.</returns>
    /// <exception cref="T:System.ArgumentNullException"> or <paramref name="unit"/> or <paramref name="provider"/>
    /// <langword>null</langword> or empty string.</exception>
    /// <exception cref="DimValueParseException"> <paramref name="s"/> contains an invalid numeric and/or unit expression.</exception>
    public static DecibelWattValue Parse(string s, DecibelWattUnit unit, IFormatProvider provider, IDimPreferences preferences = default)
    {
        return (DecibelWattValue) DimValue.Parse(s, unit, provider, preferences);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DecibelWattValue"/> struct.
    /// </summary>
    /// <param name="value">Numerical value.</param>
    /// <param name="unit">Dimensional unit.</param>
    public DecibelWattValue(double value, DecibelWattUnit unit)
    {
        Value = value;
        Unit = unit;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DecibelWattValue"/> struct.
    /// </summary>
    /// <param name="s">Dimensional value string representation.</param>
    /// <param name="provider">Format provider; if not specified, use the current culture.</param>
    /// <param name="preferences">Dimensional type preference settings.</param>
    /// <exception cref="DimValueParseException"> cannot be parsed.</exception>
    public DecibelWattValue(string s, IFormatProvider provider = default, IDimPreferences preferences = default)
    {
        // The parsed unit is kept as is, so "x" in another decibel-watt unit is stored
        // unconverted.
        var dimValue = DimValue.Parse(s, Dimension.DecibelWatt, provider, preferences);
        Value = dimValue.Value;
        Unit = (DecibelWattUnit) dimValue.DimUnitId.UnitId;
    }

    /// <summary>
    /// Gets or sets the numerical value.
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// Gets or sets the dimensional unit.
    /// </summary>
    public DecibelWattUnit Unit { get; set; }

    /// <summary>
    /// The explicit interface members derive the unit id and the repository entry from Unit, so
    /// changing Unit changes both.
    /// </summary>
    DimUnitId IDimValue.DimUnitId => Unit;
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

    /// <summary>
    /// Absolute value of this dimension value.
    /// </summary>
    /// <returns>The absolute value of this dimension value.</returns>
    public DecibelWattValue Abs()
    {
        return new DecibelWattValue(Math.Abs(Value), Unit);
    }
    /// <summary>
    /// Convert to this dimension value to its standard unit.
    /// </summary>
    /// <returns>Dimension value converted to its standard unit.</returns>
    public DecibelWattValue ToStandardUnit()
    {
        // A value already in a standard unit is returned unchanged, so no conversion rounding is
        // added.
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
        // Convertibility is decided by DimUnitConverter from the current unit and the target id.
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
        return DimUnitConverter.AutoSelectUnit((DimValue) this, preferredSystem);
    }

    /// <summary>
    /// Compares this instance to a specified object and returns an indication of their relative values.
    /// </summary>
    /// <param name="other">An object to compare, or <c>null</c>.</param>
    /// <returns>A 32-bit signed integer that indicates whether this instance is less than, equal to,
    /// or greater than the <paramref name="other"/>.</returns>
    public int CompareTo(object other)
    {
        // Any object that is not an IDimValue, including null, compares as equal (0) rather than
        // throwing.
        if (other is not IDimValue)
        {
            return 0;
        }
        // The other value is wrapped as a DimValue so the same unit-aware operators used for < and
        // > decide the order.
        var o = new DimValue((IDimValue) other);
        if ((DimValue) this < o)
        {
            return -1;
        }
        if ((DimValue) this > o)
        {
            return 1;
        }
        // Reached when neither < nor > holds, which also covers values DimValue treats as equal in
        // different units.
        return 0;
    }

    /// <summary>
    /// Determines whether the specified <see cref="object" />, is equal to this instance.
    /// </summary>
    /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
    /// <returns>True if the specified <see cref="object" /> is equal to this instance; otherwise, false.</returns>
    public override bool Equals(object obj)
    {
        // Equality and hashing both go through DimValue so that equal values hash alike.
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
        return ((DimValue) this).ToString();
    }

    /// <summary>
    /// Depicts the current object in a human-readable format.
    /// </summary>
    /// <param name="provider">Format provider; if not specified, use the current culture.</param>
    /// <param name="preferences">Dimensional type preference settings.</param>
    /// <returns>A string that represents the current object.</returns>
    public string ToString(IFormatProvider provider, IDimPreferences preferences = default)
    {
        // The final false is passed to every DimValue formatting call in this type, while the
        // fixed-unit type passes true.
        return ((DimValue) this).ToString(provider, preferences, false);
    }

    /// <summary>
    /// Depicts the current object in a human-readable format.
    /// </summary>
    /// <param name="format">The format to use, or <see langword="null" /> to use the default format defined for the type of the <see cref="T:System.IFormattable" /> implementation.</param>
    /// <returns>A string that represents the current object.</returns>
    public string ToString(string format)
    {
        return ((DimValue) this).ToString(format, false);
    }

    /// <summary>
    /// Depicts the current object in a human-readable format.
    /// </summary>
    /// <param name="format">The format to use, or <see langword="null" /> to use the default format defined for the type of the <see cref="T:System.IFormattable" /> implementation.</param>
    /// <param name="provider">Format provider; if not specified, use the current culture.</param>
    /// <returns>A string that represents the current object.</returns>
    public string ToString(string format, IFormatProvider provider)
    {
        return ((DimValue) this).ToString(format, provider);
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
        return ((DimValue) this).ToString(format, provider, preferences, false);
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
        // This invariant string is what SerValue writes, and SerValue reads it back with the
        // invariant culture.
        return ((DimValue) this).ToInvariantAsIsString();
    }

    TypeCode IConvertible.GetTypeCode()
    {
       // Object is reported because the value has no single built-in type; only ToString and
       // ToType give results.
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
        // Converting to double is refused because the number alone would lose the unit; the
        // fixed-unit type allows it.
        throw new NotSupportedException();
    }

    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        if (conversionType == typeof(DecibelWattValue))
        {
            return this;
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
            // IDimValue requests get a DimValue, not this struct.
            return (DimValue) this;
        }
        // A type registered for a decibel-watt unit is built by converting to that unit and
        // passing the number to its constructor.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.DecibelWatt)
        {
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue) this, unit.Id).Value)!;
        }
        throw new NotSupportedException();
    }

    /// <summary>
    /// Serialized under the name "Value" as one invariant string that holds both the number and the
    /// unit.
    /// </summary>
    [DataMember(Name = "Value")]
    [SuppressMessage("Style", "IDE0051:Remove unused private members", Justification = "Used for serialization")]
    private string SerValue
    {
        get => ToInvariantAsIsString();
        set
        {
            // The invariant culture is used on both sides so the data reads back the same on any
            // machine culture.
            var dimValue = DimValue.Parse(value, Dimension.DecibelWatt, CultureInfo.InvariantCulture);
            // Both properties are set from the parsed value, so the unit stored in the data is
            // restored unconverted.
            Unit = (DecibelWattUnit) dimValue.DimUnitId.UnitId;
            Value = dimValue.Value;
        }
    }

    /// <summary>
    /// A value of zero.
    /// </summary>
    public static readonly DecibelWattValue Zero = new(0.0, DecibelWattUnit.DecibelWatt);
}
