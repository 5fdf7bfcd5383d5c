/*
 * Wraps a double and a resistance-per-length unit in a mutable struct. Nearly all comparison,
 * arithmetic, parsing and formatting is passed to DimValue through the implicit cast, and results
 * come back through the explicit cast, which re-checks the dimension. A value keeps whatever unit
 * it was built or parsed with; unit conversion happens only in ToStandardUnit, ConvertTo and the
 * IDimValue members, all through DimUnitConverter. Data-contract serialization goes through one
 * private string property holding value and unit in invariant form. IConvertible gives only a
 * string conversion and a few ToType targets.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
	[Serializable]
	[TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.ElectricResistancePerUnitLengthValueTypeConverter))]
	[DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
	public struct ElectricResistancePerUnitLengthValue : IDimValue, IComparable, IFormattable, IConvertible
	{

		/// <summary>
		/// Zero is expressed in ohm per metre. Since ==, Equals and GetHashCode all go through
		/// DimValue, whether it matches a zero in another unit is decided there.
		/// </summary>
		public static readonly ElectricResistancePerUnitLengthValue Zero = new ElectricResistancePerUnitLengthValue(0, ElectricResistancePerUnitLengthUnit.OhmPerMetre);

		#region Conversion operators

		public static implicit operator DimValue(ElectricResistancePerUnitLengthValue value)
		{
			// The unit travels as the DimUnitId obtained by casting the enum, and the explicit
			// operator maps DimUnitId.UnitId back to the enum, so the two mappings must stay in
			// step for a round trip to keep its unit.
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		public static explicit operator ElectricResistancePerUnitLengthValue(DimValue value)
		{
			// Only the dimension is checked: a DimValue in any unit of this dimension is accepted
			// and keeps its own unit instead of being converted.
			if (value.DimUnit.Dimension != Dimension.ElectricResistancePerUnitLength)
			{
				throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricResistancePerUnitLength));
			}
			return new ElectricResistancePerUnitLengthValue(value.Value, (ElectricResistancePerUnitLengthUnit)value.DimUnitId.UnitId);
		}
		#endregion

		#region Comparison Operators

		public static bool operator ==(ElectricResistancePerUnitLengthValue left, ElectricResistancePerUnitLengthValue right)
		{
			// Equality and ordering are whatever DimValue defines for the two converted values;
			// this struct adds no unit handling of its own.
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(ElectricResistancePerUnitLengthValue left, ElectricResistancePerUnitLengthValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(ElectricResistancePerUnitLengthValue left, ElectricResistancePerUnitLengthValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(ElectricResistancePerUnitLengthValue left, ElectricResistancePerUnitLengthValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(ElectricResistancePerUnitLengthValue left, ElectricResistancePerUnitLengthValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(ElectricResistancePerUnitLengthValue left, ElectricResistancePerUnitLengthValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		#endregion Comparison Operators

		#region Unary Arithmetic Operators
		public static ElectricResistancePerUnitLengthValue operator -(ElectricResistancePerUnitLengthValue dv)
		{
			// Negation keeps the unit, so -(2 in some unit) is -2 in that same unit, with no
			// conversion.
			return new ElectricResistancePerUnitLengthValue(-(dv.Value), dv.Unit);
		}
		#endregion Unary Arithmetic Operators

		#region Binary Arithmetic Operators

		public static ElectricResistancePerUnitLengthValue operator +(ElectricResistancePerUnitLengthValue left, ElectricResistancePerUnitLengthValue right)
		{
			// Addition and subtraction are done on DimValue, and the explicit cast back throws
			// InvalidCastException if the result's dimension is not resistance per length; the
			// result keeps the unit id DimValue returns.
			return (ElectricResistancePerUnitLengthValue)((DimValue)left + (DimValue)right);
		}

		public static ElectricResistancePerUnitLengthValue operator -(ElectricResistancePerUnitLengthValue left, ElectricResistancePerUnitLengthValue right)
		{
			return (ElectricResistancePerUnitLengthValue)((DimValue)left - (DimValue)right);
		}

		public static ElectricResistancePerUnitLengthValue operator *(ElectricResistancePerUnitLengthValue left, double right)
		{
			// Scaling by a plain number multiplies only the stored number: 2.5 in OhmPerMetre
			// times 4 gives 10 in OhmPerMetre, and a zero or NaN factor follows double arithmetic.
			return new ElectricResistancePerUnitLengthValue(left.Value * right, left.Unit);
		}

		public static ElectricResistancePerUnitLengthValue operator *(double left, ElectricResistancePerUnitLengthValue right)
		{
			return new ElectricResistancePerUnitLengthValue(left * right.Value, right.Unit);
		}

		/// <summary>
		/// Multiplying by another dimensioned value can change the dimension, so the result stays a
		/// general DimValue.
		/// </summary>
		public static DimValue operator *(ElectricResistancePerUnitLengthValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		public static ElectricResistancePerUnitLengthValue operator /(ElectricResistancePerUnitLengthValue left, double right)
		{
			// Unlike the multiply overloads, this routes through DimValue and the explicit cast,
			// which keeps the unit and re-checks the dimension; left.Value / 0 is infinite or NaN
			// by double rules before it reaches DimValue.
			return (ElectricResistancePerUnitLengthValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		public static DimValue operator /(double left, ElectricResistancePerUnitLengthValue right)
		{
			// The number is wrapped as a dimensionless DimValue so that DimValue division can
			// produce the reciprocal dimension, which is why the result is not this type.
			return (new DimValue(left, DimensionlessGeneralUnit.Instance.Id)) / (DimValue)right;
		}

		public static DimValue operator /(ElectricResistancePerUnitLengthValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// On failure dv is the default struct, with Value 0 and a Unit holding the underlying
		/// value 0, so callers must check the return value rather than dv.
		/// </summary>
		public static bool TryParse(string s, out ElectricResistancePerUnitLengthValue dv)
		{
			DimValue dimValue;
			// The dimension is handed to DimValue.TryParse; on success the explicit cast below
			// still checks it, and would throw InvalidCastException rather than return false.
			bool result = DimValue.TryParse(s, Dimension.ElectricResistancePerUnitLength, out dimValue);
			if (result)
			{
				dv = (ElectricResistancePerUnitLengthValue)dimValue;
				return result;
			}
			dv = default(ElectricResistancePerUnitLengthValue);
			return result;
		}

		public static bool TryParse(string s, ElectricResistancePerUnitLengthUnit unit, out ElectricResistancePerUnitLengthValue dv)
		{
			DimValue dimValue;
			// The unit overloads pass a unit id instead of the dimension; the parsed value's unit
			// is kept as it comes back, since the cast does not convert.
			bool result = DimValue.TryParse(s, (DimUnitId)unit, out dimValue);
			if (result)
			{
				dv = (ElectricResistancePerUnitLengthValue)dimValue;
				return result;
			}
			dv = default(ElectricResistancePerUnitLengthValue);
			return result;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricResistancePerUnitLengthValue dv)
		{
			DimValue dimValue;
			bool result = DimValue.TryParse(s, provider, preferences, Dimension.ElectricResistancePerUnitLength, out dimValue);
			if (result)
			{
				dv = (ElectricResistancePerUnitLengthValue)dimValue;
				return result;
			}
			dv = default(ElectricResistancePerUnitLengthValue);
			return result;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, ElectricResistancePerUnitLengthUnit unit, out ElectricResistancePerUnitLengthValue dv)
		{
			DimValue dimValue;
			bool result = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out dimValue);
			if (result)
			{
				dv = (ElectricResistancePerUnitLengthValue)dimValue;
				return result;
			}
			dv = default(ElectricResistancePerUnitLengthValue);
			return result;
		}

		public static ElectricResistancePerUnitLengthValue Parse(string s)
		{
			// The Parse overloads mirror TryParse but let errors from DimValue.Parse and the
			// cast's InvalidCastException propagate instead of returning false.
			return (ElectricResistancePerUnitLengthValue)DimValue.Parse(s, Dimension.ElectricResistancePerUnitLength);
		}

		public static ElectricResistancePerUnitLengthValue Parse(string s, ElectricResistancePerUnitLengthUnit unit)
		{
			return (ElectricResistancePerUnitLengthValue)DimValue.Parse(s, (DimUnitId)unit);
		}

		/// <summary>
		/// preferences defaults to null and is forwarded as is, so the null case is handled inside
		/// DimValue.Parse.
		/// </summary>
		public static ElectricResistancePerUnitLengthValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (ElectricResistancePerUnitLengthValue)DimValue.Parse(s, Dimension.ElectricResistancePerUnitLength, provider, preferences);
		}

		public static ElectricResistancePerUnitLengthValue Parse(string s, ElectricResistancePerUnitLengthUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (ElectricResistancePerUnitLengthValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
		}
		#endregion Binary Arithmetic Operators

		#region constructors

		/// <summary>
		/// Stores the pair as given with no validation, so any double, NaN and infinity included,
		/// and any enum value are accepted.
		/// </summary>
		public ElectricResistancePerUnitLengthValue(double value, ElectricResistancePerUnitLengthUnit unit) : this()
		{
			Value = value;
			Unit = unit;
		}

		/// <summary>
		/// Parses the same way as Parse(s, provider, preferences), then copies value and unit from
		/// the result; a parse failure throws from the constructor.
		/// </summary>
		public ElectricResistancePerUnitLengthValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) : this()
		{
			DimValue dimValue = DimValue.Parse(s, Dimension.ElectricResistancePerUnitLength, provider, preferences);
			Value = dimValue.Value;
			Unit = (ElectricResistancePerUnitLengthUnit)dimValue.DimUnitId.UnitId;

		}
		#endregion constructors

		#region properties
		/// <summary>
		/// Both properties are settable on a struct, so assigning through a copied variable leaves
		/// the original unchanged.
		/// </summary>
		public double Value { get; set; }
		public ElectricResistancePerUnitLengthUnit Unit { get; set; }
		DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
		/// <summary>
		/// Looks the unit up in DimUnitRepository.Units on every access; ToStandardUnit relies on
		/// this lookup to test IsStandard.
		/// </summary>
		IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }
		#endregion

		#region methods

		public ElectricResistancePerUnitLengthValue Abs()
		{
			return new ElectricResistancePerUnitLengthValue(Math.Abs(Value), Unit);
		}

		public ElectricResistancePerUnitLengthValue ToStandardUnit()
		{
			// If the current unit is already standard, the struct is returned as is without
			// calling DimUnitConverter; otherwise it is converted to OhmPerMetre specifically.
			if (((IDimValue)this).DimUnit.IsStandard)
			{
				return this;
			}
			else
			{
				return (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricResistancePerUnitLengthUnit.OhmPerMetre);
			}
		}

		public ElectricResistancePerUnitLengthValue ConvertTo(ElectricResistancePerUnitLengthUnit unit)
		{
			// The explicit cast on the converter's result re-checks the dimension; ConvertTo does
			// not call CanConvertTo first.
			return (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		}

		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// Passes an empty DimProfile? and null for the last argument, leaving preferredSystem
			// as the only preference given.
			return DimUnitConverter.AutoSelectUnit(this, preferredSystem, default(DimProfile?), null);
		}

		public int CompareTo(object other)
		{
			// Anything that is not an IDimValue, null included, compares as equal (0) rather than
			// throwing.
			if (!(other is IDimValue))
			{
				return 0;
			}

			// The other value is wrapped in a DimValue so both sides use the DimValue < and >
			// operators; if neither holds, the result is 0.
			DimValue otherDimValue = new DimValue((IDimValue)other);

			if ((DimValue)this < otherDimValue)
			{
				return -1;
			}
			if ((DimValue)this > otherDimValue)
			{
				return 1;
			}
			return 0;
		}

		public override bool Equals(object obj)
		{
			// Equals and GetHashCode both go through DimValue, so values that are equal also hash
			// alike, as Dictionary and HashSet require.
			return ((DimValue)this).Equals(obj);
		}
		public override int GetHashCode()
		{
			return ((DimValue)this).GetHashCode();
		}

		public override string ToString()
		{
			return ((DimValue)this).ToString();
		}

		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			// These overloads pass false as DimValue's trailing flag, while
			// PropagationDelayPicosecondPerInchValue passes true in the same place; ToString() and
			// ToString(string, IFormatProvider) pass no flag here.
			return ((DimValue)this).ToString(provider, preferences, false);
		}

		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format, false);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider);
		}

		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, false);
		}

		public string ToInvariantAsIsString()
		{
			return ((DimValue)this).ToInvariantAsIsString();
		}

		/// <summary>
		/// Only this string property is a data member, published under the name Value, so the
		/// contract carries value and unit together as one invariant text, and the Value and Unit
		/// properties are not serialized on their own.
		/// </summary>
		[DataMember(Name = nameof(Value))]
		private string SerValue
		{
			get
			{
				return this.ToInvariantAsIsString();
			}
			set
			{
				// Deserializing parses with the invariant culture and the fixed dimension, then
				// sets Unit and Value from the result, matching the invariant text the getter
				// writes.
				DimValue dimValue = DimValue.Parse(value, Dimension.ElectricResistancePerUnitLength, CultureInfo.InvariantCulture, null);
				Unit = (ElectricResistancePerUnitLengthUnit)dimValue.DimUnitId.UnitId;
				Value = dimValue.Value;
			}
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
			// Formats with the given provider and no preferences.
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
			throw new NotSupportedException();
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(ElectricResistancePerUnitLengthValue))
			{
				// Asking for this same type returns the struct boxed; DimValue and IDimValue
				// requests both return a boxed DimValue.
				return this;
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
				return (DimValue)this;
			}

			IDimUnit u;
			// For any other type, DimUnitRepository.UnitsByType tells whether it is registered for
			// a unit. If that unit has this dimension, the value is converted to it and the
			// resulting number is passed to that type's constructor via Activator. Other types,
			// and units of another dimension, end in NotSupportedException.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out u))
			{
				if (u.Dimension == Dimension.ElectricResistancePerUnitLength)
				{
					return (Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, u.Id).Value));
				}
			}

			throw new NotSupportedException();
		}
		#endregion

	}
}
