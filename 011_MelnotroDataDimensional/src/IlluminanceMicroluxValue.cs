/*
 * Represents an illuminance amount whose number is always held in microlux, and hands most of its
 * work to the general DimValue type. Conversions from DimValue or IlluminanceValue rescale the
 * incoming amount to microlux first. Conversions out of the struct label the stored number with
 * the microlux unit and do not rescale it. Comparison, addition, subtraction, division by a
 * number, formatting, equality and hashing all build a DimValue from the struct and let it decide,
 * so results agree with DimValue. Data-contract serialization writes one invariant string and
 * parses it back through DimValue.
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
  /// Value is the only instance state and Unit is constant, so default(IlluminanceMicroluxValue) is
  /// zero microlux.
  /// </summary>
  [Serializable]
  [DataContract(Namespace = @"http://melnotro.example/ns/Data/Dimensional")]
  [TypeConverter(typeof(IlluminanceMicroluxValueTypeConverter))]
  public struct IlluminanceMicroluxValue : IDimValue, IComparable, IFormattable, IConvertible
  {
    public static implicit operator DimValue(IlluminanceMicroluxValue value)
    {
      // Tags the raw number with the microlux unit id without scaling, so 5 microlux becomes a
      // DimValue of 5 in microlux.
      return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    public static explicit operator IlluminanceMicroluxValue(DimValue value)
    {
      // Rejects any DimValue outside the illuminance dimension with InvalidCastException, then
      // rescales the rest to microlux; a DimValue of 2 lux yields Value 2,000,000.
      if (value.DimUnit.Dimension != Dimension.Illuminance)
        throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Illuminance));

      return new IlluminanceMicroluxValue(value.ConvertTo((DimUnitId)IlluminanceUnit.Microlux).Value);
    }

    // Conversion with standard IlluminanceValue for easy projects interoperability
    public static implicit operator IlluminanceValue(IlluminanceMicroluxValue value)
    {
      // Keeps the number unchanged and labels it microlux, so the resulting IlluminanceValue still
      // carries microlux rather than lux.
      return new IlluminanceValue(value.Value, value.Unit);
    }

    public static implicit operator IlluminanceMicroluxValue(IlluminanceValue value)
    {
      // Rescales whatever illuminance unit the IlluminanceValue carries into microlux before
      // storing it.
      return new IlluminanceMicroluxValue(value.ConvertTo(IlluminanceUnit.Microlux).Value);
    }

    public static implicit operator double(IlluminanceMicroluxValue value)
    {
      // Yields the bare microlux number; the reverse conversion below treats any double as
      // microlux with no check.
      return value.Value;
    }

    public static implicit operator IlluminanceMicroluxValue(double value)
    {
      return new IlluminanceMicroluxValue(value);
    }


    #region Operators

    public static bool operator ==(IlluminanceMicroluxValue left, IlluminanceMicroluxValue right)
    {
      // Equality and ordering compare DimValue instances, so these operators follow DimValue's
      // rules rather than comparing Value directly.
      return (DimValue)left == (DimValue)right;
    }

    public static bool operator !=(IlluminanceMicroluxValue left, IlluminanceMicroluxValue right)
    {
      return (DimValue)left != (DimValue)right;
    }

    public static bool operator <(IlluminanceMicroluxValue left, IlluminanceMicroluxValue right)
    {
      return (DimValue)left < (DimValue)right;
    }

    public static bool operator <=(IlluminanceMicroluxValue left, IlluminanceMicroluxValue right)
    {
      return (DimValue)left <= (DimValue)right;
    }

    public static bool operator >(IlluminanceMicroluxValue left, IlluminanceMicroluxValue right)
    {
      return (DimValue)left > (DimValue)right;
    }

    public static bool operator >=(IlluminanceMicroluxValue left, IlluminanceMicroluxValue right)
    {
      return (DimValue)left >= (DimValue)right;
    }

    #endregion // Operators
    #region Arithmetic Operators

    public static IlluminanceMicroluxValue operator -(IlluminanceMicroluxValue dv)
    {
      return new IlluminanceMicroluxValue(-(dv.Value));
    }

    public static IlluminanceMicroluxValue operator +(IlluminanceMicroluxValue left, IlluminanceMicroluxValue right)
    {
      // Both operands are lifted to DimValue and the sum is cast back, which repeats the
      // illuminance check and converts the result to microlux whatever unit DimValue produced.
      return (IlluminanceMicroluxValue)((DimValue)left + (DimValue)right);
    }

    public static IlluminanceMicroluxValue operator -(IlluminanceMicroluxValue left, IlluminanceMicroluxValue right)
    {
      return (IlluminanceMicroluxValue)((DimValue)left - (DimValue)right);
    }

    public static IlluminanceMicroluxValue operator *(IlluminanceMicroluxValue left, double right)
    {
      // Scaling by a plain number multiplies Value directly and bypasses DimValue, so 3 microlux *
      // 2 gives 6 microlux.
      return new IlluminanceMicroluxValue(left.Value * right);
    }

    public static IlluminanceMicroluxValue operator *(double left, IlluminanceMicroluxValue right)
    {
      return new IlluminanceMicroluxValue(left * right.Value);
    }

    public static DimValue operator *(IlluminanceMicroluxValue left, DimValue right)
    {
      // A product with another DimValue can have a different dimension, so it stays a DimValue and
      // is not cast back.
      return (DimValue)left * right;
    }

    public static IlluminanceMicroluxValue operator /(IlluminanceMicroluxValue left, double right)
    {
      // The quotient is plain double division, so a zero divisor gives infinity or NaN before the
      // result passes through the checked cast back to microlux.
      return (IlluminanceMicroluxValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    public static DimValue operator /(double left, IlluminanceMicroluxValue right)
    {
      // Wraps the number as a dimensionless DimValue and divides it by this value, so the result's
      // dimension and unit are decided by DimValue division.
      return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
    }

    public static DimValue operator /(IlluminanceMicroluxValue left, DimValue right)
    {
      return (DimValue)left / right;
    }

    #endregion // Arithmetic Operators
    #region Construction and Parsing

    public static bool TryParse(string s, out IlluminanceMicroluxValue dv)
    {
      DimValue value;
      // Passes the microlux unit id along with the string; a parsed value of another dimension
      // still reaches the cast, which throws InvalidCastException instead of returning false.
      bool result = DimValue.TryParse(s, IlluminanceMicroluxUnit.Instance.Id, out value);
      // On failure the out value is zero microlux.
      dv = result ? (IlluminanceMicroluxValue)value : default(IlluminanceMicroluxValue);
      return result;
    }

    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out IlluminanceMicroluxValue dv)
    {
      DimValue value;
      bool result = DimValue.TryParse(s, provider, preferences, IlluminanceMicroluxUnit.Instance.Id, out value);
      dv = result ? (IlluminanceMicroluxValue)value : default(IlluminanceMicroluxValue);
      return result;
    }    

    public static IlluminanceMicroluxValue Parse(string s)
    {
      // Parse errors come from DimValue.Parse, and a result in another dimension fails in the
      // cast.
      return (IlluminanceMicroluxValue)DimValue.Parse(s, IlluminanceMicroluxUnit.Instance.Id);
    }

    public static IlluminanceMicroluxValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
      return (IlluminanceMicroluxValue)DimValue.Parse(s, IlluminanceMicroluxUnit.Instance.Id, provider, preferences);
    }    

    /// <summary>
    /// Stores the number as microlux with no check; this() clears the struct before the
    /// auto-property is assigned.
    /// </summary>
    public IlluminanceMicroluxValue(double value)
      : this()
    {
      Value = value;
    }

    public IlluminanceMicroluxValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
      // Parses with microlux as the unit id and then converts, so text given in lux ends up
      // rescaled into microlux.
      DimValue dimVal = DimValue.Parse(s, (DimUnitId)IlluminanceUnit.Microlux, provider, preferences);
      Value = dimVal.ConvertTo((DimUnitId)IlluminanceUnit.Microlux).Value;
    }

    #endregion  // Construction abd Parsing 
    public static readonly IlluminanceMicroluxValue Zero = new IlluminanceMicroluxValue(0.0);

    #region IDimValue properties

    /// <summary>
    /// The public setter makes the struct mutable; the number is always read as microlux because
    /// Unit never changes.
    /// </summary>
    public double Value { get; set; }
    public IlluminanceUnit Unit { get { return IlluminanceUnit.Microlux; } }

    DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
    /// <summary>
    /// Looks up the unit descriptor in DimUnitRepository on every call.
    /// </summary>
    IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

    #endregion // IDimValue properties
    #region Methods

    public IlluminanceMicroluxValue Abs()
    {
      return new IlluminanceMicroluxValue(Math.Abs(Value));
    }

    public IlluminanceValue ToStandardUnit()
    {
      // If the repository marks microlux as standard the value is only relabelled; otherwise it is
      // converted to lux, so 500,000 microlux becomes 0.5 lux.
      if (((IDimValue)this).DimUnit.IsStandard)
        return (IlluminanceValue)this;

      return (IlluminanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)IlluminanceUnit.Lux);
    }

    public IlluminanceValue ConvertTo(IlluminanceUnit unit)
    {
      // Unlike the implicit IlluminanceValue conversion, this rescales the number into the
      // requested unit.
      return (IlluminanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
    }

    public bool CanConvertTo(DimUnitId dimUnitId)
    {
      // Only asks the converter whether microlux can reach the given unit; nothing is converted.
      return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
      return DimUnitConverter.Convert((DimValue)this, dimUnitId);
    }

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
      // Ignores the preferred system and returns the value unchanged in microlux.
      return this;
    }

    #endregion // Methods
    #region IComparable

    public int CompareTo(object other)
    {
      // Anything that is not an IDimValue, null included, compares as equal and returns 0.
      if (! (other is IDimValue))
        return 0;

      // Wraps the other value as a DimValue so the DimValue operators decide; when neither < nor >
      // holds the result is 0.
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
      // Hands obj unchanged to DimValue.Equals, which decides what counts as equal; GetHashCode
      // uses the same DimValue so the two stay consistent.
      return ((DimValue)this).Equals(obj);
    }

    public override int GetHashCode()
    {
      return ((DimValue)this).GetHashCode();
    }

    public override string ToString()
    {
      // Each ToString overload forwards to the matching DimValue overload with an extra true
      // argument.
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
      // Returns the raw microlux number, not lux.
      return this.Value;
    }

    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
      // Checked in order: IlluminanceValue (unscaled, still microlux), double, DimValue or
      // IDimValue, then a type registered for an illuminance unit.
      if (conversionType == typeof(IlluminanceValue))
        return (IlluminanceValue)this;

      if (conversionType == typeof(double))
        return ((IConvertible)this).ToDouble(provider);

      if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue))
        return (DimValue)this;

      IDimUnit unit;
      // A registered illuminance type receives the amount converted to its unit through a
      // one-double constructor called by Activator; asking for IlluminanceNanoluxValue turns 2
      // microlux into 2000.
      if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.Illuminance)
        return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);

      throw new NotSupportedException();
    }

    #endregion // IConvertible

    /// <summary>
    /// Serialized under the name Value in place of the numeric property, which carries no
    /// DataMember attribute.
    /// </summary>
    [DataMember(Name="Value")]
    private string SerValue
    {
      get { return ToInvariantAsIsString(); }
      set
      {
        // Accepts text in any illuminance unit, parsed with the invariant culture, and converts it
        // to microlux before storing.
        DimValue dimVal = DimValue.Parse(value, Dimension.Illuminance, CultureInfo.InvariantCulture);
        Value = dimVal.ConvertTo((DimUnitId)IlluminanceUnit.Microlux).Value;
      }
    }
  }
}
