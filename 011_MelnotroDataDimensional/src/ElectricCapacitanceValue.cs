/*
 * Defines two fixed-unit capacitance value types, one for microfarads and one for nanofarads. Each
 * stores a single double, and its unit is implied by the type rather than stored. Comparisons,
 * addition, subtraction, most division, equality and formatting widen the value to DimValue with
 * the type's unit id and let DimValue do the work. Where a typed result is needed, they narrow it
 * back through the explicit cast, which checks the dimension and rescales to the type's unit.
 * Scaling by a double and negation stay on the raw number. Parsing, construction from text and
 * data-contract deserialization rescale whatever capacitance unit the parsed value carries into
 * the type's unit.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

#region ElectricCapacitanceMicrofaradValue

#region ElectricCapacitanceMicrofaradValue
/// <summary>
/// Due to casting requirement.
/// </summary>
[Serializable, DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional"), TypeConverter(typeof(ElectricCapacitanceMicrofaradValueTypeConverter))]
public partial struct ElectricCapacitanceMicrofaradValue : IDimValue, IComparable, IFormattable, IConvertible
{
    #region Define Implicit/Explicit conversion

    /// <summary>
    /// Implicit conversion. One way only. To dimension value.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static implicit operator DimValue(ElectricCapacitanceMicrofaradValue value)
    {
        // This widening is the bridge that almost every other member uses. It pairs the raw number
        // with the microfarad unit id, so 4.7 becomes a DimValue of 4.7 in microfarads.
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    } 

    /// <summary>
    /// Explicit conversion. One way only. To dimensional object.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static explicit operator ElectricCapacitanceMicrofaradValue(DimValue value)
    {
        // A DimValue of any other dimension, such as a length, is rejected here. Callers that
        // narrow a result of DimValue arithmetic, parsing or conversion therefore get an
        // InvalidCastException rather than a silently mislabelled number.
        if (value.DimUnit.Dimension != Dimension.ElectricCapacitance)
        {
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit,
                Dimension.ElectricCapacitance));
        }

        // The value is rescaled, not just relabelled. A DimValue of 0.001 farad becomes 1000
        // microfarads, and one of 2200 nanofarads becomes 2.2 microfarads.
        return new ElectricCapacitanceMicrofaradValue(value.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Microfarad).Value);
    }

    /// <summary>
    /// Implicit conversion. One way only. To dimensional object.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static implicit operator ElectricCapacitanceValue(ElectricCapacitanceMicrofaradValue value)
    {
        // The number is copied with its unit, so the general capacitance value keeps microfarads
        // and is not rescaled.
        return new ElectricCapacitanceValue(value.Value, value.Unit);
    }

    public static implicit operator ElectricCapacitanceMicrofaradValue(ElectricCapacitanceValue value)
    {
        // Going the other way does rescale. A general value held in nanofarads, such as 470,
        // arrives as 0.47 microfarads.
        return new ElectricCapacitanceMicrofaradValue(value.ConvertTo(ElectricCapacitanceUnit.Microfarad).Value);
    }

    /// <summary>
    /// Implicit to double.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static implicit operator double(ElectricCapacitanceMicrofaradValue value)
    {
        return value.Value;
    }

    /// <summary>
    /// Implicit from double.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static implicit operator ElectricCapacitanceMicrofaradValue(double value)
    {
        // No unit check is possible here. Any double, including NaN or infinity, is taken as a
        // count of microfarads.
        return new ElectricCapacitanceMicrofaradValue(value);
    }
    #endregion

    #region Comparisons

    public static bool operator ==(ElectricCapacitanceMicrofaradValue left, ElectricCapacitanceMicrofaradValue right)
    {
        // Equality is decided by DimValue on the widened pair. Because both sides carry the same
        // unit, the outcome follows DimValue's rules for equal-unit values.
        return (DimValue)left == (DimValue)right;
    }

    public static bool operator !=(ElectricCapacitanceMicrofaradValue left, ElectricCapacitanceMicrofaradValue right)
    {
        return (DimValue)left != (DimValue)right;
    }

    public static bool operator <(ElectricCapacitanceMicrofaradValue left, ElectricCapacitanceMicrofaradValue right)
    {
        return (DimValue)left < (DimValue)right;
    }

    public static bool operator <=(ElectricCapacitanceMicrofaradValue left, ElectricCapacitanceMicrofaradValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }

    public static bool operator >(ElectricCapacitanceMicrofaradValue left, ElectricCapacitanceMicrofaradValue right)
    {
        return (DimValue)left > (DimValue)right;
    }

    public static bool operator >=(ElectricCapacitanceMicrofaradValue left, ElectricCapacitanceMicrofaradValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    #endregion

    #region Mathematical Operations

    /// <summary>
    /// Negation works on the raw number and skips the DimValue round trip, since the unit cannot
    /// change.
    /// </summary>
    public static ElectricCapacitanceMicrofaradValue operator -(ElectricCapacitanceMicrofaradValue dv)
    {
        return new ElectricCapacitanceMicrofaradValue(-dv.Value);
    }

    /// <summary>
    /// Suppots Adding. Result is microfarad. 
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    public static ElectricCapacitanceMicrofaradValue operator +(
        ElectricCapacitanceMicrofaradValue left, ElectricCapacitanceMicrofaradValue right)
    {
        // The sum is computed by DimValue, whose result unit is not fixed here. The explicit cast
        // then checks the dimension and rescales to microfarads, so 1.5 µF plus 2 µF yields 3.5
        // µF.
        return (ElectricCapacitanceMicrofaradValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Suppots subtraction. Result is microfarad. 
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    public static ElectricCapacitanceMicrofaradValue operator -(
        ElectricCapacitanceMicrofaradValue left, ElectricCapacitanceMicrofaradValue right)
    {
        // This mirrors addition. The DimValue difference is narrowed back, so 1 µF minus 2.5 µF
        // yields -1.5 µF, and negative results are kept.
        return (ElectricCapacitanceMicrofaradValue)((DimValue)left - (DimValue)right);
    }

    public static ElectricCapacitanceMicrofaradValue operator *(ElectricCapacitanceMicrofaradValue left, double right)
    {
        // Scaling stays on the raw double. For example, 2.5 µF times 4 is 10 µF. The double
        // left-hand form below multiplies the same way.
        return new ElectricCapacitanceMicrofaradValue(left.Value * right);
    }

    public static ElectricCapacitanceMicrofaradValue operator *(double left, ElectricCapacitanceMicrofaradValue right)
    {
        return new ElectricCapacitanceMicrofaradValue(left * right.Value);
    }

    public static DimValue operator *(ElectricCapacitanceMicrofaradValue left, DimValue right)
    {
        // Multiplying by another dimensional value may change the dimension, so the result is left
        // as a DimValue rather than narrowed.
        return (DimValue)left * right;
    }

    public static ElectricCapacitanceMicrofaradValue operator /(ElectricCapacitanceMicrofaradValue left, double right)
    {
        // The quotient is rebuilt as a microfarad DimValue and passed through the explicit cast.
        // Dividing by 0 follows double rules, giving positive or negative infinity, or NaN for
        // 0/0.
        return (ElectricCapacitanceMicrofaradValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    /// <summary>
    /// The result is always in standard unit.
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    public static DimValue operator /(double left, ElectricCapacitanceMicrofaradValue right)
    {
        // The double is wrapped as a dimensionless DimValue so that DimValue division can produce
        // the inverse dimension. For example, 1 divided by 2 µF yields a DimValue, not a
        // capacitance.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    public static DimValue operator /(ElectricCapacitanceMicrofaradValue left, DimValue right)
    {
        return (DimValue)left / right;
    }

    #endregion

    #region Parse methods
    public static bool TryParse(string s, out ElectricCapacitanceMicrofaradValue dv)
    {
        // The microfarad unit id is handed to DimValue.TryParse along with the text.
        var isParsed = DimValue.TryParse(s, ElectricCapacitanceMicrofaradUnit.Instance.Id, out var value);
        if (isParsed)
        {
            // On success the parsed DimValue still goes through the explicit cast. The cast
            // applies its dimension check and rescales into microfarads.
            dv = (ElectricCapacitanceMicrofaradValue)value;
            return isParsed;
        }
        else
        {
            // On failure the out value is the default struct, whose Value is 0.
            dv = default;
            return isParsed;
        }
    }

    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitanceMicrofaradValue dv)
    {
        var isParsed = DimValue.TryParse(s, provider, preferences, ElectricCapacitanceMicrofaradUnit.Instance.Id, out var value);
        if (isParsed)
        {
            dv = (ElectricCapacitanceMicrofaradValue)value;
            return isParsed;
        }
        else
        {
            dv = default;
            return isParsed;
        }
    }

    public static ElectricCapacitanceMicrofaradValue Parse(string s)
    {
        // The text is parsed with the microfarad unit id, then narrowed by the explicit cast.
        // Parse errors surface from DimValue.Parse, and dimension mismatches surface from the
        // cast.
        return (ElectricCapacitanceMicrofaradValue)DimValue.Parse(s, ElectricCapacitanceMicrofaradUnit.Instance.Id);
    }

    public static ElectricCapacitanceMicrofaradValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        // This works like the overload above, but the provider and the optional preferences are
        // forwarded to DimValue.Parse.
        return (ElectricCapacitanceMicrofaradValue)DimValue.Parse(s, ElectricCapacitanceMicrofaradUnit.Instance.Id, provider, preferences);
    }
    #endregion Parse methods

    #region Construction

    public ElectricCapacitanceMicrofaradValue(double value)
    {
        // The double is stored as microfarads with no validation.
        Value = value;
    }

    public ElectricCapacitanceMicrofaradValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The string constructor parses with the microfarad unit id and, like the other parse
            // paths, accepts a null provider and null preferences.
            DimValue dv = DimValue.Parse(s, (DimUnitId)ElectricCapacitanceUnit.Microfarad, provider, preferences);
            // The parsed value is converted before its number is taken. For example, text that
            // parses to 1000 nanofarads stores 1.
            Value = dv.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Microfarad).Value;
        }
    #endregion

    #region Fields & Properties

    /// <summary>
    /// This is the only state the struct holds. A default instance therefore means 0 µF.
    /// </summary>
    public double Value { get; set; }

    public ElectricCapacitanceUnit Unit
    {
        // The unit is a constant of the type, which lets the widening cast and the interface
        // members report it without storing it.
        get { return ElectricCapacitanceUnit.Microfarad; }
    }

    DimUnitId IDimValue.DimUnitId
    {    
        get { return (DimUnitId)Unit; }
    }

    IDimUnit IDimValue.DimUnit
    {
        // The unit object is looked up in the repository on every access, keyed by the microfarad
        // id.
        get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
    }

    #endregion

    #region Public Methods

    public ElectricCapacitanceMicrofaradValue Abs()
    {
        return new ElectricCapacitanceMicrofaradValue(Math.Abs(Value));
    }

    /// <summary>
    /// Conversts from the current unit to the standard unit of the dimension..
    /// </summary>
    /// <returns></returns>
    public ElectricCapacitanceValue ToStandardUnit()
    {
        // If the repository marks microfarad as the standard unit, the value is returned as is.
        // Otherwise it is converted to farads below.
        if (((IDimValue)this).DimUnit.IsStandard)
        {
            return (ElectricCapacitanceValue)this;
        }

        // The converter's result is cast to the general capacitance value. For example, 2200 µF
        // would come back as 0.0022 F.
        return (ElectricCapacitanceValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricCapacitanceUnit.Farad);
    }

    public ElectricCapacitanceValue ConvertTo(ElectricCapacitanceUnit unit)
    {
        // The result is a general capacitance value in the requested unit. For example, asking for
        // nanofarads from 1 µF gives 1000 nF.
        return (ElectricCapacitanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
    }

    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        // Only the unit ids are checked, so the answer is the same for every Value.
        return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
    }
    
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        // The interface form accepts any unit id and returns the converter's result without
        // narrowing it to a capacitance type.
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    /// <summary>
    /// preferredSystem is ignored, and the boxed copy comes back in microfarads.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
            //no relative unit for now
            return this;
    }

    public int CompareTo(object other)
    {
        // Any object that is not an IDimValue, null included, compares as 0, the same result as an
        // equal value.
        if (other is not IDimValue dimOther)
            return 0;

        // The receiver is widened to DimValue and the other object is wrapped in a new DimValue.
        // As a result, a nanofarad or farad argument is compared through DimValue's own operators.
        var left = (DimValue)this;
        var right = new DimValue(dimOther);

        // The ordering relies on DimValue's less-than and greater-than operators. When neither
        // holds, for example when NaN is involved, the result is 0.
        if (left < right)
            return -1;
        if (left > right)
            return 1;
        return 0;
    }

    #region Common Overrides
    public override bool Equals(object obj)
    {
        // obj is passed unchanged to DimValue.Equals, so what counts as equal to a boxed
        // microfarad value is decided there.
        return ((DimValue)this).Equals(obj);
    }

    public override int GetHashCode()
    {
        // The hash is taken from the same widened DimValue that Equals uses, which keeps the two
        // consistent.
        return ((DimValue)this).GetHashCode();
    }

    public override string ToString()
    {
        // Every ToString overload here sets preventUnitConversion to true, so the text is produced
        // for the microfarad value without choosing another unit.
        return ((DimValue)this).ToString(preventUnitConversion: true);
    }

    public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
    {
        return ((DimValue)this).ToString(provider: provider, preferences: preferences, preventUnitConversion: true);
    }

    public string ToString(string format)
    {
        return ((DimValue)this).ToString(format, preventUnitConversion: true);
    }

    public string ToString(string format, IFormatProvider provider)
    {
        return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
    }

    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
    {
        return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
    }

    /// <summary>
    /// The invariant, unit-preserving text produced here is what the data contract writes out under
    /// "Value".
    /// </summary>
    public string ToInvariantAsIsString()
    {
        return ((DimValue)this).ToInvariantAsIsString();
    }
    #endregion
    #endregion

    #region IConvertible

    TypeCode IConvertible.GetTypeCode()
    {
        // TypeCode.Object makes Convert treat the struct as a non-primitive, which sends it
        // through the explicit members below.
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
        // This forwards to the overload that takes a provider and optional preferences, so the
        // unit stays microfarads.
        return ToString(provider: provider);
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
        // The raw microfarad number is returned unscaled, so 4.7 µF gives 4.7.
        return Value;
    }

    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        // Known targets are tried in this order: the general capacitance value, double, DimValue
        // and IDimValue. A registered unit structure of the same dimension is tried after them.
        if (conversionType == typeof(ElectricCapacitanceValue))
        {
            return (ElectricCapacitanceValue)this;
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
            // A request for the interface type returns a boxed DimValue rather than this struct.
            return (DimValue)this;
        }

        //Conversion to unit structures.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit)
            && unit.Dimension == Dimension.ElectricCapacitance)
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

        // Before this point, a type listed in the repository's unit-by-type map with the
        // capacitance dimension is built from the converted number through
        // Activator.CreateInstance. That call needs a public constructor taking one double. For
        // example, 1 µF requested as the nanofarad type becomes 1000 nF. Any other type ends here.
        throw new NotSupportedException();
    }

    #endregion
}

#endregion
#region ElectricCapacitanceMicrofaradValue
public partial struct ElectricCapacitanceMicrofaradValue
{
    /// <summary>
    /// A value of zero microfarad.
    /// /// </summary>
    public static readonly ElectricCapacitanceMicrofaradValue Zero = new ElectricCapacitanceMicrofaradValue(0);

    #region Data Contract Details
    /// <summary>
    /// Serialization goes through this private string instead of the raw double, so the stored text
    /// carries its unit.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        // The value is written in invariant form with its microfarad unit.
        get { return ToInvariantAsIsString(); }
        set
        {
            DimValue dv;

            // Reading parses with the capacitance dimension and the invariant culture, so text
            // written in another capacitance unit, or by the nanofarad type, is accepted.
            dv = DimValue.Parse(value, Dimension.ElectricCapacitance,provider: CultureInfo.InvariantCulture);

            // The parsed value is rescaled into microfarads before it is stored. For example, a
            // stored "2200 nF" would load as 2.2.
            Value = dv.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Microfarad).Value;
        }
    }
    #endregion
}

#endregion ElectricCapacitanceMicrofaradValue
#endregion ElectricCapacitanceMicrofaradValue

#region ElectricCapacitanceNanofaradValue

#region ElectricCapacitanceNanofaradValue
/// <summary>
/// Due to casting requirement.
/// </summary>
[Serializable, DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional"), TypeConverter(typeof(ElectricCapacitanceNanofaradValueTypeConverter))]
public partial struct ElectricCapacitanceNanofaradValue : IDimValue, IComparable, IFormattable, IConvertible
{
    #region Define Implicit/Explicit conversion

    /// <summary>
    /// Implicit conversion. One way only. To dimension value.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static implicit operator DimValue(ElectricCapacitanceNanofaradValue value)
    {
        // This mirrors the microfarad widening with the nanofarad unit id. 470 becomes a DimValue
        // of 470 in nanofarads.
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    } 

    /// <summary>
    /// Explicit conversion. One way only. To dimensional object.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static explicit operator ElectricCapacitanceNanofaradValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.ElectricCapacitance)
        {
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit,
                Dimension.ElectricCapacitance));
        }

        // After the same dimension check, values are rescaled to nanofarads. For example, 0.47 µF
        // becomes 470 and 1 µF becomes 1000.
        return new ElectricCapacitanceNanofaradValue(value.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Nanofarad).Value);
    }

    /// <summary>
    /// Implicit conversion. One way only. To dimensional object.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static implicit operator ElectricCapacitanceValue(ElectricCapacitanceNanofaradValue value)
    {
        return new ElectricCapacitanceValue(value.Value, value.Unit);
    }

    public static implicit operator ElectricCapacitanceNanofaradValue(ElectricCapacitanceValue value)
    {
        // A general value held in microfarads, such as 2.2, arrives here as 2200 nanofarads.
        return new ElectricCapacitanceNanofaradValue(value.ConvertTo(ElectricCapacitanceUnit.Nanofarad).Value);
    }

    /// <summary>
    /// Implicit to double.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static implicit operator double(ElectricCapacitanceNanofaradValue value)
    {
        return value.Value;
    }

    /// <summary>
    /// Implicit from double.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static implicit operator ElectricCapacitanceNanofaradValue(double value)
    {
        // Any double is taken as a count of nanofarads, without a unit check.
        return new ElectricCapacitanceNanofaradValue(value);
    }
    #endregion

    #region Comparisons

    public static bool operator ==(ElectricCapacitanceNanofaradValue left, ElectricCapacitanceNanofaradValue right)
    {
        return (DimValue)left == (DimValue)right;
    }

    public static bool operator !=(ElectricCapacitanceNanofaradValue left, ElectricCapacitanceNanofaradValue right)
    {
        return (DimValue)left != (DimValue)right;
    }

    public static bool operator <(ElectricCapacitanceNanofaradValue left, ElectricCapacitanceNanofaradValue right)
    {
        return (DimValue)left < (DimValue)right;
    }

    public static bool operator <=(ElectricCapacitanceNanofaradValue left, ElectricCapacitanceNanofaradValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }

    public static bool operator >(ElectricCapacitanceNanofaradValue left, ElectricCapacitanceNanofaradValue right)
    {
        return (DimValue)left > (DimValue)right;
    }

    public static bool operator >=(ElectricCapacitanceNanofaradValue left, ElectricCapacitanceNanofaradValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    #endregion

    #region Mathematical Operations

    public static ElectricCapacitanceNanofaradValue operator -(ElectricCapacitanceNanofaradValue dv)
    {
        return new ElectricCapacitanceNanofaradValue(-dv.Value);
    }

    /// <summary>
    /// Suppots Adding. Result is nanofarad. 
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    public static ElectricCapacitanceNanofaradValue operator +(
        ElectricCapacitanceNanofaradValue left, ElectricCapacitanceNanofaradValue right)
    {
        // The DimValue sum is narrowed back through the explicit cast. For example, 100 nF plus
        // 220 nF gives 320 nF.
        return (ElectricCapacitanceNanofaradValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Suppots subtraction. Result is nanofarad. 
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    public static ElectricCapacitanceNanofaradValue operator -(
        ElectricCapacitanceNanofaradValue left, ElectricCapacitanceNanofaradValue right)
    {
        return (ElectricCapacitanceNanofaradValue)((DimValue)left - (DimValue)right);
    }

    public static ElectricCapacitanceNanofaradValue operator *(ElectricCapacitanceNanofaradValue left, double right)
    {
        // Scaling stays on the raw number, so 330 nF times 2 is 660 nF.
        return new ElectricCapacitanceNanofaradValue(left.Value * right);
    }

    public static ElectricCapacitanceNanofaradValue operator *(double left, ElectricCapacitanceNanofaradValue right)
    {
        return new ElectricCapacitanceNanofaradValue(left * right.Value);
    }

    public static DimValue operator *(ElectricCapacitanceNanofaradValue left, DimValue right)
    {
        return (DimValue)left * right;
    }

    public static ElectricCapacitanceNanofaradValue operator /(ElectricCapacitanceNanofaradValue left, double right)
    {
        // The quotient is rebuilt in nanofarads and checked by the cast. Division by 0 follows
        // double rules.
        return (ElectricCapacitanceNanofaradValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    /// <summary>
    /// The result is always in standard unit.
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    public static DimValue operator /(double left, ElectricCapacitanceNanofaradValue right)
    {
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    public static DimValue operator /(ElectricCapacitanceNanofaradValue left, DimValue right)
    {
        return (DimValue)left / right;
    }

    #endregion

    #region Parse methods
    public static bool TryParse(string s, out ElectricCapacitanceNanofaradValue dv)
    {
        // Parsing passes the nanofarad unit id, and a successful result is narrowed and rescaled
        // by the explicit cast.
        var isParsed = DimValue.TryParse(s, ElectricCapacitanceNanofaradUnit.Instance.Id, out var value);
        if (isParsed)
        {
            // A parse that yields another dimension still reaches the cast's dimension check.
            dv = (ElectricCapacitanceNanofaradValue)value;
            return isParsed;
        }
        else
        {
            dv = default;
            return isParsed;
        }
    }

    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitanceNanofaradValue dv)
    {
        var isParsed = DimValue.TryParse(s, provider, preferences, ElectricCapacitanceNanofaradUnit.Instance.Id, out var value);
        if (isParsed)
        {
            dv = (ElectricCapacitanceNanofaradValue)value;
            return isParsed;
        }
        else
        {
            dv = default;
            return isParsed;
        }
    }

    public static ElectricCapacitanceNanofaradValue Parse(string s)
    {
        // Parse errors come from DimValue.Parse, and dimension mismatches come from the explicit
        // cast.
        return (ElectricCapacitanceNanofaradValue)DimValue.Parse(s, ElectricCapacitanceNanofaradUnit.Instance.Id);
    }

    public static ElectricCapacitanceNanofaradValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        return (ElectricCapacitanceNanofaradValue)DimValue.Parse(s, ElectricCapacitanceNanofaradUnit.Instance.Id, provider, preferences);
    }
    #endregion Parse methods

    #region Construction

    public ElectricCapacitanceNanofaradValue(double value)
    {
        Value = value;
    }

    public ElectricCapacitanceNanofaradValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The string constructor parses with the nanofarad unit id and then stores the
            // converted number.
            DimValue dv = DimValue.Parse(s, (DimUnitId)ElectricCapacitanceUnit.Nanofarad, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Nanofarad).Value;
        }
    #endregion

    #region Fields & Properties

    public double Value { get; set; }

    public ElectricCapacitanceUnit Unit
    {
        // The fixed unit lets the struct hold only Value. A default instance is 0 nF.
        get { return ElectricCapacitanceUnit.Nanofarad; }
    }

    DimUnitId IDimValue.DimUnitId
    {    
        get { return (DimUnitId)Unit; }
    }

    IDimUnit IDimValue.DimUnit
    {
        get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
    }

    #endregion

    #region Public Methods

    public ElectricCapacitanceNanofaradValue Abs()
    {
        return new ElectricCapacitanceNanofaradValue(Math.Abs(Value));
    }

    /// <summary>
    /// Conversts from the current unit to the standard unit of the dimension..
    /// </summary>
    /// <returns></returns>
    public ElectricCapacitanceValue ToStandardUnit()
    {
        if (((IDimValue)this).DimUnit.IsStandard)
        {
            return (ElectricCapacitanceValue)this;
        }

        // If nanofarad is not the standard unit, the value is converted to farads. For example,
        // 2200 nF would be 0.0000022 F.
        return (ElectricCapacitanceValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricCapacitanceUnit.Farad);
    }

    public ElectricCapacitanceValue ConvertTo(ElectricCapacitanceUnit unit)
    {
        return (ElectricCapacitanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
    }

    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
    }
    
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
            //no relative unit for now
            return this;
    }

    public int CompareTo(object other)
    {
        // As with the microfarad type, a non-IDimValue or null argument compares as 0.
        if (other is not IDimValue dimOther)
            return 0;

        var left = (DimValue)this;
        var right = new DimValue(dimOther);

        if (left < right)
            return -1;
        if (left > right)
            return 1;
        return 0;
    }

    #region Common Overrides
    public override bool Equals(object obj)
    {
        return ((DimValue)this).Equals(obj);
    }

    public override int GetHashCode()
    {
        return ((DimValue)this).GetHashCode();
    }

    public override string ToString()
    {
        return ((DimValue)this).ToString(preventUnitConversion: true);
    }

    public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
    {
        return ((DimValue)this).ToString(provider: provider, preferences: preferences, preventUnitConversion: true);
    }

    public string ToString(string format)
    {
        return ((DimValue)this).ToString(format, preventUnitConversion: true);
    }

    public string ToString(string format, IFormatProvider provider)
    {
        return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
    }

    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
    {
        return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
    }

    public string ToInvariantAsIsString()
    {
        return ((DimValue)this).ToInvariantAsIsString();
    }
    #endregion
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
        // This forwards to the provider overload, which keeps the value in nanofarads.
        return ToString(provider: provider);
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
        // The raw nanofarad number is returned unscaled, so 470 nF gives 470.
        return Value;
    }

    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        // Targets are tried in the same order as the microfarad type. Here, the microfarad type
        // would be built from the converted number, so 470 nF becomes 0.47 µF.
        if (conversionType == typeof(ElectricCapacitanceValue))
        {
            return (ElectricCapacitanceValue)this;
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

        //Conversion to unit structures.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit)
            && unit.Dimension == Dimension.ElectricCapacitance)
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

        // Types not matched above, including unrelated unit structures, end with
        // NotSupportedException.
        throw new NotSupportedException();
    }

    #endregion
}

#endregion
#region ElectricCapacitanceNanofaradValue
public partial struct ElectricCapacitanceNanofaradValue
{
    /// <summary>
    /// A value of zero nanofarad.
    /// /// </summary>
    public static readonly ElectricCapacitanceNanofaradValue Zero = new ElectricCapacitanceNanofaradValue(0);

    #region Data Contract Details
    /// <summary>
    /// The nanofarad data contract also uses the member name "Value" and stores text, not the raw
    /// double.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        get { return ToInvariantAsIsString(); }
        set
        {
            DimValue dv;

            // Reading accepts any capacitance unit in invariant culture. For example, text written
            // by the microfarad type is valid here.
            dv = DimValue.Parse(value, Dimension.ElectricCapacitance,provider: CultureInfo.InvariantCulture);

            // The parsed value is rescaled into nanofarads. For example, "2.2 µF" would be stored
            // as 2200.
            Value = dv.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Nanofarad).Value;
        }
    }
    #endregion
}

#endregion ElectricCapacitanceNanofaradValue
#endregion ElectricCapacitanceNanofaradValue
