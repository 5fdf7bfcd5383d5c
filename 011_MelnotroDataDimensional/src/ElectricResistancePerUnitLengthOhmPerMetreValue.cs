#pragma warning disable 1591

// This file has been generated. DO NOT ALTER. Changes will be lost.
// See CT4900, Document.vm
//
// cTemplate:     3.4.4.93
// cDefinition:   cNoloc RSD V3.4.4.44+V4 R22330 W097-02.Common V4 R22330 P99
//     Definitions.Templates.Shared.Generated.Units.UnitValueClass.vm
// Time:          07/09/2023 09:11:33 AM

using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional {

    /// <summary>
    /// Instances of the ElectricResistancePerUnitLengthOhmPerMetreValue structure represent
    /// electric resistance per unit length expressed in ElectricResistancePerUnitLengthOhmPerMetreUnit
    /// (<see cref="ElectricResistancePerUnitLengthUnit"/>.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricResistancePerUnitLengthOhmPerMetreValueTypeConverter))]
    public struct ElectricResistancePerUnitLengthOhmPerMetreValue : IDimValue,
        IComparable, IFormattable, IConvertible {

        #region Public operators

        /// <summary>
        /// Implicitly converts a ElectricResistancePerUnitLengthOhmPerMetreValue instance to its corresponding
        /// DimValue instance.
        /// </summary>
        /// <param name="value">The value to be converted.</param>
        /// <returns>The converted value.</returns>
        public static implicit operator DimValue(ElectricResistancePerUnitLengthOhmPerMetreValue value) {
            // Carries the amount with this type's fixed unit id, so any DimValue arithmetic or
            // comparison done on the result knows it is in ohms per metre.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicitly converts a DimValue instance to its corresponding ElectricResistancePerUnitLengthOhmPerMetreValue
        /// instance.
        /// </summary>
        /// <param name="value">The value to be converted.</param>
        /// <returns>The converted value.</returns>
        /// <exception cref="InvalidCastException">Thrown if the DimValue instance represents a not compatible
        /// dimension.</exception>
        public static explicit operator ElectricResistancePerUnitLengthOhmPerMetreValue(DimValue value) {
            // Only the dimension is checked, not the unit, so a DimValue in any unit of electric
            // resistance per unit length is accepted and the mismatch case throws
            // InvalidCastException rather than silently reinterpreting the number.
            if (value.DimUnit.Dimension != Dimension.ElectricResistancePerUnitLength)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit,
                    Dimension.ElectricResistancePerUnitLength));
            // The amount is converted into ohms per metre before it is stored, because this struct
            // keeps only a bare double and always treats it as ohms per metre.
            return new ElectricResistancePerUnitLengthOhmPerMetreValue(
                value.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.OhmPerMetre).Value);
        }

        /// <summary>
        /// Implicitly converts a ElectricResistancePerUnitLengthOhmPerMetreValue instance to its corresponding
        /// ElectricResistancePerUnitLengthValue instance.
        /// </summary>
        /// <param name="value">The value to be converted.</param>
        /// <returns>The converted value.</returns>
        public static implicit operator ElectricResistancePerUnitLengthValue(ElectricResistancePerUnitLengthOhmPerMetreValue value) {
            // The unit travels with the amount, so the general value keeps saying ohms per metre
            // and no conversion happens here.
            return new ElectricResistancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicitly converts a ElectricResistancePerUnitLengthValue instance to its corresponding
        /// ElectricResistancePerUnitLengthOhmPerMetreValue instance.
        /// </summary>
        /// <param name="value">The value to be converted.</param>
        /// <returns>The converted value.</returns>
        public static implicit operator ElectricResistancePerUnitLengthOhmPerMetreValue(ElectricResistancePerUnitLengthValue value) {
            // The general value may be in any unit of this dimension, so it is converted to ohms
            // per metre first; storing its raw Value would mislabel the amount.
            return new ElectricResistancePerUnitLengthOhmPerMetreValue(
                value.ConvertTo(ElectricResistancePerUnitLengthUnit.OhmPerMetre).Value);
        }

        /// <summary>
        /// Implicitly converts a ElectricResistancePerUnitLengthOhmPerMetreValue instance to its corresponding double
        /// instance.
        /// </summary>
        /// <param name="value">The value to be converted.</param>
        /// <returns>The converted value.</returns>
        public static implicit operator double(ElectricResistancePerUnitLengthOhmPerMetreValue value) {
            // Drops the unit, so the double is only meaningful to a caller who knows it is in ohms
            // per metre.
            return value.Value;
        }

        /// <summary>
        /// Implicitly converts a double instance to its corresponding ElectricResistancePerUnitLengthOhmPerMetreValue
        /// instance.
        /// </summary>
        /// <param name="value">The value to be converted.</param>
        /// <returns>The converted value.</returns>
        public static implicit operator ElectricResistancePerUnitLengthOhmPerMetreValue(double value) {
            // The double is taken as ohms per metre as it stands; no check or conversion is done.
            return new ElectricResistancePerUnitLengthOhmPerMetreValue(value);
        }

        #region Equality

        /// <summary>
        /// Determines whether the specified ElectricResistancePerUnitLengthOhmPerMetreValue instances are equal.
        /// </summary>
        /// <param name="left">The left argument in the binary operation.</param>
        /// <param name="right">The right argument in the binary operation.</param>
        /// <returns>true if left and right are equal; otherwise, false.</returns>
        public static bool operator ==(ElectricResistancePerUnitLengthOhmPerMetreValue left, ElectricResistancePerUnitLengthOhmPerMetreValue right) {
            // Equality and the ordering operators below all go through DimValue, so both sides
            // carry the same fixed unit and the comparison rules are those of DimValue.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Determines whether the specified ElectricResistancePerUnitLengthOhmPerMetreValue instances are not equal.
        /// </summary>
        /// <param name="left">The left argument in the binary operation.</param>
        /// <param name="right">The right argument in the binary operation.</param>
        /// <returns>true if left and right are not equal; otherwise, false.</returns>
        public static bool operator !=(ElectricResistancePerUnitLengthOhmPerMetreValue left, ElectricResistancePerUnitLengthOhmPerMetreValue right) {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Determines whether the first specified ElectricResistancePerUnitLengthOhmPerMetreValue instance is less than
        /// the second specified ElectricResistancePerUnitLengthOhmPerMetreValue instance.
        /// </summary>
        /// <param name="left">The left argument in the binary operation.</param>
        /// <param name="right">The right argument in the binary operation.</param>
        /// <returns>true if left is less than right; otherwise, false.</returns>
        public static bool operator <(ElectricResistancePerUnitLengthOhmPerMetreValue left, ElectricResistancePerUnitLengthOhmPerMetreValue right) {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Determines whether the first specified ElectricResistancePerUnitLengthOhmPerMetreValue instance is less than
        /// or equal to the second specified ElectricResistancePerUnitLengthOhmPerMetreValue instance.
        /// </summary>
        /// <param name="left">The left argument in the binary operation.</param>
        /// <param name="right">The right argument in the binary operation.</param>
        /// <returns>true if left is less than or equal to right; otherwise, false.</returns>
        public static bool operator <=(ElectricResistancePerUnitLengthOhmPerMetreValue left, ElectricResistancePerUnitLengthOhmPerMetreValue right) {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Determines whether the first specified ElectricResistancePerUnitLengthOhmPerMetreValue instance is greater
        /// than the second specified ElectricResistancePerUnitLengthOhmPerMetreValue instance.
        /// </summary>
        /// <param name="left">The left argument in the binary operation.</param>
        /// <param name="right">The right argument in the binary operation.</param>
        /// <returns>true if left is greater than right; otherwise, false.</returns>
        public static bool operator >(ElectricResistancePerUnitLengthOhmPerMetreValue left, ElectricResistancePerUnitLengthOhmPerMetreValue right) {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Determines whether the first specified ElectricResistancePerUnitLengthOhmPerMetreValue instance is greater
        /// than or equal to the second specified ElectricResistancePerUnitLengthOhmPerMetreValue instance.
        /// </summary>
        /// <param name="left">The left argument in the binary operation.</param>
        /// <param name="right">The right argument in the binary operation.</param>
        /// <returns>true if left is greater than or equal to right; otherwise, false.</returns>
        public static bool operator >=(ElectricResistancePerUnitLengthOhmPerMetreValue left, ElectricResistancePerUnitLengthOhmPerMetreValue right) {
            return (DimValue)left >= (DimValue)right;
        }

        #endregion

        #region Misc operators

        /// <summary>
        /// Returns the negation of a specified ElectricResistancePerUnitLengthOhmPerMetreValue instance.
        /// </summary>
        /// <param name="dv">The right argument in the unary operation.</param>
        /// <returns>A copy of dv with reversed sign.</returns>
        public static ElectricResistancePerUnitLengthOhmPerMetreValue operator -(ElectricResistancePerUnitLengthOhmPerMetreValue dv) {
            // Only the sign of the stored amount changes; the unit is fixed, so no conversion is
            // needed.
            return new ElectricResistancePerUnitLengthOhmPerMetreValue(-dv.Value);
        }

        /// <summary>
        /// Adds two specified ElectricResistancePerUnitLengthOhmPerMetreValue instances.
        /// </summary>
        /// <param name="left">The left argument in the binary operation.</param>
        /// <param name="right">The right argument in the binary operation.</param>
        /// <returns>A Dimensional Value that represents the sum of left and right.</returns>
        public static ElectricResistancePerUnitLengthOhmPerMetreValue operator +(ElectricResistancePerUnitLengthOhmPerMetreValue left, ElectricResistancePerUnitLengthOhmPerMetreValue right) {
            // The sum is computed as DimValues and cast back, so the result passes the dimension
            // check and is converted to ohms per metre.
            return (ElectricResistancePerUnitLengthOhmPerMetreValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtracts a specified ElectricResistancePerUnitLengthOhmPerMetreValue instance to another specified
        /// ElectricResistancePerUnitLengthOhmPerMetreValue instance.
        /// </summary>
        /// <param name="left">The left argument in the binary operation.</param>
        /// <param name="right">The right argument in the binary operation.</param>
        /// <returns>A ElectricResistancePerUnitLengthOhmPerMetreValue that represents the difference between left and
        /// right.</returns>
        public static ElectricResistancePerUnitLengthOhmPerMetreValue operator -(ElectricResistancePerUnitLengthOhmPerMetreValue left, ElectricResistancePerUnitLengthOhmPerMetreValue right) {
            // The same round trip as addition; the explicit cast brings the difference back into
            // ohms per metre.
            return (ElectricResistancePerUnitLengthOhmPerMetreValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplies a specified ElectricResistancePerUnitLengthOhmPerMetreValue instance by a specified Double
        /// instance.
        /// </summary>
        /// <param name="left">The left argument in the binary operation.</param>
        /// <param name="right">The right argument in the binary operation.</param>
        /// <returns>A DimensionalValue that represents the value of left scaled by right.</returns>
        public static ElectricResistancePerUnitLengthOhmPerMetreValue operator *(ElectricResistancePerUnitLengthOhmPerMetreValue left, double right) {
            // Scaling by a plain number keeps the unit, so the stored amount is multiplied
            // directly. For example 2 ohm/m times 3 gives 6 ohm/m.
            return new ElectricResistancePerUnitLengthOhmPerMetreValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies a specified double instance by a specified ElectricResistancePerUnitLengthOhmPerMetreValue
        /// instance.
        /// </summary>
        /// <param name="left">The left argument in the binary operation.</param>
        /// <param name="right">The right argument in the binary operation.</param>
        /// <returns>A ElectricResistancePerUnitLengthOhmPerMetreValue that represents the value of right scaled by
        /// left.</returns>
        public static ElectricResistancePerUnitLengthOhmPerMetreValue operator *(double left, ElectricResistancePerUnitLengthOhmPerMetreValue right) {
            // The same as the other scaling operator with the operands swapped; the double is a
            // pure factor.
            return new ElectricResistancePerUnitLengthOhmPerMetreValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies a specified ElectricResistancePerUnitLengthOhmPerMetreValue instance by a specified DimValue
        /// instance.
        /// </summary>
        /// <param name="left">The left argument in the binary operation.</param>
        /// <param name="right">The right argument in the binary operation.</param>
        /// <returns>A DimValue that represents the value of left scaled by right.</returns>
        public static DimValue operator *(ElectricResistancePerUnitLengthOhmPerMetreValue left, DimValue right) {
            // The product can have a different dimension, so it is returned as a general DimValue
            // rather than as this type.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divides a specified ElectricResistancePerUnitLengthOhmPerMetreValue instance by a Double instance.
        /// </summary>
        /// <param name="left">The left argument in the binary operation.</param>
        /// <param name="right">The right argument in the binary operation.</param>
        /// <returns>A ElectricResistancePerUnitLengthOhmPerMetreValue that represents the value of left diveded by
        /// right.</returns>
        public static ElectricResistancePerUnitLengthOhmPerMetreValue operator /(ElectricResistancePerUnitLengthOhmPerMetreValue left, double right) {
            // The quotient is wrapped in a DimValue with this unit and cast back, which runs the
            // dimension check and the conversion to ohms per metre.
            return (ElectricResistancePerUnitLengthOhmPerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Divides a specified double instance by a specified ElectricResistancePerUnitLengthOhmPerMetreValue
        /// instance.
        /// </summary>
        /// <param name="left">The left argument in the binary operation.</param>
        /// <param name="right">The right argument in the binary operation.</param>
        /// <returns>A DimValue that represents the value of left diveded by right.</returns>
        public static DimValue operator /(double left, ElectricResistancePerUnitLengthOhmPerMetreValue right) {
            // A number divided by this value has the reciprocal dimension, so the number is made a
            // dimensionless DimValue and the result stays a general DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Divides a specified ElectricResistancePerUnitLengthOhmPerMetreValue instance by a DimValue instance.
        /// </summary>
        /// <param name="left">The left argument in the binary operation.</param>
        /// <param name="right">The right argument in the binary operation.</param>
        /// <returns>A Dimensional Value that represents the value of left diveded by right.</returns>
        public static DimValue operator /(ElectricResistancePerUnitLengthOhmPerMetreValue left, DimValue right) {
            // As with multiplication by a DimValue, the result dimension depends on the divisor,
            // so a general DimValue is returned.
            return (DimValue)left / right;
        }

        #endregion

        #region Parse and TryParse

        /// <summary>
        /// Tries to parse a String instance that represents a ElectricResistancePerUnitLengthOhmPerMetreValue value.
        /// </summary>
        /// <param name="s">A string that represent a ElectricResistancePerUnitLengthOhmPerMetreValue valued
        /// quantity.</param>
        /// <param name="dv">An output ElectricResistancePerUnitLengthOhmPerMetreValue instance that was succefully
        /// parsed.</param>
        /// <returns>true if instance was successfully parsed; otherwise false.</returns>
        public static bool TryParse(string s, out ElectricResistancePerUnitLengthOhmPerMetreValue dv) {
            // Parsed first as a general value so that text in any unit of the dimension can be
            // accepted.
            DimValue parsed;
            // The ohm-per-metre unit id is passed as the default for the parse, so this type's
            // unit is the one used when the text does not name one.
            bool result = DimValue.TryParse(s, ElectricResistancePerUnitLengthOhmPerMetreUnit.Instance.Id, out parsed);
            // On success the cast converts the parsed amount into ohms per metre.
            if (result)
                dv = (ElectricResistancePerUnitLengthOhmPerMetreValue)parsed;
            else
                dv = new ElectricResistancePerUnitLengthOhmPerMetreValue();
            // On failure dv is the default struct, whose Value is 0, so callers must check the
            // returned flag rather than the out value.
            return result;
        }

        /// <summary>
        /// Tries to parse a String instance that represents a ElectricResistancePerUnitLengthOhmPerMetreValue value.
        /// </summary>
        /// <param name="s">A string that represent a ElectricResistancePerUnitLengthOhmPerMetreValue valued
        /// quantity.</param>
        /// <param name="provider">An IFormatProvider instance to use to parse the significand portion of the
        /// value.</param>
        /// <param name="preferences">An <see cref="IDimPreferences"/> instance containing preferences used
        /// to select defaults for parsing.</param>
        /// <param name="dv">An output ElectricResistancePerUnitLengthOhmPerMetreValue instance that was succefully
        /// parsed.</param>
        /// <returns>true if instance was successfully parsed; otherwise false.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricResistancePerUnitLengthOhmPerMetreValue dv) {
            // Parsed as a general value first, as in the overload without a provider.
            DimValue parsed;
            // The provider is used for the number and the preferences for defaults; the
            // ohm-per-metre unit id again supplies the default unit.
            bool result = DimValue.TryParse(s, provider, preferences, ElectricResistancePerUnitLengthOhmPerMetreUnit.Instance.Id, out parsed);
            if (result)
                dv = (ElectricResistancePerUnitLengthOhmPerMetreValue)parsed;
            else
                dv = new ElectricResistancePerUnitLengthOhmPerMetreValue();
            // As in the simpler overload, a false result leaves dv at the default struct with
            // Value 0.
            return result;
        }

        /// <summary>
        /// Parses a String instance that represents a ElectricResistancePerUnitLengthOhmPerMetreValue instance.
        /// </summary>
        /// <param name="s">A string that represent a ElectricResistancePerUnitLengthOhmPerMetreValue valued
        /// quantity.</param>
        /// <returns> A ElectricResistancePerUnitLengthOhmPerMetreValue that was parsed.</returns>
        /// <exception cref="FormatException">Thrown if s is not in a valid format.</exception>
        public static ElectricResistancePerUnitLengthOhmPerMetreValue Parse(string s) {
            // The ohm-per-metre unit id is the default unit; the cast converts the parsed amount
            // into ohms per metre.
            return (ElectricResistancePerUnitLengthOhmPerMetreValue)DimValue.Parse(s, ElectricResistancePerUnitLengthOhmPerMetreUnit.Instance.Id);
        }

        /// <summary>
        /// Parses a String instance that represents a ElectricResistancePerUnitLengthOhmPerMetreValue instance.
        /// </summary>
        /// <param name="s">A string that represent a ElectricResistancePerUnitLengthOhmPerMetreValue valued
        /// quantity.</param>
        /// <param name="provider">An IFormatProvider instance to use to parse the significand portion of the
        /// value.</param>
        /// <param name="preferences">An <see cref="IDimPreferences"/> instance containing preferences used
        /// to select defaults for parsing.</param>
        /// <returns> A ElectricResistancePerUnitLengthOhmPerMetreValue that was parsed.</returns>
        /// <exception cref="FormatException">Thrown if s is not in a valid format.</exception>
        public static ElectricResistancePerUnitLengthOhmPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) {
            // Preferences may be null; the parse uses the provider for the number and the cast
            // converts to ohms per metre.
            return (ElectricResistancePerUnitLengthOhmPerMetreValue)DimValue.Parse(s, ElectricResistancePerUnitLengthOhmPerMetreUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #endregion //Public operators

        #region Constructors

        /// <summary>
        /// Initialises a new ElectricResistancePerUnitLengthOhmPerMetreValue instance with the supplied value.
        /// </summary>
        /// <param name="value">The value</param>
        public ElectricResistancePerUnitLengthOhmPerMetreValue(double value) {
            // The amount is stored as given and is always read as ohms per metre.
            Value = value;
        }

        /// <summary>
        /// Initialises a new ElectricResistancePerUnitLengthOhmPerMetreValue instance with the supplied value.
        /// </summary>
        /// <param name="s">The string to parse the value from.</param>
        /// <param name="provider">An optional IFormatProvider instance to use to parse the significand portion of the
        /// value.</param>
        /// <param name="preferences">An optional <see cref="IDimPreferences"/> instance containing preferences used
        /// to select defaults for parsing.</param>
        public ElectricResistancePerUnitLengthOhmPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) {
            var dv = DimValue.Parse(s, (DimUnitId)ElectricResistancePerUnitLengthUnit.OhmPerMetre, provider, preferences);
            // Stores the parsed amount converted to ohms per metre, whatever unit the text used.
            Value = dv.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.OhmPerMetre).Value;
        }

        #endregion

        #region Properties & Fields

        /// <summary>
        /// The zero value.
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthOhmPerMetreValue Zero = new ElectricResistancePerUnitLengthOhmPerMetreValue(0);

        /// <summary>
        /// The value as a double.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit.
        /// </summary>
        public ElectricResistancePerUnitLengthUnit Unit
        {
            // The unit is constant for this type and is not stored, so only Value varies between
            // instances.
            get { return ElectricResistancePerUnitLengthUnit.OhmPerMetre; }
        }

        /// <summary>
        /// The dimensional unit id.
        /// </summary>
        DimUnitId IDimValue.DimUnitId {
            // Derived from the fixed unit, so every instance reports the same id.
            get { return (DimUnitId)Unit; }
        }

        /// <summary>
        /// The dimensional unit.
        /// </summary>
        IDimUnit IDimValue.DimUnit {
            // Looked up in the unit repository on each access by the fixed unit id.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns a copy of self with an absolute value.
        /// </summary>
        /// <returns>A copy with non-negative Value property.</returns>
        public ElectricResistancePerUnitLengthOhmPerMetreValue Abs() {
            // Keeps the fixed unit and only drops the sign of the amount.
            return new ElectricResistancePerUnitLengthOhmPerMetreValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns the converted value in the underlying dimensional unit.
        /// </summary>
        /// <returns></returns>
        public ElectricResistancePerUnitLengthValue ToStandardUnit() {
            // When the fixed unit is already standard the value is returned in it as it stands,
            // with no conversion.
            if (((IDimValue) this).DimUnit.IsStandard)
                return (ElectricResistancePerUnitLengthValue)this;

            // Otherwise the amount is converted to ohms per metre, which this method treats as the
            // standard unit.
            return (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this,
                (DimUnitId)ElectricResistancePerUnitLengthUnit.OhmPerMetre);
        }

        /// <summary>
        /// Converts and returns value as specified dimensional unit.
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public ElectricResistancePerUnitLengthValue ConvertTo(ElectricResistancePerUnitLengthUnit unit) {
            // Converts the amount from ohms per metre into the requested unit of this dimension
            // and returns it as a general value.
            return (ElectricResistancePerUnitLengthValue) DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Determines whether value can be converted to specified dimensional unit id.
        /// </summary>
        /// <param name="dimUnitId">A dimensional unit id.</param>
        /// <returns>True if value can be converted to specified dimensional unit.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId) {
            // Asks the converter about the fixed unit, so the amount itself has no bearing on the
            // answer.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Converts and returns value as a dimensional value in specified dimensional unit id.
        /// </summary>
        /// <param name="dimUnitId">A dimensonal unit id.</param>
        /// <returns>An IDimValue instance in specified dimensional unit.</returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) {
            // The converter decides the target; the result is a general value, not this type.
            return DimUnitConverter.Convert((DimValue) this, dimUnitId);
        }

        /// <summary>
        /// Return self as the value is already a native unit.
        /// </summary>
        /// <param name="preferredSystem"> The preferred system.</param>
        /// <returns> A copy of self.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) {
            // Returns a boxed copy of this value, so the unit stays ohms per metre whatever system
            // is preferred.
            return this;
        }

        /// <summary>
        /// Compares this instance to a specified object and returns an integer that indicates whether the value of
        /// this instance is less than, equal to, or greater than the value of the specified object.
        /// </summary>
        /// <param name="other">An object to compare, or null.</param>
        /// <returns>A signed number indicating the relative values of this instance and the value parameter. Zero if
        /// other does not implement IDimValue</returns>
        public int CompareTo(object other) {
            // Anything that is not an IDimValue, including null, compares as equal rather than
            // throwing.
            if (! (other is IDimValue))
                return 0;

            // The other value is wrapped as a DimValue so that a value in a different unit can be
            // compared through DimValue's operators.
            var odv = new DimValue((IDimValue)other);
            // Returns -1, 1 or 0 from the two ordering tests; 0 is also the result when neither
            // test holds.
            return ((DimValue)this) < odv ? -1 : ((DimValue)this) > odv ? 1 : 0;
        }

        /// <summary>
        /// Overridden.
        /// </summary>
        /// <param name="obj">An object to compare, or null.</param>
        /// <returns>true if the current instance is equal to the specified instance; otherwise, false.</returns>
        public override bool Equals(object obj) {
            // Delegates to DimValue so Equals follows the same rules as the DimValue form of this
            // value.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Overridden.
        /// </summary>
        /// <returns>A hash code for the current instance.</returns>
        public override int GetHashCode() {
            // Hashed through the same DimValue form as Equals, which keeps the two consistent.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Converts the numeric value of this instance to its textual representation
        /// using the formatting conventions of the current culture.
        /// If the value is an integer, the integer value will be used.
        /// Otherwise the value will be sent in invariant mode so that it can be parsed later.
        /// </summary>
        /// <returns>The textual representation of the value. For example, "-123.46".</returns>
        public override string ToString() {
            // Formatting is delegated to the DimValue form, which carries the ohm-per-metre unit.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its textual representation and appends the value's base unit
        /// using the formatting conventions of the current culture.
        /// If the value is an integer, the integer value will be used.
        /// Otherwise the value will be sent in invariant mode so that it can be parsed later.
        /// </summary>
        /// <param name="provider">An IFormatProvider instance to use to format the value. If null, the formatter for
        /// the current culture.</param>
        /// <param name="preferences">An <see cref="IDimPreferences"/> instance containing preferences used
        /// to select defaults for formatting.</param>
        /// <returns>The textual representation of the value. For example, "-123.46".</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) {
            // The provider and preferences are passed through; preferences may be null.
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its textual representation using the formatting conventions
        /// of the current culture as specified by a format parameter.
        /// </summary>
        /// <param name="format">The format to apply when converting the value to its textual representation.</param>
        /// <returns>The textual representation of the value. For example, "-123.46".</returns>
        public string ToString(string format) {
            // The format string is passed through to the DimValue form.
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its textual representation using the formatting conventions
        /// of the specified culture as specified by a format parameter.
        /// </summary>
        /// <param name="format">The format to apply when converting the value to its textual representation.</param>
        /// <param name="provider">An IFormatProvider instance to use to format the value. If null, the formatter for
        /// the current culture.</param>
        /// <returns>The textual representation of the value. For example, "-123.46".</returns>
        public string ToString(string format, IFormatProvider provider) {
            // The format and provider are passed through to the DimValue form.
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its textual representation using the formatting conventions
        /// of the specified culture as specified by a format parameter.
        /// </summary>
        /// <param name="format">The format to apply when converting the value to its textual representation.</param>
        /// <param name="provider">An IFormatProvider instance to use to format the value. If null, the formatter for
        /// the current culture.</param>
        /// <param name="preferences">An optional <see cref="IDimPreferences"/> instance containing preferences used
        /// to select defaults for parsing.</param>
        /// <returns>The textual representation of the value. For example, 12345 Ohm/m.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) {
            // All formatting arguments are passed through to the DimValue form.
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its textual representation in invariant mode.
        /// </summary>
        /// <returns>The textual representation of the value. For example, "-123.46" will always be returned.</returns>
        public string ToInvariantAsIsString() {
            // This text is what SerValue writes, so it must stay parseable by the
            // invariant-culture parse in the SerValue setter.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible

        /// <summary>
        /// The invariant TypeCode.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() {
            // Object is returned because the value is not one of the primitive type codes.
            return TypeCode.Object;
        }

        /// <summary>
        /// Unsupported.
        /// </summary>
        bool IConvertible.ToBoolean(IFormatProvider provider) {
            // Only the double, string and ToType conversions are supported; this and the other
            // primitive conversions below always throw.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unsupported.
        /// </summary>
        byte IConvertible.ToByte(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unsupported.
        /// </summary>
        char IConvertible.ToChar(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unsupported.
        /// </summary>
        DateTime IConvertible.ToDateTime(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unsupported.
        /// </summary>
        decimal IConvertible.ToDecimal(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unsupported.
        /// </summary>
        short IConvertible.ToInt16(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unsupported.
        /// </summary>
        int IConvertible.ToInt32(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unsupported.
        /// </summary>
        long IConvertible.ToInt64(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unsupported.
        /// </summary>
        sbyte IConvertible.ToSByte(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unsupported.
        /// </summary>
        float IConvertible.ToSingle(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The pretty string using code default IFormatProvider and IDimPreferences.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) {
            // Uses the provider with default preferences.
            return ToString(provider);
        }

        /// <summary>
        /// Unsupported.
        /// </summary>
        ushort IConvertible.ToUInt16(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unsupported.
        /// </summary>
        uint IConvertible.ToUInt32(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unsupported.
        /// </summary>
        ulong IConvertible.ToUInt64(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Back to double.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) {
            // Returns the bare amount in ohms per metre, the same as the implicit conversion to
            // double.
            return Value;
        }

        /// <summary>
        /// To the required type.
        /// </summary>
        /// <param name="conversionType">The required type.</param>
        /// <param name="provider">Ignored.</param>
        /// <returns>A boxed type.</returns>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider) {

            // The known target types are tried first; the provider is ignored for them.
            if (conversionType == typeof(ElectricResistancePerUnitLengthValue))
                return (ElectricResistancePerUnitLengthValue)this;
            // A double target gets the bare amount in ohms per metre.
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            // A DimValue target keeps the unit with the amount.
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            // An IDimValue target is served with the DimValue form, so the boxed result is a
            // DimValue rather than this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // Any other type registered in the unit repository is accepted only if its unit
            // belongs to this dimension; the amount is converted to that unit and passed to the
            // target type's constructor.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) &&
                unit.Dimension == Dimension.ElectricResistancePerUnitLength)
                // return the appropriate unit value
                return Activator.CreateInstance(conversionType,
                    DimUnitConverter.Convert((DimValue) this, unit.Id).Value);

            // Every other target type is rejected.
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Serialized under the name Value as invariant text, so the stored form does not depend on
        /// the current culture.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Writes the amount with the invariant text form of the DimValue.
            get { return this.ToInvariantAsIsString(); }
            // Runs during deserialization and overwrites Value.
            set
            {
                // Parsed with the invariant culture and constrained to this dimension, so stored
                // text in another unit of it is still accepted.
                var valueObj = DimValue.Parse(value, Dimension.ElectricResistancePerUnitLength,
                    CultureInfo.InvariantCulture);
                // The parsed amount is converted to ohms per metre before it is stored, since
                // Value is always read in that unit.
                this.Value = valueObj.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.OhmPerMetre).Value;
            }
        }
    }
}
#pragma warning restore 1591
