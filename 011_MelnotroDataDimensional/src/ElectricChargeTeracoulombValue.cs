/*
 * Holds an electric charge whose number is always kept in teracoulombs, because the unit is fixed
 * and never stored. A bare number, whether passed to the constructor or given as a double, is
 * taken as teracoulombs as it stands. Anything that carries its own unit, such as a DimValue, an
 * ElectricChargeValue, parsed text or serialized data, is rescaled into teracoulombs first.
 * Comparison, addition, subtraction, equality, hashing and formatting cast to DimValue, let it do
 * the work, and come back through the explicit DimValue operator. Negation and scaling by a double
 * act on Value directly, since the unit cannot change.
 */
using System;
using Melnotro.Data.Dimensional.TypeConverters;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

[Serializable]
[TypeConverter(typeof(ElectricChargeTeracoulombValueTypeConverter))]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
public struct ElectricChargeTeracoulombValue : IDimValue, IComparable, IFormattable, IConvertible
{
    public static readonly ElectricChargeTeracoulombValue Zero = new ElectricChargeTeracoulombValue(0);

    /// <summary>
    /// Pairs the stored number with the teracoulomb unit id. The comparison and arithmetic
    /// operators below all rely on this conversion.
    /// </summary>
    public static implicit operator DimValue (ElectricChargeTeracoulombValue value)
    {
        return new DimValue(value.Value, (DimUnitId) value.Unit);
    }

    /// <summary>
    /// Only the dimension is checked, not the unit. A DimValue in any charge unit passes and is
    /// rescaled: with tera meaning 10^12, a value of 3e12 coulombs gives Value 3. A value of any
    /// other dimension throws InvalidCastException.
    /// </summary>
    public static explicit operator ElectricChargeTeracoulombValue (DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.ElectricCharge)
            throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCharge));
        return new ElectricChargeTeracoulombValue(value.ConvertTo((DimUnitId)ElectricChargeUnit.Teracoulomb).Value);
    }

    public static implicit operator ElectricChargeValue(ElectricChargeTeracoulombValue value)
    {
        return new ElectricChargeValue(value.Value, value.Unit);
    }

    /// <summary>
    /// This conversion is implicit even though it can change the number. The source's unit is
    /// converted away, so only its magnitude, expressed in teracoulombs, is kept.
    /// </summary>
    public static implicit operator ElectricChargeTeracoulombValue(ElectricChargeValue value)
    {
        return new ElectricChargeTeracoulombValue(value.ConvertTo(ElectricChargeUnit.Teracoulomb).Value);
    }

    /// <summary>
    /// Converting to double drops the unit, and converting from double assumes it. A bare 5.0
    /// becomes 5 teracoulombs, not 5 coulombs.
    /// </summary>
    public static implicit operator double(ElectricChargeTeracoulombValue value)
    {
        return value.Value;
    }

    public static implicit operator ElectricChargeTeracoulombValue(double value)
    {
        return new ElectricChargeTeracoulombValue(value);
    }

    public static bool operator ==(ElectricChargeTeracoulombValue left, ElectricChargeTeracoulombValue right)
    {
         return (DimValue) left == (DimValue) right;
    }

    public static bool operator !=(ElectricChargeTeracoulombValue left, ElectricChargeTeracoulombValue right)
    {
         return (DimValue) left != (DimValue) right;
    }

    public static bool operator <(ElectricChargeTeracoulombValue left, ElectricChargeTeracoulombValue right)
    {
         return (DimValue) left < (DimValue) right;
    }

    public static bool operator <=(ElectricChargeTeracoulombValue left, ElectricChargeTeracoulombValue right)
    {
         return (DimValue) left <= (DimValue) right;
    }

    public static bool operator >(ElectricChargeTeracoulombValue left, ElectricChargeTeracoulombValue right)
    {
         return (DimValue) left > (DimValue) right;
    }

    public static bool operator >=(ElectricChargeTeracoulombValue left, ElectricChargeTeracoulombValue right)
    {
         return (DimValue) left >= (DimValue) right;
    }

    public static ElectricChargeTeracoulombValue operator -(ElectricChargeTeracoulombValue dv)
    {
        return new ElectricChargeTeracoulombValue(-dv.Value);
    }

    public static ElectricChargeTeracoulombValue operator +(ElectricChargeTeracoulombValue left, ElectricChargeTeracoulombValue right)
    {
        // The DimValue sum is cast back through the explicit operator, which checks the dimension
        // again and rescales the result to teracoulombs.
        return (ElectricChargeTeracoulombValue) ((DimValue) left + (DimValue) right);
    }

    public static ElectricChargeTeracoulombValue operator -(ElectricChargeTeracoulombValue left, ElectricChargeTeracoulombValue right)
    {
        return (ElectricChargeTeracoulombValue) ((DimValue) left - (DimValue) right);
    }

    public static ElectricChargeTeracoulombValue operator *(ElectricChargeTeracoulombValue left, double right)
    {
        // Scaling keeps the unit, so the number is multiplied in place: 4 TC * 2.5 gives 10 TC.
        return new ElectricChargeTeracoulombValue(left.Value*right);
    }

    public static ElectricChargeTeracoulombValue operator *(double left, ElectricChargeTeracoulombValue right)
    {
        return new ElectricChargeTeracoulombValue(left*right.Value);
    }

    /// <summary>
    /// The result stays a DimValue because the product of a charge and another dimensioned value is
    /// generally not a charge.
    /// </summary>
    public static DimValue operator *(ElectricChargeTeracoulombValue left, DimValue right)
    {
        return (DimValue) left * right;
    }

    public static ElectricChargeTeracoulombValue operator /(ElectricChargeTeracoulombValue left, double right)
    {
        // Unlike multiplication, division builds a DimValue in the same unit and casts it back
        // through the explicit operator. For example, 10 TC / 4 gives 2.5 TC.
        return (ElectricChargeTeracoulombValue) new DimValue(left.Value/right, (DimUnitId) left.Unit);
    }

    public static DimValue operator /(double left, ElectricChargeTeracoulombValue right)
    {
        // The number is first wrapped as a dimensionless DimValue and then divided by the charge.
        // The unit of the result is left to DimValue division.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
    }

    public static DimValue operator /(ElectricChargeTeracoulombValue left, DimValue right)
    {
        return (DimValue) left / right;
    }

    /// <summary>
    /// Text is parsed with teracoulombs as the default unit. When parsing fails, dv is default,
    /// which means Value 0 in teracoulombs because Unit is computed rather than stored.
    /// </summary>
    public static bool TryParse(string s, out ElectricChargeTeracoulombValue dv)
    {
        if (DimValue.TryParse(s, ElectricChargeTeracoulombUnit.Instance.Id, out DimValue tempParseDV))
        {
            dv = (ElectricChargeTeracoulombValue)(tempParseDV);
            return true;
        }

        dv = default;
        return false;
    }

    /// <summary>
    /// The provider and preferences are passed straight to DimValue.TryParse, along with the
    /// teracoulomb default unit.
    /// </summary>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricChargeTeracoulombValue dv)
    {
        if (DimValue.TryParse(s, provider, preferences, ElectricChargeTeracoulombUnit.Instance.Id, out DimValue tempParseDV))
        {
            dv = (ElectricChargeTeracoulombValue)(tempParseDV);
            return true;
        }

        dv = default;
        return false;
    }
    /// <summary>
    /// Parse errors come from DimValue.Parse. The result is cast through the explicit operator, so
    /// it ends up in teracoulombs.
    /// </summary>
    public static ElectricChargeTeracoulombValue Parse(string s)
    {
        return (ElectricChargeTeracoulombValue)DimValue.Parse(s, ElectricChargeTeracoulombUnit.Instance.Id);
    }

    public static ElectricChargeTeracoulombValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        return (ElectricChargeTeracoulombValue)DimValue.Parse(s, ElectricChargeTeracoulombUnit.Instance.Id, provider, preferences);
    }

     public ElectricChargeTeracoulombValue(double value)
    {
        Value = value;
    }

    /// <summary>
    /// Parsing takes teracoulombs as the default unit, as Parse does; text in any charge
    /// unit is accepted and then rescaled to teracoulombs. Text of another dimension makes
    /// the parse fail.
    /// </summary>
    public ElectricChargeTeracoulombValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        var temp = DimValue.Parse(s, (DimUnitId)ElectricChargeUnit.Teracoulomb, provider, preferences);
        Value = temp.ConvertTo((DimUnitId)ElectricChargeUnit.Teracoulomb).Value;
    }

    public double Value { get; set; }

    /// <summary>
    /// Unit is computed rather than stored, so every instance, default included, reports
    /// teracoulombs. Only Value needs to travel through serialization.
    /// </summary>
    public ElectricChargeUnit Unit => ElectricChargeUnit.Teracoulomb;

    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// Looks up the teracoulomb unit's definition in DimUnitRepository, keyed by the converted unit
    /// id.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

    public ElectricChargeTeracoulombValue Abs()
    {
        return new ElectricChargeTeracoulombValue(Math.Abs(Value));
    }

    /// <summary>
    /// The IsStandard flag belongs to the teracoulomb unit. When it is set, this converts
    /// implicitly to ElectricChargeValue unchanged; otherwise the charge is converted to coulombs.
    /// </summary>
    public ElectricChargeValue ToStandardUnit()
    {
        if (((IDimValue) this).DimUnit.IsStandard)
             return this;

        return (ElectricChargeValue) DimUnitConverter.Convert(this, (DimUnitId) ElectricChargeUnit.Coulomb);
    }

    public ElectricChargeValue ConvertTo(ElectricChargeUnit unit)
    {
        return (ElectricChargeValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
    }

    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    /// <summary>
    /// Returns the value unchanged, whatever system is preferred, because this type cannot hold any
    /// other unit. Use ConvertTo to get a different unit.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        return this;
    }

    /// <summary>
    /// Anything that is not an IDimValue, null included, compares as 0. Otherwise the other value
    /// is wrapped in a DimValue, and this converts implicitly so that DimValue's &lt; and &gt;
    /// operators decide.
    /// </summary>
    public int CompareTo(object other)
    {
        if (!(other is IDimValue otherDimValue))
            return 0;

        if (this < new DimValue(otherDimValue))
            return -1;
        if (this > new DimValue(otherDimValue))
            return 1;
        return 0;
    }


    public override bool   Equals(object obj) => ((DimValue)this).Equals(obj);
    public override int    GetHashCode()      => ((DimValue)this).GetHashCode();

    /// <summary>
    /// Each ToString overload passes true as the last DimValue argument. The
    /// ElectricConductanceValue versions pass false or leave it out.
    /// </summary>
    public override string ToString() => ((DimValue)this).ToString(true);
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);
    public string ToString(string format) => ((DimValue)this).ToString(format, true);
    public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);
    /// <summary>
    /// SerValue's getter uses this string as the serialized form.
    /// </summary>
    public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

    #region IConvertible Members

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
        // Returns the bare number in teracoulombs, with no rescaling.
        return Value;
    }

    /// <summary>
    /// The checks run in order, and the first match wins. A charge-unit type registered in
    /// DimUnitRepository.UnitsByType is the last resort.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        if (conversionType == typeof(ElectricChargeValue))
            return (ElectricChargeValue) this;
        if (conversionType == typeof(double))
            return ((IConvertible) this).ToDouble(provider);
        if (conversionType == typeof(DimValue))
            return (DimValue) this;
        if (conversionType == typeof(IDimValue))
            return (DimValue) this;
        // The charge is converted to the registered unit, and Activator passes its number to the
        // constructor of conversionType. That type therefore needs a constructor taking a single
        // double. Anything unmatched throws NotSupportedException.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.ElectricCharge)
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
        throw new NotSupportedException();
    }

    #endregion

    /// <summary>
    /// The data contract stores one string named Value, written with invariant formatting as the
    /// value stands.
    /// </summary>
    [DataMember(Name="Value")]
    private string SerValue
    {
        get
        {
            return ToInvariantAsIsString();
        }
        set
        {
             // The stored text is parsed against the charge dimension with the invariant culture,
             // matching the getter. The next line rescales it, so data written in any charge unit
             // reads back in teracoulombs.
             var dv = DimValue.Parse(value, Dimension.ElectricCharge, CultureInfo.InvariantCulture);
             Value = dv.ConvertTo((DimUnitId)ElectricChargeUnit.Teracoulomb).Value;
        }
    }
}
