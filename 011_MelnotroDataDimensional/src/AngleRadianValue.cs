/*
 * Holds an angle as a double that is always in radians and plugs it into the dimensional-value
 * model. Arithmetic, comparison, parsing and formatting are mostly handed to DimValue. The value
 * is cast out with the radian unit id and processed there. Where an angle is returned, it comes
 * back through an explicit conversion that throws for non-angle units and rescales other angle
 * units to radians. Serialization replaces the double with a unit-tagged invariant string, and the
 * IConvertible members expose the raw number and conversions to other angle types.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter (typeof (AngleRadianValueTypeConverter))]
public partial struct AngleRadianValue 
    : IDimValue
    , IComparable
    , IFormattable
    , IConvertible
{
    /// <summary>
    /// Zero radians; matches default, because Unit is computed rather than stored.
    /// </summary>
    public static readonly AngleRadianValue Zero = new (0.0);

    /// <summary>
    /// No scaling happens here: the number is paired with the radian unit id, and this cast is the
    /// base for the operators and formatting below.
    /// </summary>
    public static implicit operator DimValue (AngleRadianValue value) => new (
        value.Value, (DimUnitId) value.Unit);
    /// <summary>
    /// Rescales any angle unit to radians; other dimensions throw InvalidCastException built from
    /// the IncompatibleUnits resource.
    /// </summary>
    public static explicit  operator AngleRadianValue (DimValue value) => value.DimUnit.Dimension != Dimension.Angle ? 
            throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Angle)) :
            new AngleRadianValue (value.ConvertTo ((DimUnitId) AngleUnit.Radian).Value);
    public static implicit operator AngleValue (AngleRadianValue value) => new (value.Value, value.Unit);
    /// <summary>
    /// Coming from AngleValue converts to radians first, whereas the reverse keeps the number and
    /// tags it with the radian unit.
    /// </summary>
    public static implicit operator AngleRadianValue (AngleValue value) => new (value.ConvertTo (AngleUnit.Radian).Value);
    /// <summary>
    /// Doubles cross in both directions as plain radian numbers, e.g. assigning 0.5 gives 0.5
    /// radians with nothing rescaled.
    /// </summary>
    public static implicit operator double (AngleRadianValue value) => value.Value;
    public static implicit operator AngleRadianValue (double value) => new (value);

    /// <summary>
    /// All six comparisons defer to DimValue on radian-tagged values, matching the order CompareTo
    /// reports.
    /// </summary>
    public static bool operator == (AngleRadianValue left, AngleRadianValue right) => (DimValue) left == (DimValue) right;
    public static bool operator != (AngleRadianValue left, AngleRadianValue right) => (DimValue) left != (DimValue) right;

    public static bool operator < (AngleRadianValue left, AngleRadianValue right) => (DimValue) left < (DimValue) right;
    public static bool operator <= (AngleRadianValue left, AngleRadianValue right) => (DimValue) left <= (DimValue) right;
    public static bool operator > (AngleRadianValue left, AngleRadianValue right) => (DimValue) left > (DimValue) right;
    public static bool operator >= (AngleRadianValue left, AngleRadianValue right) => (DimValue) left >= (DimValue) right;
    
    /// <summary>
    /// Negation and scaling by a double act on Value alone, e.g. 0.5 radians times 4 is 2 radians;
    /// sum and difference use DimValue arithmetic and then the explicit cast back.
    /// </summary>
    public static AngleRadianValue operator - (AngleRadianValue dv) => new (- dv.Value);
    public static AngleRadianValue operator + (AngleRadianValue left, AngleRadianValue right) => (AngleRadianValue) ((DimValue) left + (DimValue) right);
    public static AngleRadianValue operator - (AngleRadianValue left, AngleRadianValue right) => (AngleRadianValue) ((DimValue) left - (DimValue) right);
    
    public static AngleRadianValue operator * (AngleRadianValue left, double right) => new (left.Value * right);
    public static AngleRadianValue operator * (double left, AngleRadianValue right) => new (left * right.Value);
    /// <summary>
    /// Combining with an arbitrary DimValue yields a DimValue, not an angle type.
    /// </summary>
    public static DimValue operator * (AngleRadianValue left, DimValue right) => (DimValue) left * right;

    /// <summary>
    /// Division by a number is wrapped in a radian DimValue and cast back, passing the explicit
    /// conversion's dimension check.
    /// </summary>
    public static AngleRadianValue operator / (AngleRadianValue left, double right) => (AngleRadianValue) new DimValue ( left.Value / right, (DimUnitId) left.Unit);
    /// <summary>
    /// The dividend becomes a dimensionless DimValue so both operands carry units before DimValue
    /// division.
    /// </summary>
    public static DimValue operator / (double left, AngleRadianValue right) => new DimValue (left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
    public static DimValue operator / (AngleRadianValue left, DimValue right) => (DimValue) left / right;
    
    /// <summary>
    /// The radian unit id goes to the parser with the text. A successful parse is then cast, which
    /// throws InvalidCastException if the text named a non-angle unit. A failed parse leaves dv as
    /// default, 0 radians, and returns false.
    /// </summary>
    public static bool TryParse(string s, out AngleRadianValue dv)
    {
        var success = DimValue.TryParse (s, AngleRadianUnit.Instance.Id, out var dimDv);
        if (success)
        {
            dv = (AngleRadianValue) dimDv;
            return success;
        }
        dv = default;
        return success;
    }
    /// <summary>
    /// Forwards culture and preferences to the parser; otherwise identical to the overload above.
    /// </summary>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AngleRadianValue dv)
    {
        var success = DimValue.TryParse (s, provider, preferences, AngleRadianUnit.Instance.Id, out var dimDv);
        if (success)
        {
            dv = (AngleRadianValue) dimDv;
            return success;
        }
        dv = default;
        return success;
    }
    /// <summary>
    /// Exceptions from DimValue.Parse pass through, and a non-angle result fails in the cast.
    /// </summary>
    public static AngleRadianValue Parse(string s) => (AngleRadianValue) DimValue.Parse (s, AngleRadianUnit.Instance.Id);
    public static AngleRadianValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (AngleRadianValue) DimValue.Parse (s, AngleRadianUnit.Instance.Id, provider, preferences);
    
    public AngleRadianValue(double value)
    {
        Value = value;
    }
    /// <summary>
    /// Whatever angle unit the text carries, ConvertTo normalizes it to radians before storing.
    /// </summary>
    public AngleRadianValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        var dimValue = DimValue.Parse (s, (DimUnitId)AngleUnit.Radian, provider, preferences);
        Value = dimValue.ConvertTo ((DimUnitId) AngleUnit.Radian).Value;
    }

    /// <summary>
    /// The number in radians; the public setter makes the struct mutable, and setting it on a copy
    /// leaves the original unchanged.
    /// </summary>
    public double Value { get; set; }
    public AngleUnit Unit => AngleUnit.Radian;
    DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];
    public AngleRadianValue Abs() => new (Math.Abs (Value));
    /// <summary>
    /// If the repository marks radian as standard the value is returned as is; otherwise it still
    /// goes through DimUnitConverter to radians.
    /// </summary>
    public AngleValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? (AngleValue) this :
        (AngleValue) DimUnitConverter.Convert (this, (DimUnitId) AngleUnit.Radian);
    public AngleValue ConvertTo(AngleUnit unit) => (AngleValue) DimUnitConverter.Convert (this, (DimUnitId) unit);
    public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert ((DimUnitId) Unit, dimUnitId);
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert (this, dimUnitId);
    /// <summary>
    /// Keeps radians regardless of the preferred system.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;
}

// IComparable, IFormattable
partial struct AngleRadianValue
{
    /// <summary>
    /// Null and any non-IDimValue argument give 0, the same as an equal value. Otherwise the other
    /// value becomes a DimValue and the result is -1, 1 or 0 from DimValue's &lt; and &gt;
    /// operators.
    /// </summary>
    public int CompareTo(object other)
    {
        if (other is not IDimValue otherDv)
        {
            return 0;
        }
        var otherValue = new DimValue (otherDv);
        if ((DimValue) this < otherValue)
            return -1;
        if ((DimValue) this > otherValue)
            return 1;
        return 0;
    }
    public override bool Equals(object obj) => ((DimValue) this).Equals (obj);
    public override int GetHashCode() => ((DimValue) this).GetHashCode();
    /// <summary>
    /// Every string form goes through DimValue, passing true as the last argument.
    /// </summary>
    public override string ToString() => ((DimValue) this).ToString (true);

    public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue) this).ToString (provider, preferences, true);
    public string ToString(string format) => ((DimValue) this).ToString (format, true);
    public string ToString(string format, IFormatProvider provider) => ((DimValue) this).ToString (format, provider, true);
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue) this).ToString (format, provider, preferences, true);
    public string ToInvariantAsIsString() => ((DimValue) this).ToInvariantAsIsString();
}

// serialization
partial struct AngleRadianValue
{
    /// <summary>
    /// Because the type is a DataContract, only this DataMember is written; the private string
    /// takes the contract name Value in place of the double property.
    /// </summary>
    [DataMember (Name="Value")]
    string SerValue 
    { 
        get => this.ToInvariantAsIsString();
        set
        {
            // Invariant culture and the Angle dimension let the stored text be in any angle unit,
            // and the result is converted to radians.
            var dimValue = DimValue.Parse (value, Dimension.Angle, CultureInfo.InvariantCulture, null);
            Value = dimValue.ConvertTo ((DimUnitId) AngleUnit.Radian).Value;
        }
    }
}

// IConvertible
partial struct AngleRadianValue
{
    TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
    bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
    byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
    char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
    DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
    decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
    short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
    int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
    long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
    sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
    float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
    /// <summary>
    /// Uses the provider with no preferences.
    /// </summary>
    string IConvertible.ToString(IFormatProvider provider) => ToString (provider, (IDimPreferences) null);
    ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
    uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
    ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
    /// <summary>
    /// The only numeric To member that succeeds; it returns the raw radian number.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider provider) => Value;
    /// <summary>
    /// Direct cases are AngleValue, double, DimValue and IDimValue, the last returned as a boxed
    /// DimValue. Other types are looked up in DimUnitRepository.UnitsByType. If an angle unit is
    /// found there, this value is converted to it and passed to Activator.CreateInstance, which
    /// needs a matching constructor. Everything else throws NotSupportedException.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        if (conversionType == typeof (AngleValue))
            return (AngleValue) this;
        if (conversionType == typeof (double))
            return ((IConvertible) this).ToDouble(provider);
        if (conversionType == typeof (DimValue))
            return (DimValue) this;
        if (conversionType == typeof (IDimValue))
            return (DimValue) this;
        if (DimUnitRepository.UnitsByType.TryGetValue (conversionType, out var dimUnit))
            if (dimUnit.Dimension == Dimension.Angle)
                return Activator.CreateInstance (conversionType, DimUnitConverter.Convert (this, dimUnit.Id).Value);
        
        throw new NotSupportedException();
    }
}
