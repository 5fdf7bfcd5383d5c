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
	/// Specifies an illuminance value in <see cref="IlluminanceUnit.Teralux">Teralux</see> units.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(IlluminanceTeraluxValueTypeConverter))]
	public struct IlluminanceTeraluxValue : IDimValue, IComparable, IFormattable, IConvertible
	{

		/// <summary>
		/// A default-constructed value also holds 0.0 Teralux, because the unit is fixed by the
		/// type and not stored.
		/// </summary>
		public static readonly IlluminanceTeraluxValue Zero = new IlluminanceTeraluxValue(0.0);

		/// <summary>
		/// Converts the value to a general <see cref="DimValue"/>.
		/// </summary>
		public static implicit operator DimValue(IlluminanceTeraluxValue value)
		{
			// The unit always comes from the Unit property, so the general value always carries
			// Teralux.
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Converts a general <see cref="DimValue"/> of the illuminance dimension to a Teralux value.
		/// </summary>
		/// <exception cref="System.InvalidCastException">The value is not an illuminance value.</exception>
		public static explicit operator IlluminanceTeraluxValue(DimValue value)
		{
			// Only the dimension is checked. Any illuminance unit is accepted and rescaled below,
			// so 500 Gigalux becomes 0.5 Teralux.
			if (value.DimUnit.Dimension != Dimension.Illuminance)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Illuminance));
			// The number stored is always in Teralux, whatever unit the source had.
			return new IlluminanceTeraluxValue(value.ConvertTo((DimUnitId)IlluminanceUnit.Teralux).Value);
		}

		/// <summary>
		/// Converts the value to an <see cref="IlluminanceValue"/> keeping the Teralux unit.
		/// </summary>
		public static implicit operator IlluminanceValue(IlluminanceTeraluxValue value)
		{
			// The unit is kept and nothing is rescaled, so 2 Teralux stays 2 Teralux and does not
			// become 2e12 lux.
			return new IlluminanceValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Converts an <see cref="IlluminanceValue"/> to a Teralux value.
		/// </summary>
		public static implicit operator IlluminanceTeraluxValue(IlluminanceValue value)
		{
			// The value is rescaled to Teralux first. 3e12 lux becomes 3 Teralux.
			return new IlluminanceTeraluxValue(value.ConvertTo(IlluminanceUnit.Teralux).Value);
		}

		/// <summary>
		/// Returns the numeric value.
		/// </summary>
		public static implicit operator double(IlluminanceTeraluxValue value)
		{
			// This drops the unit and gives the bare Teralux number, which is a factor of 1000 off
			// from Gigalux numbers.
			return value.Value;
		}

		/// <summary>
		/// Creates a Teralux value from a number.
		/// </summary>
		public static implicit operator IlluminanceTeraluxValue(double value)
		{
			// The number is taken as Teralux as it stands. 3.0 means 3 Teralux.
			return new IlluminanceTeraluxValue(value);
		}

		public static bool operator ==(IlluminanceTeraluxValue left, IlluminanceTeraluxValue right)
		{
			// Comparisons go through the general value so they follow its unit-aware rules rather
			// than raw double equality.
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(IlluminanceTeraluxValue left, IlluminanceTeraluxValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(IlluminanceTeraluxValue left, IlluminanceTeraluxValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(IlluminanceTeraluxValue left, IlluminanceTeraluxValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(IlluminanceTeraluxValue left, IlluminanceTeraluxValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(IlluminanceTeraluxValue left, IlluminanceTeraluxValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		public static IlluminanceTeraluxValue operator -(IlluminanceTeraluxValue dv)
		{
			return new IlluminanceTeraluxValue(-dv.Value);
		}

		public static IlluminanceTeraluxValue operator +(IlluminanceTeraluxValue left, IlluminanceTeraluxValue right)
		{
			// The sum is computed by the general value and cast back, which rescales to Teralux if
			// needed.
			return (IlluminanceTeraluxValue)((DimValue)left + (DimValue)right);
		}

		public static IlluminanceTeraluxValue operator -(IlluminanceTeraluxValue left, IlluminanceTeraluxValue right)
		{
			return (IlluminanceTeraluxValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Scaling by a plain number keeps the unit. 2 Teralux times 3 is 6 Teralux.
		/// </summary>
		public static IlluminanceTeraluxValue operator *(IlluminanceTeraluxValue left, double right)
		{
			return new IlluminanceTeraluxValue(left.Value * right);
		}

		public static IlluminanceTeraluxValue operator *(double left, IlluminanceTeraluxValue right)
		{
			return new IlluminanceTeraluxValue(left * right.Value);
		}

		/// <summary>
		/// Multiplying by another dimensional value can change the dimension, so the result stays
		/// general.
		/// </summary>
		public static DimValue operator *(IlluminanceTeraluxValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		public static IlluminanceTeraluxValue operator /(IlluminanceTeraluxValue left, double right)
		{
			// The result is rebuilt through the general value and cast back. Dividing by zero
			// follows double rules and gives infinity or NaN.
			return (IlluminanceTeraluxValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		public static DimValue operator /(double left, IlluminanceTeraluxValue right)
		{
			// The number is wrapped as dimensionless, and the result has an inverse dimension, so
			// it stays general.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(IlluminanceTeraluxValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// Tries to parse the string as a Teralux value.
		/// </summary>
		/// <param name="s">The string to be parsed.</param>
		/// <param name="dv">The parsed value, or the default value when parsing fails.</param>
		public static bool TryParse(string s, out IlluminanceTeraluxValue dv)
		{
			DimValue parsed;
			// Teralux is passed as the default unit, and the cast on success rescales any other
			// illuminance unit.
			bool result = DimValue.TryParse(s, IlluminanceTeraluxUnit.Instance.Id, out parsed);
			// On failure the out value is the default, which is 0 Teralux.
			dv = result ? (IlluminanceTeraluxValue)parsed : default(IlluminanceTeraluxValue);
			return result;
		}

		/// <summary>
		/// Tries to parse the string as a Teralux value.
		/// </summary>
		/// <param name="s">The string to be parsed.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information about <paramref name="s"/>.</param>
		/// <param name="preferences">Dimensional preferences.</param>
		/// <param name="dv">The parsed value, or the default value when parsing fails.</param>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out IlluminanceTeraluxValue dv)
		{
			DimValue parsed;
			bool result = DimValue.TryParse(s, provider, preferences, IlluminanceTeraluxUnit.Instance.Id, out parsed);
			dv = result ? (IlluminanceTeraluxValue)parsed : default(IlluminanceTeraluxValue);
			return result;
		}

		/// <summary>
		/// Parses the string as a Teralux value.
		/// </summary>
		/// <param name="s">The string to be parsed.</param>
		public static IlluminanceTeraluxValue Parse(string s)
		{
			// This throws on bad input, and the cast throws InvalidCastException for a
			// non-illuminance unit.
			return (IlluminanceTeraluxValue)DimValue.Parse(s, IlluminanceTeraluxUnit.Instance.Id);
		}

		/// <summary>
		/// Parses the string as a Teralux value.
		/// </summary>
		/// <param name="s">The string to be parsed.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information about <paramref name="s"/>.</param>
		/// <param name="preferences">Dimensional preferences.</param>
		public static IlluminanceTeraluxValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (IlluminanceTeraluxValue)DimValue.Parse(s, IlluminanceTeraluxUnit.Instance.Id, provider, preferences);
		}

		/// <summary>
		/// Initializes a new instance of the IlluminanceTeraluxValue structure.
		/// </summary>
		/// <param name="value">The initial value.</param>
		public IlluminanceTeraluxValue(double value) : this()
		{
			// The explicit this() call initializes the auto-property's backing field before Value
			// is assigned.
			Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the IlluminanceTeraluxValue structure.
		/// </summary>
		/// <param name="s">The string to be parsed.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information about <paramref name="s"/>.</param>
		/// <param name="preferences">Dimensional preferences.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="s"/> is null.</exception>
		/// <exception cref="System.FormatException"><paramref name="s"/> has an invalid format.</exception>
		public IlluminanceTeraluxValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) 
			: this()
		{
			DimValue dv = DimValue.Parse(s, (DimUnitId)IlluminanceUnit.Teralux, provider, preferences);
			Value = dv.ConvertTo((DimUnitId)IlluminanceUnit.Teralux).Value;
		}

		/// <summary>
		/// Only this string is serialized under the name "Value". The double property is not, so
		/// the unit travels in the text.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get
			{
				// Invariant culture keeps the serialized text independent of the locale.
				return ToInvariantAsIsString();
			}
			set 
			{
				// The text is read back in invariant culture to match the getter, and other
				// illuminance units are rescaled on read.
				DimValue dv = DimValue.Parse(value, Dimension.Illuminance, CultureInfo.InvariantCulture, null);
				Value = dv.ConvertTo((DimUnitId)IlluminanceUnit.Teralux).Value; 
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
				// The unit is fixed per type and never stored.
				return IlluminanceUnit.Teralux;	
			}
		}

		DimUnitId IDimValue.DimUnitId
		{
			get { return (DimUnitId)Unit; }
		}

		IDimUnit IDimValue.DimUnit
		{
			// This indexer expects Teralux to be registered in the repository.
			get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
		}

		/// <summary>
		/// Gets a value that indicates the possible illuminance absolute value.
		/// </summary>
		public IlluminanceTeraluxValue Abs()
		{
			// Math.Abs keeps NaN as NaN and turns negative infinity into positive infinity.
			return new IlluminanceTeraluxValue(Math.Abs(Value));
		}

		/// <summary>
		/// Converts the <see cref="Teralux"/> value to the corresponding <see cref="Lux"/> value.
		/// </summary>
		/// <returns>An <see cref="IlluminanceValue"/> object with value = <see cref="Value"/> x 1,000,000,000,000 (1e+12).</returns>
		public IlluminanceValue ToStandardUnit()
		{
			// Normally the converter branch runs. 2.5 Teralux becomes 2.5e12 lux.
			if (((IDimValue)this).DimUnit.IsStandard)
				return (IlluminanceValue)this;
			return (IlluminanceValue)DimUnitConverter.Convert(this, (DimUnitId)IlluminanceUnit.Lux);
		}

		/// <summary>
		/// Converts the <see cref="Teralux"/> value to the specified <paramref name="unit"/> value.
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
			// The value is returned unchanged in Teralux; no other unit is ever chosen.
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

			// The other value is wrapped as a general value so the operators can rescale across
			// units.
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
			// Equality is delegated to the general value, which keeps it consistent with the hash
			// below.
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
		/// Converts the value of the current <see cref="IlluminanceTeraluxValue"/> object to its equivalent string representation 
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
		/// Returns a string representation of the value in the unit's "Teralux" standard format.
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
		/// Returns the TypeCode for value type IlluminanceTeraluxValue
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
		/// Converts the value of the current <see cref="IlluminanceTeraluxValue"/> object to its equivalent string representation.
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
			// This returns the bare Teralux number, the same as the implicit double conversion.
			return Value;
		}

		/// <summary>
		/// Converts the current value to the specified type value if it is an unit
		/// </summary>
		/// <param name="conversionType">The type to convert, it should be a <see cref="IlluminanceValue"/> or a value unit type.</param>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// Exact known types are matched first, and only then is a unit-specific value type
			// looked up.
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
