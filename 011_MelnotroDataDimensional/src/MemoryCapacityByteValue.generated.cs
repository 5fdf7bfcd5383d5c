/*
 * Holds a memory capacity as a plain double that is always counted in bytes, and connects it to
 * the library's generic DimValue machinery. Comparisons, equality, hashing and text output convert
 * the value into a DimValue tagged with the byte unit and delegate. DimValue results from sums,
 * differences, division by a number and parsing return through the explicit cast, which rejects
 * other dimensions and rescales to bytes. The string constructor and the data-contract setter also
 * rescale whatever unit they read, so Value never holds anything but bytes. IConvertible supports
 * text, the raw double and some dimensional targets; the remaining conversion methods throw
 * NotSupportedException.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;

using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// The unit is fixed by a property rather than stored, so default(MemoryCapacityByteValue) and Zero
/// both stand for zero bytes.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(MemoryCapacityByteValueTypeConverter))]
public struct MemoryCapacityByteValue: IDimValue, IComparable, IFormattable, IConvertible
{
    #region Operators
    public static implicit operator DimValue (MemoryCapacityByteValue value) => new DimValue (value.Value, (DimUnitId)value.Unit) ;
    /// <summary>
    /// Takes a DimValue of any memory capacity unit and rescales it to bytes. A value of another
    /// dimension throws InvalidCastException built from the IncompatibleUnits resource. Arithmetic
    /// and parsing below use this cast to normalize what DimValue returns.
    /// </summary>
    public static explicit operator MemoryCapacityByteValue (DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.MemoryCapacity)
            throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MemoryCapacity)) ;

        return new MemoryCapacityByteValue(value.ConvertTo((DimUnitId)MemoryCapacityUnit.Byte).Value);
    }
    
    public static implicit operator MemoryCapacityValue (MemoryCapacityByteValue value) => new MemoryCapacityValue (value.Value, value.Unit) ;
    /// <summary>
    /// Conversion from MemoryCapacityValue rescales to bytes, so with 8 bits to the byte, 16 bits
    /// become 2. The conversion to MemoryCapacityValue above keeps the number and tags it with the
    /// byte unit.
    /// </summary>
    public static implicit operator MemoryCapacityByteValue (MemoryCapacityValue value) => new MemoryCapacityByteValue (value.ConvertTo (MemoryCapacityUnit.Byte).Value) ;

    public static implicit operator double (MemoryCapacityByteValue value) => value.Value ;
    /// <summary>
    /// A bare double is read as bytes without any check, so negative values and NaN are kept as
    /// they are.
    /// </summary>
    public static implicit operator MemoryCapacityByteValue (double value) => new MemoryCapacityByteValue (value) ;

    /// <summary>
    /// These compare the byte-tagged DimValue views, so the result follows the DimValue operators
    /// rather than a direct test of Value.
    /// </summary>
    public static bool operator == (MemoryCapacityByteValue left, MemoryCapacityByteValue right) => (DimValue)left == (DimValue)right ;
    public static bool operator != (MemoryCapacityByteValue left, MemoryCapacityByteValue right) => (DimValue)left != (DimValue)right ;
    public static bool operator <  (MemoryCapacityByteValue left, MemoryCapacityByteValue right) => (DimValue)left <  (DimValue)right ;
    public static bool operator <= (MemoryCapacityByteValue left, MemoryCapacityByteValue right) => (DimValue)left <= (DimValue)right ;
    public static bool operator >  (MemoryCapacityByteValue left, MemoryCapacityByteValue right) => (DimValue)left >  (DimValue)right ;
    public static bool operator >= (MemoryCapacityByteValue left, MemoryCapacityByteValue right) => (DimValue)left >= (DimValue)right ;

    /// <summary>
    /// Negation and multiplication by a double act on Value directly. Addition and subtraction go
    /// through DimValue and back through the explicit cast, which rescales the result to bytes.
    /// </summary>
    public static MemoryCapacityByteValue operator - (MemoryCapacityByteValue dv) => new MemoryCapacityByteValue (-dv.Value);
    public static MemoryCapacityByteValue operator + (MemoryCapacityByteValue left,  MemoryCapacityByteValue right) => (MemoryCapacityByteValue)((DimValue)left + (DimValue)right) ;
    public static MemoryCapacityByteValue operator - (MemoryCapacityByteValue left,  MemoryCapacityByteValue right) => (MemoryCapacityByteValue)((DimValue)left - (DimValue)right) ;
    public static MemoryCapacityByteValue operator * (MemoryCapacityByteValue left,  double              right) => new MemoryCapacityByteValue (left.Value * right) ;
    public static MemoryCapacityByteValue operator * (double              left,  MemoryCapacityByteValue right) => new MemoryCapacityByteValue (left * right.Value) ;
    public static DimValue               operator * (MemoryCapacityByteValue left,  DimValue              right) => (DimValue)left * right ;
    /// <summary>
    /// Rebuilds a byte-tagged DimValue and casts it back, e.g. 9 bytes / 2 gives 4.5 bytes. A zero
    /// divisor gives infinity or NaN from the double division.
    /// </summary>
    public static MemoryCapacityByteValue operator / (MemoryCapacityByteValue left,  double              right) => (MemoryCapacityByteValue)new DimValue (left.Value / right, (DimUnitId)left.Unit) ;
    /// <summary>
    /// The quotient of a number by a capacity is not a capacity, so it stays a DimValue with a
    /// dimensionless numerator.
    /// </summary>
    public static DimValue               operator / (double              left,  MemoryCapacityByteValue right) => new DimValue (left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right ;
    public static DimValue               operator / (MemoryCapacityByteValue left,  DimValue              right) => (DimValue)left / right ;

    #endregion


    #region Static methods

    /// <summary>
    /// Passes the byte unit id to DimValue.TryParse. On success the result is cast to bytes; on
    /// failure dv is default, which is zero bytes.
    /// </summary>
    public static bool TryParse(string s, out MemoryCapacityByteValue dv) {
        bool success = DimValue.TryParse(s, MemoryCapacityByteUnit.Instance.Id, out DimValue dimValue) ;

        if (success) dv = (MemoryCapacityByteValue)dimValue ;
        else         dv = default(MemoryCapacityByteValue) ;

        return success ;
    }

    /// <summary>
    /// Works like the overload above, with caller-chosen culture and preferences, both nullable.
    /// </summary>
    public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out MemoryCapacityByteValue dv) {
        bool success = DimValue.TryParse(s, provider, preferences, MemoryCapacityByteUnit.Instance.Id, out DimValue dimValue) ;

        if (success) dv = (MemoryCapacityByteValue)dimValue ;
        else         dv = default(MemoryCapacityByteValue) ;

        return success ;
    }

    /// <summary>
    /// Errors from DimValue.Parse propagate. The cast turns a quantity of another dimension into an
    /// InvalidCastException.
    /// </summary>
    public static MemoryCapacityByteValue Parse(string s) {
        return (MemoryCapacityByteValue)DimValue.Parse(s, MemoryCapacityByteUnit.Instance.Id) ;
    }
    
    public static MemoryCapacityByteValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null) {
        return (MemoryCapacityByteValue)DimValue.Parse(s, MemoryCapacityByteUnit.Instance.Id, provider, preferences);
    }

    #endregion


    #region Constructors

    public MemoryCapacityByteValue(double value) {
        Value = value ;
    }

    /// <summary>
    /// Parses with the supplied culture and preferences and the byte unit id, then rescales the
    /// parsed unit to bytes before storing.
    /// </summary>
    public MemoryCapacityByteValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null) {
        DimValue dimValue = DimValue.Parse(s, (DimUnitId)MemoryCapacityUnit.Byte, provider, preferences);
        Value = dimValue.ConvertTo((DimUnitId)MemoryCapacityUnit.Byte).Value;
    }
   
    #endregion


    #region Properties

    /// <summary>
    /// Always in bytes. The constructors and the serialization setter at the end of the struct
    /// write it.
    /// </summary>
    public double Value { get; set; }
    public MemoryCapacityUnit  Unit  => MemoryCapacityUnit.Byte ;

    DimUnitId  IDimValue.DimUnitId => (DimUnitId)Unit ;
    
    /// <summary>
    /// Fetched from DimUnitRepository each time it is read, so the byte unit must be registered
    /// there.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit] ;

    public static readonly MemoryCapacityByteValue Zero = new MemoryCapacityByteValue(0) ;
    #endregion


    #region Public methods

    public MemoryCapacityByteValue Abs() => new MemoryCapacityByteValue(Math.Abs(Value)) ;
    
    /// <summary>
    /// If the byte unit is flagged standard, the value is returned in bytes. Otherwise it is
    /// converted to the bit unit, so the result can be in bits rather than bytes.
    /// </summary>
    public MemoryCapacityValue ToStandardUnit() {
        if (((IDimValue)this).DimUnit.IsStandard) return (MemoryCapacityValue)this ;
        return (MemoryCapacityValue)DimUnitConverter.Convert ((DimValue)this, (DimUnitId)MemoryCapacityUnit.Bit);
    }
    
    public MemoryCapacityValue ConvertTo (MemoryCapacityUnit unit) {
        return (MemoryCapacityValue)DimUnitConverter.Convert ((DimValue)this, (DimUnitId)unit) ;
    }

    /// <summary>
    /// Only the unit pair is checked, bytes to dimUnitId; Value is not consulted.
    /// </summary>
    public bool CanConvertTo (DimUnitId dimUnitId) => DimUnitConverter.CanConvert ((DimUnitId)this.Unit, dimUnitId) ;
    
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => (IDimValue)DimUnitConverter.Convert ((DimValue)this, dimUnitId) ;

    /// <summary>
    /// Keeps bytes whatever preferredSystem says, rather than picking a larger unit.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => (IDimValue)this ;
    #endregion


    #region Internal voodoo

    /// <summary>
    /// A non-IDimValue argument, null included, counts as equal and yields 0. Otherwise the
    /// argument is wrapped in a DimValue and ordered by the DimValue operators.
    /// </summary>
    public int CompareTo (object? other) {
        if (other is not IDimValue) return 0 ;
        DimValue dv = new DimValue((IDimValue)other);
        return (this < dv) ? -1 : (this > dv) ? 1 : 0 ;
    }

    /// <summary>
    /// Equality and hashing use the byte-tagged DimValue, the same path as ==.
    /// </summary>
    public override bool Equals (object? obj) => ((DimValue)this).Equals(obj) ;
    public override int GetHashCode() => ((DimValue)this).GetHashCode() ;

    /// <summary>
    /// Every ToString overload formats via the DimValue view, always passing true as the last
    /// argument.
    /// </summary>
    public override string ToString() => ((DimValue)this).ToString(true) ;
    public string ToString (IFormatProvider? provider, IDimPreferences? preferences = null) => ((DimValue)this).ToString(provider, preferences, true) ;
    public string ToString (string? format) => ((DimValue)this).ToString(format, true) ;
    public string ToString (string? format, IFormatProvider? provider) => ((DimValue)this).ToString(format, provider, true) ;
    public string ToString (string? format, IFormatProvider? provider, IDimPreferences? preferences) => ((DimValue)this).ToString(format, provider, preferences, true) ;

    /// <summary>
    /// Supplies the invariant text written by the serialization getter below.
    /// </summary>
    public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString() ;
    #endregion

    #region IConvertible implementation
    TypeCode IConvertible.GetTypeCode() => TypeCode.Object ;
    bool     IConvertible.ToBoolean(IFormatProvider? provider) => throw new System.NotSupportedException() ;
    byte     IConvertible.ToByte(IFormatProvider? provider) => throw new System.NotSupportedException() ;
    char     IConvertible.ToChar(IFormatProvider? provider) => throw new System.NotSupportedException();
    DateTime IConvertible.ToDateTime(IFormatProvider? provider) => throw new System.NotSupportedException();
    decimal  IConvertible.ToDecimal(IFormatProvider? provider) => throw new System.NotSupportedException() ;
    short    IConvertible.ToInt16(IFormatProvider? provider) => throw new System.NotSupportedException();
    int      IConvertible.ToInt32(IFormatProvider? provider) => throw new System.NotSupportedException() ;
    long     IConvertible.ToInt64(IFormatProvider? provider) => throw new System.NotSupportedException() ;
    sbyte    IConvertible.ToSByte(IFormatProvider? provider) => throw new System.NotSupportedException();
    float    IConvertible.ToSingle(IFormatProvider? provider) => throw new System.NotSupportedException();
    string   IConvertible.ToString(IFormatProvider? provider) => ToString (provider) ;
    ushort   IConvertible.ToUInt16(IFormatProvider? provider) => throw new System.NotSupportedException();
    uint     IConvertible.ToUInt32(IFormatProvider? provider) => throw new System.NotSupportedException();
    ulong    IConvertible.ToUInt64(IFormatProvider? provider) => throw new System.NotSupportedException();
    double   IConvertible.ToDouble(IFormatProvider? provider) => Value;

    /// <summary>
    /// Targets are tried in this order: MemoryCapacityValue, double, DimValue (also used for
    /// IDimValue), then a type found in DimUnitRepository.UnitsByType with the memory capacity
    /// dimension. In that last case the value is converted to the found unit and passed to
    /// Activator.CreateInstance, which needs a constructor taking a double. Anything else throws
    /// NotSupportedException.
    /// </summary>
    object   IConvertible.ToType(Type conversionType, IFormatProvider? provider) {
        if (conversionType == typeof(MemoryCapacityValue))
            return (MemoryCapacityValue)this;
        if (conversionType == typeof(double))
            return ((IConvertible)this).ToDouble(provider);
        if (conversionType == typeof(DimValue))
            return ((DimValue)this) ;
        if (conversionType == typeof(IDimValue))
            return ((DimValue)this) ;
        if (DimUnitRepository.UnitsByType.TryGetValue (conversionType, out var dimUnit) && dimUnit.Dimension == Dimension.MemoryCapacity)
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value) ;
        
        throw new NotSupportedException();
    }
    #endregion
    
    #region For Serialization Only
    /// <summary>
    /// Serialized under the member name Value as the string from ToInvariantAsIsString, in place of
    /// the raw double.
    /// </summary>
    [DataMember(Name="Value")]
    private string SerValue
    {
        get => ToInvariantAsIsString();
        set 
        {
            // Always in invariant culture, to ensure backward compatibility.
            DimValue dimValue = DimValue.Parse(value, Dimension.MemoryCapacity, CultureInfo.InvariantCulture, null) ;
            // The parse is bound to the memory capacity dimension, not to bytes, so text in any
            // capacity unit is accepted. The result is rescaled to bytes before assignment.
            Value = dimValue.ConvertTo((DimUnitId)MemoryCapacityUnit.Byte).Value;
        }
    }
    #endregion
}
