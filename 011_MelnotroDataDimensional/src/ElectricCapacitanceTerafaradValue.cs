using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents the ElectricCapacitance with value Terafarad.
    /// </summary>
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(ElectricCapacitanceTerafaradValueTypeConverter))]
    public struct ElectricCapacitanceTerafaradValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Default instance has Value 0.0, the same as new ElectricCapacitanceTerafaradValue() or
        /// default(ElectricCapacitanceTerafaradValue), because the struct holds only the double.
        /// </summary>
        public static readonly ElectricCapacitanceTerafaradValue Zero = new ElectricCapacitanceTerafaradValue(0.0);

        #region Casts to/from DimValue, double, and other types

        /// <summary>
        /// Convert ElectricCapacitanceTerafaradValue object to a new DimValue object.
        /// </summary>
        /// <param name="value">The object to convert from.</param>
        /// <returns>Returns a new DimValue object converted from the ElectricCapacitanceTerafaradValue.</returns>
        public static implicit operator DimValue(ElectricCapacitanceTerafaradValue value)
        {
            // The unit is fixed to Terafarad, so the number is passed through unchanged; 2.5 here
            // becomes a DimValue of 2.5 terafarad, not 2.5 farad.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Convert a DimValue to a new ElectricCapacitanceTerafaradValue object.
        /// </summary>
        /// <param name="value">The DimValue to convert from.</param>
        /// <returns>Returns a new ElectricCapacitanceTerafaradValue object converted from the DimValue.</returns>
        /// <exception cref="System.InvalidCastException">The DimValue is incompatible with ElectricCapacitanceTerafaradValue.</exception>
        /// <seealso cref="DimValue.ConvertTo(ElectricCapacitanceUnit)">DimValue.ConvertTo(ElectricCapacitanceUnit)</seealso>
        public static explicit operator ElectricCapacitanceTerafaradValue(DimValue value)
        {
            // The dimension is checked before any conversion, so a value of another dimension
            // fails with InvalidCastException rather than with a conversion error from ConvertTo.
            if (value.DimUnit.Dimension != Dimension.ElectricCapacitance)
            {
                throw new
                    InvalidCastException(
                        string.Format(
                            Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit,
                            Dimension.ElectricCapacitance));
            }

            // Any capacitance unit is accepted and rescaled into terafarads; for example 3e12
            // farad gives 3.0 here, and 500 farad gives 5e-10.
            var converted = value.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Terafarad).Value;

            return new ElectricCapacitanceTerafaradValue(converted);
        }

        /// <summary>
        /// Convert ElectricCapacitanceTerafaradValue to a new ElectricCapacitanceValue object.
        /// </summary>
        /// <param name="value">The ElectricCapacitanceTerafaradValue to convert from.</param>
        /// <returns>Returns a new ElectricCapacitanceValue object converted from the ElectricCapacitanceTerafaradValue.</returns>
        /// <seealso cref="ElectricCapacitanceValue"/>
        /// <seealso cref="ElectricCapacitanceUnit"/>
        public static implicit operator ElectricCapacitanceValue(ElectricCapacitanceTerafaradValue value)
        {
            // No rescaling is done here: the general value keeps the terafarad unit, so 4.0 stays
            // 4.0 with Unit Terafarad.
            return new ElectricCapacitanceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Convert an ElectricCapacitanceValue to a new ElectricCapacitanceTerafaradValue object.
        /// </summary>
        /// <param name="value">The ElectricCapacitanceValue to convert from.</param>
        /// <returns>Returns a new ElectricCapacitanceTerafaradValue object converted from the ElectricCapacitanceValue.</returns>
        /// <seealso cref="ElectricCapacitanceValue"/>
        /// <seealso cref="ElectricCapacitanceUnit"/>
        public static implicit operator ElectricCapacitanceTerafaradValue(ElectricCapacitanceValue value)
        {
            // The general value may be in any capacitance unit, so it is converted first; 2e12
            // farad arrives as 2.0.
            return new ElectricCapacitanceTerafaradValue(value.ConvertTo(ElectricCapacitanceUnit.Terafarad).Value);
        }

        /// <summary>
        /// Convert ElectricCapacitanceTerafaradValue object to a new double value.
        /// </summary>
        /// <param name="value">The object to convert from.</param>
        /// <returns>Returns a new double object converted from the ElectricCapacitanceTerafaradValue.</returns>
        public static implicit operator double(ElectricCapacitanceTerafaradValue value)
        {
            // The unit is dropped, so a result of 1.0 here means one terafarad; mixing it with a
            // millifarad double gives a wrong magnitude without any error.
            return value.Value;
        }

        /// <summary>
        /// Implicit conversion from double to ElectricCapacitanceTerafaradValue.
        ///
        /// This conversion ignores units so use with care.
        /// </summary>
        /// <param name="value">The object to convert from.</param>
        /// <returns>Returns a new ElectricCapacitanceTerafaradValue object converted from the double.</returns>
        public static implicit operator ElectricCapacitanceTerafaradValue(double value)
        {
            // The double is taken to be in terafarads as it stands: 1.0 becomes one terafarad, not
            // one farad.
            return new ElectricCapacitanceTerafaradValue(value);
        }

        #endregion

        #region Comparisons operators

        /// <summary>
        /// Determines whether two ElectricCapacitanceTerafaradValue instances are equal.
        ///
        /// Values being compared are converted to standard unit (Farad) before comparision.
        /// </summary>
        /// <param name="left">The first object.</param>
        /// <param name="right">The second object.</param>
        /// <returns>Returns true if and only if both left and right have the same dimension and value.</returns>
        public static bool operator ==(ElectricCapacitanceTerafaradValue left, ElectricCapacitanceTerafaradValue right)
        {
            // Equality goes through DimValue, so both sides are compared as dimensional values and
            // not only as raw doubles.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Determines whether two ElectricCapacitanceTerafaradValue instances are not equal.
        ///
        /// Values being compared are converted to standard unit (Farad) before comparision.
        /// </summary>
        /// <param name="left">The first object.</param>
        /// <param name="right">The second object.</param>
        /// <returns>Returns true if and only if both left and right do not have the same dimension or value.</returns>
        public static bool operator !=(ElectricCapacitanceTerafaradValue left, ElectricCapacitanceTerafaradValue right)
        {
            // Kept as the negation counterpart of == through the same DimValue path, so the two
            // operators always agree.
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Check whether the first instance is less than the second.
        ///
        /// Values being compared are converted to standard unit (Farad) before comparision.
        /// </summary>
        /// <param name="left">The first object.</param>
        /// <param name="right">The second object.</param>
        /// <returns>Returns true if left is less than right.</returns>
        public static bool operator <(ElectricCapacitanceTerafaradValue left, ElectricCapacitanceTerafaradValue right)
        {
            // Ordering goes through DimValue like ==, so the operators used for sorting and for
            // equality share one comparison path.
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Check whether the first instance is less than or equal to the second.
        ///
        /// Values being compared are converted to standard unit (Farad) before comparision.
        /// </summary>
        /// <param name="left">The first object.</param>
        /// <param name="right">The second object.</param>
        /// <returns>Returns true if left is less than or equal to right.</returns>
        public static bool operator <=(ElectricCapacitanceTerafaradValue left, ElectricCapacitanceTerafaradValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Check whether the first instance is greater than the second.
        ///
        /// Values being compared are converted to standard unit (Farad) before comparision.
        /// </summary>
        /// <param name="left">The first object.</param>
        /// <param name="right">The second object.</param>
        /// <returns>Returns true if left is greater than right.</returns>
        public static bool operator >(ElectricCapacitanceTerafaradValue left, ElectricCapacitanceTerafaradValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Check whether the first instance is greater than or equal to the second.
        ///
        /// Values being compared are converted to standard unit (Farad) before comparision.
        /// </summary>
        /// <param name="left">The first object.</param>
        /// <param name="right">The second object.</param>
        /// <returns>Returns true if left is greater than or equal to right.</returns>
        public static bool operator >=(ElectricCapacitanceTerafaradValue left, ElectricCapacitanceTerafaradValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        #endregion

        #region Operations

        /// <summary>
        /// Unary negation operator.
        /// </summary>
        /// <param name="dv">The DimValue operand.</param>
        /// <returns>The unary negation of the operand value and unit.</returns>
        /// <exception cref="DimUnitException">may be thrown when the operation exceeds the unit bound (like byte).</exception>
        public static ElectricCapacitanceTerafaradValue operator -(ElectricCapacitanceTerafaradValue dv)
        {
            // Negation keeps the terafarad unit and only flips the sign; NaN stays NaN and 0.0
            // becomes -0.0 as with any double.
            return new ElectricCapacitanceTerafaradValue(-dv.Value);
        }

        /// <summary>
        /// Add two DimValue objects.
        ///
        /// The second operand will be converted to the unit of the first if required.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>The sum of the left and right operands.</returns>
        /// <exception cref="DimUnitException">is thrown when the operands have incompatible dimensions.</exception>
        /// <exception cref="DimUnitConversionException">may be thrown when ToStandardUnit conversion is not defined, for instance when converting between Celsius and Kelvin.</exception>
        public static ElectricCapacitanceTerafaradValue operator +(ElectricCapacitanceTerafaradValue left, ElectricCapacitanceTerafaradValue right)
        {
            // The sum is built as a DimValue and cast back, so the result goes through the
            // dimension check and is rescaled into terafarads.
            return (ElectricCapacitanceTerafaradValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtract two DimValue objects.
        ///
        /// The second operand will be converted to the unit of the first if required.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>The difference of the left and right operands.</returns>
        /// <exception cref="DimUnitException">is thrown when the operands have incompatible dimensions.</exception>
        /// <exception cref="DimUnitConversionException">may be thrown when ToStandardUnit conversion is not defined, for instance when converting between Celsius and Kelvin.</exception>
        public static ElectricCapacitanceTerafaradValue operator -(ElectricCapacitanceTerafaradValue left, ElectricCapacitanceTerafaradValue right)
        {
            // Like +, the difference is cast back through the DimValue check, so the result type
            // stays terafarad.
            return (ElectricCapacitanceTerafaradValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiply a dimensional value by a double.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>Returns a new ElectricCapacitanceTerafaradValue object.</returns>
        public static ElectricCapacitanceTerafaradValue operator *(ElectricCapacitanceTerafaradValue left, double right)
        {
            // Scaling works on the raw double and keeps the unit: 2 terafarad * 3.0 gives 6
            // terafarad.
            return new ElectricCapacitanceTerafaradValue(left.Value * right);
        }

        /// <summary>
        /// Multiply a double by a dimensional value.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>Returns a new ElectricCapacitanceTerafaradValue object.</returns>
        public static ElectricCapacitanceTerafaradValue operator *(double left, ElectricCapacitanceTerafaradValue right)
        {
            // Same scaling as the other operand order, so 3.0 * x and x * 3.0 give the same
            // result.
            return new ElectricCapacitanceTerafaradValue(left * right.Value);
        }

        /// <summary>
        /// Multiply two DimValue objects.
        ///
        /// Will produce a new DimValue of the resulting multiplied dimension.
        ///
        /// If the operands are of the same dimension the result is auto-promoted to the square unit if possible.
        /// For instance, 2 metre * 3 metre is 6 square metre.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>A new DimValue with the value and unit corresponding to the product of left and right.</returns>
        /// <exception cref="DimUnitException">is thrown when the operands have incompatible dimensions.</exception>
        public static DimValue operator *(ElectricCapacitanceTerafaradValue left, DimValue right)
        {
            // The result is a general DimValue because its dimension depends on the right operand
            // and may no longer be capacitance.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divide a dimensional value by a double.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>Returns a new ElectricCapacitanceTerafaradValue object.</returns>
        public static ElectricCapacitanceTerafaradValue operator /(ElectricCapacitanceTerafaradValue left, double right)
        {
            // Division by a double follows IEEE rules before the cast: dividing 1.0 by 0.0 gives
            // positive infinity, and 0.0 by 0.0 gives NaN.
            return (ElectricCapacitanceTerafaradValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Divide a double by a dimensional value.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>Returns a new DimValue object.</returns>
        public static DimValue operator /(double left, ElectricCapacitanceTerafaradValue right)
        {
            // The double is wrapped as a dimensionless value so that the division yields the
            // inverse dimension; 1.0 / (2 terafarad) gives 0.5 per terafarad.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Divide two dimensional values to produce a DimValue object with the resulting multiplied dimension.
        ///
        /// If the operands are of the same dimension the result will be dimensionless (as represented by a DimValue object.)
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>Returns the resulting DimValue object representing dividing a dimensional value by another dimensional value.</returns>
        public static DimValue operator /(ElectricCapacitanceTerafaradValue left, DimValue right)
        {
            // The result stays a general DimValue; dividing by another capacitance gives a
            // dimensionless ratio.
            return (DimValue)left / right;
        }
        #endregion operators

        #region static members

        /// <summary>
        /// Auto-magic string conversion to a DimValue.
        /// </summary>
        /// <param name="s">The input string to be deconstructed into a value and dimension.</param>
        /// <param name="dv">The value of the DimValue object.</param>
        /// <returns>
        /// Returns true if conversion succeeded and the out argument contains the resulting dv instance, false otherwise.
        /// </returns>
        /// <seealso cref="DimValue.TryParse(string,DimUnitId,out Melnotro.Data.Dimensional.DimValue)"/>
        public static bool TryParse(string s, out ElectricCapacitanceTerafaradValue dv)
        {
            DimValue result;
            // The terafarad unit id is passed as the default unit, for text that has no unit of
            // its own.
            var success = DimValue.TryParse(s, ElectricCapacitanceTerafaradUnit.Instance.Id, out result);

            if (success)
            {
                // The cast checks the dimension and rescales, so a parsed "5 F" becomes 5e-12
                // here.
                dv = (ElectricCapacitanceTerafaradValue)result;
                return success;
            }

            // On failure the out value is the zero default, so callers must test the return value
            // before using dv.
            dv = new ElectricCapacitanceTerafaradValue();
            return success;
        }

        /// <summary>
        /// Auto-magic string conversion to a DimValue.
        /// </summary>
        /// <param name="s">The input string to be deconstructed into a value and dimension.</param>
        /// <param name="provider">A provider for describing culture specific formatting and parsing.</param>
        /// <param name="preferences">An object defining preferences for strings with ambiguous unit names.</param>
        /// <param name="dv">The value of the ElectricCapacitanceTerafaradValue object.</param>
        /// <returns>
        /// Returns true if conversion succeeded and the out argument contains the resulting dv instance, false otherwise.
        /// </returns>
        /// <seealso cref="DimValue.TryParse(string,DimUnitId,out Melnotro.Data.Dimensional.DimValue)"/>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitanceTerafaradValue dv)
        {
            DimValue result;
            // Same as the short overload, but with the culture and unit-name preferences passed on
            // to DimValue.TryParse.
            var success = DimValue.TryParse(s, provider, preferences, ElectricCapacitanceTerafaradUnit.Instance.Id, out result);

            if (success)
            {
                // The cast may throw InvalidCastException if the parsed text names a unit of
                // another dimension, even though TryParse reported success.
                dv = (ElectricCapacitanceTerafaradValue)result;
                return success;
            }

            // The out value is always assigned on failure, as an out parameter requires, with
            // Value 0.0.
            dv = new ElectricCapacitanceTerafaradValue();
            return success;
        }

        /// <summary>
        /// Auto-magic string conversion to a DimValue.
        /// </summary>
        /// <param name="s">The input string to be deconstructed into a value and dimension.</param>
        /// <returns>Returns new DimValue object parsed from the string.</returns>
        /// <exception cref="System.FormatException">is thrown when the input string representation is invalid.</exception>
        /// <seealso cref="DimValue.Parse(string,DimUnitId)"/>
        public static ElectricCapacitanceTerafaradValue Parse(string s)
        {
            // Text without a unit is read as terafarads; text with another capacitance unit is
            // rescaled by the cast.
            return (ElectricCapacitanceTerafaradValue)DimValue.Parse(s, ElectricCapacitanceTerafaradUnit.Instance.Id);
        }

        /// <summary>
        /// Auto-magic string conversion to a DimValue.
        /// </summary>
        /// <param name="s">The input string to be deconstructed into a value and dimension.</param>
        /// <param name="provider">A provider for describing culture specific formatting and parsing.</param>
        /// <param name="preferences">An object defining preferences for strings with ambiguous unit names.</param>
        /// <returns>Returns new ElectricCapacitanceTerafaradValue object parsed from the string.</returns>
        /// <exception cref="System.FormatException">is thrown when the input string representation is invalid.</exception>
        /// <seealso cref="DimValue.Parse(string,IFormatProvider,Melnotro.Data.Dimensional.IDimPreferences,Melnotro.Data.Dimensional.DimUnitId)"/>
        public static ElectricCapacitanceTerafaradValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The argument order here is string, unit id, provider, preferences, which differs
            // from the TryParse overload above.
            return (ElectricCapacitanceTerafaradValue)DimValue.Parse(s, ElectricCapacitanceTerafaradUnit.Instance.Id, provider, preferences);
        }
        #endregion Static

        /// <summary>
        /// Represent a ElectricCapacitance in Terafarad units.
        /// </summary>
        /// <param name="value">The value in ElectricCapacitanceTerafaradValue units.</param>
        public ElectricCapacitanceTerafaradValue(double value)
        {
            // The number is stored as given, with no check for NaN, infinity or sign.
            Value = value;
        }

        /// <summary>
        /// Create an ElectricCapacitanceTerafaradValue from a string.
        /// </summary>
        /// <param name="s">String representation of ElectricCapacitance value in ElectricCapacitanceTerafaradValue units.</param>
        /// <param name="provider">A provider for describing culture specific formatting and parsing.</param>
        /// <param name="preferences">An object defining preferences for strings with ambiguous unit names.</param>
        /// <exception cref="System.FormatException">is thrown when the input string representation is invalid.</exception>
        public ElectricCapacitanceTerafaradValue([NotNull] string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var value = DimValue.Parse(s, (DimUnitId)ElectricCapacitanceUnit.Terafarad, provider, preferences);
            // The parsed value is always rescaled into terafarads; "1 F" stores 1e-12.
            this.Value = value.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Terafarad).Value;
        }

        /// <summary>
        /// Actual value.
        /// </summary>
        public double Value { get; set; }

        #region IDimValue members

        /// <summary>
        /// Unit type.
        /// </summary>
        public ElectricCapacitanceUnit Unit
        {
            // The unit is constant for this type, so two values of this struct always share it.
            get { return ElectricCapacitanceUnit.Terafarad; }
        }

        /// <summary>
        /// Unit identifier.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)this.Unit; }
        }

        /// <summary>
        /// Unit information.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            // Looked up from the repository on each access, so it relies on the Terafarad id being
            // registered there.
            get { return DimUnitRepository.Units[(DimUnitId)this.Unit]; }
        }

        /// <summary>
        /// Get the absolute value.
        /// </summary>
        public ElectricCapacitanceTerafaradValue Abs()
        {
            // Math.Abs keeps NaN as NaN and turns -0.0 into 0.0.
            return new ElectricCapacitanceTerafaradValue(Math.Abs(this.Value));
        }
        #endregion // IDimValue Members

        /// <summary>
        /// Convert the dimensional value to the standard unit (Farad).
        ///
        /// This cannot overflow because the standard unit has the greatest value range of any unit in this dimension.
        /// </summary>
        /// <returns>The ElectricCapacitance expressed with USI units.</returns>
        public ElectricCapacitanceValue ToStandardUnit()
        {
            // The standard-unit check uses the repository data, so the direct path is taken only
            // if Terafarad is marked as standard.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (ElectricCapacitanceValue)this;
            }
            // Rescaling to farads multiplies by the terafarad factor; 2 terafarad gives 2e12
            // farad.
            return (ElectricCapacitanceValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricCapacitanceUnit.Farad);
        }

        /// <summary>
        /// Convert ElectricCapacitanceTerafaradValue into some other unit of the same dimension.
        /// </summary>
        /// <param name="unit">The target unit to convert the value to.</param>
        /// <returns>The converted ElectricCapacitance value.</returns>
        /// <exception cref="DimUnitException">is thrown when the input unit is not an ElectricCapacitance unit.</exception>
        /// <exception cref="System.NotSupportedException">may be thrown when Bounding is set to OutOfObjectBoundsPolicy.Throw and conversion from minimum or to maximum value would cause overflow or underflow.</exception>
        public ElectricCapacitanceValue ConvertTo(ElectricCapacitanceUnit unit)
        {
            // The DimValue result is cast to the general capacitance type, so the unit must be a
            // capacitance unit.
            return (ElectricCapacitanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Convert this dimension unit to the dimension unit provided if possible.
        /// </summary>
        /// <param name="dimUnitId">The unit identifier for the dimension unit to convert to.</param>
        /// <returns>True if conversion is possible, false otherwise.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The answer comes from DimUnitConverter alone and does not look at Value.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The interface form can target any unit id; the result is whatever DimUnitConverter
            // returns, cast to IDimValue.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The value is returned as is, in terafarads, whatever preferredSystem is.
            return this;
        }

        /// <summary>
        /// Compare the current instance with another object of the same type and returns an
        /// integer that indicates whether the current instance precedes, follows, or occurs
        /// in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="other">The other instance to compare to the current instance.</param>
        /// <returns>
        /// A signed number indicating the relative values of this instance and value.
        /// Less than zero: This instance sorts ahead of the obj parameter.
        /// Zero: This instance sorts in the same position in the sort order as value.
        /// Greater than zero: This instance sorts after the obj parameter.
        /// </returns>
        public int CompareTo([NotNull] object other)
        {
            // Objects that are not IDimValue return 0 and so sort as equal to this instance.
            if (!(other is IDimValue))
            { return default(int); }

            // The other value is wrapped as a DimValue so that values in other units compare by
            // magnitude, not by raw number.
            var otherValue = new DimValue(((IDimValue)other));

            // Two tests are needed because the DimValue operators give only booleans; when neither
            // holds the result is 0.
            if ((DimValue)this < otherValue)
            { return -1; }
            if ((DimValue)this > otherValue)
            { return 1; }
            return 0;
        }

        #region Overridden object methods

        /// <summary>
        /// Compare this instance with another.
        /// </summary>
        /// <param name="obj">The other instance to compare.</param>
        /// <returns>True if the other instance is of the same type and has the same value, false otherwise</returns>
        public override bool Equals(object obj)
        {
            // Equality is delegated to DimValue.Equals, so its rules for the type and unit of obj
            // apply.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Return the hash code for the current instance.
        /// </summary>
        /// <returns>The hash code of the current instance.</returns>
        public override int GetHashCode()
        {
            // The hash also comes from DimValue, so it stays consistent with Equals above.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Internationalized string representation of the current instance.
        /// </summary>
        /// <returns>An internationalized string representation of the current instance.</returns>
        public override string ToString()
        {
            // The current culture is used, so the text may differ between machines; use
            // ToInvariantAsIsString for storage.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// String representation of the current instance.
        /// </summary>
        /// <param name="provider">A provider for describing culture specific formatting and parsing.</param>
        /// <param name="preferences">An object defining preferences for ambiguous unit names.</param>
        /// <returns>A string representation of the current instance.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// String representation of the internal instance.
        /// </summary>
        /// <param name="format">A standard numeric format string (see the remarks in System.Double).</param>
        /// <returns>A string representation of the internal instance.</returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// String representation of the current instance.
        /// </summary>
        /// <param name="format">A standard numeric format string (see the remarks in System.Double).</param>
        /// <param name="provider">A provider for describing culture specific formatting and parsing.</param>
        /// <returns>A string representation of the current instance.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// String representation of the internal instance.
        /// </summary>
        /// <param name="format">A standard numeric format string (see the remarks in System.Double).</param>
        /// <param name="provider">A provider for describing culture specific formatting and parsing.</param>
        /// <param name="preferences">An object defining preferences for ambiguous unit names.</param>
        /// <returns>A string representation of the current instance.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Always present string representation of the internal instance. Does not depend on culture and can be parsed back using Parse static method.
        /// </summary>
        /// <returns>A string representation that can be parsed back into DimValue.</returns>
        /// <seealso cref="Parse(string)"/>
        public string ToInvariantAsIsString()
        {
            // The text from this method is what SerValue writes, and it must parse back through
            // DimValue.Parse in the invariant culture.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion // Overridden object methods

        #region IConvertible Members

        TypeCode IConvertible.GetTypeCode()
        {
            // TypeCode.Object tells Convert this is not a primitive, so conversions go through
            // ToType.
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Only string, double and the types handled in ToType are supported; other primitive
            // conversions throw.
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
            // This calls the public overload with provider and no preferences.
            return this.ToString(provider);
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
            // The raw number in terafarads, with no rescaling to farads.
            return this.Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Direct targets are checked first; only other types go to the unit repository lookup.
            if (conversionType == typeof(ElectricCapacitanceValue))
            {
                return (ElectricCapacitanceValue)this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            if (conversionType == typeof(IDimValue))
            {
                // A request for the interface gets a boxed DimValue rather than this struct.
                return (DimValue)this;
            }

            IDimUnit unitOfType;
            // Any other type registered for a unit is built by rescaling into that unit and
            // calling its constructor that takes one double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unitOfType))
            {
                // Only types of the capacitance dimension are built; a registered type of another
                // dimension falls through to NotSupportedException.
                if (unitOfType.Dimension == Dimension.ElectricCapacitance)
                    return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, unitOfType.Id).Value });
            }

            // Reached for any type that is not handled above or not registered in the repository.
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// Serialized as an invariant string because data contract serialization
        /// does not handle the implicit conversions of this type.
        /// </summary>
        [DataMember(Name="Value")]
        string SerValue
        {
            // The data member is the invariant text with its unit, not the bare double, so the
            // stored form does not depend on the culture.
            get { return this.ToInvariantAsIsString(); }
            set
            {
                // The invariant culture is used here so that text written by the getter on one
                // machine reads back the same on another.
                var parsedValue = DimValue.Parse(value, Dimension.ElectricCapacitance, CultureInfo.InvariantCulture, null);
                // Stored text in any capacitance unit is rescaled into terafarads on read.
                this.Value = parsedValue.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Terafarad).Value;
            }
        }
    }
}
