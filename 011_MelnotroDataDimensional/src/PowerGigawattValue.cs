using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// A power value represented in <see cref="PowerGigawattUnit"/>.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(PowerGigawattValueTypeConverter))]
public struct PowerGigawattValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Represents the zero value of a power value in <see cref="PowerGigawattUnit"/>.
    /// </summary>
    public static readonly PowerGigawattValue Zero = new(0);

    /// <summary>
    /// Implicit conversion from <see cref="PowerGigawattValue"/> to <see cref="DimValue"/>.
    /// </summary>
    /// <param name="value">The <see cref="PowerGigawattValue"/> to convert.</param>
    public static implicit operator DimValue(PowerGigawattValue value)
    {
        // The unit is fixed by the type, so only the number is stored and the unit is re-attached
        // here from Unit.
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Explicit conversion from <see cref="DimValue"/> to <see cref="PowerGigawattValue"/>.
    /// </summary>
    /// <param name="value">The <see cref="DimValue"/> to convert.</param>
    public static explicit operator PowerGigawattValue(DimValue value)
    {
        // Only the dimension is checked, not the exact unit, so any power unit is accepted and
        // rescaled below.
        if (value.DimUnit.Dimension != Dimension.Power)
        {
            // The message is built from a resource format string, with the source unit and the
            // expected dimension as its arguments.
            throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Power));
        }

        // The number is converted into gigawatts before it is stored, so a value given in another
        // power unit keeps its physical size rather than its number.
        return new PowerGigawattValue(value.ConvertTo((DimUnitId)PowerUnit.Gigawatt).Value);
    }

    /// <summary>
    /// Implicit conversion from this object to <see cref="PowerValue"/>
    /// </summary>
    /// <param name="value">The value to convert.</param>
    public static implicit operator PowerValue(PowerGigawattValue value)
    {
        // The reverse conversion rescales into gigawatts, so a round trip through PowerValue keeps
        // the same quantity.
        return new PowerValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Implicit conversion from <see cref="PowerValue"/> to <see cref="PowerGigawattValue"/>
    /// </summary>
    /// <param name="value">The <see cref="PowerValue"/> instance to convert.</param>
    public static implicit operator PowerGigawattValue(PowerValue value)
    {
        // This is implicit yet converts through PowerValue.ConvertTo, so any failure there
        // surfaces at what looks like a plain assignment.
        return new PowerGigawattValue(value.ConvertTo(PowerUnit.Gigawatt).Value);
    }

    /// <summary>
    /// Implicit conversion from this object to <see cref="double"/>
    /// </summary>
    /// <param name="value">The value to convert.</param>
    public static implicit operator double(PowerGigawattValue value)
    {
        return value.Value;
    }

    /// <summary>
    /// Implicit conversion from <see cref="double"/> to <see cref="PowerGigawattValue"/>
    /// </summary>
    /// <param name="value">The <see cref="double"/> instance to convert.</param>
    public static implicit operator PowerGigawattValue(double value)
    {
        // The double is taken as already in gigawatts, with no scaling; 2.5 becomes 2.5 GW.
        return new PowerGigawattValue(value);
    }

    /// <summary>
    /// Comparison operator
    /// </summary>
    /// <param name="left">The left hand operator.</param>
    /// <param name="right">The right hand operator.</param>
    /// <returns>True if they are equal; otherwise, false.</returns>
    public static bool operator ==(PowerGigawattValue left, PowerGigawattValue right)
    {
        // Equality goes through DimValue, so the rules for comparing values are kept in one place
        // for all unit types.
        return (DimValue)left == (DimValue)right;
    }

    /// <summary>
    /// Comparison operator
    /// </summary>
    /// <param name="left">The left hand operator.</param>
    /// <param name="right">The right hand operator.</param>
    /// <returns>True if they are not equal; otherwise, false.</returns>
    public static bool operator !=(PowerGigawattValue left, PowerGigawattValue right)
    {
        return (DimValue)left != (DimValue)right;
    }

    /// <summary>
    /// Comparison operator
    /// </summary>
    /// <param name="left">The left hand operator.</param>
    /// <param name="right">The right hand operator.</param>
    /// <returns>True if <paramref name="left"/> is less than <paramref name="right"/></returns>
    public static bool operator <(PowerGigawattValue left, PowerGigawattValue right)
    {
        return (DimValue)left < (DimValue)right;
    }

    /// <summary>
    /// Comparison operator
    /// </summary>
    /// <param name="left">The left hand operator.</param>
    /// <param name="right">The right hand operator.</param>
    /// <returns>True if <paramref name="left"/> is less than or equal to <paramref name="right"/></returns>
    public static bool operator <=(PowerGigawattValue left, PowerGigawattValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }

    /// <summary>
    /// Comparison operator
    /// </summary>
    /// <param name="left">The left hand operator.</param>
    /// <param name="right">The right hand operator.</param>
    /// <returns>True if <paramref name="left"/> is greater than <paramref name="right"/></returns>
    public static bool operator >(PowerGigawattValue left, PowerGigawattValue right)
    {
        return (DimValue)left > (DimValue)right;
    }

    /// <summary>
    /// Comparison operator
    /// </summary>
    /// <param name="left">The left hand operator.</param>
    /// <param name="right">The right hand operator.</param>
    /// <returns>True if <paramref name="left"/> is greater than or equal to <paramref name="right"/></returns>
    public static bool operator >=(PowerGigawattValue left, PowerGigawattValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    /// <summary>
    /// Function for unary negation, overrides the '-' operator.
    /// </summary>
    /// <param name="dv"> The value that is negated</param>
    /// <returns>The negated value on sucesses. If NaN NaN is returned.</returns>
    public static PowerGigawattValue operator -(PowerGigawattValue dv)
    {
        // Negation works on the raw number; NaN stays NaN and zero turns into negative zero.
        return new PowerGigawattValue(-dv.Value);
    }

    /// <summary>
    /// Addition operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="PowerGigawattValue"/> value representing the sum of <paramref name="left"/> and <paramref name="right"/></returns>
    public static PowerGigawattValue operator +(PowerGigawattValue left, PowerGigawattValue right)
    {
        // The sum is formed as a DimValue and cast back, which rescales it to gigawatts and checks
        // that the result is still a power.
        return (PowerGigawattValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Subtraction operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="PowerGigawattValue"/> value representing the difference between <paramref name="left"/> and <paramref name="right"/></returns>
    public static PowerGigawattValue operator -(PowerGigawattValue left, PowerGigawattValue right)
    {
        return (PowerGigawattValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Multiplication operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="PowerGigawattValue"/> value representing the product of <paramref name="left"/> and <paramref name="right"/></returns>
    public static PowerGigawattValue operator *(PowerGigawattValue left, double right)
    {
        // Scaling by a plain number cannot change the unit, so it skips DimValue and multiplies
        // the stored number directly.
        return new PowerGigawattValue(left.Value * right);
    }

    /// <summary>
    /// Multiplication operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="PowerGigawattValue"/> value representing the product of <paramref name="left"/> and <paramref name="right"/></returns>
    public static PowerGigawattValue operator *(double left, PowerGigawattValue right)
    {
        return new PowerGigawattValue(left * right.Value);
    }

    /// <summary>
    /// Multiplication operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="DimValue"/> instance representing the product of <paramref name="left"/> and <paramref name="right"/></returns>
    public static DimValue operator *(PowerGigawattValue left, DimValue right)
    {
        // Multiplying by another dimensioned value can change the dimension, so the result stays a
        // general DimValue.
        return (DimValue)left * right;
    }

    /// <summary>
    /// Division operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="PowerGigawattValue"/> value representing the quotient of <paramref name="left"/> and <paramref name="right"/></returns>
    public static PowerGigawattValue operator /(PowerGigawattValue left, double right)
    {
        // The explicit cast back re-runs the power-dimension check even though the unit cannot
        // change here.
        return (PowerGigawattValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    /// <summary>
    /// Division operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="DimValue"/> value representing the quotient of <paramref name="left"/> and <paramref name="right"/></returns>
    public static DimValue operator /(double left, PowerGigawattValue right)
    {
        // The double is wrapped as dimensionless, so the result has the inverse of power as its
        // dimension and cannot be a PowerGigawattValue.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    /// <summary>
    /// Division operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="DimValue"/> value representing the quotient of <paramref name="left"/> and <paramref name="right"/></returns>
    public static DimValue operator /(PowerGigawattValue left, DimValue right)
    {
        return (DimValue)left / right;
    }

    /// <summary>
    /// Try-parse function
    /// </summary>
    /// <param name="s">The value to parse.</param>
    /// <param name="dv">Output parameter that will contain the parsed value on success.</param>
    /// <returns>True on success, false on failure.</returns>
    public static bool TryParse(string s, out PowerGigawattValue dv)
    {
        // The gigawatt unit id is passed in, presumably as the default unit for input that has a
        // number but no unit.
        if (DimValue.TryParse(s, PowerGigawattUnit.Instance.Id, out var dv2))
        {
            // The cast rescales a parsed power value in another unit into gigawatts and throws
            // InvalidCastException if it is not a power. That exception is not caught, so TryParse
            // can throw.
            dv = (PowerGigawattValue)dv2;
            return true;
        }

        // On failure the out value is default, which has a Value of 0, the same as Zero; callers
        // must check the return value.
        dv = default;
        return false;
    }

    /// <summary>
    /// Try-parse function
    /// </summary>
    /// <param name="s">The value to parse.</param>
    /// <param name="provider">A format provider to use.</param>
    /// <param name="preferences">The preferences to use.</param>
    /// <param name="dv">Output parameter that will contain the parsed value on success.</param>
    /// <returns>True on success, false on failure.</returns>
    public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out PowerGigawattValue dv)
    {
        if (DimValue.TryParse(s, provider, preferences, PowerGigawattUnit.Instance.Id, out var dv2))
        {
            dv = (PowerGigawattValue)dv2;
            return true;
        }

        dv = default;
        return false;
    }

    /// <summary>
    /// Parse function
    /// </summary>
    /// <param name="s">The value to parse.</param>
    /// <returns>A <see cref="PowerGigawattValue"/> if successful, throws a <see cref="FormatException"/> otherwise.</returns>
    /// <exception cref="FormatException">Thrown when a parse error occurs.</exception>
    public static PowerGigawattValue Parse(string s)
    {
        // Same as TryParse, but a failure throws instead; a parsed non-power unit throws
        // InvalidCastException from the cast.
        return (PowerGigawattValue)DimValue.Parse(s, PowerGigawattUnit.Instance.Id);
    }

    /// <summary>
    /// Parse function
    /// </summary>
    /// <param name="s">The value to parse.</param>
    /// <param name="provider">A format provider to use.</param>
    /// <param name="preferences">The preferences to use.</param>
    /// <returns>A <see cref="PowerGigawattValue"/> if successful, throws a <see cref="FormatException"/> otherwise.</returns>
    /// <exception cref="FormatException">Thrown when a parse error occurs.</exception>
    public static PowerGigawattValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
    {
        return (PowerGigawattValue)DimValue.Parse(s, PowerGigawattUnit.Instance.Id, provider, preferences);
    }

    /// <summary>
    /// Construct a new instance of <see cref="PowerGigawattValue"/>
    /// </summary>
    /// <param name="value">The value (in <see cref="PowerGigawattUnit"/>) to store.</param>
    public PowerGigawattValue(double value)
    {
        Value = value;
    }

    /// <summary>
    /// Construct a new instance of <see cref="PowerGigawattValue"/>
    /// </summary>
    /// <param name="s">The value to parse.</param>
    /// <param name="provider">A format provider to use.</param>
    /// <param name="preferences">The preferences to use.</param>
    /// <exception cref="ArgumentNullException"><paramref name="s"/> is null.</exception>
    /// <exception cref="ArgumentOutOfRangeException">
    /// The unit is not a element of the <see cref="Dimension.Power"/> <see cref="Dimension"/>.
    /// </exception>
    /// <exception cref="FormatException"> Thrown when <paramref name="s"/> could not correctly be parsed.</exception>
    public PowerGigawattValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
        var rawResult = DimValue.Parse(s, (DimUnitId)PowerUnit.Gigawatt, provider, preferences);
        // Whatever power unit the text names, the number is stored rescaled to gigawatts; "1 TW"
        // is stored as 1000.
        Value = rawResult.ConvertTo((DimUnitId)PowerUnit.Gigawatt).Value;
    }

    /// <summary>
    /// The value itself (represented in unit <see cref="PowerGigawattUnit"/>).
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// The unit <see cref="PowerGigawattUnit"/> (always returns <see cref="PowerGigawattUnit"/>).
    /// </summary>
    public PowerUnit Unit => PowerUnit.Gigawatt;

    /// <summary>
    /// Explicit interface members keep the generic unit API off the public surface of the struct.
    /// </summary>
    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// The repository is indexed directly, so it must already contain the gigawatt unit or this
    /// lookup throws.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

    /// <summary>
    /// Extracts the absolute value from a <see cref="PowerGigawattValue"/>.
    /// </summary>
    /// <returns>Returns a <see cref="PowerGigawattValue"/> representing the absolute value of the measurement.</returns>
    public PowerGigawattValue Abs()
    {
        return new PowerGigawattValue(Math.Abs(Value));
    }

    /// <summary>
    /// Converts the measurement to its standard unit.
    /// </summary>
    /// <returns>A <see cref="PowerValue"/> representing the value in standard unit.</returns>
    public PowerValue ToStandardUnit()
    {
        // This branch is only taken if the repository marks gigawatt as standard; otherwise the
        // value is converted to watts.
        if (((IDimValue)this).DimUnit.IsStandard)
        {
            return (PowerValue)this;
        }
        else
        {
            // With the usual metric factor, 2 GW becomes 2e9 W.
            return (PowerValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)PowerUnit.Watt);
        }
    }

    /// <summary>
    /// Converts the measurement to <paramref name="unit"/>.
    /// </summary>
    /// <param name="unit">The unit to convert to.</param>
    /// <returns>A <see cref="PowerValue"/> representing the value in <paramref name="unit"/>.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the conversion rule is not defined.</exception>
    public PowerValue ConvertTo(PowerUnit unit)
    {
        // Per the doc comment, a unit with no conversion rule throws InvalidOperationException
        // rather than returning a default.
        return (PowerValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
    }

    /// <summary>
    /// Determines if a value can be converted to <paramref name="dimUnitId"/>.
    /// </summary>
    /// <param name="dimUnitId">The unit ID to test.</param>
    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert((DimValue)this, dimUnitId);
    }

    /// <summary>
    /// The value is returned unchanged, so preferredSystem is ignored and the unit stays gigawatts.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        return this;
    }

    /// <summary>
    /// Compares this instance to an object.
    /// </summary>
    /// <param name="other">The object instance to compare this value with</param>
    /// <returns>Less than zero if this instance is less than <paramref name="other"/>, zero if this
    /// instance is equal to <paramref name="other"/>, or a value greater than zero if <paramref name="other"/>
    /// is greater than this instance, or <paramref name="other"/> is not a viable value.</returns>
    public int CompareTo(object? other)
    {
        // A non-dimensional argument, null included, compares as equal (0). This makes the order
        // unsuitable for sorting mixed collections.
        if (other is not IDimValue dv)
        {
            return 0;
        }

        // The other value is wrapped as a DimValue so the comparison is done by DimValue, across
        // units.
        var temp = new DimValue(dv);

        // If neither < nor > holds, as with NaN or values that cannot be compared, the method
        // falls through to 0.
        if ((DimValue)this < temp)
        {
            return -1;
        }

        if ((DimValue)this > temp)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Tests if this instance is equal to <paramref name="obj"/>.
    /// </summary>
    /// <param name="obj">The object instance to test for equality.</param>
    /// <returns>True if <parmref name="obj"/> is equal to this instance; otherwise False.</returns>
    public override bool Equals(object? obj)
    {
        // Equality is delegated to DimValue, so it may hold against other value types whose
        // quantity is the same.
        return ((DimValue)this).Equals(obj);
    }

    /// <summary>
    /// Get the hash for this instance.
    /// </summary>
    /// <returns>The hash code.</returns>
    public override int GetHashCode()
    {
        // The hash comes from the DimValue form, so it follows the same rules as the delegated
        // Equals.
        return ((DimValue)this).GetHashCode();
    }

    /// <summary>
    /// Get the string representation of the instance (culture invariant version).
    /// </summary>
    /// <returns>The string representation of the value.</returns>
    public override string ToString()
    {
        // The trailing true flag is passed to every DimValue.ToString overload here and must stay
        // the same in all of them for formatting to be consistent.
        return ((DimValue)this).ToString(true);
    }

    /// <summary>
    /// Get the string representation of the instance with user defined format provider and preferences.
    /// </summary>
    /// <param name="provider">A format provider instance.</param>
    /// <returns>The string representation.</returns>
    /// <param name="preferences">The preferences.</param>
    public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null)
    {
        return ((DimValue)this).ToString(provider, preferences, true);
    }

    /// <summary>
    /// Get the string representation of the instance with a user defined format string.
    /// </summary>
    /// <param name="format">A format string.</param>
    /// <returns>The formatted string.</returns>
    public string ToString(string format)
    {
        return ((DimValue)this).ToString(format, true);
    }

    /// <summary>
    /// Get the string representation of the instance with user defined format string and format provider.
    /// </summary>
    /// <param name="format">A format string.</param>
    /// <param name="provider">A format provider instance.</param>
    /// <returns>The formatted string.</returns>
    public string ToString(string format, IFormatProvider? provider)
    {
        return ((DimValue)this).ToString(format, provider, true);
    }

    /// <summary>
    /// Get the string representation of the instance with user defined format string, format provider, and preferences.
    /// </summary>
    /// <param name="format">A format string.</param>
    /// <param name="provider">A format provider instance.</param>
    /// <param name="preferences">The preferences to use.</param>
    /// <returns>The formatted string.</returns>
    public string ToString(string format, IFormatProvider? provider, IDimPreferences? preferences)
    {
        return ((DimValue)this).ToString(format, provider, preferences, true);
    }

    /// <summary>
    /// Produces the text that the serializer writes for the Value data member, so changing its
    /// format changes stored data.
    /// </summary>
    public string ToInvariantAsIsString()
    {
        return ((DimValue)this).ToInvariantAsIsString();
    }

    TypeCode IConvertible.GetTypeCode()
    {
        // Object is returned because no primitive TypeCode describes a dimensioned value.
        return TypeCode.Object;
    }

    bool IConvertible.ToBoolean(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    byte IConvertible.ToByte(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    char IConvertible.ToChar(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    DateTime IConvertible.ToDateTime(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    decimal IConvertible.ToDecimal(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    short IConvertible.ToInt16(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    int IConvertible.ToInt32(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    long IConvertible.ToInt64(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    sbyte IConvertible.ToSByte(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    float IConvertible.ToSingle(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    string IConvertible.ToString(IFormatProvider? provider)
    {
        // The provider is passed on with default preferences, so the text follows the culture
        // rather than being invariant.
        return ToString(provider);
    }

    ushort IConvertible.ToUInt16(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    uint IConvertible.ToUInt32(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    ulong IConvertible.ToUInt64(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    double IConvertible.ToDouble(IFormatProvider? provider)
    {
        // Returns the number in gigawatts, not in watts.
        return Value;
    }

    object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
    {
        // The checks run before the repository lookup, so these common targets never reach the
        // reflection path.
        if (conversionType == typeof(PowerValue))
        {
            return (PowerValue)this;
        }

        if (conversionType == typeof(double))
        {
            return ((IConvertible)this).ToDouble(provider);
        }

        if (conversionType == typeof(DimValue))
        {
            return (DimValue)this;
        }

        if (conversionType == typeof(IDimValue))
        {
            // IDimValue is answered with a boxed DimValue, not with this struct.
            return (DimValue)this;
        }

        // The target type is looked up among registered unit value types; only power types pass
        // the dimension check.
        var success = DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit);
        if (success && (dimUnit.Dimension == Dimension.Power))
        {
            // This assumes the target type has a public constructor taking a double in its own
            // unit; the value is converted first.
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value)!;
        }

        throw new NotSupportedException();
    }

    /// <summary>
    /// Serialized as invariant text under the name "Value" so the data contract does not depend on
    /// culture.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        get => ToInvariantAsIsString();
        set
        {
            // Parsing uses the invariant culture and accepts any power unit, then rescales to
            // gigawatts below; this mirrors the getter.
            var parsed = DimValue.Parse(value, Dimension.Power, CultureInfo.InvariantCulture, null);
            Value = parsed.ConvertTo((DimUnitId)PowerUnit.Gigawatt).Value;
        }
    }
}
