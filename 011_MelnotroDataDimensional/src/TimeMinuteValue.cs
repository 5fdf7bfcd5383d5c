namespace Melnotro.Data.Dimensional
{
    using Melnotro.Data.Dimensional.TypeConverters;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.Serialization;

    /// <summary>
    /// A <see cref="IDimValue"/> that has a <see cref="Dimension.Time"/> and the value is expressed in <see cref="TimeUnit.Minute"/>.
    /// </summary>
    /// <remarks>
    /// It is safe to assume that it's value is expressed in <see cref="TimeUnit.Minute"/> only if it was
    /// created with this <see cref="TimeMinuteValue"/> struct, and the value was not modified by calling
    /// <see cref="ToStandardUnit"/> for example.
    /// </remarks>
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(TimeMinuteValueTypeConverter))]
    public struct TimeMinuteValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Gets a <see cref="TimeMinuteValue"/> with zero value.
        /// </summary>
        public static readonly TimeMinuteValue Zero = new TimeMinuteValue(0.0);

        #region explicit, implicit and equality operators

        /// <summary>
        /// Define implicit conversion: from <see cref="TimeMinuteValue"/> to <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">TimeMinuteValue to convert from</param>
        /// <returns>A new <see cref="DimValue"/> holding the same value</returns>
        public static implicit operator DimValue(TimeMinuteValue value)
        {
            // The unit id comes from the Unit property, which always returns Minute; the stored
            // Value is assumed to already be in minutes and is never rescaled here.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Define explicit conversion: from <see cref="DimValue"/> to <see cref="TimeMinuteValue"/>.
        /// </summary>
        /// <param name="value">DimValue to convert from</param>
        /// <returns>A new <see cref="TimeMinuteValue"/> holding the same value</returns>
        /// <exception cref="InvalidCastException">If conversion cannot be done</exception>
        public static explicit operator TimeMinuteValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Time)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Time));
            }

            // Conversion happens only after the dimension check, so a non-time value fails here
            // with InvalidCastException rather than inside ConvertTo. Any time unit is accepted
            // and rescaled to minutes, so a value of 2 in hours gives 120.
            return new TimeMinuteValue(value.ConvertTo((DimUnitId)TimeUnit.Minute).Value);
        }

        /// <summary>
        /// Define implicit conversion: from <see cref="TimeMinuteValue"/> to <see cref="TimeValue"/>.
        /// </summary>
        /// <param name="value">TimeMinuteValue to convert from</param>
        /// <returns>A new <see cref="TimeValue"/> holding the same value</returns>
        public static implicit operator TimeValue(TimeMinuteValue value)
        {
            return new TimeValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Define implicit conversion: from <see cref="TimeValue"/> to <see cref="TimeMinuteValue"/>.
        /// </summary>
        /// <param name="value">TimeValue to convert from</param>
        /// <returns>A new <see cref="TimeMinuteValue"/> holding the same value</returns>
        public static implicit operator TimeMinuteValue(TimeValue value)
        {
            // The TimeValue may hold any time unit; ConvertTo rescales it to minutes first, so 1.5
            // hours becomes 90 here.
            return new TimeMinuteValue(value.ConvertTo(TimeUnit.Minute).Value);
        }

        /// <summary>
        /// Define implicit conversion: from <see cref="TimeMinuteValue"/> to double.
        /// </summary>
        /// <param name="value">TimeMinuteValue to convert from</param>
        /// <returns>The double holding the value of the <see cref="TimeMinuteValue"/></returns>
        public static implicit operator double(TimeMinuteValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Define implicit conversion: from double to <see cref="TimeMinuteValue"/>.
        /// </summary>
        /// <param name="value">double to create the <see cref="TimeMinuteValue"/>.</param>
        /// <returns>New <see cref="TimeMinuteValue"/>.</returns>
        public static implicit operator TimeMinuteValue(double value)
        {
            // The double is taken as a count of minutes with no scaling, so 5.0 becomes 5 minutes.
            return new TimeMinuteValue(value);
        }

        /// <summary>
        /// Compare two <see cref="TimeMinuteValue"/> objects to be equal.
        /// </summary>
        /// <remarks>This operator converts to <see cref="DimValue"/> and then does a comparison.</remarks>
        /// <param name="left">First object to compare</param>
        /// <param name="right">Second object to compare</param>
        /// <returns>True if objects are equal</returns>
        public static bool operator ==(TimeMinuteValue left, TimeMinuteValue right)
        {
            // Equality is delegated to DimValue, so the equality rules, including any tolerance,
            // come from DimValue and not from a raw double compare of Value.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Compare two <see cref="TimeMinuteValue"/> objects to be not equal.
        /// </summary>
        /// <remarks>This operator converts to <see cref="DimValue"/> and then does a comparison.</remarks>
        /// <param name="left">First object to compare</param>
        /// <param name="right">Second object to compare</param>
        /// <returns>True if objects are not equal</returns>
        public static bool operator !=(TimeMinuteValue left, TimeMinuteValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Compare two <see cref="TimeMinuteValue"/> objects to be less.
        /// </summary>
        /// <remarks>This operator converts to <see cref="DimValue"/> and then does a comparison.</remarks>
        /// <param name="left">First object to compare</param>
        /// <param name="right">Second object to compare</param>
        /// <returns>True if left is less than right</returns>
        public static bool operator <(TimeMinuteValue left, TimeMinuteValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Compare two <see cref="TimeMinuteValue"/> objects to be less or equal.
        /// </summary>
        /// <remarks>This operator converts to <see cref="DimValue"/> and then does a comparison.</remarks>
        /// <param name="left">First object to compare</param>
        /// <param name="right">Second object to compare</param>
        /// <returns>True if left is less then or equal to right</returns>
        public static bool operator <=(TimeMinuteValue left, TimeMinuteValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Compare two <see cref="TimeMinuteValue"/> objects to be greater.
        /// </summary>
        /// <remarks>This operator converts to <see cref="DimValue"/> and then does a comparison.</remarks>
        /// <param name="left">First object to compare</param>
        /// <param name="right">Second object to compare</param>
        /// <returns>True if left is greater then right</returns>
        public static bool operator >(TimeMinuteValue left, TimeMinuteValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Compare two <see cref="TimeMinuteValue"/> objects to be greater or equal.
        /// </summary>
        /// <remarks>This operator converts to <see cref="DimValue"/> and then does a comparison.</remarks>
        /// <param name="left">First object to compare</param>
        /// <param name="right">Second object to compare</param>
        /// <returns>True if left is greater then or equal to right</returns>
        public static bool operator >=(TimeMinuteValue left, TimeMinuteValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        #endregion

        #region arithmetic operators

        /// <summary>
        /// Implementation of the unary negation operator for a <see cref="TimeMinuteValue"/>
        /// </summary>
        /// <param name="dv">object being a subject of unary negation</param>
        /// <returns>new object with the underlying value a negative of the value of the original object</returns>
        public static TimeMinuteValue operator -(TimeMinuteValue dv)
        {
            return new TimeMinuteValue(-dv.Value);
        }

        /// <summary>
        /// Adds two <see cref="TimeMinuteValue"/> objects together.
        /// </summary>
        /// <param name="left"><see cref="TimeMinuteValue"/> object to add.</param>
        /// <param name="right"><see cref="TimeMinuteValue"/> object to add.</param>
        /// <returns>
        /// A <see cref="TimeMinuteValue"/> object representing the sum of <paramref name="left"/> and <paramref name="right"/>.
        /// </returns>
        /// <exception cref="InvalidOperationException">The objects cannot be added because their units are incompatible</exception>
        public static TimeMinuteValue operator +(TimeMinuteValue left, TimeMinuteValue right)
        {
            // Both sides are in minutes; the DimValue sum is cast back, which runs the dimension
            // check and converts the result to minutes again.
            return (TimeMinuteValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtract one <see cref="TimeMinuteValue"/> objects from another.
        /// </summary>
        /// <param name="left"><see cref="TimeMinuteValue"/> object to subtract from.</param>
        /// <param name="right"><see cref="TimeMinuteValue"/> object to subtract.</param>
        /// <returns>
        /// A <see cref="TimeMinuteValue"/> object representing the difference between <paramref name="left"/> and <paramref name="right"/>.
        /// </returns>
        /// <exception cref="InvalidOperationException">The objects cannot be subtracted because their units are incompatible</exception>
        public static TimeMinuteValue operator -(TimeMinuteValue left, TimeMinuteValue right)
        {
            // Same path as addition: the DimValue difference is cast back to minutes through the
            // checked explicit conversion.
            return (TimeMinuteValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiply the underling value of a <see cref="TimeMinuteValue"/> object with a double.
        /// </summary>
        /// <param name="left"><see cref="TimeMinuteValue"/> object to multiply with.</param>
        /// <param name="right">double value to multiply with.</param>
        /// <returns>
        /// A <see cref="TimeMinuteValue"/> object representing the multiplication of the underlying value of
        /// <paramref name="left"/> and <paramref name="right"/>
        /// </returns>
        public static TimeMinuteValue operator *(TimeMinuteValue left, double right)
        {
            // Scaling keeps the unit, so 30 minutes times 2 gives 60 minutes, with no conversion
            // step.
            return new TimeMinuteValue(left.Value * right);
        }

        /// <summary>
        /// Multiply the double with a <see cref="TimeMinuteValue"/> object.
        /// </summary>
        /// <param name="left">double value to multiply with.</param>
        /// <param name="right"><see cref="TimeMinuteValue"/> object to multiply with.</param>
        /// <returns>
        /// A <see cref="TimeMinuteValue"/> object representing the multiplication of the underlying value of
        /// <paramref name="left"/> and <paramref name="right"/>
        /// </returns>
        public static TimeMinuteValue operator *(double left, TimeMinuteValue right)
        {
            return new TimeMinuteValue(left * right.Value);
        }

        /// <summary>
        /// Multiply <see cref="TimeMinuteValue"/> with another <see cref="DimValue"/> object.
        /// </summary>
        /// <param name="left"><see cref="TimeMinuteValue"/> object to multiply.</param>
        /// <param name="right"><see cref="DimValue"/> object to multiply with.</param>
        /// <returns>
        /// A <see cref="DimValue"/> object representing the multiplication of <paramref name="left"/> and
        /// <paramref name="right"/> properly scaled.
        /// </returns>
        public static DimValue operator *(TimeMinuteValue left, DimValue right)
        {
            // The result is a general DimValue, because the product of a time with another
            // dimension is in general no longer a time.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division of <see cref="TimeMinuteValue"/> object by a double.
        /// </summary>
        /// <param name="left"><see cref="TimeMinuteValue"/> object to divide.</param>
        /// <param name="right">double to divide with.</param>
        /// <returns>
        /// <see cref="TimeMinuteValue"/> object representing the division of the underlying value of <paramref name="left"/> by <paramref name="right"/>
        /// properly scaled.
        /// </returns>
        public static TimeMinuteValue operator /(TimeMinuteValue left, double right)
        {
            // Dividing by zero follows double rules and gives infinity or NaN; the cast back
            // converts minutes to minutes, which leaves the quotient as it is.
            return (TimeMinuteValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Division of double by a <see cref="TimeMinuteValue"/> object.
        /// </summary>
        /// <param name="left">double to divide.</param>
        /// <param name="right"><see cref="TimeMinuteValue"/> object to divide with.</param>
        /// <returns>
        /// <see cref="DimValue"/> object representing the division of the underlying value of <paramref name="left"/> by <paramref name="right"/>
        /// properly scaled.
        /// </returns>
        public static DimValue operator /(double left, TimeMinuteValue right)
        {
            // The plain number is wrapped as a dimensionless value so that DimValue division
            // produces an inverse-time unit, such as 1 / 4 minutes giving 0.25 per minute.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Division of <see cref="TimeMinuteValue"/> with another <see cref="DimValue"/> object.
        /// </summary>
        /// <param name="left"><see cref="TimeMinuteValue"/> object to divide.</param>
        /// <param name="right"><see cref="DimValue"/> object to divide with.</param>
        /// <returns>
        /// A <see cref="DimValue"/> object representing the division of <paramref name="left"/> by <paramref name="right"/> properly scaled.
        /// </returns>
        public static DimValue operator /(TimeMinuteValue left, DimValue right)
        {
            // As with multiplication, the quotient's dimension depends on the right operand, so it
            // stays a DimValue.
            return (DimValue)left / right;
        }

        #endregion

        #region Parse

        /// <summary>
        /// Parses given string and tries to create a  new instance of <see cref="TimeMinuteValue"/>
        /// </summary>
        /// <param name="s">Input string to parse.</param>
        /// <param name="dv">Parsed value stored as <see cref="TimeMinuteValue"/></param>
        /// <returns>True if parse is successful.</returns>
        public static bool TryParse(string s, out TimeMinuteValue dv)
        {
            DimValue v1;

            // The minute unit id is passed so that DimValue can use minutes for input that carries
            // no unit of its own.
            bool result = DimValue.TryParse(s, TimeMinuteUnit.Instance.Id, out v1);
            if (result)
            {
                // The cast converts any time unit that was parsed into minutes, and throws
                // InvalidCastException if the parsed unit is not a time.
                dv = (TimeMinuteValue)v1;
                return result;
            }
            // On failure the out value is default, which holds zero minutes.
            dv = default;
            return result;
        }

        /// <summary>
        /// Parses given string and tries to create a  new instance of <see cref="TimeMinuteValue"/> using specified
        /// <paramref name="provider"/> and <paramref name="preferences"/>.
        /// </summary>
        /// <param name="s">Input string to parse.</param>
        /// <param name="provider">A System.IFormatProvider supplying culture-specific formatting information.</param>
        /// <param name="preferences">A <see cref="IDimPreferences"/> used to specify string comparison rules.</param>
        /// <param name="dv">Parsed value stored as <see cref="TimeMinuteValue"/></param>
        /// <returns>True if parse is successful.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out TimeMinuteValue dv)
        {
            DimValue v1;

            // This overload passes the caller's culture and preferences through; the minute unit
            // id is again the fallback unit.
            bool result = DimValue.TryParse(s, provider, preferences, TimeMinuteUnit.Instance.Id, out v1);
            if (result)
            {
                dv = (TimeMinuteValue)v1;
                return result;
            }
            dv = default;
            return result;
        }

        /// <summary>
        /// Parses given string and tries to create a  new instance of <see cref="TimeMinuteValue"/>
        /// </summary>
        /// <param name="s">Input that has to be parsed.</param>
        /// <returns>Parsed value stored as <see cref="TimeMinuteValue"/></returns>
        /// <exception cref="InvalidCastException">If conversion cannot be done</exception>
        public static TimeMinuteValue Parse(string s)
        {
            // Parse errors come from DimValue.Parse; a non-time unit in the text fails afterwards
            // in the cast with InvalidCastException.
            return (TimeMinuteValue)DimValue.Parse(s, TimeMinuteUnit.Instance.Id);
        }

        /// <summary>
        /// Parses given string and tries to create a  new instance of <see cref="TimeMinuteValue"/>p using specified
        /// <paramref name="provider"/> and preferences.
        /// </summary>
        /// <param name="s">Input that has to be parsed.</param>
        /// <param name="provider">A System.IFormatProvider supplying culture-specific formatting information.</param>
        /// <param name="preferences">A <see cref="IDimPreferences"/> used to specify string comparison rules.</param>
        /// <returns>Parsed value stored as <see cref="TimeMinuteValue"/></returns>
        /// <exception cref="InvalidCastException">If conversion cannot be done</exception>
        public static TimeMinuteValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The argument order differs from TryParse: here the unit id comes before the
            // provider.
            return (TimeMinuteValue)DimValue.Parse(s, TimeMinuteUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new <see cref="TimeMinuteValue"/> struct with given <paramref name="value"/>.
        /// </summary>
        /// <param name="value"><see cref="TimeMinuteValue"/> value to set.</param>
        public TimeMinuteValue(double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Initializes a new <see cref="TimeMinuteValue"/> struct with given <paramref name="s"/>.
        /// If no DimUnit is present then value is treated as <see cref="TimeMinuteUnit"/> value.
        /// and <paramref name="provider"/> is used to specify culture-specific formatting information.
        /// </summary>
        /// <param name="s">String used to instantiate <see cref="TimeMinuteValue" />.</param>
        /// <param name="provider">If null <see cref="DimUnitRepository.DefaultProvider"/> will be used.</param>
        /// <param name="preferences">A <see cref="IDimPreferences"/> used to specify string comparison rules.</param>
        public TimeMinuteValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dimValue = DimValue.Parse(s, (DimUnitId)TimeUnit.Minute, provider, preferences);

            this.Value = dimValue.ConvertTo((DimUnitId)TimeUnit.Minute).Value;
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the value, as double, expressed in <see cref="TimeUnit.Minute"/>.
        /// </summary>
        public double Value
        {
            // The setter is public, so Value can be changed after construction; it is always read
            // as minutes.
            get;
            set;
        }

        /// <summary>
        /// Gets the <see cref="TimeUnit.Minute"/> of this <see cref="TimeMinuteValue"/>.
        /// </summary>
        public TimeUnit Unit
        {
            get
            {
                return TimeUnit.Minute;
            }
        }

        /// <summary>
        /// Gets the <see cref="Units.DimUnitId"/> of this <see cref="IDimValue"/>.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get
            {
                return (DimUnitId)Unit;
            }
        }

        /// <summary>
        /// Gets the <see cref="IDimUnit"/> of this <see cref="IDimValue"/>.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            get
            {
                // This looks up the shared repository on every call; the minute unit must be
                // registered there or the indexer fails.
                return DimUnitRepository.Units[(DimUnitId)Unit];
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the absolute value of the value.
        /// </summary>
        /// <returns>The absolute value of the value.</returns>
        public TimeMinuteValue Abs()
        {
            return new TimeMinuteValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// Converts this object to a <see cref="TimeValue"/> object with the unit <see cref="TimeUnit.Standard"/>.
        /// </summary>
        /// <returns>A new <see cref="TimeValue"/> holding the same value expressed in the standard unit.</returns>
        public TimeValue ToStandardUnit()
        {
            // This only takes the early return if minutes is marked as the standard time unit;
            // otherwise the value is converted to seconds, so 2 minutes becomes 120 seconds.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            return (TimeValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)TimeUnit.Second);
        }

        /// <summary>
        /// Convert this object to another <see cref="TimeUnit"/>.
        /// </summary>
        /// <param name="unit">The <see cref="TimeUnit"/> to convert to.</param>
        /// <returns>Returns a new DimXXX object with the converted to <see cref="TimeUnit"/>.</returns>
        public TimeValue ConvertTo(TimeUnit unit)
        {
            return (TimeValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Checks if this object can be converted to another <see cref="DimUnitId"/>.
        /// </summary>
        /// <param name="dimUnitId">The <see cref="DimUnitId"/> to convert to.</param>
        /// <returns>True if the <see cref="DimUnitId"/> object can be converted to the other <see cref="DimUnitId"/> .</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only the unit ids are checked here; the value is not part of the check.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Convert this object to another <see cref="DimUnitId"/>.
        /// </summary>
        /// <param name="dimUnitId">The <see cref="DimUnitId"/> to convert to.</param>
        /// <returns>Returns a new DimXXX object with the converted <see cref="DimUnitId"/>.</returns>
        /// <exception cref="InvalidOperationException">The value cannot be converted.</exception>
        /// <remarks>
        /// Added for completeness of the IDimValue interface.
        /// </remarks>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Select the best unit for this object.
        /// </summary>
        /// <param name="preferredSystem">Unit system to preferably choose the unit from.</param>
        /// <returns>Returns this object unchanged.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed to minutes, so no other unit is ever chosen and preferredSystem is
            // ignored.
            return this;
        }
        #endregion

        #region Comparison and Equals

        /// <summary>
        /// Compares this instance to a specified object and returns an indication of their relative values.
        /// </summary>
        /// <param name="other">An object to compare, or null.</param>
        /// <returns>A signed number indicating the relative values of this instance and the value parameter.
        /// Less than zero if this instance is less than value.
        /// Zero if this instance is equal to value.
        /// Greater than zero if this instance is greater than value. 
        /// </returns>
        public int CompareTo(object other)
        {
            // Non-dimensional objects, including null, compare as equal (0), which does not give
            // an ordering against foreign types.
            if (!(other is IDimValue))
            {
                return 0;
            }
            // The other value keeps its own unit; the DimValue operators below carry out the unit
            // handling.
            DimValue value = new DimValue((IDimValue)other);

            // The implicit conversion from DimValue to minutes is explicit-only, so this compares
            // as DimValue; a non-time other is treated according to DimValue's comparison rules.
            if (this < value)
            {
                return -1;
            }

            if (this > value)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Compares this instance to a specified object and returns an indication of value equality.
        /// </summary>
        /// <param name="obj">An object to compare, or null.</param>
        /// <returns>Returns <see langword="true"/> if the object compared is an object representing the same value; 
        /// otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Equality and hashing both go through DimValue so that they stay consistent with each
            // other and with the == operator.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        #endregion

        #region ToString

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance;
        /// unless the object is invalid, in which case the string "Invalid" is returned.
        /// </summary>
        /// <returns>a <see cref="System.String"/> value</returns>
        public override string ToString()
        {
            // The true argument is passed to every DimValue ToString overload in this type; its
            // effect is defined by DimValue.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Converts the value of the current <see cref="TimeMinuteValue"/> object to its equivalent string representation
        /// using the formatting conventions of the specified culture-specific format information
        /// supplying culture-specific formatting information.
        /// unless the object is invalid, in which case the string "Invalid" is returned.
        /// </summary>
        /// <param name="provider">A System.IFormatProvider supplying culture-specific formatting information.</param>
        /// <param name="preferences">A <see cref="IDimPreferences"/> used to specify formatting rules.</param>
        /// <returns>a <see cref="string"/> value</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Converts the value of the current <see cref="TimeMinuteValue"/> object according to the format string and 
        /// to its equivalent string representation
        /// unless the object is invalid, in which case the string "Invalid" is returned.
        /// </summary>
        /// <param name="format">An object that specifies the format of the returned string.</param>
        /// <returns>a <see cref="string"/> value</returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Converts the value of the current <see cref="TimeMinuteValue"/> object according to the format string and
        /// using the formatting conventions of the specified culture-specific format information to its equivalent string representation
        /// unless the object is invalid, in which case the string "Invalid" is returned.
        /// </summary>
        /// <param name="format">An object that specifies the format of the returned string.</param>
        /// <param name="provider">A System.IFormatProvider supplying culture-specific formatting information.</param>
        /// <returns>a <see cref="string"/> value</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Converts the value of the current <see cref="TimeMinuteValue"/> object according to the format string and
        /// using the formatting conventions of the specified culture-specific format information to its equivalent string representation
        /// unless the object is invalid, in which case the string "Invalid" is returned.
        /// supplying culture-specific formatting information.
        /// </summary>
        /// <param name="format">An object that specifies the format of the returned string.</param>
        /// <param name="provider">A System.IFormatProvider supplying culture-specific formatting information.</param>
        /// <param name="preferences">A <see cref="IDimPreferences"/> used to specify string comparison rules.</param>
        /// <returns>a <see cref="string"/> value</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Converts the value of the current <see cref="TimeMinuteValue"/> object to its equivalent 
        /// string representation using <see cref="NumberFormatInfo.InvariantInfo"/>.  
        /// Does not format or localize the number.  Uses the unit the as is.
        /// unless the object is invalid, in which case the string "Invalid" is returned.
        /// </summary>
        /// <returns>a <see cref="string"/> value</returns>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible members


        /// <summary>
        /// Returns the <see cref="TypeCode"/> of this object.
        /// </summary>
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
        /// Converts the stored value to string with <see cref="IFormatProvider"/>.
        /// </summary>
        /// <param name="provider">Format provider to be used.</param>
        /// <returns>String representation of the stored value.</returns>
        string IConvertible.ToString(IFormatProvider provider)
        {
            // This calls the ToString(IFormatProvider, IDimPreferences) overload with preferences
            // left null.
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
        /// Converts the stored value to double.
        /// </summary>
        /// <param name="provider">Not used.</param>
        /// <returns>Double corresponding to the stored value.</returns>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // The provider is ignored; the raw count of minutes is returned.
            return this.Value;
        }

        /// <summary>
        /// Converts the stored value to an arbitrary type.
        /// Supported types are <see cref="TimeValue"/> (in the unit of this value), <see cref="double"/> (same as ((IConvertible)this).ToDouble(null)), 
        /// any type supported by <see cref="TimeUnitHelper"/> (double classes) or DimValue and IDimValue.
        /// </summary>
        /// <param name="conversionType">Type to convert the value to.</param>
        /// <param name="provider">Not used.</param>
        /// <returns>Converted value.</returns>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // common methods
            if (conversionType == typeof(TimeValue))
            {
                // The checks are exact type matches, so derived or nullable types fall through to
                // the repository lookup or the final throw.
                return (TimeValue)this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            // IDimValue classes
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            if (conversionType == typeof(IDimValue))
            {
                // The IDimValue request is answered with a boxed DimValue rather than this struct.
                return (DimValue)this;
            }
            // double classes
            IDimUnit dimUnit;
            // Types registered in the repository get the value converted to their unit and are
            // built through a constructor that takes a double, found by reflection.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit))
            {
                if (dimUnit.Dimension == Dimension.Time)
                {
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
                }
            }

            // This is reached for unregistered types and for registered types whose dimension is
            // not time.
            throw new NotSupportedException();
        }

        #endregion

        #region Serialization

        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // The serialized form carries its unit in an invariant string, so it does not
                // depend on the reader's culture.
                return this.ToInvariantAsIsString();
            }
            // Any time unit in the text is accepted and rescaled to minutes, so data written as "1
            // h" reads back as 60.
            set
            {
                // Parse unit expression in default unit
                DimValue v1 = DimValue.Parse(value, Dimension.Time, CultureInfo.InvariantCulture);
                // Store the value in the default unit, Minute, with full precision of double.
                this.Value = v1.ConvertTo((DimUnitId)TimeUnit.Minute).Value;
            }
        }

        #endregion
    }
}
