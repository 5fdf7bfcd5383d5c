using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a nanoohm/inch electric resistance per unit length value.
    /// </summary>
    [Serializable]
    [DataContract(Namespace="http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricResistancePerUnitLengthNanoohmPerInchValueTypeConverter))]
    public partial struct ElectricResistancePerUnitLengthNanoohmPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Implicit/explicit conversion operators from/to other dimensional values with the same base

        /// <summary>
        /// Performs an implicit conversion from <see cref = "ElectricResistancePerUnitLengthNanoohmPerInchValue"/> to <see cref = "DimValue"/>.
        /// </summary>
        /// <param name="value">The dimensional value.</param>
        /// <returns>The converted dimensional value.</returns>
        public static implicit operator DimValue(
            ElectricResistancePerUnitLengthNanoohmPerInchValue value)
        {
            // The unit is fixed by the type rather than stored, so this conversion is where the
            // raw number first gets a unit that DimValue arithmetic and comparison can use.
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Performs an explicit conversion from <see cref = "DimValue"/> to <see cref = "ElectricResistancePerUnitLengthNanoohmPerInchValue"/>.
        /// </summary>
        /// <param name="value">The dimensional value.</param>
        /// <returns>The converted dimensional value.</returns>
        /// <exception cref="InvalidCastException">Thrown when the dimensional value is not convertable to
        /// the <see cref="ElectricResistancePerUnitLengthNanoohmPerInchValue"/> type.</exception>
        public static explicit operator ElectricResistancePerUnitLengthNanoohmPerInchValue(DimValue value)
        {
            // Only the dimension is checked, so any unit of resistance per length is accepted and
            // rescaled below, while a value of another dimension fails here before any numeric
            // conversion is tried.
            if(value.DimUnit.Dimension != Dimension.ElectricResistancePerUnitLength)
            {
                // Resources.IncompatibleUnits is filled with the source unit first and the
                // expected dimension second, so the resource text must keep its placeholders in
                // that order.
                throw new InvalidCastException(string.Format(
                    Resources.IncompatibleUnits,
                    value.DimUnit, Dimension.ElectricResistancePerUnitLength));
            }
            // Converting to nanoohm per inch before storing is required because Value has no unit
            // of its own and is always read as nanoohm per inch.
            return new ElectricResistancePerUnitLengthNanoohmPerInchValue(
                value.ConvertTo((DimUnitId) ElectricResistancePerUnitLengthUnit.NanoohmPerInch).Value);
        }

        #endregion

        #region Implicit/explicit conversion operators from/to dimensional values in other bases

        /// <summary>
        /// Performs an implicit conversion from <see cref = "ElectricResistancePerUnitLengthNanoohmPerInchValue"/> to <see cref = "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthValue" />.
        /// </summary>
        /// <param name="value">The dimensional value.</param>
        /// <returns>Resulting value.</returns>
        public static implicit operator ElectricResistancePerUnitLengthValue(
            ElectricResistancePerUnitLengthNanoohmPerInchValue value)
        {
            // No rescaling happens here: the general value keeps the nanoohm per inch unit and the
            // same number.
            return new ElectricResistancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref= "Melnotro.Data.Dimensional.ElectricResistancePerUnitLengthValue" /> to <see cref = "ElectricResistancePerUnitLengthNanoohmPerInchValue"/>.
        /// </summary>
        /// <param name="value">The dimensional value.</param>
        /// <returns>Resulting value.</returns>
        public static implicit operator ElectricResistancePerUnitLengthNanoohmPerInchValue(
            ElectricResistancePerUnitLengthValue value)
        {
            // The general value may carry any unit of this dimension, so it is rescaled to nanoohm
            // per inch and only the number is kept.
            return new ElectricResistancePerUnitLengthNanoohmPerInchValue(
                value.ConvertTo(ElectricResistancePerUnitLengthUnit.NanoohmPerInch).Value);
        }

        #endregion

        #region Implicit conversion operators from/to raw values

        /// <summary>
        /// Performs an implicit conversion from <see cref = "ElectricResistancePerUnitLengthNanoohmPerInchValue"/> to <see cref = "double"/>.
        /// </summary>
        /// <param name="value">The dimensional value.</param>
        /// <returns>The raw value.</returns>
        public static implicit operator double(
            ElectricResistancePerUnitLengthNanoohmPerInchValue value)
        {
            // The unit is dropped, so the double is the nanoohm per inch count and means something
            // else if it is read in another unit.
            return value.Value;
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref = "double"/> to <see cref = "ElectricResistancePerUnitLengthNanoohmPerInchValue"/>.
        /// </summary>
        /// <param name="value">The raw value.</param>
        /// <returns>The dimensional value.</returns>
        public static implicit operator ElectricResistancePerUnitLengthNanoohmPerInchValue(
            double value)
        {
            // The double is taken as nanoohms per inch without any scaling, so an ohm per metre
            // number passed here ends up in the wrong unit.
            return new ElectricResistancePerUnitLengthNanoohmPerInchValue(value);
        }

        #endregion

        #region Equality & inequality operators

        /// <summary>
        /// Compares two values for equality.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns><b>True</b> if both values are equal, <b>false</b> otherwise.</returns>
        public static bool operator ==(
            ElectricResistancePerUnitLengthNanoohmPerInchValue left,
            ElectricResistancePerUnitLengthNanoohmPerInchValue right)
        {
            // Equality is worked out by DimValue, so both sides compare under the same rules as
            // general dimensional values, not by a direct double compare in this struct.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        /// Compares two values for inequality.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns><b>True</b> if both values are inequal, <b>false</b> otherwise.</returns>
        public static bool operator !=(
            ElectricResistancePerUnitLengthNanoohmPerInchValue left,
            ElectricResistancePerUnitLengthNanoohmPerInchValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>
        /// Compares left and right to see if left is less than right.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns><b>True</b> if left is less than right, <b>false</b> otherwise.</returns>
        public static bool operator <(
            ElectricResistancePerUnitLengthNanoohmPerInchValue left,
            ElectricResistancePerUnitLengthNanoohmPerInchValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        /// Compares left and right to see if left is less than or equal to right.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns><b>True</b> if left is less than or equal to right, <b>false</b> otherwise.</returns>
        public static bool operator <=(
            ElectricResistancePerUnitLengthNanoohmPerInchValue left,
            ElectricResistancePerUnitLengthNanoohmPerInchValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        /// Compares left and right to see if left is greater than right.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns><b>True</b> if left is greater than right, <b>false</b> otherwise.</returns>
        public static bool operator >(
            ElectricResistancePerUnitLengthNanoohmPerInchValue left,
            ElectricResistancePerUnitLengthNanoohmPerInchValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        /// Compares left and right to see if left is greater than or equal to right.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns><b>True</b> if left is greater than or equal to right, <b>false</b> otherwise.</returns>
        public static bool operator >=(
            ElectricResistancePerUnitLengthNanoohmPerInchValue left,
            ElectricResistancePerUnitLengthNanoohmPerInchValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        #endregion

        #region Unary operator

        /// <summary>
        /// Changes the sign of the value.
        /// </summary>
        /// <param name="dv">The value to manipulate.</param>
        /// <returns>Result of the operation.</returns>
        public static ElectricResistancePerUnitLengthNanoohmPerInchValue operator -(
            ElectricResistancePerUnitLengthNanoohmPerInchValue dv)
        {
            // Negation keeps the unit, so no conversion is needed, and Value is simply negated.
            return new ElectricResistancePerUnitLengthNanoohmPerInchValue(-dv.Value);
        }

        #endregion

        #region Arithmetic operators involving other dimensional values having the same base

        /// <summary>
        /// Adds two values.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>Result of the operation.</returns>
        public static ElectricResistancePerUnitLengthNanoohmPerInchValue operator +(
            ElectricResistancePerUnitLengthNanoohmPerInchValue left,
            ElectricResistancePerUnitLengthNanoohmPerInchValue right)
        {
            // The sum is computed as a DimValue and then cast back, and the cast converts to
            // nanoohm per inch whatever unit DimValue returns.
            return (ElectricResistancePerUnitLengthNanoohmPerInchValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Subtracts two values.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>Result of the operation.</returns>
        public static ElectricResistancePerUnitLengthNanoohmPerInchValue operator -(
            ElectricResistancePerUnitLengthNanoohmPerInchValue left,
            ElectricResistancePerUnitLengthNanoohmPerInchValue right)
        {
            return (ElectricResistancePerUnitLengthNanoohmPerInchValue) ((DimValue) left - (DimValue) right);
        }

        #endregion
        
        #region Arithmetic operators involving doubles

        /// <summary>
        /// Multiplies a value with a real number.
        /// </summary>
        /// <param name="left">The left operand. Must be an <see cref = "ElectricResistancePerUnitLengthNanoohmPerInchValue"/> value.</param>
        /// <param name="right">The right operand. A real number.</param>
        /// <returns>Result of the operation.</returns>
        public static ElectricResistancePerUnitLengthNanoohmPerInchValue operator *(
            ElectricResistancePerUnitLengthNanoohmPerInchValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so Value is multiplied directly with no
            // conversion.
            return new ElectricResistancePerUnitLengthNanoohmPerInchValue(left.Value*right);
        }

        /// <summary>
        /// Multiplies a value with a real number.
        /// </summary>
        /// <param name="left">The left operand. A real number.</param>
        /// <param name="right">The right operand. Must be an <see cref = "ElectricResistancePerUnitLengthNanoohmPerInchValue"/> value.</param>
        /// <returns>Result of the operation.</returns>
        public static ElectricResistancePerUnitLengthNanoohmPerInchValue operator *(
            double left, ElectricResistancePerUnitLengthNanoohmPerInchValue right)
        {
            return new ElectricResistancePerUnitLengthNanoohmPerInchValue(left*right.Value);
        }

        /// <summary>
        /// Divides a value by a real number.
        /// </summary>
        /// <param name="left">The left operand. Must be an <see cref = "ElectricResistancePerUnitLengthNanoohmPerInchValue"/> value.</param>
        /// <param name="right">The right operand. A real number.</param>
        /// <returns>Result of the operation.</returns>
        public static ElectricResistancePerUnitLengthNanoohmPerInchValue operator /(
            ElectricResistancePerUnitLengthNanoohmPerInchValue left, double right)
        {
            // Unlike multiplication this goes through DimValue and the explicit cast, so the
            // result passes the dimension check on the way back.
            return (ElectricResistancePerUnitLengthNanoohmPerInchValue) new DimValue(left.Value/right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// Divides a real number by a value.
        /// </summary>
        /// <param name="left">The left operand. A real number.</param>
        /// <param name="right">The right operand. Must be an <see cref = "ElectricResistancePerUnitLengthNanoohmPerInchValue"/> value.</param>
        /// <returns>Result of the operation.</returns>
        public static DimValue operator /(
            double left, ElectricResistancePerUnitLengthNanoohmPerInchValue right)
        {
            // A number divided by a resistance per length is no longer of this dimension, so the
            // result stays a general DimValue. The left side is wrapped as a dimensionless value
            // so that DimValue division can combine the units.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/(DimValue) right;
        }
        #endregion

        #region Arithmetic operators involving other dimensional values with different base

        /// <summary>
        /// Multiplies a value with an <see cref=" DimValue" />.
        /// </summary>
        /// <param name="left">The left operand. Must be an <see cref = "ElectricResistancePerUnitLengthNanoohmPerInchValue"/> value.</param>
        /// <param name="right">The right operand. Must be an <see cref=" DimValue" />.</param>
        /// <returns>Result of the operation.</returns>
        public static DimValue operator *(
            ElectricResistancePerUnitLengthNanoohmPerInchValue left,
            DimValue right)
        {
            // The product can have any dimension, so it is returned as a general DimValue and not
            // cast back.
            return (DimValue) left*right;
        }

        /// <summary>
        /// Divides a value by an <see cref=" DimValue" />.
        /// </summary>
        /// <param name="left">The left operand. Must be an <see cref = "ElectricResistancePerUnitLengthNanoohmPerInchValue"/> value.</param>
        /// <param name="right">The right operand. Must be an <see cref=" DimValue" />.</param>
        /// <returns>Result of the operation.</returns>
        public static DimValue operator /(
            ElectricResistancePerUnitLengthNanoohmPerInchValue left,
            DimValue right)
        {
            return (DimValue) left/right;
        }
        #endregion

        #region Parse & TryParse methods

        /// <summary>
        /// Tries to convert its string representation to its equivalent dimensional value using culture inveriant format.
        /// Takes the units of the value as strings into account. The unit must be convertable to a
        /// <see cref="ElectricResistancePerUnitLengthNanoohmPerInchUnit"/>.
        /// </summary>
        /// <param name="s">A string representing a dimensional value.</param>
        /// <param name="dv">The dimensional value if the conversion
        /// succeeded, or <b>Zero</b> if the conversion failed. 
        /// This parameter is passed uninitialized.</param>
        /// <returns>
        /// <b>True</b> if the conversion succeeds, otherwise <b>false.</b>
        /// </returns>
        public static bool TryParse(
            string s,
            out ElectricResistancePerUnitLengthNanoohmPerInchValue dv)
        {
            DimValue dvConverted;
            // The unit id passed here is the one DimValue.TryParse is given for this type; the
            // result is then cast to nanoohm per inch on success.
            bool success = DimValue.TryParse(s, ElectricResistancePerUnitLengthNanoohmPerInchUnit.Instance.Id, out dvConverted);
            if(success)
            {
                // On success the parsed value can still be in another unit of this dimension, and
                // the cast rescales it to nanoohm per inch.
                dv = (ElectricResistancePerUnitLengthNanoohmPerInchValue) dvConverted;
            }
            else
            {
                // A failed parse leaves dv as Zero, which the out parameter needs, so callers have
                // to check the return value to tell a failure apart from a real zero.
                dv = Zero;
            }
            return success;
        }

        /// <summary>
        /// Tries to convert its string representation to its equivalent dimensional value.
        /// Takes the units of the value as strings into account. The unit must be convertable to a
        /// <see cref="ElectricResistancePerUnitLengthNanoohmPerInchUnit"/>.
        /// </summary>
        /// <param name="s">A string representing a dimensional value.</param>
        /// <param name="provider">The provider resolving culture dependent strings and resolving user units
        /// and prefixes. Can be <b>null</b> for the default culture and units. Subclasses of
        /// <see cref="System.Globalization.NumberFormatInfo"/> should also implement <see cref="IDimOptions" />!</param>
        /// <param name="preferences">Optional preferences that overrides the default local and output system.</param>
        /// <param name="dv">The dimensional value if the conversion
        /// succeeded, or <b>Zero</b> if the conversion failed. 
        /// This parameter is passed uninitialized.</param>
        /// <returns>
        /// <b>True</b> if the conversion succeeds, otherwise <b>false.</b>
        /// </returns>
        public static bool TryParse(
            string s, IFormatProvider provider, IDimPreferences preferences,
            out ElectricResistancePerUnitLengthNanoohmPerInchValue dv)
        {
            DimValue dvConverted;
            // This overload takes the provider and preferences, so unit names and number format
            // depend on the culture and options given instead of the invariant culture.
            bool success = DimValue.TryParse(
                s, provider, preferences, ElectricResistancePerUnitLengthNanoohmPerInchUnit.Instance.Id,
                out dvConverted);
            if(success)
            {
                dv = (ElectricResistancePerUnitLengthNanoohmPerInchValue) dvConverted;
            }
            else
            {   
                dv = Zero;
            }
            return success;
        }

        /// <summary>
        /// Converts the string representation of a dimensional value to its equivalent dimensional value using culture inveriant format.
        /// Takes the units of the value as strings into account. The unit must be convertable to a
        /// <see cref="ElectricResistancePerUnitLengthNanoohmPerInchUnit"/>.
        /// </summary>
        /// <param name="s">
        /// A string that contains a number optionally followed
        /// by a white space and the unit of the dimensional value.
        /// (E.g. "2.42 mil" or "0.0145 Ohm/m".)
        /// </param>
        /// <returns>The dimensional value.</returns>
        public static ElectricResistancePerUnitLengthNanoohmPerInchValue Parse(string s)
        {
            // The explicit cast runs the dimension check, so a string with a unit of another
            // dimension throws InvalidCastException after it is parsed.
            return (ElectricResistancePerUnitLengthNanoohmPerInchValue)
                   DimValue.Parse(s, ElectricResistancePerUnitLengthNanoohmPerInchUnit.Instance.Id);
        }

        /// <summary>
        /// Converts the string representation of a dimensional value to its equivalent dimensional value.
        /// Takes the units of the value as strings into account. The unit must be convertable to a
        /// <see cref="ElectricResistancePerUnitLengthNanoohmPerInchUnit"/>.
        /// </summary>
        /// <param name="s">
        /// A string that contains a number optionally followed
        /// by a white space and the unit of the dimensional value.
        /// (E.g. "2.42 mil" or "0.0145 Ohm/m".)
        /// </param>
        /// <param name="provider">The provider resolving culture dependent strings and resolving user units
        /// and prefixes. Can be null for the default culture and units. Should also derive from
        /// <see cref="IDimOptions" />, otherwise <see cref="DimensionPreferences.Default"/> will be used.</param>
        /// <param name="preferences">Optional preferences that overrides the default local and output system.</param>
        /// <returns>The dimensional value.</returns>
        public static ElectricResistancePerUnitLengthNanoohmPerInchValue Parse(
            string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricResistancePerUnitLengthNanoohmPerInchValue) DimValue.Parse(
                s, ElectricResistancePerUnitLengthNanoohmPerInchUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricResistancePerUnitLengthNanoohmPerInchValue"/> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        public ElectricResistancePerUnitLengthNanoohmPerInchValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricResistancePerUnitLengthNanoohmPerInchValue"/> struct from a string.
        /// Takes the units of the value as strings into account. The unit must be convertable to a
        /// <see cref="ElectricResistancePerUnitLengthNanoohmPerInchUnit"/>.
        /// </summary>
        /// <param name="s">
        /// A string that contains a number optionally followed
        /// by a white space and the unit of the dimensional value.
        /// (E.g. "2.42 mil" or "0.0145 Ohm/m".)
        /// </param>
        /// <param name="provider">The provider resolving culture dependent strings and resolving user units
        /// and prefixes. Can be null for the default culture and units. Should also derive from
        /// <see cref="IDimOptions" />, otherwise <see cref="DimensionPreferences.Default"/> will be used.</param>
        /// <param name="preferences">Optional preferences that overrides the default local and output system.</param>
        public ElectricResistancePerUnitLengthNanoohmPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dv= DimValue.Parse(s, (DimUnitId)ElectricResistancePerUnitLengthUnit.NanoohmPerInch, provider, preferences);
            // The rescaling is needed because Value is always held in nanoohms per inch.
            Value = dv.ConvertTo((DimUnitId) ElectricResistancePerUnitLengthUnit.NanoohmPerInch).Value;
        }

        #endregion

        #region Static fields

        /// <summary>
        /// The zero value.
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthNanoohmPerInchValue Zero =
            new ElectricResistancePerUnitLengthNanoohmPerInchValue(0d);

        #endregion

        #region Properties
        /// <summary>
        /// The value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit of the dimensional value.
        /// </summary>
        public ElectricResistancePerUnitLengthUnit Unit
        {
            // The unit is a constant from the type and takes no space in the struct, so the
            // default struct value is zero nanoohms per inch.
            get { return ElectricResistancePerUnitLengthUnit.NanoohmPerInch; }
        }

        #endregion

        #region Instance methods

        /// <summary>
        /// Returns a new value whose represents the absolute value of this value.
        /// </summary>
        /// <returns>The absolute value.</returns>
        public ElectricResistancePerUnitLengthNanoohmPerInchValue Abs()
        {
            // Taking the absolute value keeps the unit, so the number is used as it is.
            return new ElectricResistancePerUnitLengthNanoohmPerInchValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the value to <see cref="ElectricResistancePerUnitLengthValue"/>.
        /// </summary>
        /// <returns><see cref="ElectricResistancePerUnitLengthValue"/>.</returns>
        public ElectricResistancePerUnitLengthValue ToStandardUnit()
        {
            // Conversion is neccessary only if this value's unit is not standard.
            if(((IDimValue) this).DimUnit.IsStandard)
            {
                return (ElectricResistancePerUnitLengthValue) this;
            }

            // For a non-standard unit the value is converted to ohm per metre, which this method
            // takes to be the standard unit of this dimension.
            return (ElectricResistancePerUnitLengthValue) DimUnitConverter.Convert(this,
                                                                                   (DimUnitId)
                                                                                   ElectricResistancePerUnitLengthUnit.OhmPerMetre);
        }

        /// <summary>
        /// Convert the value to the specified target dimensional unit.
        /// </summary>
        /// <param name="unit">The target unit.</param>
        /// <returns>Resulting value.</returns>
        public ElectricResistancePerUnitLengthValue ConvertTo(ElectricResistancePerUnitLengthUnit unit)
        {
            // The result is a general value in the requested unit; this struct stays in nanoohm
            // per inch.
            return (ElectricResistancePerUnitLengthValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }

        #endregion
    }
}
