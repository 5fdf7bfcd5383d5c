namespace Melnotro.Data.Dimensional
{
  using System;
  using System.ComponentModel;
  using System.Runtime.Serialization;

  /// <summary>
  /// MemoryCapacityKibibit Value
  /// </summary>
  [Serializable]
  [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
  [TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.MemoryCapacityKibibitValueTypeConverter))]
  public partial struct MemoryCapacityKibibitValue : IDimValue, IComparable, IFormattable, IConvertible
  {
    /// <summary>
    /// Zero value of MemoryCapacityKibibitValue
    /// </summary>
    public static readonly MemoryCapacityKibibitValue Zero = new MemoryCapacityKibibitValue(0.0);

    /// <summary>
    /// Implicit cast from MemoryCapacityKibibitValue to DimValue
    /// </summary>
    /// <param name="value">The MemoryCapacityKibibitValue to cast</param>
    /// <returns>Resulting DimValue introduced by an implicit cast</returns>
    public static implicit operator DimValue(MemoryCapacityKibibitValue value)
    {
      // The unit is always Kibibit, so the DimValue carries the same magnitude with the Kibibit
      // unit id and no conversion happens here.
      return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Explicit cast from DimValue to MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="value">The DimValue to cast</param>
    /// <returns>Resulting MemoryCapacityKibibitValue introduced by an explicit cast</returns>
    /// <exception cref="System.InvalidCastException"><paramref name="value"/> is not compatible with MemoryCapacity dimension</exception>
    public static explicit operator MemoryCapacityKibibitValue(DimValue value)
    {
      // Only the dimension is checked, not the unit, so any MemoryCapacity unit is accepted and
      // rescaled below; a value from another dimension throws InvalidCastException.
      if (value.DimUnit.Dimension != Dimension.MemoryCapacity)
        throw new System.InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.MemoryCapacity));

      // The magnitude is rescaled into kibibits, so a DimValue of 1 Mebibit becomes a Value of
      // 1024 here, assuming binary prefixes in the unit table.
      return new MemoryCapacityKibibitValue(value.ConvertTo((DimUnitId)MemoryCapacityUnit.Kibibit).Value);
    }

    /// <summary>
    /// Implicit cast from MemoryCapacityKibibitValue to MemoryCapacityValue
    /// </summary>
    /// <param name="value">The MemoryCapacityKibibitValue to cast</param>
    /// <returns>Resulting MemoryCapacityValue introduced by an implicit cast</returns>
    public static implicit operator MemoryCapacityValue(MemoryCapacityKibibitValue value)
    {
      // The general MemoryCapacityValue keeps the Kibibit unit, so the magnitude is passed
      // unchanged.
      return new MemoryCapacityValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Implicit cast from MemoryCapacityValue to MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="value">The MemoryCapacityValue to cast</param>
    /// <returns>Resulting MemoryCapacityKibibitValue introduced by an implicit cast</returns>
    public static implicit operator MemoryCapacityKibibitValue(MemoryCapacityValue value)
    {
      // The general value may hold any MemoryCapacity unit, so it is converted to kibibits first;
      // reading its Value directly would keep the wrong scale.
      return new MemoryCapacityKibibitValue(value.ConvertTo(MemoryCapacityUnit.Kibibit).Value);
    }

    /// <summary>
    /// Implicit cast from MemoryCapacityKibibitValue to double
    /// </summary>
    /// <param name="value">The MemoryCapacityKibibitValue to cast</param>
    /// <returns>Resulting double introduced by an implicit cast</returns>
    public static implicit operator double(MemoryCapacityKibibitValue value)
    {
      // Only the bare magnitude in kibibits is returned, so the unit is lost once the value
      // becomes a double.
      return value.Value;
    }

    /// <summary>
    /// Implicit cast from double to MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="value">The double to cast</param>
    /// <returns>Resulting MemoryCapacityKibibitValue introduced by an implicit cast</returns>
    public static implicit operator MemoryCapacityKibibitValue(double value)
    {
      // The double is taken as a number of kibibits as it stands; no unit check is possible, so
      // 5.0 becomes 5 Kibibit.
      return new MemoryCapacityKibibitValue(value);
    }

    /// <summary>
    /// Equality operator for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="left">The left value to compare MemoryCapacityKibibitValue</param>
    /// <param name="right">The right value to compare MemoryCapacityKibibitValue</param>
    /// <returns>True if <paramref name="left"/> equals <paramref name="right"/>; otherwise, false.</returns>
    public static bool operator ==(MemoryCapacityKibibitValue left, MemoryCapacityKibibitValue right)
    {
      // Equality is decided by DimValue, which keeps this struct's == consistent with Equals and
      // GetHashCode below.
      return (DimValue)left == (DimValue)right;
    }

    /// <summary>
    /// Inequality operator for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="left">The left value to compare MemoryCapacityKibibitValue</param>
    /// <param name="right">The right value to compare MemoryCapacityKibibitValue</param>
    /// <returns>True if <paramref name="left"/> does not equal <paramref name="right"/>; otherwise, false.</returns>
    public static bool operator !=(MemoryCapacityKibibitValue left, MemoryCapacityKibibitValue right)
    {
      return (DimValue)left != (DimValue)right;
    }

    /// <summary>
    /// Less than operator for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="left">The left value to compare MemoryCapacityKibibitValue</param>
    /// <param name="right">The right value to compare MemoryCapacityKibibitValue</param>
    /// <returns>True if <paramref name="left"/> is less than <paramref name="right"/>; otherwise, false.</returns>
    public static bool operator <(MemoryCapacityKibibitValue left, MemoryCapacityKibibitValue right)
    {
      // Ordering goes through DimValue so these operators agree with CompareTo, which also
      // compares via DimValue.
      return (DimValue)left < (DimValue)right;
    }

    /// <summary>
    /// Less than or equal operator for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="left">The left value to compare MemoryCapacityKibibitValue</param>
    /// <param name="right">The right value to compare MemoryCapacityKibibitValue</param>
    /// <returns>True if <paramref name="left"/> is less than or equal to <paramref name="right"/>; otherwise, false.</returns>
    public static bool operator <=(MemoryCapacityKibibitValue left, MemoryCapacityKibibitValue right)
    {
      return (DimValue)left <= (DimValue)right;
    }

    /// <summary>
    /// Greater than operator for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="left">The left value to compare MemoryCapacityKibibitValue</param>
    /// <param name="right">The right value to compare MemoryCapacityKibibitValue</param>
    /// <returns>True if <paramref name="left"/> is greater than <paramref name="right"/>; otherwise, false.</returns>
    public static bool operator >(MemoryCapacityKibibitValue left, MemoryCapacityKibibitValue right)
    {
      return (DimValue)left > (DimValue)right;
    }

    /// <summary>
    /// Greater than or equal operator for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="left">The left value to compare MemoryCapacityKibibitValue</param>
    /// <param name="right">The right value to compare MemoryCapacityKibibitValue</param>
    /// <returns>True if <paramref name="left"/> is greater than or equal to <paramref name="right"/>; otherwise, false.</returns>
    public static bool operator >=(MemoryCapacityKibibitValue left, MemoryCapacityKibibitValue right)
    {
      return (DimValue)left >= (DimValue)right;
    }

    /// <summary>
    /// Unary Negation operator for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="dv">The MemoryCapacityKibibitValue to negate</param>
    /// <returns>Negated value of MemoryCapacityKibibitValue</returns>
    public static MemoryCapacityKibibitValue operator -(MemoryCapacityKibibitValue dv)
    {
      // Only the sign changes; the unit stays Kibibit.
      return new MemoryCapacityKibibitValue(-dv.Value);
    }

    /// <summary>
    /// Add operator for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityKibibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityKibibitValue</param>
    /// <returns>Resulting MemoryCapacityKibibitValue with <see cref="Value"/> the result of addition of MemoryCapacityKibibitValue</returns>
    public static MemoryCapacityKibibitValue operator +(MemoryCapacityKibibitValue left, MemoryCapacityKibibitValue right)
    {
      // The sum is computed by DimValue and cast back, so the result is rescaled into kibibits and
      // must still be in the MemoryCapacity dimension or the cast throws.
      return (MemoryCapacityKibibitValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Subtract operator for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityKibibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityKibibitValue</param>
    /// <returns>Resulting MemoryCapacityKibibitValue with <see cref="Value"/> the result of subtraction of MemoryCapacityKibibitValue</returns>
    public static MemoryCapacityKibibitValue operator -(MemoryCapacityKibibitValue left, MemoryCapacityKibibitValue right)
    {
      // The same round trip as addition applies; a negative difference is kept as it is, because
      // nothing clamps Value.
      return (MemoryCapacityKibibitValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Multiply operator with a scalar of double for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityKibibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityKibibitValue</param>
    /// <returns>Resulting MemoryCapacityKibibitValue with <see cref="Value"/> the result of multiplying each element with the double scalar</returns>
    public static MemoryCapacityKibibitValue operator *(MemoryCapacityKibibitValue left, double right)
    {
      // Scaling by a double keeps the unit; a factor of 0 gives zero and NaN or infinity pass
      // straight through.
      return new MemoryCapacityKibibitValue(left.Value * right);
    }

    /// <summary>
    /// Multiply operator with a scalar of double for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityKibibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityKibibitValue</param>
    /// <returns>Resulting MemoryCapacityKibibitValue with <see cref="Value"/> the result of multiplying each element with the double scalar</returns>
    public static MemoryCapacityKibibitValue operator *(double left, MemoryCapacityKibibitValue right)
    {
      return new MemoryCapacityKibibitValue(left * right.Value);
    }

    /// <summary>
    /// Multiply operator for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityKibibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityKibibitValue</param>
    /// <returns>Resulting DimValue with <see cref="DimValue.Value"/> the result of multiplying each element of MemoryCapacityKibibitValue</returns>
    public static DimValue operator *(MemoryCapacityKibibitValue left, DimValue right)
    {
      // Multiplying by another DimValue can change the dimension, so the result stays a general
      // DimValue instead of this struct.
      return (DimValue)left * right;
    }

    /// <summary>
    /// Division operator for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityKibibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityKibibitValue</param>
    /// <returns>Resulting MemoryCapacityKibibitValue with <see cref="Value"/> the result of dividing each element of MemoryCapacityKibibitValue</returns>
    public static MemoryCapacityKibibitValue operator /(MemoryCapacityKibibitValue left, double right)
    {
      // Division by 0.0 follows double rules and yields infinity or NaN instead of throwing; the
      // cast back keeps the Kibibit scale.
      return (MemoryCapacityKibibitValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    /// <summary>
    /// Division operator for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityKibibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityKibibitValue</param>
    /// <returns>Resulting DimValue with <see cref="DimValue.Value"/> the result of dividing each element of MemoryCapacityKibibitValue</returns>
    public static DimValue operator /(double left, MemoryCapacityKibibitValue right)
    {
      // The scalar is wrapped as a dimensionless value so DimValue can form the inverse unit; the
      // result has a different dimension and cannot be this struct.
      return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    /// <summary>
    /// Division operator for MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityKibibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityKibibitValue</param>
    /// <returns>Resulting DimValue with <see cref="DimValue.Value"/> the result of dividing each element of MemoryCapacityKibibitValue</returns>
    public static DimValue operator /(MemoryCapacityKibibitValue left, DimValue right)
    {
      // The quotient may be dimensionless or of another dimension, so it is returned as a general
      // DimValue.
      return (DimValue)left / right;
    }
  }
}
