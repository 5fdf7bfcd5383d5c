/*
 * Represents an illuminance amount whose number is always held in nanolux, mirroring
 * IlluminanceMicroluxValue with nanolux as the fixed unit. Incoming DimValue or IlluminanceValue
 * amounts are rescaled to nanolux, while outgoing DimValue and IlluminanceValue conversions keep
 * the stored number and only attach the nanolux unit. Comparisons, addition, subtraction,
 * division, formatting, equality and hashing are delegated to DimValue, so this struct never
 * implements unit arithmetic itself. IConvertible support is limited to text, double and
 * illuminance types, and serialization stores the amount as an invariant string under the member
 * name Value.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using Melnotro.Data.Dimensional;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
  /// <summary>
  /// The only instance state is Value, read as nanolux; default(IlluminanceNanoluxValue) is zero
  /// nanolux.
  /// </summary>
  [Serializable]
  [DataContract(Namespace = @"http://melnotro.example/ns/Data/Dimensional")]
  [TypeConverter(typeof(IlluminanceNanoluxValueTypeConverter))]
  public struct IlluminanceNanoluxValue : IDimValue, IComparable, IFormattable, IConvertible
  {
    public static implicit operator DimValue(IlluminanceNanoluxValue value)
    {
      // No rescaling: Value 7 becomes a DimValue of 7 nanolux.
      return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    public static explicit operator IlluminanceNanoluxValue(DimValue value)
    {
      // A DimValue of any other dimension throws InvalidCastException; an illuminance one is
      // rescaled, so 1 microlux becomes Value 1000.
      if (value.DimUnit.Dimension != Dimension.Illuminance)
        throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Illuminance));

      return new IlluminanceNanoluxValue(value.ConvertTo((DimUnitId)IlluminanceUnit.Nanolux).Value);
    }

    // Conversion with standard IlluminanceValue for easy projects interoperability
    public static implicit operator IlluminanceValue(IlluminanceNanoluxValue value)
    {
      // The IlluminanceValue keeps the nanolux number and unit; nothing is converted to lux here.
      return new IlluminanceValue(value.Value, value.Unit);
    }

    public static implicit operator IlluminanceNanoluxValue(IlluminanceValue value)
    {
      // The incoming IlluminanceValue is rescaled from its own unit into nanolux.
      return new IlluminanceNanoluxValue(value.ConvertTo(IlluminanceUnit.Nanolux).Value);
    }

    public static implicit operator double(IlluminanceNanoluxValue value)
    {
      // Drops the unit; converting a double back assumes nanolux without any check.
      return value.Value;
    }

    public static implicit operator IlluminanceNanoluxValue(double value)
    {
      return new IlluminanceNanoluxValue(value);
    }


    #region Operators

    public static bool operator ==(IlluminanceNanoluxValue left, IlluminanceNanoluxValue right)
    {
      // Each comparison builds two DimValue instances and uses DimValue's operator, so its
      // tolerance or rules apply rather than a direct double comparison.
      return (DimValue)left == (DimValue)right;
    }

    public static bool operator !=(IlluminanceNanoluxValue left, IlluminanceNanoluxValue right)
    {
      return (DimValue)left != (DimValue)right;
    }

    public static bool operator <(IlluminanceNanoluxValue left, IlluminanceNanoluxValue right)
    {
      return (DimValue)left < (DimValue)right;
    }

    public static bool operator <=(IlluminanceNanoluxValue left, IlluminanceNanoluxValue right)
    {
      return (DimValue)left <= (DimValue)right;
    }

    public static bool operator >(IlluminanceNanoluxValue left, IlluminanceNanoluxValue right)
    {
      return (DimValue)left > (DimValue)right;
    }

    public static bool operator >=(IlluminanceNanoluxValue left, IlluminanceNanoluxValue right)
    {
      return (DimValue)left >= (DimValue)right;
    }

    #endregion // Operators
    #region Arithmetic Operators

    public static IlluminanceNanoluxValue operator -(IlluminanceNanoluxValue dv)
    {
      // Negation flips the sign of Value directly without going through DimValue.
      return new IlluminanceNanoluxValue(-(dv.Value));
    }

    public static IlluminanceNanoluxValue operator +(IlluminanceNanoluxValue left, IlluminanceNanoluxValue right)
    {
      // The DimValue sum is cast back through the checked conversion, which converts it to nanolux
      // whatever unit DimValue chose.
      return (IlluminanceNanoluxValue)((DimValue)left + (DimValue)right);
    }

    public static IlluminanceNanoluxValue operator -(IlluminanceNanoluxValue left, IlluminanceNanoluxValue right)
    {
      return (IlluminanceNanoluxValue)((DimValue)left - (DimValue)right);
    }

    public static IlluminanceNanoluxValue operator *(IlluminanceNanoluxValue left, double right)
    {
      // Multiplies Value directly, so 4 nanolux * 0.5 gives 2 nanolux.
      return new IlluminanceNanoluxValue(left.Value * right);
    }

    public static IlluminanceNanoluxValue operator *(double left, IlluminanceNanoluxValue right)
    {
      return new IlluminanceNanoluxValue(left * right.Value);
    }

    public static DimValue operator *(IlluminanceNanoluxValue left, DimValue right)
    {
      // Multiplying by a DimValue may change dimension, so the result is left as a DimValue.
      return (DimValue)left * right;
    }

    public static IlluminanceNanoluxValue operator /(IlluminanceNanoluxValue left, double right)
    {
      // Division happens on the double first, so a zero divisor gives infinity or NaN; the result
      // is then routed through the checked DimValue cast.
      return (IlluminanceNanoluxValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    public static DimValue operator /(double left, IlluminanceNanoluxValue right)
    {
      // The number becomes a dimensionless DimValue divided by this amount; DimValue division
      // decides the resulting unit.
      return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
    }

    public static DimValue operator /(IlluminanceNanoluxValue left, DimValue right)
    {
      return (DimValue)left / right;
    }

    #endregion // Arithmetic Operators
    #region Construction and Parsing

    public static bool TryParse(string s, out IlluminanceNanoluxValue dv)
    {
      DimValue value;
      // The nanolux unit id is handed to DimValue.TryParse; a successful parse in another
      // dimension makes the cast throw InvalidCastException rather than return false.
      bool result = DimValue.TryParse(s, IlluminanceNanoluxUnit.Instance.Id, out value);
      // A failed parse leaves the out value at zero nanolux.
      dv = result ? (IlluminanceNanoluxValue)value : default(IlluminanceNanoluxValue);
      return result;
    }

    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out IlluminanceNanoluxValue dv)
    {
      DimValue value;
      bool result = DimValue.TryParse(s, provider, preferences, IlluminanceNanoluxUnit.Instance.Id, out value);
      dv = result ? (IlluminanceNanoluxValue)value : default(IlluminanceNanoluxValue);
      return result;
    }    

    public static IlluminanceNanoluxValue Parse(string s)
    {
      // Errors from DimValue.Parse propagate, and the cast rejects non-illuminance results.
      return (IlluminanceNanoluxValue)DimValue.Parse(s, IlluminanceNanoluxUnit.Instance.Id);
    }

    public static IlluminanceNanoluxValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
      return (IlluminanceNanoluxValue)DimValue.Parse(s, IlluminanceNanoluxUnit.Instance.Id, provider, preferences);
    }    

    public IlluminanceNanoluxValue(double value)
      : this()
    {
      // Any double is accepted as nanolux; this() zeroes the struct before the auto-property
      // setter runs.
      Value = value;
    }

    public IlluminanceNanoluxValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
      // Text in another illuminance unit is parsed and then converted, so a microlux amount is
      // multiplied by 1000 on the way in.
      DimValue dimVal = DimValue.Parse(s, (DimUnitId)IlluminanceUnit.Nanolux, provider, preferences);
      Value = dimVal.ConvertTo((DimUnitId)IlluminanceUnit.Nanolux).Value;
    }

    #endregion  // Construction abd Parsing 
    public static readonly IlluminanceNanoluxValue Zero = new IlluminanceNanoluxValue(0.0);

    #region IDimValue properties

    /// <summary>
    /// Settable, so the struct is mutable; Unit is constant and always nanolux.
    /// </summary>
    public double Value { get; set; }
    public IlluminanceUnit Unit { get { return IlluminanceUnit.Nanolux; } }

    DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
    /// <summary>
    /// Resolves the unit descriptor from DimUnitRepository each time it is read.
    /// </summary>
    IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

    #endregion // IDimValue properties
    #region Methods

    public IlluminanceNanoluxValue Abs()
    {
      return new IlluminanceNanoluxValue(Math.Abs(Value));
    }

    public IlluminanceValue ToStandardUnit()
    {
      // When nanolux is flagged standard the value is returned relabelled; otherwise it is
      // converted to lux, so 2,000,000,000 nanolux becomes 2 lux.
      if (((IDimValue)this).DimUnit.IsStandard)
        return (IlluminanceValue)this;

      return (IlluminanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)IlluminanceUnit.Lux);
    }

    public IlluminanceValue ConvertTo(IlluminanceUnit unit)
    {
      // Rescales into the requested unit, unlike the implicit conversion, which only relabels.
      return (IlluminanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
    }

    public bool CanConvertTo(DimUnitId dimUnitId)
    {
      // Reports whether DimUnitConverter can convert nanolux to the given unit, without
      // converting.
      return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
      return DimUnitConverter.Convert((DimValue)this, dimUnitId);
    }

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
      // Returns this unchanged; the preferred unit system is not consulted.
      return this;
    }

    #endregion // Methods
    #region IComparable

    public int CompareTo(object other)
    {
      // A null or non-IDimValue argument returns 0, the same answer as for an equal value.
      if (! (other is IDimValue))
        return 0;

      // The other value is wrapped as a DimValue so the comparison can span units; 0 results when
      // it is neither smaller nor larger.
      DimValue otherDv = new DimValue((IDimValue)other);

      if ((DimValue)this < otherDv)
        return -1;
      if ((DimValue)this > otherDv)
        return 1;

      return 0;
    }

    #endregion // IComparable
    #region Object methods and misc formatting

    public override bool Equals(object obj)
    {
      // obj is passed unchanged to DimValue.Equals; hashing below goes through the same DimValue,
      // keeping Equals and GetHashCode in step.
      return ((DimValue)this).Equals(obj);
    }

    public override int GetHashCode()
    {
      return ((DimValue)this).GetHashCode();
    }

    public override string ToString()
    {
      // All ToString overloads delegate to DimValue with a trailing true argument.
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

    public string ToInvariantAsIsString()
    {
      return ((DimValue)this).ToInvariantAsIsString();
    }

    #endregion // Object methods and misc formatting
    #region IConvertible

    TypeCode IConvertible.GetTypeCode()
    {
      return System.TypeCode.Object;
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

    double IConvertible.ToDouble(IFormatProvider provider)
    {
      // Gives the nanolux number, not lux.
      return this.Value;
    }

    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
      // Tried in order: IlluminanceValue, which stays unscaled in nanolux, then double, then
      // DimValue or IDimValue, then registered illuminance types.
      if (conversionType == typeof(IlluminanceValue))
        return (IlluminanceValue)this;

      if (conversionType == typeof(double))
        return ((IConvertible)this).ToDouble(provider);

      if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue))
        return (DimValue)this;

      IDimUnit unit;
      // A type registered for an illuminance unit is built by Activator from the converted double,
      // so it needs a single-double constructor; 3000 nanolux requested as
      // IlluminanceMicroluxValue yields 3.
      if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.Illuminance)
        return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);

      // Any other target type throws NotSupportedException.
      throw new NotSupportedException();
    }

    #endregion // IConvertible

    /// <summary>
    /// This string property is the serialized member named Value; the numeric Value property is not
    /// marked and is not written.
    /// </summary>
    [DataMember(Name="Value")]
    private string SerValue
    {
      get { return ToInvariantAsIsString(); }
      set
      {
        // Text in any illuminance unit is parsed with the invariant culture, then converted to
        // nanolux before Value is set.
        DimValue dimVal = DimValue.Parse(value, Dimension.Illuminance, CultureInfo.InvariantCulture);
        Value = dimVal.ConvertTo((DimUnitId)IlluminanceUnit.Nanolux).Value;
      }
    }
  }
}
