/*
 * Holds a frequency as a double counted in microhertz; the unit is fixed by the type and is not
 * stored. Most operations widen the value to a general DimValue, let DimValue or DimUnitConverter
 * do the comparing, arithmetic, parsing, formatting or converting, and narrow the result back
 * through the explicit cast from DimValue. That cast checks that the dimension is frequency and
 * converts the result to microhertz. Implicit conversions to and from double and FrequencyValue
 * make a bare number count as microhertz. Data-contract serialization writes and reads the value
 * as invariant text through a private property.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// The data contract has one member, the private SerValue text property, so the double itself
    /// is never written directly; the type converter attribute ties string conversion in
    /// component-model code to FrequencyMicrohertzValueTypeConverter.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(FrequencyMicrohertzValueTypeConverter))]
    public struct FrequencyMicrohertzValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static implicit operator DimValue(FrequencyMicrohertzValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Throws InvalidCastException for any non-frequency unit; otherwise converts to
        /// microhertz, so a DimValue of 2 Hz becomes Value 2,000,000.
        /// </summary>
        public static explicit operator FrequencyMicrohertzValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Frequency)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Frequency));
            }

            return new FrequencyMicrohertzValue(value.ConvertTo((DimUnitId)FrequencyUnit.Microhertz).Value);
        }

        public static implicit operator FrequencyValue(FrequencyMicrohertzValue value)
        {
            return new FrequencyValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though it converts: a FrequencyValue of 0.5 Hz assigned here becomes
        /// 500,000 µHz.
        /// </summary>
        public static implicit operator FrequencyMicrohertzValue(FrequencyValue value)
        {
            return new FrequencyMicrohertzValue(value.ConvertTo(FrequencyUnit.Microhertz).Value);
        }

        public static implicit operator double(FrequencyMicrohertzValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken to be microhertz with no scaling, so assigning 3.0 gives 3 µHz.
        /// </summary>
        public static implicit operator FrequencyMicrohertzValue(double value)
        {
            return new FrequencyMicrohertzValue(value);
        }

        /// <summary>
        /// Comparisons are delegated to DimValue's operators, with both sides tagged with the
        /// microhertz unit.
        /// </summary>
        public static bool operator ==(FrequencyMicrohertzValue left, FrequencyMicrohertzValue right) { return (DimValue)left == (DimValue)right; }
        public static bool operator !=(FrequencyMicrohertzValue left, FrequencyMicrohertzValue right) { return (DimValue)left != (DimValue)right; }
        public static bool operator < (FrequencyMicrohertzValue left, FrequencyMicrohertzValue right) { return (DimValue)left <  (DimValue)right; }
        public static bool operator <=(FrequencyMicrohertzValue left, FrequencyMicrohertzValue right) { return (DimValue)left <= (DimValue)right; }
        public static bool operator > (FrequencyMicrohertzValue left, FrequencyMicrohertzValue right) { return (DimValue)left >  (DimValue)right; }
        public static bool operator >=(FrequencyMicrohertzValue left, FrequencyMicrohertzValue right) { return (DimValue)left >= (DimValue)right; }

        /// <summary>
        /// Negation and scaling by a double change only the number and never leave microhertz, so
        /// they skip the DimValue round trip.
        /// </summary>
        public static FrequencyMicrohertzValue operator -(FrequencyMicrohertzValue dv) { return new FrequencyMicrohertzValue(-dv.Value); }

        /// <summary>
        /// Addition and subtraction are computed as DimValue and narrowed back through the checked
        /// explicit cast.
        /// </summary>
        public static FrequencyMicrohertzValue operator +(FrequencyMicrohertzValue left, FrequencyMicrohertzValue right) { return (FrequencyMicrohertzValue)((DimValue)left + (DimValue)right); }
        public static FrequencyMicrohertzValue operator -(FrequencyMicrohertzValue left, FrequencyMicrohertzValue right) { return (FrequencyMicrohertzValue)((DimValue)left - (DimValue)right); }
        public static FrequencyMicrohertzValue operator *(FrequencyMicrohertzValue left, double right)                   { return new FrequencyMicrohertzValue(left.Value       * right); }
        public static FrequencyMicrohertzValue operator *(double left,       FrequencyMicrohertzValue right)             { return new FrequencyMicrohertzValue(left             * right.Value); }
        public static DimValue                 operator *(FrequencyMicrohertzValue left, DimValue right)                { return (DimValue)left * right; }
        /// <summary>
        /// The quotient is in the same unit but still goes through the explicit cast; a zero
        /// divisor follows double rules and gives infinity or NaN rather than an exception.
        /// </summary>
        public static FrequencyMicrohertzValue operator /(FrequencyMicrohertzValue left, double right)                   { return (FrequencyMicrohertzValue)new DimValue(left.Value / right, (DimUnitId)left.Unit); }
        /// <summary>
        /// The number is wrapped as a dimensionless DimValue, so the result's unit is whatever
        /// DimValue division produces, not a frequency type.
        /// </summary>
        public static DimValue                 operator /(double left, FrequencyMicrohertzValue right)                   { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }
        public static DimValue                 operator /(FrequencyMicrohertzValue left, DimValue right)                { return (DimValue)left / right; }

        /// <summary>
        /// On failure dv is left as the default value 0 µHz. Text without a unit is read as
        /// microhertz.
        /// </summary>
        public static bool TryParse(string s, out FrequencyMicrohertzValue dv)
        {
            DimValue dv2;
            if (DimValue.TryParse(s, FrequencyMicrohertzUnit.Instance.Id, out dv2))
            {
                // This cast still checks the dimension, so a successful parse that yields a
                // non-frequency unit throws InvalidCastException here instead of returning false.
                dv = (FrequencyMicrohertzValue)dv2;
                return true;
            }

            dv = new FrequencyMicrohertzValue();
            return false;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out FrequencyMicrohertzValue dv)
        {
            DimValue dv2;
            if (DimValue.TryParse(s, provider, preferences, FrequencyMicrohertzUnit.Instance.Id, out dv2))
            {
                dv = (FrequencyMicrohertzValue)dv2;
                return true;
            }

            dv = new FrequencyMicrohertzValue();
            return false;
        }

        /// <summary>
        /// Text with no unit is read as microhertz; a parsed unit of another dimension makes the
        /// cast throw InvalidCastException.
        /// </summary>
        public static FrequencyMicrohertzValue Parse(string s)
        {
            return (FrequencyMicrohertzValue)DimValue.Parse(s, FrequencyMicrohertzUnit.Instance.Id);
        }

        public static FrequencyMicrohertzValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (FrequencyMicrohertzValue)DimValue.Parse(s, FrequencyMicrohertzUnit.Instance.Id, provider, preferences);
        }




        public FrequencyMicrohertzValue(double value)
        { Value = value; }

        /// <summary>
        /// Parses with microhertz as the default unit, as Parse does, and then converts, so text
        /// in hertz or any other frequency unit is stored in microhertz.
        /// </summary>
        public FrequencyMicrohertzValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
			// A null provider or preferences is passed through to DimValue.Parse unchanged.
			DimValue dimv = DimValue.Parse(s, (DimUnitId)FrequencyUnit.Microhertz, provider, preferences);
			Value = dimv.ConvertTo((DimUnitId)FrequencyUnit.Microhertz).Value;
		}



        /// <summary>
        /// Public setter: the struct is mutable, and the setter writes the raw microhertz number
        /// with no checks.
        /// </summary>
        public double         Value { get; set; }
        public FrequencyUnit  Unit  { get { return FrequencyUnit.Microhertz; } }


        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
        /// <summary>
        /// Looks the unit object up in DimUnitRepository on every access instead of caching it.
        /// </summary>
        IDimUnit  IDimValue.DimUnit   { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        public FrequencyMicrohertzValue Abs()
        {
            return new FrequencyMicrohertzValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns this value unchanged when the microhertz unit reports itself as standard;
        /// otherwise converts to hertz, so 1,500,000 µHz becomes 1.5 Hz.
        /// </summary>
        public FrequencyValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }

            return (FrequencyValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)FrequencyUnit.Hertz);
        }

        /// <summary>
        /// Returns the general FrequencyValue, not this struct, so the result can carry any
        /// frequency unit.
        /// </summary>
        public FrequencyValue ConvertTo(FrequencyUnit unit)
        {
            return (FrequencyValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Ignores preferredSystem and always keeps microhertz.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }


        /// <summary>
        /// Returns 0 for null or any object that is not an IDimValue, so such objects sort as equal
        /// to this value; other values are compared as DimValue.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;
            var dimOther = new DimValue((IDimValue)other);

            if ((DimValue)this < dimOther)
				return -1;
			if ((DimValue)this > dimOther)
				return 1;

			return 0;
		}

        /// <summary>
        /// Equality and hashing both go through the DimValue form, which keeps the two consistent
        /// with each other.
        /// </summary>
        public override bool Equals(object obj) { return ((DimValue)this).Equals(obj); }
        public override int GetHashCode() { return ((DimValue)this).GetHashCode(); }
        /// <summary>
        /// Every formatting overload delegates to the DimValue with the same extra true argument,
        /// so output follows DimValue formatting.
        /// </summary>
        public override string ToString() { return ((DimValue)this).ToString(true); }
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) { return ((DimValue)this).ToString(provider, preferences, true); }
        public string ToString(string format) { return ((DimValue)this).ToString(format, true); }
        public string ToString(string format, IFormatProvider provider) { return ((DimValue)this).ToString(format, provider, true); }
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) { return ((DimValue)this).ToString(format, provider, preferences, true); }

        public string ToInvariantAsIsString() { return ((DimValue)this).ToInvariantAsIsString(); }

        TypeCode IConvertible.GetTypeCode()                            { return TypeCode.Object; }
        bool     IConvertible.ToBoolean(IFormatProvider provider)      { throw new NotSupportedException(); }
        byte     IConvertible.ToByte(IFormatProvider provider)         { throw new NotSupportedException(); }
        char     IConvertible.ToChar(IFormatProvider provider)         { throw new NotSupportedException(); }
        DateTime IConvertible.ToDateTime(IFormatProvider provider)     { throw new NotSupportedException(); }
        decimal  IConvertible.ToDecimal(IFormatProvider provider)      { throw new NotSupportedException(); }
        short    IConvertible.ToInt16(IFormatProvider provider)        { throw new NotSupportedException(); }
        int      IConvertible.ToInt32(IFormatProvider provider)        { throw new NotSupportedException(); }
        long     IConvertible.ToInt64(IFormatProvider provider)        { throw new NotSupportedException(); }
        sbyte    IConvertible.ToSByte(IFormatProvider provider)        { throw new NotSupportedException(); }
        float    IConvertible.ToSingle(IFormatProvider provider)       { throw new NotSupportedException(); }
        string   IConvertible.ToString(IFormatProvider provider)       { return ToString(provider); }
        ushort   IConvertible.ToUInt16(IFormatProvider provider)       { throw new NotSupportedException(); }
        uint     IConvertible.ToUInt32(IFormatProvider provider)       { throw new NotSupportedException(); }
        ulong    IConvertible.ToUInt64(IFormatProvider provider)       { throw new NotSupportedException(); }

        /// <summary>
        /// Returns the raw microhertz number with no conversion, so 3 Hz stored as 3,000,000 gives
        /// 3,000,000.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        { return Value; }

        /// <summary>
        /// The checks run in order; a request for IDimValue gets a boxed DimValue rather than this
        /// struct.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(FrequencyValue))
                return (FrequencyValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit unit;
            // For other registered value types of the frequency dimension, converts to that type's
            // unit and calls the constructor that takes a double: 5,000 µHz requested as
            // FrequencyMillihertzValue becomes 5 mHz. The target type needs such a constructor.
            // Anything else throws NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.Frequency)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);

            throw new NotSupportedException();
        }


        /// <summary>
        /// Serialized under the name "Value" as invariant text from ToInvariantAsIsString.
        /// </summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
            get
            {
                return this.ToInvariantAsIsString();
            }
            set
            {
                // Parses against the whole frequency dimension with the invariant culture, then
                // converts, so stored text in hertz or any other frequency unit is read back as
                // microhertz.
                DimValue dimv = DimValue.Parse(value, Dimension.Frequency, CultureInfo.InvariantCulture, null);
                this.Value = dimv.ConvertTo((DimUnitId)FrequencyUnit.Microhertz).Value;
            }
        }


        /// <summary>
        /// Shared 0 µHz value; it is the same value that default(FrequencyMicrohertzValue) gives.
        /// </summary>
        public static readonly FrequencyMicrohertzValue Zero = new FrequencyMicrohertzValue(0);
	}
}
