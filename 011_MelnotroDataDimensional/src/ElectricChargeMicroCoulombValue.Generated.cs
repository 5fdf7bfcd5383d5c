/*
 * Models an electric charge that is always expressed in microcoulomb, as a mutable struct holding
 * a single double. Arithmetic, comparison, equality, hashing and formatting widen the struct to
 * the general DimValue and reuse its operators. Where a struct result is needed, the explicit
 * DimValue cast checks the ElectricCharge dimension and restates the value in microcoulomb.
 * Parsing goes through DimValue.Parse with microcoulomb as the unit id. Data-contract
 * serialization stores an invariant string through the private SerValue property instead of the
 * Value double.
 */
namespace Melnotro.Data.Dimensional
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.Serialization;
  using Melnotro.Data.Dimensional.Properties;
  using Melnotro.Data.Dimensional.TypeConverters;

  /// <summary>
  /// Only members marked DataMember join the data contract, so serialization carries the SerValue
  /// string under the name "Value" and skips the Value property; the TypeConverter attribute routes
  /// System.ComponentModel conversions to the named converter type.
  /// </summary>
  [TypeConverter(typeof(ElectricChargeMicrocoulombValueTypeConverter))]
  [Serializable]
  [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
  public struct ElectricChargeMicrocoulombValue : IDimValue, IComparable, IFormattable, IConvertible
  {
    /// <summary>
    /// Pairs the stored number with the microcoulomb unit id; most operators below depend on this
    /// widening to reach DimValue arithmetic and comparison.
    /// </summary>
    public static implicit operator DimValue(ElectricChargeMicrocoulombValue value)
    {
      return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Every DimValue result on its way back to this struct passes through this cast, so addition,
    /// subtraction, scalar division and parsing all inherit its dimension check and unit
    /// conversion.
    /// </summary>
    public static explicit operator ElectricChargeMicrocoulombValue(DimValue value)
    {
      // A value from another dimension raises InvalidCastException, with a message built from the
      // IncompatibleUnits resource, the offending unit and the expected dimension.
      if (value.DimUnit.Dimension != Melnotro.Data.Dimensional.Dimension.ElectricCharge)
      {
        throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Melnotro.Data.Dimensional.Dimension.ElectricCharge));
      }

      // A charge held in another unit is first converted to microcoulomb, and only the number is
      // kept, because the struct stores no unit of its own.
      return new ElectricChargeMicrocoulombValue(value.ConvertTo((DimUnitId)ElectricChargeUnit.Microcoulomb).Value);
    }

    /// <summary>
    /// Keeps both the number and the microcoulomb unit, so this direction does no numeric scaling.
    /// </summary>
    public static implicit operator ElectricChargeValue(ElectricChargeMicrocoulombValue value)
    {
      return new ElectricChargeValue(value.Value, value.Unit);
    }

    /// <summary>
    /// This conversion is implicit even though it may rescale: an ElectricChargeValue in any charge
    /// unit is expressed in microcoulomb before its number is stored.
    /// </summary>
    public static implicit operator ElectricChargeMicrocoulombValue(ElectricChargeValue value)
    {
      return new ElectricChargeMicrocoulombValue(value.ConvertTo(ElectricChargeUnit.Microcoulomb).Value);
    }

    /// <summary>
    /// Both double conversions read the number as microcoulomb without scaling: assigning 5.0 gives
    /// 5 µC, and reading it back gives 5.0.
    /// </summary>
    public static implicit operator double(ElectricChargeMicrocoulombValue value)
    {
      return value.Value;
    }

    public static implicit operator ElectricChargeMicrocoulombValue(double value)
    {
      return new ElectricChargeMicrocoulombValue(value);
    }

    /// <summary>
    /// The equality and ordering operators widen both sides and let DimValue decide, which keeps
    /// them consistent with Equals, GetHashCode and CompareTo.
    /// </summary>
    public static bool operator ==(ElectricChargeMicrocoulombValue left, ElectricChargeMicrocoulombValue right)
    {
      return (DimValue)left == right;
    }

    public static bool operator !=(ElectricChargeMicrocoulombValue left, ElectricChargeMicrocoulombValue right)
    {
      return (DimValue)left != right;
    }

    public static bool operator <(ElectricChargeMicrocoulombValue left, ElectricChargeMicrocoulombValue right)
    {
      return (DimValue)left < right;
    }

    public static bool operator <=(ElectricChargeMicrocoulombValue left, ElectricChargeMicrocoulombValue right)
    {
      return (DimValue)left <= right;
    }

    public static bool operator >(ElectricChargeMicrocoulombValue left, ElectricChargeMicrocoulombValue right)
    {
      return (DimValue)left > right;
    }

    public static bool operator >=(ElectricChargeMicrocoulombValue left, ElectricChargeMicrocoulombValue right)
    {
      return (DimValue)left >= right;
    }

    /// <summary>
    /// Negation flips the stored number directly, since the unit cannot change.
    /// </summary>
    public static ElectricChargeMicrocoulombValue operator - (ElectricChargeMicrocoulombValue dv)
    {
      return new ElectricChargeMicrocoulombValue(- dv.Value);
    }

    /// <summary>
    /// DimValue computes the sum, and the cast back restates it in microcoulomb, whatever unit the
    /// DimValue result carries.
    /// </summary>
    public static ElectricChargeMicrocoulombValue operator + (ElectricChargeMicrocoulombValue left, ElectricChargeMicrocoulombValue right)
    {
      return (ElectricChargeMicrocoulombValue)((DimValue)left + (DimValue)right);
    }

    public static ElectricChargeMicrocoulombValue operator -(ElectricChargeMicrocoulombValue left, ElectricChargeMicrocoulombValue right)
    {
      return (ElectricChargeMicrocoulombValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// A plain factor multiplies the stored number directly; for example, 3 µC times 2 gives 6 µC.
    /// </summary>
    public static ElectricChargeMicrocoulombValue operator * (ElectricChargeMicrocoulombValue left, double right)
    {
      return new ElectricChargeMicrocoulombValue(left.Value * right);
    }

    public static ElectricChargeMicrocoulombValue operator * (double left, ElectricChargeMicrocoulombValue right)
    {
      return new ElectricChargeMicrocoulombValue(left * right.Value);
    }

    /// <summary>
    /// A product with another dimensional value can change the dimension, so it stays a general
    /// DimValue.
    /// </summary>
    public static DimValue operator *(ElectricChargeMicrocoulombValue left, DimValue right)
    {
      return (DimValue)left * right;
    }

    /// <summary>
    /// Builds a DimValue from the quotient in microcoulomb and casts it back. For 10 µC divided by
    /// 4, the DimValue holds 2.5. A zero divisor follows double rules, so 10 divided by 0 gives
    /// positive infinity.
    /// </summary>
    public static ElectricChargeMicrocoulombValue operator / (ElectricChargeMicrocoulombValue left, double right)
    {
      return (ElectricChargeMicrocoulombValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    /// <summary>
    /// Wrapping the number as a dimensionless DimValue lets DimValue division work out the
    /// resulting unit; the quotient is not a charge, hence the DimValue return type.
    /// </summary>
    public static DimValue operator /(double left, ElectricChargeMicrocoulombValue right)
    {
      return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    public static DimValue operator /(ElectricChargeMicrocoulombValue left, DimValue right)
    {
      return (DimValue)left / right;
    }

    /// <summary>
    /// On success, the parsed DimValue still goes through the explicit cast, which throws
    /// InvalidCastException rather than returning false if that value is not an electric charge.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? s, out ElectricChargeMicrocoulombValue dv)
    {
      if (DimValue.TryParse(s, ElectricChargeMicrocoulombUnit.Instance.Id, out var dimValue))
      {
        dv = (ElectricChargeMicrocoulombValue)dimValue;
        return true;
      }
      else
      {
        // The default struct has Value 0.0, so a failed parse yields zero microcoulomb.
        dv = default;
        return false;
      }
    }

    /// <summary>
    /// Same flow as the overload above, with the provider and preferences handed to
    /// DimValue.TryParse.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, IDimPreferences? preferences, out ElectricChargeMicrocoulombValue dv)
    {
      if (DimValue.TryParse(s, provider, preferences, ElectricChargeMicrocoulombUnit.Instance.Id, out var dimValue))
      {
        dv = (ElectricChargeMicrocoulombValue)dimValue;
        return true;
      }
      else
      {
        dv = default;
        return false;
      }
    }

    /// <summary>
    /// Parses the value strictly using the unit given as suffix.
    ///
    /// Example:
    /// Value s1 = LengthMillimeterValue.Parse("999,999 mm");
    /// </summary>
    public static ElectricChargeMicrocoulombValue Parse(string s)
    {
      // The cast enforces the ElectricCharge dimension and restates the parsed value in
      // microcoulomb.
      return (ElectricChargeMicrocoulombValue)DimValue.Parse(s, ElectricChargeMicrocoulombUnit.Instance.Id);
    }

    /// <summary>
    /// Without preferences, parses the value strictly using the unit given as suffix.
    ///
    /// Example:
    ///
    /// // non-kosher use case
    /// Value s1 = LengthMillimeterValue.Parse("999,999 mm", CultureInfo.InvariantCulture);
    ///
    /// With preferences, parses the valute purely based on the settings.
    ///
    /// Example:
    /// using melnotro.Data.Dimensional;
    ///
    /// // kosher use case:
    /// IDimPreferences preferences = GetTheUsersProjectLibraryEditorDimPreferences();
    /// Value s1 = LengthMillimeterValue.Parse("1.234.456,789", CultureInfo.GetCultureInfo("de-DE"), preferences);
    /// </summary>
    public static ElectricChargeMicrocoulombValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
    {
      return (ElectricChargeMicrocoulombValue)DimValue.Parse(s, ElectricChargeMicrocoulombUnit.Instance.Id, provider, preferences);
    }

    /// <summary>
    /// Stores the number as microcoulomb with no range check, so NaN and infinities are kept as
    /// given.
    /// </summary>
    public ElectricChargeMicrocoulombValue(double value)
    {
      this.Value = value;
    }

    /// <summary>
    /// Initializes a new instance of the ElectricChargeMicrocoulombValue with a string value.
    ///
    /// If the string has no suffix, it is assumed to be in the dim unit "Microcoulomb".
    ///
    /// Example:
    /// Value s1 = new LengthMillimeterValue("1024000");
    /// Value s2 = new LengthMillimeterValue("1024000 m");
    /// Value s3 = new LengthMillimeterValue("1024 mm");
    /// </summary>
    public ElectricChargeMicrocoulombValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
      var dv = DimValue.Parse(s, (DimUnitId)ElectricChargeUnit.Microcoulomb, provider, preferences);
      // Converting again ensures that text carrying another charge unit is stored as its
      // microcoulomb equivalent.
      this.Value = dv.ConvertTo((DimUnitId)Melnotro.Data.Dimensional.ElectricChargeUnit.Microcoulomb).Value;
    }


    /// <summary>
    /// This is the only stored state. Because it is settable, the struct is mutable, and copies
    /// taken by the conversions do not see later changes.
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// The unit is computed rather than stored, so every instance reports microcoulomb regardless
    /// of how it was created.
    /// </summary>
    public ElectricChargeUnit Unit => ElectricChargeUnit.Microcoulomb;

    DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;

    /// <summary>
    /// Looks the unit description up in DimUnitRepository on each access.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)this.Unit];

    public ElectricChargeMicrocoulombValue Abs()
    {
      return new ElectricChargeMicrocoulombValue(Math.Abs(this.Value));
    }

    /// <summary>
    /// Returns the value as an ElectricChargeValue in microcoulomb when the repository flags that
    /// unit as standard; otherwise it converts to Coulomb.
    /// </summary>
    public ElectricChargeValue ToStandardUnit()
    {
      if (((IDimValue)this).DimUnit.IsStandard)
      {
        return (ElectricChargeValue)this;
      }

      // Widening to DimValue lets DimUnitConverter perform the conversion to Coulomb.
      DimValue dv = this;
      return (ElectricChargeValue)DimUnitConverter.Convert(dv, (DimUnitId)ElectricChargeUnit.Coulomb);
    }

    /// <summary>
    /// Unlike the implicit conversion to ElectricChargeValue, this may change the unit and rescale
    /// the number to any ElectricChargeUnit.
    /// </summary>
    public ElectricChargeValue ConvertTo(ElectricChargeUnit unit)
    {
      DimValue dv = this;
      return (ElectricChargeValue)DimUnitConverter.Convert(dv, (DimUnitId)unit);
    }

    /// <summary>
    /// Asks DimUnitConverter whether microcoulomb can be converted to the given id, which may
    /// belong to any dimension.
    /// </summary>
    public bool CanConvertTo(DimUnitId dimUnitId)
    {
      return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
      return DimUnitConverter.Convert(this, dimUnitId);
    }

    /// <summary>
    /// Ignores the preferred unit system and returns this value boxed, still in microcoulomb.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
      return this;
    }

    /// <summary>
    /// Wraps any IDimValue in a DimValue and orders with the DimValue &lt; and &gt; operators; if
    /// neither holds, the result is 0.
    /// </summary>
    public int CompareTo(object? other)
    {
      // Null and objects that are not IDimValue compare as equal, returning 0 instead of throwing.
      if (!(other is IDimValue)) return 0;

      var odv = new DimValue((IDimValue)other);
      if ((DimValue)this < odv) return -1;
      if ((DimValue)this > odv) return 1;
      return 0;
    }

    /// <summary>
    /// Delegating to DimValue keeps Equals in line with the == operator and GetHashCode.
    /// </summary>
    public override bool Equals([NotNullWhen(true)] object? obj)
    {
      return ((DimValue)this).Equals(obj);
    }

    public override int GetHashCode()
    {
      return ((DimValue)this).GetHashCode();
    }

    /// <summary>
    /// Every ToString overload formats through DimValue and passes true as its last argument.
    /// </summary>
    public override string ToString()
    {
      return ((DimValue)this).ToString(true);
    }

    public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null)
    {
      return ((DimValue)this).ToString(provider, preferences, true);
    }

    public string ToString(string? format)
    {
      return ((DimValue)this).ToString(format, true);
    }

    public string ToString(string? format, IFormatProvider? provider)
    {
      return ((DimValue)this).ToString(format, provider, true);
    }

    public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences)
    {
      return ((DimValue)this).ToString(format, provider, preferences, true);
    }

    public string ToInvariantAsIsString()
    {
      return ((DimValue)this).ToInvariantAsIsString();
    }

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
    /// Returns the raw microcoulomb number without moving to the standard unit; 2500 µC gives 2500.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider provider)
    {
      return this.Value;
    }

    /// <summary>
    /// Tests exact types in order: ElectricChargeValue, double, DimValue, IDimValue, then any type
    /// registered in DimUnitRepository.UnitsByType.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
      if (conversionType == typeof(ElectricChargeValue))
      {
        return (ElectricChargeValue)this;
      }

      if (conversionType == typeof(double))
      {
        return ((IConvertible)this).ToDouble(provider);
      }

      if (conversionType == typeof(DimValue))
      {
        return (DimValue)this;
      }

      // A request for the interface receives a boxed DimValue, not this struct.
      if (conversionType == typeof(IDimValue))
      {
        return (DimValue)this;
      }

      // A registered electric-charge type is produced by converting to its unit and calling its
      // constructor that takes a double; registered types of other dimensions fall through.
      if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit))
      {
        if (unit.Dimension == Melnotro.Data.Dimensional.Dimension.ElectricCharge)
        {
          double v = DimUnitConverter.Convert(this, unit.Id).Value;
          return Activator.CreateInstance(conversionType, v)!;
        }
      }

      // Reached for unregistered types and for registered types outside the ElectricCharge
      // dimension.
      throw new NotSupportedException();
    }

    /// <summary>
    /// Private and string-typed, so the data contract holds text rather than a double; the getter
    /// writes the invariant as-is form and the setter reads it back.
    /// </summary>
    [DataMember(Name = "Value")]
    string SerValue
    {
      get
      {
        // avoid round-trip errors while (de-)serializing
        return this.ToInvariantAsIsString();
      }
      set
      {
        // explicit purely invariant parsing without preferences
        var dv = DimValue.Parse(value,
                                Melnotro.Data.Dimensional.Dimension.ElectricCharge,
                                System.Globalization.CultureInfo.InvariantCulture,
                                null);

        // Parsing is fixed to the ElectricCharge dimension, and a stored string in another charge
        // unit is converted to its microcoulomb equivalent here.
        this.Value = dv.ConvertTo((DimUnitId)Melnotro.Data.Dimensional.ElectricChargeUnit.Microcoulomb).Value;
      }
    }

    /// <summary>
    /// A predefined ElectricChargeMicrocoulombValue value of zero.
    /// </summary>
    public static readonly ElectricChargeMicrocoulombValue Zero = new ElectricChargeMicrocoulombValue(0.0);
  }
}
