using System;
using System.Linq;
using System.Xml.Serialization;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Standard value-type port of the statically defined dimensional value type "Memory Capacity".
	/// </summary>
	[Serializable]
    [DataContract(Namespace="http://melnotro.com/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(MemoryCapacityValueTypeConverter))]
 	public struct MemoryCapacityValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region "Conversion operators to DimValue"

        /// <summary>
        /// Carries the instance's own unit, so a value in kilobytes stays in kilobytes as a
        /// DimValue.
        /// </summary>
        public static implicit operator DimValue(MemoryCapacityValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicit because it can fail on a foreign dimension; otherwise the unit is kept as is,
        /// with no rescaling.
        /// </summary>
        public static explicit operator MemoryCapacityValue(DimValue value)
	    {
	        if (value.DimUnit.Dimension != Dimension.MemoryCapacity)
	            throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.MemoryCapacity));

            // The unit id is cast straight to MemoryCapacityUnit, so the numeric unit ids must
            // match the enum values.
            return new MemoryCapacityValue(value.Value, (MemoryCapacityUnit)value.DimUnitId.UnitId);
        }

	    #endregion // "Conversion operators to DimValue"

		#region "Comparison operators"

		/// <summary>
		/// Operators compare after conversion through DimValue, so equal capacities in different
		/// units can compare equal.
		/// </summary>
		public static bool operator ==(MemoryCapacityValue left, MemoryCapacityValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(MemoryCapacityValue left, MemoryCapacityValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(MemoryCapacityValue left, MemoryCapacityValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(MemoryCapacityValue left, MemoryCapacityValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(MemoryCapacityValue left, MemoryCapacityValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(MemoryCapacityValue left, MemoryCapacityValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		#endregion // "Comparison operators"

		#region "Unary operators"

		public static MemoryCapacityValue operator -(MemoryCapacityValue dv)
		{
			// Negation keeps the operand's unit.
			return new MemoryCapacityValue(-dv.Value, dv.Unit);
		}

		#endregion // "Unary operators"

		#region "Arithmetic operators"

		/// <summary>
		/// Add two values in the same units (use DimValue for implicit conversion)
		/// </summary>
		/// <param name="left">First operand</param>
		/// <param name="right">Second operand</param>
		/// <returns>The value of the first operand plus the value of the second operand in the same (as this) units</returns>
		public static MemoryCapacityValue operator +(MemoryCapacityValue left, MemoryCapacityValue right)
		{
			// We intentionally covert the resulting value to the units of the left operand, as this
			// may be more obvious to the user than converting to the standard units.
			return (MemoryCapacityValue)((DimValue)left + (DimValue)right);
		}

		/// <summary>
		/// Subtract one value from another in the same units (use DimValue for implicit conversion)
		/// </summary>
		/// <param name="left">First operand</param>
		/// <param name="right">Second operand</param>
		/// <returns>The value of the first operand minus the value of the second operand in the same (as this) units</returns>
		public static MemoryCapacityValue operator -(MemoryCapacityValue left, MemoryCapacityValue right)
		{
			// We intentionally covert the resulting value to the units of the left operand, as this
			// may be more obvious to the user than converting to the standard units.
			return (MemoryCapacityValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Multiplies a value by a scalar [double]
		/// </summary>
		/// <param name="left">The dimensional value</param>
		/// <param name="right">A scalar value to multiple</param>
		/// <returns>The product of the dimensional value (as this type) multiplied by the scalar.</returns>
		public static MemoryCapacityValue operator *(MemoryCapacityValue left, double right)
		{
			// Scalar products keep the value's own unit; only the magnitude scales.
			return new MemoryCapacityValue(left.Value * right, left.Unit);
		}

		/// <summary>
		/// Multiplies a value by a scalar [double]
		/// </summary>
		/// <param name="left">The scalar</param>
		/// <param name="right">The dimensional value</param>
		/// <returns>The product of the scalar multiplied by the dimensional value (as this type).</returns>
		public static MemoryCapacityValue operator *(double left, MemoryCapacityValue right)
		{
			return new MemoryCapacityValue(left * right.Value, right.Unit);
		}

		/// <summary>
		/// Multiplies a value by another dimensional value, resulting in a combination unit
		/// </summary>
		/// <param name="left">The first value</param>
		/// <param name="right">The second value</param>
		/// <returns>The product of the two dimensional values, as a generic DimValue</returns>
		public static DimValue operator *(MemoryCapacityValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// Divides the value by a scalar [double]
		/// </summary>
		/// <param name="left">The dimensional value</param>
		/// <param name="right">A scalar value to divide by</param>
		/// <returns>The quotient of the the dimensional value (as this type) divided by the scalar.</returns>
		public static MemoryCapacityValue operator /(MemoryCapacityValue left, double right)
		{
			// The round trip through DimValue keeps the left operand's unit and re-checks the
			// dimension.
			return (MemoryCapacityValue)new DimValue(left.Value  / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// Divides a scalar [double] by the value
		/// </summary>
		/// <param name="left">The scalar value to divide</param>
		/// <param name="right">The dimensional value to divide by</param>
		/// <returns>The quotient of the the scalar value divided by the dimensional value, resulting in the inverse value</returns>
		public static DimValue operator /(double left, MemoryCapacityValue right)
		{
			// A scalar divided by a capacity is no longer a capacity, so the result stays a
			// generic DimValue.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
		}

		/// <summary>
		/// Divides one value by another, resulting in a combination unit
		/// </summary>
		/// <param name="left">The first value (dividend)</param>
		/// <param name="right">The second value (divisor)</param>
		/// <returns>The quotient of the two dimensional values, as a generic DimValue</returns>
		public static DimValue operator /(MemoryCapacityValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		#endregion // "Arithmetic operators"

		/// <summary>
		/// Parses a string to create a MemoryCapacityValue.  The string can 
		/// represent a standard double value, in which case the units are in
		/// the standard unit (Bit).  If the string represents a value with units, the 
		/// dimension must be convertible to the dimension of the MemoryCapacityValue type.
		/// </summary>
		/// <remarks>
		/// NOTE: Unlike double.TryParse et al., this method currently does not support NumberStyles,
		/// we assume that the string conforms to the DimValue Parse and ToString general pattern.
		/// </remarks>
		/// <param name="s">The string to parse</param>
		/// <param name="dv">The dimensional value to populate.</param>
		/// <returns>true if successful in parsing the string; otherwise false.</returns>
		public static bool TryParse(string s, out MemoryCapacityValue dv)
		{
			DimValue tempDimValue;
			// Passing only the dimension means a number without a unit is read in the standard
			// unit (Bit), as the summary states.
			bool result = DimValue.TryParse(s, Dimension.MemoryCapacity, out tempDimValue);
			// On failure dv is the default struct, whose Unit is the enum's zero value, so the
			// result must not be used without checking the return.
			if (result)
				dv = (MemoryCapacityValue)tempDimValue;
			else
				dv = new MemoryCapacityValue();

			return result;
		}

		/// <summary>
		/// Parses a string to create a MemoryCapacityValue.  The string can 
        /// represent a standard double value, in which case the units are 
        /// those given by the unit parameter.  If the string represents a value
		/// with units, the dimension must be convertible to the dimension of
        /// the MemoryCapacityValue type.
		/// </summary>
		/// <remarks>
		/// NOTE: Unlike double.TryParse et al., this method currently does not support NumberStyles,
		/// we assume that the string conforms to the DimValue Parse and ToString general pattern.
		/// </remarks>
		/// <param name="s">The string to parse</param>
        /// <param name="unit">The unit to use the number is not tagged with a dimension.</param>
		/// <param name="dv">The dimensional value to populate.</param>
		/// <returns>true if successful in parsing the string; otherwise false.</returns>
		public static bool TryParse(string s, MemoryCapacityUnit unit, out MemoryCapacityValue dv)
		{
			DimValue tempDimValue;
			// Here the caller's unit is the default, not Bit; a unit written in the text still
			// takes precedence.
			bool result = DimValue.TryParse(s, (DimUnitId)unit, out tempDimValue);
			if (result)
				dv = (MemoryCapacityValue)tempDimValue;
			else
				dv = new MemoryCapacityValue();

			return result;
		}

		/// <summary>
		/// Parses a string to create a MemoryCapacityValue.  The string can 
		/// represent a standard double value, in which case the standard units are assumed.  
		/// If the string represents a value with units, the dimension must match
		/// the dimension of the MemoryCapacityValue type.
		/// </summary>
		/// <remarks>
		/// NOTE: This method currently does not take a NumberStyle parameter, instead it uses the
		/// "general" NumberStyle for currency and decimal fractions (see http://msdn.microsoft.com/en-us/library/dwhawy9k.aspx).
		/// </remarks>
		/// <param name="s">The string to parse</param>
		/// <param name="provider">A "standard" IFormatProvider (CultureInfo, NumberFormatInfo, etc.) used for formatting</param>
		/// <param name="preferences">Optional dimensional value preferences, with overridding parsing options.  May be null.</param>
		/// <param name="dv">The dimensional value to populate.</param>
		/// <returns>true if successful in parsing the string; otherwise false.</returns>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MemoryCapacityValue dv)
        {
           DimValue tempDimValue;
           // Culture-aware variant of the dimension-only overload; numbers without a unit are read
           // in the standard unit.
           bool result = DimValue.TryParse(s, provider, preferences, Dimension.MemoryCapacity, out tempDimValue);
           if (result)
               dv = (MemoryCapacityValue)tempDimValue;
           else
               dv = new MemoryCapacityValue();

           return result;
       }
 
		/// <summary>
		/// Parses a string to create a MemoryCapacityValue.  The string can 
		/// represent a standard double value, in which case the units are assumed to be the units
		/// of this type.  If the string represents a value with units, the dimension must match
		/// the dimension of the MemoryCapacityValue type.
		/// </summary>
		/// <remarks>
		/// NOTE: This method currently does not take a NumberStyle parameter, instead it uses the
		/// "general" NumberStyle for currency and decimal fractions (see http://msdn.microsoft.com/en-us/library/dwhawy9k.aspx).
		/// </remarks>
		/// <param name="s">The string to parse</param>
		/// <param name="provider">A "standard" IFormatProvider (CultureInfo, NumberFormatInfo, etc.) used for formatting</param>
		/// <param name="preferences">Optional dimensional value preferences, with overridding parsing options.  May be null.</param>
        /// <param name="unit">The unit to use the number is not tagged with a dimension.</param>
		/// <param name="dv">The dimensional value to populate.</param>
		/// <returns>true if successful in parsing the string; otherwise false.</returns>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, MemoryCapacityUnit unit, out MemoryCapacityValue dv)
        {
           DimValue tempDimValue;
           // Culture-aware variant of the unit-default overload.
           bool result = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out tempDimValue);
           if (result)
               dv = (MemoryCapacityValue)tempDimValue;
           else
               dv = new MemoryCapacityValue();

           return result;
       }
 
		/// <summary>
		/// Parses a string to create a MemoryCapacityValue.  The string can 
		/// represent a standard double value, in which case standard units are assumed.  
		/// If the string represents a value with units, the dimension must match
		/// the dimension of the MemoryCapacityValue type.
		/// </summary>
		/// <param name="s">The string to parse</param>
		/// <returns>A new instance of the parsed value.</returns>
		public static MemoryCapacityValue Parse(string s)
		{
		    // Throws on failure, unlike TryParse; a number without a unit becomes bits.
		    return (MemoryCapacityValue)DimValue.Parse(s, Dimension.MemoryCapacity);
        }

		/// <summary>
		/// Parses a string to create a MemoryCapacityValue.  The string can 
		/// represent a standard double value, in which case the units are in
		/// the standard unit (Bit).  If the string represents a value with units, the dimension 
		/// must be convertible to the dimension of the MemoryCapacityValue type.
		/// </summary>
		/// <param name="s">The string to parse</param>
        /// <param name="unit">The unit to use the number is not tagged with a dimension.</param>
		/// <returns>A new instance of the parsed value.</returns>
		public static MemoryCapacityValue Parse(string s, MemoryCapacityUnit unit)
		{
		    // Throws on failure; a number without a unit is taken in the given unit.
		    return (MemoryCapacityValue)DimValue.Parse(s, (DimUnitId)unit);
        }

		/// <summary>
		/// Parses a string to create a MemoryCapacityValue.  The string can 
		/// represent a standard double value, in which case the units are assumed to be the units
		/// of this type.  If the string represents a value with units, the dimension must match
		/// the dimension of the MemoryCapacityValue type.
		/// </summary>
		/// <param name="s">The string to parse</param>
		/// <param name="provider">A "standard" IFormatProvider (CultureInfo, NumberFormatInfo, etc.) used for formatting</param>
		/// <param name="preferences">Optional dimensional value preferences, with overridding parsing options.  May be null.</param>
		/// <returns>A new instance of the parsed value.</returns>
		public static MemoryCapacityValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Culture-aware Parse with the standard unit as default.
            return (MemoryCapacityValue)DimValue.Parse(s, Dimension.MemoryCapacity, provider, preferences);
        }

		/// <summary>
		/// Parses a string to create a MemoryCapacityValue.  The string can 
		/// represent a standard double value, in which case the units are 
		/// those given by the unit parameter.  If the string represents a value
		/// with units, the dimension must be convertible to the dimension of
		/// the MemoryCapacityValue type.
		/// </summary>
		/// <param name="s">The string to parse</param>
		/// <param name="provider">A "standard" IFormatProvider (CultureInfo, NumberFormatInfo, etc.) used for formatting</param>
		/// <param name="preferences">Optional dimensional value preferences, with overridding parsing options.  May be null.</param>
		/// <param name="unit">The unit to use the number is not tagged with a dimension.</param>
		/// <returns>A new instance of the parsed value.</returns>
		public static MemoryCapacityValue Parse(string s, MemoryCapacityUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Culture-aware Parse with the given unit as default.
            return (MemoryCapacityValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

		/// <summary>
		/// Initializes a new instance of a MemoryCapacityValue
		/// </summary>
		/// <param name="value">The value of the MemoryCapacityValue in the units of this instance.</param>
		/// <param name="unit">The statically typed Unit value.</param>
		public MemoryCapacityValue(double value, MemoryCapacityUnit unit)

		{
			// No validation: any magnitude, including NaN and negatives, is stored as given.
			this.Value = value;
			this.Unit = unit;
		}

				/// <summary>
		/// Initializes a new instance of a MemoryCapacityValue from a string.
		/// </summary>
		/// <param name="s">The string to parse</param>
		/// <param name="provider">The format provider for the given string</param>
		/// <param name="preferences">Additional parsing preferences</param>
		public MemoryCapacityValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			// The parsed unit is kept, not normalized, so "2 KB" stays in its parsed unit.
			DimValue tempDimValue = DimValue.Parse(s, Dimension.MemoryCapacity, provider, preferences);
			Value = tempDimValue.Value;
			Unit = (MemoryCapacityUnit)tempDimValue.DimUnitId.UnitId;
		}

		/// <summary>
		/// The constant zero magnitude value, can't use constructor in Attribute sub-classes :(
		/// </summary>
		public static readonly MemoryCapacityValue Zero = new MemoryCapacityValue(0.0, MemoryCapacityUnit.Bit);

		/// <summary>
		/// Gets the internal value.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Gets the statically typed Unit value.
		/// </summary>
		public MemoryCapacityUnit Unit { get; set; }

		/// <summary>
		/// Serialized as invariant text including the unit, so the unit round-trips with the value.
		/// </summary>
		[DataMember(Name="Value")]
		string SerValue
		{
			get { return ToInvariantAsIsString(); }
			set
			{
				// The unit is taken from the text, so deserialized values keep the unit they were
				// written with.
				DimValue tempDimValue = DimValue.Parse(value, Dimension.MemoryCapacity, CultureInfo.InvariantCulture);
				Unit = (MemoryCapacityUnit)tempDimValue.DimUnitId.UnitId;
				Value = tempDimValue.Value;
			}
		}

        #region "IDimValue interface implementation"

        DimUnitId IDimValue.DimUnitId
        {
            get
            {
                return (DimUnitId) Unit;
            }
        }

        IDimUnit IDimValue.DimUnit
        {
            get
            {
                // Throws if the Unit value has no entry in the repository, for example a default
                // struct whose zero unit is not registered.
                return DimUnitRepository.Units[(DimUnitId)Unit];
            }
        }

		/// <summary>
		/// Returns the absolute value of this instance.
		/// </summary>
		/// <returns>The absolute value</returns>
		public MemoryCapacityValue Abs()
        {
			// Keeps the unit; only the sign changes.
			return new MemoryCapacityValue(Math.Abs(Value), Unit);
        }

        /// <summary>
		/// Returns a new MemoryCapacityValue converted to the standard units for this unit dimension
		/// </summary>
		/// <returns></returns>
		public MemoryCapacityValue ToStandardUnit()
		{
			// Check if this is already in the standard unit, if so, return this...
			if (((IDimValue)this).DimUnit.IsStandard)
				return this;

			// Otherwise, ask the generic converter to convert it to the right units...
			return (MemoryCapacityValue) DimUnitConverter.Convert(this, MemoryCapacityUnit.Bit);
		}

		/// <summary>
		/// Returns a new MemoryCapacityValue converted to a different unit.
		/// </summary>
		/// <param name="unit">The new unit that is the converison target</param>
		/// <returns>The converted unit</returns>
		public MemoryCapacityValue ConvertTo(MemoryCapacityUnit unit)
		{
			// Conversion goes through DimUnitConverter, which must support the requested unit of
			// this dimension.
			return (MemoryCapacityValue) DimUnitConverter.Convert(this, unit);
		}

		/// <summary>
		/// Determines whether the specified unit is convertible to this instance
		/// </summary>
		/// <param name="dimUnitId">The unit to tests for convertibility</param>
		/// <returns>True if the specified unit is convertible</returns>
		/// <remarks>This allows comparable unit dimensions to be converted to each other.</remarks>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert((DimUnitId) this.Unit, dimUnitId);
		}


		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}

		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// Unlike the sampling-rate type, this unit is variable, so the converter may choose a
			// larger or smaller unit for the preferred system.
			return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
        }

		#endregion // "IDimValue interface implementation"

		#region "IComparable implementation [for sorting]"

		public int CompareTo(Object other)
		{
			// Non-dimensional objects and null compare as equal (0) rather than throwing.
			if (!(other is IDimValue))
				return 0;

			// Convert to a generic dimval and use the framework operator to determine comparison
			var otherDimVal = new DimValue((IDimValue) other);
			// Cross-unit comparison: 8 bits and 1 byte go through the DimValue operators after
			// conversion.
			if ((DimValue)this < otherDimVal) return -1;
			if ((DimValue)this > otherDimVal) return 1;
			return 0;
		}

		#endregion // "IComparable implementation [for sorting]"

		#region "Object method overrides"

		// "The implementation of the default version of GetHashCode compares
		// the values of objects by reflecting over all fields. For this reason,
		// keep the number and size of fields under about four machine words
		// (this only applies to the default version of GetHashCode). Do not
		// defer these comparisons until after the objects have been determined
		// to contain the same reference."
		//   - http://msdn.microsoft.com/en-us/library/2dts52z7(vs.71).aspx#Y1763

		public override bool Equals(object obj)
		{
			// Equality delegated to DimValue, so it follows the same cross-unit rules as the
			// operators.
			return ((DimValue) this).Equals(obj);
		}

		public override int GetHashCode()
		{
			return ((DimValue) this).GetHashCode();
		}

		public override string ToString()
		{
			// Unlike the sampling-rate type, no useUnitSymbol flag is passed, so DimValue's
			// default decides the unit label.
			return ((DimValue) this).ToString();
		}

		#endregion // "Object method overrides"

		#region "IFormattable"

		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue) this).ToString(provider, preferences: preferences);
		}

		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider);
		}

		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences);
		}

		public string ToInvariantAsIsString()
		{
			return ((DimValue)this).ToInvariantAsIsString();
		}

		#endregion // "IFormattable"

		#region "IConvertible implementation"

		TypeCode IConvertible.GetTypeCode()
        {
            // Returning object is specifically required by the ChangeType method since we support the interface.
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

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Throws, unlike the sampling-rate type: with a variable unit, a bare double would be
            // ambiguous.
            throw new NotSupportedException();
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // These are checked for first, since they are more restrictive types (or more specific to what we
            // know for sure we can handle
            if (conversionType == typeof(MemoryCapacityValue))
                return this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // If the conversion type is within our DU system, do a conversion and construct...
            IDimUnit duConversion;
			// Only registered value types of the memory-capacity dimension are built, and they
			// must have a constructor taking one double.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out duConversion) &&
                duConversion.Dimension == Dimension.MemoryCapacity)
            {
                // The magnitude is converted to the target type's unit before construction.
                var temp = DimUnitConverter.Convert(this, duConversion.Id).Value;
                return Activator.CreateInstance(conversionType, temp);
            }

            // Every other target type is rejected.
            throw new NotSupportedException();
        }

        #endregion // "IConvertible implementation"
    }
}
