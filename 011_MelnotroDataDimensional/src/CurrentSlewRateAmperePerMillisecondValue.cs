/*
 * Wraps one double as a current slew rate whose unit is fixed at ampere per millisecond, so the
 * number always carries its unit. Arithmetic, comparison, equality and formatting widen the value
 * to a DimValue tagged with this unit and let DimValue do the work, casting back when a typed
 * result is wanted. Every conversion into this type ends by converting to ampere per millisecond:
 * from DimValue, from CurrentSlewRateValue, from strings and from serialized text. As a result,
 * Value is always read in that unit. The IConvertible members, the type converter and the data
 * contract let framework code move values in and out along the same paths.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// The data contract exposes only the private SerValue under the name Value, so the unit is written
/// out with the number. The TypeConverter attribute points TypeDescriptor-based code at the
/// matching converter class.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(CurrentSlewRateAmperePerMillisecondValueTypeConverter))]
public struct CurrentSlewRateAmperePerMillisecondValue : IDimValue,
    IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Zero ampere per millisecond, the same as default of this struct, whose Value is also 0.
    /// </summary>
    public static readonly CurrentSlewRateAmperePerMillisecondValue Zero = new CurrentSlewRateAmperePerMillisecondValue(0);

    /// <summary>
    /// Tags the raw number with this struct's fixed unit; most operators below work through this
    /// widening.
    /// </summary>
    [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
    public static implicit operator DimValue(CurrentSlewRateAmperePerMillisecondValue value)
    { return new DimValue(value.Value, (DimUnitId)value.Unit); }
    /// <summary>
    /// Any current slew rate unit is accepted and its number converted. For example, a DimValue of
    /// 2000 ampere per second becomes Value 2, since one ampere per millisecond is 1000 ampere per
    /// second. A value of any other dimension throws InvalidCastException built from the
    /// IncompatibleUnits resource.
    /// </summary>
    [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
    public static explicit operator CurrentSlewRateAmperePerMillisecondValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.CurrentSlewRate)
            throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.CurrentSlewRate));
        return new CurrentSlewRateAmperePerMillisecondValue(value.ConvertTo((DimUnitId)CurrentSlewRateUnit.AmperePerMillisecond).Value);
    }

    /// <summary>
    /// Keeps number and unit as they are; no conversion happens in this direction.
    /// </summary>
    public static implicit operator CurrentSlewRateValue(CurrentSlewRateAmperePerMillisecondValue value)
    { return new CurrentSlewRateValue(value.Value, value.Unit); }
    /// <summary>
    /// Although implicit, this direction can change the number: a CurrentSlewRateValue in another
    /// unit is first converted to ampere per millisecond.
    /// </summary>
    public static implicit operator CurrentSlewRateAmperePerMillisecondValue(CurrentSlewRateValue value)
    { return new CurrentSlewRateAmperePerMillisecondValue(value.ConvertTo(CurrentSlewRateUnit.AmperePerMillisecond).Value); }

    /// <summary>
    /// Drops the unit, so the double is in ampere per millisecond. A bare double assigned the other
    /// way is taken to be in that unit without any check.
    /// </summary>
    public static implicit operator double(CurrentSlewRateAmperePerMillisecondValue value)
    { return value.Value; }
    public static implicit operator CurrentSlewRateAmperePerMillisecondValue(double value)
    { return new CurrentSlewRateAmperePerMillisecondValue(value); }

    /// <summary>
    /// Equality and ordering are left to DimValue on two values that carry the same unit.
    /// </summary>
    public static bool operator ==(CurrentSlewRateAmperePerMillisecondValue left, CurrentSlewRateAmperePerMillisecondValue right)
    { return (DimValue)left == (DimValue)right; }
    public static bool operator !=(CurrentSlewRateAmperePerMillisecondValue left, CurrentSlewRateAmperePerMillisecondValue right)
    { return (DimValue)left != (DimValue)right; }
    public static bool operator <(CurrentSlewRateAmperePerMillisecondValue left, CurrentSlewRateAmperePerMillisecondValue right)
    { return (DimValue)left < (DimValue)right; }
    public static bool operator <=(CurrentSlewRateAmperePerMillisecondValue left, CurrentSlewRateAmperePerMillisecondValue right)
    { return (DimValue)left <= (DimValue)right; }
    public static bool operator >(CurrentSlewRateAmperePerMillisecondValue left, CurrentSlewRateAmperePerMillisecondValue right)
    { return (DimValue)left > (DimValue)right; }
    public static bool operator >=(CurrentSlewRateAmperePerMillisecondValue left, CurrentSlewRateAmperePerMillisecondValue right)
    { return (DimValue)left >= (DimValue)right; }

    /// <summary>
    /// Negation flips the sign of Value directly without going through DimValue.
    /// </summary>
    public static CurrentSlewRateAmperePerMillisecondValue operator -(CurrentSlewRateAmperePerMillisecondValue dv)
    { return new CurrentSlewRateAmperePerMillisecondValue(-dv.Value); }

    /// <summary>
    /// The sum or difference is computed as a DimValue and cast back through the explicit operator,
    /// so the dimension check runs and the result is again in ampere per millisecond.
    /// </summary>
    public static CurrentSlewRateAmperePerMillisecondValue operator +(CurrentSlewRateAmperePerMillisecondValue left, CurrentSlewRateAmperePerMillisecondValue right)
    { return (CurrentSlewRateAmperePerMillisecondValue)((DimValue)left + (DimValue)right); }
    public static CurrentSlewRateAmperePerMillisecondValue operator -(CurrentSlewRateAmperePerMillisecondValue left, CurrentSlewRateAmperePerMillisecondValue right)
    { return (CurrentSlewRateAmperePerMillisecondValue)((DimValue)left - (DimValue)right); }

    /// <summary>
    /// Scaling by a plain factor multiplies Value directly and keeps the unit; 3 ampere per
    /// millisecond times 2 gives 6.
    /// </summary>
    [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
    public static CurrentSlewRateAmperePerMillisecondValue operator *(CurrentSlewRateAmperePerMillisecondValue left, double right)
    { return new CurrentSlewRateAmperePerMillisecondValue(left.Value * right); }
    public static CurrentSlewRateAmperePerMillisecondValue operator *(double left, CurrentSlewRateAmperePerMillisecondValue right)
    { return new CurrentSlewRateAmperePerMillisecondValue(left * right.Value); }
    /// <summary>
    /// Multiplying by another dimensional value gives an untyped DimValue, because the result's
    /// dimension depends on the right operand.
    /// </summary>
    public static DimValue operator *(CurrentSlewRateAmperePerMillisecondValue left, DimValue right)
    { return (DimValue)left * right; }

    /// <summary>
    /// Divides the number, rebuilds a DimValue in this unit and casts back through the dimension
    /// check. A divisor of 0 follows double rules.
    /// </summary>
    [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
    public static CurrentSlewRateAmperePerMillisecondValue operator /(CurrentSlewRateAmperePerMillisecondValue left, double right)
    { return (CurrentSlewRateAmperePerMillisecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit); }
    /// <summary>
    /// A plain number over a slew rate is treated as a dimensionless value divided by it, so the
    /// result is a DimValue rather than this type.
    /// </summary>
    public static DimValue operator /(double left, CurrentSlewRateAmperePerMillisecondValue right)
    { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }
    public static DimValue operator /(CurrentSlewRateAmperePerMillisecondValue left, DimValue right)
    { return (DimValue)left / right; }

    /// <summary>
    /// On failure dv is the default, 0 ampere per millisecond. On success the parsed DimValue goes
    /// through the explicit cast, which applies the dimension check and converts to this unit.
    /// </summary>
    public static bool TryParse(string s, out CurrentSlewRateAmperePerMillisecondValue dv)
    {
        bool b = DimValue.TryParse(s, CurrentSlewRateAmperePerMillisecondUnit.Instance.Id, out DimValue dv_);
        if (b) dv = (CurrentSlewRateAmperePerMillisecondValue)dv_;
        else dv = new CurrentSlewRateAmperePerMillisecondValue();
        return b;
    }
    /// <summary>
    /// Works like the overload above, with culture and preferences forwarded to DimValue.TryParse.
    /// </summary>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out CurrentSlewRateAmperePerMillisecondValue dv)
    {
        bool b = DimValue.TryParse(s, provider, preferences, CurrentSlewRateAmperePerMillisecondUnit.Instance.Id, out DimValue dv_);
        if (b) dv = (CurrentSlewRateAmperePerMillisecondValue)dv_;
        else dv = new CurrentSlewRateAmperePerMillisecondValue();
        return b;
    }

    /// <summary>
    /// Exceptions from DimValue.Parse propagate unchanged, and the cast afterwards applies the
    /// dimension check.
    /// </summary>
    public static CurrentSlewRateAmperePerMillisecondValue Parse(string s)
    { return (CurrentSlewRateAmperePerMillisecondValue)DimValue.Parse(s, CurrentSlewRateAmperePerMillisecondUnit.Instance.Id); }
    public static CurrentSlewRateAmperePerMillisecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    { return (CurrentSlewRateAmperePerMillisecondValue)DimValue.Parse(s, CurrentSlewRateAmperePerMillisecondUnit.Instance.Id, provider, preferences); }

    public CurrentSlewRateAmperePerMillisecondValue(double value)
    {
        Value = value;
    }

    /// <summary>
    /// Parses with ampere per millisecond as the unit given to DimValue, then converts, so text in
    /// another slew-rate unit is stored as its ampere-per-millisecond number.
    /// </summary>
    public CurrentSlewRateAmperePerMillisecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        var dv = DimValue.Parse(s, (DimUnitId)CurrentSlewRateUnit.AmperePerMillisecond, provider, preferences);
        Value = dv.ConvertTo((DimUnitId)CurrentSlewRateUnit.AmperePerMillisecond).Value;
    }

    /// <summary>
    /// The only stored state. It is settable, and because this is a struct, each copy changes
    /// independently.
    /// </summary>
    public double Value { get; set; }
    public CurrentSlewRateUnit Unit { get { return CurrentSlewRateUnit.AmperePerMillisecond; } }
    DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
    /// <summary>
    /// Looked up in DimUnitRepository on every access.
    /// </summary>
    IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

    public CurrentSlewRateAmperePerMillisecondValue Abs()
    { return new CurrentSlewRateAmperePerMillisecondValue(Math.Abs(Value)); }
    /// <summary>
    /// If the repository marks this unit as standard, the value is returned unchanged as a
    /// CurrentSlewRateValue; otherwise it is converted to ampere per second.
    /// </summary>
    public CurrentSlewRateValue ToStandardUnit()
    { return ((IDimValue)this).DimUnit.IsStandard ? (CurrentSlewRateValue)this : (CurrentSlewRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)CurrentSlewRateUnit.AmperePerSecond); }
    public CurrentSlewRateValue ConvertTo(CurrentSlewRateUnit unit)
    { return (CurrentSlewRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit); }
    /// <summary>
    /// Only the fixed unit is checked against the target; Value plays no part.
    /// </summary>
    public bool CanConvertTo(DimUnitId dimUnitId)
    { return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId); }
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    { return DimUnitConverter.Convert((DimValue)this, dimUnitId); }
    /// <summary>
    /// Ignores the preferred system and returns this value boxed, still in ampere per millisecond.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    { return this; }

    /// <summary>
    /// Anything that is not an IDimValue, null included, compares as equal and returns 0. Otherwise
    /// the other value is wrapped in a new DimValue, and DimValue's &lt; and &gt; decide the order.
    /// </summary>
    public int CompareTo(object other)
    {
        if (!(other is IDimValue)) return 0;
        var dv = new DimValue((IDimValue)other);
        if ((DimValue)this < dv) return -1;
        if ((DimValue)this > dv) return 1;
        return 0;
    }
    /// <summary>
    /// obj is passed on unconverted, so DimValue.Equals decides which other types can match.
    /// GetHashCode uses the same DimValue, which keeps the two consistent.
    /// </summary>
    public override bool Equals(object obj)
    { return ((DimValue)this).Equals(obj); }
    public override int GetHashCode()
    { return ((DimValue)this).GetHashCode(); }
    /// <summary>
    /// Every ToString overload formats the widened DimValue and passes true as the final argument.
    /// </summary>
    public override string ToString()
    { return ((DimValue)this).ToString(true); }
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
    { return ((DimValue)this).ToString(provider, preferences, true); }
    public string ToString(string format)
    { return ((DimValue)this).ToString(format, true); }
    public string ToString(string format, IFormatProvider provider)
    { return ((DimValue)this).ToString(format, provider, true); }
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
    { return ((DimValue)this).ToString(format, provider, preferences, true); }
    /// <summary>
    /// Supplies the serialized text read by SerValue.
    /// </summary>
    public string ToInvariantAsIsString()
    { return ((DimValue)this).ToInvariantAsIsString(); }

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
    /// <summary>
    /// Returns the raw number in ampere per millisecond; provider is ignored.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider provider)
    {
        return Value;
    }
    /// <summary>
    /// The checks run in order: CurrentSlewRateValue, double, DimValue, then IDimValue, which is
    /// also answered with a DimValue.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        if (conversionType == typeof(CurrentSlewRateValue))
            return (CurrentSlewRateValue)this;
        if (conversionType == typeof(double))
            return ((IConvertible)this).ToDouble(provider);
        if (conversionType == typeof(DimValue))
            return (DimValue)this;
        if (conversionType == typeof(IDimValue))
            return (DimValue)this;

        // Any other type must be registered in DimUnitRepository.UnitsByType with a current slew
        // rate unit. The value is converted to that unit and the type is built by Activator from
        // the resulting double, which throws if the type has no matching constructor.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit dimUnit) && dimUnit.Dimension == Dimension.CurrentSlewRate)
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);

        // Reached by unregistered types and by registered types of another dimension.
        throw new NotSupportedException();
    }

    /// <summary>
    /// Written as invariant-culture text so the unit travels with the number.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        get { return ToInvariantAsIsString(); }
        set
        {
            // The dimension and invariant culture are passed to DimValue.Parse and the result is
            // converted, so a payload written in ampere per second still loads as ampere per
            // millisecond.
            var dv = DimValue.Parse(value, Dimension.CurrentSlewRate, System.Globalization.CultureInfo.InvariantCulture);
            Value = dv.ConvertTo((DimUnitId)CurrentSlewRateUnit.AmperePerMillisecond).Value;
        }
    }
}
