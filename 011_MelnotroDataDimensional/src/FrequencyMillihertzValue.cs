/*
 * Holds a frequency as a double counted in millihertz; the unit comes from the type, not from a
 * field. Most operations widen the value to a general DimValue, let DimValue or DimUnitConverter
 * do the comparing, arithmetic, parsing, formatting or converting, and narrow the result back
 * through the explicit cast from DimValue. That cast checks that the dimension is frequency and
 * converts the result to millihertz. Implicit conversions to and from double and FrequencyValue
 * make a bare number count as millihertz. Data-contract serialization writes and reads the value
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
    /// Only the private SerValue text property is a data member, so the double is never serialized
    /// directly; the type converter attribute ties string conversion in component-model code to
    /// FrequencyMillihertzValueTypeConverter.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(FrequencyMillihertzValueTypeConverter))]
    public struct FrequencyMillihertzValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static implicit operator DimValue(FrequencyMillihertzValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Throws InvalidCastException when the unit's dimension is not frequency; otherwise
        /// converts to millihertz, so 2 Hz becomes Value 2,000.
        /// </summary>
        public static explicit operator FrequencyMillihertzValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Frequency)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Frequency));
            }

            return new FrequencyMillihertzValue(value.ConvertTo((DimUnitId)FrequencyUnit.Millihertz).Value);
        }

        public static implicit operator FrequencyValue(FrequencyMillihertzValue value)
        {
            return new FrequencyValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit although it converts: a FrequencyValue of 0.5 Hz assigned here becomes 500 mHz.
        /// </summary>
        public static implicit operator FrequencyMillihertzValue(FrequencyValue value)
        {
            return new FrequencyMillihertzValue(value.ConvertTo(FrequencyUnit.Millihertz).Value);
        }

        public static implicit operator double(FrequencyMillihertzValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is read as millihertz without scaling, so 3.0 means 3 mHz.
        /// </summary>
        public static implicit operator FrequencyMillihertzValue(double value)
        {
            return new FrequencyMillihertzValue(value);
        }

        /// <summary>
        /// Each comparison widens both sides to DimValue, tagged with the millihertz unit, and uses
        /// DimValue's operator.
        /// </summary>
        public static bool operator ==(FrequencyMillihertzValue left, FrequencyMillihertzValue right) { return (DimValue)left == (DimValue)right; }
        public static bool operator !=(FrequencyMillihertzValue left, FrequencyMillihertzValue right) { return (DimValue)left != (DimValue)right; }
        public static bool operator < (FrequencyMillihertzValue left, FrequencyMillihertzValue right) { return (DimValue)left <  (DimValue)right; }
        public static bool operator <=(FrequencyMillihertzValue left, FrequencyMillihertzValue right) { return (DimValue)left <= (DimValue)right; }
        public static bool operator > (FrequencyMillihertzValue left, FrequencyMillihertzValue right) { return (DimValue)left >  (DimValue)right; }
        public static bool operator >=(FrequencyMillihertzValue left, FrequencyMillihertzValue right) { return (DimValue)left >= (DimValue)right; }

        /// <summary>
        /// Negating or scaling by a double keeps the unit, so these build the result directly
        /// without the DimValue round trip.
        /// </summary>
        public static FrequencyMillihertzValue operator -(FrequencyMillihertzValue dv) { return new FrequencyMillihertzValue(-dv.Value); }

        /// <summary>
        /// Sums and differences are computed as DimValue and narrowed back through the checked
        /// explicit cast.
        /// </summary>
        public static FrequencyMillihertzValue operator +(FrequencyMillihertzValue left, FrequencyMillihertzValue right) { return (FrequencyMillihertzValue)((DimValue)left + (DimValue)right); }
        public static FrequencyMillihertzValue operator -(FrequencyMillihertzValue left, FrequencyMillihertzValue right) { return (FrequencyMillihertzValue)((DimValue)left - (DimValue)right); }
        public static FrequencyMillihertzValue operator *(FrequencyMillihertzValue left, double right)                   { return new FrequencyMillihertzValue(left.Value       * right); }
        public static FrequencyMillihertzValue operator *(double left,       FrequencyMillihertzValue right)             { return new FrequencyMillihertzValue(left             * right.Value); }
        public static DimValue                 operator *(FrequencyMillihertzValue left, DimValue right)                { return (DimValue)left * right; }
        /// <summary>
        /// The quotient stays in millihertz but still passes through the explicit cast; dividing by
        /// zero follows double rules and yields infinity or NaN, not an exception.
        /// </summary>
        public static FrequencyMillihertzValue operator /(FrequencyMillihertzValue left, double right)                   { return (FrequencyMillihertzValue)new DimValue(left.Value / right, (DimUnitId)left.Unit); }
        /// <summary>
        /// The number becomes a dimensionless DimValue, so the result has whatever unit DimValue
        /// division produces, not a frequency type.
        /// </summary>
        public static DimValue                 operator /(double left, FrequencyMillihertzValue right)                   { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }
        public static DimValue                 operator /(FrequencyMillihertzValue left, DimValue right)                { return (DimValue)left / right; }

        /// <summary>
        /// Failure leaves dv at the default value 0 mHz. Text without a unit is read as millihertz.
        /// </summary>
        public static bool TryParse(string s, out FrequencyMillihertzValue dv)
        {
            DimValue dv2;
            if (DimValue.TryParse(s, FrequencyMillihertzUnit.Instance.Id, out dv2))
            {
                // The cast still checks the dimension, so a successful parse with a non-frequency
                // unit throws InvalidCastException here rather than returning false.
                dv = (FrequencyMillihertzValue)dv2;
                return true;
            }

            dv = new FrequencyMillihertzValue();
            return false;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out FrequencyMillihertzValue dv)
        {
            DimValue dv2;
            if (DimValue.TryParse(s, provider, preferences, FrequencyMillihertzUnit.Instance.Id, out dv2))
            {
                dv = (FrequencyMillihertzValue)dv2;
                return true;
            }

            dv = new FrequencyMillihertzValue();
            return false;
        }

        /// <summary>
        /// Unitless text counts as millihertz; a parsed unit of another dimension makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public static FrequencyMillihertzValue Parse(string s)
        {
            return (FrequencyMillihertzValue)DimValue.Parse(s, FrequencyMillihertzUnit.Instance.Id);
        }

        public static FrequencyMillihertzValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (FrequencyMillihertzValue)DimValue.Parse(s, FrequencyMillihertzUnit.Instance.Id, provider, preferences);
        }




        public FrequencyMillihertzValue(double value)
        { Value = value; }

        /// <summary>
        /// Like Parse, this parses with millihertz as the default unit and converts afterward,
        /// so text in any frequency unit ends up stored in millihertz.
        /// </summary>
        public FrequencyMillihertzValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
			// A null provider or preferences is passed through to DimValue.Parse unchanged.
			DimValue dimv = DimValue.Parse(s, (DimUnitId)FrequencyUnit.Millihertz, provider, preferences);
			Value = dimv.ConvertTo((DimUnitId)FrequencyUnit.Millihertz).Value;
		}



        /// <summary>
        /// Public setter on a mutable struct; it writes the raw millihertz number with no checks.
        /// </summary>
        public double         Value { get; set; }
        public FrequencyUnit  Unit  { get { return FrequencyUnit.Millihertz; } }


        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
        /// <summary>
        /// Fetches the unit object from DimUnitRepository each time it is read.
        /// </summary>
        IDimUnit  IDimValue.DimUnit   { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        public FrequencyMillihertzValue Abs()
        {
            return new FrequencyMillihertzValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns this value unchanged when the millihertz unit reports itself as standard;
        /// otherwise converts to hertz, so 1,500 mHz becomes 1.5 Hz.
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
        /// Returns the general FrequencyValue, so the result can carry any frequency unit.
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
        /// The preferred system is ignored and the value keeps millihertz.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }


        /// <summary>
        /// Null or a non-IDimValue argument yields 0, so it sorts as equal; other values are
        /// compared as DimValue.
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
        /// Equals and GetHashCode share the DimValue form, so equal values hash alike.
        /// </summary>
        public override bool Equals(object obj) { return ((DimValue)this).Equals(obj); }
        public override int GetHashCode() { return ((DimValue)this).GetHashCode(); }
        /// <summary>
        /// All formatting goes through DimValue with the same extra true argument, so output
        /// follows DimValue formatting.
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
        /// Returns the raw millihertz number, so 3 Hz stored as 3,000 gives 3,000, not 3.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        { return Value; }

        /// <summary>
        /// The checks run in order; requesting IDimValue returns a boxed DimValue, not this struct.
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
            // Other registered frequency value types get the value converted to their unit and
            // passed to their double constructor: 5 mHz requested as FrequencyMicrohertzValue
            // becomes 5,000 µHz. Any other type throws NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.Frequency)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);

            throw new NotSupportedException();
        }


        /// <summary>
        /// Appears in serialized data under the name "Value", written as invariant text from
        /// ToInvariantAsIsString.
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
                // Parsing accepts any frequency unit under the invariant culture and then
                // converts, so text stored in hertz reads back as millihertz.
                DimValue dimv = DimValue.Parse(value, Dimension.Frequency, CultureInfo.InvariantCulture, null);
                this.Value = dimv.ConvertTo((DimUnitId)FrequencyUnit.Millihertz).Value;
            }
        }


        /// <summary>
        /// Shared 0 mHz value; it is the same value as default(FrequencyMillihertzValue).
        /// </summary>
        public static readonly FrequencyMillihertzValue Zero = new FrequencyMillihertzValue(0);
	}
}
