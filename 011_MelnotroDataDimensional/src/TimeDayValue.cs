namespace Melnotro.Data.Dimensional
{
    using Melnotro.Data.Dimensional.TypeConverters;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.Serialization;

    /// <summary>
    /// A <see cref="IDimValue"/> that has a <see cref="Dimension.Time"/> and the value is expressed in <see cref="TimeUnit.Day"/>.
    /// </summary>
    /// <remarks>
    /// It is safe to assume that it's value is expressed in <see cref="TimeUnit.Day"/> only if it was
    /// created with this <see cref="TimeDayValue"/> struct, and the value was not modified by calling
    /// <see cref="ToStandardUnit"/> for example.
    /// </remarks>
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(TimeDayValueTypeConverter))]
    public struct TimeDayValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Gets a <see cref="TimeDayValue"/> with zero value.
        /// </summary>
        public static readonly TimeDayValue Zero = new TimeDayValue(0.0);

        #region explicit, implicit and equality operators

        /// <summary>
        /// Define implicit conversion: from <see cref="TimeDayValue"/> to <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">TimeDayValue to convert from</param>
        /// <returns>A new <see cref="DimValue"/> holding the same value</returns>
        public static implicit operator DimValue(TimeDayValue value)
        {
            // The unit id comes from the Unit property, which always returns Day; the stored Value
            // is assumed to already be in days.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Define explicit conversion: from <see cref="DimValue"/> to <see cref="TimeDayValue"/>.
        /// </summary>
        /// <param name="value">DimValue to convert from</param>
        /// <returns>A new <see cref="TimeDayValue"/> holding the same value</returns>
        /// <exception cref="InvalidCastException">If conversion cannot be done</exception>
        public static explicit operator TimeDayValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Time)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Time));
            }

            // Conversion happens only after the dimension check, so a non-time value fails here
            // with InvalidCastException. Any time unit is rescaled to days, so 36 hours gives 1.5.
            return new TimeDayValue(value.ConvertTo((DimUnitId)TimeUnit.Day).Value);
        }

        /// <summary>
        /// Define implicit conversion: from <see cref="TimeDayValue"/> to <see cref="TimeValue"/>.
        /// </summary>
        /// <param name="value">TimeDayValue to convert from</param>
        /// <returns>A new <see cref="TimeValue"/> holding the same value</returns>
        public static implicit operator TimeValue(TimeDayValue value)
        {
            return new TimeValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Define implicit conversion: from <see cref="TimeValue"/> to <see cref="TimeDayValue"/>.
        /// </summary>
        /// <param name="value">TimeValue to convert from</param>
        /// <returns>A new <see cref="TimeDayValue"/> holding the same value</returns>
        public static implicit operator TimeDayValue(TimeValue value)
        {
            // The TimeValue may hold any time unit; ConvertTo rescales it to days first, so 12
            // hours becomes 0.5.
            return new TimeDayValue(value.ConvertTo(TimeUnit.Day).Value);
        }

        /// <summary>
        /// Define implicit conversion: from <see cref="TimeDayValue"/> to double.
        /// </summary>
        /// <param name="value">TimeDayValue to convert from</param>
        /// <returns>The double holding the value of the <see cref="TimeDayValue"/></returns>
        public static implicit operator double(TimeDayValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Define implicit conversion: from double to <see cref="TimeDayValue"/>.
        /// </summary>
        /// <param name="value">double to create the <see cref="TimeDayValue"/>.</param>
        /// <returns>New <see cref="TimeDayValue"/>.</returns>
        public static implicit operator TimeDayValue(double value)
        {
            // The double is taken as a count of days with no scaling.
            return new TimeDayValue(value);
        }

        /// <summary>
        /// Compare two <see cref="TimeDayValue"/> objects to be equal.
        /// </summary>
        /// <remarks>This operator converts to <see cref="DimValue"/> and then does a comparison.</remarks>
        /// <param name="left">First object to compare</param>
        /// <param name="right">Second object to compare</param>
        /// <returns>True if objects are equal</returns>
        public static bool operator ==(TimeDayValue left, TimeDayValue right)
        {
            // Equality is delegated to DimValue, so its rules apply and not a raw double compare.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Compare two <see cref="TimeDayValue"/> objects to be not equal.
        /// </summary>
        /// <remarks>This operator converts to <see cref="DimValue"/> and then does a comparison.</remarks>
        /// <param name="left">First object to compare</param>
        /// <param name="right">Second object to compare</param>
        /// <returns>True if objects are not equal</returns>
        public static bool operator !=(TimeDayValue left, TimeDayValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Compare two <see cref="TimeDayValue"/> objects to be less.
        /// </summary>
        /// <remarks>This operator converts to <see cref="DimValue"/> and then does a comparison.</remarks>
        /// <param name="left">First object to compare</param>
        /// <param name="right">Second object to compare</param>
        /// <returns>True if left is less than right</returns>
        public static bool operator <(TimeDayValue left, TimeDayValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Compare two <see cref="TimeDayValue"/> objects to be less or equal.
        /// </summary>
        /// <remarks>This operator converts to <see cref="DimValue"/> and then does a comparison.</remarks>
        /// <param name="left">First object to compare</param>
        /// <param name="right">Second object to compare</param>
        /// <returns>True if left is less then or equal to right</returns>
        public static bool operator <=(TimeDayValue left, TimeDayValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Compare two <see cref="TimeDayValue"/> objects to be greater.
        /// </summary>
        /// <remarks>This operator converts to <see cref="DimValue"/> and then does a comparison.</remarks>
        /// <param name="left">First object to compare</param>
        /// <param name="right">Second object to compare</param>
        /// <returns>True if left is greater then right</returns>
        public static bool operator >(TimeDayValue left, TimeDayValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Compare two <see cref="TimeDayValue"/> objects to be greater or equal.
        /// </summary>
        /// <remarks>This operator converts to <see cref="DimValue"/> and then does a comparison.</remarks>
        /// <param name="left">First object to compare</param>
        /// <param name="right">Second object to compare</param>
        /// <returns>True if left is greater then or equal to right</returns>
        public static bool operator >=(TimeDayValue left, TimeDayValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        #endregion

        #region arithmetic operators

        /// <summary>
        /// Implementation of the unary negation operator for a <see cref="TimeDayValue"/>
        /// </summary>
        /// <param name="dv">object being a subject of unary negation</param>
        /// <returns>new object with the underlying value a negative of the value of the original object</returns>
        public static TimeDayValue operator -(TimeDayValue dv)
        {
            return new TimeDayValue(-dv.Value);
        }

        /// <summary>
        /// Adds two <see cref="TimeDayValue"/> objects together.
        /// </summary>
        /// <param name="left"><see cref="TimeDayValue"/> object to add.</param>
        /// <param name="right"><see cref="TimeDayValue"/> object to add.</param>
        /// <returns>
        /// A <see cref="TimeDayValue"/> object representing the sum of <paramref name="left"/> and <paramref name="right"/>.
        /// </returns>
        /// <exception cref="InvalidOperationException">The objects cannot be added because their units are incompatible</exception>
        public static TimeDayValue operator +(TimeDayValue left, TimeDayValue right)
        {
            // The DimValue sum is cast back through the checked conversion into days.
            return (TimeDayValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtract one <see cref="TimeDayValue"/> objects from another.
        /// </summary>
        /// <param name="left"><see cref="TimeDayValue"/> object to subtract from.</param>
        /// <param name="right"><see cref="TimeDayValue"/> object to subtract.</param>
        /// <returns>
        /// A <see cref="TimeDayValue"/> object representing the difference between <paramref name="left"/> and <paramref name="right"/>.
        /// </returns>
        /// <exception cref="InvalidOperationException">The objects cannot be subtracted because their units are incompatible</exception>
        public static TimeDayValue operator -(TimeDayValue left, TimeDayValue right)
        {
            // The difference returns to days through the checked explicit conversion.
            return (TimeDayValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiply the underling value of a <see cref="TimeDayValue"/> object with a double.
        /// </summary>
        /// <param name="left"><see cref="TimeDayValue"/> object to multiply with.</param>
        /// <param name="right">double value to multiply with.</param>
        /// <returns>
        /// A <see cref="TimeDayValue"/> object representing the multiplication of the underlying value of
        /// <paramref name="left"/> and <paramref name="right"/>
        /// </returns>
        public static TimeDayValue operator *(TimeDayValue left, double right)
        {
            // Scaling keeps the unit, so 2 days times 3 gives 6 days.
            return new TimeDayValue(left.Value * right);
        }

        /// <summary>
        /// Multiply the double with a <see cref="TimeDayValue"/> object.
        /// </summary>
        /// <param name="left">double value to multiply with.</param>
        /// <param name="right"><see cref="TimeDayValue"/> object to multiply with.</param>
        /// <returns>
        /// A <see cref="TimeDayValue"/> object representing the multiplication of the underlying value of
        /// <paramref name="left"/> and <paramref name="right"/>
        /// </returns>
        public static TimeDayValue operator *(double left, TimeDayValue right)
        {
            return new TimeDayValue(left * right.Value);
        }

        /// <summary>
        /// Multiply <see cref="TimeDayValue"/> with another <see cref="DimValue"/> object.
        /// </summary>
        /// <param name="left"><see cref="TimeDayValue"/> object to multiply.</param>
        /// <param name="right"><see cref="DimValue"/> object to multiply with.</param>
        /// <returns>
        /// A <see cref="DimValue"/> object representing the multiplication of <paramref name="left"/> and
        /// <paramref name="right"/> properly scaled.
        /// </returns>
        public static DimValue operator *(TimeDayValue left, DimValue right)
        {
            // The result stays a general DimValue because the product may not be a time.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division of <see cref="TimeDayValue"/> object by a double.
        /// </summary>
        /// <param name="left"><see cref="TimeDayValue"/> object to divide.</param>
        /// <param name="right">double to divide with.</param>
        /// <returns>
        /// <see cref="TimeDayValue"/> object representing the division of the underlying value of <paramref name="left"/> by <paramref name="right"/>
        /// properly scaled.
        /// </returns>
        public static TimeDayValue operator /(TimeDayValue left, double right)
        {
            // Dividing by zero follows double rules and gives infinity or NaN; the cast back
            // converts days to days.
            return (TimeDayValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Division of double by a <see cref="TimeDayValue"/> object.
        /// </summary>
        /// <param name="left">double to divide.</param>
        /// <param name="right"><see cref="TimeDayValue"/> object to divide with.</param>
        /// <returns>
        /// <see cref="DimValue"/> object representing the division of the underlying value of <paramref name="left"/> by <paramref name="right"/>
        /// properly scaled.
        /// </returns>
        public static DimValue operator /(double left, TimeDayValue right)
        {
            // The number is wrapped as a dimensionless value so the result is an inverse time,
            // such as 1 / 2 days giving 0.5 per day.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Division of <see cref="TimeDayValue"/> with another <see cref="DimValue"/> object.
        /// </summary>
        /// <param name="left"><see cref="TimeDayValue"/> object to divide.</param>
        /// <param name="right"><see cref="DimValue"/> object to divide with.</param>
        /// <returns>
        /// A <see cref="DimValue"/> object representing the division of <paramref name="left"/> by <paramref name="right"/> properly scaled.
        /// </returns>
        public static DimValue operator /(TimeDayValue left, DimValue right)
        {
            // The quotient's dimension depends on the right operand, so it stays a DimValue.
            return (DimValue)left / right;
        }

        #endregion

        #region Parse

        /// <summary>
        /// Parses given string and tries to create a  new instance of <see cref="TimeDayValue"/>
        /// </summary>
        /// <param name="s">Input string to parse.</param>
        /// <param name="dv">Parsed value stored as <see cref="TimeDayValue"/></param>
        /// <returns>True if parse is successful.</returns>
        public static bool TryParse(string s, out TimeDayValue dv)
        {
            DimValue v1;

            // The day unit id is used as the fallback for input that carries no unit.
            bool result = DimValue.TryParse(s, TimeDayUnit.Instance.Id, out v1);
            if (result)
            {
                // The cast converts any parsed time unit to days and throws InvalidCastException
                // for a non-time unit.
                dv = (TimeDayValue)v1;
                return result;
            }
            // On failure the out value is default, which holds zero days.
            dv = default;
            return result;
        }

        /// <summary>
        /// Parses given string and tries to create a  new instance of <see cref="TimeDayValue"/> using specified
        /// <paramref name="provider"/> and <paramref name="preferences"/>.
        /// </summary>
        /// <param name="s">Input string to parse.</param>
        /// <param name="provider">A System.IFormatProvider supplying culture-specific formatting information.</param>
        /// <param name="preferences">A <see cref="IDimPreferences"/> used to specify string comparison rules.</param>
        /// <param name="dv">Parsed value stored as <see cref="TimeDayValue"/></param>
        /// <returns>True if parse is successful.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out TimeDayValue dv)
        {
            DimValue v1;

            // The caller's culture and preferences are passed through, with days as the fallback
            // unit.
            bool result = DimValue.TryParse(s, provider, preferences, TimeDayUnit.Instance.Id, out v1);
            if (result)
            {
                dv = (TimeDayValue)v1;
                return result;
            }
            dv = default;
            return result;
        }

        /// <summary>
        /// Parses given string and tries to create a  new instance of <see cref="TimeDayValue"/>
        /// </summary>
        /// <param name="s">Input that has to be parsed.</param>
        /// <returns>Parsed value stored as <see cref="TimeDayValue"/></returns>
        /// <exception cref="InvalidCastException">If conversion cannot be done</exception>
        public static TimeDayValue Parse(string s)
        {
            // A non-time unit in the text fails afterwards in the cast with InvalidCastException.
            return (TimeDayValue)DimValue.Parse(s, TimeDayUnit.Instance.Id);
        }

        /// <summary>
        /// Parses given string and tries to create a  new instance of <see cref="TimeDayValue"/>p using specified
        /// <paramref name="provider"/> and preferences.
        /// </summary>
        /// <param name="s">Input that has to be parsed.</param>
        /// <param name="provider">A System.IFormatProvider supplying culture-specific formatting information.</param>
        /// <param name="preferences">A <see cref="IDimPreferences"/> used to specify string comparison rules.</param>
        /// <returns>Parsed value stored as <see cref="TimeDayValue"/></returns>
        /// <exception cref="InvalidCastException">If conversion cannot be done</exception>
        public static TimeDayValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The argument order differs from TryParse: the unit id comes before the provider.
            return (TimeDayValue)DimValue.Parse(s, TimeDayUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new <see cref="TimeDayValue"/> struct with given <paramref name="value"/>.
        /// </summary>
        /// <param name="value"><see cref="TimeDayValue"/> value to set.</param>
        public TimeDayValue(double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Initializes a new <see cref="TimeDayValue"/> struct with given <paramref name="s"/>.
        /// If no DimUnit is present then value is treated as <see cref="TimeDayUnit"/> value.
        /// and <paramref name="provider"/> is used to specify culture-specific formatting information.
        /// </summary>
        /// <param name="s">String used to instantiate <see cref="TimeDayValue" />.</param>
        /// <param name="provider">If null <see cref="DimUnitRepository.DefaultProvider"/> will be used.</param>
        /// <param name="preferences">A <see cref="IDimPreferences"/> used to specify string comparison rules.</param>
        public TimeDayValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dimValue = DimValue.Parse(s, (DimUnitId)TimeUnit.Day, provider, preferences);

            this.Value = dimValue.ConvertTo((DimUnitId)TimeUnit.Day).Value;
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the value, as double, expressed in <see cref="TimeUnit.Day"/>.
        /// </summary>
        public double Value
        {
            // The setter is public, so Value can change after construction; it is always read as
            // days.
            get;
            set;
        }

        /// <summary>
        /// Gets the <see cref="TimeUnit.Day"/> of this <see cref="TimeDayValue"/>.
        /// </summary>
        public TimeUnit Unit
        {
            get
            {
                return TimeUnit.Day;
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
                // The day unit must be registered in the repository or the indexer fails.
                return DimUnitRepository.Units[(DimUnitId)Unit];
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the absolute value of the value.
        /// </summary>
        /// <returns>The absolute value of the value.</returns>
        public TimeDayValue Abs()
        {
            return new TimeDayValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// Converts this object to a <see cref="TimeValue"/> object with the unit <see cref="TimeUnit.Standard"/>.
        /// </summary>
        /// <returns>A new <see cref="TimeValue"/> holding the same value expressed in the standard unit.</returns>
        public TimeValue ToStandardUnit()
        {
            // Unless days is marked as the standard unit, the value is converted to seconds, so 1
            // day becomes 86400 seconds.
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
            // Only the unit ids are checked here, not the value.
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
            // The unit is fixed to days, so preferredSystem has no effect.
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
            // Non-dimensional objects, including null, compare as equal (0).
            if (!(other is IDimValue))
            {
                return 0;
            }
            // The other value keeps its own unit; the DimValue comparison handles the difference
            // in scale.
            DimValue value = new DimValue((IDimValue)other);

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
            // Equality and hashing both go through DimValue so they stay consistent with each
            // other and with ==.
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
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Converts the value of the current <see cref="TimeDayValue"/> object to its equivalent string representation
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
        /// Converts the value of the current <see cref="TimeDayValue"/> object according to the format string and 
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
        /// Converts the value of the current <see cref="TimeDayValue"/> object according to the format string and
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
        /// Converts the value of the current <see cref="TimeDayValue"/> object according to the format string and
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
        /// Converts the value of the current <see cref="TimeDayValue"/> object to its equivalent 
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
            // This calls the provider overload with preferences left null.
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
            // The provider is ignored; the raw count of days is returned.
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
                // Only exact type matches are taken; other types go to the repository lookup or
                // the final throw.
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
                return (DimValue)this;
            }
            // double classes
            IDimUnit dimUnit;
            // Registered time types get the converted value passed to a constructor that takes a
            // double, found by reflection.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit))
            {
                if (dimUnit.Dimension == Dimension.Time)
                {
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
                }
            }

            // This is reached for unregistered types and for registered types that are not time.
            throw new NotSupportedException();
        }

        #endregion

        #region Serialization

        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // The invariant, unit-bearing string keeps serialized data independent of culture.
                return this.ToInvariantAsIsString();
            }
            // Any time unit in the text is rescaled to days, so data written as "12 h" reads back
            // as 0.5.
            set
            {
                // Parse unit expression in default unit
                DimValue v1 = DimValue.Parse(value, Dimension.Time, CultureInfo.InvariantCulture);
                // Store the value in the default unit, Day, with full precision of double.
                this.Value = v1.ConvertTo((DimUnitId)TimeUnit.Day).Value;
            }
        }

        #endregion
    }
}
