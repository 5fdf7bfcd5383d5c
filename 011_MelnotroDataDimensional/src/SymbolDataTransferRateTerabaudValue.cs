/*
 * Represents a symbol transfer rate held always in terabaud: only a Double is stored, and Unit is
 * fixed at SymbolDataTransferRateUnit.Terabaud. Every value entering the struct is converted to
 * terabaud first, whether it comes from a DimValue, a general SymbolDataTransferRateValue, parsed
 * text or serialized text. Value can therefore be read as a plain terabaud number, and it converts
 * implicitly to and from Double. Comparison, addition, subtraction and formatting widen to
 * DimValue and reuse its logic, and results narrowed back pass through the explicit cast. Other
 * units are reached through SymbolDataTransferRateValue and DimUnitConverter.
 */
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional;

[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[TypeConverter(typeof(SymbolDataTransferRateTerabaudValueTypeConverter))]
public struct SymbolDataTransferRateTerabaudValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Widening pairs the stored number with the fixed Terabaud unit.
    /// </summary>
    public static implicit operator DimValue(SymbolDataTransferRateTerabaudValue value)
    {
        return new DimValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Narrowing converts the DimValue into terabaud, so a rate given in another unit of this
    /// dimension is rescaled rather than copied; any other dimension throws InvalidCastException.
    /// </summary>
    public static explicit operator SymbolDataTransferRateTerabaudValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.SymbolDataTransferRate)
        {
            throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.SymbolDataTransferRate));
        }

        return new SymbolDataTransferRateTerabaudValue(value.ConvertTo(SymbolDataTransferRateUnit.Terabaud).Value);
    }

    /// <summary>
    /// Both conversions with the general SymbolDataTransferRateValue are implicit. The one into
    /// this struct converts to terabaud, so assigning a general value in another unit rescales its
    /// number.
    /// </summary>
    public static implicit operator SymbolDataTransferRateValue(SymbolDataTransferRateTerabaudValue value)
    {
        return new SymbolDataTransferRateValue(value.Value, value.Unit);
    }

    public static implicit operator SymbolDataTransferRateTerabaudValue(SymbolDataTransferRateValue value)
    {
        return new SymbolDataTransferRateTerabaudValue(value.ConvertTo(SymbolDataTransferRateUnit.Terabaud).Value);
    }

    /// <summary>
    /// The Double conversions carry the bare terabaud number with no unit check: 5.0 becomes 5
    /// terabaud, and 5 terabaud becomes 5.0.
    /// </summary>
    public static implicit operator Double(SymbolDataTransferRateTerabaudValue value)
    {
        return value.Value;
    }

    public static implicit operator SymbolDataTransferRateTerabaudValue(Double value)
    {
        return new SymbolDataTransferRateTerabaudValue(value);
    }

    /// <summary>
    /// Comparison goes through DimValue, with both sides in terabaud.
    /// </summary>
    public static Boolean operator ==(SymbolDataTransferRateTerabaudValue left, SymbolDataTransferRateTerabaudValue right)
    {
        return (DimValue) left == (DimValue) right;
    }

    public static Boolean operator !=(SymbolDataTransferRateTerabaudValue left, SymbolDataTransferRateTerabaudValue right)
    {
        return (DimValue) left != (DimValue) right;
    }

    public static Boolean operator <(SymbolDataTransferRateTerabaudValue left, SymbolDataTransferRateTerabaudValue right)
    {
        return (DimValue) left < (DimValue) right;
    }

    public static Boolean operator <=(SymbolDataTransferRateTerabaudValue left, SymbolDataTransferRateTerabaudValue right)
    {
        return (DimValue) left <= (DimValue) right;
    }

    public static Boolean operator >(SymbolDataTransferRateTerabaudValue left, SymbolDataTransferRateTerabaudValue right)
    {
        return (DimValue) left > (DimValue) right;
    }

    public static Boolean operator >=(SymbolDataTransferRateTerabaudValue left, SymbolDataTransferRateTerabaudValue right)
    {
        return (DimValue) left >= (DimValue) right;
    }

    /// <summary>
    /// Negation, scaling and Abs work on the terabaud number directly, e.g. 3 terabaud times 2.0
    /// gives 6 terabaud.
    /// </summary>
    public static SymbolDataTransferRateTerabaudValue operator -(SymbolDataTransferRateTerabaudValue dv)
    {
        return new SymbolDataTransferRateTerabaudValue(-dv.Value);
    }

    /// <summary>
    /// The DimValue sum is narrowed back through the explicit cast, which converts whatever unit
    /// DimValue returns into terabaud.
    /// </summary>
    public static SymbolDataTransferRateTerabaudValue operator +(SymbolDataTransferRateTerabaudValue left, SymbolDataTransferRateTerabaudValue right)
    {
        return (SymbolDataTransferRateTerabaudValue) ((DimValue) left + (DimValue) right);
    }

    public static SymbolDataTransferRateTerabaudValue operator -(SymbolDataTransferRateTerabaudValue left, SymbolDataTransferRateTerabaudValue right)
    {
        return (SymbolDataTransferRateTerabaudValue) ((DimValue) left - (DimValue) right);
    }

    public static SymbolDataTransferRateTerabaudValue operator *(SymbolDataTransferRateTerabaudValue left, Double right)
    {
        return new SymbolDataTransferRateTerabaudValue(left.Value * right);
    }

    public static SymbolDataTransferRateTerabaudValue operator *(Double left, SymbolDataTransferRateTerabaudValue right)
    {
        return new SymbolDataTransferRateTerabaudValue(left * right.Value);
    }

    public static DimValue operator *(SymbolDataTransferRateTerabaudValue left, DimValue right)
    {
        return (DimValue) left * right;
    }

    /// <summary>
    /// Division by a Double makes a round trip through DimValue; since the explicit cast converts
    /// to terabaud, 10 terabaud divided by 4 ends as 2.5 terabaud.
    /// </summary>
    public static SymbolDataTransferRateTerabaudValue operator /(SymbolDataTransferRateTerabaudValue left, Double right)
    {
        return (SymbolDataTransferRateTerabaudValue) new DimValue(left.Value / right, left.Unit);
    }

    /// <summary>
    /// The Double becomes a dimensionless DimValue so that DimValue's division decides the result's
    /// unit and dimension; the result is not narrowed.
    /// </summary>
    public static DimValue operator /(Double left, SymbolDataTransferRateTerabaudValue right)
    {
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
    }

    public static DimValue operator /(SymbolDataTransferRateTerabaudValue left, DimValue right)
    {
        return (DimValue) left / right;
    }

    /// <summary>
    /// Parsing passes the terabaud unit id to DimValue. On success the result is narrowed, and so
    /// converted to terabaud; on failure the out value is default, which is 0 terabaud.
    /// </summary>
    public static Boolean TryParse(String s, out SymbolDataTransferRateTerabaudValue dv)
    {
        var ret = DimValue.TryParse(s, SymbolDataTransferRateTerabaudUnit.Instance.Id, out var value);
        if (ret)
        {
            dv = (SymbolDataTransferRateTerabaudValue) value;
        }
        else
        {
            dv = default(SymbolDataTransferRateTerabaudValue);
        }

        return ret;
    }

    public static Boolean TryParse(String s, IFormatProvider provider, IDimPreferences preferences, out SymbolDataTransferRateTerabaudValue dv)
    {
        var ret = DimValue.TryParse(s, provider, preferences, SymbolDataTransferRateTerabaudUnit.Instance.Id, out var value);
        if (ret)
        {
            dv = (SymbolDataTransferRateTerabaudValue) value;
        }
        else
        {
            dv = default(SymbolDataTransferRateTerabaudValue);
        }

        return ret;
    }

    /// <summary>
    /// Parse has no failure result: errors from DimValue.Parse or from the narrowing cast propagate
    /// to the caller.
    /// </summary>
    public static SymbolDataTransferRateTerabaudValue Parse(String s)
    {
        return (SymbolDataTransferRateTerabaudValue) DimValue.Parse(s, SymbolDataTransferRateTerabaudUnit.Instance.Id);
    }

    public static SymbolDataTransferRateTerabaudValue Parse(String s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        return (SymbolDataTransferRateTerabaudValue) DimValue.Parse(s, SymbolDataTransferRateTerabaudUnit.Instance.Id, provider, preferences);
    }

    /// <summary>
    /// Only Value needs assigning, because Unit is a computed property that always returns
    /// Terabaud.
    /// </summary>
    public SymbolDataTransferRateTerabaudValue(Double value)
    {
        Value = value;
    }

    public SymbolDataTransferRateTerabaudValue(
        String s,
        IFormatProvider provider = null,
        IDimPreferences preferences = null)
    {
        // The parsed result is converted to terabaud before its number is kept, so Value is in the
        // fixed unit whatever unit the parsed DimValue carries.
        var dv = DimValue.Parse(s, (DimUnitId)SymbolDataTransferRateUnit.Terabaud, provider, preferences);
        Value = dv.ConvertTo(SymbolDataTransferRateUnit.Terabaud).Value;
    }

    /// <summary>
    /// Value is settable and is always read as terabaud; Unit has no setter.
    /// </summary>
    public Double Value { get; set; }
    public SymbolDataTransferRateUnit Unit { get => SymbolDataTransferRateUnit.Terabaud; }
    DimUnitId IDimValue.DimUnitId => Unit;
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

    public SymbolDataTransferRateTerabaudValue Abs()
    {
        return new SymbolDataTransferRateTerabaudValue(Math.Abs(Value));
    }

    /// <summary>
    /// Returns a general SymbolDataTransferRateValue, left in terabaud if that unit is the standard
    /// one and otherwise converted to Baud.
    /// </summary>
    public SymbolDataTransferRateValue ToStandardUnit()
    {
        return ((IDimValue) this).DimUnit.IsStandard ? (SymbolDataTransferRateValue) this : (SymbolDataTransferRateValue) DimUnitConverter.Convert(this, SymbolDataTransferRateUnit.Baud);
    }

    /// <summary>
    /// Converting to another unit has to leave this fixed-unit struct, so the result is the general
    /// SymbolDataTransferRateValue.
    /// </summary>
    public SymbolDataTransferRateValue ConvertTo(SymbolDataTransferRateUnit unit)
    {
        return (SymbolDataTransferRateValue) DimUnitConverter.Convert(this, unit);
    }

    public Boolean CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert(Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    /// <summary>
    /// A fixed-unit value does not pick a new unit: the preferred unit system is ignored and the
    /// same value is returned.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        return this;
    }

    /// <summary>
    /// Ordering follows DimValue's &lt; and &gt; operators; null, or any object that is not an
    /// IDimValue, returns 0.
    /// </summary>
    public Int32 CompareTo(Object other)
    {
        if (!(other is IDimValue otherValue))
        {
            return 0;
        }

        var thisValue = (DimValue) this;
        var otherDimValue = new DimValue(otherValue);

        if (thisValue < otherDimValue)
        {
            return -1;
        }

        if (thisValue > otherDimValue)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Zero is 0 terabaud, the same as default(SymbolDataTransferRateTerabaudValue).
    /// </summary>
    public static readonly SymbolDataTransferRateTerabaudValue Zero = new SymbolDataTransferRateTerabaudValue(0.0);

    /// <summary>
    /// Equality and hashing both come from the widened DimValue, so they agree with each other.
    /// </summary>
    public override Boolean Equals(Object obj)
    {
        return ((DimValue) this).Equals(obj);
    }

    public override Int32 GetHashCode()
    {
        return ((DimValue) this).GetHashCode();
    }

    /// <summary>
    /// Every formatting overload widens to DimValue and passes true as DimValue's final flag.
    /// </summary>
    public override String ToString()
    {
        return ((DimValue) this).ToString(true);
    }

    public String ToString(IFormatProvider provider, IDimPreferences preferences = null)
    {
        return ((DimValue) this).ToString(provider, preferences, true);
    }

    public String ToString(String format)
    {
        return ((DimValue) this).ToString(format, true);
    }

    public String ToString(String format, IFormatProvider provider)
    {
        return ((DimValue) this).ToString(format, provider, true);
    }

    public String ToString(String format, IFormatProvider provider, IDimPreferences preferences)
    {
        return ((DimValue) this).ToString(format, provider, preferences, true);
    }

    public String ToInvariantAsIsString()
    {
        return ((DimValue) this).ToInvariantAsIsString();
    }

    /// <summary>
    /// DataContract serialization stores this string instead of Value. The getter writes the
    /// invariant as-is text. The setter parses any unit of the symbol-rate dimension with
    /// InvariantCulture and converts it to terabaud before storing the number.
    /// </summary>
    [DataMember(Name = "Value")]
    private String SerValue
    {
        get { return ToInvariantAsIsString(); }
        set
        {
            var dimVal = DimValue.Parse(value, Dimension.SymbolDataTransferRate, CultureInfo.InvariantCulture);
            Value = dimVal.ConvertTo(SymbolDataTransferRateUnit.Terabaud).Value;
        }
    }

    TypeCode IConvertible.GetTypeCode()
    {
        return TypeCode.Object;
    }

    Boolean IConvertible.ToBoolean(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    Byte IConvertible.ToByte(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    Char IConvertible.ToChar(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    DateTime IConvertible.ToDateTime(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    Decimal IConvertible.ToDecimal(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    Int16 IConvertible.ToInt16(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    Int32 IConvertible.ToInt32(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    Int64 IConvertible.ToInt64(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    SByte IConvertible.ToSByte(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    Single IConvertible.ToSingle(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    String IConvertible.ToString(IFormatProvider provider)
    {
        return ToString(provider);
    }

    UInt16 IConvertible.ToUInt16(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    UInt32 IConvertible.ToUInt32(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    UInt64 IConvertible.ToUInt64(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    Double IConvertible.ToDouble(IFormatProvider provider)
    {
        return Value;
    }

    /// <summary>
    /// ToType checks its targets in order: the general SymbolDataTransferRateValue, Double (the
    /// terabaud number), then DimValue and IDimValue (both a boxed DimValue). Last comes any CLR
    /// type that DimUnitRepository.UnitsByType maps to a unit of this dimension, created through
    /// Activator with the converted Double as its single constructor argument. Anything else throws
    /// NotSupportedException.
    /// </summary>
    Object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        if (conversionType == typeof(SymbolDataTransferRateValue))
        {
            return (SymbolDataTransferRateValue) this;
        }
        if (conversionType == typeof(Double))
        {
            return ((IConvertible) this).ToDouble(provider);
        }
        if (conversionType == typeof(DimValue))
        {
            return (DimValue) this;
        }
        if (conversionType == typeof(IDimValue))
        {
            return (DimValue) this;
        }
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) &&
            unit.Dimension == Dimension.SymbolDataTransferRate)
        {
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
        }

        throw new NotSupportedException();
    }
}
