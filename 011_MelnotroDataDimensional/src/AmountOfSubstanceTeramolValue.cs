using System;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Fixed-unit amount of substance. Value is always in teramoles, and
    /// default(AmountOfSubstanceTeramolValue) is 0 Tmol.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(AmountOfSubstanceTeramolValueTypeConverter))]
    public struct AmountOfSubstanceTeramolValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversions
        /// <summary>
        /// Widening is lossless because the teramol unit id travels with the number.
        /// </summary>
        public static implicit operator DimValue(AmountOfSubstanceTeramolValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        /// <summary>
        /// Only the dimension is checked, so any amount-of-substance unit is accepted and rescaled.
        /// For example, 2000 Gmol becomes 2 Tmol. Any other dimension throws InvalidCastException.
        /// </summary>
        public static explicit operator AmountOfSubstanceTeramolValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.AmountOfSubstance)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.AmountOfSubstance));
            return new AmountOfSubstanceTeramolValue(value.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Teramol).Value);
        }
        public static implicit operator AmountOfSubstanceValue(AmountOfSubstanceTeramolValue value)
        {
            return new AmountOfSubstanceValue(value.Value, value.Unit);
        }
        /// <summary>
        /// This is implicit, yet it rescales into teramoles. A 5e12 mol value becomes 5 Tmol.
        /// </summary>
        public static implicit operator AmountOfSubstanceTeramolValue(AmountOfSubstanceValue value)
        {
            return new AmountOfSubstanceTeramolValue(value.ConvertTo(AmountOfSubstanceUnit.Teramol).Value);
        }
        #endregion
        #region Implicit Conversions
        /// <summary>
        /// Drops the unit. The double is the teramol count, so mixing it with numbers in other
        /// units gives wrong magnitudes.
        /// </summary>
        public static implicit operator double(AmountOfSubstanceTeramolValue value) => value.Value;
        /// <summary>
        /// The double is taken as teramoles as-is, with no unit check.
        /// </summary>
        public static implicit operator AmountOfSubstanceTeramolValue(double value) => new AmountOfSubstanceTeramolValue(value);
        #endregion
        #region Comparisons
        /// <summary>
        /// Comparisons go through DimValue, so equality and ordering follow DimValue's rules rather
        /// than a raw double compare.
        /// </summary>
        public static bool operator ==(AmountOfSubstanceTeramolValue left, AmountOfSubstanceTeramolValue right) => (DimValue)left == (DimValue)right;
        public static bool operator !=(AmountOfSubstanceTeramolValue left, AmountOfSubstanceTeramolValue right) => (DimValue)left != (DimValue)right;
        public static bool operator <(AmountOfSubstanceTeramolValue left, AmountOfSubstanceTeramolValue right) => (DimValue)left < (DimValue)right;
        public static bool operator <=(AmountOfSubstanceTeramolValue left, AmountOfSubstanceTeramolValue right) => (DimValue)left <= (DimValue)right;
        public static bool operator >(AmountOfSubstanceTeramolValue left, AmountOfSubstanceTeramolValue right) => (DimValue)left > (DimValue)right;
        public static bool operator >=(AmountOfSubstanceTeramolValue left, AmountOfSubstanceTeramolValue right) => (DimValue)left >= (DimValue)right;
        #endregion
        #region Unary Operators
        /// <summary>
        /// Negation stays in teramoles, so it needs no conversion.
        /// </summary>
        public static AmountOfSubstanceTeramolValue operator -(AmountOfSubstanceTeramolValue dv) => new AmountOfSubstanceTeramolValue(-dv.Value);
        #endregion
        #region Addition \ Subtraction
        /// <summary>
        /// Routed through DimValue and cast back, which keeps the result in teramoles.
        /// </summary>
        public static AmountOfSubstanceTeramolValue operator +(AmountOfSubstanceTeramolValue left, AmountOfSubstanceTeramolValue right) => (AmountOfSubstanceTeramolValue)((DimValue)left + (DimValue)right);
        public static AmountOfSubstanceTeramolValue operator -(AmountOfSubstanceTeramolValue left, AmountOfSubstanceTeramolValue right) => (AmountOfSubstanceTeramolValue)((DimValue)left - (DimValue)right);
        #endregion
        #region Multiplication
        /// <summary>
        /// Scaling by a plain number keeps the dimension, so the result stays a teramol value.
        /// </summary>
        public static AmountOfSubstanceTeramolValue operator *(AmountOfSubstanceTeramolValue left, double right) => new AmountOfSubstanceTeramolValue(left.Value * right);
        public static AmountOfSubstanceTeramolValue operator *(double left, AmountOfSubstanceTeramolValue right) => new AmountOfSubstanceTeramolValue(left * right.Value);
        /// <summary>
        /// Multiplying by another dimensional value can change the dimension, so the result stays a
        /// general DimValue.
        /// </summary>
        public static DimValue operator *(AmountOfSubstanceTeramolValue left, DimValue right) => (DimValue)(left) * right;
        #endregion
        #region Division
        /// <summary>
        /// A zero divisor follows double rules: 4 / 0 gives +Infinity and 0 / 0 gives NaN. The
        /// result is cast back via the dimension check.
        /// </summary>
        public static AmountOfSubstanceTeramolValue operator /(AmountOfSubstanceTeramolValue left, double right)
        {
            var result = new DimValue(left.Value / right, (DimUnitId)left.Unit);
            return (AmountOfSubstanceTeramolValue)result;
        }
        /// <summary>
        /// The number is wrapped as dimensionless. Dividing it by an amount of substance gives an
        /// inverse dimension, so the result cannot be this type.
        /// </summary>
        public static DimValue operator /(double left, AmountOfSubstanceTeramolValue right)
        {
            var leftDv = new DimValue(left, DimensionlessGeneralUnit.Instance.Id);
            return leftDv / (DimValue)right;
        }
        public static DimValue operator /(AmountOfSubstanceTeramolValue left, DimValue right) => (DimValue)(left) / right;
        #endregion
        #region Static Parse/TryParse
        /// <summary>
        /// On failure dv is default, i.e. 0 Tmol, so always check the return value.
        /// </summary>
        public static bool TryParse(string s, out AmountOfSubstanceTeramolValue dv)
        {
            bool ok = DimValue.TryParse(s, AmountOfSubstanceTeramolUnit.Instance.Id, out DimValue result);
            dv = ok ? (AmountOfSubstanceTeramolValue)result : default;
            return ok;
        }
        /// <summary>
        /// Same contract as the overload above, but culture and preferences apply to the text.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AmountOfSubstanceTeramolValue dv)
        {
            bool ok = DimValue.TryParse(s, provider, preferences, AmountOfSubstanceTeramolUnit.Instance.Id, out DimValue result);
            dv = ok ? (AmountOfSubstanceTeramolValue)result : default;
            return ok;
        }
        /// <summary>
        /// Any parse failure surfaces from DimValue.Parse. A parsed value of another dimension
        /// throws InvalidCastException from the cast.
        /// </summary>
        public static AmountOfSubstanceTeramolValue Parse(string s)
        {
            return (AmountOfSubstanceTeramolValue)DimValue.Parse(s, AmountOfSubstanceTeramolUnit.Instance.Id);
        }
        public static AmountOfSubstanceTeramolValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (AmountOfSubstanceTeramolValue)DimValue.Parse(s, AmountOfSubstanceTeramolUnit.Instance.Id, provider, preferences);
        }
        #endregion
        public AmountOfSubstanceTeramolValue(double value)
        {
            Value = value;
        }
        /// <summary>
        /// Parses with teramol as default, as Parse does; any amount-of-substance unit in the
        /// text is accepted. "500 Gmol" is stored as 0.5.
        /// </summary>
        public AmountOfSubstanceTeramolValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var result = DimValue.Parse(s, (DimUnitId)AmountOfSubstanceUnit.Teramol, provider, preferences);
            Value = result.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Teramol).Value;
        }
        /// <summary>
        /// The raw value that this DimValue represents, in the units as specified by the <see cref="Unit"/> property
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit of measure of this value object
        /// </summary>
        public AmountOfSubstanceUnit Unit => AmountOfSubstanceUnit.Teramol;
        /// <summary>
        /// The unit of measure of this value object
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// The unit of measure of this value object
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];
        /// <summary>
        /// The result stays in teramoles; only the sign of Value changes.
        /// </summary>
        public AmountOfSubstanceTeramolValue Abs() => new AmountOfSubstanceTeramolValue(Math.Abs(Value));
        /// <summary>
        /// Returns the value in the standard unit. When teramol is not standard it goes to mol, so
        /// 2 Tmol becomes 2e12 mol.
        /// </summary>
        public AmountOfSubstanceValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (AmountOfSubstanceValue)this;
            return (AmountOfSubstanceValue)DimUnitConverter.Convert(this, (DimUnitId)AmountOfSubstanceUnit.Mol);
        }
        /// <summary>
        /// Attempts to convert the value to the specified unit and returns the converted value
        /// </summary>
        /// <param name="unit">The unit to convert to</param>
        /// <returns>The converted value</returns>
        /// <exception cref="InvalidOperationException">The value can not be converted to the specified unit</exception>
        public AmountOfSubstanceValue ConvertTo(AmountOfSubstanceUnit unit)
        {
            return (AmountOfSubstanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }
        /// <summary>
        /// Validates whether a conversion of the specified type is possible
        /// </summary>
        /// <param name="dimUnitId">ID of the unit to convert to</param>
        /// <returns>True if such a conversion is possible, false otherwise</returns>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        /// <summary>
        /// Converts this DimensionalValue into another dimension
        /// </summary>
        /// <param name="dimUnitId">The ID of the unit to convert to</param>
        /// <exception cref="InvalidOperationException">A dimensional conversion between the source and target inputDimension types does not exist</exception>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);
        /// <summary>
        /// The unit is fixed by the type, so no other unit is ever chosen.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;
        /// <summary>
        /// Implementation of <see cref="IComparable.CompareTo(object)"/>
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;
            DimValue otherDv = new DimValue((IDimValue)other);
            if ((DimValue)this < otherDv)
                return -1;
            if ((DimValue)this > otherDv)
                return 1;
            return 0;
        }
        /// <summary>
        /// Equality and hashing both delegate to DimValue, which keeps them consistent for
        /// dictionaries and sets.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
        public override int GetHashCode() => ((DimValue)this).GetHashCode();
        public override string ToString() => ((DimValue)this).ToString(true);
        /// <summary>
        /// Format the dimension and unit into a string, using symbol and formatting according to argument overrides
        /// </summary>
        /// <param name="provider">An System.IFormatProvider</param>
        /// <param name="preferences">Indicates how the displayed unit and number should be formatted; if null defaults to <see cref="DimPreferences.Default"/></param>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);
        /// <summary>
        /// Format the dimension and unit into a string, using symbol and formatting according to argument overrides
        /// </summary>
        /// <param name="format">Formatting string for the double output</param>
        public string ToString(string format) => ((DimValue)this).ToString(format, true);
        /// <summary>
        /// Format the dimension and unit into a string, using symbol and formatting according to argument overrides
        /// </summary>
        /// <param name="format">Formatting string for the double output</param>
        /// <param name="provider">An System.IFormatProvider</param>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
        /// <summary>
        /// Format the dimension and unit into a string, using symbol and formatting according to argument overrides
        /// </summary>
        /// <param name="format">Formatting string for the double output</param>
        /// <param name="provider">An System.IFormatProvider</param>
        /// <param name="preferences">Indicates how the displayed unit and number should be formatted; if null defaults to <see cref="DimPreferences.Default"/></param>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();
        /// <summary>
        /// Stored as text so the unit is written with the number.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // serialization must always be in the same unit
            get => ToInvariantAsIsString();
            // parsing must ignore DimPreferences during serialization, due to xml deserialization issues with DimPreferences.Default
            set
            {
                // Invariant culture keeps the decimal separator independent of the machine. Text
                // in any amount-of-substance unit is rescaled into teramoles.
                var result = DimValue.Parse(value, Dimension.AmountOfSubstance, CultureInfo.InvariantCulture, null);
                Value = result.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Teramol).Value;
            }
        }

        /// <summary>
        /// Shared zero; being a struct, callers always receive a copy.
        /// </summary>
        public static readonly AmountOfSubstanceTeramolValue Zero = new AmountOfSubstanceTeramolValue(0);
        #region IConvertible implementation
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();

        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();

        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();

        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();

        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();

        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();

        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();

        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();

        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();

        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);

        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();

        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();

        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        /// <summary>
        /// Returns the bare teramol count without the unit.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(AmountOfSubstanceValue))
                return (AmountOfSubstanceValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            // Boxes a DimValue, which satisfies a request for the interface.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            // Concrete unit types are built through a constructor taking one double. Converting
            // 1.5 Tmol to the gigamol type yields 1500.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.AmountOfSubstance)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            throw new NotSupportedException();
        }
        #endregion
    }
}
