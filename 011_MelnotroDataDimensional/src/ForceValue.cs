using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a Dimensional value of dimension Force.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ForceValueTypeConverter))]
    public partial struct ForceValue : IDimValue, IComparable, IFormattable, IConvertible
    {
		//A static constant with a zero value of this type
		public static readonly ForceValue Zero = new ForceValue(0, ForceUnit.Newton);

		//Conversions
        public static implicit operator DimValue(ForceValue value) { return new DimValue(value.Value, value.Unit); }
        /// <summary>
        /// Unlike the terahertz type, no conversion happens: the unit id from DimValue is kept, so
        /// 1 kN stays 1 kN.
        /// </summary>
        public static explicit operator ForceValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Force)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Force));
            // The cast from UnitId to ForceUnit assumes the two numbering schemes match for the
            // force dimension.
            return new ForceValue(value.Value, (ForceUnit)value.DimUnitId.UnitId);
        }

		//Compare operators
        public static bool operator ==(ForceValue left, ForceValue right)
        {
            // Comparison delegates to DimValue, so values stored in different force units are
            // compared by the DimValue rules.
            return (DimValue)left == (DimValue)right;
        }
        public static bool operator !=(ForceValue left, ForceValue right)
        {
            return (DimValue)left != (DimValue)right;
        }
        public static bool operator <(ForceValue left, ForceValue right)
        {
            return (DimValue)left < (DimValue)right;
        }
        public static bool operator <=(ForceValue left, ForceValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }
        public static bool operator >(ForceValue left, ForceValue right)
        {
            return (DimValue)left > (DimValue)right;
        }
        public static bool operator >=(ForceValue left, ForceValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

		//Arithmetic operators
        public static ForceValue operator -(ForceValue dv) { return new ForceValue(-dv.Value, dv.Unit); }
        /// <summary>
        /// Addition in DimValue decides the unit of the result when the operands differ; the cast
        /// only checks that the dimension is force.
        /// </summary>
        public static ForceValue operator +(ForceValue left, ForceValue right) { return (ForceValue)((DimValue)left + (DimValue)right); }
        public static ForceValue operator -(ForceValue left, ForceValue right) { return (ForceValue)((DimValue)left - (DimValue)right); }
        /// <summary>
        /// Scaling by a number keeps the left operand's unit, so 2 kN * 3 gives 6 kN.
        /// </summary>
        public static ForceValue operator *(ForceValue left, double right) { return new ForceValue(left.Value * right, left.Unit); }
        public static ForceValue operator *(double left, ForceValue right) { return new ForceValue(left * right.Value, right.Unit); }
        public static DimValue operator *(ForceValue left, DimValue right) { return (DimValue)left * right; }
        /// <summary>
        /// The cast back validates the dimension, so a quotient outside force throws
        /// InvalidCastException.
        /// </summary>
        public static ForceValue operator /(ForceValue left, double right) { return (ForceValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit)); }
        /// <summary>
        /// Wrapping the number as dimensionless makes DimValue produce the reciprocal-force unit
        /// for the result.
        /// </summary>
        public static DimValue operator /(double left, ForceValue right) { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }
        public static DimValue operator /(ForceValue left, DimValue right) { return (DimValue)left / right; }

		//TryParse
        /// <summary>
        /// Tries to parse the dimensional value from the given string representation 
        /// expecting a Force unit <see cref="ForceUnit"/>.
        /// </summary>
        /// <param name="s">String representation of the dimensional value.</param>
        /// <param name="dv">The result of the successful parse.</param>
        /// <returns>Indicates whether the dimensional value was successfully parsed from the given string representation.</returns>
        public static bool TryParse(string s, out ForceValue dv)
        {
            DimValue dv_;
            // This overload accepts any force unit in the string and keeps it, unlike the
            // unit-specific overloads below.
            var result = DimValue.TryParse(s, Dimension.Force, out dv_);
            if (result)
            {
                dv = (ForceValue)dv_;
				return result;
            }

            // A failed parse yields default(ForceValue): Value 0 with the enum's zero unit, which
            // is not necessarily Newton.
            dv = default(ForceValue);
            return result;
        }
        /// <summary>
        /// Tries to parse the dimensional value from the given string representation 
        /// expecting a specific Force unit.
        /// </summary>
        /// <param name="s">String representation of the dimensional value.</param>
        /// <param name="unit">The specific unit.</param>
        /// <param name="dv">The result of the successful parse.</param>
        /// <returns>Indicates whether the dimensional value was successfully parsed from the given string representation.</returns>
        public static bool TryParse(string s, ForceUnit unit, out ForceValue dv)
        {
            DimValue dv_;
            // The expected unit is passed to DimValue; whether a string in another force unit is
            // converted or rejected is decided there.
            var result = DimValue.TryParse(s, unit, out dv_);
            if (result)
            {
                dv = (ForceValue)dv_;
				return result;
            }

            dv = default(ForceValue);
            return result;
        }
        /// <summary>
        /// Tries to parse the dimensional value from the given string representation 
        /// expecting a Force unit <see cref="ForceUnit"/>.
        /// </summary>
        /// <param name="s">String representation of the dimensional value.</param>
        /// <param name="provider">Object containing culture and formatting informations.</param>
        /// <param name="preferences">Object containing parsing preferences.</param>
        /// <param name="dv">The result of the successful parse.</param>
        /// <returns>Indicates whether the dimensional value was successfully parsed from the given string representation.</returns>
        public static bool TryParse(string s, System.IFormatProvider provider, IDimPreferences preferences, out ForceValue dv)
        {
            DimValue dv_;
            var result = DimValue.TryParse(s, provider, preferences, Dimension.Force, out dv_);
            if (result)
            {
                dv = (ForceValue)dv_;
				return result;
            }

            dv = default(ForceValue);
            return result;
        }
        /// <summary>
        /// Tries to parse the dimensional value from the given string representation 
        /// expecting a specific Force unit.
        /// </summary>
        /// <param name="s">String representation of the dimensional value.</param>
        /// <param name="provider">Object containing culture and formatting informations.</param>
        /// <param name="preferences">Object containing parsing preferences.</param>
        /// <param name="unit">The specific unit.</param>
        /// <param name="dv">The result of the successful parse.</param>
        /// <returns>Indicates whether the dimensional value was successfully parsed from the given string representation.</returns>
        public static bool TryParse(string s, System.IFormatProvider provider, IDimPreferences preferences, ForceUnit unit, out ForceValue dv)
        {
            DimValue dv_;
            // This is the most specific overload, taking culture, preferences and an expected
            // unit; the cast after it still rejects non-force results.
            var result = DimValue.TryParse(s, provider, preferences, unit, out dv_);
            if (result)
            {
                dv = (ForceValue)dv_;
				return result;
            }

            dv = default(ForceValue);
            return result;
        }

		//Parse
        /// <summary>
        /// Parses the dimensional value from the given string representation 
        /// expecting a Force unit <see cref="ForceUnit"/>.
        /// </summary>
        /// <param name="s">String representation of the dimensional value.</param>
        /// <returns>The result of the parse.</returns>
        /// <remarks>
        /// Uses the default culture <see cref="CultureInfo.CurrentCulture"/> for tokenization.
        /// No grouping or symbols are allowed.
        /// </remarks>
        public static ForceValue Parse(string s) { return (ForceValue)DimValue.Parse(s, Dimension.Force); }
        /// <summary>
        /// Parses the dimensional value from the given string representation 
        /// expecting a specific Force unit.
        /// </summary>
        /// <param name="s">String representation of the dimensional value.</param>
        /// <param name="unit">The specific unit.</param>
        /// <returns>The result of the parse.</returns>
        /// <remarks>
        /// Uses the default culture <see cref="CultureInfo.CurrentCulture"/> for tokenization.
        /// No grouping or symbols are allowed.
        /// </remarks>
        public static ForceValue Parse(string s, ForceUnit unit) { return (ForceValue)DimValue.Parse(s, unit); }
        /// <summary>
        /// Parses the dimensional value from the given string representation 
        /// expecting a Force unit <see cref="ForceUnit"/>.
        /// </summary>
        /// <param name="s">String representation of the dimensional value.</param>
        /// <param name="provider">Object containing culture and formatting informations.</param>
        /// <param name="preferences">Object containing parsing preferences.</param>
        /// <returns>The result of the parse.</returns>
        /// <remarks>
        /// The unit can be provided in string representation in any recognized form available in <see cref="ForceUnit.Units"/>.
        /// If grouping symbols are provided, they have to match provider's <see cref="System.Globalization.NumberFormatInfo.NumberGroupSeparator"/>
        /// according to the <see cref="System.Globalization.NumberFormatInfo.NumberGroupSizes"/>.
        /// </remarks>
        public static ForceValue Parse(string s, System.IFormatProvider provider, IDimPreferences preferences = null) { return (ForceValue)DimValue.Parse(s, Dimension.Force, provider, preferences); }
        /// <summary>
        /// Parses the dimensional value from the given string representation 
        /// expecting a specific Force unit.
        /// </summary>
        /// <param name="s">String representation of the dimensional value.</param>
        /// <param name="unit">The specific unit.</param>
        /// <param name="provider">Object containing culture and formatting informations.</param>
        /// <param name="preferences">Object containing parsing preferences.</param>
        /// <returns>The result of the parse.</returns>
        /// <remarks>
        /// The unit can be provided in string representation in any recognized form available in <see cref="ForceUnit.Units"/>.
        /// If grouping symbols are provided, they have to match provider's <see cref="System.Globalization.NumberFormatInfo.NumberGroupSeparator"/>
        /// according to the <see cref="System.Globalization.NumberFormatInfo.NumberGroupSizes"/>.
        /// </remarks>
        public static ForceValue Parse(string s, ForceUnit unit, System.IFormatProvider provider, IDimPreferences preferences = null) { return (ForceValue)DimValue.Parse(s, unit, provider, preferences); }

		//Constructors
        /// <summary>
        /// Initializes a <see cref="ForceValue"/> using specified value and unit.
        /// </summary>
        /// <param name="value">Double precision floating-point number.</param>
        /// <param name="unit">Unit.</param>
        public ForceValue(double value, ForceUnit unit) : this()
        {
            // This calls this() first because a struct with auto-properties must be fully assigned
            // before the setters run.
            Value = value;
            Unit = unit;
        }
        /// <summary>
        /// Initializes a <see cref="ForceValue"/> by parsing the specified value representation.
        /// </summary>
        /// <param name="s">String representation of the dimensional value.</param>
        /// <param name="provider">Object containing culture and formatting informations. May be null.</param>
        /// <param name="preferences">Object containing parsing preferences. May be null.</param>
        /// <remarks>
        /// The unit can be provided in string representation in any recognized form available in <see cref="ForceUnit.Units"/>.
        /// If grouping symbols are provided, they have to match provider's <see cref="System.Globalization.NumberFormatInfo.NumberGroupSeparator"/>
        /// according to the <see cref="System.Globalization.NumberFormatInfo.NumberGroupSizes"/>.
        /// </remarks>
        public ForceValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The parsed unit is kept and not normalized, so "2 kN" gives Value 2 with Unit kN.
            var value = DimValue.Parse(s, Dimension.Force, provider, preferences);
            Value = value.Value;
            Unit = (ForceUnit)value.DimUnitId.UnitId;
        }

		public double Value { get; set; }
		/// <summary>
		/// Unit is settable with no check, so any ForceUnit number, including undefined enum
		/// values, can be stored and will fail later in the registry lookups.
		/// </summary>
		public ForceUnit Unit
		{
			get;
			set;
		}
		DimUnitId IDimValue.DimUnitId { get { return Unit; } }
		/// <summary>
		/// The indexer throws or fails if Unit was never registered; default(ForceValue) depends on
		/// the enum's zero member being a registered unit.
		/// </summary>
		IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[Unit]; } }

		/// <summary>
		/// Returns the absolute value of this instance.
		/// </summary>
		/// <returns>A Force with the absolute value of the current instance.</returns>
		public ForceValue Abs()
		{
			return new ForceValue(Math.Abs(Value), Unit);
		}

		/// <summary>
		/// Returns the value in standard units, ForceUnit.Newton.
		/// </summary>
		/// <returns>A value represeting ForceUnit.Newton.</returns>
		public ForceValue ToStandardUnit()
		{
			// When the current unit is already standard the conversion is skipped, so no rounding
			// is added.
			if (((IDimValue)this).DimUnit.IsStandard)
				return this;
			return (ForceValue)DimUnitConverter.Convert((DimValue)this, ForceUnit.Newton);
		}

		/// <summary>
		/// Converts the value to the specified dimension unit.
		/// </summary>
		/// <param name="unit">The desired dimension unit. Must be in the same dimension as the current dimension unit.</param>
		/// <returns>A value represeting the value converted to the specified dimension unit.</returns>
		public ForceValue ConvertTo(ForceUnit unit)
		{
			return (ForceValue)DimUnitConverter.Convert((DimValue)this, unit);
		}

		/// <summary>
		/// Determines whether a dimensional value of one dimensional unit can be converted to the specified dimensional unit.
		/// </summary>
		/// <param name="dimUnitId">The unit into which to convert. Must be in the same dimension as the current dimension unit.</param>
		/// <returns>true if the conversion can be made, otherwise false.</returns>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert(Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}

		/// <summary>
		/// Automatically selects the appropriate Dimensional unit in the provided unit system.
		/// </summary>
		/// <param name="preferredSystem">Preferred unit system.</param>
		/// <returns>A dimensional value in the selected unit.</returns>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// The two trailing nulls leave the remaining selection options to DimUnitConverter.
			return DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem, null, null);
		}

		#region IComparable
        /// <summary>
        /// Compares this to another value that has to have the same Unit.
        /// </summary>
        /// <returns>
        /// Integer that indicates whether the current object precedes, 
        /// follows, or occurs in the same position in the sort order as the other value .
        /// </returns>
        public int CompareTo(object other)
        {
           // A non-dimensional argument, null included, is treated as equal and never throws.
           if (!(other is IDimValue)) return 0;
           var otherDv = new DimValue((IDimValue)other);

            // A DimValue on the right resolves through the implicit conversion of this to DimValue
            // and the DimValue operators.
            if (this < otherDv) return -1;
            if (this > otherDv) return +1;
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
		#endregion IComparable

		#region ToString
		/// <summary>
		/// Converts the numeric value of this instance into a string representation using specified formatting and culture-specified format information. 
		/// </summary>
		/// <returns>String representation of the numeric value of this instance.</returns>
		public override string ToString()
		{
			// Force values pass false to the formatting flag, whereas the terahertz type passes
			// true.
			return ((DimValue)this).ToString();
		}

		/// <summary>
		/// Converts the numeric value of this instance into a string representation 
		/// using provided culture-specified format information and dimensional preferences.
		/// </summary>
		/// <param name="provider">Provides culture-specific formatting information. May be null.</param>
		/// <param name="preferences">Controls dimensional selection and formatting flow. May be null.</param>
		/// <returns></returns>
		/// <remarks>If provider and preferences is null <see cref="DefaultDimPreferences"/> is used.</remarks>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue)this).ToString(provider, preferences, false);
		}

		/// <summary>
		/// Converts the numeric value of this instance into a string representation using specified formatting.
		/// The dimensional unit is unchanged. 
		/// </summary>
		/// <param name="format">Format to use.</param>
		/// <returns>String representation of the numeric value of this instance.</returns>
		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format, false);
		}

		/// <summary>
		/// Converts the numeric value of this instance into a string representation 
		/// using specified formatting and culture-specified format information. The dimensional unit is unchanged.
		/// </summary>
		/// <param name="format">Format to use. May be null.</param>
		/// <param name="provider">Object containing culture and formatting informations.</param>
		/// <returns>String representation of the numeric value of this instance.</returns>
		public string ToString(string format, IFormatProvider provider)
		{
			// This is the IFormattable entry point used by string.Format and interpolation.
			return ((DimValue)this).ToString(format, provider);
		}

		/// <summary>
		/// Converts the numeric value of this instance into a string representation 
		/// using specified formatting and culture-specified format information and dimensional preferences.
		/// <para/>
		/// How the value is formatted and converted depends on the parameters.
		/// <para/>
		/// If the format is null then the default format is used.
		/// If the provider is null then the default culture info is used.
		/// If auto unit selection is used then the preferences are honored and the value ia automatically converted to the preferred desired unit, invariant.
		/// <para/>
		/// The preferred format for performing exact export through Client Database API is using null format and invariant provider.
		/// </summary>
		/// <param name="provider">Object containing culture and formatting informations. May be null.</param>
		/// <param name="preferences">Controls dimensional selection and formatting flow. May be null.</param>
		/// <returns>String representation of the numeric value of this instance.</returns>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, false);
		}

		/// <summary>
		/// Returns a string using invariant culture and grouping that can be parsed without choosing a format.
		/// </summary>
		/// <returns>A string using invariant culture that can be parsed.</returns>
		public string ToInvariantAsIsString()
		{
			// Serialization depends on this output round-tripping through the invariant-culture
			// parse in SerValue.
			return ((DimValue)this).ToInvariantAsIsString();
		}
		#endregion ToString

		#region IConvertible

		TypeCode IConvertible.GetTypeCode()
		{
			return TypeCode.Object;
		}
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
		string IConvertible.ToString(IFormatProvider provider)
		{
			return ToString(provider, null);
		}
		ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }
		uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }
		ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }

		/// <summary>
		/// There is no meaningful raw double because the unit varies, so this throws; ToType asked
		/// for double also ends here.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// The boxed copy is returned as is, keeping its unit.
			if (conversionType == typeof(ForceValue)) return this;
			if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
			if (conversionType == typeof(DimValue)) return (DimValue)this;
			if (conversionType == typeof(IDimValue)) return (DimValue)this;

			IDimUnit dimUnit;
			// The dimension check prevents building a type of another dimension from a force
			// number.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && (dimUnit.Dimension == Dimension.Force))
			{
				// The number is converted into the target type's unit first, then passed to that
				// type's double constructor.
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
			}

			throw new NotSupportedException();
		}
		#endregion IConvertible

        #region Serialization

        /// <summary>
        /// The serialized text carries the unit, so a value in kN reads back in kN and not in
        /// Newton.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // The invariant culture keeps persisted strings independent of the machine
                // culture.
                var value_ = DimValue.Parse(value, Dimension.Force, System.Globalization.CultureInfo.InvariantCulture, null);
                // The unit is set before the value so the pair matches the parsed text; the order
                // matters only if a setter later comes to depend on the other.
                Unit = (ForceUnit)value_.DimUnitId.UnitId;
                Value = value_.Value;
            }
        }
        #endregion Serialization
    }
}
