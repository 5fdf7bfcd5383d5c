using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// The class to support Value Typed operations for Pressure class units.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(PressurePascalValueTypeConverter))]
    public struct PressurePascalValue: IDimValue, IComparable, IFormattable, IConvertible
    {

        /// <summary>
        /// The unit here is always Pascal, so the widened DimValue is in pascals.
        /// </summary>
        public static implicit operator DimValue(PressurePascalValue value) => new DimValue(value.Value, value.Unit);

        /// <exception cref="InvalidCastException"></exception>
        public static explicit operator PressurePascalValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Pressure)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));
            // Any pressure unit is accepted and converted, so 2 kPa becomes 2000 Pa. Only the
            // number is kept.
            return new PressurePascalValue(value.ConvertTo((DimUnitId)PressureUnit.Pascal).Value);
        }

        /// <summary>
        /// Widening to PressureValue is always in pascals.
        /// </summary>
        public static implicit operator PressureValue(PressurePascalValue value) => new PressureValue(value.Value, value.Unit);
        /// <summary>
        /// Narrowing converts to pascals, so the source unit is lost. 1 bar becomes 100000 Pa.
        /// </summary>
        public static implicit operator PressurePascalValue(PressureValue value) => new PressurePascalValue(value.ConvertTo(PressureUnit.Pascal).Value);
        public static implicit operator double(PressurePascalValue value) => value.Value;
        /// <summary>
        /// A bare number is taken to mean pascals.
        /// </summary>
        public static implicit operator PressurePascalValue(double value) => new PressurePascalValue(value);

        /// <summary>
        /// Returns true if values are equal or within 8 significant digits of precision otherwise; otherwise false
        /// </summary>
        /// <returns></returns>
        public static bool operator ==(PressurePascalValue left, PressurePascalValue right) => (DimValue)left == (DimValue)right;

        public static bool operator !=(PressurePascalValue left, PressurePascalValue right) => (DimValue)left != (DimValue)right;

        public static bool operator <(PressurePascalValue left, PressurePascalValue right) => (DimValue)left < (DimValue)right;

        public static bool operator <=(PressurePascalValue left, PressurePascalValue right) => (DimValue)left <= (DimValue)right;

        public static bool operator >(PressurePascalValue left, PressurePascalValue right) => (DimValue)left > (DimValue)right;

        public static bool operator >=(PressurePascalValue left, PressurePascalValue right) => (DimValue)left >= (DimValue)right;

        /// <summary>
        /// Negation needs no unit handling because the unit is fixed.
        /// </summary>
        public static PressurePascalValue operator -(PressurePascalValue dv) => new PressurePascalValue(-dv.Value);

        /// <summary>
        /// DimValue may return the sum in any unit, and the cast brings it back to pascals.
        /// </summary>
        public static PressurePascalValue operator +(PressurePascalValue left, PressurePascalValue right) => (PressurePascalValue)((DimValue)left + (DimValue)right);

        public static PressurePascalValue operator -(PressurePascalValue left, PressurePascalValue right) => (PressurePascalValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Scaling works directly on the pascal number: 5 Pa * 2 = 10 Pa.
        /// </summary>
        public static PressurePascalValue operator *(PressurePascalValue left, double right) => new PressurePascalValue(left.Value * right);
        public static PressurePascalValue operator *(double left, PressurePascalValue right) => new PressurePascalValue(left * right.Value);
        public static DimValue operator *(PressurePascalValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// Dividing by zero follows double rules. The cast keeps the value in pascals.
        /// </summary>
        public static PressurePascalValue operator /(PressurePascalValue left, double right) => (PressurePascalValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        public static DimValue operator /(double left, PressurePascalValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        public static DimValue operator /(PressurePascalValue left, DimValue right) => (DimValue)left / right;

        /// <summary>
        /// Zero is the same as the default struct value, 0 Pa.
        /// </summary>
        public static readonly PressurePascalValue Zero = new PressurePascalValue(0.0);

        /// <summary>
        /// Try to parse the string value in current culture into the dimVal value
        /// Numeric values will be converted to SI base values of the recognized/assumed unit 
        /// </summary>
        /// <param name="s"></param>
        /// <param name="dv"></param>
        /// <returns>true if parsed successfully</returns>
        public static bool TryParse(string s, out PressurePascalValue dv)
        {
            // The pascal unit id is the target, so the result is always in pascals.
            bool ok = DimValue.TryParse(s, PressurePascalUnit.Instance.Id, out var r);
            if (ok)
                dv = (PressurePascalValue)r;
            else
                dv = new PressurePascalValue();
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
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressurePascalValue dv)
        {
            bool ok = DimValue.TryParse(s, provider, preferences, PressurePascalUnit.Instance.Id, out var r);
            if (ok)
                dv = (PressurePascalValue)r;
            else
                dv = new PressurePascalValue();
            return ok;
        }

        /// <summary>
        /// Parse the string value in the current culture into the dimVal value
        /// Numeric values will be converted to SI base values of the recognized/assumed unit
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static PressurePascalValue Parse(string s)
             => (PressurePascalValue)DimValue.Parse(s, PressurePascalUnit.Instance.Id);

        /// <summary>
        /// Parse the string value using the given culture info into the dimVal value
        /// Numeric values will be converted to SI base values of the recognized/assumed unit
        /// </summary>
        /// <param name="s"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        public static PressurePascalValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
            => (PressurePascalValue)DimValue.Parse(s, PressurePascalUnit.Instance.Id, provider, preferences);

        /// <summary>
        /// Value is the only stored state, since the unit is fixed.
        /// </summary>
        public PressurePascalValue(double value)
        {
            Value = value;
        }

        public PressurePascalValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Text may name any pressure unit and is converted below. Unreadable text throws.
            DimValue dv = DimValue.Parse(s, (DimUnitId)PressureUnit.Pascal, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)PressureUnit.Pascal).Value;
        }

        /// <summary>
        /// Value
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Units
        /// </summary>
        public PressureUnit Unit => PressureUnit.Pascal;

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
        /// Abs works directly on the pascal number.
        /// </summary>
        public PressurePascalValue Abs() => new PressurePascalValue(Math.Abs(Value));

        /// <summary>
        /// Converts given value with the given unit to the standard unit of the dimension type (m,kg,s)
        /// </summary>
        /// <returns>converted value</returns>
        public PressureValue ToStandardUnit()
        {
            // When Pascal is the standard unit, this returns here, widened implicitly to
            // PressureValue.
            if (((IDimValue)this).DimUnit.IsStandard) return this;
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
            // preferredSystem is ignored, and the value stays in pascals.
            return this;
        }


        #endregion // IDimValue
        #region IComparable

        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, compares as 0.
            if (!(other is IDimValue)) return 0;
            var value = new DimValue((IDimValue)other);
            if ((DimValue)this < value) return -1;
            if ((DimValue)this > value) return +1;
            return 0;
        }

        #region Object overrides

        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>
        /// Passes true where PressureValue passes false. Keep the same flag across all of this
        /// type's formatting overloads.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(true);

        /// <summary>
        /// Same flag as ToString() above, so all output paths format alike.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
            => ((DimValue)this).ToString(provider, preferences, true);
        
        #endregion
        #region IFormattable

        /// <summary>
        /// IFormattable-ToString.
        /// </summary>
        /// <param name="format">Should be in the form "{double format};{unit format}", started with ';' means only unit format specified. Unit format could be "{brief/detail};{use preferences(0,1)};Internal Unit Specifier" </param>
        /// <returns>Formatted string</returns>
        public string ToString(string format)
            => ((DimValue)this).ToString(format, true);

        /// <summary>
        /// IFormattable-ToString
        /// </summary>
        /// <param name="format"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        public string ToString(string format, IFormatProvider provider)
            => ((DimValue)this).ToString(format, provider, true);

        /// <summary>
        /// IFormattable-ToString
        /// </summary>
        /// <param name="format"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
            => ((DimValue)this).ToString(format, provider, preferences, true);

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
            // Written text always names pascals.
            get => ToInvariantAsIsString();
            set {
                // Reading accepts any pressure unit, so text written by PressureValue in bar is
                // read and converted to pascals.
                DimValue dv = DimValue.Parse(value, Dimension.Pressure, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)PressureUnit.Pascal).Value;
            }
        }
        #endregion // Serialization
        #region IConvertible (PressurePascalValue)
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
        /// <summary>
        /// The returned double is always in pascals.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The value is widened to a PressureValue in pascals.
            if (conversionType == typeof(PressureValue)) return (PressureValue)this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue)this;
            if (conversionType == typeof(IDimValue)) return (DimValue)this;
            // Unit types registered in the repository receive the pascal value converted into
            // their own unit.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit)
                && unit.Dimension == Dimension.Pressure)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
            throw new NotSupportedException();
        }
        #endregion IConvertible
    }
}
