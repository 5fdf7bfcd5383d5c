using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a Dimensional value of dimension Frequency and unit Terahertz.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(FrequencyTerahertzValueTypeConverter))]
    public partial struct FrequencyTerahertzValue : IDimValue, IComparable, IFormattable, IConvertible
    {
		//A static constant with a zero value of this type
		public static readonly FrequencyTerahertzValue Zero = new FrequencyTerahertzValue(0);

		//Conversions
        public static implicit operator DimValue(FrequencyTerahertzValue value) { return new DimValue(value.Value, value.Unit); }
        /// <summary>
        /// Conversion from any frequency unit is by value, so 2000 GHz becomes 2 THz; any other
        /// dimension throws InvalidCastException.
        /// </summary>
        public static explicit operator FrequencyTerahertzValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Frequency)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Frequency));
            // The unit is dropped after conversion because this type always holds terahertz, so
            // the stored number must already be in terahertz.
            return new FrequencyTerahertzValue(value.ConvertTo(FrequencyUnit.Terahertz).Value);
        }
        public static implicit operator FrequencyValue(FrequencyTerahertzValue value) { return new FrequencyValue(value.Value, value.Unit); }
        /// <summary>
        /// This is implicit even though it converts, so a FrequencyValue in hertz turns into a much
        /// smaller terahertz number with no cast in sight.
        /// </summary>
        public static implicit operator FrequencyTerahertzValue(FrequencyValue value) { return new FrequencyTerahertzValue(value.ConvertTo(FrequencyUnit.Terahertz).Value); }
        public static implicit operator double(FrequencyTerahertzValue value) { return value.Value; }
        /// <summary>
        /// A bare double is taken as terahertz without any check, so 5.0 becomes 5 THz.
        /// </summary>
        public static implicit operator FrequencyTerahertzValue(double value) { return new FrequencyTerahertzValue(value); }

		//Compare operators
        public static bool operator ==(FrequencyTerahertzValue left, FrequencyTerahertzValue right)
        {
            // Equality and ordering go through DimValue, so two values compare by whatever rule
            // DimValue applies to units and not only by the raw Value field.
            return (DimValue)left == (DimValue)right;
        }
        public static bool operator !=(FrequencyTerahertzValue left, FrequencyTerahertzValue right)
        {
            return (DimValue)left != (DimValue)right;
        }
        public static bool operator <(FrequencyTerahertzValue left, FrequencyTerahertzValue right)
        {
            return (DimValue)left < (DimValue)right;
        }
        public static bool operator <=(FrequencyTerahertzValue left, FrequencyTerahertzValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }
        public static bool operator >(FrequencyTerahertzValue left, FrequencyTerahertzValue right)
        {
            return (DimValue)left > (DimValue)right;
        }
        public static bool operator >=(FrequencyTerahertzValue left, FrequencyTerahertzValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

		//Arithmetic operators
        public static FrequencyTerahertzValue operator -(FrequencyTerahertzValue dv) { return new FrequencyTerahertzValue(-dv.Value); }
        /// <summary>
        /// Sum and difference are computed as DimValue and cast back, which brings the result into
        /// terahertz again through the explicit operator.
        /// </summary>
        public static FrequencyTerahertzValue operator +(FrequencyTerahertzValue left, FrequencyTerahertzValue right) { return (FrequencyTerahertzValue)((DimValue)left + (DimValue)right); }
        public static FrequencyTerahertzValue operator -(FrequencyTerahertzValue left, FrequencyTerahertzValue right) { return (FrequencyTerahertzValue)((DimValue)left - (DimValue)right); }
        public static FrequencyTerahertzValue operator *(FrequencyTerahertzValue left, double right) { return new FrequencyTerahertzValue(left.Value * right); }
        public static FrequencyTerahertzValue operator *(double left, FrequencyTerahertzValue right) { return new FrequencyTerahertzValue(left * right.Value); }
        public static DimValue operator *(FrequencyTerahertzValue left, DimValue right) { return (DimValue)left * right; }
        /// <summary>
        /// Division goes through DimValue and the explicit cast, so a result that fails the
        /// frequency check throws instead of returning a wrong dimension.
        /// </summary>
        public static FrequencyTerahertzValue operator /(FrequencyTerahertzValue left, double right) { return (FrequencyTerahertzValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit)); }
        /// <summary>
        /// The number is wrapped as dimensionless first so the quotient gets the reciprocal unit of
        /// frequency from DimValue and is not typed as a frequency.
        /// </summary>
        public static DimValue operator /(double left, FrequencyTerahertzValue right) { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }
        public static DimValue operator /(FrequencyTerahertzValue left, DimValue right) { return (DimValue)left / right; }

		//TryParse
        /// <summary>
        /// Tries to parse the dimensional value from the given string representation 
        /// expecting a Frequency unit <see cref="FrequencyUnit"/>.
        /// </summary>
        /// <param name="s">String representation of the dimensional value.</param>
        /// <param name="dv">The result of the successful parse.</param>
        /// <returns>Indicates whether the dimensional value was successfully parsed from the given string representation.</returns>
        public static bool TryParse(string s, out FrequencyTerahertzValue dv)
        {
            DimValue dv_;
            // The unit id passed here is terahertz, not the whole dimension, so what the parser
            // does with strings carrying other frequency units is up to DimValue.
            var result = DimValue.TryParse(s, FrequencyTerahertzUnit.Instance.Id, out dv_);
            if (result)
            {
                dv = (FrequencyTerahertzValue)dv_;
				// On success the cast has already brought the parsed value into terahertz.
				return result;
            }

            // On failure the out value is the default struct, which is 0 THz, so callers must
            // check the return value and not the result.
            dv = default(FrequencyTerahertzValue);
            return result;
        }
        /// <summary>
        /// Tries to parse the dimensional value from the given string representation 
        /// expecting a Frequency unit <see cref="FrequencyUnit"/>.
        /// </summary>
        /// <param name="s">String representation of the dimensional value.</param>
        /// <param name="provider">Object containing culture and formatting informations.</param>
        /// <param name="preferences">Object containing parsing preferences.</param>
        /// <param name="dv">The result of the successful parse.</param>
        /// <returns>Indicates whether the dimensional value was successfully parsed from the given string representation.</returns>
        public static bool TryParse(string s, System.IFormatProvider provider, IDimPreferences preferences, out FrequencyTerahertzValue dv)
        {
            DimValue dv_;
            // This has the same terahertz unit id contract as the overload above, here with a
            // culture and preferences.
            var result = DimValue.TryParse(s, provider, preferences, FrequencyTerahertzUnit.Instance.Id, out dv_);
            if (result)
            {
                dv = (FrequencyTerahertzValue)dv_;
				return result;
            }

            dv = default(FrequencyTerahertzValue);
            return result;
        }

		//Parse
        /// <summary>
        /// Parses the dimensional value from the given string representation 
        /// expecting a Frequency unit <see cref="FrequencyUnit"/>.
        /// </summary>
        /// <param name="s">String representation of the dimensional value.</param>
        /// <returns>The result of the parse.</returns>
        /// <remarks>
        /// Uses the default culture <see cref="CultureInfo.CurrentCulture"/> for tokenization.
        /// No grouping or symbols are allowed.
        /// </remarks>
        public static FrequencyTerahertzValue Parse(string s) { return (FrequencyTerahertzValue)DimValue.Parse(s, FrequencyTerahertzUnit.Instance.Id); }
        /// <summary>
        /// Parses the dimensional value from the given string representation 
        /// expecting a Frequency unit <see cref="FrequencyUnit"/>.
        /// </summary>
        /// <param name="s">String representation of the dimensional value.</param>
        /// <param name="provider">Object containing culture and formatting informations.</param>
        /// <param name="preferences">Object containing parsing preferences.</param>
        /// <returns>The result of the parse.</returns>
        /// <remarks>
        /// The unit can be provided in string representation in any recognized form available in <see cref="FrequencyUnit.Units"/>.
        /// If grouping symbols are provided, they have to match provider's <see cref="System.Globalization.NumberFormatInfo.NumberGroupSeparator"/>
        /// according to the <see cref="System.Globalization.NumberFormatInfo.NumberGroupSizes"/>.
        /// </remarks>
        public static FrequencyTerahertzValue Parse(string s, System.IFormatProvider provider, IDimPreferences preferences = null) { return (FrequencyTerahertzValue)DimValue.Parse(s, FrequencyTerahertzUnit.Instance.Id, provider, preferences); }

		//Constructors
        /// <summary>
        /// Initializes a <see cref="FrequencyTerahertzValue"/> using specified value and unit <see cref="FrequencyUnit.Terahertz"/>.
        /// </summary>
        /// <param name="value">Double precision floating-point number.</param>
        public FrequencyTerahertzValue(double value) : this()
        {
            Value = value;
        }
        /// <summary>
        /// Initializes a <see cref="FrequencyTerahertzValue"/> by parsing the specified value representation.
        /// </summary>
        /// <param name="s">String representation of the dimensional value.</param>
        /// <param name="provider">Object containing culture and formatting informations. May be null.</param>
        /// <param name="preferences">Object containing parsing preferences. May be null.</param>
        /// <remarks>
        /// The unit can be provided in string representation in any recognized form available in <see cref="FrequencyUnit.Units"/>.
        /// If grouping symbols are provided, they have to match provider's <see cref="System.Globalization.NumberFormatInfo.NumberGroupSeparator"/>
        /// according to the <see cref="System.Globalization.NumberFormatInfo.NumberGroupSizes"/>.
        /// </remarks>
        public FrequencyTerahertzValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var value = DimValue.Parse(s, (DimUnitId)FrequencyUnit.Terahertz, provider, preferences);
            // Only the converted number is kept, so "1000 GHz" is stored as 1.
            Value = value.ConvertTo(FrequencyUnit.Terahertz).Value;
        }

		/// <summary>
		/// Value has a public setter on a struct; a change through a copy, such as a property
		/// getter or a collection element, does not reach the original.
		/// </summary>
		public double Value { get; set; }
		/// <summary>
		/// The unit is fixed and has no backing field, so serialization and default(T) still give
		/// terahertz.
		/// </summary>
		public FrequencyUnit Unit { get { return FrequencyUnit.Terahertz; } }
		DimUnitId IDimValue.DimUnitId { get { return Unit; } }
		IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[Unit]; } }

		/// <summary>
		/// Returns the absolute value of this instance.
		/// </summary>
		/// <returns>A Frequency with the absolute value of the current instance.</returns>
		public FrequencyTerahertzValue Abs()
		{
			return new FrequencyTerahertzValue(Math.Abs(Value));
		}

		/// <summary>
		/// Returns the value in standard units, FrequencyUnit.Hertz.
		/// </summary>
		/// <returns>A value represeting FrequencyUnit.Hertz.</returns>
		public FrequencyValue ToStandardUnit()
		{
			// Terahertz is presumably not the standard unit, so the hertz conversion below is the
			// usual path; the early return keeps the value as is when the registry marks the unit
			// standard.
			if (((IDimValue)this).DimUnit.IsStandard)
				return (FrequencyValue)this;
			return (FrequencyValue)DimUnitConverter.Convert((DimValue)this, FrequencyUnit.Hertz);
		}

		/// <summary>
		/// Converts the value to the specified dimension unit.
		/// </summary>
		/// <param name="unit">The desired dimension unit. Must be in the same dimension as the current dimension unit.</param>
		/// <returns>A value represeting the value converted to the specified dimension unit.</returns>
		public FrequencyValue ConvertTo(FrequencyUnit unit)
		{
			return (FrequencyValue)DimUnitConverter.Convert((DimValue)this, unit);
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

		/// <summary>
		/// The interface conversion returns a boxed DimValue and not this struct type.
		/// </summary>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}

		/// <summary>
		/// Unit auto-selection is deliberately a no-op here, because a terahertz-only type cannot
		/// hold another unit.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			return this;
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
           // A non-dimensional argument, null included, compares as equal instead of throwing, so
           // mixed collections sort unpredictably.
           if (!(other is IDimValue)) return 0;
           // The other value is copied into a DimValue, so comparing with a value of another unit
           // relies on the DimValue operators.
           var otherDv = new DimValue((IDimValue)other);

            // This resolves through the implicit double conversions of both operands, so it
            // compares the raw numbers, not converted units.
            if (this < otherDv) return -1;
            if (this > otherDv) return +1;
            return 0;
        }
		/// <summary>
		/// Equals delegates to DimValue with the boxed argument, so whether a
		/// FrequencyTerahertzValue argument matches depends on DimValue.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((DimValue)this).Equals(obj);
		}

		/// <summary>
		/// The hash must follow DimValue so it stays consistent with Equals above.
		/// </summary>
		public override int GetHashCode()
		{
			return ((DimValue)this).GetHashCode();
		}
		#endregion IComparable

		#region ToString
		/// <summary>
		/// Converts the numeric value of this instance into a string representation using specified formatting and culture-specified format information. 
		/// This one is serializable and importable by Client Database.
		/// </summary>
		/// <returns>String representation of the numeric value of this instance.</returns>
		public override string ToString()
		{
			// The trailing true is passed on every overload in this type, while ForceValue passes
			// false; it is a DimValue formatting flag whose meaning is not visible here.
			return ((DimValue)this).ToString(true);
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
			return ((DimValue)this).ToString(provider, preferences, true);
		}

		/// <summary>
		/// Converts the numeric value of this instance into a string representation using specified formatting.
		/// The dimensional unit is unchanged. This one is serializable and importable by Client Database.
		/// </summary>
		/// <param name="format">Format to use.</param>
		/// <returns>String representation of the numeric value of this instance.</returns>
		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format, true);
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
			return ((DimValue)this).ToString(format, provider, true);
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
			return ((DimValue)this).ToString(format, provider, preferences, true);
		}

		/// <summary>
		/// Returns a string using invariant culture and grouping that can be parsed without choosing a format.
		/// This one is serializable and importable by Client Database.
		/// </summary>
		/// <returns>A string using invariant culture that can be parsed.</returns>
		public string ToInvariantAsIsString()
		{
			// The serializer uses this string, so changing its format changes the persisted data
			// contract.
			return ((DimValue)this).ToInvariantAsIsString();
		}
		#endregion ToString

		#region IConvertible

		/// <summary>
		/// Object is returned because the value carries a unit; Convert.ChangeType must therefore
		/// route through ToType.
		/// </summary>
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
			// A null provider is forwarded as is, so DimValue chooses the culture.
			return ToString(provider, null);
		}
		ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }
		uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }
		ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }

		/// <summary>
		/// This returns the raw terahertz number without converting to hertz.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider)
		{
			return Value;
		}

		/// <summary>
		/// The checks run from specific to general; the registry lookup handles types registered
		/// per unit, such as other fixed-unit frequency structs.
		/// </summary>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(FrequencyValue)) return (FrequencyValue)this;
			if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
			if (conversionType == typeof(DimValue)) return (DimValue)this;
			if (conversionType == typeof(IDimValue)) return (DimValue)this;

			IDimUnit dimUnit;
			// UnitsByType maps a CLR type to its unit; the dimension check stops a type of another
			// dimension from being built from a frequency number.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && (dimUnit.Dimension == Dimension.Frequency))
			{
				// The target type needs a public constructor that takes a single double in its own
				// unit, or Activator throws.
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
			}

			// Any other target type, including the primitive integer types, is rejected here.
			throw new NotSupportedException();
		}
		#endregion IConvertible

        #region Serialization

        /// <summary>
        /// The value is serialized as one string such as number plus unit, so the contract field is
        /// text and not a double, and the unit can be recovered on read.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            // The getter must produce a string that the invariant-culture parse in the setter
            // reads back exactly.
            get { return ToInvariantAsIsString(); }
            set
            {
                // The invariant culture is fixed so that stored data does not depend on the
                // culture of the reading machine.
                var value_ = DimValue.Parse(value, Dimension.Frequency, System.Globalization.CultureInfo.InvariantCulture, null);
                // Data written in another frequency unit is accepted and normalized to terahertz
                // on load.
                Value = value_.ConvertTo(FrequencyUnit.Terahertz).Value;
            }
        }
        #endregion Serialization
    }
}
