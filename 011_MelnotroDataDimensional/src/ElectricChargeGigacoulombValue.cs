/*
 * Holds an electric charge as a single double that is always read in gigacoulombs; the unit is
 * fixed by the type rather than stored. Comparisons, addition, subtraction, parsing, equality,
 * hashing and text output all go through DimValue, which pairs the number with the gigacoulomb
 * unit. Results come back through the explicit DimValue cast, which checks the dimension and
 * rescales to gigacoulombs. Negation, Abs and multiplication by a double work on Value directly.
 * Serialization stores an invariant string under the member name Value and reads it back through
 * the same parse-and-rescale path.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;

using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Gigacoulomb value, a gigacoulomb is the derived unit of electric charge in the International System of Units (SI). 
	/// <para />
	/// Wiki: <a href="http://en.wikipedia.org/wiki/Coulomb">http://en.wikipedia.org/wiki/Coulomb</a>
	/// <para />
	/// Base units used in this ElectricChargeGigacoulombValue: C ([C], Coulomb) [A][s]
	/// </summary>
	[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
	[System.ComponentModel.TypeConverterAttribute(typeof(Melnotro.Data.Dimensional.TypeConverters.ElectricChargeGigacoulombValueTypeConverter))]
	[Serializable]
	public struct ElectricChargeGigacoulombValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region conversion operators
		
		// from this
		public static implicit operator DimValue(ElectricChargeGigacoulombValue value) { return new DimValue(value.Value, value.Unit); }
		
		// to this
		public static explicit operator ElectricChargeGigacoulombValue(DimValue value)
		{
			// Only the dimension is checked, not the unit, so any charge unit passes and is
			// rescaled below. A DimValue of another dimension throws InvalidCastException with the
			// IncompatibleUnits message.
			if (value.DimUnit.Dimension != Dimension.ElectricCharge)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCharge));
		
			// ConvertTo rescales into gigacoulombs, so a DimValue of 2,000,000,000 coulombs
			// becomes Value 2.
			return new ElectricChargeGigacoulombValue(value.ConvertTo(ElectricChargeUnit.Gigacoulomb).Value);
		}
		
		/// <summary>
		/// This conversion is implicit and has no dimension check, because an ElectricChargeValue
		/// is already a charge. It only rescales, so 500 megacoulombs becomes 0.5.
		/// </summary>
		public static implicit operator ElectricChargeGigacoulombValue(ElectricChargeValue value) { return new ElectricChargeGigacoulombValue(value.ConvertTo(ElectricChargeUnit.Gigacoulomb).Value); }
		
		// from this
		public static implicit operator ElectricChargeValue(ElectricChargeGigacoulombValue value) { return new ElectricChargeValue(value.Value, value.Unit); }
		
		// implicit API: implicit conversion to/from double
		public static implicit operator double(ElectricChargeGigacoulombValue value) { return value.Value; }
		/// <summary>
		/// The double is taken as gigacoulombs with no scaling, so assigning 3.0 yields 3 GC. The
		/// opposite conversion above likewise drops the unit and hands back the raw gigacoulomb
		/// number.
		/// </summary>
		public static implicit operator ElectricChargeGigacoulombValue(double value) { return new ElectricChargeGigacoulombValue(value); }
		#endregion conversion operators
		
		#region arithmetic operators
		/// <summary>
		/// Equality and ordering compare the DimValue forms, so DimValue's comparison rules apply
		/// here rather than a direct comparison of the two Value fields.
		/// </summary>
		public static bool operator == (ElectricChargeGigacoulombValue left, ElectricChargeGigacoulombValue right) { return (DimValue)left == (DimValue)right; }
		public static bool operator != (ElectricChargeGigacoulombValue left, ElectricChargeGigacoulombValue right) { return (DimValue)left != (DimValue)right; }
		public static bool operator < (ElectricChargeGigacoulombValue left, ElectricChargeGigacoulombValue right) { return (DimValue)left < (DimValue)right; }
		public static bool operator <= (ElectricChargeGigacoulombValue left, ElectricChargeGigacoulombValue right) { return (DimValue)left <= (DimValue)right; }
		public static bool operator > (ElectricChargeGigacoulombValue left, ElectricChargeGigacoulombValue right) { return (DimValue)left > (DimValue)right; }
		public static bool operator >= (ElectricChargeGigacoulombValue left, ElectricChargeGigacoulombValue right) { return (DimValue)left >= (DimValue)right; }
		
		public static ElectricChargeGigacoulombValue operator -(ElectricChargeGigacoulombValue dv) { return new ElectricChargeGigacoulombValue(-dv.Value); }
		/// <summary>
		/// The sum or difference is computed as a DimValue and cast back. That re-checks the
		/// dimension and rescales to gigacoulombs if DimValue returns the result in another unit.
		/// </summary>
		public static ElectricChargeGigacoulombValue operator +(ElectricChargeGigacoulombValue left, ElectricChargeGigacoulombValue right) { return (ElectricChargeGigacoulombValue)((DimValue)left + (DimValue)right); }
		public static ElectricChargeGigacoulombValue operator -(ElectricChargeGigacoulombValue left, ElectricChargeGigacoulombValue right) { return (ElectricChargeGigacoulombValue)((DimValue)left - (DimValue)right); }
		
		/// <summary>
		/// Scaling by a plain number stays in gigacoulombs and bypasses DimValue: 4 GC * 2.5 gives
		/// Value 10.
		/// </summary>
		public static ElectricChargeGigacoulombValue operator *(ElectricChargeGigacoulombValue left, double right) { return new ElectricChargeGigacoulombValue(left.Value * right); }
		public static ElectricChargeGigacoulombValue operator *(double left, ElectricChargeGigacoulombValue right) { return new ElectricChargeGigacoulombValue(left * right.Value); }
		public static DimValue operator *(ElectricChargeGigacoulombValue left, DimValue right) { return (DimValue)left * right; }
		
		/// <summary>
		/// Unlike multiplication, division by a double goes through DimValue and the checked cast,
		/// so 10 GC / 4 gives 2.5 GC. A zero divisor yields an infinite or NaN Value before the
		/// cast.
		/// </summary>
		public static ElectricChargeGigacoulombValue operator /(ElectricChargeGigacoulombValue left, double right) { return (ElectricChargeGigacoulombValue)new DimValue(left.Value / right, left.Unit); }
		/// <summary>
		/// A number divided by a charge is not a charge. The dimensionless numerator is therefore
		/// divided as a DimValue and returned without casting back.
		/// </summary>
		public static DimValue operator /(double left, ElectricChargeGigacoulombValue right) { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }
		public static DimValue operator /(ElectricChargeGigacoulombValue left, DimValue right) { return (DimValue)left / right; }
		#endregion
		
		#region parsing
		/// <summary>
		/// Parses with gigacoulombs as the default unit. If the parse fails, it returns false and
		/// sets dv to the default, which is zero. If the parse succeeds but yields a non-charge
		/// dimension, the checked cast throws InvalidCastException instead of returning false.
		/// </summary>
		public static bool TryParse(string s, out ElectricChargeGigacoulombValue dv)
		{
			DimValue tmp;
			if (DimValue.TryParse(s, ElectricChargeGigacoulombUnit.Instance.Id, out tmp))
			{
				dv = (ElectricChargeGigacoulombValue)tmp;
				return true;
			}
			dv = default(ElectricChargeGigacoulombValue);
			return false;
		}
		
		/// <summary>
		/// Same flow as the overload above, but the culture and IDimPreferences are handed to
		/// DimValue.TryParse.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricChargeGigacoulombValue dv)
		{
			DimValue tmp;
			if (DimValue.TryParse(s, provider, preferences, ElectricChargeGigacoulombUnit.Instance.Id, out tmp))
			{
				dv = (ElectricChargeGigacoulombValue)tmp;
				return true;
			}
			dv = default(ElectricChargeGigacoulombValue);
			return false;
		}
		
		/// <summary>
		/// Parse throws where TryParse would return false. Both results pass through the
		/// dimension-checked cast.
		/// </summary>
		public static ElectricChargeGigacoulombValue Parse(string s) { return (ElectricChargeGigacoulombValue)DimValue.Parse(s, ElectricChargeGigacoulombUnit.Instance.Id); }
		public static ElectricChargeGigacoulombValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) { return (ElectricChargeGigacoulombValue)DimValue.Parse(s, ElectricChargeGigacoulombUnit.Instance.Id, provider, preferences); }
		#region ctors
		public ElectricChargeGigacoulombValue(double value)
		{
			Value = value;
		}
		
		/// <summary>
		/// Parses the same way as Parse but then rescales with ConvertTo instead of the cast. This
		/// skips the cast's own dimension check, so a non-charge string is left to
		/// DimValue.ConvertTo.
		/// </summary>
		public ElectricChargeGigacoulombValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			DimValue tmp = DimValue.Parse(s, (DimUnitId)ElectricChargeUnit.Gigacoulomb, provider, preferences);			
			Value = tmp.ConvertTo(ElectricChargeUnit.Gigacoulomb).Value;
		}
		#endregion
		
		#endregion parsing
		#region explicit API
		/// <summary>
		/// Value is the only stored state, so default(ElectricChargeGigacoulombValue) holds 0 and
		/// compares equal to Zero.
		/// </summary>
		public double Value { get; set; }
		public ElectricChargeUnit Unit { get { return ElectricChargeUnit.Gigacoulomb; } }
		
		DimUnitId IDimValue.DimUnitId { get { return Unit; } }
		/// <summary>
		/// Looked up in DimUnitRepository on every access rather than kept in the struct.
		/// </summary>
		IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[Unit]; } }
		#endregion
		
		#region prefixes
		public ElectricChargeGigacoulombValue Abs() { return new ElectricChargeGigacoulombValue(Math.Abs(Value)); }
		#endregion
		#region converions
		/// <summary>
		/// If the repository marks gigacoulomb as standard, the value is cast as is. Otherwise it
		/// is converted to coulombs, so 1.5 GC gives 1,500,000,000 C.
		/// </summary>
		public ElectricChargeValue ToStandardUnit() { return (this as IDimValue).DimUnit.IsStandard ? (ElectricChargeValue)this : (ElectricChargeValue)DimUnitConverter.Convert(this, ElectricChargeUnit.Coulomb); }
		public ElectricChargeValue ConvertTo(ElectricChargeUnit unit) { return (ElectricChargeValue)DimUnitConverter.Convert(this, unit); }
		public bool CanConvertTo(DimUnitId dimUnitId) { return DimUnitConverter.CanConvert(Unit, dimUnitId); }
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) { return DimUnitConverter.Convert(this, dimUnitId); }
		/// <summary>
		/// Ignores preferredSystem and keeps gigacoulombs.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) { return this; }
		#endregion
		
		#region object/value operations
		/// <summary>
		/// An argument that is not an IDimValue, null included, compares as equal and returns 0
		/// rather than throwing. Otherwise it is wrapped in a DimValue and ordered with &lt; and
		/// &gt;, and 0 is returned when neither holds.
		/// </summary>
		public int CompareTo(object other)
		{
			var otherDimValue = other as IDimValue;
			if (otherDimValue == null) { return 0; }
			
			var otherDv = new DimValue(otherDimValue);			
			
			if (this < otherDv)
				return -1;
				
			if (this > otherDv)
				return 1;
				
			return 0;
		}
		
		public static readonly ElectricChargeGigacoulombValue Zero = new ElectricChargeGigacoulombValue(0.0);
		
		/// <summary>
		/// Equals and GetHashCode both delegate to DimValue, so hashing follows the same notion of
		/// equality.
		/// </summary>
		public override bool Equals(object obj) { return ((DimValue)this).Equals(obj); }
		public override int GetHashCode() { return ((DimValue)this).GetHashCode(); }
		public override string ToString() { return ((DimValue)this).ToString(true); }
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null) { return ((DimValue)this).ToString(provider, preferences, true); }
		public string ToString(string format) { return ((DimValue)this).ToString(format, true); }
		public string ToString(string format, IFormatProvider provider) { return ((DimValue)this).ToString(format, provider, true); }
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) { return ((DimValue)this).ToString(format, provider, preferences, true); }
		/// <summary>
		/// The serializer getter below uses this culture-independent text.
		/// </summary>
		public string ToInvariantAsIsString() { return ((DimValue)this).ToInvariantAsIsString(); }
		#endregion
		
		#region IConvertible
		TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }
		bool IConvertible.ToBoolean(IFormatProvider provider) { throw new NotSupportedException(); }
		byte IConvertible.ToByte(IFormatProvider provider) { throw new NotSupportedException(); }
		char IConvertible.ToChar(IFormatProvider provider) { throw new NotSupportedException(); }
		DateTime IConvertible.ToDateTime(IFormatProvider provider) { throw new NotSupportedException(); }
		decimal IConvertible.ToDecimal(IFormatProvider provider) { throw new NotSupportedException(); }
		short IConvertible.ToInt16(IFormatProvider provider) { throw new NotSupportedException(); }
		int IConvertible.ToInt32(IFormatProvider provider) { throw new NotSupportedException(); }
		long IConvertible.ToInt64(IFormatProvider provider) { throw new NotSupportedException(); }
		sbyte IConvertible.ToSByte(IFormatProvider provider) { throw new NotSupportedException(); }
		float IConvertible.ToSingle(IFormatProvider provider) { throw new NotSupportedException(); }
		string IConvertible.ToString(IFormatProvider provider) { return ToString(provider); }
		ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }
		uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }
		ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }
		/// <summary>
		/// Returns the raw gigacoulomb number, not a value in coulombs.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider) { return this.Value; }
		/// <summary>
		/// Tries targets in this order: ElectricChargeValue, double, DimValue or IDimValue, and
		/// finally any type registered in DimUnitRepository.UnitsByType for a charge unit.
		/// </summary>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof (ElectricChargeValue))
				return (ElectricChargeValue)this;
				
			if (conversionType == typeof (double))
				return ((IConvertible)this).ToDouble(provider);

			if (conversionType == typeof (DimValue) || conversionType == typeof (IDimValue))
				return (DimValue)this;

			IDimUnit dimUnit;
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.ElectricCharge)
			{
				// Activator builds the target from the single converted double, so that type needs
				// a public constructor taking a double, as this struct has. Converting 1 GC into a
				// megacoulomb value type passes 1000.
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
			}
			
			// Any other type, including a registered unit of another dimension, ends here.
			throw new NotSupportedException();
		}
		#endregion
		
		#region implicit serailization
		/// <summary>
		/// The serializer sees a string member named Value rather than the double property.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get { return ToInvariantAsIsString(); }
			set
			{
				// The text is parsed as electric charge in invariant culture and then rescaled, so
				// stored text in any charge unit loads as gigacoulombs.
				DimValue tmp = DimValue.Parse(value, Dimension.ElectricCharge, CultureInfo.InvariantCulture);
				Value = tmp.ConvertTo(ElectricChargeUnit.Gigacoulomb).Value;
			}
		}
		#endregion		
	}
}
