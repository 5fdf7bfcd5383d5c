using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// DimValue implementation for unit
    /// </summary>
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(DensityValueTypeConverter))]
    [Serializable]
    public struct DensityValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Implicit and explicit conversions

        /// <summary>
        /// Uses the stored unit, so this DimValue may be in any density unit.
        /// </summary>
        public static implicit operator DimValue(DensityValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Converts from a dimensional value object (of type <see cref="Melnotro.Data.Dimensional.DimValue"/>) to the corresponding strongly-typed value 
        /// (of type <see cref="Melnotro.Data.Dimensional.DensityValue"/>) by type casting.
        /// </summary>
        /// <param name="value">Value to convert</param>
        public static explicit operator DensityValue(DimValue value)
        {
            // Values of other dimensions are rejected before their unit id is reinterpreted as a
            // DensityUnit.
            if (value.DimUnit.Dimension != Dimension.Density)
            {
                throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Density));
            }
            // The unit is kept as is and nothing is converted. The cast relies on the UnitId of a
            // density unit matching the DensityUnit enum value.
            return new DensityValue(value.Value, (DensityUnit)value.DimUnitId.UnitId);
        }

        #endregion

        #region Operators

        /// <summary>
        /// The operands may have different units. DimValue compares them by magnitude, so 1 g/cm³
        /// == 1000 kg/m³ holds if its comparison converts the units.
        /// </summary>
        public static Boolean operator ==(DensityValue left, DensityValue right) => (DimValue)left == right;
        public static Boolean operator !=(DensityValue left, DensityValue right) => (DimValue)left != right;
        public static Boolean operator < (DensityValue left, DensityValue right) => (DimValue)left <  right;
        public static Boolean operator <=(DensityValue left, DensityValue right) => (DimValue)left <= right;
        public static Boolean operator > (DensityValue left, DensityValue right) => (DimValue)left >  right;
        public static Boolean operator >=(DensityValue left, DensityValue right) => (DimValue)left >= right;

        /// <summary>
        /// Negation keeps the operand's unit.
        /// </summary>
        public static DensityValue operator -(DensityValue dv) => new DensityValue(-dv.Value, dv.Unit);
        /// <summary>
        /// Mixed units are allowed; DimValue decides the unit of the sum, and the cast back keeps
        /// that unit.
        /// </summary>
        public static DensityValue operator +(DensityValue left, DensityValue right) => (DensityValue)((DimValue)left + (DimValue)right);
        public static DensityValue operator -(DensityValue left, DensityValue right) => (DensityValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Scaling keeps the unit of the density operand.
        /// </summary>
        public static DensityValue operator *(DensityValue left, Double right) => new DensityValue(left.Value * right, left.Unit);
        public static DensityValue operator *(Double left, DensityValue right) => new DensityValue(left * right.Value, right.Unit);
        /// <summary>
        /// The product's dimension depends on the right operand, so the result stays a general
        /// DimValue.
        /// </summary>
        public static DimValue operator *(DensityValue left, DimValue right) => (DimValue)left * right;
        /// <summary>
        /// The quotient keeps the left operand's unit. Division by zero follows double rules.
        /// </summary>
        public static DensityValue operator /(DensityValue left, Double right) => (DensityValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        /// <summary>
        /// The dimensionless numerator gives a reciprocal-density result, which cannot be a
        /// DensityValue.
        /// </summary>
        public static DimValue operator /(Double left, DensityValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        public static DimValue operator /(DensityValue left, DimValue right) => (DimValue)left / right;

        #endregion

        #region Parsing

        /// <summary>
        /// Tries to create a new dimension value from a string representation.
        /// The method will try to autodetect the unit from the string representation, so the string must include a valid unit symbol.
        /// Results in a failed parse if the string does not include a unit symbol or if there is ambiguity between several units (e.g. because of similar unit symbols).
        /// </summary>
        /// <param name="s">The string representation of the dimension value.</param>
        /// <param name="dv">The new dimension value created from <paramref name="s"/>, or <see cref="Melnotro.Data.Dimensional.DensityValue"/> if the string is invalid.</param>
        /// <returns>True if the string representation is valid and <paramref name="dv"/> references a valid dimension value.</returns>
        public static Boolean TryParse(String s, out DensityValue dv)
        {
            // Passes the dimension rather than a unit, so there is no fallback unit. Text with no
            // recognizable symbol fails.
            if (DimValue.TryParse(s, Melnotro.Data.Dimensional.Dimension.Density, out var parsedDimValue))
            {
                dv = (DensityValue)parsedDimValue;
                return true;
            }
            // The out parameter must be assigned even on failure; this is the zero-initialized
            // struct.
            dv = default(DensityValue);
            return false;
        }

        /// <summary>
        /// Tries to create a new dimension value from a string representation.
        /// The method will try to autodetect the unit from the string representation, so the string must include a valid unit symbol.
        /// Results in a failed parse if the string does not include a unit symbol or if there is ambiguity between several units (e.g. because of similar unit symbols).
        /// If you ensure the correct unit type for the dimension lefthand side with invoking this static method on Melnotro.Data.Dimensional.DensityValue (and not on DimValue), it will automatically use the correct unit type if the string is ambiguous.
        /// </summary>
        /// <param name="s">The string representation of the dimension value.</param>
        /// <param name="unit">The unit type to use to interpret the string.</param>
        /// <param name="dv">The new dimension value created from <paramref name="s"/>, or <see cref="Melnotro.Data.Dimensional.DensityValue"/> if the string is invalid.</param>
        /// <returns>True if the string representation is valid and <paramref name="dv"/> references a valid dimension value.</returns>
        public static Boolean TryParse(String s, DensityUnit unit, out DensityValue dv)
        {
            // The given unit guides interpretation when symbols are ambiguous. The stored unit is
            // still whatever the parse produced.
            if (DimValue.TryParse(s, (DimUnitId)unit, out var parsedDimValue))
            {
                dv = (DensityValue)parsedDimValue;
                return true;
            }
            dv = default(DensityValue);
            return false;
        }

        /// <summary>
        /// Tries to create a new dimension value from a string representation.
        /// The method will try to autodetect the unit from the string representation, so the string must include a valid unit symbol.
        /// Results in a failed parse if the string does not include a unit symbol or if there is ambiguity between several units (e.g. because of similar unit symbols).
        /// </summary>
        /// <param name="s">The string representation of the dimension value.</param>
        /// <param name="provider">An <see cref="System.IFormatProvider"/> object for parsing <paramref name="s"/> based on a specific culture. Null defaults to the current culture if possible.</param>
        /// <param name="preferences">An <see cref="Melnotro.Data.Dimensional.IDimPreferences"/> object for interpreting <paramref name="s"/> based on specifc dimension preferences for the current context. Null defaults to the standard unit symbols.</param>
        /// <param name="dv">The new dimension value created from <paramref name="s"/>, or <see cref="Melnotro.Data.Dimensional.DensityValue"/> if the string is invalid.</param>
        /// <returns>True if the string representation is valid and <paramref name="dv"/> references a valid dimension value.</returns>
        public static Boolean TryParse(String s, IFormatProvider provider, IDimPreferences preferences, out DensityValue dv)
        {
            // This works like the dimension-only overload, but parsing follows the given culture
            // and preferences.
            if (DimValue.TryParse(s, provider, preferences, Melnotro.Data.Dimensional.Dimension.Density, out var parsedDimValue))
            {
                dv = (DensityValue)parsedDimValue;
                return true;
            }
            dv = default(DensityValue);
            return false;
        }

        /// <summary>
        /// Tries to create a new dimension value from a string representation.
        /// The method will try to autodetect the unit from the string representation, so the string must include a valid unit symbol.
        /// Results in a failed parse if the string does not include a unit symbol or if there is ambiguity between several units (e.g. because of similar unit symbols).
        /// If you ensure the correct unit type for the dimension lefthand side with invoking this static method on Melnotro.Data.Dimensional.DensityValue (and not on DimValue), it will automatically use the correct unit type if the string is ambiguous.
        /// </summary>
        /// <param name="s">The string representation of the dimension value.</param>
        /// <param name="provider">An <see cref="System.IFormatProvider"/> object for parsing <paramref name="s"/> based on a specific culture. Null defaults to the current culture if possible.</param>
        /// <param name="preferences">An <see cref="Melnotro.Data.Dimensional.IDimPreferences"/> object for interpreting <paramref name="s"/> based on specifc dimension preferences for the current context. Null defaults to the standard unit symbols.</param>
        /// <param name="unit">The unit type to use to interpret the string.</param>
        /// <param name="dv">The new dimension value created from <paramref name="s"/>, or <see cref="Melnotro.Data.Dimensional.DensityValue"/> if the string is invalid.</param>
        /// <returns>True if the string representation is valid and <paramref name="dv"/> references a valid dimension value.</returns>
        public static Boolean TryParse(String s, IFormatProvider provider, IDimPreferences preferences, DensityUnit unit, out DensityValue dv)
        {
            // This combines the unit hint with culture and preferences.
            if (DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out var parsedDimValue))
            {
                dv = (DensityValue)parsedDimValue;
                return true;
            }
            dv = default(DensityValue);
            return false;
        }

        /// <summary>
        /// Creates a new dimension value from a string representation.
        /// The method will try to autodetect the unit from the string representation, so the string must include a valid unit symbol.
        /// Will throw an exception if the string does not include a unit symbol or if there is ambiguity between several units (e.g. because of similar unit symbols).
        /// </summary>
        /// <param name="s">The string representation of the dimension value.</param>
        /// <returns>An <see cref="Melnotro.Data.Dimensional.DensityValue"/> value created from <paramref name="s"/> if the string is valid, throws an exception otherwise.</returns>
        public static DensityValue Parse(String s)
        {
            // Throws on invalid or ambiguous text. The cast throws InvalidCastException if the
            // result is not a density.
            return (DensityValue)DimValue.Parse(s, Melnotro.Data.Dimensional.Dimension.Density);
        }

        /// <summary>
        /// Creates a new dimension value from a string representation.
        /// The method will try to autodetect the unit from the string representation, so the string must include a valid unit symbol.
        /// Will throw an exception if the string does not include a unit symbol or if there is ambiguity between several units (e.g. because of similar unit symbols).
        /// If you ensure the correct unit type for the dimension lefthand side with invoking this static method on Melnotro.Data.Dimensional.DensityValue (and not on DimValue), it will automatically use the correct unit type if the string is ambiguous.
        /// </summary>
        /// <param name="s">The string representation of the dimension value.</param>
        /// <param name="unit">The unit type to use to interpret the string.</param>
        /// <returns>An <see cref="Melnotro.Data.Dimensional.DensityValue"/> value created from <paramref name="s"/> if the string is valid, throws an exception otherwise.</returns>
        public static DensityValue Parse(String s, DensityUnit unit)
        {
            // The unit only guides parsing; the returned value keeps the unit actually parsed.
            return (DensityValue)DimValue.Parse(s, (DimUnitId)unit);
        }

        /// <summary>
        /// Creates a new dimension value from a string representation.
        /// The method will try to autodetect the unit from the string representation, so the string must include a valid unit symbol.
        /// Will throw an exception if the string does not include a unit symbol or if there is ambiguity between several units (e.g. because of similar unit symbols).
        /// </summary>
        /// <param name="s">The string representation of the dimension value.</param>
        /// <param name="provider">An <see cref="System.IFormatProvider"/> object for parsing <paramref name="s"/> based on a specific culture. Null defaults to the current culture if possible.</param>
        /// <param name="preferences">An <see cref="Melnotro.Data.Dimensional.IDimPreferences"/> object for interpreting <paramref name="s"/> based on specifc dimension preferences for the current context. Null defaults to the standard unit symbols.</param>
        /// <returns>An <see cref="Melnotro.Data.Dimensional.DensityValue"/> value created from <paramref name="s"/> if the string is valid, throws an exception otherwise.</returns>
        public static DensityValue Parse(String s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // There is no fallback unit; the unit symbol is required.
            return (DensityValue)DimValue.Parse(s, Melnotro.Data.Dimensional.Dimension.Density, provider, preferences);
        }

        /// <summary>
        /// Creates a new dimension value from a string representation.
        /// The method will try to autodetect the unit from the string representation, so the string must include a valid unit symbol.
        /// Will throw an exception if the string does not include a unit symbol or if there is ambiguity between several units (e.g. because of similar unit symbols).
        /// If you ensure the correct unit type for the dimension lefthand side with invoking this static method on Melnotro.Data.Dimensional.DensityValue (and not on DimValue), it will automatically use the correct unit type if the string is ambiguous.
        /// </summary>
        /// <param name="s">The string representation of the dimension value.</param>
        /// <param name="unit">The unit type to use to interpret the string.</param>
        /// <param name="provider">An <see cref="System.IFormatProvider"/> object for parsing <paramref name="s"/> based on a specific culture. Null defaults to the current culture if possible.</param>
        /// <param name="preferences">An <see cref="Melnotro.Data.Dimensional.IDimPreferences"/> object for interpreting <paramref name="s"/> based on specifc dimension preferences for the current context. Null defaults to the standard unit symbols.</param>
        /// <returns>An <see cref="Melnotro.Data.Dimensional.DensityValue"/> value created from <paramref name="s"/> if the string is valid, throws an exception otherwise.</returns>
        public static DensityValue Parse(String s, DensityUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // This is the unit-hint form of Parse with culture and preferences.
            return (DensityValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new <see cref="DensityValue"/> value by interpreting the given raw double value in units of the given type.
        /// </summary>
        /// <param name="value">The raw value to interpret as units of the given type.</param>
        /// <param name="unit">The type of unit to use to interpret the raw value.</param>
        public DensityValue(System.Double value, DensityUnit unit)
        {
            // The unit is stored as given without validation; any value of the enum is accepted.
            this.Value = value;
            this.Unit = unit;
        }

        /// <summary>
        /// Creates a new <see cref="DensityValue"/> value by parsing a string representation.
        /// The method will try to autodetect the unit from the string representation, so the string must include a valid unit symbol.
        /// Will throw an exception if the string does not include a unit symbol or if there is ambiguity between several units (e.g. because of similar unit symbols).
        /// </summary>
        /// <param name="s">The string representation of the dimension value. Must include a valid unit symbol for the unit type, as described above.</param>
        /// <param name="provider">An <see cref="System.IFormatProvider"/> object for parsing <paramref name="s"/> based on a specific culture. Null defaults to the current culture if possible.</param>
        /// <param name="preferences">An <see cref="Melnotro.Data.Dimensional.IDimPreferences"/> object for interpreting <paramref name="s"/> based on specifc dimension preferences for the current context. Null defaults to the standard unit symbols.</param>
        public DensityValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Unlike the picohenry-per-inch type, the parsed unit is kept and no conversion takes
            // place.
            var dv = DimValue.Parse(s, Melnotro.Data.Dimensional.Dimension.Density, provider, preferences);
            this.Value = dv.Value;
            this.Unit = (DensityUnit)dv.DimUnitId.UnitId;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The raw value in units of this type.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The units of this value.
        /// </summary>
        public DensityUnit Unit { get; set; }

        /// <inheritdoc />
        DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;

        /// <inheritdoc />
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)this.Unit];

        #endregion

        #region Methods

        /// <summary>
        /// The unit is kept; only the sign of the raw number changes.
        /// </summary>
        public DensityValue Abs()
        {
            return new DensityValue(Math.Abs(this.Value), this.Unit);
        }

        /// <summary>
        /// Converts to the standard unit (<see cref="Melnotro.Data.Dimensional.DensityUnit.KilogramPerCubicMetre"/> for unit type Density).
        /// </summary>
        public DensityValue ToStandardUnit()
        {
            // A value already in the standard unit is returned unchanged, with no conversion round
            // trip.
            var dv = (IDimValue)this;
            if (dv.DimUnit.IsStandard) return this;
            // The target is kilograms per cubic metre; for example, 1 g/cm³ becomes 1000 kg/m³.
            return (DensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)DensityUnit.KilogramPerCubicMetre);
        }

        /// <summary>
        /// Converts to the destination unit.
        /// </summary>
        /// <param name="unit">Destination unit of type <see cref="Melnotro.Data.Dimensional.DensityUnit"/>.</param>
        public DensityValue ConvertTo(DensityUnit unit)
        {
            // The cast back keeps the destination unit, because the converter's result is a
            // density.
            return (DensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <inheritdoc />
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The check uses the stored unit, so its result can differ between two values of equal
            // magnitude held in different units.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        /// <inheritdoc />
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The result is a general IDimValue in the requested unit.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <inheritdoc />
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Unlike the fixed-unit types, this may return a different unit. The two null
            // arguments leave the remaining selection inputs unset.
            return DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem, null, null);
        }

        #endregion

        #region IComparable

        /// <inheritdoc />
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, compares as equal (0).
            if (!(other is IDimValue)) return 0;
            // Wrapping the other value lets DimValue compare across different units.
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
            // Delegated to DimValue so that it stays consistent with GetHashCode.
            return ((DimValue)this).Equals(obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // This must hash the same DimValue that Equals compares.
            return ((DimValue)this).GetHashCode();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Uses the parameterless DimValue overload, with no flag argument.
            return ((DimValue)this).ToString();
        }

        /// <inheritdoc />
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, false);
        }

        /// <inheritdoc />
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, false);
        }

        /// <inheritdoc />
        public string ToString(string format, IFormatProvider provider)
        {
            // Calls the overload without the flag, unlike its neighbours, which pass false.
            return ((DimValue)this).ToString(format, provider);
        }

        /// <inheritdoc />
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, false);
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
            // Every primitive IConvertible target except String throws NotSupportedException for
            // this type.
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
            return this.ToString(provider);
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
            // Always throws, unlike the fixed-unit type, so the Double branch of ToType below also
            // throws NotSupportedException.
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Known target types are checked before the repository lookup.
            if (conversionType == typeof(DensityValue))
                return this;
            if (conversionType == typeof(Double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            // Only value types registered for a density unit are accepted.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) &&
                unit.Dimension == Dimension.Density)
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
        /// Serialized under the name "Value" as invariant text that includes the unit, so the unit
        /// survives a round trip.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return this.ToInvariantAsIsString(); }
            // Keeps the parsed unit instead of converting. The invariant culture makes the text
            // independent of locale.
            set { var dv = DimValue.Parse(value, Dimension.Density, CultureInfo.InvariantCulture, null); this.Unit = (DensityUnit)dv.DimUnitId.UnitId; this.Value = dv.Value; }
        }

        #endregion

        /// <summary>
        /// Zero/nil/none for each possible unit type
        /// </summary>
        public static readonly DensityValue Zero = new DensityValue(0.0, DensityUnit.KilogramPerCubicMetre);

    }
}
