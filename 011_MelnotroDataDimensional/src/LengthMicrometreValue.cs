/*
 * Holds a length as a double fixed in micrometres, and routes nearly all comparison, arithmetic,
 * parsing, formatting and equality through the general DimValue type. It does this by converting
 * to DimValue and, where a length comes back, casting the result back. The only instance state is
 * Value, because Unit is a constant, so default(LengthMicrometreValue) and Zero both mean 0 µm.
 * Input in another length unit is rescaled to micrometres on entry: by the explicit DimValue cast,
 * the LengthValue conversion, the string constructor and the data-contract setter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	[Serializable]
	[DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(LengthMicrometreValueTypeConverter))]
	public struct LengthMicrometreValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Built through the double constructor, so it equals default(LengthMicrometreValue),
		/// because Unit is computed rather than stored.
		/// </summary>
		public static readonly LengthMicrometreValue Zero = new LengthMicrometreValue(0);

		public static implicit operator DimValue(LengthMicrometreValue value)
		{
			// Casting the LengthUnit member to DimUnitId reuses its numeric value as the general
			// unit id, and the number passes through unscaled.
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		public static explicit operator LengthMicrometreValue(DimValue value)
		{
			// The dimension is checked before any conversion, so a non-length value fails here
			// with InvalidCastException and never reaches ConvertTo.
			if (value.DimUnit.Dimension != Dimension.Length)
			{
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Length));
			}
			// Any length unit is rescaled at this point, so a value of 2 mm arrives as 2000.
			DimValue other = value.ConvertTo((DimUnitId)LengthUnit.Micrometre);
			return new LengthMicrometreValue(other.Value);
		}

		public static implicit operator LengthValue(LengthMicrometreValue value)
		{
			// Keeps the number and tags it with the micrometre unit, with no rescaling.
			return new LengthValue(value.Value, value.Unit);
		}

		public static implicit operator LengthMicrometreValue(LengthValue value)
		{
			// Rescales from whatever unit the LengthValue carries, so 0.5 mm becomes 500.
			return new LengthMicrometreValue(value.ConvertTo(LengthUnit.Micrometre).Value);
		}

		public static implicit operator double(LengthMicrometreValue value)
		{
			// The unit is dropped. Because implicit conversions run both ways, a bare double is
			// always read as a count of micrometres.
			return value.Value;
		}

		public static implicit operator LengthMicrometreValue(double value)
		{
			return new LengthMicrometreValue(value);
		}

		public static bool operator ==(LengthMicrometreValue left, LengthMicrometreValue right)
		{
			// Both sides are lifted to DimValue and compared there, and the other comparison
			// operators below do the same.
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(LengthMicrometreValue left, LengthMicrometreValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(LengthMicrometreValue left, LengthMicrometreValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(LengthMicrometreValue left, LengthMicrometreValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(LengthMicrometreValue left, LengthMicrometreValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(LengthMicrometreValue left, LengthMicrometreValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		public static LengthMicrometreValue operator -(LengthMicrometreValue dv)
		{
			// Negation works on the raw number with no DimValue round-trip.
			return new LengthMicrometreValue(-dv.Value);
		}

		public static LengthMicrometreValue operator +(LengthMicrometreValue left, LengthMicrometreValue right)
		{
			// The DimValue sum is cast back through the explicit operator, which checks the
			// dimension and converts whatever unit the sum carries into micrometres.
			DimValue result = (DimValue)left + (DimValue)right;
			return (LengthMicrometreValue)result;
		}

		public static LengthMicrometreValue operator -(LengthMicrometreValue left, LengthMicrometreValue right)
		{
			DimValue result = (DimValue)left - (DimValue)right;
			return (LengthMicrometreValue)result;
		}

		public static LengthMicrometreValue operator *(LengthMicrometreValue left, double right)
		{
			// Scaling stays in micrometres, so 2.5 µm * 4 gives a Value of 10.
			return new LengthMicrometreValue(left.Value * right);
		}

		public static LengthMicrometreValue operator *(double left, LengthMicrometreValue right)
		{
			return new LengthMicrometreValue(left * right.Value);
		}

		/// <summary>
		/// Returns a DimValue because the product of a length and another quantity can have a
		/// different dimension.
		/// </summary>
		public static DimValue operator *(LengthMicrometreValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		public static LengthMicrometreValue operator /(LengthMicrometreValue left, double right)
		{
			// Division by zero follows double rules (Infinity or NaN) before the value is wrapped
			// and cast back.
			DimValue result = new DimValue(left.Value / right, (DimUnitId)left.Unit);
			return (LengthMicrometreValue)result;
		}

		public static DimValue operator /(double left, LengthMicrometreValue right)
		{
			// The double is wrapped as a dimensionless value, so the quotient is whatever DimValue
			// division yields rather than a length.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(LengthMicrometreValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		public static bool TryParse(string s, out LengthMicrometreValue dv)
		{
			DimValue dv2;
			// On success, the cast below checks the dimension and converts the parsed value to
			// micrometres. For a non-length result it throws InvalidCastException instead of
			// returning false.
			bool result = DimValue.TryParse(s, LengthMicrometreUnit.Instance.Id, out dv2);
			if (result)
			{
				dv = (LengthMicrometreValue)dv2;
			}
			else
			{
				// A failed parse still leaves 0 µm in dv, so callers must test the return value to
				// detect bad input.
				dv = default(LengthMicrometreValue);
			}
			return result;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LengthMicrometreValue dv)
		{
			DimValue dv2;
			// Argument order differs from Parse: here the unit id follows provider and
			// preferences, while Parse takes it before them.
			bool result = DimValue.TryParse(s, provider, preferences, LengthMicrometreUnit.Instance.Id, out dv2);
			if (result)
			{
				dv = (LengthMicrometreValue)dv2;
			}
			else
			{
				dv = default(LengthMicrometreValue);
			}
			return result;
		}

		public static LengthMicrometreValue Parse(string s)
		{
			DimValue value = DimValue.Parse(s, LengthMicrometreUnit.Instance.Id);
			// Throws InvalidCastException through the explicit cast when the parsed value is not a
			// length.
			return (LengthMicrometreValue)value;
		}

		public static LengthMicrometreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			DimValue value = DimValue.Parse(s, LengthMicrometreUnit.Instance.Id, provider, preferences);
			return (LengthMicrometreValue)value;
		}

		/// <summary>
		/// The only stored state. It is settable, so a struct held in a variable can be changed in
		/// place.
		/// </summary>
		public double Value { get; set; }

		public LengthUnit Unit => LengthUnit.Micrometre;

		DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

		/// <summary>
		/// The unit is looked up in DimUnitRepository on each access.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

		public LengthMicrometreValue(double value)
		{
			Value = value;
		}

		public LengthMicrometreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			// The text is parsed, then converted, so input in another length unit is stored in
			// micrometres; "1 mm" becomes 1000.
			DimValue value = DimValue.Parse(s, (DimUnitId)LengthUnit.Micrometre, provider, preferences);
			Value = value.ConvertTo((DimUnitId)LengthUnit.Micrometre).Value;
		}

		public LengthMicrometreValue Abs()
		{
			return new LengthMicrometreValue(Math.Abs(Value));
		}

		public LengthValue ToStandardUnit()
		{
			// When the micrometre unit is flagged standard, this value is returned as a
			// LengthValue unchanged. Otherwise it is converted to metres, so 5 µm becomes 0.000005
			// m.
			if (((IDimValue)this).DimUnit.IsStandard)
			{
				return this;
			}
			return (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)LengthUnit.Metre);
		}

		public LengthValue ConvertTo(LengthUnit unit)
		{
			// The result is a LengthValue in the requested unit path via DimUnitConverter, not
			// this micrometre type.
			return (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
		}

		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			// Decided from the unit ids alone; Value plays no part.
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}

		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// preferredSystem is ignored, and the value comes back boxed, still in micrometres.
			return this;
		}

		public int CompareTo(object other)
		{
			// Null and any argument that is not an IDimValue compare as equal (0) rather than
			// throwing.
			if (!(other is IDimValue other2))
			{
				return 0;
			}
			// The argument is rebuilt as a DimValue so that both sides use DimValue's operators.
			// When neither < nor > holds, as with NaN, the result is 0.
			DimValue a = new DimValue(other2);
			DimValue dimValue = this;
			if (dimValue < a)
			{
				return -1;
			}
			if (dimValue > a)
			{
				return 1;
			}
			return 0;
		}

		public override bool Equals(object obj)
		{
			// Equality and hashing both delegate to DimValue, which keeps them consistent with
			// each other.
			return ((DimValue)this).Equals(obj);
		}

		public override int GetHashCode()
		{
			return ((DimValue)this).GetHashCode();
		}

		public override string ToString()
		{
			// Every ToString overload forwards to DimValue with the same trailing true argument.
			return ((DimValue)this).ToString(true);
		}

		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue)this).ToString(provider, preferences, true);
		}

		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format, true);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, true);
		}

		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, true);
		}

		public string ToInvariantAsIsString()
		{
			// Used by the SerValue getter to produce the data-contract text.
			return ((DimValue)this).ToInvariantAsIsString();
		}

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
			return ToString(provider, null);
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
			// Returns the raw micrometre count, and provider is ignored.
			return Value;
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// The checks run in this order, and the first match wins.
			if (conversionType == typeof(LengthValue))
			{
				return (LengthValue)this;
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
				// A request for IDimValue yields a boxed DimValue, not this struct.
				return (DimValue)this;
			}
			// Any other type registered in DimUnitRepository.UnitsByType under a length unit is
			// built by Activator from the converted double. Such a type therefore needs a
			// constructor taking one double; a registered nanometre type asked for 3 µm receives
			// 3000.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var value) && value.Dimension == Dimension.Length)
			{
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, value.Id).Value);
			}
			// Every type not matched above, including unit types of other dimensions, throws
			// NotSupportedException.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Serialized under the name Value as text, instead of the Value property's bare double.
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
				// Parsed with invariant culture and restricted to the length dimension, then
				// rescaled, so stored text in another length unit is read back as micrometres.
				DimValue dimValue = DimValue.Parse(value, Dimension.Length, CultureInfo.InvariantCulture, null);
				Value = dimValue.ConvertTo((DimUnitId)LengthUnit.Micrometre).Value;
			}
		}
	}
}
