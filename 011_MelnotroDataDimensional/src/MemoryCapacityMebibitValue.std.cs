namespace Melnotro.Data.Dimensional
{
  using System;
  using System.Globalization;
  using System.Runtime.Serialization;

  partial struct MemoryCapacityMebibitValue
  {
    /// <summary>
    /// Initializes a new instance of the MemoryCapacityMebibitValue struct
    /// </summary>
    /// <param name="value">The value</param>
    public MemoryCapacityMebibitValue(double value)
      : this()
    {
      Value = value;
    }

    /// <summary>
    /// Initializes a new instance of the MemoryCapacityMebibitValue struct
    /// </summary>
    /// <param name="s">The string to parse</param>
    /// <param name="provider">An <see cref="IFormatProvider"/> to use as the current culture</param>
    /// <param name="preferences">Dimensional context or null; unitless values in the input string are read in mebibits</param>
    /// <exception cref="ArgumentNullException"><paramref name="s"/> is null</exception>
    /// <exception cref="FormatException"><paramref name="s"/> is not in the correct format</exception>
    public MemoryCapacityMebibitValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
      : this()
    {
      DimValue dimValue = DimValue.Parse(s, (DimUnitId)MemoryCapacityUnit.Mebibit, provider, preferences);
      // Whatever unit the string held, Value is stored in mebibits.
      Value = dimValue.ConvertTo((DimUnitId)MemoryCapacityUnit.Mebibit).Value;
    }

    /// <summary>
    /// Gets or sets the magnitude of MemoryCapacityMebibitValue
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// Gets the unit of MemoryCapacityMebibitValue
    /// </summary>
    public MemoryCapacityUnit Unit
    {
      // The unit is fixed by the type; only Value varies, so two instances differ only in
      // magnitude.
      get { return MemoryCapacityUnit.Mebibit; }
    }

    DimUnitId IDimValue.DimUnitId
    {
      get { return (DimUnitId)this.Unit; }
    }

    IDimUnit IDimValue.DimUnit
    {
      // The unit is looked up in the shared repository each time it is read; Mebibit must be
      // registered or the indexer fails.
      get { return DimUnitRepository.Units[(DimUnitId)this.Unit]; }
    }

    /// <summary>
    /// Convert MemoryCapacityMebibitValue to absolute value
    /// </summary>
    /// <returns>Absolute value of MemoryCapacityMebibitValue</returns>
    public MemoryCapacityMebibitValue Abs()
    {
      return new MemoryCapacityMebibitValue(Math.Abs(Value));
    }

    /// <summary>
    /// Convert this MemoryCapacityMebibitValue to its standard unit
    /// </summary>
    public MemoryCapacityValue ToStandardUnit()
    {
      // The check runs against the repository entry, so if Mebibit were marked standard the value
      // would be returned without conversion.
      if (((IDimValue)this).DimUnit.IsStandard)
        return this;
      
      // Bit is treated as the standard unit here, so 1 Mebibit becomes 1048576 Bit, assuming
      // binary prefixes.
      return (MemoryCapacityValue)DimUnitConverter.Convert(this, (DimUnitId)MemoryCapacityUnit.Bit);
    }

    /// <summary>
    /// Convert this MemoryCapacityMebibitValue to another value of the same kind
    /// </summary>
    /// <param name="unit">The target unit</param>
    /// <exception cref="IncompatibleUnitsException">The target unit is not compatible with the current dimension</exception>
    public MemoryCapacityValue ConvertTo(MemoryCapacityUnit unit)
    {
      return (MemoryCapacityValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
    }

    /// <summary>
    /// Determines whether this MemoryCapacityMebibitValue can be converted to the given unit
    /// </summary>
    /// <param name="dimUnitId">The target unit</param>
    public bool CanConvertTo(DimUnitId dimUnitId)
    {
      // The result depends only on the two units and not on Value.
      return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
      return DimUnitConverter.Convert(this, dimUnitId);
    }

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
      // Automatic unit selection does nothing for this fixed-unit type; the same Mebibit value is
      // returned.
      return this;
    }

    public int CompareTo(object other)
    {
      // A non-dimensional argument, including null, compares as equal with 0 instead of throwing
      // ArgumentException.
      if (!(other is IDimValue))
        return 0;
        
      // The other value is wrapped as a DimValue so the comparison works across units, so 1
      // Mebibit compares greater than 1023 Kibibit.
      DimValue otherUnit = new DimValue((IDimValue)other);
      if (this < otherUnit)
        return -1;
          
      if (this > otherUnit)
        return 1;
          
      return 0;
    }

    public override bool Equals(object obj)
    {
      // Equality is delegated to DimValue so it stays consistent with GetHashCode.
      return ((DimValue)this).Equals(obj);
    }

    public override int GetHashCode()
    {
      return ((DimValue)this).GetHashCode();
    }

    public override string ToString()
    {
      // The true flag is passed to every DimValue formatting call below.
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

    string IConvertible.ToString(IFormatProvider provider)
    {
      // Converting to string uses the provider and no preferences.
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
      // This returns the raw mebibit magnitude and never converts it.
      return Value;
    }

    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
      // Supported targets are checked in a fixed order; the unit repository lookup runs only after
      // the known types.
      if (conversionType == typeof(MemoryCapacityValue))
        return (MemoryCapacityValue)this;

      if (conversionType == typeof(double))
        return ((IConvertible)this).ToDouble(provider);

      if (conversionType == typeof(DimValue))
        return (DimValue)this;

      if (conversionType == typeof(IDimValue))
        return (DimValue)this;

      IDimUnit unit;
      if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit))
      {
        if (unit.Dimension == Dimension.MemoryCapacity)
        {
          // Other registered fixed-unit types of this dimension are built by reflection from the
          // converted magnitude, so each must have a constructor that takes a double.
          return System.Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
        }
      }

      // Targets that are not registered or belong to another dimension are rejected.
      throw new NotSupportedException();
    }
    #endregion

    #region Serialization support
    /// <summary>
    /// The value is serialized as an invariant string with its unit instead of a bare double, so
    /// the scale survives a round trip.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
      get 
      { 
        return this.ToInvariantAsIsString();
      }
      set 
      {
        // The invariant culture must match the writer, or decimal separators could be misread on
        // other locales.
        DimValue dimValue = DimValue.Parse(value, Dimension.MemoryCapacity, CultureInfo.InvariantCulture, null);
        // Stored data in any MemoryCapacity unit is rescaled into mebibits on read.
        Value = dimValue.ConvertTo((DimUnitId)MemoryCapacityUnit.Mebibit).Value;
      }
    }
    #endregion
  }
}
