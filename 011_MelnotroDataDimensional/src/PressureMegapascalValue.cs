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
    [TypeConverter(typeof(PressureMegapascalValueTypeConverter))]
    public struct PressureMegapascalValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A <see cref="PressureMegapascalValue"/> instance that holds a zero value.
        /// </summary>
        public static readonly PressureMegapascalValue Zero = new PressureMegapascalValue(0.0);

        /// <inheritdoc />
        public static implicit operator DimValue(PressureMegapascalValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <inheritdoc />
        public static explicit operator PressureMegapascalValue(DimValue value)
        {
            // Any unit whose dimension is pressure is accepted and rescaled to megapascals, so a
            // value given in pascals, bars or gigapascals all become a megapascal magnitude here.
            if (value.DimUnit.Dimension != Dimension.Pressure)
            {
                // The cast throws rather than returning a default, so callers who need a soft
                // failure should check the dimension first or use TryParse.
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));
            }

            // The numeric magnitude changes with the unit: 2 GPa arrives as 2000 and 500000 Pa
            // arrives as 0.5.
            return new PressureMegapascalValue(value.ConvertTo((DimUnitId)PressureUnit.Megapascal).Value);
        }

        /// <summary>
        /// Values of this type are implicitly convertible to <see cref="PressureValue" /> values.
        /// </summary>
        /// <param name="value"></param>
        public static implicit operator PressureValue(PressureMegapascalValue value) => new PressureValue(value.Value, value.Unit);

        /// <summary>
        /// <see cref="PressureValue"/> values are implicitly convertible to values of this type.
        /// </summary>
        /// <param name="value"></param>
        public static implicit operator PressureMegapascalValue(PressureValue value) => new PressureMegapascalValue(value.ConvertTo(PressureUnit.Megapascal).Value);

        /// <summary>
        /// Values of this type are implicitly convertible to values of type <see cref="double"/>.
        /// </summary>
        /// <param name="value"></param>
        public static implicit operator double(PressureMegapascalValue value) => value.Value;

        /// <summary>
        /// Values of type <see cref="double"/> are implicitly convertible to values of this type.
        /// </summary>
        /// <param name="value"></param>
        public static implicit operator PressureMegapascalValue(double value) => new PressureMegapascalValue(value);
    
        #region Operators

        /// <inheritdoc />
        public static bool operator ==(PressureMegapascalValue left, PressureMegapascalValue right) => (DimValue)left == (DimValue)right;

        /// <inheritdoc />
        public static bool operator !=(PressureMegapascalValue left, PressureMegapascalValue right) => (DimValue)left != (DimValue)right;

        /// <inheritdoc />
        public static bool operator <(PressureMegapascalValue left, PressureMegapascalValue right) => (DimValue)left < (DimValue)right;

        /// <inheritdoc />
        public static bool operator <=(PressureMegapascalValue left, PressureMegapascalValue right) => (DimValue)left <= (DimValue)right;

        /// <inheritdoc />
        public static bool operator >(PressureMegapascalValue left, PressureMegapascalValue right) => (DimValue)left > (DimValue)right;

        /// <inheritdoc />
        public static bool operator >=(PressureMegapascalValue left, PressureMegapascalValue right) => (DimValue)left >= (DimValue)right;

        /// <summary>
        /// Negates the value.
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        public static PressureMegapascalValue operator -(PressureMegapascalValue dv) => new PressureMegapascalValue(-dv.Value);

        /// <summary>
        /// Adds the two values.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static PressureMegapascalValue operator +(PressureMegapascalValue left, PressureMegapascalValue right) => (PressureMegapascalValue)((DimValue)left + (DimValue)right);

        /// <summary>
        /// Subtracts <paramref name="right"/> from <paramref name="left"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static PressureMegapascalValue operator -(PressureMegapascalValue left, PressureMegapascalValue right) => (PressureMegapascalValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Multiplies the <paramref name="left"/> value by the <paramref name="right"/>
        /// scalar and returns a value whose magnitude matches that of <paramref name="left"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static PressureMegapascalValue operator *(PressureMegapascalValue left, double right) => new PressureMegapascalValue(left.Value * right);

        /// <summary>
        /// Multiplies the <paramref name="left"/> scalar by the <paramref name="right"/>
        /// value and returns a value whose magnitude matches that of <paramref name="right"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static PressureMegapascalValue operator *(double left, PressureMegapascalValue right) => new PressureMegapascalValue(left * right.Value);

        /// <summary>
        /// Multiplies the <paramref name="left"/> value by the <paramref name="right"/>
        /// value, which returning a value of unknown dimension. As such, the result is
        /// returned as a <see cref="DimValue"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static DimValue operator *(PressureMegapascalValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// Divides the <paramref name="left"/> value by the <paramref name="right"/>
        /// scalar and returns a value whose magnitude matches that of <paramref name="left"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static PressureMegapascalValue operator /(PressureMegapascalValue left, double right) => (PressureMegapascalValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// Divides the <paramref name="left"/> scalar by the <paramref name="right"/>
        /// value, which returning a value of unknown dimension. As such, the result is
        /// returned as a <see cref="DimValue"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static DimValue operator /(double left, PressureMegapascalValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        /// <summary>
        /// Divides the <paramref name="left"/> value by the <paramref name="right"/>
        /// value, which returning a value of unknown dimension. As such, the result is
        /// returned as a <see cref="DimValue"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static DimValue operator /(PressureMegapascalValue left, DimValue right) => (DimValue)left / right;

        #endregion

        #region Parsing

        /// <summary>
        /// Parses a <see cref="PressureMegapascalValue"/> instance from a string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool TryParse(string s, out PressureMegapascalValue dv)
        {
            // Text without a unit is read as megapascals because the megapascal unit id is passed
            // as the default unit.
            var result = DimValue.TryParse(s, PressureMegapascalUnit.Instance.Id, out var v);
            if (result)
            {
                // A successful parse can still throw here if the text named a unit of another
                // dimension, since the explicit cast rejects non-pressure units.
                dv = (PressureMegapascalValue)v;
                return result;
            }
            // On failure the out value is the default struct, whose Value is zero, so a failed
            // parse is indistinguishable from zero without checking the return value.
            dv = default;
            return result;
        }

        /// <summary>
        /// Parses a <see cref="PressureMegapascalValue"/> instance from a string.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="provider"></param>
        /// <param name="preferences"></param>
        /// <returns></returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressureMegapascalValue dv)
        {
            // Unlike the parameterless overload, the caller chooses the culture and unit
            // preferences used to read the number and unit.
            var result = DimValue.TryParse(s, provider, preferences, PressureMegapascalUnit.Instance.Id, out var v);
            if (result)
            {
                // Unitless text is again taken as megapascals, and any pressure unit given is
                // rescaled to megapascals by the cast.
                dv = (PressureMegapascalValue)v;
                return result;
            }
            dv = default;
            return result;
        }

        /// <summary>
        /// Parses a <see cref="PressureMegapascalValue"/> instance from a string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static PressureMegapascalValue Parse(string s) => (PressureMegapascalValue)DimValue.Parse(s, PressureMegapascalUnit.Instance.Id);

        /// <summary>
        /// Parses a <see cref="PressureMegapascalValue"/> instance from a string in the specified culture.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static PressureMegapascalValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (PressureMegapascalValue)DimValue.Parse(s, PressureMegapascalUnit.Instance.Id, provider, preferences);

        #endregion

        /// <inheritdoc />
        public PressureMegapascalValue(double value)
        {
            // The number is stored as megapascals as given, with no check for NaN or infinity.
            Value = value;
        }

        /// <summary>
        /// Constructs a <see cref="PressureMegapascalValue"/> instance from a string.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="provider"></param>
        /// <param name="preferences"></param>
        public PressureMegapascalValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var v = DimValue.Parse(s, (DimUnitId)PressureUnit.Megapascal, provider, preferences);
            // The parsed value is stored in megapascals, for example "3 GPa" becomes 3000.
            Value = v.ConvertTo((DimUnitId)PressureUnit.Megapascal).Value;
        }

        /// <inheritdoc />
        public double Value { get; set; }

        /// <inheritdoc cref="PressureMegapascalValue"/>
        public PressureUnit Unit => PressureUnit.Megapascal;

        /// <summary>
        /// The unit id is fixed; every instance reports megapascals whatever was parsed or
        /// assigned.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// The lookup assumes the megapascal unit is registered in the repository; otherwise the
        /// indexer fails.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <inheritdoc />
        public PressureMegapascalValue Abs() => new PressureMegapascalValue(Math.Abs(Value));

        /// <inheritdoc />
        public PressureValue ToStandardUnit()
        {
            // This branch returns megapascals unchanged only if the repository marks megapascals
            // as standard; otherwise the value is converted to pascals, for example 1.5 becomes
            // 1500000.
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
        /// The result has the requested unit, not megapascals, so it is boxed as a general value
        /// rather than as this type.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);

        /// <summary>
        /// No unit selection takes place; the value always stays in megapascals regardless of the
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
            // Comparison goes through general values, so the other operand may be in any unit and
            // is compared by magnitude after unit handling in DimValue.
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
                // Data written in another pressure unit is rescaled to megapascals on load.
                Value = dv.ConvertTo((DimUnitId)PressureUnit.Megapascal).Value;
            }
        }

        #endregion
    }
}
