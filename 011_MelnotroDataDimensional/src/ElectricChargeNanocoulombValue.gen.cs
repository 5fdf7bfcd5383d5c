/*
 * Represents an electric charge that is always held as a double in nanocoulombs, and lets it
 * interoperate with the general DimValue and ElectricChargeValue types. Most arithmetic,
 * comparison, equality, hashing and formatting widen the struct to a DimValue and delegate there,
 * so those behaviours follow DimValue's rules. Results coming back from DimValue pass through the
 * explicit cast, which checks the dimension and converts to nanocoulombs. Parsing and
 * data-contract deserialization likewise accept text in any charge unit and normalise it to
 * nanocoulombs. Only Value is stored; the unit is fixed and never serialized separately.
 */
using Melnotro.Data.Dimensional.Properties;
using System;
using System.Runtime.Serialization;
using System.Globalization;
using Melnotro.Data.Dimensional.TypeConverters;
using System.ComponentModel;

namespace Melnotro.Data.Dimensional
{
#pragma warning disable CS0618 // Do not warn about Obsolete items.

/// <summary>
/// A struct whose default instance, Zero and new() all mean 0 nC; the TypeConverter attribute
/// routes string and designer conversions through the named converter type.
/// </summary>
[Serializable()]
[DataContract(Namespace="http://units.example/ns/Data/Dimensional")]
[TypeConverter(typeof(ElectricChargeNanocoulombValueTypeConverter))]
public struct ElectricChargeNanocoulombValue : IDimValue, IComparable, IFormattable, IConvertible
{
    #region Conversions

    public static implicit operator DimValue(ElectricChargeNanocoulombValue value)
    {
        // Carries the raw number and the fixed unit id with no arithmetic, so 5 nC becomes
        // DimValue(5, nanocoulomb id).
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    public static explicit operator ElectricChargeNanocoulombValue(DimValue value)
    {
        // Rejects any value whose unit is not an electric charge, throwing InvalidCastException
        // with a formatted resource message rather than silently reinterpreting the number.
        if (value.DimUnit.Dimension != Dimension.ElectricCharge)
        {
            throw new System.InvalidCastException(
                string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCharge));
        }

        // Other charge units are rescaled: a DimValue of 0.5 coulomb becomes 500000000 nC.
        return new ElectricChargeNanocoulombValue(value.ConvertTo((DimUnitId)ElectricChargeUnit.Nanocoulomb).Value);
    }

    public static implicit operator ElectricChargeValue(ElectricChargeNanocoulombValue value)
    {
        // Keeps the number and tags it with the nanocoulomb unit, so no rescaling occurs when
        // widening.
        return new ElectricChargeValue(value.Value, value.Unit);
    }

    public static implicit operator ElectricChargeNanocoulombValue(ElectricChargeValue value)
    {
        // Narrowing from the general charge type rescales to nanocoulombs, e.g. 0.5 C gives
        // 500000000; being implicit, this can happen without a visible cast.
        return new ElectricChargeNanocoulombValue(value.ConvertTo(ElectricChargeUnit.Nanocoulomb).Value);
    }

    public static implicit operator double(ElectricChargeNanocoulombValue value)
    {
        return value.Value;
    }

    // NOTE: this may cause issues when accidentally passing double value to double-backed Dim Value.
    public static implicit operator ElectricChargeNanocoulombValue(double value) { return new ElectricChargeNanocoulombValue(value); }

    #endregion

    #region Operators

    public static bool operator ==(ElectricChargeNanocoulombValue left, ElectricChargeNanocoulombValue right)
    {
        // Equality is decided by DimValue, not by comparing Value directly.
        return (DimValue)left == (DimValue)right;
    }

    public static bool operator !=(ElectricChargeNanocoulombValue left, ElectricChargeNanocoulombValue right)
    {
        return (DimValue)left != (DimValue)right;
    }

    public static bool operator <(ElectricChargeNanocoulombValue left, ElectricChargeNanocoulombValue right)
    {
        return (DimValue)left < (DimValue)right;
    }

    public static bool operator <=(ElectricChargeNanocoulombValue left, ElectricChargeNanocoulombValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }

    public static bool operator >(ElectricChargeNanocoulombValue left, ElectricChargeNanocoulombValue right)
    {
        return (DimValue)left > (DimValue)right;
    }

    public static bool operator >=(ElectricChargeNanocoulombValue left, ElectricChargeNanocoulombValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    public static ElectricChargeNanocoulombValue operator -(ElectricChargeNanocoulombValue dv)
    {
        return new ElectricChargeNanocoulombValue(-dv.Value);
    }


    public static ElectricChargeNanocoulombValue operator +(ElectricChargeNanocoulombValue left, ElectricChargeNanocoulombValue right)
    {
        // Both sides go through DimValue and the result is cast back, so the sum is re-checked for
        // dimension and returned in nanocoulombs.
        return (ElectricChargeNanocoulombValue)((DimValue)left + (DimValue)right);
    }


    public static ElectricChargeNanocoulombValue operator -(ElectricChargeNanocoulombValue left, ElectricChargeNanocoulombValue right)
    {
        return (ElectricChargeNanocoulombValue)((DimValue)left - (DimValue)right);
    }

    public static ElectricChargeNanocoulombValue operator *(ElectricChargeNanocoulombValue left, double right)
    {
        // Scaling by a plain double multiplies Value directly without a DimValue round trip: 4 nC
        // * 2.5 gives 10 nC.
        return new ElectricChargeNanocoulombValue(left.Value * right);
    }

    public static ElectricChargeNanocoulombValue operator *(double left, ElectricChargeNanocoulombValue right)
    {
        return new ElectricChargeNanocoulombValue(left * right.Value);
    }

    public static DimValue operator *(ElectricChargeNanocoulombValue left, DimValue right)
    {
        // The product can have another dimension, so it stays a DimValue instead of being cast
        // back.
        return (DimValue)left * right;
    }

    public static ElectricChargeNanocoulombValue operator /(ElectricChargeNanocoulombValue left, double right)
    {
        // Builds a nanocoulomb DimValue and casts it back, so 6 nC / 2 gives 3 nC; dividing by 0
        // yields an infinite or NaN Value under double rules.
        return (ElectricChargeNanocoulombValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    public static DimValue operator /(double left, ElectricChargeNanocoulombValue right)
    {
        // Treats the double as a dimensionless quantity so DimValue division determines the
        // resulting unit.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    public static DimValue operator /(ElectricChargeNanocoulombValue left, DimValue right)
    {
        return (DimValue)left / right;
    }

    #endregion

    #region Methods

    public static bool TryParse(string s, out ElectricChargeNanocoulombValue dv)
    {
        DimValue val;
        // The nanocoulomb unit id is handed to the parser, and on success the result still passes
        // through the explicit cast, which throws if val's unit is not an electric charge.
        var res = DimValue.TryParse(s, ElectricChargeNanocoulombUnit.Instance.Id, out val);
        if (res) dv = (ElectricChargeNanocoulombValue)val;
        else dv = new ElectricChargeNanocoulombValue();
        return res;
    }

    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricChargeNanocoulombValue dv)
    {
        DimValue val;
        var res = DimValue.TryParse(s, provider, preferences, ElectricChargeNanocoulombUnit.Instance.Id, out val);
        if (res) dv = (ElectricChargeNanocoulombValue)val;
        else dv = new ElectricChargeNanocoulombValue();
        return res;
    }

    public static ElectricChargeNanocoulombValue Parse(string s)
    {
        // Unlike TryParse, parse failures surface as exceptions from DimValue.Parse or from the
        // dimension-checking cast.
        return (ElectricChargeNanocoulombValue)DimValue.Parse(s, ElectricChargeNanocoulombUnit.Instance.Id);
    }

    public static ElectricChargeNanocoulombValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        return (ElectricChargeNanocoulombValue)DimValue.Parse(s, ElectricChargeNanocoulombUnit.Instance.Id, provider, preferences);
    }

    #endregion

    #region Construction

    public ElectricChargeNanocoulombValue(double value)
    {
        Value = value;
    }

    public ElectricChargeNanocoulombValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        // Parses with nanocoulomb passed to DimValue.Parse, then converts the result to
        // nanocoulombs so only the number needs storing.
        var val = DimValue.Parse(s, (DimUnitId)ElectricChargeUnit.Nanocoulomb, provider, preferences);
        Value = val.ConvertTo((DimUnitId)ElectricChargeUnit.Nanocoulomb).Value;
    }

    #endregion

    #region Properties

    /// <summary>
    /// The only stored state; it is settable, so a copy of the struct can be changed in place.
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// Computed on every access and identical for every instance, so it is not part of the stored
    /// state.
    /// </summary>
    public ElectricChargeUnit Unit => ElectricChargeUnit.Nanocoulomb;

    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// Looks the unit description up in DimUnitRepository.Units by id on every access.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

    #endregion

    #region Overrides & explicit interface implementations

    public ElectricChargeNanocoulombValue Abs()
    {
        return new ElectricChargeNanocoulombValue(Math.Abs(Value));
    }

    public ElectricChargeValue ToStandardUnit()
    {
        // Takes the cheap path when the repository marks nanocoulomb as standard; otherwise
        // converts to coulombs through DimUnitConverter.
        if(((IDimValue)this).DimUnit.IsStandard) return (ElectricChargeValue)this;
        return (ElectricChargeValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricChargeUnit.Coulomb);
    }

    public ElectricChargeValue ConvertTo(ElectricChargeUnit unit)
    {
        return (ElectricChargeValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
    }

    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert((DimValue)this, dimUnitId);
    }

    /// <summary>
    /// Always returns this value unchanged (boxed), ignoring the preferred unit system.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        return this;
    }

    public int CompareTo(object other)
    {
        // Anything that is not an IDimValue, including null, compares as equal (0) instead of
        // throwing.
        if (!(other is IDimValue)) return 0;

        var dv = new DimValue((IDimValue)other);

        // Comparison uses DimValue's operators, so values in different charge units are compared
        // by DimValue's rules; if neither less nor greater holds, 0 is returned.
        if ((DimValue)this < dv) return -1;
        if ((DimValue)this > dv) return 1;
        return 0;
    }

    public override bool Equals(object obj)
    {
        return ((DimValue)this).Equals(obj);
    }

    public override int GetHashCode()
    {
        // Hash code comes from the same DimValue as Equals, keeping the two consistent with each
        // other.
        return ((DimValue)this).GetHashCode();
    }

    public override string ToString()
    {
        // Every ToString overload forwards to the matching DimValue overload with an added true
        // argument, so all formatting is decided there.
        return ((DimValue)this).ToString(true);
    }

    public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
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

    #region IConvertible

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
        // Returns the raw nanocoulomb number with no conversion to coulombs.
        return Value;
    }

    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        // The checks run in order: the general charge type, double, DimValue, then IDimValue,
        // which also receives a boxed DimValue.
        if (conversionType == typeof(ElectricChargeValue)) return (ElectricChargeValue)this;
        if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
        if (conversionType == typeof(DimValue)) return (DimValue)this;
        if(conversionType == typeof(IDimValue)) return (DimValue)this;
        // The following will create any dimensional values of compatible type:
        IDimUnit dimUnit;
        // Any type registered in DimUnitRepository.UnitsByType under a charge unit is built by
        // converting to that unit and calling its constructor that takes one double; e.g. 2 nC
        // requested as ElectricChargePicocoulombValue becomes 2000 pC.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.ElectricCharge)
        {
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
        }

        throw new NotSupportedException();
    }

    #endregion

    #endregion

    #region Voodoo used by serialization

    /// <summary>
    /// The data contract stores this string under the name "Value" instead of the double property,
    /// which has no DataMember attribute.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue {
        // Written in invariant culture with its unit, as produced by
        // DimValue.ToInvariantAsIsString.
        get { return ToInvariantAsIsString(); }
        set {
                // Reading accepts any electric-charge unit in invariant culture and rescales it,
                // so stored text in coulombs still loads as nanocoulombs.
                var val = DimValue.Parse(value, Dimension.ElectricCharge, CultureInfo.InvariantCulture, null);
                Value = val.ConvertTo((DimUnitId)ElectricChargeUnit.Nanocoulomb).Value;
            }
    }
    
    #endregion Voodoo used by serialization

    /// <summary>
    /// Shared 0 nC instance, equal to the default struct value.
    /// </summary>
    public static readonly ElectricChargeNanocoulombValue Zero = new ElectricChargeNanocoulombValue(0);
}

#pragma warning restore CS0618 // Do not warn about Obsolete items.
}
