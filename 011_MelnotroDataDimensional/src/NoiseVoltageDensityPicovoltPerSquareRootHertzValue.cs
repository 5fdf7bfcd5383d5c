using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// <see cref="IDimValue"/> implementation of a <see cref="NoiseVoltageDensity"/>.
	/// </summary>
	/// <remarks>The <see cref="Dimension"/> of this value is <see cref="Dimension.NoiseVoltageDensity"/>
	/// whose derived units are:
	/// <see cref="NoiseVoltageDensityUnit.NanovoltPerSquareRootHertz"/>
	/// <see cref="NoiseVoltageDensityUnit.PicovoltPerSquareRootHertz"/>
	/// <see cref="NoiseVoltageDensityUnit.VoltPerSquareRootHertz"/>
	/// </remarks>
	[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional"), TypeConverter(typeof(NoiseVoltageDensityPicovoltPerSquareRootHertzValueTypeConverter))]
	[Serializable]
	public struct NoiseVoltageDensityPicovoltPerSquareRootHertzValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Implicit conversion operator from <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/> to <see cref="DimValue"/>.
		/// </summary>
		/// <param name="value">A value on which to operate.</param>
		/// <returns>A new <see cref="DimValue"/> value.</returns>
		public static implicit operator DimValue(NoiseVoltageDensityPicovoltPerSquareRootHertzValue value)
		{
			// The unit travels with the number, so the resulting DimValue can be converted or
			// compared against values held in any other noise voltage density unit.
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Explicit conversion operator from <see cref="DimValue"/> to <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/>.
		/// </summary>
		/// <remarks>
		/// An <see cref="InvalidCastException"/> is thrown when the specified <paramref name="value"/> is not convertible.<br/>
		/// Use <see cref="IDimValue.ConvertTo"/> if implicit conversion capability is required.
		/// </remarks>
		/// <param name="value">A value on which to operate.</param>
		/// <returns>A new <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/> value.</returns>
		/// <exception cref="InvalidCastException">Cannot convert <paramref name="value"/> to <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/>.</exception>
		public static explicit operator NoiseVoltageDensityPicovoltPerSquareRootHertzValue(DimValue value)
		{
			// Only the dimension is checked here; any unit of noise voltage density passes and is
			// rescaled to picovolts per root hertz by the conversion below.
			if (value.DimUnit.Dimension != Dimension.NoiseVoltageDensity)
			{
				throw new InvalidCastException(
					string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.NoiseVoltageDensity));
			}
			// The stored number is always in picovolts per root hertz, so, for example, 1 nV/√Hz
			// is stored as 1000.
			return new NoiseVoltageDensityPicovoltPerSquareRootHertzValue(value.ConvertTo((DimUnitId)NoiseVoltageDensityUnit.PicovoltPerSquareRootHertz).Value);
		}

		/// <summary>
		/// Implicit conversion operator from <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/> to <see cref="NoiseVoltageDensityValue"/>.
		/// </summary>
		/// <param name="value">A value on which to operate.</param>
		/// <returns>A new <see cref="NoiseVoltageDensityValue"/> value, preserves the unit from this instance.</returns>
		public static implicit operator NoiseVoltageDensityValue(NoiseVoltageDensityPicovoltPerSquareRootHertzValue value)
		{
			return new NoiseVoltageDensityValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Implicit conversion operator from <see cref="NoiseVoltageDensityValue"/> to <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/>.
		/// </summary>
		/// <param name="value">A value that can be converted to <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/>.</param>
		/// <returns>A new <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/> value in units of <see cref="NoiseVoltageDensityUnit.PicovoltPerSquareRootHertz"/>.</returns>
		public static implicit operator NoiseVoltageDensityPicovoltPerSquareRootHertzValue(NoiseVoltageDensityValue value)
		{
			// The general value may hold any unit of this dimension, so it is rescaled into
			// picovolts per root hertz before the number is stored.
			return new NoiseVoltageDensityPicovoltPerSquareRootHertzValue(value.ConvertTo(NoiseVoltageDensityUnit.PicovoltPerSquareRootHertz).Value);
		}

		/// <summary>
		/// Implicit conversion operator from <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/> to <see cref="Double"/>.
		/// </summary>
		/// <param name="value">A value that can be converted to <see cref="Double"/>.</param>
		/// <returns>A new <see cref="Double"/> value.</returns>
		public static implicit operator double(NoiseVoltageDensityPicovoltPerSquareRootHertzValue value)
		{
			// The raw number in picovolts per root hertz is returned with no rescaling, so it is
			// 1000 times the figure in nanovolts.
			return value.Value;
		}

		/// <summary>
		/// Implicit conversion operator from <see cref="Double"/> to <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/>.
		/// </summary>
		/// <param name="value">A value that can be converted to <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/>.</param>
		/// <returns>A new <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/> value.</returns>
		public static implicit operator NoiseVoltageDensityPicovoltPerSquareRootHertzValue(double value)
		{
			// The number is taken as picovolts per root hertz as it stands; a plain 5 therefore
			// means 5 pV/√Hz.
			return new NoiseVoltageDensityPicovoltPerSquareRootHertzValue(value);
		}

		/// <summary>
		/// Determines whether two values are equal.
		/// </summary>
		/// <param name="left">The left value.</param>
		/// <param name="right">The right value.</param>
		/// <returns><c>true</c> if the value of <paramref name="left"/> and <paramref name="right"/> are equal; otherwise, <c>false</c>.</returns>
		public static bool operator ==(NoiseVoltageDensityPicovoltPerSquareRootHertzValue left, NoiseVoltageDensityPicovoltPerSquareRootHertzValue right)
		{
			// Equality goes through DimValue, so whatever rules DimValue applies to comparing
			// values also apply here.
			return (DimValue)left == (DimValue)right;
		}

		/// <summary>
		/// Determines whether two values are not equal.
		/// </summary>
		/// <param name="left">The left value.</param>
		/// <param name="right">The right value.</param>
		/// <returns><c>true</c> if the values of <paramref name="left"/> and <paramref name="right"/> are not equal; otherwise, <c>false</c>.</returns>
		public static bool operator !=(NoiseVoltageDensityPicovoltPerSquareRootHertzValue left, NoiseVoltageDensityPicovoltPerSquareRootHertzValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		/// <summary>
		/// Compares if <paramref name="left"/> is smaller than <paramref name="right"/>.
		/// </summary>
		/// <param name="left">The left value.</param>
		/// <param name="right">The right value.</param>
		/// <returns><c>true</c> if <paramref name="left"/> is smaller than <paramref name="right"/>; otherwise, <c>false</c>.</returns>
		public static bool operator <(NoiseVoltageDensityPicovoltPerSquareRootHertzValue left, NoiseVoltageDensityPicovoltPerSquareRootHertzValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		/// <summary>
		/// Compares if <paramref name="left"/> is smaller than or equal than to <paramref name="right"/>.
		/// </summary>
		/// <param name="left">The left value.</param>
		/// <param name="right">The right value.</param>
		/// <returns><c>true</c> if <paramref name="left"/> is smaller than or equal to <paramref name="right"/>; otherwise, <c>false</c>.</returns>
		public static bool operator <=(NoiseVoltageDensityPicovoltPerSquareRootHertzValue left, NoiseVoltageDensityPicovoltPerSquareRootHertzValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		/// <summary>
		/// Compares if <paramref name="left"/> is greater than <paramref name="right"/>.
		/// </summary>
		/// <param name="left">The left value.</param>
		/// <param name="right">The right value.</param>
		/// <returns><c>true</c> if <paramref name="left"/> is greater than <paramref name="right"/>; otherwise, <c>false</c>.</returns>
		public static bool operator >(NoiseVoltageDensityPicovoltPerSquareRootHertzValue left, NoiseVoltageDensityPicovoltPerSquareRootHertzValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		/// <summary>
		///  Compares if <paramref name="left"/> is greater than or equal to <paramref name="right"/>.
		/// </summary>
		/// <param name="left">The left value.</param>
		/// <param name="right">The right value.</param>
		/// <returns><c>true</c> if <paramref name="left"/> is greater than or equal to <paramref name="right"/>; otherwise, <c>false</c>.</returns>
		public static bool operator >=(NoiseVoltageDensityPicovoltPerSquareRootHertzValue left, NoiseVoltageDensityPicovoltPerSquareRootHertzValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Negate operator.
		/// </summary>
		/// <param name="dv">A value on which to operate.</param>
		/// <returns>A new value that is the negation of the given value.</returns>
		public static NoiseVoltageDensityPicovoltPerSquareRootHertzValue operator -(NoiseVoltageDensityPicovoltPerSquareRootHertzValue dv)
		{
			// Negation stays within the same unit and needs no conversion.
			return new NoiseVoltageDensityPicovoltPerSquareRootHertzValue(-dv.Value);
		}

		/// <summary>
		/// Addition operator.
		/// </summary>
		/// <param name="left">A value on which to operate.</param>
		/// <param name="right">A value on which to operate.</param>
		/// <returns>A new <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/> that is the sum of the two given values.</returns>
		public static NoiseVoltageDensityPicovoltPerSquareRootHertzValue operator +(NoiseVoltageDensityPicovoltPerSquareRootHertzValue left, NoiseVoltageDensityPicovoltPerSquareRootHertzValue right)
		{
			// The sum is formed as a DimValue and then cast back, which passes through the
			// dimension check and the rescaling into picovolts per root hertz.
			return (NoiseVoltageDensityPicovoltPerSquareRootHertzValue)((DimValue)left + (DimValue)right);
		}

		/// <summary>
		/// Subtraction operator.
		/// </summary>
		/// <param name="left">A value on which to operate.</param>
		/// <param name="right">A value on which to operate.</param>
		/// <returns>A new <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/> that is the difference of the two given values.</returns>
		public static NoiseVoltageDensityPicovoltPerSquareRootHertzValue operator -(NoiseVoltageDensityPicovoltPerSquareRootHertzValue left, NoiseVoltageDensityPicovoltPerSquareRootHertzValue right)
		{
			return (NoiseVoltageDensityPicovoltPerSquareRootHertzValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Multiplication operator
		/// </summary>
		/// <param name="left">A value on which to operate.</param>
		/// <param name="right">A value on which to operate.</param>
		/// <returns>A new <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/> that is the product of <paramref name="left"/> and <paramref name="right"/>.</returns>
		public static NoiseVoltageDensityPicovoltPerSquareRootHertzValue operator *(NoiseVoltageDensityPicovoltPerSquareRootHertzValue left, double right)
		{
			// Scaling by a plain number cannot change the dimension, so the product is built
			// directly from the stored number.
			return new NoiseVoltageDensityPicovoltPerSquareRootHertzValue(left.Value * right);
		}

		/// <summary>
		/// Multiplication operator
		/// </summary>
		/// <param name="left">A value on which to operate.</param>
		/// <param name="right">A value on which to operate.</param>
		/// <returns>A new <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/> that is the product of <paramref name="left"/> and <paramref name="right"/>.</returns>
		public static NoiseVoltageDensityPicovoltPerSquareRootHertzValue operator *(double left, NoiseVoltageDensityPicovoltPerSquareRootHertzValue right)
		{
			return new NoiseVoltageDensityPicovoltPerSquareRootHertzValue(left * right.Value);
		}

		/// <summary>
		/// Multiplication operator
		/// </summary>
		/// <param name="left">A value on which to operate.</param>
		/// <param name="right">A value on which to operate.</param>
		/// <returns>A new <see cref="DimValue"/> that is the product of <paramref name="left"/> and <paramref name="right"/>.</returns>
		/// <remarks>Because the dimensions of the two values can be arbitrary, the result is also an arbitrary <see cref="DimValue"/>.</remarks>
		public static DimValue operator *(NoiseVoltageDensityPicovoltPerSquareRootHertzValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// Division operator
		/// </summary>
		/// <param name="left">A value on which to operate.</param>
		/// <param name="right">A value on which to operate.</param>
		/// <returns>A new <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/> that is the division of <paramref name="left"/> and <paramref name="right"/>.</returns>
		public static NoiseVoltageDensityPicovoltPerSquareRootHertzValue operator /(NoiseVoltageDensityPicovoltPerSquareRootHertzValue left, double right)
		{
			// This result is routed through DimValue and the explicit cast, unlike the
			// multiplication, so it goes through the dimension check and the unit conversion.
			return (NoiseVoltageDensityPicovoltPerSquareRootHertzValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// Division operator
		/// </summary>
		/// <param name="left">A value on which to operate.</param>
		/// <param name="right">A value on which to operate.</param>
		/// <returns>A new <see cref="DimValue"/> that is the division of <paramref name="left"/> and <paramref name="right"/>.</returns>
		/// <remarks>Because the dimensions of the two values can be arbitrary, the result is also an arbitrary <see cref="DimValue"/>.</remarks>
		public static DimValue operator /(double left, NoiseVoltageDensityPicovoltPerSquareRootHertzValue right)
		{
			// The number is wrapped as a dimensionless value so that DimValue division yields the
			// inverse dimension, for example 2 / (4 pV/√Hz) = 0.5 per pV/√Hz.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		/// <summary>
		/// Division operator
		/// </summary>
		/// <param name="left">A value on which to operate.</param>
		/// <param name="right">A value on which to operate.</param>
		/// <returns>A new <see cref="DimValue"/> that is the division of <paramref name="left"/> and <paramref name="right"/>.</returns>
		/// <remarks>Because the dimensions of the two values can be arbitrary, the result is also an arbitrary <see cref="DimValue"/>.</remarks>
		public static DimValue operator /(NoiseVoltageDensityPicovoltPerSquareRootHertzValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// Try to convert the specified string value (expression) into an equivalent dimensional value.
		/// </summary>
		/// <example>
		/// <code language="cs">
		/// NoiseVoltageDensityPicovoltPerSquareRootHertzValue dv;
		/// if (NoiseVoltageDensityPicovoltPerSquareRootHertzValue.TryParse("12", out dv))
		/// {
		/// }
		/// </code>
		/// </example>
		/// <param name="s">A string value to convert.</param>
		/// <param name="dv">A dimensional value resulting from a successful parse operation, or the default value if not successful.</param>
		/// <returns><c>true</c> if the parse operation was successful; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException"><paramref name="s"/> is empty.</exception>
		public static bool TryParse(string s, out NoiseVoltageDensityPicovoltPerSquareRootHertzValue dv)
		{
			DimValue d;
			// The unit id is passed as a default, presumably used when the text has no unit of its
			// own.
			bool success = DimValue.TryParse(s, NoiseVoltageDensityPicovoltPerSquareRootHertzUnit.Instance.Id, out d);
			if (success)
			{
				// On success the parsed value is cast explicitly, so text with a unit of another
				// dimension throws InvalidCastException here rather than returning false.
				dv = (NoiseVoltageDensityPicovoltPerSquareRootHertzValue)d;
				return success;
			}
			// A failed parse leaves the out value as default, which holds a Value of 0.
			dv = default(NoiseVoltageDensityPicovoltPerSquareRootHertzValue);
			return success;
		}

		/// <summary>
		/// Try to convert the specified string value (expression) into an equivalent dimensional value.
		/// </summary>
		/// <example>
		/// <code language="cs">
		/// NoiseVoltageDensityPicovoltPerSquareRootHertzValue dv;
		/// if (NoiseVoltageDensityPicovoltPerSquareRootHertzValue.TryParse("12", System.Globalization.CultureInfo.InvariantCulture, new DimPreferences(), out dv))
		/// {
		/// }
		/// </code>
		/// </example>
		/// <param name="s">A string value to convert.</param>
		/// <param name="provider">Culture-specific formatting information.</param>
		/// <param name="preferences">A <see cref="IDimPreferences"/> object retrieved from a service or context that has preferences on e.g. templates.</param>
		/// <param name="dv">A dimensional value resulting from a successful parse operation, or the default value if not successful.</param>
		/// <returns><c>true</c> if the parse operation was successful; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException"><paramref name="s"/> is empty.</exception>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out NoiseVoltageDensityPicovoltPerSquareRootHertzValue dv)
		{
			DimValue d;
			// The same default unit applies as in the simpler overload; the provider and the
			// preferences only govern how the text is read.
			bool success = DimValue.TryParse(s, provider, preferences, NoiseVoltageDensityPicovoltPerSquareRootHertzUnit.Instance.Id, out d);
			if (success)
			{
				// As in the simpler overload, a unit of the wrong dimension throws from this cast
				// instead of making the method return false.
				dv = (NoiseVoltageDensityPicovoltPerSquareRootHertzValue)d;
				return success;
			}
			dv = default(NoiseVoltageDensityPicovoltPerSquareRootHertzValue);
			return success;
		}

		/// <summary>
		/// Convert the specified string value (expression) into an equivalent dimensional value.
		/// </summary>
		/// <example>
		/// <code language="cs">
		/// NoiseVoltageDensityPicovoltPerSquareRootHertzValue dv = NoiseVoltageDensityPicovoltPerSquareRootHertzValue.Parse("12");
		/// </code>
		/// </example>
		/// <param name="s">A string value to convert.</param>
		/// <returns>An equivalent dimensional value on successful conversion.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException"><paramref name="s"/> is empty.</exception>
		public static NoiseVoltageDensityPicovoltPerSquareRootHertzValue Parse(string s)
		{
			// Text with a unit of another dimension passes the parse and then throws
			// InvalidCastException from this cast.
			return (NoiseVoltageDensityPicovoltPerSquareRootHertzValue)DimValue.Parse(s, NoiseVoltageDensityPicovoltPerSquareRootHertzUnit.Instance.Id);
		}

		/// <summary>
		/// Convert the specified string value (expression) into an equivalent dimensional value.
		/// </summary>
		/// <example>
		/// <code language="cs">
		/// NoiseVoltageDensityPicovoltPerSquareRootHertzValue dv = NoiseVoltageDensityPicovoltPerSquareRootHertzValue.Parse("12", System.Globalization.CultureInfo.InvariantCulture, new DimPreferences());
		/// </code>
		/// </example>
		/// <param name="s">A string value to convert.</param>
		/// <param name="provider">Culture-specific formatting information.</param>
		/// <param name="preferences">Optionally, a <see cref="IDimPreferences"/> object retrieved from a service or context that has preferences on e.g. templates.</param>
		/// <returns>An equivalent dimensional value on successful conversion.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException"><paramref name="s"/> is empty.</exception>
		/// <exception cref="UnitNotFoundException">The specified unit name was not found in the database.</exception>
		/// <exception cref="UnitNotUniqueException">The specified unit name is not unique in the database.</exception>
		/// <exception cref="UnitAmbiguityException">The specified unit abbreviation is ambiguous in the database.</exception>
		/// <exception cref="FormatException">An unknown or invalid unit abbreviation was used</exception>
		/// <exception cref="OverflowException">The number is too small or too large to be represented in this structure.</exception>
		public static NoiseVoltageDensityPicovoltPerSquareRootHertzValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (NoiseVoltageDensityPicovoltPerSquareRootHertzValue)DimValue.Parse(s, NoiseVoltageDensityPicovoltPerSquareRootHertzUnit.Instance.Id, provider, preferences);
		}

		/// <summary>
		/// Since the stored unit is fixed, this Zero is equal to default of this struct.
		/// </summary>
		public static readonly NoiseVoltageDensityPicovoltPerSquareRootHertzValue Zero = new NoiseVoltageDensityPicovoltPerSquareRootHertzValue(0);

		#region constructors

		/// <summary>
		/// Construct a new instance of a <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/>.
		/// </summary>
		/// <param name="value">The initial value of this instance.</param>
		public NoiseVoltageDensityPicovoltPerSquareRootHertzValue(double value)
		{
			// The number is taken as picovolts per root hertz; no conversion is applied.
			Value = value;
		}

		/// <summary>
		/// Construct a new instance of a <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/> in units of <see cref="NoiseVoltageDensityUnit.PicovoltPerSquareRootHertz"/>.
		/// </summary>
		/// <remarks>
		/// If <paramref name="provider"/> is <c>null</c>, the thread-current culture information is used.
		/// If <paramref name="preferences"/> is <c>null</c>, a new default instance is used for settings.
		/// </remarks>
		/// <param name="s">A string value to convert.</param>
		/// <param name="provider">Culture-specific formatting information.</param>
		/// <param name="preferences">A <see cref="IDimPreferences"/> object retrieved from a service or context that has preferences on e.g. templates.</param>
		public NoiseVoltageDensityPicovoltPerSquareRootHertzValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			DimValue dv = DimValue.Parse(s, (DimUnitId)NoiseVoltageDensityUnit.PicovoltPerSquareRootHertz, provider, preferences);
			// Whatever unit the text carried is converted, so text giving 2 nV/√Hz would be stored
			// as 2000.
			Value = dv.ConvertTo((DimUnitId)NoiseVoltageDensityUnit.PicovoltPerSquareRootHertz).Value;
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets or sets the value in units of <see cref="NoiseVoltageDensityUnit.PicovoltPerSquareRootHertz"/>.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Gets the unit this value is stored in.
		/// </summary>
		public NoiseVoltageDensityUnit Unit => NoiseVoltageDensityUnit.PicovoltPerSquareRootHertz;

		#endregion

		#region IDimValue members

		/// <summary>
		/// The unit is fixed by the type; Value is the only state the struct carries.
		/// </summary>
		DimUnitId IDimValue.DimUnitId { get => (DimUnitId)Unit; }

		/// <summary>
		/// The unit description is looked up in DimUnitRepository each time it is read.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];

		/// <summary>
		/// Get the absolute value of this <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/> instance.
		/// </summary>
		/// <returns>Absolute value of this instance.</returns>
		public NoiseVoltageDensityPicovoltPerSquareRootHertzValue Abs()
		{
			return new NoiseVoltageDensityPicovoltPerSquareRootHertzValue(Math.Abs(Value));
		}

		/// <summary>
		/// Precise conversion of this instance to an equivalent value expressed in terms of the standard SI unit (<see cref="NoiseVoltageDensityUnit.VoltPerSquareRootHertz"/>).
		/// </summary>
		/// <returns><see cref="NoiseVoltageDensityValue"/> expressed in units of <see cref="NoiseVoltageDensityUnit.VoltPerSquareRootHertz"/>.</returns>
		public NoiseVoltageDensityValue ToStandardUnit()
		{
			// The conversion is skipped when the stored unit is already the standard unit.
			return (((IDimValue)this).DimUnit.IsStandard) ? (NoiseVoltageDensityValue)this : (NoiseVoltageDensityValue)DimUnitConverter.Convert(this, (DimUnitId)NoiseVoltageDensityUnit.VoltPerSquareRootHertz);
		}

		/// <summary>
		/// Precise conversion of this instance to an equivalent value expressed in terms of the provided unit.
		/// </summary>
		/// <param name="unit">An instance of <see cref="NoiseVoltageDensityUnit"/> specifying the resulting unit.</param>
		/// <returns>An instance of <see cref="NoiseVoltageDensityValue"/> expressed in units of <paramref name="unit"/>.</returns>
		public NoiseVoltageDensityValue ConvertTo(NoiseVoltageDensityUnit unit)
		{
			return (NoiseVoltageDensityValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		}

		/// <summary>
		/// Determines whether this instance can convert to the specified dimensional unit.
		/// </summary>
		/// <param name="dimUnitId">The unit ID to test against.</param>
		/// <returns><c>true</c> if unit <paramref name="dimUnitId"/> describes a <see cref="NoiseVoltageDensity"/> unit; otherwise, <c>false</c>.</returns>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			// The check uses only the units involved; the stored number plays no part.
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		/// <summary>
		/// Precise conversion of this instance to an equivalent value expressed in terms of the provided unit.
		/// </summary>
		/// <param name="dimUnitId">The unit of the result.</param>
		/// <returns><see cref="NoiseVoltageDensity"/> in units of <paramref name="dimUnitId"/>.</returns>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		/// <summary>
		/// Automatically selects an appropriate unit based on the preferred unit system.
		/// </summary>
		/// <param name="preferredSystem">The preferred unit system.</param>
		/// <returns>
		/// The DimValue with the selected unit. If the selected unit is the same as the current unit,
		/// this may return the same instance.
		/// </returns>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// The preferred system is ignored, and the value is returned unchanged and boxed in
			// its own unit.
			return this;
		}

		#endregion

		#region IComparable members

		/// <summary>
		/// Implementation of the <see cref="IComparable.CompareTo"/> method.
		/// </summary>
		/// <param name="other">Another <see cref="NoiseVoltageDensityPicovoltPerSquareRootHertzValue"/> instance to compare this instance to.</param>
		/// <returns>-1 if the other instance is greater than this; 0 if equal; 1 if smaller.</returns>
		public int CompareTo(object other)
		{
			// Any object that is not an IDimValue, null included, compares as equal instead of
			// throwing, so sorting mixed collections treats such items as ties.
			if (!(other is IDimValue))
			{
				return 0;
			}
			// The other value is wrapped in a DimValue so that the comparison works across units,
			// for example 1 nV/√Hz against 1000 pV/√Hz.
			DimValue dimValue = new DimValue((IDimValue)other);
			if ((DimValue)this < dimValue)
			{
				return -1;
			}
			if ((DimValue)this > dimValue)
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Indicates whether a specified <see cref="object"/> is equal to this instance.
		/// </summary>
		/// <remarks>
		/// This method calls the corresponding implementation in <see cref="DimValue.Equals(object)"/>.
		/// </remarks>
		/// <param name="obj">A <see cref="object"/> to compare with this instance.</param>
		/// <returns><c>true</c> if <paramref name="obj"/> has the same value as this instance; otherwise, <c>false</c>.</returns>
		public override bool Equals(object obj)
		{
			// Equality is delegated to DimValue, so GetHashCode below must also keep going through
			// DimValue for the two to stay consistent.
			return ((DimValue)this).Equals(obj);
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <remarks>
		/// This method calls the corresponding implementation in <see cref="DimValue.GetHashCode()"/>.
		/// </remarks>
		/// <returns>A 32-bit signed integer hash code.</returns>
		public override int GetHashCode()
		{
			return ((DimValue)this).GetHashCode();
		}

		#endregion

		#region IFormattable members


		/// <summary>
		/// Formats the value of the current instance using the specified format.
		/// </summary>
		/// <returns>
		/// A <see cref="string"/> with the formatted value and unit of the current instance.
		/// </returns>
		/// <remarks>
		/// Unit preferences (e.g. abbreviation and prefixes) are taken from the globally configured <see cref="IDimPreferences"/> instance.<br/>
		/// The separator between the formatted value and its unit is determined by the culture info's <see cref="NumberFormatInfo.NumberGroupSeparator"/>.
		/// </remarks>
		public override string ToString()
		{
			// The true argument is passed through on every ToString overload, so all of them send
			// the same flag to DimValue.
			return ((DimValue)this).ToString(true);
		}

		/// <summary>
		/// Formats the value of the current instance using the specified format.
		/// </summary>
		/// <remarks>
		/// If <paramref name="provider"/> is <c>null</c>, the thread-current culture information is used.
		/// If <paramref name="preferences"/> is <c>null</c>, the global <see cref="IDimPreferences"/> instance is used for settings.<br/>
		/// The separator between the formatted value and its unit is determined by <paramref name="provider"/>'s <see cref="NumberFormatInfo.NumberGroupSeparator"/>.
		/// </remarks>
		/// <param name="provider">Culture-specific formatting information.</param>
		/// <param name="preferences">A <see cref="IDimPreferences"/> object retrieved from a service or context that has preferences on e.g. templates.</param>
		/// <returns>
		/// A <see cref="System.String" /> containing the value of the current instance in the specified format.
		/// </returns>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue)this).ToString(provider, preferences, true);
		}

		/// <summary>
		/// Formats the value of the current instance using the specified format.
		/// </summary>
		/// <remarks>
		/// Unit preferences (e.g. abbreviation and prefixes) are taken from the globally configured <see cref="IDimPreferences"/> instance.<br/>
		/// The separator between the formatted value and its unit is determined by the culture info's <see cref="NumberFormatInfo.NumberGroupSeparator"/>.
		/// </remarks>
		/// <param name="format">The format specification.</param>
		/// <returns>
		/// A <see cref="System.String" /> containing the value of the current instance in the specified format.
		/// </returns>
		/// <exception cref="FormatException"><paramref name="format"/> is not recognized or supported.</exception>
		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format, true);
		}

		/// <summary>
		/// Formats the value of the current instance using the specified format.
		/// </summary>
		/// <remarks>
		/// If <paramref name="provider"/> is <c>null</c>, the thread-current culture information is used.
		/// Unit preferences (e.g. abbreviation and prefixes) are taken from the globally configured <see cref="IDimPreferences"/> instance.<br/>
		/// The separator between the formatted value and its unit is determined by <paramref name="provider"/>'s <see cref="NumberFormatInfo.NumberGroupSeparator"/>.
		/// </remarks>
		/// <param name="format">The format specification.</param>
		/// <param name="provider">Culture-specific formatting information.</param>
		/// <returns>
		/// A <see cref="System.String" /> containing the value of the current instance in the specified format.
		/// </returns>
		/// <exception cref="FormatException"><paramref name="format"/> is not recognized or supported.</exception>
		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, true);
		}

		/// <summary>
		/// Formats the value of the current instance using the specified format.
		/// </summary>
		/// <remarks>
		/// If <paramref name="provider"/> is <c>null</c>, the thread-current culture information is used.
		/// If <paramref name="preferences"/> is <c>null</c>, a new default instance is used for settings.
		/// The separator between the formatted value and its unit is determined by <paramref name="provider"/>'s <see cref="NumberFormatInfo.NumberGroupSeparator"/>.
		/// </remarks>
		/// <param name="format">The format specification.</param>
		/// <param name="provider">Culture-specific formatting information.</param>
		/// <param name="preferences">A <see cref="IDimPreferences"/> object retrieved from a service or context that has preferences on e.g. templates.</param>
		/// <returns>
		/// A <see cref="System.String" /> containing the value of the current instance in the specified format.
		/// </returns>
		/// <exception cref="FormatException"><paramref name="format"/> is not recognized or supported.</exception>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, true);
		}

		#endregion

		#region String transformations

		/// <summary>
		/// Converts the given value to a string representation that is culture-invariant.
		/// </summary>
		/// <remarks>
		/// This method does NOT convert the value to other units or prefixes prior to conversion.
		/// Useful for internal storage that must be language-agnostic.
		/// </remarks>
		/// <returns>Culture-independent string representation of this instance.</returns>
		/// <exception cref="FormatException">The format is not recognized or supported</exception>
		public string ToInvariantAsIsString()
		{
			// The number is written in its own unit with no prefix rescaling, which lets SerValue
			// read it back without loss of scale.
			return ((DimValue)this).ToInvariantAsIsString();
		}

		#endregion

		#region IConvertible members

		TypeCode IConvertible.GetTypeCode()
		{
			// TypeCode.Object tells System.Convert that this is a custom type and not a primitive.
			return TypeCode.Object;
		}

		bool IConvertible.ToBoolean(IFormatProvider provider)
		{
			// Only double, string and ToType are supported; every other primitive conversion
			// throws.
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
			// This goes to the public overload with null preferences, so the global preferences
			// apply.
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
			// The raw number in picovolts per root hertz is returned, just as with the implicit
			// conversion to double.
			return Value;
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(NoiseVoltageDensityValue))
			{
				return (NoiseVoltageDensityValue)this;
			}
			if (conversionType == typeof(double))
			{
				return ((IConvertible)this).ToDouble(provider);
			}
			if (conversionType == typeof(DimValue))
			{
				return (DimValue)this;
			}
			if (conversionType == typeof(IDimValue))
			{
				// A request for the interface gets a DimValue, not this struct.
				return (DimValue)this;
			}
			// Any registered value type of the same dimension can be produced; the instance is
			// created through a constructor that takes a single double.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit du))
			{
				if (du.Dimension == Dimension.NoiseVoltageDensity)
				{
					return Activator.CreateInstance(conversionType, (DimUnitConverter.Convert(this, du.Id)).Value);
				}
			}
			// This is reached for unregistered types and for types of another dimension.
			throw new NotSupportedException();
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Only the invariant string is serialized, not the raw double, so the stored text also
		/// carries its unit.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get
			{
				return this.ToInvariantAsIsString();
			}

			set
			{
				// An invariant culture and null preferences are used so that reading back does not
				// depend on the machine's culture; the text may carry any unit of this dimension.
				DimValue dimValue = DimValue.Parse(value, Dimension.NoiseVoltageDensity, CultureInfo.InvariantCulture, null);
				// A value written by the nanovolt type is read back correctly, with, for example,
				// 3 nV/√Hz stored as 3000.
				Value = dimValue.ConvertTo((DimUnitId)NoiseVoltageDensityUnit.PicovoltPerSquareRootHertz).Value;
			}
		}

		#endregion
	}
}
