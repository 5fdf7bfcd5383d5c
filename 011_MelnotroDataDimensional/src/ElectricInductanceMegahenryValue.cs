namespace Melnotro.Data.Dimensional
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Runtime.Serialization;

	using Melnotro.Data.Dimensional.TypeConverters;
	using Melnotro.Data.Dimensional.Properties;

	/// <summary>
	/// Immutable dimensioned value type using the ElectricInductance dimension.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[TypeConverter(typeof(ElectricInductanceMegahenryValueTypeConverter))]
	public struct ElectricInductanceMegahenryValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region Static members
		/// <summary>
		/// Explicit conversion from a DimValue to a ElectricInductanceMegahenryValue.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <exception cref="System.InvalidCastException">Dimension of value is not compatible with ElectricInductanceUnit.Megahenry</exception>
		public static explicit operator ElectricInductanceMegahenryValue(DimValue value)
		{
			// The dimension is checked before any unit conversion, so a value of another dimension
			// fails here with a clear message instead of failing later inside ConvertTo.
			if (value.DimUnit.Dimension != Dimension.ElectricInductance)
			{
				// The message names the offending unit and the expected dimension, using the
				// IncompatibleUnits resource format.
				throw new System.InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductance));
			}

			// Any electric inductance unit is accepted and rescaled to megahenry. For example, 2.5
			// gigahenry becomes 2500 megahenry.
			double doubleValue = value.ConvertTo((DimUnitId)ElectricInductanceUnit.Megahenry).Value;
			// Only the magnitude is stored, because the unit of this type is always megahenry.
			return new ElectricInductanceMegahenryValue(doubleValue);
		}

		/// <summary>
		/// Implicit conversion to a DimValue.
		/// </summary>
		/// <param name="value">The value.</param>

		public static implicit operator DimValue(ElectricInductanceMegahenryValue value)
			=> new DimValue(value.Value, (DimUnitId)value.Unit);

		/// <summary>
		/// Implicit conversion to a ElectricInductanceValue.
		/// </summary>
		/// <param name="value">The value.</param>

		public static implicit operator ElectricInductanceValue(ElectricInductanceMegahenryValue value)
			=> new ElectricInductanceValue(value.Value, value.Unit);

		/// <summary>
		/// Implicit conversion from a ElectricInductanceValue to a ElectricInductanceMegahenryValue.
		/// </summary>
		/// <param name="value">The value.</param>
		public static implicit operator ElectricInductanceMegahenryValue(ElectricInductanceValue value)
		{
			// The source may be in any inductance unit, so it is rescaled before storing. For
			// example, 3000 henry becomes 0.003 megahenry.
			double d = value.ConvertTo(ElectricInductanceUnit.Megahenry).Value;
			return new ElectricInductanceMegahenryValue(d);
		}

		/// <summary>
		/// Implicit conversion to a double by returning the value for compatibility.
		/// </summary>
		/// <param name="value">The value.</param>
		public static implicit operator double(ElectricInductanceMegahenryValue value) => value.Value;

		/// <summary>
		/// Implicit conversion from a double by assigning the value to the Megahenry.
		/// </summary>
		/// <param name="value">The value.</param>
		public static implicit operator ElectricInductanceMegahenryValue(double value) => new ElectricInductanceMegahenryValue(value);

		/// <summary>
		/// Compares for equal. The right value is converted to the dimension and unit of this if necessary.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		public static bool operator ==(ElectricInductanceMegahenryValue left, ElectricInductanceMegahenryValue right)
			=> (DimValue)left == right;

		/// <summary>
		/// Compares for not equal. The right value is converted to the dimension and unit of this if necessary.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		public static bool operator !=(ElectricInductanceMegahenryValue left, ElectricInductanceMegahenryValue right)
			=> (DimValue)left != right;

		/// <summary>
		/// Compares for less. The right value is converted to the dimension and unit of this if necessary.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		public static bool operator <(ElectricInductanceMegahenryValue left, ElectricInductanceMegahenryValue right)
			=> (DimValue)left < right;

		/// <summary>
		/// Compares for less or equal. The right value is converted to the dimension and unit of this if necessary.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		public static bool operator <=(ElectricInductanceMegahenryValue left, ElectricInductanceMegahenryValue right)
			=> (DimValue)left <= right;

		/// <summary>
		/// Compares for greater. The right value is converted to the dimension and unit of this if necessary.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		public static bool operator >(ElectricInductanceMegahenryValue left, ElectricInductanceMegahenryValue right)
			=> (DimValue)left > right;

		/// <summary>
		/// Compares for greater or equal. The right value is converted to the dimension and unit of this if necessary.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		public static bool operator >=(ElectricInductanceMegahenryValue left, ElectricInductanceMegahenryValue right)
			=> (DimValue)left >= right;

		/// <summary>
		/// Negates a ElectricInductanceMegahenryValue.
		/// </summary>
		/// <param name="dv">ElectricInductanceMegahenryValue to negate.</param>
		public static ElectricInductanceMegahenryValue operator -(ElectricInductanceMegahenryValue dv)
			=> new ElectricInductanceMegahenryValue(-dv.Value);

		/// <summary>
		/// Binary + of two ElectricInductanceMegahenryValue. The two values must be in the same dimension.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand (must be in the same dimension as left).</param>
		public static ElectricInductanceMegahenryValue operator +(ElectricInductanceMegahenryValue left, ElectricInductanceMegahenryValue right)
			=> (ElectricInductanceMegahenryValue)((DimValue)left + right);

		/// <summary>
		/// Binary - of two ElectricInductanceMegahenryValue. The two values must be in the same dimension.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand (must be in the same dimension as left).</param>
		public static ElectricInductanceMegahenryValue operator -(ElectricInductanceMegahenryValue left, ElectricInductanceMegahenryValue right)
			=> (ElectricInductanceMegahenryValue)((DimValue)left - right);

		/// <summary>
		/// Binary * of ElectricInductanceMegahenryValue and scalar.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		public static ElectricInductanceMegahenryValue operator *(ElectricInductanceMegahenryValue left, double right)
			=> new ElectricInductanceMegahenryValue(left.Value * right);

		/// <summary>
		/// Binary * of scalar and ElectricInductanceMegahenryValue.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		public static ElectricInductanceMegahenryValue operator *(double left, ElectricInductanceMegahenryValue right)
			=> new ElectricInductanceMegahenryValue(left * right.Value);

		/// <summary>
		/// Binary * of ElectricInductanceMegahenryValue and DimValue.
		/// The right operand will be converted to standard unit and result is a DimValue in standard unit.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		public static DimValue operator *(ElectricInductanceMegahenryValue left, DimValue right)
			=> (DimValue)left * right;

		/// <summary>
		/// Binary / of ElectricInductanceMegahenryValue with scalar.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		public static ElectricInductanceMegahenryValue operator /(ElectricInductanceMegahenryValue left, double right)
			=> (ElectricInductanceMegahenryValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

		/// <summary>
		/// Binary / of scalar by ElectricInductanceMegahenryValue.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <remarks>The unit will be the inverse of ElectricInductanceUnit.Megahenry.</remarks>
		public static DimValue operator /(double left, ElectricInductanceMegahenryValue right)
			=> new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;

		/// <summary>
		/// Binary / of ElectricInductanceMegahenryValue by DimValue.
		/// The right operand will be converted to standard unit and result is a DimValue in standard unit.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		public static DimValue operator /(ElectricInductanceMegahenryValue left, DimValue right)
			=> (DimValue)left / right;

		/// <summary>
		/// Parses a string for a ElectricInductanceMegahenryValue.
		/// </summary>
		/// <param name="s">The string.</param>
		/// <param name="dv">The ElectricInductanceMegahenryValue result.</param>
		/// <returns>True if successful</returns>
		/// <remarks>Only the magnitude of the value is parsed.</remarks>
		public static bool TryParse(string s, out ElectricInductanceMegahenryValue dv)
		{
			// The megahenry unit id is passed as the target unit, so text with a compatible unit
			// is rescaled to megahenry.
			if (DimValue.TryParse(s, ElectricInductanceMegahenryUnit.Instance.Id, out var parseResult))
			{
				// The explicit cast checks the dimension again and rescales, so the result is in
				// megahenry whatever unit the text used.
				dv = (ElectricInductanceMegahenryValue)parseResult;
				return true;
			}
			else
			{
				// On failure the out value is default, which is 0 megahenry. Callers must test the
				// return value rather than the output.
				dv = default(ElectricInductanceMegahenryValue);
				return false;
			}
		}

		/// <summary>
		/// Parses a string for a ElectricInductanceMegahenryValue.
		/// </summary>
		/// <param name="s">The string.</param>
		/// <param name="provider">The format provider.</param>
		/// <param name="preferences">The dimensional preferences.</param>
		/// <param name="dv">The ElectricInductanceMegahenryValue result.</param>
		/// <returns>True if successful</returns>
		/// <remarks>Only the magnitude of the value is parsed.</remarks>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricInductanceMegahenryValue dv)
		{
			// This is the same as the simple overload, but culture and unit preferences apply to
			// the number format and unit recognition.
			if (DimValue.TryParse(s, provider, preferences, ElectricInductanceMegahenryUnit.Instance.Id, out var parseResult))
			{
				dv = (ElectricInductanceMegahenryValue)parseResult;
				return true;
			}
			else
			{
				// On failure the out value is default, which is 0 megahenry.
				dv = default(ElectricInductanceMegahenryValue);
				return false;
			}
		}

		/// <summary>
		/// Parses a string for a ElectricInductanceMegahenryValue.
		/// </summary>
		/// <param name="s">The string.</param>
		/// <returns>A ElectricInductanceMegahenryValue.</returns>
		/// <exception cref="FormatException">Thrown if the value cannot be parsed.</exception>
		/// <remarks>Only the magnitude of the value is parsed.</remarks>
		public static ElectricInductanceMegahenryValue Parse(string s)
			=> (ElectricInductanceMegahenryValue)DimValue.Parse(s, ElectricInductanceMegahenryUnit.Instance.Id);

		/// <summary>
		/// Parses a string for a ElectricInductanceMegahenryValue.
		/// </summary>
		/// <param name="s">The string.</param>
		/// <param name="provider">The format provider.</param>
		/// <param name="preferences">The dimensional preferences.</param>
		/// <returns>A ElectricInductanceMegahenryValue.</returns>
		/// <exception cref="FormatException">Thrown if the value cannot be parsed.</exception>
		/// <remarks>Only the magnitude of the value is parsed.</remarks>
		public static ElectricInductanceMegahenryValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
			=> (ElectricInductanceMegahenryValue)DimValue.Parse(s, ElectricInductanceMegahenryUnit.Instance.Id, provider, preferences);
		#endregion

		#region Constructors
		/// <summary>
		/// Constructs a ElectricInductanceMegahenryValue.
		/// </summary>
		/// <param name="value">The value of the ElectricInductanceMegahenryValue in Megahenry.</param>
		public ElectricInductanceMegahenryValue(double value)
		{
			// No range check is made, so negative, NaN and infinite values are stored as given.
			this.Value = value;
		}

		/// <summary>
		/// Constructs a ElectricInductanceMegahenryValue.
		/// </summary>
		/// <param name="s">The value of the ElectricInductanceMegahenryValue in Megahenry.</param>
		/// <param name="provider">The format provider.</param>
		/// <param name="preferences">The dimensional preferences.</param>
		public ElectricInductanceMegahenryValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			var dv = DimValue.Parse(s, (DimUnitId)ElectricInductanceUnit.Megahenry, provider, preferences);
			// The parsed value is rescaled so that Value always means megahenry. For example, "1
			// GH" gives 1000.
			this.Value = dv.ConvertTo((DimUnitId)ElectricInductanceUnit.Megahenry).Value;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The value in the specified unit.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Gets the ElectricInductanceUnit.Megahenry.
		/// </summary>
		public ElectricInductanceUnit Unit => ElectricInductanceUnit.Megahenry;

		/// <summary>
		/// Gets the ElectricInductanceUnit.Megahenry.DimUnitId.
		/// </summary>
		DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;

		/// <summary>
		/// Gets the dimension unit.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)this.Unit];
		#endregion

		#region Methods
		/// <summary>
		/// Absolute value.
		/// </summary>
		public ElectricInductanceMegahenryValue Abs() => new ElectricInductanceMegahenryValue(Math.Abs(this.Value));

		/// <summary>
		/// Converts this to an equivalent value in the current standard unit for the dimension.
		/// </summary>
		/// <returns>Equivalent value in the standard ElectricInductanceUnit</returns>
		public ElectricInductanceValue ToStandardUnit()
			=> ((IDimValue)this).DimUnit.IsStandard
				? (ElectricInductanceValue)this
				: (ElectricInductanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricInductanceUnit.Henry);
		
		/// <summary>
		/// Converts this to an equivalent value in a different compatible unit.
		/// </summary>
		/// <param name="unit">The new unit.</param>
		/// <returns>A new value in the new unit</returns>
		/// <exception cref="DimUnitConversionException">Thrown if this cannot be converted to the new unit.</exception>
		/// <remarks>
		/// For example, a value in ElectricInductanceUnit.Megahenry may be converted to ElectricInductanceUnit.Henry.
		/// </remarks>
		public ElectricInductanceValue ConvertTo(ElectricInductanceUnit unit) => (ElectricInductanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);

		/// <summary>
		/// Returns whether this can be converted to the specified display unit.
		/// </summary>
		/// <param name="dimUnitId">The display unit.</param>
		/// <returns>True if this can be converted to the specified display unit; otherwise false</returns>
		public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);

		/// <summary>
		/// Converts this to an equivalent value in a different compatible unit.
		/// </summary>
		/// <param name="dimUnitId">The ID of the new unit.</param>
		/// <returns>A new value in the new unit</returns>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
			=> DimUnitConverter.Convert((DimValue)this, dimUnitId);

		/// <summary>
		/// Automatic unit selection never changes the unit. The value stays in megahenry regardless
		/// of the preferred system.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;
		#endregion

		#region IComparable - Comparable to other object
		/// <summary>
		/// Compares this and another object, after converting to the standard unit in the dimension.
		/// </summary>
		/// <param name="other">The other object.</param>
		/// <returns>0 if equal, -1 if this is less than other; +1 if this is greater than other</returns>
		public int CompareTo(object other)
		{
			// Any object that is not an IDimValue, including null, compares as equal (0) rather
			// than throwing.
			if (other is not IDimValue)
			{
				return 0;
			}

			// The other value is wrapped in a DimValue, so comparison goes through DimValue
			// operators, which handle differing units.
			var otherDimValue = new DimValue((IDimValue)other);
			var dimValue = ((DimValue)this);
			// Only -1, 0 or +1 are returned. If neither less nor greater holds, for example with
			// NaN, the result is 0.
			return
				(dimValue < otherDimValue) ? -1 :
				(dimValue > otherDimValue) ? +1 :
				0;
		}
		#endregion

		#region Utility overrides - Equals, GetHashCode, ToString
		/// <summary>
		/// Determines whether the specified object is equal to this.
		/// </summary>
		/// <param name="obj">The object to compare.</param>
		/// <returns>True if the specified object is equal to this. False otherwise.</returns>
		public override bool Equals(object obj)
			=> ((DimValue)this).Equals(obj);
		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
		/// </returns>
		public override int GetHashCode()
			=> ((DimValue)this).GetHashCode();

		/// <summary>
		/// Converts to a string using the current culture and with unit.
		/// </summary>
		/// <returns>The string</returns>
		public override string ToString()
			=> ((DimValue)this).ToString(true);

		/// <summary>
		/// Converts to a string using the specified format provider with unit.
		/// </summary>
		/// <returns>The string</returns>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
			=> ((DimValue)this).ToString(provider, preferences, true);

		/// <summary>
		/// Converts to a string using the current culture and with unit.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <returns>The string</returns>
		public string ToString(string format)
			=> ((DimValue)this).ToString(format, true);


		/// <summary>
		/// Converts to a string using the specified format provider with unit.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="provider">The format provider.</param>
		/// <returns>The string</returns>
		public string ToString(string format, IFormatProvider provider)
			=> ((DimValue)this).ToString(format, provider, true);

		/// <summary>
		/// Converts to a string using the specified format provider with unit.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="provider">The format provider.</param>
		/// <param name="preferences">The dimensional preferences.</param>
		/// <returns>The string</returns>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
			=> ((DimValue)this).ToString(format, provider, preferences, true);
		
		/// <summary>
		/// Converts to a string using the invariant culture and without unit.
		/// </summary>
		/// <returns>The string</returns>
		public string ToInvariantAsIsString()
			=> ((DimValue)this).ToInvariantAsIsString();

		/// <summary>
		/// The contract name "Value" must stay stable so that stored data keeps deserializing.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			// The invariant culture is used and the unit is omitted, so stored text does not
			// depend on the machine's culture.
			get => this.ToInvariantAsIsString();
			set
			{
				// The invariant culture mirrors the getter. Any inductance unit in the text is
				// accepted and then rescaled below.
				var dv = DimValue.Parse(value, Dimension.ElectricInductance, CultureInfo.InvariantCulture, null);
				// The value is stored in megahenry even if the serialized text carried another
				// compatible unit.
				this.Value = dv.ConvertTo((DimUnitId)ElectricInductanceUnit.Megahenry).Value;
			}
		}
		#endregion

		#region IConvertible
		/// <summary>
		/// Object is reported because this type is not a primitive. Only double, string and the
		/// types in ToType are supported.
		/// </summary>
		TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
		/// <summary>
		/// All numeric conversions other than to double throw, so that no unit is silently lost
		/// through narrowing.
		/// </summary>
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
		/// The string includes the unit, unlike the serialization string.
		/// </summary>
		string IConvertible.ToString(IFormatProvider provider) => this.ToString(provider, null);
		ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
		uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
		ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
		/// <summary>
		/// The raw magnitude in megahenry is returned, without conversion to henry.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider) => this.Value;
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// The unit-tagged forms are tried first. The magnitude-only double comes next, and
			// unit types looked up in the repository come last.
			if (conversionType == typeof(ElectricInductanceValue))
			{
				return (ElectricInductanceValue)this;
			}
			else if (conversionType == typeof(double))
			{
				// This returns the megahenry magnitude, not a standard-unit value.
				return ((IConvertible)this).ToDouble(provider);
			}
			else if (conversionType == typeof(DimValue))
			{
				return (DimValue)this;
			}
			else if (conversionType == typeof(IDimValue))
			{
				// Cannot assign to an interface with an implicit or explicit conversion.
				return (DimValue)this;
			}
			else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var conversionUnit) &&
				conversionUnit.Dimension == Dimension.ElectricInductance)
			{
				// Convert our internal unit to the other unit.
				var dv = DimUnitConverter.Convert((DimValue)this, conversionUnit.Id);

				// Assume conversion unit has a constructor that takes a double value.
				return Activator.CreateInstance(conversionType, dv.Value);
			}
			else
			{
				// Any other target, including value types of a different dimension, is
				// unsupported.
				throw new NotSupportedException();
			}
		}
		#endregion

		#region Static fields
		/// <summary>
		/// Zero of ElectricInductanceMegahenryValue.
		/// </summary>
		public static readonly ElectricInductanceMegahenryValue Zero = new ElectricInductanceMegahenryValue(0);
		#endregion
	}
}
