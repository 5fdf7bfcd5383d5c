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
    /// Volume value that uses VolumeCubicMilUnit as its default unit.
    /// </summary>
	[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(VolumeCubicMilValueTypeConverter))]
	[Serializable]
	public struct VolumeCubicMilValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region Implicit and explicit cast operators

		/// <summary>
		/// Performs an implicit conversion from VolumeCubicMilValue to DimValue.
		/// </summary>
		/// <param name="value">A value.</param>
		/// <returns></returns>
		public static implicit operator DimValue(VolumeCubicMilValue value)
		{
			return new DimValue(value.Value, value.Unit);
		}

        /// <summary>
        /// Performs an explicit conversion from DimValue to VolumeCubicMilValue.
        /// </summary>
        /// <param name="value">A value.</param>
        /// <returns></returns>
        /// <exception cref="InvalidCastException"></exception>
        public static explicit operator VolumeCubicMilValue(DimValue value)
        {
            // Only a volume passes this check, and then it is rescaled to cubic mils. Any other
            // dimension throws InvalidCastException, with a message naming the offending unit.
            if (value.DimUnit.Dimension != Dimension.Volume)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Volume));
            }
            // The result keeps only the number in cubic mils, so the source unit is gone after the
            // cast.
            return new VolumeCubicMilValue(value.ConvertTo(VolumeUnit.CubicMil).Value);
        }

		/// <summary>
		/// Performs an implicit conversion from VolumeCubicMilValue to VolumeValue.
		/// </summary>
		/// <param name="value">A value.</param>
		/// <returns></returns>
		public static implicit operator VolumeValue(VolumeCubicMilValue value)
		{
			return new VolumeValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Performs an implicit conversion from VolumeValue to VolumeCubicMilValue.
		/// </summary>
		/// <param name="value">A value.</param>
		/// <returns></returns>
		public static implicit operator VolumeCubicMilValue(VolumeValue value)
		{
			// Although this cast is implicit, it converts the value from whatever volume unit it
			// carries into cubic mils.
			return new VolumeCubicMilValue(value.ConvertTo(VolumeUnit.CubicMil).Value);
		}

        /// <summary>
        /// Performs an implicit conversion from VolumeCubicMilValue to double.
        /// </summary>
        /// <param name="value">A value.</param>
        /// <returns></returns>
        public static implicit operator double(VolumeCubicMilValue value)
        {
            // The double is in cubic mils. With the unit dropped, nothing stops it being mixed
            // with numbers in other units.
            return value.Value;
        }

        /// <summary>
        /// Performs an implicit conversion from double to VolumeCubicMilValue.
        /// </summary>
        /// <param name="value">A value.</param>
        /// <returns></returns>
        public static implicit operator VolumeCubicMilValue(double value)
		{
			// A plain double is read as cubic mils without any conversion.
			return new VolumeCubicMilValue(value);
		}

		#endregion
		#region Operators

		/// <summary>Implements the operator ==.</summary>
		/// <param name="left">Left-hand side value to be compared.</param>
		/// <param name="right">Right-hand side value to be compared.</param>
		/// <returns>Returns true if the values are equal, false otherwise.</returns>
		public static bool operator ==(VolumeCubicMilValue left, VolumeCubicMilValue right)
		{
			// The comparison rules come from DimValue, with the right operand converted
			// implicitly. All six comparison operators share this behaviour.
			return (DimValue)left == right;
		}

		/// <summary>Implements the operator !=.</summary>
		/// <param name="left">Left-hand side value to be compared.</param>
		/// <param name="right">Right-hand side value to be compared.</param>
		/// <returns>Returns true if the values are not equal, false otherwise.</returns>
		public static bool operator !=(VolumeCubicMilValue left, VolumeCubicMilValue right)
		{
			return (DimValue)left != right;
		}

		/// <summary>Implements the operator &lt;.</summary>
		/// <param name="left">Left-hand side of the value being compared.</param>
		/// <param name="right">Right-hand side of the value being compared.</param>
		/// <returns>Returns true if left is smaller than right, false otherwise.</returns>
		public static bool operator <(VolumeCubicMilValue left, VolumeCubicMilValue right)
		{
			return (DimValue)left < right;
		}

		/// <summary>Implements the operator &lt;=.</summary>
		/// <param name="left">Left-hand side of the value being compared.</param>
		/// <param name="right">Right-hand side of the value being compared.</param>
		/// <returns>Returns true if left is smaller than or equal to right, false otherwise.</returns>
		public static bool operator <=(VolumeCubicMilValue left, VolumeCubicMilValue right)
		{
			return (DimValue)left <= right;
		}

		/// <summary>Implements the operator &gt;.</summary>
		/// <param name="left">Left-hand side of the value being compared.</param>
		/// <param name="right">Right-hand side of the value being compared.</param>
		/// <returns>Returns true if left is larger than right, false otherwise.</returns>
		public static bool operator >(VolumeCubicMilValue left, VolumeCubicMilValue right)
		{
			return (DimValue)left > right;
		}

		/// <summary>Implements the operator &gt;=.</summary>
		/// <param name="left">Left-hand side of the value being compared.</param>
		/// <param name="right">Right-hand side of the value being compared.</param>
		/// <returns>Returns true if left is larger than or equal to right, false otherwise.</returns>
		public static bool operator >=(VolumeCubicMilValue left, VolumeCubicMilValue right)
		{
			return (DimValue)left >= right;
		}


        /// <summary>Implements the unary operator -.</summary>
        /// <param name="dv">Dimensional value.</param>
        /// <returns>Returns a new value which has the sign information reversed.</returns>
        public static VolumeCubicMilValue operator -(VolumeCubicMilValue dv)
        {
            // The unit is fixed, so negating the number is enough.
            return new VolumeCubicMilValue(-dv.Value);
        }

        /// <summary>Implements the operator +.</summary>
        /// <param name="left">First Value.</param>
        /// <param name="right">Second Value.</param>
        /// <returns>Returns the result of the addition.</returns>
        public static VolumeCubicMilValue operator +(VolumeCubicMilValue left, VolumeCubicMilValue right)
        {
            // The sum is produced by DimValue. The explicit cast converts it back to cubic mils
            // and checks again that it is a volume.
            return (VolumeCubicMilValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>Implements the operator -.</summary>
        /// <param name="left">First Value.</param>
        /// <param name="right">Second Value.</param>
        /// <returns>Returns the result of the subtraction.</returns>
        public static VolumeCubicMilValue operator -(VolumeCubicMilValue left, VolumeCubicMilValue right)
        {
            return (VolumeCubicMilValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>Implements the operator *.</summary>
        /// <param name="left">Left-hand side of the operator.</param>
        /// <param name="right">Right-hand side of the operator.</param>
        /// <returns>Result of the operation.</returns>
        public static VolumeCubicMilValue operator *(VolumeCubicMilValue left, double right)
        {
            // Scaling keeps the cubic mil unit, so 40 cubic mils × 3 gives 120 cubic mils. NaN and
            // infinity follow double arithmetic.
            return new VolumeCubicMilValue(left.Value * right);
        }

		/// <summary>Implements the operator *.</summary>
		/// <param name="left">Left-hand side of the operator.</param>
		/// <param name="right">Right-hand side of the operator.</param>
		/// <returns></returns>
		public static VolumeCubicMilValue operator *(double left, VolumeCubicMilValue right)
        {   
			return new VolumeCubicMilValue(left * right.Value);
		}

		/// <summary>Implements the operator *.</summary>
		/// <param name="left">Left-hand side of the operator.</param>
		/// <param name="right">Right-hand side of the operator.</param>
		/// <returns></returns>
		public static DimValue operator *(VolumeCubicMilValue left, DimValue right)
        {
            // A DimValue is returned because the resulting dimension comes from the right
            // operand's unit.
            return (DimValue)left * right;
		}

		/// <summary>Implements the operator /.</summary>
		/// <param name="left">Left-hand side of the operator.</param>
		/// <param name="right">Right-hand side of the operator.</param>
		/// <returns></returns>
		public static VolumeCubicMilValue operator /(VolumeCubicMilValue left, double right)
        {
            // Double division rules apply here: a zero divisor gives ±∞, or NaN for 0 / 0. The
            // result is then cast back through the volume check.
            return (VolumeCubicMilValue)new DimValue(left.Value / right, left.Unit);
		}

		/// <summary>Implements the operator /.</summary>
		/// <param name="left">Left-hand side of the operator.</param>
		/// <param name="right">Right-hand side of the operator.</param>
		/// <returns></returns>
		public static DimValue operator /(double left, VolumeCubicMilValue right)
        {
			// The number becomes a dimensionless DimValue so it can be divided by a volume. The
			// inverse-volume result cannot be held in this type.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
		}

		/// <summary>Implements the operator /.</summary>
		/// <param name="left">Left-hand side of the operator.</param>
		/// <param name="right">Right-hand side of the operator.</param>
		/// <returns></returns>
		public static DimValue operator /(VolumeCubicMilValue left, DimValue right)
        {
			// The divisor's unit determines the dimension of the result, so a DimValue is
			// returned.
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
        public static bool TryParse(string s, out VolumeCubicMilValue dv)
		{
			DimValue dimValue;
			// The cubic mil unit id is handed to DimValue.TryParse together with the string.
			var success = DimValue.TryParse(s, VolumeCubicMilUnit.Instance.Id, out dimValue);
			if (success)
			{
				// The explicit cast rescales the parsed value into cubic mils.
				dv = (VolumeCubicMilValue)dimValue;
				return success;
			}
			
            // If parsing fails, the out value is default, which is 0 cubic mils.
            dv = default(VolumeCubicMilValue);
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
		public static bool TryParse(string s,  IFormatProvider provider, IDimPreferences preferences, out VolumeCubicMilValue dv)
		{
			DimValue dimValue;
			// The culture and user preferences given here govern how the text is interpreted.
			var success = DimValue.TryParse(s, provider, preferences, VolumeCubicMilUnit.Instance.Id, out dimValue);
			if (success)
			{
				dv = (VolumeCubicMilValue)dimValue;
				return success;
			}
			
            dv = default(VolumeCubicMilValue);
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
        public static VolumeCubicMilValue Parse(string s)
		{
			// The cast converts the parsed result to cubic mils. It throws InvalidCastException if
			// the result is not a volume.
			return (VolumeCubicMilValue)DimValue.Parse(s, VolumeCubicMilUnit.Instance.Id);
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
        public static VolumeCubicMilValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			// Preferences may be null. The cast performs the same dimension check as the other
			// Parse overload.
			return (VolumeCubicMilValue)DimValue.Parse(s, VolumeCubicMilUnit.Instance.Id, provider, preferences);
		}
		#endregion
		#region Public static members

		/// <summary>
		/// Zero value
		/// </summary>
		public static readonly VolumeCubicMilValue Zero = new VolumeCubicMilValue(0);

		#endregion
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="VolumeCubicMilValue"/> struct.
		/// </summary>
		/// <param name="value">The value.</param>
		public VolumeCubicMilValue(double value) : this()
		{
			// Calling this() zero-fills the struct so the auto-property setter may be used inside
			// the constructor.
			Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VolumeCubicMilValue"/> struct.
		/// </summary>
		/// <param name="s">The string to parse as a value.</param>
		/// <param name="provider">Format provider.</param>
		/// <param name="preferences">User preferences.</param>
		public VolumeCubicMilValue(string s, [CanBeNull] IFormatProvider provider = null, [CanBeNull] IDimPreferences preferences = null)
            : this()
		{
			var dimValue = DimValue.Parse(s, (DimUnitId)VolumeUnit.CubicMil, provider, preferences);
			// Only the value in cubic mils is stored.
			Value = dimValue.ConvertTo(VolumeUnit.CubicMil).Value;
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
		        // No unit is stored per instance. Value always means cubic mils, and every
		        // operator and conversion here relies on that.
		        return VolumeUnit.CubicMil;
		    }
		}

        DimUnitId IDimValue.DimUnitId
        {
            // An implicit conversion turns the VolumeUnit into a DimUnitId.
            get { return Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The repository lookup runs on every read of this property.
            get { return DimUnitRepository.Units[Unit]; }
        }
		#endregion
		#region Public methods


		/// <summary>
		/// Returns absolute value of this value.
		/// </summary>
		public VolumeCubicMilValue Abs()
		{
			return new VolumeCubicMilValue(Math.Abs(Value));
		}

		

        /// <summary>
        /// Converts the value to standard unit.
        /// </summary>
        /// <returns>Converted value.</returns>
        public VolumeValue ToStandardUnit()
        {
            // When the repository marks this unit as standard, no conversion is done.
            if ((this as IDimValue).DimUnit.IsStandard)
            {
                return (VolumeValue)this;
            }

            // Otherwise the value is converted into cubic metres.
            return (VolumeValue) DimUnitConverter.Convert(this, VolumeUnit.CubicMetre);
        }

		/// <summary>
		/// Converts the value to specified unit.
		/// </summary>
		/// <param name="unit">Unit to convert to.</param>
		/// <returns>Converted value.</returns>
		public VolumeValue ConvertTo(VolumeUnit unit)
		{
			// The result is expressed in the requested unit, not in cubic mils.
			return (VolumeValue) DimUnitConverter.Convert(this, unit);
		}

        /// <summary>
        /// Indicates whether this value can be converted into the specified unit.
        /// </summary>
        /// <param name="dimUnitId">Unit ID.</param>
        /// <returns>true if conversion is possible, false otherwise.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Whether the conversion is possible is left to the converter, starting from the fixed
            // cubic mil unit.
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The runtime type of the result is whatever DimUnitConverter returns.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // A fixed-unit value has no unit to choose, so the preferred system is ignored.
            return this;
        }

		#endregion
		#region Object/value comparison

        /// <summary>CompareTo</summary>
        /// <param name="other">The value to compare to.</param>
        /// <returns>An indication of how the values compare.</returns>
        public int CompareTo(object other)
        {
            var otherDimValue = other as IDimValue;
            // A null argument or a non-IDimValue object leads to a return of 0.
            if (otherDimValue == null) return 0;
            // The other value is wrapped as a DimValue so the comparisons below use DimValue's
            // operators, with this value converted implicitly.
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
            // Equals and GetHashCode both delegate to DimValue, which keeps equal values hashing
            // alike.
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
			// All formatting overloads forward to DimValue with the same trailing flag.
			return ((DimValue)this).ToString(true);
		}

		/// <summary>Returns a System.String that represents the current instance.</summary>
        /// <param name="provider">The format provider, or null if the current culture is to be used.</param>
        /// <param name="preferences">User preferences to be used when formatting.</param>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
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
			// SerValue writes this invariant text and parses it back with the invariant culture.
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
			// No preferences are supplied on this path.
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
			// The value is returned in cubic mils, not converted.
			return Value;
		}

        /// <summary>ToType</summary>
        /// <param name="conversionType">Type to convert to.</param>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>Converted value.</returns>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// The dimensional types are matched first. IDimValue is answered with a boxed
			// DimValue.
			if (conversionType == typeof(VolumeValue)) return (VolumeValue)this;
			if (conversionType == typeof(double)) return (this as IConvertible).ToDouble(provider);
			if (conversionType == typeof(DimValue)) return (DimValue)this;
			if (conversionType == typeof(IDimValue)) return (DimValue)this;

			IDimUnit dimensionlessUnit;
			// The target type must be registered in UnitsByType with a volume unit.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimensionlessUnit) && dimensionlessUnit.Dimension == Dimension.Volume)
			{
			    // The target type needs a constructor taking one double, which receives the value
			    // converted into that type's unit.
			    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimensionlessUnit.Id).Value);
			}

			// Every other target type throws NotSupportedException.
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
				// The value is stored as invariant text, so the unit is kept alongside the number.
				return ToInvariantAsIsString();
 			}
            set
            {
				// Deserialisation accepts any volume unit and ignores the current culture. The
				// parsed value is then converted into cubic mils.
				var dv = DimValue.Parse(value, Dimension.Volume, CultureInfo.InvariantCulture);
				Value = dv.ConvertTo(VolumeUnit.CubicMil).Value;
			}
		}
 		#endregion
	}
}
