/*
 * Represents a length whose number is always held in decimetres. Comparison, addition,
 * subtraction, unit conversion, parsing and formatting go through the general DimValue type, and
 * each length result is converted back to decimetres. Raw doubles come in as decimetres with no
 * conversion. DimValue, LengthValue and text inputs are converted to decimetres first. The
 * IConvertible and serialization members let framework code turn the value into other length types
 * and store it as an invariant string that can be read back in any length unit.
 */
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional;


/// <summary>
/// Only the number is stored and the unit is fixed, so two instances differ only by Value. The data
/// contract exposes the SerValue string, not the double property.
/// </summary>
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[Serializable]
[TypeConverter(typeof(LengthDecimetreValueTypeConverter))]
public struct LengthDecimetreValue:
    IDimValue, IComparable, IFormattable, IConvertible
{


    #region Conversion

    public static implicit operator DimValue(LengthDecimetreValue value)
    {
        // Pairs the raw number with the decimetre unit id. Every operator below that casts to
        // DimValue goes through here.
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }
    public static explicit operator LengthDecimetreValue(DimValue value)
    {
        // Any non-length DimValue throws InvalidCastException, so a parse or arithmetic result of
        // another dimension never becomes this type. A length in another unit is converted, so 1.5
        // m gives Value 15.
        if (value.DimUnit.Dimension != Dimension.Length)
        {
            throw new InvalidCastException(
                string.Format(
                    Resources.IncompatibleUnits,
                    value.DimUnit, Dimension.Length
                )
            );
        }

        return new LengthDecimetreValue(
            value.ConvertTo((DimUnitId)LengthUnit.Decimetre).Value
        );
    }
    public static implicit operator LengthValue(LengthDecimetreValue value)
    {
        // Keeps the decimetre unit, so the LengthValue carries the same number rather than a
        // converted one.
        return new LengthValue(value.Value, value.Unit);
    }
    public static implicit operator LengthDecimetreValue(LengthValue value)
    {
        // Converts before storing, so a LengthValue of 2 m becomes Value 20.
        return new LengthDecimetreValue(
            value.ConvertTo(LengthUnit.Decimetre).Value
        );
    }
    /// <summary>
    /// Both double conversions pass the bare number with no unit handling. Assigning 7.0 means 7
    /// dm, and reading back a value built from 2 m gives 20.
    /// </summary>
    public static implicit operator double(LengthDecimetreValue value)
    {
        return value.Value;
    }
    public static implicit operator LengthDecimetreValue(double value)
    {
        return new LengthDecimetreValue(value);
    }
    #endregion


    #region Operators

    public static bool operator ==(LengthDecimetreValue left, LengthDecimetreValue right)
    {
        // Equality and the ordering operators below compare the DimValue forms, so their results
        // follow DimValue's comparison rules.
        return (DimValue)left == (DimValue)right;
    }
    public static bool operator !=(LengthDecimetreValue left, LengthDecimetreValue right)
    {
        return (DimValue)left != (DimValue)right;
    }
    public static bool operator <(LengthDecimetreValue left, LengthDecimetreValue right)
    {
        return (DimValue)left < (DimValue)right;
    }
    public static bool operator <=(LengthDecimetreValue left, LengthDecimetreValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }
    public static bool operator >(LengthDecimetreValue left, LengthDecimetreValue right)
    {
        return (DimValue)left > (DimValue)right;
    }
    public static bool operator >=(LengthDecimetreValue left, LengthDecimetreValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    //Unary
    public static LengthDecimetreValue operator -(LengthDecimetreValue dv) => new(-dv.Value);

    //Atithmetic
    public static LengthDecimetreValue operator +(LengthDecimetreValue left, LengthDecimetreValue right)
    {
        // Adds or subtracts the DimValue forms and casts the result back, which converts it to
        // decimetres.
        return (LengthDecimetreValue)((DimValue)left + (DimValue)right);
    }
    public static LengthDecimetreValue operator -(LengthDecimetreValue left, LengthDecimetreValue right)
    {
        return (LengthDecimetreValue)((DimValue)left - (DimValue)right);
    }
    /// <summary>
    /// Scaling works on the number directly, so 3 dm * 2 gives 6 dm.
    /// </summary>
    public static LengthDecimetreValue operator *(LengthDecimetreValue left, double right)
    {
        return new LengthDecimetreValue(
            left.Value * right
        );
    }
    public static LengthDecimetreValue operator *(double left, LengthDecimetreValue right)
    {
        return new LengthDecimetreValue(
            left * right.Value
        );
    }
    /// <summary>
    /// Multiplying by an arbitrary DimValue can change the dimension, so the result stays a
    /// DimValue.
    /// </summary>
    public static DimValue operator *(LengthDecimetreValue left, DimValue right)
    {
        return (DimValue)left * right;
    }
    public static LengthDecimetreValue operator /(LengthDecimetreValue left, double right)
    {
        // Divides the number, then passes it through DimValue and the explicit cast, so 6 dm / 2
        // gives 3 dm. A zero divisor gives an infinite or NaN Value by double rules.
        return (LengthDecimetreValue)new DimValue(
            left.Value / right,
            (DimUnitId)left.Unit
        );
    }
    public static DimValue operator /(double left, LengthDecimetreValue right)
    {
        // The number becomes a dimensionless DimValue divided by this length. Its unit is whatever
        // DimValue division yields, which is why it is not cast back to a length.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)
            / (DimValue)right;
    }
    public static DimValue operator /(LengthDecimetreValue left, DimValue right)
    {
        return (DimValue)left / right;
    }
    #endregion


    #region Parse and TryParse

    public static bool TryParse(string s, out LengthDecimetreValue dv)
    {
        // A successful parse goes through the explicit cast, so a length written in another unit
        // ends up in decimetres.
        var result = DimValue.TryParse(
            s, LengthDecimetreUnit.Instance.Id,
            out DimValue value
        );

        if (result)
        {
            dv = (LengthDecimetreValue)value;
            return result;
        }
        // On failure dv is the default struct with Value 0, the same as Zero.
        dv = default;
        return result;
    }
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences,
        out LengthDecimetreValue dv)
    {
        // Same flow as the shorter overload, with provider and preferences handed on to
        // DimValue.TryParse.
        var result = DimValue.TryParse(
            s, provider, preferences, LengthDecimetreUnit.Instance.Id,
            out DimValue value
        );

        if (result)
        {
            dv = (LengthDecimetreValue)value;
            return result;
        }
        dv = default;
        return result;
    }
    public static LengthDecimetreValue Parse(string s)
    {
        // A parsed value of a non-length dimension makes the cast throw InvalidCastException.
        return (LengthDecimetreValue)DimValue.Parse(s, LengthDecimetreUnit.Instance.Id);
    }
    public static LengthDecimetreValue Parse(string s, IFormatProvider provider,
        IDimPreferences? preferences = null)
    {
        return (LengthDecimetreValue)DimValue.Parse(s, LengthDecimetreUnit.Instance.Id, provider, preferences);
    }
    public static readonly LengthDecimetreValue Zero = new LengthDecimetreValue(0);
    #endregion


    #region Constructors

    public LengthDecimetreValue(double value)
    {
        Value = value;
    }
    public LengthDecimetreValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
        // Text in another length unit is converted, so 1 m gives Value 10.
        var dv = DimValue.Parse(
            s, (DimUnitId)LengthUnit.Decimetre, provider, preferences
        );
        Value = dv.ConvertTo((DimUnitId)LengthUnit.Decimetre).Value;
    }
    #endregion


    #region Public/Internal properties (public/internal)

    /// <summary>
    /// The setter lets a copy of the struct be changed in place; the unit stays decimetre.
    /// </summary>
    public double Value { get; set; }

    public LengthUnit Unit => LengthUnit.Decimetre;

    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// Looked up in DimUnitRepository by the decimetre id on every read.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];
    #endregion


    #region Public/Internal methods (public/internal)

    public LengthDecimetreValue Abs()
    {
        return new LengthDecimetreValue(Math.Abs(Value));
    }

    /// <summary>
    /// Returns this value as a LengthValue in decimetres when the decimetre unit is flagged
    /// standard; otherwise converts to metres.
    /// </summary>
    public LengthValue ToStandardUnit()
    {
        if (((IDimValue)this).DimUnit.IsStandard)
        {
            return (LengthValue)this;
        }
        return (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)LengthUnit.Metre);
    }
    /// <summary>
    /// The result is a LengthValue in the requested unit, not this type.
    /// </summary>
    public LengthValue ConvertTo(LengthUnit unit)
    {
        return (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
    }

    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert(((IDimValue)this).DimUnitId, dimUnitId);
    }
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert((DimValue)this, dimUnitId);
    }

    /// <summary>
    /// Ignores the preferred unit system and returns itself unchanged.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        return this;
    }

    /// <summary>
    /// Anything that is not an IDimValue, null included, compares as 0 instead of throwing.
    /// Otherwise a value neither less nor greater than the other also gives 0.
    /// </summary>
    public int CompareTo(object? other)
    {
        if (!(other is IDimValue))
        {
            return 0;
        }
        var dv = new DimValue((IDimValue)other);
        if ((DimValue)this < dv)
        {
            return -1;
        }
        if ((DimValue)this > dv)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Equality and hashing both delegate to the DimValue form, so they stay consistent with each
    /// other.
    /// </summary>
    public override bool Equals(object? obj) =>
        ((DimValue)this).Equals(obj);

    public override int GetHashCode() => ((DimValue)this).GetHashCode();

    /// <summary>
    /// Every ToString overload formats through DimValue and passes true as the last argument.
    /// </summary>
    public override string ToString() =>
        ((DimValue)this).ToString(true);
    public string ToString(IFormatProvider provider, IDimPreferences? preferences = null) =>
        ((DimValue)this).ToString(provider, preferences!, true);
    public string ToString(string format) =>
        ((DimValue)this).ToString(format, true);
    public string ToString(string format, IFormatProvider provider) =>
        ((DimValue)this).ToString(format, provider, true);
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) =>
        ((DimValue)this).ToString(format, provider, preferences, true);

    /// <summary>
    /// This invariant text is what SerValue writes.
    /// </summary>
    public string ToInvariantAsIsString() =>
        ((DimValue)this).ToInvariantAsIsString();

    #endregion

    #region IConvertible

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
        return ToString(provider!, null);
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
    /// <summary>
    /// Returns the number in decimetres, with no conversion.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider? provider)
    {
        return Value;
    }
    /// <summary>
    /// Checks fixed target types first, then any type registered in DimUnitRepository.UnitsByType
    /// whose unit has the Length dimension. Activator builds that type from the converted number,
    /// so it needs a constructor taking a double. Any other type throws NotSupportedException.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
    {
        if (conversionType == typeof(LengthValue))
        {
            return (LengthValue)this;
        }
        if (conversionType == typeof(double))
        {
            return ((IConvertible)this).ToDouble(provider);
        }
        if (conversionType == typeof(DimValue))
        {
            return (DimValue)this;
        }
        // An IDimValue request receives the DimValue form, not this struct.
        if (conversionType == typeof(IDimValue))
        {
            return (DimValue)this;
        }
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit? du) && (du!.Dimension == Dimension.Length))
        {
            return Activator.CreateInstance(
                conversionType,
                DimUnitConverter.Convert((DimValue)this, du.Id).Value
            )!;
        }
        throw new NotSupportedException();
    }

    #endregion

    #region Serialization

    /// <summary>
    /// The contract member named Value is this string, not the double property.
    /// </summary>
    [DataMember(Name = "Value")]
    string SerValue
    {
        get { return ToInvariantAsIsString(); }
        set
        {
            // NOTE: Parse with Dimension.Length rather than LengthUnit.Decimetre to handle old serialized mm values
            var dv = DimValue.Parse(value, Dimension.Length, CultureInfo.InvariantCulture, null);
            // Whatever length unit the text holds is converted, so a stored 1 m loads as Value 10.
            Value = dv.ConvertTo((DimUnitId)LengthUnit.Decimetre).Value;
        }
    }
    #endregion
}
