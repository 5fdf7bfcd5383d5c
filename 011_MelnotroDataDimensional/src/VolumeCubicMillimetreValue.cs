using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

// ReSharper disable once CheckNamespace
namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Volume value that uses VolumeCubicMillimetreUnit as its default unit.
    /// </summary>
	[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(VolumeCubicMillimetreValueTypeConverter))]
	[Serializable]
	public struct VolumeCubicMillimetreValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region Implicit and explicit cast operators

		/// <summary>
		/// Performs an implicit conversion from VolumeCubicMillimetreValue to DimValue.
		/// </summary>
		/// <param name="value">A value.</param>
		/// <returns></returns>
		public static implicit operator DimValue(VolumeCubicMillimetreValue value)
		{
			return new DimValue(value.Value, value.Unit);
		}

        /// <summary>
        /// Performs an explicit conversion from DimValue to VolumeCubicMillimetreValue.
        /// </summary>
        /// <param name="value">A value.</param>
        /// <returns></returns>
        /// <exception cref="InvalidCastException"></exception>
        public static explicit operator VolumeCubicMillimetreValue(DimValue value)
        {
            // Any volume unit passes this check and is converted below. A value of another
            // dimension throws InvalidCastException, with a message naming the source unit and the
            // volume dimension.
            if (value.DimUnit.Dimension != Dimension.Volume)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Volume));
            }
            // Only the converted number is kept, so the source unit is lost. For example, 2 cm³
            // becomes a Value of 2000 in cubic millimetres.
            return new VolumeCubicMillimetreValue(value.ConvertTo(VolumeUnit.CubicMillimetre).Value);
        }

		/// <summary>
		/// Performs an implicit conversion from VolumeCubicMillimetreValue to VolumeValue.
		/// </summary>
		/// <param name="value">A value.</param>
		/// <returns></returns>
		public static implicit operator VolumeValue(VolumeCubicMillimetreValue value)
		{
			return new VolumeValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Performs an implicit conversion from VolumeValue to VolumeCubicMillimetreValue.
		/// </summary>
		/// <param name="value">A value.</param>
		/// <returns></returns>
		public static implicit operator VolumeCubicMillimetreValue(VolumeValue value)
		{
			// This is implicit, but it still converts. A VolumeValue in any volume unit is
			// rescaled to cubic millimetres, not copied number for number.
			return new VolumeCubicMillimetreValue(value.ConvertTo(VolumeUnit.CubicMillimetre).Value);
		}

        /// <summary>
        /// Performs an implicit conversion from VolumeCubicMillimetreValue to double.
        /// </summary>
        /// <param name="value">A value.</param>
        /// <returns></returns>
        public static implicit operator double(VolumeCubicMillimetreValue value)
        {
            // The bare number is in cubic millimetres. The unit is dropped, so a caller mixing
            // this with a double read in another unit gets a wrong result with no error.
            return value.Value;
        }

        /// <summary>
        /// Performs an implicit conversion from double to VolumeCubicMillimetreValue.
        /// </summary>
        /// <param name="value">A value.</param>
        /// <returns></returns>
        public static implicit operator VolumeCubicMillimetreValue(double value)
		{
			// The double is taken as cubic millimetres as it stands, and no conversion happens.
			return new VolumeCubicMillimetreValue(value);
		}

		#endregion
		#region Operators

		/// <summary>Implements the operator ==.</summary>
		/// <param name="left">Left-hand side value to be compared.</param>
		/// <param name="right">Right-hand side value to be compared.</param>
		/// <returns>Returns true if the values are equal, false otherwise.</returns>
		public static bool operator ==(VolumeCubicMillimetreValue left, VolumeCubicMillimetreValue right)
		{
			// Equality is defined by DimValue. The right operand converts implicitly, so all six
			// comparison operators follow DimValue's rules rather than a raw double comparison of
			// Value.
			return (DimValue)left == right;
		}

		/// <summary>Implements the operator !=.</summary>
		/// <param name="left">Left-hand side value to be compared.</param>
		/// <param name="right">Right-hand side value to be compared.</param>
		/// <returns>Returns true if the values are not equal, false otherwise.</returns>
		public static bool operator !=(VolumeCubicMillimetreValue left, VolumeCubicMillimetreValue right)
		{
			return (DimValue)left != right;
		}

		/// <summary>Implements the operator &lt;.</summary>
		/// <param name="left">Left-hand side of the value being compared.</param>
		/// <param name="right">Right-hand side of the value being compared.</param>
		/// <returns>Returns true if left is smaller than right, false otherwise.</returns>
		public static bool operator <(VolumeCubicMillimetreValue left, VolumeCubicMillimetreValue right)
		{
			return (DimValue)left < right;
		}

		/// <summary>Implements the operator &lt;=.</summary>
		/// <param name="left">Left-hand side of the value being compared.</param>
		/// <param name="right">Right-hand side of the value being compared.</param>
		/// <returns>Returns true if left is smaller than or equal to right, false otherwise.</returns>
		public static bool operator <=(VolumeCubicMillimetreValue left, VolumeCubicMillimetreValue right)
		{
			return (DimValue)left <= right;
		}

		/// <summary>Implements the operator &gt;.</summary>
		/// <param name="left">Left-hand side of the value being compared.</param>
		/// <param name="right">Right-hand side of the value being compared.</param>
		/// <returns>Returns true if left is larger than right, false otherwise.</returns>
		public static bool operator >(VolumeCubicMillimetreValue left, VolumeCubicMillimetreValue right)
		{
			return (DimValue)left > right;
		}

		/// <summary>Implements the operator &gt;=.</summary>
		/// <param name="left">Left-hand side of the value being compared.</param>
		/// <param name="right">Right-hand side of the value being compared.</param>
		/// <returns>Returns true if left is larger than or equal to right, false otherwise.</returns>
		public static bool operator >=(VolumeCubicMillimetreValue left, VolumeCubicMillimetreValue right)
		{
			return (DimValue)left >= right;
		}


        /// <summary>Implements the unary operator -.</summary>
        /// <param name="dv">Dimensional value.</param>
        /// <returns>Returns a new value which has the sign information reversed.</returns>
        public static VolumeCubicMillimetreValue operator -(VolumeCubicMillimetreValue dv)
        {
            // Negation stays in the fixed unit, so no round trip through DimValue is needed.
            return new VolumeCubicMillimetreValue(-dv.Value);
        }

        /// <summary>Implements the operator +.</summary>
        /// <param name="left">First Value.</param>
        /// <param name="right">Second Value.</param>
        /// <returns>Returns the result of the addition.</returns>
        public static VolumeCubicMillimetreValue operator +(VolumeCubicMillimetreValue left, VolumeCubicMillimetreValue right)
        {
            // The sum is computed as DimValue and then cast back. The cast converts the result
            // into cubic millimetres and repeats the volume dimension check.
            return (VolumeCubicMillimetreValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>Implements the operator -.</summary>
        /// <param name="left">First Value.</param>
        /// <param name="right">Second Value.</param>
        /// <returns>Returns the result of the subtraction.</returns>
        public static VolumeCubicMillimetreValue operator -(VolumeCubicMillimetreValue left, VolumeCubicMillimetreValue right)
        {
            return (VolumeCubicMillimetreValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>Implements the operator *.</summary>
        /// <param name="left">Left-hand side of the operator.</param>
        /// <param name="right">Right-hand side of the operator.</param>
        /// <returns>Result of the operation.</returns>
        public static VolumeCubicMillimetreValue operator *(VolumeCubicMillimetreValue left, double right)
        {
            // Scaling by a plain number keeps the unit. For example, 250 mm³ × 2 gives 500 mm³.
            // Double arithmetic applies, so NaN and infinity pass straight through.
            return new VolumeCubicMillimetreValue(left.Value * right);
        }

		/// <summary>Implements the operator *.</summary>
		/// <param name="left">Left-hand side of the operator.</param>
		/// <param name="right">Right-hand side of the operator.</param>
		/// <returns></returns>
		public static VolumeCubicMillimetreValue operator *(double left, VolumeCubicMillimetreValue right)
        {   
			return new VolumeCubicMillimetreValue(left * right.Value);
		}

		/// <summary>Implements the operator *.</summary>
		/// <param name="left">Left-hand side of the operator.</param>
		/// <param name="right">Right-hand side of the operator.</param>
		/// <returns></returns>
		public static DimValue operator *(VolumeCubicMillimetreValue left, DimValue right)
        {
            // The result stays a DimValue because its dimension depends on the unit of the right
            // operand.
            return (DimValue)left * right;
		}

		/// <summary>Implements the operator /.</summary>
		/// <param name="left">Left-hand side of the operator.</param>
		/// <param name="right">Right-hand side of the operator.</param>
		/// <returns></returns>
		public static VolumeCubicMillimetreValue operator /(VolumeCubicMillimetreValue left, double right)
        {
            // Division by zero follows double rules: 5 / 0 gives +∞ and 0 / 0 gives NaN. The
            // result then goes through the explicit cast back to this type.
            return (VolumeCubicMillimetreValue)new DimValue(left.Value / right, left.Unit);
		}

		/// <summary>Implements the operator /.</summary>
		/// <param name="left">Left-hand side of the operator.</param>
		/// <param name="right">Right-hand side of the operator.</param>
		/// <returns></returns>
		public static DimValue operator /(double left, VolumeCubicMillimetreValue right)
        {
			// The number is wrapped as dimensionless so DimValue can divide it by a volume. The
			// result has an inverse-volume dimension and cannot be expressed as this type.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
		}

		/// <summary>Implements the operator /.</summary>
		/// <param name="left">Left-hand side of the operator.</param>
		/// <param name="right">Right-hand side of the operator.</param>
		/// <returns></returns>
		public static DimValue operator /(VolumeCubicMillimetreValue left, DimValue right)
        {
			// The result dimension depends on the divisor, so a DimValue is returned.
			return (DimValue)left / right;
		}

        #endregion
        #region Utility methods

        /// <summary>
        /// Parses a string to a decimal value and attempts to convert the value into standard unit.
        /// </summary>
        /// <param name="s">String to be parsed.</param>
        /// <param name="dv">Result value (if successful).</param>
        /// <returns>true if parsing successful, false otherwise.</returns>
        public static bool TryParse(string s, out VolumeCubicMillimetreValue dv)
		{
			DimValue dimValue;
			// The cubic millimetre unit id is handed to DimValue.TryParse along with the text.
			var success = DimValue.TryParse(s, VolumeCubicMillimetreUnit.Instance.Id, out dimValue);
			if (success)
			{
				// The explicit cast converts the parsed value into cubic millimetres.
				dv = (VolumeCubicMillimetreValue)dimValue;
				return success;
			}
			
            // On failure the out value is the default, which is 0 mm³ because the unit is fixed.
            dv = default(VolumeCubicMillimetreValue);
			return success;
		}

		/// <summary>
		/// Parses a string to a decimal value and attempts to convert the value into standard unit.
		/// </summary>
		/// <param name="s">String to be parsed.</param>
		/// <param name="provider">Format provider.</param>
		/// <param name="preferences">User preferences.</param>
		/// <param name="dv">Result value (if successful).</param>
		/// <returns>true if parsing successful, false otherwise.</returns>
		public static bool TryParse(string s,  IFormatProvider provider, IDimPreferences preferences, out VolumeCubicMillimetreValue dv)
		{
			DimValue dimValue;
			// The provider and preferences are passed through unchanged, so culture and user
			// settings decide how the text is read.
			var success = DimValue.TryParse(s, provider, preferences, VolumeCubicMillimetreUnit.Instance.Id, out dimValue);
			if (success)
			{
				dv = (VolumeCubicMillimetreValue)dimValue;
				return success;
			}
			
            dv = default(VolumeCubicMillimetreValue);
			return success;
		}

        /// <summary>
        /// Parse the specified string to a DimValue object.
        /// If either of the user preferences is not specified, the value currently selected in the user settings is used.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <returns>Volume value.</returns>
        /// <exception cref="ValueParseException"></exception>
        /// <exception cref="UnknownUnitException"></exception>
        public static VolumeCubicMillimetreValue Parse(string s)
		{
			// The explicit cast converts the parsed value to cubic millimetres. It throws
			// InvalidCastException if the parsed value is not a volume.
			return (VolumeCubicMillimetreValue)DimValue.Parse(s, VolumeCubicMillimetreUnit.Instance.Id);
		}

        /// <summary>
        /// Parse the specified string to a DimValue object respecting the provider's, current user's and the specified preferences.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="provider">Provider according to which the string is to be parsed.</param>
        /// <param name="preferences">Preferences according to which the string is to be parsed.</param>
        /// <returns>Volume value.</returns>
        /// <exception cref="ValueParseException"></exception>
        /// <exception cref="UnknownUnitException"></exception>
        public static VolumeCubicMillimetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			// Preferences may be null here. The cast back applies the same volume check as the
			// parameterless overload.
			return (VolumeCubicMillimetreValue)DimValue.Parse(s, VolumeCubicMillimetreUnit.Instance.Id, provider, preferences);
		}
		#endregion
		#region Public static members

		/// <summary>
		/// Zero value
		/// </summary>
		public static readonly VolumeCubicMillimetreValue Zero = new VolumeCubicMillimetreValue(0);

		#endregion
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="VolumeCubicMillimetreValue"/> struct.
		/// </summary>
		/// <param name="value">The value.</param>
		public VolumeCubicMillimetreValue(double value) : this()
		{
			// The chained this() zero-initialises the struct before the auto-property setter runs,
			// which lets the setter be called inside a struct constructor.
			Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VolumeCubicMillimetreValue"/> struct.
		/// </summary>
		/// <param name="s">The string to parse as a value.</param>
		/// <param name="provider">Format provider.</param>
		/// <param name="preferences">User preferences.</param>
		public VolumeCubicMillimetreValue(string s, [CanBeNull] IFormatProvider provider = null, [CanBeNull] IDimPreferences preferences = null)
            : this()
		{
			var dimValue = DimValue.Parse(s, (DimUnitId)VolumeUnit.CubicMillimetre, provider, preferences);
			// Only the number in cubic millimetres is stored.
			Value = dimValue.ConvertTo(VolumeUnit.CubicMillimetre).Value;
		}
		#endregion
		#region Public Properties

		/// <summary>Gets or sets the value.</summary>
		/// <value>The value.</value>
		public double Value { get; set; }
		
		#endregion
		#region Interface properties
		/// <summary>
		/// Gets the unit of this value.
		/// </summary>
		/// <value>Volume unit.</value>
		public VolumeUnit Unit
		{
			get
		    {
		        // No field stores a unit. Value is always read as cubic millimetres, which every
		        // conversion and operator here depends on.
		        return VolumeUnit.CubicMillimetre;
		    }
		}

        DimUnitId IDimValue.DimUnitId
        {
            // The VolumeUnit is converted implicitly to the DimUnitId.
            get { return Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit object is looked up in the repository on every access.
            get { return DimUnitRepository.Units[Unit]; }
        }
		#endregion
		#region Public methods


		/// <summary>
		/// Returns absolute value of this value.
		/// </summary>
		public VolumeCubicMillimetreValue Abs()
		{
			return new VolumeCubicMillimetreValue(Math.Abs(Value));
		}

		

        /// <summary>
        /// Converts the value to standard unit.
        /// </summary>
        /// <returns>Converted value.</returns>
        public VolumeValue ToStandardUnit()
        {
            // If the repository marks this unit as standard, the value is returned as it is.
            if ((this as IDimValue).DimUnit.IsStandard)
            {
                return (VolumeValue)this;
            }

            // Otherwise the value is converted to cubic metres through the converter.
            return (VolumeValue) DimUnitConverter.Convert(this, VolumeUnit.CubicMetre);
        }

		/// <summary>
		/// Converts the value to specified unit.
		/// </summary>
		/// <param name="unit">Unit to convert to.</param>
		/// <returns>Converted value.</returns>
		public VolumeValue ConvertTo(VolumeUnit unit)
		{
			// The returned VolumeValue carries the requested unit, not cubic millimetres.
			return (VolumeValue) DimUnitConverter.Convert(this, unit);
		}

        /// <summary>
        /// Indicates whether this value can be converted into the specified unit.
        /// </summary>
        /// <param name="dimUnitId">Unit ID.</param>
        /// <returns>true if conversion is possible, false otherwise.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The converter decides whether the conversion is possible, based on the fixed unit.
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The converter result is returned as IDimValue, so its runtime type is whatever
            // DimUnitConverter produces.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed for this type, so the preferred system is ignored and the value is
            // returned unchanged.
            return this;
        }

		#endregion
		#region Object/value comparison

        /// <summary>CompareTo</summary>
        /// <param name="other">The value to compare to.</param>
        /// <returns>An indication of how the values compare.</returns>
        public int CompareTo(object other)
        {
            // Any object that is not an IDimValue, including null, falls through to the 0 result
            // below.
            var otherDimValue = other as IDimValue;
            if (otherDimValue == null) return 0;
            // Wrapping the other value in a DimValue lets the mixed-type comparison operators
            // below run with this value converted implicitly.
            var otherDimValue2 = new DimValue(otherDimValue);
			if (this < otherDimValue2)
            {
                return -1;
            }

            if (this > otherDimValue2)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>Determines whether the specified System.Object is equal to the current instance.</summary>
        /// <param name="obj">The System.Object to compare with the current instance.</param>
        /// <returns>true if the specified System.Object is equal to the current instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // Equality and hashing both go through DimValue, so values that compare equal there
            // share a hash code.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>Returns the hash code for this instance.</summary>
        /// <returns>A hash code for the current instance.</returns>
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
		}
 		#endregion
		#region Formatting string

        /// <summary>Returns a System.String that represents the current instance.</summary>
        /// <returns>A System.String that represents the current instance.</returns>
        public override string ToString()
		{
			// Every formatting overload delegates to DimValue and passes the same trailing flag.
			return ((DimValue)this).ToString(true);
		}

		/// <summary>Returns a System.String that represents the current instance.</summary>
        /// <param name="provider">The format provider, or null if the current culture is to be used.</param>
        /// <param name="preferences">User preferences to be used when formatting.</param>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
			// This overload passes preferences through and may receive null for them.
			return ((DimValue)this).ToString(provider, preferences, true);
		}

        /// <summary>Returns a System.String that represents the current instance.</summary>
        /// <param name="format">The format.</param>
        public string ToString(string format)
        { 
			return ((DimValue)this).ToString(format, true);
		}

        /// <summary>Returns a System.String that represents the current instance.</summary>
        /// <param name="format">The format.</param>
        /// <param name="provider">The format provider, or null if the current culture is to be used.</param>
        public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, true);
		}

		/// <summary>Returns a System.String that represents the current instance.</summary>
		/// <param name="format">The format.</param>
		/// <param name="provider">The format provider, or null if the current culture is to be used.</param>
		/// <param name="preferences">User preferences to be used when formatting.</param>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, true);
 		}

		/// <summary>
		/// Gets a string representation of this value as is. This can be used to save the value to a known format (e.g. XML or other serialization).
		/// </summary>
		public string ToInvariantAsIsString()
		{
			// This text is what SerValue writes, and SerValue reads it back with the invariant
			// culture.
			return ((DimValue)this).ToInvariantAsIsString();
		}
 		#endregion
		#region IConvertible

        /// <summary>Returns the System.TypeCode for this instance.</summary>
        /// <returns>System.TypeCode.Object.</returns>		
		TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }

        /// <summary>Not supported.</summary>
        /// <returns>Not supported.</returns>
		bool IConvertible.ToBoolean(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

        /// <summary>Not supported.</summary>
        /// <returns>Not supported.</returns>
		byte IConvertible.ToByte(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

        /// <summary>Not supported.</summary>
        /// <returns>Not supported.</returns>
		char IConvertible.ToChar(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

        /// <summary>Not supported.</summary>
        /// <returns>Not supported.</returns>
		DateTime IConvertible.ToDateTime(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

        /// <summary>Not supported.</summary>
        /// <returns>Not supported.</returns>
		decimal IConvertible.ToDecimal(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

        /// <summary>Not supported.</summary>
        /// <returns>Not supported.</returns>
		short IConvertible.ToInt16(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

        /// <summary>Not supported.</summary>
        /// <returns>Not supported.</returns>
		int IConvertible.ToInt32(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

        /// <summary>Not supported.</summary>
        /// <returns>Not supported.</returns>
		long IConvertible.ToInt64(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

        /// <summary>Not supported.</summary>
        /// <returns>Not supported.</returns>
		sbyte IConvertible.ToSByte(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

        /// <summary>Not supported.</summary>
        /// <returns>Not supported.</returns>
		float IConvertible.ToSingle(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

        /// <summary>Returns a System.String that represents this instance.</summary>
		/// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information.</param>
		/// <returns>A System.String that represents this instance.</returns>
		string IConvertible.ToString(IFormatProvider provider)
		{
			// Preferences are left null here.
			return ToString(provider);
		}

        /// <summary>Not supported.</summary>
        /// <returns>Not supported.</returns>
		ushort IConvertible.ToUInt16(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

        /// <summary>Not supported.</summary>
        /// <returns>Not supported.</returns>
		uint IConvertible.ToUInt32(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

        /// <summary>Not supported.</summary>
        /// <returns>Not supported.</returns>
		ulong IConvertible.ToUInt64(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

        /// <summary>ToDouble</summary>
        /// <returns>The converted value.</returns>
		double IConvertible.ToDouble(IFormatProvider provider)
		{
			// The number is returned in cubic millimetres, with no conversion.
			return Value;
		}

        /// <summary>ToType</summary>
        /// <param name="conversionType">Type to convert to.</param>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>Converted value.</returns>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// The known dimensional types are checked first. A request for IDimValue gets a boxed
			// DimValue.
			if (conversionType == typeof(VolumeValue)) return (VolumeValue)this;
			if (conversionType == typeof(double)) return (this as IConvertible).ToDouble(provider);
			if (conversionType == typeof(DimValue)) return (DimValue)this;
			if (conversionType == typeof(IDimValue)) return (DimValue)this;

			IDimUnit dimensionlessUnit;
			// Only types registered in UnitsByType whose unit is a volume are accepted.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimensionlessUnit) && dimensionlessUnit.Dimension == Dimension.Volume)
			{
			    // The target type must have a constructor taking a single double. That double is
			    // the value converted into the registered unit.
			    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimensionlessUnit.Id).Value);
			}

			// Every other target type is rejected.
			throw new NotSupportedException();
		}
 		#endregion

		#region Serialization value

        /// <summary>
        /// Gets/sets the value as string. Used by serialization.
        /// </summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
			get
            {
				// The value is serialised as invariant text rather than a bare double, so the unit
				// travels with it.
				return ToInvariantAsIsString();
 			}
            set
            {
				// On read, any volume unit in the text is accepted and parsed with the invariant
				// culture, independent of the current culture. The result is converted into cubic
				// millimetres.
				var dv = DimValue.Parse(value, Dimension.Volume, CultureInfo.InvariantCulture);
				Value = dv.ConvertTo(VolumeUnit.CubicMillimetre).Value;
			}
		}
 		#endregion
	}
}
