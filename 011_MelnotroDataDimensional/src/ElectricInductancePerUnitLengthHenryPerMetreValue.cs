/*
 * Holds a quantity of electric inductance per unit length as a single double that is always read
 * as henry per metre; the unit is not stored but reported as a constant. Most work is handed to
 * DimValue: the value is widened implicitly to a DimValue carrying the henry-per-metre unit id,
 * and DimValue does the comparing, adding, parsing, formatting and hashing. Results come back
 * through the explicit cast, which checks the dimension and rescales to henry per metre, because
 * the struct has nowhere to keep another unit. Implicit casts to and from
 * ElectricInductancePerUnitLengthValue and double connect it to the unit-carrying struct.
 * Data-contract serialization goes through a private string property rather than the double.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// <para>An alternative to the <see cref="ElectricInductancePerUnitLengthValue"/> that provides minimal memory footprint
	/// and faster operation by avoiding having to store the unit.
	/// </para>
	/// <para>To circumvent the lack of chainable implicit casting, the <see cref="ElectricInductancePerUnitLengthValue"/> of an instance
	/// can be obtained through <see cref="ToStandardUnit"/> and <see cref="ConvertTo"/> methods.</para>
	/// <para>All operations construct a new instance. It does not modify itself.</para>
	/// <para>There is no API for accessing the storage type. Use the <see cref="ElectricInductancePerUnitLengthValue.Value"/> property on <see cref="ElectricInductancePerUnitLengthValue"/> instead.</para>
	/// </summary>
	/// <remarks>If you wish to serialize an instance of <see cref="ElectricInductancePerUnitLengthHenryPerMetreValue"/>, consider using <see cref="DimValue"/> instead, as it is simpler to serialize and deserialize.</remarks>
	[Serializable]
	[DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(ElectricInductancePerUnitLengthHenryPerMetreValueTypeConverter))]
	public struct ElectricInductancePerUnitLengthHenryPerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region Additional Casts

		/// <inheritdoc cref="DimValue.op_Implicit(Melnotro.Data.Dimensional.DimValue)"/>
		public static implicit operator DimValue(ElectricInductancePerUnitLengthHenryPerMetreValue value)
		{
			// Pairs the scalar with the fixed henry-per-metre unit id; comparison, equality,
			// formatting and most arithmetic operators start by widening through this conversion.
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <inheritdoc cref="DimValue.op_Explicit(Melnotro.Data.Dimensional.DimValue)"/>
		public static explicit operator ElectricInductancePerUnitLengthHenryPerMetreValue(DimValue value)
		{
			// The dimension is checked before any conversion, so a DimValue from another dimension
			// raises InvalidCastException with a formatted message instead of reaching ConvertTo.
			if (value.DimUnit.Dimension != Dimension.ElectricInductancePerUnitLength)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductancePerUnitLength));
			// ConvertTo rescales whatever unit the DimValue holds into henry per metre and only
			// that scalar is kept; a DimValue already in henry per metre keeps its number
			// unchanged.
			return new ElectricInductancePerUnitLengthHenryPerMetreValue(value.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerMetre).Value);
		}

		/// <inheritdoc cref="ElectricInductancePerUnitLengthValue.op_Implicit(ElectricInductancePerUnitLengthHenryPerMetreValue)"/>
		public static implicit operator ElectricInductancePerUnitLengthValue(ElectricInductancePerUnitLengthHenryPerMetreValue value)
		{
			// No rescaling is needed: the scalar is already in henry per metre and is paired with
			// that unit.
			return new ElectricInductancePerUnitLengthValue(value.Value, value.Unit);
		}

		/// <inheritdoc cref="ElectricInductancePerUnitLengthValue.op_Implicit(ElectricInductancePerUnitLengthHenryPerMetreValue)"/>
		public static implicit operator ElectricInductancePerUnitLengthHenryPerMetreValue(ElectricInductancePerUnitLengthValue value)
		{
			// Because this is implicit, assigning a unit-carrying value here silently rescales it
			// to henry per metre and drops its original unit; converting back gives the same
			// quantity but in henry per metre.
			return new ElectricInductancePerUnitLengthHenryPerMetreValue(value.ConvertTo(ElectricInductancePerUnitLengthUnit.HenryPerMetre).Value);
		}

		/// <summary>Returns the scalar value.</summary>
		public static implicit operator double(ElectricInductancePerUnitLengthHenryPerMetreValue value)
		{
			// The number handed out is in henry per metre, with the unit dropped.
			return value.Value;
		}

		/// <summary>Converts scalar value to a temporary unit.</summary>
		public static implicit operator ElectricInductancePerUnitLengthHenryPerMetreValue(double value)
		{
			// The double is taken as henry per metre without any conversion, so assigning 2.5
			// yields 2.5 H/m.
			return new ElectricInductancePerUnitLengthHenryPerMetreValue(value);
		}

		#endregion


		#region Operators

		/// <inheritdoc cref="DimValue.op_Equality(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static bool operator ==(ElectricInductancePerUnitLengthHenryPerMetreValue left, ElectricInductancePerUnitLengthHenryPerMetreValue right) { return (DimValue)left == (DimValue)right; }

		/// <inheritdoc cref="DimValue.op_Inequality(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static bool operator !=(ElectricInductancePerUnitLengthHenryPerMetreValue left, ElectricInductancePerUnitLengthHenryPerMetreValue right) { return (DimValue)left != (DimValue)right; }

		/// <inheritdoc cref="DimValue.op_LessThan(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static bool operator <(ElectricInductancePerUnitLengthHenryPerMetreValue left, ElectricInductancePerUnitLengthHenryPerMetreValue right) { return (DimValue)left < (DimValue)right; }

		/// <inheritdoc cref="DimValue.op_LessThanOrEqual(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static bool operator <=(ElectricInductancePerUnitLengthHenryPerMetreValue left, ElectricInductancePerUnitLengthHenryPerMetreValue right) { return (DimValue)left <= (DimValue)right; }

		/// <inheritdoc cref="DimValue.op_GreaterThan(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static bool operator >(ElectricInductancePerUnitLengthHenryPerMetreValue left, ElectricInductancePerUnitLengthHenryPerMetreValue right) { return (DimValue)left > (DimValue)right; }

		/// <inheritdoc cref="DimValue.op_GreaterThanOrEqual(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static bool operator >=(ElectricInductancePerUnitLengthHenryPerMetreValue left, ElectricInductancePerUnitLengthHenryPerMetreValue right) { return (DimValue)left >= (DimValue)right; }

		/// <inheritdoc cref="DimValue.op_UnaryNegation(Melnotro.Data.Dimensional.DimValue)"/>
		public static ElectricInductancePerUnitLengthHenryPerMetreValue operator -(ElectricInductancePerUnitLengthHenryPerMetreValue dv) { return new ElectricInductancePerUnitLengthHenryPerMetreValue(-dv.Value); }

		/// <inheritdoc cref="DimValue.op_Addition(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static ElectricInductancePerUnitLengthHenryPerMetreValue operator +(ElectricInductancePerUnitLengthHenryPerMetreValue left, ElectricInductancePerUnitLengthHenryPerMetreValue right) { return (ElectricInductancePerUnitLengthHenryPerMetreValue)((DimValue)left + (DimValue)right); }

		/// <inheritdoc cref="DimValue.op_Subtraction(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static ElectricInductancePerUnitLengthHenryPerMetreValue operator -(ElectricInductancePerUnitLengthHenryPerMetreValue left, ElectricInductancePerUnitLengthHenryPerMetreValue right) { return (ElectricInductancePerUnitLengthHenryPerMetreValue)((DimValue)left - (DimValue)right); }

		/// <inheritdoc cref="DimValue.op_Multiply(Melnotro.Data.Dimensional.DimValue,double)"/>
		public static ElectricInductancePerUnitLengthHenryPerMetreValue operator *(ElectricInductancePerUnitLengthHenryPerMetreValue left, double right) { return new ElectricInductancePerUnitLengthHenryPerMetreValue(left.Value * right); }

		/// <inheritdoc cref="DimValue.op_Multiply(double,Melnotro.Data.Dimensional.DimValue)"/>
		public static ElectricInductancePerUnitLengthHenryPerMetreValue operator *(double left, ElectricInductancePerUnitLengthHenryPerMetreValue right) { return new ElectricInductancePerUnitLengthHenryPerMetreValue(left * right.Value); }

		/// <inheritdoc cref="DimValue.op_Multiply(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static DimValue operator *(ElectricInductancePerUnitLengthHenryPerMetreValue left, DimValue right) { return (DimValue)left * right; }

		/// <inheritdoc cref="DimValue.op_Division(Melnotro.Data.Dimensional.DimValue,double)"/>
		public static ElectricInductancePerUnitLengthHenryPerMetreValue operator /(ElectricInductancePerUnitLengthHenryPerMetreValue left, double right) { return (ElectricInductancePerUnitLengthHenryPerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit); }

		/// <inheritdoc cref="DimValue.op_Division(double,Melnotro.Data.Dimensional.DimValue)"/>
		public static DimValue operator /(double left, ElectricInductancePerUnitLengthHenryPerMetreValue right) { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }

		/// <inheritdoc cref="DimValue.op_Division(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static DimValue operator /(ElectricInductancePerUnitLengthHenryPerMetreValue left, DimValue right) { return (DimValue)left / right; }

		#endregion


		#region Parsing

		/// <inheritdoc cref="DimValue.TryParse(string,Melnotro.Data.Dimensional.DimValue@)"/>
		public static bool TryParse(string s, out ElectricInductancePerUnitLengthHenryPerMetreValue dv)
		{
			// The henry-per-metre unit id goes to DimValue.TryParse; on success the explicit cast
			// checks the parsed dimension and rescales the number into henry per metre.
			bool result = DimValue.TryParse(s, ElectricInductancePerUnitLengthHenryPerMetreUnit.Instance.Id, out DimValue value);
			// On failure dv is the default instance with Value 0.0, which cannot be told apart
			// from a parsed zero, so callers must test the returned flag.
			if (result)
				dv = (ElectricInductancePerUnitLengthHenryPerMetreValue)value;
			else
				dv = default(ElectricInductancePerUnitLengthHenryPerMetreValue);
			return result;
		}

		/// <inheritdoc cref="DimValue.TryParse(string,IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences,Melnotro.Data.Dimensional.DimValue@)"/>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricInductancePerUnitLengthHenryPerMetreValue dv)
		{
			// Same as the shorter overload, but the provider and preferences reach
			// DimValue.TryParse and so shape how the text is read.
			bool result = DimValue.TryParse(s, provider, preferences, ElectricInductancePerUnitLengthHenryPerMetreUnit.Instance.Id, out DimValue value);
			if (result)
				dv = (ElectricInductancePerUnitLengthHenryPerMetreValue)value;
			else
				dv = default(ElectricInductancePerUnitLengthHenryPerMetreValue);
			return result;
		}

		/// <inheritdoc cref="DimValue.Parse(string,Melnotro.Data.Dimensional.Dimension)"/>
		public static ElectricInductancePerUnitLengthHenryPerMetreValue Parse(string s)
		{
			// Errors from DimValue.Parse pass straight to the caller; a parsed unit from another
			// dimension makes the cast throw InvalidCastException.
			return (ElectricInductancePerUnitLengthHenryPerMetreValue)DimValue.Parse(s, ElectricInductancePerUnitLengthHenryPerMetreUnit.Instance.Id);
		}

		/// <inheritdoc cref="DimValue.Parse(string,Melnotro.Data.Dimensional.Dimension,IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences)"/>
		public static ElectricInductancePerUnitLengthHenryPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			// Preferences may be null for default parsing; the explicit cast then rescales the
			// result into henry per metre.
			return (ElectricInductancePerUnitLengthHenryPerMetreValue)DimValue.Parse(s, ElectricInductancePerUnitLengthHenryPerMetreUnit.Instance.Id, provider, preferences);
		}

		#endregion


		#region Construction

		/// <summary>
		/// Constructor in the value-only flavor
		/// </summary>
		/// <param name="value">Scalar value</param>
		public ElectricInductancePerUnitLengthHenryPerMetreValue(double value)
		{
			// Only the scalar is assigned; Unit is a computed property and needs no backing field.
			Value = value;
		}

		/// <summary>
		/// Constructor for the text-based flavor
		/// </summary>
		/// <param name="s">Textual representation to parse</param>
		/// <param name="provider">provides culture info for when parsing, or <see langword="null"/> for invariant culture</param>
		/// <param name="preferences">preferences affecting how <paramref name="s"/> is parsed. Can be <see langword="null"/> for default behavior.</param>
		/// <exception cref="FormatException" type="unitPrefix">If <paramref name="s"/> contains an unrecognized unit or unit prefix</exception>
		public ElectricInductancePerUnitLengthHenryPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			// The text is parsed with the henry-per-metre unit id, in the same way as the static
			// Parse overloads.
			DimValue dv = DimValue.Parse(s, (DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerMetre, provider, preferences);
			// Unlike the explicit cast, no dimension comparison is made here; the parsed value
			// goes straight to ConvertTo, which rescales it into henry per metre.
			Value = dv.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerMetre).Value;
		}

		#endregion



		/// <summary>
		/// Zero (0) Electric Inductance Per Unit Length
		/// </summary>
		public static readonly ElectricInductancePerUnitLengthHenryPerMetreValue Zero = new ElectricInductancePerUnitLengthHenryPerMetreValue(0.0);

		/// <summary>Scalar value.</summary>
		public double Value { get; set; }


		/// <summary>Always <see cref="ElectricInductancePerUnitLengthUnit.HenryPerMetre"/>.</summary>
		public ElectricInductancePerUnitLengthUnit Unit => ElectricInductancePerUnitLengthUnit.HenryPerMetre;


		/// <summary>
		/// Explicit interface members keep the unit id and unit object off the struct's public
		/// surface; the id is the same constant on every instance.
		/// </summary>
		DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
		/// <summary>
		/// The unit object is looked up in the repository on each call rather than cached in the
		/// struct.
		/// </summary>
		IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

		/// <summary>Return a copy of this value as an absolute value.</summary>
		public ElectricInductancePerUnitLengthHenryPerMetreValue Abs()
		{
			// Only the sign changes; the unit stays henry per metre and a NaN scalar stays NaN.
			return new ElectricInductancePerUnitLengthHenryPerMetreValue(Math.Abs(Value));
		}

		/// <summary>Return <see langword="this"/>.</summary>
		public ElectricInductancePerUnitLengthValue ToStandardUnit()
		{
			// Both branches end in henry per metre: if the repository marks that unit as standard,
			// the value is cast without calling the converter, and otherwise DimUnitConverter
			// produces a value in the same unit.
			if (((IDimValue)this).DimUnit.IsStandard)
				return (ElectricInductancePerUnitLengthValue)this;
			return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerMetre);
		}

		/// <summary>Return a new equal valued instance in the given unit.</summary>
		public ElectricInductancePerUnitLengthValue ConvertTo(ElectricInductancePerUnitLengthUnit unit)
		{
			// The converter rescales into the requested unit, and the cast back checks that the
			// result still belongs to this dimension before it becomes a unit-carrying value.
			return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
		}

		/// <inheritdoc cref="DimValue.CanConvertTo"/>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			// Only asks the converter whether henry per metre can reach the given unit id; nothing
			// is converted.
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			// The result is an interface reference to whatever the converter returns, so callers
			// of IDimValue get a unit-carrying value rather than this struct.
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}

		/// <inheritdoc />
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// The unit is fixed, so preferredSystem is ignored and a boxed copy of this value
			// comes back unchanged.
			return this;
		}


		#region IComparable
		/// <inheritdoc />
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, null included, compares as equal and yields 0
            // instead of throwing.
            if (!(other is IDimValue)) return 0;
            // The other value is wrapped as a DimValue, and this struct widens implicitly, so
            // DimValue's operators do the ordering, across units if the two values use different
            // ones.
            DimValue dv = new DimValue((IDimValue)other);
            // When neither test holds, because the values are equal or DimValue ranks them neither
            // way, the method returns 0.
            if (this < dv) return -1;
            if (this > dv) return 1;
            return 0;
        }
		#endregion

		#region Object Overrides

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			// Equality and hashing both go through the widened DimValue, so they stay consistent
			// with each other and with DimValue's own rules.
			return ((DimValue)this).Equals(obj);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return ((DimValue)this).GetHashCode();
		}

		/// <inheritdoc />
		public override string ToString()
		{
			// Passes true as the extra flag to DimValue.ToString, whereas
			// ElectricInductancePerUnitLengthValue calls the parameterless overload, so the two
			// structs can format the same quantity differently.
			return ((DimValue)this).ToString(true);
		}

		#endregion

		#region IFormattable

		/// <inheritdoc cref="DimValue.ToString(IFormatProvider,IDimPreferences,bool)"/>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			// The flag is true here as well; the unit-carrying struct passes false in the matching
			// overload.
			return ((DimValue)this).ToString(provider, preferences, true);
		}

		/// <inheritdoc cref="DimValue.ToString(String,bool)"/>
		public string ToString(string format)
		{
			// Same flag as the other overloads, so every ToString on this struct passes true.
			return ((DimValue)this).ToString(format, true);
		}

		/// <inheritdoc cref="DimValue.ToString(String,IFormatProvider)"/>
		public string ToString(string format, IFormatProvider provider)
		{
			// This overload passes the flag, whereas the matching overload on
			// ElectricInductancePerUnitLengthValue calls DimValue.ToString(format, provider)
			// without it.
			return ((DimValue)this).ToString(format, provider, true);
		}

		/// <inheritdoc cref="DimValue.ToString(String,IFormatProvider,IDimPreferences,bool)"/>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			// Format, provider and preferences all pass through unchanged, with the flag set to
			// true.
			return ((DimValue)this).ToString(format, provider, preferences, true);
		}
		#endregion

		#region IInvariantAsIsString

		/// <inheritdoc cref="DimValue.ToInvariantAsIsString"/>
		public string ToInvariantAsIsString()
		{
			// The serialization getter calls this method too, so the text it returns is the stored
			// form of the value.
			return ((DimValue)this).ToInvariantAsIsString();
		}

		#endregion

		#region IConvertible

		/// <inheritdoc />
		TypeCode IConvertible.GetTypeCode()
		{
			// TypeCode.Object marks the struct as non-primitive to IConvertible consumers.
			return TypeCode.Object;
		}

		/// <inheritdoc />
		bool IConvertible.ToBoolean(IFormatProvider provider)
		{
			// Every IConvertible target except string and double throws NotSupportedException.
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		byte IConvertible.ToByte(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		char IConvertible.ToChar(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		DateTime IConvertible.ToDateTime(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		decimal IConvertible.ToDecimal(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		short IConvertible.ToInt16(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		int IConvertible.ToInt32(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		long IConvertible.ToInt64(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		sbyte IConvertible.ToSByte(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		float IConvertible.ToSingle(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		string IConvertible.ToString(IFormatProvider provider)
		{
			// Goes through ToString(provider, preferences) with preferences left null, so the flag
			// is true here as well.
			return ToString(provider);
		}

		/// <inheritdoc />
		ushort IConvertible.ToUInt16(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		uint IConvertible.ToUInt32(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		ulong IConvertible.ToUInt64(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		double IConvertible.ToDouble(IFormatProvider provider)
		{
			// Returns the bare scalar in henry per metre; the unit-carrying struct throws from
			// this member instead.
			return Value;
		}

		/// <inheritdoc />
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// Known target types are tried first, in order; only after them is the repository
			// consulted.
			if (conversionType == typeof(ElectricInductancePerUnitLengthValue)) return (ElectricInductancePerUnitLengthValue)this;
			if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
			if (conversionType == typeof(DimValue)) return (DimValue)this;
			// A request for the interface type is answered with a DimValue, not with this struct.
			if (conversionType == typeof(IDimValue)) return (DimValue)this;
			// UnitsByType maps a CLR type to a unit; a hit means that type can be built from the
			// converted scalar.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit newUnit))
			{
				// A registered type from another dimension is refused rather than converted.
				if (newUnit.Dimension != Dimension.ElectricInductancePerUnitLength) throw new NotSupportedException();
				// Activator.CreateInstance passes the rescaled scalar as the only argument, so the
				// target type needs a constructor that accepts a single double.
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, newUnit.Id).Value);
			}
			// Types that none of the checks above recognise throw NotSupportedException.
			throw new NotSupportedException();
		}
		#endregion


		#region Serialization

        /// <summary>
        /// The contract member is named Value but holds text that includes the unit, so serialized
        /// data carries a string rather than a bare double.
        /// </summary>
        [DataMember(Name = nameof(Value))]
        string SerValue
        {
	        // Serializes via the invariant as-is string, which keeps the output independent of the
	        // current culture.
	        get => ToInvariantAsIsString();
	        set
            {
		        // The setter parses with invariant culture, null preferences and only the
		        // dimension fixed, so stored text in any unit of this dimension is accepted.
		        DimValue dv = DimValue.Parse(value, Dimension.ElectricInductancePerUnitLength, System.Globalization.CultureInfo.InvariantCulture, null);
				// The parsed number is rescaled into henry per metre before it is stored, since
				// the unit itself cannot be kept.
				Value = dv.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerMetre).Value;
			}
		}

		#endregion
	}
}
