/*
 * Holds a frequency that is always expressed in gigahertz, stored as a single double, and lets it
 * take part in the general DimValue machinery. Almost every comparison, sum, difference, equality
 * check, hash and string form turns the value into a DimValue tagged with the gigahertz unit id
 * and delegates to DimValue. Results that come back as a DimValue pass through the explicit cast,
 * which checks the frequency dimension and rescales to gigahertz. Parsing also goes through
 * DimValue with the gigahertz unit id. Data-contract serialization writes a private string
 * property instead of the raw number.
 */
namespace Melnotro.Data.Dimensional;

using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

/// <summary>
/// The only stored state is Value; Unit is a constant, so default(FrequencyGigahertzValue) means 0
/// GHz.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(FrequencyGigahertzValueTypeConverter))]
public struct FrequencyGigahertzValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Pairs the raw number with the gigahertz unit id without scaling; most operators below rely
    /// on this widening.
    /// </summary>
    public static implicit operator DimValue(FrequencyGigahertzValue value)
    {
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Rejects any DimValue whose unit is not a frequency with InvalidCastException, otherwise
    /// rescales, so 1500 in megahertz becomes Value 1.5.
    /// </summary>
    public static explicit operator FrequencyGigahertzValue(DimValue value)
    {
        if (Dimension.Frequency != value.DimUnit.Dimension)
            throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Frequency));
        return new FrequencyGigahertzValue(value.ConvertTo((DimUnitId)FrequencyUnit.Gigahertz).Value);
    }

    public static implicit operator FrequencyValue(FrequencyGigahertzValue value)
    {
        return new FrequencyValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Implicit even though it rescales: a FrequencyValue in any frequency unit is converted to
    /// gigahertz first.
    /// </summary>
    public static implicit operator FrequencyGigahertzValue(FrequencyValue value)
    {
        return new FrequencyGigahertzValue(value.ConvertTo(FrequencyUnit.Gigahertz).Value);
    }

    /// <summary>
    /// The bare number is handed out in gigahertz, so 2.4 GHz becomes 2.4.
    /// </summary>
    public static implicit operator double(FrequencyGigahertzValue value)
    {
        return value.Value;
    }

    /// <summary>
    /// A plain double is taken as gigahertz with no scaling, so assigning 2.4 yields 2.4 GHz.
    /// </summary>
    public static implicit operator FrequencyGigahertzValue(double value)
    {
        return new FrequencyGigahertzValue(value);
    }

    /// <summary>
    /// Equality and ordering use DimValue's comparison rules rather than comparing the doubles
    /// directly.
    /// </summary>
    public static bool operator ==(FrequencyGigahertzValue left, FrequencyGigahertzValue right)
    {
        return (DimValue)left == (DimValue)right;
    }

    public static bool operator !=(FrequencyGigahertzValue left, FrequencyGigahertzValue right)
    {
        return (DimValue)left != (DimValue)right;
    }

    public static bool operator <(FrequencyGigahertzValue left, FrequencyGigahertzValue right)
    {
        return (DimValue)left < (DimValue)right;
    }
    public static bool operator <=(FrequencyGigahertzValue left, FrequencyGigahertzValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }

    public static bool operator >(FrequencyGigahertzValue left, FrequencyGigahertzValue right)
    {
        return (DimValue)left > (DimValue)right;
    }

    public static bool operator >=(FrequencyGigahertzValue left, FrequencyGigahertzValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    /// <summary>
    /// Negation works on Value directly and never goes through DimValue.
    /// </summary>
    public static FrequencyGigahertzValue operator -(FrequencyGigahertzValue dv) => new FrequencyGigahertzValue(-dv.Value);

    /// <summary>
    /// Both operands are already in gigahertz; the DimValue sum is cast back, which rescales to
    /// gigahertz.
    /// </summary>
    public static FrequencyGigahertzValue operator +(FrequencyGigahertzValue left, FrequencyGigahertzValue right) => (FrequencyGigahertzValue)((DimValue)left + (DimValue)right);

    public static FrequencyGigahertzValue operator -(FrequencyGigahertzValue left, FrequencyGigahertzValue right) => (FrequencyGigahertzValue)((DimValue)left - (DimValue)right);

    /// <summary>
    /// Scaling by a plain number stays in gigahertz, e.g. 2 GHz * 3 gives 6 GHz.
    /// </summary>
    public static FrequencyGigahertzValue operator *(FrequencyGigahertzValue left, double right) => new FrequencyGigahertzValue(left.Value * right);
    public static FrequencyGigahertzValue operator *(double left, FrequencyGigahertzValue right) => new FrequencyGigahertzValue(left * right.Value);
    /// <summary>
    /// Multiplying by an arbitrary DimValue leaves the resulting unit to DimValue, so the result is
    /// not narrowed back.
    /// </summary>
    public static DimValue operator *(FrequencyGigahertzValue left, DimValue right) => (DimValue)left * right;

    /// <summary>
    /// The quotient is built in gigahertz and cast back, so the dimension check in the explicit
    /// cast always sees a frequency.
    /// </summary>
    public static FrequencyGigahertzValue operator /(FrequencyGigahertzValue left, double right) => (FrequencyGigahertzValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    /// <summary>
    /// The numerator is wrapped as a dimensionless value, so for example 1 / 2 GHz yields a
    /// DimValue whose unit DimValue division decides.
    /// </summary>
    public static DimValue operator /(double left, FrequencyGigahertzValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    public static DimValue operator /(FrequencyGigahertzValue left, DimValue right) => (DimValue)left / right;

    /// <summary>
    /// On failure dv is set to default, which is 0 GHz; on success the explicit cast rescales
    /// whatever frequency unit was parsed.
    /// </summary>
    public static bool TryParse(string s, out FrequencyGigahertzValue dv)
    {
        if (DimValue.TryParse(s, FrequencyGigahertzUnit.Instance.Id, out DimValue dv1))
        {
            dv = (FrequencyGigahertzValue)dv1;
            return true;
        }

        dv = default;
        return false;
    }

    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out FrequencyGigahertzValue dv)
    {
        if (DimValue.TryParse(s, provider, preferences, FrequencyGigahertzUnit.Instance.Id,
                out DimValue dv1))
        {
            dv = (FrequencyGigahertzValue)dv1;
            return true;
        }

        dv = default;
        return false;
    }

    /// <summary>
    /// Parse throws where TryParse returns false, and it rescales the parsed value through the
    /// explicit cast.
    /// </summary>
    public static FrequencyGigahertzValue Parse(string s) => (FrequencyGigahertzValue)DimValue.Parse(s, FrequencyGigahertzUnit.Instance.Id);

    public static FrequencyGigahertzValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (FrequencyGigahertzValue)DimValue.Parse(s, FrequencyGigahertzUnit.Instance.Id, provider, preferences);

    public FrequencyGigahertzValue(double value)
    {
        Value = value;
    }

    /// <summary>
    /// Parses with the gigahertz unit id and then converts, so a string given in another frequency
    /// unit still ends up in gigahertz.
    /// </summary>
    public FrequencyGigahertzValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        var dimValue = DimValue.Parse(s, (DimUnitId)FrequencyUnit.Gigahertz, provider, preferences);
        Value = dimValue.ConvertTo((DimUnitId)FrequencyUnit.Gigahertz).Value;
    }

    public double Value { get; set; }

    public FrequencyUnit Unit => FrequencyUnit.Gigahertz;

    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// Looks the unit up in DimUnitRepository.Units on each access instead of caching it.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

    public static readonly FrequencyGigahertzValue Zero = new FrequencyGigahertzValue(0);

    public FrequencyGigahertzValue Abs() => new FrequencyGigahertzValue(Math.Abs(Value));

    /// <summary>
    /// If the gigahertz unit is flagged as standard, the value is returned as is; otherwise it is
    /// converted to hertz.
    /// </summary>
    public FrequencyValue ToStandardUnit()
    {
        if (((IDimValue)this).DimUnit.IsStandard)
            return (FrequencyValue)this;
        return (FrequencyValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)FrequencyUnit.Hertz);
    }

    /// <summary>
    /// The result is a FrequencyValue that carries the requested unit, not this fixed-unit struct.
    /// </summary>
    public FrequencyValue ConvertTo(FrequencyUnit unit) => (FrequencyValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);

    public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);

    /// <summary>
    /// The unit is fixed, so the preferred unit system is ignored and the value is returned
    /// unchanged.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

    /// <summary>
    /// Anything that is not an IDimValue, including null, compares as equal (0); otherwise both
    /// sides are compared as DimValue using &lt; and then &gt;, and 0 is returned when neither
    /// holds.
    /// </summary>
    public int CompareTo(object other)
    {
        if (other is not IDimValue)
            return 0;

        DimValue otherDim = new DimValue((IDimValue)other);

        if ((DimValue)this < otherDim)
        {
            return -1;
        }
        if ((DimValue)this > otherDim)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Equals and GetHashCode both go through the gigahertz DimValue, so the two stay consistent
    /// with each other.
    /// </summary>
    public override bool Equals(object? obj) => ((DimValue)this).Equals(obj);

    public override int GetHashCode() => ((DimValue)this).GetHashCode();

    /// <summary>
    /// Every overload passes true to the DimValue formatter.
    /// </summary>
    public override string ToString() => ((DimValue)this).ToString(true);
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);
    public string ToString(string format) => ((DimValue)this).ToString(format, true);
    public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

    /// <summary>
    /// Also used as the serialized form by SerValue below.
    /// </summary>
    public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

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

    /// <summary>
    /// Returns the gigahertz number unscaled, and the provider is ignored.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider provider)
    {
        return Value;
    }

    /// <summary>
    /// Checks targets in this order: FrequencyValue, double, DimValue, IDimValue (answered with a
    /// boxed DimValue), and then any type registered in DimUnitRepository.UnitsByType with the
    /// frequency dimension; anything else throws NotSupportedException.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        if (conversionType == typeof(FrequencyValue))
        {
            return (FrequencyValue)this;
        }
        else if (conversionType == typeof(double))
        {
            return ((IConvertible)this).ToDouble(provider);
        }
        else if (conversionType == typeof(DimValue))
        {
            return (DimValue)this;
        }
        else if (conversionType == typeof(IDimValue))
        {
            return (DimValue)this;
        }
        else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var u) && u.Dimension == Dimension.Frequency)
        {
            // The registered type is built with the converted number as its only constructor
            // argument, e.g. 2.5 GHz becomes 2500 for a megahertz type.
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, u.Id).Value);
        }

        throw new NotSupportedException();
    }

    /// <summary>
    /// Serialized under the name "Value" as an invariant string that includes the unit, not as a
    /// bare double.
    /// </summary>
    [DataMember(Name = "Value")]
    string SerValue
    {
        get => ToInvariantAsIsString();
        set
        {
            // Any frequency unit is accepted on read and parsed with the invariant culture, then
            // rescaled to gigahertz.
            var dv = DimValue.Parse(value, Dimension.Frequency, CultureInfo.InvariantCulture, null);
            Value = dv.ConvertTo((DimUnitId)FrequencyUnit.Gigahertz).Value;
        }
    }
}
