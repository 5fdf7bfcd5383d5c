/*
 * Wraps a sampling-rate quantity as a Double plus a SamplingRateUnit, and routes nearly all real
 * work through DimValue. Equality, ordering, addition, subtraction, parsing and formatting each
 * widen the struct to DimValue with the implicit operator and call DimValue. Where a
 * SamplingRateValue is returned, the result is narrowed back with the explicit operator, which
 * rejects any other dimension. Unit changes go through DimUnitConverter, and unit metadata comes
 * from DimUnitRepository. Serialization stores one invariant string built by ToInvariantAsIsString
 * and parsed back in the SerValue setter.
 */
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional;

[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[TypeConverter(typeof(SamplingRateValueTypeConverter))]
public struct SamplingRateValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Widening copies the Double and the unit id as they are, with no unit conversion.
    /// </summary>
    public static implicit operator DimValue(SamplingRateValue value)
    {
        return new DimValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Narrowing keeps the DimValue's own unit rather than converting it, so a value in any
    /// sampling-rate unit stays in that unit; a unit of another dimension throws
    /// InvalidCastException.
    /// </summary>
    public static explicit operator SamplingRateValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.SamplingRate)
        {
            throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.SamplingRate));
        }

        return new SamplingRateValue(value.Value, (SamplingRateUnit) value.DimUnitId.UnitId);
    }

    /// <summary>
    /// The comparison operators compare as DimValue, so the two operands may carry different
    /// sampling-rate units, and DimValue's operators decide how such pairs compare.
    /// </summary>
    public static Boolean operator ==(SamplingRateValue left, SamplingRateValue right)
    {
        return (DimValue) left == (DimValue) right;
    }

    public static Boolean operator !=(SamplingRateValue left, SamplingRateValue right)
    {
        return (DimValue) left != (DimValue) right;
    }

    public static Boolean operator <(SamplingRateValue left, SamplingRateValue right)
    {
        return (DimValue) left < (DimValue) right;
    }

    public static Boolean operator <=(SamplingRateValue left, SamplingRateValue right)
    {
        return (DimValue) left <= (DimValue) right;
    }

    public static Boolean operator >(SamplingRateValue left, SamplingRateValue right)
    {
        return (DimValue) left > (DimValue) right;
    }

    public static Boolean operator >=(SamplingRateValue left, SamplingRateValue right)
    {
        return (DimValue) left >= (DimValue) right;
    }

    /// <summary>
    /// Negation flips only the sign and keeps the unit, e.g. 48000 in SamplePerSecond becomes
    /// -48000 in SamplePerSecond.
    /// </summary>
    public static SamplingRateValue operator -(SamplingRateValue dv)
    {
        return new SamplingRateValue(-dv.Value, dv.Unit);
    }

    /// <summary>
    /// DimValue computes the sum and the result is cast back, so its unit is whatever DimValue's
    /// addition yields; the cast throws if that result is not a sampling rate.
    /// </summary>
    public static SamplingRateValue operator +(SamplingRateValue left, SamplingRateValue right)
    {
        return (SamplingRateValue) ((DimValue) left + (DimValue) right);
    }

    public static SamplingRateValue operator -(SamplingRateValue left, SamplingRateValue right)
    {
        return (SamplingRateValue) ((DimValue) left - (DimValue) right);
    }

    /// <summary>
    /// Scaling by a plain number multiplies only the magnitude and keeps the unit: 100 in
    /// SamplePerSecond times 2.5 gives 250 in SamplePerSecond.
    /// </summary>
    public static SamplingRateValue operator *(SamplingRateValue left, Double right)
    {
        return new SamplingRateValue(left.Value * right, left.Unit);
    }

    public static SamplingRateValue operator *(Double left, SamplingRateValue right)
    {
        return new SamplingRateValue(left * right.Value, right.Unit);
    }

    /// <summary>
    /// Multiplying by another dimensional value can change the dimension, so the result stays a
    /// general DimValue.
    /// </summary>
    public static DimValue operator *(SamplingRateValue left, DimValue right)
    {
        return (DimValue) left * right;
    }

    /// <summary>
    /// Division by a Double builds a DimValue in the same unit and narrows it through the explicit
    /// cast, e.g. 300 divided by 4 gives 75 in the original unit.
    /// </summary>
    public static SamplingRateValue operator /(SamplingRateValue left, Double right)
    {
        return (SamplingRateValue) new DimValue(left.Value / right, left.Unit);
    }

    /// <summary>
    /// The Double is wrapped as a dimensionless DimValue so that DimValue's division decides the
    /// resulting unit; the result is therefore a DimValue, not a SamplingRateValue.
    /// </summary>
    public static DimValue operator /(Double left, SamplingRateValue right)
    {
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
    }

    public static DimValue operator /(SamplingRateValue left, DimValue right)
    {
        return (DimValue) left / right;
    }

    /// <summary>
    /// All TryParse overloads share one shape. DimValue.TryParse does the work, and the out value
    /// is narrowed only on success. On failure it is set to default, so the out parameter is always
    /// assigned.
    /// </summary>
    public static Boolean TryParse(String s, out SamplingRateValue dv)
    {
        // Restricting the parse only to Dimension.SamplingRate lets the text name any unit of that
        // dimension.
        var ret = DimValue.TryParse(s, Dimension.SamplingRate, out var value);
        if (ret)
        {
            dv = (SamplingRateValue) value;
        }
        else
        {
            dv = default(SamplingRateValue);
        }

        return ret;
    }

    public static Boolean TryParse(String s, SamplingRateUnit unit, out SamplingRateValue dv)
    {
        // Here the caller fixes the exact unit passed to DimValue.TryParse, not just the
        // dimension.
        var ret = DimValue.TryParse(s, unit, out var value);
        if (ret)
        {
            dv = (SamplingRateValue) value;
        }
        else
        {
            dv = default(SamplingRateValue);
        }

        return ret;
    }

    public static Boolean TryParse(String s, IFormatProvider provider, IDimPreferences preferences, out SamplingRateValue dv)
    {
        var ret = DimValue.TryParse(s, provider, preferences, Dimension.SamplingRate, out var value);
        if (ret)
        {
            dv = (SamplingRateValue) value;
        }
        else
        {
            dv = default(SamplingRateValue);
        }

        return ret;
    }

    public static Boolean TryParse(String s, IFormatProvider provider, IDimPreferences preferences, SamplingRateUnit unit, out SamplingRateValue dv)
    {
        var ret = DimValue.TryParse(s, provider, preferences, unit, out var value);
        if (ret)
        {
            dv = (SamplingRateValue) value;
        }
        else
        {
            dv = default(SamplingRateValue);
        }

        return ret;
    }

    /// <summary>
    /// The Parse overloads mirror TryParse but have no failure result: errors from DimValue.Parse
    /// or from the narrowing cast propagate to the caller.
    /// </summary>
    public static SamplingRateValue Parse(String s)
    {
        return (SamplingRateValue) DimValue.Parse(s, Dimension.SamplingRate);
    }

    public static SamplingRateValue Parse(String s, SamplingRateUnit unit)
    {
        return (SamplingRateValue) DimValue.Parse(s, unit);
    }

    public static SamplingRateValue Parse(String s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        return (SamplingRateValue) DimValue.Parse(s, Dimension.SamplingRate, provider, preferences);
    }

    public static SamplingRateValue Parse(String s, SamplingRateUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
    {
        return (SamplingRateValue) DimValue.Parse(s, unit, provider, preferences);
    }

    public SamplingRateValue(Double value, SamplingRateUnit unit)
    {
        Value = value;
        Unit = unit;
    }

    /// <summary>
    /// The unit is taken from the parsed text without conversion, and any exception from
    /// DimValue.Parse propagates out of the constructor.
    /// </summary>
    public SamplingRateValue(
        String s,
        IFormatProvider provider = null,
        IDimPreferences preferences = null)
    {
        var dv = DimValue.Parse(s, Dimension.SamplingRate, provider, preferences);
        Value = dv.Value;
        Unit = (SamplingRateUnit) dv.DimUnitId.UnitId;
    }

    /// <summary>
    /// Both properties are settable, so a struct copy can be changed in place; changing Unit alone
    /// reinterprets Value without converting it.
    /// </summary>
    public Double Value { get; set; }
    public SamplingRateUnit Unit { get; set; }
    DimUnitId IDimValue.DimUnitId => Unit;
    /// <summary>
    /// Unit metadata, such as the IsStandard flag used by ToStandardUnit, is looked up in
    /// DimUnitRepository on each access.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

    public SamplingRateValue Abs()
    {
        return new SamplingRateValue(Math.Abs(Value), Unit);
    }

    /// <summary>
    /// Returns the value unchanged when its unit is already the standard one; otherwise
    /// DimUnitConverter converts it to SamplePerSecond.
    /// </summary>
    public SamplingRateValue ToStandardUnit()
    {
        return ((IDimValue) this).DimUnit.IsStandard ? this : (SamplingRateValue) DimUnitConverter.Convert(this, SamplingRateUnit.SamplePerSecond);
    }

    public SamplingRateValue ConvertTo(SamplingRateUnit unit)
    {
        return (SamplingRateValue) DimUnitConverter.Convert(this, unit);
    }

    public Boolean CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert(Unit, dimUnitId);
    }

    /// <summary>
    /// This explicit interface version can target any DimUnitId and returns IDimValue, so its
    /// result is not narrowed back to SamplingRateValue.
    /// </summary>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
    }

    /// <summary>
    /// Ordering uses DimValue's &lt; and &gt; operators; null, or any object that is not an
    /// IDimValue, returns 0, the same as an equal value.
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
    /// Zero is expressed in SamplePerSecond.
    /// </summary>
    public static readonly SamplingRateValue Zero = new SamplingRateValue(0.0, SamplingRateUnit.SamplePerSecond);

    /// <summary>
    /// Equals and GetHashCode both come from the widened DimValue, so they stay consistent with
    /// each other.
    /// </summary>
    public override Boolean Equals(Object obj)
    {
        return ((DimValue) this).Equals(obj);
    }

    public override Int32 GetHashCode()
    {
        return ((DimValue) this).GetHashCode();
    }

    public override String ToString()
    {
        return ((DimValue) this).ToString();
    }

    /// <summary>
    /// The formatting overloads widen to DimValue and pass false as DimValue's final flag.
    /// </summary>
    public String ToString(IFormatProvider provider, IDimPreferences preferences = null)
    {
        return ((DimValue) this).ToString(provider, preferences, false);
    }

    public String ToString(String format)
    {
        return ((DimValue) this).ToString(format, false);
    }

    public String ToString(String format, IFormatProvider provider)
    {
        return ((DimValue) this).ToString(format, provider);
    }

    public String ToString(String format, IFormatProvider provider, IDimPreferences preferences)
    {
        return ((DimValue) this).ToString(format, provider, preferences, false);
    }

    public String ToInvariantAsIsString()
    {
        return ((DimValue) this).ToInvariantAsIsString();
    }

    /// <summary>
    /// DataContract serialization reads and writes this private string instead of the two
    /// properties. The getter emits the invariant as-is text. The setter parses it with
    /// InvariantCulture, limited to the sampling-rate dimension, and takes both unit and number
    /// from the result, so parsing does not depend on the current culture.
    /// </summary>
    [DataMember(Name = "Value")]
    private String SerValue
    {
        get { return ToInvariantAsIsString(); }
        set
        {
            var dimVal = DimValue.Parse(value, Dimension.SamplingRate, CultureInfo.InvariantCulture);
            Unit = (SamplingRateUnit) dimVal.DimUnitId.UnitId;
            Value = dimVal.Value;
        }
    }

    /// <summary>
    /// IConvertible reports TypeCode.Object, and every primitive conversion except ToString throws
    /// NotSupportedException.
    /// </summary>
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
        throw new NotSupportedException();
    }

    /// <summary>
    /// ToType checks its targets in order: this struct itself, Double, then DimValue and IDimValue
    /// (both returned as a boxed DimValue). Last comes any CLR type that
    /// DimUnitRepository.UnitsByType maps to a sampling-rate unit; that type is created through
    /// Activator with the converted Double as its single constructor argument. Any other type
    /// throws NotSupportedException.
    /// </summary>
    Object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        if (conversionType == typeof(SamplingRateValue))
        {
            return this;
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
            unit.Dimension == Dimension.SamplingRate)
        {
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
        }

        throw new NotSupportedException();
    }
}
