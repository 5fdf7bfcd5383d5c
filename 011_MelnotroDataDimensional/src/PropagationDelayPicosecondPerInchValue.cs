/*
 * Holds a propagation delay whose unit is fixed at picoseconds per inch, so the struct stores only
 * a double and always reports PicosecondPerInch as its unit. Values brought in from elsewhere are
 * converted to picoseconds per inch first, so the stored number always means that unit. This
 * covers the explicit cast from DimValue, the implicit cast from PropagationDelayValue, parsing
 * and deserialization. Comparison, arithmetic and formatting are passed to DimValue through the
 * implicit cast. The type also converts implicitly to and from double and to
 * PropagationDelayValue, so it can be used wherever a general delay or a plain number is expected.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
	[Serializable]
	[TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.PropagationDelayPicosecondPerInchValueTypeConverter))]
	[DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
	public struct PropagationDelayPicosecondPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
	{

		/// <summary>
		/// Zero needs no unit argument because the unit is fixed.
		/// </summary>
		public static readonly PropagationDelayPicosecondPerInchValue Zero = new PropagationDelayPicosecondPerInchValue(0);

		#region Conversion operators

		public static implicit operator DimValue(PropagationDelayPicosecondPerInchValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		public static explicit operator PropagationDelayPicosecondPerInchValue(DimValue value)
		{
			// The check is by dimension, so a DimValue in any propagation-delay unit is accepted
			// and converted to picoseconds per inch; a value of another dimension throws
			// InvalidCastException.
			if (value.DimUnit.Dimension != Dimension.PropagationDelay)
			{
				throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.PropagationDelay));
			}
			return new PropagationDelayPicosecondPerInchValue(value.ConvertTo((DimUnitId)PropagationDelayUnit.PicosecondPerInch).Value);
		}
		/// <summary>
		/// Widening to PropagationDelayValue keeps the number and tags it with PicosecondPerInch,
		/// so no conversion happens.
		/// </summary>
		public static implicit operator PropagationDelayValue(PropagationDelayPicosecondPerInchValue value)
		{
			return new PropagationDelayValue(value.Value, value.Unit);
		}

		public static implicit operator PropagationDelayPicosecondPerInchValue(PropagationDelayValue value)
		{
			// The reverse direction converts first, so a PropagationDelayValue in SecondPerMetre
			// becomes its equivalent in picoseconds per inch; because the cast is implicit, this
			// conversion runs silently on assignment.
			return new PropagationDelayPicosecondPerInchValue(value.ConvertTo(PropagationDelayUnit.PicosecondPerInch).Value);
		}

		public static implicit operator double(PropagationDelayPicosecondPerInchValue value)
		{
			// Both double conversions are implicit and carry the bare number: 12.5 becomes 12.5
			// ps/in, and reading a value as double yields picoseconds per inch with no unit check.
			return value.Value;
		}

		public static implicit operator PropagationDelayPicosecondPerInchValue(double value)
		{
			return new PropagationDelayPicosecondPerInchValue(value);
		}

		#endregion

		#region Comparison Operators

		public static bool operator ==(PropagationDelayPicosecondPerInchValue left, PropagationDelayPicosecondPerInchValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(PropagationDelayPicosecondPerInchValue left, PropagationDelayPicosecondPerInchValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(PropagationDelayPicosecondPerInchValue left, PropagationDelayPicosecondPerInchValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(PropagationDelayPicosecondPerInchValue left, PropagationDelayPicosecondPerInchValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(PropagationDelayPicosecondPerInchValue left, PropagationDelayPicosecondPerInchValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(PropagationDelayPicosecondPerInchValue left, PropagationDelayPicosecondPerInchValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		#endregion Comparison Operators

		#region Unary Arithmetic Operators
		public static PropagationDelayPicosecondPerInchValue operator -(PropagationDelayPicosecondPerInchValue dv)
		{
			// Negation and scaling work on the stored number directly because the unit cannot
			// change: 3 ps/in times 2 gives 6 ps/in.
			return new PropagationDelayPicosecondPerInchValue(-(dv.Value));
		}
		#endregion Unary Arithmetic Operators

		#region Binary Arithmetic Operators

		public static PropagationDelayPicosecondPerInchValue operator +(PropagationDelayPicosecondPerInchValue left, PropagationDelayPicosecondPerInchValue right)
		{
			// Sum and difference go through DimValue and back through the explicit cast, which
			// converts whatever unit DimValue returns to picoseconds per inch and rejects any
			// other dimension.
			return (PropagationDelayPicosecondPerInchValue)((DimValue)left + (DimValue)right);
		}

		public static PropagationDelayPicosecondPerInchValue operator -(PropagationDelayPicosecondPerInchValue left, PropagationDelayPicosecondPerInchValue right)
		{
			return (PropagationDelayPicosecondPerInchValue)((DimValue)left - (DimValue)right);
		}

		public static PropagationDelayPicosecondPerInchValue operator *(PropagationDelayPicosecondPerInchValue left, double right)
		{
			return new PropagationDelayPicosecondPerInchValue(left.Value * right);
		}

		public static PropagationDelayPicosecondPerInchValue operator *(double left, PropagationDelayPicosecondPerInchValue right)
		{
			return new PropagationDelayPicosecondPerInchValue(left * right.Value);
		}

		/// <summary>
		/// Products and quotients with other dimensioned values may have a different dimension, so
		/// they stay DimValue.
		/// </summary>
		public static DimValue operator *(PropagationDelayPicosecondPerInchValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		public static PropagationDelayPicosecondPerInchValue operator /(PropagationDelayPicosecondPerInchValue left, double right)
		{
			// Division by a number builds a DimValue in the fixed unit and casts back, so the
			// cast's dimension check and conversion still apply.
			return (PropagationDelayPicosecondPerInchValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		public static DimValue operator /(double left, PropagationDelayPicosecondPerInchValue right)
		{
			// The number is made a dimensionless DimValue so the quotient carries the reciprocal
			// dimension.
			return (new DimValue(left, DimensionlessGeneralUnit.Instance.Id)) / (DimValue)right;
		}

		public static DimValue operator /(PropagationDelayPicosecondPerInchValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		public static bool TryParse(string s, out PropagationDelayPicosecondPerInchValue dv)
		{
			DimValue dimValue;
			// Parsing is pinned to the picoseconds-per-inch unit id, not to the dimension as in
			// deserialization; on failure dv is the default, with Value 0.
			bool result = DimValue.TryParse(s, PropagationDelayPicosecondPerInchUnit.Instance.Id, out dimValue);
			if (result)
			{
				dv = (PropagationDelayPicosecondPerInchValue)dimValue;
				return result;
			}
			dv = default(PropagationDelayPicosecondPerInchValue);
			return result;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PropagationDelayPicosecondPerInchValue dv)
		{
			DimValue dimValue;
			bool result = DimValue.TryParse(s, provider, preferences, PropagationDelayPicosecondPerInchUnit.Instance.Id, out dimValue);
			if (result)
			{
				dv = (PropagationDelayPicosecondPerInchValue)dimValue;
				return result;
			}
			dv = default(PropagationDelayPicosecondPerInchValue);
			return result;
		}

		public static PropagationDelayPicosecondPerInchValue Parse(string s)
		{
			// Failures from DimValue.Parse or from the explicit cast propagate as exceptions.
			return (PropagationDelayPicosecondPerInchValue)DimValue.Parse(s, PropagationDelayPicosecondPerInchUnit.Instance.Id);
		}

		public static PropagationDelayPicosecondPerInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (PropagationDelayPicosecondPerInchValue)DimValue.Parse(s, PropagationDelayPicosecondPerInchUnit.Instance.Id, provider, preferences);
		}
		#endregion Binary Arithmetic Operators

		#region constructors

		/// <summary>
		/// The number is taken to be in picoseconds per inch, with no validation.
		/// </summary>
		public PropagationDelayPicosecondPerInchValue(double value)
			: this()
		{
			Value = value;
		}

		public PropagationDelayPicosecondPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
			: this()
		{
			DimValue dimValue = DimValue.Parse(s, (DimUnitId)PropagationDelayUnit.PicosecondPerInch, provider, preferences);
			// The parsed value is converted again to picoseconds per inch so only the number needs
			// storing; a parse failure throws from the constructor.
			Value = dimValue.ConvertTo((DimUnitId)PropagationDelayUnit.PicosecondPerInch).Value;

		}
		#endregion constructors

		#region properties
		public double Value { get; set; }
		/// <summary>
		/// The unit is a constant, which leaves Value as the struct's only state; it is also the
		/// unit that the casts to DimUnitId hand to DimValue.
		/// </summary>
		public PropagationDelayUnit Unit { get { return PropagationDelayUnit.PicosecondPerInch; } }
		DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
		IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }
		#endregion

		#region methods

		public PropagationDelayPicosecondPerInchValue Abs()
		{
			return new PropagationDelayPicosecondPerInchValue(Math.Abs(Value));
		}

		/// <summary>
		/// The return type is PropagationDelayValue because the standard unit may differ from
		/// picoseconds per inch; when it does, the value is converted to SecondPerMetre.
		/// </summary>
		public PropagationDelayValue ToStandardUnit()
		{
			if (((IDimValue)this).DimUnit.IsStandard)
			{
				return (PropagationDelayValue)this;
			}
			else
			{
				return (PropagationDelayValue)DimUnitConverter.Convert(this, (DimUnitId)PropagationDelayUnit.SecondPerMetre);
			}
		}

		public PropagationDelayValue ConvertTo(PropagationDelayUnit unit)
		{
			// Results are returned as PropagationDelayValue, which can hold any delay unit,
			// whereas this struct can hold only one.
			return (PropagationDelayValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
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
			// With a fixed unit there is nothing to choose, so preferredSystem is ignored and the
			// value is returned unchanged.
			return this;
		}

		public int CompareTo(object other)
		{
			// Arguments that are not IDimValue, null included, compare as equal; otherwise the
			// DimValue operators decide, with 0 when neither < nor > holds.
			if (!(other is IDimValue))
			{
				return 0;
			}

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
			return ((DimValue)this).Equals(obj);
		}
		public override int GetHashCode()
		{
			return ((DimValue)this).GetHashCode();
		}

		public override string ToString()
		{
			// Every ToString overload here passes true as DimValue's trailing flag, unlike
			// ElectricResistancePerUnitLengthValue, which passes false or no flag.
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
			return ((DimValue)this).ToInvariantAsIsString();
		}

		/// <summary>
		/// Serialized under the name Value as invariant text that includes the unit.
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
				// Deserialization accepts any propagation-delay unit by parsing against the
				// dimension and then converting to picoseconds per inch, so data written in
				// another delay unit still loads.
				DimValue dimValue = DimValue.Parse(value, Dimension.PropagationDelay, CultureInfo.InvariantCulture, null);
				Value = dimValue.ConvertTo((DimUnitId)PropagationDelayUnit.PicosecondPerInch).Value;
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
			// Returns the number in picoseconds per inch; the provider is not used.
			return this.Value;
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(PropagationDelayValue))
			{
				return (PropagationDelayValue)this;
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
			// Other requested types are looked up in DimUnitRepository.UnitsByType. A type
			// registered for a propagation-delay unit is built via Activator from the value
			// converted to that unit, and anything else throws NotSupportedException.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out u))
			{
				if (u.Dimension == Dimension.PropagationDelay)
				{
					return (Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, u.Id).Value));
				}
			}

			throw new NotSupportedException();
		}
		#endregion

	}
}
