using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Numerics;
using Melnotro.Data.Dimensional;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
	/// <summary>	
	/// Represents a MemoryCapacity quantity in Tebibit.
	/// </summary>	
	[Serializable]
	[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[TypeConverter(typeof(MemoryCapacityTebibitValueTypeConverter))]
	public struct MemoryCapacityTebibitValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// The data contract stores the value as invariant text with its unit symbol rather than as
		/// a bare double, so the serialized form names its unit and reads back the same in any
		/// culture.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			// The getter goes through ToInvariantAsIsString so the written text keeps the value as
			// it is in Tebibit, matching what the setter parses back.
			get
			{
				return ToInvariantAsIsString();
			}
			set
			{
				// Parsing accepts any memory capacity unit in the stored text, not only Tebibit,
				// and the result is converted to Tebibit before it is kept; text of another
				// dimension or a malformed string makes deserialization fail.
				DimValue dimValue = DimValue.Parse(value, Dimension.MemoryCapacity, CultureInfo.InvariantCulture);
				Value = dimValue.ConvertTo((DimUnitId)MemoryCapacityUnit.Tebibit).Value;
			}
		}

		/// <summary>	
		/// Represents a 0 quantity in the unit Tebibit.
		/// </summary>	
		public static readonly MemoryCapacityTebibitValue Zero = new MemoryCapacityTebibitValue(0.0);

		/// <summary>	
		/// Converts the specified <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure to a <see cref="T:Melnotro.Data.Dimensional.DimValue" /> structure.
		/// </summary>	
		/// <param name="value">	
		/// The <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" /> structure to convert.
		/// </param>	
		/// <returns>	
		/// The converted <see cref="T:Melnotro.Data.Dimensional.DimValue" /> structure.
		/// </returns>	
		public static implicit operator DimValue(MemoryCapacityTebibitValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>	
		/// Converts the specified <see cref="T:Melnotro.Data.Dimensional.DimValue" />
		/// structure to a <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" /> structure.
		/// </summary>	
		/// <param name="value">	
		/// The <see cref="T:Melnotro.Data.Dimensional.DimValue" /> structure to convert.
		/// </param>	
		/// <returns>	
		/// The converted <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" /> structure.
		/// </returns>	
		public static explicit operator MemoryCapacityTebibitValue(DimValue value)
		{
			// Only the dimension is checked here; any memory capacity unit is accepted and
			// converted, so a value in Bit or Gibibit casts to the matching Tebibit amount.
			if (value.DimUnit.Dimension != Dimension.MemoryCapacity)
			{
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MemoryCapacity));
			}
			// The stored number is always in Tebibit, whatever unit the source value carried.
			return new MemoryCapacityTebibitValue(value.ConvertTo((DimUnitId)MemoryCapacityUnit.Tebibit).Value);
		}

		/// <summary>	
		/// Converts the specified <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure to a <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityValue" /> structure.
		/// </summary>	
		/// <param name="value">	
		/// The <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" /> structure to convert.
		/// </param>	
		/// <returns>	
		/// The converted <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityValue" /> structure.
		/// </returns>	
		public static implicit operator MemoryCapacityValue(MemoryCapacityTebibitValue value)
		{
			return new MemoryCapacityValue(value.Value, value.Unit);
		}

		/// <summary>	
		/// Converts the specified <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityValue" />
		/// structure to a <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" /> structure.
		/// </summary>	
		/// <param name="value">	
		/// The <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityValue" /> structure to convert.
		/// </param>	
		/// <returns>	
		/// The converted <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" /> structure.
		/// </returns>	
		public static implicit operator MemoryCapacityTebibitValue(MemoryCapacityValue value)
		{
			// This implicit conversion goes through ConvertTo, so a MemoryCapacityValue in another
			// unit is rescaled to Tebibit rather than having its number reused as is.
			return new MemoryCapacityTebibitValue(value.ConvertTo(MemoryCapacityUnit.Tebibit).Value);
		}

		/// <summary>	
		/// Converts the specified <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure to a double precisition value.
		/// </summary>	
		/// <param name="value">	
		/// The <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" /> structure to convert.
		/// </param>	
		/// <returns>	
		/// The converted value.
		/// </returns>	
		public static implicit operator double(MemoryCapacityTebibitValue value)
		{
			// The raw number is returned with no unit, so a caller reading it as a double must
			// know it is in Tebibit.
			return value.Value;
		}

		/// <summary>	
		/// Converts the specified double precisition value to a
		/// <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" /> structure.
		/// </summary>	
		/// <param name="value">	
		/// The double precisition value.
		/// </param>	
		/// <returns>	
		/// The converted <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" /> structure.
		/// </returns>	
		public static implicit operator MemoryCapacityTebibitValue(double value)
		{
			// The double is taken as a Tebibit amount; no conversion happens, so a number meant in
			// another unit gives a wrong quantity.
			return new MemoryCapacityTebibitValue(value);
		}

		/// <summary>	
		/// Operator presenting the result of the comparision whether the left parameter
		/// is equal to the right argument in units of Tebibit.
		/// </summary>	
		/// <param name="left">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <param name="right">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <returns>	
		/// True if the specified units are explicit equals, otherwise False.
		/// </returns>	
		public static bool operator ==(MemoryCapacityTebibitValue left, MemoryCapacityTebibitValue right)
		{
			// Equality is delegated to DimValue so this struct compares the same way as the
			// general value type.
			return (DimValue)left == (DimValue)right;
		}

		/// <summary>	
		/// Operator presenting the result of the comparision whether the left parameter
		/// is NOT equal to the right argument in units of Tebibit.
		/// </summary>	
		/// <param name="left">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <param name="right">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <returns>	
		/// True if the specified units are explicit NOT equals, otherwise False.
		/// </returns>	
		public static bool operator !=(MemoryCapacityTebibitValue left, MemoryCapacityTebibitValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		/// <summary>	
		/// Operator presenting the result of the comparision whether the left parameter
		/// is less than the right argument in units of Tebibit.
		/// </summary>	
		/// <param name="left">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <param name="right">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <returns>	
		/// True if the left value is less than the right value, otherwise False.
		/// </returns>	
		public static bool operator <(MemoryCapacityTebibitValue left, MemoryCapacityTebibitValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		/// <summary>	
		/// Operator presenting the result of the comparision whether the left parameter
		/// is less than or equal to the right argument in units of Tebibit.
		/// </summary>	
		/// <param name="left">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <param name="right">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <returns>	
		/// True if the left value is less than or equal to the right value, otherwise False.
		/// </returns>	
		public static bool operator <=(MemoryCapacityTebibitValue left, MemoryCapacityTebibitValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		/// <summary>	
		/// Operator presenting the result of the comparision whether the left parameter
		/// is greater than the right argument in units of Tebibit.
		/// </summary>	
		/// <param name="left">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <param name="right">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <returns>	
		/// True if the left value is greater than the right value, otherwise False.
		/// </returns>	
		public static bool operator >(MemoryCapacityTebibitValue left, MemoryCapacityTebibitValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		/// <summary>	
		/// Operator presenting the result of the comparision whether the left parameter
		/// is greater than or equal to the right argument in units of Tebibit.
		/// </summary>	
		/// <param name="left">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <param name="right">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <returns>	
		/// True if the left value is greater than or equal to the right value, otherwise False.
		/// </returns>	
		public static bool operator >=(MemoryCapacityTebibitValue left, MemoryCapacityTebibitValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}
		/// <summary>	
		/// Includes the left Tebibit and right unit and assigns the value to the left
		/// argument. The addition is done after both units are converted into their
		/// SI base units.
		/// </summary>	
		/// <param name="left">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <param name="right">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <returns>	
		/// The sum with the dimension unit in Tebibit.
		/// </returns>	
		public static MemoryCapacityTebibitValue operator +(MemoryCapacityTebibitValue left, MemoryCapacityTebibitValue right)
		{
			// The sum is built in DimValue and cast back, which runs the dimension check and the
			// conversion to Tebibit on the result.
			return (MemoryCapacityTebibitValue)((DimValue)left + (DimValue)right);
		}

		/// <summary>	
		/// Subtract the left Tebibit and right unit and assigns the value to the left
		/// argument. The subtraction is done after both units are converted into their
		/// SI base units.
		/// </summary>	
		/// <param name="left">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <param name="right">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <returns>	
		/// The difference with the dimension unit in Tebibit.
		/// </returns>	
		public static MemoryCapacityTebibitValue operator -(MemoryCapacityTebibitValue left, MemoryCapacityTebibitValue right)
		{
			return (MemoryCapacityTebibitValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>	
		/// The unary minus of the left Tebibit, yields the negative value of the left argument
		/// with the dimension unit in Tebibit.
		/// </summary>	
		/// <param name="dv">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </param>	
		/// <returns>	
		/// The negative with the dimension unit in Tebibit.
		/// </returns>	
		public static MemoryCapacityTebibitValue operator -(MemoryCapacityTebibitValue dv)
		{
			// Negation works on the raw number because the unit does not change.
			return new MemoryCapacityTebibitValue(-dv.Value);
		}

		/// <summary>	
		/// Operator presenting the result of the times of the left parameter in units of
		/// Tebibit with the right argument as unitless.
		/// </summary>	
		/// <param name="left">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure with the dimension units of Tebibit.
		/// </param>	
		/// <param name="right">	
		/// A unitless value.
		/// </param>	
		/// <returns>	
		/// The product with the dimension unit in Tebibit.
		/// </returns>	
		public static MemoryCapacityTebibitValue operator *(MemoryCapacityTebibitValue left, double right)
		{
			// Scaling by a plain number keeps the unit, so the raw number is multiplied directly
			// without a DimValue round trip.
			return new MemoryCapacityTebibitValue(left.Value * right);
		}

		/// <summary>	
		/// Operator presenting the result of the times of the left parameter as unitless
		/// with the right argument in units of Tebibit.
		/// </summary>	
		/// <param name="left">	
		/// A unitless value.
		/// </param>	
		/// <param name="right">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure with the dimension units of Tebibit.
		/// </param>	
		/// <returns>	
		/// The product with the dimension unit in Tebibit.
		/// </returns>	
		public static MemoryCapacityTebibitValue operator *(double left, MemoryCapacityTebibitValue right)
		{
			return new MemoryCapacityTebibitValue(left * right.Value);
		}

		/// <summary>	
		/// Operator presenting the result of the times of the left parameter in units of
		/// Tebibit with the right argument in units of counter unit.
		/// </summary>	
		/// <param name="left">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure with the dimension units of Tebibit.
		/// </param>	
		/// <param name="right">	
		/// A <see cref="T:Melnotro.Data.Dimensional.DimValue" /> structure with the counter
		/// unit of the unitless unit.
		/// </param>	
		/// <returns>	
		/// The product with the dimension unit in the counter unit.
		/// </returns>	
		public static DimValue operator *(MemoryCapacityTebibitValue left, DimValue right)
		{
			// The result is a general DimValue because multiplying by a value with its own unit
			// can leave the memory capacity dimension.
			return (DimValue)left * right;
		}

		/// <summary>	
		/// Operator presenting the result of the division of the left parameter in units of
		/// Tebibit by the right unitless argument.
		/// </summary>	
		/// <param name="left">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure with the dimension units of Tebibit.
		/// </param>	
		/// <param name="right">	
		/// A unitless value.
		/// </param>	
		/// <returns>	
		/// The quotient with the dimension unit in Tebibit.
		/// </returns>	
		public static MemoryCapacityTebibitValue operator /(MemoryCapacityTebibitValue left, double right)
		{
			// Division by zero follows double rules, giving infinity or NaN rather than an
			// exception.
			return (MemoryCapacityTebibitValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
		}

		/// <summary>	
		/// Operator presenting the result of the division of the left unitless parameter by
		/// right argument in units of Tebibit.
		/// </summary>	
		/// <param name="left">	
		/// A unitless value.
		/// </param>	
		/// <param name="right">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure with the dimension units of Tebibit.
		/// </param>	
		/// <returns>	
		/// The result with the inverse dimension unit of Tebibit.
		/// </returns>	
		public static DimValue operator /(double left, MemoryCapacityTebibitValue right)
		{
			// The plain number is wrapped as a dimensionless value first so DimValue division can
			// build the inverse unit of Tebibit.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		/// <summary>	
		/// Operator presenting the result of the division of the left parameter in units of
		/// Tebibit by the right argument in units of the counter unit.
		/// </summary>	
		/// <param name="left">	
		/// A <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure with the dimension units of Tebibit.
		/// </param>	
		/// <param name="right">	
		/// A <see cref="T:Melnotro.Data.Dimensional.DimValue" /> structure with the counter
		/// unit of the unitless unit.
		/// </param>	
		/// <returns>	
		/// The result with the dimension unit in the counter unit.
		/// </returns>	
		public static DimValue operator /(MemoryCapacityTebibitValue left, DimValue right)
		{
			// The result stays a general DimValue because the quotient's unit depends on the
			// divisor's unit.
			return (DimValue)left / right;
		}

		/// <summary>	
		/// Tries converting the specified string to a <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </summary>	
		/// <param name="s">	
		/// A string containing the number and the unit symbol.
		/// </param>	
		/// <param name="dv">	
		/// The converted result value.
		/// </param>	
		/// <returns>	
		/// True if the conversation was successful, otherwise False.
		/// </returns>	
		public static bool TryParse(string s, out MemoryCapacityTebibitValue dv)
		{
			DimValue dv2;
			// The Tebibit unit id is passed as the default unit for the parse, which appears to be
			// used when the text carries no unit symbol.
			bool result = DimValue.TryParse(s, MemoryCapacityTebibitUnit.Instance.Id, out dv2);
			if (result)
			{
				// The cast converts whatever memory capacity unit was parsed into Tebibit; text in
				// another dimension makes this cast throw rather than return false.
				dv = (MemoryCapacityTebibitValue)dv2;
				return result;
			}
			// On failure the out value is set to the default, which is a zero Tebibit value.
			dv = default(MemoryCapacityTebibitValue);
			return result;
		}

		/// <summary>	
		/// Tries converting the specified string representing a dimensional value
		/// formatted using the specified IFormatProvider and IDimPreferences objects
		/// to a <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" /> structure.
		/// </summary>	
		/// <param name="s">	
		/// A string containing the number and the unit symbol.
		/// </param>	
		/// <param name="provider">	
		/// An <see cref="T:System.IFormatProvider" /> object that supplies culture-specific
		/// formatting information about s.
		/// </param>	
		/// <param name="preferences">	
		/// An <see cref="T:Melnotro.Data.Dimensional.IDimPreferences" /> object that supplies
		/// user-preferences formatting information about s.
		/// </param>	
		/// <param name="dv">	
		/// The converted result value.
		/// </param>	
		/// <returns>	
		/// True if the conversation was successful, otherwise False.
		/// </returns>	
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MemoryCapacityTebibitValue dv)
		{
			DimValue dv2;
			// Culture and preferences shape how the number and unit in the text are read; the
			// Tebibit id is the fallback unit.
			bool result = DimValue.TryParse(s, provider, preferences, MemoryCapacityTebibitUnit.Instance.Id, out dv2);
			if (result)
			{
				// As in the simpler overload, a parsed value of another dimension throws here
				// instead of yielding false.
				dv = (MemoryCapacityTebibitValue)dv2;
				return result;
			}
			dv = default(MemoryCapacityTebibitValue);
			return result;
		}

		/// <summary>	
		/// Converts the specified string to a <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </summary>	
		/// <param name="s">	
		/// A string containing the number and the unit symbol.
		/// </param>	
		/// <returns>	
		/// The result converted value.
		/// </returns>	
		/// <exception cref="T:System.FormatException">	
		/// <paramref name="s" /> is an empty string ("") or does not have the correct format.
		/// </exception>	
		/// <exception cref="T:System.OverflowException">	
		/// <paramref name="s" /> represents a number less than Double.MinValue or greater
		/// than Double.MaxValue.
		/// </exception>	
		public static MemoryCapacityTebibitValue Parse(string s)
		{
			// A parsed value of another dimension surfaces as InvalidCastException from the cast,
			// in addition to the exceptions listed.
			return (MemoryCapacityTebibitValue)DimValue.Parse(s, MemoryCapacityTebibitUnit.Instance.Id);
		}

		/// <summary>	
		/// Converts the specified string to a <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// structure.
		/// </summary>	
		/// <param name="s">	
		/// A string containing the number and the unit symbol.
		/// </param>	
		/// <param name="provider">	
		/// An <see cref="T:System.IFormatProvider" /> object that supplies culture-specific
		/// formatting information about s.
		/// </param>	
		/// <param name="preferences">	
		/// An <see cref="T:Melnotro.Data.Dimensional.IDimPreferences" /> object that supplies
		/// user-preferences formatting information about s.
		/// </param>	
		/// <returns>	
		/// The result converted value.
		/// </returns>	
		public static MemoryCapacityTebibitValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			// A null provider and preferences are passed straight to DimValue.Parse.
			return (MemoryCapacityTebibitValue)DimValue.Parse(s, MemoryCapacityTebibitUnit.Instance.Id, provider, preferences);
		}

		/// <summary>	
		/// Initializes a new instance of the value type <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// with the specified value.
		/// </summary>	
		/// <param name="value">	
		/// The value.
		/// </param>	
		public MemoryCapacityTebibitValue(double value)
		{
			Value = value;
		}

		/// <summary>	
		/// Initializes a new instance of the value type <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// with the provided dimensional string representation.
		/// </summary>	
		/// <param name="s">	
		/// A string containing the number and the unit symbol.
		/// </param>	
		/// <param name="provider">	
		/// An <see cref="T:System.IFormatProvider" /> object that supplies culture-specific
		/// formatting information about s.
		/// </param>	
		/// <param name="preferences">	
		/// An <see cref="T:Melnotro.Data.Dimensional.IDimPreferences" /> object that supplies
		/// user-preferences formatting information about s.
		/// </param>	
		/// <exception cref="T:System.FormatException">	
		/// <paramref name="s" /> is an empty string ("") or does not have the correct format.
		/// </exception>	
		/// <exception cref="T:System.OverflowException">	
		/// <paramref name="s" /> represents a number less than Double.MinValue or greater
		/// than Double.MaxValue.
		/// </exception>	
		public MemoryCapacityTebibitValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			DimValue dimValue = DimValue.Parse(s, (DimUnitId)MemoryCapacityUnit.Tebibit, provider, preferences);
			// The parsed value is rescaled into Tebibit before it is stored.
			Value = dimValue.ConvertTo((DimUnitId)MemoryCapacityUnit.Tebibit).Value;
		}

		/// <summary>	
		/// Gets or sets the value.
		/// </summary>	
		public double Value { get; set; }

		/// <summary>	
		/// Gets the unit.
		/// </summary>	
		public MemoryCapacityUnit Unit
		{
			get
			{
				// The unit is fixed by the type; only the number varies between instances.
				return MemoryCapacityUnit.Tebibit;
			}
		}

		/// <summary>	
		/// Gets the unit.
		/// </summary>	
		DimUnitId IDimValue.DimUnitId
		{
			get
			{
				return (DimUnitId)Unit;
			}
		}

		/// <summary>	
		/// Gets the unit.
		/// </summary>	
		IDimUnit IDimValue.DimUnit
		{
			get
			{
				// The lookup expects the Tebibit id to be registered in the repository.
				return DimUnitRepository.Units[(DimUnitId)Unit];
			}
		}

		/// <summary>	
		/// Returns a MemoryCapacityValue with the absolut value of the current
		/// MemoryCapacityValue in Tebibit.
		/// </summary>	
		/// <returns>	
		/// A MemoryCapacityValue with the absolut value of Tebibit.
		/// </returns>	
		public MemoryCapacityTebibitValue Abs()
		{
			return new MemoryCapacityTebibitValue(Math.Abs(Value));
		}

		/// <summary>	
		/// Convert the value into a standard dimension unit value.
		/// </summary>	
		/// <returns>	
		/// A MemoryCapacityValue with the value in its standard units.
		/// </returns>	
		public MemoryCapacityValue ToStandardUnit()
		{
			// The standard check reads the registered unit, so the Bit conversion below runs only
			// when Tebibit is not marked standard.
			if (((IDimValue)this).DimUnit.IsStandard)
			{
				return (MemoryCapacityValue)this;
			}
			// Bit is taken as the standard memory capacity unit here.
			return (MemoryCapacityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)MemoryCapacityUnit.Bit);
		}

		/// <summary>	
		/// Convert the value into a different unit.
		/// </summary>	
		/// <param name="unit">	
		/// The conversion unit.
		/// </param>	
		/// <returns>	
		/// A MemoryCapacityValue with the converted value.
		/// </returns>	
		public MemoryCapacityValue ConvertTo(MemoryCapacityUnit unit)
		{
			// Converting to a unit of another dimension depends on DimUnitConverter; the result is
			// cast to MemoryCapacityValue.
			return (MemoryCapacityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
		}

		/// <summary>	
		/// Checks if the value can be converted into a different unit.
		/// </summary>	
		/// <param name="dimUnitId">	
		/// The conversion unit identifier.
		/// </param>	
		/// <returns>	
		/// True if it is convertable to the specified DimUnitId, otherwise False.
		/// </returns>	
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			// Only the unit ids are checked; the value itself plays no part.
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		/// <summary>	
		/// Convert the value into a different unit.
		/// </summary>	
		/// <param name="dimUnitId">	
		/// The conversion unit identifier.
		/// </param>	
		/// <returns>	
		/// A IDimValue with the converted value.
		/// </returns>	
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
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
		/// Compares this instance to a specified object and returns an indication of their
		/// relative values.
		/// </summary>	
		/// <param name="other">	
		/// A IDimValue.
		/// </param>	
		/// <returns>	
		/// A signed number indicating the relative values of this instance and value.
		/// </returns>	
		public int CompareTo(object other)
		{
			// Objects that are not dimensional values, including null, compare as equal instead of
			// raising an error.
			if (!(other is IDimValue))
			{
				return 0;
			}
			// The other value may be in any unit; the DimValue comparison settles the order across
			// units.
			DimValue dv = new DimValue((IDimValue)other);
			if ((DimValue)this < dv)
			{
				return -1;
			}
			if ((DimValue)this > dv)
			{
				return 1;
			}
			// Returned both for equal values and for values the DimValue operators cannot order,
			// such as NaN.
			return 0;
		}

		/// <summary>	
		/// Determine if the specified object is equal to this <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" /> instance.
		/// </summary>	
		/// <param name="obj">	
		/// Object to compare equality to this <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// .
		/// </param>	
		/// <returns>	
		/// true if the specified object is equal to this <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />;
		/// otherwise, false.
		/// </returns>	
		public override bool Equals(object obj)
		{
			// Equality is delegated to DimValue, so obj is compared as that type expects; a boxed
			// Tebibit struct must be matched by DimValue's own Equals.
			return ((DimValue)this).Equals(obj);
		}

		/// <summary>	
		/// Returns a hash code for this instance.
		/// </summary>	
		/// <returns>	
		/// An <see cref="T:System.Int32" /> containing a hash code for the current instance.
		/// </returns>	
		public override int GetHashCode()
		{
			// The hash comes from the same DimValue as Equals so the two stay consistent.
			return ((DimValue)this).GetHashCode();
		}

		/// <summary>	
		/// Returns a string that represents the current object.
		/// </summary>	
		/// <returns>	
		/// A string that represents the current object formatted with the Silent mode on.
		/// </returns>	
		public override string ToString()
		{
			// Every ToString overload passes silent: true to DimValue.
			return ((DimValue)this).ToString(preventUnitConversion: true);
		}

		/// <summary>	
		/// Converts to a string representation of this value structure.
		/// </summary>	
		/// <param name="provider">	
		/// An <see cref="T:System.IFormatProvider" /> object that supplies culture-specific
		/// formatting information about s.
		/// </param>	
		/// <param name="preferences">	
		/// An <see cref="T:Melnotro.Data.Dimensional.IDimPreferences" /> object that supplies
		/// user-preferences formatting information about s.
		/// </param>	
		/// <returns>	
		/// A string result.
		/// </returns>	
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
		}

		/// <summary>	
		/// Converts to a string representation of this value structure.
		/// </summary>	
		/// <param name="format">	
		/// The string representation for this value structure.
		/// </param>	
		/// <returns>	
		/// A string result.
		/// </returns>	
		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format, preventUnitConversion: true);
		}

		/// <summary>	
		/// Converts to a string representation of this value structure.
		/// </summary>	
		/// <param name="format">	
		/// The string representation for this value structure.
		/// </param>	
		/// <param name="provider">	
		/// An <see cref="T:System.IFormatProvider" /> object that supplies culture-specific
		/// formatting information about s.
		/// </param>	
		/// <returns>	
		/// A string result.
		/// </returns>	
		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
		}

		/// <summary>	
		/// Converts to a string representation of this value structure.
		/// </summary>	
		/// <param name="format">	
		/// The string representation for this value structure.
		/// </param>	
		/// <param name="provider">	
		/// An <see cref="T:System.IFormatProvider" /> object that supplies culture-specific
		/// formatting information about s.
		/// </param>	
		/// <param name="preferences">	
		/// An <see cref="T:Melnotro.Data.Dimensional.IDimPreferences" /> object that supplies
		/// user-preferences formatting information about s.
		/// </param>	
		/// <returns>	
		/// A string result.
		/// </returns>	
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
		}

		/// <summary>	
		/// Returns a Invariant as-is representation of the value with the unit symbol
		/// </summary>	
		/// <returns>	
		/// A string with the invariant representation of the value.
		/// </returns>	
		public string ToInvariantAsIsString()
		{
			return ((DimValue)this).ToInvariantAsIsString();
		}

		/// <summary>	
		/// Returns the <see cref="T:System.TypeCode" /> for value type <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityTebibitValue" />
		/// .
		/// </summary>	
		/// <returns>	
		/// The enumerated constant, <see cref="F:System.TypeCode.Object" />.
		/// </returns>	
		TypeCode IConvertible.GetTypeCode()
		{
			return TypeCode.Object;
		}

		/// <summary>
		/// Only the string, double and ToType conversions are supported; the other IConvertible
		/// members throw.
		/// </summary>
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
			// This calls the overload with null preferences.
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
			// The double is the raw number in Tebibit, with no conversion.
			return Value;
		}

		/// <summary>	
		/// Converts the value of this instance to an Object of the specified <see cref="T:System.Type" />
		/// that has an equivalent value, using the specified culture-specific formatting
		/// information.
		/// </summary>	
		/// <param name="conversionType">	
		/// The desired type.
		/// </param>	
		/// <param name="provider">	
		/// An object that supplies culture-specific format information. (Not used.)
		/// </param>	
		/// <returns>	
		/// An instance of the specified <paramref name="conversionType" /> equivalent
		/// to the value of this instance.
		/// </returns>	
		/// <exception cref="T:System.NotSupportedException">	
		/// The conversion requested is not supported.
		/// </exception>	
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// The provider argument is not used by any branch.
			if (conversionType == typeof(MemoryCapacityValue))
			{
				return (MemoryCapacityValue)this;
			}
			if (conversionType == typeof(double))
			{
				return (double)this;
			}
			if (conversionType == typeof(DimValue))
			{
				return (DimValue)this;
			}
			if (conversionType == typeof(IDimValue))
			{
				// An IDimValue request returns a boxed DimValue, not this struct.
				return (DimValue)this;
			}
			// Any other type registered for a memory capacity unit is built with the value
			// converted into that type's unit; the type needs a constructor taking a double.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var value) && value.Dimension == Dimension.MemoryCapacity)
			{
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, value.Id).Value);
			}
			throw new NotSupportedException();
		}
	}
}
