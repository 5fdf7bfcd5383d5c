/*
 * Holds a decibel quantity as a single double whose unit is always DecibelUnit.Decibel, so only
 * the number is stored. Comparison, addition, subtraction, equality, hashing and formatting all
 * convert to DimValue and delegate there. Results coming back from DimValue go through the
 * explicit cast, which checks the dimension and converts to decibel. Parsing, both the constructor
 * and TryParse/Parse, runs through DimValue the same way. Data-contract serialization stores the
 * value as an invariant string through the private SerValue property. Of the IConvertible members,
 * only string, double and a few target types are supported; the rest throw NotSupportedException.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

/// <summary>
/// Immutable data type representing a decibel-decibel dimensional unit value.
/// </summary>
[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional"), TypeConverter(typeof(DecibelDecibelValueTypeConverter))]
[Serializable]
public struct DecibelDecibelValue : IDimValue, IComparable, IFormattable, IConvertible
{
  /// <summary>
  /// Pairs Value with the fixed decibel unit id, so every delegated operation sees a unit-tagged
  /// quantity rather than a bare number.
  /// </summary>
  public static implicit operator DimValue(DecibelDecibelValue value) => new(value.Value, (DimUnitId)value.Unit);

  public static explicit operator DecibelDecibelValue(DimValue value)
  {
    // The dimension is checked before any conversion, so a DimValue from another dimension throws
    // InvalidCastException instead of being silently reinterpreted.
    if (value.DimUnit.Dimension != Dimension.Decibel)
      throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Decibel));
    // The number is converted to decibel before it is kept, because this struct has no field to
    // remember any other unit.
    return new DecibelDecibelValue(value.ConvertTo((DimUnitId)DecibelUnit.Decibel).Value);
  }

  public static implicit operator DecibelValue(DecibelDecibelValue value) => new(value.Value, value.Unit);

  /// <summary>
  /// Any DecibelValue unit is normalized to decibel here, so the stored number always means
  /// decibels.
  /// </summary>
  public static implicit operator DecibelDecibelValue(DecibelValue value) => new(value.ConvertTo(DecibelUnit.Decibel).Value);

  public static readonly DecibelDecibelValue Zero = new(0.0D);

  public static implicit operator double(DecibelDecibelValue value) => value.Value;

  /// <summary>
  /// A plain double is taken as decibels with no check, so 3.0 becomes Value 3 in
  /// DecibelUnit.Decibel.
  /// </summary>
  public static implicit operator DecibelDecibelValue(double value) => new(value);

  /// <summary>
  /// Equality and ordering follow DimValue's rules on unit-tagged values rather than comparing the
  /// raw doubles directly.
  /// </summary>
  public static bool operator ==(DecibelDecibelValue left, DecibelDecibelValue right) => (DimValue)left == (DimValue)right;

  public static bool operator !=(DecibelDecibelValue left, DecibelDecibelValue right) => (DimValue)left != (DimValue)right;

  public static bool operator <(DecibelDecibelValue left, DecibelDecibelValue right) => (DimValue)left < (DimValue)right;

  public static bool operator <=(DecibelDecibelValue left, DecibelDecibelValue right) => (DimValue)left <= (DimValue)right;

  public static bool operator >(DecibelDecibelValue left, DecibelDecibelValue right) => (DimValue)left > (DimValue)right;

  public static bool operator >=(DecibelDecibelValue left, DecibelDecibelValue right) => (DimValue)left >= (DimValue)right;

  /// <summary>
  /// Negation flips only the number; there is no unit to carry.
  /// </summary>
  public static DecibelDecibelValue operator -(DecibelDecibelValue dv) => new(-dv.Value);

  /// <summary>
  /// DimValue computes the sum, and the result passes back through the checked cast, which throws
  /// if that result is not in the decibel dimension.
  /// </summary>
  public static DecibelDecibelValue operator +(DecibelDecibelValue left, DecibelDecibelValue right) => (DecibelDecibelValue)((DimValue)left + (DimValue)right);

  public static DecibelDecibelValue operator -(DecibelDecibelValue left, DecibelDecibelValue right) => (DecibelDecibelValue)((DimValue)left - (DimValue)right);

  /// <summary>
  /// Scaling keeps the decibel unit without a round trip through DimValue, so Value 4 multiplied by
  /// 2.5 gives Value 10.
  /// </summary>
  public static DecibelDecibelValue operator *(DecibelDecibelValue left, double right) => new(left.Value * right);

  public static DecibelDecibelValue operator *(double left, DecibelDecibelValue right) => new(left * right.Value);

  public static DimValue operator *(DecibelDecibelValue left, DimValue right) => (DimValue)left * right;

  /// <summary>
  /// The quotient is wrapped with the same unit and then sent through the checked cast, so Value 9
  /// divided by 3 yields Value 3.
  /// </summary>
  public static DecibelDecibelValue operator /(DecibelDecibelValue left, double right) => (DecibelDecibelValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

  /// <summary>
  /// The number is tagged as dimensionless, so the result is a general DimValue whose unit
  /// DimValue's division decides.
  /// </summary>
  public static DimValue operator /(double left, DecibelDecibelValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

  public static DimValue operator /(DecibelDecibelValue left, DimValue right) => (DimValue)left / right;

  public DecibelDecibelValue(double value) => Value = value;

  /// <summary>
  /// Initializes a new instance of the <see cref="DecibelDecibelValue"/> structure to represent a value given in the specified string and
  /// with compatible unit of measurement for the decibel decibel dimension.
  /// </summary>
  /// <param name="s">A string containing a number and optionally a unit of measurement to convert to the decibel decibel dimension.</param>
  /// <param name="provider">An object that supplies culture-specific formatting information about s.</param>
  /// <param name="preferences">An object that supplies unit preferences when parsing strings that do not contain a unit of measurement.</param>
  public DecibelDecibelValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
  {
    // Any decibel-dimension unit in the text is accepted, with culture and preferences passed
    // through; parse failures surface as whatever DimValue.Parse throws.
    DimValue dv = DimValue.Parse(s, Dimension.Decibel, provider, preferences);
    Value = dv.ConvertTo((DimUnitId)DecibelUnit.Decibel).Value;
  }

  public static bool TryParse(string s, out DecibelDecibelValue dv)
  {
    // A successful parse still goes through the explicit cast, which throws if the result is not
    // in the decibel dimension. On failure, dv is default, whose Value is 0.
    bool ret = DimValue.TryParse(s, DecibelDecibelUnit.Instance.Id, out DimValue result);
    if (ret) dv = (DecibelDecibelValue)result; else dv = default;
    return ret;
  }

  public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out DecibelDecibelValue dv)
  {
    // Same pattern as above, but with caller-supplied culture and unit preferences.
    bool ret = DimValue.TryParse(s, provider, preferences, DecibelDecibelUnit.Instance.Id, out DimValue result);
    if (ret) dv = (DecibelDecibelValue)result; else dv = default;
    return ret;
  }

  /// <summary>
  /// Unlike TryParse, failures are not caught here and propagate to the caller.
  /// </summary>
  public static DecibelDecibelValue Parse(string s) => (DecibelDecibelValue)DimValue.Parse(s, DecibelDecibelUnit.Instance.Id);

  public static DecibelDecibelValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null) => (DecibelDecibelValue)DimValue.Parse(s, DecibelDecibelUnit.Instance.Id, provider, preferences);

  [DataMember(Name = "Value")]
  private string SerValue
  {
    // The invariant as-is string keeps the serialized text independent of the current culture.
    get => ToInvariantAsIsString();
    set
    {
      // N.B.: ToInvariantAsIsString is used to get rid of the "lack of precision" problem:
      // for example, we don't want to have just "5.2 dBdB" after we set it to "5.2 dB / dB" in the serializable representation
      var dv = DimValue.Parse(value, Dimension.Decibel, CultureInfo.InvariantCulture, null);
      // Setting parses with the invariant culture and no preferences, then converts to decibel,
      // mirroring the string constructor.
      Value = dv.ConvertTo((DimUnitId)DecibelUnit.Decibel).Value;
    }
  }

  /// <summary>
  /// This is the only stored state; Unit is computed on every access.
  /// </summary>
  public double Value { get; set; }

  public DecibelUnit Unit => DecibelUnit.Decibel;

  DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

  /// <summary>
  /// The unit descriptor is looked up in DimUnitRepository on each access rather than being cached.
  /// </summary>
  IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];

  public DecibelDecibelValue Abs() => new(Math.Abs(Value));

  /// <summary>
  /// When the decibel unit reports itself as standard, the value is cast directly; otherwise it is
  /// converted to decibel through DimUnitConverter.
  /// </summary>
  public DecibelValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? (DecibelValue)this : (DecibelValue)DimUnitConverter.Convert(this, (DimUnitId)DecibelUnit.Decibel);

  public DecibelValue ConvertTo(DecibelUnit unit) => (DecibelValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

  public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

  IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

  /// <summary>
  /// The current value is returned whatever preferred system is passed, since the unit is fixed.
  /// </summary>
  IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

  /// <summary>
  /// Compares this instance to a specified object and returns an indication of their relative values.
  /// </summary>
  public int CompareTo(object? other)
  {
    // CompareTo is validating the argument.
    if (!(other is IDimValue))
      return 0;

    // Anything that is not an IDimValue, null included, has already returned 0 above. Here the
    // other value is wrapped in DimValue so the comparison uses DimValue's operators.
    DimValue otherValue = new((IDimValue)other);
    if ((DimValue)this < otherValue)
      return -1;
    if ((DimValue)this > otherValue)
      return 1;
    // Reached when neither the less-than nor the greater-than test holds, and reported as equal.
    return 0;
  }

  public override bool Equals(object? obj) => ((DimValue)this).Equals(obj);

  public override int GetHashCode() => ((DimValue)this).GetHashCode();

  public override string ToString() => ((DimValue)this).ToString(true);

  public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

  public string ToString(string? format) => ((DimValue)this).ToString(format, true);

  public string ToString(string? format, IFormatProvider? provider) => ((DimValue)this).ToString(format, provider, true);

  public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

  public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

  #region IConvertible implementation

  /// <summary>
  /// TypeCode.Object makes Convert treat this as a custom type and route conversions through
  /// ToType.
  /// </summary>
  TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

  bool IConvertible.ToBoolean(IFormatProvider? provider) => throw new NotSupportedException();

  byte IConvertible.ToByte(IFormatProvider? provider) => throw new NotSupportedException();

  char IConvertible.ToChar(IFormatProvider? provider) => throw new NotSupportedException();

  DateTime IConvertible.ToDateTime(IFormatProvider? provider) => throw new NotSupportedException();

  decimal IConvertible.ToDecimal(IFormatProvider? provider) => throw new NotSupportedException();

  short IConvertible.ToInt16(IFormatProvider? provider) => throw new NotSupportedException();

  int IConvertible.ToInt32(IFormatProvider? provider) => throw new NotSupportedException();

  long IConvertible.ToInt64(IFormatProvider? provider) => throw new NotSupportedException();

  sbyte IConvertible.ToSByte(IFormatProvider? provider) => throw new NotSupportedException();

  float IConvertible.ToSingle(IFormatProvider? provider) => throw new NotSupportedException();

  /// <summary>
  /// Delegates to the provider-only ToString overload with default preferences.
  /// </summary>
  string IConvertible.ToString(IFormatProvider? provider) => ToString(provider);

  ushort IConvertible.ToUInt16(IFormatProvider? provider) => throw new NotSupportedException();

  uint IConvertible.ToUInt32(IFormatProvider? provider) => throw new NotSupportedException();

  ulong IConvertible.ToUInt64(IFormatProvider? provider) => throw new NotSupportedException();

  /// <summary>
  /// Returns the raw number in decibels without any unit conversion.
  /// </summary>
  double IConvertible.ToDouble(IFormatProvider? provider) => Value;

  /// <summary>
  /// Handles DecibelValue, double, DimValue and IDimValue directly. Any other target type must map
  /// to a registered decibel-dimension unit, or NotSupportedException is thrown.
  /// </summary>
  object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
  {
    if (conversionType == typeof(DecibelValue)) return (DecibelValue)this;
    if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
    if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue)) return (DimValue)this;
    if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit))
    {
      if (unit.Dimension == Dimension.Decibel)
        return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value)!;
    }
    throw new NotSupportedException();
  }
  #endregion
}
