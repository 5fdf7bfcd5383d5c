using System;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Structure that represents a value of an Acceleration.
    /// Allows casts to and from DimValue, so that values of Accelerations in any acceleration unit
    /// can be assigned to AccelerationValue variables.
    /// Note - When you assign an AccelerationValue to a DimValue, the value and its unit are passed.
    /// Explicit casts can be used to assign values of different dimensions.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This structure uses AccelerationValueTypeConverter for converting between AccelerationValue and strings.
    /// </para>
    /// <para>Always define variables using AccelerationValue:
    /// <example>
    /// AccelerationValue v = AccelerationValue.Parse("123.45 m/(s ^ 2)");
    /// </example>
    /// </para>
    /// <para>To convert the value to a specific unit, use the ConvertTo method:
    /// <example>
    /// AccelerationValue v = (AccelerationValue)DimValue.Parse("123.45 m/(s ^ 2)");
    /// AccelerationValue v2 = v.ConvertTo(AccelerationUnit.MetrePerSecond2);
    /// </example>
    /// </para>
    /// </remarks>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof (AccelerationValueTypeConverter))]
    public struct AccelerationValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Public Implicit/Explicit Conversions
        // ReSharper disable InconsistentNaming
        /// <summary>
        /// Implicit conversion from AccelerationValue to DimValue
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The associated DimValue</returns>
        public static implicit operator DimValue(AccelerationValue value)
        {
            // Both number and unit are passed on unchanged; no conversion happens.
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Explicit conversion from DimValue to AccelerationValue
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The associated AccelerationValue</returns>
        /// <exception cref="InvalidCastException">Occurs when trying to assign a DimValue that is not a Acceleration value.</exception>
        public static explicit operator AccelerationValue(DimValue value)
        {
            // Only the dimension is checked, and any acceleration unit is kept as it is.
            if (value.DimUnit.Dimension != Dimension.Acceleration)
            {
                // Values of other dimensions are rejected instead of being reinterpreted as
                // accelerations.
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit,
                    Dimension.Acceleration));
            }
            // The unit number from DimUnitId is cast to AccelerationUnit, which relies on both
            // using the same numbering for acceleration units.
            return new AccelerationValue(value.Value, (AccelerationUnit)value.DimUnitId.UnitId);
        }
        // ReSharper restore InconsistentNaming
        #endregion

		public static readonly AccelerationValue Zero = new AccelerationValue(0, AccelerationUnit.MetrePerSecond2);

        #region Tests & Comparisons
        /// <summary>
        /// Allows testing whether Left is equal to Right.
        /// </summary>
        /// <param name="left">Value to be compared to right</param>
        /// <param name="right">Value to be compared to left</param>
        /// <returns>True if Left is equal to Right.</returns>
        ///<exception cref="NotSupportedException">Occurs when one of the two sides has no dimensions.</exception>
        public static bool operator ==(AccelerationValue left, AccelerationValue right)
        {
            // Comparison goes through DimValue, so 1 m/s² in one unit equals the same acceleration
            // expressed in another unit.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        /// Allows testing whether Left is not equal to Right.
        /// </summary>
        /// <param name="left">Value to be compared to right</param>
        /// <param name="right">Value to be compared to left</param>
        /// <returns>True if Left is not equal to Right.</returns>
        ///<exception cref="NotSupportedException">Occurs when one of the two sides has no dimensions.</exception>
        public static bool operator !=(AccelerationValue left, AccelerationValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>
        /// Allows testing whether Left is smaller than Right.
        /// </summary>
        /// <param name="left">Value to be compared to right</param>
        /// <param name="right">Value to be compared to left</param>
        /// <returns>True if Left is smaller than Right.</returns>
        public static bool operator <(AccelerationValue left, AccelerationValue right)
        {
            // Ordering is unit-aware through DimValue, so operands need not share a unit.
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        /// Allows testing whether Left is smaller than or equal to Right.
        /// </summary>
        /// <param name="left">Value to be compared to right</param>
        /// <param name="right">Value to be compared to left</param>
        /// <returns>True if Left is smaller than or equal to Right.</returns>
        public static bool operator <=(AccelerationValue left, AccelerationValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        /// Allows testing whether Left is greater than Right.
        /// </summary>
        /// <param name="left">Value to be compared to right</param>
        /// <param name="right">Value to be compared to left</param>
        /// <returns>True if Left is greater than Right.</returns>
        public static bool operator >(AccelerationValue left, AccelerationValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        /// Allows testing whether Left is greater that or equal to Right.
        /// </summary>
        /// <param name="left">Value to be compared to right</param>
        /// <param name="right">Value to be compared to left</param>
        /// <returns>True if Left is greater than or equal to Right.</returns>
        public static bool operator >=(AccelerationValue left, AccelerationValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }
        #endregion

        #region Basic Operators
        /// <summary>
        /// Allows to revert the value's sign.
        /// </summary>
        /// <param name="dv">Dimensional value to revert.</param>
        /// <returns>Reverted dimensional value.</returns>
        public static AccelerationValue operator -(AccelerationValue dv)
        {
            // Negation keeps the operand's unit.
            return new AccelerationValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// Allows to add two dimensional values together.
        /// </summary>
        /// <param name="left">First dimensional value to add.</param>
        /// <param name="right">Second dimensional value to add.</param>
        /// <returns>Sum of the two values.</returns>
        ///<exception cref="NotSupportedException">Occurs when one of the two sides has no dimensions.</exception>
        ///<exception cref="InvalidCastException">Occurs when the operands have incompatible dimensions</exception>
        public static AccelerationValue operator +(AccelerationValue left, AccelerationValue right)
        {
            // The result unit is whatever DimValue chooses for the sum; the cast keeps that unit
            // rather than forcing the left operand's unit.
            return (AccelerationValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Allows to subtract a dimensional value from another.
        /// </summary>
        /// <param name="left">Dimensional value being subtracted from.</param>
        /// <param name="right">Dimensional value to subtract.</param>
        /// <returns>Difference between the two values.</returns>
        ///<exception cref="NotSupportedException">Occurs when one of the two sides has no dimensions.</exception>
        ///<exception cref="InvalidCastException">Occurs when the operands have incompatible dimensions</exception>
        public static AccelerationValue operator -(AccelerationValue left, AccelerationValue right)
        {
            // Same as addition; the difference keeps the unit chosen by DimValue.
            return (AccelerationValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Allows to multiply a dimensional value with a double.
        /// </summary>
        /// <param name="left">Value being multiplied.</param>
        /// <param name="right">Double to multiply with.</param>
        /// <returns>Product of the value and the double.</returns>
        ///<exception cref="NotSupportedException">Occurs when the left size has no dimensions.</exception>
        public static AccelerationValue operator *(AccelerationValue left, double right)
        {
            // Scaling by a number keeps the unit, so 2 km/h/s times 3 stays in that unit as 6.
            return new AccelerationValue(left.Value * right, left.Unit);
        }

        /// <summary>
        /// Allows to multiply a dimensional value with a double.
        /// </summary>
        /// <param name="left">Double being multiplied.</param>
        /// <param name="right">Value to multiply with.</param>
        /// <returns>Product of the double and the value.</returns>
        ///<exception cref="NotSupportedException">Occurs when the right size has no dimensions.</exception>
        public static AccelerationValue operator *(double left, AccelerationValue right)
        {
            return new AccelerationValue(left*right.Value, right.Unit);
        }

        /// <summary>
        /// Allows to multiply a AccelerationValue with another IDimValue
        /// </summary>
        /// <param name="left">Value to be multiplied</param>
        /// <param name="right">Value to multiply with</param>
        /// <returns>Product of the two values</returns>
        ///<exception cref="NotSupportedException">Occurs when one of the two sides has no dimensions.</exception>
        public static DimValue operator *(AccelerationValue left, DimValue right)
        {
            // A DimValue is returned because multiplying by another quantity can change the
            // dimension.
            return (DimValue) left*right;
        }

        /// <summary>
        /// Allows to divide a dimensional value with a double.
        /// </summary>
        /// <param name="left">Value being divided.</param>
        /// <param name="right">Double with which to divide the value.</param>
        /// <returns>Quotient of the value and the double.</returns>
        ///<exception cref="NotSupportedException">Occurs when the left size has no dimensions.</exception>
        public static AccelerationValue operator /(AccelerationValue left, double right)
        {
            // Division goes through DimValue and the checked cast, keeping the left operand's
            // unit.
            return (AccelerationValue)new DimValue(left.Value/right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Allows to divide a dimensional value with a double.
        /// </summary>
        /// <param name="left">Double being divided.</param>
        /// <param name="right">Value with which to divide to the value.</param>
        /// <returns>Quotient of the double and the value.</returns>
        ///<exception cref="NotSupportedException">Occurs when the right size has no dimensions.</exception>
        public static DimValue operator /(double left, AccelerationValue right)
        {
            // Wrapping the number as dimensionless lets DimValue compute the inverse dimension;
            // the result is not an acceleration.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/(DimValue) right;
        }

        /// <summary>
        /// Allows to divide a AccelerationValue with another IDimValue
        /// </summary>
        /// <param name="left">Value to be divided</param>
        /// <param name="right">Value to divide with</param>
        /// <returns>Quotient of the two values</returns>
        ///<exception cref="NotSupportedException">Occurs when one of the two sides has no dimensions.</exception>
        public static DimValue operator /(AccelerationValue left, DimValue right)
        {
            // The result can have another dimension, so a DimValue is returned.
            return (DimValue) left/right;
        }
        #endregion

        #region Parse & TryParse

        /// <summary>
        /// Parses string to create a AccelerationValue based on the string.
        /// Make sure the string can be parsed by DimValue beforehand.
        /// </summary>
        /// <param name="s">String to be parsed</param>
        /// <param name="dv">Output variable</param>
        /// <returns>Whether it was successful (true) or not (false)</returns>
        public static bool TryParse(string s, out AccelerationValue dv)
        {
            DimValue new_dv;
            // Parsing is restricted to the acceleration dimension, and the unit written in the
            // text is kept.
            bool success = DimValue.TryParse(s, Dimension.Acceleration,out new_dv);
            if (success)
            {
                // The cast keeps the parsed unit instead of converting to a standard one.
                dv = (AccelerationValue)new_dv;
            }
            else
            {
                // On failure the output is a default value whose unit is the default enum member,
                // not necessarily metre per second squared.
                dv = new AccelerationValue();
            }
            return success;
        }

        /// <summary>
        /// Parses string to create a AccelerationValue based on the string.
        /// Make sure the string can be parsed by DimValue beforehand.
        /// </summary>
        /// <param name="s">String to be parsed</param>
        /// <param name="unit">Unit for interpreting the string</param>
        /// <param name="dv">Output variable</param>
        /// <returns>Whether it was successful (true) or not (false)</returns>
        public static bool TryParse(string s, AccelerationUnit unit, out AccelerationValue dv)
        {
            DimValue new_dv;
            // The given unit is used to interpret the text; the cast below still throws if the
            // parsed dimension is not acceleration.
            bool success = DimValue.TryParse(s, (DimUnitId) unit, out new_dv);
            if (success)
            {
                dv = (AccelerationValue)new_dv;
            }
            else
            {
                // The default value on failure ignores the requested unit.
                dv = new AccelerationValue();
            }
            return success;
        }

        /// <summary>
        /// Parses string to create a AccelerationValue based on the string.
        /// Make sure the string can be parsed by DimValue beforehand.
        /// </summary>
        /// <param name="s">String to be parsed</param>
        /// <param name="provider">Formatting provider</param>
        /// <param name="preferences">Dimensional preferences</param>
        /// <param name="dv">Output variable</param>
        /// <returns>Whether it was successful (true) or not (false)</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AccelerationValue dv)
        {
            DimValue new_dv;
            // Same as the dimension-based overload, with culture and preferences passed through.
            bool success = DimValue.TryParse(s, provider, preferences, Dimension.Acceleration, out new_dv);
            if (success)
            {
                dv = (AccelerationValue)new_dv;
            }
            else
            {
                dv = new AccelerationValue();
            }
            return success;
        }

        /// <summary>
        /// Parses string to create a AccelerationValue based on the string.
        /// Make sure the string can be parsed by DimValue beforehand.
        /// </summary>
        /// <param name="s">String to be parsed</param>
        /// <param name="provider">Formatting provider</param>
        /// <param name="preferences">Dimensional preferences</param>
        /// <param name="unit">Unit for interpreting the string</param>
        /// <param name="dv">Output variable</param>
        /// <returns>Whether it was successful (true) or not (false)</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, AccelerationUnit unit, out AccelerationValue dv)
        {
            DimValue new_dv;
            // Unit-based variant with culture and preferences; the cast can throw for
            // non-acceleration results.
            bool success = DimValue.TryParse(s, provider, preferences, (DimUnitId) unit, out new_dv);
            if (success)
            {
                dv = (AccelerationValue)new_dv;
            }
            else
            {
                dv = new AccelerationValue();
            }
            return success;
        }

        /// <summary>
        /// Parses string to create a AccelerationValue based on the string.
        /// Make sure the string can be parsed by DimValue beforehand.
        /// </summary>
        /// <param name="s">String to be parsed</param>
        /// <returns>The parsed AccelerationValue</returns>
        public static AccelerationValue Parse(string s)
        {
            // Throws on text that cannot be parsed or that has another dimension.
            return (AccelerationValue) DimValue.Parse(s, Dimension.Acceleration);
        }

        /// <summary>
        /// Parses string to create a AccelerationValue based on the string.
        /// Make sure the string can be parsed by DimValue beforehand.
        /// </summary>
        /// <param name="s">String to be parsed</param>
        /// <param name="unit">Unit for interpreting the string</param>
        /// <returns>The parsed AccelerationValue</returns>
        public static AccelerationValue Parse(string s, AccelerationUnit unit)
        {
            // The unit decides how the text is read; the cast keeps the unit DimValue produced.
            return (AccelerationValue) DimValue.Parse(s, (DimUnitId) unit);
        }

        /// <summary>
        /// Parses string to create a AccelerationValue based on the string.
        /// Make sure the string can be parsed by DimValue beforehand.
        /// </summary>
        /// <param name="s">String to be parsed</param>
        /// <param name="provider">Formatting provider</param>
        /// <param name="preferences">Dimensional preferences</param>
        /// <returns>The parsed AccelerationValue</returns>
        public static AccelerationValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Preferences may be null.
            return (AccelerationValue) DimValue.Parse(s, Dimension.Acceleration, provider, preferences);
        }

        /// <summary>
        /// Parses string to create a AccelerationValue based on the string.
        /// Make sure the string can be parsed by DimValue beforehand.
        /// </summary>
        /// <param name="s">String to be parsed</param>
        /// <param name="unit">Unit for interpreting the string</param>
        /// <param name="provider">Formatting provider</param>
        /// <param name="preferences">Dimensional preferences</param>
        /// <returns>The parsed AccelerationValue</returns>
        public static AccelerationValue Parse(string s, AccelerationUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Combines a unit for interpreting the text with culture and preferences.
            return (AccelerationValue) DimValue.Parse(s, (DimUnitId) unit, provider, preferences);
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new AccelerationValue.
        /// </summary>
        /// <param name="value">Value in the given unit</param>
        /// <param name="unit">Unit of the value</param>
		public AccelerationValue(double value, AccelerationUnit unit)
        {
            Value = value;
            // The unit is stored as given; no check is made that it is a known acceleration unit.
            this.Unit = unit;
        }

        /// <summary>
        /// Creates a new AccelerationValue from a string based representation.
        /// </summary>
        /// <param name="s">String to be parsed</param>
        /// <param name="provider">Formatting provider</param>
        /// <param name="preferences">Dimensional preferences</param>
        ///<exception cref="ArgumentNullException">s is null</exception>
        ///<exception cref="FormatException">Could not be parsed correctly</exception>
        public AccelerationValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Restricting the parse to acceleration makes text of other dimensions fail here.
            var dv = DimValue.Parse(s, Dimension.Acceleration, provider, preferences);
            Value = dv.Value;
            // The unit comes from the parsed text, so the value keeps whatever unit the string
            // named.
            Unit = (AccelerationUnit)dv.DimUnitId.UnitId;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Value of the structure.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Unit of the structure.
        /// </summary>
		public AccelerationUnit Unit { get; set; }

        /// <summary>
        /// Reflects the stored unit, which can be any acceleration unit.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The repository lookup needs the stored unit to be registered; an unregistered enum
            // value would fail here.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Obtains the absolute value of this dimensional value
        /// </summary>
        /// <returns>Absolute value of this</returns>
        public AccelerationValue Abs()
        {
            return new AccelerationValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Converts the current AccelerationValue to the standard unit of this dimension
        /// </summary>
        /// <returns>AccelerationValue with standard unit</returns>
        public AccelerationValue ToStandardUnit()
        {
            // Standard units skip conversion so the value is returned unchanged.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            // This relies on metre per second squared being the standard acceleration unit.
            return (AccelerationValue) DimUnitConverter.Convert(this, (DimUnitId) AccelerationUnit.MetrePerSecond2);
        }

        /// <summary>
        /// Converts the current AccelerationValue to a different unit
        /// </summary>
        /// <returns>AccelerationValue with converted unit</returns>
        public AccelerationValue ConvertTo(AccelerationUnit unit)
        {
            // The unit check in the cast always passes here, since conversion stays within
            // acceleration.
            return (AccelerationValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Checks if the unit can be converted to a certain unit (convenience method)
        /// </summary>
        /// <param name="dimUnitId">Unit to convert to</param>
        /// <returns>Whether conversion is possible or not</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The check starts from the stored unit, which can differ per value.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // This struct is not changed; a new value is returned.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Unlike the fixed-unit angular velocity type, the unit may change to suit the
            // preferred system.
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
        }

        #endregion

        #region IComparable Members
        /// <summary>
        /// Allows testing which of two operands is smaller
        /// </summary>
        /// <param name="other">Value to compare to this</param>
        /// <returns>-1 if current object is smaller, 1 if current object is greater, 0 if
        /// equal</returns>
        /// <exception cref="ArgumentException">The conversion between the units is not possible.</exception>
        /// <exception cref="NotSupportedException">Occurs when one of the two sides has no dimensions.</exception>
        public int CompareTo(object other)
        {
            // Non-dimensional objects and null compare as equal rather than throwing.
            if (!(other is IDimValue))
            {
                return 0;
            }
            // Wrapping in DimValue lets values of any type and unit be compared by physical size.
            var right_dv = new DimValue((IDimValue)other);
            if (this < right_dv)
            {
                return -1;
            }
            if (this > right_dv)
            {
                return 1;
            }
            // Zero is returned when neither side is greater.
            return 0;
		}
        #endregion

        #region ToString & Equals

        /// <summary>
        /// Allows comparing this to another object
        /// </summary>
        /// <param name="obj">Object to compare to this</param>
        /// <returns>True if this is equal to obj</returns>
        /// <exception cref="NotSupportedException">Occurs when obj is no dimensional value.</exception>
        public override bool Equals(object obj)
        {
            // Equality is left to DimValue so values in different units can compare equal.
            return ((DimValue) this).Equals(obj);
        }

        /// <summary>
        /// Allows to obtain a hash code to identify this object
        /// </summary>
        /// <returns>The hash code of this object</returns>
        /// <remarks>
        /// How do you generate high-quality hash codes from mutable properties?
        /// https://stackoverflow.com/questions/263400/what-is-the-best-algorithm-for-an-overridden-system-object-gethashcode
        /// </remarks>
        public override int GetHashCode()
        {
            // The hash comes from DimValue to stay consistent with Equals.
            return ((DimValue) this).GetHashCode();
        }

        /// <summary>
        /// Allows string representation of the structure.
        /// </summary>
        /// <returns>A string corresponding to the structure with a default format and the current culture.</returns>
        public override string ToString()
        {
            // No flag is passed here, unlike the angular velocity type, which passes true in every
            // overload.
            return ((DimValue) this).ToString();
        }

        /// <summary>
        /// Allows to obtain a string representation of the current object with the provided format provider
        /// </summary>
        /// <param name="provider">The provider of the format</param>
        /// <param name="preferences">Dimensional preferences</param>
        /// <returns>The string representation</returns>
        ///<exception cref="StackOverflowException">Occurs when the formatted value or the value of preferences.LengthUnit is an empty string...</exception>
        ///<exception cref="UnknownUnitException">Occurs when the requested unit stands for an unknown unit</exception>
        ///<exception cref="UnknownDimensionUnit">Occurs when the requested unit stands for a unit of "Unknown" dimension</exception>
        ///<exception cref="InvalidCastException">Occurs when the requested unit stands for a unit which does not belong to this dimension</exception>
        ///<exception cref="FormatException">Identifier is invalid when length unit should be displayed</exception>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // False is passed to DimValue here, whereas the angular velocity type passes true.
            return ((DimValue) this).ToString(provider, preferences, false);
        }

        /// <summary>
        /// Allows to obtain a string representation of the current object with the provided format
        /// </summary>
        /// <param name="format">The format to be used in displaying the value</param>
        /// <returns>The string representation</returns>
        ///<exception cref="StackOverflowException">Occurs when the formatted value or the value of preferences.LengthUnit is an empty string...</exception>
        ///<exception cref="UnknownUnitException">Occurs when the requested unit stands for an unknown unit</exception>
        ///<exception cref="UnknownDimensionUnit">Occurs when the requested unit stands for a unit of "Unknown" dimension</exception>
        ///<exception cref="InvalidCastException">Occurs when the requested unit stands for a unit which does not belong to this dimension</exception>
        ///<exception cref="FormatException">Identifier is invalid when length unit should be displayed</exception>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, false);
        }

        /// <summary>
        /// Allows to obtain a string representation of the current object with the provided format and format provider
        /// </summary>
        /// <param name="format">The format to be used in displaying the value</param>
        /// <param name="provider">The provider of the format</param>
        /// <returns>The string representation</returns>
        ///<exception cref="StackOverflowException">Occurs when the formatted value or the value of preferences.LengthUnit is an empty string...</exception>
        ///<exception cref="UnknownUnitException">Occurs when the requested unit stands for an unknown unit</exception>
        ///<exception cref="UnknownDimensionUnit">Occurs when the requested unit stands for a unit of "Unknown" dimension</exception>
        ///<exception cref="InvalidCastException">Occurs when the requested unit stands for a unit which does not belong to this dimension</exception>
        ///<exception cref="FormatException">Identifier is invalid when length unit should be displayed</exception>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider);
        }

        /// <summary>
        /// Allows to obtain a string representation of the current object with the provided format, format provider and auto unit parameter
        /// </summary>
        /// <param name="format">The format to be used in displaying the value</param>
        /// <param name="provider">The provider of the format</param>
        /// <param name="preferences">Dimensional preferences</param>
        /// <returns>The string representation</returns>
        ///<exception cref="StackOverflowException">Occurs when the formatted value or the value of preferences.LengthUnit is an empty string...</exception>
        ///<exception cref="UnknownUnitException">Occurs when the requested unit stands for an unknown unit</exception>
        ///<exception cref="UnknownDimensionUnit">Occurs when the requested unit stands for a unit of "Unknown" dimension</exception>
        ///<exception cref="InvalidCastException">Occurs when the requested unit stands for a unit which does not belong to this dimension</exception>
        ///<exception cref="FormatException">Identifier is invalid when length unit should be displayed</exception>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue) this).ToString(format, provider, preferences, false);
        }

        /// <summary>
        /// Used for serializing the value independently from the current language.
        /// </summary>
        /// <returns>The current value as invariant string</returns>
        public string ToInvariantAsIsString()
        {
            // The invariant string keeps the stored unit, so a value is written back in the unit
            // it was created with.
            return ((DimValue) this).ToInvariantAsIsString();
        }
        #endregion

        #region IConvertible implementation

        TypeCode IConvertible.GetTypeCode()
        {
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
            // A double is refused because the number alone would lose its unit; ToType for double
            // therefore throws too.
            throw new NotSupportedException();
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(AccelerationValue))
            { 
                // Boxed as is, with its unit unchanged.
                return this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible) this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            // Unit-specific value types are found by type; only those of the acceleration
            // dimension are accepted.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit))
            {
                if (unit.Dimension == Dimension.Acceleration)
                { 
                    // Assumes the target type has a constructor taking a single double in its own
                    // unit; the value is converted to that unit first.
                    return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, unit.Id).Value})!;
                }
            }
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// Value serialized into a string, preserving the unit, but without any formatting.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The stored text includes the unit, so it does not depend on culture.
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Invariant culture matches the getter so data round-trips between machines.
                var dv = DimValue.Parse(value, Dimension.Acceleration, CultureInfo.InvariantCulture);
                // Unit is set from the text so the original unit survives the round trip.
                Unit = (AccelerationUnit)dv.DimUnitId.UnitId;
                Value = dv.Value;
            }
        }
    }
}
