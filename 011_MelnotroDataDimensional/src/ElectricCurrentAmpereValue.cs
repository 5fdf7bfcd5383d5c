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
    /// A dimensional value, which combines a double value with the ampere unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricCurrentAmpereValueTypeConverter))]
    public struct ElectricCurrentAmpereValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicitly casts a <see cref="ElectricCurrentAmpereValue"/> to a <see cref="DimValue"/> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>A <see cref="DimValue"/> with the same value information and electric Current unit. The returned value can be compared to any other <see cref="DimValue"/>.</returns>
        public static implicit operator DimValue(ElectricCurrentAmpereValue value)
            => new DimValue(value.Value, (DimUnitId) value.Unit);

        /// <summary>
        /// Explicitly casts a <see cref="DimValue"/> with an electric Current unit to a <see cref="ElectricCurrentAmpereValue"/> struct.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>A typed wrapper around the value and unit information stored in the dimensional value.</returns>
        /// <exception cref="InvalidCastException">The dimensional value's unit is not an electric Current unit.</exception>
        public static explicit operator ElectricCurrentAmpereValue(DimValue value)
        {
            // Any electric current unit is accepted and converted; a unit from another dimension
            // throws.
            if (value.DimUnit.Dimension != Dimension.ElectricCurrent)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCurrent));
            // Only the ampere amount is kept, so 5 mA becomes 0.005 and the original unit is lost.
            return new ElectricCurrentAmpereValue(value.ConvertTo((DimUnitId) ElectricCurrentUnit.Ampere).Value);
        }

        /// <summary>
        /// Implicitly casts a <see cref="ElectricCurrentAmpereValue"/> to its corresponding <see cref="ElectricCurrentValue"/>. The returned value can be compared to any other <see cref="ElectricCurrentValue"/>.
        /// </summary>
        /// <param name="value">The <see cref="ElectricCurrentAmpereValue"/> value to convert.</param>
        /// <returns>The value in the <see cref="ElectricCurrentValue"/> representation.</returns>
        public static implicit operator ElectricCurrentValue(ElectricCurrentAmpereValue value) => new ElectricCurrentValue(value.Value, value.Unit);

        /// <summary>
        /// Implicitly casts a <see cref="ElectricCurrentValue"/> to its corresponding <see cref="ElectricCurrentAmpereValue"/>. The returned value can be compared to any other <see cref="ElectricCurrentAmpereValue"/>.
        /// </summary>
        /// <param name="value">The <see cref="ElectricCurrentValue"/> value to convert.</param>
        /// <returns>The value in the <see cref="ElectricCurrentAmpereValue"/> representation.</returns>
        public static implicit operator ElectricCurrentAmpereValue(ElectricCurrentValue value)
            => new ElectricCurrentAmpereValue(value.ConvertTo(ElectricCurrentUnit.Ampere).Value);

        /// <summary>
        /// Converts the <see cref="ElectricCurrentAmpereValue"/> to a double value.
        /// </summary>
        /// <param name="value">The value.</param>
        public static implicit operator double(ElectricCurrentAmpereValue value)
        {
            // The number is already in amperes, because this type holds only amperes.
            return value.Value;
        }

        /// <summary>
        /// Converts a double value to a <see cref="ElectricCurrentAmpereValue"/>.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as <see cref="ElectricCurrentAmpereValue"/> in amperes.</returns>
        public static implicit operator ElectricCurrentAmpereValue(double value)
        {
            // A bare double is read as amperes with no check, so 5 becomes 5 A.
            return new ElectricCurrentAmpereValue(value);
        }

        /// <summary>
        /// Compares this <see cref="ElectricCurrentAmpereValue"/> to another one.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>true, if the values are equal; false, otherwise.</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1",
            Justification = "False positive: left and right are always non-null.")]
        public static bool operator ==(ElectricCurrentAmpereValue left, ElectricCurrentAmpereValue right) => (DimValue) left == (DimValue) right;

        /// <summary>
        /// Compares this <see cref="ElectricCurrentAmpereValue"/> to another one.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>false, if the values are equal; true, otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1",
            Justification = "False positive: left and right are always non-null.")]
        public static bool operator !=(ElectricCurrentAmpereValue left, ElectricCurrentAmpereValue right) => (DimValue) left != (DimValue) right;

        /// <summary>
        /// Performs a less-than comparison of two <see cref="ElectricCurrentAmpereValue"/> values.
        /// </summary>
        /// <param name="left">The value left.</param>
        /// <param name="right">The value right.</param>
        /// <returns>true, if left &lt; right, false, otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public static bool operator <(ElectricCurrentAmpereValue left, ElectricCurrentAmpereValue right) => (DimValue) left < (DimValue) right;

        /// <summary>
        /// Performs a "less-than or equal" comparison of two <see cref="ElectricCurrentAmpereValue"/> values.
        /// </summary>
        /// <param name="left">The value left.</param>
        /// <param name="right">The value right.</param>
        /// <returns>true, if left &lt;= right, false, otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public static bool operator <=(ElectricCurrentAmpereValue left, ElectricCurrentAmpereValue right) => (DimValue) left <= (DimValue) right;

        /// <summary>
        /// Performs a greater-than comparison of two <see cref="ElectricCurrentAmpereValue"/> values.
        /// </summary>
        /// <param name="left">The value left.</param>
        /// <param name="right">The value right.</param>
        /// <returns>true, if left > right, false, otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public static bool operator >(ElectricCurrentAmpereValue left, ElectricCurrentAmpereValue right) => (DimValue) left > (DimValue) right;

        /// <summary>
        /// Performs a "greater-than or equal" comparison of two <see cref="ElectricCurrentAmpereValue"/> values.
        /// </summary>
        /// <param name="left">The value left.</param>
        /// <param name="right">The value right.</param>
        /// <returns>true, if left >= right, false, otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public static bool operator >=(ElectricCurrentAmpereValue left, ElectricCurrentAmpereValue right) => (DimValue) left >= (DimValue) right;

        /// <summary>
        /// Returns a negated copy of the passed <see cref="ElectricCurrentAmpereValue"/> operand.
        /// </summary>
        /// <param name="dv">dv.</param>
        /// <returns>ElectricCurrentAmpereValue.</returns>
        public static ElectricCurrentAmpereValue operator -(ElectricCurrentAmpereValue dv) => new ElectricCurrentAmpereValue(-dv.Value);

        /// <summary>
        /// Adds two <see cref="ElectricCurrentAmpereValue"/> values.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The sum in amperes.</returns>
        public static ElectricCurrentAmpereValue operator +(ElectricCurrentAmpereValue left, ElectricCurrentAmpereValue right) => (ElectricCurrentAmpereValue) ((DimValue) left + (DimValue) right);

        /// <summary>
        /// Subtracts two <see cref="ElectricCurrentAmpereValue"/> values.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The difference in amperes.</returns>
        public static ElectricCurrentAmpereValue operator -(ElectricCurrentAmpereValue left, ElectricCurrentAmpereValue right) => (ElectricCurrentAmpereValue) ((DimValue) left - (DimValue) right);

        /// <summary>
        /// Multiplies the specified <see cref="ElectricCurrentAmpereValue"/> and a double.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A new <see cref="ElectricCurrentAmpereValue"/> with the same unit, but a multiplied value.</returns>
        public static ElectricCurrentAmpereValue operator *(ElectricCurrentAmpereValue left, double right) => new ElectricCurrentAmpereValue(left.Value * right);

        /// <summary>
        /// Multiplies the specified double and an <see cref="ElectricCurrentAmpereValue"/>.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A new <see cref="ElectricCurrentAmpereValue"/> with the same unit, but a multiplied value.</returns>
        public static ElectricCurrentAmpereValue operator *(double left, ElectricCurrentAmpereValue right) => new ElectricCurrentAmpereValue(left * right.Value);

        /// <summary>
        /// Multiplies one <see cref="ElectricCurrentAmpereValue" /> by a dimensional value.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>The resulting dimensional value with units based on the multiplication of the given values. This derived unit may not exist yet.</returns>
        public static DimValue operator *(ElectricCurrentAmpereValue left, DimValue right) => (DimValue) left * right;

        /// <summary>
        /// Divides a <see cref="ElectricCurrentAmpereValue"/> by a double.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A new <see cref="ElectricCurrentAmpereValue"/> with the same unit, but a divided value.</returns>
        public static ElectricCurrentAmpereValue operator /(ElectricCurrentAmpereValue left, double right)
            => (ElectricCurrentAmpereValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);

        /// <summary>
        /// Divides a double by a <see cref="ElectricCurrentAmpereValue"/>.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A dimensional value with the quotient of both operands.</returns>
        public static DimValue operator /(double left, ElectricCurrentAmpereValue right)
            => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;

        /// <summary>
        /// Divides one <see cref="ElectricCurrentAmpereValue" /> by another dimensional value.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>The resulting dimensional value with units based on the division of the given values. This derived unit may not exist yet.</returns>
        public static DimValue operator /(ElectricCurrentAmpereValue left, DimValue right) => (DimValue) left / right;

        /// <summary>
        /// Tries to parse the input string as a <see cref="ElectricCurrentAmpereValue"/>. See remarks on how the unit string is used.
        /// </summary>
        /// <param name="s">The input string. This has to conform to the format: [value] [UoM]. The UoM may be an explicit UoM, or a plain UoM string. If the latter is used, the unit string will be parsed using a simple string parsing algorithm based on parsing preferences provided in <see cref="IDimPreferences"/> and the current culture.</param>
        /// <param name="dv">The <see cref="ElectricCurrentAmpereValue"/>. This value will be <see cref="ElectricCurrentAmpereValue.Zero"/> when the operation returns false.</param>
        /// <returns>True if the string was parsed successfully, false otherwise.</returns>
        /// <exception cref="System.FormatException">The input string is not in the correct format.</exception>
        /// <exception cref="System.ArgumentException">The input string has invalid format, or its unit string contains  invalid characters.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">The input string is too long.</exception>
        public static bool TryParse(string s, out ElectricCurrentAmpereValue dv)
        {
            // Parsing against the ampere unit id makes ampere the fallback unit, and a milliampere
            // string is converted by the cast below.
            bool result = DimValue.TryParse(s, ElectricCurrentAmpereUnit.Instance.Id, out DimValue value);
            if (result)
            {
                // The cast converts any electric current unit to amperes, so "250 mA" gives 0.25.
                dv = (ElectricCurrentAmpereValue) value;
                return result;
            }
            // On failure the out value is Zero in amperes, which for this type is also the default
            // struct, because the unit is fixed.
            dv = Zero;
            return result;
        }

        /// <summary>
        /// Tries to parse the input string as a <see cref="ElectricCurrentAmpereValue"/> with a custom provider and preferences.
        /// Overridden parsing in the input string is possible in the same way as with <see cref="DimValue.TryParse(string, IFormatProvider, IDimPreferences, Dimension, out DimValue)"/>.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <param name="provider">The provider that is used to parse the number and unit information. If not given, the current culture is used.</param>
        /// <param name="preferences">The preferences used when parsing the unit strings. If not given, the default preferences are used to parse the unit.</param>
        /// <param name="dv">The <see cref="ElectricCurrentAmpereValue"/>. This value will be <see cref="ElectricCurrentAmpereValue.Zero"/> when the operation returns false.</param>
        /// <returns>True if the string was parsed successfully, false otherwise.</returns>
        /// <exception cref="System.FormatException">The input string is not in the correct format.</exception>
        /// <exception cref="System.ArgumentException">The input string has invalid format, or its unit string contains  invalid characters.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">The input string is too long.</exception>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCurrentAmpereValue dv)
        {
            // A null provider or null preferences is handed to the parser as is.
            var result = DimValue.TryParse(s, provider, preferences, ElectricCurrentAmpereUnit.Instance.Id, out DimValue value);
            if (result)
            {
                // The result is converted to amperes, so the parsed unit is not kept.
                dv = (ElectricCurrentAmpereValue) value;
                return result;
            }
            // Zero is returned as the out value whenever the parse fails.
            dv = Zero;
            return result;
        }

        /// <summary>
        /// Converts the string representation to a <see cref="ElectricCurrentAmpereValue"/>. See the remarks section to learn about how the unit string is parsed.
        /// </summary>
        /// <param name="s">The string to parse. This has to conform to the format: [value] [UoM]. The UoM may be an explicit UoM, or a plain UoM string. If the latter is used, the unit string will be parsed using the preferences provided in <see cref="IDimPreferences"/> and the current culture.</param>
        /// <exception cref="System.FormatException">The input string is not in the correct format.</exception>
        /// <exception cref="System.ArgumentException">The input string has invalid format, or its unit string contains  invalid characters.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">The input string is too long.</exception>
        /// <returns>A <see cref="ElectricCurrentAmpereValue"/> that contains the value that was parsed.</returns>
        public static ElectricCurrentAmpereValue Parse(string s)
            => (ElectricCurrentAmpereValue) DimValue.Parse(s, ElectricCurrentAmpereUnit.Instance.Id);

        /// <summary>
        /// Converts the provided string to a <see cref="ElectricCurrentAmpereValue"/> with a custom provider and preferences.
        /// </summary>
        /// <param name="s">The input string.</param>
        /// <param name="provider">The provider, i.e. language and format rules to be used. This
        /// describes how numbers are written in this language.</param>
        /// <param name="preferences">The preferences to be used when parsing the unit part.</param>
        /// <returns>The converted parameter <paramref name="s">.</paramref></returns>
        public static ElectricCurrentAmpereValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
            => (ElectricCurrentAmpereValue) DimValue.Parse(s, ElectricCurrentAmpereUnit.Instance.Id, provider, preferences);

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricCurrentAmpereValue" /> struct with the given value.
        /// </summary>
        /// <param name="value">The value.</param>
        public ElectricCurrentAmpereValue(double value)
        {
            // Only the number is stored; the unit is fixed by the Unit property.
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricCurrentAmpereValue" /> struct from a string.
        /// </summary>
        /// <param name="s">The string must be parsable into a double and unit.</param>
        /// <param name="provider">Optional provider with parsing information, i.e. the language and number formatting rules.</param>
        /// <param name="preferences">Optional preferences for unit parsing.</param>
        public ElectricCurrentAmpereValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var value = DimValue.Parse(s, (DimUnitId)ElectricCurrentUnit.Ampere, provider, preferences);

            // The value is converted here, for example "1500 mA" gives 1.5.
            Value = value.ConvertTo((DimUnitId) ElectricCurrentUnit.Ampere).Value;
        }

        /// <summary>
        ///     Gets or sets the value of the Electric Current in amperes.
        /// </summary>
        /// <value>The value.</value>
        public double Value { get; set; }

        /// <summary>
        ///     Always returns <see cref="ElectricCurrentUnit.Ampere" /> as the unit.
        /// </summary>
        /// <value>The unit.</value>
        public ElectricCurrentUnit Unit => ElectricCurrentUnit.Ampere;

        /// <summary>
        /// Gets the dimensional unit identifier for the units of this value.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        /// <summary>
        /// Gets the dimensional unit for this value.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        /// <summary>
        /// Returns a new <see cref="ElectricCurrentAmpereValue"/> with the absolute value of the original.
        /// </summary>
        /// <returns>If Value is positive, or unsigned, than this operation returns a new <see cref="ElectricCurrentAmpereValue"/> with the same value information. Otherwise, a reverse value is returned.</returns>
        public ElectricCurrentAmpereValue Abs() => new ElectricCurrentAmpereValue(Math.Abs(Value));

        /// <summary>
        /// Converts to standard unit.
        /// </summary>
        /// <returns>See <see cref="IDimValue.ToStandardUnit"/>.</returns>
        public ElectricCurrentValue ToStandardUnit()
        {
            // The ampere unit is normally standard, so the first branch returns; the conversion
            // below covers the other case.
            if (((IDimValue) this).DimUnit.IsStandard)
                return (ElectricCurrentValue) this;
            // The result is typed as ElectricCurrentValue and does not stay the ampere-only type.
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

        /// <inheritdoc />
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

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
            // A non-dimensional object, or null, compares as equal to any value.
            if (!(other is IDimValue))
                return 0;
            // Wrapping the other value allows comparison across units, for example 1 A against
            // 1000 mA.
            var value = new DimValue((IDimValue) other);
            // Both directions are tested, so NaN, or units that cannot be ordered, give 0.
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
            => ((DimValue) this).ToString(true);

        /// <summary>
        ///     Returns a string representing the value with a custom provider and preferences.
        ///     Uses the current unit.
        /// </summary>
        /// <param name="provider">The provider that influences the output in terms of language and number format.</param>
        /// <param name="preferences">The preferences to use on unit formatting.</param>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
            => ((DimValue) this).ToString(provider, preferences, true);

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
            => ((DimValue) this).ToString(format, true);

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
            => ((DimValue) this).ToString(format, provider, true);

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
            => ((DimValue) this).ToString(format, provider, preferences, true);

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
        /// Object sends generic conversions to ToType, which is where the supported targets are
        /// handled.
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
        /// The ampere form of ToString shows the unit with the value.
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
        /// Unlike the general type, double works here because the value is always in amperes.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
            => Value;

        /// <summary>
        /// Targets are checked in order; exact typed matches come before the repository lookup.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The cast marks the value as amperes without changing the number.
            if (conversionType == typeof(ElectricCurrentValue))
                return (ElectricCurrentValue) this;
            if (conversionType == typeof(double))
                return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue) this;
            // IDimValue is answered with a boxed DimValue, not this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue) this;
            // A registered type for another electric current unit is built from the value
            // converted into that unit, through its single-double constructor.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.ElectricCurrent)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue) this, unit.Id).Value);
            // Numeric types other than double are refused.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets or sets the serialized form of this value, formatted with the invariant culture.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The value is written with its unit in the invariant culture, which this format needs
            // to round-trip.
            get => ToInvariantAsIsString();
            // This private member is the data contract member named Value; the public Value
            // property is not serialized by itself.
            set
            {
                // A stored string in any electric current unit is accepted, and other dimensions
                // throw.
                var parsed = DimValue.Parse(value, Dimension.ElectricCurrent, CultureInfo.InvariantCulture, null);
                // Data written with a non-ampere unit is converted on read, so "500 mA"
                // deserializes as 0.5.
                Value = parsed.ConvertTo((DimUnitId) ElectricCurrentUnit.Ampere).Value;
            }
        }

        /// <summary>
        /// A zero value in amperes.
        /// </summary>
        public static readonly ElectricCurrentAmpereValue Zero = new ElectricCurrentAmpereValue(0d);
    }
}
