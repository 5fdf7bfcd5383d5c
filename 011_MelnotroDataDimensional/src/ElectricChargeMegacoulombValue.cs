/*
 * Represents an electric charge as a bare double that is always in megacoulombs; the unit comes
 * from the type and is never stored. Comparison, addition, subtraction, parsing, equality, hashing
 * and formatting are delegated to DimValue. Values come back through the explicit DimValue cast,
 * which rejects other dimensions and rescales to megacoulombs. Negation, Abs and multiplication by
 * a double act on Value alone. Data contract serialization writes the value as invariant text
 * under the name Value and reparses it on load.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;

using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Megacoulomb value, a megacoulomb is the derived unit of electric charge in the International System of Units (SI). 
	/// <para />
	/// Wiki: <a href="http://en.wikipedia.org/wiki/Coulomb">http://en.wikipedia.org/wiki/Coulomb</a>
	/// <para />
	/// Base units used in this ElectricChargeMegacoulombValue: C ([C], Coulomb) [A][s]
	/// </summary>
	[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
	[System.ComponentModel.TypeConverterAttribute(typeof(Melnotro.Data.Dimensional.TypeConverters.ElectricChargeMegacoulombValueTypeConverter))]
	[Serializable]
	public struct ElectricChargeMegacoulombValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region conversion operators
		
		// from this
		public static implicit operator DimValue(ElectricChargeMegacoulombValue value) { return new DimValue(value.Value, value.Unit); }
		
		// to this
		public static explicit operator ElectricChargeMegacoulombValue(DimValue value)
		{
			// The check is on dimension only. A kilocoulomb or coulomb DimValue passes and is
			// rescaled below, while any other dimension throws InvalidCastException built from the
			// IncompatibleUnits message.
			if (value.DimUnit.Dimension != Dimension.ElectricCharge)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCharge));
		
			// For example, a DimValue of 3,000,000 coulombs becomes Value 3 after ConvertTo.
			return new ElectricChargeMegacoulombValue(value.ConvertTo(ElectricChargeUnit.Megacoulomb).Value);
		}
		
		/// <summary>
		/// No dimension check is needed, because the source is already typed as a charge. The value
		/// is just rescaled, so 2 gigacoulombs becomes 2000.
		/// </summary>
		public static implicit operator ElectricChargeMegacoulombValue(ElectricChargeValue value) { return new ElectricChargeMegacoulombValue(value.ConvertTo(ElectricChargeUnit.Megacoulomb).Value); }
		
		// from this
		public static implicit operator ElectricChargeValue(ElectricChargeMegacoulombValue value) { return new ElectricChargeValue(value.Value, value.Unit); }
		
		// implicit API: implicit conversion to/from double
		public static implicit operator double(ElectricChargeMegacoulombValue value) { return value.Value; }
		/// <summary>
		/// No scaling takes place: a double 7 is read as 7 MC. The opposite conversion also returns
		/// the bare megacoulomb number, with the unit lost.
		/// </summary>
		public static implicit operator ElectricChargeMegacoulombValue(double value) { return new ElectricChargeMegacoulombValue(value); }
		#endregion conversion operators
		
		#region arithmetic operators
		/// <summary>
		/// All six comparisons convert both sides to DimValue, so their behaviour is the one
		/// DimValue defines and not a plain comparison of Value.
		/// </summary>
		public static bool operator == (ElectricChargeMegacoulombValue left, ElectricChargeMegacoulombValue right) { return (DimValue)left == (DimValue)right; }
		public static bool operator != (ElectricChargeMegacoulombValue left, ElectricChargeMegacoulombValue right) { return (DimValue)left != (DimValue)right; }
		public static bool operator < (ElectricChargeMegacoulombValue left, ElectricChargeMegacoulombValue right) { return (DimValue)left < (DimValue)right; }
		public static bool operator <= (ElectricChargeMegacoulombValue left, ElectricChargeMegacoulombValue right) { return (DimValue)left <= (DimValue)right; }
		public static bool operator > (ElectricChargeMegacoulombValue left, ElectricChargeMegacoulombValue right) { return (DimValue)left > (DimValue)right; }
		public static bool operator >= (ElectricChargeMegacoulombValue left, ElectricChargeMegacoulombValue right) { return (DimValue)left >= (DimValue)right; }
		
		public static ElectricChargeMegacoulombValue operator -(ElectricChargeMegacoulombValue dv) { return new ElectricChargeMegacoulombValue(-dv.Value); }
		/// <summary>
		/// Addition and subtraction are done in DimValue. Casting the result back re-checks the
		/// dimension and brings the result back to megacoulombs whatever unit DimValue produced.
		/// </summary>
		public static ElectricChargeMegacoulombValue operator +(ElectricChargeMegacoulombValue left, ElectricChargeMegacoulombValue right) { return (ElectricChargeMegacoulombValue)((DimValue)left + (DimValue)right); }
		public static ElectricChargeMegacoulombValue operator -(ElectricChargeMegacoulombValue left, ElectricChargeMegacoulombValue right) { return (ElectricChargeMegacoulombValue)((DimValue)left - (DimValue)right); }
		
		/// <summary>
		/// Multiplying by a plain number only scales Value: 2 MC * 3 gives Value 6, without going
		/// through DimValue.
		/// </summary>
		public static ElectricChargeMegacoulombValue operator *(ElectricChargeMegacoulombValue left, double right) { return new ElectricChargeMegacoulombValue(left.Value * right); }
		public static ElectricChargeMegacoulombValue operator *(double left, ElectricChargeMegacoulombValue right) { return new ElectricChargeMegacoulombValue(left * right.Value); }
		public static DimValue operator *(ElectricChargeMegacoulombValue left, DimValue right) { return (DimValue)left * right; }
		
		/// <summary>
		/// Division by a double is routed through DimValue and the checked cast, so 9 MC / 3 gives
		/// 3 MC. Dividing by zero gives an infinite or NaN Value before that cast.
		/// </summary>
		public static ElectricChargeMegacoulombValue operator /(ElectricChargeMegacoulombValue left, double right) { return (ElectricChargeMegacoulombValue)new DimValue(left.Value / right, left.Unit); }
		/// <summary>
		/// The quotient of a number by a charge is not a charge. It is left as a DimValue, built
		/// from a dimensionless numerator.
		/// </summary>
		public static DimValue operator /(double left, ElectricChargeMegacoulombValue right) { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }
		public static DimValue operator /(ElectricChargeMegacoulombValue left, DimValue right) { return (DimValue)left / right; }
		#endregion
		
		#region parsing
		/// <summary>
		/// A failed parse returns false and leaves dv at its default of zero. Text that parses to
		/// another dimension still reaches the checked cast, so it throws InvalidCastException
		/// rather than returning false.
		/// </summary>
		public static bool TryParse(string s, out ElectricChargeMegacoulombValue dv)
		{
			DimValue tmp;
			if (DimValue.TryParse(s, ElectricChargeMegacoulombUnit.Instance.Id, out tmp))
			{
				dv = (ElectricChargeMegacoulombValue)tmp;
				return true;
			}
			dv = default(ElectricChargeMegacoulombValue);
			return false;
		}
		
		/// <summary>
		/// Identical to the overload above, except that the format provider and IDimPreferences go
		/// to DimValue.TryParse.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricChargeMegacoulombValue dv)
		{
			DimValue tmp;
			if (DimValue.TryParse(s, provider, preferences, ElectricChargeMegacoulombUnit.Instance.Id, out tmp))
			{
				dv = (ElectricChargeMegacoulombValue)tmp;
				return true;
			}
			dv = default(ElectricChargeMegacoulombValue);
			return false;
		}
		
		/// <summary>
		/// Both overloads throw on bad text, since they use DimValue.Parse and then the checked
		/// cast.
		/// </summary>
		public static ElectricChargeMegacoulombValue Parse(string s) { return (ElectricChargeMegacoulombValue)DimValue.Parse(s, ElectricChargeMegacoulombUnit.Instance.Id); }
		public static ElectricChargeMegacoulombValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) { return (ElectricChargeMegacoulombValue)DimValue.Parse(s, ElectricChargeMegacoulombUnit.Instance.Id, provider, preferences); }
		#region ctors
		public ElectricChargeMegacoulombValue(double value)
		{
			Value = value;
		}
		
		/// <summary>
		/// Like Parse, this passes megacoulombs as the default unit, so the text resolves to
		/// electric charge before it is rescaled.
		/// </summary>
		public ElectricChargeMegacoulombValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			// The cast is not used here, so its explicit dimension check is skipped. Text of
			// another dimension is handled by whatever DimValue.ConvertTo does.
			DimValue tmp = DimValue.Parse(s, (DimUnitId)ElectricChargeUnit.Megacoulomb, provider, preferences);			
			Value = tmp.ConvertTo(ElectricChargeUnit.Megacoulomb).Value;
		}
		#endregion
		
		#endregion parsing
		#region explicit API
		/// <summary>
		/// The struct has no other stored field, so default(ElectricChargeMegacoulombValue) is 0 MC
		/// and compares equal to Zero.
		/// </summary>
		public double Value { get; set; }
		public ElectricChargeUnit Unit { get { return ElectricChargeUnit.Megacoulomb; } }
		
		DimUnitId IDimValue.DimUnitId { get { return Unit; } }
		/// <summary>
		/// The unit object is fetched from DimUnitRepository on each call instead of being held by
		/// the struct.
		/// </summary>
		IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[Unit]; } }
		#endregion
		
		#region prefixes
		public ElectricChargeMegacoulombValue Abs() { return new ElectricChargeMegacoulombValue(Math.Abs(Value)); }
		#endregion
		#region converions
		/// <summary>
		/// When megacoulomb is not the repository's standard unit, the value is converted to
		/// coulombs, so 0.25 MC gives 250,000 C. Otherwise it is cast unchanged.
		/// </summary>
		public ElectricChargeValue ToStandardUnit() { return (this as IDimValue).DimUnit.IsStandard ? (ElectricChargeValue)this : (ElectricChargeValue)DimUnitConverter.Convert(this, ElectricChargeUnit.Coulomb); }
		public ElectricChargeValue ConvertTo(ElectricChargeUnit unit) { return (ElectricChargeValue)DimUnitConverter.Convert(this, unit); }
		public bool CanConvertTo(DimUnitId dimUnitId) { return DimUnitConverter.CanConvert(Unit, dimUnitId); }
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) { return DimUnitConverter.Convert(this, dimUnitId); }
		/// <summary>
		/// preferredSystem is ignored, and the value always stays in megacoulombs.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) { return this; }
		#endregion
		
		#region object/value operations
		/// <summary>
		/// Objects that are not IDimValue, null among them, return 0 as if equal, and no exception
		/// is raised. IDimValue arguments are wrapped in a DimValue and ordered by the &lt; and
		/// &gt; tests, with 0 when neither is true.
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
		
		public static readonly ElectricChargeMegacoulombValue Zero = new ElectricChargeMegacoulombValue(0.0);
		
		/// <summary>
		/// Equality and hashing share DimValue's implementation, which keeps them consistent with
		/// each other.
		/// </summary>
		public override bool Equals(object obj) { return ((DimValue)this).Equals(obj); }
		public override int GetHashCode() { return ((DimValue)this).GetHashCode(); }
		public override string ToString() { return ((DimValue)this).ToString(true); }
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null) { return ((DimValue)this).ToString(provider, preferences, true); }
		public string ToString(string format) { return ((DimValue)this).ToString(format, true); }
		public string ToString(string format, IFormatProvider provider) { return ((DimValue)this).ToString(format, provider, true); }
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) { return ((DimValue)this).ToString(format, provider, preferences, true); }
		/// <summary>
		/// The SerValue getter below relies on this culture-independent text.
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
		/// Gives the megacoulomb number as stored, not coulombs.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider) { return this.Value; }
		/// <summary>
		/// Checks ElectricChargeValue first, then double, then DimValue or IDimValue, and last any
		/// type registered in DimUnitRepository.UnitsByType whose unit is an electric charge.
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
				// The registered type is created by Activator with one double argument in its own
				// unit, so it must have a public constructor taking a double. Asking for a
				// gigacoulomb value type from 500 MC passes 0.5.
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
			}
			
			// Unregistered types, and registered units of other dimensions, end up here.
			throw new NotSupportedException();
		}
		#endregion
		
		#region implicit serailization
		/// <summary>
		/// Serializers read and write this private string member under the name Value instead of
		/// the double property.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get { return ToInvariantAsIsString(); }
			set
			{
				// Because the text is parsed as any electric charge in invariant culture and then
				// converted, stored values written in other charge units still load correctly as
				// megacoulombs.
				DimValue tmp = DimValue.Parse(value, Dimension.ElectricCharge, CultureInfo.InvariantCulture);
				Value = tmp.ConvertTo(ElectricChargeUnit.Megacoulomb).Value;
			}
		}
		#endregion		
	}
}
