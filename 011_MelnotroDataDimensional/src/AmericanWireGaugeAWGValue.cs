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
    ///     A type for a dimensional AmericanWireGaugeAWGValue with fixed unit.
    /// </summary>
    [Serializable, DataContract(Namespace = DimValue.DataContractNamespace), TypeConverter(typeof(AmericanWireGaugeAWGValueTypeConverter))]
    public partial struct AmericanWireGaugeAWGValue : IDimValue, IConvertible
    {
        #region Convenience

        /// <summary>
        ///     Define a implicit conversion from <see cref="AmericanWireGaugeAWGValue"/>
        /// to <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>A <see cref="DimValue"/> structure.</returns>
        public static implicit operator DimValue(AmericanWireGaugeAWGValue value)
        {
            // The unit is always AWG for this type, so the value needs no conversion on the way
            // out.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        ///     Define a explicit conversion from <see cref="DimValue"/>
        /// to <see cref="AmericanWireGaugeAWGValue"/>.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>A <see cref="AmericanWireGaugeAWGValue"/> structure.</returns>
        public static explicit operator AmericanWireGaugeAWGValue(DimValue value)
        {
            // Only the dimension is checked here; any unit of the wire-gauge dimension is accepted
            // and converted to AWG on the next line.
            if (value.DimUnit.Dimension != Dimension.AmericanWireGauge)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.AmericanWireGauge));
            // Converting through ConvertTo keeps this type's invariant that Value is always in
            // AWG, whatever unit the incoming DimValue carried.
            return new AmericanWireGaugeAWGValue(value.ConvertTo((DimUnitId)AmericanWireGaugeUnit.AWG).Value);
        }

        /// <summary>
        ///     Define a implicit conversion from <see cref="AmericanWireGaugeAWGValue"/>
        /// to <see cref="AmericanWireGaugeValue"/>.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>A <see cref="AmericanWireGaugeValue"/> structure.</returns>
        public static implicit operator AmericanWireGaugeValue(AmericanWireGaugeAWGValue value)
        {
            // The general wire-gauge value keeps the AWG unit, so this widening loses nothing.
            return new AmericanWireGaugeValue(value.Value, value.Unit);
        }

        /// <summary>
        ///     Define a implicit conversion from <see cref="AmericanWireGaugeValue"/>
        /// to <see cref="AmericanWireGaugeAWGValue"/>.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>A <see cref="AmericanWireGaugeAWGValue"/> structure.</returns>
        public static implicit operator AmericanWireGaugeAWGValue(AmericanWireGaugeValue value)
        {
            // Declared implicit, yet it runs a unit conversion, so a value in another wire-gauge
            // unit is silently rescaled to AWG.
            return new AmericanWireGaugeAWGValue(value.ConvertTo(AmericanWireGaugeUnit.AWG).Value);
        }

        /// <summary>
        ///     Define a implicit conversion from <see cref="AmericanWireGaugeAWGValue"/>
        /// to double.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>A double.</returns>
        public static implicit operator double(AmericanWireGaugeAWGValue value)
        {
            return value.Value;
        }

        /// <summary>
        ///     Define a implicit conversion from double
        /// to <see cref="AmericanWireGaugeAWGValue"/>.
        /// </summary>
        public static implicit operator AmericanWireGaugeAWGValue(double value)
        {
            // Any double is taken as a count of AWG, with no range check, so negative, NaN and
            // infinite values are all stored as they are.
            return new AmericanWireGaugeAWGValue(value);
        }

        /// <summary>
        ///     Define the  equality  operator for dimVal structures.
        /// </summary>
        public static bool operator ==(AmericanWireGaugeAWGValue left, AmericanWireGaugeAWGValue right)
        {
            // Equality is decided by DimValue; comparing through the general type keeps this
            // operator consistent with Equals and GetHashCode below.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        ///     Define the  inequality operator for dimVal structures.
        /// </summary>
        public static bool operator !=(AmericanWireGaugeAWGValue left, AmericanWireGaugeAWGValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        ///     Define the  less-than  operator for dimVal structures.
        /// </summary>
        public static bool operator <(AmericanWireGaugeAWGValue left, AmericanWireGaugeAWGValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        ///     Define the  lessthan-or-equal-to operator for dimVal structures.
        /// </summary>
        public static bool operator <=(AmericanWireGaugeAWGValue left, AmericanWireGaugeAWGValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        ///     Define the greater-than operator for dimVal structures.
        /// </summary>
        public static bool operator >(AmericanWireGaugeAWGValue left, AmericanWireGaugeAWGValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        ///     Define the  greater-than-or-equal-to operator for dimVal structures.
        /// </summary>
        public static bool operator >=(AmericanWireGaugeAWGValue left, AmericanWireGaugeAWGValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        ///     Unary negation of a dimVal structures.
        /// </summary>
        public static AmericanWireGaugeAWGValue operator -(AmericanWireGaugeAWGValue dv)
        {
            return new AmericanWireGaugeAWGValue(-dv.Value);
        }

        /// <summary>
        ///     Sum of two AmericanWireGaugeAWGValue structures.
        /// </summary>
        public static AmericanWireGaugeAWGValue operator +(AmericanWireGaugeAWGValue left, AmericanWireGaugeAWGValue right)
        {
            // Addition goes through DimValue and back through the explicit cast, so the result is
            // checked for the wire-gauge dimension and returned in AWG.
            return (AmericanWireGaugeAWGValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        ///     Substraction of two AmericanWireGaugeAWGValue structures.
        /// </summary>
        public static AmericanWireGaugeAWGValue operator -(AmericanWireGaugeAWGValue left, AmericanWireGaugeAWGValue right)
        {
            // Subtraction takes the same DimValue round trip as addition, so both operands stay in
            // one unit system.
            return (AmericanWireGaugeAWGValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        ///     Multiply an AmericanWireGaugeAWGValue by a scalar.
        /// The unit of the right side value will be AmericanWireGaugeAWG.
        /// </summary>
        public static AmericanWireGaugeAWGValue operator *(AmericanWireGaugeAWGValue left, double right)
        {
            // Scaling only touches the number; the unit is fixed, so no DimValue round trip is
            // needed.
            return new AmericanWireGaugeAWGValue(left.Value * right);
        }

        /// <summary>
        ///     Multiply an AmericanWireGaugeAWGValue by a scalar.
        /// The unit of the left side value will be AmericanWireGaugeAWG.
        /// </summary>
        public static AmericanWireGaugeAWGValue operator *(double left, AmericanWireGaugeAWGValue right)
        {
            return new AmericanWireGaugeAWGValue(left * right.Value);
        }

        /// <summary>
        ///     Multiply an AmericanWireGaugeAWGValue by a DimValue with the default unit.
        /// The multiplication will be performed using DimValue with the default unit.
        /// </summary>
        public static DimValue operator *(AmericanWireGaugeAWGValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        ///     Divide an AmericanWireGaugeAWGValue by a scalar.
        /// The unit of the left side value will be AmericanWireGaugeAWG.
        /// </summary>
        public static AmericanWireGaugeAWGValue operator /(AmericanWireGaugeAWGValue left, double right)
        {
            // Division by zero follows double rules and yields infinity or NaN rather than
            // throwing.
            return (AmericanWireGaugeAWGValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        ///     Divide an scalar by an AmericanWireGaugeAWGValue .
        /// The unit of the right side value will be DimensionlessGeneral.
        /// </summary>
        public static DimValue operator /(double left, AmericanWireGaugeAWGValue right)
        {
            // The scalar is wrapped as a dimensionless value so that DimValue can work out the
            // unit of the reciprocal; the result is not a wire-gauge value.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        ///     Divide an AmericanWireGaugeAWGValue by a DimValue with default unit.
        /// The Divide will be performed using DimValue with default Unit.
        /// </summary>
        public static DimValue operator /(AmericanWireGaugeAWGValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion //Convenience

        #region Constructors

        /// <summary>
        ///     Initializes a new AmericanWireGaugeAWGValue instance.
        /// </summary>
        /// <param name="value">A number, representing the number of AWG.</param>
        public AmericanWireGaugeAWGValue(double value)
        {
            // Unit is a computed property, so Value is the only state this struct stores.
            Value = value;
        }

        /// <summary>
        ///     Initializes a new <see cref="AmericanWireGaugeAWGValue"/> instance.
        /// </summary>
        /// <param name="s">
        ///     Sting representation.
        /// </param>
        /// <param name="provider">An <see cref="IFormatProvider"/> that provides culture-specific formatting information, or null to use the current culture.</param>
        /// <param name="preferences">DimPreferences</param>
        public AmericanWireGaugeAWGValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parsing is restricted to the wire-gauge dimension, so text with a unit of another
            // dimension is rejected by DimValue.Parse.
            DimValue dv = DimValue.Parse(s, Dimension.AmericanWireGauge, provider, preferences);
            // The parsed value may carry any wire-gauge unit, so it is normalised to AWG before
            // storing.
            Value = dv.ConvertTo((DimUnitId)AmericanWireGaugeUnit.AWG).Value;
        }

        #endregion //Constructors

        #region DimVal Values

        /// <summary>
        ///     Zero.
        /// </summary>
        public static readonly AmericanWireGaugeAWGValue Zero = new AmericanWireGaugeAWGValue(0);

        #endregion //DimVal Values

        #region Properties

        /// <summary>
        ///     Gets the value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        ///     Get the unit of the DimVal.
        /// </summary>
        public AmericanWireGaugeUnit Unit => AmericanWireGaugeUnit.AWG;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Looks up the repository on every access; a unit missing from DimUnitRepository.Units
        /// makes this throw.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        #endregion //Properties

        #region Methods

        /// <summary>
        ///     Returns a new AmericanWireGaugeAWGValue that is the absolute value of this instance.
        /// </summary>
        public AmericanWireGaugeAWGValue Abs()
        {
            return new AmericanWireGaugeAWGValue(Math.Abs(Value));
        }

        /// <summary>
        ///     Converts the value to a <see cref="AmericanWireGaugeValue"/> with standard unit.
        /// </summary>
        /// <returns>Converted <see cref="AmericanWireGaugeValue"/>.</returns>
        public AmericanWireGaugeValue ToStandardUnit()
        {
            // Returns without converting when the unit is already the standard one.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            // Reached only when AWG is not marked standard; the cast then relies on the converter
            // returning a wire-gauge value.
            return (AmericanWireGaugeValue)DimUnitConverter.Convert(this, (DimUnitId)AmericanWireGaugeUnit.AWG);
        }

        /// <summary>
        ///     Converts the value to a <see cref="AmericanWireGaugeValue"/>
        /// </summary>
        /// <param name="unit">A <see cref="AmericanWireGaugeUnit"/>.</param>
        /// <returns>Converted <see cref="AmericanWireGaugeValue"/>.</returns>
        public AmericanWireGaugeValue ConvertTo(AmericanWireGaugeUnit unit)
        {
            return (AmericanWireGaugeValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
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
        /// Returns the same value.
        /// </summary>
        /// <param name="preferredSystem">Ignored.</param>
        /// <returns>this.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed, so there is no other unit to choose and the preferred system is
            // ignored.
            return this;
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
        ///     Returns 0 if obj is not a AmericanWireGaugeAWGValue.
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
        ///     True if the obj parameter is a AmericanWireGaugeAWGValue that represents the same number of ticks as this instance.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Delegates to DimValue.Equals with the raw object, so whether a boxed
            // AmericanWireGaugeAWGValue compares equal depends on how DimValue treats that type.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        ///     Computes the hash code for this instance of AmericanWireGaugeAWGValue.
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
            // addUnitIfMissing makes the text always carry the AWG unit, so the output can be
            // parsed back into this type.
            return ((DimValue)this).ToString(preventUnitConversion: true);
        }

        /// <summary>
        ///     Converts to a culture-specific and formatted string representation.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider"/> that provides culture-specific formatting information, or null to use the current culture.</param>
        /// <param name="preferences">An instance implementing <see cref="IDimPreferences"/>. If <c>null</c> the value is not converted.</param>
        /// <returns>A <see cref="string"/> containing value and unit representation.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
        }

        /// <summary>
        ///     Converts to a user custom string representation of the value and unit.
        /// </summary>
        /// <param name="format">A <see cref="string"/> specifying the format to use.</param>
        /// <returns>A <see cref="string"/> containing value and unit representation.</returns>
        ///<exception cref = "FormatException" > If the format parameter is <see langword="null" />.</exception>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, preventUnitConversion: true);
        }

        /// <summary>
        ///     Converts to a culture-specific string representation of the value and unit.
        /// </summary>
        /// <param name="format">A <see cref="string"/> specifying the format to use.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> that provides culture-specific formatting information, or null to use the current culture.</param>
        /// <returns>A <see cref="string"/> containing value and unit representation.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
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
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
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
        /// and standard unit abbreviation of a AmericanWireGaugeAWGValue to its equivalent AmericanWireGaugeAWGValue structure.
        /// </summary>
        /// <param name="s">A string representation containing a dimensional value,
        /// optionally followed by -white space at the beginning and/or end, and a unit abbreviation.</param>
        /// <param name="dv">AmericanWireGaugeAWGValue structure.</param>
        /// <returns>True when the <paramref name="s"/> parameter has been successfuly converted,
        /// otherwise false.</returns>
        public static bool TryParse(string s, out AmericanWireGaugeAWGValue dv)
        {
            // Parsing is anchored to the AWG unit id instead of a dimension, so the text is read
            // in AWG terms.
            bool success = DimValue.TryParse(s, AmericanWireGaugeAWGUnit.Instance.Id, out var dimVal);
            if (success)
            {
                // The explicit cast checks the dimension and may throw InvalidCastException even
                // though TryParse reported success.
                dv = (AmericanWireGaugeAWGValue)dimVal;
                return success;
            }

            // On failure the out value is default, which is a Value of 0 in AWG.
            dv = default;
            return success;
        }

        /// <summary>
        ///     Converts the string representation of a number and the unit abbreviation
        /// to its equivalent <see cref="AmericanWireGaugeAWGValue"/>.
        /// </summary>
        /// <param name="s">A string representation containing a dimensional value,
        /// optionally followed by -white space at the beginning and/or end, and a unit abbreviation.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> that provides culture-specific formatting information, or null to use the current culture.</param>
        /// <param name="preferences">Preferences determining how the values should be parsed from and converted to string representation.</param>
        /// <param name="dv">A <see cref="AmericanWireGaugeAWGValue"/>.</param>
        /// <returns>True when the <paramref name="s"/> parameter has been successfully converted,
        /// otherwise false.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AmericanWireGaugeAWGValue dv)
        {
            // Same as the culture-free overload, but the number is read with the given culture and
            // preferences.
            bool success = DimValue.TryParse(s, provider, preferences, AmericanWireGaugeAWGUnit.Instance.Id, out var dimVal);
            if (success)
            {
                dv = (AmericanWireGaugeAWGValue)dimVal;
                return success;
            }

            dv = default;
            return success;
        }

        /// <summary>
        ///     Converts the string representation of a number [culture independent]
        /// and standard unit abbreviation of a AmericanWireGaugeAWGValue to its equivalent AmericanWireGaugeAWGValue structure.
        /// </summary>
        /// <param name="s">A string representation containing a dimensional value,
        /// optionally followed by white space at the beginning and/or end, and a unit abbreviation.</param>
        /// <returns>A <see cref="AmericanWireGaugeAWGValue"/> structure.</returns>
        public static AmericanWireGaugeAWGValue Parse(string s)
        {
            // Unlike TryParse, malformed text makes this throw rather than return false.
            return (AmericanWireGaugeAWGValue)DimValue.Parse(s, AmericanWireGaugeAWGUnit.Instance.Id);
        }

        /// <summary>
        ///     Converts the string representation of a number and the unit abbreviation
        /// to its equivalent AmericanWireGaugeAWGValue structure.
        /// </summary>
        /// <param name="s">A string representation containing a dimensional value,
        /// optionally followed by white space at the beginning and/or end, and a unit abbreviation.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> that provides culture-specific formatting information, or null to use the current culture.</param>
        /// <param name="preferences">Preferences determining how the values should be parsed from and converted to string representation.</param>
        /// <returns>A <see cref="AmericanWireGaugeAWGValue"/> structure.</returns>
        public static AmericanWireGaugeAWGValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (AmericanWireGaugeAWGValue)DimValue.Parse(s, AmericanWireGaugeAWGUnit.Instance.Id, provider, preferences);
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
        /// Converts the numeric value of this AmericanWireGaugeAWGValue to the equivalent double representation within
        /// a specified culture.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider"/> that supplies culture-specific formatting information, or null to use the current culture.</param>
        /// <returns>A double representation.</returns>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Converts the numeric value of this value to the double representation.
        /// </summary>
        /// <param name="conversionType">The type to which to convert this value.</param>
        /// <param name="provider">An instance of <see cref="IFormatProvider"/> interface implementation.</param>
        /// <returns>A double representation.</returns>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Conversions are tried in a fixed order; the target type is matched exactly, not by
            // assignability.
            if (conversionType == typeof(AmericanWireGaugeValue))
                return (AmericanWireGaugeValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            // An IDimValue request is answered with a boxed DimValue rather than this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            // Any registered value type of the wire-gauge dimension is built through a constructor
            // taking one double, after converting to that type's unit.
            if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit)
                && unit.Dimension == Dimension.AmericanWireGauge)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            // Every other target type, including the integral ones, is refused.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Serialization/derialization property that works with culture settings.
        /// Gets and sets a <see cref="string"/> value that is a human readable representation of AmericanWireGaugeAWGValue for serialization.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // Writes invariant text with the AWG unit, so the stored data does not depend on
                // the current culture.
                return ToInvariantAsIsString();
            }
            set
            {
                // The invariant culture is needed here because the getter writes invariant text; a
                // culture-specific read could misparse the decimal separator.
                DimValue dv = DimValue.Parse(value, Dimension.AmericanWireGauge, CultureInfo.InvariantCulture);
                // Serialized data in another wire-gauge unit is normalised to AWG so that the
                // stored Value stays in AWG.
                Value = dv.ConvertTo((DimUnitId)AmericanWireGaugeUnit.AWG).Value;
            }
        }

        #endregion //IConvertible Interface
    }           
}
