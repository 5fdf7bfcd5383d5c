/*
 * A value type that stores a capacitance as one double always meant in kilofarads; the unit comes
 * from the Unit property and is never stored. Most members turn the value into the general
 * DimValue (number plus unit id) and hand the work to it: comparison, addition, subtraction,
 * equality, hashing and formatting. Results coming back pass through the explicit DimValue cast,
 * which checks the dimension and rescales into kilofarads. Parsing uses DimValue.Parse with
 * kilofarads as the default unit. DataContract serialization goes through SerValue: it writes an
 * invariant string that carries the unit, and on reading it accepts any capacitance unit and
 * converts it to kilofarads.
 */
using System;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using System.ComponentModel;
using Melnotro.Data.Dimensional.Properties;


namespace Melnotro.Data.Dimensional;

[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(ElectricCapacitanceKilofaradValueTypeConverter))]
public struct ElectricCapacitanceKilofaradValue : IDimValue, IComparable, IFormattable, IConvertible
{
    #region Public Static Fields

    /// <summary>
    /// Value defaults to 0.0 in a struct, so Zero equals new ElectricCapacitanceKilofaradValue()
    /// and the out value of a failed TryParse.
    /// </summary>
    public static readonly ElectricCapacitanceKilofaradValue Zero = new ElectricCapacitanceKilofaradValue(0.0);

    #endregion Public Static Fields

    #region Public Static Conveter Methods

    /// <summary>
    /// Pairs the number with the kilofarad unit id and does no rescaling. Nearly every other member
    /// depends on this conversion.
    /// </summary>
    public static implicit operator DimValue(ElectricCapacitanceKilofaradValue value)
    {
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Throws InvalidCastException, with text from Resources.IncompatibleUnits, when the unit's
    /// dimension is not capacitance. Otherwise it rescales into kilofarads, so a DimValue of 2000
    /// farads gives Value 2.
    /// </summary>
    public static explicit operator ElectricCapacitanceKilofaradValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.ElectricCapacitance)
        {
            throw new InvalidCastException(
                string.Format(
                    Resources.IncompatibleUnits,
                    value.DimUnit, Dimension.ElectricCapacitance
                )
            );
        }
        return new ElectricCapacitanceKilofaradValue(value.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Kilofarad).Value);
    }

    /// <summary>
    /// Keeps the number and the kilofarad unit as they are. The reverse cast below rescales
    /// whatever unit the source carries, so 500 farads arrives here as 0.5.
    /// </summary>
    public static implicit operator ElectricCapacitanceValue(ElectricCapacitanceKilofaradValue value)
    {
        return new ElectricCapacitanceValue(value.Value, value.Unit);
    }

    public static implicit operator ElectricCapacitanceKilofaradValue(ElectricCapacitanceValue value)
    {
        return new ElectricCapacitanceKilofaradValue(value.ConvertTo(ElectricCapacitanceUnit.Kilofarad).Value);
    }

    /// <summary>
    /// Both double conversions treat the bare number as kilofarads. Assigning 1.5 means 1.5 kF, and
    /// reading back gives 1.5, not 1500 farads.
    /// </summary>
    public static implicit operator double(ElectricCapacitanceKilofaradValue value)
    {
        return value.Value;
    }

    public static implicit operator ElectricCapacitanceKilofaradValue(double value)
    {
        return new ElectricCapacitanceKilofaradValue(value);
    }
    #endregion Public Static Conveter Methods

    #region Public Static Comparison Operator Methods

    /// <summary>
    /// Equality and ordering use the unit-aware operators of DimValue. Both sides share the
    /// kilofarad unit, so no rescaling happens before the numbers are compared.
    /// </summary>
    public static bool operator ==(ElectricCapacitanceKilofaradValue left, ElectricCapacitanceKilofaradValue right)
    {
        return ((DimValue)left == (DimValue)right);
    }

    public static bool operator !=(ElectricCapacitanceKilofaradValue left, ElectricCapacitanceKilofaradValue right)
    {
        return ((DimValue)left != (DimValue)right);
    }

    public static bool operator <(ElectricCapacitanceKilofaradValue left, ElectricCapacitanceKilofaradValue right)
    {
        return ((DimValue)left < (DimValue)right);
    }

    public static bool operator <=(ElectricCapacitanceKilofaradValue left, ElectricCapacitanceKilofaradValue right)
    {
        return ((DimValue)left <= (DimValue)right);
    }

    public static bool operator >(ElectricCapacitanceKilofaradValue left, ElectricCapacitanceKilofaradValue right)
    {
        return ((DimValue)left > (DimValue)right);
    }

    public static bool operator >=(ElectricCapacitanceKilofaradValue left, ElectricCapacitanceKilofaradValue right)
    {
        return ((DimValue)left >= (DimValue)right);
    }

    #endregion Public Static Comparison Operator Methods

    #region Public Static Mathematical Operator Methods

    /// <summary>
    /// Negation and scaling by a double change Value directly, with no round trip through DimValue
    /// or its checks.
    /// </summary>
    public static ElectricCapacitanceKilofaradValue operator -(ElectricCapacitanceKilofaradValue dv)
    {
        return new ElectricCapacitanceKilofaradValue(-dv.Value);
    }

    /// <summary>
    /// The sum is built as a DimValue and cast back. The cast runs the dimension check again and
    /// converts the result into kilofarads.
    /// </summary>
    public static ElectricCapacitanceKilofaradValue operator +(ElectricCapacitanceKilofaradValue left, ElectricCapacitanceKilofaradValue right)
    {
        return (ElectricCapacitanceKilofaradValue)((DimValue)left + (DimValue)right);
    }

    public static ElectricCapacitanceKilofaradValue operator -(ElectricCapacitanceKilofaradValue left, ElectricCapacitanceKilofaradValue right)
    {
        return (ElectricCapacitanceKilofaradValue)((DimValue)left - (DimValue)right);
    }

    public static ElectricCapacitanceKilofaradValue operator *(ElectricCapacitanceKilofaradValue left, double right)
    {
        return new ElectricCapacitanceKilofaradValue(left.Value * right);
    }

    public static ElectricCapacitanceKilofaradValue operator *(double left, ElectricCapacitanceKilofaradValue right)
    {
        return new ElectricCapacitanceKilofaradValue(left * right.Value);
    }

    /// <summary>
    /// Returns a DimValue because the product's dimension depends on the other operand; DimValue's
    /// operator decides the resulting unit.
    /// </summary>
    public static DimValue operator *(ElectricCapacitanceKilofaradValue left, DimValue right)
    {
        return (DimValue)left * right;
    }

    /// <summary>
    /// The quotient follows double rules before the cast, so a divisor of 0 gives infinity or NaN.
    /// Unlike multiplication, it returns through the checked DimValue cast.
    /// </summary>
    public static ElectricCapacitanceKilofaradValue operator /(ElectricCapacitanceKilofaradValue left, double right)
    {
        return (ElectricCapacitanceKilofaradValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    /// <summary>
    /// The double is wrapped as a dimensionless DimValue so that DimValue division can work out the
    /// reciprocal unit. The result stays untyped.
    /// </summary>
    public static DimValue operator /(double left, ElectricCapacitanceKilofaradValue right)
    {
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    public static DimValue operator /(ElectricCapacitanceKilofaradValue left, DimValue right)
    {
        return (DimValue)left / right;
    }

    #endregion Public Static Mathematical Operator Methods

    #region Public Static Parsing Methods
    /// <summary>
    /// The kilofarad unit id is the default for text without a unit. On failure dv is the default
    /// value (0 kF). On success the cast rescales any capacitance unit the text names.
    /// </summary>
    public static bool TryParse(string s, out ElectricCapacitanceKilofaradValue dv)
    {
        DimValue dvv;

        var ret = DimValue.TryParse(s, ElectricCapacitanceKilofaradUnit.Instance.Id, out dvv);

        if (ret)
        {
            dv = (ElectricCapacitanceKilofaradValue)dvv;
            return ret;
        }

        dv = new ElectricCapacitanceKilofaradValue();
        return ret;
    }

    /// <summary>
    /// Same as the overload above, but the culture and the unit preferences reach
    /// DimValue.TryParse. Note that its argument order differs from DimValue.Parse.
    /// </summary>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitanceKilofaradValue dv)
    {
        DimValue dvv;

        var ret = DimValue.TryParse(s, provider, preferences, ElectricCapacitanceKilofaradUnit.Instance.Id, out dvv);

        if (ret)
        {
            dv = (ElectricCapacitanceKilofaradValue)dvv;
            return ret;
        }

        dv = new ElectricCapacitanceKilofaradValue();
        return ret;
    }

    /// <summary>
    /// Unlike TryParse, errors from DimValue.Parse or from the cast propagate to the caller.
    /// </summary>
    public static ElectricCapacitanceKilofaradValue Parse(string s)
    {
        return (ElectricCapacitanceKilofaradValue)DimValue.Parse(s, ElectricCapacitanceKilofaradUnit.Instance.Id);
    }

    public static ElectricCapacitanceKilofaradValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        return (ElectricCapacitanceKilofaradValue)DimValue.Parse(s, ElectricCapacitanceKilofaradUnit.Instance.Id, provider, preferences);
    }
    #endregion Public Static Parsing Methods

    #region Constructor Methods

    /// <summary>
    /// Stores the number as kilofarads with no range or NaN check.
    /// </summary>
    public ElectricCapacitanceKilofaradValue(double value)
    {
        this.Value = value;
    }

    /// <summary>
    /// As in Parse, unitless text is read in kilofarads.
    /// </summary>
    public ElectricCapacitanceKilofaradValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        // The parsed unit may be any the text names. ConvertTo brings it into kilofarads, so text
        // meaning 3000 farads stores 3.
        var val = DimValue.Parse(s, (DimUnitId)ElectricCapacitanceUnit.Kilofarad, provider, preferences);
        this.Value = val.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Kilofarad).Value;
    }

    #endregion Constructor Methods

    #region Public Properties

    /// <summary>
    /// The only stored state, and it can be changed after construction. Unit is computed on every
    /// access.
    /// </summary>
    public double Value { get; set; }

    public ElectricCapacitanceUnit Unit => ElectricCapacitanceUnit.Kilofarad;

    DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;
    /// <summary>
    /// Looks up the unit in DimUnitRepository on each access, through the kilofarad id.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];

    #endregion Public Properties

    #region Public Non-Static Method

    public ElectricCapacitanceKilofaradValue Abs()
    {
        return new ElectricCapacitanceKilofaradValue(System.Math.Abs(this.Value));
    }

    /// <summary>
    /// Returns unchanged if the repository marks kilofarads as standard. Otherwise it converts to
    /// farads, so 0.002 kF becomes 2 F.
    /// </summary>
    public ElectricCapacitanceValue ToStandardUnit()
    {
        if (((IDimValue)this).DimUnit.IsStandard)
        {
            return (ElectricCapacitanceValue)this;
        }
        return (ElectricCapacitanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricCapacitanceUnit.Farad);
    }

    public ElectricCapacitanceValue ConvertTo(ElectricCapacitanceUnit unit)
    {
        return (ElectricCapacitanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
    }

    /// <summary>
    /// Depends only on the two units, never on Value.
    /// </summary>
    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
    }

    /// <summary>
    /// The explicit interface version returns a DimValue, while the public ConvertTo returns the
    /// typed capacitance value.
    /// </summary>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert((DimValue)this, dimUnitId);
    }

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        // ElectricCapacitanceKilofaradValue is only available in one unit system so no auto-selection is required
        return this;
    }

    /// <summary>
    /// Anything that is not an IDimValue, null included, yields 0. Otherwise the other value is
    /// wrapped in a DimValue, this value is converted implicitly, and DimValue's unit-aware
    /// operators decide the result.
    /// </summary>
    public int CompareTo(object other)
    {
        if (!(other is IDimValue)) return 0;
        DimValue dv = new DimValue((IDimValue)other);
        if (this < dv) return -1;
        if (this > dv) return 1;
        return 0;
    }

    /// <summary>
    /// Equals and GetHashCode both go through the same DimValue, so they stay consistent with each
    /// other.
    /// </summary>
    public override bool Equals(object obj)
    {
        return ((DimValue)this).Equals(obj);
    }

    public override int GetHashCode()
    {
        return ((DimValue)this).GetHashCode();
    }

    /// <summary>
    /// Every ToString overload formats through DimValue with the same trailing true argument, so
    /// they share one formatting path.
    /// </summary>
    public override string ToString()
    {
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

    /// <summary>
    /// The SerValue getter uses this, so the serialized text carries the unit.
    /// </summary>
    public string ToInvariantAsIsString()
    {
        return ((DimValue)this).ToInvariantAsIsString();
    }

    #endregion Public Non-Static Method

    #region Explicit IConvetible interface methods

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

    /// <summary>
    /// Calls the two-argument overload with no preferences.
    /// </summary>
    string IConvertible.ToString(IFormatProvider provider)
    {
        return this.ToString(provider);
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
    /// Returns the kilofarad number, not farads.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider provider)
    {
        return this.Value;
    }

    /// <summary>
    /// The checks run in order, and a request for IDimValue receives a DimValue. The last branch
    /// finds a unit by CLR type and, when it is a capacitance, builds that type from the converted
    /// number through its double constructor. For a registered picofarad type, 1 kF becomes 1e15.
    /// Any other type throws.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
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
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) && dimUnit.Dimension == Dimension.ElectricCapacitance)
        {
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
        }
        throw new NotSupportedException();
    }

    #endregion Explicit IConvetible interface methods

    #region DataContract Serialization

    /// <summary>
    /// The contract names this member Value, but it holds text with the unit. The setter parses it
    /// in the invariant culture, accepts any capacitance unit and stores kilofarads, so a
    /// serialized 5 farads reads back as 0.005.
    /// </summary>
    [DataMember(Name = nameof(Value))]
    private string SerValue
    {
        get { return ToInvariantAsIsString(); }
        set
        {
            var dv = DimValue.Parse(value, Dimension.ElectricCapacitance, System.Globalization.CultureInfo.InvariantCulture);
            Value = dv.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Kilofarad).Value;
        }
    }

    #endregion DataContract serialization
}
