using System;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Fixed-unit amount of substance. Value is always in gigamoles, and
    /// default(AmountOfSubstanceGigamolValue) is 0 Gmol.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(AmountOfSubstanceGigamolValueTypeConverter))]
    public struct AmountOfSubstanceGigamolValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversions
        /// <summary>
        /// Widening is lossless because the gigamol unit id travels with the number.
        /// </summary>
        public static implicit operator DimValue(AmountOfSubstanceGigamolValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        /// <summary>
        /// Only the dimension is checked, so any amount-of-substance unit is accepted and rescaled.
        /// For example, 2 Tmol becomes 2000 Gmol. Any other dimension throws InvalidCastException.
        /// </summary>
        public static explicit operator AmountOfSubstanceGigamolValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.AmountOfSubstance)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.AmountOfSubstance));
            return new AmountOfSubstanceGigamolValue(value.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Gigamol).Value);
        }
        public static implicit operator AmountOfSubstanceValue(AmountOfSubstanceGigamolValue value)
        {
            return new AmountOfSubstanceValue(value.Value, value.Unit);
        }
        /// <summary>
        /// This is implicit, yet it rescales into gigamoles. A 5e9 mol value becomes 5 Gmol.
        /// </summary>
        public static implicit operator AmountOfSubstanceGigamolValue(AmountOfSubstanceValue value)
        {
            return new AmountOfSubstanceGigamolValue(value.ConvertTo(AmountOfSubstanceUnit.Gigamol).Value);
        }
        #endregion
        #region Implicit Conversions
        /// <summary>
        /// Drops the unit. The double is the gigamol count, so mixing it with numbers in other
        /// units gives wrong magnitudes.
        /// </summary>
        public static implicit operator double(AmountOfSubstanceGigamolValue value) => value.Value;
        /// <summary>
        /// The double is taken as gigamoles as-is, with no unit check.
        /// </summary>
        public static implicit operator AmountOfSubstanceGigamolValue(double value) => new AmountOfSubstanceGigamolValue(value);
        #endregion
        #region Comparisons
        /// <summary>
        /// Comparisons go through DimValue, so equality and ordering follow DimValue's rules rather
        /// than a raw double compare.
        /// </summary>
        public static bool operator ==(AmountOfSubstanceGigamolValue left, AmountOfSubstanceGigamolValue right) => (DimValue)left == (DimValue)right;
        public static bool operator !=(AmountOfSubstanceGigamolValue left, AmountOfSubstanceGigamolValue right) => (DimValue)left != (DimValue)right;
        public static bool operator <(AmountOfSubstanceGigamolValue left, AmountOfSubstanceGigamolValue right) => (DimValue)left < (DimValue)right;
        public static bool operator <=(AmountOfSubstanceGigamolValue left, AmountOfSubstanceGigamolValue right) => (DimValue)left <= (DimValue)right;
        public static bool operator >(AmountOfSubstanceGigamolValue left, AmountOfSubstanceGigamolValue right) => (DimValue)left > (DimValue)right;
        public static bool operator >=(AmountOfSubstanceGigamolValue left, AmountOfSubstanceGigamolValue right) => (DimValue)left >= (DimValue)right;
        #endregion
        #region Unary Operators
        /// <summary>
        /// Negation stays in gigamoles, so it needs no conversion.
        /// </summary>
        public static AmountOfSubstanceGigamolValue operator -(AmountOfSubstanceGigamolValue dv) => new AmountOfSubstanceGigamolValue(-dv.Value);
        #endregion
        #region Addition \ Subtraction
        /// <summary>
        /// Routed through DimValue and cast back, which keeps the result in gigamoles.
        /// </summary>
        public static AmountOfSubstanceGigamolValue operator +(AmountOfSubstanceGigamolValue left, AmountOfSubstanceGigamolValue right) => (AmountOfSubstanceGigamolValue)((DimValue)left + (DimValue)right);
        public static AmountOfSubstanceGigamolValue operator -(AmountOfSubstanceGigamolValue left, AmountOfSubstanceGigamolValue right) => (AmountOfSubstanceGigamolValue)((DimValue)left - (DimValue)right);
        #endregion
        #region Multiplication
        /// <summary>
        /// Scaling by a plain number keeps the dimension, so the result stays a gigamol value.
        /// </summary>
        public static AmountOfSubstanceGigamolValue operator *(AmountOfSubstanceGigamolValue left, double right) => new AmountOfSubstanceGigamolValue(left.Value * right);
        public static AmountOfSubstanceGigamolValue operator *(double left, AmountOfSubstanceGigamolValue right) => new AmountOfSubstanceGigamolValue(left * right.Value);
        /// <summary>
        /// Multiplying by another dimensional value can change the dimension, so the result stays a
        /// general DimValue.
        /// </summary>
        public static DimValue operator *(AmountOfSubstanceGigamolValue left, DimValue right) => (DimValue)(left) * right;
        #endregion
        #region Division
        /// <summary>
        /// A zero divisor follows double rules: 4 / 0 gives +Infinity and 0 / 0 gives NaN. The
        /// result is cast back via the dimension check.
        /// </summary>
        public static AmountOfSubstanceGigamolValue operator /(AmountOfSubstanceGigamolValue left, double right)
        {
            var result = new DimValue(left.Value / right, (DimUnitId)left.Unit);
            return (AmountOfSubstanceGigamolValue)result;
        }
        /// <summary>
        /// The number is wrapped as dimensionless. Dividing it by an amount of substance gives an
        /// inverse dimension, so the result cannot be this type.
        /// </summary>
        public static DimValue operator /(double left, AmountOfSubstanceGigamolValue right)
        {
            var leftDv = new DimValue(left, DimensionlessGeneralUnit.Instance.Id);
            return leftDv / (DimValue)right;
        }
        public static DimValue operator /(AmountOfSubstanceGigamolValue left, DimValue right) => (DimValue)(left) / right;
        #endregion
        #region Static Parse/TryParse
        /// <summary>
        /// On failure dv is default, i.e. 0 Gmol, so always check the return value.
        /// </summary>
        public static bool TryParse(string s, out AmountOfSubstanceGigamolValue dv)
        {
            bool ok = DimValue.TryParse(s, AmountOfSubstanceGigamolUnit.Instance.Id, out DimValue result);
            dv = ok ? (AmountOfSubstanceGigamolValue)result : default;
            return ok;
        }
        /// <summary>
        /// Same contract as the overload above, but culture and preferences apply to the text.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AmountOfSubstanceGigamolValue dv)
        {
            bool ok = DimValue.TryParse(s, provider, preferences, AmountOfSubstanceGigamolUnit.Instance.Id, out DimValue result);
            dv = ok ? (AmountOfSubstanceGigamolValue)result : default;
            return ok;
        }
        /// <summary>
        /// Any parse failure surfaces from DimValue.Parse. A parsed value of another dimension
        /// throws InvalidCastException from the cast.
        /// </summary>
        public static AmountOfSubstanceGigamolValue Parse(string s)
        {
            return (AmountOfSubstanceGigamolValue)DimValue.Parse(s, AmountOfSubstanceGigamolUnit.Instance.Id);
        }
        public static AmountOfSubstanceGigamolValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (AmountOfSubstanceGigamolValue)DimValue.Parse(s, AmountOfSubstanceGigamolUnit.Instance.Id, provider, preferences);
        }
        #endregion
        public AmountOfSubstanceGigamolValue(double value)
        {
            Value = value;
        }
        /// <summary>
        /// Parses with gigamol as default, as Parse does; any amount-of-substance unit in the
        /// text is accepted. "3 Tmol" is stored as 3000.
        /// </summary>
        public AmountOfSubstanceGigamolValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var result = DimValue.Parse(s, (DimUnitId)AmountOfSubstanceUnit.Gigamol, provider, preferences);
            Value = result.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Gigamol).Value;
        }
        /// <summary>
        /// The raw value that this DimValue represents, in the units as specified by the <see cref="Unit"/> property
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit of measure of this value object
        /// </summary>
        public AmountOfSubstanceUnit Unit => AmountOfSubstanceUnit.Gigamol;
        /// <summary>
        /// The unit of measure of this value object
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// The unit of measure of this value object
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];
        /// <summary>
        /// The result stays in gigamoles; only the sign of Value changes.
        /// </summary>
        public AmountOfSubstanceGigamolValue Abs() => new AmountOfSubstanceGigamolValue(Math.Abs(Value));
        /// <summary>
        /// Returns the value in the standard unit. When gigamol is not standard it goes to mol, so
        /// 2 Gmol becomes 2e9 mol.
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
                // in any amount-of-substance unit is rescaled into gigamoles.
                var result = DimValue.Parse(value, Dimension.AmountOfSubstance, CultureInfo.InvariantCulture, null);
                Value = result.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Gigamol).Value;
            }
        }

        /// <summary>
        /// Shared zero; being a struct, callers always receive a copy.
        /// </summary>
        public static readonly AmountOfSubstanceGigamolValue Zero = new AmountOfSubstanceGigamolValue(0);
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
        /// Returns the bare gigamol count without the unit.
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
            // 1500 Gmol to the teramol type yields 1.5.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.AmountOfSubstance)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            throw new NotSupportedException();
        }
        #endregion
    }
}
