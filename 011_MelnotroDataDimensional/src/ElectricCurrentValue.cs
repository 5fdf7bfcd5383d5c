using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A dimensional value, which combines a double value with an Electric Current unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricCurrentValueTypeConverter))]
    public struct ElectricCurrentValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicitly casts a <see cref="ElectricCurrentValue"/> to a <see cref="DimValue"/> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>A <see cref="DimValue"/> with the same value information and electric Current unit. The returned value can be compared to any other <see cref="DimValue"/>.</returns>
        public static implicit operator DimValue(ElectricCurrentValue value)
            => new DimValue(value.Value, (DimUnitId) value.Unit);

        /// <summary>
        /// Explicitly casts a <see cref="DimValue"/> with an electric Current unit to a <see cref="ElectricCurrentValue"/> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>A typed wrapper around the value and unit information stored in the dimensional value.</returns>
        /// <exception cref="System.InvalidCastException">The dimensional value's unit is not an electric Current unit.</exception>
        public static explicit operator ElectricCurrentValue(DimValue value)
        {
            // Only the dimension is checked, so any electric current unit passes through unchanged
            // and the value is not converted here.
            if (value.DimUnit.Dimension != Dimension.ElectricCurrent)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCurrent));
            // The unit id is cast straight to the enum, which assumes the enum members share their
            // numbers with the unit ids of this dimension.
            return new ElectricCurrentValue(value.Value, (ElectricCurrentUnit) value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Compares this <see cref="ElectricCurrentValue"/> to another one.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>true, if the values are equal; false, otherwise.</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1",
            Justification = "False positive: left and right are always non-null.")]
        public static bool operator ==(ElectricCurrentValue left, ElectricCurrentValue right) => (DimValue) left == right;

        /// <summary>
        /// Compares this <see cref="ElectricCurrentValue"/> to another one.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>false, if the values are equal; true, otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1",
            Justification = "False positive: left and right are always non-null.")]
        public static bool operator !=(ElectricCurrentValue left, ElectricCurrentValue right) => (DimValue) left != right;

        /// <summary>
        /// Performs a less-than comparison of two <see cref="ElectricCurrentValue"/> values.
        /// </summary>
        /// <param name="left">The value left.</param>
        /// <param name="right">The value right.</param>
        /// <returns>true, if left &lt; right, false, otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public static bool operator <(ElectricCurrentValue left, ElectricCurrentValue right) => (DimValue) left < right;

        /// <summary>
        /// Performs a "less-than or equal" comparison of two <see cref="ElectricCurrentValue"/> values.
        /// </summary>
        /// <param name="left">The value left.</param>
        /// <param name="right">The value right.</param>
        /// <returns>true, if left &lt;= right, false, otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public static bool operator <=(ElectricCurrentValue left, ElectricCurrentValue right) => (DimValue) left <= right;

        /// <summary>
        /// Performs a greater-than comparison of two <see cref="ElectricCurrentValue"/> values.
        /// </summary>
        /// <param name="left">The value left.</param>
        /// <param name="right">The value right.</param>
        /// <returns>true, if left > right, false, otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public static bool operator >(ElectricCurrentValue left, ElectricCurrentValue right) => (DimValue) left > right;

        /// <summary>
        /// Performs a "greater-than or equal" comparison of two <see cref="ElectricCurrentValue"/> values.
        /// </summary>
        /// <param name="left">The value left.</param>
        /// <param name="right">The value right.</param>
        /// <returns>true, if left >= right, false, otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public static bool operator >=(ElectricCurrentValue left, ElectricCurrentValue right) => (DimValue) left >= right;

        /// <summary>
        /// Returns a negated copy of the passed <see cref="ElectricCurrentValue"/> operand.
        /// </summary>
        /// <param name="dv">dv.</param>
        /// <returns>ElectricCurrentValue.</returns>
        public static ElectricCurrentValue operator -(ElectricCurrentValue dv) => new ElectricCurrentValue(-dv.Value, dv.Unit);

        /// <summary>
        /// Adds two <see cref="ElectricCurrentValue"/> values.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The sum in the left values unit.</returns>
        public static ElectricCurrentValue operator +(ElectricCurrentValue left, ElectricCurrentValue right) => (ElectricCurrentValue) ((DimValue) left + (DimValue) right);

        /// <summary>
        /// Subtracts two <see cref="ElectricCurrentValue"/> values.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The difference in the left values unit.</returns>
        public static ElectricCurrentValue operator -(ElectricCurrentValue left, ElectricCurrentValue right) => (ElectricCurrentValue) ((DimValue) left - (DimValue) right);

        /// <summary>
        /// Multiplies the specified <see cref="ElectricCurrentValue"/> and a double.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A new <see cref="ElectricCurrentValue"/> with the same unit, but a multiplied value.</returns>
        public static ElectricCurrentValue operator *(ElectricCurrentValue left, double right) => new ElectricCurrentValue(left.Value * right, left.Unit);

        /// <summary>
        /// Multiplies the specified double and an <see cref="ElectricCurrentValue"/>.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A new <see cref="ElectricCurrentValue"/> with the same unit, but a multiplied value.</returns>
        public static ElectricCurrentValue operator *(double left, ElectricCurrentValue right) => new ElectricCurrentValue(left * right.Value, right.Unit);

        /// <summary>
        /// Multiplies one <see cref="ElectricCurrentValue" /> by a dimensional value.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>The resulting dimensional value with units based on the multiplication of the given values. This derived unit may not exist yet.</returns>
        public static DimValue operator *(ElectricCurrentValue left, DimValue right) => (DimValue) left * right;

        /// <summary>
        /// Divides a <see cref="ElectricCurrentValue"/> by a double.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A new <see cref="ElectricCurrentValue"/> with the same unit, but a divided value.</returns>
        public static ElectricCurrentValue operator /(ElectricCurrentValue left, double right)
            => (ElectricCurrentValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);

        /// <summary>
        /// Divides a double by a <see cref="ElectricCurrentValue"/>.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A dimensional value with the quotient of both operands.</returns>
        public static DimValue operator /(double left, ElectricCurrentValue right)
            => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;

        /// <summary>
        /// Divides one <see cref="ElectricCurrentValue" /> by another dimensional value.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>The resulting dimensional value with units based on the division of the given values. This derived unit may not exist yet.</returns>
        public static DimValue operator /(ElectricCurrentValue left, DimValue right) => (DimValue) left / right;

        /// <summary>
        /// Tries to parse the input string as a <see cref="ElectricCurrentValue"/>. See remarks on how the unit string is used.
        /// </summary>
        /// <param name="s">The input string. This has to conform to the format: [value] [UoM]. The UoM may be an explicit UoM, or a plain UoM string. If the latter is used, the unit string will be parsed using a simple string parsing algorithm based on parsing preferences provided in <see cref="IDimPreferences"/> and the current culture.</param>
        /// <param name="dv">The <see cref="ElectricCurrentValue"/>. This value will be the default value when the operation returns false.</param>
        /// <returns>True if the string was parsed successfully, false otherwise.</returns>
        /// <exception cref="System.FormatException">The input string is not in the correct format.</exception>
        /// <exception cref="System.ArgumentException">The input string has invalid format, or its unit string contains  invalid characters.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">The input string is too long.</exception>
        public static bool TryParse(string s, out ElectricCurrentValue dv)
        {
            // Passing the dimension restricts the unit string to electric current units; a unit of
            // another dimension makes the parse fail rather than the cast below throw.
            bool result = DimValue.TryParse(s, Dimension.ElectricCurrent, out DimValue value);
            if (result)
            {
                // This cast cannot throw here, because the dimension was already enforced by the
                // parse.
                dv = (ElectricCurrentValue) value;
                return result;
            }
            // On failure the out value is the default struct, which is zero in whatever unit the
            // enum's zero member is, not necessarily Zero in amperes.
            dv = default;
            return result;
        }

        /// <summary>
        /// Tries to parse the input string as a <see cref="ElectricCurrentValue"/> with the given unit.
        /// </summary>
        /// <param name="s">The input string. If a unit is included, checks whether it matches the given unit.</param>
        /// <param name="unit">The unit to use when parsing the string, if the string does not contain a unit.</param>
        /// <param name="dv">The <see cref="ElectricCurrentValue"/>. This value will be the default value when the operation returns false.</param>
        /// <returns>True if the string was parsed successfully, false otherwise.</returns>
        public static bool TryParse(string s, ElectricCurrentUnit unit, out ElectricCurrentValue dv)
        {
            // The given unit supplies the dimension as well as the fallback unit, so a string that
            // names a different unit of the same dimension keeps its own unit.
            bool result = DimValue.TryParse(s, (DimUnitId) unit, out DimValue value);
            if (result)
            {
                // The result keeps the parsed unit; nothing here converts it to the fallback unit.
                dv = (ElectricCurrentValue) value;
                return result;
            }
            // Default rather than Zero, matching the other overloads of this type; callers should
            // check the return value before using dv.
            dv = default;
            return result;
        }

        /// <summary>
        /// Tries to parse the input string as a <see cref="ElectricCurrentValue"/> with a custom provider and preferences.
        /// Overridden parsing in the input string is possible in the same way as with <see cref="DimValue.TryParse(string, IFormatProvider, IDimPreferences, Dimension, out DimValue)"/>.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <param name="provider">The provider that is used to parse the number and unit information. If not given, the current culture is used.</param>
        /// <param name="preferences">The preferences used when parsing the unit strings. If not given, the default preferences are used to parse the unit.</param>
        /// <param name="dv">The <see cref="ElectricCurrentValue"/>. This value will be the default value when the operation returns false.</param>
        /// <returns>True if the string was parsed successfully, false otherwise.</returns>
        /// <exception cref="System.FormatException">The input string is not in the correct format.</exception>
        /// <exception cref="System.ArgumentException">The input string has invalid format, or its unit string contains  invalid characters.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">The input string is too long.</exception>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCurrentValue dv)
        {
            // A null provider or null preferences is handed on as is; the parser decides on the
            // current culture and default preferences.
            var result = DimValue.TryParse(s, provider, preferences, Dimension.ElectricCurrent, out DimValue value);
            if (result)
            {
                // Safe to cast, since the parse was bound to the electric current dimension.
                dv = (ElectricCurrentValue) value;
                return result;
            }
            // The out value is the default struct whenever the parse returns false.
            dv = default;
            return result;
        }

        /// <summary>
        /// Tries to parse the input string as a <see cref="ElectricCurrentValue"/> with a custom provider and preferences.
        /// Overridden parsing in the input string is possible in the same way as with <see cref="DimValue.TryParse(string, IFormatProvider, IDimPreferences, Dimension, out DimValue)"/>.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <param name="provider">The provider that is used to parse the number and unit information. If not given, the current culture is used.</param>
        /// <param name="preferences">The preferences used when parsing the unit strings. If not given, the default preferences are used to parse the unit.</param>
        /// <param name="unit">The unit that is used, if no unit is given in the parsed string.</param>
        /// <param name="dv">The <see cref="ElectricCurrentValue"/>. This value will be the default value when the operation returns false.</param>
        /// <returns>True if the string was parsed successfully, false otherwise.</returns>
        /// <exception cref="System.FormatException">The input string is not in the correct format.</exception>
        /// <exception cref="System.ArgumentException">The input string has invalid format, or its unit string contains  invalid characters.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">The input string is too long.</exception>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, ElectricCurrentUnit unit, out ElectricCurrentValue dv)
        {
            // The fallback unit is turned into a dimensional unit id so the parser can both check
            // the dimension and fill in a missing unit.
            var result = DimValue.TryParse(s, provider, preferences, (DimUnitId) unit, out DimValue value);
            if (result)
            {
                // The parsed unit is kept even if it differs from the fallback unit.
                dv = (ElectricCurrentValue) value;
                return result;
            }
            // The out value is the default struct whenever the parse returns false.
            dv = default;
            return result;
        }

        /// <summary>
        /// Converts the string representation to a <see cref="ElectricCurrentValue"/>. See the remarks section to learn about how the unit string is parsed.
        /// </summary>
        /// <param name="s">The string to parse. This has to conform to the format: [value] [UoM]. The UoM may be an explicit UoM, or a plain UoM string. If the latter is used, the unit string will be parsed using the preferences provided in <see cref="IDimPreferences"/> and the current culture.</param>
        /// <exception cref="System.FormatException">The input string is not in the correct format.</exception>
        /// <exception cref="System.ArgumentException">The input string has invalid format, or its unit string contains  invalid characters.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">The input string is too long.</exception>
        /// <returns>A <see cref="ElectricCurrentValue"/> that contains the value that was parsed.</returns>
        public static ElectricCurrentValue Parse(string s)
            => (ElectricCurrentValue) DimValue.Parse(s, Dimension.ElectricCurrent);

        /// <summary>
        /// Converts the provided input string to a <see cref="ElectricCurrentValue"/> with the given unit.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="unit">The unit to assume, if the input string does not contain a unit explicitly.</param>
        /// <returns>A <see cref="ElectricCurrentValue"/> that contains the parsed value.</returns>
        public static ElectricCurrentValue Parse(string s, ElectricCurrentUnit unit)
            => (ElectricCurrentValue) DimValue.Parse(s, (DimUnitId) unit);

        /// <summary>
        /// Converts the provided string to a <see cref="ElectricCurrentValue"/> with a custom provider and preferences.
        /// </summary>
        /// <param name="s">The input string.</param>
        /// <param name="provider">The provider, i.e. language and format rules to be used. This
        /// describes how numbers are written in this language.</param>
        /// <param name="preferences">The preferences to be used when parsing the unit part.</param>
        /// <returns>The converted parameter <paramref name="s">.</paramref></returns>
        public static ElectricCurrentValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
            => (ElectricCurrentValue) DimValue.Parse(s, Dimension.ElectricCurrent, provider, preferences);

        /// <summary>
        /// Converts the provided string to a <see cref="ElectricCurrentValue"/> with a custom provider and preferences.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="unit">The unit to use if none was explicitly provided in the string.</param>
        /// <param name="provider">The provider that contains localized information.</param>
        /// <param name="preferences">The default unit preferences.</param>
        /// <returns>A <see cref="ElectricCurrentValue"/> that carries the value and unit.</returns>
        public static ElectricCurrentValue Parse(string s, ElectricCurrentUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
            => (ElectricCurrentValue) DimValue.Parse(s, (DimUnitId) unit, provider, preferences);

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricCurrentValue" /> struct.
        /// All properties are initialized to the values provided in the arguments.
        /// </summary>
        /// <param name="value">The value in the given unit.</param>
        /// <param name="unit">Reference <see cref="ElectricCurrentUnit" /> for this particular value.</param>
        public ElectricCurrentValue(double value, ElectricCurrentUnit unit)
        {
            // Both properties must be assigned before the constructor returns, as the struct rule
            // requires.
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricCurrentValue" /> struct from a string.
        /// </summary>
        /// <param name="s">The string must be parsable into a double and unit.</param>
        /// <param name="provider">Optional provider with parsing information, i.e. the language and number formatting rules.</param>
        /// <param name="preferences">Optional preferences for unit parsing.</param>
        public ElectricCurrentValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parse throws on bad input instead of returning false, so this constructor fails the
            // same way Parse does.
            var value = DimValue.Parse(s, Dimension.ElectricCurrent, provider, preferences);
            // The number and unit are copied as parsed, with no conversion, so "5 mA" stays in
            // milliamperes.
            Value = value.Value;
            // The same enum-to-unit-id correspondence as the explicit cast is relied on here.
            Unit = (ElectricCurrentUnit) value.DimUnitId.UnitId;
        }

        /// <summary>
        ///     Gets or sets the value of the Electric Current in the given unit.
        /// </summary>
        /// <value>The value.</value>
        public double Value { get; set; }

        /// <summary>
        ///     Gets or sets the unit for this Electric Current value.
        /// </summary>
        /// <value>The unit.</value>
        public ElectricCurrentUnit Unit { get; set; }

        /// <summary>
        /// Gets the dimensional unit identifier for the units of this value.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        /// <summary>
        /// Gets the dimensional unit for this value.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        /// <summary>
        /// Returns a new <see cref="ElectricCurrentValue"/> with the absolute value of the original.
        /// </summary>
        /// <returns>If Value is positive, or unsigned, than this operation returns a new <see cref="ElectricCurrentValue"/> with the same value information. Otherwise, a reverse value is returned.</returns>
        public ElectricCurrentValue Abs() => new ElectricCurrentValue(Math.Abs(Value), Unit);

        /// <summary>
        /// Converts to standard unit.
        /// </summary>
        /// <returns>ElectricCurrentValue.</returns>
        public ElectricCurrentValue ToStandardUnit()
        {
            // A value already in the standard unit is returned as is, which skips a conversion and
            // any rounding it might bring.
            if (((IDimValue) this).DimUnit.IsStandard)
                return this;
            // Ampere is used as the target, so this relies on Ampere being the standard unit of
            // this dimension.
            return (ElectricCurrentValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) ElectricCurrentUnit.Ampere);
        }

        /// <summary>
        /// Converts this value to another Electric Current unit.
        /// </summary>
        /// <param name="unit">The unit to which to convert this value.</param>
        /// <returns>The converted value.</returns>
        public ElectricCurrentValue ConvertTo(ElectricCurrentUnit unit) => (ElectricCurrentValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) unit);

        /// <summary>
        /// Determines whether conversion to a given unit is possible.
        /// </summary>
        /// <param name="dimUnitId">Id of the dim unit.</param>
        /// <returns><c>true</c> if this instance can convert to the specified metric unit; otherwise, <c>false</c>.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);

        /// <summary>
        /// Converts this value to another unit.
        /// </summary>
        /// <param name="dimUnitId">New unit to convert to.</param>
        /// <returns>The converted value.</returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue) this, dimUnitId);

        /// <summary>
        /// The converter may pick any unit of the dimension; the result is returned as IDimValue,
        /// not as this struct.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
            => DimUnitConverter.AutoSelectUnit((DimValue) this, preferredSystem);

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates
        /// whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="other">Another object to compare to.</param>
        /// <returns>A value that indicates the relative order of the objects being compared. The return value has the
        /// following meanings: Value Meaning Less than zero - This instance precedes <paramref name="other" /> in the
        /// sort order.  Zero - This instance occurs in the same position in the sort order as <paramref name="other" />.
        /// Greater than zero - This instance follows <paramref name="other" /> in the sort order.</returns>
        public int CompareTo(object other)
        {
            // Anything that is not a dimensional value, including null, compares as equal, so
            // sorting mixed objects puts them in no defined order.
            if (!(other is IDimValue))
                return 0;
            // Wrapping the other value as a DimValue lets values in different units, or typed by
            // another struct, be compared by magnitude.
            var value = new DimValue((IDimValue) other);
            // Both checks are needed: with NaN, or with units that the comparison cannot order,
            // neither holds and 0 is returned.
            if ((DimValue) this < value)
                return -1;
            if ((DimValue) this > value)
                return 1;
            return 0;
        }

        /// <summary>
        /// Returns a value indicating whether the current instance is equal to the specified object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>true if <paramref name="obj" /> equals the current instance;
        /// otherwise, false.</returns>
        public override bool Equals(object obj)
            => ((DimValue) this).Equals(obj);

        /// <summary>
        /// Gets a hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
            => ((DimValue) this).GetHashCode();

        /// <summary>
        ///     Returns a string representing the value with its unit.
        /// </summary>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
            => ((DimValue) this).ToString();

        /// <summary>
        ///     Returns a string representing the value with a custom provider and preferences.
        ///     Uses the current unit.
        /// </summary>
        /// <param name="provider">The provider that influences the output in terms of language and number format.</param>
        /// <param name="preferences">The preferences to use on unit formatting.</param>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
            => ((DimValue) this).ToString(provider, preferences, false);

        /// <summary>
        ///     Returns a string representing the value. Uses the unit that was used when creating
        ///     this object.
        /// </summary>
        /// <param name="format">
        ///     A standard or custom number format string.
        /// </param>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public string ToString(string format)
            => ((DimValue) this).ToString(format, false);

        /// <summary>
        ///     Returns a string representing the value. Uses the unit that was used when creating
        ///     this object.
        /// </summary>
        /// <param name="format">
        ///     A standard or custom number format string.
        /// </param>
        /// <param name="provider">The provider that influences the output in terms of language and number format.</param>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public string ToString(string format, IFormatProvider provider)
            => ((DimValue) this).ToString(format, provider);

        /// <summary>
        ///     Returns a string representing the value. Uses the unit that was used when creating
        ///     this object.
        /// </summary>
        /// <param name="format">
        ///     A standard or custom number format string.
        /// </param>
        /// <param name="provider">The provider.</param>
        /// <param name="preferences">The preferences used to format the unit.</param>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
            => ((DimValue) this).ToString(format, provider, preferences, false);

        /// <summary>
        ///     Returns a string that represents the current object, with the number part formatted
        ///     independently of the current culture.
        /// </summary>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        /// <remarks>
        ///     This method is mostly for serialization purposes. It does not consider the current thread culture
        ///     when formatting the value.
        /// </remarks>
        public string ToInvariantAsIsString()
            => ((DimValue) this).ToInvariantAsIsString();

        /// <summary>
        /// Object tells callers such as Convert.ChangeType to go through ToType instead of a
        /// primitive conversion.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
            => TypeCode.Object;

        bool IConvertible.ToBoolean(IFormatProvider provider)
            => throw new NotSupportedException();

        byte IConvertible.ToByte(IFormatProvider provider)
            => throw new NotSupportedException();

        char IConvertible.ToChar(IFormatProvider provider)
            => throw new NotSupportedException();

        DateTime IConvertible.ToDateTime(IFormatProvider provider)
            => throw new NotSupportedException();

        decimal IConvertible.ToDecimal(IFormatProvider provider)
            => throw new NotSupportedException();

        short IConvertible.ToInt16(IFormatProvider provider)
            => throw new NotSupportedException();

        int IConvertible.ToInt32(IFormatProvider provider)
            => throw new NotSupportedException();

        long IConvertible.ToInt64(IFormatProvider provider)
            => throw new NotSupportedException();

        sbyte IConvertible.ToSByte(IFormatProvider provider)
            => throw new NotSupportedException();

        float IConvertible.ToSingle(IFormatProvider provider)
            => throw new NotSupportedException();

        /// <summary>
        /// This goes to the provider overload with default preferences, so the unit is formatted as
        /// stored.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
            => ToString(provider);

        ushort IConvertible.ToUInt16(IFormatProvider provider)
            => throw new NotSupportedException();

        uint IConvertible.ToUInt32(IFormatProvider provider)
            => throw new NotSupportedException();

        ulong IConvertible.ToUInt64(IFormatProvider provider)
            => throw new NotSupportedException();

        /// <summary>
        /// Throws even though ToType below asks for it when the target is double, so converting to
        /// double fails here with NotSupportedException.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
            => throw new NotSupportedException();

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The struct itself is returned unchanged, with no unit conversion.
            if (conversionType == typeof(ElectricCurrentValue))
                return this;
            if (conversionType == typeof(double))
                return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue) this;
            // IDimValue is answered with a boxed DimValue, not with this struct, so the typed
            // wrapper is lost.
            if (conversionType == typeof(IDimValue))
                return (DimValue) this;
            // Any type registered for an electric current unit is built through a constructor that
            // takes one double, holding the value converted to that unit.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.ElectricCurrent)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue) this, unit.Id).Value);
            // All other targets, including plain numeric types, are refused.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets or sets the serialized form of this value, formatted with the invariant culture.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The value is written in its own unit with the invariant culture, so reading it back
            // works regardless of the thread culture.
            get => ToInvariantAsIsString();
            // This is the member the data contract serializer uses under the name Value; the
            // public properties are not data members.
            set
            {
                // Parsing is bound to this dimension, so a stored unit of another dimension throws
                // during deserialization.
                var parsed = DimValue.Parse(value, Dimension.ElectricCurrent, CultureInfo.InvariantCulture, null);
                // The unit is taken from the string, so a round trip keeps the original unit, for
                // example 5 mA stays 5 mA.
                Unit = (ElectricCurrentUnit) parsed.DimUnitId.UnitId;
                // Unit is set first and Value second; neither depends on the other, so the order
                // has no effect.
                Value = parsed.Value;
            }
        }

        /// <summary>
        /// A zero value in amperes.
        /// </summary>
        public static readonly ElectricCurrentValue Zero = new ElectricCurrentValue(0d, ElectricCurrentUnit.Ampere);
    }
}
