using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Represents a non-standard value of the dimension Length in the unit megametre.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(LengthMegametreValueTypeConverter))]
	public struct LengthMegametreValue: IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// The zero value.
		/// </summary>
		public static readonly LengthMegametreValue Zero = new LengthMegametreValue(0.0);

		#region Unary operators

		#region Unary negation

		/// <summary>
		/// Negates the value.
		/// </summary>
		/// <param name="dv">The value to negate.</param>
		/// <returns>A new dim value equal to <c>-value</c>.</returns>
		public static LengthMegametreValue operator -(LengthMegametreValue dv)
		{
			// Only the sign changes; the unit stays megametre.
			return new LengthMegametreValue(-dv.Value);
		}

		#endregion

		#endregion

		#region Binary operators

		#region Equality & inequality

		/// <summary>
		/// Checks whether the two values are equal.
		/// </summary>
		/// <param name="left">The left-hand operand.</param>
		/// <param name="right">The right-hand operand.</param>
		/// <returns>Whether the values are equal.</returns>
		public static bool operator ==(LengthMegametreValue left, LengthMegametreValue right)
		{
			// Equality and ordering are decided by DimValue, so this type and DimValue must stay
			// consistent with Equals and GetHashCode below.
			return (DimValue)left == (DimValue)right;
		}

		/// <summary>
		/// Checks whether the two values are not equal.
		/// </summary>
		/// <param name="left">The left-hand operand.</param>
		/// <param name="right">The right-hand operand.</param>
		/// <returns>Whether the values are not equal.</returns>
		public static bool operator !=(LengthMegametreValue left, LengthMegametreValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		#endregion

		#region Comparison

		/// <summary>
		/// Checks whether the left value is less than the right value.
		/// </summary>
		/// <param name="left">The left-hand operand.</param>
		/// <param name="right">The right-hand operand.</param>
		/// <returns>Whether the left value is less than the right value.</returns>
		public static bool operator <(LengthMegametreValue left, LengthMegametreValue right)
		{
			// Ordering is done on the DimValue form; both sides are in megametres here.
			return (DimValue)left < (DimValue)right;
		}

		/// <summary>
		/// Checks whether the left value is less than or equal to the right value.
		/// </summary>
		/// <param name="left">The left-hand operand.</param>
		/// <param name="right">The right-hand operand.</param>
		/// <returns>Whether the left value is less than or equal to the right value.</returns>
		public static bool operator <=(LengthMegametreValue left, LengthMegametreValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		/// <summary>
		/// Checks whether the left value is greater than the right value.
		/// </summary>
		/// <param name="left">The left-hand operand.</param>
		/// <param name="right">The right-hand operand.</param>
		/// <returns>Whether the left value is greater than the right value.</returns>
		public static bool operator >(LengthMegametreValue left, LengthMegametreValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		/// <summary>
		/// Checks whether the left value is greater than or equal to the right value.
		/// </summary>
		/// <param name="left">The left-hand operand.</param>
		/// <param name="right">The right-hand operand.</param>
		/// <returns>Whether the left value is greater than or equal to the right value.</returns>
		public static bool operator >=(LengthMegametreValue left, LengthMegametreValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		#endregion

		#region Arithmetic

		#region Addition & subtraction

		/// <summary>
		/// Adds the right value to the left value.
		/// </summary>
		/// <param name="left">The left-hand operand.</param>
		/// <param name="right">The right-hand operand.</param>
		/// <returns>A value representing the sum of the two operands.</returns>
		/// <exception cref="ArgumentException">If the right operand has an incompatible dimension.</exception>
		public static LengthMegametreValue operator +(LengthMegametreValue left, LengthMegametreValue right)
		{
			// The DimValue sum is cast back, which converts it to megametres and rechecks that it
			// is a length.
			return (LengthMegametreValue)((DimValue)left + (DimValue)right);
		}

		/// <summary>
		/// Subtracts the right value from the left value.
		/// </summary>
		/// <param name="left">The left-hand operand.</param>
		/// <param name="right">The right-hand operand.</param>
		/// <returns>A value representing the difference of the two operands.</returns>
		/// <exception cref="ArgumentException">If the right operand has an incompatible dimension.</exception>
		public static LengthMegametreValue operator -(LengthMegametreValue left, LengthMegametreValue right)
		{
			return (LengthMegametreValue)((DimValue)left - (DimValue)right);
		}

		#endregion

		#region Multiplication

		/// <summary>
		/// Multiplies a dimensional value by a dimensionless number.
		/// </summary>
		/// <param name="left">The left-hand operand.</param>
		/// <param name="right">The right-hand operand.</param>
		/// <returns>A value representing the product of the two operands.</returns>
		public static LengthMegametreValue operator *(LengthMegametreValue left, double right)
		{
			// Scaling by a plain number keeps the unit; no conversion is involved.
			return new LengthMegametreValue(left.Value * right);
		}

		/// <summary>
		/// Multiplies a dimensionless number by a dimensional value.
		/// </summary>
		/// <param name="left">The left-hand operand.</param>
		/// <param name="right">The right-hand operand.</param>
		/// <returns>A value representing the product of the two operands.</returns>
		public static LengthMegametreValue operator *(double left, LengthMegametreValue right)
		{
			return new LengthMegametreValue(left * right.Value);
		}

		/// <summary>
		/// Multiplies two dimensional values.
		/// </summary>
		/// <param name="left">The left-hand operand.</param>
		/// <param name="right">The right-hand operand.</param>
		/// <returns>A value representing the product of the two operands.</returns>
		/// <exception cref="ArgumentException">If the right operand has an incompatible dimension.</exception>
		public static DimValue operator *(LengthMegametreValue left, DimValue right)
		{
			// The product is no longer a length in general, so it is returned as a DimValue.
			return (DimValue)left * right;
		}

		#endregion

		#region Division

		/// <summary>
		/// Divides a dimensional value by a dimensionless number.
		/// </summary>
		/// <param name="left">The left-hand operand.</param>
		/// <param name="right">The right-hand operand.</param>
		/// <returns>A value representing the quotient of the two operands.</returns>
		public static LengthMegametreValue operator /(LengthMegametreValue left, double right)
		{
			// Going through DimValue and the explicit cast keeps the result in megametres; a zero
			// divisor follows double rules and gives infinity or NaN rather than throwing.
			return (LengthMegametreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// Divides a dimensionless number by a dimensional value.
		/// </summary>
		/// <param name="left">The left-hand operand.</param>
		/// <param name="right">The right-hand operand.</param>
		/// <returns>A value representing the quotient of the two operands.</returns>
		public static DimValue operator /(double left, LengthMegametreValue right)
		{
			// The number is treated as dimensionless, so the quotient has the inverse-length
			// dimension and cannot be cast back to this type.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		/// <summary>
		/// Divides two dimensional values.
		/// </summary>
		/// <param name="left">The left-hand operand.</param>
		/// <param name="right">The right-hand operand.</param>
		/// <returns>A value representing the quotient of the two operands.</returns>
		/// <exception cref="ArgumentException">If the right operand has an incompatible dimension.</exception>
		public static DimValue operator /(LengthMegametreValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		#endregion

		#endregion

		#endregion

		#region Implicit conversions

		/// <summary>
		/// Implicitly converts a <see cref="LengthMegametreValue"/> to a dimensioned double value.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>A new instance.</returns>
		public static implicit operator DimValue(LengthMegametreValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Explicitly converts a dimensioned double value to a <see cref="LengthMegametreValue"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>A new instance.</returns>
		/// <exception cref="InvalidCastException">If the dimension is incompatible.</exception>
		public static explicit operator LengthMegametreValue(DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.Length)
				throw new InvalidCastException(
					string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Length));

			// The stored number is always in megametres: a DimValue of 2500 in kilometres becomes
			// 2.5.
			return new LengthMegametreValue(value.ConvertTo((DimUnitId)LengthUnit.Megametre).Value);
		}

		/// <summary>
		/// Implicitly converts a <see cref="LengthMegametreValue"/> to a <see cref="LengthValue"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>A new instance.</returns>
		public static implicit operator LengthValue(LengthMegametreValue value)
		{
			// The value keeps its megametre unit inside the LengthValue; nothing is rescaled.
			return new LengthValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Implicitly converts a <see cref="LengthValue"/> to a <see cref="LengthMegametreValue"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>A new instance.</returns>
		public static implicit operator LengthMegametreValue(LengthValue value)
		{
			// The input is rescaled to megametres: 500 km becomes 0.5; small inputs such as
			// millimetres give very small numbers subject to double rounding.
			return new LengthMegametreValue(value.ConvertTo(LengthUnit.Megametre).Value);
		}

		/// <summary>
		/// Implicitly converts a <see cref="LengthMegametreValue"/> to a <see cref="double"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>A new instance.</returns>
		public static implicit operator double(LengthMegametreValue value)
		{
			// The unit is dropped: a value of 2.5 Mm yields 2.5, not 2500000.
			return value.Value;
		}

		/// <summary>
		/// Implicitly converts a <see cref="double"/> to a <see cref="LengthMegametreValue"/>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>A new instance.</returns>
		public static implicit operator LengthMegametreValue(double value)
		{
			// The number is taken as megametres as it stands: 3 becomes 3 Mm.
			return new LengthMegametreValue(value);
		}

		#endregion

		#region Public members

		#region Try parse

		/// <summary>
		/// Indicates whether a specified string can be parsed as a dimensional value in the megametre unit.
		/// </summary>
		/// <param name="s">The string to convert.</param>
		/// <param name="dv">Contains the value of the specified string if the conversion succeedes.</param>
		/// <returns>Whether the string could be converted.</returns>
		public static bool TryParse(string s, out LengthMegametreValue dv)
		{
			// The string is parsed with megametre as its unit, and the cast then checks the
			// dimension and rescales to megametres.
			if (DimValue.TryParse(s, LengthMegametreUnit.Instance.Id, out DimValue dv0))
			{
				dv = (LengthMegametreValue)dv0;
				return true;
			}
			else
			{
				// On failure the out value is the default, whose Value is 0.
				dv = default;
				return false;
			}
		}
		/// <summary>
		/// Indicates whether a specified string can be parsed as a dimensional value in the megametre unit.
		/// </summary>
		/// <param name="s">The string to convert.</param>
		/// <param name="provider">An object that supplies culture-specific format information about the string, or <c>null</c>.</param>
		/// <param name="preferences">The dimension unit preferences to use, or <c>null</c>.</param>
		/// <param name="dv">Contains the resulting dimensional value, or the default value if the string could not be converted.</param>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences,
			out LengthMegametreValue dv)
		{
			// Same as the shorter overload, with the provider and preferences passed to DimValue.
			if (DimValue.TryParse(s, provider, preferences, LengthMegametreUnit.Instance.Id, out var dv0))
			{
				dv = (LengthMegametreValue)dv0;
				return true;
			}
			else
			{
				dv = default;
				return false;
			}
		}

		#endregion

		#region Parse

		/// <summary>
		/// Converts the string representation of a dimensional value in the megametre unit to its dimensional equivalent.
		/// </summary>
		/// <param name="s">The string to convert.</param>
		/// <returns>An object that is equivalent to the dimensional value contained in <c>s</c>.</returns>
		public static LengthMegametreValue Parse(string s)
		{
			// A string that does not hold a length makes the cast throw InvalidCastException.
			return (LengthMegametreValue)DimValue.Parse(s, LengthMegametreUnit.Instance.Id);
		}

		/// <summary>
		/// Converts the specified string representation of a dimensional value in the megametre unit to its dimensional equivalent.
		/// </summary>
		/// <param name="s">The string to convert.</param>
		/// <param name="provider">An object that supplies culture-specific format information about string.</param>
		/// <param name="preferences">The dimension unit preferences to use, or <c>null</c>.</param>
		/// <returns></returns>
		public static LengthMegametreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (LengthMegametreValue)DimValue.Parse(s, LengthMegametreUnit.Instance.Id, provider, preferences);
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Instantiates a dimensional value in the megametre unit.
		/// </summary>
		/// <param name="value">The value to initialise the instance with.</param>
		public LengthMegametreValue(double value)
		{
			Value = value;
		}

		///<summary>
		///Instantiates a dimensional value of this dimension and unit by parsing a dimensional value string.
		///</summary>
		///<param name="s">The dimensional value string to parse.</param>
		///<param name="provider">An object that supplies culture-specific format information about string or <c>null</c>.    If <c>provider</c> is <c>null</c>, the string is parsed using the conventions of the current culture.</param>
		/// <param name="preferences">The dimension unit preferences to use, or <c>null</c>.</param>
		public LengthMegametreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			var value = DimValue.Parse(s, (DimUnitId)LengthUnit.Megametre, provider, preferences);
			// Rescales the parsed unit to megametres: "1200 km" sets Value to 1.2.
			Value = value.ConvertTo((DimUnitId)LengthUnit.Megametre).Value;
		}
		#endregion
		#region value & unit access

		///<summary>
		///Gets the value part of the instance.
		///</summary>
		public double Value { get; set; }
		/// <summary>
		/// Gets the unit part of the instance.
		/// </summary>
		public LengthUnit Unit => LengthUnit.Megametre;

		#endregion

		/// <summary>
		/// Gets the ID of the measurement unit in which the value is expressed.
		/// </summary>
		DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

		/// <summary>
		/// Gets the measurement unit in which the value is expressed.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

		#region general operations

		/// <summary>
		/// Returns the absolute value of the dimensional value, maintaining the same unit.
		/// </summary>
		/// <returns>A new instance equaling the absolute value of this one but in the same unit.</returns>
		public LengthMegametreValue Abs()
		{ return new LengthMegametreValue(Math.Abs(Value)); }

		/// <summary>
		/// Returns this value, converted to the standard, <see cref="DimUnit.IsStandard">Standard Unit</see> for this dimension.
		/// </summary>
		/// <returns>The value in terms of the standard unit.</returns>
		public LengthValue ToStandardUnit()
		{
			// Keeps the value unchanged if the repository marks megametre as the standard unit;
			// otherwise it is converted to metres.
			if (((IDimValue)this).DimUnit.IsStandard)
				return (LengthValue)this;

			return (LengthValue)DimUnitConverter.Convert(this, (DimUnitId)LengthUnit.Metre);
		}

		/// <summary>
		/// Converts the value from its current unit to a different unit in the same dimension.
		///</summary>
		///<param name="unit">The unit to convert to (a unit from the same dimension).</param>
		///<returns>The converted dimensional value in the new unit.</returns>
		public LengthValue ConvertTo(LengthUnit unit)
		{ return (LengthValue)DimUnitConverter.Convert(this, (DimUnitId)unit); }

		///<summary>
		///Indicates whether the value can be converted from its current unit to the specified unit.
		///</summary>
		///<param name="dimUnitId">The unit to test (a unit from the same dimension).</param>
		///<returns>Whether the value can be converted to the specified unit.</returns>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{ return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId); }

		/// <summary>
		/// Converts the value from its current unit to a different unit in the same dimension.
		///</summary>
		///<param name="dimUnitId">The Id of the unit to convert to (use the constants in the DimUnitId class).</param>
		///<returns>The converted dimensional value in the new unit.</returns>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{ return DimUnitConverter.Convert(this, dimUnitId); }

		/// <summary>
		/// Computes an instance of the same dimensional value, but in the unit the value is best expressed in, for example 1200m -> 1.2km.
		/// </summary>
		/// <param name="preferredSystem">The unit system to prefer, if multiple measurement units exist for the dimension (e.q. Metric and Imperial Length)</param>
		/// <returns>The converted dimensional value in the automatically selected unit.</returns>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{ return this; }

		#endregion

		#region IComparable

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this instance.</param>
		/// <returns>A 32-bit signed integer that indicates the relative order of the objects being compared.
		/// The return value has the following meanings: Less than zero - This instance is less than
		/// <c>value</c>, zero - This instance is equal to <c>value</c>, Greater than zero - This
		/// instance is greater than <c>value</c>.</returns>
		public int CompareTo(object other)
		{
			// Any object that is not an IDimValue, null included, compares as equal (0), so mixed
			// collections sort without throwing.
			if (!(other is IDimValue dv))
				return 0;

			var left = (DimValue)this;
			// The other operand keeps its own unit; the DimValue comparison operators decide how
			// the two units are related.
			var right = new DimValue(dv);

			if (left < right)
				return -1;
			if (left > right)
				return 1;
			return 0;
		}

		#endregion

		#region Equals & ToString

		/// <summary>
		/// Determines whether this instance and a specified object, which must also be a DimValue object,
		/// have the same value.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>Whether this instance and a specified object are equal.</returns>
		public override bool Equals(object obj)
		{
			// Equals and GetHashCode both go through the same DimValue form, so values that
			// compare equal also hash alike.
			return ((DimValue)this).Equals(obj);
		}

		/// <summary>
		/// Returns the hash code for the current instance.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode()
		{
			return ((DimValue)this).GetHashCode();
		}

		/// <summary>
		/// Gets the string representation of the dimensional value consisting of the value and the unit sign,
		/// formatted as current culture would display, adhering to culture-specific format preferences.
		/// </summary>
		/// <returns>A string consisting of the value and the unit sign, formatted as current culture would display,
		/// adhering to culture-specific format preferences.</returns>
		public override string ToString()
		{ return ((DimValue)this).ToString(true); }

		/// <summary>
		/// Converts the value of the current dimensional value object to its equivalent string representation
		/// using the formatting conventions of the specified object.
		/// </summary>
		/// <param name="provider">An object that supplies culture-specific format information.</param>
		/// <param name="preferences">The dimension unit preferences to use, or <c>null</c>.</param>
		/// <returns>The string representation of the value of this instance consisting of the value and
		/// the unit, as specified by <c>provider</c></returns>
		/// <exception cref="FormatException"><c>provider</c> is not <c>null</c> and the string value does not support the specified provider.</exception>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{ return ((DimValue)this).ToString(provider, preferences, true); }

		/// <summary>
		/// Converts the value of the current dimensional value object to its equivalent string representation
		/// using the formatting conventions of the current culture.
		/// </summary>
		/// <param name="format">A format string.</param>
		/// <returns>A string representation of the value of the current dimensional value instance consisting
		/// of the value and the unit, as specified by <c>format</c>.</returns>
		/// <exception cref="FormatException"><c>format</c> does not support the represented type.</exception>
		/// <see cref="TypeConverters.LengthMegametreValueTypeConverter"/>
		public string ToString(string format)
		{ return ((DimValue)this).ToString(format, true); }

		/// <summary>
		/// Converts the value of the current dimensional value object to its equivalent string representation
		/// using the specified format and culture-specific format information.
		/// </summary>
		/// <param name="format">A standard or custom string format for the underlying value, e.q. "N4".</param>
		/// <param name="provider">An object that supplies culture-specific formatting information.</param>
		/// <returns>A string representation of the value of the current dimensional value object as specified
		/// by <c>format</c> and <c>provider</c>.</returns>
		/// <exception cref="FormatException"><c>format</c> does not support the represented type.</exception>
		/// <see cref="TypeConverters.LengthMegametreValueTypeConverter"/>
		public string ToString(string format, IFormatProvider provider)
		{ return ((DimValue)this).ToString(format, provider, true); }

		/// <summary>
		/// Converts the value of the current dimensional value object to its equivalent string representation
		/// using the specified format and culture-specific format information.
		/// </summary>
		/// <param name="format">A standard or custom string format for the underlying value, e.q. "N4".</param>
		/// <param name="provider">An object that supplies culture-specific formatting information, or <c>null</c>.</param>
		/// <param name="preferences">The dimension unit preferences to use, or <c>null</c>.</param>
		/// <returns>A string representation of the value of the current dimensional value object as specified
		/// by <c>format</c> and <c>provider</c>.</returns>
		/// <exception cref="FormatException"><c>format</c> does not support the represented type.</exception>
		/// <see cref="TypeConverters.LengthMegametreValueTypeConverter"/>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{ return ((DimValue)this).ToString(format, provider, preferences, true); }

		/// <summary>
		/// Converts the value of the current <see cref="LengthMegametreValue"/> to its equivalent string representation
		/// that does not contain any abbreviated unit, e.g. "7.5 meter".
		/// </summary>
		/// 
		///<returns>The string representation of the value of this instance as specified.</returns>
		/// <seealso cref="ToString() "/>
		/// <seealso cref="ToString(string)"/>
		/// <seealso cref="ToString(string,System.IFormatProvider)"/>
		public string ToInvariantAsIsString()
		{ return ((DimValue)this).ToInvariantAsIsString(); }

		#endregion

		#region IConvertible

		/// <summary>
		/// With TypeCode.Object, Convert.ChangeType goes through ToType below rather than a numeric
		/// conversion.
		/// </summary>
		TypeCode IConvertible.GetTypeCode()
		{
			// This is the safest choice because any numeric conversion will fail on
			// the type code, while helper methods of Convert will work.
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

		/// <summary>
		/// Uses the current unit preferences, passing none, so output depends only on the provider.
		/// </summary>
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

		/// <summary>
		/// Returns the raw number in megametres, with no scaling to metres.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider)
		{
			return Value;
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof (LengthValue))
				return (LengthValue)this;

			if (conversionType == typeof (double))
				return ((IConvertible)this).ToDouble(provider);

			if (conversionType == typeof (DimValue))
				return (DimValue)this;

			// A request for the interface gets a boxed DimValue, not this struct, so callers that
			// check the concrete type see DimValue.
			if (conversionType == typeof (IDimValue))
				return (DimValue)this;

			// Fallback for the other fixed-unit length structs: the unit registered for the target
			// type must be a length, and the type must have a constructor taking the number in its
			// own unit as one double, which Activator calls with the converted value.
			if (
				DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) &&
				unit.Dimension == Dimension.Length)
				return Activator.CreateInstance(conversionType,
					DimUnitConverter.Convert(this, unit.Id).Value);

			// Target types outside length, and length types not listed in UnitsByType, end here.
			throw new NotSupportedException();
		}

		#endregion

		#endregion

		/// <summary>
		/// The contract member is still named "Value" while holding the text form with its unit, so
		/// stored data carries the unit and stays readable if the stored unit differs.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue { get => ToInvariantAsIsString();
			set {
				// Parsing uses the invariant culture so a decimal separator written on one machine
				// reads the same on another; any length unit is accepted.
				var dimValue = DimValue.Parse(value, Dimension.Length, CultureInfo.InvariantCulture, null);
				// The text is rescaled to megametres: "3000 km" sets Value to 3.
				Value = dimValue.ConvertTo((DimUnitId)LengthUnit.Megametre).Value;
			}
		}
	}
}
