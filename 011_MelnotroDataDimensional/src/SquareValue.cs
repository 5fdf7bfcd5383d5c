using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    ///     Represents an area value.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(SquareValueTypeConverter))]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    public struct SquareValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        ///     Zero in square metres.
        /// </summary>
        public static readonly SquareValue Zero = new SquareValue(0.0, SquareUnit.SquareMetre);

        #region Cast operators

        /// <summary>
        ///     Implicitly casts <paramref name="value" /> from <see cref="SquareValue" />.
        /// </summary>
        /// <param name="value">The value. May not be null.</param>
        /// <returns>An equivalent <see cref="DimValue" />.</returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0")]
        public static implicit operator DimValue(SquareValue value)
        {
            // The number is passed with its own unit, so equality and ordering can account for
            // different area units.
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        ///     Explicitly casts <paramref name="value" /> to <see cref="SquareValue" />.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>An equivalent <see cref="SquareValue" />.</returns>
        /// <exception cref="InvalidCastException">
        ///     <paramref name="value" /> isn't a area. Consider using
        ///     <see
        ///         cref="DimValue.TryParse(string,DimUnitId,out Melnotro.Data.Dimensional.DimValue)" />
        ///     and <see cref="DimValue.ToString(DimUnitId)" />.
        /// </exception>
        public static explicit operator SquareValue(DimValue value)
        {
            // Only the dimension is checked. Any area unit passes, and anything else throws
            // InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.Square)
            {
                var msg = String.Format(
                    CultureInfo.CurrentCulture,
                    Resources.IncompatibleUnits,
                    value.DimUnit,
                    Dimension.Square);
                throw new InvalidCastException(msg);
            }

            // Unlike LengthKilometreValue, this cast keeps the parsed unit and does not convert.
            // For example, 3 ha stays 3 ha. The unit id is reinterpreted as a SquareUnit, which
            // relies on the two sharing numbering.
            return new SquareValue(value.Value, (SquareUnit) value.DimUnitId.UnitId);
        }

        #endregion

        #region Value operators

        /// <summary>
        ///     Checks whether <paramref name="left" /> is equal to <paramref name="right" />.
        /// </summary>
        /// <param name="left">The left operand. May not be null.</param>
        /// <param name="right">The right operand. May not be null.</param>
        /// <returns><c>true</c> if the values are equal, <c>false</c> otherwise.</returns>
        public static bool operator ==(SquareValue left, SquareValue right)
        {
            // Two values in different units are compared by the DimValue operator. The number is
            // not compared alone, since it depends on the unit.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        ///     Checks whether <paramref name="left" /> is not equal to <paramref name="right" />.
        /// </summary>
        /// <param name="left">The left operand. May not be null.</param>
        /// <param name="right">The right operand. May not be null.</param>
        /// <returns><c>true</c> if the values are not equal, <c>false</c> otherwise.</returns>
        public static bool operator !=(SquareValue left, SquareValue right)
        {
            // This delegates to DimValue like == above.
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>
        ///     Checks whether <paramref name="left" /> is less than <paramref name="right" />.
        /// </summary>
        /// <param name="left">The left operand. May not be null.</param>
        /// <param name="right">The right operand. May not be null.</param>
        /// <returns><c>true</c> if the left value is less than the right value, <c>false</c> otherwise.</returns>
        /// <remarks>
        ///     <para>If the dimensions don't match, the smaller unit is considered to be a smaller value.</para>
        /// </remarks>
        public static bool operator <(SquareValue left, SquareValue right)
        {
            // The ordering comes from the DimValue operator, which receives each value together
            // with its unit.
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        ///     Checks whether <paramref name="left" /> is less than or equal to <paramref name="right" />.
        /// </summary>
        /// <param name="left">The left operand. May not be null.</param>
        /// <param name="right">The right operand. May not be null.</param>
        /// <returns>
        ///     <c>true</c> if the left value is less than or equal to the right value, <c>false</c>
        ///     otherwise.
        /// </returns>
        /// <remarks>
        ///     <para>If the dimensions don't match, the smaller unit is considered to be a smaller value.</para>
        /// </remarks>
        public static bool operator <=(SquareValue left, SquareValue right)
        {
            // This delegates to DimValue like < above.
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        ///     Checks whether <paramref name="left" /> is greater than <paramref name="right" />.
        /// </summary>
        /// <param name="left">The left operand. May not be null.</param>
        /// <param name="right">The right operand. May not be null.</param>
        /// <returns>
        ///     <c>true</c> if the left value is greater than the right value, <c>false</c> otherwise.
        /// </returns>
        /// <remarks>
        ///     <para>If the dimensions don't match, the smaller unit is considered to be a smaller value.</para>
        /// </remarks>
        public static bool operator >(SquareValue left, SquareValue right)
        {
            // This delegates to DimValue like < above.
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        ///     Checks whether <paramref name="left" /> is greater than or equal to <paramref name="right" />.
        /// </summary>
        /// <param name="left">The left operand. May not be null.</param>
        /// <param name="right">The right operand. May not be null.</param>
        /// <returns>
        ///     <c>true</c> if the left value is greater than or equal to the right value, <c>false</c>
        ///     otherwise.
        /// </returns>
        /// <remarks>
        ///     <para>If the dimensions don't match, the smaller unit is considered to be a smaller value.</para>
        /// </remarks>
        public static bool operator >=(SquareValue left, SquareValue right)
        {
            // This delegates to DimValue like < above.
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        ///     Negates a dimensional value.
        /// </summary>
        /// <param name="dv">The dimensional value. May not be null.</param>
        /// <returns>The negated value.</returns>
        public static SquareValue operator -(SquareValue dv)
        {
            // The unit is kept, so -(2 km²) stays in km².
            return new SquareValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        ///     Adds two dimensional values.
        /// </summary>
        /// <param name="left">The left operand. May not be null.</param>
        /// <param name="right">The right operand. May not be null.</param>
        /// <returns>The result of the addition.</returns>
        /// <remarks>
        ///     <para>The result has the unit of <paramref name="left" />.</para>
        /// </remarks>
        /// <exception cref="InvalidOperationException">
        ///     <para>
        ///         The dimension of <paramref name="left" /> differs from the dimension of
        ///         <paramref name="right" />.
        ///     </para>
        /// </exception>
        public static SquareValue operator +(SquareValue left, SquareValue right)
        {
            // The sum goes through DimValue and is cast back with a dimension check. The cast
            // keeps whatever unit the DimValue sum produces.
            return (SquareValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>
        ///     Subtracts two dimensional values.
        /// </summary>
        /// <param name="left">The left operand. May not be null.</param>
        /// <param name="right">The right operand. May not be null.</param>
        /// <returns>The result of the subtraction.</returns>
        /// <remarks>
        ///     <para>The result has the unit of <paramref name="left" />.</para>
        /// </remarks>
        /// <exception cref="InvalidOperationException">
        ///     <para>
        ///         The dimension of <paramref name="left" /> differs from the dimension of
        ///         <paramref name="right" />.
        ///     </para>
        /// </exception>
        public static SquareValue operator -(SquareValue left, SquareValue right)
        {
            // This works like + above.
            return (SquareValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        ///     Multiplies a dimensional value with a scalar.
        /// </summary>
        /// <param name="left">The dimensional value. May not be null.</param>
        /// <param name="right">The scalar.</param>
        /// <returns>The product of the two parameters.</returns>
        /// <remarks>
        ///     <para>The resulting value preserves <paramref name="left" />'s unit.</para>
        /// </remarks>
        public static SquareValue operator *(SquareValue left, double right)
        {
            // The unit is kept. For example, 4 m² * 2.5 gives 10 m².
            return new SquareValue(left.Value*right, left.Unit);
        }

        /// <summary>
        ///     Multiplies a dimensional value with a scalar.
        /// </summary>
        /// <param name="left">The scalar.</param>
        /// <param name="right">The dimensional value. May not be null.</param>
        /// <returns>The product of the two parameters.</returns>
        /// <remarks>
        ///     <para>The resulting value preserves <paramref name="right" />'s unit.</para>
        /// </remarks>
        public static SquareValue operator *(double left, SquareValue right)
        {
            // This is the same as the product above with the operands swapped.
            return new SquareValue(left*right.Value, right.Unit);
        }

        /// <summary>
        ///     Multiplies a dimensional value with another dimensional value.
        /// </summary>
        /// <param name="left">The first value. May not be null.</param>
        /// <param name="right">The second value. May not be null.</param>
        /// <returns>The product of the two parameters.</returns>
        /// <exception cref="ArgumentException">
        ///     <paramref name="left" /> or <paramref name="right" /> don't contain a standard
        ///     unit / the product of such units wouldn't contain a standard unit either.
        /// </exception>
        /// <remarks>
        ///     <para><paramref name="left" /> or <paramref name="right" /> may be dimensionless.</para>
        /// </remarks>
        public static DimValue operator *(SquareValue left, DimValue right)
        {
            // The product of an area and another value leaves the area dimension, so it stays a
            // DimValue.
            return (DimValue) left*right;
        }

        /// <summary>
        ///     Divides a dimensional value through a scalar.
        /// </summary>
        /// <param name="left">The value. May not be null.</param>
        /// <param name="right">The scalar.</param>
        /// <returns>The quotient of the two parameters.</returns>
        /// <remarks>
        ///     <para>The resulting value preserves <paramref name="left" />'s unit.</para>
        /// </remarks>
        public static SquareValue operator /(SquareValue left, double right)
        {
            // The result keeps the unit of left. Division by 0 follows double rules and gives an
            // infinity or NaN.
            return (SquareValue) new DimValue(left.Value/right, (DimUnitId) left.Unit);
        }

        /// <summary>
        ///     Divides a dimensional value through another dimensional value.
        /// </summary>
        /// <param name="left">The scalar.</param>
        /// <param name="right">The value. May not be null.</param>
        /// <returns>The quotient of the two parameters.</returns>
        /// <exception cref="ArgumentException">
        ///     <paramref name="left" /> or <paramref name="right" /> don't contain a standard
        ///     unit / the quotient of such units wouldn't contain a standard unit either.
        /// </exception>
        /// <remarks>
        ///     <para><paramref name="left" /> or <paramref name="right" /> may be dimensionless.</para>
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
        public static DimValue operator /(double left, SquareValue right)
        {
            // The scalar is wrapped as dimensionless so the DimValue division can produce the
            // inverse-area unit.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/(DimValue) right;
        }

        /// <summary>
        ///     Divides a dimensional value through another dimensional value.
        /// </summary>
        /// <param name="left">The dimensional value. May not be null.</param>
        /// <param name="right">The value through which left gets divided. May not be null.</param>
        /// <returns>The quotient of the two parameters.</returns>
        /// <exception cref="ArgumentException">
        ///     <paramref name="left" /> or <paramref name="right" /> don't contain a standard
        ///     unit / the quotient of such units wouldn't contain a standard unit either.
        /// </exception>
        /// <remarks>
        ///     <para><paramref name="left" /> or <paramref name="right" /> may be dimensionless.</para>
        /// </remarks>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "1")]
        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
        public static DimValue operator /(SquareValue left, DimValue right)
        {
            // The quotient may be a length or dimensionless, so it stays a DimValue.
            return (DimValue) left/right;
        }

        /// <summary>
        ///     Tries to parse a <see cref="System.Double" /> with suffix into an a dimensional value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="dv">The parse result on success.</param>
        /// <returns><c>true</c> on success, otherwise <c>false</c>.</returns>
        /// <seealso cref="Parse(System.String)" />
        public static bool TryParse(string s, out SquareValue dv)
        {
            DimValue d;
            // This overload parses by dimension, so any area suffix is accepted and kept as
            // written.
            var success = DimValue.TryParse(s, Dimension.Square, out d);
            if (success)
            {
                // A parse that succeeds with the right dimension cannot fail this cast's dimension
                // check.
                dv = (SquareValue) d;
                return success;
            }
            // On failure the out value is the default struct, with Value 0 and the enum's zero
            // unit. Callers must test the flag.
            dv = default(SquareValue);
            return success;
        }

        /// <summary>
        ///     Tries to parse a <see cref="System.Double" /> with suffix into an a dimensional value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="unit">The expected unit of the parse result. May not be null.</param>
        /// <param name="dv">The parse result on success.</param>
        /// <returns><c>true</c> on success, otherwise <c>false</c>.</returns>
        public static bool TryParse(string s, SquareUnit unit, out SquareValue dv)
        {
            DimValue d;
            // A unit is given here, so the parser is told which unit to expect.
            var success = DimValue.TryParse(s, (DimUnitId) unit, out d);
            if (success)
            {
                // The cast can still throw if the parsed result is not an area.
                dv = (SquareValue) d;
                return success;
            }
            // This returns the same default value on failure as the first overload.
            dv = default(SquareValue);
            return success;
        }

        /// <summary>
        ///     Tries to parse a <see cref="System.Double" /> with suffix into an a dimensional value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">The format provider. May not be null.</param>
        /// <param name="preferences">The preferences. May be null, in which case
        ///     <see cref="DimPreferences.Instance" /> is used.</param>
        /// <param name="dv">The parse result on success.</param>
        /// <returns><c>true</c> on success, otherwise <c>false</c>.</returns>
        /// <seealso cref="Parse(System.String,System.IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences)" />
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out SquareValue dv)
        {
            DimValue d;
            // This parses by dimension, like the first overload, with the culture and preferences
            // forwarded.
            var success = DimValue.TryParse(s, provider, preferences, Dimension.Square, out d);
            if (success)
            {
                // The cast cannot fail the dimension check, as in the first overload.
                dv = (SquareValue) d;
                return success;
            }
            // This returns the same default value on failure.
            dv = default(SquareValue);
            return success;
        }

        /// <summary>
        ///     Tries to parse a <see cref="System.Double" /> with suffix into an a dimensional value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">The format provider. May not be null.</param>
        /// <param name="preferences">The preferences. May be null, in which case
        ///     <see cref="DimPreferences.Instance" /> is used.</param>
        /// <param name="unit">The expected unit of the parse result. May not be null.</param>
        /// <param name="dv">The parse result on success.</param>
        /// <returns><c>true</c> on success, otherwise <c>false</c>.</returns>
        /// <seealso cref="Parse(System.String,System.IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences)" />
        public static bool TryParse(
            string s, IFormatProvider provider, IDimPreferences preferences, SquareUnit unit, out SquareValue dv)
        {
            DimValue d;
            // This overload combines the expected unit with the culture and preferences.
            var success = DimValue.TryParse(s, provider, preferences, (DimUnitId) unit, out d);
            if (success)
            {
                // The cast can throw if the result is not an area.
                dv = (SquareValue) d;
                return success;
            }
            // This returns the same default value on failure.
            dv = default(SquareValue);
            return success;
        }

        /// <summary>
        ///     Parses a <see cref="System.Double" /> with suffix into an a dimensional value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <returns>The parse result.</returns>
        /// <remarks>
        ///     <para>
        ///         Uses <see cref="DimPreferences.Instance" /> to decide how to parse the suffix.
        ///     </para>
        /// </remarks>
        /// <seealso cref="TryParse(System.String,out Melnotro.Data.Dimensional.DimValue)" />
        public static SquareValue Parse(string s)
        {
            // This parses by dimension and keeps the parsed unit.
            return (SquareValue) DimValue.Parse(s, Dimension.Square);
        }

        /// <summary>
        ///     Parses a <see cref="System.Double" /> with suffix into an a dimensional value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="unit">The expected unit of the parse result. May not be null.</param>
        /// <returns>The parse result.</returns>
        /// <remarks>
        ///     <para>
        ///         Uses <see cref="DimPreferences.Instance" /> to decide how to parse the suffix.
        ///     </para>
        /// </remarks>
        /// <seealso cref="TryParse(System.String,out Melnotro.Data.Dimensional.DimValue)" />
        public static SquareValue Parse(string s, SquareUnit unit)
        {
            // This parses by unit. A non-area result throws in the cast.
            return (SquareValue) DimValue.Parse(s, (DimUnitId) unit);
        }

        /// <summary>
        ///     Parses a <see cref="System.Double" /> with suffix into an a dimensional value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">The format provider. May not be null.</param>
        /// <param name="preferences">The preferences. May be null, in which case
        ///     <see cref="DimPreferences.Instance" /> is used.</param>
        /// <returns>The parse result.</returns>
        /// <seealso
        ///     cref="TryParse(System.String,System.IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences,out Melnotro.Data.Dimensional.DimValue)" />
        public static SquareValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // This parses by dimension, with the culture and preferences forwarded.
            return (SquareValue) DimValue.Parse(s, Dimension.Square, provider, preferences);
        }

        /// <summary>
        ///     Parses a <see cref="System.Double" /> with suffix into an a dimensional value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="unit">The expected unit of the parse result. May not be null.</param>
        /// <param name="provider">The format provider. May not be null.</param>
        /// <param name="preferences">The preferences. May be null, in which case
        ///     <see cref="DimPreferences.Instance" /> is used.</param>
        /// <returns>The parse result.</returns>
        /// <seealso
        ///     cref="TryParse(System.String,System.IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences,out Melnotro.Data.Dimensional.DimValue)" />
        public static SquareValue Parse(
            string s, SquareUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // This parses by unit, with the culture and preferences forwarded.
            return (SquareValue) DimValue.Parse(s, (DimUnitId) unit, provider, preferences);
        }

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="SquareValue" /> struct.
        /// </summary>
        /// <param name="value">The value in the specified unit.</param>
        /// <param name="unit">The unit.</param>
        public SquareValue(double value, SquareUnit unit)
            : this()
        {
            // The value is stored in the given unit without any normalization. The pair (Value,
            // Unit) together is the quantity.
            this.Value = value;
            // The unit is not validated here. Whether it resolves is only seen later, through the
            // repository lookups.
            this.Unit = unit;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SquareValue" /> struct.
        /// </summary>
        /// <param name="s">The string to parse. May not be null.</param>
        /// <param name="provider">The format provider. May be null.</param>
        /// <param name="preferences">The preferences. May be null.</param>
        /// <remarks>
        /// If parsing fails because there was no unit in the string, no exception will be thrown.
        /// However, there will be one if a unit was specified but it was not of the requested type
        /// (e.g. Kelvin instead of Newton).
        /// </remarks>
        /// <seealso
        ///     cref="TryParse(System.String,System.IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences,out Melnotro.Data.Dimensional.DimValue)" />
        public SquareValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            // Any area suffix is accepted and kept as given.
            DimValue parsed = DimValue.Parse(s, Dimension.Square, provider, preferences);
            this.Value = parsed.Value;
            // The unit id is reinterpreted as a SquareUnit, as in the explicit cast.
            this.Unit = (SquareUnit) parsed.DimUnitId.UnitId;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the raw value of this dimensional value without any unit conversion taking place.
        /// </summary>
        /// <remarks>
        ///     <para>You probably want <see cref="ToStandardUnit" /> or <see cref="ConvertTo" />.</para>
        /// </remarks>
        public double Value { get; set; }

        /// <summary>
        ///     Gets or sets the unit of this dimensional value.
        /// </summary>
        /// <remarks>
        ///     You may want <see cref="ConvertTo" /> instead.
        /// </remarks>
        public SquareUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId
        {
            // This exposes the current unit, which may change through the setter.
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit is looked up on every access, so an enum value with no repository entry
            // fails here.
            get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Returns the absolute value of this instance.
        /// </summary>
        /// <returns>The absolute value of this instance.</returns>
        public SquareValue Abs()
        {
            // The unit is kept.
            return new SquareValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        ///     Converts this value to the system's standard unit for this dimension.
        /// </summary>
        /// <returns>
        ///     An equivalent DimValue with the system's standard unit.
        /// </returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0")]
        public SquareValue ToStandardUnit()
        {
            // If the current unit is standard, this returns this value unchanged. Otherwise it
            // converts to square metres.
            return ((IDimValue) this).DimUnit.IsStandard
                       ? this
                       : (SquareValue) DimUnitConverter.Convert(this, (DimUnitId) SquareUnit.SquareMetre);
        }

        /// <summary>
        ///     Converts this value to the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>
        ///     An equivalent DimValue with <paramref name="unit" />.
        /// </returns>
        /// <exception cref="InvalidOperationException">
        ///     This unit cannot be converted to <paramref name="unit" />.
        /// </exception>
        /// <remarks>
        ///     <para>Check <see cref="CanConvertTo" /> to avoid this exception.</para>
        /// </remarks>
        public SquareValue ConvertTo(SquareUnit unit)
        {
            // The result is a SquareValue in the requested unit.
            return (SquareValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }

        /// <summary>
        ///     Determines whether this instance can be converted to the specified unit.
        /// </summary>
        /// <param name="dimUnitId">The unit to convert to.</param>
        /// <returns>
        ///     <c>true</c> whether this instance can be converted to <paramref name="dimUnitId" />, <c>false</c>
        ///     otherwise.
        /// </returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The check is made from the current unit, so the result can change when Unit is set.
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Unlike LengthKilometreValue, which has a fixed unit, an area may switch unit here
            // according to preferredSystem.
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem, null, null);
        }

        #endregion

        #region Standard methods

        /// <summary>
        ///     Compares this instance with a specified <paramref name="other">DimValue</paramref> object and indicates
        ///     whether this instance precedes, follows, or appears in the same position in the sort order
        ///     as the specified <see cref="object">object</see>.
        /// </summary>
        /// <param name="other">An object that evaluates to a <see cref="DimValue">DimValue</see>.</param>
        /// <returns>
        ///     A 32-bit signed integer that indicates whether this instance precedes, follows, or appears
        ///     in the same position in the sort order as the specified <paramref name="other">object</paramref>.
        ///     <para>Less than zero - this instance precedes <paramref name="other" />.</para>
        ///     <para>Zero - this instance has the same position in the sort order as <paramref name="other" />.</para>
        ///     <para>Greater than zero - this instance follows <paramref name="other" />.</para>
        /// </returns>
        /// <remarks>
        ///     <para>If the dimensions don't match, the smaller unit is considered to be a smaller value.</para>
        /// </remarks>
        public int CompareTo(object other)
        {
            // Any object that is not an IDimValue, including null, compares as equal (0).
            if (!(other is IDimValue))
            {
                return 0;
            }
            // The other value is wrapped so its unit takes part in the comparison.
            var otherVal = new DimValue((IDimValue) other);
            // The result is only -1, 0 or 1. NaN gives 0.
            if ((DimValue) this < otherVal)
            {
                return -1;
            }
            if ((DimValue) this > otherVal)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        ///     Returns a value indicating whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>
        ///     <c>true</c> if <paramref name="obj" /> is a <see cref="DimValue" /> that has the same value
        ///     and unit as this instance, otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Equality is delegated to DimValue.Equals, so it depends on how DimValue treats this
            // argument.
            return ((DimValue) this).Equals(obj);
        }

        /// <summary>
        ///     Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the DimValue form, to match Equals.
            return ((DimValue) this).GetHashCode();
        }

        /// <summary>
        ///     Converts the value of this instance to its equivalent <see cref="String" /> representation using
        ///     the standard format and the current thread's culture.
        /// </summary>
        /// <returns>The string representation.</returns>
        public override string ToString()
        {
            // This passes no flag, while the provider and format overloads pass false.
            return ((DimValue) this).ToString();
        }

        /// <summary>
        ///     Converts the value of this instance to its equivalent <see cref="String" /> representation using
        ///     the standard format and the specified culture.
        /// </summary>
        /// <param name="provider">An object that supplies culture-specific formatting information. May not be null.</param>
        /// <param name="preferences">The preferences. May be null, in which case
        ///     <see cref="DimPreferences.Instance" /> is used.</param>
        /// <returns>The string representation.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // This passes false, unlike LengthKilometreValue, which passes true.
            return ((DimValue) this).ToString(provider, preferences, false);
        }

        /// <summary>
        ///     Converts the value of this instance to its equivalent <see cref="String" /> representation using
        ///     the specified format.
        /// </summary>
        /// <param name="format">A standard or custom numeric format string.</param>
        /// <returns>The string representation.</returns>
        /// <remarks>
        /// <para>
        ///     The resulting string uses the culture defined by
        ///     <see cref="IDimPreferences.FormatProvider">IDimPreferences.FormatProvider</see> to determine
        ///     how to format the numeric part.
        /// </para>
        /// <para>
        ///     If <paramref name="format">format</paramref> is null or an empty string (""),
        ///     the "G" standard format is used.
        /// </para>
        /// <para>
        ///     If <paramref name="format">format</paramref> is "L" the "G" standard format is used, too, but the
        ///     <see cref="IDimPreferences.GetLongSuffix(Melnotro.Data.Dimensional.IDimUnit)">long unit suffix</see>
        ///     is used instead of the default short one.
        /// </para>
        /// <para>
        ///     If <paramref name="format" /> does not equal "L" but contains this character, a
        ///     <see cref="FormatException" /> will be thrown.
        /// </para>
        /// <para>
        ///     Any other characters in <paramref name="format">format</paramref>
        ///     will be passed to the numeric part to determine how to format it.
        /// </para>
        /// <para>
        ///     Uses <see cref="DimPreferences.Instance" /> to decide what suffix to use.
        /// </para>
        /// </remarks>
        public string ToString(string format)
        {
            // This passes false.
            return ((DimValue) this).ToString(format, false);
        }

        /// <summary>
        ///     Converts the value of this instance to its equivalent <see cref="String" /> representation using
        ///     the specified format and culture.
        /// </summary>
        /// <param name="format">A standard or custom numeric format string.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information. May not be null.</param>
        /// <returns>The string representation.</returns>
        /// <remarks>
        /// <para>
        ///     If <paramref name="format">format</paramref> is null or an empty string (""),
        ///     the "G" standard format is used.
        /// </para>
        /// <para>
        ///     If <paramref name="format">format</paramref> is "L" the "G" standard format is used, too, but the
        ///     <see cref="IDimPreferences.GetLongSuffix(Melnotro.Data.Dimensional.IDimUnit)">long unit suffix</see>
        ///     is used instead of the default short one.
        /// </para>
        /// <para>
        ///     If <paramref name="format" /> does not equal "L" but contains this character, a
        ///     <see cref="FormatException" /> will be thrown.
        /// </para>
        /// <para>
        ///     Any other characters in <paramref name="format">format</paramref>
        ///     will be passed to the numeric part to determine how to format it.
        /// </para>
        /// <para>
        ///     Uses <see cref="DimPreferences.Instance" /> to decide what suffix to use.
        /// </para>
        /// </remarks>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider);
        }

        /// <summary>
        ///     Converts the value of this instance to its equivalent <see cref="String" /> representation using
        ///     the specified format and culture.
        /// </summary>
        /// <param name="format">A standard or custom numeric format string.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information. May not be null.</param>
        /// <param name="preferences">The preferences. May be null, in which case
        ///     <see cref="DimPreferences.Instance" /> is used.</param>
        /// <returns>The string representation.</returns>
        /// <remarks>
        /// <para>
        ///     The resulting string uses the culture <paramref name="provider" /> param to determine
        ///     how to format the numeric part.
        /// </para>
        /// <para>
        ///     If <paramref name="format">format</paramref> is null or an empty string (""),
        ///     the "G" standard format is used.
        /// </para>
        /// <para>
        ///     If <paramref name="format">format</paramref> is "L" the "G" standard format is used, too, but the
        ///     <see cref="IDimPreferences.GetLongSuffix(Melnotro.Data.Dimensional.IDimUnit)">long unit suffix</see>
        ///     is used instead of the default short one.
        /// </para>
        /// <para>
        ///     If <paramref name="format" /> does not equal "L" but contains this character, a
        ///     <see cref="FormatException" /> will be thrown.
        /// </para>
        /// <para>
        ///     Any other characters in <paramref name="format">format</paramref>
        ///     will be passed to the numeric part to determine how to format it.
        /// </para>
        /// </remarks>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            // This passes false.
            return ((DimValue) this).ToString(format, provider, preferences, false);
        }

        /// <summary>
        ///     Converts the value of this instance to its equivalent <see cref="String" /> representation
        ///     using invariant culture and short suffix, i.e. the returned string can be parsed as is and
        ///     the suffix has the shortest possible length.
        /// </summary>
        /// <returns>The string representation.</returns>
        public string ToInvariantAsIsString()
        {
            // The serializer round-trips this text through SerValue.
            return ((DimValue) this).ToInvariantAsIsString();
        }

        TypeCode IConvertible.GetTypeCode()
        {
            // Object is returned because no primitive TypeCode fits an area with a unit.
            return TypeCode.Object;
        }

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
            // The provider overload is used with the default preferences.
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
            // The raw number is not offered through this conversion, because its meaning depends
            // on Unit.
            throw new NotSupportedException();
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Pass through similar types
            if (conversionType == typeof(SquareValue))
            {
                // The same value is returned with its unit unchanged.
                return this;
            }

            if (conversionType == typeof (double))
            {
                return ((IConvertible) this).ToDouble(provider);
            }
            if (conversionType == typeof (DimValue))
            {
                return (DimValue) this;
            }
            if (conversionType == typeof (IDimValue))
            {
                // A request for the interface type gets a concrete DimValue.
                return (DimValue) this;
            }

            // Convert through DimUnitConverter to other unit or other dimension
            IDimUnit dimUnit;
            // Only types registered for an area unit are accepted. Any other type throws.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) &&
                dimUnit.Dimension == Dimension.Square)
            {
                var convValue = DimUnitConverter.Convert(this, dimUnit.Id);
                // The target type must have a single-double constructor. Activator throws
                // otherwise.
                return Activator.CreateInstance(conversionType, convValue.Value);
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// The value is serialized as invariant text with a suffix, so the unit survives a round
        /// trip.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // The invariant culture keeps decimal separators independent of the machine.
                var parsed = DimValue.Parse(value, Dimension.Square, CultureInfo.InvariantCulture);
                // The unit is restored from the text, since this struct does not normalize to one
                // unit.
                this.Unit = (SquareUnit) parsed.DimUnitId.UnitId;
                this.Value = parsed.Value;
            }
        }

        #endregion
    }
}
