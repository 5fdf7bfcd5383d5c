/*
 * Stores a temperature as a double together with a ThermodynamicTemperatureUnit, and keeps the
 * unit it was given or parsed in rather than normalizing it. Comparison, arithmetic, equality,
 * hashing and formatting convert to DimValue and delegate there. Results come back through the
 * explicit cast, which checks the dimension and copies DimValue's number and unit as they are.
 * Parse and TryParse come in two forms: one accepts any temperature unit found in the text, the
 * other is given a specific unit. Serialization goes through the private SerValue string in the
 * invariant culture, keeping the unit. Of the IConvertible members, only string and a few target
 * types are supported.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

/// <summary>
/// Immutable data type representing a thermodynamic temperature dimensional unit value.
/// </summary>
[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
[System.ComponentModel.TypeConverter(typeof(ThermodynamicTemperatureValueTypeConverter))]
[Serializable]
public struct ThermodynamicTemperatureValue : IDimValue, IComparable, IFormattable, IConvertible
{
  public static implicit operator DimValue(ThermodynamicTemperatureValue value) => new(value.Value, (DimUnitId)value.Unit);

  public static explicit operator ThermodynamicTemperatureValue(DimValue value)
  {
    // The dimension is checked first, so a DimValue from any other dimension throws
    // InvalidCastException.
    if (value.DimUnit.Dimension != Dimension.ThermodynamicTemperature)
      throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ThermodynamicTemperature));
    // No conversion happens here; the number is kept and the unit id is cast to the enum, so 20 in
    // some unit stays 20 in that unit.
    return new ThermodynamicTemperatureValue(value.Value, (ThermodynamicTemperatureUnit)value.DimUnitId.UnitId);
  }

  /// <summary>
  /// Zero is expressed in kelvin.
  /// </summary>
  public static readonly ThermodynamicTemperatureValue Zero = new(0.0D, ThermodynamicTemperatureUnit.Kelvin);

  public static bool operator ==(ThermodynamicTemperatureValue left, ThermodynamicTemperatureValue right) => (DimValue)left == (DimValue)right;

  public static bool operator !=(ThermodynamicTemperatureValue left, ThermodynamicTemperatureValue right) => (DimValue)left != (DimValue)right;

  public static bool operator <(ThermodynamicTemperatureValue left, ThermodynamicTemperatureValue right) => (DimValue)left < (DimValue)right;

  public static bool operator <=(ThermodynamicTemperatureValue left, ThermodynamicTemperatureValue right) => (DimValue)left <= (DimValue)right;

  public static bool operator >(ThermodynamicTemperatureValue left, ThermodynamicTemperatureValue right) => (DimValue)left > (DimValue)right;

  public static bool operator >=(ThermodynamicTemperatureValue left, ThermodynamicTemperatureValue right) => (DimValue)left >= (DimValue)right;

  /// <summary>
  /// Negation keeps the unit, so -dv stays in the unit that dv already had.
  /// </summary>
  public static ThermodynamicTemperatureValue operator -(ThermodynamicTemperatureValue dv) => new(-dv.Value, dv.Unit);

  /// <summary>
  /// Which unit the sum ends up in is decided by DimValue's addition. The result is then cast back
  /// with the dimension check.
  /// </summary>
  public static ThermodynamicTemperatureValue operator +(ThermodynamicTemperatureValue left, ThermodynamicTemperatureValue right) => (ThermodynamicTemperatureValue)((DimValue)left + (DimValue)right);

  public static ThermodynamicTemperatureValue operator -(ThermodynamicTemperatureValue left, ThermodynamicTemperatureValue right) => (ThermodynamicTemperatureValue)((DimValue)left - (DimValue)right);

  /// <summary>
  /// Scaling keeps the unit, so Value 20 times 2 gives Value 40 in the same unit.
  /// </summary>
  public static ThermodynamicTemperatureValue operator *(ThermodynamicTemperatureValue left, double right) => new(left.Value * right, left.Unit);

  public static ThermodynamicTemperatureValue operator *(double left, ThermodynamicTemperatureValue right) => new(left * right.Value, right.Unit);

  public static DimValue operator *(ThermodynamicTemperatureValue left, DimValue right) => (DimValue)left * right;

  /// <summary>
  /// The quotient keeps the left operand's unit and passes through the checked cast.
  /// </summary>
  public static ThermodynamicTemperatureValue operator /(ThermodynamicTemperatureValue left, double right) => (ThermodynamicTemperatureValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

  /// <summary>
  /// The number is tagged as dimensionless, so the result is a general DimValue rather than a
  /// temperature.
  /// </summary>
  public static DimValue operator /(double left, ThermodynamicTemperatureValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

  public static DimValue operator /(ThermodynamicTemperatureValue left, DimValue right) => (DimValue)left / right;

  public static bool TryParse(string s, out ThermodynamicTemperatureValue dv)
  {
    // Passing the dimension accepts any temperature unit in the text, and the parsed unit is kept.
    // On failure, dv is default, whose Value is 0.
    bool ret = DimValue.TryParse(s, Dimension.ThermodynamicTemperature, out DimValue result);
    if (ret) dv = (ThermodynamicTemperatureValue)result; else dv = default;
    return ret;
  }

  public static bool TryParse(string s, ThermodynamicTemperatureUnit unit, out ThermodynamicTemperatureValue dv)
  {
    // Passes the given unit id to DimValue.TryParse; the resulting unit is whatever that call
    // returns.
    bool ret = DimValue.TryParse(s, (DimUnitId)unit, out DimValue result);
    if (ret) dv = (ThermodynamicTemperatureValue)result; else dv = default;
    return ret;
  }

  public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out ThermodynamicTemperatureValue dv)
  {
    // Same as the dimension form, with caller-supplied culture and unit preferences.
    bool ret = DimValue.TryParse(s, provider, preferences, Dimension.ThermodynamicTemperature, out DimValue result);
    if (ret) dv = (ThermodynamicTemperatureValue)result; else dv = default;
    return ret;
  }

  public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, ThermodynamicTemperatureUnit unit, out ThermodynamicTemperatureValue dv)
  {
    // Same as the unit form, with caller-supplied culture and unit preferences.
    bool ret = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out DimValue result);
    if (ret) dv = (ThermodynamicTemperatureValue)result; else dv = default;
    return ret;
  }

  /// <summary>
  /// Unlike TryParse, parse errors and failed dimension casts propagate to the caller.
  /// </summary>
  public static ThermodynamicTemperatureValue Parse(string s) => (ThermodynamicTemperatureValue)DimValue.Parse(s, Dimension.ThermodynamicTemperature);

  public static ThermodynamicTemperatureValue Parse(string s, ThermodynamicTemperatureUnit unit) => (ThermodynamicTemperatureValue)DimValue.Parse(s, (DimUnitId)unit);

  public static ThermodynamicTemperatureValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null) => (ThermodynamicTemperatureValue)DimValue.Parse(s, Dimension.ThermodynamicTemperature, provider, preferences);

  public static ThermodynamicTemperatureValue Parse(string s, ThermodynamicTemperatureUnit unit, IFormatProvider? provider, IDimPreferences? preferences = null) => (ThermodynamicTemperatureValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);

  /// <summary>
  /// Stores the pair exactly as given, with no validation or conversion.
  /// </summary>
  public ThermodynamicTemperatureValue(double value, ThermodynamicTemperatureUnit unit)
  {
    Value = value;
    Unit = unit;
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ThermodynamicTemperatureValue"/> structure to represent a value given in the specified string and
  /// with compatible unit of measurement for the thermodynamic temperature dimension.
  /// </summary>
  /// <param name="s">A string containing a number and optionally a unit of measurement to convert to the thermodynamic temperature dimension.</param>
  /// <param name="provider">An object that supplies culture-specific formatting information about s.</param>
  /// <param name="preferences">An object that supplies unit preferences when parsing strings that do not contain a unit of measurement.</param>
  public ThermodynamicTemperatureValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
  {
    // Any thermodynamic-temperature unit is accepted; culture and preferences are forwarded to
    // DimValue.Parse.
    DimValue dv = DimValue.Parse(s, Dimension.ThermodynamicTemperature, provider, preferences);
    Value = dv.Value;
    // The unit comes from the parse result, so text given in one temperature unit stays in that
    // unit.
    Unit = (ThermodynamicTemperatureUnit)dv.DimUnitId.UnitId;
  }

  [DataMember(Name = "Value")]
  private string SerValue
  {
    // The invariant as-is string carries both the number and its unit, so the unit survives a
    // round trip.
    get => ToInvariantAsIsString();
    set
    {
      // N.B.: ToInvariantAsIsString is used to get rid of the "lack of precision" problem:
      // for example, we don't want to have just "5.2 C" after we set it to "5.2deg C" in the serializable representation
      var dv = DimValue.Parse(value, Dimension.ThermodynamicTemperature, CultureInfo.InvariantCulture, null);
      // Setting parses with the invariant culture and no preferences, and restores the unit as
      // well as the number.
      Unit = (ThermodynamicTemperatureUnit)dv.DimUnitId.UnitId;
      Value = dv.Value;
    }
  }

  public double Value { get; set; }

  /// <summary>
  /// Unlike a fixed-unit value, the unit is stored state and takes part in every DimValue
  /// conversion.
  /// </summary>
  public ThermodynamicTemperatureUnit Unit { get; set; }

  DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

  /// <summary>
  /// The unit descriptor is looked up in DimUnitRepository on each access.
  /// </summary>
  IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];

  public ThermodynamicTemperatureValue Abs() => new(Math.Abs(Value), Unit);

  /// <summary>
  /// Returns the value unchanged when its unit reports itself as standard; otherwise it converts to
  /// kelvin.
  /// </summary>
  public ThermodynamicTemperatureValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? this : (ThermodynamicTemperatureValue)DimUnitConverter.Convert(this, (DimUnitId)ThermodynamicTemperatureUnit.Kelvin);

  /// <summary>
  /// The converted DimValue passes through the checked cast, which keeps the target unit.
  /// </summary>
  public ThermodynamicTemperatureValue ConvertTo(ThermodynamicTemperatureUnit unit) => (ThermodynamicTemperatureValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

  public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

  IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

  /// <summary>
  /// The choice of unit for the preferred system is left entirely to DimUnitConverter.
  /// </summary>
  IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => DimUnitConverter.AutoSelectUnit(this, preferredSystem);

  /// <summary>
  /// Compares this instance to a specified object and returns an indication of their relative values.
  /// </summary>
  public int CompareTo(object? other)
  {
    // CompareTo is validating the argument.
    if (!(other is IDimValue))
      return 0;

    // Anything that is not an IDimValue, null included, has already returned 0 above. The other
    // value is wrapped in DimValue, so values in different units are compared by DimValue's
    // operators.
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

  /// <summary>
  /// Calls DimValue's parameterless ToString, whereas most other overloads pass false explicitly.
  /// </summary>
  public override string ToString() => ((DimValue)this).ToString();

  public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null) => ((DimValue)this).ToString(provider, preferences, false);

  public string ToString(string? format) => ((DimValue)this).ToString(format, false);

  /// <summary>
  /// This overload forwards without the extra flag that the neighbouring overloads pass.
  /// </summary>
  public string ToString(string? format, IFormatProvider? provider) => ((DimValue)this).ToString(format, provider);

  public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences) => ((DimValue)this).ToString(format, provider, preferences, false);

  public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

  #region IConvertible implementation
  /// <summary>
  /// TypeCode.Object makes Convert route conversions through ToType.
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

  double IConvertible.ToDouble(IFormatProvider? provider) => throw new NotSupportedException();

  object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
  {
    // Requesting this struct's own type returns the value boxed, unchanged.
    if (conversionType == typeof(ThermodynamicTemperatureValue)) return this;
    if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
    if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue)) return (DimValue)this;
    // Any other type must be registered in DimUnitRepository.UnitsByType for a
    // thermodynamic-temperature unit; otherwise NotSupportedException is thrown.
    if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit))
    {
      if (unit.Dimension == Dimension.ThermodynamicTemperature)
        return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value)!;
    }
    throw new NotSupportedException();
  }
  #endregion
}
