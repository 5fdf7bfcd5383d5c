/*
 * Wraps one double as a current slew rate whose unit is fixed at ampere per second. Operators,
 * comparison, equality and text output work by widening to a DimValue in that unit and, where a
 * typed result is needed, casting back. Conversion from DimValue, CurrentSlewRateValue, strings or
 * serialized data converts into ampere per second, so Value is always a number in that unit.
 * IConvertible, the type converter and the data contract give framework code the same entry and
 * exit paths.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// Serialization writes only the private SerValue, named Value, so unit text goes with the number.
/// The TypeConverter attribute links the struct to its own converter class for TypeDescriptor-based
/// code.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(CurrentSlewRateAmperePerSecondValueTypeConverter))]
public struct CurrentSlewRateAmperePerSecondValue : IDimValue,
    IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Zero ampere per second, equal to the default struct.
    /// </summary>
    public static readonly CurrentSlewRateAmperePerSecondValue Zero = new CurrentSlewRateAmperePerSecondValue(0);

    /// <summary>
    /// Adds this struct's fixed unit to the raw number; most operators rely on this widening.
    /// </summary>
    [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
    public static implicit operator DimValue(CurrentSlewRateAmperePerSecondValue value)
    { return new DimValue(value.Value, (DimUnitId)value.Unit); }
    /// <summary>
    /// Any current slew rate unit is converted. For example, a DimValue of 2 ampere per millisecond
    /// becomes Value 2000. Other dimensions throw InvalidCastException built from the
    /// IncompatibleUnits resource.
    /// </summary>
    [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
    public static explicit operator CurrentSlewRateAmperePerSecondValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.CurrentSlewRate)
            throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.CurrentSlewRate));
        return new CurrentSlewRateAmperePerSecondValue(value.ConvertTo((DimUnitId)CurrentSlewRateUnit.AmperePerSecond).Value);
    }

    /// <summary>
    /// Passes number and unit through unchanged.
    /// </summary>
    public static implicit operator CurrentSlewRateValue(CurrentSlewRateAmperePerSecondValue value)
    { return new CurrentSlewRateValue(value.Value, value.Unit); }
    /// <summary>
    /// Though implicit, this can change the number, because another unit is converted to ampere per
    /// second first.
    /// </summary>
    public static implicit operator CurrentSlewRateAmperePerSecondValue(CurrentSlewRateValue value)
    { return new CurrentSlewRateAmperePerSecondValue(value.ConvertTo(CurrentSlewRateUnit.AmperePerSecond).Value); }

    /// <summary>
    /// Drops the unit. A bare double assigned back is assumed to be ampere per second with no
    /// check.
    /// </summary>
    public static implicit operator double(CurrentSlewRateAmperePerSecondValue value)
    { return value.Value; }
    public static implicit operator CurrentSlewRateAmperePerSecondValue(double value)
    { return new CurrentSlewRateAmperePerSecondValue(value); }

    /// <summary>
    /// Equality and ordering are decided by DimValue, with both sides in the same unit.
    /// </summary>
    public static bool operator ==(CurrentSlewRateAmperePerSecondValue left, CurrentSlewRateAmperePerSecondValue right)
    { return (DimValue)left == (DimValue)right; }
    public static bool operator !=(CurrentSlewRateAmperePerSecondValue left, CurrentSlewRateAmperePerSecondValue right)
    { return (DimValue)left != (DimValue)right; }
    public static bool operator <(CurrentSlewRateAmperePerSecondValue left, CurrentSlewRateAmperePerSecondValue right)
    { return (DimValue)left < (DimValue)right; }
    public static bool operator <=(CurrentSlewRateAmperePerSecondValue left, CurrentSlewRateAmperePerSecondValue right)
    { return (DimValue)left <= (DimValue)right; }
    public static bool operator >(CurrentSlewRateAmperePerSecondValue left, CurrentSlewRateAmperePerSecondValue right)
    { return (DimValue)left > (DimValue)right; }
    public static bool operator >=(CurrentSlewRateAmperePerSecondValue left, CurrentSlewRateAmperePerSecondValue right)
    { return (DimValue)left >= (DimValue)right; }

    /// <summary>
    /// Negates Value directly.
    /// </summary>
    public static CurrentSlewRateAmperePerSecondValue operator -(CurrentSlewRateAmperePerSecondValue dv)
    { return new CurrentSlewRateAmperePerSecondValue(-dv.Value); }

    /// <summary>
    /// The result comes back through the explicit cast, so it is dimension-checked and again in
    /// ampere per second.
    /// </summary>
    public static CurrentSlewRateAmperePerSecondValue operator +(CurrentSlewRateAmperePerSecondValue left, CurrentSlewRateAmperePerSecondValue right)
    { return (CurrentSlewRateAmperePerSecondValue)((DimValue)left + (DimValue)right); }
    public static CurrentSlewRateAmperePerSecondValue operator -(CurrentSlewRateAmperePerSecondValue left, CurrentSlewRateAmperePerSecondValue right)
    { return (CurrentSlewRateAmperePerSecondValue)((DimValue)left - (DimValue)right); }

    /// <summary>
    /// Multiplies Value directly; 4 ampere per second times 0.5 gives 2.
    /// </summary>
    [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
    public static CurrentSlewRateAmperePerSecondValue operator *(CurrentSlewRateAmperePerSecondValue left, double right)
    { return new CurrentSlewRateAmperePerSecondValue(left.Value * right); }
    public static CurrentSlewRateAmperePerSecondValue operator *(double left, CurrentSlewRateAmperePerSecondValue right)
    { return new CurrentSlewRateAmperePerSecondValue(left * right.Value); }
    /// <summary>
    /// The result dimension depends on the right operand, so an untyped DimValue is returned.
    /// </summary>
    public static DimValue operator *(CurrentSlewRateAmperePerSecondValue left, DimValue right)
    { return (DimValue)left * right; }

    /// <summary>
    /// Divides the number, rebuilds a DimValue in this unit and casts back through the dimension
    /// check. A divisor of 0 follows double rules.
    /// </summary>
    [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
    public static CurrentSlewRateAmperePerSecondValue operator /(CurrentSlewRateAmperePerSecondValue left, double right)
    { return (CurrentSlewRateAmperePerSecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit); }
    /// <summary>
    /// A plain number is made dimensionless and divided by this value, giving a DimValue rather
    /// than this type.
    /// </summary>
    public static DimValue operator /(double left, CurrentSlewRateAmperePerSecondValue right)
    { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }
    public static DimValue operator /(CurrentSlewRateAmperePerSecondValue left, DimValue right)
    { return (DimValue)left / right; }

    /// <summary>
    /// On failure dv is default, 0 ampere per second. On success the cast converts the parsed value
    /// to ampere per second and applies the dimension check.
    /// </summary>
    public static bool TryParse(string s, out CurrentSlewRateAmperePerSecondValue dv)
    {
        bool b = DimValue.TryParse(s, CurrentSlewRateAmperePerSecondUnit.Instance.Id, out DimValue dv_);
        if (b) dv = (CurrentSlewRateAmperePerSecondValue)dv_;
        else dv = new CurrentSlewRateAmperePerSecondValue();
        return b;
    }
    /// <summary>
    /// Same as above, forwarding culture and preferences to DimValue.TryParse.
    /// </summary>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out CurrentSlewRateAmperePerSecondValue dv)
    {
        bool b = DimValue.TryParse(s, provider, preferences, CurrentSlewRateAmperePerSecondUnit.Instance.Id, out DimValue dv_);
        if (b) dv = (CurrentSlewRateAmperePerSecondValue)dv_;
        else dv = new CurrentSlewRateAmperePerSecondValue();
        return b;
    }

    /// <summary>
    /// Exceptions from DimValue.Parse propagate unchanged, and the cast adds the dimension check.
    /// </summary>
    public static CurrentSlewRateAmperePerSecondValue Parse(string s)
    { return (CurrentSlewRateAmperePerSecondValue)DimValue.Parse(s, CurrentSlewRateAmperePerSecondUnit.Instance.Id); }
    public static CurrentSlewRateAmperePerSecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    { return (CurrentSlewRateAmperePerSecondValue)DimValue.Parse(s, CurrentSlewRateAmperePerSecondUnit.Instance.Id, provider, preferences); }

    public CurrentSlewRateAmperePerSecondValue(double value)
    {
        Value = value;
    }

    /// <summary>
    /// Text in another slew-rate unit is parsed, then converted, so 3 ampere per millisecond is
    /// stored as 3000.
    /// </summary>
    public CurrentSlewRateAmperePerSecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        var dv = DimValue.Parse(s, (DimUnitId)CurrentSlewRateUnit.AmperePerSecond, provider, preferences);
        Value = dv.ConvertTo((DimUnitId)CurrentSlewRateUnit.AmperePerSecond).Value;
    }

    /// <summary>
    /// The only stored state. Being a settable struct property, it changes only the copy it is set
    /// on.
    /// </summary>
    public double Value { get; set; }
    public CurrentSlewRateUnit Unit { get { return CurrentSlewRateUnit.AmperePerSecond; } }
    DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
    /// <summary>
    /// Each access looks the unit up in DimUnitRepository.
    /// </summary>
    IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

    public CurrentSlewRateAmperePerSecondValue Abs()
    { return new CurrentSlewRateAmperePerSecondValue(Math.Abs(Value)); }
    /// <summary>
    /// Both branches give ampere per second: the standard flag only chooses between returning this
    /// value as is and going through DimUnitConverter.
    /// </summary>
    public CurrentSlewRateValue ToStandardUnit()
    { return ((IDimValue)this).DimUnit.IsStandard ? (CurrentSlewRateValue)this : (CurrentSlewRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)CurrentSlewRateUnit.AmperePerSecond); }
    public CurrentSlewRateValue ConvertTo(CurrentSlewRateUnit unit)
    { return (CurrentSlewRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit); }
    /// <summary>
    /// Depends only on the fixed unit, not on Value.
    /// </summary>
    public bool CanConvertTo(DimUnitId dimUnitId)
    { return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId); }
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    { return DimUnitConverter.Convert((DimValue)this, dimUnitId); }
    /// <summary>
    /// Returns this value boxed, ignoring the preferred system.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    { return this; }

    /// <summary>
    /// Non-IDimValue arguments, null included, compare as equal and return 0. Otherwise the other
    /// value is wrapped in a DimValue and ordered by DimValue's operators.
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
    /// DimValue.Equals receives obj as is and so decides which types can match. GetHashCode uses
    /// the same DimValue, so the two agree.
    /// </summary>
    public override bool Equals(object obj)
    { return ((DimValue)this).Equals(obj); }
    public override int GetHashCode()
    { return ((DimValue)this).GetHashCode(); }
    /// <summary>
    /// All overloads format the widened DimValue, passing true as the final argument.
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
    /// Source of the text written by SerValue.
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
    /// Returns the stored number in ampere per second, ignoring provider.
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

        // Other types must be registered in UnitsByType with a current slew rate unit. The value
        // is converted to that unit and the type is built by Activator from the double, which
        // throws without a matching constructor.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit dimUnit) && dimUnit.Dimension == Dimension.CurrentSlewRate)
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);

        // Reached by unregistered types and by registered types of another dimension.
        throw new NotSupportedException();
    }

    /// <summary>
    /// Stored as invariant text so the unit is kept.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        get { return ToInvariantAsIsString(); }
        set
        {
            // The dimension and invariant culture go to DimValue.Parse, and the result is
            // converted, so data in ampere per millisecond loads as ampere per second.
            var dv = DimValue.Parse(value, Dimension.CurrentSlewRate, System.Globalization.CultureInfo.InvariantCulture);
            Value = dv.ConvertTo((DimUnitId)CurrentSlewRateUnit.AmperePerSecond).Value;
        }
    }
}
