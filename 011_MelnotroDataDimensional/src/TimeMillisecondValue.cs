namespace Melnotro.Data.Dimensional
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Melnotro.Data.Dimensional.TypeConverters;

    /// <summary>
    /// Represents a time value in millisecond unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(TimeMillisecondValueTypeConverter))]
    public struct TimeMillisecondValue :
        IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Value with <see cref="TimeMillisecondValue"/> as the expected unit of measurement.
        /// </summary>
        public static readonly TimeMillisecondValue Zero = new TimeMillisecondValue(0.0);

        /// <summary>
        /// Casts a <see cref="TimeMillisecondValue"/> to a <see cref="DimValue"/> structure.
        /// </summary>
        /// <param name="value">
        /// The <see cref="TimeMillisecondValue"/> value to cast
        /// </param>
        /// <returns>
        /// The corresponding <see cref="DimValue"/> value
        /// </returns>
        public static implicit operator DimValue(
            TimeMillisecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Casts a <see cref="DimValue"/> to a <see cref="TimeMillisecondValue"/> structure.
        /// </summary>
        /// <param name="value">
        /// The <see cref="DimValue"/> value to cast.
        /// </param>
        /// <returns>
        /// The corresponding <see cref="TimeMillisecondValue"/> value.
        /// </returns>
        /// <exception cref="InvalidCastException">
        /// If a conversion from the given value's dimension is not supported.
        /// </exception>
        public static explicit operator TimeMillisecondValue(
            DimValue value)
        {
            // Only the dimension is checked here. Any time unit is accepted and rescaled below, so
            // a DimValue of 2 seconds becomes 2000 milliseconds, while a length or a dimensionless
            // value is rejected before any conversion is tried.
            if (value.DimUnit.Dimension != Dimension.Time)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Time));
            }

            // The stored number is always in milliseconds because Unit is fixed. The source unit
            // therefore has to be converted away here, or the magnitude would be read in the wrong
            // unit.
            return new TimeMillisecondValue(value.ConvertTo((DimUnitId) TimeUnit.Millisecond).Value);
        }

        /// <summary>
        /// Casts a <see cref="TimeMillisecondValue"/> to a <see cref="TimeValue"/> structure.
        /// </summary>
        /// <param name="value">
        /// The <see cref="TimeMillisecondValue"/> value to cast.
        /// </param>
        /// <returns>
        /// The corresponding <see cref="TimeValue"/> value
        /// </returns>
        public static implicit operator TimeValue(
            TimeMillisecondValue value)
        {
            return new TimeValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Casts a <see cref="TimeValue"/> to a <see cref="TimeMillisecondValue"/> structure.
        /// </summary>
        /// <param name="value">
        /// The <see cref="TimeValue"/> value to cast.
        /// </param>
        /// <returns>
        /// The corresponding <see cref="TimeMillisecondValue"/> value.
        /// </returns>
        public static implicit operator TimeMillisecondValue(
            TimeValue value)
        {
           // The conversion is needed because a TimeValue can carry any time unit. For example,
           // 1.5 seconds arrives as 1500 milliseconds, not 1.5.
           return new TimeMillisecondValue(value.ConvertTo(TimeUnit.Millisecond).Value);
        }

        /// <summary>
        /// Casts a <see cref="TimeMillisecondValue"/> to a <see cref="double"/> structure.
        /// </summary>
        /// <param name="value">
        /// The <see cref="TimeMillisecondValue"/> value to cast.
        /// </param>
        /// <returns>
        /// The <see cref="double"/> value.
        /// </returns>
        /// <remarks>
        /// The function returns the value associated with this structure.
        /// </remarks>
        public static implicit operator double(
            TimeMillisecondValue value)
        {
            // The raw millisecond number is returned without any conversion, so the unit is lost
            // once the value becomes a double.
            return value.Value;
        }

        /// <summary>
        /// Casts a <see cref="double"/> to a <see cref="TimeMillisecondValue"/> structure.
        /// </summary>
        /// <param name="value">
        /// The <see cref="double"/> value to cast.
        /// </param>
        /// <returns>
        /// The corresponding <see cref="TimeMillisecondValue"/> value.
        /// </returns>
        /// <remarks>
        /// The function returns a value of <see cref="TimeMillisecondValue"/> containing the same value as the given value parameter.
        /// </remarks>
        public static implicit operator TimeMillisecondValue(
            double value)
        {
            // A bare double is taken to be in milliseconds with no conversion. For example, 3.0
            // becomes 3 ms, even if the caller meant seconds.
            return new TimeMillisecondValue(value);
        }

        /// <summary>
        /// Equality operator for <see cref="TimeMillisecondValue"/> values.
        /// </summary>
        /// <param name="left">
        /// Left operand.
        /// </param>
        /// <param name="right">
        /// Right operand.
        /// </param>
        /// <returns><c>true</c> if the given value parameters are equal, otherwise <c>false</c>.</returns>
        /// <remarks>
        /// Differeing but compatible units are also accounted for. The value of the second parameter is converted to the unit of measurement of the first and then compared.
        /// </remarks>
        /// <exception cref="ArgumentException">
        /// If conversion of one of the two values to a common unit of measurement is not supported.
        /// </exception>
        public static bool operator ==(
            TimeMillisecondValue left,
            TimeMillisecondValue right)
        {
            // Comparison is delegated to DimValue. Both sides are in milliseconds here, so the
            // result depends on the numbers and on DimValue's equality rules.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        /// Inequality operator for <see cref="TimeMillisecondValue"/> values.
        /// </summary>
        /// <param name="left">
        /// Left operand.
        /// </param>
        /// <param name="right">
        /// Right operand.
        /// </param>
        /// <returns><c>true</c> if the given value parameters not are equal, otherwise <c>false</c>.</returns>
        /// <remarks>
        /// Differeing but compatible units are also accounted for. The value of the second parameter is converted to the unit of measurement of the first and then compared.
        /// </remarks>
        /// <exception cref="ArgumentException">If conversion of one of the two values to a common unit of measurement is not supported.</exception>
        public static bool operator !=(
            TimeMillisecondValue left,
            TimeMillisecondValue right)
        {
            // This defers to DimValue, so it stays consistent with == and with Equals.
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>
        /// <i>Less than</i> operator for <see cref="TimeMillisecondValue"/> values.
        /// </summary>
        /// <param name="left">
        /// Left operand.
        /// </param>
        /// <param name="right">
        /// Right operand.
        /// </param>
        /// <returns><c>true</c> if the left value parameter is less than the right value parameter, otherwise <c>false</c>.</returns>
        /// <remarks>
        /// Differeing but compatible units are also accounted for. The value of the second parameter is converted to the unit of measurement of the first and then compared.
        /// </remarks>
        /// <exception cref="ArgumentException">
        /// If conversion of one of the two values to a common unit of measurement is not supported.
        /// </exception>
        public static bool operator <(
            TimeMillisecondValue left,
            TimeMillisecondValue right)
        {
            // All ordering operators defer to DimValue, so CompareTo, which uses them, orders
            // values the same way they do.
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        /// <i>Less than or equal</i> operator for <see cref="TimeMillisecondValue"/> values.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns><c>true</c> if the left value parameter is less than or equal to the right value parameter, otherwise <c>false</c>.</returns>
        /// <remarks>
        /// Differeing but compatible units are also accounted for. The value of the second parameter is converted to the unit of measurement of the first and then compared.
        /// </remarks>
        /// <exception cref="ArgumentException">
        /// If conversion of one of the two values to a common unit of measurement is not supported.
        /// </exception>
        public static bool operator <=(
            TimeMillisecondValue left,
            TimeMillisecondValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        /// <i>Greater than</i> operator for <see cref="TimeMillisecondValue"/> values.
        /// </summary>
        /// <param name="left">
        /// Left operand.
        /// </param>
        /// <param name="right">
        /// Right operand.
        /// </param>
        /// <returns><c>true</c> if the left value parameter is greater than the right value parameter, otherwise <c>false</c>.</returns>
        /// <remarks>
        /// Differeing but compatible units are also accounted for. The value of the second parameter is converted to the unit of measurement of the first and then compared.
        /// </remarks>
        /// <exception cref="ArgumentException">
        /// If conversion of one of the two values to a common unit of measurement is not supported.
        /// </exception>
        public static bool operator >(
            TimeMillisecondValue left,
            TimeMillisecondValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        /// <i>Greater than or equal</i> operator for <see cref="TimeMillisecondValue"/> values.
        /// </summary>
        /// <param name="left">
        /// Left operand.
        /// </param>
        /// <param name="right">
        /// Right operand.
        /// </param>
        /// <returns><c>true</c> if the left value parameter is greater than or equal to the right value parameter, otherwise <c>false</c>.</returns>
        /// <remarks>
        /// Differeing but compatible units are also accounted for. The value of the second parameter is converted to the unit of measurement of the first and then compared.
        /// </remarks>
        /// <exception cref="ArgumentException">
        /// If conversion of one of the two values to a common unit of measurement is not supported.
        /// </exception>
        public static bool operator >=(
            TimeMillisecondValue left,
            TimeMillisecondValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Unary negation operator for <see cref="TimeMillisecondValue"/> values.
        /// </summary>
        /// <param name="dv">Right operand.</param>
        /// <returns>
        /// The negated value in the same unit of measurement.
        /// </returns>
        public static TimeMillisecondValue operator -(
            TimeMillisecondValue dv)
        {
            // Negation needs no unit handling because the unit is fixed. For example, 5 ms becomes
            // -5 ms.
            return new TimeMillisecondValue(-dv.Value);
        }

        /// <summary>
        /// Binary addition operator for <see cref="TimeMillisecondValue"/> values.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>
        /// Sum of given values. The unit of measurement will be the same as that of the first (left) value parameter.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// If addition or conversion of one of the two values to a common unit of measurement is not supported.
        /// </exception>
        public static TimeMillisecondValue operator +(
            TimeMillisecondValue left,
            TimeMillisecondValue right)
        {
            // The sum is worked out in DimValue and cast back, so the result is in milliseconds.
            // For example, 2 ms + 3 ms gives 5 ms.
            return (TimeMillisecondValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Binary subtraction operator for <see cref="TimeMillisecondValue"/> values.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>
        /// Difference of given values. The unit of measurement will be the same as that of the first (left) value parameter.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// If subtraction or conversion of one of the two values to a common unit of measurement is not supported.
        /// </exception>
        public static TimeMillisecondValue operator -(
            TimeMillisecondValue left,
            TimeMillisecondValue right)
        {
            // As with addition, the difference goes through DimValue and comes back as
            // milliseconds through the explicit cast, which also checks the dimension.
            return (TimeMillisecondValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Binary multiplication operator for <see cref="TimeMillisecondValue"/> and <see cref="double"/> values.
        /// </summary>
        /// <param name="left">
        /// Left operand.
        /// </param>
        /// <param name="right">
        /// Right operand.
        /// </param>
        /// <returns>
        /// Product of given values. The unit of measurement will be the same as that of the first (left) value parameter.
        /// </returns>
        public static TimeMillisecondValue operator *(
            TimeMillisecondValue left,
            double right)
        {
            // Scaling by a plain number keeps the unit. For example, 4 ms * 2.5 gives 10 ms, and a
            // zero factor gives Zero.
            return new TimeMillisecondValue(left.Value*right);
        }

        /// <summary>
        /// Binary multiplication operator for <see cref="double"/> and <see cref="TimeMillisecondValue"/> values.
        /// </summary>
        /// <param name="left">
        /// Left operand.
        /// </param>
        /// <param name="right">
        /// Right operand.
        /// </param>
        /// <returns>
        /// Product of given values. The unit of measurement will be the same as that of the second (right) value parameter.
        /// </returns>
        public static TimeMillisecondValue operator *(
            double left,
            TimeMillisecondValue right)
        {
            // This is the same as the operator above with the operands swapped, so the product is
            // also in milliseconds.
            return new TimeMillisecondValue(left*right.Value);
        }

        /// <summary>
        /// Binary multiplication operator for <see cref="TimeMillisecondValue"/> and <see cref="DimValue"/> values.
        /// </summary>
        /// <param name="left">
        /// Left operand.
        /// </param>
        /// <param name="right">
        /// Right operand.
        /// </param>
        /// <returns>
        /// Product of given values.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Thrown when a compatible common unit of measurement cannot be applied.
        /// </exception>
        public static DimValue operator *(
            TimeMillisecondValue left,
            DimValue right)
        {
            // Multiplying by a general value can change the dimension, so the result stays a
            // DimValue and is not cast back.
            return (DimValue) left*right;
        }

        /// <summary>
        /// Division operator for <see cref="TimeMillisecondValue"/>.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>
        /// Quotient of given values. The unit of measurement will be the same as that of the first (left) value parameter.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Thrown when a compatible common unit of measurement cannot be applied.
        /// </exception>
        public static TimeMillisecondValue operator /(
            TimeMillisecondValue left,
            double right)
        {
            // Division by zero follows double rules and yields infinity or NaN here rather than
            // throwing. For example, 10 ms / 4 gives 2.5 ms.
            var l = new DimValue(left.Value/right, (DimUnitId) left.Unit);

            // The explicit cast checks the dimension, which is always time here, and returns
            // milliseconds.
            return (TimeMillisecondValue) l;
        }

        /// <summary>
        /// Division operator for <see cref="double"/> and <see cref="TimeMillisecondValue"/> values.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>
        /// Quotient of given values.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Thrown when a compatible common unit of measurement cannot be applied.
        /// </exception>
        public static DimValue operator /(
            double left,
            TimeMillisecondValue right)
        {
            // A plain number over a time gives an inverse-time DimValue. For example, 1 / 4 ms
            // gives 0.25 per millisecond. For that reason the result cannot be a
            // TimeMillisecondValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/right;
        }

        /// <summary>
        /// Division operator for <see cref="TimeMillisecondValue"/> and <see cref="DimValue"/> values.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>
        /// Quotient of given values.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Thrown when a compatible common unit of measurement cannot be applied.
        /// </exception>
        public static DimValue operator /(
            TimeMillisecondValue left,
            DimValue right)
        {
            // The quotient's dimension depends on the right operand, so it is returned as a
            // general DimValue.
            return (DimValue) left/right;
        }

        /// <summary>
        /// Tries to parse a string as a value, using the the default unit of measurement if no unit is found in the string.
        /// </summary>
        /// <param name="s">String value to parse.
        /// </param>
        /// <param name="dv">The parsed value, if parsing was successful, otherwise <c>default(<typeparamref name="TimeMillisecondValue"/>)</c>.
        /// </param>
        /// <returns>
        /// <c>true</c> if parsing was successful, otherwise <c>false</c>.
        /// </returns>
        public static bool TryParse(
            string s,
            out TimeMillisecondValue dv)
        {
            DimValue v;

            // Milliseconds is used as the default unit, so "5" parses as 5 ms, while text that
            // names another unit keeps that unit until the cast below.
            var b = DimValue.TryParse(s, TimeMillisecondUnit.Instance.Id, out v);

            if (b)
            {
                // The cast rescales to milliseconds. For example, text giving 2 seconds yields
                // 2000 ms. The cast throws InvalidCastException if the parsed value is not a time.
                dv = (TimeMillisecondValue) v;
                return b;
            }

            // On failure the out value is set to default, which is 0 ms, so callers must check the
            // return value rather than the output.
            dv = default(TimeMillisecondValue);
            return b;
        }

        /// <summary>
        /// Tries to parse a string as a value, using the default unit of measurement if no unit is found in the string.
        /// </summary>
        /// <param name="s">String value to parse.
        /// </param>
        /// <param name="provider">An object that supplies culture-specific information about the format of s.
        /// </param>
        /// <param name="preferences">User-preferences object. Usually should be taken from entities handling 
        /// this property value, e.g. document, which provides actual user preferences.</param>
        /// <param name="dv">The parsed value or default(TimeMillisecondValue) (if parsing succeeded or not).
        /// </param>
        /// <returns>
        /// <c>true</c> if parsing was performed with no errors, otherwise <c>false</c>.
        /// </returns>
        /// <remarks>
        /// If s is <c>null</c> or <see cref="String.Empty"/>, no exception is thrown and <c>false</c> is returned.
        /// </remarks>
        public static bool TryParse(
            string s,
            IFormatProvider provider,
            IDimPreferences preferences,
            out TimeMillisecondValue dv)
        {
            DimValue v;

            // This works like the overload above, but the culture and user preferences are passed
            // on to the parser. Milliseconds stays the default unit.
            var b = DimValue.TryParse(s, provider, preferences, TimeMillisecondUnit.Instance.Id, out v);

            if (b)
            {
                // The cast converts any parsed time unit into milliseconds and rejects any other
                // dimension.
                dv = (TimeMillisecondValue) v;
                return b;
            }

            // A failed parse leaves 0 ms, which cannot be told apart from a parsed zero without
            // the return value.
            dv = default(TimeMillisecondValue);
            return b;
        }

        /// <summary>
        /// Creates a <see cref="TimeMillisecondValue"/> value object from a string.
        /// </summary>
        /// <param name="s">String value to convert, using the default unit of measurement if no unit is found in the string.</param>
        /// <returns>
        /// A new <see cref="TimeMillisecondValue"/> instance. If the string contains no unit, the default unit of measurement is applied.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// If s is <c>null</c> or <see cref="String.Empty"/>.
        /// </exception>
        /// <exception cref="FormatException">
        /// If s has incorrect format.
        /// </exception>
        public static TimeMillisecondValue Parse(
            string s)
        {
            // The default unit is milliseconds. The cast then converts an explicit time unit and
            // throws if the text names another dimension.
            return (TimeMillisecondValue) DimValue.Parse(s, TimeMillisecondUnit.Instance.Id);
        }

        /// <summary>
        /// Creates a <see cref="TimeMillisecondValue"/> value object from a string.
        /// </summary>
        /// <param name="s">String value to convert, using the default unit of measurement if no unit is found in the string.</param>
        /// <param name="provider">An object that supplies culture-specific information about the format of s.</param>
        /// <param name="preferences">User-preferences object. Usually should be taken from entities handling 
        /// this property value, e.g. document, which provides actual user preferences.
        /// <para></para><para></para>
        /// Current value of <see cref="T:PreferenceUtilities"/>.<see cref="P:PreferenceUtilities.CurrentDimensionalPreferences"/> 
        /// property can also be passed.
        /// </param>
        /// <returns>A new <see cref="TimeMillisecondValue"/> instance. If the value has no unit, the default unit of measurement is applied.</returns>
        /// <exception cref="ArgumentException">If s is <c>null</c> or <see cref="String.Empty"/>.</exception>
        /// <exception cref="FormatException">If s has incorrect format.</exception>
        public static TimeMillisecondValue Parse(
            string s,
            IFormatProvider provider,
            IDimPreferences preferences = null)
        {
            // This is the same as the plain Parse, but it is culture-aware. A null preferences
            // argument is passed through unchanged.
            return (TimeMillisecondValue) DimValue.Parse(s, TimeMillisecondUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Creates a new <see cref="TimeMillisecondValue"/> instance from the given parameter.
        /// </summary>
        /// <param name="value">The value for the property <see cref="Value"/>.</param>
        public TimeMillisecondValue(
            double value) : this()
        {
            // Value is the only state. The unit is implied by the type, so this number is always
            // read as milliseconds.
            Value = value;
        }

        /// <summary>
        /// Creates a new <see cref="TimeMillisecondValue"/> instance from the given string.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="provider">An object that supplies culture-specific information about the format of s.</param>
        /// <param name="preferences">User-preferences object. Usually should be taken from entities handling 
        /// this property value, e.g. document, which provides actual user preferences.
        /// <para></para><para></para>
        /// Current value of <see cref="T:PreferenceUtilities"/>.<see cref="P:PreferenceUtilities.CurrentDimensionalPreferences"/> 
        /// property can also be passed.
        /// </param>
		/// <exception cref="ArgumentException">
        /// Exceptions from <see cref="DimValue.Parse(string, DimUnitId,IFormatProvider,IDimPreferences)"/> can occur if the value can not be parsed or if conversion is not supported.
		/// </exception>
        public TimeMillisecondValue(
            string s,
            IFormatProvider provider = null,
            IDimPreferences preferences = null) : this()
        {
            var dv = DimValue.Parse(s, (DimUnitId)TimeUnit.Millisecond, provider, preferences);
            // The parsed value may be in any time unit, so it is rescaled into milliseconds before
            // it is stored.
            Value = dv.ConvertTo((DimUnitId) TimeUnit.Millisecond).Value;
        }

        /// <summary>
        /// The actual value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit of measurement.
        /// </summary>
        public TimeUnit Unit
        {
            // The unit is constant and not stored, so a default-initialized struct is 0 ms.
            get { return TimeUnit.Millisecond; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit is looked up in the shared repository on every access. Nothing is cached in
            // the struct.
            get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
        }

        /// <summary>
        /// Calculates the absolute value.
        /// </summary>
        /// <returns>
        /// A new <see cref="TimeMillisecondValue"/> containing the absolute value <see cref="Value"/> with the unit of measurement <see cref="Unit"/>.
        /// </returns>
        public TimeMillisecondValue Abs()
        {
            // The unit is fixed, so only the magnitude changes.
            return new TimeMillisecondValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts this value's unit of measurement to the standard unit for the current dimension.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="TimeValue"/> in the standard unit for its dimension.
        /// </returns>
        /// <exception cref="InvalidOperationException">
        /// If the standard unit is not available for the current dimension or if conversion fails for any reason.
        /// </exception>
        public TimeValue ToStandardUnit()
        {
            // The standard flag comes from the repository's unit entry, not from this type.
            var du = ((IDimValue) this).DimUnit;

            if (du.IsStandard)
            {
                // If milliseconds is registered as standard, the value is returned unchanged as a
                // TimeValue in milliseconds.
                return this;
            }

            // Otherwise the value is converted to seconds. For example, 1500 ms becomes 1.5 s.
            return (TimeValue) DimUnitConverter.Convert(this, (DimUnitId) TimeUnit.Second);
        }

        /// <summary>
        /// Converts this instance value's unit of measurement to the target unit.
        /// </summary>
        /// <param name="unit">The target unit.
        /// </param>
        /// <returns>
        /// A new instance of <see cref="TimeValue"/> in the given target unit of measurement.
        /// </returns>
        /// <exception cref="InvalidOperationException">
        /// If conversion is not possible.
        /// </exception>
        public TimeValue ConvertTo(TimeUnit unit)
        {
            // The result is a TimeValue in the requested unit. This struct is left unchanged.
            return (TimeValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }

        /// <summary>
        /// Verifies whether this instance value's unit of measurement can be converted to the given target unit.
        /// </summary>
        /// <param name="dimUnitId">The id of the target unit.</param>
        /// <returns><c>true</c> if the value's unit of measurement can be converted to the given target unit, otherwise <c>false</c>.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The check always starts from milliseconds, because that is the only unit this type
            // can hold.
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        /// <summary>
        /// Converts this instance value's unit of measurement to the target unit.
        /// </summary>
        /// <param name="dimUnitId">The id of the target unit.</param>
        /// <returns>
        /// The converted value in the given target unit.
        /// </returns>
        /// <exception cref="Exception">
        /// If conversion is not possible.
        /// </exception>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The result is whatever the converter returns, cast to the interface, so it need not
            // be a TimeMillisecondValue.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Converts this instance's unit of measurement to the value with more user friendly units for the preferred unit system.
        /// </summary>
        /// <param name="preferredSystem">The preferred unit system.</param>
        /// <returns>
        /// Converted value,
        /// or this instance, if conversion is not possible or conversion result is not more user friendly.
        /// </returns>
        /// <remarks>
        /// Check that original and target value's units of measurement are convertible using <see cref="CanConvertTo"/> prior to calling this method.
        /// </remarks>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // This always returns this instance in milliseconds. No attempt is made to pick a
            // friendlier unit.
            return this;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>
        /// <para>0 if instance is equal to value of other.</para>
        /// <para>-1 if instance is less than value of other.</para>
        /// <para>1 if instance is greater than value of other.</para>
        /// </returns>
        public int CompareTo(object other)
        {
            // Null and objects that do not implement IDimValue compare as equal (0) rather than
            // throwing. Sorting mixed collections relies on that.
            if (!(other is IDimValue))
            {
                return 0;
            }

            // Wrapping the other value as a DimValue lets any unit of time be compared through the
            // operators below.
            var val = new DimValue((IDimValue)other);

            // The other value is converted implicitly, so the DimValue operators do the unit
            // alignment.
            if (this < val)
            {
                return -1;
            }

            if (this > val)
            {
                return 1;
            }
            // This is reached when neither side is smaller, and also when NaN makes both tests
            // false.
            return 0;
        }

        /// <summary>
        /// Compares this value with another.
        /// </summary>
        /// <param name="obj">Specifies a value to compare with this instance.</param>
        /// <returns><c>true</c> if the current instance is equal to the specified value parameter, otherwise <c>false</c>.
        /// </returns>
        /// <remarks>
        /// Differeing but compatible units are also accounted for. The value of the parameter is converted to the unit of measurement of the current instance and then compared.
        /// </remarks>
        /// <exception cref="ArgumentException">
        /// If conversion of one of the two values to a common unit of measurement is not supported.
        /// </exception>
		/// <seealso cref="CompareTo"/>
		/// <seealso cref="Equals(object)"/>
		/// <seealso cref="operator ==(TimeMillisecondValue, TimeMillisecondValue)"/>
		/// <seealso cref="operator &lt;(TimeMillisecondValue, TimeMillisecondValue)"/>
		/// <seealso cref="operator &lt;=(TimeMillisecondValue, TimeMillisecondValue)"/>
		/// <seealso cref="operator &gt;(TimeMillisecondValue, TimeMillisecondValue)"/>
		/// <seealso cref="operator &gt;=(TimeMillisecondValue, TimeMillisecondValue)"/>
        public override bool Equals(object obj)
        {
            // Equality is delegated to DimValue so that it agrees with GetHashCode below.
            return ((DimValue) this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
		/// <seealso cref="CompareTo"/>
		/// <seealso cref="Equals(object)"/>
		/// <seealso cref="operator ==(TimeMillisecondValue, TimeMillisecondValue)"/>
		/// <seealso cref="operator &lt;(TimeMillisecondValue, TimeMillisecondValue)"/>
		/// <seealso cref="operator &lt;=(TimeMillisecondValue, TimeMillisecondValue)"/>
		/// <seealso cref="operator &gt;(TimeMillisecondValue, TimeMillisecondValue)"/>
		/// <seealso cref="operator &gt;=(TimeMillisecondValue, TimeMillisecondValue)"/>
		/// <seealso cref="Equals(object)"/>
        public override int GetHashCode()
        {
            // This uses the same DimValue conversion as Equals, which keeps equal values with
            // equal hashes.
            return ((DimValue) this).GetHashCode();
        }

        /// <summary>
        /// Converts the <see cref="Value"/> of this instance to its equivalent string representation using the current culture's formatting and abbreviation for the unit of measurement.
        /// </summary>
        /// <returns>
        /// The string representation of the <see cref="Value"/> of this instance as specified by the current culture's formatting and abbreviation for the unit of measurement.
        /// </returns>
        public override string ToString()
        {
            // The boolean asks DimValue for the unit abbreviation, as in every ToString overload
            // here.
            return ((DimValue) this).ToString(true);
        }

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation using the specified culture-specific format information, user preferences, and with optional abbreviation for the unit of measurement.
        /// </summary>
        /// <param name="provider">
        /// An object that supplies culture-specific formatting information.
        /// </param>
        /// <param name="preferences">
        /// User-preferences object. Usually should be taken from entities handling the property value, e.g. document, which provides actual user preferences.
        /// </param>
        /// <returns>
        /// The string representation of the value of this instance as specified by provider, preferences, and abbreviation.
        /// </returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // A null preferences argument is passed through to DimValue as is.
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Converts the L{this} value into its equivalent string representation using the specified format.
        /// </summary>
        /// <param name="format">
        /// A standard format string.
        /// </param>
        /// <returns>
        /// The string representation of the value of this instance as specified by the value of format.
        /// </returns>
        public string ToString(string format)
        {
            return ((DimValue) this).ToString(format, true);
        }

        /// <summary>
        /// Converts the L{this} value into its equivalent string representation using the specified format and culture-specific format information.
        /// </summary>
        /// <param name="format">
        /// A standard format string.
        /// </param>
        /// <param name="provider">
        /// An object that supplies culture-specific formatting information. If <c>null</c> or an invalid object, the information is retrieved from the current culture.
        /// </param>
        /// <returns>
        /// The string representation of the value of this instance as specified by format and provider.
        /// </returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider, true);
        }

        /// <summary>
        /// Converts the L{this} value into its equivalent string representation using the specified format, user-preferences, and culture-specific format information.
        /// </summary>
        /// <param name="format">
        /// A standard format string.
        /// </param>
        /// <param name="provider">
        /// An object that supplies culture-specific formatting information. If <c>null</c> or an invalid object, the information is retrieved from the current culture.
        /// </param>
        /// <param name="preferences">
        /// User-preferences object. Usually should be taken from entities handling the property value, e.g. document, which provides actual user preferences.
        /// </param>
        /// <returns>
        /// The string representation of the value of this instance as specified by format, preferences and provider.
        /// </returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Gets the exact string representation of the value.
        /// </summary>
        /// <returns>
        /// Exact string representation of the value with no digits truncated and no abbreviation for the unit of measurement.
        /// </returns>
		public string ToInvariantAsIsString()
        {
            // This is the text that serialization writes. See SerValue.
            return ((DimValue) this).ToInvariantAsIsString();
        }

        #region Implementation of IConvertible

        /// <summary>
        /// Object is returned because this struct has no primitive type code.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Conversions to primitives other than double are not supported, so each throws.
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider provider)
        {
            // This formats with the given culture and no preferences, and includes the unit
            // abbreviation.
            return ToString(provider);
        }

        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // This is the raw millisecond number, with no conversion, which matches the implicit
            // double cast.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The exact known types are checked first, so the general repository lookup below is
            // used only for other time value types.
            if (conversionType == typeof (TimeValue))
            {
                return (TimeValue) this;
            }

            if (conversionType == typeof (double))
            {
                return ((IConvertible) this).ToDouble(provider);
            }

            if (conversionType == typeof (DimValue))
            {
                return (DimValue) this;
            }

			// The value is returned boxed as a DimValue, which implements IDimValue, rather than
			// as this struct.
			if (conversionType == typeof(IDimValue))
			{
				return (DimValue)this;
			}

			// This handles any value type registered in the repository for a time unit. The time
			// dimension check stops it from converting into an unrelated dimension.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.Time)
            {
                // The target type must have a constructor that takes a double. The value is
                // converted into that type's unit first. For example, 2500 ms gives 2.5 for a
                // seconds type.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }

            // Types that are neither listed nor registered as time fall through to this.
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// The value is serialized as invariant text under the name "Value", so the struct's data
        /// contract does not depend on the current culture.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // The as-is invariant string is written so that no digits are lost in a round
                // trip.
                return ToInvariantAsIsString();
            }
            set
            {
                // Invariant culture and null preferences are used so that reading does not depend
                // on the reader's settings. Parsing by dimension accepts any time unit.
                var dv = DimValue.Parse(value, Dimension.Time, CultureInfo.InvariantCulture, null);
                // Stored text in another time unit is rescaled on load. For example, text giving
                // 0.25 s becomes 250 ms.
                Value = dv.ConvertTo((DimUnitId) TimeUnit.Millisecond).Value;
            }
        }

    }
}
