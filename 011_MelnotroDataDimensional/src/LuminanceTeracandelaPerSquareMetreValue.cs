using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Represents a <see cref="LuminanceTeracandelaPerSquareMetreValue"/> that is part of the Unit Library of the Melnotro dimensional units/values.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://schemas.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(LuminanceTeracandelaPerSquareMetreValueTypeConverter))]
	public struct LuminanceTeracandelaPerSquareMetreValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region Conversion Operators

		/// <summary>
		/// Performs an implicit conversion from <see cref="LuminanceTeracandelaPerSquareMetreValue" /> to <see cref="DimValue" />.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator DimValue(LuminanceTeracandelaPerSquareMetreValue value)
		{
			// The stored number is already in teracandela per square metre, so it is paired with
			// the fixed unit and no scaling happens here.
			return new DimValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Performs an explicit conversion from <see cref="DimValue" /> to <see cref="LuminanceTeracandelaPerSquareMetreValue" />.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <exception cref="InvalidCastException">if the value specified can't be converted to <see cref="LuminanceTeracandelaPerSquareMetreValue"/></exception>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static explicit operator LuminanceTeracandelaPerSquareMetreValue(DimValue value)
		{
			// Only the dimension is checked, so any luminance unit is accepted and rescaled on the
			// next line; other dimensions throw rather than being reinterpreted.
			if (value.DimUnit.Dimension != Dimension.Luminance)
				throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Luminance));
			// The number is rescaled into teracandela per square metre, so a value given in
			// another luminance unit changes its magnitude rather than keeping its number.
			return new LuminanceTeracandelaPerSquareMetreValue(value.ConvertTo(LuminanceUnit.TeracandelaPerSquareMetre).Value);
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="LuminanceTeracandelaPerSquareMetreValue" /> to <see cref="LuminanceValue" />.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator LuminanceValue(LuminanceTeracandelaPerSquareMetreValue value)
		{
			return new LuminanceValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="LuminanceValue" /> to <see cref="LuminanceTeracandelaPerSquareMetreValue" />.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator LuminanceTeracandelaPerSquareMetreValue(LuminanceValue value)
		{
			// This conversion is implicit but still rescales, so it can lose precision when the
			// source unit is far smaller than teracandela per square metre.
			return new LuminanceTeracandelaPerSquareMetreValue(value.ConvertTo(LuminanceUnit.TeracandelaPerSquareMetre).Value);
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="LuminanceTeracandelaPerSquareMetreValue" /> to <see langword="double"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator double(LuminanceTeracandelaPerSquareMetreValue value)
		{
			// The raw number is returned with no unit, so 2 here means 2 teracandela per square
			// metre and not 2 candela per square metre.
			return value.Value;
		}

		/// <summary>
		/// Performs an implicit conversion from <see langword="double"/> to <see cref="LuminanceTeracandelaPerSquareMetreValue" />.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator LuminanceTeracandelaPerSquareMetreValue(double value)
		{
			// The double is taken as already being in teracandela per square metre; no unit
			// conversion is applied.
			return new LuminanceTeracandelaPerSquareMetreValue(value);
		}

		#endregion

		#region Comparison Operators

		/// <summary>
		/// Implements the operator ==.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator ==(LuminanceTeracandelaPerSquareMetreValue left, LuminanceTeracandelaPerSquareMetreValue right)
		{
			// Equality is decided by the general quantity type, so any tolerance or unit handling
			// it has applies here too.
			return (DimValue)left == (DimValue)right;
		}

		/// <summary>
		/// Implements the operator !=.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator !=(LuminanceTeracandelaPerSquareMetreValue left, LuminanceTeracandelaPerSquareMetreValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		/// <summary>
		/// Implements the operator &lt;.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <exception cref="System.ArgumentException">Incompatible units.</exception>
		/// <returns>The result of the operator.</returns>
		public static bool operator <(LuminanceTeracandelaPerSquareMetreValue left, LuminanceTeracandelaPerSquareMetreValue right)
		{
			// Ordering is delegated to the general quantity type; both operands share one unit, so
			// the incompatible unit case cannot arise from this overload.
			return (DimValue)left < (DimValue)right;
		}

		/// <summary>
		/// Implements the operator &lt;=.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <exception cref="System.ArgumentException">Incompatible units.</exception>
		/// <returns>The result of the operator.</returns>
		public static bool operator <=(LuminanceTeracandelaPerSquareMetreValue left, LuminanceTeracandelaPerSquareMetreValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		/// <summary>
		/// Implements the operator &gt;.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <exception cref="System.ArgumentException">Incompatible units.</exception>
		/// <returns>The result of the operator.</returns>
		public static bool operator >(LuminanceTeracandelaPerSquareMetreValue left, LuminanceTeracandelaPerSquareMetreValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		/// <summary>
		/// Implements the operator &gt;=.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <exception cref="System.ArgumentException">Incompatible units.</exception>
		/// <returns>The result of the operator.</returns>
		public static bool operator >=(LuminanceTeracandelaPerSquareMetreValue left, LuminanceTeracandelaPerSquareMetreValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		#endregion

		#region Negation Operators
		
		/// <summary>
		/// Implements the operator - (unary minus).
		/// </summary>
		/// <param name="dv">The DV.</param>
		/// <returns>The result of the operator.</returns>
		public static LuminanceTeracandelaPerSquareMetreValue operator -(LuminanceTeracandelaPerSquareMetreValue dv)
		{
			// Negation works directly on the stored number because the unit is fixed and needs no
			// check.
			return new LuminanceTeracandelaPerSquareMetreValue(-dv.Value);
		}
		
		#endregion

		#region Addition/Subtraction Operators

		/// <summary>
		/// Implements the operator +.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <exception cref="System.ArgumentException">Incompatible units.</exception>
		/// <returns>The result of the operator.</returns>
		public static LuminanceTeracandelaPerSquareMetreValue operator +(LuminanceTeracandelaPerSquareMetreValue left, LuminanceTeracandelaPerSquareMetreValue right)
		{
			// Addition goes through the general type and is cast back, so the sum is always
			// rescaled to teracandela per square metre even if the general result uses another
			// unit.
			return (LuminanceTeracandelaPerSquareMetreValue)((DimValue)left + (DimValue)right);
		}

		/// <summary>
		/// Implements the operator -.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <exception cref="System.ArgumentException">Incompatible units.</exception>
		/// <returns>The result of the operator.</returns>
		public static LuminanceTeracandelaPerSquareMetreValue operator -(LuminanceTeracandelaPerSquareMetreValue left, LuminanceTeracandelaPerSquareMetreValue right)
		{
			return (LuminanceTeracandelaPerSquareMetreValue)((DimValue)left - (DimValue)right);
		}

		#endregion

		#region Multiplication Operators
		
		/// <summary>
		/// Implements the operator * with two operands of LuminanceTeracandelaPerSquareMetreValue values.
		/// </summary>
		/// <param name="left">The left operand of the operator.</param>
		/// <param name="right">The right operand of the operator.</param>
		/// <returns>The result of the operator.</returns>
		public static LuminanceTeracandelaPerSquareMetreValue operator *(LuminanceTeracandelaPerSquareMetreValue left, double right)
		{
			// Scaling by a plain number keeps the unit, so it is done directly on the stored
			// value.
			return new LuminanceTeracandelaPerSquareMetreValue(left.Value * right);
		}

		/// <summary>
		/// Implements the operator * with two operands of LuminanceTeracandelaPerSquareMetreValue values.
		/// </summary>
		/// <param name="left">The left operand of the operator.</param>
		/// <param name="right">The right operand of the operator.</param>
		/// <returns>The result of the operator.</returns>
		public static LuminanceTeracandelaPerSquareMetreValue operator *(double left, LuminanceTeracandelaPerSquareMetreValue right)
		{
			return new LuminanceTeracandelaPerSquareMetreValue(left * right.Value);
		}

		/// <summary>
		/// Implements the operator * with two operands LuminanceTeracandelaPerSquareMetreValue where one is a <see cref="DimValue" />.
		/// </summary>
		/// <param name="left">The left operand of the operator.</param>
		/// <param name="right">The right operand of the operator.</param>
		/// <returns>The result of the operator.</returns>
		public static DimValue operator *(LuminanceTeracandelaPerSquareMetreValue left, DimValue right)
		{
			// Multiplying by a general quantity can change the dimension, so the result stays
			// general and is not cast back.
			return (DimValue)left * right;
		}		
		
		#endregion

		#region Division Operators

		/// <summary>
		/// Implements the operator / with two operands of LuminanceTeracandelaPerSquareMetreValue values.
		/// </summary>
		/// <param name="left">The left operand of the operator.</param>
		/// <param name="right">The right operand of the operator.</param>
		/// <returns>The result of the operator.</returns>
		public static LuminanceTeracandelaPerSquareMetreValue operator /(LuminanceTeracandelaPerSquareMetreValue left, double right)
		{
			// The quotient is wrapped in the fixed unit and cast back; dividing by zero follows
			// double rules and yields infinity or NaN rather than throwing here.
			return (LuminanceTeracandelaPerSquareMetreValue)new DimValue(left.Value / right, left.Unit);
		}

		/// <summary>
		/// Implements the operator / with two operands of LuminanceTeracandelaPerSquareMetreValue values.
		/// </summary>
		/// <param name="left">The left operand of the operator.</param>
		/// <param name="right">The right operand of the operator.</param>
		/// <returns>The result of the operator.</returns>
		public static DimValue operator /(double left, LuminanceTeracandelaPerSquareMetreValue right)
		{
			// The number is first made a dimensionless quantity so the general division can
			// produce the reciprocal unit; the result is no longer luminance and stays general.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		/// <summary>
		/// Implements the operator / with two operands LuminanceTeracandelaPerSquareMetreValue where one is a <see cref="DimValue" />.
		/// </summary>
		/// <param name="left">The left operand of the operator.</param>
		/// <param name="right">The right operand of the operator.</param>
		/// <returns>The result of the operator.</returns>
		public static DimValue operator /(LuminanceTeracandelaPerSquareMetreValue left, DimValue right)
		{
			// Dividing by a general quantity can change the dimension, so the result is left
			// general.
			return (DimValue)left / right;
		}

		#endregion

		#region Parsing and Try-Parsing

		/// <summary>
		/// Tries the parse.
		/// </summary>
		/// <param name="s">The string.</param>
		/// <param name="dv">The value. This parameter is passed uninitialized.</param>
		/// <returns><see langword="true"/> if the string could be parsed, <see langword="false"/> otherwise.</returns>
		public static bool TryParse(string s, out LuminanceTeracandelaPerSquareMetreValue dv)
		{
			DimValue dimValue;
			// The unit identifier serves as the default unit for text that carries no unit of its
			// own.
			var ret = DimValue.TryParse(s, LuminanceTeracandelaPerSquareMetreUnit.Instance.Id, out dimValue);
			if (ret)
			{
				// The cast can throw when the text names a unit of another dimension, so a
				// successful general parse does not guarantee this method returns false instead of
				// throwing.
				dv = (LuminanceTeracandelaPerSquareMetreValue)dimValue;
				return ret;
			}
			// On failure the out value is zero, the default struct.
			dv = default (LuminanceTeracandelaPerSquareMetreValue);
			return ret;
		}

		/// <summary>
		/// Tries the parse.
		/// </summary>
		/// <param name="s">The string.</param>
		/// <param name="provider">The format provider.</param>
		/// <param name="preferences">The preferences.</param>
		/// <param name="dv">The value. This parameter is passed uninitialized.</param>
		/// <returns><see langword="true"/> if the string could be parsed, <see langword="false"/> otherwise.</returns>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminanceTeracandelaPerSquareMetreValue dv)
		{
			DimValue dimValue;
			var ret = DimValue.TryParse(s, provider, preferences, LuminanceTeracandelaPerSquareMetreUnit.Instance.Id, out dimValue);
			if (ret)
			{
				dv = (LuminanceTeracandelaPerSquareMetreValue)dimValue;
				return ret;
			}
			dv = default (LuminanceTeracandelaPerSquareMetreValue);
			return ret;
		}

		/// <summary>
		/// Parses the specified string.
		/// </summary>
		/// <param name="s">The string.</param>
		/// <returns>The <see cref="LuminanceTeracandelaPerSquareMetreValue"/>.</returns>
		/// <exception cref="FormatException">Bad format.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <see langword="null"/>.</exception>
		public static LuminanceTeracandelaPerSquareMetreValue Parse(string s)
		{
			// Text without a unit is read as teracandela per square metre; text in another
			// luminance unit is rescaled by the cast.
			return (LuminanceTeracandelaPerSquareMetreValue)DimValue.Parse(s, LuminanceTeracandelaPerSquareMetreUnit.Instance.Id);
		}

		/// <summary>
		/// Parses the specified string.
		/// </summary>
		/// <param name="s">The string.</param>
		/// <param name="provider">The format provider.</param>
		/// <param name="preferences">The preferences.</param>
		/// <returns>The <see cref="LuminanceTeracandelaPerSquareMetreValue"/>.</returns>
		/// <exception cref="FormatException">Bad format.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <see langword="null"/>.</exception>
		public static LuminanceTeracandelaPerSquareMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (LuminanceTeracandelaPerSquareMetreValue)DimValue.Parse(s, LuminanceTeracandelaPerSquareMetreUnit.Instance.Id, provider, preferences);
		}

		#endregion

		#region Routines

		/// <summary>
		/// Initializes a new instance of the <see cref="LuminanceTeracandelaPerSquareMetreValue"/> struct.
		/// </summary>
		/// <param name="value">The value.</param>
		public LuminanceTeracandelaPerSquareMetreValue(double value)
			: this()
		{
			Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LuminanceTeracandelaPerSquareMetreValue"/> struct.
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <param name="provider">The format provider.</param>
		/// <param name="preferences">The preferences.</param>
		public LuminanceTeracandelaPerSquareMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			var dv = DimValue.Parse(s, (DimUnitId)LuminanceUnit.TeracandelaPerSquareMetre, provider, preferences);
			Value = dv.ConvertTo(LuminanceUnit.TeracandelaPerSquareMetre).Value;
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		public double Value { get; set; }

		/// <summary>
		/// Gets a <see cref="LuminanceUnit"/> unit.
		/// </summary>
		public LuminanceUnit Unit
		{
			get { return LuminanceUnit.TeracandelaPerSquareMetre; }
		}

		/// <summary>
		/// The unit identifier comes from the fixed unit, which is why no unit field is stored or
		/// serialized.
		/// </summary>
		DimUnitId IDimValue.DimUnitId
		{
			get { return Unit; }
		}

		IDimUnit IDimValue.DimUnit
		{
			// The unit description is looked up on every access, so the repository must already
			// contain this unit.
			get { return DimUnitRepository.Units[Unit]; }
		}

		/// <summary>
		/// Returns an absolute value.
		/// </summary>
		public LuminanceTeracandelaPerSquareMetreValue Abs()
		{
			return new LuminanceTeracandelaPerSquareMetreValue(Math.Abs(Value));
		}

		/// <summary>
		/// Converts value to standard SI/IEC unit.
		/// </summary>
		public LuminanceValue ToStandardUnit()
		{
			// Teracandela per square metre is not expected to be standard, so this normally
			// converts to candela per square metre; for example 2 becomes 2e12.
			return ((IDimValue)this).DimUnit.IsStandard ? (LuminanceValue) this : (LuminanceValue) DimUnitConverter.Convert(this, LuminanceUnit.CandelaPerSquareMetre);
		}

		/// <summary>
		/// Converts value to a target measurement unit.
		/// </summary>
		/// <param name="unit">The unit to convert to.</param>
		/// <exception cref="System.InvalidOperationException">if conversion is not defined or converter doesn't support two way converting.</exception>
		/// <returns>Returns a value in the target unit.</returns>
		public LuminanceValue ConvertTo(LuminanceUnit unit)
		{
			return (LuminanceValue) DimUnitConverter.Convert(this, unit);
		}

		/// <summary>
		/// Determines whether this instance can be converted to the specified unit.
		/// </summary>
		/// <param name="dimUnitId">The unit identifier.</param>
		/// <returns><see langword="true" /> if can convert this instance to the specified unit; otherwise, <see langword="false" />.</returns>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert(Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		/// <summary>
		/// The unit is fixed by the type, so no other unit is chosen and the preferred system is
		/// ignored.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			return this;
		}

		/// <summary>
		/// Compares to.
		/// </summary>
		/// <param name="other">The other.</param>
		/// <returns>A signed number indicating the relative values of this instance where 0 indicates that values are equal.</returns>
		public int CompareTo(object other)
		{
			// Anything that is not a quantity, including null, compares as equal rather than
			// throwing.
			if (!(other is IDimValue)) return 0;
				var otherDv = new DimValue((IDimValue) other);
			// Comparing against a quantity of another dimension goes through the general
			// comparison operators, which may throw.
			return this < otherDv ? -1 : (this > otherDv) ? 1 : 0;
		}

		/// <summary>
		/// Determines whether the specified object is equal to the current value.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object" /> to compare with the current value.</param>
		/// <returns>
		///   <see langword="true" /> if the specified <see cref="System.Object" /> is equal to this value; otherwise, <see langword="false" />.
		/// </returns>
		public override bool Equals(object obj)
		{
			// Equality and hashing both go through the general type so they stay consistent with
			// each other.
			return ((DimValue) this).Equals(obj);
		}

		/// <summary>
		/// Returns the hash code for this value.
		/// </summary>
		/// <returns>
		/// A hash code for the current value.
		/// </returns>
		public override int GetHashCode()
		{
			return ((DimValue) this).GetHashCode();
		}

		/// <summary>
		/// Converts the value of this instance to its equivalent string representation.
		/// </summary>
		/// <returns>The string representation of the value of this instance.</returns>
		public override string ToString()
		{
			// Every overload passes true to the general formatter, and each one uses the same
			// flag.
			return ((DimValue) this).ToString(true);
		}

		/// <summary>
		/// Converts the value of this instance to its equivalent string representation using the specified format provider and preferences.
		/// </summary>
		/// <param name="provider">An <see cref="IFormatProvider" /> that supplies culture-specific formatting information.</param>
		/// <param name="preferences">The preferences.</param>
		/// <returns>The string representation of the value of this instance.</returns>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue) this).ToString(provider, preferences, true);
		}

		/// <summary>
		/// Converts the value of this instance to its equivalent string representation using the specified format and unit.
		/// </summary>
		/// <param name="format">A numeric format string.</param>
		/// <returns>The string representation of the value of this instance as specified by <paramref name="format" />.</returns>
		public string ToString(string format)
		{
			return ((DimValue) this).ToString(format, true);
		}

		/// <summary>
		/// Converts the value of this instance to its equivalent string representation using the specified format and unit.
		/// </summary>
		/// <param name="format">A numeric format string.</param>
		/// <param name="provider">An <see cref="IFormatProvider" /> that supplies culture-specific formatting information.</param>
		/// <returns>The string representation of the value of this instance as specified by <paramref name="format" />.</returns>
		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, true);
		}

		/// <summary>
		/// Converts the value of this instance to its equivalent string representation using the specified format and unit.
		/// </summary>
		/// <param name="format">A numeric format string.</param>
		/// <param name="provider">An <see cref="IFormatProvider" /> that supplies culture-specific formatting information.</param>
		/// <param name="preferences">The preferences.</param>
		/// <returns>The string representation of the value of this instance as specified by <paramref name="format" />.</returns>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, true);
		}

		/// <summary>
		/// To the invariant as is string.
		/// </summary>
		/// <returns>The As-Is unit string.</returns>
		public string ToInvariantAsIsString()
		{
			return ((DimValue)this).ToInvariantAsIsString();
		}

		#endregion

		#region IConvertible Members

		TypeCode IConvertible.GetTypeCode()
		{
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
			// Goes through the provider overload, so the default preferences are used.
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
			return Value;
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// Only luminance targets, double, the general type and its interface are handled;
			// other targets fall through to the unit repository lookup.
			if (conversionType == typeof(LuminanceValue))
				return (LuminanceValue) this;
			if (conversionType == typeof(double))
				return ((IConvertible)this).ToDouble(provider);
			if (conversionType == typeof(DimValue))
				return (DimValue)this;
			if (conversionType == typeof(IDimValue))
				return (DimValue)this;
			IDimUnit dimUnit;
			// Another fixed-unit luminance type is built through its constructor that takes a
			// double, so that type must have one.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.Luminance)
				return Activator.CreateInstance(conversionType, new object[]{DimUnitConverter.Convert(this, dimUnit.Id).Value});
			throw new NotSupportedException();
		}

		#endregion
		
		#region Serialization

		/// <summary>
		/// The number is serialized together with its unit as invariant text, so readers in any
		/// culture get the same string and unit mix-ups are detected.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get
			{
				return ToInvariantAsIsString();
			}
			set
			{
				// The serialized text may hold any luminance unit; it is parsed with the invariant
				// culture and no preferences, then rescaled to the fixed unit.
				var dv = DimValue.Parse(value, Dimension.Luminance, CultureInfo.InvariantCulture, null);
				Value = dv.ConvertTo(LuminanceUnit.TeracandelaPerSquareMetre).Value;
			}
		}

		#endregion

		#region Data Members

		/// <summary>
		/// Zero value for <see cref="LuminanceTeracandelaPerSquareMetreValue"/> struct.
		/// </summary>
		public static readonly LuminanceTeracandelaPerSquareMetreValue Zero = new LuminanceTeracandelaPerSquareMetreValue(0);
		
		#endregion
		
	}
}
