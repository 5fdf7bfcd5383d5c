using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// A volume quantity that keeps the unit it was created or parsed with; equality, ordering and
	/// arithmetic go through DimValue, so operands in different volume units are compared and
	/// combined by that type rather than by their raw numbers.
	/// </summary>
	[Serializable, DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[TypeConverter(typeof(VolumeValueTypeConverter))]
	public struct VolumeValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Constant representing a Volume value of 0
		/// </summary>
		public static readonly VolumeValue Zero = new VolumeValue(0.0, VolumeUnit.CubicMetre);

		/// <summary>
		/// Automatic conversion operator for converting from this DimVolume to a DimValue
		/// </summary>
		/// <param name="value">this DimVolume value</param>
		public static implicit operator DimValue( VolumeValue value ) => new DimValue(value.Value, (DimUnitId)value.Unit);
		/// <summary>
		/// Explicit conversion operator for converting from a DimValue to this DimVolume
		/// </summary>
		/// <param name="value">this DimVolume value</param>
		public static explicit operator VolumeValue( DimValue value ) => value.DimUnit.Dimension == Dimension.Volume 
			? new VolumeValue(value.Value, (VolumeUnit)value.DimUnitId.UnitId)
			: throw new InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Volume));

		/// <summary>
		/// Returns true when the left value is equal to the right value
		/// </summary>
		/// <param name="left">The left operand</param>
		/// <param name="right">The right operand</param>
		/// <returns>true when equal</returns>
		/// <exception cref="ArgumentException">Dimensions of the operands are different</exception>
		public static bool operator ==(VolumeValue left, VolumeValue right) => (DimValue)left == right;
		/// <summary>
		/// Returns true when the left value is not equal to the right value
		/// </summary>
		/// <param name="left">The left operand</param>
		/// <param name="right">The right operand</param>
		/// <returns>true when not equal</returns>
		/// <exception cref="ArgumentException">Dimensions of the operands are different</exception>
		public static bool operator !=(VolumeValue left, VolumeValue right) => (DimValue)left != right;
		/// <summary>
		/// Returns true when the left value is less than the right value
		/// </summary>
		/// <param name="left">The left operand</param>
		/// <param name="right">The right operand</param>
		/// <returns>true when less</returns>
		/// <exception cref="ArgumentException">Dimensions of the operands are different</exception>
		public static bool operator <( VolumeValue left, VolumeValue right ) => (DimValue)left < right;
		/// <summary>
		/// Returns true when the left value is less or equal the right value
		/// </summary>
		/// <param name="left">The left operand</param>
		/// <param name="right">The right operand</param>
		/// <returns>true when less or equal</returns>
		/// <exception cref="ArgumentException">Dimensions of the operands are different</exception>
		public static bool operator <=( VolumeValue left, VolumeValue right ) => (DimValue)left <= right;
		/// <summary>
		/// Returns true when the left value is greater than the right value
		/// </summary>
		/// <param name="left">The left operand</param>
		/// <param name="right">The right operand</param>
		/// <returns>true when greater</returns>
		/// <exception cref="ArgumentException">Dimensions of the operands are different</exception>
		public static bool operator >( VolumeValue left, VolumeValue right ) => (DimValue)left > right;
		/// <summary>
		/// Returns true when the left value is greater or equal the right value
		/// </summary>
		/// <param name="left">The left operand</param>
		/// <param name="right">The right operand</param>
		/// <returns>true when greater or equal</returns>
		/// <exception cref="ArgumentException">Dimensions of the operands are different</exception>
		public static bool operator >=( VolumeValue left, VolumeValue right ) => (DimValue)left >= right;

		/// <summary>
		/// Negation, scaling by a double and multiplication by a scalar keep the operand's unit and
		/// never convert, so 2 litres times 3 stays 6 litres.
		/// </summary>
		public static VolumeValue operator -(VolumeValue dv) => new VolumeValue(-dv.Value, dv.Unit);
		/// <summary>
		/// Sum and difference are computed by DimValue and cast back; the explicit cast throws
		/// InvalidCastException if the result is not of the volume dimension.
		/// </summary>
		public static VolumeValue operator +(VolumeValue left, VolumeValue right) => (VolumeValue)((DimValue)left + (DimValue)right);
		public static VolumeValue operator -(VolumeValue left, VolumeValue right) => (VolumeValue)((DimValue)left - (DimValue)right);
		public static VolumeValue operator *(VolumeValue left, double right) => new VolumeValue(left.Value * right, left.Unit);
		public static VolumeValue operator *(double left, VolumeValue right) => new VolumeValue(left * right.Value, right.Unit);
		public static DimValue operator *(VolumeValue left, DimValue right) => (DimValue)left * right;
		/// <summary>
		/// Division by a double is routed through DimValue and the checked cast, unlike
		/// multiplication, so the result still passes the volume dimension check.
		/// </summary>
		public static VolumeValue operator /(VolumeValue left, double right) => (VolumeValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		/// <summary>
		/// A scalar divided by a volume is not a volume, so the result is a general DimValue built
		/// from a dimensionless numerator.
		/// </summary>
		public static DimValue operator /(double left, VolumeValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		public static DimValue operator /(VolumeValue left, DimValue right) => (DimValue)left / right;

		#region Static Parser Methods
		/// <summary>
		/// Converts an A string value to a VolumeValue object.  The unit information is extracted from the string.
		/// </summary>
		/// <param name="s">A string containing the number and unit information</param>
		/// <param name="dv">The converted value</param>
		/// <returns>true if succeeded</returns>
		public static bool TryParse(string s, out VolumeValue dv)
		{
			// Parsing is restricted to the volume dimension; on failure the out value is default,
			// which is zero in whatever unit the enum's zero value names, not the Zero constant.
			var result = DimValue.TryParse(s, Dimension.Volume, out var temp);
			if (result)
				dv = (VolumeValue)temp;
			else
				dv = default;
			return result;
		}
		/// <summary>
		/// Converts an A string value to a VolumeValue object.  The unit is converted depending on what is passed in.
		/// </summary>
		/// <param name="s">A string containing the number and unit information</param>
		/// <param name="unit">The unit to which the original string value should be converted to</param>
		/// <param name="dv">The converted value</param>
		/// <returns>true if succeeded</returns>
		public static bool TryParse(string s, VolumeUnit unit, out VolumeValue dv)
		{
			// Here the parsed quantity is converted to the requested unit, so the result always
			// carries that unit on success.
			var result = DimValue.TryParse(s, (DimUnitId)unit, out var temp);
			if (result)
				dv = (VolumeValue)temp;
			else
				dv = default;
			return result;
		}
		/// <summary>
		/// Same as the dimension-only overload but with culture and unit preferences passed through
		/// to DimValue.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VolumeValue dv)
		{
			var result = DimValue.TryParse(s, provider, preferences, Dimension.Volume, out var temp);
			if (result)
				dv = (VolumeValue)temp;
			else
				dv = default;
			return result;
		}
		/// <summary>
		/// Combines the provider and preferences with conversion into the requested unit.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, VolumeUnit unit, out VolumeValue dv)
		{
			var result = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out var temp);
			if (result)
				dv = (VolumeValue)temp;
			else
				dv = default;
			return result;
		}

		/// <summary>
		/// Converts an A string value to a VolumeValue object.  The unit information is extracted from the string.
		/// </summary>
		/// <param name="s">A string containing the number and unit information</param>
		/// <returns>The converted value</returns>
		public static VolumeValue Parse(string s)
			=> (VolumeValue)DimValue.Parse(s, Dimension.Volume);
		/// <summary>
		/// Converts an A string value to a VolumeValue object.  The unit is converted depending on what is passed in.
		/// </summary>
		/// <param name="s">A string containing the number and unit information</param>
		/// <param name="unit">The unit to which the original string value should be converted to</param>
		/// <returns>The converted value</returns>
		public static VolumeValue Parse(string s, VolumeUnit unit)
			=> (VolumeValue)DimValue.Parse(s, (DimUnitId)unit);
		/// <summary>
		/// Parse throws where TryParse returns false; the cast still rejects any non-volume result.
		/// </summary>
		public static VolumeValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
			=> (VolumeValue)DimValue.Parse(s, Dimension.Volume, provider, preferences);
		public static VolumeValue Parse(string s, VolumeUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
			=> (VolumeValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
		#endregion


		/// <summary>
		/// No validation is done: NaN, infinity and any enum value are stored as given.
		/// </summary>
		public VolumeValue(double value, VolumeUnit unit)
		{
			Value = value;
			Unit = unit;
		}

		/// <summary>
		/// The unit is taken from the text, so "2 l" keeps litres rather than being converted to
		/// cubic metres.
		/// </summary>
		public VolumeValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			var temp = DimValue.Parse(s, Dimension.Volume, provider, preferences);
			Value = temp.Value;
			Unit = (VolumeUnit)temp.DimUnitId.UnitId;
		}

		/// <summary>
		/// Both properties are settable on this struct, so copies held elsewhere are not affected
		/// by a later assignment.
		/// </summary>
		public double Value { get; set; }
		public VolumeUnit Unit { get; set; }

		DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

		/// <summary>
		/// Throws from the repository lookup if Unit holds a value that has no registered unit.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

		public VolumeValue Abs()
			=> new VolumeValue(Math.Abs(Value), Unit);

		/// <summary>
		/// Returns this unchanged when the unit is already standard, avoiding a conversion round
		/// trip.
		/// </summary>
		public VolumeValue ToStandardUnit()
			=> ((IDimValue)this).DimUnit.IsStandard
			? this
			: (VolumeValue)DimUnitConverter.Convert(this, (DimUnitId)VolumeUnit.CubicMetre);
		public VolumeValue ConvertTo(VolumeUnit unit) => (VolumeValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		/// <summary>
		/// Takes any DimUnitId, so a unit from another dimension can be tested, unlike ConvertTo.
		/// </summary>
		public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => DimUnitConverter.AutoSelectUnit(this, preferredSystem);

		/// <summary>
		/// Anything that is not an IDimValue, including null, compares as equal (0) rather than
		/// throwing.
		/// </summary>
		public int CompareTo(object other)
		{
			if (!(other is IDimValue otherDim))
				return 0;
			var otherValue = new DimValue(otherDim);
			// Both comparisons go through DimValue, so values in different units are ordered by
			// quantity, not by raw number.
			if ((DimValue)this < otherValue)
				return -1;
			if ((DimValue)this > otherValue)
				return 1;
			return 0;
		}

		/// <summary>
		/// Delegates to DimValue.Equals, so the result for a VolumeValue argument depends on how
		/// DimValue handles it.
		/// </summary>
		public override bool Equals(object obj)
			=> ((DimValue)this).Equals(obj);

		public override int GetHashCode()
			=> ((DimValue)this).GetHashCode();

		/// <summary>
		/// Passes asIs false, unlike VolumeCubicMetreValue, so DimValue may present the value in a
		/// unit other than the stored one.
		/// </summary>
		public override string ToString()
			=> ((DimValue)this).ToString();
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
			=> ((DimValue)this).ToString(provider, preferences, false);

		public string ToString(string format)
			=> ((DimValue)this).ToString(format, false);
		public string ToString(string format, IFormatProvider provider)
			=> ((DimValue)this).ToString(format, provider);
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
			=> ((DimValue)this).ToString(format, provider, preferences, false);
		public string ToInvariantAsIsString()
			=> ((DimValue)this).ToInvariantAsIsString();

		#region IConvertible Members
		TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
		bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
		byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
		char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
		DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
		decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
		short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
		int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
		long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
		sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
		float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
		string IConvertible.ToString(IFormatProvider provider) => ToString(provider, null);
		ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
		uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
		ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
		double IConvertible.ToDouble(IFormatProvider provider) => throw new NotSupportedException();

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(VolumeValue))
				return this;
			if (conversionType == typeof(double))
				return ((IConvertible)this).ToDouble(provider);
			if (conversionType == typeof(DimValue))
				return (DimValue)this;
			if (conversionType == typeof(IDimValue))
				return (DimValue)this;
			// Unit-specific value types registered for the volume dimension are built by
			// converting first and passing the plain number to a one-argument constructor.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.Volume)
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
			throw new NotSupportedException();
		}
		#endregion

		/// <summary>
		/// Serialized as a single invariant-culture string that includes the unit, so a round trip
		/// keeps the original unit and is independent of the current culture.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get => ToInvariantAsIsString();
			set
			{
				// Parsed with the invariant culture to match the getter; text in another dimension
				// makes the deserializer throw.
				var temp = DimValue.Parse(value, Dimension.Volume, CultureInfo.InvariantCulture);
				Unit = (VolumeUnit)temp.DimUnitId.UnitId;
				Value = temp.Value;
			}
		}
	}
}
