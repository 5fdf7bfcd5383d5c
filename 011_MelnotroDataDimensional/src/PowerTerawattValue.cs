using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// A power value represented in <see cref="PowerTerawattUnit"/>.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(PowerTerawattValueTypeConverter))]
public struct PowerTerawattValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Represents the zero value of a power value in <see cref="PowerTerawattUnit"/>.
    /// </summary>
    public static readonly PowerTerawattValue Zero = new(0);

    /// <summary>
    /// Implicit conversion from <see cref="PowerTerawattValue"/> to <see cref="DimValue"/>.
    /// </summary>
    /// <param name="value">The <see cref="PowerTerawattValue"/> to convert.</param>
    public static implicit operator DimValue(PowerTerawattValue value)
    {
        // The unit is fixed by the type, so only the number is stored and the unit is re-attached
        // here from Unit.
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Explicit conversion from <see cref="DimValue"/> to <see cref="PowerTerawattValue"/>.
    /// </summary>
    /// <param name="value">The <see cref="DimValue"/> to convert.</param>
    public static explicit operator PowerTerawattValue(DimValue value)
    {
        // Only the dimension is checked, not the exact unit, so any power unit is accepted and
        // rescaled below.
        if (value.DimUnit.Dimension != Dimension.Power)
        {
            throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Power));
        }

        // The number is converted into terawatts before it is stored; 500 GW becomes 0.5.
        return new PowerTerawattValue(value.ConvertTo((DimUnitId)PowerUnit.Terawatt).Value);
    }

    /// <summary>
    /// Implicit conversion from this object to <see cref="PowerValue"/>
    /// </summary>
    /// <param name="value">The value to convert.</param>
    public static implicit operator PowerValue(PowerTerawattValue value)
    {
        // The reverse conversion rescales into terawatts, so a round trip through PowerValue keeps
        // the same quantity.
        return new PowerValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Implicit conversion from <see cref="PowerValue"/> to <see cref="PowerTerawattValue"/>
    /// </summary>
    /// <param name="value">The <see cref="PowerValue"/> instance to convert.</param>
    public static implicit operator PowerTerawattValue(PowerValue value)
    {
        // This is implicit yet converts through PowerValue.ConvertTo, so any failure there
        // surfaces at what looks like a plain assignment.
        return new PowerTerawattValue(value.ConvertTo(PowerUnit.Terawatt).Value);
    }

    /// <summary>
    /// Implicit conversion from this object to <see cref="double"/>
    /// </summary>
    /// <param name="value">The value to convert.</param>
    public static implicit operator double(PowerTerawattValue value)
    {
        return value.Value;
    }

    /// <summary>
    /// Implicit conversion from <see cref="double"/> to <see cref="PowerTerawattValue"/>
    /// </summary>
    /// <param name="value">The <see cref="double"/> instance to convert.</param>
    public static implicit operator PowerTerawattValue(double value)
    {
        // The double is taken as already in terawatts, with no scaling.
        return new PowerTerawattValue(value);
    }

    /// <summary>
    /// Comparison operator
    /// </summary>
    /// <param name="left">The left hand operator.</param>
    /// <param name="right">The right hand operator.</param>
    /// <returns>True if they are equal; otherwise, false.</returns>
    public static bool operator ==(PowerTerawattValue left, PowerTerawattValue right)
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
    public static bool operator !=(PowerTerawattValue left, PowerTerawattValue right)
    {
        return (DimValue)left != (DimValue)right;
    }

    /// <summary>
    /// Comparison operator
    /// </summary>
    /// <param name="left">The left hand operator.</param>
    /// <param name="right">The right hand operator.</param>
    /// <returns>True if <paramref name="left"/> is less than <paramref name="right"/></returns>
    public static bool operator <(PowerTerawattValue left, PowerTerawattValue right)
    {
        return (DimValue)left < (DimValue)right;
    }

    /// <summary>
    /// Comparison operator
    /// </summary>
    /// <param name="left">The left hand operator.</param>
    /// <param name="right">The right hand operator.</param>
    /// <returns>True if <paramref name="left"/> is less than or equal to <paramref name="right"/></returns>
    public static bool operator <=(PowerTerawattValue left, PowerTerawattValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }

    /// <summary>
    /// Comparison operator
    /// </summary>
    /// <param name="left">The left hand operator.</param>
    /// <param name="right">The right hand operator.</param>
    /// <returns>True if <paramref name="left"/> is greater than <paramref name="right"/></returns>
    public static bool operator >(PowerTerawattValue left, PowerTerawattValue right)
    {
        return (DimValue)left > (DimValue)right;
    }

    /// <summary>
    /// Comparison operator
    /// </summary>
    /// <param name="left">The left hand operator.</param>
    /// <param name="right">The right hand operator.</param>
    /// <returns>True if <paramref name="left"/> is greater than or equal to <paramref name="right"/></returns>
    public static bool operator >=(PowerTerawattValue left, PowerTerawattValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    /// <summary>
    /// Function for unary negation, overrides the '-' operator.
    /// </summary>
    /// <param name="dv"> The value that is negated</param>
    /// <returns>The negated value on sucesses. If NaN NaN is returned.</returns>
    public static PowerTerawattValue operator -(PowerTerawattValue dv)
    {
        // Negation works on the raw number; NaN stays NaN and zero turns into negative zero.
        return new PowerTerawattValue(-dv.Value);
    }

    /// <summary>
    /// Addition operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="PowerTerawattValue"/> value representing the sum of <paramref name="left"/> and <paramref name="right"/></returns>
    public static PowerTerawattValue operator +(PowerTerawattValue left, PowerTerawattValue right)
    {
        // The sum is formed as a DimValue and cast back, which rescales it to terawatts and
        // re-checks the dimension.
        return (PowerTerawattValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Subtraction operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="PowerTerawattValue"/> value representing the difference between <paramref name="left"/> and <paramref name="right"/></returns>
    public static PowerTerawattValue operator -(PowerTerawattValue left, PowerTerawattValue right)
    {
        return (PowerTerawattValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Multiplication operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="PowerTerawattValue"/> value representing the product of <paramref name="left"/> and <paramref name="right"/></returns>
    public static PowerTerawattValue operator *(PowerTerawattValue left, double right)
    {
        // Scaling by a plain number cannot change the unit, so it multiplies the stored number
        // directly.
        return new PowerTerawattValue(left.Value * right);
    }

    /// <summary>
    /// Multiplication operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="PowerTerawattValue"/> value representing the product of <paramref name="left"/> and <paramref name="right"/></returns>
    public static PowerTerawattValue operator *(double left, PowerTerawattValue right)
    {
        return new PowerTerawattValue(left * right.Value);
    }

    /// <summary>
    /// Multiplication operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="DimValue"/> instance representing the product of <paramref name="left"/> and <paramref name="right"/></returns>
    public static DimValue operator *(PowerTerawattValue left, DimValue right)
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
    /// <returns>A <see cref="PowerTerawattValue"/> value representing the quotient of <paramref name="left"/> and <paramref name="right"/></returns>
    public static PowerTerawattValue operator /(PowerTerawattValue left, double right)
    {
        // The explicit cast back re-runs the power-dimension check even though the unit cannot
        // change here.
        return (PowerTerawattValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    /// <summary>
    /// Division operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="DimValue"/> value representing the quotient of <paramref name="left"/> and <paramref name="right"/></returns>
    public static DimValue operator /(double left, PowerTerawattValue right)
    {
        // The double is wrapped as dimensionless, so the result is the inverse of power and cannot
        // be a PowerTerawattValue.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    /// <summary>
    /// Division operator
    /// </summary>
    /// <param name="left">The left hand value.</param>
    /// <param name="right">The right hand value.</param>
    /// <returns>A <see cref="DimValue"/> value representing the quotient of <paramref name="left"/> and <paramref name="right"/></returns>
    public static DimValue operator /(PowerTerawattValue left, DimValue right)
    {
        return (DimValue)left / right;
    }

    /// <summary>
    /// Try-parse function
    /// </summary>
    /// <param name="s">The value to parse.</param>
    /// <param name="dv">Output parameter that will contain the parsed value on success.</param>
    /// <returns>True on success, false on failure.</returns>
    public static bool TryParse(string s, out PowerTerawattValue dv)
    {
        if (DimValue.TryParse(s, PowerTerawattUnit.Instance.Id, out var dv2))
        {
            // The cast rescales into terawatts and can throw InvalidCastException, which is not
            // caught, for a non-power unit.
            dv = (PowerTerawattValue)dv2;
            return true;
        }

        // On failure the out value is default, whose Value of 0 is the same as Zero; callers must
        // check the return value.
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
    public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out PowerTerawattValue dv)
    {
        if (DimValue.TryParse(s, provider, preferences, PowerTerawattUnit.Instance.Id, out var dv2))
        {
            dv = (PowerTerawattValue)dv2;
            return true;
        }

        dv = default;
        return false;
    }

    /// <summary>
    /// Parse function
    /// </summary>
    /// <param name="s">The value to parse.</param>
    /// <returns>A <see cref="PowerTerawattValue"/> if successful, throws a <see cref="FormatException"/> otherwise.</returns>
    /// <exception cref="FormatException">Thrown when a parse error occurs.</exception>
    public static PowerTerawattValue Parse(string s)
    {
        // A failure throws instead of returning false; a parsed non-power unit throws
        // InvalidCastException from the cast.
        return (PowerTerawattValue)DimValue.Parse(s, PowerTerawattUnit.Instance.Id);
    }

    /// <summary>
    /// Parse function
    /// </summary>
    /// <param name="s">The value to parse.</param>
    /// <param name="provider">A format provider to use.</param>
    /// <param name="preferences">The preferences to use.</param>
    /// <returns>A <see cref="PowerTerawattValue"/> if successful, throws a <see cref="FormatException"/> otherwise.</returns>
    /// <exception cref="FormatException">Thrown when a parse error occurs.</exception>
    public static PowerTerawattValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
    {
        return (PowerTerawattValue)DimValue.Parse(s, PowerTerawattUnit.Instance.Id, provider, preferences);
    }

    /// <summary>
    /// Construct a new instance of <see cref="PowerTerawattValue"/>
    /// </summary>
    /// <param name="value">The value (in <see cref="PowerTerawattUnit"/>) to store.</param>
    public PowerTerawattValue(double value)
    {
        Value = value;
    }

    /// <summary>
    /// Construct a new instance of <see cref="PowerTerawattValue"/>
    /// </summary>
    /// <param name="s">The value to parse.</param>
    /// <param name="provider">A format provider to use.</param>
    /// <param name="preferences">The preferences to use.</param>
    /// <exception cref="ArgumentNullException"><paramref name="s"/> is null.</exception>
    /// <exception cref="ArgumentOutOfRangeException">
    /// The unit is not a element of the <see cref="Dimension.Power"/> <see cref="Dimension"/>.
    /// </exception>
    /// <exception cref="FormatException"> Thrown when <paramref name="s"/> could not correctly be parsed.</exception>
    public PowerTerawattValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
        var rawResult = DimValue.Parse(s, (DimUnitId)PowerUnit.Terawatt, provider, preferences);
        // Whatever power unit the text names, the number is stored rescaled to terawatts; "1 TW"
        // is stored as 1.
        Value = rawResult.ConvertTo((DimUnitId)PowerUnit.Terawatt).Value;
    }

    /// <summary>
    /// The value itself (represented in unit <see cref="PowerTerawattUnit"/>).
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// The unit <see cref="PowerTerawattUnit"/> (always returns <see cref="PowerTerawattUnit"/>).
    /// </summary>
    public PowerUnit Unit => PowerUnit.Terawatt;

    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// The repository is indexed directly, so it must already contain the terawatt unit or this
    /// lookup throws.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

    /// <summary>
    /// Extracts the absolute value from a <see cref="PowerTerawattValue"/>.
    /// </summary>
    /// <returns>Returns a <see cref="PowerTerawattValue"/> representing the absolute value of the measurement.</returns>
    public PowerTerawattValue Abs()
    {
        return new PowerTerawattValue(Math.Abs(Value));
    }

    /// <summary>
    /// Converts the measurement to its standard unit.
    /// </summary>
    /// <returns>A <see cref="PowerValue"/> representing the value in standard unit.</returns>
    public PowerValue ToStandardUnit()
    {
        if (((IDimValue)this).DimUnit.IsStandard)
        {
            return (PowerValue)this;
        }
        else
        {
            // With the usual metric factor, 3 TW becomes 3e12 W.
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
    /// The value is returned unchanged, so preferredSystem is ignored.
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
        // A non-dimensional argument, null included, compares as equal (0).
        if (other is not IDimValue dv)
        {
            return 0;
        }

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
        // Equality is delegated to DimValue and must stay consistent with GetHashCode below.
        return ((DimValue)this).Equals(obj);
    }

    /// <summary>
    /// Get the hash for this instance.
    /// </summary>
    /// <returns>The hash code.</returns>
    public override int GetHashCode()
    {
        return ((DimValue)this).GetHashCode();
    }

    /// <summary>
    /// Get the string representation of the instance (culture invariant version).
    /// </summary>
    /// <returns>The string representation of the value.</returns>
    public override string ToString()
    {
        // The trailing true flag is passed to every DimValue.ToString overload here and must stay
        // the same in all of them.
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
    /// Produces the text the serializer writes, so changing its format changes stored data.
    /// </summary>
    public string ToInvariantAsIsString()
    {
        return ((DimValue)this).ToInvariantAsIsString();
    }

    TypeCode IConvertible.GetTypeCode()
    {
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
        // Returns the number in terawatts, not in watts.
        return Value;
    }

    object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
    {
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
            return (DimValue)this;
        }

        // The target type is looked up among registered unit value types; only power types pass
        // the dimension check.
        var success = DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit);
        if (success && (dimUnit.Dimension == Dimension.Power))
        {
            // This assumes the target type has a public constructor taking a double in its own
            // unit.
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
            // terawatts below.
            var parsed = DimValue.Parse(value, Dimension.Power, CultureInfo.InvariantCulture, null);
            Value = parsed.ConvertTo((DimUnitId)PowerUnit.Terawatt).Value;
        }
    }
}
