/*
 * Holds an electric conductance as a number plus a unit from ElectricConductanceUnit, and keeps
 * whatever unit it was built or parsed with instead of normalizing it. Comparison, addition,
 * subtraction, equality, hashing and formatting cast to DimValue and let it decide. Results come
 * back through the explicit operator, which checks the dimension and copies the number and unit as
 * they are. The parse overloads either parse against the conductance dimension or pass a chosen
 * unit id to DimValue. Serialization stores a single invariant string holding both number and
 * unit, and reads it back the same way.
 */
using System;
using Melnotro.Data.Dimensional.TypeConverters;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;

namespace Melnotro.Data.Dimensional;

[Serializable]
[TypeConverter(typeof(ElectricConductanceValueTypeConverter))]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
public struct ElectricConductanceValue : IDimValue, IComparable, IFormattable, IConvertible
{
    public static readonly ElectricConductanceValue Zero = new ElectricConductanceValue(0, ElectricConductanceUnit.Siemens);

    public static implicit operator DimValue (ElectricConductanceValue value)
    {
        return new DimValue(value.Value, (DimUnitId) value.Unit);
    }

    /// <summary>
    /// No rescaling happens here: the DimValue's number is kept, and its UnitId is cast back to
    /// ElectricConductanceUnit. A value of any other dimension throws InvalidCastException.
    /// </summary>
    public static explicit operator ElectricConductanceValue (DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.ElectricConductance)
            throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricConductance));
        return new ElectricConductanceValue(value.Value, (ElectricConductanceUnit)value.DimUnitId.UnitId);
    }
    public static bool operator ==(ElectricConductanceValue left, ElectricConductanceValue right)
    {
         return (DimValue) left == (DimValue) right;
    }

    public static bool operator !=(ElectricConductanceValue left, ElectricConductanceValue right)
    {
         return (DimValue) left != (DimValue) right;
    }

    public static bool operator <(ElectricConductanceValue left, ElectricConductanceValue right)
    {
         return (DimValue) left < (DimValue) right;
    }

    public static bool operator <=(ElectricConductanceValue left, ElectricConductanceValue right)
    {
         return (DimValue) left <= (DimValue) right;
    }

    public static bool operator >(ElectricConductanceValue left, ElectricConductanceValue right)
    {
         return (DimValue) left > (DimValue) right;
    }

    public static bool operator >=(ElectricConductanceValue left, ElectricConductanceValue right)
    {
         return (DimValue) left >= (DimValue) right;
    }

    /// <summary>
    /// Negation keeps the operand's unit, so -(3 of some unit) gives -3 of that same unit.
    /// </summary>
    public static ElectricConductanceValue operator -(ElectricConductanceValue dv)
    {
        return new ElectricConductanceValue(-dv.Value, dv.Unit);
    }

    public static ElectricConductanceValue operator +(ElectricConductanceValue left, ElectricConductanceValue right)
    {
        // Mixed units are left to DimValue addition. The explicit cast then keeps whatever unit
        // that addition returns.
        return (ElectricConductanceValue) ((DimValue) left + (DimValue) right);
    }

    public static ElectricConductanceValue operator -(ElectricConductanceValue left, ElectricConductanceValue right)
    {
        return (ElectricConductanceValue) ((DimValue) left - (DimValue) right);
    }

    public static ElectricConductanceValue operator *(ElectricConductanceValue left, double right)
    {
        // Scaling keeps the left operand's unit and multiplies only the number: 3 of a unit * 2
        // gives 6 of the same unit.
        return new ElectricConductanceValue(left.Value*right, left.Unit);
    }

    public static ElectricConductanceValue operator *(double left, ElectricConductanceValue right)
    {
        return new ElectricConductanceValue(left*right.Value, right.Unit);
    }

    public static DimValue operator *(ElectricConductanceValue left, DimValue right)
    {
        return (DimValue) left * right;
    }

    public static ElectricConductanceValue operator /(ElectricConductanceValue left, double right)
    {
        // The quotient is built in the operand's own unit and cast back, so the unit carries over.
        // For example, 8 of a unit / 4 gives 2 of that unit.
        return (ElectricConductanceValue) new DimValue(left.Value/right, (DimUnitId) left.Unit);
    }

    public static DimValue operator /(double left, ElectricConductanceValue right)
    {
        // The number is wrapped as a dimensionless DimValue and divided by the conductance. The
        // unit of the result is left to DimValue.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
    }

    public static DimValue operator /(ElectricConductanceValue left, DimValue right)
    {
        return (DimValue) left / right;
    }

    public static bool TryParse(string s, out ElectricConductanceValue dv)
    {
        // Parses against the conductance dimension instead of a unit id, and keeps the unit
        // DimValue produces. When parsing fails, dv is default.
        if (DimValue.TryParse(s, Dimension.ElectricConductance, out DimValue tempParseDV))
        {
            dv = (ElectricConductanceValue)(tempParseDV);
            return true;
        }

        dv = default;
        return false;
    }

    public static bool TryParse(string s, ElectricConductanceUnit unit, out ElectricConductanceValue dv)
    {
        // The given unit is passed to DimValue as a unit id. The result keeps whatever unit the
        // parsed DimValue has.
        if (DimValue.TryParse(s, (DimUnitId)unit, out DimValue tempParseDV))
        {
            dv = (ElectricConductanceValue)(tempParseDV);
            return true;
        }

        dv = default;
        return false;
    }

    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricConductanceValue dv)
    {
        // The provider and preferences are passed to DimValue.TryParse, which parses against the
        // conductance dimension.
        if (DimValue.TryParse(s, provider, preferences, Dimension.ElectricConductance, out DimValue tempParseDV))
        {
            dv = (ElectricConductanceValue)(tempParseDV);
            return true;
        }

        dv = default;
        return false;
    }

    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, ElectricConductanceUnit unit, out ElectricConductanceValue dv)
    {
        // Combines the provider and preferences with an explicit unit id, which is passed to
        // DimValue as in the two-argument unit overload.
        if (DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out DimValue tempParseDV))
        {
            dv = (ElectricConductanceValue)(tempParseDV);
            return true;
        }

        dv = default;
        return false;
    }
    public static ElectricConductanceValue Parse(string s)
    {
        // Parse errors come from DimValue.Parse. The explicit cast then keeps the parsed number
        // and unit together.
        return (ElectricConductanceValue)DimValue.Parse(s, Dimension.ElectricConductance);
    }

    public static ElectricConductanceValue Parse(string s, ElectricConductanceUnit unit)
    {
        return (ElectricConductanceValue)DimValue.Parse(s, (DimUnitId) unit);
    }

    public static ElectricConductanceValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        return (ElectricConductanceValue)DimValue.Parse(s, Dimension.ElectricConductance, provider, preferences);
    }

    public static ElectricConductanceValue Parse(string s, ElectricConductanceUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
    {
        return (ElectricConductanceValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
    }

     public ElectricConductanceValue(double value, ElectricConductanceUnit unit)
    {
        Value = value;
        Unit = unit;
    }

    /// <summary>
    /// Unlike the teracoulomb constructor, this keeps the parsed unit and does not rescale the
    /// number.
    /// </summary>
    public ElectricConductanceValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        var temp = DimValue.Parse(s, Dimension.ElectricConductance, provider, preferences);
        Value = temp.Value;
        Unit = (ElectricConductanceUnit)temp.DimUnitId.UnitId;
    }

    public double Value { get; set; }

    /// <summary>
    /// Value and Unit can be set separately. Setting Unit relabels the number without converting
    /// it, so use ConvertTo to rescale.
    /// </summary>
    public ElectricConductanceUnit Unit { get; set; }

    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

    public ElectricConductanceValue Abs()
    {
        return new ElectricConductanceValue(Math.Abs(Value), Unit);
    }

    /// <summary>
    /// Returns this unchanged when the current unit is flagged standard in the repository.
    /// Otherwise it converts to siemens.
    /// </summary>
    public ElectricConductanceValue ToStandardUnit()
    {
        if (((IDimValue) this).DimUnit.IsStandard)
             return this;

        return (ElectricConductanceValue) DimUnitConverter.Convert(this, (DimUnitId) ElectricConductanceUnit.Siemens);
    }

    public ElectricConductanceValue ConvertTo(ElectricConductanceUnit unit)
    {
        // Conversion is done by DimUnitConverter, and the result is cast back through the explicit
        // operator with its dimension checked.
        return (ElectricConductanceValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
    }

    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        // Unlike the fixed-unit teracoulomb type, the choice of unit for the preferred system is
        // handed to DimUnitConverter.
        return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
    }

    /// <summary>
    /// Anything that is not an IDimValue, null included, compares as 0. Otherwise DimValue's &lt;
    /// and &gt; operators decide between this and the wrapped other value.
    /// </summary>
    public int CompareTo(object other)
    {
        if (!(other is IDimValue otherDimValue))
            return 0;

        if (this < new DimValue(otherDimValue))
            return -1;
        if (this > new DimValue(otherDimValue))
            return 1;
        return 0;
    }


    public override bool   Equals(object obj) => ((DimValue)this).Equals(obj);
    public override int    GetHashCode()      => ((DimValue)this).GetHashCode();

    /// <summary>
    /// The parameterless ToString and the (format, provider) overload call the DimValue overloads
    /// without the final flag. The others pass false.
    /// </summary>
    public override string ToString() => ((DimValue)this).ToString();
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, false);
    public string ToString(string format) => ((DimValue)this).ToString(format, false);
    public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider);
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, false);
     public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

    #region IConvertible Members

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
    /// Forwards to ToString(provider) with no preferences.
    /// </summary>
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
        throw new NotSupportedException();
    }

    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        // Returns this when the type itself is requested. The ElectricConductanceValue, DimValue
        // and IDimValue requests are each answered before the unit lookup is tried.
        if (conversionType == typeof(ElectricConductanceValue))
            return this;
        if (conversionType == typeof(double))
            return ((IConvertible) this).ToDouble(provider);
        if (conversionType == typeof(DimValue))
            return (DimValue) this;
        if (conversionType == typeof(IDimValue))
            return (DimValue) this;
        // The conductance is converted to the registered unit, and Activator passes its number to
        // the constructor of conversionType, which needs a constructor taking a single double.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.ElectricConductance)
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
        throw new NotSupportedException();
    }

    #endregion

    /// <summary>
    /// The data contract stores one string named Value that carries both the number and the unit.
    /// </summary>
    [DataMember(Name="Value")]
    private string SerValue
    {
        get
        {
            return ToInvariantAsIsString();
        }
        set
        {
             // The text is parsed against the conductance dimension with the invariant culture,
             // matching the invariant string the getter writes.
             var dv = DimValue.Parse(value, Dimension.ElectricConductance, CultureInfo.InvariantCulture);
             // Unit and Value are both taken from the parsed DimValue, so a value reads back in
             // the unit it was written with, with no rescaling.
             Unit = (ElectricConductanceUnit)dv.DimUnitId.UnitId;
             Value = dv.Value;
        }
    }
}
