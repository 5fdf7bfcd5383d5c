using System;
using System.Linq;
using System.Xml.Serialization;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Standard value-type port of the statically defined dimensional value type "Sampling Rate/terasample/s".
	/// </summary>
	[Serializable]
    [DataContract(Namespace="http://melnotro.com/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(SamplingRateTerasamplePerSecondValueTypeConverter))]
 	public struct SamplingRateTerasamplePerSecondValue : IDimValue, IComparable, IFormattable, IConvertible
	{

	    #region "Conversion operators to DimValue"

        /// <summary>
        /// Widening to the generic DimValue keeps the fixed terasample/s unit id, so no magnitude
        /// changes and no information is lost.
        /// </summary>
        public static implicit operator DimValue(SamplingRateTerasamplePerSecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicit because it can fail: any DimValue outside the SamplingRate dimension throws
        /// InvalidCastException instead of being silently reinterpreted.
        /// </summary>
        public static explicit operator SamplingRateTerasamplePerSecondValue(DimValue value)
	    {
	        // The dimension check must come before ConvertTo, because the converter is only
	        // meaningful between units of the same dimension.
	        if (value.DimUnit.Dimension != Dimension.SamplingRate)
	            throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.SamplingRate));

            // Convert to this units (if necessary), and then extract double value 
            return new SamplingRateTerasamplePerSecondValue(value.ConvertTo(SamplingRateUnit.TerasamplePerSecond).Value);
	    }

	    #endregion // "Conversion operators to DimValue"

        #region "Conversion operators to other dimensional value types"

        /// <summary>
        /// Implicit because this struct's unit is always a valid SamplingRateUnit, so the general
        /// type can hold it unchanged.
        /// </summary>
        public static implicit operator SamplingRateValue(SamplingRateTerasamplePerSecondValue value)
        {
            return new SamplingRateValue (value.Value, value.Unit);
        }

        /// <summary>
        /// Also implicit, yet it rescales: a value of 500 in a per-second unit a thousand times
        /// smaller than terasample/s becomes 0.5 here, and precision can suffer for very small or
        /// very large magnitudes.
        /// </summary>
        public static implicit operator SamplingRateTerasamplePerSecondValue(SamplingRateValue value)
        {
            return new SamplingRateTerasamplePerSecondValue(value.ConvertTo(SamplingRateUnit.TerasamplePerSecond).Value);
        }

        #endregion // "Conversion operators to other dimensional value types"

		#region "Conversion operators to and from double"

		/// <summary>
		/// Drops the unit; the double is always in terasamples per second, so callers mixing types
		/// through double lose the scale.
		/// </summary>
		public static implicit operator double(SamplingRateTerasamplePerSecondValue value)
		{
			return value.Value;
		}

		/// <summary>
		/// A bare double is taken as already in terasamples per second; no conversion is applied.
		/// </summary>
		public static implicit operator SamplingRateTerasamplePerSecondValue(double value)
		{
			return new SamplingRateTerasamplePerSecondValue(value);
		}

		#endregion // "Conversion operators to and from double"

		#region "Comparison operators"

		/// <summary>
		/// Equality and ordering go through DimValue so that the same rule applies as for generic
		/// values; the struct fields are never compared directly.
		/// </summary>
		public static bool operator ==(SamplingRateTerasamplePerSecondValue left, SamplingRateTerasamplePerSecondValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(SamplingRateTerasamplePerSecondValue left, SamplingRateTerasamplePerSecondValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(SamplingRateTerasamplePerSecondValue left, SamplingRateTerasamplePerSecondValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(SamplingRateTerasamplePerSecondValue left, SamplingRateTerasamplePerSecondValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(SamplingRateTerasamplePerSecondValue left, SamplingRateTerasamplePerSecondValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(SamplingRateTerasamplePerSecondValue left, SamplingRateTerasamplePerSecondValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		#endregion // "Comparison operators"

		#region "Unary operators"

		/// <summary>
		/// Negation keeps the unit, since this type has only one.
		/// </summary>
		public static SamplingRateTerasamplePerSecondValue operator -(SamplingRateTerasamplePerSecondValue dv)
		{
			return new SamplingRateTerasamplePerSecondValue(-dv.Value);
		}

		#endregion // "Unary operators"

		#region "Arithmetic operators"

		/// <summary>
		/// Add two values in the same units (use DimValue for implicit conversion)
		/// </summary>
		/// <param name="left">First operand</param>
		/// <param name="right">Second operand</param>
		/// <returns>The value of the first operand plus the value of the second operand in the same (as this) units</returns>
		public static SamplingRateTerasamplePerSecondValue operator +(SamplingRateTerasamplePerSecondValue left, SamplingRateTerasamplePerSecondValue right)
		{
			// We intentionally covert the resulting value to the units of the left operand, as this
			// may be more obvious to the user than converting to the standard units.
			return (SamplingRateTerasamplePerSecondValue)((DimValue)left + (DimValue)right);
		}

		/// <summary>
		/// Subtract one value from another in the same units (use DimValue for implicit conversion)
		/// </summary>
		/// <param name="left">First operand</param>
		/// <param name="right">Second operand</param>
		/// <returns>The value of the first operand minus the value of the second operand in the same (as this) units</returns>
		public static SamplingRateTerasamplePerSecondValue operator -(SamplingRateTerasamplePerSecondValue left, SamplingRateTerasamplePerSecondValue right)
		{
			// We intentionally covert the resulting value to the units of the left operand, as this
			// may be more obvious to the user than converting to the standard units.
			return (SamplingRateTerasamplePerSecondValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Multiplies a value by a scalar [double]
		/// </summary>
		/// <param name="left">The dimensional value</param>
		/// <param name="right">A scalar value to multiple</param>
		/// <returns>The product of the dimensional value (as this type) multiplied by the scalar.</returns>
		public static SamplingRateTerasamplePerSecondValue operator *(SamplingRateTerasamplePerSecondValue left, double right)
		{
			// Scalar product stays in terasample/s; overflow follows double rules and gives
			// infinity rather than throwing.
			return new SamplingRateTerasamplePerSecondValue(left.Value * right);
		}

		/// <summary>
		/// Multiplies a value by a scalar [double]
		/// </summary>
		/// <param name="left">The scalar</param>
		/// <param name="right">The dimensional value</param>
		/// <returns>The product of the scalar multiplied by the dimensional value (as this type).</returns>
		public static SamplingRateTerasamplePerSecondValue operator *(double left, SamplingRateTerasamplePerSecondValue right)
		{
			return new SamplingRateTerasamplePerSecondValue(left * right.Value);
		}

		/// <summary>
		/// Multiplies a value by another dimensional value, resulting in a combination unit
		/// </summary>
		/// <param name="left">The first value</param>
		/// <param name="right">The second value</param>
		/// <returns>The product of the two dimensional values, as a generic DimValue</returns>
		public static DimValue operator *(SamplingRateTerasamplePerSecondValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// Divides the value by a scalar [double]
		/// </summary>
		/// <param name="left">The dimensional value</param>
		/// <param name="right">A scalar value to divide by</param>
		/// <returns>The quotient of the the dimensional value (as this type) divided by the scalar.</returns>
		public static SamplingRateTerasamplePerSecondValue operator /(SamplingRateTerasamplePerSecondValue left, double right)
		{
			// Routed through DimValue and back, which re-runs the dimension check; dividing by
			// zero yields infinity or NaN per double rules, not an exception.
			return (SamplingRateTerasamplePerSecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// Divides a scalar [double] by the value
		/// </summary>
		/// <param name="left">The scalar value to divide</param>
		/// <param name="right">The dimensional value to divide by</param>
		/// <returns>The quotient of the the scalar value divided by the dimensional value, resulting in the inverse value</returns>
		public static DimValue operator /(double left, SamplingRateTerasamplePerSecondValue right)
		{
			// Sample -> Dimensionless/SamplingRate
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
		}

		/// <summary>
		/// Divides one value by another, resulting in a combination unit
		/// </summary>
		/// <param name="left">The first value (dividend)</param>
		/// <param name="right">The second value (divisor)</param>
		/// <returns>The quotient of the two dimensional values, as a generic DimValue</returns>
		public static DimValue operator /(SamplingRateTerasamplePerSecondValue left, DimValue right)
		{
			// Result dimension depends on the divisor, so it cannot be narrowed back to this type.
			return (DimValue)left / right;
		}

		#endregion // "Arithmetic operators"

		/// <summary>
		/// Parses a string to create a SamplingRateTerasamplePerSecondValue.  The string can 
		/// represent a standard double value, in which case the units are assumed to be the units
		/// of this type.  If the string represents a value with units, the dimension must match
		/// the dimension of the SamplingRateTerasamplePerSecondValue type.
		/// </summary>
		/// <remarks>
		/// NOTE: Unlike double.TryParse et al., this method currently does not support NumberStyles,
		/// we assume that the string conforms to the DimValue Parse and ToString general pattern.
		/// </remarks>
		/// <param name="s">The string to parse</param>
		/// <param name="dv">The dimensional value to populate.</param>
		/// <returns>true if successful in parsing the string; otherwise false.</returns>
		public static bool TryParse(string s, out SamplingRateTerasamplePerSecondValue dv)
		{
			DimValue tempDimValue;
			// The unit id given here is the default applied when the text carries no unit; a unit
			// in the text overrides it.
			bool result = DimValue.TryParse(s, SamplingRateTerasamplePerSecondUnit.Instance.Id, out tempDimValue);
			// On failure dv is left as the default struct (Value 0), so callers must check the
			// return value rather than the result.
			if (result)
				dv = (SamplingRateTerasamplePerSecondValue)tempDimValue;
			else
				dv = new SamplingRateTerasamplePerSecondValue();

			return result;
        }

		/// <summary>
		/// Parses a string to create a SamplingRateTerasamplePerSecondValue.  The string can 
		/// represent a standard double value, in which case the units are assumed to be the units
		/// of this type.  If the string represents a value with units, the dimension must match
		/// the dimension of the SamplingRateTerasamplePerSecondValue type.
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
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out SamplingRateTerasamplePerSecondValue dv)
        {
           DimValue tempDimValue;
           // Same default-unit rule as the shorter overload, with culture and preferences passed
           // through for number and unit parsing.
           bool result = DimValue.TryParse(s, provider, preferences, SamplingRateTerasamplePerSecondUnit.Instance.Id, out tempDimValue);
           if (result)
               dv = (SamplingRateTerasamplePerSecondValue)tempDimValue;
           else
               dv = new SamplingRateTerasamplePerSecondValue();

           return result;
        }
 
 		/// <summary>
		/// Parses a string to create a SamplingRateTerasamplePerSecondValue.  The string can 
		/// represent a standard double value, in which case the units are assumed to be the units
		/// of this type.  If the string represents a value with units, the dimension must match
		/// the dimension of the SamplingRateTerasamplePerSecondValue type.
		/// </summary>
		/// <param name="s">The string to parse</param>
		/// <returns>A new instance of the parsed value.</returns>
		public static SamplingRateTerasamplePerSecondValue Parse(string s)
		{
		    // Unlike TryParse, any parse or dimension failure surfaces as an exception.
		    return (SamplingRateTerasamplePerSecondValue)DimValue.Parse(s, SamplingRateTerasamplePerSecondUnit.Instance.Id);
        }

		/// <summary>
		/// Parses a string to create a SamplingRateTerasamplePerSecondValue.  The string can 
		/// represent a standard double value, in which case the units are assumed to be the units
		/// of this type.  If the string represents a value with units, the dimension must match
		/// the dimension of the SamplingRateTerasamplePerSecondValue type.
		/// </summary>
		/// <param name="s">The string to parse</param>
		/// <param name="provider">A "standard" IFormatProvider (CultureInfo, NumberFormatInfo, etc.) used for formatting</param>
		/// <param name="preferences">Optional dimensional value preferences, with overridding parsing options.  May be null.</param>
		/// <returns>A new instance of the parsed value.</returns>
		public static SamplingRateTerasamplePerSecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (SamplingRateTerasamplePerSecondValue)DimValue.Parse(s, SamplingRateTerasamplePerSecondUnit.Instance.Id, provider, preferences);
        }

		/// <summary>
		/// Initializes a new instance of a SamplingRateTerasamplePerSecondValue
		/// </summary>
		/// <param name="value">The value of the SamplingRateTerasamplePerSecondValue in the units of this instance.</param>
		public SamplingRateTerasamplePerSecondValue(double value)
		{
			this.Value = value;
		}

		public SamplingRateTerasamplePerSecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			DimValue tempDimValue = DimValue.Parse(s, (DimUnitId)SamplingRateUnit.TerasamplePerSecond, provider, preferences);
			// The parsed value is rescaled into terasample/s because this struct cannot store any
			// other unit.
			Value = tempDimValue.ConvertTo(SamplingRateUnit.TerasamplePerSecond).Value;
		}

		/// <summary>
		/// The constant zero magnitude value, can't use constructor in Attribute sub-classes :(
		/// </summary>
		public static readonly SamplingRateTerasamplePerSecondValue Zero = new SamplingRateTerasamplePerSecondValue(0.0);

		/// <summary>
		/// Gets the internal value.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Gets the statically typed Unit value.
		/// </summary>
		// ReSharper disable once MemberCanBePrivate.Global
		public SamplingRateUnit Unit
		{
			get
			{
				// Fixed unit: nothing in this struct stores a unit, so every instance is in
				// terasample/s.
				return SamplingRateUnit.TerasamplePerSecond;
			}
		}

		/// <summary>
		/// Serialized as invariant text with its unit, so the stored form does not depend on the
		/// current culture.
		/// </summary>
		[DataMember(Name="Value")]
		string SerValue
		{
			get { return ToInvariantAsIsString(); }
			set
			{
				// Reading back accepts any sampling-rate unit and rescales it, so data written
				// with another unit still loads.
				DimValue tempDimValue = DimValue.Parse(value, Dimension.SamplingRate, CultureInfo.InvariantCulture);
				Value = tempDimValue.ConvertTo(SamplingRateUnit.TerasamplePerSecond).Value;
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
                // Throws if the unit id has no entry in the repository.
                return DimUnitRepository.Units[(DimUnitId)Unit];
            }
        }

		/// <summary>
		/// Returns the absolute value of this instance.
		/// </summary>
		/// <returns>The absolute value</returns>
		public SamplingRateTerasamplePerSecondValue Abs()
        {
            // Keeps the unit; only the sign of the magnitude changes.
            return new SamplingRateTerasamplePerSecondValue(Math.Abs(Value));
        }

        /// <summary>
		/// Returns a new SamplingRateValue converted to the standard units for this unit dimension
		/// </summary>
		/// <returns></returns>
		public SamplingRateValue ToStandardUnit()
		{
			// Check if this is already in the standard unit, if so, return this...
			if (((IDimValue)this).DimUnit.IsStandard)
				return (SamplingRateValue)this;

			// Otherwise, ask the generic converter to convert it to the right units...
			return (SamplingRateValue) DimUnitConverter.Convert(this, SamplingRateUnit.SamplePerSecond);
		}

		/// <summary>
		/// Returns a new SamplingRateValue converted to a different unit.
		/// </summary>
		/// <param name="unit">The new unit that is the converison target</param>
		/// <returns>The converted unit</returns>
		public SamplingRateValue ConvertTo(SamplingRateUnit unit)
		{
			// The result is the general SamplingRateValue type, since the target unit need not be
			// terasample/s.
			return (SamplingRateValue) DimUnitConverter.Convert(this, unit);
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
			// Returns this instance unchanged: with a fixed unit there is no other unit to pick,
			// whatever the preferred system.
			return this;
        }

		#endregion // "IDimValue interface implementation"

		#region "IComparable implementation [for sorting]"

		public int CompareTo(Object other)
		{
			// Non-dimensional objects and null compare as equal (0) rather than throwing, so mixed
			// lists do not fail but may sort unpredictably.
			if (!(other is IDimValue))
				return 0;

			// Convert to a generic dimval and use the framework operator to determine comparison
			var otherDimVal = new DimValue((IDimValue) other);
			// Comparison uses DimValue operators, so values are compared across units after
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
			// Equality is delegated to DimValue; that it agrees with GetHashCode relies on
			// DimValue keeping the two consistent.
			return ((DimValue) this).Equals(obj);
		}

		public override int GetHashCode()
		{
			return ((DimValue) this).GetHashCode();
		}

		public override string ToString()
		{
			// Display form always includes the unit symbol.
			return ((DimValue) this).ToString(preventUnitConversion: true);
		}

		#endregion // "Object method overrides"

		#region "IFormattable"

		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue) this).ToString(provider, preferences, preventUnitConversion: true);
		}

		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format, preventUnitConversion: true);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
		}

		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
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
            // Uses the current instance's formatting with unit symbol, not a bare number.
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
            // This allows easy conversion of DUs to doubles (drops units, which is the pragmatic case)
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // These are checked for first, since they are more restrictive types (or more specific to what we
            // know for sure we can handle
            if (conversionType == typeof(SamplingRateValue))
                return (SamplingRateValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // If the conversion type is within our DU system, do a conversion and construct...
            IDimUnit duConversion;
			// Only types registered in the unit repository under the same dimension get here;
			// their constructor must accept a single double.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out duConversion) &&
                duConversion.Dimension == Dimension.SamplingRate)
            {
                var temp = DimUnitConverter.Convert(this, duConversion.Id).Value;
                // Converts to the target type's unit first, so the new instance gets a rescaled
                // magnitude, not the raw one.
                return Activator.CreateInstance(conversionType, temp);
            }

            // Any other target, including primitive numeric types other than double, is rejected.
            throw new NotSupportedException();
        }

        #endregion // "IConvertible implementation"
	}
}
