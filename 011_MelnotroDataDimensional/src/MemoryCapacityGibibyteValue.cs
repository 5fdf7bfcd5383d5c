using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a memory capacity value in Gibibyte.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(MemoryCapacityGibibyteValueTypeConverter))]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    public struct MemoryCapacityGibibyteValue : IDimValue, IComparable
        , IFormattable
        , System.IConvertible 
    {
        #region Unit conversions

        /// <summary>
        /// Performs an implicit cast from <see cref="MemoryCapacityGibibyteValue"/> to <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator DimValue(MemoryCapacityGibibyteValue value)
        {
            // The fixed unit is carried along, so the result is still interpreted as gibibytes by
            // any code that works on DimValue.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Performs an explicit cast from <see cref="DimValue"/> to <see cref="MemoryCapacityGibibyteValue"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The result of the conversion.</returns>
        /// <exception cref="System.InvalidCastException">When <paramref name="value"/> is not a memoryCapacity.</exception>
        public static explicit operator MemoryCapacityGibibyteValue(DimValue value)
        {
            // Only memory capacity values are accepted. Values of any other dimension throw here,
            // before any unit conversion is attempted.
            if (value.DimUnit.Dimension != Dimension.MemoryCapacity)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits,
                                                             value.DimUnit, Dimension.MemoryCapacity));
            // Values in other memory units are rescaled to gibibytes. The result always stores its
            // number in gibibytes, whatever unit the source used.
            return new MemoryCapacityGibibyteValue(value.ConvertTo((DimUnitId)MemoryCapacityUnit.Gibibyte).Value);
        }

        /// <summary>
        /// Performs an implicit cast from <see cref="MemoryCapacityGibibyteValue" /> to <see cref="MemoryCapacityValue"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator MemoryCapacityValue(MemoryCapacityGibibyteValue value)
        {
            // The value and its fixed unit are passed through unchanged. No rescaling happens when
            // widening to the general memory capacity type.
            return new MemoryCapacityValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Performs an implicit cast from <see cref="MemoryCapacityValue"/> to <see cref="MemoryCapacityGibibyteValue" />.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator MemoryCapacityGibibyteValue(MemoryCapacityValue value)
        {
            // A general value in any memory unit is converted to gibibytes first. Copying its raw
            // number would misread it when its unit differs.
            return new MemoryCapacityGibibyteValue(value.ConvertTo(MemoryCapacityUnit.Gibibyte).Value);
        }

        /// <summary>
        /// Performs an implicit cast from <see cref="MemoryCapacityGibibyteValue"/> to <see cref="double"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator double(MemoryCapacityGibibyteValue value)
        {
            // The number returned is in gibibytes. It loses the unit, so mixing it with numbers
            // from other units gives wrong sizes.
            return value.Value;
        }


        /// <summary>
        /// Performs an implicit cast from <see cref="double"/> to <see cref="MemoryCapacityGibibyteValue" />.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator MemoryCapacityGibibyteValue(double value)
        {
            // The double is taken as a count of gibibytes. It is not converted.
            return new MemoryCapacityGibibyteValue(value);
        }



        #endregion
        #region Operators

        /// <summary>
        /// Determines whether the specified values are equal.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True when the values are equal.</returns>
        public static bool operator ==(MemoryCapacityGibibyteValue left, MemoryCapacityGibibyteValue right)
        {
            // Equality is decided by DimValue, not by comparing the raw doubles directly.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Determines whether the specified values are unequal.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True when the values are unequal.</returns>
        public static bool operator !=(MemoryCapacityGibibyteValue left, MemoryCapacityGibibyteValue right)
        {
            // This mirrors the == operator above so that both operators agree for every pair.
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Determines whether the left value is smaller than the right value.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static bool operator <(MemoryCapacityGibibyteValue left, MemoryCapacityGibibyteValue right)
        {
            // All ordering operators go through DimValue so they stay consistent with == and
            // CompareTo.
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Determines whether the left value is smaller than or equal to the right value.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static bool operator <=(MemoryCapacityGibibyteValue left, MemoryCapacityGibibyteValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Determines whether the left value is greater than the right value.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static bool operator >(MemoryCapacityGibibyteValue left, MemoryCapacityGibibyteValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Determines whether the left value is greater than or equal to the right value.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static bool operator >=(MemoryCapacityGibibyteValue left, MemoryCapacityGibibyteValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Unary minus.
        /// </summary>
        /// <param name="dv">The memory capacity.</param>
        /// <returns>The unary minus result.</returns>
        public static MemoryCapacityGibibyteValue operator -(MemoryCapacityGibibyteValue dv)
        {
            // Both operands share one unit, so negating the raw number is enough.
            return new MemoryCapacityGibibyteValue(-dv.Value);
        }

        /// <summary>
        /// Adds the specified left.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static MemoryCapacityGibibyteValue operator +(MemoryCapacityGibibyteValue left, MemoryCapacityGibibyteValue right)
        {
            // The sum goes through DimValue and is cast back. The explicit cast rescales to
            // gibibytes should DimValue return another memory unit.
            return (MemoryCapacityGibibyteValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtracts the specified left.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static MemoryCapacityGibibyteValue operator -(MemoryCapacityGibibyteValue left, MemoryCapacityGibibyteValue right)
        {
            // Same path as addition. A negative result is kept and is not clamped at zero.
            return (MemoryCapacityGibibyteValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplies by value represented as double.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static MemoryCapacityGibibyteValue operator *(MemoryCapacityGibibyteValue left, double right)
        {
            // Only the number is scaled and the unit stays gibibytes. Example: 4 GiB * 2.5 gives
            // 10 GiB.
            return new MemoryCapacityGibibyteValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies by value represented as double.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static MemoryCapacityGibibyteValue operator *(double left, MemoryCapacityGibibyteValue right)
        {
            // Commutative twin of the operator above, so 2.5 * x equals x * 2.5.
            return new MemoryCapacityGibibyteValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies the specified left.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static DimValue operator *(MemoryCapacityGibibyteValue left, DimValue right)
        {
            // The result may belong to another dimension, so it is returned as a general DimValue
            // rather than this type.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divides by value represented as double.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static MemoryCapacityGibibyteValue operator /(MemoryCapacityGibibyteValue left, double right)
        {
            // The quotient is wrapped in this type's own unit and cast back, so the dimension
            // check of the explicit cast still runs. Dividing by zero follows double rules and
            // gives infinity or NaN.
            return (MemoryCapacityGibibyteValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Divides a value represented as double by this value.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static DimValue operator /(double left, MemoryCapacityGibibyteValue right)
        {
            // The number becomes a dimensionless value, so the quotient has inverse memory
            // capacity. That is why the result is a DimValue and not this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
        
        /// <summary>
        /// Divides by the specified dimensional value.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static DimValue operator /(MemoryCapacityGibibyteValue left, DimValue right)
        {
            // The result dimension depends on the divisor, so it stays a general DimValue.
            return (DimValue)left / right;
        }

        #endregion
        #region Parse methods

        /// <summary>
        /// Tries to parse the string to  value. 
        /// </summary>
        /// <param name="s">The String.</param>
        /// <param name="dv">The memory capacity.</param>
        /// <returns>A value indicating whether <paramref name="s"/> was successfully parsed.</returns>
        public static bool TryParse(string s, out MemoryCapacityGibibyteValue dv)
        {
            DimValue value;
            // This type's unit id is handed to the parser along with the text.
            var isParsed = DimValue.TryParse(s, MemoryCapacityGibibyteUnit.Instance.Id, out value);
            // Only a successful parse is cast. The cast would throw for a value that is not a
            // memory capacity.
            if (isParsed)
            {
                dv = (MemoryCapacityGibibyteValue)value;
                return isParsed;
            }
            // On failure the out value is the default struct, whose Value is 0. Callers must check
            // the return value rather than the number.
            dv = new MemoryCapacityGibibyteValue();
            return isParsed;
        }

        /// <summary>
        /// Tries to parse the string to  value. 
        /// </summary>
        /// <param name="s">The String.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <param name="preferences">The parsing preferences.</param>
        /// <param name="dv">The memory capacity.</param>
        /// <returns>A value indicating whether <paramref name="s"/> was successfully parsed.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MemoryCapacityGibibyteValue dv)
        {
            DimValue value;
            // This is the same flow as the overload above, with culture and preferences forwarded
            // to the parser.
            var isParsed = DimValue.TryParse(s, provider, preferences, MemoryCapacityGibibyteUnit.Instance.Id, out value);
            if (isParsed)
            {
                dv = (MemoryCapacityGibibyteValue)value;
                return isParsed;
            }
            dv = new MemoryCapacityGibibyteValue();
            return isParsed;
        }

        /// <summary>
        /// Parses the string to .
        /// </summary>
        /// <param name="s">The String.</param>
        /// <returns>The <see cref="MemoryCapacityGibibyteValue"/> from string.</returns>
        public static MemoryCapacityGibibyteValue Parse(string s)
        {
            // Unlike TryParse, failures surface as exceptions. A parsed value of another dimension
            // fails at the cast with InvalidCastException.
            return (MemoryCapacityGibibyteValue)DimValue.Parse(s, MemoryCapacityGibibyteUnit.Instance.Id);
        }

        /// <summary>
        /// Parses the string to .
        /// </summary>
        /// <param name="s">The String.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <param name="preferences">The parsing preferences.</param>
        /// <returns>The <see cref="MemoryCapacityGibibyteValue"/> from string.</returns>
        public static MemoryCapacityGibibyteValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The preferences may be null, and that null is passed on to DimValue.Parse as is.
            return (MemoryCapacityGibibyteValue)DimValue.Parse(s, MemoryCapacityGibibyteUnit.Instance.Id, provider, preferences);
        }

        #endregion
        #region Fields

        /// <summary>
        /// A <see cref = "MemoryCapacityGibibyteValue" /> instance representing a value of zero.
        /// </summary>
        public static readonly MemoryCapacityGibibyteValue Zero = new MemoryCapacityGibibyteValue(0f);

        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="MemoryCapacityGibibyteValue"/> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        public MemoryCapacityGibibyteValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MemoryCapacityGibibyteValue" /> struct.
        /// </summary>
        /// <param name="s">The String.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <param name="preferences">The parsing preferences.</param>
        public MemoryCapacityGibibyteValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var value = DimValue.Parse(s, (DimUnitId)MemoryCapacityUnit.Gibibyte, provider, preferences);
            // This conversion keeps the invariant that Value is always in gibibytes. Example: text
            // stating 2048 MiB stores 2.
            Value = value.ConvertTo((DimUnitId) MemoryCapacityUnit.Gibibyte).Value;
        }


        #endregion
        #region Properties

        /// <summary>
        /// Gets the double value.
        /// </summary>
        /// <value>The double value.</value>
        public double Value { get; set; }

        /// <summary>
        /// Gets the  unit.
        /// </summary>
        /// <value>The  unit.</value>
        public MemoryCapacityUnit Unit
        {
            // The unit is constant, which is why no unit field is stored or serialized.
            get { return MemoryCapacityUnit.Gibibyte; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit object comes from the shared repository, looked up by the fixed unit id.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }
        #endregion
        #region Abs
        /// <summary>
        /// Returns a new  that represents the absolute value of the current value.
        /// </summary>
        /// <returns>A new  that represents the absolute value of the current value.</returns>
        public MemoryCapacityGibibyteValue Abs()
        {
            return new MemoryCapacityGibibyteValue(Math.Abs(Value));
        }
        #endregion
        #region ToStandardUnit
        /// <summary>
        /// Converts the current  to standard unit.
        /// </summary>
        /// <returns>The converted <see cref="MemoryCapacityValue"/>.</returns>
        public MemoryCapacityValue ToStandardUnit()
        {
            // If gibibyte is already the standard unit, the value is returned without conversion.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (MemoryCapacityValue)this;
            // Otherwise bit is used as the standard memory capacity unit.
            return (MemoryCapacityValue)DimUnitConverter.Convert(this, (DimUnitId)MemoryCapacityUnit.Bit);
        }
        #endregion
        #region ConvertTo + helpers
        /// <summary>
        /// Converts the  to the specified unit.
        /// </summary>
        /// <param name="unit">The unit.</param>
        /// <returns>The converted <see cref="MemoryCapacityValue"/>.</returns>
        public MemoryCapacityValue ConvertTo(MemoryCapacityUnit unit)
        {
            // The result is a general MemoryCapacityValue, because the target unit can be anything
            // other than gibibytes.
            return (MemoryCapacityValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Determines whether this instance can convert its value to the specified unit.
        /// </summary>
        /// <param name="dimUnitId">The <see cref="dimUnitId"/>.</param>
        /// <returns>
        /// true if this instance can convert its value to the specified unit; otherwise, false.
        /// </returns>
         public bool CanConvertTo(DimUnitId dimUnitId)
         {
            // Only the unit ids are checked here. The stored number plays no part in the answer.
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
         }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The interface form returns whatever unit was asked for, boxed as IDimValue.
            return DimUnitConverter.Convert(this, dimUnitId);
        }
        #endregion
        #region AutoSelectUnit
        /// <summary>
        /// Returns this value unchanged, since its unit is fixed.
        /// </summary>
        /// <param name="preferredSystem">The unit system to prefer over any other system in selection of the output value (unit).</param>
        /// <returns>This value.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // A fixed-unit type cannot switch units, so the preferred system is ignored.
            return this; 
        }
        #endregion
        #region CompareTo

        /// <summary>
        /// Compares the current value to the specified value.
        /// </summary>
        /// <param name="other">The object to compare.</param>
        /// <returns>-1, 0 or 1</returns>
        public int CompareTo(object other)
        {
            // Null and values that are not dimensional values compare as equal (0) instead of
            // throwing. Sorting mixed collections can therefore place them anywhere.
            if (!(other is IDimValue)) return 0;
            // The other value is wrapped as a DimValue so the comparison can handle values in
            // other units.
            var value = new DimValue((IDimValue)other);
            if ((DimValue)this < value)
                return -1;
            if ((DimValue)this > value)
                return 1;
            // Reached for equal values, and also when neither < nor > holds, for example when NaN
            // is involved.
            return 0;
        }

        #endregion
        #region Equals + GetHashCode

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Equality is delegated to DimValue with the raw object. Whether a boxed instance of
            // this struct counts as equal is decided by DimValue.Equals.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue as Equals, so equal values hash alike.
            return ((DimValue)this).GetHashCode();
        }

        #endregion
        #region ToString + hidden methods

        /// <summary>
        /// Returns a string that represents the current value.
        /// </summary>
        /// <returns>A string that represents the current value.</returns>
        public override string ToString()
        {
            // Every ToString overload passes true to DimValue. Keep that flag the same across all
            // of them so the outputs stay consistent.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Returns a string that represents the current object using the specified formatting information.
        /// </summary>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <param name="preferences">The unit preferences to use for formatting.</param>
        /// <returns>
        /// A string that represents the current object using the specified formatting information.
        /// </returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }
        

        /// <summary>
        /// Converts the numeric value of the current object to its equivalent string representation
        /// using the specified format.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <returns>
        /// The string representation of the current object as specified by <paramref name="format"/>.
        /// </returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }


        /// <summary>Converts the numeric value of the current object to its equivalent string representation using the specified culture-specific format information.</summary>
        /// <param name="format">A numeric format string.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <returns>The string representation of the current object as specified by <paramref name="format"/> 
        /// and <paramref name="provider"/>.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Converts the numeric value of the current object to its equivalent string representation 
        /// using the specified format and culture-specific format information.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <param name="preferences">The unit preferences to use for formatting.</param>
        /// <returns>
        /// The string representation of the current object as specified by <paramref name="format"/> 
        /// and <paramref name="provider"/>.
        /// </returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Returns a string that represents the current object without any conversion of its internal value.
        /// </summary>
        /// <returns>
        /// A string that represents the current object without any conversion of its internal value.
        /// </returns>
        public string ToInvariantAsIsString()
        {
            // This is the string SerValue writes, so changing its format affects stored data.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion
        #region IConvertible Implementation
        TypeCode System.IConvertible.GetTypeCode()
        {
            // Object is returned because no primitive type code fits. Convert.ChangeType therefore
            // sends most requests to ToType.
            return TypeCode.Object;
        }

        bool System.IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Of the primitive conversions, only string and double are supported. Every other
            // target throws.
            throw new NotSupportedException();
        }

        byte System.IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        char System.IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        DateTime System.IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        decimal System.IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        short System.IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        int System.IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        long System.IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        sbyte System.IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        float System.IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        string System.IConvertible.ToString(IFormatProvider provider)
        {
            // This uses the unit-aware ToString overload with no preferences.
            return ToString(provider);
        }

        UInt16 System.IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        UInt32 System.IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        UInt64 System.IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        double System.IConvertible.ToDouble(IFormatProvider provider)
        {
            // The raw number in gibibytes is returned, without its unit.
            return Value;
        }

        object System.IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The requested types are checked in order, and an exact type match is required.
            // Derived or wrapped types fall through to the repository lookup.
            if (conversionType == typeof (MemoryCapacityValue))
                return (MemoryCapacityValue) this;
            if (conversionType == typeof (double))
                return ((System.IConvertible) this).ToDouble(provider);
            if (conversionType == typeof (DimValue))
                return (DimValue) this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this; // instances of this type are full fledged DimValues
            IDimUnit dimUnit;
            // This accepts any registered fixed-unit memory type. The target must have a
            // constructor taking one double, or Activator throws.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.MemoryCapacity)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
            // Types that are unregistered or belong to another dimension are not supported.
            throw new NotSupportedException();
        }

        #endregion

        #region DataContract members

        /// <summary>
        /// The raw double is not serialized; this private string member takes its place under the
        /// name "Value". The text includes the unit, so stored data says what unit the number is
        /// in.
        /// </summary>
        [DataMember(Name = "Value")] string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // The invariant culture keeps the decimal separator independent of the machine's
                // culture. Parsing by dimension lets data written in any memory unit load.
                var dv = DimValue.Parse(value, Dimension.MemoryCapacity, CultureInfo.InvariantCulture);
                // Rescaling on load keeps Value in gibibytes. Example: a stored value of 1 TiB
                // loads as 1024.
                Value = dv.ConvertTo((DimUnitId) Unit).Value;
            }
        }

        #endregion
    }
}
