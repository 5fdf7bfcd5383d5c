using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Dimensional value that uses the VelocityNanometrePerSecond unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(TypeConverters.VelocityNanometrePerSecondValueTypeConverter))]
    public struct VelocityNanometrePerSecondValue
   : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Implicit casting operators


        /// <summary>
        /// Widening to DimValue keeps the number as is and tags it with the nanometre-per-second
        /// unit id, so no scaling happens here.
        /// </summary>
        public static implicit operator DimValue(VelocityNanometrePerSecondValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <summary>
        /// Performs an explicit conversion from <see cref="DimValue"/> to <see cref="VelocityNanometrePerSecondValue"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The result of the conversion.</returns>
        public static explicit operator VelocityNanometrePerSecondValue(DimValue value)
        {
            // Only the dimension is checked, so any velocity unit is accepted and rescaled below,
            // while other dimensions fail with InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.Velocity)
                throw new InvalidCastException(
                    string.Format(Properties.Resources.IncompatibleUnits,
                                  value.DimUnit,
                                  Dimension.Velocity));

            // Values are always stored in nanometres per second, so the incoming number is
            // converted before storing.
            return new VelocityNanometrePerSecondValue(value.ConvertTo((DimUnitId)VelocityUnit.NanometrePerSecond).Value);
        }

        public static implicit operator VelocityValue(VelocityNanometrePerSecondValue value) => new VelocityValue(value.Value, value.Unit);

        /// <summary>
        /// This implicit cast rescales from the source unit, so a value given in micrometres per
        /// second becomes a thousand times larger here.
        /// </summary>
        public static implicit operator VelocityNanometrePerSecondValue(VelocityValue value) => new VelocityNanometrePerSecondValue(value.ConvertTo(VelocityUnit.NanometrePerSecond).Value);


        public static implicit operator double (VelocityNanometrePerSecondValue value) => value.Value;

        /// <summary>
        /// A bare double is taken to be in nanometres per second already; no unit check or scaling
        /// takes place.
        /// </summary>
        public static implicit operator VelocityNanometrePerSecondValue(double value) => new VelocityNanometrePerSecondValue(value);
        #endregion

        #region Equality operators


        /// <summary>
        /// Equality goes through DimValue, so it follows DimValue's unit-aware comparison rather
        /// than comparing the raw doubles.
        /// </summary>
        public static bool operator ==(VelocityNanometrePerSecondValue left, VelocityNanometrePerSecondValue right) => (DimValue)left == right;
        public static bool operator !=(VelocityNanometrePerSecondValue left, VelocityNanometrePerSecondValue right) => (DimValue)left != right;
        #endregion

        #region Relational operators
        public static bool operator <(VelocityNanometrePerSecondValue left, VelocityNanometrePerSecondValue right) => (DimValue)left < right;
        public static bool operator <=(VelocityNanometrePerSecondValue left, VelocityNanometrePerSecondValue right) => (DimValue)left <= right;
        public static bool operator >(VelocityNanometrePerSecondValue left, VelocityNanometrePerSecondValue right) => (DimValue)left > right;
        public static bool operator >=(VelocityNanometrePerSecondValue left, VelocityNanometrePerSecondValue right) => (DimValue)left >= right;
        #endregion

        #region Arithmetic operators


        /// <summary>
        /// Negation flips the stored number directly because the unit stays the same.
        /// </summary>
        public static VelocityNanometrePerSecondValue operator -(VelocityNanometrePerSecondValue dv) => new VelocityNanometrePerSecondValue(-dv.Value);

        /// <summary>
        /// Sum and difference are computed as DimValue and cast back, which runs the dimension
        /// check and rescales into nanometres per second.
        /// </summary>
        public static VelocityNanometrePerSecondValue operator +(VelocityNanometrePerSecondValue left, VelocityNanometrePerSecondValue right) => (VelocityNanometrePerSecondValue)((DimValue)left + (DimValue)right);
        public static VelocityNanometrePerSecondValue operator -(VelocityNanometrePerSecondValue left, VelocityNanometrePerSecondValue right) => (VelocityNanometrePerSecondValue)((DimValue)left - (DimValue)right);

        public static VelocityNanometrePerSecondValue operator *(VelocityNanometrePerSecondValue left, double right) => new VelocityNanometrePerSecondValue(left.Value * right);
        public static VelocityNanometrePerSecondValue operator *(double left, VelocityNanometrePerSecondValue right) => new VelocityNanometrePerSecondValue(left * right.Value);

        /// <summary>
        /// Multiplying by another dimensional value can change the dimension, so the result stays a
        /// general DimValue.
        /// </summary>
        public static DimValue operator *(VelocityNanometrePerSecondValue left, DimValue right) => (DimValue)left * right;
        /// <summary>
        /// Division by zero follows double rules and gives an infinity or NaN instead of throwing.
        /// </summary>
        public static VelocityNanometrePerSecondValue operator /(VelocityNanometrePerSecondValue left, double right) => (VelocityNanometrePerSecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// The number is treated as dimensionless, so the result is an inverse velocity and cannot
        /// be cast back to this type.
        /// </summary>
        public static DimValue operator /(double left, VelocityNanometrePerSecondValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        public static DimValue operator /(VelocityNanometrePerSecondValue left, DimValue right) => (DimValue)left / right;
        #endregion

        #region TryParse

        /// <summary>
        /// Tries to convert a text value into an object instance. The text value is parsed using the invariant culture.
        /// </summary>
        /// <param name="s">String to be parsed.</param>
        /// <param name="dv">Contains the <see cref="VelocityNanometrePerSecondValue"/> instance with the parsed value; or the default value, if the string cannot be parsed.</param>
        /// <returns>True, if the <paramref name="s"/> could has been successfully parsed; otherwise False.</returns>
        public static bool TryParse(string s, out VelocityNanometrePerSecondValue dv)
        {
            DimValue value;
            var result = DimValue.TryParse(s, VelocityNanometrePerSecondUnit.Instance.Id, out value);
            if (result)
            {
                // This cast throws if the parsed text carries a unit of another dimension, so
                // TryParse can throw instead of returning false.
                dv = (VelocityNanometrePerSecondValue)value;
                return result;
            }

            // On failure the out value is default, which is a value of 0 in nanometres per second.
            dv = default;
            return result;
        }

        /// <summary>
        /// Tries to convert a text value into an object instance. The text value is parsed using the provided format provider.
        /// </summary>
        /// <param name="s">String to be parsed.</param>
        /// <param name="provider">Provider providing format and culture information.</param>
        /// <param name="preferences">Preferences to be used when AutoSelectUnit is set.</param>
        /// <param name="dv">Contains the <see cref="VelocityNanometrePerSecondValue"/> instance with the parsed value; or the default value, if the string cannot be parsed.</param>
        /// <returns>True, if the <paramref name="s"/> could has been successfully parsed; otherwise False.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VelocityNanometrePerSecondValue dv)
        {
            DimValue value;
            var result = DimValue.TryParse(s, provider, preferences, VelocityNanometrePerSecondUnit.Instance.Id, out value);
            if (result)
            {
                dv = (VelocityNanometrePerSecondValue)value;
                return result;
            }

            dv = default;
            return result;
        }
        #endregion

        #region Parse

        public static VelocityNanometrePerSecondValue Parse(string s) => (VelocityNanometrePerSecondValue)DimValue.Parse(s, VelocityNanometrePerSecondUnit.Instance.Id);

        public static VelocityNanometrePerSecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) =>
            (VelocityNanometrePerSecondValue)DimValue.Parse(s, VelocityNanometrePerSecondUnit.Instance.Id, provider, preferences);
        #endregion

        #region Ctors


        public VelocityNanometrePerSecondValue(double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Text without a velocity unit is read in nanometres per second, as in Parse.
        /// </summary>
        public VelocityNanometrePerSecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dim = DimValue.Parse(s, (DimUnitId)VelocityUnit.NanometrePerSecond, provider, preferences);
            this.Value = dim.ConvertTo((DimUnitId)VelocityUnit.NanometrePerSecond).Value;
        }
        #endregion

        #region Properties



        /// <summary>
        /// Value.
        /// </summary>
        public double Value { get; set; }



        /// <summary>
        /// Unit.
        /// </summary>
        public VelocityUnit Unit => VelocityUnit.NanometrePerSecond;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// The lookup requires the nanometre-per-second id to be registered in DimUnitRepository.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];
        #endregion

        /// <summary>
        /// Get absolute value
        /// </summary>
        /// <returns>A new instance with the absolute value</returns>
        public VelocityNanometrePerSecondValue Abs() => new VelocityNanometrePerSecondValue(Math.Abs(Value));

        #region Conversion



        /// <summary>
        /// Converts the DimValue to its standard unit. Returns itself, if the standard unit is VelocityNanometrePerSecond.
        /// </summary>
        /// <returns>A new instance with the converted value.</returns>
        public VelocityValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? (VelocityValue)this : (VelocityValue)DimUnitConverter.Convert(this, (DimUnitId)VelocityUnit.MetrePerSecond);

        /// <summary>
        /// Converts the value to a different unit.
        /// </summary>
        /// <param name="unit">Unit to convert to.</param>
        /// <returns>Converted value.</returns>
        public VelocityValue ConvertTo(VelocityUnit unit) => (VelocityValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// Automatic unit selection is a no-op, because this type must stay in nanometres per
        /// second.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        #endregion

        #region System.IComparable implementation

        /// <inheritdoc/>
        public int CompareTo(object other)
        {
            // Objects that are not dimensional values, null included, compare as equal (0) instead
            // of throwing.
            if (other is not IDimValue)
                return 0;

            DimValue v = new DimValue((IDimValue)other);

            if (this < v)
                return -1;
            if (this > v)
                return 1;
            return 0;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        /// <inheritdoc/>
        public override int GetHashCode() => ((DimValue)this).GetHashCode();
        #endregion

        #region System.IFormattable implementation

        /// <inheritdoc/>
        public override string ToString() => ((DimValue)this).ToString(true);

        /// <inheritdoc/>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        /// <inheritdoc/>
        public string ToString(string format) => ((DimValue)this).ToString(format, true);

        /// <inheritdoc/>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

        /// <inheritdoc/>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

        /// <inheritdoc/>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();
        #endregion

        #region System.IConvertible implementation

        /// <inheritdoc/>
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

        /// <inheritdoc/>
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);

        /// <inheritdoc/>
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <inheritdoc/>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(VelocityValue))
                return (VelocityValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            if (conversionType == typeof(Dimensional.IDimValue))
                return (DimValue)this;

            // Other fixed-unit velocity types are created from the converted number through their
            // double constructor.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit))
                if (unit.Dimension == Dimension.Velocity)
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

            throw new NotSupportedException();
        }
        #endregion

        #region Private
        /// <summary>
        /// Serialization writes text with the unit attached, so the stored number stays
        /// unambiguous.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => ToInvariantAsIsString();

            set
            {
                // Reading uses the invariant culture, matching the getter, and converts any
                // velocity unit found into nanometres per second.
                var dim = DimValue.Parse(value, Dimension.Velocity, CultureInfo.InvariantCulture);
                this.Value = dim.ConvertTo((DimUnitId)VelocityUnit.NanometrePerSecond).Value;
            }
        }
        #endregion
        #region Static fields
        /// <summary>
        /// A DimValue instance with zero value.
        /// </summary>
        public static readonly VelocityNanometrePerSecondValue Zero = new VelocityNanometrePerSecondValue(0);

        #endregion
    }
}
