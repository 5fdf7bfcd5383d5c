using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

using static System.FormattableString;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    ///     A type for a dimensional LuminanceValue with Luminance unit.
    /// </summary>
    [Serializable, DataContract(Namespace = DimValue.DataContractNamespace), TypeConverter(typeof(LuminanceValueTypeConverter))]
    public partial struct LuminanceValue : IDimValue, IConvertible
    {
        #region Convenience

        /// <summary>
        ///     Define a implicit conversion from <see cref="LuminanceValue"/>
        /// to <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>A <see cref="DimValue"/> structure.</returns>
        public static implicit operator DimValue(LuminanceValue value)
        {
            // The stored unit goes along with the number, so no conversion takes place.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        ///     Define a explicit conversion from <see cref="DimValue"/>
        /// to <see cref="LuminanceValue"/>.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>A <see cref="LuminanceValue"/> structure.</returns>
        public static explicit operator LuminanceValue(DimValue value)
        {
            // Only the dimension is checked; the unit is then kept as it is instead of being
            // converted.
            if (value.DimUnit.Dimension != Dimension.Luminance)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Luminance));
            // The unit id is cast straight to LuminanceUnit, so the result keeps whatever
            // luminance unit the DimValue carried. For example, a DimValue of 2 in some luminance
            // unit comes out as 2 in that same unit.
            return new LuminanceValue(value.Value, (LuminanceUnit)value.DimUnitId.UnitId);
        }

        /// <summary>
        ///     Define the  equality  operator for dimVal structures.
        /// </summary>
        public static bool operator ==(LuminanceValue left, LuminanceValue right)
        {
            // Values in different units are compared through DimValue, so the outcome depends on
            // DimValue's unit handling and not on raw numbers.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        ///     Define the  inequality operator for dimVal structures.
        /// </summary>
        public static bool operator !=(LuminanceValue left, LuminanceValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        ///     Define the  less-than  operator for dimVal structures.
        /// </summary>
        public static bool operator <(LuminanceValue left, LuminanceValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        ///     Define the  lessthan-or-equal-to operator for dimVal structures.
        /// </summary>
        public static bool operator <=(LuminanceValue left, LuminanceValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        ///     Define the greater-than operator for dimVal structures.
        /// </summary>
        public static bool operator >(LuminanceValue left, LuminanceValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        ///     Define the  greater-than-or-equal-to operator for dimVal structures.
        /// </summary>
        public static bool operator >=(LuminanceValue left, LuminanceValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        ///     Unary negation of a dimVal structures.
        /// </summary>
        public static LuminanceValue operator -(LuminanceValue dv)
        {
            // The unit is kept, so negation never changes which unit the value is expressed in.
            return new LuminanceValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        ///     Sum of two LuminanceValue structures.
        /// </summary>
        public static LuminanceValue operator +(LuminanceValue left, LuminanceValue right)
        {
            // The result's unit is the one DimValue addition yields, which may differ from either
            // operand's unit.
            return (LuminanceValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        ///     Substraction of two LuminanceValue structures.
        /// </summary>
        public static LuminanceValue operator -(LuminanceValue left, LuminanceValue right)
        {
            // Subtraction takes the same DimValue round trip as addition, so the result's unit is
            // again the one DimValue picks.
            return (LuminanceValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        ///     Multiply an LuminanceValue by a scalar.
        /// The unit of the result will be the unit of the LuminanceValue.
        /// </summary>
        public static LuminanceValue operator *(LuminanceValue left, double right)
        {
            // The number is scaled and the unit kept, for example 3 in any unit times 2 gives 6 in
            // that same unit.
            return new LuminanceValue(left.Value * right, left.Unit);
        }

        /// <summary>
        ///     Multiply an LuminanceValue by a scalar.
        /// The unit of the result will be the unit of the LuminanceValue.
        /// </summary>
        public static LuminanceValue operator *(double left, LuminanceValue right)
        {
            return new LuminanceValue(left * right.Value, right.Unit);
        }

        /// <summary>
        ///     Multiply an LuminanceValue by a DimValue with the default unit.
        /// The multiplication will be performed using DimValue with the default unit.
        /// </summary>
        public static DimValue operator *(LuminanceValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        ///     Divide an LuminanceValue by a scalar.
        /// The unit of the result will be the unit of the LuminanceValue.
        /// </summary>
        public static LuminanceValue operator /(LuminanceValue left, double right)
        {
            // Going through DimValue and the explicit cast repeats the dimension check; division
            // by zero follows double rules.
            return (LuminanceValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        ///     Divide an scalar by an LuminanceValue .
        /// The unit of the right side value will be DimensionlessGeneral.
        /// </summary>
        public static DimValue operator /(double left, LuminanceValue right)
        {
            // The scalar is wrapped as a dimensionless value so that DimValue can work out the
            // unit of the reciprocal; the result is not a luminance value.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        ///     Divide an LuminanceValue by a DimValue with default unit.
        /// The Divide will be performed using DimValue with default Unit.
        /// </summary>
        public static DimValue operator /(LuminanceValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion //Convenience

        #region Constructors

        /// <summary>
        ///     Initializes a new LuminanceValue instance.
        /// </summary>
        /// <param name="value">A number, representing the number of <paramref name="unit"/>s.</param>
        /// <param name="unit">A <see cref="LuminanceUnit"/>. is an unit of dimension
        /// <see cref="DimensionExtension.Luminance"/> or unit of dimension <see cref="DimensionExtension.Multi"/>
        /// that represents <see cref="DimensionExtension.Luminance"/>.</param>
        public LuminanceValue(double value, LuminanceUnit unit)
        {
            // The unit is not validated here, so any LuminanceUnit value, including an undefined
            // one, is stored as it is.
            Value = value;
            Unit = unit;
        }

        /// <summary>
        ///     Initializes a new <see cref="LuminanceValue"/> instance.
        /// </summary>
        /// <param name="s">
        ///     Sting representation.
        /// </param>
        /// <param name="provider">An <see cref="IFormatProvider"/> that provides culture-specific formatting information, or null to use the current culture.</param>
        /// <param name="preferences">DimPreferences</param>
        public LuminanceValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Only the dimension is fixed, so the text may name any luminance unit.
            DimValue dv = DimValue.Parse(s, Dimension.Luminance, provider, preferences);
            Value = dv.Value;
            // The parsed unit is kept instead of being normalised, so equal luminances may be
            // stored in different units.
            Unit = (LuminanceUnit)dv.DimUnitId.UnitId;
        }

        #endregion //Constructors

        #region DimVal Values

        /// <summary>
        ///     Zero.
        /// </summary>
        public static readonly LuminanceValue Zero = new LuminanceValue(0, LuminanceUnit.CandelaPerSquareMetre);

        #endregion //DimVal Values

        #region Properties

        /// <summary>
        ///     Gets the value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        ///     Get the unit of the DimVal.
        /// </summary>
        public LuminanceUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Looks up the repository on every access; an undefined Unit makes the lookup throw.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        #endregion //Properties

        #region Methods

        /// <summary>
        ///     Returns a new LuminanceValue that is the absolute value of this instance.
        /// </summary>
        public LuminanceValue Abs()
        {
            return new LuminanceValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        ///     Converts the value to a <see cref="LuminanceValue"/> with standard unit.
        /// </summary>
        /// <returns>Converted <see cref="LuminanceValue"/>.</returns>
        public LuminanceValue ToStandardUnit()
        {
            // Returns this unchanged when the stored unit is already standard, which spares a
            // conversion.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            // Only non-standard units get here, and they are converted to candela per square
            // metre.
            return (LuminanceValue)DimUnitConverter.Convert(this, (DimUnitId)LuminanceUnit.CandelaPerSquareMetre);
        }

        /// <summary>
        ///     Converts the value to a <see cref="LuminanceValue"/>
        /// </summary>
        /// <param name="unit">A <see cref="LuminanceUnit"/>.</param>
        /// <returns>Converted <see cref="LuminanceValue"/>.</returns>
        public LuminanceValue ConvertTo(LuminanceUnit unit)
        {
            return (LuminanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

 

        /// <summary>
        ///     Checks if can convert from the dimension of DimVal to the dimension of DimUnitID.
        /// </summary>
        /// <param name="dimUnitId">A <see cref="DimUnitId"/>.</param>
        /// <returns>True if this dim val can be converted to another dim val of given <see cref="DimUnitId"/> without precision loss.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Reports on the unit pair only; the stored number plays no part in the answer.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        ///     Converts the value expresed by this DimVal instance to the representation based on the given unit
        ///     or returns the same value if the units are equal.
        /// </summary>
        /// <param name="dimUnitId">The identifier of unit to convert the value to.</param>
        /// <returns>Converted DimVal.</returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        ///     Converts the current value to a standard unit that results in given units system. If there are
        ///     more than one standard units leading to a value in given units system any of those
        /// is selected.
        /// </summary>
        /// <param name="preferredSystem">The system of units for selection of the standard dimension.</param>
        /// <returns>Converted DimVal.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Unlike the fixed-unit wire-gauge type, this may return a value in a different
            // luminance unit.
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
        }

        #endregion //Methods

        #region IComparable Interface

        /// <summary>
        ///     Compares this instance to a specified object and indicates whether this instance
        /// precedes, follows, or appears in the same position in the sort order as the specified object.
        /// </summary>
        /// <param name="other">
        ///     An object.
        /// </param>
        /// <returns>
        ///     An indication of the relative values of this instance and value.
        ///     Returns 0 if obj is not a LuminanceValue.
        ///     Returns 0 if this instance and value represent the same time.
        ///     Returns 1 if this instance occurs after value or obj is null.
        ///     Returns -1 if this instance occurs before value.
        /// </returns>
        public int CompareTo(Object other)
        {
            // Anything that is not an IDimValue, null included, sorts as equal (0), not after,
            // whatever the doc text says.
            if (!(other is IDimValue))
                return 0;

            // The other value is rebuilt as a DimValue so that values held in a different unit are
            // still compared through DimValue's own rules.
            var otherVal = new DimValue((IDimValue)other);

            if ((DimValue)this < otherVal)
                return -1;

            if ((DimValue)this > otherVal)
                return 1;

            // Reached both when the values are equal and when DimValue finds them unordered, for
            // example when NaN is involved.
            return 0;
        }

        #endregion //IComparable Interface

        #region Equality

        /// <summary>
        ///     Returns true if this instance and the given object are equal; otherwise, false.
        /// </summary>
        /// <param name="obj">
        ///     An object.
        /// </param>
        /// <returns>
        ///     True if the obj parameter is a LuminanceValue that represents the same number of ticks as this instance.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Delegates to DimValue.Equals with the raw object, so whether a boxed LuminanceValue
            // compares equal depends on how DimValue treats that type.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        ///     Computes the hash code for this instance of LuminanceValue.
        /// </summary>
        public override int GetHashCode()
        {
            // Hashing through DimValue keeps the hash consistent with the equality operators,
            // which compare as DimValue as well.
            return ((DimValue)this).GetHashCode();
        }

        #endregion //Equality

        #region Parse and ToString

        #region ToString

        /// <summary>
        ///     Converts to a formatted string representation.
        /// </summary>
        public override string ToString()
        {
            // addUnitIfMissing is not passed here, unlike in the fixed-unit type, so the unit part
            // is left to DimValue's default.
            return ((DimValue)this).ToString();
        }

        /// <summary>
        ///     Converts to a culture-specific and formatted string representation.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider"/> that provides culture-specific formatting information, or null to use the current culture.</param>
        /// <param name="preferences">An instance implementing <see cref="IDimPreferences"/>. If <c>null</c> the value is not converted.</param>
        /// <returns>A <see cref="string"/> containing value and unit representation.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences);
        }

        /// <summary>
        ///     Converts to a user custom string representation of the value and unit.
        /// </summary>
        /// <param name="format">A <see cref="string"/> specifying the format to use.</param>
        /// <returns>A <see cref="string"/> containing value and unit representation.</returns>
        ///<exception cref = "FormatException" > If the format parameter is <see langword="null" />.</exception>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format);
        }

        /// <summary>
        ///     Converts to a culture-specific string representation of the value and unit.
        /// </summary>
        /// <param name="format">A <see cref="string"/> specifying the format to use.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> that provides culture-specific formatting information, or null to use the current culture.</param>
        /// <returns>A <see cref="string"/> containing value and unit representation.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider);
        }

        /// <summary>
        ///     Converts to a user custom string representation of the value and localized unit name.
        /// </summary>
        /// <param name="format">A <see cref="string"/> specifying the format to use.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> that provides culture-specific formatting information, or null to use the current culture.</param>
        /// <param name="preferences">An instance implementing <see cref="IDimPreferences"/>. If <c>null</c> the value is not converted.</param>
        /// <returns>A <see cref="string"/> containing value and unit representation.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences);
        }

        /// <summary>
        ///     Returns the value as it is with invariant formatting and type's unit
        /// or an empty string if not avaialble.
        /// </summary>
        /// <returns>String representation of the value.</returns>
        public string ToInvariantAsIsString()
        {
            // This string is what SerValue writes, so changing its form changes the serialized
            // data.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion //ToString

        #region Parse

        /// <summary>
        ///     Converts the string representation of a number [culture independent]
        /// and standard unit abbreviation of a LuminanceValue to its equivalent LuminanceValue structure.
        /// </summary>
        /// <param name="s">A string representation containing a dimensional value,
        /// optionally followed by -white space at the beginning and/or end, and a unit abbreviation.</param>
        /// <param name="dv">LuminanceValue structure.</param>
        /// <returns>True when the <paramref name="s"/> parameter has been successfuly converted,
        /// otherwise false.</returns>
        public static bool TryParse(string s, out LuminanceValue dv)
        {
            // Any luminance unit in the text is accepted, and the result keeps that unit.
            bool success = DimValue.TryParse(s, Dimension.Luminance, out var dimVal);
            if (success)
            {
                dv = (LuminanceValue)dimVal;
                return success;
            }

            // On failure the out value is default, which carries a Unit of 0, not the unit of
            // Zero.
            dv = default;
            return success;
        }

        /// <summary>
        ///     Converts the string representation of a number [culture independent]
        /// and standard unit abbreviation of a LuminanceValue to its equivalent LuminanceValue structure.
        /// </summary>
        /// <param name="s">A string representation containing a dimensional value,
        /// optionally followed by -white space at the beginning and/or end, and a unit abbreviation.</param>
        /// <param name="unit">The unit LuminanceValue should be in.</param>
        /// <param name="dv">LuminanceValue structure.</param>
        /// <returns>True when the <paramref name="s"/> parameter has been successfuly converted,
        /// otherwise false.</returns>
        public static bool TryParse(string s, LuminanceUnit unit, out LuminanceValue dv)
        {
            // The target unit is passed to DimValue.TryParse, and the explicit cast after it keeps
            // whatever unit DimValue returns.
            bool success = DimValue.TryParse(s, (DimUnitId)unit, out var dimVal);
            if (success)
            {
                // The explicit cast checks the dimension and may throw InvalidCastException even
                // though TryParse reported success.
                dv = (LuminanceValue)dimVal;
                return success;
            }

            dv = default;
            return success;
        }

        /// <summary>
        ///     Converts the string representation of a number and the unit abbreviation
        /// to its equivalent <see cref="LuminanceValue"/>.
        /// </summary>
        /// <param name="s">A string representation containing a dimensional value,
        /// optionally followed by -white space at the beginning and/or end, and a unit abbreviation.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> that provides culture-specific formatting information, or null to use the current culture.</param>
        /// <param name="preferences">Preferences determining how the values should be parsed from and converted to string representation.</param>
        /// <param name="dv">A <see cref="LuminanceValue"/>.</param>
        /// <returns>True when the <paramref name="s"/> parameter has been successfully converted,
        /// otherwise false.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminanceValue dv)
        {
            // Same as the culture-free overload, but the number is read with the given culture and
            // preferences.
            bool success = DimValue.TryParse(s, provider, preferences, Dimension.Luminance, out var dimVal);
            if (success)
            {
                dv = (LuminanceValue)dimVal;
                return success;
            }

            dv = default;
            return success;
        }

        /// <summary>
        ///     Converts the string representation of a number and the unit abbreviation
        /// to its equivalent <see cref="LuminanceValue"/>.
        /// </summary>
        /// <param name="s">A string representation containing a dimensional value,
        /// optionally followed by -white space at the beginning and/or end, and a unit abbreviation.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> that provides culture-specific formatting information, or null to use the current culture.</param>
        /// <param name="preferences">Preferences determining how the values should be parsed from and converted to string representation.</param>
        /// <param name="unit">The unit LuminanceValue should be in.</param>
        /// <param name="dv">A <see cref="LuminanceValue"/>.</param>
        /// <returns>True when the <paramref name="s"/> parameter has been successfully converted,
        /// otherwise false.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, LuminanceUnit unit, out LuminanceValue dv)
        {
            // Combines culture-aware reading with a fixed target unit, which is passed as a
            // DimUnitId.
            bool success = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out var dimVal);
            if (success)
            {
                dv = (LuminanceValue)dimVal;
                return success;
            }

            dv = default;
            return success;
        }

        /// <summary>
        ///     Converts the string representation of a number [culture independent]
        /// and standard unit abbreviation of a LuminanceValue to its equivalent LuminanceValue structure.
        /// </summary>
        /// <param name="s">A string representation containing a dimensional value,
        /// optionally followed by white space at the beginning and/or end, and a unit abbreviation.</param>
        /// <returns>A <see cref="LuminanceValue"/> structure.</returns>
        public static LuminanceValue Parse(string s)
        {
            // Unlike TryParse, malformed text makes this throw rather than return false.
            return (LuminanceValue)DimValue.Parse(s, Dimension.Luminance);
        }

        /// <summary>
        ///     Converts the string representation of a number [culture independent]
        /// and standard unit abbreviation of a LuminanceValue to its equivalent LuminanceValue structure.
        /// </summary>
        /// <param name="s">A string representation containing a dimensional value,
        /// optionally followed by white space at the beginning and/or end, and a unit abbreviation.</param>
        /// <param name="unit">The unit LuminanceValue should be in.</param>
        /// <returns>A <see cref="LuminanceValue"/> structure.</returns>
        public static LuminanceValue Parse(string s, LuminanceUnit unit)
        {
            // The unit is passed as a DimUnitId, so DimValue.Parse decides how text in another
            // unit is handled.
            return (LuminanceValue)DimValue.Parse(s, (DimUnitId)unit);
        }

        /// <summary>
        ///     Converts the string representation of a number and the unit abbreviation
        /// to its equivalent LuminanceValue structure.
        /// </summary>
        /// <param name="s">A string representation containing a dimensional value,
        /// optionally followed by white space at the beginning and/or end, and a unit abbreviation.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> that provides culture-specific formatting information, or null to use the current culture.</param>
        /// <param name="preferences">Preferences determining how the values should be parsed from and converted to string representation.</param>
        /// <returns>A <see cref="LuminanceValue"/> structure.</returns>
        public static LuminanceValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Culture-aware counterpart of Parse(string) that accepts any luminance unit.
            return (LuminanceValue)DimValue.Parse(s, Dimension.Luminance, provider, preferences);
        }

        /// <summary>
        ///     Converts the string representation of a number and the unit abbreviation
        /// to its equivalent LuminanceValue structure.
        /// </summary>
        /// <param name="s">A string representation containing a dimensional value,
        /// optionally followed by white space at the beginning and/or end, and a unit abbreviation.</param>
        /// <param name="unit">The unit LuminanceValue should be in.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> that provides culture-specific formatting information, or null to use the current culture.</param>
        /// <param name="preferences">Preferences determining how the values should be parsed from and converted to string representation.</param>
        /// <returns>A <see cref="LuminanceValue"/> structure.</returns>
        public static LuminanceValue Parse(string s, LuminanceUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Culture-aware counterpart of Parse(string, LuminanceUnit), with the unit passed as a
            // DimUnitId.
            return (LuminanceValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

        #endregion // Parse and ToString

        #endregion //Parse and ToString

        #region IConvertible Interface

        /// <summary>
        /// Returns the TypeCode for value type <see cref="Object"/>.
        /// </summary>
        /// <returns>The enumerated constant TypeCode.Object.</returns>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent string representation
        /// using the specified formatting conventions.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider"/> that supplies culture-specific formats information, or null to use the current culture.</param>
        /// <returns>A <see cref="System.String"/> value.</returns>
        ///<exception cref="OverflowException">
        /// The returned string representation is too long to store the localized unit symbol.
        ///</exception>
        ///<exception cref = "FormatException" > If a format parameter is <see langword="null" />.</exception>
        string IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider);
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // A bare number would lose its unit, so the double conversion is refused for this
            // type.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the numeric value of this value to the double representation.
        /// </summary>
        /// <param name="conversionType">The type to which to convert this value.</param>
        /// <param name="provider">An instance of <see cref="IFormatProvider"/> interface implementation.</param>
        /// <returns>A double representation.</returns>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(LuminanceValue))
                return this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            // An IDimValue request is answered with a boxed DimValue rather than this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            // Any registered value type of the luminance dimension is built through a constructor
            // taking one double, after converting to that type's unit.
            if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit)
                && unit.Dimension == Dimension.Luminance)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            // Every other target type is refused.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Serialization/derialization property that works with culture settings.
        /// Gets and sets a <see cref="string"/> value that is a human readable representation of LuminanceValue for serialization.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // The invariant culture is needed here because the getter writes invariant text; a
                // culture-specific read could misparse the decimal separator.
                DimValue dv = DimValue.Parse(value, Dimension.Luminance, CultureInfo.InvariantCulture);
                // The serialized unit is restored as it is, so the value comes back in the same
                // unit it was saved in.
                Unit = (LuminanceUnit)dv.DimUnitId.UnitId;
                Value = dv.Value;
            }
        }

        #endregion //IConvertible Interface
    }           
}
