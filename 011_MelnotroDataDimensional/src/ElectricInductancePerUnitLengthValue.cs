/*
 * Holds a quantity of electric inductance per unit length as a scalar together with the unit it is
 * expressed in. Most behaviour is handed to DimValue: the struct widens implicitly to a DimValue
 * carrying its own unit id, and results come back through an explicit cast that checks the
 * dimension and keeps whatever unit DimValue produced, without rescaling. Negation, Abs and
 * scaling by a double keep the current unit, while ToStandardUnit and ConvertTo go through
 * DimUnitConverter to change it. Parsing restricts the text either to the dimension or to a given
 * unit and keeps the parsed unit. Data-contract serialization goes through a private string
 * property that stores the value with its unit.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Defines a dimensional value in the <gui context="caption">Electric Inductance Per Unit Length</gui> dimension.
	/// </summary>
	/// <remarks><para>If you have the choice of <see cref="ElectricInductancePerUnitLengthValue"/> and <see cref="ElectricInductancePerUnitLengthHenryPerMetreValue"/> to define your
	/// dimensional value, use <see cref="ElectricInductancePerUnitLengthHenryPerMetreValue"/> as it takes up less memory and is faster to perform calculations on.</para>
	/// <para>If you wish to serialize an instance of <see cref="ElectricInductancePerUnitLengthValue"/>, consider using <see cref="DimValue"/> instead, as it is simpler to serialize and deserialize.</para></remarks>
	[Serializable]
	[DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(ElectricInductancePerUnitLengthValueTypeConverter))]
	public struct ElectricInductancePerUnitLengthValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region Additional Casts

		/// <inheritdoc cref="DimValue.op_Implicit(Melnotro.Data.Dimensional.DimValue)"/>
		public static implicit operator DimValue(ElectricInductancePerUnitLengthValue value)
		{
			// The enum member is cast to a unit id, so the DimValue keeps the same scalar and the
			// same unit with no conversion; comparison, equality, formatting and most arithmetic
			// start here.
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <inheritdoc cref="DimValue.op_Explicit(Melnotro.Data.Dimensional.DimValue)"/>
		public static explicit operator ElectricInductancePerUnitLengthValue(DimValue value)
		{
			// A unit from another dimension is rejected with InvalidCastException before its id
			// can be reinterpreted as a member of this dimension's unit enum.
			if (value.DimUnit.Dimension != Dimension.ElectricInductancePerUnitLength)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductancePerUnitLength));
			// The scalar and unit are kept as they are, not rescaled; the unit id's UnitId number
			// becomes the enum member, so a DimValue in any unit of this dimension keeps that
			// unit.
			return new ElectricInductancePerUnitLengthValue(value.Value, (ElectricInductancePerUnitLengthUnit)value.DimUnitId.UnitId);
		}

		#endregion


		#region Operators

		/// <inheritdoc cref="DimValue.op_Equality(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static bool operator ==(ElectricInductancePerUnitLengthValue left, ElectricInductancePerUnitLengthValue right) { return (DimValue)left == (DimValue)right; }

		/// <inheritdoc cref="DimValue.op_Inequality(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static bool operator !=(ElectricInductancePerUnitLengthValue left, ElectricInductancePerUnitLengthValue right) { return (DimValue)left != (DimValue)right; }

		/// <inheritdoc cref="DimValue.op_LessThan(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static bool operator <(ElectricInductancePerUnitLengthValue left, ElectricInductancePerUnitLengthValue right) { return (DimValue)left < (DimValue)right; }

		/// <inheritdoc cref="DimValue.op_LessThanOrEqual(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static bool operator <=(ElectricInductancePerUnitLengthValue left, ElectricInductancePerUnitLengthValue right) { return (DimValue)left <= (DimValue)right; }

		/// <inheritdoc cref="DimValue.op_GreaterThan(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static bool operator >(ElectricInductancePerUnitLengthValue left, ElectricInductancePerUnitLengthValue right) { return (DimValue)left > (DimValue)right; }

		/// <inheritdoc cref="DimValue.op_GreaterThanOrEqual(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static bool operator >=(ElectricInductancePerUnitLengthValue left, ElectricInductancePerUnitLengthValue right) { return (DimValue)left >= (DimValue)right; }

		/// <inheritdoc cref="DimValue.op_UnaryNegation(Melnotro.Data.Dimensional.DimValue)"/>
		public static ElectricInductancePerUnitLengthValue operator -(ElectricInductancePerUnitLengthValue dv) { return new ElectricInductancePerUnitLengthValue(-dv.Value, dv.Unit); }

		/// <inheritdoc cref="DimValue.op_Addition(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static ElectricInductancePerUnitLengthValue operator +(ElectricInductancePerUnitLengthValue left, ElectricInductancePerUnitLengthValue right) { return (ElectricInductancePerUnitLengthValue)((DimValue)left + (DimValue)right); }

		/// <inheritdoc cref="DimValue.op_Subtraction(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static ElectricInductancePerUnitLengthValue operator -(ElectricInductancePerUnitLengthValue left, ElectricInductancePerUnitLengthValue right) { return (ElectricInductancePerUnitLengthValue)((DimValue)left - (DimValue)right); }

		/// <inheritdoc cref="DimValue.op_Multiply(Melnotro.Data.Dimensional.DimValue,double)"/>
		public static ElectricInductancePerUnitLengthValue operator *(ElectricInductancePerUnitLengthValue left, double right) { return new ElectricInductancePerUnitLengthValue(left.Value * right, left.Unit); }

		/// <inheritdoc cref="DimValue.op_Multiply(double,Melnotro.Data.Dimensional.DimValue)"/>
		public static ElectricInductancePerUnitLengthValue operator *(double left, ElectricInductancePerUnitLengthValue right) { return new ElectricInductancePerUnitLengthValue(left * right.Value, right.Unit); }

		/// <inheritdoc cref="DimValue.op_Multiply(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static DimValue operator *(ElectricInductancePerUnitLengthValue left, DimValue right) { return (DimValue)left * right; }

		/// <inheritdoc cref="DimValue.op_Division(Melnotro.Data.Dimensional.DimValue,double)"/>
		public static ElectricInductancePerUnitLengthValue operator /(ElectricInductancePerUnitLengthValue left, double right) { return (ElectricInductancePerUnitLengthValue)new DimValue(left.Value / right, (DimUnitId)left.Unit); }

		/// <inheritdoc cref="DimValue.op_Division(double,Melnotro.Data.Dimensional.DimValue)"/>
		public static DimValue operator /(double left, ElectricInductancePerUnitLengthValue right) { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }

		/// <inheritdoc cref="DimValue.op_Division(Melnotro.Data.Dimensional.DimValue,Melnotro.Data.Dimensional.DimValue)"/>
		public static DimValue operator /(ElectricInductancePerUnitLengthValue left, DimValue right) { return (DimValue)left / right; }

		#endregion


		#region Parsing

		/// <inheritdoc cref="DimValue.TryParse(string,Melnotro.Data.Dimensional.DimValue@)"/>
		public static bool TryParse(string s, out ElectricInductancePerUnitLengthValue dv)
		{
			// Only the dimension is fixed, so the text may name any unit of this dimension and the
			// result keeps that unit.
			bool result = DimValue.TryParse(s, Dimension.ElectricInductancePerUnitLength, out DimValue value);
			if (result)
				dv = (ElectricInductancePerUnitLengthValue)value;
			else
				dv = default(ElectricInductancePerUnitLengthValue);
			return result;
		}

		/// <inheritdoc cref="DimValue.TryParse(string,Melnotro.Data.Dimensional.DimUnitId,Melnotro.Data.Dimensional.DimValue@)"/>
		public static bool TryParse(string s, ElectricInductancePerUnitLengthUnit unit, out ElectricInductancePerUnitLengthValue dv)
		{
			// The given unit is passed to DimValue.TryParse as a unit id; a failed parse leaves dv
			// at default, whose Value is 0.0.
			bool result = DimValue.TryParse(s, (DimUnitId)unit, out DimValue value);
			if (result)
				dv = (ElectricInductancePerUnitLengthValue)value;
			else
				dv = default(ElectricInductancePerUnitLengthValue);
			return result;
		}

		/// <inheritdoc cref="DimValue.TryParse(string,IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences,Melnotro.Data.Dimensional.DimValue@)"/>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricInductancePerUnitLengthValue dv)
		{
			// Like the dimension-only overload, but the provider and preferences reach
			// DimValue.TryParse and so shape how the text is read.
			bool result = DimValue.TryParse(s, provider, preferences, Dimension.ElectricInductancePerUnitLength, out DimValue value);
			if (result)
				dv = (ElectricInductancePerUnitLengthValue)value;
			else
				dv = default(ElectricInductancePerUnitLengthValue);
			return result;
		}

		/// <inheritdoc cref="DimValue.TryParse(string,IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences,Melnotro.Data.Dimensional.DimUnitId,Melnotro.Data.Dimensional.DimValue@)"/>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, ElectricInductancePerUnitLengthUnit unit, out ElectricInductancePerUnitLengthValue dv)
		{
			// Combines a fixed unit with provider and preferences; as in the other overloads,
			// success goes through the checked explicit cast.
			bool result = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out DimValue value);
			if (result)
				dv = (ElectricInductancePerUnitLengthValue)value;
			else
				dv = default(ElectricInductancePerUnitLengthValue);
			return result;
		}

		/// <inheritdoc cref="DimValue.Parse(string,Melnotro.Data.Dimensional.Dimension)"/>
		public static ElectricInductancePerUnitLengthValue Parse(string s)
		{
			// Parse errors from DimValue pass straight through; the cast then checks the dimension
			// and keeps the parsed unit.
			return (ElectricInductancePerUnitLengthValue)DimValue.Parse(s, Dimension.ElectricInductancePerUnitLength);
		}

		/// <inheritdoc cref="DimValue.Parse(string,Melnotro.Data.Dimensional.DimUnitId)"/>
		public static ElectricInductancePerUnitLengthValue Parse(string s, ElectricInductancePerUnitLengthUnit unit)
		{
			// The unit is passed as a unit id; the cast still checks the dimension of the
			// resulting value.
			return (ElectricInductancePerUnitLengthValue)DimValue.Parse(s, (DimUnitId)unit);
		}

		/// <inheritdoc cref="DimValue.Parse(string,Melnotro.Data.Dimensional.Dimension,IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences)"/>
		public static ElectricInductancePerUnitLengthValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			// Preferences may be left null for default behaviour; the result keeps whatever unit
			// the text named.
			return (ElectricInductancePerUnitLengthValue)DimValue.Parse(s, Dimension.ElectricInductancePerUnitLength, provider, preferences);
		}

		/// <inheritdoc cref="DimValue.Parse(string,Melnotro.Data.Dimensional.DimUnitId,IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences)"/>
		public static ElectricInductancePerUnitLengthValue Parse(string s, ElectricInductancePerUnitLengthUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
		{
			// The fullest overload: fixed unit, provider and optional preferences all go to
			// DimValue.Parse.
			return (ElectricInductancePerUnitLengthValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
		}

		#endregion


		#region Construction

		/// <summary>
		/// Constructor in the value, unit based flavor
		/// </summary>
		/// <param name="value">Scalar value in a certain unit</param>
		/// <param name="unit">unit to which this value refers to</param>
		public ElectricInductancePerUnitLengthValue(double value, ElectricInductancePerUnitLengthUnit unit)
		{
			// Both parts are stored as given; the unit is not checked against the repository here,
			// so an undefined enum value only fails when something later looks it up.
			Value = value;
			Unit = unit;
		}

		/// <summary>
		/// Constructor for the text-based flavor
		/// </summary>
		/// <param name="s">Textual representation to parse</param>
		/// <param name="provider">provides culture info for when parsing, or <see langword="null"/> for invariant culture</param>
		/// <param name="preferences">preferences affecting how <paramref name="s"/> is parsed. Can be <see langword="null"/> for default behavior.</param>
		/// <exception cref="FormatException" type="unitPrefix">If <paramref name="s"/> contains an unrecognized unit or unit prefix</exception>
		public ElectricInductancePerUnitLengthValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			// Parses with only the dimension fixed, so the constructed value keeps the unit found
			// in the text.
			DimValue dv = DimValue.Parse(s, Dimension.ElectricInductancePerUnitLength, provider, preferences);
			Value = dv.Value;
			// The parsed unit id's number is stored as the enum member, with no conversion of the
			// scalar.
			Unit = (ElectricInductancePerUnitLengthUnit)dv.DimUnitId.UnitId;
		}

		#endregion



		/// <summary>Scalar value.</summary>
		public double Value { get; set; }


		/// <summary>Unit.</summary>
		public ElectricInductancePerUnitLengthUnit Unit { get; set; }


		/// <summary>
		/// Explicit interface members expose the stored unit both as an id and, below, as the
		/// repository's unit object.
		/// </summary>
		DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
		/// <summary>
		/// Looks the unit up on each call; an id missing from the repository would fail here.
		/// </summary>
		IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

		/// <summary>Return a copy of this value as an absolute value.</summary>
		public ElectricInductancePerUnitLengthValue Abs()
		{
			// Only the sign changes; the unit is kept, so negative five in some unit becomes five
			// in that same unit.
			return new ElectricInductancePerUnitLengthValue(Math.Abs(Value), Unit);
		}

		/// <summary>Return a new equal valued instance in the dimension's standard unit.</summary>
		public ElectricInductancePerUnitLengthValue ToStandardUnit()
		{
			// A value whose unit the repository marks as standard comes back unchanged without
			// calling the converter; anything else is rescaled into henry per metre.
			if (((IDimValue)this).DimUnit.IsStandard)
				return this;
			return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerMetre);	
		}

		/// <summary>Return a new equal valued instance in the given unit.</summary>
		public ElectricInductancePerUnitLengthValue ConvertTo(ElectricInductancePerUnitLengthUnit unit)
		{
			// The converter rescales, and the cast back checks that the result still belongs to
			// this dimension before it is returned in the requested unit.
			return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
		}

		/// <inheritdoc cref="DimValue.CanConvertTo"/>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			// Only asks whether the stored unit can reach the given unit id; nothing is converted.
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			// Callers of the interface get whatever the converter returns, not this struct.
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}

		/// <inheritdoc cref="DimValue.AutoSelectUnit(UnitSystem)"/>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// The converter chooses the unit, using preferredSystem; the henry-per-metre struct
			// returns itself unchanged here instead.
			return DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem);
		}

		#region IComparable
		/// <inheritdoc />
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, null included, compares as equal and yields 0.
            if (!(other is IDimValue)) return 0;
            // The other value is wrapped as a DimValue, and this struct widens implicitly, so
            // DimValue's operators compare the two even when their units differ.
            DimValue dv = new DimValue((IDimValue)other);
            if (this < dv) return -1;
            // If neither comparison holds, the values count as equal and 0 is returned.
            if (this > dv) return 1;
            return 0;
        }
		#endregion

		#region Object Overrides

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			// Equality and hashing both use the widened DimValue, which keeps them consistent with
			// each other.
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
			// Calls the parameterless DimValue.ToString, whereas the henry-per-metre struct passes
			// true to a flagged overload.
			return ((DimValue)this).ToString();
		}

		#endregion

		#region IFormattable

		/// <inheritdoc cref="DimValue.ToString(IFormatProvider,IDimPreferences,bool)"/>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			// Passes false as the flag that the henry-per-metre struct passes as true.
			return ((DimValue)this).ToString(provider, preferences, false);
		}

		/// <inheritdoc cref="DimValue.ToString(String,bool)"/>
		public string ToString(string format)
		{
			// Same false flag with a format string.
			return ((DimValue)this).ToString(format, false);
		}

		/// <inheritdoc cref="DimValue.ToString(String,IFormatProvider)"/>
		public string ToString(string format, IFormatProvider provider)
		{
			// This overload calls DimValue.ToString(format, provider) without the flag, unlike the
			// neighbouring overloads.
			return ((DimValue)this).ToString(format, provider);
		}

		/// <inheritdoc cref="DimValue.ToString(String,IFormatProvider,IDimPreferences,bool)"/>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			// Format, provider and preferences pass through, with the flag false.
			return ((DimValue)this).ToString(format, provider, preferences, false);
		}
		#endregion

		#region IInvariantAsIsString

		/// <inheritdoc cref="DimValue.ToInvariantAsIsString"/>
		public string ToInvariantAsIsString()
		{
			// The serialization getter uses this text too, so it is also the stored form of the
			// value.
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
			// Every IConvertible target except string throws NotSupportedException; unlike the
			// henry-per-metre struct, that includes double.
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
			// Goes through ToString(provider, preferences) with preferences null, so the flag is
			// false.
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
			throw new NotSupportedException();
		}

		/// <inheritdoc />
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// This struct's own type is answered with a boxed copy, unit unchanged.
			if (conversionType == typeof(ElectricInductancePerUnitLengthValue)) return this;
			if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
			if (conversionType == typeof(DimValue)) return (DimValue)this;
			if (conversionType == typeof(IDimValue)) return (DimValue)this;
			// UnitsByType maps a CLR type to a unit; a hit means the value is rescaled into that
			// unit and handed to the type's constructor.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit newUnit))
			{
				// A registered type from another dimension is refused.
				if (newUnit.Dimension != Dimension.ElectricInductancePerUnitLength) throw new NotSupportedException();
				// Activator.CreateInstance receives the rescaled scalar as the only argument, so
				// the target type needs a constructor that accepts a single double.
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, newUnit.Id).Value);
			}
			// Types that none of the checks above recognise throw NotSupportedException.
			throw new NotSupportedException();
		}
		#endregion


		#region Serialization

		/// <summary>
		/// The contract member is named Value but holds the value and unit as one string.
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
				// dimension fixed, so text in any unit of this dimension is accepted.
				DimValue dv = DimValue.Parse(value, Dimension.ElectricInductancePerUnitLength, System.Globalization.CultureInfo.InvariantCulture, null);
				// Unit and scalar are both taken from the parsed text without rescaling, so a
				// value serialized in one unit comes back in that same unit.
				Unit = (ElectricInductancePerUnitLengthUnit)dv.DimUnitId.UnitId;
				Value = dv.Value;
			}
		}

		#endregion


		/// <summary>
		/// Zero (0) Electric Inductance Per Unit Length
		/// </summary>
		public static readonly ElectricInductancePerUnitLengthValue Zero = new ElectricInductancePerUnitLengthValue(0.0, ElectricInductancePerUnitLengthUnit.HenryPerMetre);
		
	}
}
