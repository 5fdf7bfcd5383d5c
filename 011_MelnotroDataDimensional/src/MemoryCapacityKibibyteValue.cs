using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Class <see cref="MemoryCapacityKibibyteValue"/> implements Value type <see cref="DimValue"/> in the units of <see cref="MemoryCapacityKibibyteValue"/>.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(MemoryCapacityKibibyteValueTypeConverter))]
    public struct MemoryCapacityKibibyteValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Creates a <see cref="DimValue"/> implicitly from a <see cref="MemoryCapacityKibibyteValue"/>.
        /// </summary>
        /// <param name="value">The <see cref="MemoryCapacityKibibyteValue"/>.</param>
        public static implicit operator DimValue(MemoryCapacityKibibyteValue value)
        {
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Creates a <see cref="MemoryCapacityKibibyteValue"/> explicitly from a <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">The <see cref="DimValue"/>.</param>
        /// <exception cref="T:System.InvalidCastException">Throws when the <see cref="IDimUnit"/> of <see cref="DimValue"/> is not compatible with <see cref="MemoryCapacityKibibyteValue"/>.</exception>
        public static explicit operator MemoryCapacityKibibyteValue(DimValue value)
        {
            // Only the dimension is checked here. Any memory-capacity unit is accepted and
            // converted, while every other dimension throws.
            if (value.DimUnit.Dimension != Dimension.MemoryCapacity)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MemoryCapacity));
            }

            // The conversion rescales the number. For example, a DimValue of 3 MiB becomes 3072
            // kibibytes.
            return new MemoryCapacityKibibyteValue(value.ConvertTo(MemoryCapacityUnit.Kibibyte).Value);
        }

        /// <summary>
        /// Creates a <see cref="MemoryCapacityValue"/> implicitly from a <see cref="MemoryCapacityKibibyteValue"/>.
        /// </summary>
        /// <param name="value">The <see cref="MemoryCapacityKibibyteValue"/>.</param>
        public static implicit operator MemoryCapacityValue(MemoryCapacityKibibyteValue value)
        {
            // No conversion is needed, because the kibibyte unit travels with the number.
            return new MemoryCapacityValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Creates a <see cref="MemoryCapacityKibibyteValue"/> implicitly from a <see cref="MemoryCapacityValue"/>.
        /// </summary>
        /// <param name="value">The <see cref="MemoryCapacityValue"/>.</param>
        public static implicit operator MemoryCapacityKibibyteValue(MemoryCapacityValue value)
        {
            // This implicit conversion rescales instead of reinterpreting. A MemoryCapacityValue
            // of 1 MiB yields Value 1024.
            return new MemoryCapacityKibibyteValue(value.ConvertTo(MemoryCapacityUnit.Kibibyte).Value);
        }

        /// <summary>
        /// Creates a <see cref="double"/> implicitly from a <see cref="MemoryCapacityKibibyteValue"/>.
        /// </summary>
        /// <param name="value">The <see cref="MemoryCapacityKibibyteValue"/>.</param>
        public static implicit operator double(MemoryCapacityKibibyteValue value)
        {
            // The unit is dropped, so the double is only meaningful as kibibytes.
            return value.Value;
        }

        /// <summary>
        /// Creates a <see cref="MemoryCapacityKibibyteValue"/> implicitly from a <see cref="double"/>.
        /// </summary>
        /// <param name="value">The numeric value in unit <see cref="MemoryCapacityKibibyteValue"/>.</param>
        public static implicit operator MemoryCapacityKibibyteValue(double value)
        {
            // The double is taken as kibibytes, with no check. Negative, NaN and infinite values
            // are accepted.
            return new MemoryCapacityKibibyteValue(value);
        }

        /// <summary>Determines whether two <see cref="MemoryCapacityKibibyteValue"/> are equal.</summary>
        /// <param name="left">The left <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <param name="right">The right <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <returns>True if both are equal, false otherwise.</returns>
        public static bool operator ==(MemoryCapacityKibibyteValue left, MemoryCapacityKibibyteValue right) => (DimValue)left == (DimValue)right;

        /// <summary>Determines whether two <see cref="MemoryCapacityKibibyteValue"/> are not equal.</summary>
        /// <param name="left">The left <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <param name="right">The right <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <returns>True if both are not equal, false otherwise.</returns>
        public static bool operator !=(MemoryCapacityKibibyteValue left, MemoryCapacityKibibyteValue right) => (DimValue)left != (DimValue)right;

        /// <summary>Determines whether <paramref name="left"/> is less than <paramref name="right"/>.</summary>
        /// <param name="left">The left <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <param name="right">The right <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <returns>The result of the comparison.</returns>
        public static bool operator <(MemoryCapacityKibibyteValue left, MemoryCapacityKibibyteValue right) => (DimValue)left < (DimValue)right;

        /// <summary>Determines whether <paramref name="left"/> is less than or equal to <paramref name="right"/>.</summary>
        /// <param name="left">The left <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <param name="right">The right <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <returns>The result of the comparison.</returns>
        public static bool operator <=(MemoryCapacityKibibyteValue left, MemoryCapacityKibibyteValue right) => (DimValue)left <= (DimValue)right;

        /// <summary>Determines whether <paramref name="left"/> is greater than <paramref name="right"/>.</summary>
        /// <param name="left">The left <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <param name="right">The right <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <returns>The result of the comparison.</returns>
        public static bool operator >(MemoryCapacityKibibyteValue left, MemoryCapacityKibibyteValue right) => (DimValue)left > (DimValue)right;

        /// <summary>Determines whether <paramref name="left"/> is greater than or equal to <paramref name="right"/>.</summary>
        /// <param name="left">The left <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <param name="right">The right <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <returns>The result of the comparison.</returns>
        public static bool operator >=(MemoryCapacityKibibyteValue left, MemoryCapacityKibibyteValue right) => (DimValue)left >= (DimValue)right;

        /// <summary>Returns a new Value with the opposite sign.</summary>
        /// <param name="dv">The <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <returns>The new <see cref="MemoryCapacityKibibyteValue"/>.</returns>
        public static MemoryCapacityKibibyteValue operator -(MemoryCapacityKibibyteValue dv) => new MemoryCapacityKibibyteValue(-dv.Value);

        /// <summary>Returns the sum of two <see cref="MemoryCapacityKibibyteValue"/>.</summary>
        /// <param name="left">The left <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <param name="right">The right <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <returns>The The sum of <paramref name="left"/> and <paramref name="right"/>.</returns>
        public static MemoryCapacityKibibyteValue operator +(MemoryCapacityKibibyteValue left, MemoryCapacityKibibyteValue right) => (MemoryCapacityKibibyteValue)((DimValue)left + (DimValue)right);

        /// <summary>Returns the difference between two <see cref="MemoryCapacityKibibyteValue"/>.</summary>
        /// <param name="left">The left <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <param name="right">The right <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <returns>The The difference between <paramref name="left"/> and <paramref name="right"/>.</returns>
        public static MemoryCapacityKibibyteValue operator -(MemoryCapacityKibibyteValue left, MemoryCapacityKibibyteValue right) => (MemoryCapacityKibibyteValue)((DimValue)left - (DimValue)right);

        /// <summary>Returns the value of the <see cref="MemoryCapacityKibibyteValue"/> multiplied with the <see cref="double"/>.</summary>
        /// <param name="left">The left <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <param name="right">The right <see cref="double"/>.</param>
        /// <returns>The multiplied value.</returns>
        /// <remarks>This can cause unexpected behavior when the consumer expects a unit specific value, e.g. 2 [kg] * 2 [kg] needs to be 4 [kg^2], and not 4 [kg]! This stays for consistency reason with multiplications of other units, e.g. speed.</remarks>
        public static MemoryCapacityKibibyteValue operator *(MemoryCapacityKibibyteValue left, double right) => new MemoryCapacityKibibyteValue(left.Value * right);

        /// <summary>Returns the value of the <see cref="double"/> multiplied with the <see cref="MemoryCapacityKibibyteValue"/>.</summary>
        /// <param name="left">The left <see cref="double"/>.</param>
        /// <param name="right">The right <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <returns>The multiplied value.</returns>
        /// <remarks>This can cause unexpected behavior when the consumer expects a unit specific value, e.g. 2 [kg] * 2 [kg] needs to be 4 [kg^2], and not 4 [kg]! This stays for consistency reason with multiplications of other units, e.g. speed.</remarks>
        public static MemoryCapacityKibibyteValue operator *(double left, MemoryCapacityKibibyteValue right) => new MemoryCapacityKibibyteValue(left * right.Value);

        /// <summary>Returns the result multiplication of a <see cref="MemoryCapacityKibibyteValue"/> with a <see cref="DimValue"/>.</summary>
        /// <param name="left">The left <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <param name="right">The right <see cref="DimValue"/>.</param>
        /// <returns>The <see cref="DimValue"/>.</returns>
        public static DimValue operator *(MemoryCapacityKibibyteValue left, DimValue right) => (DimValue)left * right;

        /// <summary>Returns a <see cref="MemoryCapacityKibibyteValue"/> divided by a <see cref="double"/>.</summary>
        /// <param name="left">The left <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <param name="right">The right <see cref="double"/>.</param>
        /// <returns>The scaled <see cref="MemoryCapacityKibibyteValue"/>.</returns>
        /// <remarks>This can cause unexpected behavior when the consumer expects a unit specific value, e.g. 2 [kg] / 2 [kg] needs to be 1 [], and not 1 [kg]! This stays for consistency reason with divisions of other units, e.g. speed.</remarks>
        public static MemoryCapacityKibibyteValue operator /(MemoryCapacityKibibyteValue left, double right) => (MemoryCapacityKibibyteValue)new DimValue(left.Value / right, left.Unit);

        /// <summary>Returns the a <see cref="double"/> divided by a <see cref="MemoryCapacityKibibyteValue"/>.</summary>
        /// <param name="left">The left <see cref="double"/>.</param>
        /// <param name="right">The right <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <returns>The <see cref="DimValue"/>.</returns>
        public static DimValue operator /(double left, MemoryCapacityKibibyteValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        /// <summary>Returns the result division of a <see cref="MemoryCapacityKibibyteValue"/> with a <see cref="DimValue"/>.</summary>
        /// <param name="left">The left <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <param name="right">The right <see cref="DimValue"/>.</param>
        /// <returns>The <see cref="DimValue"/>.</returns>
        public static DimValue operator /(MemoryCapacityKibibyteValue left, DimValue right) => (DimValue)left / right;

        /// <summary>
        /// Tries the conversion from the specified string without any context information.
        /// </summary>
        /// <param name="s">The string to convert.</param>
        /// <param name="dv">The <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <returns>True if conversion was successful and false otherwise.</returns>
        public static bool TryParse(string s, out MemoryCapacityKibibyteValue dv)
        {
            // The kibibyte unit id is the context for parsing, so a bare number without a unit is
            // read as kibibytes.
            if (DimValue.TryParse(s, MemoryCapacityKibibyteUnit.Instance.Id, out DimValue result))
            {
                // The cast rescales a parsed value in another memory unit. It throws rather than
                // returning false if the dimension differs.
                dv = (MemoryCapacityKibibyteValue)result;
                return true;
            }

            // On failure the out value is zero kibibytes.
            dv = default(MemoryCapacityKibibyteValue);
            return false;
        }

        /// <summary>
        /// Tries the conversion from the specified string.
        /// </summary>
        /// <param name="s">The string to convert.</param>
        /// <param name="provider">The <see cref="IFormatProvider"/> which defines the culture information.</param>
        /// <param name="preferences">The user preferences to use.</param>
        /// <param name="dv">The <see cref="MemoryCapacityKibibyteValue"/>.</param>
        /// <returns>True if conversion was successful and false otherwise.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MemoryCapacityKibibyteValue dv)
        {
            // Same as above, but with the culture and preferences applied to the number format and
            // the unit text.
            if (DimValue.TryParse(s, provider, preferences, MemoryCapacityKibibyteUnit.Instance.Id, out DimValue result))
            {
                dv = (MemoryCapacityKibibyteValue)result;
                return true;
            }

            dv = default(MemoryCapacityKibibyteValue);
            return false;
        }

        /// <summary>
        /// Converts the specified string without any context information.
        /// </summary>
        /// <param name="s">The string to convert.</param>
        /// <returns>The <see cref="MemoryCapacityKibibyteValue"/>.</returns>
        public static MemoryCapacityKibibyteValue Parse(string s)
        {
            // Unlike TryParse, failures surface as exceptions from DimValue.Parse or from the
            // cast.
            return (MemoryCapacityKibibyteValue)DimValue.Parse(s, MemoryCapacityKibibyteUnit.Instance.Id);
        }

        /// <summary>
        /// Converts the specified string.
        /// </summary>
        /// <param name="s">The string to convert.</param>
        /// <param name="provider">The <see cref="IFormatProvider"/> which defines the culture information.</param>
        /// <param name="preferences">The user preferences to use.</param>
        /// <returns>The <see cref="MemoryCapacityKibibyteValue"/>.</returns>
        public static MemoryCapacityKibibyteValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The unit-id argument comes before the provider here, which is the reverse of the
            // TryParse overload's order.
            return (MemoryCapacityKibibyteValue)DimValue.Parse(s, MemoryCapacityKibibyteUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Constructs a new <see cref="MemoryCapacityKibibyteValue"/> with the specified <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The numeric value in unit <see cref="MemoryCapacityKibibyteValue"/>.</param>
        public MemoryCapacityKibibyteValue(double value)
        {
            // Value holds the whole state, because the unit is fixed by the type.
            Value = value;
        }

        /// <summary>
        /// Constructs a new <see cref="MemoryCapacityKibibyteValue"/> from <paramref name="s"/>.
        /// </summary>
        /// <param name="s">The string to convert.</param>
        /// <param name="provider">The <see cref="IFormatProvider"/> which defines the culture information.</param>
        /// <param name="preferences">The user preferences to use.</param>
        public MemoryCapacityKibibyteValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var value = DimValue.Parse(s, (DimUnitId)MemoryCapacityUnit.Kibibyte, provider, preferences);
            // The parsed value is normalized to kibibytes. For example, "2 MiB" is stored as 2048.
            Value = value.ConvertTo(MemoryCapacityUnit.Kibibyte).Value;
        }

        /// <summary>Gets or sets the value in unit <see cref="MemoryCapacityKibibyteValue"/>.</summary>
        public double Value { get; set; }

        /// <summary>Gets the unit of the <see cref="MemoryCapacityKibibyteValue"/>.</summary>
        public MemoryCapacityUnit Unit => MemoryCapacityUnit.Kibibyte;

        /// <summary>
        /// Gets the unit Id of the <see cref="MemoryCapacityKibibyteValue"/>.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => Unit;

        /// <summary>
        /// Gets the <see cref="IDimUnit"/> of the <see cref="MemoryCapacityKibibyteValue"/>.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        /// <summary>
        /// Creates a <see cref="MemoryCapacityKibibyteValue"/> with a absolute value.
        /// </summary>
        /// <returns>The new <see cref="MemoryCapacityKibibyteValue"/>.</returns>
        public MemoryCapacityKibibyteValue Abs()
        {
            return new MemoryCapacityKibibyteValue(Math.Abs(Value));
        }

        /// <summary>
        /// Creates <see cref="MemoryCapacityValue"/> from an existing <see cref="MemoryCapacityKibibyteValue"/> across all dimensions and units. In case the <see cref="MemoryCapacityKibibyteValue"/> has no a standard unit a <see cref="T:System.InvalidCastException"/> will be raised.
        /// </summary>
        /// <returns>The converted <see cref="MemoryCapacityValue"/>.</returns>
        public MemoryCapacityValue ToStandardUnit()
        {
            // A standard kibibyte unit returns the value unchanged, with no conversion.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }

            // Otherwise the value is converted to bits. For example, 1 KiB gives 8192 bits.
            return (MemoryCapacityValue)DimUnitConverter.Convert(this, MemoryCapacityUnit.Bit);
        }

        /// <summary>
        /// Creates <see cref="MemoryCapacityValue"/> from an existing <see cref="MemoryCapacityKibibyteValue"/> across all dimensions. In case the <see cref="MemoryCapacityKibibyteValue"/> unit is not compatible with the unit <paramref name="unit"/> a <see cref="T:System.InvalidCastException"/> will be raised.
        /// </summary>
        /// <param name="unit">Target unit.</param>
        /// <returns>The converted <see cref="MemoryCapacityValue"/>.</returns>
        public MemoryCapacityValue ConvertTo(MemoryCapacityUnit unit)
        {
            // The result keeps the target unit. The cast fails if the converter returns another
            // type.
            return (MemoryCapacityValue)DimUnitConverter.Convert(this, unit);
        }

        /// <summary>
        /// Determines whether a unit can be converted to the target <paramref name="dimUnitId"/>.
        /// </summary>
        /// <param name="dimUnitId">Target unit.</param>
        /// <returns>True if conversion is possible, false otherwise.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only the unit is checked; the numeric value plays no part.
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        /// <summary>
        /// Creates a <see cref="IDimValue"/> from an existing <see cref="IDimValue"/> across all dimensions.
        /// </summary>
        /// <param name="dimUnitId">Target unit.</param>
        /// <returns>The converted <see cref="IDimValue"/>.</returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The result may be any IDimValue type the converter picks for the target unit.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Returns this <see cref="IDimValue"/> unchanged, since its unit is fixed.
        /// </summary>
        /// <param name="preferredSystem">The preferred unit system, which is not used.</param>
        /// <returns>This <see cref="IDimValue"/>.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The fixed unit means the preferred system is ignored.
            return this;
        }

        /// <summary>
        /// Compares this <see cref="IDimValue"/> instance to another object.
        /// </summary>
        /// <param name="other">The object that is compared with this instance.</param>
        /// <returns>Zero, when both values are the same; less than zero, when <c>this</c> is lesser than the <paramref name="other"/>; otherwise larger than zero.</returns>
        public int CompareTo(object other)
        {
            // An argument that is not an IDimValue yields 0.
            if (!(other is IDimValue val))
            {
                return 0;
            }

            // The other value is wrapped as a DimValue, so the comparison goes through DimValue's
            // operators and can involve any unit it supports.
            var otherDimValue = new DimValue(val);
            // This converts implicitly to DimValue, so the DimValue overload of < is used rather
            // than the kibibyte overload.
            if (this < otherDimValue)
            {
                return -1;
            }

            if (this > otherDimValue)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Compares this instance and a specified object for equality.
        /// </summary>
        /// <param name="obj">The object that is compared with this instance.</param>
        /// <returns>The result of the comparison.</returns>
        public override bool Equals(object obj)
        {
            // Equality is delegated to DimValue. Whether a value in another unit compares equal is
            // decided there.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Gets a hash code of this <see cref="IDimValue"/> instance.
        /// </summary>
        /// <returns>The 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue as Equals, so equal values hash alike.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Returns the string representation of this instance.
        /// </summary>
        /// <returns>The string representation of the <see cref="IDimValue"/>, including the unit and value in current culture infos and without any context information.</returns>
        public override string ToString()
        {
            // The true flag is passed by every ToString overload here, so they all share one
            // formatting mode.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Returns the string representation of this instance.
        /// </summary>
        /// <param name="provider">The <see cref="IFormatProvider"/> which defines the culture information.</param>
        /// <param name="preferences">The user preferences to use.</param>
        /// <returns>The string representation of the <see cref="IDimValue"/>, including the unit and value in current culture infos.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Returns the string representation of this instance.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <returns>The string representation of the <see cref="IDimValue"/>, including the unit and value in current culture infos.</returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Returns the string representation of this instance.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <param name="provider">The <see cref="IFormatProvider"/> which defines the culture information.</param>
        /// <returns>The string representation of the <see cref="IDimValue"/>, including the unit and value in current culture infos.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Returns the string representation of this instance.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <param name="provider">The <see cref="IFormatProvider"/> which defines the culture information.</param>
        /// <param name="preferences">The user preferences to use.</param>
        /// <returns>The string representation of the <see cref="IDimValue"/>, including the unit and value in current culture infos.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Returns the invariant string representation of this instance.
        /// </summary>
        /// <returns>The string representation of the <see cref="IDimValue"/>, including the unit and value in invariant infos, and without any unit conversion, display name or decorators.</returns>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        TypeCode IConvertible.GetTypeCode()
        {
            // Object signals a non-primitive type, so callers use ToType for real conversions.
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
            // This routes to the public ToString, so the unit is included.
            return ToString(provider);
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
        /// Only double is supported among the primitive conversions. It returns the raw kibibyte
        /// number.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Exact type checks come before the repository lookup, so these targets never reach
            // Activator.
            if (conversionType == typeof(MemoryCapacityValue))
            {
                return (MemoryCapacityValue)this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            // A request for the interface returns a boxed DimValue, not this struct, so callers
            // get the general type.
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            // Any other registered value type of the memory-capacity dimension is built by
            // converting this value to that type's unit. A different dimension falls through to
            // the throw below.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.MemoryCapacity)
            {
                // The target type needs a public constructor that takes a single double in its own
                // unit. Activator throws if no such constructor exists.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// The data contract exposes only this string, named "Value". The numeric Value property
        /// carries no DataMember, so the number and its unit travel together as one text.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // Serialization writes the invariant, as-is text with the kibibyte unit. The
                // setter below must be able to parse this text back, so the two must stay
                // symmetric.
                return this.ToInvariantAsIsString();
            }

            set
            {
                // Deserialization parses with the invariant culture, so a payload reads the same
                // whatever the machine's culture. The string may carry any memory-capacity unit,
                // not only kibibytes.
                var val = DimValue.Parse(value, Dimension.MemoryCapacity, CultureInfo.InvariantCulture, null);
                // The stored number is always in kibibytes. A payload of "1 MiB" is converted and
                // stored as 1024, so the unit in the payload is not kept.
                Value = val.ConvertTo(MemoryCapacityUnit.Kibibyte).Value;
            }
        }

        /// <summary>
        /// The value zero for <see cref="MemoryCapacityKibibyteValue"/>.
        /// </summary>
        public static readonly MemoryCapacityKibibyteValue Zero = new MemoryCapacityKibibyteValue(0);
    }
}
