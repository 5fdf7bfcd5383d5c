/*
 * Holds a time duration as a bare double that is read as femtoseconds; the unit comes from a
 * read-only property and is not stored. Every way in, whether the explicit cast from DimValue, the
 * conversion from TimeValue, the string constructor, parsing or deserialization, converts the
 * incoming time into femtoseconds. Arithmetic, comparison and formatting widen to DimValue and
 * narrow back. Conversions to other time units return a TimeValue, because this type can only hold
 * femtoseconds.
 */
using System;
namespace Melnotro.Data.Dimensional;

using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;

[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[System.ComponentModel.TypeConverter(typeof(TypeConverters.TimeFemtosecondValueTypeConverter))]
public struct TimeFemtosecondValue : IDimValue, IComparable, IFormattable, IConvertible
{
    public static implicit operator DimValue(TimeFemtosecondValue value)
    {
        return new(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Narrowing checks only that the dimension is time and then converts, so a DimValue of 1
    /// nanosecond becomes 1,000,000 femtoseconds; any other dimension throws InvalidCastException.
    /// </summary>
    public static explicit operator TimeFemtosecondValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.Time)
        {
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Time));
        }

        return new(value.ConvertTo((DimUnitId)TimeUnit.Femtosecond).Value);
    }

    /// <summary>
    /// Widening to TimeValue tags the number with the femtosecond unit, so no conversion takes
    /// place.
    /// </summary>
    public static implicit operator TimeValue(TimeFemtosecondValue value)
    {
        return new(value.Value, value.Unit);
    }

    /// <summary>
    /// Converts whatever unit the TimeValue holds, so 2 seconds becomes 2e15.
    /// </summary>
    public static implicit operator TimeFemtosecondValue(TimeValue value)
    {
        return new(value.ConvertTo(TimeUnit.Femtosecond).Value);
    }

    /// <summary>
    /// The double conversions give and take the raw femtosecond count, so assigning 1.5 yields 1.5
    /// femtoseconds, not 1.5 seconds.
    /// </summary>
    public static implicit operator double(TimeFemtosecondValue value)
    {
        return value.Value;
    }

    public static implicit operator TimeFemtosecondValue(double value)
    {
        return new(value);
    }

    public static TimeFemtosecondValue operator -(TimeFemtosecondValue dv)
    {
        return new(-dv.Value);
    }

    /// <summary>
    /// Sum and difference go through DimValue and are narrowed back, which converts the result into
    /// femtoseconds whatever unit DimValue returns.
    /// </summary>
    public static TimeFemtosecondValue operator +(TimeFemtosecondValue left, TimeFemtosecondValue right)
    {
        return (TimeFemtosecondValue)((DimValue)left + right);
    }

    public static TimeFemtosecondValue operator -(TimeFemtosecondValue left, TimeFemtosecondValue right)
    {
        return (TimeFemtosecondValue)((DimValue)left - right);
    }

    /// <summary>
    /// Scaling by a double multiplies the femtosecond count directly.
    /// </summary>
    public static TimeFemtosecondValue operator *(TimeFemtosecondValue left, double right)
    {
        return new(left.Value * right);
    }

    public static TimeFemtosecondValue operator *(double left, TimeFemtosecondValue right)
    {
        return new(left * right.Value);
    }

    public static DimValue operator *(TimeFemtosecondValue left, DimValue right)
    {
        return (DimValue)left * right;
    }

    public static TimeFemtosecondValue operator /(TimeFemtosecondValue left, double right)
    {
        return (TimeFemtosecondValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
    }

    /// <summary>
    /// The scalar is wrapped as dimensionless so that DimValue decides the quotient's dimension,
    /// and the result is left untyped.
    /// </summary>
    public static DimValue operator /(double left, TimeFemtosecondValue right)
    {
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    public static DimValue operator /(TimeFemtosecondValue left, DimValue right)
    {
        return (DimValue)left / right;
    }

    /// <summary>
    /// Comparisons widen both sides and delegate to DimValue, so they go through the same
    /// conversion rules as any other DimValue comparison.
    /// </summary>
    public static bool operator ==(TimeFemtosecondValue left, TimeFemtosecondValue right)
        => ((DimValue)left) == right;

    public static bool operator !=(TimeFemtosecondValue left, TimeFemtosecondValue right)
        => ((DimValue)left) != right;

    public static bool operator <(TimeFemtosecondValue left, TimeFemtosecondValue right)
        => ((DimValue)left) < right;

    public static bool operator <=(TimeFemtosecondValue left, TimeFemtosecondValue right)
        => ((DimValue)left) <= right;

    public static bool operator >(TimeFemtosecondValue left, TimeFemtosecondValue right)
        => ((DimValue)left) > right;

    public static bool operator >=(TimeFemtosecondValue left, TimeFemtosecondValue right)
        => ((DimValue)left) >= right;

    /// <summary>
    /// Parsing targets the femtosecond unit id, and the narrowing cast then converts the result
    /// into femtoseconds.
    /// </summary>
    public static bool TryParse(string s, out TimeFemtosecondValue dv)
    {
        var res = DimValue.TryParse(s, TimeFemtosecondUnit.Instance.Id, out var result);

        if (res)
        {
            dv = (TimeFemtosecondValue)result;
            return res;
        }

        // On failure the out value is the default, which equals Zero because only the number is
        // stored.
        dv = default;
        return res;
    }

    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out TimeFemtosecondValue dv)
    {
        var res = DimValue.TryParse(s, provider, preferences, TimeFemtosecondUnit.Instance.Id, out var result);

        if (res)
        {
            dv = (TimeFemtosecondValue)result;
            return res;
        }

        dv = default;
        return res;
    }

    public static TimeFemtosecondValue Parse(string s)
    {
        return (TimeFemtosecondValue)DimValue.Parse(s, TimeFemtosecondUnit.Instance.Id);
    }

    public static TimeFemtosecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = default)
    {
        return (TimeFemtosecondValue)DimValue.Parse(s, TimeFemtosecondUnit.Instance.Id, provider, preferences);
    }

    public static readonly TimeFemtosecondValue Zero = new(0);

    public TimeFemtosecondValue(double value)
    {
        this.Value = value;
    }

    /// <summary>
    /// The string is parsed against the femtosecond unit and converted once more before storing,
    /// because only the number is kept.
    /// </summary>
    public TimeFemtosecondValue(string s, IFormatProvider provider = default, IDimPreferences preferences = default)
    {
        var res = DimValue.Parse(s, (DimUnitId)TimeUnit.Femtosecond, provider, preferences);
        this.Value = res.ConvertTo((DimUnitId)TimeUnit.Femtosecond).Value;
    }

    public double Value { get; set; }

    /// <summary>
    /// The unit is computed rather than stored, so even a default-constructed value reports
    /// femtoseconds.
    /// </summary>
    public TimeUnit Unit => TimeUnit.Femtosecond;

    DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;

    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)this.Unit];

    public TimeFemtosecondValue Abs()
    {
        return new(Math.Abs(this.Value));
    }

    /// <summary>
    /// Returns a TimeValue because this type can't hold any unit but femtoseconds; unless
    /// femtoseconds is flagged standard, the value is converted to seconds, so 2.5e15 becomes 2.5
    /// seconds.
    /// </summary>
    public TimeValue ToStandardUnit()
    {
        if (((IDimValue)this).DimUnit.IsStandard)
        {
            return (TimeValue)this;
        }

        return (TimeValue)DimUnitConverter.Convert(this, (DimUnitId)TimeUnit.Second);
    }

    public TimeValue ConvertTo(TimeUnit unit)
    {
        return (TimeValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
    }

    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    /// <summary>
    /// Auto-selection returns this unchanged, keeping femtoseconds whatever preferredSystem is.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        return this;
    }

    /// <summary>
    /// Copies the other IDimValue into a DimValue and tests &lt; and then &gt;, falling through to
    /// 0 when neither holds.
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

    public override bool Equals(object obj)
    {
        return ((DimValue)this).Equals(obj);
    }

    public override int GetHashCode()
    {
        return ((DimValue)this).GetHashCode();
    }

    /// <summary>
    /// Every ToString overload formats the DimValue form and passes true as the trailing flag.
    /// </summary>
    public override string ToString()
    {
        return ((DimValue)this).ToString(true);
    }

    public string ToString(IFormatProvider provider, IDimPreferences preferences = default)
    {
        return ((DimValue)this).ToString(provider, preferences, true);
    }

    public string ToString(string format)
    {
        return ((DimValue)this).ToString(format, true);
    }

    public string ToString(string format, IFormatProvider provider)
    {
        return ((DimValue)this).ToString(format, provider, true);
    }

    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
    {
        return ((DimValue)this).ToString(format, provider, preferences, true);
    }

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
        return this.Value;
    }

    /// <summary>
    /// Handles TimeValue, double, DimValue and IDimValue directly, and builds registered unit types
    /// in the time dimension by converting into their unit; any other target throws
    /// NotSupportedException.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        if (conversionType == typeof(TimeValue))
        {
            return (TimeValue)this;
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

        // The target is found through the repository's type map, and the converted number becomes
        // the only constructor argument, so that type needs a public instance constructor that
        // takes one double.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit))
        {
            if (unit.Dimension == Dimension.Time)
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
    /// This is the only data member, written under the name Value as the invariant as-is string of
    /// the DimValue form.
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
            // Reading accepts a time in any unit and converts it, so a payload written in
            // nanoseconds loads as the equivalent femtosecond count.
            var dv = DimValue.Parse(value, Dimension.Time, CultureInfo.InvariantCulture);
            this.Value = dv.ConvertTo((DimUnitId)TimeUnit.Femtosecond).Value;
        }
    }
}
