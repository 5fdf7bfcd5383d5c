/*
 * Holds a capacitance-per-length quantity whose unit is always nanofarads per inch, keeping only a
 * double and converting to and from the general DimValue wherever units matter. Conversions,
 * comparisons, addition, subtraction, parsing, formatting, equality and hashing widen to DimValue,
 * let DimValue or DimUnitConverter do the work, and cast back, which rescales into nanofarads per
 * inch. Unit metadata comes from DimUnitRepository when asked for. For data contracts the number
 * travels as an invariant string that is parsed and rescaled when read back.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
#endregion

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Only Value is stored; the unit comes from the Unit getter, so
	/// default(ElectricCapacitancePerUnitLengthNanofaradPerInchValue) and Zero both mean zero
	/// nanofarads per inch.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(ElectricCapacitancePerUnitLengthNanofaradPerInchValueTypeConverter))]
	public struct ElectricCapacitancePerUnitLengthNanofaradPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region Implicit Operators
		/// <summary>
		/// Widening pairs the bare number with this struct's fixed unit id; most members below
		/// begin with this cast, so it is the one place the unit is attached.
		/// </summary>
		public static implicit operator DimValue(ElectricCapacitancePerUnitLengthNanofaradPerInchValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Explicit because it can fail: a DimValue of another dimension throws
		/// InvalidCastException with the IncompatibleUnits message, while one of this dimension in
		/// another unit is rescaled to nanofarads per inch and only its number is kept.
		/// </summary>
		public static explicit operator ElectricCapacitancePerUnitLengthNanofaradPerInchValue(DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.ElectricCapacitancePerUnitLength)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCapacitancePerUnitLength));

			return new ElectricCapacitancePerUnitLengthNanofaradPerInchValue(value.ConvertTo((DimUnitId)ElectricCapacitancePerUnitLengthUnit.NanofaradPerInch).Value);
		}

		/// <summary>
		/// Number and unit pass through unchanged, so no conversion happens in this direction.
		/// </summary>
		public static implicit operator ElectricCapacitancePerUnitLengthValue(ElectricCapacitancePerUnitLengthNanofaradPerInchValue value)
		{
			return new ElectricCapacitancePerUnitLengthValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Implicit even though it rescales: the general value's ConvertTo moves it to nanofarads
		/// per inch first, so its original unit is not kept.
		/// </summary>
		public static implicit operator ElectricCapacitancePerUnitLengthNanofaradPerInchValue(ElectricCapacitancePerUnitLengthValue value)
		{
			return new ElectricCapacitancePerUnitLengthNanofaradPerInchValue(value.ConvertTo(ElectricCapacitancePerUnitLengthUnit.NanofaradPerInch).Value);
		}

		/// <summary>
		/// The double conversions carry no unit, so 5.0 becomes 5 nanofarads per inch and back to
		/// 5.0 with no check of what the double meant.
		/// </summary>
		public static implicit operator double(ElectricCapacitancePerUnitLengthNanofaradPerInchValue value)
		{
			return value.Value;
		}

		public static implicit operator ElectricCapacitancePerUnitLengthNanofaradPerInchValue(double value)
		{
			return new ElectricCapacitancePerUnitLengthNanofaradPerInchValue(value);
		}

		#endregion

		#region Boolean Operators

		/// <summary>
		/// Both sides are widened and compared by DimValue's operators; as both share one unit, the
		/// result follows DimValue's rules for equal units.
		/// </summary>
		public static bool operator ==(ElectricCapacitancePerUnitLengthNanofaradPerInchValue left, ElectricCapacitancePerUnitLengthNanofaradPerInchValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(ElectricCapacitancePerUnitLengthNanofaradPerInchValue left, ElectricCapacitancePerUnitLengthNanofaradPerInchValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(ElectricCapacitancePerUnitLengthNanofaradPerInchValue left, ElectricCapacitancePerUnitLengthNanofaradPerInchValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(ElectricCapacitancePerUnitLengthNanofaradPerInchValue left, ElectricCapacitancePerUnitLengthNanofaradPerInchValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(ElectricCapacitancePerUnitLengthNanofaradPerInchValue left, ElectricCapacitancePerUnitLengthNanofaradPerInchValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(ElectricCapacitancePerUnitLengthNanofaradPerInchValue left, ElectricCapacitancePerUnitLengthNanofaradPerInchValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		#endregion

		#region Arithmetic Operators

		/// <summary>
		/// Negation flips the sign of Value directly, without a DimValue round trip.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthNanofaradPerInchValue operator -(ElectricCapacitancePerUnitLengthNanofaradPerInchValue dv)
		{
			return new ElectricCapacitancePerUnitLengthNanofaradPerInchValue(-dv.Value);
		}

		/// <summary>
		/// Sum and difference are computed as DimValue and cast back, so the result goes through
		/// the explicit cast's dimension check and rescaling.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthNanofaradPerInchValue operator +(ElectricCapacitancePerUnitLengthNanofaradPerInchValue left, ElectricCapacitancePerUnitLengthNanofaradPerInchValue right)
		{
			return (ElectricCapacitancePerUnitLengthNanofaradPerInchValue)((DimValue)left + (DimValue)right);
		}

		public static ElectricCapacitancePerUnitLengthNanofaradPerInchValue operator -(ElectricCapacitancePerUnitLengthNanofaradPerInchValue left, ElectricCapacitancePerUnitLengthNanofaradPerInchValue right)
		{
			return (ElectricCapacitancePerUnitLengthNanofaradPerInchValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Scaling by a plain factor stays in this unit: 3 nanofarads per inch times 2 gives a
		/// Value of 6.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthNanofaradPerInchValue operator *(ElectricCapacitancePerUnitLengthNanofaradPerInchValue left, double right)
		{
			return new ElectricCapacitancePerUnitLengthNanofaradPerInchValue(left.Value * right);
		}

		public static ElectricCapacitancePerUnitLengthNanofaradPerInchValue operator *(double left, ElectricCapacitancePerUnitLengthNanofaradPerInchValue right)
		{
			return new ElectricCapacitancePerUnitLengthNanofaradPerInchValue(left * right.Value);
		}

		/// <summary>
		/// Multiplying by any DimValue can change the dimension, so the product stays a DimValue.
		/// </summary>
		public static DimValue operator *(ElectricCapacitancePerUnitLengthNanofaradPerInchValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// Division by a double builds a DimValue and uses the explicit cast rather than dividing
		/// Value in place; the quotient follows double rules, so 6 / 0 gives positive infinity and
		/// 0 / 0 gives NaN.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthNanofaradPerInchValue operator /(ElectricCapacitancePerUnitLengthNanofaradPerInchValue left, double right)
		{
			return (ElectricCapacitancePerUnitLengthNanofaradPerInchValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// A number over this value is computed as a dimensionless DimValue divided by it; the
		/// result's unit comes from DimValue division, so it is returned as DimValue.
		/// </summary>
		public static DimValue operator /(double left, ElectricCapacitancePerUnitLengthNanofaradPerInchValue right)
		{
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(ElectricCapacitancePerUnitLengthNanofaradPerInchValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		#endregion

		#region Static Methods
		/// <summary>
		/// On failure dv is default, which reads as zero nanofarads per inch, so callers must test
		/// the return value; on success the parsed DimValue still passes the explicit cast and its
		/// dimension check.
		/// </summary>
		public static bool TryParse(string s, out ElectricCapacitancePerUnitLengthNanofaradPerInchValue dv)
		{
			DimValue value;
			var result = DimValue.TryParse(s, ElectricCapacitancePerUnitLengthNanofaradPerInchUnit.Instance.Id, out value);
			if (result == true)
				dv = (ElectricCapacitancePerUnitLengthNanofaradPerInchValue)value;
			else
				dv = default(ElectricCapacitancePerUnitLengthNanofaradPerInchValue);

			return result;
		}

		/// <summary>
		/// Forwards the provider and preferences to DimValue.TryParse, whose argument order differs
		/// from DimValue.Parse's.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitancePerUnitLengthNanofaradPerInchValue dv)
		{
			DimValue value;
			var result = DimValue.TryParse(s, provider, preferences, ElectricCapacitancePerUnitLengthNanofaradPerInchUnit.Instance.Id, out value);
			if (result == true)
				dv = (ElectricCapacitancePerUnitLengthNanofaradPerInchValue)value;
			else
				dv = default(ElectricCapacitancePerUnitLengthNanofaradPerInchValue);

			return result;
		}

		/// <summary>
		/// Exceptions from DimValue.Parse or from the explicit cast are not caught here; the unit
		/// id passed is the default for the text.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthNanofaradPerInchValue Parse(string s)
		{
			return (ElectricCapacitancePerUnitLengthNanofaradPerInchValue)DimValue.Parse(s, ElectricCapacitancePerUnitLengthNanofaradPerInchUnit.Instance.Id);
		}

		public static ElectricCapacitancePerUnitLengthNanofaradPerInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (ElectricCapacitancePerUnitLengthNanofaradPerInchValue)DimValue.Parse(s, ElectricCapacitancePerUnitLengthNanofaradPerInchUnit.Instance.Id, provider, preferences);
		}

		#endregion
		
		#region Members and Constructors


		public static readonly ElectricCapacitancePerUnitLengthNanofaradPerInchValue Zero = new ElectricCapacitancePerUnitLengthNanofaradPerInchValue(0);

		/// <summary>
		/// Chaining to this() zero-initialises the struct so the auto-property setter may run; the
		/// number is stored with no range check, so negatives, infinities and NaN are kept.
		/// </summary>
		public ElectricCapacitancePerUnitLengthNanofaradPerInchValue(double value)
			: this()
		{
			Value = value;
		}

		/// <summary>
		/// Parsing with nanofarads per inch as the default unit accepts any capacitance-per-length
		/// unit in the text and stores the result rescaled to nanofarads per inch.
		/// </summary>
		public ElectricCapacitancePerUnitLengthNanofaradPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
			: this()
		{
			var dv = DimValue.Parse(s, (DimUnitId)ElectricCapacitancePerUnitLengthUnit.NanofaradPerInch, provider, preferences);
			Value = dv.ConvertTo((DimUnitId)ElectricCapacitancePerUnitLengthUnit.NanofaradPerInch).Value;
		}

		/// <summary>
		/// Settable, but as this is a struct a change affects only the copy it is made on.
		/// </summary>
		public double Value { get; set; }

		public ElectricCapacitancePerUnitLengthUnit Unit { get { return ElectricCapacitancePerUnitLengthUnit.NanofaradPerInch; } }

		DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }

		/// <summary>
		/// Looked up in DimUnitRepository on each access, not cached.
		/// </summary>
		IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

		#endregion

		#region Methods
		public ElectricCapacitancePerUnitLengthNanofaradPerInchValue Abs()
		{
			return new ElectricCapacitancePerUnitLengthNanofaradPerInchValue(Math.Abs(Value));
		}

		/// <summary>
		/// If the repository marks this unit as standard the value is returned as is; otherwise
		/// DimUnitConverter converts it to farads per metre.
		/// </summary>
		public ElectricCapacitancePerUnitLengthValue ToStandardUnit()
		{
			if (((IDimValue)this).DimUnit.IsStandard)
				return (ElectricCapacitancePerUnitLengthValue)this;

			return (ElectricCapacitancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricCapacitancePerUnitLengthUnit.FaradPerMetre);
		}

		/// <summary>
		/// Returns the general value type because the target unit is chosen at run time.
		/// </summary>
		public ElectricCapacitancePerUnitLengthValue ConvertTo(ElectricCapacitancePerUnitLengthUnit unit)
		{
			return (ElectricCapacitancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		}

		/// <summary>
		/// Only the two unit ids decide the answer; Value plays no part.
		/// </summary>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		/// <summary>
		/// Ignores the preferred system and returns this value, boxed and unchanged.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			return this;
		}

		/// <summary>
		/// Anything not an IDimValue, null included, yields 0; otherwise both are compared as
		/// DimValue, and a pair that is neither less nor greater, as with NaN, also yields 0.
		/// </summary>
		public int CompareTo(object other)
		{
			if (!(other is IDimValue))
				return 0;

			var otherDv = new DimValue((IDimValue)other);

			if ((DimValue)this < otherDv)
				return -1;

			if ((DimValue)this > otherDv)
				return 1;

			return 0;
		}

		/// <summary>
		/// Equals and GetHashCode both use the DimValue form, which keeps them consistent for
		/// hashing.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((DimValue)this).Equals(obj);
		}

		public override int GetHashCode()
		{
			return ((DimValue)this).GetHashCode();
		}

		/// <summary>
		/// Every ToString overload widens to DimValue and passes true as the last argument,
		/// forwarding format, provider and preferences unchanged.
		/// </summary>
		public override string ToString()
		{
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

		/// <summary>
		/// SerValue's getter returns this text.
		/// </summary>
		public string ToInvariantAsIsString()
		{
			return ((DimValue)this).ToInvariantAsIsString();
		}
		#endregion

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

		/// <summary>
		/// Binds to ToString(IFormatProvider, IDimPreferences) with preferences left null.
		/// </summary>
		string IConvertible.ToString(IFormatProvider provider)
		{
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

		/// <summary>
		/// The bare number in nanofarads per inch, with no conversion.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider)
		{
			return Value;
		}

		/// <summary>
		/// Checks run in order: the general type, double, DimValue, and IDimValue, which also gets
		/// a DimValue; a type in DimUnitRepository.UnitsByType of the same dimension is built by
		/// Activator from the converted number and must accept one double; anything else throws
		/// NotSupportedException.
		/// </summary>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(ElectricCapacitancePerUnitLengthValue))
				return (ElectricCapacitancePerUnitLengthValue)this;

			if (conversionType == typeof(double))
				return ((IConvertible)this).ToDouble(provider);

			if (conversionType == typeof(DimValue))
				return (DimValue)this;

			if (conversionType == typeof(IDimValue))
				return (DimValue)this;

			IDimUnit unit;

			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) &&
				unit.Dimension == Dimension.ElectricCapacitancePerUnitLength)
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

			throw new NotSupportedException();
		}
		#endregion

		#region Serialization
		/// <summary>
		/// The data contract sees only this private string under the name Value, not the double
		/// property.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get { return ToInvariantAsIsString(); }
			set
			{
				// Reading back requires this dimension and the invariant culture, then rescales,
				// so a stored string in another unit of the dimension still loads as nanofarads
				// per inch.
				var v = DimValue.Parse(value, Dimension.ElectricCapacitancePerUnitLength, CultureInfo.InvariantCulture, null);
				Value = v.ConvertTo((DimUnitId)ElectricCapacitancePerUnitLengthUnit.NanofaradPerInch).Value;
			}
		}
		#endregion
	}
}
