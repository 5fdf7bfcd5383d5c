/*
 * A value type that stores a capacitance as one double always meant in picofarads; the unit is
 * fixed by the Unit property and is not stored. Arithmetic, comparison, equality, hashing and
 * formatting go through the general DimValue. Results return through the explicit cast, which
 * rejects other dimensions and rescales into picofarads. Parsing uses picofarads as the default
 * unit. DataContract serialization writes an invariant string with the unit and, on reading,
 * converts any capacitance unit to picofarads.
 */
using System;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using System.ComponentModel;
using Melnotro.Data.Dimensional.Properties;


namespace Melnotro.Data.Dimensional;

[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(ElectricCapacitancePicofaradValueTypeConverter))]
public struct ElectricCapacitancePicofaradValue : IDimValue, IComparable, IFormattable, IConvertible
{
    #region Public Static Fields

    /// <summary>
    /// Value defaults to 0.0 in a struct, so Zero equals new ElectricCapacitancePicofaradValue()
    /// and the out value of a failed TryParse.
    /// </summary>
    public static readonly ElectricCapacitancePicofaradValue Zero = new ElectricCapacitancePicofaradValue(0.0);

    #endregion Public Static Fields

    #region Public Static Conveter Methods

    /// <summary>
    /// Pairs the number with the picofarad unit id and does no rescaling. The other members depend
    /// on this conversion.
    /// </summary>
    public static implicit operator DimValue(ElectricCapacitancePicofaradValue value)
    {
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Throws InvalidCastException when the unit's dimension is not capacitance. Otherwise it
    /// rescales, so a DimValue of 1 nanofarad gives Value 1000.
    /// </summary>
    public static explicit operator ElectricCapacitancePicofaradValue(DimValue value)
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
        return new ElectricCapacitancePicofaradValue(value.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Picofarad).Value);
    }

    /// <summary>
    /// Keeps the number and the picofarad unit. The reverse cast rescales the source unit, so 2
    /// nanofarads arrives as 2000.
    /// </summary>
    public static implicit operator ElectricCapacitanceValue(ElectricCapacitancePicofaradValue value)
    {
        return new ElectricCapacitanceValue(value.Value, value.Unit);
    }

    public static implicit operator ElectricCapacitancePicofaradValue(ElectricCapacitanceValue value)
    {
        return new ElectricCapacitancePicofaradValue(value.ConvertTo(ElectricCapacitanceUnit.Picofarad).Value);
    }

    /// <summary>
    /// Both double conversions treat the number as picofarads. Assigning 47 means 47 pF, and
    /// reading back gives 47, not 4.7e-11 farads.
    /// </summary>
    public static implicit operator double(ElectricCapacitancePicofaradValue value)
    {
        return value.Value;
    }

    public static implicit operator ElectricCapacitancePicofaradValue(double value)
    {
        return new ElectricCapacitancePicofaradValue(value);
    }
    #endregion Public Static Conveter Methods

    #region Public Static Comparison Operator Methods

    /// <summary>
    /// Comparison uses DimValue's operators. Both operands carry picofarads, so the numbers are
    /// compared without rescaling.
    /// </summary>
    public static bool operator ==(ElectricCapacitancePicofaradValue left, ElectricCapacitancePicofaradValue right)
    {
        return ((DimValue)left == (DimValue)right);
    }

    public static bool operator !=(ElectricCapacitancePicofaradValue left, ElectricCapacitancePicofaradValue right)
    {
        return ((DimValue)left != (DimValue)right);
    }

    public static bool operator <(ElectricCapacitancePicofaradValue left, ElectricCapacitancePicofaradValue right)
    {
        return ((DimValue)left < (DimValue)right);
    }

    public static bool operator <=(ElectricCapacitancePicofaradValue left, ElectricCapacitancePicofaradValue right)
    {
        return ((DimValue)left <= (DimValue)right);
    }

    public static bool operator >(ElectricCapacitancePicofaradValue left, ElectricCapacitancePicofaradValue right)
    {
        return ((DimValue)left > (DimValue)right);
    }

    public static bool operator >=(ElectricCapacitancePicofaradValue left, ElectricCapacitancePicofaradValue right)
    {
        return ((DimValue)left >= (DimValue)right);
    }

    #endregion Public Static Comparison Operator Methods

    #region Public Static Mathematical Operator Methods

    /// <summary>
    /// Negation and scaling by a double act on Value directly, with no DimValue checks.
    /// </summary>
    public static ElectricCapacitancePicofaradValue operator -(ElectricCapacitancePicofaradValue dv)
    {
        return new ElectricCapacitancePicofaradValue(-dv.Value);
    }

    /// <summary>
    /// The sum and difference come back through the checked cast, which converts them into
    /// picofarads.
    /// </summary>
    public static ElectricCapacitancePicofaradValue operator +(ElectricCapacitancePicofaradValue left, ElectricCapacitancePicofaradValue right)
    {
        return (ElectricCapacitancePicofaradValue)((DimValue)left + (DimValue)right);
    }

    public static ElectricCapacitancePicofaradValue operator -(ElectricCapacitancePicofaradValue left, ElectricCapacitancePicofaradValue right)
    {
        return (ElectricCapacitancePicofaradValue)((DimValue)left - (DimValue)right);
    }

    public static ElectricCapacitancePicofaradValue operator *(ElectricCapacitancePicofaradValue left, double right)
    {
        return new ElectricCapacitancePicofaradValue(left.Value * right);
    }

    public static ElectricCapacitancePicofaradValue operator *(double left, ElectricCapacitancePicofaradValue right)
    {
        return new ElectricCapacitancePicofaradValue(left * right.Value);
    }

    /// <summary>
    /// Returns a DimValue because the product's dimension depends on the other operand.
    /// </summary>
    public static DimValue operator *(ElectricCapacitancePicofaradValue left, DimValue right)
    {
        return (DimValue)left * right;
    }

    /// <summary>
    /// Division by 0 gives infinity or NaN under double rules before the cast back through
    /// DimValue.
    /// </summary>
    public static ElectricCapacitancePicofaradValue operator /(ElectricCapacitancePicofaradValue left, double right)
    {
        return (ElectricCapacitancePicofaradValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    /// <summary>
    /// The double is wrapped as dimensionless so that DimValue division can derive the reciprocal
    /// unit. The result stays a DimValue.
    /// </summary>
    public static DimValue operator /(double left, ElectricCapacitancePicofaradValue right)
    {
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    public static DimValue operator /(ElectricCapacitancePicofaradValue left, DimValue right)
    {
        return (DimValue)left / right;
    }

    #endregion Public Static Mathematical Operator Methods

    #region Public Static Parsing Methods
    /// <summary>
    /// Text without a unit is read in picofarads. On failure dv is 0 pF. On success the cast
    /// rescales any capacitance unit the text names.
    /// </summary>
    public static bool TryParse(string s, out ElectricCapacitancePicofaradValue dv)
    {
        DimValue dvv;

        var ret = DimValue.TryParse(s, ElectricCapacitancePicofaradUnit.Instance.Id, out dvv);

        if (ret)
        {
            dv = (ElectricCapacitancePicofaradValue)dvv;
            return ret;
        }

        dv = new ElectricCapacitancePicofaradValue();
        return ret;
    }

    /// <summary>
    /// Passes the culture and the unit preferences to DimValue.TryParse, which takes them ahead of
    /// the unit id.
    /// </summary>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitancePicofaradValue dv)
    {
        DimValue dvv;

        var ret = DimValue.TryParse(s, provider, preferences, ElectricCapacitancePicofaradUnit.Instance.Id, out dvv);

        if (ret)
        {
            dv = (ElectricCapacitancePicofaradValue)dvv;
            return ret;
        }

        dv = new ElectricCapacitancePicofaradValue();
        return ret;
    }

    /// <summary>
    /// Errors from DimValue.Parse or from the cast propagate to the caller.
    /// </summary>
    public static ElectricCapacitancePicofaradValue Parse(string s)
    {
        return (ElectricCapacitancePicofaradValue)DimValue.Parse(s, ElectricCapacitancePicofaradUnit.Instance.Id);
    }

    public static ElectricCapacitancePicofaradValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        return (ElectricCapacitancePicofaradValue)DimValue.Parse(s, ElectricCapacitancePicofaradUnit.Instance.Id, provider, preferences);
    }
    #endregion Public Static Parsing Methods

    #region Constructor Methods

    /// <summary>
    /// Stores the number as picofarads with no range or NaN check.
    /// </summary>
    public ElectricCapacitancePicofaradValue(double value)
    {
        this.Value = value;
    }

    /// <summary>
    /// As in Parse, unitless text is read in picofarads.
    /// </summary>
    public ElectricCapacitancePicofaradValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        // ConvertTo rescales whatever unit the text names, so text meaning 1 nanofarad stores
        // 1000.
        var val = DimValue.Parse(s, (DimUnitId)ElectricCapacitanceUnit.Picofarad, provider, preferences);
        this.Value = val.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Picofarad).Value;
    }

    #endregion Constructor Methods

    #region Public Properties

    /// <summary>
    /// The only stored state, and it can be changed after construction.
    /// </summary>
    public double Value { get; set; }

    public ElectricCapacitanceUnit Unit => ElectricCapacitanceUnit.Picofarad;

    DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;
    /// <summary>
    /// Looks up the unit in DimUnitRepository on each access.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];

    #endregion Public Properties

    #region Public Non-Static Method

    public ElectricCapacitancePicofaradValue Abs()
    {
        return new ElectricCapacitancePicofaradValue(System.Math.Abs(this.Value));
    }

    /// <summary>
    /// Returns unchanged if picofarads are marked standard. Otherwise it converts to farads, so 2
    /// pF becomes 2e-12 F.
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
    /// Depends only on the two units, not on Value.
    /// </summary>
    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
    }

    /// <summary>
    /// Returns a DimValue, unlike the typed public ConvertTo.
    /// </summary>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert((DimValue)this, dimUnitId);
    }

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        // ElectricCapacitancePicofaradValue is only available in one unit system so no auto-selection is required
        return this;
    }

    /// <summary>
    /// A non-IDimValue or null yields 0. Otherwise both sides become DimValue and are compared with
    /// unit awareness.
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
    /// Equals and GetHashCode share one DimValue, so they stay consistent.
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
    /// Every overload formats through DimValue with the same trailing true argument.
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
    /// SerValue writes this string, so the serialized form carries the unit.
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
    /// Returns the picofarad number, not farads.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider provider)
    {
        return this.Value;
    }

    /// <summary>
    /// The checks run in order. The last branch builds a registered capacitance type from the
    /// converted number, so a kilofarad target receives 1e-15 for each picofarad. Any other type
    /// throws.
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
    /// Serialized under the name Value as text with its unit. The setter accepts any capacitance
    /// unit in the invariant culture, so a serialized 1 microfarad reads back as 1e6.
    /// </summary>
    [DataMember(Name = nameof(Value))]
    private string SerValue
    {
        get { return ToInvariantAsIsString(); }
        set
        {
            var dv = DimValue.Parse(value, Dimension.ElectricCapacitance, System.Globalization.CultureInfo.InvariantCulture);
            Value = dv.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Picofarad).Value;
        }
    }

    #endregion DataContract serialization
}
