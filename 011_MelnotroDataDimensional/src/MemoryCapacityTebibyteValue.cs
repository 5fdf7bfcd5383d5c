using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a memory capacity value in Tebibyte.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(MemoryCapacityTebibyteValueTypeConverter))]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    public struct MemoryCapacityTebibyteValue : IDimValue, IComparable
        , IFormattable
        , System.IConvertible 
    {
        #region Unit conversions

        /// <summary>
        /// Performs an implicit cast from <see cref="MemoryCapacityTebibyteValue"/> to <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator DimValue(MemoryCapacityTebibyteValue value)
        {
            // The fixed unit is carried along, so any code working on DimValue still reads the
            // number as tebibytes.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Performs an explicit cast from <see cref="DimValue"/> to <see cref="MemoryCapacityTebibyteValue"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The result of the conversion.</returns>
        /// <exception cref="System.InvalidCastException">When <paramref name="value"/> is not a memoryCapacity.</exception>
        public static explicit operator MemoryCapacityTebibyteValue(DimValue value)
        {
            // Only memory capacity values are accepted. Values of any other dimension throw here,
            // before any rescaling is attempted.
            if (value.DimUnit.Dimension != Dimension.MemoryCapacity)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits,
                                                             value.DimUnit, Dimension.MemoryCapacity));
            // Values in other memory units are rescaled, so the stored number is always in
            // tebibytes. Example: 2048 GiB becomes 2.
            return new MemoryCapacityTebibyteValue(value.ConvertTo((DimUnitId)MemoryCapacityUnit.Tebibyte).Value);
        }

        /// <summary>
        /// Performs an implicit cast from <see cref="MemoryCapacityTebibyteValue" /> to <see cref="MemoryCapacityValue"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator MemoryCapacityValue(MemoryCapacityTebibyteValue value)
        {
            // The number and the fixed unit are passed through as they are. No rescaling happens
            // when widening.
            return new MemoryCapacityValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Performs an implicit cast from <see cref="MemoryCapacityValue"/> to <see cref="MemoryCapacityTebibyteValue" />.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator MemoryCapacityTebibyteValue(MemoryCapacityValue value)
        {
            // A general value in any memory unit is converted to tebibytes first. Copying its raw
            // number would misread values given in other units.
            return new MemoryCapacityTebibyteValue(value.ConvertTo(MemoryCapacityUnit.Tebibyte).Value);
        }

        /// <summary>
        /// Performs an implicit cast from <see cref="MemoryCapacityTebibyteValue"/> to <see cref="double"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator double(MemoryCapacityTebibyteValue value)
        {
            // The number returned is in tebibytes. It no longer carries its unit.
            return value.Value;
        }


        /// <summary>
        /// Performs an implicit cast from <see cref="double"/> to <see cref="MemoryCapacityTebibyteValue" />.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator MemoryCapacityTebibyteValue(double value)
        {
            // The double is taken as a count of tebibytes. It is not converted.
            return new MemoryCapacityTebibyteValue(value);
        }



        #endregion
        #region Operators

        /// <summary>
        /// Determines whether the specified values are equal.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True when the values are equal.</returns>
        public static bool operator ==(MemoryCapacityTebibyteValue left, MemoryCapacityTebibyteValue right)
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
        public static bool operator !=(MemoryCapacityTebibyteValue left, MemoryCapacityTebibyteValue right)
        {
            // This mirrors == so both operators agree for every pair.
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Determines whether the left value is smaller than the right value.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static bool operator <(MemoryCapacityTebibyteValue left, MemoryCapacityTebibyteValue right)
        {
            // All ordering operators go through DimValue so they match == and CompareTo.
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Determines whether the left value is smaller than or equal to the right value.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static bool operator <=(MemoryCapacityTebibyteValue left, MemoryCapacityTebibyteValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Determines whether the left value is greater than the right value.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static bool operator >(MemoryCapacityTebibyteValue left, MemoryCapacityTebibyteValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Determines whether the left value is greater than or equal to the right value.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static bool operator >=(MemoryCapacityTebibyteValue left, MemoryCapacityTebibyteValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Unary minus.
        /// </summary>
        /// <param name="dv">The memory capacity.</param>
        /// <returns>The unary minus result.</returns>
        public static MemoryCapacityTebibyteValue operator -(MemoryCapacityTebibyteValue dv)
        {
            // Both operands share one unit, so negating the number is enough.
            return new MemoryCapacityTebibyteValue(-dv.Value);
        }

        /// <summary>
        /// Adds the specified left.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static MemoryCapacityTebibyteValue operator +(MemoryCapacityTebibyteValue left, MemoryCapacityTebibyteValue right)
        {
            // The sum goes through DimValue and is cast back, which rescales to tebibytes if
            // another memory unit comes back.
            return (MemoryCapacityTebibyteValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtracts the specified left.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static MemoryCapacityTebibyteValue operator -(MemoryCapacityTebibyteValue left, MemoryCapacityTebibyteValue right)
        {
            // Same path as addition. A negative result is kept and is not clamped at zero.
            return (MemoryCapacityTebibyteValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplies by value represented as double.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static MemoryCapacityTebibyteValue operator *(MemoryCapacityTebibyteValue left, double right)
        {
            // Only the number is scaled and the unit stays tebibytes. Example: 3 TiB * 2 gives 6
            // TiB.
            return new MemoryCapacityTebibyteValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies by value represented as double.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static MemoryCapacityTebibyteValue operator *(double left, MemoryCapacityTebibyteValue right)
        {
            // Commutative twin of the operator above.
            return new MemoryCapacityTebibyteValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies the specified left.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static DimValue operator *(MemoryCapacityTebibyteValue left, DimValue right)
        {
            // The result may belong to another dimension, so it is returned as a general DimValue.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divides by value represented as double.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static MemoryCapacityTebibyteValue operator /(MemoryCapacityTebibyteValue left, double right)
        {
            // The quotient is wrapped in this unit and cast back, so the dimension check still
            // runs. Dividing by zero gives infinity or NaN under double rules.
            return (MemoryCapacityTebibyteValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Divides a value represented as double by this value.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static DimValue operator /(double left, MemoryCapacityTebibyteValue right)
        {
            // The number is made dimensionless, so the quotient has inverse memory capacity. It
            // cannot be this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
        
        /// <summary>
        /// Divides by the specified dimensional value.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        public static DimValue operator /(MemoryCapacityTebibyteValue left, DimValue right)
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
        public static bool TryParse(string s, out MemoryCapacityTebibyteValue dv)
        {
            DimValue value;
            // This type's unit id is passed to the parser along with the text.
            var isParsed = DimValue.TryParse(s, MemoryCapacityTebibyteUnit.Instance.Id, out value);
            // Only a successful parse is cast. The cast throws for values that are not memory
            // capacities.
            if (isParsed)
            {
                dv = (MemoryCapacityTebibyteValue)value;
                return isParsed;
            }
            // On failure the out value is the default struct with Value 0. Check the return value
            // rather than the number.
            dv = new MemoryCapacityTebibyteValue();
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
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MemoryCapacityTebibyteValue dv)
        {
            DimValue value;
            // This is the same flow as the overload above, with culture and preferences forwarded.
            var isParsed = DimValue.TryParse(s, provider, preferences, MemoryCapacityTebibyteUnit.Instance.Id, out value);
            if (isParsed)
            {
                dv = (MemoryCapacityTebibyteValue)value;
                return isParsed;
            }
            dv = new MemoryCapacityTebibyteValue();
            return isParsed;
        }

        /// <summary>
        /// Parses the string to .
        /// </summary>
        /// <param name="s">The String.</param>
        /// <returns>The <see cref="MemoryCapacityTebibyteValue"/> from string.</returns>
        public static MemoryCapacityTebibyteValue Parse(string s)
        {
            // Failures surface as exceptions. A value of another dimension fails at the cast.
            return (MemoryCapacityTebibyteValue)DimValue.Parse(s, MemoryCapacityTebibyteUnit.Instance.Id);
        }

        /// <summary>
        /// Parses the string to .
        /// </summary>
        /// <param name="s">The String.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <param name="preferences">The parsing preferences.</param>
        /// <returns>The <see cref="MemoryCapacityTebibyteValue"/> from string.</returns>
        public static MemoryCapacityTebibyteValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The preferences may be null, and that null is passed on to DimValue.Parse as is.
            return (MemoryCapacityTebibyteValue)DimValue.Parse(s, MemoryCapacityTebibyteUnit.Instance.Id, provider, preferences);
        }

        #endregion
        #region Fields

        /// <summary>
        /// A <see cref = "MemoryCapacityTebibyteValue" /> instance representing a value of zero.
        /// </summary>
        public static readonly MemoryCapacityTebibyteValue Zero = new MemoryCapacityTebibyteValue(0f);

        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="MemoryCapacityTebibyteValue"/> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        public MemoryCapacityTebibyteValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MemoryCapacityTebibyteValue" /> struct.
        /// </summary>
        /// <param name="s">The String.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <param name="preferences">The parsing preferences.</param>
        public MemoryCapacityTebibyteValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var value = DimValue.Parse(s, (DimUnitId)MemoryCapacityUnit.Tebibyte, provider, preferences);
            // This keeps the invariant that Value is always in tebibytes. Example: text stating
            // 512 GiB stores 0.5.
            Value = value.ConvertTo((DimUnitId) MemoryCapacityUnit.Tebibyte).Value;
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
            // The unit is constant, so no unit field exists or is serialized.
            get { return MemoryCapacityUnit.Tebibyte; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit object is looked up in the shared repository by the fixed id.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }
        #endregion
        #region Abs
        /// <summary>
        /// Returns a new  that represents the absolute value of the current value.
        /// </summary>
        /// <returns>A new  that represents the absolute value of the current value.</returns>
        public MemoryCapacityTebibyteValue Abs()
        {
            return new MemoryCapacityTebibyteValue(Math.Abs(Value));
        }
        #endregion
        #region ToStandardUnit
        /// <summary>
        /// Converts the current  to standard unit.
        /// </summary>
        /// <returns>The converted <see cref="MemoryCapacityValue"/>.</returns>
        public MemoryCapacityValue ToStandardUnit()
        {
            // If tebibyte is already the standard unit, the value is returned without conversion.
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
            // The result is a general MemoryCapacityValue, because the target unit can differ from
            // tebibytes.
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
            // Only the unit ids are checked here, never the stored number.
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
         }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The interface form returns the requested unit, boxed as IDimValue.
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
            // Null and values that are not dimensional compare as 0 instead of throwing.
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
            // Equality is delegated to DimValue with the raw object, so DimValue.Equals decides
            // how boxed values are treated.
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
            // of them.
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
            // The raw number in tebibytes is returned, without its unit.
            return Value;
        }

        object System.IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The requested types are checked in order, and an exact type match is required.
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
        /// This private string member is serialized as "Value" in place of the raw double. The text
        /// carries its unit.
        /// </summary>
        [DataMember(Name = "Value")] string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // The invariant culture keeps parsing independent of the machine's culture.
                // Parsing by dimension lets data stored in any memory unit load.
                var dv = DimValue.Parse(value, Dimension.MemoryCapacity, CultureInfo.InvariantCulture);
                // Rescaling on load keeps Value in tebibytes. Example: a stored value of 1024 GiB
                // loads as 1.
                Value = dv.ConvertTo((DimUnitId) Unit).Value;
            }
        }

        #endregion
    }
}
