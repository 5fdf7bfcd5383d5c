using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// DimValue implementation for unit PicohenryPerInch
    /// </summary>
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricInductancePerUnitLengthPicohenryPerInchValueTypeConverter))]
    [Serializable]
    public struct ElectricInductancePerUnitLengthPicohenryPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Implicit and explicit conversions

        /// <summary>
        /// Uses the fixed PicohenryPerInch unit. Equality, comparison, arithmetic and formatting
        /// below all go through this conversion, so they follow DimValue rules.
        /// </summary>
        public static implicit operator DimValue(ElectricInductancePerUnitLengthPicohenryPerInchValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Converts from a dimensional value object (of type <see cref="Melnotro.Data.Dimensional.DimValue"/>) to the corresponding strongly-typed value 
        /// (of type <see cref="Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthPicohenryPerInchValue"/>) by type casting.
        /// </summary>
        /// <param name="value">Value to convert</param>
        public static explicit operator ElectricInductancePerUnitLengthPicohenryPerInchValue(DimValue value)
        {
            // The dimension check comes before the unit conversion. A value of another dimension
            // fails here with InvalidCastException and never reaches ConvertTo.
            if (value.DimUnit.Dimension != Dimension.ElectricInductancePerUnitLength)
            {
                throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductancePerUnitLength));
            }

            // This type stores only a raw number whose unit is implied by the type. A value in any
            // other unit of the same dimension is therefore rescaled into picohenry per inch.
            var convertedValue = value.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.PicohenryPerInch).Value;
            return new ElectricInductancePerUnitLengthPicohenryPerInchValue(convertedValue);
        }

        /// <summary>
        /// Converts to the standard unit (<see cref="Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthUnit"/> for unit type ElectricInductancePerUnitLength).
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthValue(ElectricInductancePerUnitLengthPicohenryPerInchValue value)
        {
            // The raw number is passed on with the PicohenryPerInch unit and is not rescaled. The
            // general value carries its own unit, so no conversion is needed.
            return new ElectricInductancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts from the standard unit (<see cref="Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthUnit"/> for unit type ElectricInductancePerUnitLength).
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthPicohenryPerInchValue(ElectricInductancePerUnitLengthValue value)
        {
            // The value is converted before it is wrapped, because this type cannot hold any other
            // unit. For example, 1 H/m becomes about 2.54e10, since 1 pH/in = 1e-12 H / 0.0254 m ≈
            // 3.937e-11 H/m.
            return new ElectricInductancePerUnitLengthPicohenryPerInchValue(value.ConvertTo(ElectricInductancePerUnitLengthUnit.PicohenryPerInch).Value);
        }

        /// <summary>
        /// Converts to a <see cref="System.Double"/> value by returning the raw value regardless of unit.
        /// </summary>
        public static implicit operator double(ElectricInductancePerUnitLengthPicohenryPerInchValue value)
        {
            // Only the raw number in picohenry per inch is returned; the unit is dropped.
            return value.Value;
        }

        /// <summary>
        /// Converts from a <see cref="System.Double"/> value by interpreting it as a raw value in units of this type.
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthPicohenryPerInchValue(double value)
        {
            // No conversion happens here: 5.0 becomes 5 pH/in.
            return new ElectricInductancePerUnitLengthPicohenryPerInchValue(value);
        }

        #endregion

        #region Operators

        /// <summary>
        /// Both operands always share one unit, so DimValue equality reduces to comparing the raw
        /// values.
        /// </summary>
        public static Boolean operator ==(ElectricInductancePerUnitLengthPicohenryPerInchValue left, ElectricInductancePerUnitLengthPicohenryPerInchValue right) => (DimValue)left == right;
        public static Boolean operator !=(ElectricInductancePerUnitLengthPicohenryPerInchValue left, ElectricInductancePerUnitLengthPicohenryPerInchValue right) => (DimValue)left != right;
        public static Boolean operator < (ElectricInductancePerUnitLengthPicohenryPerInchValue left, ElectricInductancePerUnitLengthPicohenryPerInchValue right) => (DimValue)left <  right;
        public static Boolean operator <=(ElectricInductancePerUnitLengthPicohenryPerInchValue left, ElectricInductancePerUnitLengthPicohenryPerInchValue right) => (DimValue)left <= right;
        public static Boolean operator > (ElectricInductancePerUnitLengthPicohenryPerInchValue left, ElectricInductancePerUnitLengthPicohenryPerInchValue right) => (DimValue)left >  right;
        public static Boolean operator >=(ElectricInductancePerUnitLengthPicohenryPerInchValue left, ElectricInductancePerUnitLengthPicohenryPerInchValue right) => (DimValue)left >= right;

        /// <summary>
        /// Negation stays in the same unit, so it works on the raw number without a DimValue round
        /// trip.
        /// </summary>
        public static ElectricInductancePerUnitLengthPicohenryPerInchValue operator -(ElectricInductancePerUnitLengthPicohenryPerInchValue dv) => new ElectricInductancePerUnitLengthPicohenryPerInchValue(-dv.Value);
        /// <summary>
        /// The sum is built as a DimValue, and the cast back re-checks the dimension and converts
        /// to picohenry per inch.
        /// </summary>
        public static ElectricInductancePerUnitLengthPicohenryPerInchValue operator +(ElectricInductancePerUnitLengthPicohenryPerInchValue left, ElectricInductancePerUnitLengthPicohenryPerInchValue right) => (ElectricInductancePerUnitLengthPicohenryPerInchValue)((DimValue)left + (DimValue)right);
        public static ElectricInductancePerUnitLengthPicohenryPerInchValue operator -(ElectricInductancePerUnitLengthPicohenryPerInchValue left, ElectricInductancePerUnitLengthPicohenryPerInchValue right) => (ElectricInductancePerUnitLengthPicohenryPerInchValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Scaling by a plain number keeps the unit. Infinities and NaN follow normal double
        /// arithmetic.
        /// </summary>
        public static ElectricInductancePerUnitLengthPicohenryPerInchValue operator *(ElectricInductancePerUnitLengthPicohenryPerInchValue left, Double right) => new ElectricInductancePerUnitLengthPicohenryPerInchValue(left.Value * right);
        public static ElectricInductancePerUnitLengthPicohenryPerInchValue operator *(Double left, ElectricInductancePerUnitLengthPicohenryPerInchValue right) => new ElectricInductancePerUnitLengthPicohenryPerInchValue(left * right.Value);
        /// <summary>
        /// The product's dimension depends on the right operand, so the result stays a general
        /// DimValue.
        /// </summary>
        public static DimValue operator *(ElectricInductancePerUnitLengthPicohenryPerInchValue left, DimValue right) => (DimValue)left * right;
        /// <summary>
        /// The quotient passes through the explicit cast, so the result is checked and rescaled
        /// like any other DimValue. Dividing by zero gives an infinity or NaN according to double
        /// rules.
        /// </summary>
        public static ElectricInductancePerUnitLengthPicohenryPerInchValue operator /(ElectricInductancePerUnitLengthPicohenryPerInchValue left, Double right) => (ElectricInductancePerUnitLengthPicohenryPerInchValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        /// <summary>
        /// The numerator is wrapped as dimensionless, so the result has the reciprocal dimension
        /// and cannot be this type.
        /// </summary>
        public static DimValue operator /(Double left, ElectricInductancePerUnitLengthPicohenryPerInchValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        public static DimValue operator /(ElectricInductancePerUnitLengthPicohenryPerInchValue left, DimValue right) => (DimValue)left / right;

        #endregion

        #region Parsing

        /// <summary>
        /// Tries to create a new dimension value from a string representation.
        /// The method will try to autodetect the unit from the string representation, so the string must include a valid unit symbol. If the unit symbol is not recognized, it will be interpreted as the standard unit symbol for the Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthPicohenryPerInchUnit unit.
        /// </summary>
        /// <param name="s">The string representation of the dimension value.</param>
        /// <param name="dv">The new dimension value created from <paramref name="s"/>, or <see cref="Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthPicohenryPerInchValue"/> if the string is invalid.</param>
        /// <returns>True if the string representation is valid and <paramref name="dv"/> references a valid dimension value.</returns>
        public static Boolean TryParse(String s, out ElectricInductancePerUnitLengthPicohenryPerInchValue dv)
        {
            // PicohenryPerInch is passed as the fallback unit, which DimValue uses when it
            // recognizes no symbol. The cast afterwards rescales any recognized unit of this
            // dimension.
            if (DimValue.TryParse(s, ElectricInductancePerUnitLengthPicohenryPerInchUnit.Instance.Id, out var parsedDimValue))
            {
                dv = (ElectricInductancePerUnitLengthPicohenryPerInchValue)parsedDimValue;
                return true;
            }
            // The out parameter must be assigned even on failure; the default has a raw value of
            // 0.
            dv = default(ElectricInductancePerUnitLengthPicohenryPerInchValue);
            return false;
        }

        /// <summary>
        /// Tries to create a new dimension value from a string representation.
        /// The method will try to autodetect the unit from the string representation, so the string must include a valid unit symbol. If the unit symbol is not recognized, it will be interpreted relative to the unit specified in the provided preferences object (and will use the standard unit symbol if the preferences are not specified).
        /// </summary>
        /// <param name="s">The string representation of the dimension value.</param>
        /// <param name="provider">An <see cref="System.IFormatProvider"/> object for parsing <paramref name="s"/> based on a specific culture. Null defaults to the current culture if possible.</param>
        /// <param name="preferences">An <see cref="Melnotro.Data.Dimensional.IDimPreferences"/> object for interpreting <paramref name="s"/> based on specifc dimension preferences for the current context. Null defaults to the standard unit symbols.</param>
        /// <param name="dv">The new dimension value created from <paramref name="s"/>, or <see cref="Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthPicohenryPerInchValue"/> if the string is invalid.</param>
        /// <returns>True if the string representation is valid and <paramref name="dv"/> references a valid dimension value.</returns>
        public static Boolean TryParse(String s, IFormatProvider provider, IDimPreferences preferences, out ElectricInductancePerUnitLengthPicohenryPerInchValue dv)
        {
            // This works like the overload above, but parsing follows the given culture and
            // preferences.
            if (DimValue.TryParse(s, provider, preferences, ElectricInductancePerUnitLengthPicohenryPerInchUnit.Instance.Id, out var parsedDimValue))
            {
                dv = (ElectricInductancePerUnitLengthPicohenryPerInchValue)parsedDimValue;
                return true;
            }
            dv = default(ElectricInductancePerUnitLengthPicohenryPerInchValue);
            return false;
        }

        /// <summary>
        /// Creates a new dimension value from a string representation.
        /// The method will try to autodetect the unit from the string representation, so the string must include a valid unit symbol. If the unit symbol is not recognized, it will be interpreted as the standard unit symbol for the Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthPicohenryPerInchUnit unit.
        /// </summary>
        /// <param name="s">The string representation of the dimension value.</param>
        /// <returns>An <see cref="Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthPicohenryPerInchValue"/> value created from <paramref name="s"/> if the string is valid, throws an exception otherwise.</returns>
        public static ElectricInductancePerUnitLengthPicohenryPerInchValue Parse(String s)
        {
            // This throws if the string is invalid. The cast can also throw InvalidCastException
            // when the detected unit belongs to another dimension.
            return (ElectricInductancePerUnitLengthPicohenryPerInchValue)DimValue.Parse(s, ElectricInductancePerUnitLengthPicohenryPerInchUnit.Instance.Id);
        }

        /// <summary>
        /// Creates a new dimension value from a string representation.
        /// The method will try to autodetect the unit from the string representation, so the string must include a valid unit symbol. If the unit symbol is not recognized, it will be interpreted relative to the unit specified in the provided preferences object (and will use the standard unit symbol if the preferences are not specified).
        /// </summary>
        /// <param name="s">The string representation of the dimension value.</param>
        /// <param name="provider">An <see cref="System.IFormatProvider"/> object for parsing <paramref name="s"/> based on a specific culture. Null defaults to the current culture if possible.</param>
        /// <param name="preferences">An <see cref="Melnotro.Data.Dimensional.IDimPreferences"/> object for interpreting <paramref name="s"/> based on specifc dimension preferences for the current context. Null defaults to the standard unit symbols.</param>
        /// <returns>A <see cref="Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthPicohenryPerInchValue"/> value created from <paramref name="s"/> if the string is valid, throws an exception otherwise.</returns>
        public static ElectricInductancePerUnitLengthPicohenryPerInchValue Parse(String s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The fallback unit is the same as in Parse(String). The preferences may be null.
            return (ElectricInductancePerUnitLengthPicohenryPerInchValue)DimValue.Parse(s, ElectricInductancePerUnitLengthPicohenryPerInchUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new <see cref="ElectricInductancePerUnitLengthPicohenryPerInchValue"/> value by interpreting the raw double value in units of this type.
        /// </summary>
        /// <param name="value">The raw value to interpret as units of this type.</param>
        public ElectricInductancePerUnitLengthPicohenryPerInchValue(System.Double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Creates a new <see cref="ElectricInductancePerUnitLengthPicohenryPerInchValue"/> value by parsing a string representation.
        /// The unit is detected from the string representation; a string without a unit symbol is read in picohenry per inch, as Parse does.
        /// </summary>
        /// <param name="s">The string representation of the dimension value.</param>
        /// <param name="provider">An <see cref="System.IFormatProvider"/> object for parsing <paramref name="s"/> based on a specific culture. Null defaults to the current culture if possible.</param>
        /// <param name="preferences">An <see cref="Melnotro.Data.Dimensional.IDimPreferences"/> object for interpreting <paramref name="s"/> based on specifc dimension preferences for the current context. Null defaults to the standard unit symbols.</param>
        public ElectricInductancePerUnitLengthPicohenryPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, (Melnotro.Data.Dimensional.DimUnitId)Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthUnit.PicohenryPerInch, provider, preferences);
            // Whatever unit was detected, the stored number is rescaled to picohenry per inch.
            this.Value = dv.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.PicohenryPerInch).Value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The raw value in units of this type.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Returns ElectricInductancePerUnitLengthUnit.PicohenryPerInch
        /// </summary>
        public ElectricInductancePerUnitLengthUnit Unit => ElectricInductancePerUnitLengthUnit.PicohenryPerInch;

        /// <inheritdoc />
        DimUnitId IDimValue.DimUnitId => (DimUnitId)ElectricInductancePerUnitLengthUnit.PicohenryPerInch;

        /// <inheritdoc />
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)ElectricInductancePerUnitLengthUnit.PicohenryPerInch];

        #endregion

        #region Methods

        /// <summary>
        /// The unit is fixed, so only the sign of the raw number changes.
        /// </summary>
        public ElectricInductancePerUnitLengthPicohenryPerInchValue Abs()
        {
            return new ElectricInductancePerUnitLengthPicohenryPerInchValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// Converts to the standard unit (<see cref="Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthUnit"/> for unit type ElectricInductancePerUnitLength).
        /// </summary>
        public ElectricInductancePerUnitLengthValue ToStandardUnit()
        {
            // The IsStandard check avoids a conversion round trip, and the rounding it could
            // bring, when PicohenryPerInch is itself the standard unit.
            var dv = (IDimValue)this;
            if (dv.DimUnit.IsStandard) return (ElectricInductancePerUnitLengthValue)this;
            // HenryPerMetre is the target here; the result carries that unit in the general value
            // type.
            return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerMetre);
        }

        /// <summary>
        /// Converts to the destination unit.
        /// </summary>
        /// <param name="unit">Destination unit of type <see cref="Melnotro.Data.Dimensional.ElectricInductancePerUnitLengthUnit"/>.</param>
        public ElectricInductancePerUnitLengthValue ConvertTo(ElectricInductancePerUnitLengthUnit unit)
        {
            // The result type is the general value type, because the destination unit may differ
            // from picohenry per inch.
            return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <inheritdoc />
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The check uses the fixed unit, so the answer depends only on dimimension
            // compatibility of the requested unit as judged by DimUnitConverter.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        /// <inheritdoc />
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <inheritdoc />
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed by the type, so preferredSystem is ignored and the value comes
            // back unchanged.
            return this;
        }

        #endregion

        #region IComparable

        /// <inheritdoc />
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, compares as equal (0) rather than
            // throwing.
            if (!(other is IDimValue)) return 0;
            // Wrapping the other value lets DimValue compare operands held in different units.
            var dv = new DimValue((IDimValue)other);
            if ((DimValue)this < dv) return -1;
            if ((DimValue)this > dv) return 1;
            return 0;
        }

        #endregion

        #region Object/IDimValue overrides

        /// <inheritdoc />
        public override Boolean Equals(object obj)
        {
            // Equality is delegated to DimValue so that it stays consistent with GetHashCode
            // below.
            return ((DimValue)this).Equals(obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // This must hash the same DimValue that Equals compares; otherwise equal values could
            // land in different hash buckets.
            return ((DimValue)this).GetHashCode();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Passes true as the last argument, whereas DensityValue passes false or omits it.
            return ((DimValue)this).ToString(true);
        }

        /// <inheritdoc />
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <inheritdoc />
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <inheritdoc />
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <inheritdoc />
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <inheritdoc />
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible explicitly-implemented interface members

        /// <inheritdoc />
        TypeCode IConvertible.GetTypeCode()
        {
            // The struct is not a primitive type, so it reports TypeCode.Object.
            return TypeCode.Object;
        }

        /// <inheritdoc />
        Boolean IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Of the numeric targets, only Double is supported; every other IConvertible target
            // throws NotSupportedException.
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        string IConvertible.ToString(IFormatProvider provider)
        {
            // This resolves to ToString(IFormatProvider, IDimPreferences) with the preferences set
            // to null.
            return ToString(provider);
        }

        /// <inheritdoc />
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        Double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Returns the raw number in picohenry per inch, the same as the implicit double
            // conversion.
            return this.Value;
        }

        /// <inheritdoc />
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Known target types are checked first. The repository lookup below is the fallback
            // for other strongly typed value types.
            if (conversionType == typeof(ElectricInductancePerUnitLengthValue))
                return (ElectricInductancePerUnitLengthValue)this;
            if (conversionType == typeof(Double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            // Only value types registered for a unit of this same dimension are accepted; anything
            // else falls through to NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) &&
                unit.Dimension == Dimension.ElectricInductancePerUnitLength)
            {
                // The value is converted to the target's unit first, because such types read a raw
                // double in their own unit. The target needs a constructor that takes one double.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
            }
            throw new NotSupportedException();
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Serialized under the name "Value" as invariant text that includes the unit, instead of
        /// as the bare double property.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return this.ToInvariantAsIsString(); }
            // Parsing uses the invariant culture, so text round-trips across locales. Any unit of
            // this dimension is accepted and rescaled to picohenry per inch.
            set { var dv = DimValue.Parse(value, Dimension.ElectricInductancePerUnitLength, CultureInfo.InvariantCulture, null); this.Value = dv.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.PicohenryPerInch).Value; }
        }

        #endregion

        /// <summary>
        /// Zero of typ <see cref="ElectricInductancePerUnitLengthPicohenryPerInchValue"/>.
        /// </summary>
        public static readonly ElectricInductancePerUnitLengthPicohenryPerInchValue Zero = new ElectricInductancePerUnitLengthPicohenryPerInchValue(0.0);

    }
}
