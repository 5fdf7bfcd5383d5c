using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// A double-precision floating-point number type that represents a dimensional value. That is, a value and the units it is
	/// measured in (for example, 2.3 km), with built-in unit conversion and conversion to a standard form for the given
	/// dimension (for example, 2.3 km equals 2300 m).
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
	[System.ComponentModel.TypeConverter(typeof (ForceMicronewtonValueTypeConverter))]
	public struct ForceMicronewtonValue : 
		IDimValue,
		IComparable,
		IFormattable,
		IConvertible
	{
		/// <summary>
		/// Gets or sets the `double` value of the dimensional value.
		/// </summary>
		public double Value { get; set; }
		/// <summary>
		/// The serialized form is the invariant text of the value together with its unit, so a
		/// stored value does not depend on the culture of the machine that wrote or reads it.
		/// </summary>
		[DataMember(Name = nameof (Value))]
		System.String SerValue
		{
			get { return ToInvariantAsIsString(); }
			set
			{
				// Any force unit is accepted on read, so a payload written in newtons or in
				// another force unit still loads and is converted to micronewtons.
				var dimParsed = DimValue.Parse(value, Dimension.Force, System.Globalization.CultureInfo.InvariantCulture, null);

				// The struct always stores micronewtons, so a parsed value is converted before it
				// is kept; for example, a parsed "2 N" is stored as 2000000.
				Value = dimParsed.ConvertTo((DimUnitId)ForceUnit.Micronewton).Value;
			}
		}
		/// <summary>
		/// Implicitly converts the dimensional value to a <see cref="DimValue"/> that carries the same value and unit type.
		/// </summary>
		/// <param name="value">The dimensional value to convert to a <see cref="DimValue"/>.</param>
		/// <returns>A <see cref="DimValue"/> with the same value and unit type as the original dimensional value.</returns>
		public static implicit operator DimValue (ForceMicronewtonValue value)
		{
			return new DimValue (value.Value, (DimUnitId)value.Unit);
		}
		/// <summary>
		/// Explicitly converts the given <see cref="DimValue"/> to a generic dimensional value of the type according
		/// to the dimension of the value. If the dimension doesn't match the C# type, an exception is thrown.
		/// </summary>
		/// <param name="value">The <see cref="DimValue"/> to convert to a dimensional type.</param>
		/// <returns>A dimensional type representation of the given <see cref="DimValue"/>.</returns>
		public static explicit operator ForceMicronewtonValue(DimValue value)
		{
			// Only the dimension is checked here; any force unit is accepted and is converted to
			// micronewtons below.
			if (value.DimUnit.Dimension != Dimension.Force) {
				throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Force));
			}

			// The conversion is done before construction because the struct stores a bare double
			// with an implied micronewton unit.
			return new ForceMicronewtonValue(value.ConvertTo((DimUnitId)ForceUnit.Micronewton).Value);
		}
		/// <summary>
		/// Implicitly converts the dimensional value to <see cref="ForceValue"/>, a value which carries the same
		/// underlying value and unit type. That is, the object <c>new ForceMicronewtonValue(2.0)</c> converted to
		/// <see cref="ForceValue"/> results in <c>new ForceValue(2.0, ForceMicronewtonUnit.Instance)</c>.
		/// </summary>
		/// <param name="value">The dimensional value to convert to <see cref="ForceValue"/>.</param>
		/// <returns>A <see cref="ForceValue"/> with the same underlying value and unit type as the original dimensional value.</returns>
		public static implicit operator ForceValue (ForceMicronewtonValue value)
		{
			return new ForceValue (value.Value, value.Unit);
		}
		/// <summary>
		/// Implicitly converts the given <see cref="ForceValue"/> to this dimensional type, converting the value
		/// to the unit of this type.
		/// </summary>
		/// <param name="value">The <see cref="ForceValue"/> to convert to a dimensional type.</param>
		/// <returns>A dimensional type representation of the given <see cref="ForceValue"/>.</returns>
		public static implicit operator ForceMicronewtonValue(ForceValue value)
		{
			// The incoming value may be in any force unit, so it is converted to micronewtons
			// rather than copied; a value of 3 mN becomes 3000.
			return new ForceMicronewtonValue(value.ConvertTo(ForceUnit.Micronewton).Value);
		}
		/// <summary>
		/// Implicitly converts the value to a double without any conversion (only the underlying double value is converted).
		/// </summary>
		/// <param name="value">The dimensional value to convert to a <see cref="double"/>.</param>
		/// <returns>The <see cref="double"/> value with the same underlying value as the <see cref="ForceMicronewtonValue"/>.</returns>
		public static implicit operator double (ForceMicronewtonValue value)
		{
			// No unit conversion is done here: 5 µN becomes 5.0, not the same force in newtons.
			return value.Value;
		}
		/// <summary>
		/// Implicitly converts a <see cref="double"/> value to a <see cref="ForceMicronewtonValue"/>.
		/// </summary>
		/// <param name="value">The <see cref="double"/> value to convert to <see cref="ForceMicronewtonValue"/>.</param>
		/// <returns>A <see cref="ForceMicronewtonValue"/> representation of the provided <see cref="double"/> value.</returns>
		public static implicit operator ForceMicronewtonValue (double value)
		{
			// The number is taken as micronewtons as given, with no scaling applied.
			return new ForceMicronewtonValue (value);
		}
		/// <summary>
		/// Compares two dimensional values for equality, after converting them both to a standard unit of their dimension.
		/// </summary>
		/// <param name="left">Left compare value.</param>
		/// <param name="right">Right compare value.</param>
		/// <returns><c>true</c> the dimensional values are equal.</returns>
		public static bool operator == (ForceMicronewtonValue left, ForceMicronewtonValue right)
		{
			// Equality goes through DimValue so that it follows the same unit-aware rule as the
			// other comparisons.
			return (DimValue) left == (DimValue) right;
		}
		/// <summary>
		/// Compares two dimensional values for inequality, after converting them both to a standard unit of their dimension.
		/// </summary>
		/// <param name="left">Left compare value.</param>
		/// <param name="right">Right compare value.</param>
		/// <returns><c>true</c> the dimensional values are not equal.</returns>
		public static bool operator != (ForceMicronewtonValue left, ForceMicronewtonValue right)
		{
			return (DimValue) left != (DimValue) right;
		}
		/// <summary>
		/// Compares two dimensional values, after converting them both to a standard unit of their dimension.
		/// </summary>
		/// <param name="left">Left compare value.</param>
		/// <param name="right">Right compare value.</param>
		/// <returns><c>true</c> the dimensional value on the left is less then the one on the right.</returns>
		public static bool operator < (ForceMicronewtonValue left, ForceMicronewtonValue right)
		{
			return (DimValue) left < (DimValue) right;
		}
		/// <summary>
		/// Compares two dimensional values, after converting them both to a standard unit of their dimension.
		/// </summary>
		/// <param name="left">Left compare value.</param>
		/// <param name="right">Right compare value.</param>
		/// <returns><c>true</c> the dimensional value on the left is less then or equal to the one on the right.</returns>
		public static bool operator <= (ForceMicronewtonValue left, ForceMicronewtonValue right)
		{
			return (DimValue) left <= (DimValue) right;
		}
		/// <summary>
		/// Compares two dimensional values, after converting them both to a standard unit of their dimension.
		/// </summary>
		/// <param name="left">Left compare value.</param>
		/// <param name="right">Right compare value.</param>
		/// <returns><c>true</c> the dimensional value on the left is greater then the one on the right.</returns>
		public static bool operator > (ForceMicronewtonValue left, ForceMicronewtonValue right)
		{
			return (DimValue) left > (DimValue) right;
		}
		/// <summary>
		/// Compares two dimensional values, after converting them both to a standard unit of their dimension.
		/// </summary>
		/// <param name="left">Left compare value.</param>
		/// <param name="right">Right compare value.</param>
		/// <returns><c>true</c> the dimensional value on the left is greater then or equal to the one on the right.</returns>
		public static bool operator >= (ForceMicronewtonValue left, ForceMicronewtonValue right)
		{
			return (DimValue) left >= (DimValue) right;
		}
		/// <summary>
		/// Unary minus operator.
		/// </summary>
		/// <param name="dv">The right operand.</param>
		/// <returns>The negative of the value specified as the operand.</returns>
		public static ForceMicronewtonValue operator - (ForceMicronewtonValue dv)
		{
			return new ForceMicronewtonValue (-dv.Value);
		}
		/// <summary>
		///	Addition operator.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>A dimensional value with a value which is the sum of the left and right
		/// operands converted to the unit of the left operand.</returns>
		public static ForceMicronewtonValue operator + (ForceMicronewtonValue left, ForceMicronewtonValue right)
		{
			// The sum comes back as a DimValue and is converted back to micronewtons by the
			// explicit cast, which also checks its dimension.
			return (ForceMicronewtonValue) ((DimValue) left + (DimValue) right);
		}
		/// <summary>
		///	Subtraction operator.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>A dimensional value with a value which is the difference of the left and right
		/// operands converted to the unit of the left operand.</returns>
		public static ForceMicronewtonValue operator - (ForceMicronewtonValue left, ForceMicronewtonValue right)
		{
			return (ForceMicronewtonValue) ((DimValue) left - (DimValue) right);
		}
		/// <summary>
		/// Multiplication operator.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>A multiplied dimensional value.</returns>
		public static ForceMicronewtonValue operator * (ForceMicronewtonValue left, double right)
		{
			// The multiplier is treated as a plain number, so the unit stays micronewtons and only
			// the magnitude changes.
			return new ForceMicronewtonValue (left.Value * right);
		}
		/// <summary>
		/// Multiplication operator.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>A multiplied dimensional value.</returns>
		public static ForceMicronewtonValue operator * (double left, ForceMicronewtonValue right)
		{
			return new ForceMicronewtonValue (left * right.Value);
		}
		/// <summary>
		/// Multiplication operator.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>A multiplied dimensional value.</returns>
		public static DimValue operator * (ForceMicronewtonValue left, DimValue right)
		{
			return (DimValue) left * right;
		}
		/// <summary>
		/// Division operator.
		/// </summary>
		/// <param name="left">Dividend.</param>
		/// <param name="right">Divisor.</param>
		/// <returns>The dividend divided by the divisor.</returns>
		/// <exception cref="DivideByZeroException">Division by zero.</exception>
		public static ForceMicronewtonValue operator / (ForceMicronewtonValue left, double right)
		{
			// Division by a double of zero gives infinity or NaN under IEEE rules before the cast
			// back to micronewtons is applied.
			return (ForceMicronewtonValue) new DimValue (left.Value / right, (DimUnitId)left.Unit);
		}
		/// <summary>
		/// Division operator.
		/// </summary>
		/// <param name="left">Dividend.</param>
		/// <param name="right">Divisor.</param>
		/// <returns>The dividend divided by the divisor.</returns>
		/// <exception cref="DivideByZeroException">Division by zero.</exception>
		public static DimValue operator / (double left, ForceMicronewtonValue right)
		{
			// The dividend is wrapped as a dimensionless value, so the result is a reciprocal
			// force rather than a micronewton value.
			return new DimValue (left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
		}
		/// <summary>
		/// Division operator.
		/// </summary>
		/// <param name="left">Dividend.</param>
		/// <param name="right">Divisor.</param>
		/// <returns>The dividend divided by the divisor.</returns>
		/// <exception cref="DivideByZeroException">Division by zero.</exception>
		public static DimValue operator / (ForceMicronewtonValue left, DimValue right)
		{
			return (DimValue) left / right;
		}
		/// <summary>
		/// Attempts to parse a dimensional value.
		/// </summary>
		/// <param name="s">String value to parse.</param>
		/// <param name="dv">Resulting dimensional value object when return value is <c>true</c>.</param>
		/// <returns><c>true</c> when the parsing was successful.</returns>
		public static bool TryParse (string s, out ForceMicronewtonValue dv)
		{
			DimValue dvTmp;
			// A string that has no unit is read as micronewtons, because that is the default unit
			// passed to the parser.
			var res = DimValue.TryParse (s, ForceMicronewtonUnit.Instance.Id, out dvTmp);
			if (res) {
				// The cast converts whatever force unit was parsed into micronewtons; a non-force
				// unit would throw here instead of returning false.
				dv = (ForceMicronewtonValue) dvTmp;
				return res;
			}
			// On failure the out value is zero micronewtons, which is the default struct.
			dv = default (ForceMicronewtonValue);
			return res;
		}
		/// <summary>
		/// Attempts to parse a dimensional value.
		/// </summary>
		/// <param name="s">String value to parse.</param>
		/// <param name="provider">Culture-specific parsing information.</param>
		/// <param name="preferences"><see cref="IDimPreferences"/> context to resolve references to user settable preferences.</param>
		/// <param name="dv">Resulting dimensional value object when return value is <c>true</c>.</param>
		/// <returns><c>true</c> when the parsing was successful.</returns>
		public static bool TryParse (string s, IFormatProvider provider, IDimPreferences preferences, out ForceMicronewtonValue dv)
		{
			DimValue dvTmp;
			var res = DimValue.TryParse (s, provider, preferences, ForceMicronewtonUnit.Instance.Id, out dvTmp);
			if (res) {
				dv = (ForceMicronewtonValue) dvTmp;
				return res;
			}
			dv = default (ForceMicronewtonValue);
			return res;
		}
		/// <summary>
		/// Attempts to parse a dimensional value.
		/// </summary>
		/// <param name="s">String value to parse.</param>
		/// <returns>A parsed dimensional value.</returns>
		/// <exception cref="FormatException">Error parsing the string representation of a dimensional value.</exception>
		public static ForceMicronewtonValue Parse (string s)
		{
			// A unitless string is taken as micronewtons; the explicit cast rejects a parsed value
			// whose dimension is not force.
			return (ForceMicronewtonValue) DimValue.Parse (s, ForceMicronewtonUnit.Instance.Id);
		}
		/// <summary>
		/// Attempts to parse a dimensional value.
		/// </summary>
		/// <param name="s">String value to parse.</param>
		/// <param name="provider">Culture-specific parsing information.</param>
		/// <param name="preferences"><see cref="IDimPreferences"/> context to resolve references to user settable preferences.</param>
		/// <returns>A parsed dimensional value.</returns>
		/// <exception cref="FormatException">Error parsing the string representation of a dimensional value.</exception>
		public static ForceMicronewtonValue Parse (string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (ForceMicronewtonValue) DimValue.Parse (s, ForceMicronewtonUnit.Instance.Id, provider, preferences);
		}
		/// <summary>
		/// Constructor initializing a dimensional value.
		/// </summary>
		/// <param name="value">Value.</param>
		public ForceMicronewtonValue (double value) : this ()
		{
			Value = value;
		}
		/// <summary>
		/// Constructor parsing a string into a dimensional value.
		/// </summary>
		/// <param name="s">String value to parse.</param>
		/// <param name="provider">Culture-specific parsing information.</param>
		/// <param name="preferences"><see cref="IDimPreferences"/> context to resolve references to user settable preferences.</param>
		/// <exception cref="FormatException">Error parsing the string representation of a dimensional value.</exception>
		public ForceMicronewtonValue (string s, IFormatProvider provider = null, IDimPreferences preferences = null) : this ()
		{
			var dv = DimValue.Parse (s, (DimUnitId)ForceUnit.Micronewton, provider, preferences);
			Value = dv.ConvertTo ((DimUnitId)ForceUnit.Micronewton).Value;
		}
		/// <summary>
		/// Represents the zero dimensional value.
		/// </summary>
		public static readonly ForceMicronewtonValue Zero = new ForceMicronewtonValue (0);
		/// <summary>
		/// Gets the unit of the dimensional value.
		/// </summary>
		public ForceUnit Unit
		{
			get { return ForceUnit.Micronewton; }
		}
		DimUnitId IDimValue.DimUnitId
		{
			get { return (DimUnitId)Unit; }
		}
		IDimUnit IDimValue.DimUnit
		{
			// This lookup throws if the micronewton unit is not registered in the repository.
			get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
		}
		/// <summary>
		/// Returns the non-negative measured amount of this dimensional value, disregarding its sign.
		/// </summary>
		/// <returns>The non-negative measured amount of this dimensional value, disregarding its sign.</returns>
		public ForceMicronewtonValue Abs ()
		{
			return new ForceMicronewtonValue (Math.Abs(Value));
		}
		/// <summary>
		/// Converts the dimensional value to its standard unit (default unit) form.
		/// </summary>
		/// <returns>The dimensional value in it's standardized unit.</returns>
		public ForceValue ToStandardUnit ()
		{
			// Micronewton is not expected to be the standard unit, so the normal path converts the
			// value to newtons.
			if (((IDimValue)this).DimUnit.IsStandard) {
				return (ForceValue) this;
			}
			return (ForceValue) DimUnitConverter.Convert ((DimValue) this, (DimUnitId)ForceUnit.Newton);
		}
		/// <summary>
		/// Converts the dimensional value to the provided unit. Throws an exception if the unit
		/// does not exist or if the conversion cannot be performed between the units (because
		/// the dimension of the unit provided differs from the dimension of this dimensional value).
		/// </summary>
		/// <param name="unit">The unit to convert to.</param>
		/// <returns>The dimensional value in the provided units.</returns>
		/// <remarks>If the unit provided doesn't exist, an exception is thrown.</remarks>
		public ForceValue ConvertTo (ForceUnit unit)
		{
			return (ForceValue) DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
		}
		/// <summary>
		/// Referring to a uniquely identifying number, will see if there is a conversion route found between this
		/// dimensional value and another.
		/// </summary>
		/// <param name="dimUnitId">Unit by which to convert.</param>
		/// <returns><c>true</c> if a conversion route exists.</returns>
		public bool CanConvertTo (DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}
		IDimValue IDimValue.ConvertTo (DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert ((DimValue) this, dimUnitId);
		}
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// simple dimensional values cannot auto select (they just return themselves).
			return this;
		}
		/// <summary>
		/// Generic interface method comparing the current instance to another object of the same type.
		/// </summary>
		/// <param name="other">Another object of the same type.</param>
		/// <returns>The compare result.</returns>
		public int CompareTo (object other)
		{
			// A value that is not dimensional compares as equal rather than throwing, so sorting
			// mixed objects does not fail.
			if (!(other is IDimValue)) {
				return 0;
			}
			// The other value is wrapped as a DimValue, so it is converted to micronewtons through
			// the cast before the comparison; a non-force value would throw at that point.
			DimValue dv = new DimValue((IDimValue)other);
			if (this < dv) {
				return -1;
			}
			if (this > dv) {
				return 1;
			}
			return 0;
		}
		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="obj">The object to compare with the current object.</param>
		public override bool Equals(object obj)
		{
			// Equality is delegated to DimValue so that it stays consistent with GetHashCode
			// below.
			return ((DimValue)this).Equals(obj);
		}
		/// <summary>
		/// Serves as a hash function for this type.
		/// </summary>
		public override int GetHashCode()
		{
			return ((DimValue)this).GetHashCode();
		}
		/// <summary>
		/// Returns a human readable representation of the dimensional object, based on the
		/// <see cref="ForceMicronewtonValue.Unit"/> of the dimensional value. The representation is culture dependent.
		/// </summary>
		/// <returns>The string representation of the dimensional value.</returns>
		public override string ToString()
		{
			// The true argument is passed through to DimValue formatting on every ToString
			// overload in this type.
			return ((DimValue)this).ToString(true);
		}
		/// <summary>
		/// Returns a human readable representation of the dimensional object, based on the
		/// <see cref="DimValue.Unit"/> of the dimensional value.
		/// </summary>
		/// <param name="provider">Format provider.</param>
		/// <param name="preferences"><see cref="IDimPreferences"/> context to resolve references to user settable preferences.</param>
		/// <returns>The formatted string.</returns>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue)this).ToString(provider, preferences, true);
		}
		/// <summary>
		/// Returns a human readable representation of the dimensional value with the specified unit.
		/// If no unit is specified, use the default.
		/// </summary>
		/// <param name="format">Format string.</param>
		/// <returns>The formatted string.</returns>
		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format, true);
		}
		/// <summary>
		/// Returns a human readable representation of the dimensional value.
		/// </summary>
		/// <param name="format">The format string.</param>
		/// <param name="provider">Format provider.</param>
		/// <returns>The formatted string.</returns>
		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, true);
		}
		/// <summary>
		/// Returns a human readable representation of the dimensional value with the specified unit.
		/// If no unit is specified, use the default.
		/// </summary>
		/// <param name="format">Format string.</param>
		/// <param name="provider">Format provider.</param>
		/// <param name="preferences"><see cref="IDimPreferences"/> context to resolve references to user settable preferences.</param>
		/// <returns>The formatted string.</returns>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, true);
		}
		/// <summary>
		/// Returns a string representation of the dimensional value in the current unit using the invariant culture,
		/// i.e using a '.' as a decimal separator.
		/// </summary>
		/// <returns>The invariant string representation.</returns>
		public string ToInvariantAsIsString()
		{
			return ((DimValue) this).ToInvariantAsIsString();
		}
		#region IConvertible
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
			// This returns the culture-dependent display form, not the invariant serialized form.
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
			// The stored number is returned as is, in micronewtons, without conversion to newtons.
			return this.Value;
		}
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof (ForceValue)) {
				return (ForceValue) this;
			}
			if (conversionType == typeof (double)) {
				return ((IConvertible) this).ToDouble (provider);
			}
			if (conversionType == typeof (DimValue)) {
				return (DimValue) this;
			}
			if (conversionType == typeof (IDimValue)) {
				// IDimValue is answered with a boxed DimValue rather than this struct.
				return (DimValue)this;
			}
			IDimUnit unit;
			// Any registered type whose unit is a force unit is built from the converted number
			// through a constructor that takes a single double.
			if (DimUnitRepository.UnitsByType.TryGetValue (conversionType, out unit) &&
				unit.Dimension == Dimension.Force) {
				// The converted number is in that type's own unit; for example, 1000 µN becomes 1
				// for a millinewton type.
				return Activator.CreateInstance (conversionType, new object []{ DimUnitConverter.Convert ((DimValue) this, unit.Id).Value });
			}
			throw new NotSupportedException();
		}
		#endregion IConvertible
	}
}
