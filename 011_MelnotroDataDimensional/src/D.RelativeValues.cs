using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.Globalization;
using System.ComponentModel;

namespace Melnotro.Data.Dimensional
{
	#region Relative normalized
	/// <summary>
	/// Represents a value in RelativeNormalized dimension.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(RelativeNormalizedValueTypeConverter))]
	public struct RelativeNormalizedValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region static
		/// <summary>
		/// Zero normalized value.
		/// </summary>
		public static readonly RelativeNormalizedValue Zero = new RelativeNormalizedValue(0.0);

		#region Cast operators
		public static implicit operator DimValue(RelativeNormalizedValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);
		public static explicit operator RelativeNormalizedValue(DimValue value)
		{
			// Only Relative-dimension values may be cast; any other dimension throws
			// InvalidCastException with the incompatible-units message.
			if (value.DimUnit.Dimension != Dimension.Relative)
				throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Relative));
			// The number is rescaled into the normalized unit before it is stored, so Value is
			// always normalized after this cast.
			return new RelativeNormalizedValue(value.ConvertTo((DimUnitId)RelativeUnit.Normalized).Value);
		}

		public static implicit operator RelativeValue(RelativeNormalizedValue value) => new RelativeValue(value.Value, value.Unit);
		/// <summary>
		/// Converts first, so a RelativeValue held in another relative unit keeps its meaning when
		/// it arrives as normalized.
		/// </summary>
		public static implicit operator RelativeNormalizedValue(RelativeValue value) => new RelativeNormalizedValue(value.ConvertTo(RelativeUnit.Normalized).Value);

		/// <summary>
		/// Yields the raw stored number in normalized units, with no rescaling.
		/// </summary>
		public static implicit operator double(RelativeNormalizedValue value) => value.Value;
		/// <summary>
		/// The double is taken as already normalized; no unit conversion happens here.
		/// </summary>
		public static implicit operator RelativeNormalizedValue(double value) => new RelativeNormalizedValue(value);

		#endregion

		#region Comparision operators

		/// <summary>
		/// Equality and ordering go through DimValue, so the comparison follows DimValue's rules
		/// rather than a raw double comparison of Value.
		/// </summary>
		public static bool operator ==(RelativeNormalizedValue left, RelativeNormalizedValue right) => (DimValue)left == (DimValue)right;
		public static bool operator !=(RelativeNormalizedValue left, RelativeNormalizedValue right) => (DimValue)left != (DimValue)right;
		public static bool operator <(RelativeNormalizedValue left, RelativeNormalizedValue right) => (DimValue)left < (DimValue)right;
		public static bool operator <=(RelativeNormalizedValue left, RelativeNormalizedValue right) => (DimValue)left <= (DimValue)right;
		public static bool operator >(RelativeNormalizedValue left, RelativeNormalizedValue right) => (DimValue)left > (DimValue)right;
		public static bool operator >=(RelativeNormalizedValue left, RelativeNormalizedValue right) => (DimValue)left >= (DimValue)right;
		#endregion

		#region Arithmetic operators
		public static RelativeNormalizedValue operator -(RelativeNormalizedValue dv) => new RelativeNormalizedValue(-dv.Value);
		/// <summary>
		/// The sum is computed as DimValue and cast back, so the explicit cast checks the result is
		/// still in the Relative dimension and rescales it to normalized.
		/// </summary>
		public static RelativeNormalizedValue operator +(RelativeNormalizedValue left, RelativeNormalizedValue right) => (RelativeNormalizedValue)((DimValue)left + (DimValue)right);
		public static RelativeNormalizedValue operator -(RelativeNormalizedValue left, RelativeNormalizedValue right) => (RelativeNormalizedValue)((DimValue)left - (DimValue)right);
		/// <summary>
		/// Scaling by a plain number keeps the unit; for example 0.25 times 2 gives 0.5.
		/// </summary>
		public static RelativeNormalizedValue operator *(RelativeNormalizedValue left, double right) => new RelativeNormalizedValue(left.Value * right);
		public static RelativeNormalizedValue operator *(double left, RelativeNormalizedValue right) => new RelativeNormalizedValue(left * right.Value);
		public static DimValue operator *(RelativeNormalizedValue left, DimValue right) => (DimValue)left * right;
		/// <summary>
		/// Dividing by zero follows double rules and gives an infinity or NaN rather than throwing.
		/// </summary>
		public static RelativeNormalizedValue operator /(RelativeNormalizedValue left, double right) => (RelativeNormalizedValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		/// <summary>
		/// The numerator is wrapped as a dimensionless value, so the quotient is a DimValue whose
		/// unit DimValue division decides, not a relative value.
		/// </summary>
		public static DimValue operator /(double left, RelativeNormalizedValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		public static DimValue operator /(RelativeNormalizedValue left, DimValue right) => ((DimValue)left) / right;
		#endregion

		#region Conversion functions
		public static bool TryParse(string s, out RelativeNormalizedValue dv)
		{
			// The normalized unit id is passed as the default unit for text that names none; the
			// cast below then rescales whatever unit was parsed.
			if (DimValue.TryParse(s, RelativeNormalizedUnit.Instance.Id, out DimValue val))
			{
				dv = (RelativeNormalizedValue)val;
				return true;
			}
			// On failure the output is the default value, which has Value 0.
			dv = default;
			return false;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out RelativeNormalizedValue dv)
		{
			if (DimValue.TryParse(s, provider, preferences, RelativeNormalizedUnit.Instance.Id, out DimValue val))
			{
				dv = (RelativeNormalizedValue)val;
				return true;
			}
			dv = default;
			return false;
		}

		public static RelativeNormalizedValue Parse(string s) => (RelativeNormalizedValue)DimValue.Parse(s, RelativeNormalizedUnit.Instance.Id);
		public static RelativeNormalizedValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (RelativeNormalizedValue)DimValue.Parse(s, RelativeNormalizedUnit.Instance.Id, provider, preferences);
		#endregion

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="RelativeNormalizedValue"/> struct.
		/// </summary>
		/// <param name="value">The value.</param>
		public RelativeNormalizedValue(double value)
		{
			Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RelativeNormalizedValue"/> struct,
		/// by parsing the specified string.
		/// </summary>
		/// <param name="s">A string to parse.</param>
		/// <param name="provider">Culture info to use.</param>
		/// <param name="preferences">The preferences to use.</param>
		public RelativeNormalizedValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			// Any Relative unit in the text is accepted; the value is then brought into the
			// normalized unit.
			DimValue dv = DimValue.Parse(s, (DimUnitId)RelativeUnit.Normalized, provider, preferences);
			Value = dv.ConvertTo((DimUnitId)RelativeUnit.Normalized).Value;
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		public double Value { get; set; }
		/// <summary>
		/// Gets the <see cref="RelativeUnit"/> of this value object.
		/// </summary>
		/// <value>The unit.</value>
		public RelativeUnit Unit => RelativeUnit.Normalized;
		DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
		/// <summary>
		/// Looks the unit up in the repository on each access; the unit must be registered there or
		/// the lookup fails.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

		/// <summary>
		/// Gets the absolute value (dont use Math.Abs(relativeValue.Value), it wont win anything)
		/// </summary>
		/// <returns></returns>
		public RelativeNormalizedValue Abs() => new RelativeNormalizedValue(Math.Abs(Value));

		/// <summary>
		/// Converts to the standard unit of this instance's dimension.
		/// </summary>
		/// <returns></returns>
		public RelativeValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? (RelativeValue)this : (RelativeValue)DimUnitConverter.Convert(this, (DimUnitId)RelativeUnit.Percent);

		/// <summary>
		/// Converts this instance to the specified unit.
		/// </summary>
		/// <param name="unit">The <see cref="RelativeUnit"/> to convert to.</param>
		/// <returns></returns>
		public RelativeValue ConvertTo(RelativeUnit unit) => (RelativeValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		/// <summary>
		/// Determines whether this instance can convert to the other dim unit.
		/// see <see cref="DimUnitConverter.CanConvert(DimUnitId, DimUnitId)"/>
		/// </summary>
		/// <param name="dimUnitId">The destination dim unit id.</param>
		/// <returns>
		///   <c>true</c> if this instance can convert to the other dim unit otherwise, <c>false</c>.
		/// </returns>
		public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		/// <summary>
		/// The result is whatever DimUnitConverter returns for the target id, so its runtime type
		/// depends on that unit.
		/// </summary>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);
		/// <summary>
		/// The unit is fixed by the type, so no other unit is ever chosen and the preferred system
		/// is ignored.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

		/// <summary>
		/// Compares the current instance with another object.
		/// </summary>
		/// <param name="other">An object to compare with.</param>
		/// <returns>
		/// A 32-bit signed integer that indicates whether this instance precedes, follows, or
		/// appears in the same position in the sort order as the value parameter.
		/// Less than zero: This instance precedes value. Zero: This instance has the same
		/// position in the sort order as value. Greater than zero: This instance follows value.
		/// </returns>
		public int CompareTo(object other)
		{
			if (!(other is IDimValue))
				return 0;
			// The other value keeps its own unit, so a normalized 0.5 and a percent 50 are
			// compared through DimValue rather than by their raw numbers.
			DimValue dv = new DimValue((IDimValue)other);
			if ((DimValue)this < dv)
				return -1;
			if ((DimValue)this > dv)
				return 1;
			return 0;
		}
		/// <summary>
		/// Determines whether the specified <see cref="object" />, is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
		/// </returns>
		public override int GetHashCode() => ((DimValue)this).GetHashCode();
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance. Using current culture and preferences settings.
		/// </returns>
		public override string ToString() => ((DimValue)this).ToString(true);
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="provider">The format provider.</param>
		/// <param name="preferences">The preferences to use.</param>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="format">The format to use.</param>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public string ToString(string format) => ((DimValue)this).ToString(format, true);
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="format">The format to use.</param>
		/// <param name="provider">The provider to use to format the value.</param>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="format">The format to use.</param>
		/// <param name="provider">The provider to use to format the value.</param>
		/// <param name="preferences">The preferences to use.</param>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);
		/// <summary>
		/// Converts the value of the current <see cref="DimValue"/> object to its equivalent
		/// string representation using the formatting conventions of the invariant
		/// culture and <see cref="DimUnit.Name"/>.
		/// </summary>
		/// <returns>
		/// The string representation of the value of this instance.
		/// </returns>
		public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

		/// <summary>
		/// Reported as Object because no built-in TypeCode describes a value with a unit; only
		/// double, string and the types in ToType are supported.
		/// </summary>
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
		/// <summary>
		/// Formats with the given provider and the default preferences.
		/// </summary>
		string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
		ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
		uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
		ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
		/// <summary>
		/// Returns the normalized number as stored, with no conversion to percent.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider) => Value;
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(RelativeValue)) return (RelativeValue)this;
			if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
			if (conversionType == typeof(DimValue)) return (DimValue)this;
			if (conversionType == typeof(IDimValue)) return (DimValue)this;
			// Other unit-specific value types are created by reflection from the converted number,
			// which requires that type to have a constructor taking a double.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.Relative) return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
			// Any target not matched above is refused.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Serialized under the name "Value" as an invariant-culture bare number (the normalized unit
		/// has no designator), so the stored text does not depend on the reader's culture or preferences.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get => ToInvariantAsIsString();
			set
			{
				// Parsing takes the normalized unit as default, since the getter writes it without a
				// designator, and uses the invariant culture with no preferences, matching the
				// getter; text in another relative unit is rescaled to the normalized unit.
				DimValue dv = DimValue.Parse(value, (DimUnitId)RelativeUnit.Normalized, CultureInfo.InvariantCulture, null);
				Value = (double)dv.ConvertTo((DimUnitId)RelativeUnit.Normalized).Value;
			}
		}
	}
	#endregion Relative normalized

	#region Relative percent (%)
	/// <summary>
	/// Represents a value in RelativePercent dimension.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(RelativePercentValueTypeConverter))]
	public struct RelativePercentValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region static
		/// <summary>
		/// Zero percent value.
		/// </summary>
		public static readonly RelativePercentValue Zero = new RelativePercentValue(0.0);

		#region Cast operators
		public static implicit operator DimValue(RelativePercentValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);
		public static explicit operator RelativePercentValue(DimValue value)
		{
			// Only Relative-dimension values may be cast; any other dimension throws
			// InvalidCastException with the incompatible-units message.
			if (value.DimUnit.Dimension != Dimension.Relative)
				throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Relative));
			// The number is rescaled into the percent unit before it is stored, so Value is always
			// percent after this cast.
			return new RelativePercentValue(value.ConvertTo((DimUnitId)RelativeUnit.Percent).Value);
		}

		public static implicit operator RelativeValue(RelativePercentValue value) => new RelativeValue(value.Value, value.Unit);
		/// <summary>
		/// Converts first, so a RelativeValue held in another relative unit keeps its meaning when
		/// it arrives as normalized value's percent form.
		/// </summary>
		public static implicit operator RelativePercentValue(RelativeValue value) => new RelativePercentValue(value.ConvertTo(RelativeUnit.Percent).Value);

		/// <summary>
		/// Yields the raw stored number in percent units, with no rescaling.
		/// </summary>
		public static implicit operator double(RelativePercentValue value) => value.Value;
		/// <summary>
		/// The double is taken as already in percent; no unit conversion happens here.
		/// </summary>
		public static implicit operator RelativePercentValue(double value) => new RelativePercentValue(value);

		#endregion

		#region Comparision operators

		/// <summary>
		/// Equality and ordering go through DimValue, so the comparison follows DimValue's rules
		/// rather than a raw double comparison of Value.
		/// </summary>
		public static bool operator ==(RelativePercentValue left, RelativePercentValue right) => (DimValue)left == (DimValue)right;
		public static bool operator !=(RelativePercentValue left, RelativePercentValue right) => (DimValue)left != (DimValue)right;
		public static bool operator <(RelativePercentValue left, RelativePercentValue right) => (DimValue)left < (DimValue)right;
		public static bool operator <=(RelativePercentValue left, RelativePercentValue right) => (DimValue)left <= (DimValue)right;
		public static bool operator >(RelativePercentValue left, RelativePercentValue right) => (DimValue)left > (DimValue)right;
		public static bool operator >=(RelativePercentValue left, RelativePercentValue right) => (DimValue)left >= (DimValue)right;
		#endregion

		#region Arithmetic operators
		public static RelativePercentValue operator -(RelativePercentValue dv) => new RelativePercentValue(-dv.Value);
		/// <summary>
		/// The sum is computed as DimValue and cast back, so the explicit cast checks the result is
		/// still in the Relative dimension and rescales it to percent.
		/// </summary>
		public static RelativePercentValue operator +(RelativePercentValue left, RelativePercentValue right) => (RelativePercentValue)((DimValue)left + (DimValue)right);
		public static RelativePercentValue operator -(RelativePercentValue left, RelativePercentValue right) => (RelativePercentValue)((DimValue)left - (DimValue)right);
		/// <summary>
		/// Scaling by a plain number keeps the unit; for example 25 times 2 gives 50.
		/// </summary>
		public static RelativePercentValue operator *(RelativePercentValue left, double right) => new RelativePercentValue(left.Value * right);
		public static RelativePercentValue operator *(double left, RelativePercentValue right) => new RelativePercentValue(left * right.Value);
		public static DimValue operator *(RelativePercentValue left, DimValue right) => (DimValue)left * right;
		/// <summary>
		/// Dividing by zero follows double rules and gives an infinity or NaN rather than throwing.
		/// </summary>
		public static RelativePercentValue operator /(RelativePercentValue left, double right) => (RelativePercentValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		/// <summary>
		/// The numerator is wrapped as a dimensionless value, so the quotient is a DimValue whose
		/// unit DimValue division decides, not a relative value.
		/// </summary>
		public static DimValue operator /(double left, RelativePercentValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		public static DimValue operator /(RelativePercentValue left, DimValue right) => ((DimValue)left) / right;
		#endregion

		#region Conversion functions
		public static bool TryParse(string s, out RelativePercentValue dv)
		{
			// The percent unit id is passed as the default unit for text that names none; the cast
			// below then rescales whatever unit was parsed.
			if (DimValue.TryParse(s, RelativePercentUnit.Instance.Id, out DimValue val))
			{
				dv = (RelativePercentValue)val;
				return true;
			}
			// On failure the output is the default value, which has Value 0.
			dv = default;
			return false;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out RelativePercentValue dv)
		{
			if (DimValue.TryParse(s, provider, preferences, RelativePercentUnit.Instance.Id, out DimValue val))
			{
				dv = (RelativePercentValue)val;
				return true;
			}
			dv = default;
			return false;
		}

		public static RelativePercentValue Parse(string s) => (RelativePercentValue)DimValue.Parse(s, RelativePercentUnit.Instance.Id);
		public static RelativePercentValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (RelativePercentValue)DimValue.Parse(s, RelativePercentUnit.Instance.Id, provider, preferences);
		#endregion

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="RelativePercentValue"/> struct.
		/// </summary>
		/// <param name="value">The value.</param>
		public RelativePercentValue(double value)
		{
			Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RelativePercentValue"/> struct,
		/// by parsing the specified string.
		/// </summary>
		/// <param name="s">A string to parse.</param>
		/// <param name="provider">Culture info to use.</param>
		/// <param name="preferences">The preferences to use.</param>
		public RelativePercentValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			// Any Relative unit in the text is accepted; the value is then brought into the
			// percent unit.
			DimValue dv = DimValue.Parse(s, (DimUnitId)RelativeUnit.Percent, provider, preferences);
			Value = dv.ConvertTo((DimUnitId)RelativeUnit.Percent).Value;
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		public double Value { get; set; }
		/// <summary>
		/// Gets the <see cref="RelativeUnit"/> of this value object.
		/// </summary>
		/// <value>The unit.</value>
		public RelativeUnit Unit => RelativeUnit.Percent;
		DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
		/// <summary>
		/// Looks the unit up in the repository on each access; the unit must be registered there or
		/// the lookup fails.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

		/// <summary>
		/// Gets the absolute value (dont use Math.Abs(relativeValue.Value), it wont win anything)
		/// </summary>
		/// <returns></returns>
		public RelativePercentValue Abs() => new RelativePercentValue(Math.Abs(Value));

		/// <summary>
		/// Converts to the standard unit of this instance's dimension.
		/// </summary>
		/// <returns></returns>
		public RelativeValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? (RelativeValue)this : (RelativeValue)DimUnitConverter.Convert(this, (DimUnitId)RelativeUnit.Percent);

		/// <summary>
		/// Converts this instance to the specified unit.
		/// </summary>
		/// <param name="unit">The <see cref="RelativeUnit"/> to convert to.</param>
		/// <returns></returns>
		public RelativeValue ConvertTo(RelativeUnit unit) => (RelativeValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		/// <summary>
		/// Determines whether this instance can convert to the other dim unit.
		/// see <see cref="DimUnitConverter.CanConvert(DimUnitId, DimUnitId)"/>
		/// </summary>
		/// <param name="dimUnitId">The destination dim unit id.</param>
		/// <returns>
		///   <c>true</c> if this instance can convert to the other dim unit otherwise, <c>false</c>.
		/// </returns>
		public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		/// <summary>
		/// The result is whatever DimUnitConverter returns for the target id, so its runtime type
		/// depends on that unit.
		/// </summary>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);
		/// <summary>
		/// The unit is fixed by the type, so no other unit is ever chosen and the preferred system
		/// is ignored.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

		/// <summary>
		/// Compares the current instance with another object.
		/// </summary>
		/// <param name="other">An object to compare with.</param>
		/// <returns>
		/// A 32-bit signed integer that indicates whether this instance precedes, follows, or
		/// appears in the same position in the sort order as the value parameter.
		/// Less than zero: This instance precedes value. Zero: This instance has the same
		/// position in the sort order as value. Greater than zero: This instance follows value.
		/// </returns>
		public int CompareTo(object other)
		{
			if (!(other is IDimValue))
				return 0;
			// The other value keeps its own unit, so a percent 50 and a normalized 0.5 are
			// compared through DimValue rather than by their raw numbers.
			DimValue dv = new DimValue((IDimValue)other);
			if ((DimValue)this < dv)
				return -1;
			if ((DimValue)this > dv)
				return 1;
			return 0;
		}
		/// <summary>
		/// Determines whether the specified <see cref="object" />, is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
		/// </returns>
		public override int GetHashCode() => ((DimValue)this).GetHashCode();
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance. Using current culture and preferences settings.
		/// </returns>
		public override string ToString() => ((DimValue)this).ToString(true);
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="provider">The format provider.</param>
		/// <param name="preferences">The preferences to use.</param>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="format">The format to use.</param>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public string ToString(string format) => ((DimValue)this).ToString(format, true);
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="format">The format to use.</param>
		/// <param name="provider">The provider to use to format the value.</param>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="format">The format to use.</param>
		/// <param name="provider">The provider to use to format the value.</param>
		/// <param name="preferences">The preferences to use.</param>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);
		/// <summary>
		/// Converts the value of the current <see cref="DimValue"/> object to its equivalent
		/// string representation using the formatting conventions of the invariant
		/// culture and <see cref="DimUnit.Name"/>.
		/// </summary>
		/// <returns>
		/// The string representation of the value of this instance.
		/// </returns>
		public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

		/// <summary>
		/// Reported as Object because no built-in TypeCode describes a value with a unit; only
		/// double, string and the types in ToType are supported.
		/// </summary>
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
		/// <summary>
		/// Formats with the given provider and the default preferences.
		/// </summary>
		string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
		ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
		uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
		ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
		/// <summary>
		/// Returns the percent number as stored, with no conversion to normalized.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider) => Value;
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(RelativeValue)) return (RelativeValue)this;
			if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
			if (conversionType == typeof(DimValue)) return (DimValue)this;
			if (conversionType == typeof(IDimValue)) return (DimValue)this;
			// Other unit-specific value types are created by reflection from the converted number,
			// which requires that type to have a constructor taking a double.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.Relative) return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
			// Any target not matched above is refused.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Serialized under the name "Value" as an invariant-culture string that carries its unit,
		/// so the stored text does not depend on the reader's culture or preferences.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get => ToInvariantAsIsString();
			set
			{
				// Parsing accepts any unit of the Relative dimension and uses the invariant
				// culture with no preferences, matching the getter; the result is then rescaled to
				// percent.
				DimValue dv = DimValue.Parse(value, Dimension.Relative, CultureInfo.InvariantCulture, null);
				Value = (double)dv.ConvertTo((DimUnitId)RelativeUnit.Percent).Value;
			}
		}
	}
	#endregion Relative percent (%)
}
