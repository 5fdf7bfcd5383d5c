using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// A volume quantity fixed to cubic metres; every input in another volume unit is converted on
	/// entry, so Value is always in cubic metres.
	/// </summary>
	[Serializable, DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[TypeConverter(typeof(VolumeCubicMetreValueTypeConverter))]
	public struct VolumeCubicMetreValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Constant representing a Volume value of 0
		/// </summary>
		public static readonly VolumeCubicMetreValue Zero = new VolumeCubicMetreValue(0.0);

		/// <summary>
		/// Automatic conversion operator for converting from this DimVolumeCubicMetre to a DimValue
		/// </summary>
		/// <param name="value">this DimVolumeCubicMetre value</param>
		public static implicit operator DimValue( VolumeCubicMetreValue value ) => new DimValue(value.Value, (DimUnitId)value.Unit);
		/// <summary>
		/// Explicit conversion operator for converting from a DimValue to this DimVolumeCubicMetre
		/// </summary>
		/// <param name="value">this DimVolumeCubicMetre value</param>
		public static explicit operator VolumeCubicMetreValue( DimValue value ) => value.DimUnit.Dimension == Dimension.Volume 
			? new VolumeCubicMetreValue(value.ConvertTo((DimUnitId)VolumeUnit.CubicMetre).Value)
			: throw new InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Volume));

		/// <summary>
		/// Implicit conversion operator for converting from this VolumeCubicMetreValue to other dimension units
		/// </summary>
		/// <param name="value">the dimension value</param>
		public static implicit operator VolumeValue(VolumeCubicMetreValue value) => new VolumeValue(value.Value, value.Unit);

		/// <summary>
		/// Implicit although it converts; precision may change when the source is in a unit other
		/// than cubic metres.
		/// </summary>
		public static implicit operator VolumeCubicMetreValue(VolumeValue value) => new VolumeCubicMetreValue(value.ConvertTo(VolumeUnit.CubicMetre).Value);
		/// <summary>
		/// Implicit both ways with double; the number is taken to be cubic metres with no check.
		/// </summary>
		public static implicit operator double(VolumeCubicMetreValue value) => value.Value;
		public static implicit operator VolumeCubicMetreValue(double value) => new VolumeCubicMetreValue(value);

		/// <summary>
		/// Returns true when the left value is equal to the right value
		/// </summary>
		/// <param name="left">The left operand</param>
		/// <param name="right">The right operand</param>
		/// <returns>true when equal</returns>
		/// <exception cref="ArgumentException">Dimensions of the operands are different</exception>
		public static bool operator ==(VolumeCubicMetreValue left, VolumeCubicMetreValue right) => (DimValue)left == (DimValue)right;
		/// <summary>
		/// Returns true when the left value is not equal to the right value
		/// </summary>
		/// <param name="left">The left operand</param>
		/// <param name="right">The right operand</param>
		/// <returns>true when not equal</returns>
		/// <exception cref="ArgumentException">Dimensions of the operands are different</exception>
		public static bool operator !=(VolumeCubicMetreValue left, VolumeCubicMetreValue right) => (DimValue)left != (DimValue)right;
		/// <summary>
		/// Returns true when the left value is less than the right value
		/// </summary>
		/// <param name="left">The left operand</param>
		/// <param name="right">The right operand</param>
		/// <returns>true when less</returns>
		/// <exception cref="ArgumentException">Dimensions of the operands are different</exception>
		public static bool operator <( VolumeCubicMetreValue left, VolumeCubicMetreValue right ) => (DimValue)left < (DimValue)right;
		/// <summary>
		/// Returns true when the left value is less or equal the right value
		/// </summary>
		/// <param name="left">The left operand</param>
		/// <param name="right">The right operand</param>
		/// <returns>true when less or equal</returns>
		/// <exception cref="ArgumentException">Dimensions of the operands are different</exception>
		public static bool operator <=( VolumeCubicMetreValue left, VolumeCubicMetreValue right ) => (DimValue)left <= (DimValue)right;
		/// <summary>
		/// Returns true when the left value is greater than the right value
		/// </summary>
		/// <param name="left">The left operand</param>
		/// <param name="right">The right operand</param>
		/// <returns>true when greater</returns>
		/// <exception cref="ArgumentException">Dimensions of the operands are different</exception>
		public static bool operator >( VolumeCubicMetreValue left, VolumeCubicMetreValue right ) => (DimValue)left > (DimValue)right;
		/// <summary>
		/// Returns true when the left value is greater or equal the right value
		/// </summary>
		/// <param name="left">The left operand</param>
		/// <param name="right">The right operand</param>
		/// <returns>true when greater or equal</returns>
		/// <exception cref="ArgumentException">Dimensions of the operands are different</exception>
		public static bool operator >=( VolumeCubicMetreValue left, VolumeCubicMetreValue right ) => (DimValue)left >= (DimValue)right;

		/// <summary>
		/// Operators that do not go through DimValue need no conversion because the unit is always
		/// cubic metres.
		/// </summary>
		public static VolumeCubicMetreValue operator -(VolumeCubicMetreValue dv) => new VolumeCubicMetreValue(-dv.Value);
		public static VolumeCubicMetreValue operator +(VolumeCubicMetreValue left, VolumeCubicMetreValue right) => (VolumeCubicMetreValue)((DimValue)left + (DimValue)right);
		public static VolumeCubicMetreValue operator -(VolumeCubicMetreValue left, VolumeCubicMetreValue right) => (VolumeCubicMetreValue)((DimValue)left - (DimValue)right);
		public static VolumeCubicMetreValue operator *(VolumeCubicMetreValue left, double right) => new VolumeCubicMetreValue(left.Value * right);
		public static VolumeCubicMetreValue operator *(double left, VolumeCubicMetreValue right) => new VolumeCubicMetreValue(left * right.Value);
		public static DimValue operator *(VolumeCubicMetreValue left, DimValue right) => (DimValue)left * right;
		/// <summary>
		/// Routed through the checked cast like the VolumeValue version, which converts back to
		/// cubic metres.
		/// </summary>
		public static VolumeCubicMetreValue operator /(VolumeCubicMetreValue left, double right) => (VolumeCubicMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		public static DimValue operator /(double left, VolumeCubicMetreValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		public static DimValue operator /(VolumeCubicMetreValue left, DimValue right) => (DimValue)left / right;

		#region Static Parser Methods
		/// <summary>
		/// Converts an A string value to a VolumeCubicMetreValue object.  The unit information is extracted from the string.
		/// </summary>
		/// <param name="s">A string containing the number and unit information</param>
		/// <param name="dv">The converted value</param>
		/// <returns>true if succeeded</returns>
		public static bool TryParse(string s, out VolumeCubicMetreValue dv)
		{
			// Parsing targets the cubic-metre unit id, so text in another volume unit is converted
			// to cubic metres.
			var result = DimValue.TryParse(s, VolumeCubicMetreUnit.Instance.Id, out var temp);
			if (result)
				dv = (VolumeCubicMetreValue)temp;
			else
				dv = default;
			return result;
		}
		/// <summary>
		/// Same as the single-argument overload, with culture and preferences passed to DimValue.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VolumeCubicMetreValue dv)
		{
			var result = DimValue.TryParse(s, provider, preferences, VolumeCubicMetreUnit.Instance.Id, out var temp);
			if (result)
				dv = (VolumeCubicMetreValue)temp;
			else
				dv = default;
			return result;
		}

		/// <summary>
		/// Converts an A string value to a VolumeCubicMetreValue object.  The unit information is extracted from the string.
		/// </summary>
		/// <param name="s">A string containing the number and unit information</param>
		/// <returns>The converted value</returns>
		public static VolumeCubicMetreValue Parse(string s)
			=> (VolumeCubicMetreValue)DimValue.Parse(s, VolumeCubicMetreUnit.Instance.Id);
		/// <summary>
		/// Throws on text that cannot be read as a volume.
		/// </summary>
		public static VolumeCubicMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
			=> (VolumeCubicMetreValue)DimValue.Parse(s, VolumeCubicMetreUnit.Instance.Id, provider, preferences);
		#endregion


		/// <summary>
		/// No validation; NaN and infinity are stored as given.
		/// </summary>
		public VolumeCubicMetreValue(double value)
		{
			Value = value;
		}

		/// <summary>
		/// Accepts any volume unit in the text and converts: "2000 l" gives a Value of 2.
		/// </summary>
		public VolumeCubicMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			var temp = DimValue.Parse(s, (DimUnitId)VolumeUnit.CubicMetre, provider, preferences);
			Value = temp.ConvertTo((DimUnitId)VolumeUnit.CubicMetre).Value;
		}

		public double Value { get; set; }
		/// <summary>
		/// Fixed, read-only unit; there is no backing field for it.
		/// </summary>
		public VolumeUnit Unit => VolumeUnit.CubicMetre;

		DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

		public VolumeCubicMetreValue Abs()
			=> new VolumeCubicMetreValue(Math.Abs(Value));

		/// <summary>
		/// The unit is always cubic metres, so the first branch is the one expected unless the
		/// repository marks cubic metres as non-standard.
		/// </summary>
		public VolumeValue ToStandardUnit()
			=> ((IDimValue)this).DimUnit.IsStandard
			? (VolumeValue)this
			: (VolumeValue)DimUnitConverter.Convert(this, (DimUnitId)VolumeUnit.CubicMetre);
		public VolumeValue ConvertTo(VolumeUnit unit) => (VolumeValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);
		/// <summary>
		/// Never picks another unit, because this type can only hold cubic metres.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

		/// <summary>
		/// Non-IDimValue arguments, including null, compare as equal (0).
		/// </summary>
		public int CompareTo(object other)
		{
			if (!(other is IDimValue otherDim))
				return 0;
			var otherValue = new DimValue(otherDim);
			if ((DimValue)this < otherValue)
				return -1;
			if ((DimValue)this > otherValue)
				return 1;
			return 0;
		}

		public override bool Equals(object obj)
			=> ((DimValue)this).Equals(obj);

		public override int GetHashCode()
			=> ((DimValue)this).GetHashCode();

		/// <summary>
		/// Passes asIs true so text always shows cubic metres, matching the fixed unit.
		/// </summary>
		public override string ToString()
			=> ((DimValue)this).ToString(preventUnitConversion: true);
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
			=> ((DimValue)this).ToString(provider, preferences, true);

		public string ToString(string format)
			=> ((DimValue)this).ToString(format, true);
		public string ToString(string format, IFormatProvider provider)
			=> ((DimValue)this).ToString(format, provider, true);
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
			=> ((DimValue)this).ToString(format, provider, preferences, true);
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
		double IConvertible.ToDouble(IFormatProvider provider) => Value;

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// Returned as a VolumeValue in cubic metres through the implicit conversion.
			if (conversionType == typeof(VolumeValue))
				return (VolumeValue)this;
			if (conversionType == typeof(double))
				return ((IConvertible)this).ToDouble(provider);
			if (conversionType == typeof(DimValue))
				return (DimValue)this;
			if (conversionType == typeof(IDimValue))
				return (DimValue)this;
			// Other registered volume types receive the converted number through a one-argument
			// constructor.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.Volume)
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
			throw new NotSupportedException();
		}
		#endregion

		/// <summary>
		/// Written as a string with the unit so the data contract matches VolumeValue.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get => ToInvariantAsIsString();
			set
			{
				// Any volume unit in the stored text is accepted and converted, so data written by
				// VolumeValue in litres reads back correctly.
				var temp = DimValue.Parse(value, Dimension.Volume, CultureInfo.InvariantCulture);
				Value = temp.ConvertTo((DimUnitId)VolumeUnit.CubicMetre).Value;
			}
		}
	}
}
