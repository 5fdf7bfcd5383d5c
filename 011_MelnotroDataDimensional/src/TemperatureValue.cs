/*
 * Wraps a double and a temperature unit as a typed value and sends nearly every operation through
 * DimValue. The implicit widening carries the number and unit id across, and the checked explicit
 * narrowing brings results back after DimValue does comparison, addition, subtraction, division,
 * parsing and formatting. Unit conversion goes through DimUnitConverter, and unit metadata is
 * looked up in DimUnitRepository by unit id. Serialization stores one invariant string holding
 * number and unit together, and rebuilds the value by parsing it on read.
 */
using System;
namespace Melnotro.Data.Dimensional;

using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;

/// <summary>
/// Represents a value for a thermodynamic temperature quantity.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[System.ComponentModel.TypeConverter(typeof(TypeConverters.TemperatureValueTypeConverter))]
public struct TemperatureValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Casting the TemperatureUnit to DimUnitId keeps the unit as it is, so 25 Celsius widens to a
    /// DimValue of 25 with the Celsius unit id and the number is not converted.
    /// </summary>
    public static implicit operator DimValue(TemperatureValue value)
    {
        return new(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Narrowing accepts any temperature-dimensioned DimValue and keeps its unit, so no unit
    /// conversion happens here; a DimValue of another dimension throws InvalidCastException with
    /// the localized IncompatibleUnits message.
    /// </summary>
    public static explicit operator TemperatureValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.Temperature)
        {
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Temperature));
        }

        return new(value.Value, (TemperatureUnit)value.DimUnitId.UnitId);
    }

    /// <summary>
    /// Equality and ordering are delegated to the DimValue forms: the left operand is widened
    /// explicitly and the right one implicitly.
    /// </summary>
    public static bool operator ==(TemperatureValue left, TemperatureValue right)
        => ((DimValue)left) == right;

    public static bool operator !=(TemperatureValue left, TemperatureValue right)
        => ((DimValue)left) != right;

    public static bool operator <(TemperatureValue left, TemperatureValue right)
        => ((DimValue)left) < right;

    public static bool operator <=(TemperatureValue left, TemperatureValue right)
        => ((DimValue)left) <= right;

    public static bool operator >(TemperatureValue left, TemperatureValue right)
        => ((DimValue)left) > right;

    public static bool operator >=(TemperatureValue left, TemperatureValue right)
        => ((DimValue)left) >= right;

    /// <summary>
    /// Negation flips only the number and keeps the unit, so -(20 Celsius) is -20 Celsius.
    /// </summary>
    public static TemperatureValue operator -(TemperatureValue dv)
    {
        return new(-dv.Value, dv.Unit);
    }

    /// <summary>
    /// The sum is computed on the DimValue forms and narrowed back, so the narrowing's dimension
    /// check applies to whatever DimValue returns.
    /// </summary>
    public static TemperatureValue operator +(TemperatureValue left, TemperatureValue right)
    {
        return (TemperatureValue)((DimValue)left + right);
    }

    public static TemperatureValue operator -(TemperatureValue left, TemperatureValue right)
    {
        return (TemperatureValue)((DimValue)left - right);
    }

    /// <summary>
    /// Scaling multiplies the number directly in its current unit without going through DimValue,
    /// so 10 Celsius times 2 gives 20 Celsius.
    /// </summary>
    public static TemperatureValue operator *(TemperatureValue left, double right)
    {
        return new(left.Value * right, left.Unit);
    }

    public static TemperatureValue operator *(double left, TemperatureValue right)
    {
        return new(left * right.Value, right.Unit);
    }

    /// <summary>
    /// Multiplying by an arbitrary DimValue returns an untyped DimValue, because DimValue decides
    /// the dimension of the product.
    /// </summary>
    public static DimValue operator *(TemperatureValue left, DimValue right)
    {
        return (DimValue)left * right;
    }

    public static TemperatureValue operator /(TemperatureValue left, double right)
    {
        // Division by a scalar builds the DimValue in the same unit and then narrows it, which
        // keeps that unit because narrowing does not convert.
        return (TemperatureValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
    }

    /// <summary>
    /// The scalar is wrapped as a dimensionless DimValue so that DimValue division works out the
    /// quotient's dimension, which is why the result is untyped.
    /// </summary>
    public static DimValue operator /(double left, TemperatureValue right)
    {
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    public static DimValue operator /(TemperatureValue left, DimValue right)
    {
        return (DimValue)left / right;
    }

    /// <summary>
    /// The parse overloads differ in whether the string is limited to the temperature dimension or
    /// to one given unit, and in whether a format provider and preferences are passed; every one
    /// narrows the DimValue result with the checked cast.
    /// </summary>
    public static bool TryParse(string s, out TemperatureValue dv)
    {
        var res = DimValue.TryParse(s, Dimension.Temperature, out var result);

        if (res)
        {
            dv = (TemperatureValue)result;
            return res;
        }

        // On failure the out parameter is the struct default, with Value 0 and Unit at the enum's
        // zero value, which need not be the same as Zero.
        dv = default;
        return res;
    }

    public static bool TryParse(string s, TemperatureUnit unit, out TemperatureValue dv)
    {
        var res = DimValue.TryParse(s, (DimUnitId)unit, out var result);

        if (res)
        {
            dv = (TemperatureValue)result;
            return res;
        }

        dv = default;
        return res;
    }

    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out TemperatureValue dv)
    {
        var res = DimValue.TryParse(s, provider, preferences, Dimension.Temperature, out var result);

        if (res)
        {
            dv = (TemperatureValue)result;
            return res;
        }

        dv = default;
        return res;
    }

    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, TemperatureUnit unit, out TemperatureValue dv)
    {
        var res = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out var result);

        if (res)
        {
            dv = (TemperatureValue)result;
            return res;
        }

        dv = default;
        return res;
    }

    /// <summary>
    /// Parse overloads narrow with the checked cast, so exceptions from DimValue.Parse propagate
    /// unchanged.
    /// </summary>
    public static TemperatureValue Parse(string s)
    {
        return (TemperatureValue)DimValue.Parse(s, Dimension.Temperature);
    }

    public static TemperatureValue Parse(string s, TemperatureUnit unit)
    {
        return (TemperatureValue)DimValue.Parse(s, (DimUnitId)unit);
    }

    public static TemperatureValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = default)
    {
        return (TemperatureValue)DimValue.Parse(s, Dimension.Temperature, provider, preferences);
    }

    public static TemperatureValue Parse(string s, TemperatureUnit unit, IFormatProvider provider, IDimPreferences preferences = default)
    {
        return (TemperatureValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
    }

    /// <summary>
    /// Zero is expressed in Celsius, the same unit ToStandardUnit converts into.
    /// </summary>
    public static readonly TemperatureValue Zero = new(0, TemperatureUnit.Celsius);

    public TemperatureValue(double value, TemperatureUnit unit)
    {
        this.Value = value;
        this.Unit = unit;
    }

    /// <summary>
    /// Takes both the number and the unit as parsed, with no conversion; provider and preferences
    /// may be left at their defaults.
    /// </summary>
    public TemperatureValue(string s, IFormatProvider provider = default, IDimPreferences preferences = default)
    {
        var res = DimValue.Parse(s, Dimension.Temperature, provider, preferences);
        this.Value = res.Value;
        this.Unit = (TemperatureUnit)res.DimUnitId.UnitId;
    }

    /// <summary>
    /// Both properties are settable, so changing Unit on a stored value relabels the number without
    /// converting it; use ConvertTo to get an equivalent value in another unit.
    /// </summary>
    public double Value { get; set; }
    public TemperatureUnit Unit { get; set; }

    DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;

    /// <summary>
    /// Unit metadata comes from the repository, indexed by this value's unit id.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)this.Unit];

    public TemperatureValue Abs()
    {
        return new(Math.Abs(this.Value), this.Unit);
    }

    /// <summary>
    /// Returns the value unchanged when its unit is flagged standard; otherwise it converts to
    /// Celsius.
    /// </summary>
    public TemperatureValue ToStandardUnit()
    {
        if (((IDimValue)this).DimUnit.IsStandard)
        {
            return this;
        }

        return (TemperatureValue)DimUnitConverter.Convert(this, (DimUnitId)TemperatureUnit.Celsius);
    }

    public TemperatureValue ConvertTo(TemperatureUnit unit)
    {
        return (TemperatureValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
    }

    /// <summary>
    /// Accepts any target unit id, not only temperature units, and lets DimUnitConverter decide
    /// from this value's unit id.
    /// </summary>
    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
    }

    /// <summary>
    /// Orders against any IDimValue by copying it into a DimValue and testing the &lt; and &gt;
    /// operators in turn, giving 0 when neither holds.
    /// </summary>
    public int CompareTo(object other)
    {
        if (other is not IDimValue otherDimValue)
        {
            return 0;
        }

        var right = new DimValue(otherDimValue);
        if (this < right)
        {
            return -1;
        }

        if (this > right)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Equality and hash code both delegate to the DimValue form, so a change to one should be
    /// matched in the other.
    /// </summary>
    public override bool Equals(object obj)
    {
        return ((DimValue)this).Equals(obj);
    }

    public override int GetHashCode()
    {
        return ((DimValue)this).GetHashCode();
    }

    public override string ToString()
    {
        return ((DimValue)this).ToString();
    }

    public string ToString(IFormatProvider provider, IDimPreferences preferences = default)
    {
        return ((DimValue)this).ToString(provider, preferences, false);
    }

    public string ToString(string format)
    {
        return ((DimValue)this).ToString(format, false);
    }

    public string ToString(string format, IFormatProvider provider)
    {
        return ((DimValue)this).ToString(format, provider);
    }

    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
    {
        return ((DimValue)this).ToString(format, provider, preferences, false);
    }

    /// <summary>
    /// This invariant as-is form is what SerValue writes, so it has to stay readable by
    /// DimValue.Parse with the invariant culture.
    /// </summary>
    public string ToInvariantAsIsString()
    {
        return ((DimValue)this).ToInvariantAsIsString();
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
        return this.ToString(provider, default);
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
        throw new NotSupportedException();
    }

    /// <summary>
    /// Handles this type, DimValue, IDimValue and any registered unit type in the temperature
    /// dimension; every other target throws NotSupportedException.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        if (conversionType == typeof(TemperatureValue))
        {
            return this;
        }

        if (conversionType == typeof(double))
        {
            return ((IConvertible)this).ToDouble(provider);
        }

        if (conversionType == typeof(DimValue))
        {
            return (DimValue)this;
        }

        // An IDimValue request gets a boxed DimValue, not this struct.
        if (conversionType == typeof(IDimValue))
        {
            return (DimValue)this;
        }

        // For a registered value type, the value is converted into that type's unit and the number
        // is passed as the only constructor argument, so the target needs a public instance
        // constructor that accepts a double; otherwise Activator.CreateInstance throws
        // MissingMethodException.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit))
        {
            if (unit.Dimension == Dimension.Temperature)
            {
                return Activator.CreateInstance(
                    conversionType,
                    BindingFlags.Public | BindingFlags.Instance,
                    null,
                    [DimUnitConverter.Convert(this, unit.Id).Value],
                    CultureInfo.CurrentCulture);
            }
        }

        throw new NotSupportedException();
    }

    /// <summary>
    /// DataContract serialization is opt-in, so this private string is the only data member; it is
    /// written under the name Value and carries number and unit together.
    /// </summary>
    [DataMember(Name = nameof(Value))]
    private string SerValue
    {
        get
        {
            return this.ToInvariantAsIsString();
        }

        set
        {
            // Reading parses with the invariant culture, limits the string to the temperature
            // dimension, and then takes the unit as written instead of converting it.
            var dv = DimValue.Parse(value, Dimension.Temperature, CultureInfo.InvariantCulture);
            this.Unit = (TemperatureUnit)dv.DimUnitId.UnitId;
            this.Value = dv.Value;
        }
    }
}
