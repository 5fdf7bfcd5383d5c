namespace Melnotro.Data.Dimensional
{
	using System;
	using System.Linq;
	using System.ComponentModel;
	using System.Globalization;
	using System.Runtime.Serialization;
	using Melnotro.Data.Dimensional.Properties;
	using Melnotro.Data.Dimensional.TypeConverters;

	/// <summary>
	/// Specifies an illuminance value in <see cref="IlluminanceUnit.Gigalux">Gigalux</see> units.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(IlluminanceGigaluxValueTypeConverter))]
	public struct IlluminanceGigaluxValue : IDimValue, IComparable, IFormattable, IConvertible
	{

		/// <summary>
		/// A default-constructed value also holds 0.0 Gigalux, because the unit is fixed by the
		/// type and not stored.
		/// </summary>
		public static readonly IlluminanceGigaluxValue Zero = new IlluminanceGigaluxValue(0.0);

		/// <summary>
		/// Converts the value to a general <see cref="DimValue"/>.
		/// </summary>
		public static implicit operator DimValue(IlluminanceGigaluxValue value)
		{
			// The unit always comes from the Unit property, so the general value always carries
			// Gigalux.
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Converts a general <see cref="DimValue"/> of the illuminance dimension to a Gigalux value.
		/// </summary>
		/// <exception cref="System.InvalidCastException">The value is not an illuminance value.</exception>
		public static explicit operator IlluminanceGigaluxValue(DimValue value)
		{
			// Only the dimension is checked. Any illuminance unit is accepted and rescaled below,
			// so 1 Teralux becomes 1000 Gigalux.
			if (value.DimUnit.Dimension != Dimension.Illuminance)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Illuminance));
			// The conversion goes through the converter. The number stored is always in Gigalux,
			// whatever unit the source had.
			return new IlluminanceGigaluxValue(value.ConvertTo((DimUnitId)IlluminanceUnit.Gigalux).Value);
		}

		/// <summary>
		/// Converts the value to an <see cref="IlluminanceValue"/> keeping the Gigalux unit.
		/// </summary>
		public static implicit operator IlluminanceValue(IlluminanceGigaluxValue value)
		{
			// The unit is kept and nothing is rescaled, so 2 Gigalux stays 2 Gigalux and does not
			// become 2e9 lux.
			return new IlluminanceValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Converts an <see cref="IlluminanceValue"/> to a Gigalux value.
		/// </summary>
		public static implicit operator IlluminanceGigaluxValue(IlluminanceValue value)
		{
			// The value is rescaled to Gigalux first. 5e9 lux becomes 5 Gigalux.
			return new IlluminanceGigaluxValue(value.ConvertTo(IlluminanceUnit.Gigalux).Value);
		}

		/// <summary>
		/// Returns the numeric value.
		/// </summary>
		public static implicit operator double(IlluminanceGigaluxValue value)
		{
			// This drops the unit and gives the bare Gigalux number. Mixing it with values of
			// another unit loses the scale.
			return value.Value;
		}

		/// <summary>
		/// Creates a Gigalux value from a number.
		/// </summary>
		public static implicit operator IlluminanceGigaluxValue(double value)
		{
			// The number is taken as Gigalux as it stands. 3.0 means 3 Gigalux, not 3 lux.
			return new IlluminanceGigaluxValue(value);
		}

		public static bool operator ==(IlluminanceGigaluxValue left, IlluminanceGigaluxValue right)
		{
			// Comparisons go through the general value so they follow its unit-aware rules,
			// including any tolerance it applies, not raw double equality.
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(IlluminanceGigaluxValue left, IlluminanceGigaluxValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(IlluminanceGigaluxValue left, IlluminanceGigaluxValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(IlluminanceGigaluxValue left, IlluminanceGigaluxValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(IlluminanceGigaluxValue left, IlluminanceGigaluxValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(IlluminanceGigaluxValue left, IlluminanceGigaluxValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Negation needs no unit handling because the unit is fixed.
		/// </summary>
		public static IlluminanceGigaluxValue operator -(IlluminanceGigaluxValue dv)
		{
			return new IlluminanceGigaluxValue(-dv.Value);
		}

		public static IlluminanceGigaluxValue operator +(IlluminanceGigaluxValue left, IlluminanceGigaluxValue right)
		{
			// The sum is computed by the general value and then cast back. The cast rescales to
			// Gigalux if the general addition returns another illuminance unit.
			return (IlluminanceGigaluxValue)((DimValue)left + (DimValue)right);
		}

		public static IlluminanceGigaluxValue operator -(IlluminanceGigaluxValue left, IlluminanceGigaluxValue right)
		{
			return (IlluminanceGigaluxValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Scaling by a plain number keeps the unit. 2 Gigalux times 3 is 6 Gigalux.
		/// </summary>
		public static IlluminanceGigaluxValue operator *(IlluminanceGigaluxValue left, double right)
		{
			return new IlluminanceGigaluxValue(left.Value * right);
		}

		public static IlluminanceGigaluxValue operator *(double left, IlluminanceGigaluxValue right)
		{
			return new IlluminanceGigaluxValue(left * right.Value);
		}

		/// <summary>
		/// Multiplying by another dimensional value can change the dimension, so the result stays
		/// general and is not cast back.
		/// </summary>
		public static DimValue operator *(IlluminanceGigaluxValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		public static IlluminanceGigaluxValue operator /(IlluminanceGigaluxValue left, double right)
		{
			// The result is rebuilt through the general value and cast back, so it passes the
			// illuminance check. Dividing by zero follows double rules and gives infinity or NaN.
			return (IlluminanceGigaluxValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		public static DimValue operator /(double left, IlluminanceGigaluxValue right)
		{
			// A number divided by illuminance gives an inverse dimension, so the number is wrapped
			// as dimensionless and the result stays general.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		/// <summary>
		/// The quotient may be dimensionless or of another dimension, so it is not cast back.
		/// </summary>
		public static DimValue operator /(IlluminanceGigaluxValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// Tries to parse the string as a Gigalux value.
		/// </summary>
		/// <param name="s">The string to be parsed.</param>
		/// <param name="dv">The parsed value, or the default value when parsing fails.</param>
		public static bool TryParse(string s, out IlluminanceGigaluxValue dv)
		{
			DimValue parsed;
			// Gigalux is passed as the default unit, which presumably applies to bare numbers. The
			// cast on success rescales any other illuminance unit.
			bool result = DimValue.TryParse(s, IlluminanceGigaluxUnit.Instance.Id, out parsed);
			// On failure the out value is the default, which is 0 Gigalux.
			dv = result ? (IlluminanceGigaluxValue)parsed : default(IlluminanceGigaluxValue);
			return result;
		}

		/// <summary>
		/// Tries to parse the string as a Gigalux value.
		/// </summary>
		/// <param name="s">The string to be parsed.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information about <paramref name="s"/>.</param>
		/// <param name="preferences">Dimensional preferences.</param>
		/// <param name="dv">The parsed value, or the default value when parsing fails.</param>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out IlluminanceGigaluxValue dv)
		{
			DimValue parsed;
			bool result = DimValue.TryParse(s, provider, preferences, IlluminanceGigaluxUnit.Instance.Id, out parsed);
			dv = result ? (IlluminanceGigaluxValue)parsed : default(IlluminanceGigaluxValue);
			return result;
		}

		/// <summary>
		/// Parses the string as a Gigalux value.
		/// </summary>
		/// <param name="s">The string to be parsed.</param>
		public static IlluminanceGigaluxValue Parse(string s)
		{
			// This throws on bad input, and the cast throws InvalidCastException if the text names
			// a non-illuminance unit.
			return (IlluminanceGigaluxValue)DimValue.Parse(s, IlluminanceGigaluxUnit.Instance.Id);
		}

		/// <summary>
		/// Parses the string as a Gigalux value.
		/// </summary>
		/// <param name="s">The string to be parsed.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information about <paramref name="s"/>.</param>
		/// <param name="preferences">Dimensional preferences.</param>
		public static IlluminanceGigaluxValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (IlluminanceGigaluxValue)DimValue.Parse(s, IlluminanceGigaluxUnit.Instance.Id, provider, preferences);
		}

		/// <summary>
		/// Initializes a new instance of the IlluminanceGigaluxValue structure.
		/// </summary>
		/// <param name="value">The initial value.</param>
		public IlluminanceGigaluxValue(double value) : this()
		{
			// The explicit this() call initializes the auto-property's backing field before Value
			// is assigned.
			Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the IlluminanceGigaluxValue structure.
		/// </summary>
		/// <param name="s">The string to be parsed.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information about <paramref name="s"/>.</param>
		/// <param name="preferences">Dimensional preferences.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="s"/> is null.</exception>
		/// <exception cref="System.FormatException"><paramref name="s"/> has an invalid format.</exception>
		public IlluminanceGigaluxValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) 
			: this()
		{
			DimValue dv = DimValue.Parse(s, (DimUnitId)IlluminanceUnit.Gigalux, provider, preferences);
			Value = dv.ConvertTo((DimUnitId)IlluminanceUnit.Gigalux).Value;
		}

		/// <summary>
		/// Only this string is serialized under the name "Value". The double property has no
		/// DataMember, so the unit travels as part of the text.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get
			{
				// Invariant culture keeps the text independent of the machine's locale, so it
				// reads back the same way elsewhere.
				return ToInvariantAsIsString();
			}
			set 
			{
				// The text is read back in invariant culture to match the getter. A stored value
				// in another illuminance unit is rescaled on read.
				DimValue dv = DimValue.Parse(value, Dimension.Illuminance, CultureInfo.InvariantCulture, null);
				Value = dv.ConvertTo((DimUnitId)IlluminanceUnit.Gigalux).Value; 
			}
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Gets the unit.
		/// </summary>
		public IlluminanceUnit Unit
		{
			get
			{
				// The unit is fixed per type. It is never stored, so it cannot drift from the
				// value.
				return IlluminanceUnit.Gigalux;	
			}
		}

		DimUnitId IDimValue.DimUnitId
		{
			get { return (DimUnitId)Unit; }
		}

		IDimUnit IDimValue.DimUnit
		{
			// This indexer expects Gigalux to be registered in the repository.
			get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
		}

		/// <summary>
		/// Gets a value that indicates the possible illuminance absolute value.
		/// </summary>
		public IlluminanceGigaluxValue Abs()
		{
			// Math.Abs keeps NaN as NaN and turns negative infinity into positive infinity.
			return new IlluminanceGigaluxValue(Math.Abs(Value));
		}

		/// <summary>
		/// Converts the <see cref="Gigalux"/> value to the corresponding <see cref="Lux"/> value.
		/// </summary>
		/// <returns>An <see cref="IlluminanceValue"/> object with value = <see cref="Value"/> x 1,000,000,000 (1e+09).</returns>
		public IlluminanceValue ToStandardUnit()
		{
			// Gigalux is presumably not the standard unit, so the converter branch normally runs.
			// 2.5 Gigalux becomes 2.5e9 lux.
			if (((IDimValue)this).DimUnit.IsStandard)
				return (IlluminanceValue)this;
			// The cast expects the converter to return an illuminance value in lux.
			return (IlluminanceValue)DimUnitConverter.Convert(this, (DimUnitId)IlluminanceUnit.Lux);
		}

		/// <summary>
		/// Converts the <see cref="Gigalux"/> value to the specified <paramref name="unit"/> value.
		/// </summary>
		/// <param name="unit">The unit ID for the value to be converted to.</param>
		/// <exception cref="System.ArgumentException">Invalid unit conversion.</exception>
		public IlluminanceValue ConvertTo(IlluminanceUnit unit)
		{
			return (IlluminanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		}

		/// <summary>
		/// Determines whether the current unit can be converted to the specified unit.
		/// </summary>
		/// <param name="dimUnitId">The <see cref="DimUnit" /> unit ID to be converted to.</param>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		/// <summary>
		/// Converts the current unit to the specified <paramref name="dimUnitId" /> unit.
		/// </summary>
		/// <param name="dimUnitId">The <see cref="DimUnit" /> unit ID to be converted to.</param>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		/// <summary>
		/// Auto selects the best unit of the current dimension based on preferences.
		/// </summary>
		/// <param name="preferredSystem">The preferred measurement system.</param>
		/// <returns>The dimensional value using the best unit for value.</returns>
		/// <remarks>The method ignores the <paramref name="preferredSystem" /> parameter.</remarks>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// The value is returned unchanged in Gigalux; no other unit is ever chosen.
			return this;
		}

		/// <summary>
		/// Compares the current value with another object of the same type.
		/// </summary>
		/// <param name="other">The object to compare with this value.</param>
		/// <returns>
		/// Less than zero if the current value is less than <paramref name="other"/>, zero if they are equal, 
		/// and greater than zero if the current value is greater than other.
		/// </returns>
		public int CompareTo(Object other)
		{
			if (!(other is IDimValue))
				return 0;

			// The other value is wrapped as a general value so that the comparison operators can
			// rescale across units.
			var otherDt = new DimValue((IDimValue)other);
			if (this < otherDt) return -1;
			if (this > otherDt) return 1;
			return 0;
		}

		/// <summary>
		/// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
		public override bool Equals(Object obj)
		{
			// Equality is delegated to the general value, so the same rules apply as for DimValue
			// and the hash below stays consistent with it.
			return ((DimValue)this).Equals(obj);
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			return ((DimValue)this).GetHashCode();
		}

		/// <summary>
		/// Converts the value of the current <see cref="IlluminanceGigaluxValue"/> object to its equivalent string representation 
		/// in the standard format for the current unit.
		/// </summary>
		/// <returns>The string representation of the value of this instance in the format unit standard format.</returns>
		public override string ToString()
		{
			// Suffixes are considered on every ToString overload, so the unit text is part of the
			// output.
			return ((DimValue)this).ToString(preventUnitConversion: true);
		}

		/// <summary>
		/// Returns a string representation of the value in the unit's "Gigalux" standard format.
		/// </summary>
		/// <param name="provider">An object that supplies culture-specific formatting information.</param>
		/// <param name="preferences">The preferences object to be used for number formatting.</param>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
		}

		/// <summary>
		/// Returns a string representation of the value in the unit's standard format.
		/// </summary>
		/// <param name="format">Format string or null</param>
		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format, preventUnitConversion: true);
		}

		/// <summary>
		/// Returns a string representation of the value in the specified format and using specific culture-specific formatting information.
		/// </summary>
		/// <param name="format">Format string or null</param>
		/// <param name="provider">An object that supplies culture-specific formatting information.</param>
		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
		}

		/// <summary>
		/// Returns a string representation of the value in the specified format and using specific culture-specific formatting information.
		/// </summary>
		/// <param name="format">Format string or null</param>
		/// <param name="provider">An object that supplies culture-specific formatting information.</param>
		/// <param name="preferences">The preferences object to be used for number formatting.</param>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
		}

		/// <summary>
		/// Returns a string representation of the object converted to invariant culture using the corresponding unit's standard format.
		/// </summary>
		public string ToInvariantAsIsString()
		{
			return ((DimValue)this).ToInvariantAsIsString();
		}

		/// <summary>
		/// Returns the TypeCode for value type IlluminanceGigaluxValue
		/// </summary>
		TypeCode IConvertible.GetTypeCode()
		{
			return TypeCode.Object;
		}

		/// <summary>
		/// Throws <see cref="System.NotSupportedException"/>
		/// </summary>
		bool IConvertible.ToBoolean(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Throws <see cref="System.NotSupportedException"/>
		/// </summary>
		byte IConvertible.ToByte(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Throws <see cref="System.NotSupportedException"/>
		/// </summary>
		char IConvertible.ToChar(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Throws <see cref="System.NotSupportedException"/>
		/// </summary>
		DateTime IConvertible.ToDateTime(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Throws <see cref="System.NotSupportedException"/>
		/// </summary>
		decimal IConvertible.ToDecimal(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Throws <see cref="System.NotSupportedException"/>
		/// </summary>
		short IConvertible.ToInt16(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Throws <see cref="System.NotSupportedException"/>
		/// </summary>
		int IConvertible.ToInt32(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Throws <see cref="System.NotSupportedException"/>
		/// </summary>
		long IConvertible.ToInt64(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Throws <see cref="System.NotSupportedException"/>
		/// </summary>
		sbyte IConvertible.ToSByte(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Throws <see cref="System.NotSupportedException"/>
		/// </summary>
		float IConvertible.ToSingle(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Converts the value of the current <see cref="IlluminanceGigaluxValue"/> object to its equivalent string representation.
		/// </summary>
		/// <returns>The string representation of the value of this instance in the format used by the specified <paramref name="provider"/></returns>
		string IConvertible.ToString(IFormatProvider provider)
		{
			// Preferences are null here, so only the provider affects formatting.
			return ToString(provider, null);
		}

		/// <summary>
		/// Throws <see cref="System.NotSupportedException"/>
		/// </summary>
		ushort IConvertible.ToUInt16(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Throws <see cref="System.NotSupportedException"/>
		/// </summary>
		uint IConvertible.ToUInt32(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Throws <see cref="System.NotSupportedException"/>
		/// </summary>
		ulong IConvertible.ToUInt64(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Returns the current value
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider)
		{
			// This returns the bare Gigalux number, the same as the implicit double conversion.
			return Value;
		}

		/// <summary>
		/// Converts the current value to the specified type value if it is an unit
		/// </summary>
		/// <param name="conversionType">The type to convert, it should be a <see cref="IlluminanceValue"/> or a value unit type.</param>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// The order matters: exact known types are matched first, and only then is a
			// unit-specific value type looked up.
			if (conversionType == typeof(IlluminanceValue))
				return (IlluminanceValue)this;
			else if (conversionType == typeof(double))
				return ((IConvertible)this).ToDouble(provider);
			else if (conversionType == typeof(DimValue))
				return (DimValue)this;
			else if (conversionType == typeof(IDimValue))
				return (DimValue)this;
			else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.Illuminance)
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

			// Any type not listed above, or a unit type of another dimension, ends here.
			throw new NotSupportedException();
		}
	}
}
