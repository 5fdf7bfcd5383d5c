using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Provides a fahrenheit instance of any IDimensionalValue wrapper class that allows seamless implicit/explicit conversion, comparison and basic arithmetic operation with other dimensional values.
	/// 
	/// This class provides the same methods as the exact generic one but provides refactoring-safe support for serialization and also provides the designer with a separate type to bind.
	/// It is the responsibility of the designer developer to attach the correct type editor (UnitEditor), type converter (TemperatureFahrenheitValueTypeConverter) and default to eg: and Temperature_Fahrenheit.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
	[TypeConverter(typeof (TemperatureFahrenheitValueTypeConverter))]
	public struct TemperatureFahrenheitValue : IDimValue, IComparable, IFormattable, IConvertible
	{

		/// <summary>
		/// Represents a zero quantity.
		/// </summary>
		public static readonly TemperatureFahrenheitValue Zero = new TemperatureFahrenheitValue(0);

		#region Casting operators

		/// <summary>
		/// Performs an implicit conversion from <see cref="TemperatureFahrenheitValue"/> to <see cref="DimValue"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator DimValue(TemperatureFahrenheitValue value)
		{
			// Only the number and the fixed Fahrenheit unit are carried over, so the DimValue
			// holds the same reading with no conversion.
			return new DimValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Performs an explicit conversion from <see cref="DimValue"/> to <see cref="TemperatureFahrenheitValue"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="InvalidCastException">Thrown when the specified DV not instance of type: <see cref="TemperatureFahrenheitValue"/>.</exception>
		public static explicit operator TemperatureFahrenheitValue(DimValue value)
		{
			// The dimension is checked before converting, so a value of any other dimension fails
			// here with InvalidCastException and never reaches ConvertTo.
			if (value.DimUnit.Dimension != Dimension.Temperature)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Temperature));

			// Any temperature unit is accepted and rescaled into Fahrenheit, so a DimValue of 100
			// Celsius becomes a TemperatureFahrenheitValue holding 212.
			return new TemperatureFahrenheitValue(value.ConvertTo(TemperatureUnit.Fahrenheit).Value);
		}

		/// <summary>
		/// Performs an implicit conversion from value type of given <see cref="TemperatureFahrenheitValue"/> to <see cref="TemperatureValue"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator TemperatureValue(TemperatureFahrenheitValue value)
		{
			// The Fahrenheit unit travels with the number, so the general TemperatureValue keeps
			// the same reading in the same unit.
			return new TemperatureValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="TemperatureValue"/> to value type of <see cref="TemperatureFahrenheitValue"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator TemperatureFahrenheitValue(TemperatureValue value)
		{
			// The source may be in any temperature unit; it is always converted so that Value is
			// stored in Fahrenheit.
			return new TemperatureFahrenheitValue(value.ConvertTo(TemperatureUnit.Fahrenheit).Value);
		}


		/// <summary>
		/// Performs an implicit conversion from <see cref="TemperatureFahrenheitValue"/> to numeric value type.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator double(TemperatureFahrenheitValue value)
		{
			// The unit is dropped here, so the double is the bare Fahrenheit number; mixing it
			// with a Celsius double is not converted.
			return value.Value;
		}

		/// <summary>
		/// Performs an implicit conversion from numeric value type to <see cref="TemperatureFahrenheitValue"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator TemperatureFahrenheitValue(double value)
		{
			// A bare number is taken as already being in Fahrenheit; no conversion is applied.
			return new TemperatureFahrenheitValue(value);
		}
		#endregion

		#region Comparison operators

		/// <summary>
		/// Determines whether the dimensional value of <paramref name="left" /> is equal to dimensional value of <paramref name="right" />.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		///   <c>true</c> if the <paramref name="left" /> is equal to the <paramref name="right" />; otherwise, <c>false</c>.
		/// </returns>
		/// <exception cref="ArgumentException">Thrown when the specified dimensional values are incompatible.</exception>
		public static bool operator ==(TemperatureFahrenheitValue left, TemperatureFahrenheitValue right)
		{
			// Equality goes through DimValue, so it matches Equals and GetHashCode, which use the
			// same conversion.
			return (DimValue) left == (DimValue) right;
		}

		/// <summary>
		/// Determines whether the dimensional value of <paramref name="left" /> is not equal to dimensional value of <paramref name="right" />.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		///   <c>true</c> if the <paramref name="left" /> is not equal to the <paramref name="right" />; otherwise, <c>false</c>.
		/// </returns>
		/// <exception cref="ArgumentException">Thrown when the specified dimensional values are incompatible.</exception>
		public static bool operator !=(TemperatureFahrenheitValue left, TemperatureFahrenheitValue right)
		{
			return (DimValue) left != (DimValue) right;
		}

		/// <summary>
		/// Determines whether the specified dimensional value of <paramref name="left" /> is less than the value of dimensional value <paramref name="right" />.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		///   <c>true</c> if the <paramref name="left" /> is less than the <paramref name="right" />; otherwise, <c>false</c>.
		/// </returns>
		/// <exception cref="ArgumentException">Thrown when the specified dimensional values are incompatible.</exception>
		public static bool operator <(TemperatureFahrenheitValue left, TemperatureFahrenheitValue right)
		{
			return (DimValue) left < (DimValue) right;
		}

		/// <summary>
		/// Determines whether the specified dimensional value of <paramref name="left" /> is less than or equal to the value of dimensional value <paramref name="right" />.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		///   <c>true</c> if the <paramref name="left" /> is less than or equal to the <paramref name="right" />; otherwise, <c>false</c>.
		/// </returns>
		/// <exception cref="ArgumentException">Thrown when the specified dimensional values are incompatible.</exception>
		public static bool operator <=(TemperatureFahrenheitValue left, TemperatureFahrenheitValue right)
		{
			return (DimValue) left <= (DimValue) right;
		}

		/// <summary>
		/// Determines whether the specified dimensional value of <paramref name="left" /> is greater than the value of dimensional value <paramref name="right" />.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		///   <c>true</c> if the <paramref name="left" /> is greater than the <paramref name="right" />; otherwise, <c>false</c>.
		/// </returns>
		/// <exception cref="ArgumentException">Thrown when the specified dimensional values are incompatible.</exception>
		public static bool operator >(TemperatureFahrenheitValue left, TemperatureFahrenheitValue right)
		{
			return (DimValue) left > (DimValue) right;
		}

		/// <summary>
		/// Determines whether the specified dimensional value of <paramref name="left" /> is greater than or equal to the value of dimensional value <paramref name="right" />.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		///   <c>true</c> if the <paramref name="left" /> is greater than or equal to the <paramref name="right" />; otherwise, <c>false</c>.
		/// </returns>
		/// <exception cref="ArgumentException">Thrown when the specified dimensional values are incompatible.</exception>
		public static bool operator >=(TemperatureFahrenheitValue left, TemperatureFahrenheitValue right)
		{
			return (DimValue) left >= (DimValue) right;
		}
		#endregion

		#region Arithmetic operators
		/// <summary>
		/// Negates the specified dimensional value.
		/// </summary>
		/// <param name="dv">The DV.</param>
		/// <returns>
		/// The resulted dimensional value.
		/// </returns>
		public static TemperatureFahrenheitValue operator -(TemperatureFahrenheitValue dv)
		{
			return new TemperatureFahrenheitValue(-dv.Value);
		}

		/// <summary>
		/// Implements the + operator.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The resulted dimensional value.
		/// </returns>
		/// <exception cref="ArgumentException">Thrown when the specified dimensional values are incompatible.</exception>
		public static TemperatureFahrenheitValue operator +(TemperatureFahrenheitValue left, TemperatureFahrenheitValue right)
		{
			// The sum is formed by DimValue and cast back, which passes through the temperature
			// dimension check and the conversion to Fahrenheit.
			return (TemperatureFahrenheitValue) ((DimValue) left + (DimValue) right);
		}

		/// <summary>
		/// Implements the - operator.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The resulted dimensional value.
		/// </returns>
		/// <exception cref="ArgumentException">Thrown when the specified dimensional values are incompatible.</exception>
		public static TemperatureFahrenheitValue operator -(TemperatureFahrenheitValue left, TemperatureFahrenheitValue right)
		{
			// As with addition, the difference comes from DimValue and is cast back to Fahrenheit,
			// so it can throw when DimValue rejects the operands.
			return (TemperatureFahrenheitValue) ((DimValue) left - (DimValue) right);
		}

		/// <summary>
		/// Implements the * operator.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The resulted dimensional value.
		/// </returns>
		public static TemperatureFahrenheitValue operator *(TemperatureFahrenheitValue left, double right)
		{
			// Scaling works on the stored number directly without going through DimValue, so 50
			// times 2 gives 100 in Fahrenheit.
			return new TemperatureFahrenheitValue(left.Value * right);
		}

		/// <summary>
		/// Implements the * operator.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The resulted dimensional value.
		/// </returns>
		public static TemperatureFahrenheitValue operator *(double left, TemperatureFahrenheitValue right)
		{
			return new TemperatureFahrenheitValue(left * right.Value);
		}

		/// <summary>
		/// Implements the * operator.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The resulted dimensional value.
		/// </returns>
		public static DimValue operator *(TemperatureFahrenheitValue left, DimValue right)
		{
			// The product leaves the temperature type, so the result stays a general DimValue
			// whose unit is decided by DimValue.
			return (DimValue) left*right;
		}

		/// <summary>
		/// Implements the / operator.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The resulted dimensional value.
		/// </returns>
		public static TemperatureFahrenheitValue operator /(TemperatureFahrenheitValue left, double right)
		{
			// The quotient is wrapped in a Fahrenheit DimValue and cast back, so 90 divided by 3
			// gives 30 in Fahrenheit.
			return (TemperatureFahrenheitValue) new DimValue(left.Value/right, left.Unit);
		}

		/// <summary>
		/// Implements the / operator.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The resulted dimensional value.
		/// </returns>
		public static DimValue operator /(double left, TemperatureFahrenheitValue right)
		{
			// The number is made dimensionless first so that DimValue division can produce the
			// inverse unit; the result cannot be a temperature type.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/(DimValue) right;
		}


		/// <summary>
		/// Implements the / operator.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The resulted dimensional value.
		/// </returns>
		public static DimValue operator /(TemperatureFahrenheitValue left, DimValue right)
		{
			// The quotient can have any dimension, so it is returned as a DimValue rather than
			// cast back.
			return (DimValue) left/right;
		}

		#endregion
		#region Parsing methods
		/// <summary>
		/// Converts the specified string representation of a dimensional value to its <see cref="TemperatureFahrenheitValue" /> equivalent.
		/// </summary>
		/// <param name="s">The string.</param>
		/// <param name="dv">The resulted <see cref="TemperatureFahrenheitValue" />.</param>
		/// <returns>
		/// <c>true</c> if <paramref name="s" /> was converted successfully; otherwise, <c>false</c>
		/// </returns>
		public static bool TryParse(string s, out TemperatureFahrenheitValue dv)
		{
			DimValue du;
			// Fahrenheit is passed as the unit to assume when the text carries none, so "70" reads
			// as 70 Fahrenheit.
			var ok = DimValue.TryParse(s, TemperatureFahrenheitUnit.Instance.Id, out du);
			if (ok)
			{
				// The cast rescales a parsed Celsius or other temperature into Fahrenheit, and it
				// throws InvalidCastException if the parsed unit is not a temperature.
				dv = (TemperatureFahrenheitValue) du;
				return ok;
			}
			// On failure the out value is the default struct, whose Value is 0 in Fahrenheit.
			dv = new TemperatureFahrenheitValue();
			return ok;
		}

		/// <summary>
		/// Converts the specified string representation of a dimensional value to its <see cref="TemperatureFahrenheitValue" /> equivalent.
		/// </summary>
		/// <param name="s">The string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information about s.</param>
		/// <param name="preferences">The dimensional preferences.</param>
		/// <param name="dv">The dimensional value.</param>
		/// <returns>
		/// <c>true</c> if <paramref name="s"/> was converted successfully; otherwise, <c>false</c>.
		/// </returns>
		/// <exception cref="System.FormatException">Thrown if the string was not in the correct format.</exception>
		/// <exception cref="System.OverflowException">Thrown when converting the specified value to returned value type.</exception>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out TemperatureFahrenheitValue dv)
		{
			DimValue du;
			// Same as the short overload, but culture and preferences steer the parse; Fahrenheit
			// is still the unit assumed when none is written.
			var ok = DimValue.TryParse(s, provider, preferences, TemperatureFahrenheitUnit.Instance.Id, out du);
			if (ok)
			{
				dv = (TemperatureFahrenheitValue) du;
				return ok;
			}
			// A failed parse leaves the default struct with Value 0, never a partly parsed number.
			dv = new TemperatureFahrenheitValue();
			return ok;
		}

		/// <summary>
		/// Converts the specified string representation of a dimensional value to its <see cref="TemperatureFahrenheitValue" /> equivalent.
		/// </summary>
		/// <param name="s">The string.</param>
		/// <returns>
		/// A <see cref="TemperatureFahrenheitValue" /> that represents the value of s.
		/// </returns>
		/// <exception cref="System.FormatException">Thrown if the string was not in the correct format.</exception>
		/// <exception cref="System.OverflowException">Thrown when converting the specified value to returned value type.</exception>
		public static TemperatureFahrenheitValue Parse(string s)
		{
			// The cast after parsing both checks the dimension and converts, so "10 C" yields 50
			// in Fahrenheit.
			return (TemperatureFahrenheitValue) DimValue.Parse(s, TemperatureFahrenheitUnit.Instance.Id);
		}

		/// <summary>
		/// Converts the specified string representation of a dimensional value to its <see cref="TemperatureFahrenheitValue" /> equivalent.
		/// </summary>
		/// <param name="s">The string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information about s.</param>
		/// <param name="preferences">The dimensional preferences.</param>
		/// <returns>
		/// A <see cref="TemperatureFahrenheitValue" /> that represents the value of s.
		/// </returns>
		/// <exception cref="System.FormatException">Thrown if the string was not in the correct format.</exception>
		/// <exception cref="System.OverflowException">Thrown when converting the specified value to returned value type.</exception>
		public static TemperatureFahrenheitValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			// The provider and preferences only affect reading the text; the result is always
			// converted to Fahrenheit.
			return (TemperatureFahrenheitValue) DimValue.Parse(s, TemperatureFahrenheitUnit.Instance.Id, provider, preferences);
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TemperatureFahrenheitValue"/> struct.
		/// </summary>
		/// <param name="value">The value.</param>
		public TemperatureFahrenheitValue(double value) : this()
		{
			// Value is the only stored state; the unit is fixed by the type.
			Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TemperatureFahrenheitValue" /> struct.
		/// </summary>
		/// <param name="s">The string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information about s.</param>
		/// <param name="preferences">The dimensional preferences.</param>
		/// <exception cref="System.FormatException">Thrown if the string was not in the correct format.</exception>
		/// <exception cref="System.OverflowException">Thrown when converting the specified value to returned value type.</exception>
		public TemperatureFahrenheitValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) : this()
		{
			DimValue value = DimValue.Parse(s, (DimUnitId)TemperatureUnit.Fahrenheit, provider, preferences);
			// Whatever unit was parsed, the stored number is rescaled to Fahrenheit.
			Value = value.ConvertTo(TemperatureUnit.Fahrenheit).Value;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		public double Value { get; set; }

		/// <summary>
		/// Gets the unit.
		/// </summary>
		/// <value>
		/// The unit.
		/// </value>
		public TemperatureUnit Unit
		{
			// The unit is computed rather than stored, so a default or deserialized instance is
			// always Fahrenheit.
			get { return TemperatureUnit.Fahrenheit; }
		}
		#endregion

		#region IDimValue implementation
		DimUnitId IDimValue.DimUnitId
		{
			get { return Unit; }
		}

		IDimUnit IDimValue.DimUnit
		{
			// The unit object is looked up in the repository on each access, not cached in the
			// struct.
			get { return DimUnitRepository.Units[Unit]; }
		}
		#endregion

		#region Conversion/other methods
		/// <summary>
		/// Abs of the specified dimensional value.
		/// </summary>
		/// <returns>The new dimensional value.</returns>
		public TemperatureFahrenheitValue Abs()
		{
			// The absolute value is taken on the Fahrenheit number, so -40 becomes 40 Fahrenheit.
			return new TemperatureFahrenheitValue(Math.Abs(Value));
		}

		/// <summary>
		/// Converts to standard unit.
		/// </summary>
		public TemperatureValue ToStandardUnit()
		{
			// When the repository marks Fahrenheit as standard the value is returned unchanged.
			if (DimUnitRepository.Units[Unit].IsStandard)
				return (TemperatureValue) this;

			// Otherwise the value is converted to Celsius, so 212 Fahrenheit comes back as 100
			// Celsius.
			return (TemperatureValue) DimUnitConverter.Convert(this, TemperatureUnit.Celsius);
		}

		/// <summary>
		/// Converts to the specified unit.
		/// </summary>
		/// <param name="unit">The unit.</param>
		/// <exception cref="ArgumentException">Thrown when specified unit not compatible dimensional unit.</exception>
		public TemperatureValue ConvertTo(TemperatureUnit unit)
		{
			// The result is a general TemperatureValue in the requested unit; this struct's own
			// Value is not changed.
			return (TemperatureValue) DimUnitConverter.Convert(this, unit);
		}

		/// <summary>
		/// Determines whether this dimensional value can convert to the specified dimensional unit.
		/// </summary>
		/// <param name="dimUnitId">The dimensional unit id.</param>
		/// <returns><c>true</c> if conversion is possible; <c>false</c> otherwise.</returns>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			// Only the unit is consulted; the stored number plays no part in whether conversion is
			// possible.
			return DimUnitConverter.CanConvert(Unit, dimUnitId);
		}

		/// <summary>
		/// Converts this instance to specified dimensional unit.
		/// </summary>
		/// <param name="dimUnitId">The dimensional unit id.</param>
		/// <returns>
		/// The result <seealso cref="IDimValue" />.
		/// </returns>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			// Any target unit the converter accepts is allowed here, including ones outside this
			// struct's fixed unit.
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		/// <summary>
		/// Auto selects a dimensional unit for this instance.
		/// </summary>
		/// <param name="preferredSystem">The preferred unit type</param>
		/// <returns>
		/// Returns new instance with better unit suggested
		/// </returns>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// The unit of this type is fixed, so no other unit is chosen whatever the preferred
			// system is.
			return this;
		}

		/// <summary>
		/// Compares the current dimensional value with another object and returns an integer that indicates whether the
		/// current instance precedes, follows, or occurs in the same position in the sort order as the dimensional value.
		/// </summary>
		/// <param name="other">The other value to compare.</param>
		/// <returns>
		/// A 32-bit signed integer that indicates the relative order of the dimensional values being compared.
		/// </returns>
		/// <exception cref="ArgumentException">Thrown when the specified dimensional values are incompatible.</exception>
		public int CompareTo(object other)
		{
			if (!(other is IDimValue)) return 0;
			// The other value is wrapped as a DimValue so the comparison uses DimValue's
			// unit-aware ordering.
			var otherDv = new DimValue((IDimValue) other);

			if ((DimValue) this < otherDv)
				return -1;

			if ((DimValue) this > otherDv)
				return 1;

			return 0;
		}

		/// <summary>
		/// Determines whether this instance and another specified <see cref="object"/> have the same value. 
		/// A parameter specifies the value to compare in the format of the unit of the current instance and the value of this parameter.
		/// </summary>
		/// <param name="obj">An instance of <see cref="object"/>.</param>
		/// <returns>
		/// <c>true</c> if the value <paramref name="obj"/> is equal to the value of this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			// Equality is judged by DimValue, so the object is compared after wrapping this value
			// with its Fahrenheit unit.
			return ((DimValue) this).Equals(obj);
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>
		/// A 32-bit signed integer that is the hash code for this instance.
		/// </returns>
		public override int GetHashCode()
		{
			// The hash comes from the same DimValue as Equals, which keeps equal values hashing
			// alike.
			return ((DimValue) this).GetHashCode();
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public override string ToString()
		{
			// Formatting is handed to DimValue; the extra true argument is passed by every
			// ToString overload here.
			return ((DimValue) this).ToString(true);
		}

		/// <summary>
		/// Returns a <see cref="String" /> that represents the current instance in a specified format.
		/// </summary>
		/// <param name="provider">An object that supplies culture-specific formatting information.</param>
		/// <param name="preferences">The dimensional preferences.</param>
		/// <returns>
		/// A <see cref="String" /> containing the value of the current instance in the specified format.
		/// </returns>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue) this).ToString(provider, preferences, true);
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public string ToString(string format)
		{
			return ((DimValue) this).ToString(format, true);
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information.</param>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue) this).ToString(format, provider, true);
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information.</param>
		/// <param name="preferences">The dimensional preferences.</param>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue) this).ToString(format, provider, preferences, true);
		}

		/// <summary>
		/// Converts dimensional value to invariant culture string.
		/// </summary>
		public string ToInvariantAsIsString()
		{
			// This output is what SerValue writes, so its form decides what the setter must be
			// able to parse back.
			return ((DimValue) this).ToInvariantAsIsString();
		}

		#endregion

		#region IConvertible implementation
		TypeCode IConvertible.GetTypeCode()
		{
			// Object is reported because this struct is not one of the built-in IConvertible type
			// codes.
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
			// The preferences argument is cast to null only to pick this overload instead of
			// ToString(string, IFormatProvider).
			return ToString(provider, (IDimPreferences)null);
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
			// This returns the bare Fahrenheit number with no unit attached.
			return Value;
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// The special target types are checked before the repository lookup, so they never go
			// through Activator.
			if (conversionType == typeof(TemperatureValue))
			{
				return (TemperatureValue)this;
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
				// IDimValue requests get a DimValue, not this struct, so the boxed result is a
				// different type.
				return (DimValue)this;
			}

			IDimUnit unit;

			// Only types registered in the repository as temperature units are accepted; anything
			// else ends in NotSupportedException.
			if (
					DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) &&
					unit.Dimension == Dimension.Temperature
				)
			{
				// The number is first converted into the target unit, so a Celsius target receives
				// 100 for 212 Fahrenheit.
				var d = DimUnitConverter.Convert(this, unit.Id);
				// The target type must have a constructor taking a single double, since the
				// converted number is its only argument.
				return Activator.CreateInstance(conversionType, d.Value);
			}
			throw new NotSupportedException();
		}
		#endregion

		#region IDataContractSurrogate.DataContractSurrogate
		/// <summary>
		/// This private string is the only data member, serialized under the name "Value" in place
		/// of the double property.
		/// </summary>
		[DataMember(Name = "Value")]
		string SerValue
		{
			// The invariant culture keeps the written number independent of the machine's regional
			// settings.
			get { return ToInvariantAsIsString(); }
			set
			{
				// The setter accepts text in any temperature unit, parsed with the invariant
				// culture.
				var d = DimValue.Parse(value, Dimension.Temperature, CultureInfo.InvariantCulture, null);
				// The parsed reading is rescaled to Fahrenheit, so stored Celsius text still loads
				// as a Fahrenheit value.
				Value = d.ConvertTo(TemperatureUnit.Fahrenheit).Value;
			}
		}
		#endregion IDataContractSurrogate.DataContractSurrogate
	}
}
