using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A data type with a double value pertaining to <see cref="Dimension.Pressure"/>. This is similar to <see cref="DimValue"/>
    /// except that it is compatible with pressure units only.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(PressureGigapascalValueTypeConverter))]
    public struct PressureGigapascalValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A <see cref="PressureGigapascalValue"/> instance that holds a zero value.
        /// </summary>
        public static readonly PressureGigapascalValue Zero = new PressureGigapascalValue(0.0);

        /// <inheritdoc />
        public static implicit operator DimValue(PressureGigapascalValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <inheritdoc />
        public static explicit operator PressureGigapascalValue(DimValue value)
        {
            // Any unit whose dimension is pressure is accepted and rescaled to gigapascals, so
            // values in pascals or megapascals become a gigapascal magnitude.
            if (value.DimUnit.Dimension != Dimension.Pressure)
            {
                // The cast throws rather than returning a default, so callers who need a soft
                // failure should check the dimension first or use TryParse.
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));
            }

            // The magnitude changes with the unit: 2500 MPa arrives as 2.5.
            return new PressureGigapascalValue(value.ConvertTo((DimUnitId)PressureUnit.Gigapascal).Value);
        }

        /// <summary>
        /// Values of this type are implicitly convertible to <see cref="PressureValue" /> values.
        /// </summary>
        /// <param name="value"></param>
        public static implicit operator PressureValue(PressureGigapascalValue value) => new PressureValue(value.Value, value.Unit);

        /// <summary>
        /// <see cref="PressureValue"/> values are implicitly convertible to values of this type.
        /// </summary>
        /// <param name="value"></param>
        public static implicit operator PressureGigapascalValue(PressureValue value) => new PressureGigapascalValue(value.ConvertTo(PressureUnit.Gigapascal).Value);

        /// <summary>
        /// Values of this type are implicitly convertible to values of type <see cref="double"/>.
        /// </summary>
        /// <param name="value"></param>
        public static implicit operator double(PressureGigapascalValue value) => value.Value;

        /// <summary>
        /// Values of type <see cref="double"/> are implicitly convertible to values of this type.
        /// </summary>
        /// <param name="value"></param>
        public static implicit operator PressureGigapascalValue(double value) => new PressureGigapascalValue(value);
    
        #region Operators

        /// <inheritdoc />
        public static bool operator ==(PressureGigapascalValue left, PressureGigapascalValue right) => (DimValue)left == (DimValue)right;

        /// <inheritdoc />
        public static bool operator !=(PressureGigapascalValue left, PressureGigapascalValue right) => (DimValue)left != (DimValue)right;

        /// <inheritdoc />
        public static bool operator <(PressureGigapascalValue left, PressureGigapascalValue right) => (DimValue)left < (DimValue)right;

        /// <inheritdoc />
        public static bool operator <=(PressureGigapascalValue left, PressureGigapascalValue right) => (DimValue)left <= (DimValue)right;

        /// <inheritdoc />
        public static bool operator >(PressureGigapascalValue left, PressureGigapascalValue right) => (DimValue)left > (DimValue)right;

        /// <inheritdoc />
        public static bool operator >=(PressureGigapascalValue left, PressureGigapascalValue right) => (DimValue)left >= (DimValue)right;

        /// <summary>
        /// Negates the value.
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        public static PressureGigapascalValue operator -(PressureGigapascalValue dv) => new PressureGigapascalValue(-dv.Value);

        /// <summary>
        /// Adds the two values.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static PressureGigapascalValue operator +(PressureGigapascalValue left, PressureGigapascalValue right) => (PressureGigapascalValue)((DimValue)left + (DimValue)right);

        /// <summary>
        /// Subtracts <paramref name="right"/> from <paramref name="left"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static PressureGigapascalValue operator -(PressureGigapascalValue left, PressureGigapascalValue right) => (PressureGigapascalValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Multiplies the <paramref name="left"/> value by the <paramref name="right"/>
        /// scalar and returns a value whose magnitude matches that of <paramref name="left"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static PressureGigapascalValue operator *(PressureGigapascalValue left, double right) => new PressureGigapascalValue(left.Value * right);

        /// <summary>
        /// Multiplies the <paramref name="left"/> scalar by the <paramref name="right"/>
        /// value and returns a value whose magnitude matches that of <paramref name="right"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static PressureGigapascalValue operator *(double left, PressureGigapascalValue right) => new PressureGigapascalValue(left * right.Value);

        /// <summary>
        /// Multiplies the <paramref name="left"/> value by the <paramref name="right"/>
        /// value, which returning a value of unknown dimension. As such, the result is
        /// returned as a <see cref="DimValue"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static DimValue operator *(PressureGigapascalValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// Divides the <paramref name="left"/> value by the <paramref name="right"/>
        /// scalar and returns a value whose magnitude matches that of <paramref name="left"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static PressureGigapascalValue operator /(PressureGigapascalValue left, double right) => (PressureGigapascalValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// Divides the <paramref name="left"/> scalar by the <paramref name="right"/>
        /// value, which returning a value of unknown dimension. As such, the result is
        /// returned as a <see cref="DimValue"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static DimValue operator /(double left, PressureGigapascalValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        /// <summary>
        /// Divides the <paramref name="left"/> value by the <paramref name="right"/>
        /// value, which returning a value of unknown dimension. As such, the result is
        /// returned as a <see cref="DimValue"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static DimValue operator /(PressureGigapascalValue left, DimValue right) => (DimValue)left / right;

        #endregion

        #region Parsing

        /// <summary>
        /// Parses a <see cref="PressureGigapascalValue"/> instance from a string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool TryParse(string s, out PressureGigapascalValue dv)
        {
            // Text without a unit is read as gigapascals because the gigapascal unit id is passed
            // as the default unit.
            var result = DimValue.TryParse(s, PressureGigapascalUnit.Instance.Id, out var v);
            if (result)
            {
                // A successful parse can still throw here if the text named a unit of another
                // dimension, since the explicit cast rejects non-pressure units.
                dv = (PressureGigapascalValue)v;
                return result;
            }
            // On failure the out value is the default struct with a zero Value, so only the return
            // value distinguishes failure from zero.
            dv = default;
            return result;
        }

        /// <summary>
        /// Parses a <see cref="PressureGigapascalValue"/> instance from a string.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="provider"></param>
        /// <param name="preferences"></param>
        /// <returns></returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressureGigapascalValue dv)
        {
            // The caller chooses the culture and unit preferences used to read the number and
            // unit.
            var result = DimValue.TryParse(s, provider, preferences, PressureGigapascalUnit.Instance.Id, out var v);
            if (result)
            {
                // Unitless text is taken as gigapascals, and any pressure unit given is rescaled
                // to gigapascals by the cast.
                dv = (PressureGigapascalValue)v;
                return result;
            }
            dv = default;
            return result;
        }

        /// <summary>
        /// Parses a <see cref="PressureGigapascalValue"/> instance from a string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static PressureGigapascalValue Parse(string s) => (PressureGigapascalValue)DimValue.Parse(s, PressureGigapascalUnit.Instance.Id);

        /// <summary>
        /// Parses a <see cref="PressureGigapascalValue"/> instance from a string in the specified culture.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static PressureGigapascalValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (PressureGigapascalValue)DimValue.Parse(s, PressureGigapascalUnit.Instance.Id, provider, preferences);

        #endregion

        /// <inheritdoc />
        public PressureGigapascalValue(double value)
        {
            // The number is stored as gigapascals as given, with no check for NaN or infinity.
            Value = value;
        }

        /// <summary>
        /// Constructs a <see cref="PressureGigapascalValue"/> instance from a string.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="provider"></param>
        /// <param name="preferences"></param>
        public PressureGigapascalValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The text may carry any pressure unit here; gigapascal is the default, as in
            // Parse.
            var v = DimValue.Parse(s, (DimUnitId)PressureUnit.Gigapascal, provider, preferences);
            // The parsed value is stored in gigapascals, for example "750 MPa" becomes 0.75.
            Value = v.ConvertTo((DimUnitId)PressureUnit.Gigapascal).Value;
        }

        /// <inheritdoc />
        public double Value { get; set; }

        /// <inheritdoc cref="PressureGigapascalValue"/>
        public PressureUnit Unit => PressureUnit.Gigapascal;

        /// <summary>
        /// The unit id is fixed; every instance reports gigapascals whatever was parsed or
        /// assigned.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// The lookup assumes the gigapascal unit is registered in the repository; otherwise the
        /// indexer fails.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <inheritdoc />
        public PressureGigapascalValue Abs() => new PressureGigapascalValue(Math.Abs(Value));

        /// <inheritdoc />
        public PressureValue ToStandardUnit()
        {
            // Unless the repository marks gigapascals as standard, the value is converted to
            // pascals, for example 0.2 becomes 200000000.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (PressureValue)this;
            }
            return (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)PressureUnit.Pascal);
        }

        /// <inheritdoc />
        public PressureValue ConvertTo(PressureUnit unit) => (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);

        /// <inheritdoc />
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        /// <summary>
        /// The result has the requested unit, so it is boxed as a general value rather than as this
        /// type.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);

        /// <summary>
        /// No unit selection takes place; the value always stays in gigapascals regardless of the
        /// preferred system.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        #region Overrides

        /// <inheritdoc />
        public int CompareTo(object other)
        {
            // Objects that are not dimensioned values, including null, compare as equal rather
            // than throwing.
            if (!(other is IDimValue))
            {
                return 0;
            }
            // The other operand may be in any unit; it is compared by magnitude after unit
            // handling in DimValue.
            var o = new DimValue((IDimValue)other);
            if ((DimValue)this < o)
            {
                return -1;
            }
            if ((DimValue)this > o)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <inheritdoc />
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        /// <inheritdoc />
        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <inheritdoc />
        public override string ToString() => ((DimValue)this).ToString(true);

        /// <inheritdoc cref="ToString(string, IFormatProvider)"/>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        /// <inheritdoc />
        public string ToString(string format) => ((DimValue)this).ToString(format, true);

        /// <inheritdoc />
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

        /// <inheritdoc />
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

        /// <inheritdoc />
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        #endregion

        #region IConvertible

        /// <inheritdoc />
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

        /// <inheritdoc />
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc />
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc />
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc />
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc />
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc />
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <inheritdoc />
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc />
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc />
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc />
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc />
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();

        /// <summary>
        /// Formatting uses the given provider with default preferences and includes the unit text.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);

        /// <summary>
        /// Only the listed targets and registered pressure unit types are supported; anything else
        /// throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(PressureValue))
                return (PressureValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // Registered unit types of the pressure dimension are built by converting to their
            // unit and passing the magnitude to a constructor taking a double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit))
            {
                if (unit.Dimension == Dimension.Pressure)
                {
                    var dimValue = DimUnitConverter.Convert((DimValue)this, unit.Id);
                    // The target type must have a public constructor accepting a single double, or
                    // Activator throws.
                    return Activator.CreateInstance(conversionType, dimValue.Value);
                }
            }

            // Registered types of another dimension also end here.
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc />
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc />
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        #endregion

        #region serialization

        /// <summary>
        /// The wire name is "Value" although the member is a private string, so the serialized form
        /// holds the number with its unit, not a bare double.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // Invariant text keeps the serialized form independent of the current culture.
                return ToInvariantAsIsString();
            }
            set
            {
                // Incoming text may carry any pressure unit and is parsed with the invariant
                // culture.
                var dv = DimValue.Parse(value, Dimension.Pressure, CultureInfo.InvariantCulture);
                // Data written in another pressure unit is rescaled to gigapascals on load.
                Value = dv.ConvertTo((DimUnitId)PressureUnit.Gigapascal).Value;
            }
        }

        #endregion
    }
}
