using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// The class to support Value Typed operations for Pressure class units.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(PressureValueTypeConverter))]
    public struct PressureValue: IDimValue, IComparable, IFormattable, IConvertible
    {

        /// <summary>
        /// Widening keeps the stored unit. Every comparison and add or subtract goes through
        /// DimValue, so differing pressure units are reconciled there.
        /// </summary>
        public static implicit operator DimValue(PressureValue value) => new DimValue(value.Value, value.Unit);

        /// <exception cref="InvalidCastException"></exception>
        public static explicit operator PressureValue(DimValue value)
        {
            // Only the dimension is checked. The unit id is then reinterpreted as a PressureUnit
            // and the number is kept as is, so 5 kPa stays 5 kPa and is not converted.
            if (value.DimUnit.Dimension != Dimension.Pressure)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));
            return new PressureValue(value.Value, (PressureUnit)value.DimUnitId.UnitId);
        }


        /// <summary>
        /// Returns true if values are equal or within 8 significant digits of precision otherwise; otherwise false
        /// </summary>
        /// <returns></returns>
        public static bool operator ==(PressureValue left, PressureValue right) => (DimValue)left == (DimValue)right;

        /// <summary>
        /// Uses the same DimValue comparison as ==, so two values in different pressure units are
        /// judged by DimValue's rules and tolerance.
        /// </summary>
        public static bool operator !=(PressureValue left, PressureValue right) => (DimValue)left != (DimValue)right;

        public static bool operator <(PressureValue left, PressureValue right) => (DimValue)left < (DimValue)right;

        public static bool operator <=(PressureValue left, PressureValue right) => (DimValue)left <= (DimValue)right;

        public static bool operator >(PressureValue left, PressureValue right) => (DimValue)left > (DimValue)right;

        public static bool operator >=(PressureValue left, PressureValue right) => (DimValue)left >= (DimValue)right;

        /// <summary>
        /// Negation flips the sign and keeps the unit: -(3 bar) is -3 bar.
        /// </summary>
        public static PressureValue operator -(PressureValue dv) => new PressureValue(-dv.Value, dv.Unit);

        /// <summary>
        /// DimValue computes the sum and chooses the unit of the result. The cast back throws
        /// InvalidCastException if that result is not a pressure.
        /// </summary>
        public static PressureValue operator +(PressureValue left, PressureValue right) => (PressureValue)((DimValue)left + (DimValue)right);

        public static PressureValue operator -(PressureValue left, PressureValue right) => (PressureValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Scaling by a plain number keeps the unit: 2 bar * 3 = 6 bar. Division by zero follows
        /// double rules and gives infinity or NaN.
        /// </summary>
        public static PressureValue operator *(PressureValue left, double right) => new PressureValue(left.Value * right, left.Unit);
        public static PressureValue operator *(double left, PressureValue right) => new PressureValue(left * right.Value, right.Unit);
        /// <summary>
        /// Multiplying by another dimensional value generally changes the dimension, so the result
        /// stays a DimValue.
        /// </summary>
        public static DimValue operator *(PressureValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// The divisor is applied to the raw number in the current unit, and the checked cast keeps
        /// that unit.
        /// </summary>
        public static PressureValue operator /(PressureValue left, double right) => (PressureValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        /// <summary>
        /// The number is wrapped as dimensionless, so the quotient has inverse-pressure dimension
        /// and cannot be a PressureValue.
        /// </summary>
        public static DimValue operator /(double left, PressureValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        public static DimValue operator /(PressureValue left, DimValue right) => (DimValue)left / right;

        /// <summary>
        /// Zero is stored in pascals. Comparing it with other units goes through DimValue.
        /// </summary>
        public static readonly PressureValue Zero = new PressureValue(0.0, PressureUnit.Pascal);

        /// <summary>
        /// Try to parse the string value in current culture into the dimVal value
        /// Numeric values will be converted to SI base values of the recognized/assumed unit 
        /// </summary>
        /// <param name="s"></param>
        /// <param name="dv"></param>
        /// <returns>true if parsed successfully</returns>
        public static bool TryParse(string s, out PressureValue dv)
        {
            // Parsing against Dimension.Pressure lets the text name any pressure unit, and the
            // checked cast keeps that unit rather than converting it.
            bool ok = DimValue.TryParse(s, Dimension.Pressure, out var r);
            // On failure dv is the default struct: Value 0 and Unit set to the PressureUnit member
            // whose value is 0, which is not necessarily Pascal.
            if (ok)
                dv = (PressureValue)r;
            else
                dv = new PressureValue();
            return ok;
        }

        /// <summary>
        /// Try to parse the string value in current culture under given unit into the dimVal value
        /// Numeric values will be converted to SI base values of the supplied unit 
        /// </summary>
        /// <param name="s"></param>
        /// <param name="dv"></param>
        /// <returns>true if parsed successfully</returns>
        public static bool TryParse(string s, PressureUnit unit, out PressureValue dv)
        {
            // The supplied unit is passed as the target unit id. The same default-on-failure rule
            // applies as in the overload above.
            bool ok = DimValue.TryParse(s, (DimUnitId)unit, out var r);
            if (ok)
                dv = (PressureValue)r;
            else
                dv = new PressureValue();
            return ok;
        }

        /// <summary>
        /// Try to parse the string value using the given culture info into the dimVal value
        /// Numeric values will be converted to SI base values of the recognized/assumed unit
        /// </summary>
        /// <param name="s"></param>
        /// <param name="dv"></param>
        /// <param name="provider"></param>
        /// <returns>true if parsed successfully</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressureValue dv)
        {
            // Same as the first overload, but the given provider and preferences control number
            // and unit recognition.
            bool ok = DimValue.TryParse(s, provider, preferences, Dimension.Pressure, out var r);
            if (ok)
                dv = (PressureValue)r;
            else
                dv = new PressureValue();
            return ok;
        }

        /// <summary>
        /// Try to parse the string value using the given culture info into the dimVal value
        /// Numeric values will be converted to SI base values of the supplied unit 
        /// </summary>
        /// <param name="s"></param>
        /// <param name="dv"></param>
        /// <param name="provider"></param>
        /// <returns>true if parsed successfully</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, PressureUnit unit, out PressureValue dv)
        {
            // Same as the unit overload, with an explicit provider and preferences.
            bool ok = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out var r);
            if (ok)
                dv = (PressureValue)r;
            else
                dv = new PressureValue();
            return ok;
        }

        /// <summary>
        /// Parse the string value in the current culture into the dimVal value
        /// Numeric values will be converted to SI base values of the recognized/assumed unit
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static PressureValue Parse(string s)
             => (PressureValue)DimValue.Parse(s, Dimension.Pressure);

        /// <summary>
        /// Parse the string value in the current culture into the dimVal value
        /// Numeric values will be converted to SI base values of the supplied unit 
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static PressureValue Parse(string s, PressureUnit unit)
             => (PressureValue)DimValue.Parse(s, (DimUnitId)unit);

        /// <summary>
        /// Parse the string value using the given culture info into the dimVal value
        /// Numeric values will be converted to SI base values of the recognized/assumed unit
        /// </summary>
        /// <param name="s"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        public static PressureValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
            => (PressureValue)DimValue.Parse(s, Dimension.Pressure, provider, preferences);

        /// <summary>
        /// Parse the string value using the given culture info into the dimVal value
        /// Numeric values will be converted to SI base values of the supplied unit
        /// </summary>
        /// <param name="s"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        public static PressureValue Parse(string s, PressureUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
            => (PressureValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);

        /// <summary>
        /// Throws whatever DimValue.Parse throws for unreadable or non-pressure text. Null provider
        /// and preferences are passed through unchanged.
        /// </summary>
        public PressureValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, Dimension.Pressure, provider, preferences);
            Value = dv.Value;
            // The unit is taken from the parsed text, so no conversion happens on construction.
            Unit = (PressureUnit)dv.DimUnitId.UnitId;
        }

        /// <summary>
        /// Neither the number nor the enum value is validated here.
        /// </summary>
        public PressureValue(double value, PressureUnit unit)
        {
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// Value
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Units
        /// </summary>
        public PressureUnit Unit { get; set; }

        #region IDimValue

        /// <summary>
        /// IDimValue-DimUnitId
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// IDimValue-DimUnit
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Abs keeps the unit: |-4 psi| is 4 psi.
        /// </summary>
        public PressureValue Abs() => new PressureValue(Math.Abs(Value), Unit);

        /// <summary>
        /// Converts given value with the given unit to the standard unit of the dimension type (m,kg,s)
        /// </summary>
        /// <returns>converted value</returns>
        public PressureValue ToStandardUnit()
        {
            // Returning early avoids a conversion round trip, which could otherwise shift the last
            // digits of an already-standard value.
            if (((IDimValue)this).DimUnit.IsStandard) return this;
            // Pascal is the target, so it is treated as the standard pressure unit.
            return (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)PressureUnit.Pascal);
        }

        /// <summary>
        /// Converts given value with the given unit to another unit of the same dimension type
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public PressureValue ConvertTo(PressureUnit unit)
             => (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);

        /// <summary>
        /// Determines if this value can be converted to other unit of the same dimension type
        /// </summary>
        /// <param name="dimUnitId"></param>
        /// <returns></returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
             => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        /// <summary>
        /// IDimValue-ConvertTo
        /// </summary>
        /// <param name="dimUnitId"></param>
        /// <returns></returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
            => DimUnitConverter.Convert((DimValue)this, dimUnitId);


        /// <summary>
        /// IDimValue-AutoSelectUnit
        /// </summary>
        /// <param name="preferredSystem"></param>
        /// <returns></returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The converter picks the unit. The result is exposed only as IDimValue.
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
        }


        #endregion // IDimValue
        #region IComparable

        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, compares as equal (0) instead of
            // throwing.
            if (!(other is IDimValue)) return 0;
            // The other value is wrapped as a DimValue, so values in different units are ordered
            // by physical size.
            var value = new DimValue((IDimValue)other);
            // Any case that is neither less nor greater falls through to 0, including values that
            // DimValue treats as equal within its tolerance.
            if ((DimValue)this < value) return -1;
            if ((DimValue)this > value) return +1;
            return 0;
        }

        #region Object overrides

        /// <summary>
        /// Equality is delegated to DimValue, so it must stay consistent with == and GetHashCode.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        /// <summary>
        /// The hash must be derived the same way as Equals, or equal values in different units
        /// would land in different hash buckets.
        /// </summary>
        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>
        /// Formatting follows DimValue's default culture and preferences.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString();

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
            => ((DimValue)this).ToString(provider, preferences);

        #endregion
        #region IFormattable

        /// <summary>
        /// IFormattable-ToString.
        /// </summary>
        /// <param name="format">Should be in the form "{double format};{unit format}", started with ';' means only unit format specified. Unit format could be "{brief/detail};{use preferences(0,1)};Internal Unit Specifier" </param>
        /// <returns>Formatted string</returns>
        public string ToString(string format)
            => ((DimValue)this).ToString(format, false);

        /// <summary>
        /// IFormattable-ToString
        /// </summary>
        /// <param name="format"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        public string ToString(string format, IFormatProvider provider)
            => ((DimValue)this).ToString(format, provider);

        /// <summary>
        /// IFormattable-ToString
        /// </summary>
        /// <param name="format"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
            => ((DimValue)this).ToString(format, provider, preferences, false);

        #endregion

        /// <summary>
        /// Fully serialized with Invariant formatting
        /// </summary>
        /// <returns></returns>
        public string ToInvariantAsIsString()
            => ((DimValue)this).ToInvariantAsIsString();

        #endregion // IComparable

        #region Serialization
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // A single invariant string carries both the number and the unit, so a round trip
            // keeps the unit.
            get => ToInvariantAsIsString();
            set {
                // The invariant culture makes stored text readable regardless of the current
                // culture. This throws on text that is not a pressure.
                DimValue dv = DimValue.Parse(value, Dimension.Pressure, CultureInfo.InvariantCulture);
                // The unit and the number come from the same parse, so they always stay paired.
                Unit = (PressureUnit)dv.DimUnitId.UnitId;
                Value = dv.Value;
            }
        }
        #endregion // Serialization
        #region IConvertible (PressureValue)
        /// <summary>
        /// There is no primitive type code for a dimensional value.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
        /// <summary>
        /// Uses the provider overload with default preferences.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        double IConvertible.ToDouble(IFormatProvider provider) => throw new NotSupportedException();
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The value is returned as is, without conversion.
            if (conversionType == typeof(PressureValue))return this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue)this;
            if (conversionType == typeof(IDimValue)) return (DimValue)this;
            // Unit types registered in the repository are built through a constructor that takes
            // the value converted into that unit.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit)
                && unit.Dimension == Dimension.Pressure)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
            // Any other target type is refused.
            throw new NotSupportedException();
        }
        #endregion IConvertible
    }
}
