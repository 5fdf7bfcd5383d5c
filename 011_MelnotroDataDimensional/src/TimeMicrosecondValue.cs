namespace Melnotro.Data.Dimensional
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;
	using System.ComponentModel;
	using Melnotro.Data.Dimensional.TypeConverters;

	/// <summary>
	/// Represents a time value in microsecond unit.
	/// </summary>
	[Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(TimeMicrosecondValueTypeConverter))]
	public struct TimeMicrosecondValue :
        IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Value with <see cref="TimeMicrosecondValue"/> as the expected unit of measurement.
        /// </summary>
        public static readonly TimeMicrosecondValue Zero = new TimeMicrosecondValue(0.0);

        /// <summary>
        /// Casts a <see cref="TimeMicrosecondValue"/> to a <see cref="DimValue"/> structure.
        /// </summary>
        /// <param name="value">
        /// The <see cref="TimeMicrosecondValue"/> value to cast
        /// </param>
        /// <returns>
        /// The corresponding <see cref="DimValue"/> value
        /// </returns>
        public static implicit operator DimValue(
            TimeMicrosecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Casts a <see cref="DimValue"/> to a <see cref="TimeMicrosecondValue"/> structure.
        /// </summary>
        /// <param name="value">
        /// The <see cref="DimValue"/> value to cast.
        /// </param>
        /// <returns>
        /// The corresponding <see cref="TimeMicrosecondValue"/> value.
        /// </returns>
        /// <exception cref="InvalidCastException">
        /// If a conversion from the given value's dimension is not supported.
        /// </exception>
        public static explicit operator TimeMicrosecondValue(
            DimValue value)
        {
            // Only the dimension is checked here. Any time unit is accepted and rescaled below, so
            // a DimValue of 2 seconds becomes 2,000,000 microseconds, while values of other
            // dimensions are rejected.
            if (value.DimUnit.Dimension != Dimension.Time)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Time));
            }

            // The stored number is always in microseconds because Unit is fixed, so the source
            // unit must be converted away here.
            return new TimeMicrosecondValue(value.ConvertTo((DimUnitId) TimeUnit.Microsecond).Value);
        }

        /// <summary>
        /// Casts a <see cref="TimeMicrosecondValue"/> to a <see cref="TimeValue"/> structure.
        /// </summary>
        /// <param name="value">
        /// The <see cref="TimeMicrosecondValue"/> value to cast.
        /// </param>
        /// <returns>
        /// The corresponding <see cref="TimeValue"/> value
        /// </returns>
        public static implicit operator TimeValue(
            TimeMicrosecondValue value)
        {
            // This converts nothing. The TimeValue carries the microsecond unit along with the
            // number.
            return new TimeValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Casts a <see cref="TimeValue"/> to a <see cref="TimeMicrosecondValue"/> structure.
        /// </summary>
        /// <param name="value">
        /// The <see cref="TimeValue"/> value to cast.
        /// </param>
        /// <returns>
        /// The corresponding <see cref="TimeMicrosecondValue"/> value.
        /// </returns>
        public static implicit operator TimeMicrosecondValue(
            TimeValue value)
        {
           // The conversion is needed because a TimeValue can be in any time unit. For example,
           // 1.5 ms arrives as 1500 µs.
           return new TimeMicrosecondValue(value.ConvertTo(TimeUnit.Microsecond).Value);
        }

        /// <summary>
        /// Casts a <see cref="TimeMicrosecondValue"/> to a <see cref="double"/> structure.
        /// </summary>
        /// <param name="value">
        /// The <see cref="TimeMicrosecondValue"/> value to cast.
        /// </param>
        /// <returns>
        /// The <see cref="double"/> value.
        /// </returns>
        /// <remarks>
        /// The function returns the value associated with this structure.
        /// </remarks>
        public static implicit operator double(
            TimeMicrosecondValue value)
        {
            // The raw microsecond number is returned, and the unit is lost.
            return value.Value;
        }

        /// <summary>
        /// Casts a <see cref="double"/> to a <see cref="TimeMicrosecondValue"/> structure.
        /// </summary>
        /// <param name="value">
        /// The <see cref="double"/> value to cast.
        /// </param>
        /// <returns>
        /// The corresponding <see cref="TimeMicrosecondValue"/> value.
        /// </returns>
        /// <remarks>
        /// The function returns a value of <see cref="TimeMicrosecondValue"/> containing the same value as the given value parameter.
        /// </remarks>
        public static implicit operator TimeMicrosecondValue(
            double value)
        {
            // A bare double is taken to be in microseconds with no conversion. For example, 3.0
            // becomes 3 µs.
            return new TimeMicrosecondValue(value);
        }

        /// <summary>
        /// Equality operator for <see cref="TimeMicrosecondValue"/> values.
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
            TimeMicrosecondValue left,
            TimeMicrosecondValue right)
        {
            // Comparison is delegated to DimValue. Both sides are in microseconds, so the numbers
            // decide under DimValue's rules.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        /// Inequality operator for <see cref="TimeMicrosecondValue"/> values.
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
            TimeMicrosecondValue left,
            TimeMicrosecondValue right)
        {
            // This defers to DimValue, so it stays consistent with == and Equals.
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>
        /// <i>Less than</i> operator for <see cref="TimeMicrosecondValue"/> values.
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
            TimeMicrosecondValue left,
            TimeMicrosecondValue right)
        {
            // All ordering operators defer to DimValue, so CompareTo, which uses them, gives the
            // same order.
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        /// <i>Less than or equal</i> operator for <see cref="TimeMicrosecondValue"/> values.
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
            TimeMicrosecondValue left,
            TimeMicrosecondValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        /// <i>Greater than</i> operator for <see cref="TimeMicrosecondValue"/> values.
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
            TimeMicrosecondValue left,
            TimeMicrosecondValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        /// <i>Greater than or equal</i> operator for <see cref="TimeMicrosecondValue"/> values.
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
            TimeMicrosecondValue left,
            TimeMicrosecondValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Unary negation operator for <see cref="TimeMicrosecondValue"/> values.
        /// </summary>
        /// <param name="dv">Right operand.</param>
        /// <returns>
        /// The negated value in the same unit of measurement.
        /// </returns>
        public static TimeMicrosecondValue operator -(
            TimeMicrosecondValue dv)
        {
            // Negation needs no unit handling. For example, 5 µs becomes -5 µs.
            return new TimeMicrosecondValue(-dv.Value);
        }

        /// <summary>
        /// Binary addition operator for <see cref="TimeMicrosecondValue"/> values.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>
        /// Sum of given values. The unit of measurement will be the same as that of the first (left) value parameter.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// If addition or conversion of one of the two values to a common unit of measurement is not supported.
        /// </exception>
        public static TimeMicrosecondValue operator +(
            TimeMicrosecondValue left,
            TimeMicrosecondValue right)
        {
            // The sum is worked out in DimValue and cast back to microseconds. For example, 2 µs +
            // 3 µs gives 5 µs.
            return (TimeMicrosecondValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Binary subtraction operator for <see cref="TimeMicrosecondValue"/> values.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>
        /// Difference of given values. The unit of measurement will be the same as that of the first (left) value parameter.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// If subtraction or conversion of one of the two values to a common unit of measurement is not supported.
        /// </exception>
        public static TimeMicrosecondValue operator -(
            TimeMicrosecondValue left,
            TimeMicrosecondValue right)
        {
            // The difference goes through DimValue and comes back as microseconds through the
            // checked explicit cast.
            return (TimeMicrosecondValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Binary multiplication operator for <see cref="TimeMicrosecondValue"/> and <see cref="double"/> values.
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
        public static TimeMicrosecondValue operator *(
            TimeMicrosecondValue left,
            double right)
        {
            // Scaling keeps the unit. For example, 4 µs * 2.5 gives 10 µs.
            return new TimeMicrosecondValue(left.Value*right);
        }

        /// <summary>
        /// Binary multiplication operator for <see cref="double"/> and <see cref="TimeMicrosecondValue"/> values.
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
        public static TimeMicrosecondValue operator *(
            double left,
            TimeMicrosecondValue right)
        {
            // This is the same as the operator above with the operands swapped, so the result is
            // in microseconds.
            return new TimeMicrosecondValue(left*right.Value);
        }

        /// <summary>
        /// Binary multiplication operator for <see cref="TimeMicrosecondValue"/> and <see cref="DimValue"/> values.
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
            TimeMicrosecondValue left,
            DimValue right)
        {
            // The result's dimension can change, so it stays a general DimValue.
            return (DimValue) left*right;
        }

        /// <summary>
        /// Division operator for <see cref="TimeMicrosecondValue"/>.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>
        /// Quotient of given values. The unit of measurement will be the same as that of the first (left) value parameter.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Thrown when a compatible common unit of measurement cannot be applied.
        /// </exception>
        public static TimeMicrosecondValue operator /(
            TimeMicrosecondValue left,
            double right)
        {
            // Division by zero follows double rules and yields infinity or NaN here rather than
            // throwing. For example, 10 µs / 4 gives 2.5 µs.
            var l = new DimValue(left.Value/right, (DimUnitId) left.Unit);

            // The explicit cast checks the dimension, which is always time here, and returns
            // microseconds.
            return (TimeMicrosecondValue) l;
        }

        /// <summary>
        /// Division operator for <see cref="double"/> and <see cref="TimeMicrosecondValue"/> values.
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
            TimeMicrosecondValue right)
        {
            // A plain number over a time gives inverse time. For example, 1 / 4 µs gives 0.25 per
            // microsecond. For that reason the result is a DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/right;
        }

        /// <summary>
        /// Division operator for <see cref="TimeMicrosecondValue"/> and <see cref="DimValue"/> values.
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
            TimeMicrosecondValue left,
            DimValue right)
        {
            // The quotient's dimension depends on the right operand, so it is not cast back.
            return (DimValue) left/right;
        }

        /// <summary>
        /// Tries to parse a string as a value, using the the default unit of measurement if no unit is found in the string.
        /// </summary>
        /// <param name="s">String value to parse.
        /// </param>
        /// <param name="dv">The parsed value, if parsing was successful, otherwise <c>default(<typeparamref name="TimeMicrosecondValue"/>)</c>.
        /// </param>
        /// <returns>
        /// <c>true</c> if parsing was successful, otherwise <c>false</c>.
        /// </returns>
        public static bool TryParse(
            string s,
            out TimeMicrosecondValue dv)
        {
            DimValue v;

            // Microseconds is used as the default unit, so "5" parses as 5 µs, while an explicit
            // unit in the text is kept until the cast.
            var b = DimValue.TryParse(s, TimeMicrosecondUnit.Instance.Id, out v);

            if (b)
            {
                // The cast rescales to microseconds. For example, text giving 2 ms yields 2000 µs.
                // The cast throws InvalidCastException for values that are not times.
                dv = (TimeMicrosecondValue) v;
                return b;
            }

            // On failure the out value is set to 0 µs, so the return value is the only sign of
            // failure.
            dv = default(TimeMicrosecondValue);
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
        /// <param name="dv">The parsed value or default(TimeMicrosecondValue) (if parsing succeeded or not).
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
            out TimeMicrosecondValue dv)
        {
            DimValue v;

            // This works like the overload above, but the culture and preferences are passed to
            // the parser. Microseconds stays the default unit.
            var b = DimValue.TryParse(s, provider, preferences, TimeMicrosecondUnit.Instance.Id, out v);

            if (b)
            {
                // The cast converts any parsed time unit into microseconds and rejects any other
                // dimension.
                dv = (TimeMicrosecondValue) v;
                return b;
            }

            // A failed parse leaves 0 µs, which cannot be told apart from a parsed zero without
            // the return value.
            dv = default(TimeMicrosecondValue);
            return b;
        }

        /// <summary>
        /// Creates a <see cref="TimeMicrosecondValue"/> value object from a string.
        /// </summary>
        /// <param name="s">String value to convert, using the default unit of measurement if no unit is found in the string.</param>
        /// <returns>
        /// A new <see cref="TimeMicrosecondValue"/> instance. If the string contains no unit, the default unit of measurement is applied.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// If s is <c>null</c> or <see cref="String.Empty"/>.
        /// </exception>
        /// <exception cref="FormatException">
        /// If s has incorrect format.
        /// </exception>
        public static TimeMicrosecondValue Parse(
            string s)
        {
            // The default unit is microseconds. The cast converts an explicit time unit and throws
            // for other dimensions.
            return (TimeMicrosecondValue) DimValue.Parse(s, TimeMicrosecondUnit.Instance.Id);
        }

        /// <summary>
        /// Creates a <see cref="TimeMicrosecondValue"/> value object from a string.
        /// </summary>
        /// <param name="s">String value to convert, using the default unit of measurement if no unit is found in the string.</param>
        /// <param name="provider">An object that supplies culture-specific information about the format of s.</param>
        /// <param name="preferences">User-preferences object. Usually should be taken from entities handling 
        /// this property value, e.g. document, which provides actual user preferences.
        /// <para></para><para></para>
        /// Current value of <see cref="T:PreferenceUtilities"/>.<see cref="P:PreferenceUtilities.CurrentDimensionalPreferences"/> 
        /// property can also be passed.
        /// </param>
        /// <returns>A new <see cref="TimeMicrosecondValue"/> instance. If the value has no unit, the default unit of measurement is applied.</returns>
        /// <exception cref="ArgumentException">If s is <c>null</c> or <see cref="String.Empty"/>.</exception>
        /// <exception cref="FormatException">If s has incorrect format.</exception>
        public static TimeMicrosecondValue Parse(
            string s,
            IFormatProvider provider,
            IDimPreferences preferences = null)
        {
            // This is the same as the plain Parse, but culture-aware. A null preferences argument
            // is passed through unchanged.
            return (TimeMicrosecondValue) DimValue.Parse(s, TimeMicrosecondUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Creates a new <see cref="TimeMicrosecondValue"/> instance from the given parameter.
        /// </summary>
        /// <param name="value">The value for the property <see cref="Value"/>.</param>
        public TimeMicrosecondValue(
            double value) : this()
        {
            // Value is the only state, and it is always read as microseconds.
            Value = value;
        }

        /// <summary>
        /// Creates a new <see cref="TimeMicrosecondValue"/> instance from the given string.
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
        public TimeMicrosecondValue(
            string s,
            IFormatProvider provider = null,
            IDimPreferences preferences = null) : this()
        {
            var dv = DimValue.Parse(s, (DimUnitId)TimeUnit.Microsecond, provider, preferences);
            // Any parsed time unit is rescaled into microseconds before it is stored.
            Value = dv.ConvertTo((DimUnitId) TimeUnit.Microsecond).Value;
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
            // The unit is constant and not stored, so a default-initialized struct is 0 µs.
            get { return TimeUnit.Microsecond; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit is looked up in the shared repository on every access.
            get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
        }

        /// <summary>
        /// Calculates the absolute value.
        /// </summary>
        /// <returns>
        /// A new <see cref="TimeMicrosecondValue"/> containing the absolute value <see cref="Value"/> with the unit of measurement <see cref="Unit"/>.
        /// </returns>
        public TimeMicrosecondValue Abs()
        {
            // The unit is fixed, so only the magnitude changes.
            return new TimeMicrosecondValue(Math.Abs(Value));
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
            var du = ((IDimValue) this).DimUnit;

            // The standard flag comes from the repository's unit entry.
            if (du.IsStandard)
            {
                // If microseconds is registered as standard, the value is returned unchanged as a
                // TimeValue in microseconds.
                return this;
            }

            // Otherwise the value is converted to seconds. For example, 2,500,000 µs becomes 2.5
            // s.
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
            // The check always starts from microseconds, the only unit this type holds.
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
            // be a TimeMicrosecondValue.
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
            // This always returns this instance in microseconds. No friendlier unit is chosen.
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
            // throwing.
            if (!(other is IDimValue))
            {
                return 0;
            }

            // Wrapping the other value as a DimValue lets a value in any time unit be compared
            // through the operators below.
            var val = new DimValue((IDimValue)other);

            // The other value is converted implicitly, so the DimValue operators align the units.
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
		/// <seealso cref="operator ==(TimeMicrosecondValue, TimeMicrosecondValue)"/>
		/// <seealso cref="operator &lt;(TimeMicrosecondValue, TimeMicrosecondValue)"/>
		/// <seealso cref="operator &lt;=(TimeMicrosecondValue, TimeMicrosecondValue)"/>
		/// <seealso cref="operator &gt;(TimeMicrosecondValue, TimeMicrosecondValue)"/>
		/// <seealso cref="operator &gt;=(TimeMicrosecondValue, TimeMicrosecondValue)"/>
        public override bool Equals(object obj)
        {
            // Equality is delegated to DimValue so that it agrees with GetHashCode.
            return ((DimValue) this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
		/// <seealso cref="CompareTo"/>
		/// <seealso cref="Equals(object)"/>
		/// <seealso cref="operator ==(TimeMicrosecondValue, TimeMicrosecondValue)"/>
		/// <seealso cref="operator &lt;(TimeMicrosecondValue, TimeMicrosecondValue)"/>
		/// <seealso cref="operator &lt;=(TimeMicrosecondValue, TimeMicrosecondValue)"/>
		/// <seealso cref="operator &gt;(TimeMicrosecondValue, TimeMicrosecondValue)"/>
		/// <seealso cref="operator &gt;=(TimeMicrosecondValue, TimeMicrosecondValue)"/>
		/// <seealso cref="Equals(object)"/>
        public override int GetHashCode()
        {
            // This uses the same DimValue conversion as Equals, so equal values hash alike.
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

        /// <summary>
        /// Conversions to primitives other than double are not supported, so each throws.
        /// </summary>
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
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
            // This is the raw microsecond number, with no conversion, which matches the implicit
            // double cast.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The exact known types are checked before the general repository lookup below.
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

			// The value is returned boxed as a DimValue rather than as this struct.
			if (conversionType == typeof(IDimValue))
			{
				return (DimValue)this;
			}

			// This handles any value type registered for a time unit. The dimension check keeps
			// unrelated types out.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.Time)
            {
                // The target type needs a constructor that takes a double. The value is converted
                // first. For example, 2500 µs gives 2.5 for a milliseconds type.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }

            // Types that are neither listed nor registered as time fall through to this.
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// The value is serialized as invariant text named "Value", so the data contract does not
        /// depend on the current culture.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // The as-is invariant string keeps every digit for a round trip.
                return ToInvariantAsIsString();
            }
            set
            {
                // Invariant culture and null preferences make reading independent of the reader's
                // settings. Any time unit is accepted.
                var dv = DimValue.Parse(value, Dimension.Time, CultureInfo.InvariantCulture, null);
                // Stored text in another time unit is rescaled on load. For example, text giving
                // 0.25 ms becomes 250 µs.
                Value = dv.ConvertTo((DimUnitId) TimeUnit.Microsecond).Value;
            }
        }

    }

}
