namespace Melnotro.Data.Dimensional
{
  using System;
  using System.ComponentModel;
  using System.Runtime.Serialization;

  /// <summary>
  /// MemoryCapacityMebibit Value
  /// </summary>
  [Serializable]
  [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
  [TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.MemoryCapacityMebibitValueTypeConverter))]
  public partial struct MemoryCapacityMebibitValue : IDimValue, IComparable, IFormattable, IConvertible
  {
    /// <summary>
    /// Zero value of MemoryCapacityMebibitValue
    /// </summary>
    public static readonly MemoryCapacityMebibitValue Zero = new MemoryCapacityMebibitValue(0.0);

    /// <summary>
    /// Implicit cast from MemoryCapacityMebibitValue to DimValue
    /// </summary>
    /// <param name="value">The MemoryCapacityMebibitValue to cast</param>
    /// <returns>Resulting DimValue introduced by an implicit cast</returns>
    public static implicit operator DimValue(MemoryCapacityMebibitValue value)
    {
      // The unit is always Mebibit, so the DimValue carries the same magnitude with the Mebibit
      // unit id and no conversion happens here.
      return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Explicit cast from DimValue to MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="value">The DimValue to cast</param>
    /// <returns>Resulting MemoryCapacityMebibitValue introduced by an explicit cast</returns>
    /// <exception cref="System.InvalidCastException"><paramref name="value"/> is not compatible with MemoryCapacity dimension</exception>
    public static explicit operator MemoryCapacityMebibitValue(DimValue value)
    {
      // Only the dimension is checked, not the unit, so any MemoryCapacity unit is accepted and
      // rescaled below; a value from another dimension throws InvalidCastException.
      if (value.DimUnit.Dimension != Dimension.MemoryCapacity)
        throw new System.InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.MemoryCapacity));

      // The magnitude is rescaled into mebibits, so a DimValue of 1024 Kibibit becomes a Value of
      // 1 here, assuming binary prefixes in the unit table.
      return new MemoryCapacityMebibitValue(value.ConvertTo((DimUnitId)MemoryCapacityUnit.Mebibit).Value);
    }

    /// <summary>
    /// Implicit cast from MemoryCapacityMebibitValue to MemoryCapacityValue
    /// </summary>
    /// <param name="value">The MemoryCapacityMebibitValue to cast</param>
    /// <returns>Resulting MemoryCapacityValue introduced by an implicit cast</returns>
    public static implicit operator MemoryCapacityValue(MemoryCapacityMebibitValue value)
    {
      // The general MemoryCapacityValue keeps the Mebibit unit, so the magnitude is passed
      // unchanged.
      return new MemoryCapacityValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Implicit cast from MemoryCapacityValue to MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="value">The MemoryCapacityValue to cast</param>
    /// <returns>Resulting MemoryCapacityMebibitValue introduced by an implicit cast</returns>
    public static implicit operator MemoryCapacityMebibitValue(MemoryCapacityValue value)
    {
      // The general value may hold any MemoryCapacity unit, so it is converted to mebibits first;
      // reading its Value directly would keep the wrong scale.
      return new MemoryCapacityMebibitValue(value.ConvertTo(MemoryCapacityUnit.Mebibit).Value);
    }

    /// <summary>
    /// Implicit cast from MemoryCapacityMebibitValue to double
    /// </summary>
    /// <param name="value">The MemoryCapacityMebibitValue to cast</param>
    /// <returns>Resulting double introduced by an implicit cast</returns>
    public static implicit operator double(MemoryCapacityMebibitValue value)
    {
      // Only the bare magnitude in mebibits is returned, so the unit is lost once the value
      // becomes a double.
      return value.Value;
    }

    /// <summary>
    /// Implicit cast from double to MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="value">The double to cast</param>
    /// <returns>Resulting MemoryCapacityMebibitValue introduced by an implicit cast</returns>
    public static implicit operator MemoryCapacityMebibitValue(double value)
    {
      // The double is taken as a number of mebibits as it stands; no unit check is possible, so
      // 5.0 becomes 5 Mebibit.
      return new MemoryCapacityMebibitValue(value);
    }

    /// <summary>
    /// Equality operator for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="left">The left value to compare MemoryCapacityMebibitValue</param>
    /// <param name="right">The right value to compare MemoryCapacityMebibitValue</param>
    /// <returns>True if <paramref name="left"/> equals <paramref name="right"/>; otherwise, false.</returns>
    public static bool operator ==(MemoryCapacityMebibitValue left, MemoryCapacityMebibitValue right)
    {
      // Equality is decided by DimValue, which keeps this struct's == consistent with Equals and
      // GetHashCode below.
      return (DimValue)left == (DimValue)right;
    }

    /// <summary>
    /// Inequality operator for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="left">The left value to compare MemoryCapacityMebibitValue</param>
    /// <param name="right">The right value to compare MemoryCapacityMebibitValue</param>
    /// <returns>True if <paramref name="left"/> does not equal <paramref name="right"/>; otherwise, false.</returns>
    public static bool operator !=(MemoryCapacityMebibitValue left, MemoryCapacityMebibitValue right)
    {
      return (DimValue)left != (DimValue)right;
    }

    /// <summary>
    /// Less than operator for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="left">The left value to compare MemoryCapacityMebibitValue</param>
    /// <param name="right">The right value to compare MemoryCapacityMebibitValue</param>
    /// <returns>True if <paramref name="left"/> is less than <paramref name="right"/>; otherwise, false.</returns>
    public static bool operator <(MemoryCapacityMebibitValue left, MemoryCapacityMebibitValue right)
    {
      // Ordering goes through DimValue so these operators agree with CompareTo, which also
      // compares via DimValue.
      return (DimValue)left < (DimValue)right;
    }

    /// <summary>
    /// Less than or equal operator for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="left">The left value to compare MemoryCapacityMebibitValue</param>
    /// <param name="right">The right value to compare MemoryCapacityMebibitValue</param>
    /// <returns>True if <paramref name="left"/> is less than or equal to <paramref name="right"/>; otherwise, false.</returns>
    public static bool operator <=(MemoryCapacityMebibitValue left, MemoryCapacityMebibitValue right)
    {
      return (DimValue)left <= (DimValue)right;
    }

    /// <summary>
    /// Greater than operator for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="left">The left value to compare MemoryCapacityMebibitValue</param>
    /// <param name="right">The right value to compare MemoryCapacityMebibitValue</param>
    /// <returns>True if <paramref name="left"/> is greater than <paramref name="right"/>; otherwise, false.</returns>
    public static bool operator >(MemoryCapacityMebibitValue left, MemoryCapacityMebibitValue right)
    {
      return (DimValue)left > (DimValue)right;
    }

    /// <summary>
    /// Greater than or equal operator for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="left">The left value to compare MemoryCapacityMebibitValue</param>
    /// <param name="right">The right value to compare MemoryCapacityMebibitValue</param>
    /// <returns>True if <paramref name="left"/> is greater than or equal to <paramref name="right"/>; otherwise, false.</returns>
    public static bool operator >=(MemoryCapacityMebibitValue left, MemoryCapacityMebibitValue right)
    {
      return (DimValue)left >= (DimValue)right;
    }

    /// <summary>
    /// Unary Negation operator for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="dv">The MemoryCapacityMebibitValue to negate</param>
    /// <returns>Negated value of MemoryCapacityMebibitValue</returns>
    public static MemoryCapacityMebibitValue operator -(MemoryCapacityMebibitValue dv)
    {
      // Only the sign changes; the unit stays Mebibit.
      return new MemoryCapacityMebibitValue(-dv.Value);
    }

    /// <summary>
    /// Add operator for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityMebibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityMebibitValue</param>
    /// <returns>Resulting MemoryCapacityMebibitValue with <see cref="Value"/> the result of addition of MemoryCapacityMebibitValue</returns>
    public static MemoryCapacityMebibitValue operator +(MemoryCapacityMebibitValue left, MemoryCapacityMebibitValue right)
    {
      // The sum is computed by DimValue and cast back, so the result is rescaled into mebibits and
      // must still be in the MemoryCapacity dimension or the cast throws.
      return (MemoryCapacityMebibitValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Subtract operator for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityMebibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityMebibitValue</param>
    /// <returns>Resulting MemoryCapacityMebibitValue with <see cref="Value"/> the result of subtraction of MemoryCapacityMebibitValue</returns>
    public static MemoryCapacityMebibitValue operator -(MemoryCapacityMebibitValue left, MemoryCapacityMebibitValue right)
    {
      // The same round trip as addition applies; a negative difference is kept as it is, because
      // nothing clamps Value.
      return (MemoryCapacityMebibitValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Multiply operator with a scalar of double for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityMebibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityMebibitValue</param>
    /// <returns>Resulting MemoryCapacityMebibitValue with <see cref="Value"/> the result of multiplying each element with the double scalar</returns>
    public static MemoryCapacityMebibitValue operator *(MemoryCapacityMebibitValue left, double right)
    {
      // Scaling by a double keeps the unit; a factor of 0 gives zero and NaN or infinity pass
      // straight through.
      return new MemoryCapacityMebibitValue(left.Value * right);
    }

    /// <summary>
    /// Multiply operator with a scalar of double for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityMebibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityMebibitValue</param>
    /// <returns>Resulting MemoryCapacityMebibitValue with <see cref="Value"/> the result of multiplying each element with the double scalar</returns>
    public static MemoryCapacityMebibitValue operator *(double left, MemoryCapacityMebibitValue right)
    {
      return new MemoryCapacityMebibitValue(left * right.Value);
    }

    /// <summary>
    /// Multiply operator for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityMebibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityMebibitValue</param>
    /// <returns>Resulting DimValue with <see cref="DimValue.Value"/> the result of multiplying each element of MemoryCapacityMebibitValue</returns>
    public static DimValue operator *(MemoryCapacityMebibitValue left, DimValue right)
    {
      // Multiplying by another DimValue can change the dimension, so the result stays a general
      // DimValue instead of this struct.
      return (DimValue)left * right;
    }

    /// <summary>
    /// Division operator for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityMebibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityMebibitValue</param>
    /// <returns>Resulting MemoryCapacityMebibitValue with <see cref="Value"/> the result of dividing each element of MemoryCapacityMebibitValue</returns>
    public static MemoryCapacityMebibitValue operator /(MemoryCapacityMebibitValue left, double right)
    {
      // Division by 0.0 follows double rules and yields infinity or NaN instead of throwing; the
      // cast back keeps the Mebibit scale.
      return (MemoryCapacityMebibitValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    /// <summary>
    /// Division operator for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityMebibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityMebibitValue</param>
    /// <returns>Resulting DimValue with <see cref="DimValue.Value"/> the result of dividing each element of MemoryCapacityMebibitValue</returns>
    public static DimValue operator /(double left, MemoryCapacityMebibitValue right)
    {
      // The scalar is wrapped as a dimensionless value so DimValue can form the inverse unit; the
      // result has a different dimension and cannot be this struct.
      return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    /// <summary>
    /// Division operator for MemoryCapacityMebibitValue
    /// </summary>
    /// <param name="left">The left value to operate MemoryCapacityMebibitValue</param>
    /// <param name="right">The right value to operate MemoryCapacityMebibitValue</param>
    /// <returns>Resulting DimValue with <see cref="DimValue.Value"/> the result of dividing each element of MemoryCapacityMebibitValue</returns>
    public static DimValue operator /(MemoryCapacityMebibitValue left, DimValue right)
    {
      // The quotient may be dimensionless or of another dimension, so it is returned as a general
      // DimValue.
      return (DimValue)left / right;
    }
  }
}
