using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    ///     Represents a length value in kilometres.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(LengthKilometreValueTypeConverter))]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    public struct LengthKilometreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        ///     Zero in kilometres.
        /// </summary>
        public static readonly LengthKilometreValue Zero = new LengthKilometreValue(0);

        #region Cast operators

        /// <summary>
        ///     Implicitly casts <paramref name="value" /> from <see cref="LengthKilometreValue" />.
        /// </summary>
        /// <param name="value">The value. May not be null.</param>
        /// <returns>An equivalent <see cref="DimValue" />.</returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0")]
        public static implicit operator DimValue(LengthKilometreValue value)
        {
            // The unit is always Kilometre, so the DimValue carries the number as stored, with no
            // conversion. The casts back from DimValue and LengthValue convert to kilometres
            // first, so a round trip keeps the magnitude.
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        ///     Explicitly casts <paramref name="value" /> to <see cref="LengthKilometreValue" />.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>An equivalent <see cref="LengthKilometreValue" />.</returns>
        /// <exception cref="InvalidCastException">
        ///     <paramref name="value" /> isn't a length. Consider using
        ///     <see
        ///         cref="DimValue.TryParse(string,DimUnitId,out Melnotro.Data.Dimensional.DimValue)" />
        ///     and <see cref="DimValue.ToString(DimUnitId)" />.
        /// </exception>
        public static explicit operator LengthKilometreValue(DimValue value)
        {
            // Only the dimension is checked here, not the unit. Any length unit passes and is
            // converted below. Areas, forces and other dimensions throw InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.Length)
            {
                var msg = String.Format(
                    CultureInfo.CurrentCulture,
                    Resources.IncompatibleUnits,
                    value.DimUnit,
                    Dimension.Length);
                throw new InvalidCastException(msg);
            }

            // The stored value is always in kilometres, so any length unit is converted before it
            // is stored. For example, 2500 metres is stored as 2.5.
            return new LengthKilometreValue(value.ConvertTo((DimUnitId) LengthUnit.Kilometre).Value);
        }

        /// <summary>
        ///     Implicitly casts <paramref name="value" /> from <see cref="LengthKilometreValue" />.
        /// </summary>
        /// <param name="value">The value. May not be null.</param>
        /// <returns>An equivalent <see cref="LengthValue" />.</returns>
        public static implicit operator LengthValue(LengthKilometreValue value)
        {
            // The target is a LengthValue whose unit is Kilometre, so the number is passed on
            // unchanged.
            return new LengthValue(value.Value, value.Unit);
        }

        /// <summary>
        ///     Implicitly casts <paramref name="value" /> to <see cref="LengthKilometreValue" />.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>An equivalent <see cref="LengthKilometreValue" />.</returns>
        public static implicit operator LengthKilometreValue(LengthValue value)
        {
            // This cast is implicit, yet it converts from whatever length unit the LengthValue
            // carries. For example, a LengthValue of 300 metres becomes 0.3 here.
            return new LengthKilometreValue(value.ConvertTo(LengthUnit.Kilometre).Value);
        }

        /// <summary>
        ///     Implicitly casts <paramref name="value" /> to its <see cref="Double" /> value.
        /// </summary>
        /// <param name="value">The value. May not be null.</param>
        /// <returns>The double value of <paramref name="value" />.</returns>
        /// <remarks>
        ///     The value is without taking its Unit into account! E.g. is Unit not Metres, then you need to convert
        ///     first.
        /// </remarks>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "1"),
        SuppressMessage("Microsoft.GeneratedCode", "CA1062", Justification = "Code from CodeGeneratoun")]
        public static implicit operator double(LengthKilometreValue value)
        {
            // This returns the number in kilometres as stored. A caller that expects metres must
            // convert through ConvertTo first, because this cast applies no factor.
            return value.Value;
        }

        /// <summary>
        ///     Implicitly casts <paramref name="value" /> to <see cref="LengthKilometreValue" />.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>An equivalent <see cref="LengthKilometreValue" />.</returns>
        public static implicit operator LengthKilometreValue(double value)
        {
            // The double is taken as kilometres, so 5.0 becomes 5 km, never 5 m.
            return new LengthKilometreValue(value);
        }

        #endregion

        #region Value operators

        /// <summary>
        ///     Checks whether <paramref name="left" /> is equal to <paramref name="right" />.
        /// </summary>
        /// <param name="left">The left operand. May not be null.</param>
        /// <param name="right">The right operand. May not be null.</param>
        /// <returns><c>true</c> if the values are equal, <c>false</c> otherwise.</returns>
        public static bool operator ==(LengthKilometreValue left, LengthKilometreValue right)
        {
            // Equality is decided by the DimValue operator on the casted values. Both sides always
            // carry Kilometre, so the result depends only on how that operator compares the two
            // numbers.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        ///     Checks whether <paramref name="left" /> is not equal to <paramref name="right" />.
        /// </summary>
        /// <param name="left">The left operand. May not be null.</param>
        /// <param name="right">The right operand. May not be null.</param>
        /// <returns><c>true</c> if the values are not equal, <c>false</c> otherwise.</returns>
        public static bool operator !=(LengthKilometreValue left, LengthKilometreValue right)
        {
            // This negates through the same DimValue path as ==, so the two operators stay
            // consistent only while both delegate there.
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
        public static bool operator <(LengthKilometreValue left, LengthKilometreValue right)
        {
            // The ordering comes from the DimValue operator. Both operands share the Kilometre
            // unit, so it compares the stored numbers in kilometres.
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
        public static bool operator <=(LengthKilometreValue left, LengthKilometreValue right)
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
        public static bool operator >(LengthKilometreValue left, LengthKilometreValue right)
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
        public static bool operator >=(LengthKilometreValue left, LengthKilometreValue right)
        {
            // This delegates to DimValue like < above.
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        ///     Negates a dimensional value.
        /// </summary>
        /// <param name="dv">The dimensional value. May not be null.</param>
        /// <returns>The negated value.</returns>
        public static LengthKilometreValue operator -(LengthKilometreValue dv)
        {
            // The unit is fixed, so negating the number alone is enough. For example, 3 km becomes
            // -3 km.
            return new LengthKilometreValue(-dv.Value);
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
        public static LengthKilometreValue operator +(LengthKilometreValue left, LengthKilometreValue right)
        {
            // The sum is computed as a DimValue and cast back with the explicit operator. That
            // cast checks the dimension and converts to kilometres, so the result is again a
            // LengthKilometreValue.
            return (LengthKilometreValue) ((DimValue) left + (DimValue) right);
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
        public static LengthKilometreValue operator -(LengthKilometreValue left, LengthKilometreValue right)
        {
            // This works like + above: the difference goes through DimValue and is cast back with
            // a dimension check.
            return (LengthKilometreValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        ///     Multiplies a dimensional value with a scalar.
        /// </summary>
        /// <param name="left">The dimensional value. May not be null.</param>
        /// <param name="right">The scalar.</param>
        /// <returns>The product of the two parameters.</returns>
        public static LengthKilometreValue operator *(LengthKilometreValue left, double right)
        {
            // Scaling keeps the unit. For example, 2 km * 1.5 gives 3 km. Multiplying by 0 gives
            // zero, and by NaN or infinity gives that value, with no check here.
            return new LengthKilometreValue(left.Value * right);
        }

        /// <summary>
        ///     Multiplies a dimensional value with a scalar.
        /// </summary>
        /// <param name="left">The scalar.</param>
        /// <param name="right">The dimensional value. May not be null.</param>
        /// <returns>The product of the two parameters.</returns>
        public static LengthKilometreValue operator *(double left, LengthKilometreValue right)
        {
            // This is the same as the scalar product above with the operands swapped.
            return new LengthKilometreValue(left * right.Value);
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
        public static DimValue operator *(LengthKilometreValue left, DimValue right)
        {
            // The product leaves the length dimension, so the result is a general DimValue rather
            // than this struct. Its unit is decided by the DimValue operator.
            return (DimValue) left * right;
        }

        /// <summary>
        ///     Divides a dimensional value through a scalar.
        /// </summary>
        /// <param name="left">The value. May not be null.</param>
        /// <param name="right">The scalar.</param>
        /// <returns>The quotient of the two parameters.</returns>
        public static LengthKilometreValue operator /(LengthKilometreValue left, double right)
        {
            // The quotient is built as a DimValue in kilometres and cast back through the
            // dimension check. Dividing by 0 yields an infinity or NaN from double arithmetic, not
            // an exception here.
            return (LengthKilometreValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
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
        public static DimValue operator /(double left, LengthKilometreValue right)
        {
            // The scalar is wrapped as a dimensionless value so the DimValue division can work out
            // the resulting unit, which is an inverse length.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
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
        public static DimValue operator /(LengthKilometreValue left, DimValue right)
        {
            // The quotient may be dimensionless or of another dimension, so it stays a DimValue.
            return (DimValue) left / right;
        }

        /// <summary>
        ///     Tries to parse a <see cref="System.Double" /> with suffix into a
        ///     <see cref="LengthKilometreValue" />.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="dv">The parse result on success.</param>
        /// <returns><c>true</c> on success, otherwise <c>false</c>.</returns>
        /// <seealso cref="Parse(System.String)" />
        public static bool TryParse(string s, out LengthKilometreValue dv)
        {
            DimValue d;
            // Parsing passes the kilometre unit id as the expected unit. Whether a suffix-less
            // number is read as kilometres depends on DimValue.TryParse.
            var success = DimValue.TryParse(s, LengthKilometreUnit.Instance.Id, out d);
            if (success)
            {
                // The explicit cast still converts to kilometres and can throw
                // InvalidCastException if the parsed unit is not a length. A successful TryParse
                // therefore does not guarantee that this method returns without throwing.
                dv = (LengthKilometreValue) d;
                return success;
            }
            // On failure the out value is the default struct, whose Value is 0. Callers must test
            // the returned flag rather than the value.
            dv = default(LengthKilometreValue);
            return success;
        }

        /// <summary>
        ///     Tries to parse a <see cref="System.Double" /> with suffix into a
        ///     <see cref="LengthKilometreValue" />.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">The format provider. May not be null.</param>
        /// <param name="preferences">The preferences. May be null, in which case
        ///     <see cref="DimPreferences.Instance" /> is used.</param>
        /// <param name="dv">The parse result on success.</param>
        /// <returns><c>true</c> on success, otherwise <c>false</c>.</returns>
        /// <seealso cref="Parse(System.String,System.IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences)" />
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences,
            out LengthKilometreValue dv)
        {
            DimValue d;
            // This works like the overload above, but the provider and preferences are forwarded
            // so that parsing the number and the suffix follows them.
            var success = DimValue.TryParse(s, provider, preferences, LengthKilometreUnit.Instance.Id, out d);
            if (success)
            {
                // This cast can throw, as in the overload above.
                dv = (LengthKilometreValue) d;
                return success;
            }
            // This returns the same default value, 0 km, on failure as the overload above.
            dv = default(LengthKilometreValue);
            return success;
        }

        /// <summary>
        ///     Parses a <see cref="System.Double" /> with suffix into a <see cref="LengthKilometreValue" />.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <returns>The parse result.</returns>
        /// <remarks>
        ///     <para>
        ///         Uses <see cref="DimPreferences.Instance" /> to decide how to parse the suffix.
        ///     </para>
        /// </remarks>
        /// <seealso cref="TryParse(System.String,out Melnotro.Data.Dimensional.DimValue)" />
        public static LengthKilometreValue Parse(string s)
        {
            // Parse errors come from DimValue.Parse. A non-length result then fails in the
            // explicit cast with InvalidCastException.
            return (LengthKilometreValue) DimValue.Parse(s, LengthKilometreUnit.Instance.Id);
        }

        /// <summary>
        ///     Parses a <see cref="System.Double" /> with suffix into a <see cref="LengthKilometreValue" />.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">The format provider. May not be null.</param>
        /// <param name="preferences">The preferences. May be null, in which case
        ///     <see cref="DimPreferences.Instance" /> is used.</param>
        /// <returns>The parse result.</returns>
        /// <seealso
        ///     cref="TryParse(System.String,System.IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences,out Melnotro.Data.Dimensional.DimValue)" />
        public static LengthKilometreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // This is the same as Parse(string), with the culture and preferences forwarded to
            // DimValue.Parse.
            return (LengthKilometreValue) DimValue.Parse(s, LengthKilometreUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="LengthKilometreValue" /> struct.
        /// </summary>
        /// <param name="value">The value in kilometres.</param>
        public LengthKilometreValue(double value)
            : this()
        {
            // Only Value needs to be set. Unit is a computed property that always returns
            // Kilometre, so the struct holds just this number.
            Value = value;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="LengthKilometreValue" /> struct.
        /// </summary>
        /// <param name="s">The string to parse. May not be null.</param>
        /// <param name="provider">The format provider. May be null.</param>
        /// <param name="preferences">The preferences. May be null.</param>
        /// <remarks>
        ///     If the parsed value does conflict with the type of this DimValue (e.g. a newton was specified),
        ///     this method will throw an exception. Use DimValue.Parse in such cases.
        /// </remarks>
        /// <seealso
        ///     cref="TryParse(System.String,System.IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences,out Melnotro.Data.Dimensional.DimValue)" />
        public LengthKilometreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            var parsed = DimValue.Parse(s, (DimUnitId)LengthUnit.Kilometre, provider, preferences);
            // For example, "1500 m" is stored as 1.5.
            Value = parsed.ConvertTo((DimUnitId) LengthUnit.Kilometre).Value;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the raw value of this dimensional value without any unit conversion taking place.
        /// </summary>
        /// <remarks>
        ///     <para>
        ///         You probably want <see cref="ToStandardUnit" /> or <see cref="ConvertTo(Melnotro.Data.Dimensional.LengthUnit)" />.
        ///     </para>
        /// </remarks>
        public double Value { get; set; }

        /// <summary>
        ///     Gets the unit of this dimensional value.
        /// </summary>
        /// <remarks>
        ///     You may want <see cref="ConvertTo(Melnotro.Data.Dimensional.LengthUnit)" /> instead.
        /// </remarks>
        public LengthUnit Unit
        {
            // The unit is fixed and has no backing field, so it cannot be changed and is never
            // serialized.
            get { return LengthUnit.Kilometre; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            // This exposes the fixed kilometre unit through the interface that generic DimValue
            // code reads.
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit is looked up in the repository on every access. This relies on the
            // repository containing the kilometre unit.
            get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Returns the absolute value of this instance.
        /// </summary>
        /// <returns>The absolute value of this instance.</returns>
        public LengthKilometreValue Abs()
        {
            // The unit is fixed, so only the number changes. For example, -4 km becomes 4 km.
            return new LengthKilometreValue(Math.Abs(Value));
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
        public LengthValue ToStandardUnit()
        {
            // If the repository marks kilometre as standard, the value is cast unchanged.
            // Otherwise it is converted to metres. Either way the result is a LengthValue.
            return ((IDimValue) this).DimUnit.IsStandard
                ? (LengthValue) this
                : (LengthValue) DimUnitConverter.Convert(this, (DimUnitId)LengthUnit.Metre);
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
        public LengthValue ConvertTo(LengthUnit unit)
        {
            // This returns a LengthValue in the requested unit, not this struct, because the
            // result may not be in kilometres.
            return (LengthValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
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
            // The check is made from the fixed kilometre unit id to the requested one.
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // This may return a value in any unit the converter supports. The result is cast to
            // IDimValue.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// This always returns this same value in kilometres, whatever preferredSystem asks for.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // No need to auto select the unit, since the unit is already fixed
            return this;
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
            // Any object that is not an IDimValue, including null, compares as equal (0). A sort
            // that contains such objects therefore treats them as ties.
            if (!(other is IDimValue))
            {
                return 0;
            }
            // The other value is wrapped in a DimValue so that the comparison can take its unit
            // into account rather than only its raw number.
            var otherVal = new DimValue((IDimValue) other);
            // The result is only -1, 0 or 1. Both < and > false, as for NaN, gives 0.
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
            // Equality is delegated to DimValue.Equals with the uncast obj. The result depends on
            // how DimValue treats a LengthKilometreValue argument.
            return ((DimValue) this).Equals(obj);
        }

        /// <summary>
        ///     Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the DimValue form, so it stays consistent with Equals, which
            // also goes through DimValue.
            return ((DimValue) this).GetHashCode();
        }

        /// <summary>
        ///     Converts the value of this instance to its equivalent <see cref="String" /> representation using
        ///     the standard format and the current thread's culture.
        /// </summary>
        /// <returns>The string representation.</returns>
        public override string ToString()
        {
            // Every ToString overload here passes true as the last argument, while SquareValue
            // passes false or nothing. Changing this flag changes the text produced for kilometre
            // values.
            return ((DimValue) this).ToString(true);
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
            // This passes true, like the parameterless ToString.
            return ((DimValue) this).ToString(provider, preferences, true);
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
            // This passes true, like the other overloads.
            return ((DimValue) this).ToString(format, true);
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
            // This passes true, like the other overloads.
            return ((DimValue) this).ToString(format, provider, true);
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
            // This passes true, like the other overloads.
            return ((DimValue) this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        ///     Converts the value of this instance to its equivalent <see cref="String" /> representation
        ///     using invariant culture and short suffix, i.e. the returned string can be parsed as is and
        ///     the suffix has the shortest possible length.
        /// </summary>
        /// <returns>The string representation.</returns>
        public string ToInvariantAsIsString()
        {
            // The serializer depends on this output. Its text must parse again with DimValue.Parse
            // in the invariant culture, as the SerValue setter does.
            return ((DimValue) this).ToInvariantAsIsString();
        }

        TypeCode IConvertible.GetTypeCode()
        {
            // Object is returned because no primitive TypeCode describes a value with a unit.
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // A length has no meaningful conversion to this type, so Convert calls fail with
            // NotSupportedException.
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
            // IConvertible routes to the provider overload with null preferences, so the default
            // preferences apply.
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
            // This returns the raw number in kilometres with no conversion, as the double cast
            // does.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Pass through similar types
            if (conversionType == typeof(LengthValue))
            {
                // The value converts to a LengthValue in kilometres, so the magnitude is kept.
                return (LengthValue)this;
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
                // A request for the interface type gets a concrete DimValue, which implements it.
                return (DimValue) this;
            }

            // Convert through DimUnitConverter to other unit or other dimension
            IDimUnit dimUnit;
            // Only types registered for a length unit are accepted. Any other type, including
            // other dimensions, falls through and throws.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) &&
                dimUnit.Dimension == Dimension.Length)
            {
                var convValue = DimUnitConverter.Convert(this, dimUnit.Id);
                // The target type must have a constructor that takes a single double in its own
                // unit. Activator throws if there is none.
                return Activator.CreateInstance(conversionType, convValue.Value);
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// The value is serialized as invariant text with a unit suffix under the name "Value",
        /// rather than as a bare double. This keeps the unit in the stored data.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Getter and setter must stay symmetric, because the text written here is what the
            // setter parses back.
            get { return ToInvariantAsIsString(); }
            set
            {
                // The invariant culture is used so that decimal separators do not depend on the
                // machine that reads the data.
                var parsed = DimValue.Parse(value, Dimension.Length, CultureInfo.InvariantCulture);
                // Stored text in another length unit is converted to kilometres, because the
                // struct can only hold kilometres.
                this.Value = parsed.ConvertTo((DimUnitId) LengthUnit.Kilometre).Value;
            }
        }

        #endregion
    }
}
