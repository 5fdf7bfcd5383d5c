/*
 * Holds an area as a plain double in square decimetres and lets it work with the library's general
 * DimValue machinery. Most operations convert the struct to a DimValue tagged with the square
 * decimetre unit id, let DimValue or DimUnitConverter do the work, and then cast the result back.
 * That explicit cast checks the dimension and rescales into square decimetres. Scaling by a
 * double, negation and Abs work on Value directly instead. Parsing, string output, IConvertible
 * and data-contract serialization all go through the same DimValue form, so the id cast from
 * SquareUnit must match a unit that DimUnitRepository and DimUnitConverter know.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Dimensional variable of dimension Square that displays in Square Decimetres.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://schemas.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(SquareSquareDecimetreValueTypeConverter))]
	public struct SquareSquareDecimetreValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Zero square decimetres; this equals default(SquareSquareDecimetreValue), whose Value is
		/// also 0.0.
		/// </summary>
		public static readonly SquareSquareDecimetreValue Zero = new SquareSquareDecimetreValue(0.0);


		/// <summary>
		/// The magnitude in square decimetres, with no range check on set; for example 150.0 here
		/// means 1.5 square metres.
		/// </summary>
		public double Value { get; set; }

		public SquareUnit Unit
		{
			// The unit is the same for every instance; a value read in another unit is rescaled
			// into Value rather than changing this.
			get { return SquareUnit.SquareDecimetre; }
		}

		#region IDimValue Members

		DimUnitId IDimValue.DimUnitId
		{
			// Relies on each SquareUnit value being the same number as the matching DimUnitId,
			// because an enum-to-enum cast only reinterprets the number.
			get { return (DimUnitId)Unit; }
		}

		IDimUnit IDimValue.DimUnit
		{
			// Looks the unit object up in the repository on each call rather than storing it, so
			// the struct's only state is the one double.
			get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
		}

		#endregion

		#region Operators

		// Allow conversion from SquareSquareDecimetreValue to DimValue.
		public static implicit operator DimValue(SquareSquareDecimetreValue value)
		{
			// Tags the raw number with the square decimetre id and does no rescaling, so 3.0
			// becomes a DimValue of 3 dm².
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		// Allow conversion from DimValue to SquareSquareDecimetreValue.
		public static explicit operator SquareSquareDecimetreValue(DimValue value)
		{
			// Rejects a unit of any other dimension, such as a length, with InvalidCastException
			// before any conversion is attempted; the message fills the resource pattern with the
			// offending unit and the Square dimension.
			if (value.DimUnit.Dimension != Dimension.Square)
				throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Square));

			// Rescales whatever square unit came in; for example, a DimValue of 2 square metres
			// becomes 200.0 here.
			DimValue asStandardValue = value.ConvertTo((DimUnitId)SquareUnit.SquareDecimetre);

			return new SquareSquareDecimetreValue(asStandardValue.Value);
		}

		// Allow conversion from SquareSquareDecimetreValue to SquareValue, which is assumed to always be implicit
		public static implicit operator SquareValue(SquareSquareDecimetreValue value)
		{
			return new SquareValue(value.Value, value.Unit);
		}

		// Allow conversion from SquareValue to SquareSquareDecimetreValue, which is assumed to always be implicit
		public static implicit operator SquareSquareDecimetreValue(SquareValue value)
		{
			SquareValue asStandardValue = value.ConvertTo(SquareUnit.SquareDecimetre); // just in case the unit enum is changed
			return new SquareSquareDecimetreValue(asStandardValue.Value);
		}

		// Allow implicit conversion to canonical double value.
		public static implicit operator double(SquareSquareDecimetreValue value)
		{
			// Yields the stored number in square decimetres, not in the standard unit, so 150 dm²
			// gives 150.0 rather than 1.5.
			return value.Value;
		}

		// Allow implicit conversion from double value.
		public static implicit operator SquareSquareDecimetreValue(double value)
		{
			// A bare double is taken as square decimetres, so assigning 2.5 gives 2.5 dm².
			return new SquareSquareDecimetreValue(value);
		}

		public static bool operator ==(SquareSquareDecimetreValue left, SquareSquareDecimetreValue right)
		{
			// Equality and ordering are left to DimValue; the right operand converts implicitly,
			// so both sides reach DimValue carrying the same unit id.
			return (DimValue) left == right;
		}

		public static bool operator !=(SquareSquareDecimetreValue left, SquareSquareDecimetreValue right)
		{
			return (DimValue) left != right;
		}

		public static bool operator <(SquareSquareDecimetreValue left, SquareSquareDecimetreValue right)
		{
			return ((DimValue) left) < ((DimValue) right);
		}

		public static bool operator <=(SquareSquareDecimetreValue left, SquareSquareDecimetreValue right)
		{
			return ((DimValue)left) <= ((DimValue)right);
		}

		public static bool operator >(SquareSquareDecimetreValue left, SquareSquareDecimetreValue right)
		{
			return ((DimValue) left) > ((DimValue) right);
		}

		public static bool operator >=(SquareSquareDecimetreValue left, SquareSquareDecimetreValue right)
		{
			return ((DimValue)left) >= ((DimValue)right);
		}

		public static SquareSquareDecimetreValue operator -(SquareSquareDecimetreValue dv)
		{
			return new SquareSquareDecimetreValue(-dv.Value);
		}

		public static SquareSquareDecimetreValue operator +(SquareSquareDecimetreValue left, SquareSquareDecimetreValue right)
		{
			// Adds in DimValue form, then uses the explicit cast, which repeats the Square check
			// and rescales the sum back into square decimetres.
			return (SquareSquareDecimetreValue) ((DimValue) left + (DimValue) right);
		}

		public static SquareSquareDecimetreValue operator -(SquareSquareDecimetreValue left, SquareSquareDecimetreValue right)
		{
			return (SquareSquareDecimetreValue) ((DimValue) left - (DimValue) right);
		}

		public static SquareSquareDecimetreValue operator *(SquareSquareDecimetreValue left, double right)
		{
			// Scaling skips DimValue and multiplies Value directly: 4 dm² * 2.5 gives 10 dm².
			return new SquareSquareDecimetreValue(left.Value * right);
		}

		public static SquareSquareDecimetreValue operator *(double left, SquareSquareDecimetreValue right)
		{
			return new SquareSquareDecimetreValue(left * right.Value);
		}

		public static DimValue operator *(SquareSquareDecimetreValue left, DimValue right)
		{
			// The product is returned as a general DimValue because its dimension depends on the
			// right operand.
			return (DimValue) left * right;
		}

		public static SquareSquareDecimetreValue operator /(SquareSquareDecimetreValue left, double right)
		{
			// Unlike scaling, division builds a DimValue and casts it back through the Square
			// check; a zero divisor yields infinity or NaN from double arithmetic before that
			// cast.
			return (SquareSquareDecimetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		public static DimValue operator /(double left, SquareSquareDecimetreValue right)
		{
			// Wraps the double as a dimensionless DimValue so that DimValue division works out the
			// unit of, for example, 1 / (4 dm²); that result is not an area, so it stays a
			// DimValue.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(SquareSquareDecimetreValue left, DimValue right)
		{
			return ((DimValue) left) / right;
		}

		#endregion Operators

		public SquareSquareDecimetreValue Abs()
		{
			return new SquareSquareDecimetreValue(Math.Abs(Value));
		}

		public SquareValue ToStandardUnit()
		{
			// If the repository marks square decimetres as standard, no conversion is done;
			// otherwise the value goes to square metres, so 250 dm² becomes 2.5 m².
			if (((IDimValue)this).DimUnit.IsStandard)
				return (SquareValue)this;

			return (SquareValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)SquareUnit.SquareMetre);
		}

		public SquareValue ConvertTo(SquareUnit unit)
		{
			return (SquareValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
		}

		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert(((IDimValue)this).DimUnitId, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}

		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// Ignores preferredSystem and returns a boxed copy of this struct, so the unit stays
			// square decimetres.
			return this;
		}

		#region Comparison

		public int CompareTo(object other)
		{
			var otherAsDimValue = other as IDimValue;
			// A null, or anything that is not an IDimValue, compares as 0, the same result as an
			// equal value.
			if (otherAsDimValue == null)
				return 0;
			// Wrapping the other value in a DimValue lets values stored in different square units
			// be compared through DimValue's operators.
			var dv = new DimValue(otherAsDimValue);
			if ((DimValue)this < dv)
				return -1;
			if ((DimValue) this > dv)
				return +1;
			return 0;
		}

		#region Equals

		public override bool Equals(object obj)
		{
			// Equals and GetHashCode both defer to the DimValue form of this value, so a change to
			// one must keep the other consistent.
			return ((DimValue)this).Equals(obj);
		}

		public override int GetHashCode()
		{
			return ((DimValue)this).GetHashCode();
		}

		#endregion

		#endregion Comparison

		#region Formatting

		public static bool TryParse(string s, out SquareSquareDecimetreValue dv)
		{
			DimValue result;
			// Text with no unit is read as square decimetres, the default unit passed here.
			var b = DimValue.TryParse(s, SquareSquareDecimetreUnit.Instance.Id, out result);
			if (b)
			{
				dv = (SquareSquareDecimetreValue)result;
				return b;
			}
			// On failure the out value is default, whose Value is 0.0, so only the returned bool
			// separates a failed parse from a parsed zero.
			dv = default(SquareSquareDecimetreValue);
			return b;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out SquareSquareDecimetreValue dv)
		{
			DimValue result;
			var b = DimValue.TryParse(s, provider, preferences, SquareSquareDecimetreUnit.Instance.Id, out result);
			if (b)
			{
				dv = (SquareSquareDecimetreValue)result;
				return b;
			}
			dv = default(SquareSquareDecimetreValue);
			return b;
		}

		public static SquareSquareDecimetreValue Parse(string s)
		{
			// Text in another square unit is rescaled by the cast, while a parsed value of another
			// dimension makes the cast throw InvalidCastException.
			return (SquareSquareDecimetreValue) DimValue.Parse(s, SquareSquareDecimetreUnit.Instance.Id);
		}

		public static SquareSquareDecimetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (SquareSquareDecimetreValue)DimValue.Parse(s, SquareSquareDecimetreUnit.Instance.Id, provider, preferences);
		}

		#endregion Formatting

		public SquareSquareDecimetreValue(double value)
		{
			Value = value;
		}

		public SquareSquareDecimetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			// This constructor accepts text in any square unit and rescales it to square
			// decimetres, the unit assumed when the text has none, as in Parse.
			var dimVal = DimValue.Parse(s, (DimUnitId)SquareUnit.SquareDecimetre, provider, preferences);
			// This should only allow for square based units
			Value = dimVal.ConvertTo((DimUnitId)SquareUnit.SquareDecimetre).Value;
		}

		public override string ToString()
		{
			// Sets preventUnitConversion, so DimValue prints the number in square decimetres as
			// stored.
			return ((DimValue) this).ToString(preventUnitConversion: true);
		}

		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			// The third argument is the same preventUnitConversion flag as in the other overloads,
			// passed here by position.
			return ((DimValue)this).ToString(provider, preferences, true);
		}

		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format, preventUnitConversion: true);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
		}

		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
		}

		public string ToInvariantAsIsString()
		{
			// Feeds the getter of SerValue; the setter reads that text back with
			// CultureInfo.InvariantCulture.
			return ((DimValue)this).ToInvariantAsIsString();
		}

		#region IConvertible
		// The use of IConvertible implements a "complicit" conversion to (the underlying valueType of) DimUnit,
		// which is frowned upon in the general sense, but NOT in this limited use, in C#.
		// For example, one can write to DimValue our valueType = ChangeType(DimValue, DimValue.DimUnit.GetType()),
		// avoiding direct references to each concrete unit class. 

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
			// Forwards to ToString(provider, null), so no preferences are passed and the unit is
			// still not converted.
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
			// Returns the raw square decimetre number, which is also what ToType returns when
			// double is requested.
			return Value;
		}

		/// <summary>
		/// Implements reverse (complicit) conversion of this <see cref="SquareSquareDecimetreValue"/>
		/// to:
		/// <br/>
		/// <list type="bullet">
		/// <item><description><see cref="SquareValue"/></description></item>
		/// <item><description><see cref="double"/></description></item>
		/// <item><description><see cref="DimValue"/></description></item>
		/// <item><description><see cref="IDimValue"/></description></item>
		/// <item><description><see cref="SquareValue"/></description></item>
		/// </list>
		/// <br/>
		/// Enables: valueType = ChangeType(DimValue, DimValue.DimUnit.ValueType).
		/// </summary>
		/// <param name="conversionType">The <see cref="Type"/> to which to convert.</param>
		/// <param name="provider">Not used, customarily ignored.</param>
		/// <returns>This <see cref="SquareSquareDecimetreValue"/> converted to a different value type (maintaining equivalency).</returns>
		/// <exception cref="System.NotSupportedException">Thrown when <paramref name="conversionType"/> is not supported.</exception>
		[SuppressMessage("ReSharper", "StringLiteralTypo")]
		[SuppressMessage("ReSharper", "CommentTypo")]
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// Targets are tried in this order: SquareValue, double, DimValue and IDimValue, and
			// then any value type registered for a square unit.
			if (conversionType == typeof(SquareValue))
			{
				return (SquareValue)this;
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
				// A request for IDimValue gets a boxed DimValue rather than this struct.
				return (DimValue)this;
			}

			IDimUnit unit;
			// Only a type whose registered unit is of the Square dimension gets through. Activator
			// then calls that type's public constructor taking one double with the converted
			// number, so 250 dm² asked for as a square metre type would be built from 2.5.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.Square)
			{
				// Since this is a Square dimension valueType, presumably the conversionType is this also
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
			}
			
			// Any other target type, including one registered for a different dimension, ends
			// here.
			throw new NotSupportedException();
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Under DataContract only members marked DataMember are serialized, so the area travels as
		/// this single string named Value, while the Value property itself is left out.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get { return ToInvariantAsIsString(); }
			set
			{
				// Accepts text in any square unit, read with the invariant culture, and rescales
				// it, so text stating 1 square metre is stored as 100.0; an instance built by the
				// serializer gets its number only through this setter.
				var sqVal = DimValue.Parse(value, Dimension.Square, CultureInfo.InvariantCulture);
				Value = sqVal.ConvertTo((DimUnitId)SquareUnit.SquareDecimetre).Value;
			}
		}

		#endregion
	}
}
