using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// The Millivolt Per Square Root Hertz (mV/√Hz) : <see cref="IDimValue"/> struct implementation.
    /// It can be used as a better alternative instead of <see cref="double"/> values where implicit and safe conversions are also desired besides readable code.<br />
    /// <br />
    /// See also <seealso cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValueTypeConverter"/>
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(NoiseVoltageDensityMillivoltPerSquareRootHertzValueTypeConverter))]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    public struct NoiseVoltageDensityMillivoltPerSquareRootHertzValue :
        IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero
        /// </summary>
        public static readonly NoiseVoltageDensityMillivoltPerSquareRootHertzValue Zero = new(0);

        #region Implicit and explicit conversions and assignments

        /// <summary>
        /// Custom implicit convert from <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value to the target, base <see cref="DimValue"/> struct safely.
        /// This <see href="https://learn.microsoft.com/en-us/dotnet/csharp/language-reference/operators/how-to-define-a-custom-implicit-conversion">conversion requires special indication like this</see>.
        /// </summary>
        public static implicit operator DimValue(NoiseVoltageDensityMillivoltPerSquareRootHertzValue value) =>
            new(value.Value, (DimUnitId) value.Unit);

        /// <summary>
        /// Custom explicit convert from <see cref="IDimValue"/> value to this <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> struct.
        /// This <see href="https://learn.microsoft.com/en-us/dotnet/csharp/language-reference/operators/how-to-define-a-custom-implicit-conversion">conversion requires special indication like this</see>.
        /// </summary>
        public static explicit operator NoiseVoltageDensityMillivoltPerSquareRootHertzValue(DimValue value)
        {
            // A value of any other dimension is rejected before conversion, so an unrelated unit
            // can never be silently reinterpreted as a noise voltage density.
            if (value.DimUnit.Dimension != Dimension.NoiseVoltageDensity)
            {
                // The message names both the offending unit and the expected dimension, so a
                // failed cast shows which unit was passed in.
                throw new InvalidCastException(
                    string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.NoiseVoltageDensity));
            }

            // Any noise voltage density unit is accepted and rescaled to millivolts per root
            // hertz, so the stored number is always in this struct's own unit, whatever unit the
            // input carried.
            var convDimValue = value.ConvertTo((DimUnitId) NoiseVoltageDensityUnit.MillivoltPerSquareRootHertz);
            // Only the number is kept; the unit is implied by the struct type and is never stored.
            return new(convDimValue.Value);
        }

        /// <summary>
        /// Custom implicit convert from <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value to the target, base <see cref="NoiseVoltageDensityValue"/> struct safely.
        /// This <see href="https://learn.microsoft.com/en-us/dotnet/csharp/language-reference/operators/how-to-define-a-custom-implicit-conversion">conversion requires special indication like this</see>.
        /// </summary>
        public static implicit operator NoiseVoltageDensityValue(NoiseVoltageDensityMillivoltPerSquareRootHertzValue value) => new(value.Value, value.Unit);

        /// <summary>
        /// Custom implicit convert from <see cref="NoiseVoltageDensityValue"/> value to this <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> struct.
        /// This <see href="https://learn.microsoft.com/en-us/dotnet/csharp/language-reference/operators/how-to-define-a-custom-implicit-conversion">convert requires special indication like this</see>.
        /// </summary>
        public static implicit operator NoiseVoltageDensityMillivoltPerSquareRootHertzValue(NoiseVoltageDensityValue value) =>
            new(value.ConvertTo(NoiseVoltageDensityUnit.MillivoltPerSquareRootHertz).Value);

        /// <summary>
        /// Custom implicit convert from <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value to the target, base <see cref="double"/> value safely.
        /// This <see href="https://learn.microsoft.com/en-us/dotnet/csharp/language-reference/operators/how-to-define-a-custom-implicit-conversion">convert requires special indication like this</see>.
        /// </summary>
        public static implicit operator double(NoiseVoltageDensityMillivoltPerSquareRootHertzValue value) => value.Value;

        /// <summary>
        /// Custom implicit convert from <see cref="double"/> value to this <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> struct.
        /// This <see href="https://learn.microsoft.com/en-us/dotnet/csharp/language-reference/operators/how-to-define-a-custom-implicit-conversion">convert requires special indication like this</see>.
        /// </summary>
        public static implicit operator NoiseVoltageDensityMillivoltPerSquareRootHertzValue(double value) => new(value);

        #endregion

        #region Comparers

        /// <summary>
        /// Equality comparer with a custom <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value-type.<br />
        ///
        /// It uses <see cref="DimValue.Equals(object?)"/> with an implicit conversion to <see cref="DimValue"/> then <see cref="DimValue.Equals(object?)"/>.
        /// Check out to see more.
        /// </summary>
        public static bool operator ==(NoiseVoltageDensityMillivoltPerSquareRootHertzValue left, NoiseVoltageDensityMillivoltPerSquareRootHertzValue right) => (DimValue) left == (DimValue) right;

        /// <summary>
        /// Inequality comparer with a custom <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value-type.<br />
        ///
        /// It uses <see cref="DimValue.Equals(object?)"/> with an implicit conversion to <see cref="DimValue"/> then <see cref="DimValue.Equals(object?)"/>.
        /// Check out to see more.
        /// </summary>
        public static bool operator !=(NoiseVoltageDensityMillivoltPerSquareRootHertzValue left, NoiseVoltageDensityMillivoltPerSquareRootHertzValue right) => (DimValue) left != (DimValue) right;

        /// <summary>
        /// Less than comparer with a custom <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value-type.<br />
        ///
        /// It uses <see cref="DimValue.CompareTo(object?)"/> with an implicit conversion to <see cref="DimValue"/> then <see cref="DimValue.CompareTo(object?)"/>.
        /// Check out to see more.
        /// </summary>
        public static bool operator <(NoiseVoltageDensityMillivoltPerSquareRootHertzValue left, NoiseVoltageDensityMillivoltPerSquareRootHertzValue right) => (DimValue) left < (DimValue) right;

        /// <summary>
        /// Less than or equal to comparer with a custom <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value-type.<br />
        ///
        /// It uses <see cref="DimValue.Equals(object?)"/> with an implicit conversion to <see cref="DimValue"/> then <see cref="DimValue.Equals(object?)"/>.
        /// Check out to see more.
        /// </summary>
        public static bool operator <=(NoiseVoltageDensityMillivoltPerSquareRootHertzValue left, NoiseVoltageDensityMillivoltPerSquareRootHertzValue right) => (DimValue) left <= (DimValue) right;

        /// <summary>
        /// Greater than comparer with a custom <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value-type.<br />
        ///
        /// It uses <see cref="DimValue.CompareTo(object?)"/> with an implicit conversion to <see cref="DimValue"/> then <see cref="DimValue.CompareTo(object?)"/>.
        /// Check out to see more.
        /// </summary>
        public static bool operator >(NoiseVoltageDensityMillivoltPerSquareRootHertzValue left, NoiseVoltageDensityMillivoltPerSquareRootHertzValue right) => (DimValue) left > (DimValue) right;

        /// <summary>
        /// Greater than or equal to comparer with a custom <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value-type.<br />
        ///
        /// It uses <see cref="DimValue.Equals(object?)"/> with an implicit conversion to <see cref="DimValue"/> then <see cref="DimValue.Equals(object?)"/>.
        /// Check out to see more.
        /// </summary>
        public static bool operator >=(NoiseVoltageDensityMillivoltPerSquareRootHertzValue left, NoiseVoltageDensityMillivoltPerSquareRootHertzValue right) => (DimValue) left >= (DimValue) right;

        #endregion Comparers

        #region Unary operators

        /// <summary>
        /// Negate <see cref="Value"/>.<br />
        /// IMPORTANT: This does not change the unit. For example, Millivolt Per Square Root Hertz - Negation does not yield to Volt Per Square Root Hertz.
        /// </summary>
        public static NoiseVoltageDensityMillivoltPerSquareRootHertzValue operator -(NoiseVoltageDensityMillivoltPerSquareRootHertzValue dv) => new(-dv.Value);

        #endregion

        #region Binary operators

        /// <summary>
        /// Adding two <see cref="IDimValue"/> values.
        /// </summary>
        /// <param name="left">Left <see cref="IDimValue"/>-type value</param>
        /// <param name="right">Right <see cref="IDimValue"/>-type value</param>
        public static NoiseVoltageDensityMillivoltPerSquareRootHertzValue operator +(NoiseVoltageDensityMillivoltPerSquareRootHertzValue left, NoiseVoltageDensityMillivoltPerSquareRootHertzValue right) =>
            (NoiseVoltageDensityMillivoltPerSquareRootHertzValue) ((DimValue) left + right);

        /// <summary>
        /// Subtracting two <see cref="IDimValue"/> values.
        /// </summary>
        /// <param name="left">Left <see cref="IDimValue"/>-type value</param>
        /// <param name="right">Right <see cref="IDimValue"/>-type value</param>
        public static NoiseVoltageDensityMillivoltPerSquareRootHertzValue operator -(NoiseVoltageDensityMillivoltPerSquareRootHertzValue left, NoiseVoltageDensityMillivoltPerSquareRootHertzValue right) =>
            (NoiseVoltageDensityMillivoltPerSquareRootHertzValue) ((DimValue) left - right);

        /// <summary>
        /// Multiplying a <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value by a <see cref="double"/> value.
        /// </summary>
        /// <param name="left">Left <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/>-type value</param>
        /// <param name="right">Right <see cref="double"/>-type value</param>
        public static NoiseVoltageDensityMillivoltPerSquareRootHertzValue operator *(NoiseVoltageDensityMillivoltPerSquareRootHertzValue left, double right) =>
            new(left.Value * right);

        /// <summary>
        /// Multiplying a <see cref="double"/> value by a <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value.
        /// </summary>
        /// <param name="left">Left <see cref="double"/>-type value</param>
        /// <param name="right">Right <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/>-type value</param>
        public static NoiseVoltageDensityMillivoltPerSquareRootHertzValue operator *(double left, NoiseVoltageDensityMillivoltPerSquareRootHertzValue right) => new(left * right.Value);

        /// <summary>
        /// Multiplying a <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value by a <see cref="DimValue"/> value.
        /// </summary>
        /// <param name="left">Left <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/>-type value</param>
        /// <param name="right">Right <see cref="DimValue"/>-type value</param>
        public static DimValue operator *(NoiseVoltageDensityMillivoltPerSquareRootHertzValue left, DimValue right) => (DimValue) left * right;

        /// <summary>
        /// Dividing a <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value by a <see cref="double"/> value.
        /// It stays in the current unit.
        /// </summary>
        /// <param name="left">Left <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/>-type value</param>
        /// <param name="right">Right <see cref="double"/>-type value</param>
        public static NoiseVoltageDensityMillivoltPerSquareRootHertzValue operator /(NoiseVoltageDensityMillivoltPerSquareRootHertzValue left, double right) =>
            (NoiseVoltageDensityMillivoltPerSquareRootHertzValue)new DimValue(left.Value / right, (DimUnitId) left.Unit);

        /// <summary>
        /// Dividing a <see cref="double"/> value by a <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value.
        /// The returned value is in <see cref="DimensionlessGeneralUnit"/>.
        /// </summary>
        /// <param name="left">Left <see cref="double"/>-type value</param>
        /// <param name="right">Right <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/>-type value</param>
        public static DimValue operator /(double left, NoiseVoltageDensityMillivoltPerSquareRootHertzValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;

        /// <summary>
        /// Dividing a <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> value by a <see cref="DimValue"/> value.
        /// </summary>
        /// <param name="left">Left <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/>-type value</param>
        /// <param name="right">Right <see cref="DimValue"/>-type value</param>
        public static DimValue operator /(NoiseVoltageDensityMillivoltPerSquareRootHertzValue left, DimValue right) => (DimValue) left / right;

        #endregion

        #region Parse methods

        /// <summary>
        /// Parse a string to instance of a <see cref="IDimValue"/> safely. It uses the dimension of the <see cref="IDimValue"/>.
        /// </summary>
        /// <param name="s">The input string input</param>
        /// <param name="dv">The out resulted <see cref="IDimValue"/></param>
        /// <returns>True if the conversion from <paramref name="s"/> to the object type was successful and <paramref name="dv"/> has the result.</returns>
        public static bool TryParse(string s, out NoiseVoltageDensityMillivoltPerSquareRootHertzValue dv)
        {
            // Parsing is given this unit as the default, so a bare number with no unit text is
            // presumably read as millivolts per root hertz.
            var success = DimValue.TryParse(s, NoiseVoltageDensityMillivoltPerSquareRootHertzUnit.Instance.Id, out var dimValue);
            // The cast below can still throw InvalidCastException if the parsed text names a unit
            // of another dimension; TryParse only guards the parse itself.
            if (success)
            {
                // The explicit cast rescales a value written in any other noise voltage density
                // unit into millivolts per root hertz.
                dv = (NoiseVoltageDensityMillivoltPerSquareRootHertzValue) dimValue;
            }
            else
            {
                // On failure the out value is zero, which cannot be told apart from a parsed "0",
                // so callers must check the returned flag.
                dv = default;
            }

            // The flag reports the parse result only; a later cast failure surfaces as an
            // exception, not as false.
            return success;
        }

        /// <summary>
        /// Parse a string to instance of a <see cref="IDimValue"/> safely. It uses the dimension of the <see cref="IDimValue"/>.
        /// </summary>
        /// <param name="s">The input string input</param>
        /// <param name="provider">
        /// An object that provides culture-specific formatting information, such as a NumberFormatInfo,
        /// a DateTimeFormatInfo (which is derived from IFormatProvider). If format is null, the number and dimension formats are loaded from this
        /// parameter.<br />
        /// If provider is <see langword="null"/>, the content of the <paramref name="preferences"/> will be used to format the hybrid number and dimension support.
        /// </param>
        /// <param name="preferences">Additional preferences to tweak the resulted <paramref name="dv"/> for reading</param>
        /// <param name="dv">The out resulted <see cref="IDimValue"/></param>
        /// <returns>True if the conversion from <paramref name="s"/> to the object type was successful and <paramref name="dv"/> has the result.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out NoiseVoltageDensityMillivoltPerSquareRootHertzValue dv)
        {
            // This overload forwards the provider and preferences, so culture-specific separators
            // and unit names are honoured; the default unit is again millivolts per root hertz.
            var success = DimValue.TryParse(s, provider, preferences, NoiseVoltageDensityMillivoltPerSquareRootHertzUnit.Instance.Id, out var dimValue);
            // As in the simpler overload, a unit of another dimension throws in the cast instead
            // of returning false.
            if (success)
            {
                // The value is rescaled to millivolts per root hertz if the text used a different
                // unit of this dimension.
                dv = (NoiseVoltageDensityMillivoltPerSquareRootHertzValue) dimValue;
            }
            else
            {
                // A failed parse leaves the default value, numerically zero.
                dv = default;
            }

            // Only the parse outcome is returned.
            return success;
        }

        /// <summary>
        /// Parse a string as instance of the object. It uses the dimension of the <see cref="IDimValue"/>.
        /// </summary>
        /// <param name="s">The string input</param>
        /// <returns>a new instance</returns>
        public static NoiseVoltageDensityMillivoltPerSquareRootHertzValue Parse(string s) => (NoiseVoltageDensityMillivoltPerSquareRootHertzValue) DimValue.Parse(s, NoiseVoltageDensityMillivoltPerSquareRootHertzUnit.Instance.Id);

        /// <summary>
        /// Parse a string as instance of the object. It uses the dimension of the <see cref="IDimValue"/>.
        /// </summary>
        /// <param name="s">
        /// Input string to be parsed.
        /// </param>
        /// <param name="provider">
        /// An object that provides culture-specific formatting information, such as a NumberFormatInfo,
        /// a DateTimeFormatInfo (which is derived from IFormatProvider). If format is null, the number and dimension formats are loaded from this
        /// parameter.<br />
        /// If provider is <see langword="null"/>, the content of the <paramref name="preferences"/> will be used to format the hybrid number and dimension support.
        /// </param>
        /// <param name="preferences">Additional preferences to tweak the resulted <paramref name="s"/> for reading</param>
        /// <returns>
        /// a DimValue containing <paramref name="s"/> data
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="s"/> is null</exception>
        /// <exception cref="ArgumentException">Format specified in <paramref name="s"/> is not valid</exception>
        /// <exception cref="FormatException">Parsing in <paramref name="s"/> is not possible</exception>
        public static NoiseVoltageDensityMillivoltPerSquareRootHertzValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (NoiseVoltageDensityMillivoltPerSquareRootHertzValue) DimValue.Parse(s, NoiseVoltageDensityMillivoltPerSquareRootHertzUnit.Instance.Id, provider, preferences);

        #endregion

        #region Constructors

        /// <summary>
        /// Create an instance of a Millivolt_per_square_root_hertz value with a given value and a specified Millivolt_per_square_root_hertz unit.
        /// </summary>
        public NoiseVoltageDensityMillivoltPerSquareRootHertzValue(double value)
        {
            // The number is taken as already being in millivolts per root hertz; no scaling is
            // applied.
            Value = value;
        }

        /// <summary>
        /// Create an instance of a Millivolt_per_square_root_hertz value parsing a given string value and a specified Millivolt_per_square_root_hertz unit.
        /// </summary>
        /// <inheritdoc cref="Parse(string, IFormatProvider, IDimPreferences)"/>
        /// <remarks>
        /// This constructor also validates the parsed string. For example, it will not accept any OHM sign or OHM word if you specify the <see cref="NoiseVoltageDensityUnit.VoltPerSquareRootHertz"/> unit.
        /// </remarks>
        public NoiseVoltageDensityMillivoltPerSquareRootHertzValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, (DimUnitId)NoiseVoltageDensityUnit.MillivoltPerSquareRootHertz, provider, preferences);
            // Whatever unit the text used, the stored number is rescaled to millivolts per root
            // hertz.
            Value = dv.ConvertTo((DimUnitId) NoiseVoltageDensityUnit.MillivoltPerSquareRootHertz).Value;
        }

        #endregion

        #region Elementary properties

        /// <summary>
        /// Value
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Millivolt_per_square_root_hertz unit
        /// </summary>
        /// <remarks>
        /// This is the strongly-type unit representation. To interlope with <see cref="IDimValue.DimUnit"/>, check out <see cref="NoiseVoltageDensityUnit.MillivoltPerSquareRootHertz"/>.
        /// </remarks>
        public NoiseVoltageDensityUnit Unit => NoiseVoltageDensityUnit.MillivoltPerSquareRootHertz;

        /// <summary>
        /// Millivolt_per_square_root_hertz <see cref="DimUnitId"/> unit
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        /// <summary>
        /// <inheritdoc cref="NoiseVoltageDensityUnit"/>
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        #endregion

        #region IDimValue regular methods

        /// <summary>
        /// Absolute value in the same unit
        /// </summary>
        public NoiseVoltageDensityMillivoltPerSquareRootHertzValue Abs() => new(Math.Abs(Value));

        /// <summary>
        /// Convert to Millivolt_per_square_root_hertz's standard unit value
        /// </summary>
        public NoiseVoltageDensityValue ToStandardUnit() => ((IDimValue) this).DimUnit.IsStandard
            ? (NoiseVoltageDensityValue) this
            : (NoiseVoltageDensityValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) NoiseVoltageDensityUnit.VoltPerSquareRootHertz);

        /// <inheritdoc cref="DimValue.ConvertTo(DimUnitId)"/>
        public NoiseVoltageDensityValue ConvertTo(NoiseVoltageDensityUnit unit) => (NoiseVoltageDensityValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) unit);

        /// <inheritdoc cref="DimValue.CanConvertTo(DimUnitId)"/>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);

        /// <inheritdoc cref="DimValue.ConvertTo(DimUnitId)"/>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue) this, dimUnitId);

        /// <inheritdoc cref="IDimValue.AutoSelectUnit(UnitSystem)"/>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        #endregion

        #region IComparable

        /// <summary>
        /// Compare <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/> with other objects whether it is greater than or less than
        /// the current <see cref="NoiseVoltageDensityMillivoltPerSquareRootHertzValue"/>
        /// </summary>
        /// <param name="other"><see cref="IDimValue"/> other value</param>
        public int CompareTo(object other)
        {
            // A non-dimensional argument, including null, compares as equal instead of throwing,
            // so sorting mixed objects will not fail here.
            if (other is not IDimValue otherDimValue)
            {
                return 0;
            }

            // The other value is wrapped as a general value so the comparison can work across
            // units of the same dimension.
            var dimVal = new DimValue(otherDimValue);

            // Comparison goes through the general value's operators, so differing units are
            // reconciled there rather than by comparing raw numbers.
            if ((DimValue) this < dimVal)
            {
                // Only the sign matters to callers; -1, 0 and 1 are the only results.
                return -1;
            }

            // Checked separately rather than assumed from "not less", so the fall-through below
            // covers values the operators treat as neither greater nor less.
            if ((DimValue) this > dimVal)
            {
                // This value is greater once both sides are seen in a common unit.
                return 1;
            }

            // Reached for equal values and for any pair the operators rank neither way.
            return 0;
        }

        #endregion

        /// <inheritdoc cref="DimValue.Equals(object?)"/>
        public override bool Equals(object obj) => ((DimValue) this).Equals(obj);

        /// <inheritdoc cref="DimValue.GetHashCode"/>
        public override int GetHashCode() => ((DimValue) this).GetHashCode();

        #region ToString methods

        /// <summary> 
        /// Format the value using <see cref="DimValue.ToString(bool)"/>.
        /// </summary>
        public override string ToString() => ((DimValue) this).ToString(true);

        /// <summary>
        /// Format the value using <see cref="DimValue.ToString(bool)"/>.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue) this).ToString(provider, preferences, true);

        /// <inheritdoc cref="DimValue.ToString(string, bool)"/>
        public string ToString(string format) => ((DimValue) this).ToString(format, true);

        /// <inheritdoc cref="DimValue.ToString(string, bool)"/>
        public string ToString(string format, IFormatProvider provider) => ((DimValue) this).ToString(format, provider, true);

        /// <inheritdoc cref="DimValue.ToString(string, bool)"/>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue) this).ToString(format, provider, preferences, true);

        /// <inheritdoc cref="DimValue.ToInvariantAsIsString"/>
        public string ToInvariantAsIsString() => ((DimValue) this).ToInvariantAsIsString();

        #endregion

        #region IConvertible

        /// <inheritdoc cref="IConvertible.GetTypeCode"/>
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

        /// <exception cref="NotSupportedException">This conversion is not supported</exception>
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();

        /// <exception cref="NotSupportedException">This conversion is not supported</exception>
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();

        /// <exception cref="NotSupportedException">This conversion is not supported</exception>
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();

        /// <exception cref="NotSupportedException">This conversion is not supported</exception>
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();

        /// <exception cref="NotSupportedException">This conversion is not supported</exception>
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();

        /// <exception cref="NotSupportedException">This conversion is not supported</exception>
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();

        /// <exception cref="NotSupportedException">This conversion is not supported</exception>
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();

        /// <exception cref="NotSupportedException">This conversion is not supported</exception>
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();

        /// <exception cref="NotSupportedException">This conversion is not supported</exception>
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();

        /// <exception cref="NotSupportedException">This conversion is not supported</exception>
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();

        /// <summary>
        /// Text conversion uses the provider only, with no preferences, and matches the ToString
        /// overload of the same shape.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider, null);

        /// <exception cref="NotSupportedException">This conversion is not supported</exception>
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();

        /// <exception cref="NotSupportedException">This conversion is not supported</exception>
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();

        /// <exception cref="NotSupportedException">This conversion is not supported</exception>
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

        /// <summary>
        /// The raw number is returned in millivolts per root hertz with no rescaling, and the
        /// provider is ignored.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <exception cref="NotSupportedException">This conversion is not supported</exception>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The conversions below are tried in order and return on the first match.
            if (conversionType == typeof(NoiseVoltageDensityValue))
            {
                // The result keeps this unit; it is not moved to the standard unit.
                return (NoiseVoltageDensityValue) this;
            }
            // Requests for double yield the bare number in this struct's unit.
            if (conversionType == typeof(double))
            {
                return ((IConvertible) this).ToDouble(provider);
            }
            // DimValue and IDimValue both get the same general value carrying this unit.
            if (conversionType == typeof(DimValue))
            {
                // The general value keeps the number and this unit's id together.
                return (DimValue) this;
            }
            // The interface request is answered with the boxed general value, not with this
            // struct.
            if (conversionType == typeof(IDimValue))
            {
                // Same result as the DimValue case.
                return (DimValue) this;
            }
            // Any other registered value type of the same dimension is built by converting to its
            // unit first.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.NoiseVoltageDensity)
            {
                // The target type must have a constructor taking a single double in its own unit,
                // since only the converted number is passed.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue) this, unit.Id).Value);
            }

            // Any other target type, including other dimensions, ends here.
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Data contracts store the value as invariant text that includes the unit, not as a bare
        /// double.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The invariant "as is" form keeps the current unit, so a round trip does not depend
            // on the reader's culture.
            get => ToInvariantAsIsString();
            // The text may name any unit of this dimension; it is parsed with the invariant
            // culture and rescaled on read.
            set
            {
                // Parsing is tied to the noise voltage density dimension, so stored text with a
                // unit of another dimension fails here.
                var dv = DimValue.Parse(value, Dimension.NoiseVoltageDensity, CultureInfo.InvariantCulture, null);
                // The stored number ends up in millivolts per root hertz regardless of the unit
                // written in the payload.
                Value = dv.ConvertTo((DimUnitId) NoiseVoltageDensityUnit.MillivoltPerSquareRootHertz).Value;
            }
        }
    }//struct
}//ns
