/*
 * Holds an electric inductance per unit length as a single double fixed in picohenry per metre; no
 * unit is stored. Comparisons, sums, differences, formatting and equality convert the value to
 * DimValue through the implicit operator that pairs Value with the fixed unit id. Results come
 * back through the explicit cast, which checks the dimension and rescales. Other units are reached
 * through DimUnitConverter and the general ElectricInductancePerUnitLengthValue type.
 * Serialization keeps a unit-bearing invariant string rather than the bare number.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// The DataContract namespace is part of the serialized form, so changing it stops earlier data
    /// from matching this contract.
    /// </summary>
    [TypeConverter(typeof(TypeConverters.ElectricInductancePerUnitLengthPicohenryPerMetreValueTypeConverter))]
    [Serializable]
    [DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
    public struct ElectricInductancePerUnitLengthPicohenryPerMetreValue: IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion operators
        public static implicit operator DimValue(ElectricInductancePerUnitLengthPicohenryPerMetreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator ElectricInductancePerUnitLengthPicohenryPerMetreValue(DimValue value)
        {
            // Rejects any other dimension with InvalidCastException; this guard also runs behind
            // Parse, TryParse and the + and - operators.
            if(value.DimUnit.Dimension != Dimension.ElectricInductancePerUnitLength)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductancePerUnitLength));

            // A value in another unit of the dimension is rescaled here, so the stored number is
            // in picohenry per metre.
            var convertedValue = value.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.PicohenryPerMetre);
            return new ElectricInductancePerUnitLengthPicohenryPerMetreValue(convertedValue.Value);
        }

        public static implicit operator ElectricInductancePerUnitLengthValue(ElectricInductancePerUnitLengthPicohenryPerMetreValue value)
        {
            // Copies number and unit without rescaling.
            return new ElectricInductancePerUnitLengthValue(value.Value, value.Unit);
        }

        public static implicit operator ElectricInductancePerUnitLengthPicohenryPerMetreValue(ElectricInductancePerUnitLengthValue value)
        {
            // The general value may carry any unit of the dimension, so it is rescaled before the
            // number is kept.
            var convertedValue = value.ConvertTo(ElectricInductancePerUnitLengthUnit.PicohenryPerMetre);
            return new ElectricInductancePerUnitLengthPicohenryPerMetreValue(convertedValue.Value);
        }

        public static implicit operator double(ElectricInductancePerUnitLengthPicohenryPerMetreValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Any double is taken as picohenry per metre, so a number from another unit must be
        /// rescaled first.
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthPicohenryPerMetreValue(double value)
        {
            return new ElectricInductancePerUnitLengthPicohenryPerMetreValue(value);
        }
        #endregion

        #region Comparison operators
        public static bool operator ==(ElectricInductancePerUnitLengthPicohenryPerMetreValue left, ElectricInductancePerUnitLengthPicohenryPerMetreValue right)
        {
            // Both sides share one unit, so this and the other comparisons below follow DimValue's
            // operators on same-unit values.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricInductancePerUnitLengthPicohenryPerMetreValue left, ElectricInductancePerUnitLengthPicohenryPerMetreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricInductancePerUnitLengthPicohenryPerMetreValue left, ElectricInductancePerUnitLengthPicohenryPerMetreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricInductancePerUnitLengthPicohenryPerMetreValue left, ElectricInductancePerUnitLengthPicohenryPerMetreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricInductancePerUnitLengthPicohenryPerMetreValue left, ElectricInductancePerUnitLengthPicohenryPerMetreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricInductancePerUnitLengthPicohenryPerMetreValue left, ElectricInductancePerUnitLengthPicohenryPerMetreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
        #endregion

        #region Arithmetic operators
        public static ElectricInductancePerUnitLengthPicohenryPerMetreValue operator-(ElectricInductancePerUnitLengthPicohenryPerMetreValue dv)
        {
            return new ElectricInductancePerUnitLengthPicohenryPerMetreValue(-dv.Value);
        }

        public static ElectricInductancePerUnitLengthPicohenryPerMetreValue operator+(ElectricInductancePerUnitLengthPicohenryPerMetreValue left, ElectricInductancePerUnitLengthPicohenryPerMetreValue right)
        {
            // The result returns through the explicit cast, which repeats the dimension check and
            // rescales; subtraction below works the same way.
            return (ElectricInductancePerUnitLengthPicohenryPerMetreValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricInductancePerUnitLengthPicohenryPerMetreValue operator-(ElectricInductancePerUnitLengthPicohenryPerMetreValue left, ElectricInductancePerUnitLengthPicohenryPerMetreValue right)
        {
            return (ElectricInductancePerUnitLengthPicohenryPerMetreValue)((DimValue)left - (DimValue)right);
        }
        
        public static ElectricInductancePerUnitLengthPicohenryPerMetreValue operator*(ElectricInductancePerUnitLengthPicohenryPerMetreValue left, double right)
        {
            // Scaling keeps the unit, so Value is multiplied directly: 3 times 2 gives 6 picohenry
            // per metre.
            return new ElectricInductancePerUnitLengthPicohenryPerMetreValue(left.Value * right);
        }
                
        public static ElectricInductancePerUnitLengthPicohenryPerMetreValue operator*(double left, ElectricInductancePerUnitLengthPicohenryPerMetreValue right)
        {
            return new ElectricInductancePerUnitLengthPicohenryPerMetreValue(left * right.Value);
        }

        public static DimValue operator*(ElectricInductancePerUnitLengthPicohenryPerMetreValue left, DimValue right)
        {
            // A DimValue factor can change the dimension, so the product stays a DimValue;
            // division by a DimValue below does the same.
            return (DimValue)left * right;
        }

        public static ElectricInductancePerUnitLengthPicohenryPerMetreValue operator/(ElectricInductancePerUnitLengthPicohenryPerMetreValue left, double right)
        {
            // left.Value / right follows double rules, so a zero divisor gives infinity or NaN
            // rather than an exception; 6 / 2 gives 3, which is wrapped with the fixed unit and
            // cast back.
            return (ElectricInductancePerUnitLengthPicohenryPerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator/(double left, ElectricInductancePerUnitLengthPicohenryPerMetreValue right)
        {
            // The number becomes a dimensionless DimValue so that DimValue division decides the
            // resulting unit; the quotient has another dimension, hence the DimValue return type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator/(ElectricInductancePerUnitLengthPicohenryPerMetreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        #endregion

        #region Parsing methods
        public static bool TryParse(string s, out ElectricInductancePerUnitLengthPicohenryPerMetreValue dv)
        {
            DimValue dimValue;
            // Picohenry per metre is the default unit for text without one. On success the
            // explicit cast still runs, so a parsed value of another dimension throws
            // InvalidCastException rather than returning false.
            var result = DimValue.TryParse(s, ElectricInductancePerUnitLengthPicohenryPerMetreUnit.Instance.Id, out dimValue);
            // On failure dv is the default struct with Value 0.
            if(result)
                dv = (ElectricInductancePerUnitLengthPicohenryPerMetreValue)dimValue;
            else
                dv = new ElectricInductancePerUnitLengthPicohenryPerMetreValue();
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences? preferences, out ElectricInductancePerUnitLengthPicohenryPerMetreValue dv)
        {
            DimValue dimValue;
            // Here the unit id follows provider and preferences, while Parse takes it before them.
            var result = DimValue.TryParse(s, provider, preferences, ElectricInductancePerUnitLengthPicohenryPerMetreUnit.Instance.Id, out dimValue);
            if(result)
                dv = (ElectricInductancePerUnitLengthPicohenryPerMetreValue)dimValue;
            else
                dv = new ElectricInductancePerUnitLengthPicohenryPerMetreValue();
            return result;
        }

        public static ElectricInductancePerUnitLengthPicohenryPerMetreValue Parse(string s)
        {
            // There is no failure result, so whatever DimValue.Parse or the explicit cast throws
            // reaches the caller.
            return (ElectricInductancePerUnitLengthPicohenryPerMetreValue)DimValue.Parse(s, ElectricInductancePerUnitLengthPicohenryPerMetreUnit.Instance.Id);
        }

        public static ElectricInductancePerUnitLengthPicohenryPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences? preferences = null)
        {
            return (ElectricInductancePerUnitLengthPicohenryPerMetreValue)DimValue.Parse(s, ElectricInductancePerUnitLengthPicohenryPerMetreUnit.Instance.Id, provider, preferences);
        }
        #endregion

        #region Constructors
        public ElectricInductancePerUnitLengthPicohenryPerMetreValue(double value)
        {
            Value = value;
        }
        /// <summary>
        /// Like Parse, this takes picohenry per metre as the default unit; text in any unit of this
        /// dimension is rescaled to picohenry per metre.
        /// </summary>
        public ElectricInductancePerUnitLengthPicohenryPerMetreValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            // Unlike Parse, no explicit cast follows, so the dimension check made there is
            // skipped; only ConvertTo stands between the text and Value.
            var result = DimValue.Parse(s, (DimUnitId)ElectricInductancePerUnitLengthUnit.PicohenryPerMetre, provider, preferences);
            Value = result.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.PicohenryPerMetre).Value;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The only data member: serialization writes the string from ToInvariantAsIsString, not
        /// the bare Value.
        /// </summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Parsing with the invariant culture and a required dimension, then rescaling,
                // lets text in any unit of the dimension load as picohenry per metre.
                var dv = DimValue.Parse(value, Dimension.ElectricInductancePerUnitLength, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.PicohenryPerMetre).Value;
            }
        }

		/// <summary>
		/// The only stored state; because this is a struct property with a setter, changing it on a
		/// copy leaves the original unchanged.
		/// </summary>
		public double Value { get; set; }

		public ElectricInductancePerUnitLengthUnit Unit
		{
			get
			{
				return ElectricInductancePerUnitLengthUnit.PicohenryPerMetre;
			}
		}

		DimUnitId IDimValue.DimUnitId
		{
			get
			{
				return (DimUnitId)this.Unit;
			}
		}

		IDimUnit IDimValue.DimUnit
		{
			get
			{
				return DimUnitRepository.Units[(DimUnitId)this.Unit];
			}
		}

		public static readonly ElectricInductancePerUnitLengthPicohenryPerMetreValue Zero = new ElectricInductancePerUnitLengthPicohenryPerMetreValue(0);
		#endregion

		#region Other methods
		public ElectricInductancePerUnitLengthPicohenryPerMetreValue Abs()
		{
		    return new ElectricInductancePerUnitLengthPicohenryPerMetreValue(System.Math.Abs(this.Value));
		}

        public ElectricInductancePerUnitLengthValue ToStandardUnit()
		{
			// If the repository marks picohenry per metre as standard, the value is returned
			// through the implicit conversion; otherwise it goes to henry per metre.
			if(((IDimValue)this).DimUnit.IsStandard)
				return this;
			return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerMetre);
		}

		public ElectricInductancePerUnitLengthValue ConvertTo(ElectricInductancePerUnitLengthUnit unit)
		{
			// Returns the general type because the target may be any unit of the dimension.
			return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		}

		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// The unit is fixed, so preferredSystem has no effect.
			return this;
		}

		public int CompareTo(object? other)
		{
			// Anything that is not an IDimValue, null included, yields 0, the same result as an
			// equal value.
			if(!(other is IDimValue dv))
				return 0;
			var d = new DimValue(dv);
			// No operator here takes a DimValue, so this converts implicitly and DimValue's < and
			// > decide, including for values of other dimensions.
			if(this < d)
				return -1;
			if(this > d)
				return 1;
			return 0;
		}

		public override bool Equals(object? obj)
		{
		    // obj is passed unchanged, so whether a boxed instance of this struct counts as equal
		    // is up to DimValue.Equals; GetHashCode takes the same route to stay consistent.
		    return ((DimValue)this).Equals(obj);
		}

		public override int GetHashCode()
		{
		    return ((DimValue)this).GetHashCode();
		}

		public override string ToString()
		{
			// Every ToString overload formats through DimValue with the same trailing true
			// argument.
			return ((DimValue)this).ToString(true);
		}

		public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null)
		{
		    return ((DimValue)this).ToString(provider, preferences, true);
		}

		public string ToString(string format)
		{
		    return ((DimValue)this).ToString(format, true);
		}

		public string ToString(string format, IFormatProvider? provider)
		{
		    return ((DimValue)this).ToString(format, provider, true);
		}

		public string ToString(string format, IFormatProvider? provider, IDimPreferences? preferences)
		{
		    return ((DimValue)this).ToString(format, provider, preferences, true);
		}

		public string ToInvariantAsIsString()
		{
		    return ((DimValue)this).ToInvariantAsIsString();
		}

		TypeCode IConvertible.GetTypeCode()
		{
			return TypeCode.Object;
		}

		bool IConvertible.ToBoolean(IFormatProvider? provider) { throw new NotSupportedException(); }
		byte IConvertible.ToByte(IFormatProvider? provider) { throw new NotSupportedException(); }
		char IConvertible.ToChar(IFormatProvider? provider) { throw new NotSupportedException(); }
		DateTime IConvertible.ToDateTime(IFormatProvider? provider) { throw new NotSupportedException(); }
		decimal IConvertible.ToDecimal(IFormatProvider? provider) { throw new NotSupportedException(); }
		short IConvertible.ToInt16(IFormatProvider? provider) { throw new NotSupportedException(); }
		int IConvertible.ToInt32(IFormatProvider? provider) { throw new NotSupportedException(); }
		long IConvertible.ToInt64(IFormatProvider? provider) { throw new NotSupportedException(); }
		sbyte IConvertible.ToSByte(IFormatProvider? provider) { throw new NotSupportedException(); }
		float IConvertible.ToSingle(IFormatProvider? provider) { throw new NotSupportedException(); }
		string IConvertible.ToString(IFormatProvider? provider) { return ToString(provider, null); }
		ushort IConvertible.ToUInt16(IFormatProvider? provider) { throw new NotSupportedException(); }
		uint IConvertible.ToUInt32(IFormatProvider? provider) { throw new NotSupportedException(); }
		ulong IConvertible.ToUInt64(IFormatProvider? provider) { throw new NotSupportedException(); }

		double IConvertible.ToDouble(IFormatProvider? provider)
		{
			// Returns the raw picohenry-per-metre number; the provider is ignored.
			return this.Value;
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
		{
			// Checks run in order: the general type, double, DimValue or IDimValue (both answered
			// with a DimValue), then a unit-specific type registered for this dimension in
			// DimUnitRepository.UnitsByType.
			if(conversionType == typeof(ElectricInductancePerUnitLengthValue))
				return (ElectricInductancePerUnitLengthValue)this;
			if(conversionType == typeof(double))
				return ((IConvertible)this).ToDouble(provider);
			if(conversionType == typeof(DimValue) || conversionType == typeof(IDimValue))
				return (DimValue)this;
			if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.ElectricInductancePerUnitLength)
			{
				var convertedValue = DimUnitConverter.Convert(this, unit.Id);
				// The target type is created by passing the converted number to a constructor
				// taking one double; any unmatched type ends in NotSupportedException.
				return Activator.CreateInstance(conversionType, new object[] {convertedValue.Value})!;
			}
			throw new NotSupportedException();
		}
        #endregion
    }
}
