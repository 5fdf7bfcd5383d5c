using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// DimValue struct for the <see cref="Melnotro.Data.Dimensional.SolidAngleDimension"/> dimension with unit <see cref="Melnotro.Data.Dimensional.SolidAngleUnit"/>.
	/// </summary>
	[DataContract(Namespace = DimValue.DataContractNamespace)]
	[TypeConverter(typeof(SolidAngleValueTypeConverter))]
	[Serializable]
	public struct SolidAngleValue : Melnotro.Data.Dimensional.IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Defines an implicit conversion of a <see cref="SolidAngleValue"/> to a <see cref="DimValue"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The resulting <see cref="DimValue"/>.</returns>
		public static implicit operator Melnotro.Data.Dimensional.DimValue(SolidAngleValue value)
		{
			return new Melnotro.Data.Dimensional.DimValue(value.Value, (Melnotro.Data.Dimensional.DimUnitId)value.Unit);
		}

		/// <summary>
		/// Defines an explicit conversion of a <see cref="DimValue"/> to a <see cref="SolidAngleValue"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The resulting <see cref="SolidAngleValue"/>.</returns>
		public static explicit operator SolidAngleValue(Melnotro.Data.Dimensional.DimValue value)
		{
			// Only the dimension is checked, not the unit, so any solid-angle unit passes and is
			// carried into Unit unchanged; a DimValue of another dimension throws
			// InvalidCastException here before the unit id is cast.
			if (value.DimUnit.Dimension != Melnotro.Data.Dimensional.Dimension.SolidAngle)
				throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Melnotro.Data.Dimensional.Dimension.SolidAngle));
			// The unit id is cast straight to SolidAngleUnit, which relies on the dimension check
			// above to keep the id inside the solid-angle unit range.
			return new SolidAngleValue(value.Value, (SolidAngleUnit)value.DimUnitId.UnitId);
		}

		/// <summary>
		/// Implements the == (equality) operator. The values are compared after conversion to the standard unit.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if both values are equal, false otherwise.</returns>
		public static bool operator ==(SolidAngleValue left, SolidAngleValue right)
		{
			// Every comparison operator here converts both sides to DimValue first, so a value in
			// one unit can equal a value in another unit.
			return (Melnotro.Data.Dimensional.DimValue)left == (Melnotro.Data.Dimensional.DimValue)right;
		}

		/// <summary>
		/// Implements the != (inequality) operator. The values are compared after conversion to the standard unit.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if the values are not equal, false otherwise.</returns>
		public static bool operator !=(SolidAngleValue left, SolidAngleValue right)
		{
			return (Melnotro.Data.Dimensional.DimValue)left != (Melnotro.Data.Dimensional.DimValue)right;
		}

		/// <summary>
		/// Implements the bool operator. The values are compared after conversion to the standard unit.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if is less than right, false otherwise.</returns>
		public static bool operator <(SolidAngleValue left, SolidAngleValue right)
		{
			return (Melnotro.Data.Dimensional.DimValue)left < (Melnotro.Data.Dimensional.DimValue)right;
		}

		/// <summary>
		/// Implements the bool operator. The values are compared after conversion to the standard unit.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if is less than or equal to right, false otherwise.</returns>
		public static bool operator <=(SolidAngleValue left, SolidAngleValue right)
		{
			return (Melnotro.Data.Dimensional.DimValue)left <= (Melnotro.Data.Dimensional.DimValue)right;
		}

		/// <summary>
		/// Implements the bool operator. The values are compared after conversion to the standard unit.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if is greater than right, false otherwise.</returns>
		public static bool operator >(SolidAngleValue left, SolidAngleValue right)
		{
			return (Melnotro.Data.Dimensional.DimValue)left > (Melnotro.Data.Dimensional.DimValue)right;
		}

		/// <summary>
		/// Implements the bool operator. The values are compared after conversion to the standard unit.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if is greater than or equal to right, false otherwise.</returns>
		public static bool operator >=(SolidAngleValue left, SolidAngleValue right)
		{
			return (Melnotro.Data.Dimensional.DimValue)left >= (Melnotro.Data.Dimensional.DimValue)right;
		}

		#region Unary operator implementations

		/// <summary>
		/// Implementation of the unary - operator.
		/// </summary>
		/// <param name="dv"></param>
		/// <returns>The negated value.</returns>
		public static SolidAngleValue operator -(SolidAngleValue dv)
		{
			// Negation keeps the unit, so only the sign of the number changes.
			return new SolidAngleValue(-dv.Value, dv.Unit);
		}

		#endregion

		#region Binary operator implementations
		
		/// <summary>
		/// Operator overload for <b>given</b> value + <b>given</b> value. The resulting value is of the <b>given</b> type.
		/// </summary>
		/// <remarks>
		/// For example:<br/>
		/// Metre left = (Metre)Length.Parse("15.0 m");<br/>
		/// Metre right = (Metre)Length.Parse("30.0 m");<br/>
		/// Metre result = left + right; // = 45.0 m - type remains Metre (results in cast!)
		/// </remarks>
		/// <param name="left">Value to be added</param>
		/// <param name="right">Value to add</param>
		/// <returns>The addition result as base type.</returns>
		public static SolidAngleValue operator +(SolidAngleValue left, SolidAngleValue right)
		{
			// Both operands go through DimValue, so they may be in different units; the cast back
			// keeps whatever unit the DimValue sum carries.
			return (SolidAngleValue)((Melnotro.Data.Dimensional.DimValue)left + (Melnotro.Data.Dimensional.DimValue)right);
		}

		/// <summary>
		/// Operator overload for <b>base</b> value - <b>given</b> value. The resulting value is of the <b>base</b> type.
		/// </summary>
		/// <remarks>
		/// For example:<br/>
		/// Metre left = (Metre)Length.Parse("15.0 m");<br/>
		/// Metre right = (Metre)Length.Parse("20.0 m");<br/>
		/// Metre result = left - right; // = 5.0 m - type remains Metre (results in cast!)
		/// </remarks>
		/// <param name="left">Base value to be subtracted from.</param>
		/// <param name="right">Value to subtract</param>
		/// <returns>The subtraction result as base type.</returns>
		public static SolidAngleValue operator -(SolidAngleValue left, SolidAngleValue right)
		{
			// As with addition, the operands may be in different units and the DimValue difference
			// decides the unit of the result.
			return (SolidAngleValue)((Melnotro.Data.Dimensional.DimValue)left - (Melnotro.Data.Dimensional.DimValue)right);
		}

		/// <summary>
		/// Operator overload for <b>base</b> value * double value. The resulting value is of the <b>base</b> type.
		/// </summary>
		/// <remarks>
		/// For example:<br/>
		/// Metre left = (Metre)Length.Parse("15.0 m");<br/>
		/// Metre result = left * 3.5; // = 52.5 m
		/// </remarks>
		/// <param name="left">The base value to be multiplied.</param>
		/// <param name="right">The multiplier value.</param>
		/// <returns>The multiplication result as base type.</returns>
		public static SolidAngleValue operator *(SolidAngleValue left, double right)
		{
			// Scaling keeps the unit of the left operand, so 15 in some unit times 3.5 is 52.5 in
			// that same unit with no conversion.
			return new SolidAngleValue(left.Value * right, left.Unit);
		}

		/// <summary>
		/// Operator overload for double value * <b>base</b> value. The resulting value is of the <b>base</b> type.
		/// </summary>
		/// <remarks>
		/// For example:<br/>
		/// Metre right = (Metre)Length.Parse("15.0 m");<br/>
		/// Metre result = 3.5 * right; // = 52.5 m
		/// </remarks>
		/// <param name="left">The multiplier value.</param>
		/// <param name="right">The base value to be multiplied.</param>
		/// <returns>The multiplication result as base type.</returns>
		public static SolidAngleValue operator *(double left, SolidAngleValue right)
		{
			// Scaling keeps the unit of the right operand, with no conversion.
			return new SolidAngleValue(left * right.Value, right.Unit);
		}

		/// <summary>
		/// Operator overload for <b>base</b> value * <b>given</b> value. The resulting value is a <see cref="DimValue"/>.
		/// </summary>
		/// <param name="left">The value of base type.</param>
		/// <param name="right">The base value to be multiplied.</param>
		/// <returns>The multiplication result as base type.</returns>
		public static Melnotro.Data.Dimensional.DimValue operator *(SolidAngleValue left, Melnotro.Data.Dimensional.DimValue right)
		{
			// The product is left to DimValue, whose dimension depends on the right operand, so no
			// solid-angle cast is made.
			return (Melnotro.Data.Dimensional.DimValue)left * right;
		}

		/// <summary>
		/// Operator overload for <b>base</b> value / double value. The resulting value is of the <b>base</b> type.
		/// </summary>
		/// <remarks>
		/// For example:<br/>
		/// Metre left = (Metre)Length.Parse("15.0 m");<br/>
		/// Metre result = left / 8.0; // = 1.875 m
		/// </remarks> 
		/// <param name="left">The base value to be divided.</param>
		/// <param name="right">The divisor value.</param>
		/// <returns>The division result as base type.</returns>
		public static SolidAngleValue operator /(SolidAngleValue left, double right)
		{
			// Built through DimValue and the explicit cast, which checks the dimension again; the
			// unit stays that of the left operand. Dividing by zero follows double rules and gives
			// an infinity or NaN, not an exception.
			return (SolidAngleValue)new Melnotro.Data.Dimensional.DimValue(left.Value / right, (Melnotro.Data.Dimensional.DimUnitId)left.Unit);
		}

		/// <summary>
		/// Operator overload for double / <b>base</b> value - <b>given</b> value. The resulting value is a <see cref="DimValue"/>.
		/// </summary>
		/// <param name="left">The dividend (double).</param>
		/// <param name="right">The divisor value of base type.</param>
		/// <returns>The division result as double.</returns>
		public static Melnotro.Data.Dimensional.DimValue operator /(double left, SolidAngleValue right)
		{
			// The double is wrapped as a dimensionless DimValue so that DimValue division can work
			// out the resulting dimension; the result is therefore a general DimValue, not a
			// solid-angle value.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/(Melnotro.Data.Dimensional.DimValue)right;
		}

		/// <summary>
		/// Operator overload for <b>base</b> value / <b>given</b> value. The resulting value is a <see cref="DimValue"/>.
		/// </summary>
		/// <param name="left">The dividend value of base type.</param>
		/// <param name="right">The divisor value.</param>
		/// <returns>The division result as double with a dimension appropriate to the dimensions of the parameters.</returns>
		public static Melnotro.Data.Dimensional.DimValue operator /(SolidAngleValue left, Melnotro.Data.Dimensional.DimValue right)
		{
			// The quotient is left to DimValue because its dimension depends on the divisor.
			return (Melnotro.Data.Dimensional.DimValue)left / right;
		}

		#endregion

		#region Parse / TryParse

		/// <summary>
		/// Tries to parse this dimension with its base unit. Does not throw an exception. Checks also for the unit name and symbol.
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <param name="dv">The resulting value.</param>
		/// <returns>true if parsed successfully, false otherwise.</returns>
		/// <exception cref="ArgumentException">Argument is <c>null</c> or whitespace.</exception>
		public static bool TryParse(string s, out SolidAngleValue dv)
		{
			Melnotro.Data.Dimensional.DimValue value;
			// Parsing is bounded to the solid-angle dimension, so text in some other dimension is
			// refused by the parse rather than by the cast below.
			bool parsed = Melnotro.Data.Dimensional.DimValue.TryParse(s, Melnotro.Data.Dimensional.Dimension.SolidAngle, out value);
			if (parsed)
			{
				// The cast cannot fail here, because the parse already held the text to solid
				// angle.
				dv = (SolidAngleValue)value;
				return parsed;
			}
			// On failure the out value is the all-zero default, not Zero, so callers must test the
			// return value.
			dv = default(SolidAngleValue);
			return parsed;
		}
		/// <summary>
		/// Tries to parse this dimension with the specified <paramref name="unit"/>. Does not throw an exception. Checks also for the unit name and symbol.
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <param name="unit">The unit to use for parsing.</param>
		/// <param name="dv">The resulting value.</param>
		/// <returns>true if parsed successfully, false otherwise.</returns>
		/// <exception cref="ArgumentException">Argument is <c>null</c> or whitespace.</exception>
		public static bool TryParse(string s, SolidAngleUnit unit, out SolidAngleValue dv)
		{
			Melnotro.Data.Dimensional.DimValue value;
			// The unit is handed to the parser as a DimUnitId, which parses the text with that
			// unit.
			bool parsed = Melnotro.Data.Dimensional.DimValue.TryParse(s, (Melnotro.Data.Dimensional.DimUnitId)unit, out value);
			if (parsed)
			{
				dv = (SolidAngleValue)value;
				return parsed;
			}
			dv = default(SolidAngleValue);
			return parsed;
		}
		/// <summary>
		/// Tries to parse this dimension with its base unit. Does not throw an exception.
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <param name="provider">The culture info to use for parsing.</param>
		/// <param name="preferences">Some more preferences for parsing.</param>
		/// <param name="dv">The resulting value.</param>
		/// <returns>true if parsed successfully, false otherwise.</returns>
		/// <exception cref="ArgumentException">Argument is <c>null</c> or whitespace.</exception>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out SolidAngleValue dv)
		{
			Melnotro.Data.Dimensional.DimValue value;
			// As the short overload, with the culture and preferences passed on to the parser.
			bool parsed = Melnotro.Data.Dimensional.DimValue.TryParse(s, provider, preferences, Melnotro.Data.Dimensional.Dimension.SolidAngle, out value);
			if (parsed)
			{
				dv = (SolidAngleValue)value;
				return parsed;
			}
			dv = default(SolidAngleValue);
			return parsed;
		}
		/// <summary>
		/// Tries to parse this dimension with the specified <paramref name="unit"/>. Does not throw an exception.
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <param name="unit">The unit to use for parsing.</param>
		/// <param name="provider">The culture info to use for parsing.</param>
		/// <param name="preferences">Some more preferences for parsing.</param>
		/// <param name="dv">The resulting value.</param>
		/// <returns>true if parsed successfully, false otherwise.</returns>
		/// <exception cref="ArgumentException">Argument is <c>null</c> or whitespace.</exception>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, SolidAngleUnit unit, out SolidAngleValue dv)
		{
			Melnotro.Data.Dimensional.DimValue value;
			// Culture, preferences and unit are all handed to the parser.
			bool parsed = Melnotro.Data.Dimensional.DimValue.TryParse(s, provider, preferences, (Melnotro.Data.Dimensional.DimUnitId)unit, out value);
			if (parsed)
			{
				dv = (SolidAngleValue)value;
				return parsed;
			}
			dv = default(SolidAngleValue);
			return parsed;
		}
		/// <summary>
		/// Parses this dimension with its base unit.
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <returns>The parsed value.</returns>
		/// <exception cref="System.ArgumentException">Argument is <c>null</c> or whitespace.</exception>
		/// <exception cref="System.FormatException">Parsed value has wrong format.</exception>
		public static SolidAngleValue Parse(string s)
		{
			// Unlike TryParse, failures surface as exceptions from DimValue.Parse or from the
			// cast.
			return (SolidAngleValue)Melnotro.Data.Dimensional.DimValue.Parse(s, Melnotro.Data.Dimensional.Dimension.SolidAngle);
		}
		/// <summary>
		/// Parses this dimension with the specified <paramref name="unit"/>.
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <param name="unit">The unit to use for parsing.</param>
		/// <returns>The parsed value.</returns>
		/// <exception cref="System.ArgumentException">Argument is <c>null</c> or whitespace.</exception>
		/// <exception cref="System.FormatException">Parsed value has wrong format.</exception>
		public static SolidAngleValue Parse(string s, SolidAngleUnit unit)
		{
			// The given unit is passed to the parser as a DimUnitId.
			return (SolidAngleValue)Melnotro.Data.Dimensional.DimValue.Parse(s, (Melnotro.Data.Dimensional.DimUnitId)unit);
		}
		/// <summary>
		/// Parses this dimension with its base unit.
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <param name="provider">The culture info to use for parsing.</param>
		/// <param name="preferences">Some more preferences for parsing.</param>
		/// <returns>The parsed value.</returns>
		/// <exception cref="System.ArgumentException">Argument is <c>null</c> or whitespace.</exception>
		/// <exception cref="System.FormatException">Parsed value has wrong format.</exception>
		public static SolidAngleValue Parse(string s, IFormatProvider provider, Melnotro.Data.Dimensional.IDimPreferences preferences = null)
		{
			// Culture and preferences may be null, in which case the parser applies its own
			// defaults.
			return (SolidAngleValue)Melnotro.Data.Dimensional.DimValue.Parse(s, Melnotro.Data.Dimensional.Dimension.SolidAngle, provider, preferences);
		}
		/// <summary>
		/// Parses this dimension with the specified <paramref name="unit"/>.
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <param name="unit">The unit to use for parsing.</param>
		/// <param name="provider">The culture info to use for parsing.</param>
		/// <param name="preferences">Some more preferences for parsing.</param>
		/// <returns>The parsed value.</returns>
		/// <exception cref="System.ArgumentException">Argument is <c>null</c> or whitespace.</exception>
		/// <exception cref="System.FormatException">Parsed value has wrong format.</exception>
		public static SolidAngleValue Parse(string s, SolidAngleUnit unit, IFormatProvider provider, Melnotro.Data.Dimensional.IDimPreferences preferences = null)
		{
			// Unit, culture and preferences are all passed on to the parser.
			return (SolidAngleValue)Melnotro.Data.Dimensional.DimValue.Parse(s, (Melnotro.Data.Dimensional.DimUnitId)unit, provider, preferences);
		}
		#endregion

		/// <summary>
		/// A zero value in the base unit <see cref="Melnotro.Data.Dimensional.SolidAngleDimension.SolidAngle"/>.
		/// </summary>
		public static readonly SolidAngleValue Zero = new SolidAngleValue(0.0, SolidAngleUnit.Steradian);

		#region Constructors
		/// <summary>
		/// Constructs a new instance from the specified <see cref="Melnotro.Data.Dimensional.DimValue"/> structure with a dimension of <see cref="Melnotro.Data.Dimensional.SolidAngleDimension"/> and a DimUnitId of the <see cref="Melnotro.Data.Dimensional.SolidAngleDimension"/> dimension.
		/// </summary>
		public SolidAngleValue(double value, SolidAngleUnit unit)
			:this()
		{
			// The chained parameterless constructor sets all auto-properties to defaults first,
			// which a struct needs before its setters can be called.
			Value = value;
			Unit = unit;
		}

		/// <summary>
		/// Constructs a new instance by parsing the specified string.
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <param name="provider">The culture info to use for parsing.</param>
		/// <param name="preferences">Some more preferences for parsing.</param>
		/// <exception cref="System.ArgumentException">Argument is <c>null</c> or whitespace.</exception>
		/// <exception cref="System.FormatException">Parsed value has wrong format.</exception>
		public SolidAngleValue(string s, IFormatProvider provider = null, Melnotro.Data.Dimensional.IDimPreferences preferences = null)
			:this()
		{
			// The text decides the unit; any solid-angle unit is kept as parsed.
			var dimValue = DimValue.Parse(s, Melnotro.Data.Dimensional.Dimension.SolidAngle, provider, preferences);
			Value = dimValue.Value;
			// The unit id is cast to SolidAngleUnit, relying on the parse being bounded to solid
			// angle.
			Unit = (SolidAngleUnit)dimValue.DimUnitId.UnitId;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the value of the current instance.
		/// </summary>
		public double Value
		{ get; set; }

		/// <summary>
		/// Gets or sets the unit that defines the value of the current instance.
		/// </summary>
		public SolidAngleUnit Unit
		{ get; set; }

		#endregion

		#region IDimValue implementations

		/// <summary>
		/// Gets the <see cref="Melnotro.Data.Dimensional.DimUnitId">DimUnitId</see> of
		/// the structure.
		/// </summary>
		Melnotro.Data.Dimensional.DimUnitId IDimValue.DimUnitId
		{
			// The enum is cast to the shared unit id so that general code can treat this struct as
			// any IDimValue.
			get { return (Melnotro.Data.Dimensional.DimUnitId)Unit; }
		}

		/// <summary>
		/// Gets the <see cref="IDimUnit"/> of the structure.
		/// </summary>
		Melnotro.Data.Dimensional.IDimUnit IDimValue.DimUnit
		{
			// The unit object is looked up in the shared repository by id each time it is read.
			get { return DimUnitRepository.Units[(Melnotro.Data.Dimensional.DimUnitId)Unit]; }
		}
		#endregion

		#region Helper functions

		/// <summary>
		/// Returns a new <see cref="Melnotro.Data.Dimensional.DimValue"/> that is the absolute value of this instance.
		/// </summary>
		/// <returns>New instance.</returns>
		public SolidAngleValue Abs()
		{
			// The unit is kept; only the sign of Value is dropped.
			return new SolidAngleValue(Math.Abs(Value), Unit);
		}

		/// <summary>
		/// Converts this instance to the standard unit of its dimension <see cref="Melnotro.Data.Dimensional.SolidAngleDimension.SolidAngle"/>.
		/// </summary>
		/// <returns>Converted instance.</returns>
		public SolidAngleValue ToStandardUnit()
		{
			// A value already in the standard unit is returned as it is, skipping a round trip
			// through the converter.
			if (((IDimValue) this).DimUnit.IsStandard)
				return this;
			// Otherwise the value is rescaled to steradian through the general converter and cast
			// back.
			return (SolidAngleValue) DimUnitConverter.Convert(this, (DimUnitId) SolidAngleUnit.Steradian);
		}

		/// <summary>
		/// Converts this instance to a <see cref="Melnotro.Data.Dimensional.DimValue"/> in the specified unit <paramref name="unit"/>.
		/// </summary>
		/// <param name="unit">The <see cref="Melnotro.Data.Dimensional.SolidAngleUnit"/> to convert to.</param>
		/// <returns>Converted instance.</returns>
		public SolidAngleValue ConvertTo(SolidAngleUnit unit)
		{
			// Goes through the shared converter and casts the result back, so the cast rejects a
			// target outside the solid-angle dimension.
			return (SolidAngleValue) DimUnitConverter.Convert(this, (Melnotro.Data.Dimensional.DimUnitId)unit);
		}

		/// <summary>
		/// Checks whether conversion from this instance to a <see cref="Melnotro.Data.Dimensional.DimValue"/> in the specified unit <paramref name="dimUnitId"/> is possible.
		/// </summary>
		/// <param name="dimUnitId">The unit to convert to represented as <see cref="Melnotro.Data.Dimensional.DimUnitId"/>.</param>
		/// <returns>True if conversion is possible, false otherwise.</returns>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			// Conversion is decided by the converter from the current unit alone; the value itself
			// plays no part.
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		/// <summary>
		/// Converts this instance into an <see cref="IDimValue"/> instance of the specified <paramref name="dimUnitId"/>.
		/// </summary>
		/// <param name="dimUnitId">The target unit represented as <see cref="DimUnitId"/>.</param>
		/// <returns>New instance.</returns>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			// Returned through the interface so that the target may be any unit the converter
			// accepts, not just solid-angle units of this struct.
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// Picking the unit is left to the converter with the preferred system; the result is a
			// general IDimValue.
			return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
		}

		#endregion

		#region IComparable implementations
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this instance.</param>
		/// <returns>A value that indicates the relative order of the objects being compared.</returns>
		public int CompareTo(object other)
		{
			// Anything that is not an IDimValue, null included, compares as equal to this value.
			if (!(other is Melnotro.Data.Dimensional.IDimValue))
				return 0;
			// The other value is wrapped as a DimValue so that the DimValue comparison operators
			// can order values held in different units.
			var dv2 = new Melnotro.Data.Dimensional.DimValue((Melnotro.Data.Dimensional.IDimValue) other);
			// Less-than and greater-than are tested separately; when neither holds the values
			// count as equal.
			if ((Melnotro.Data.Dimensional.DimValue) this < dv2)
				return -1;
			if ((Melnotro.Data.Dimensional.DimValue) this > dv2)
				return 1;
			return 0;
		}
		#endregion

		#region Overridden from System.Object

		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="obj">The Object to compare with the current Object.</param>
		/// <returns>
		/// true if the specified Object is equal to the current Object; otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			// Equality is left to DimValue, so this struct and a DimValue of the same quantity are
			// compared by the same rule.
			return ((Melnotro.Data.Dimensional.DimValue)this).Equals(obj);
		}
		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current Object.
		/// </returns>
		public override int GetHashCode()
		{
			// The hash comes from the same DimValue as Equals so that values equal under Equals
			// give the same hash.
			return ((Melnotro.Data.Dimensional.DimValue) this).GetHashCode();
		}
		/// <summary>
		/// Returns a string that represents the current object in the current culture.
		/// </summary>
		/// <returns>
		/// A string representing the current object in the current culture, using <see cref="DimDefaultDisplayFormatType.Shortest"/>.
		/// </returns>
		public override string ToString()
		{
			// The default text uses the display format of DimValue rather than the unit as stored.
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString();
		}
		/// <summary>
		/// Returns a string that represents the current object in the specified culture.
		/// </summary>
		/// <param name="provider">The culture info to use, <see cref="CultureInfo.CurrentCulture"/> for <see langword="null"/>.</param>
		/// <param name="preferences">The dimensional preferences to use, <see cref="DimPreferences.Default"/> for <see langword="null"/>.</param>
		/// <returns>
		/// A string representing the current object in the specified culture, using <see cref="DimDefaultDisplayFormatType.Shortest"/>.
		/// </returns>
		public string ToString(IFormatProvider provider, Melnotro.Data.Dimensional.IDimPreferences preferences = null)
		{
			// The false flag asks DimValue not to keep the stored unit as is; the true flag in the
			// steradian struct does the opposite.
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString(provider, preferences, false);
		}
		/// <summary>
		/// Returns a string that represents the current object in the current culture with the specified format.
		/// </summary>
		/// <param name="format">The format to use.</param>
		/// <returns>
		/// A string representing the current object in the current culture with the specified format.
		/// </returns>
		public string ToString(string format)
		{
			// The false flag leaves unit choice to DimValue while the number follows the format.
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString(format, false);
		}
		/// <summary>
		/// Returns a string that represents the current object in the specified culture with the specified format.
		/// </summary>
		/// <param name="format">The format to use.</param>
		/// <param name="provider">The culture info to use, <see cref="CultureInfo.CurrentCulture"/> for <see langword="null"/>.</param>
		/// <returns>
		/// A string representing the current object in the specified culture with the specified format.
		/// </returns>
		public string ToString(string format, IFormatProvider provider)
		{
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString(format, provider);
		}
		/// <summary>
		/// Returns a string that represents the current object in the specified culture with the specified format.
		/// </summary>
		/// <param name="format">The format to use.</param>
		/// <param name="provider">The culture info to use, <see cref="CultureInfo.CurrentCulture"/> for <see langword="null"/>.</param>
		/// <param name="preferences">The dimensional preferences to use, <see cref="DimPreferences.Default"/> for <see langword="null"/>.</param>
		/// <returns>
		/// A string representing the current object in the specified culture with the specified format.
		/// </returns>
		public string ToString(string format, IFormatProvider provider, Melnotro.Data.Dimensional.IDimPreferences preferences)
		{
			// The false flag leaves the unit choice to DimValue under the given preferences.
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString(format, provider, preferences, false);
		}
		/// <summary>
		/// Returns a serialized string that represents the current object in the invariant culture.
		/// </summary>
		/// <returns>
		/// A serialized string representing the current object in the invariant culture, using <see cref="DimFormatType.AsIs"/> for the unit (e.g.
		/// "4 gigapascal -> "4 GPa").
		/// </returns>
		/// <remarks>Used for serialization.</remarks>
		public string ToInvariantAsIsString()
		{
			return ((Melnotro.Data.Dimensional.DimValue)this).ToInvariantAsIsString();
		}

		#endregion
		

		#region Serialization
		/// <summary>
		/// Conversion method to string for serialization.
		/// </summary>
		/// <remarks>Used for serialization.</remarks>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get
			{
				// The serialized form is a single string holding number and unit, written by
				// ToInvariantAsIsString so the setter below can parse it back.
				return this.ToInvariantAsIsString();
			}
			set
			{
				// The invariant culture is used on both sides so that text written by the getter
				// reads back the same on a machine with another culture, where for example the
				// decimal separator differs.
				var dimValue = DimValue.Parse(value, Melnotro.Data.Dimensional.Dimension.SolidAngle, System.Globalization.CultureInfo.InvariantCulture, null);
				// Unit and Value are both taken from the parsed text, so a round trip keeps the
				// unit the value was written in rather than rescaling it.
				Unit = (SolidAngleUnit)dimValue.DimUnitId.UnitId;
				Value = dimValue.Value;
			}
		}
		#endregion

		#region IConvertible Members

		System.TypeCode IConvertible.GetTypeCode()
		{
			// Object is reported because this struct matches none of the primitive type codes.
			return System.TypeCode.Object;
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
			// Null preferences fall through to the DimValue defaults.
			return this.ToString(provider, null);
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
			throw new NotSupportedException();
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// The checks run in order: own type, double, DimValue and IDimValue, then a repository
			// lookup by type.
			if (conversionType == typeof (SolidAngleValue))
				return this;
			if (conversionType == typeof (double))
				return ((IConvertible) this).ToDouble(provider);
			if (conversionType == typeof (DimValue))
				return (DimValue) this;
			// An IDimValue request is answered with a DimValue, not with this struct.
			if (conversionType == typeof (IDimValue))
				return (DimValue) this;

			IDimUnit unit;
			// A type is accepted only if the repository maps it to a solid-angle unit; the value
			// is converted to that unit first.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.SolidAngle)
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
			throw new NotSupportedException();
		}

		#endregion
	}
}
