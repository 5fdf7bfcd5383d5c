using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Represents a dimensional value of type <c>Frequency</c> in <see cref="Nanohertz"/>.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(FrequencyNanohertzValueTypeConverter))]
	public struct FrequencyNanohertzValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Performs an implicit conversion from <see cref="FrequencyNanohertzValue"/> to <see cref="DimValue"/>.
		/// </summary>
		/// <param name="value">The dimensional value to convert.</param>
		/// <returns>A <see cref="DimValue"/> containing the converted value in the unit of measurement specified in <see cref="FrequencyNanohertzValue"/>.</returns>
		public static implicit operator DimValue(FrequencyNanohertzValue value)
		{
			// The only state is the double; the unit is fixed by the type, so the DimValue gets
			// Nanohertz as its unit and the number is passed through unscaled.
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Performs an explicit conversion from <see cref="DimValue"/> to <see cref="FrequencyNanohertzValue"/>.
		/// </summary>
		/// <param name="value">The dimensional value to convert.</param>
		/// <returns>A <see cref="FrequencyNanohertzValue"/> containing the value.</returns>
		/// <exception cref="InvalidCastException">The <paramref name="value"/> parameter holds a dimensional value and unit that are not compatible with the <see cref="FrequencyNanohertzValue"/> structure.</exception>
		public static explicit operator FrequencyNanohertzValue(DimValue value)
		{
			// The dimension is checked before converting, so a non-frequency DimValue fails here
			// with InvalidCastException instead of inside ConvertTo. Any frequency unit is
			// accepted and rescaled; for example, 1 Hz becomes 1e9 in Value.
			if (value.DimUnit.Dimension != Melnotro.Data.Dimensional.Dimension.Frequency) throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Melnotro.Data.Dimensional.Dimension.Frequency));
			// Always rescales to Nanohertz, because Value carries no unit of its own and a number
			// left in the source unit would be misread.
			return new FrequencyNanohertzValue(value.ConvertTo((DimUnitId)FrequencyUnit.Nanohertz).Value);
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="FrequencyNanohertzValue"/> to <see cref="FrequencyValue"/>.
		/// </summary>
		/// <param name="value">The dimensional value to convert.</param>
		/// <returns>A <see cref="FrequencyValue"/> containing the converted value in the unit of measurement specified in <see cref="FrequencyNanohertzValue"/>.</returns>
		public static implicit operator FrequencyValue(FrequencyNanohertzValue value)
		{
			// No scaling is done; the FrequencyValue takes the Nanohertz unit together with the
			// raw number.
			return new FrequencyValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="FrequencyValue"/> to <see cref="FrequencyNanohertzValue"/>.
		/// </summary>
		/// <param name="value">The dimensional value to convert.</param>
		/// <returns>A <see cref="FrequencyNanohertzValue"/> containing the converted value.</returns>
		/// <exception cref="InvalidCastException">The <paramref name="value"/> parameter holds a dimensional value and unit that are not compatible with the <see cref="FrequencyNanohertzValue"/> structure.</exception>
		public static implicit operator FrequencyNanohertzValue(FrequencyValue value)
		{
			// The conversion is implicit yet rescales, so any FrequencyValue silently becomes
			// nanohertz; 2 Hz arrives as Value 2e9.
			return new FrequencyNanohertzValue(value.ConvertTo(FrequencyUnit.Nanohertz).Value);
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="FrequencyNanohertzValue"/> to <see cref="double"/>.
		/// </summary>
		/// <param name="value">The dimensional value to convert.</param>
		/// <returns>A <see cref="double"/> containing the converted value in the unit of measurement specified in <see cref="FrequencyNanohertzValue"/>.</returns>
		public static implicit operator double(FrequencyNanohertzValue value)
		{
			// Returns the raw number in nanohertz; the unit is dropped, so callers mixing it with
			// numbers in other units get wrong magnitudes.
			return value.Value;
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="double"/> to <see cref="FrequencyNanohertzValue"/>.
		/// </summary>
		/// <param name="value">The double value to convert.</param>
		/// <returns>A <see cref="FrequencyNanohertzValue"/> containing the converted value.</returns>
		/// <exception cref="InvalidCastException">The <paramref name="value"/> parameter holds a dimensional value and unit that are not compatible with the <see cref="FrequencyNanohertzValue"/> structure.</exception>
		public static implicit operator FrequencyNanohertzValue(double value)
		{
			// The double is taken as nanohertz with no conversion, so a literal 5 means 5 nHz, not
			// 5 Hz.
			return new FrequencyNanohertzValue(value);
		}
	
		/// <summary>
		/// Determines whether the two dimensional values are equal.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if the two values are equal; otherwise, false.</returns>
		public static bool operator ==(FrequencyNanohertzValue left, FrequencyNanohertzValue right)
		{
			// Equality goes through DimValue rather than comparing Value directly, so it follows
			// DimValue's rules, including how it treats NaN.
			return (DimValue)left == right;
		}

		/// <summary>
		/// Determines whether the two dimensional values are not equal.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if the two values are not equal; otherwise, false.</returns>
		public static bool operator !=(FrequencyNanohertzValue left, FrequencyNanohertzValue right)
		{
			// Kept as DimValue inequality so it stays consistent with the equality operator above.
			return (DimValue)left != right;
		}

		/// <summary>
		/// Determines whether the left dimensional value is less than the right dimensional value.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if the left value is less than the right value; otherwise, false.</returns>
		public static bool operator <(FrequencyNanohertzValue left, FrequencyNanohertzValue right)
		{
			// Ordering is delegated to DimValue so that all dimensional types share one comparison
			// rule.
			return (DimValue)left < right;
		}

		/// <summary>
		/// Determines whether the left dimensional value is less than or equal to the right dimensional value.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if the left value is less than or equal to the right value; otherwise, false.</returns>
		public static bool operator <=(FrequencyNanohertzValue left, FrequencyNanohertzValue right)
		{
			// Delegated to DimValue together with the other comparisons, so the operators stay
			// mutually consistent.
			return (DimValue)left <= right;
		}

		/// <summary>
		/// Determines whether the left dimensional value is greater than the right dimensional value.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if the left value is greater than the right value; otherwise, false.</returns>
		public static bool operator >(FrequencyNanohertzValue left, FrequencyNanohertzValue right)
		{
			// Delegated to DimValue so it matches the less-than operator.
			return (DimValue)left > right;
		}

		/// <summary>
		/// Determines whether the left dimensional value is greater than or equal to the right dimensional value.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if the left value is greater than or equal to the right value; otherwise, false.</returns>
		public static bool operator >=(FrequencyNanohertzValue left, FrequencyNanohertzValue right)
		{
			// Delegated to DimValue so it matches the other comparisons.
			return (DimValue)left >= right;
		}

		/// <summary>
		/// Returns the unary negation of the specified dimensional value.
		/// </summary>
		/// <param name="dv">The value to be negated.</param>
		/// <returns>A <see cref="FrequencyNanohertzValue"/> value whose elements are the result of multiplying the elements of the specified <paramref name="dv" /> value by -1.</returns>
		public static FrequencyNanohertzValue operator -(FrequencyNanohertzValue dv)
		{
			// Negation works on the raw number; the unit is fixed, so no conversion is needed.
			return new FrequencyNanohertzValue(-dv.Value);
		}

		/// <summary>
		/// Adds two dimensional values.
		/// </summary>
		/// <param name="left">The first value to add.</param>
		/// <param name="right">The second value to add.</param>
		/// <returns>A <see cref="FrequencyNanohertzValue"/> value that is the sum of the values of <paramref name="left" /> and <paramref name="right" />.</returns>
		/// <exception cref="InvalidOperationException"><paramref name="left" /> and <paramref name="right" /> hold dimensional values in incompatible units.</exception>
		public static FrequencyNanohertzValue operator +(FrequencyNanohertzValue left, FrequencyNanohertzValue right)
		{
			// The sum is done in DimValue and the result is cast back, which rescales to nanohertz
			// if DimValue returns another frequency unit.
			return (FrequencyNanohertzValue)((DimValue)left + right);
		}

		/// <summary>
		/// Subtracts a dimensional value from another dimensional value.
		/// </summary>
		/// <param name="left">The value to subtract from (the minuend).</param>
		/// <param name="right">The value to subtract (the subtrahend).</param>
		/// <returns>A <see cref="FrequencyNanohertzValue"/> value that is the result of subtracting <paramref name="right" /> from <paramref name="left" />.</returns>
		/// <exception cref="InvalidOperationException"><paramref name="left" /> and <paramref name="right" /> hold dimensional values in incompatible units.</exception>
		public static FrequencyNanohertzValue operator -(FrequencyNanohertzValue left, FrequencyNanohertzValue right)
		{
			// Done the same way as addition, with the cast back to nanohertz.
			return (FrequencyNanohertzValue)((DimValue)left - right);
		}

		/// <summary>
		/// Multiplies a dimensional value by a scalar value.
		/// </summary>
		/// <param name="left">The value to scale by.</param>
		/// <param name="right">The scalar value.</param>
		/// <returns>A <see cref="FrequencyNanohertzValue"/> value that is the result of scaling <paramref name="left" /> by <paramref name="right" />.</returns>
		public static FrequencyNanohertzValue operator *(FrequencyNanohertzValue left, double right)
		{
			// Scalar scaling keeps the unit, so the raw number is multiplied directly; 3 nHz times
			// 2 gives 6 nHz.
			return new FrequencyNanohertzValue(left.Value * right);
		}

		/// <summary>
		/// Multiplies a dimensional value by a scalar value.
		/// </summary>
		/// <param name="left">The scalar value.</param>
		/// <param name="right">The value to scale by.</param>
		/// <returns>A <see cref="FrequencyNanohertzValue"/> value that is the result of scaling <paramref name="right" /> by <paramref name="left" />.</returns>
		public static FrequencyNanohertzValue operator *(double left, FrequencyNanohertzValue right)
		{
			// This mirrors the overload above so that scalar multiplication works in either
			// operand order.
			return new FrequencyNanohertzValue(left * right.Value);
		}

		/// <summary>
		/// Multiplies two dimensional values.
		/// </summary>
		/// <param name="left">The first value to multiply.</param>
		/// <param name="right">The second value to multiply.</param>
		/// <returns>A <see cref="DimValue"/> value that is the result of multiplying <paramref name="left" /> with <paramref name="right" />.</returns>
		/// <exception cref="InvalidOperationException">The quotient of the unit powers of <paramref name="left" /> and <paramref name="right" /> can't be represented as a single standard or charceristic unit.</exception>
		public static DimValue operator *(FrequencyNanohertzValue left, DimValue right)
		{
			// Multiplying two dimensional values yields a different dimension, so the result stays
			// a general DimValue instead of this type.
			return (DimValue)left * right;
		}

		/// <summary>
		/// Divides a dimensional value by a scalar value.
		/// </summary>
		/// <param name="left">The value.</param>
		/// <param name="right">The scalar value.</param>
		/// <returns>A <see cref="FrequencyNanohertzValue"/> value that is the result of dividing <paramref name="left" /> by <paramref name="right" />.</returns>
		public static FrequencyNanohertzValue operator /(FrequencyNanohertzValue left, double right)
		{
			// The division goes through DimValue and the explicit cast, so the result passes the
			// same frequency check and rescaling as other conversions. A divisor of zero follows
			// double rules rather than throwing here.
			return (FrequencyNanohertzValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// Divides a scalar value by a dimensional value.
		/// </summary>
		/// <param name="left">The scalar value.</param>
		/// <param name="right">The value to divide with.</param>
		/// <returns>A <see cref="DimValue"/> value that is the result of dividing <paramref name="left" /> by <paramref name="right" />.</returns>
		/// <exception cref="DivideByZeroException"><paramref name="right" /> holds a zero value.</exception>
		/// <exception cref="InvalidOperationException">The quotient of the unit powers of <paramref name="left" /> and <paramref name="right" /> can't be represented as a single standard or charceristic unit.</exception>
		public static DimValue operator /(double left, FrequencyNanohertzValue right)
		{
			// The scalar is wrapped as a dimensionless value so that DimValue division can derive
			// the reciprocal unit; the result is not a frequency, so it stays DimValue.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		/// <summary>
		/// Divides two dimensional values.
		/// </summary>
		/// <param name="left">The value to divide (the dividend).</param>
		/// <param name="right">The value to divde with (the divisor).</param>
		/// <returns>A <see cref="DimValue"/> value that is the result of dividing <paramref name="left" /> by <paramref name="right" />.</returns>
		/// <exception cref="DivideByZeroException"><paramref name="right" /> holds a zero value.</exception>
		/// <exception cref="InvalidOperationException">The quotient of the unit powers of <paramref name="left" /> and <paramref name="right" /> can't be represented as a single standard or charceristic unit.</exception>
		public static DimValue operator /(FrequencyNanohertzValue left, DimValue right)
		{
			// A quotient of dimensional values may have any dimension, so it is returned as a
			// DimValue.
			return (DimValue)left / right;
		}

		/// <summary>
		/// Converts a dimensional value's string representation to its dimensional value equivalent using the invariant culture, 
		/// and returns a value that indicates whether the conversion succeeded.
		/// </summary>
		/// <param name="s">A string containing a dimensional value to convert.</param>
		/// <param name="dv">When this method returns, if the conversion succeeded, contains a <see cref="FrequencyNanohertzValue"/> value equivalent to the dimensional value contained in <paramref name="s" />, 
		/// or <see cref="Zero"/> if the conversion failed. This parameter is passed uninitialized.</param>
		/// <returns>true if <paramref name="s" /> was converted successfully; otherwise, false.</returns>
		/// <exception cref="OverflowException"><paramref name="s" /> represents a number that is less than <see cref="DimValue.MinValue"/> 
		/// or greater than <see cref="DimValue.MaxValue"/>.</exception>
		public static bool TryParse(string s, out FrequencyNanohertzValue dv)
		{
			// The DimValue result is kept separate so that it is cast only on success.
			DimValue value;
			// Nanohertz is passed as the default unit for the string. A string naming another
			// frequency unit is still converted by the cast below.
			var result = DimValue.TryParse(s, FrequencyNanohertzUnit.Instance.Id, out value);
			if (result)
			{
				// The cast can throw InvalidCastException if the string names a non-frequency
				// unit, even though TryParse otherwise reports failure through its return value.
				dv = (FrequencyNanohertzValue)value;
				return result;
			}
			// On failure the out value is zero in nanohertz, the same as Zero.
			dv = default(FrequencyNanohertzValue);
			return result;
		}

		/// <summary>
		/// Converts a dimensional value's string representation to its dimensional value equivalent using the specified culture-specific format information and format, 
		/// and returns a value that indicates whether the conversion succeeded.
		/// </summary>
		/// <param name="s">A string containing a dimensional value to convert.</param>
		/// <param name="provider">An object that supplies culture-specific format information about <paramref name="s" />.</param>
		/// <param name="preferences">An object that specifies the localized unit of measurement symbols to use, or <c>null</c> to use the invariant symbols.</param>
		/// <param name="dv">When this method returns, if the conversion succeeded, contains a <see cref="FrequencyNanohertzValue"/> value equivalent to the dimensional value contained in <paramref name="s" />, 
		/// or <see cref="Zero"/> if the conversion failed. This parameter is passed uninitialized.</param>
		/// <returns>true if <paramref name="s" /> was converted successfully; otherwise, false.</returns>
		/// <exception cref="OverflowException"><paramref name="s" /> represents a number that is less than <see cref="DimValue.MinValue"/> 
		/// or greater than <see cref="DimValue.MaxValue"/>.</exception>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out FrequencyNanohertzValue dv)
		{
			DimValue value;
			// As in the invariant overload, Nanohertz is the default unit and provider and
			// preferences control the number format and unit symbols.
			var result = DimValue.TryParse(s, provider, preferences, FrequencyNanohertzUnit.Instance.Id, out value);
			if (result)
			{
				// The cast rescales to nanohertz and throws if the parsed unit is not a frequency.
				dv = (FrequencyNanohertzValue)value;
				return result;
			}
			// On failure the out value is reset to zero so the parameter is always assigned.
			dv = default(FrequencyNanohertzValue);
			return result;
		}

		/// <summary>
		/// Converts the value to its equivalent <see cref="FrequencyNanohertzValue"/> representation using the specified unit of measurement.
		/// </summary>
		/// <param name="s">A string containing a dimensional value to convert.</param>
		/// <returns>A <see cref="FrequencyNanohertzValue"/> value equivalent to the value contained in <paramref name="s" />.</returns>
		/// <exception cref="ArgumentException">Failed to interpret the unit specifier in <paramref name="s"/>.</exception>
		/// <exception cref="FormatException"><paramref name="s"/> doesn't follow the proper format.</exception>
		/// <exception cref="OverflowException"><paramref name="s" /> represents a number that is less than <see cref="DimValue.MinValue"/> 
		/// or greater than <see cref="DimValue.MaxValue"/>.</exception>
		public static FrequencyNanohertzValue Parse(string s)
		{
			// Nanohertz is the default unit when the string has none, and the cast rejects
			// non-frequency units.
			return (FrequencyNanohertzValue)DimValue.Parse(s, FrequencyNanohertzUnit.Instance.Id);
		}

		/// <summary>
		/// Converts the specified string, which represents a dimensional value, to its <see cref="FrequencyNanohertzValue"/> equivalent by using 
		/// the specified culture-specific format information and unit of measurement.
		/// </summary>
		/// <param name="s">A string containing a dimensional value to convert.</param>
		/// <param name="provider">An object that supplies culture-specific format information about <paramref name="s" />.</param>
		/// <param name="preferences">An object that specifies the localized unit of measurement symbols to use, or <c>null</c> to use the invariant symbols.</param>
		/// <returns>A <see cref="FrequencyNanohertzValue"/> value equivalent to the value contained in <paramref name="s" />.</returns>
		/// <exception cref="ArgumentException"><paramref name="provider"/> uses <c>NumberStyles.AllowHexSpecifier</c>.
		/// <para>-or-</para>
		/// <para>Failed to interpret the unit specifier in <paramref name="s"/>.</para>
		/// </exception>
		/// <exception cref="FormatException"><paramref name="s"/> doesn't follow the proper format.</exception>
		/// <exception cref="OverflowException"><paramref name="s" /> represents a number that is less than <see cref="DimValue.MinValue"/> 
		/// or greater than <see cref="DimValue.MaxValue"/>.</exception>
		public static FrequencyNanohertzValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			// The argument order differs from TryParse, with the unit before provider; the cast
			// rescales to nanohertz.
			return (FrequencyNanohertzValue)DimValue.Parse(s, FrequencyNanohertzUnit.Instance.Id, provider, preferences);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FrequencyNanohertzValue"/> value.
		/// </summary>
		/// <param name="value">The dimensional value.</param>
		public FrequencyNanohertzValue(double value)
		{
			// The number is stored as nanohertz with no conversion.
			this.Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FrequencyNanohertzValue"/> value for the specified string, culture and unit of measurement.
		/// </summary>
		/// <param name="s">A string containing a dimensional value to convert.</param>
		/// <param name="provider">An object that supplies culture-specific format information about <paramref name="s" />.</param>
		/// <param name="preferences">An object that specifies the localized unit of measurement symbols to use, or <c>null</c> to use the invariant symbols.</param>
		/// <exception cref="ArgumentException"><paramref name="provider"/> uses <c>NumberStyles.AllowHexSpecifier</c>.
		/// <para>-or-</para>
		/// <para>Failed to interpret the unit specifier in <paramref name="s"/>.</para>
		/// </exception>
		/// <exception cref="FormatException"><paramref name="s"/> doesn't follow the proper format.</exception>
		/// <exception cref="OverflowException"><paramref name="s" /> represents a number that is less than <see cref="DimValue.MinValue"/> 
		/// or greater than <see cref="DimValue.MaxValue"/>.</exception>
		public FrequencyNanohertzValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			var value = DimValue.Parse(s, (DimUnitId)FrequencyUnit.Nanohertz, provider, preferences);
			// Converts string to this unit type
			this.Value = value.ConvertTo((DimUnitId)FrequencyUnit.Nanohertz).Value;
		}

		/// <summary>
		/// Gets or sets the dimensional value.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Gets the unit of measurement.
		/// </summary>
		/// <value>The unit of measurement.</value>
		public FrequencyUnit Unit => FrequencyUnit.Nanohertz;

		/// <summary>
		/// The unit id comes from the fixed Unit, so it is always Nanohertz.
		/// </summary>
		DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

		/// <summary>
		/// Looks up the unit object in the repository on each access; the indexer requires
		/// Nanohertz to be registered there.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

		/// <summary>
		/// Returns the absolute value of the current dimensional value.
		/// </summary>
		/// <returns>A <see cref="FrequencyNanohertzValue"/> structure whose <see cref="FrequencyNanohertzValue.Value"/> is the absolute value of the current dimensional value.</returns>
		public FrequencyNanohertzValue Abs()
		{
			// Only the number changes; the unit stays Nanohertz.
			return new FrequencyNanohertzValue(Math.Abs(Value));
		}

		/// <summary>
		/// Converts the current dimensional value to units of measurement of the base dimension.
		/// </summary>
		/// <returns>A <see cref="FrequencyValue"/> structure that represents <c>this</c> value represented in the base dimension's units of measurement.</returns>
		public FrequencyValue ToStandardUnit()
		{
			// The standard-unit check comes first so a standard unit skips conversion; otherwise
			// the value is converted to Hertz, so 5e9 nHz becomes 5 Hz.
			if ((this as IDimValue).DimUnit.IsStandard) return (FrequencyValue)this;
			return (FrequencyValue)DimUnitConverter.Convert(this, (DimUnitId)FrequencyUnit.Hertz);
		}

		/// <summary>
		/// Converts the current dimensional value to the target units of measurement.
		/// </summary>
		/// <param name="unit">The target units of measurement.</param>
		/// <returns>A <see cref="FrequencyValue"/> structure that represents the converted value of <c>this</c> value.</returns>
		/// <exception cref="InvalidOperationException">This value's units of measurement cannot be converted to the target units of measurement.</exception>
		public FrequencyValue ConvertTo(FrequencyUnit unit)
		{
			// The result is a general FrequencyValue in the requested unit, not this fixed-unit
			// type.
			return (FrequencyValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		}

		/// <summary>
		/// Determines whether this value's units of measurement can be converted to the target units of measurement.
		/// </summary>
		/// <param name="dimUnitId">The target units of measurement.</param>
		/// <returns><c>true</c> if this value's units of measurement can be converted to the target units of measurement; otherwise <c>false</c>.</returns>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			// Only the unit ids are checked; the number does not affect the answer.
			return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			// The interface version accepts any unit id and returns whatever the converter
			// produces, without a cast to FrequencyValue.
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// The unit is fixed by this type, so automatic unit selection returns the value
			// unchanged whatever system is preferred.
			return this;
		}

		/// <summary>
		/// Compares this instance to a specified <see cref="IDimValue"/> and 
		/// returns an indication of their relative values.
		/// </summary>
		/// <param name="other">An <see cref="IDimValue"/> to compare.</param>
		/// <returns>
		///  <para>Negative if this instance is less than <c>other</c>.</para>
		///  <para>Zero if this instance is equal to <c>other</c>.</para>
		///  <para>Positive if this instance is greater than <c>other</c>.</para>
		/// </returns>
		public int CompareTo(object other)
		{
			// A non-dimensional argument, including null, compares as equal (0) instead of
			// throwing, so sorting mixed objects treats them as ties.
			if (!(other is IDimValue)) return 0;
			// The other value is wrapped as a DimValue so that DimValue comparison can handle unit
			// differences.
			var otherDv = new DimValue((IDimValue)other);

			// If neither less nor greater holds, for example with NaN, the method returns 0.
			if ((DimValue)this < otherDv) return -1;
			else if ((DimValue)this > otherDv) return 1;
			else return 0;
		}

		/// <summary>
		/// Returns a value indicating whether this value is equal to a specified dimensional value or number.
		/// The value's units prioritize conversion towards this value's units.
		/// </summary>
		/// <param name="obj">A dimensional value or a number to compare with this instance.</param>
		/// <returns>true if <paramref name="obj" /> has the same numeric value and unit as this dimensional value; otherwise, false.</returns>
		public override bool Equals(object obj)
		{
			// Equality is delegated to DimValue so that it accepts a dimensional value or a
			// number, as the summary states.
			return ((DimValue)this).Equals(obj);
		}

		/// <summary>
		/// Returns the hash code for the current instance.
		/// </summary>
		/// <returns>
		/// A 32-bit signed integer that is the hash code for this instance.
		/// </returns>
		public override int GetHashCode()
		{
			// The hash comes from the same DimValue as Equals, so equal values hash alike.
			return ((DimValue)this).GetHashCode();
		}
		
		/// <summary>
		/// Converts the value of the current <see cref="FrequencyNanohertzValue"/> object to its equivalent string 
		/// representation using the formatting convention of the current culture and a localized unit of measurement symbol.
		/// </summary>
		/// <returns>The string representation of the value of this instance, consisting of a sequence of 
		/// digits ranging from 0 to 9 and localized unit of measurement symbol.</returns>
		public override string ToString()
		{
			// The true argument appears in every ToString overload here; this one uses the current
			// culture.
			return ((DimValue)this).ToString(true);
		}

		/// <summary>
		/// Converts the value of the current <see cref="FrequencyNanohertzValue"/> object to its equivalent string 
		/// representation using the specified culture-specific format information and localized unit of measurement symbol.
		/// </summary>
		/// <param name="provider">An object that supplies culture-specific formatting information.</param>
		/// <param name="preferences">An object that specifies the localized unit of measurement symbols to use, or <c>null</c> to use the invariant symbols.</param>
		/// <returns>The string representation of the value of this instance as specified by <paramref name="provider" /> and unit of measurement symbol.</returns>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			// Passing null preferences selects the invariant unit symbols.
			return ((DimValue)this).ToString(provider, preferences, true);
		}

		/// <summary>
		/// Converts the value of the current <see cref="FrequencyNanohertzValue"/> object to its equivalent string 
		/// representation using the specified format and the formatting convention of the current culture and a localized unit of measurement symbol.
		/// </summary>
		/// <param name="format">A numeric format string.</param>
		/// <returns>The string representation of the value of this instance, as specified by <c>format</c> and localized unit of measurement symbol.</returns>
		public string ToString(string format)
		{
			// Only the numeric format is given; the culture is the current one.
			return ((DimValue)this).ToString(format, true);
		}

		/// <summary>
		/// Converts the value of the current <see cref="FrequencyNanohertzValue"/> object 
		/// to its equivalent string representation using the specified format and culture-specific format information and a localized unit of measurement symbol.
		/// </summary>
		/// <param name="format">A numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information.</param>
		/// <returns>The string representation of the value of this instance as specified by <c>format</c> and <c>provider</c> and localized unit of measurement symbol.</returns>
		public string ToString(string format, IFormatProvider provider)
		{
			// This is the IFormattable entry point, so format strings such as {0:F2} reach here.
			return ((DimValue)this).ToString(format, provider, true);
		}

		/// <summary>
		/// Converts the value of the current <see cref="FrequencyNanohertzValue"/> object 
		/// to its equivalent string representation using the specified format, culture-specific format information, and unit of measurement symbol.
		/// </summary>
		/// <param name="format">A numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information.</param>
		/// <param name="preferences">An object that specifies the localized unit of measurement symbols to use, or <c>null</c> to use the invariant symbols.</param>
		/// <returns>The string representation of the value of this instance as specified by <c>format</c> and 
		/// <c>provider</c> and unit of measurement symbol.</returns>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			// The overload with every option; the others pass a subset of these arguments.
			return ((DimValue)this).ToString(format, provider, preferences, true);
		}
		
		/// <summary>
		/// Converts the value of the current <see cref="FrequencyNanohertzValue"/> object to its equivalent string 
		/// representation using the `General' formatting convention of the invariant culture.
		/// </summary>
		/// <returns>The string representation of the value of this instance, consisting of a sequence of 
		/// digits ranging from 0 to 9.</returns>
		public string ToInvariantAsIsString()
		{
			// Culture-independent text; the SerValue getter uses it for serialization.
			return ((DimValue)this).ToInvariantAsIsString();
		}

		#region IConvertible
		TypeCode IConvertible.GetTypeCode()
		{
			// Object is reported because this is not a primitive, so Convert routes through the
			// To* methods below.
			return TypeCode.Object;
		}

		bool IConvertible.ToBoolean(IFormatProvider provider)
		{
			// Only double, string and the types handled in ToType are supported; each other
			// primitive throws NotSupportedException.
			throw new NotSupportedException();
		}

		byte IConvertible.ToByte(IFormatProvider provider)
		{
			// This throws NotSupportedException, as the other unsupported primitives do.
			throw new NotSupportedException();
		}

		char IConvertible.ToChar(IFormatProvider provider)
		{
			// This throws NotSupportedException, as the other unsupported primitives do.
			throw new NotSupportedException();
		}

		DateTime IConvertible.ToDateTime(IFormatProvider provider)
		{
			// This throws NotSupportedException, as the other unsupported primitives do.
			throw new NotSupportedException();
		}

		decimal IConvertible.ToDecimal(IFormatProvider provider)
		{
			// This throws NotSupportedException, as the other unsupported primitives do.
			throw new NotSupportedException();
		}

		double IConvertible.ToDouble(IFormatProvider provider)
		{
			// Returns nanohertz without rescaling, the same as the implicit double conversion.
			return this.Value;
		}

		short IConvertible.ToInt16(IFormatProvider provider)
		{
			// This throws NotSupportedException, as the other unsupported primitives do.
			throw new NotSupportedException();
		}

		int IConvertible.ToInt32(IFormatProvider provider)
		{
			// This throws NotSupportedException, as the other unsupported primitives do.
			throw new NotSupportedException();
		}

		long IConvertible.ToInt64(IFormatProvider provider)
		{
			// This throws NotSupportedException, as the other unsupported primitives do.
			throw new NotSupportedException();
		}

		sbyte IConvertible.ToSByte(IFormatProvider provider)
		{
			// This throws NotSupportedException, as the other unsupported primitives do.
			throw new NotSupportedException();
		}

		float IConvertible.ToSingle(IFormatProvider provider)
		{
			// This throws NotSupportedException, as the other unsupported primitives do.
			throw new NotSupportedException();
		}

		string IConvertible.ToString(IFormatProvider provider)
		{
			// Null preferences select the invariant unit symbols.
			return ToString(provider, null);
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// Exact type matches are checked before the repository lookup.
			if (conversionType == typeof(FrequencyValue)) return (FrequencyValue)this;
			if (conversionType == typeof(double)) return (this as IConvertible).ToDouble(provider);
			if (conversionType == typeof(DimValue)) return (DimValue)this;
			// For a request of IDimValue, a boxed DimValue is returned instead of this struct.
			if (conversionType == typeof(IDimValue)) return (DimValue)this;
			// Other registered frequency value types are created by reflection with the converted
			// number; this assumes they have a constructor taking a single double.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var tmpdimUnitValue) && (tmpdimUnitValue.Dimension == Dimension.Frequency)) return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, tmpdimUnitValue.Id).Value });
			// Any type that is unregistered or not a frequency throws NotSupportedException.
			throw new NotSupportedException();
		}

		ushort IConvertible.ToUInt16(IFormatProvider provider)
		{
			// This throws NotSupportedException, as the other unsupported primitives do.
			throw new NotSupportedException();
		}

		uint IConvertible.ToUInt32(IFormatProvider provider)
		{
			// This throws NotSupportedException, as the other unsupported primitives do.
			throw new NotSupportedException();
		}

		ulong IConvertible.ToUInt64(IFormatProvider provider)
		{
			// This throws NotSupportedException, as the other unsupported primitives do.
			throw new NotSupportedException();
		}
		#endregion
		
		/// <summary>
		/// Represents the serialized dimensional value as a string formatted in the invariant culture and using the invariant display unit symbol.
		/// </summary>
		[DataMember(Name = "Value")]
		string SerValue
		{
			get
			{
				// Serialized as invariant text so the data does not depend on the culture that
				// wrote it.
				return ToInvariantAsIsString();
			}
			set
			{
				// The text is parsed as any frequency in invariant culture, so stored data in
				// another frequency unit is still read and rescaled.
				var dimValue = DimValue.Parse(value, Dimension.Frequency, System.Globalization.CultureInfo.InvariantCulture, null);
				// The data is stored as nanohertz because the Value property carries no unit.
				this.Value = dimValue.ConvertTo((DimUnitId)FrequencyUnit.Nanohertz).Value;
			}
		}

		/// <summary>
		/// Represents the zero dimensional value.
		/// </summary>
		public static readonly FrequencyNanohertzValue Zero = new FrequencyNanohertzValue(0);
	}
}
