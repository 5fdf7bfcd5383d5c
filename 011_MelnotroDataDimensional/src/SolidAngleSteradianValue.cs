using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// DimValue struct for the <see cref="Melnotro.Data.Dimensional.SolidAngleDimension"/> dimension with unit <see cref="Melnotro.Data.Dimensional.SolidAngleUnit"/>.
	/// </summary>
	[DataContract(Namespace = DimValue.DataContractNamespace)]
	[TypeConverter(typeof(SolidAngleSteradianValueTypeConverter))]
	[Serializable]
	public struct SolidAngleSteradianValue : Melnotro.Data.Dimensional.IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Defines an implicit conversion of a <see cref="SolidAngleSteradianValue"/> to a <see cref="DimValue"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The resulting <see cref="DimValue"/>.</returns>
		public static implicit operator Melnotro.Data.Dimensional.DimValue(SolidAngleSteradianValue value)
		{
			return new Melnotro.Data.Dimensional.DimValue(value.Value, (Melnotro.Data.Dimensional.DimUnitId)value.Unit);
		}

		/// <summary>
		/// Defines an explicit conversion of a <see cref="DimValue"/> to a <see cref="SolidAngleSteradianValue"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The resulting <see cref="SolidAngleSteradianValue"/>.</returns>
		public static explicit operator SolidAngleSteradianValue(Melnotro.Data.Dimensional.DimValue value)
		{
			if (value.DimUnit.Dimension != Melnotro.Data.Dimensional.Dimension.SolidAngle)
				throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Melnotro.Data.Dimensional.Dimension.SolidAngle));
			// Converts to steradian before storing, because this struct keeps no unit of its own
			// and its Value is always read as steradians; a value in any other solid-angle unit is
			// rescaled here rather than copied as is.
			return new SolidAngleSteradianValue(value.ConvertTo((Melnotro.Data.Dimensional.DimUnitId)SolidAngleUnit.Steradian).Value);
		}

		/// <summary>
		/// Defined an implicit conversion of a <see cref="SolidAngleSteradianValue"/> to a <see cref="SolidAngleValue"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The resulting <see cref="SolidAngleValue"/>.</returns>
		public static implicit operator SolidAngleValue(SolidAngleSteradianValue value)
		{
			return new SolidAngleValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Defined an implicit conversion of a <see cref="SolidAngleValue"/> to a <see cref="SolidAngleSteradianValue"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The resulting <see cref="SolidAngleSteradianValue"/>.</returns>
		public static implicit operator SolidAngleSteradianValue(SolidAngleValue value)
		{
			// Goes through ConvertTo so that a SolidAngleValue held in some other solid-angle unit
			// lands in steradians; this is the one step where an implicit conversion can change
			// the number.
			return new SolidAngleSteradianValue(value.ConvertTo(SolidAngleUnit.Steradian).Value);
		}

		/// <summary>
		/// Defines an implicit conversion of a <see cref="SolidAngleSteradianValue"/> to a <see cref="Double"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The value as <see cref="Double"/>.</returns>
		public static implicit operator double(SolidAngleSteradianValue value)
		{
			// Returns the raw number, which is in steradians because Unit is fixed to steradian.
			return value.Value;
		}

		/// <summary>
		/// Defined an implicit conversion of a <see cref="Double"/> to a <see cref="SolidAngleSteradianValue"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The resulting <see cref="SolidAngleSteradianValue"/>.</returns>
		public static implicit operator SolidAngleSteradianValue(double value)
		{
			// The double is taken as steradians, with no conversion; this and the double
			// conversion above let plain doubles and this struct stand in for each other.
			return new SolidAngleSteradianValue(value);
		}

		/// <summary>
		/// Implements the == (equality) operator. The values are compared after conversion to the standard unit.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if both values are equal, false otherwise.</returns>
		public static bool operator ==(SolidAngleSteradianValue left, SolidAngleSteradianValue right)
		{
			// Both sides are steradian, yet the comparison still goes through DimValue so it keeps
			// the same rules as SolidAngleValue.
			return (Melnotro.Data.Dimensional.DimValue)left == (Melnotro.Data.Dimensional.DimValue)right;
		}

		/// <summary>
		/// Implements the != (inequality) operator. The values are compared after conversion to the standard unit.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if the values are not equal, false otherwise.</returns>
		public static bool operator !=(SolidAngleSteradianValue left, SolidAngleSteradianValue right)
		{
			return (Melnotro.Data.Dimensional.DimValue)left != (Melnotro.Data.Dimensional.DimValue)right;
		}

		/// <summary>
		/// Implements the bool operator. The values are compared after conversion to the standard unit.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if is less than right, false otherwise.</returns>
		public static bool operator <(SolidAngleSteradianValue left, SolidAngleSteradianValue right)
		{
			return (Melnotro.Data.Dimensional.DimValue)left < (Melnotro.Data.Dimensional.DimValue)right;
		}

		/// <summary>
		/// Implements the bool operator. The values are compared after conversion to the standard unit.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if is less than or equal to right, false otherwise.</returns>
		public static bool operator <=(SolidAngleSteradianValue left, SolidAngleSteradianValue right)
		{
			return (Melnotro.Data.Dimensional.DimValue)left <= (Melnotro.Data.Dimensional.DimValue)right;
		}

		/// <summary>
		/// Implements the bool operator. The values are compared after conversion to the standard unit.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if is greater than right, false otherwise.</returns>
		public static bool operator >(SolidAngleSteradianValue left, SolidAngleSteradianValue right)
		{
			return (Melnotro.Data.Dimensional.DimValue)left > (Melnotro.Data.Dimensional.DimValue)right;
		}

		/// <summary>
		/// Implements the bool operator. The values are compared after conversion to the standard unit.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>true if is greater than or equal to right, false otherwise.</returns>
		public static bool operator >=(SolidAngleSteradianValue left, SolidAngleSteradianValue right)
		{
			return (Melnotro.Data.Dimensional.DimValue)left >= (Melnotro.Data.Dimensional.DimValue)right;
		}

		#region Unary operator implementations

		/// <summary>
		/// Implementation of the unary - operator.
		/// </summary>
		/// <param name="dv"></param>
		/// <returns>The negated value.</returns>
		public static SolidAngleSteradianValue operator -(SolidAngleSteradianValue dv)
		{
			// Only the sign changes; the result stays in steradian.
			return new SolidAngleSteradianValue(-dv.Value);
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
		public static SolidAngleSteradianValue operator +(SolidAngleSteradianValue left, SolidAngleSteradianValue right)
		{
			// The sum comes back through the explicit DimValue conversion, which rescales it to
			// steradian.
			return (SolidAngleSteradianValue)((Melnotro.Data.Dimensional.DimValue)left + (Melnotro.Data.Dimensional.DimValue)right);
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
		public static SolidAngleSteradianValue operator -(SolidAngleSteradianValue left, SolidAngleSteradianValue right)
		{
			// The difference is rescaled to steradian by the explicit DimValue conversion.
			return (SolidAngleSteradianValue)((Melnotro.Data.Dimensional.DimValue)left - (Melnotro.Data.Dimensional.DimValue)right);
		}

		/// <summary>
		/// Operator overload for <b>steradian</b> value * double value. The resulting value is of the <b>steradian</b> type.
		/// </summary>
		/// <remarks>
		/// For example:<br/>
		/// Metre left = (Metre)Length.Parse("15.0 m");<br/>
		/// Metre result = left * 3.5; // = 52.5 m
		/// </remarks>
		/// <param name="left">The steradian value to be multiplied.</param>
		/// <param name="right">The multiplier value.</param>
		/// <returns>The multiplication result as steradian type.</returns>
		public static SolidAngleSteradianValue operator *(SolidAngleSteradianValue left, double right)
		{
			return new SolidAngleSteradianValue(left.Value * right);
		}

		/// <summary>
		/// Operator overload for double value * <b>steradian</b> value. The resulting value is of the <b>steradian</b> type.
		/// </summary>
		/// <remarks>
		/// For example:<br/>
		/// Metre right = (Metre)Length.Parse("15.0 m");<br/>
		/// Metre result = 3.5 * right; // = 52.5 m
		/// </remarks>
		/// <param name="left">The multiplier value.</param>
		/// <param name="right">The steradian value to be multiplied.</param>
		/// <returns>The multiplication result as steradian type.</returns>
		public static SolidAngleSteradianValue operator *(double left, SolidAngleSteradianValue right)
		{
			return new SolidAngleSteradianValue(left * right.Value);
		}

		/// <summary>
		/// Operator overload for <b>steradian</b> value * <b>given</b> value. The resulting value is a <see cref="DimValue"/>.
		/// </summary>
		/// <param name="left">The value of steradian type.</param>
		/// <param name="right">The steradian value to be multiplied.</param>
		/// <returns>The multiplication result as steradian type.</returns>
		public static Melnotro.Data.Dimensional.DimValue operator *(SolidAngleSteradianValue left, Melnotro.Data.Dimensional.DimValue right)
		{
			// The product has a dimension set by both operands and is returned as a general
			// DimValue.
			return (Melnotro.Data.Dimensional.DimValue)left * right;
		}

		/// <summary>
		/// Operator overload for <b>steradian</b> value / double value. The resulting value is of the <b>steradian</b> type.
		/// </summary>
		/// <remarks>
		/// For example:<br/>
		/// Metre left = (Metre)Length.Parse("15.0 m");<br/>
		/// Metre result = left / 8.0; // = 1.875 m
		/// </remarks> 
		/// <param name="left">The steradian value to be divided.</param>
		/// <param name="right">The divisor value.</param>
		/// <returns>The division result as steradian type.</returns>
		public static SolidAngleSteradianValue operator /(SolidAngleSteradianValue left, double right)
		{
			// The divisor is applied to the steradian number; a zero divisor gives an infinity or
			// NaN by double rules rather than an exception.
			return (SolidAngleSteradianValue)new Melnotro.Data.Dimensional.DimValue(left.Value / right, (Melnotro.Data.Dimensional.DimUnitId)left.Unit);
		}

		/// <summary>
		/// Operator overload for double / <b>steradian</b> value - <b>given</b> value. The resulting value is a <see cref="DimValue"/>.
		/// </summary>
		/// <param name="left">The dividend (double).</param>
		/// <param name="right">The divisor value of steradian type.</param>
		/// <returns>The division result as double.</returns>
		public static Melnotro.Data.Dimensional.DimValue operator /(double left, SolidAngleSteradianValue right)
		{
			// The double becomes a dimensionless DimValue, so the quotient carries the inverse
			// dimension of the divisor and stays a general DimValue.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/(Melnotro.Data.Dimensional.DimValue)right;
		}

		/// <summary>
		/// Operator overload for <b>steradian</b> value / <b>given</b> value. The resulting value is a <see cref="DimValue"/>.
		/// </summary>
		/// <param name="left">The dividend value of steradian type.</param>
		/// <param name="right">The divisor value.</param>
		/// <returns>The division result as double with a dimension appropriate to the dimensions of the parameters.</returns>
		public static Melnotro.Data.Dimensional.DimValue operator /(SolidAngleSteradianValue left, Melnotro.Data.Dimensional.DimValue right)
		{
			// Returned as a general DimValue since the quotient need not be a solid angle.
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
		public static bool TryParse(string s, out SolidAngleSteradianValue dv)
		{
			Melnotro.Data.Dimensional.DimValue value;
			// The steradian unit id is given to the parser, so the parsed value is read in
			// steradian terms.
			bool parsed = Melnotro.Data.Dimensional.DimValue.TryParse(s, SolidAngleSteradianUnit.Instance.Id, out value);
			if (parsed)
			{
				// The explicit cast rescales to steradian if the parsed value came back in another
				// solid-angle unit.
				dv = (SolidAngleSteradianValue)value;
				return parsed;
			}
			// On failure the out value is the default, which holds zero steradian.
			dv = default(SolidAngleSteradianValue);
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
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out SolidAngleSteradianValue dv)
		{
			Melnotro.Data.Dimensional.DimValue value;
			// Culture and preferences are passed on, with the steradian unit id as the unit.
			bool parsed = Melnotro.Data.Dimensional.DimValue.TryParse(s, provider, preferences, SolidAngleSteradianUnit.Instance.Id, out value);
			if (parsed)
			{
				dv = (SolidAngleSteradianValue)value;
				return parsed;
			}
			dv = default(SolidAngleSteradianValue);
			return parsed;
		}
		/// <summary>
		/// Parses this dimension with its base unit.
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <returns>The parsed value.</returns>
		/// <exception cref="System.ArgumentException">Argument is <c>null</c> or whitespace.</exception>
		/// <exception cref="System.FormatException">Parsed value has wrong format.</exception>
		public static SolidAngleSteradianValue Parse(string s)
		{
			// Failures come back as exceptions; a parsed value in another solid-angle unit is
			// rescaled by the cast.
			return (SolidAngleSteradianValue)Melnotro.Data.Dimensional.DimValue.Parse(s, SolidAngleSteradianUnit.Instance.Id);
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
		public static SolidAngleSteradianValue Parse(string s, IFormatProvider provider, Melnotro.Data.Dimensional.IDimPreferences preferences = null)
		{
			// Steradian is given as the unit, with culture and preferences passed on.
			return (SolidAngleSteradianValue)Melnotro.Data.Dimensional.DimValue.Parse(s, SolidAngleSteradianUnit.Instance.Id, provider, preferences);
		}
		#endregion

		/// <summary>
		/// A zero value in the base unit <see cref="Melnotro.Data.Dimensional.SolidAngleDimension.SolidAngle"/>.
		/// </summary>
		public static readonly SolidAngleSteradianValue Zero = new SolidAngleSteradianValue(0.0);

		#region Constructors
		/// <summary>
		/// Constructs a new instance from the specified value in the unit <see cref="Melnotro.Data.Dimensional.SolidAngleUnit.Steradian"/>.
		/// </summary>
		public SolidAngleSteradianValue(double value)
			:this()
		{
			// Only Value is stored; Unit is a fixed getter, so no unit field exists to set.
			Value = value;
		}

		/// <summary>
		/// Constructs a new instance by parsing the specified string.
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <param name="provider">The culture info to use for parsing.</param>
		/// <param name="preferences">Some more preferences for parsing.</param>
		/// <exception cref="System.ArgumentException">Argument is <c>null</c> or whitespace.</exception>
		/// <exception cref="System.FormatException">Parsed value has wrong format.</exception>
		public SolidAngleSteradianValue(string s, IFormatProvider provider = null, Melnotro.Data.Dimensional.IDimPreferences preferences = null)
			:this()
		{
			var dimValue = DimValue.Parse(s, Melnotro.Data.Dimensional.Dimension.SolidAngle, provider, preferences);
			// Any solid-angle unit is accepted in the text, and the result is rescaled to
			// steradian because only Value is kept.
			Value = dimValue.ConvertTo((Melnotro.Data.Dimensional.DimUnitId)SolidAngleUnit.Steradian).Value;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the value of the current instance.
		/// </summary>
		public double Value
		{ get; set; }

		/// <summary>
		/// Gets the unit that defines the value of the current instance.
		/// </summary>
		public SolidAngleUnit Unit
		{ get { return SolidAngleUnit.Steradian; } }

		#endregion

		#region IDimValue implementations

		/// <summary>
		/// Gets the <see cref="Melnotro.Data.Dimensional.DimUnitId">DimUnitId</see> of
		/// the structure.
		/// </summary>
		Melnotro.Data.Dimensional.DimUnitId IDimValue.DimUnitId
		{
			// Always the steradian id, since Unit is fixed.
			get { return (Melnotro.Data.Dimensional.DimUnitId)Unit; }
		}

		/// <summary>
		/// Gets the <see cref="IDimUnit"/> of the structure.
		/// </summary>
		Melnotro.Data.Dimensional.IDimUnit IDimValue.DimUnit
		{
			// Always the steradian entry, since Unit never changes.
			get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
		}
		#endregion

		#region Helper functions

		/// <summary>
		/// Returns a new <see cref="Melnotro.Data.Dimensional.SolidAngleValue"/> that is the absolute value of this instance.
		/// </summary>
		/// <returns>New instance.</returns>
		public SolidAngleSteradianValue Abs()
		{
			// The sign is dropped and the result stays in steradian.
			return new SolidAngleSteradianValue(Math.Abs(Value));
		}

		/// <summary>
		/// Converts this instance to the standard unit of its dimension <see cref="Melnotro.Data.Dimensional.SolidAngleDimension.SolidAngle"/>.
		/// </summary>
		/// <returns>Converted instance.</returns>
		public SolidAngleValue ToStandardUnit()
		{
			// Unit is always steradian here, so this test decides whether any conversion is done
			// at all.
			if (((IDimValue) this).DimUnit.IsStandard)
				return (SolidAngleValue) this;
			return (SolidAngleValue) DimUnitConverter.Convert(this, (DimUnitId) Unit);
		}

		/// <summary>
		/// Converts this instance to a <see cref="Melnotro.Data.Dimensional.SolidAngleValue"/> in the specified unit <paramref name="unit"/>.
		/// </summary>
		/// <param name="unit">The <see cref="Melnotro.Data.Dimensional.SolidAngleUnit"/> to convert to.</param>
		/// <returns>Converted instance.</returns>
		public SolidAngleValue ConvertTo(SolidAngleUnit unit)
		{
			// The result is a SolidAngleValue rather than this struct, because the target unit
			// need not be steradian and this struct can only hold steradians.
			return (SolidAngleValue) DimUnitConverter.Convert(this, (Melnotro.Data.Dimensional.DimUnitId)unit);
		}

		/// <summary>
		/// Checks whether conversion from this instance to a <see cref="Melnotro.Data.Dimensional.SolidAngleValue"/> in the specified unit <paramref name="dimUnitId"/> is possible.
		/// </summary>
		/// <param name="dimUnitId">The unit to convert to represented as <see cref="Melnotro.Data.Dimensional.DimUnitId"/>.</param>
		/// <returns>True if conversion is possible, false otherwise.</returns>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			// The source is always steradian, so only the target unit affects the answer.
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		/// <summary>
		/// Converts this instance into an <see cref="IDimValue"/> instance of the specified <paramref name="dimUnitId"/>.
		/// </summary>
		/// <param name="dimUnitId">The target unit represented as <see cref="DimUnitId"/>.</param>
		/// <returns>New instance.</returns>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// Returns the value unchanged, so the preferred system has no effect and the unit
			// stays steradian.
			return this;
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
			// A null or non-dimensional argument compares as equal, as in SolidAngleValue.
			if (!(other is Melnotro.Data.Dimensional.IDimValue))
				return 0;
			// The other value is wrapped as a DimValue so that values in different units can be
			// ordered through the DimValue operators.
			var dv2 = new Melnotro.Data.Dimensional.DimValue((Melnotro.Data.Dimensional.IDimValue) other);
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
			// Equality goes through DimValue, the same path as the comparison operators.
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
			// Hash and Equals share the DimValue path so equal values hash alike.
			return ((Melnotro.Data.Dimensional.DimValue) this).GetHashCode();
		}
		/// <summary>
		/// Returns a string that represents the current object in the current culture.
		/// </summary>
		/// <returns>
		/// A string representing the current object in the current culture, using <see cref="DimFormatType.AsIs"/> for the unit (e.g.
		/// "4 gigapascal -> "4 GPa").
		/// </returns>
		public override string ToString()
		{
			// The true flag keeps the unit as is in the text, so the value shows in steradian.
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString(true);
		}
		/// <summary>
		/// Returns a string that represents the current object in the specified culture.
		/// </summary>
		/// <param name="provider">The culture info to use, <see cref="CultureInfo.CurrentCulture"/> for <see langword="null"/>.</param>
		/// <param name="preferences">The dimensional preferences to use, <see cref="DimPreferences.Default"/> for <see langword="null"/>.</param>
		/// <returns>
		/// A string representing the current object in the specified culture, using <see cref="DimFormatType.AsIs"/> for the unit (e.g.
		/// "4 gigapascal -> "4 GPa").
		/// </returns>
		public string ToString(IFormatProvider provider, Melnotro.Data.Dimensional.IDimPreferences preferences = null)
		{
			// Passes true so the text shows steradian as stored, with the given culture and
			// preferences.
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString(provider, preferences, true);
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
			// The true flag keeps steradian in the text while the number follows the format.
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString(format, true);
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
			// The true flag keeps steradian in the text.
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString(format, provider, true);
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
			// The true flag keeps steradian in the text, with the format, culture and preferences
			// passed on.
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString(format, provider, preferences, true);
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
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get
			{
				// Writes the steradian number with its unit; the setter reads back whatever
				// solid-angle unit the text names.
				return this.ToInvariantAsIsString();
			}
			set
			{
				var dimValue = DimValue.Parse(value, Melnotro.Data.Dimensional.Dimension.SolidAngle, System.Globalization.CultureInfo.InvariantCulture, null);
				// Same rule as the parsing constructor: the stored text may name any solid-angle
				// unit, and only the steradian number survives deserialization.
				Value = dimValue.ConvertTo((Melnotro.Data.Dimensional.DimUnitId)SolidAngleUnit.Steradian).Value;
			}
		}
		#endregion

		#region IConvertible Members

		System.TypeCode IConvertible.GetTypeCode()
		{
			// Object is reported because no primitive type code fits this struct.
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
			// Null preferences fall through to the DimValue defaults, with steradian kept as the
			// unit.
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
			// The number is already in steradian, so no conversion is needed.
			return Value;
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// The own-type check here yields a SolidAngleValue, the general form, not this struct.
			if (conversionType == typeof (SolidAngleValue))
				return (SolidAngleValue)this;
			if (conversionType == typeof (double))
				return ((IConvertible) this).ToDouble(provider);
			if (conversionType == typeof (DimValue))
				return (DimValue) this;
			if (conversionType == typeof (IDimValue))
				return (DimValue) this;

			IDimUnit unit;
			// A type mapped to any solid-angle unit is filled with the value converted to that
			// unit.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.SolidAngle)
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
			throw new NotSupportedException();
		}

		#endregion
	}
}
