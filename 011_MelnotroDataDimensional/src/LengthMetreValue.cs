/*
 * Holds a length as a number of metres, with metre as the fixed unit. It offers the same
 * conversions, operators, parsing, formatting, IConvertible and serialization members as
 * LengthDecimetreValue. Comparison, addition, subtraction and conversion run through DimValue, and
 * length results are cast back, which converts them to metres. Bare doubles are taken as metres.
 * DimValue, LengthValue and text are converted to metres first. Serialization writes invariant
 * text and reads any length unit back as metres.
 */
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional;


/// <summary>
/// Value is the only state, and the data contract carries it as the SerValue string.
/// </summary>
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[Serializable]
[TypeConverter(typeof(LengthMetreValueTypeConverter))]
public struct LengthMetreValue:
    IDimValue, IComparable, IFormattable, IConvertible
{


    #region Conversion

    public static implicit operator DimValue(LengthMetreValue value)
    {
        // Every DimValue-based operator below starts here, pairing the number with the metre unit
        // id.
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }
    public static explicit operator LengthMetreValue(DimValue value)
    {
        // A DimValue of any other dimension throws InvalidCastException. Another length unit is
        // converted, so 150 cm gives Value 1.5.
        if (value.DimUnit.Dimension != Dimension.Length)
        {
            throw new InvalidCastException(
                string.Format(
                    Resources.IncompatibleUnits,
                    value.DimUnit, Dimension.Length
                )
            );
        }

        return new LengthMetreValue(
            value.ConvertTo((DimUnitId)LengthUnit.Metre).Value
        );
    }
    public static implicit operator LengthValue(LengthMetreValue value)
    {
        // The LengthValue keeps the metre unit and the same number.
        return new LengthValue(value.Value, value.Unit);
    }
    public static implicit operator LengthMetreValue(LengthValue value)
    {
        // Converts first, so 20 dm becomes Value 2.
        return new LengthMetreValue(
            value.ConvertTo(LengthUnit.Metre).Value
        );
    }
    /// <summary>
    /// No unit handling in either direction. A double of 4 is read as 4 m, and the double out is
    /// always the metre number.
    /// </summary>
    public static implicit operator double(LengthMetreValue value)
    {
        return value.Value;
    }
    public static implicit operator LengthMetreValue(double value)
    {
        return new LengthMetreValue(value);
    }
    #endregion


    #region Operators

    public static bool operator ==(LengthMetreValue left, LengthMetreValue right)
    {
        // Comparison results come from DimValue's operators on the two DimValue forms.
        return (DimValue)left == (DimValue)right;
    }
    public static bool operator !=(LengthMetreValue left, LengthMetreValue right)
    {
        return (DimValue)left != (DimValue)right;
    }
    public static bool operator <(LengthMetreValue left, LengthMetreValue right)
    {
        return (DimValue)left < (DimValue)right;
    }
    public static bool operator <=(LengthMetreValue left, LengthMetreValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }
    public static bool operator >(LengthMetreValue left, LengthMetreValue right)
    {
        return (DimValue)left > (DimValue)right;
    }
    public static bool operator >=(LengthMetreValue left, LengthMetreValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    //Unary
    public static LengthMetreValue operator -(LengthMetreValue dv) => new(-dv.Value);

    //Atithmetic
    public static LengthMetreValue operator +(LengthMetreValue left, LengthMetreValue right)
    {
        // The sum or difference is cast back from DimValue, so it is converted to metres.
        return (LengthMetreValue)((DimValue)left + (DimValue)right);
    }
    public static LengthMetreValue operator -(LengthMetreValue left, LengthMetreValue right)
    {
        return (LengthMetreValue)((DimValue)left - (DimValue)right);
    }
    /// <summary>
    /// Scales the number directly, so 3 m * 2 gives 6 m.
    /// </summary>
    public static LengthMetreValue operator *(LengthMetreValue left, double right)
    {
        return new LengthMetreValue(
            left.Value * right
        );
    }
    public static LengthMetreValue operator *(double left, LengthMetreValue right)
    {
        return new LengthMetreValue(
            left * right.Value
        );
    }
    /// <summary>
    /// The product may have another dimension, so it stays a DimValue.
    /// </summary>
    public static DimValue operator *(LengthMetreValue left, DimValue right)
    {
        return (DimValue)left * right;
    }
    public static LengthMetreValue operator /(LengthMetreValue left, double right)
    {
        // The quotient is cast back through DimValue, so 6 m / 4 gives 1.5 m. Dividing by zero
        // gives infinity or NaN as double arithmetic does.
        return (LengthMetreValue)new DimValue(
            left.Value / right,
            (DimUnitId)left.Unit
        );
    }
    public static DimValue operator /(double left, LengthMetreValue right)
    {
        // Dimensionless number over a length; the resulting unit is left to DimValue division and
        // not cast back to a length.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)
            / (DimValue)right;
    }
    public static DimValue operator /(LengthMetreValue left, DimValue right)
    {
        return (DimValue)left / right;
    }
    #endregion


    #region Parse and TryParse

    public static bool TryParse(string s, out LengthMetreValue dv)
    {
        // The explicit cast after success converts any length unit in the text to metres.
        var result = DimValue.TryParse(
            s, LengthMetreUnit.Instance.Id,
            out DimValue value
        );

        if (result)
        {
            dv = (LengthMetreValue)value;
            return result;
        }
        // A failed parse leaves dv as the default value, Value 0.
        dv = default;
        return result;
    }
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences,
        out LengthMetreValue dv)
    {
        // Like the shorter overload, but provider and preferences reach DimValue.TryParse.
        var result = DimValue.TryParse(
            s, provider, preferences, LengthMetreUnit.Instance.Id,
            out DimValue value
        );

        if (result)
        {
            dv = (LengthMetreValue)value;
            return result;
        }
        dv = default;
        return result;
    }
    public static LengthMetreValue Parse(string s)
    {
        // InvalidCastException follows when the parsed value is not a length.
        return (LengthMetreValue)DimValue.Parse(s, LengthMetreUnit.Instance.Id);
    }
    public static LengthMetreValue Parse(string s, IFormatProvider provider,
        IDimPreferences? preferences = null)
    {
        return (LengthMetreValue)DimValue.Parse(s, LengthMetreUnit.Instance.Id, provider, preferences);
    }
    /// <summary>
    /// Zero equals default(LengthMetreValue).
    /// </summary>
    public static readonly LengthMetreValue Zero = new LengthMetreValue(0);
    #endregion


    #region Constructors

    public LengthMetreValue(double value)
    {
        Value = value;
    }
    public LengthMetreValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
        // As in Parse, any length unit in the text is accepted here and the result converted, so
        // "20 cm" gives 0.2.
        var dv = DimValue.Parse(
            s, (DimUnitId)LengthUnit.Metre, provider, preferences
        );
        Value = dv.ConvertTo((DimUnitId)LengthUnit.Metre).Value;
    }
    #endregion


    #region Public/Internal properties (public/internal)

    /// <summary>
    /// The public setter mutates this copy only; the unit stays metre.
    /// </summary>
    public double Value { get; set; }

    public LengthUnit Unit => LengthUnit.Metre;

    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// Fetched from DimUnitRepository by the metre id each time.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];
    #endregion


    #region Public/Internal methods (public/internal)

    public LengthMetreValue Abs()
    {
        return new LengthMetreValue(Math.Abs(Value));
    }

    /// <summary>
    /// Both branches target metres, this type's own unit: either the value is returned as is or it
    /// is converted to metre.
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
    /// Returns a LengthValue in the chosen unit rather than this type.
    /// </summary>
    public LengthValue ConvertTo(LengthUnit unit)
    {
        return (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
    }

    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert(((IDimValue)this).DimUnitId, dimUnitId);
    }
    /// <summary>
    /// Accepts any unit id; CanConvertTo tells beforehand whether DimUnitConverter supports the
    /// pair.
    /// </summary>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert((DimValue)this, dimUnitId);
    }

    /// <summary>
    /// Keeps metres whatever system is preferred.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        return this;
    }

    /// <summary>
    /// A null or non-IDimValue argument returns 0. Other values are ordered by DimValue's less-than
    /// and greater-than operators.
    /// </summary>
    public int CompareTo(object other)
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
    /// Both delegate to DimValue, so equal values hash alike.
    /// </summary>
    public override bool Equals(object? obj) =>
        ((DimValue)this).Equals(obj);

    public override int GetHashCode() => ((DimValue)this).GetHashCode();

    /// <summary>
    /// All overloads format the DimValue form and pass true as the last argument.
    /// </summary>
    public override string ToString() =>
        ((DimValue)this).ToString(true);
    /// <summary>
    /// A null preferences argument is handed on to DimValue unchanged.
    /// </summary>
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null) =>
        ((DimValue)this).ToString(provider, preferences, true);
    public string ToString(string format) =>
        ((DimValue)this).ToString(format, true);
    public string ToString(string format, IFormatProvider provider) =>
        ((DimValue)this).ToString(format, provider, true);
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) =>
        ((DimValue)this).ToString(format, provider, preferences, true);

    /// <summary>
    /// SerValue stores this invariant text.
    /// </summary>
    public string ToInvariantAsIsString() =>
        ((DimValue)this).ToInvariantAsIsString();

    #endregion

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
    /// The metre number, unconverted.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider provider)
    {
        return Value;
    }
    /// <summary>
    /// After LengthValue, double, DimValue and IDimValue, a registered length unit type is created
    /// by Activator from the value converted to that unit. It must accept a single double, and
    /// unmatched types throw NotSupportedException.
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
    /// Contract member Value is text, not the double.
    /// </summary>
    [DataMember(Name = "Value")]
    string SerValue
    {
        get { return ToInvariantAsIsString(); }
        set
        {
            // NOTE: Parse with Dimension.Length rather than LengthUnit.Metre to handle old serialized mm values
            var dv = DimValue.Parse(value, Dimension.Length, CultureInfo.InvariantCulture, null);
            // Text in any length unit is converted, so stored 20 dm gives Value 2.
            Value = dv.ConvertTo((DimUnitId)LengthUnit.Metre).Value;
        }
    }
    #endregion
}
