/*
 * Represents a capacitance per length fixed in picofarads per inch, storing just one double and
 * relying on DimValue for anything that involves units. Casts, parsing, comparison, addition,
 * subtraction, equality and formatting all widen to DimValue and come back through a
 * dimension-checked explicit cast that rescales into picofarads per inch. DimUnitConverter handles
 * conversion to other units and DimUnitRepository supplies unit metadata. Serialization stores an
 * invariant string and, on load, parses and rescales it.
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
	/// The unit is not a field: the Unit getter supplies it, so only the number is copied, compared
	/// after widening, or lost on default.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(ElectricCapacitancePerUnitLengthPicofaradPerInchValueTypeConverter))]
	public struct ElectricCapacitancePerUnitLengthPicofaradPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region Implicit Operators
		/// <summary>
		/// The single place where the number is joined with the picofarad-per-inch unit id;
		/// comparisons, arithmetic and formatting below all rely on it.
		/// </summary>
		public static implicit operator DimValue(ElectricCapacitancePerUnitLengthPicofaradPerInchValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Throws InvalidCastException when the DimValue belongs to another dimension;
		/// same-dimension values in any unit are first converted to picofarads per inch, then their
		/// number is kept.
		/// </summary>
		public static explicit operator ElectricCapacitancePerUnitLengthPicofaradPerInchValue(DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.ElectricCapacitancePerUnitLength)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCapacitancePerUnitLength));

			return new ElectricCapacitancePerUnitLengthPicofaradPerInchValue(value.ConvertTo((DimUnitId)ElectricCapacitancePerUnitLengthUnit.PicofaradPerInch).Value);
		}

		/// <summary>
		/// No rescaling: the general value receives this number together with the fixed unit.
		/// </summary>
		public static implicit operator ElectricCapacitancePerUnitLengthValue(ElectricCapacitancePerUnitLengthPicofaradPerInchValue value)
		{
			return new ElectricCapacitancePerUnitLengthValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Rescales silently via ConvertTo, so a general value in some other unit arrives here
		/// expressed in picofarads per inch.
		/// </summary>
		public static implicit operator ElectricCapacitancePerUnitLengthPicofaradPerInchValue(ElectricCapacitancePerUnitLengthValue value)
		{
			return new ElectricCapacitancePerUnitLengthPicofaradPerInchValue(value.ConvertTo(ElectricCapacitancePerUnitLengthUnit.PicofaradPerInch).Value);
		}

		/// <summary>
		/// These casts move bare numbers only: 7.5 becomes 7.5 picofarads per inch and back, and
		/// nothing checks the unit a double was meant to have.
		/// </summary>
		public static implicit operator double(ElectricCapacitancePerUnitLengthPicofaradPerInchValue value)
		{
			return value.Value;
		}

		public static implicit operator ElectricCapacitancePerUnitLengthPicofaradPerInchValue(double value)
		{
			return new ElectricCapacitancePerUnitLengthPicofaradPerInchValue(value);
		}

		#endregion

		#region Boolean Operators

		/// <summary>
		/// Each comparison widens both operands and defers to DimValue, which here always sees two
		/// values in the same unit.
		/// </summary>
		public static bool operator ==(ElectricCapacitancePerUnitLengthPicofaradPerInchValue left, ElectricCapacitancePerUnitLengthPicofaradPerInchValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(ElectricCapacitancePerUnitLengthPicofaradPerInchValue left, ElectricCapacitancePerUnitLengthPicofaradPerInchValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(ElectricCapacitancePerUnitLengthPicofaradPerInchValue left, ElectricCapacitancePerUnitLengthPicofaradPerInchValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(ElectricCapacitancePerUnitLengthPicofaradPerInchValue left, ElectricCapacitancePerUnitLengthPicofaradPerInchValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(ElectricCapacitancePerUnitLengthPicofaradPerInchValue left, ElectricCapacitancePerUnitLengthPicofaradPerInchValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(ElectricCapacitancePerUnitLengthPicofaradPerInchValue left, ElectricCapacitancePerUnitLengthPicofaradPerInchValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		#endregion

		#region Arithmetic Operators

		/// <summary>
		/// Unary minus works on Value alone.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthPicofaradPerInchValue operator -(ElectricCapacitancePerUnitLengthPicofaradPerInchValue dv)
		{
			return new ElectricCapacitancePerUnitLengthPicofaradPerInchValue(-dv.Value);
		}

		/// <summary>
		/// Addition and subtraction run in DimValue and return through the explicit cast, which
		/// checks the dimension and rescales to picofarads per inch.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthPicofaradPerInchValue operator +(ElectricCapacitancePerUnitLengthPicofaradPerInchValue left, ElectricCapacitancePerUnitLengthPicofaradPerInchValue right)
		{
			return (ElectricCapacitancePerUnitLengthPicofaradPerInchValue)((DimValue)left + (DimValue)right);
		}

		public static ElectricCapacitancePerUnitLengthPicofaradPerInchValue operator -(ElectricCapacitancePerUnitLengthPicofaradPerInchValue left, ElectricCapacitancePerUnitLengthPicofaradPerInchValue right)
		{
			return (ElectricCapacitancePerUnitLengthPicofaradPerInchValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// A plain factor scales Value in place: 2 picofarads per inch times 3 gives a Value of 6.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthPicofaradPerInchValue operator *(ElectricCapacitancePerUnitLengthPicofaradPerInchValue left, double right)
		{
			return new ElectricCapacitancePerUnitLengthPicofaradPerInchValue(left.Value * right);
		}

		public static ElectricCapacitancePerUnitLengthPicofaradPerInchValue operator *(double left, ElectricCapacitancePerUnitLengthPicofaradPerInchValue right)
		{
			return new ElectricCapacitancePerUnitLengthPicofaradPerInchValue(left * right.Value);
		}

		/// <summary>
		/// Kept as DimValue because the product with an arbitrary DimValue may have a different
		/// dimension.
		/// </summary>
		public static DimValue operator *(ElectricCapacitancePerUnitLengthPicofaradPerInchValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// Built as a DimValue and returned via the explicit cast; dividing by zero follows double
		/// rules, giving infinity or, for 0 / 0, NaN.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthPicofaradPerInchValue operator /(ElectricCapacitancePerUnitLengthPicofaradPerInchValue left, double right)
		{
			return (ElectricCapacitancePerUnitLengthPicofaradPerInchValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// Dividing a number by this value goes through a dimensionless DimValue, and DimValue
		/// division decides the resulting unit.
		/// </summary>
		public static DimValue operator /(double left, ElectricCapacitancePerUnitLengthPicofaradPerInchValue right)
		{
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(ElectricCapacitancePerUnitLengthPicofaradPerInchValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		#endregion

		#region Static Methods
		/// <summary>
		/// A false return leaves dv at default, which is indistinguishable from zero picofarads per
		/// inch; a true return still runs the explicit cast with its dimension test.
		/// </summary>
		public static bool TryParse(string s, out ElectricCapacitancePerUnitLengthPicofaradPerInchValue dv)
		{
			DimValue value;
			var result = DimValue.TryParse(s, ElectricCapacitancePerUnitLengthPicofaradPerInchUnit.Instance.Id, out value);
			if (result == true)
				dv = (ElectricCapacitancePerUnitLengthPicofaradPerInchValue)value;
			else
				dv = default(ElectricCapacitancePerUnitLengthPicofaradPerInchValue);

			return result;
		}

		/// <summary>
		/// The provider and preferences go to DimValue.TryParse, whose parameter order is not the
		/// same as DimValue.Parse's.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitancePerUnitLengthPicofaradPerInchValue dv)
		{
			DimValue value;
			var result = DimValue.TryParse(s, provider, preferences, ElectricCapacitancePerUnitLengthPicofaradPerInchUnit.Instance.Id, out value);
			if (result == true)
				dv = (ElectricCapacitancePerUnitLengthPicofaradPerInchValue)value;
			else
				dv = default(ElectricCapacitancePerUnitLengthPicofaradPerInchValue);

			return result;
		}

		/// <summary>
		/// The unit id given is the default for the text; failures in DimValue.Parse or the
		/// explicit cast propagate to the caller.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthPicofaradPerInchValue Parse(string s)
		{
			return (ElectricCapacitancePerUnitLengthPicofaradPerInchValue)DimValue.Parse(s, ElectricCapacitancePerUnitLengthPicofaradPerInchUnit.Instance.Id);
		}

		public static ElectricCapacitancePerUnitLengthPicofaradPerInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (ElectricCapacitancePerUnitLengthPicofaradPerInchValue)DimValue.Parse(s, ElectricCapacitancePerUnitLengthPicofaradPerInchUnit.Instance.Id, provider, preferences);
		}

		#endregion
		
		#region Members and Constructors


		/// <summary>
		/// Same as default(ElectricCapacitancePerUnitLengthPicofaradPerInchValue), since both hold
		/// 0.
		/// </summary>
		public static readonly ElectricCapacitancePerUnitLengthPicofaradPerInchValue Zero = new ElectricCapacitancePerUnitLengthPicofaradPerInchValue(0);

		/// <summary>
		/// this() zero-fills the struct before the auto-property setter is used; no range check is
		/// made, so NaN and infinities are stored as given.
		/// </summary>
		public ElectricCapacitancePerUnitLengthPicofaradPerInchValue(double value)
			: this()
		{
			Value = value;
		}

		/// <summary>
		/// Text is parsed with picofarads per inch as the default unit, then ConvertTo rescales
		/// whatever unit the text named into picofarads per inch before the number is kept.
		/// </summary>
		public ElectricCapacitancePerUnitLengthPicofaradPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
			: this()
		{
			var dv = DimValue.Parse(s, (DimUnitId)ElectricCapacitancePerUnitLengthUnit.PicofaradPerInch, provider, preferences);
			Value = dv.ConvertTo((DimUnitId)ElectricCapacitancePerUnitLengthUnit.PicofaradPerInch).Value;
		}

		/// <summary>
		/// Mutable, so assigning it changes only the struct copy it is called on.
		/// </summary>
		public double Value { get; set; }

		public ElectricCapacitancePerUnitLengthUnit Unit { get { return ElectricCapacitancePerUnitLengthUnit.PicofaradPerInch; } }

		DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }

		/// <summary>
		/// Each access fetches the unit from DimUnitRepository; nothing is cached here.
		/// </summary>
		IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

		#endregion

		#region Methods
		public ElectricCapacitancePerUnitLengthPicofaradPerInchValue Abs()
		{
			return new ElectricCapacitancePerUnitLengthPicofaradPerInchValue(Math.Abs(Value));
		}

		/// <summary>
		/// Returns the value unchanged when the repository flags this unit as standard, else
		/// converts to farads per metre via DimUnitConverter.
		/// </summary>
		public ElectricCapacitancePerUnitLengthValue ToStandardUnit()
		{
			if (((IDimValue)this).DimUnit.IsStandard)
				return (ElectricCapacitancePerUnitLengthValue)this;

			return (ElectricCapacitancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricCapacitancePerUnitLengthUnit.FaradPerMetre);
		}

		/// <summary>
		/// Typed as the general value because the requested unit is known only at run time.
		/// </summary>
		public ElectricCapacitancePerUnitLengthValue ConvertTo(ElectricCapacitancePerUnitLengthUnit unit)
		{
			return (ElectricCapacitancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		}

		/// <summary>
		/// Decided from the unit ids alone, whatever Value holds.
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
		/// The preferred unit system is ignored and this value is returned boxed as it stands.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			return this;
		}

		/// <summary>
		/// Null or a non-IDimValue gives 0; other values are wrapped as DimValue for the
		/// comparison, and NaN, being neither less nor greater, also gives 0.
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
		/// Both Equals and GetHashCode defer to DimValue, so equal values hash alike.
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
		/// Each formatting overload widens to DimValue, passes its arguments along, and adds true
		/// as the final argument.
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
		/// Used by SerValue to write the serialized text.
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
		/// Resolves to ToString(IFormatProvider, IDimPreferences) with no preferences.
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
		/// Returns the stored number in picofarads per inch, unconverted.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider)
		{
			return Value;
		}

		/// <summary>
		/// Tried in order: the general type, double, DimValue, IDimValue (answered with a
		/// DimValue), then any type DimUnitRepository.UnitsByType maps to this dimension, created
		/// by Activator from the converted number and so needing a one-double constructor;
		/// otherwise NotSupportedException.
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
		/// Data contracts serialize this private string, named Value, in place of the double.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get { return ToInvariantAsIsString(); }
			set
			{
				// The stored text must parse in this dimension under the invariant culture; the
				// result is rescaled so a string in another unit of the dimension loads as
				// picofarads per inch.
				var v = DimValue.Parse(value, Dimension.ElectricCapacitancePerUnitLength, CultureInfo.InvariantCulture, null);
				Value = v.ConvertTo((DimUnitId)ElectricCapacitancePerUnitLengthUnit.PicofaradPerInch).Value;
			}
		}
		#endregion
	}
}
