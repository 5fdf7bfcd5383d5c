using System;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Structure that represents a value of an angular velocity that is expressed in radian per second.
    /// Allows casts to and from DimValue, so that values of angular velocities in units other than
    /// radian per second can be assigned to AngularVelocityRadianPerSecondValue variables.
    /// Allows implicit casts to and from AngularVelocityValue, so that values of angular velocities in units other than
    /// AngularVelocityRadianPerSecond can be assigned directly to AngularVelocityRadianPerSecondValue variables.
    /// Note - When you assign an AngularVelocityRadianPerSecondValue to an AngularVelocityValue, the value expressed in the correct unit is passed.
    /// Explicit casts can be used to assign values of different dimensions.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This structure uses AngularVelocityRadianPerSecondValueTypeConverter for converting between AngularVelocityRadianPerSecondValue and strings.
    /// </para>
    /// <para>Always define variables using AngularVelocityRadianPerSecondValue:
    /// <example>
    /// AngularVelocityRadianPerSecondValue v = (AngularVelocityRadianPerSecondValue)DimValue.Parse("2.5 rpm");
    /// </example>
    /// </para>
    /// <para>To convert the value to a specific unit, use the ConvertTo method:
    /// <example>
    /// AngularVelocityValue v = ((AngularVelocityRadianPerSecondValue)DimValue.Parse("2.5 rpm")).ConvertTo(AngularVelocityUnit.RadianPerSecond)
    /// </example>
    /// </para>
    /// </remarks>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof (AngularVelocityRadianPerSecondValueTypeConverter))]
    public struct AngularVelocityRadianPerSecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Public Implicit/Explicit Conversions
        // ReSharper disable InconsistentNaming
        /// <summary>
        /// Implicit conversion from AngularVelocityRadianPerSecondValue to DimValue
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The associated DimValue</returns>
        public static implicit operator DimValue(AngularVelocityRadianPerSecondValue value)
        {
            // The unit is fixed at radian per second, so the DimValue always carries that unit and
            // the number needs no conversion.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicit conversion from DimValue to AngularVelocityRadianPerSecondValue
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The associated AngularVelocityRadianPerSecondValue</returns>
        /// <exception cref="InvalidCastException">Occurs when trying to assign a DimValue that is not a angular velocity value.</exception>
        public static explicit operator AngularVelocityRadianPerSecondValue(DimValue value)
        {
            // Only the dimension is checked here; any angular velocity unit is accepted and
            // converted below, so a value of 60 in a per-minute unit would arrive as the
            // equivalent radians per second rather than as 60.
            if (value.DimUnit.Dimension != Dimension.AngularVelocity)
            {
                // Values of another dimension are rejected instead of being reinterpreted, so a
                // length or an acceleration can never silently become an angular velocity.
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit,
                    Dimension.AngularVelocity));
            }
            // This struct stores no unit, so the number must be converted to radian per second
            // before it is kept; storing value.Value directly would mix units.
            return new AngularVelocityRadianPerSecondValue(value.ConvertTo((DimUnitId)AngularVelocityUnit.RadianPerSecond).Value);
        }

        /// <summary>
        /// Implicit conversion from AngularVelocityRadianPerSecondValue to AngularVelocityValue
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The associated AngularVelocityValue</returns>
        public static implicit operator AngularVelocityValue(AngularVelocityRadianPerSecondValue value)
        {
            // The resulting AngularVelocityValue carries radian per second explicitly, so later
            // conversions on it start from the right unit.
            return new AngularVelocityValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit conversion from AngularVelocityValue to AngularVelocityRadianPerSecondValue
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The associated AngularVelocityRadianPerSecondValue</returns>
        public static implicit operator AngularVelocityRadianPerSecondValue(AngularVelocityValue value)
        {
            // Conversion happens before the number is stored because this struct can only hold
            // radians per second.
            return new AngularVelocityRadianPerSecondValue(value.ConvertTo(AngularVelocityUnit.RadianPerSecond).Value);
        }

        /// <summary>
        /// Implicit conversion from AngularVelocityRadianPerSecondValue to Double
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The associated Double value.</returns>
        public static implicit operator double(AngularVelocityRadianPerSecondValue value)
        {
            // The double is always in radians per second, since that is the only unit this struct
            // holds.
            return value.Value;
        }

        /// <summary>
        /// Implicit conversion from Double to AngularVelocityRadianPerSecondValue
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The associated AngularVelocityRadianPerSecondValue</returns>
        public static implicit operator AngularVelocityRadianPerSecondValue(double value)
        {
            // The double is taken as radians per second without any check or conversion.
            return new AngularVelocityRadianPerSecondValue(value);
        }
        // ReSharper restore InconsistentNaming
        #endregion

		public static readonly AngularVelocityRadianPerSecondValue Zero = new AngularVelocityRadianPerSecondValue(0);

        #region Tests & Comparisons
        /// <summary>
        /// Allows testing whether Left is equal to Right.
        /// </summary>
        /// <param name="left">Value to be compared to right</param>
        /// <param name="right">Value to be compared to left</param>
        /// <returns>True if Left is equal to Right.</returns>
        ///<exception cref="NotSupportedException">Occurs when one of the two sides has no dimensions.</exception>
        public static bool operator ==(AngularVelocityRadianPerSecondValue left, AngularVelocityRadianPerSecondValue right)
        {
            // Equality is delegated to DimValue, so both sides go through the same unit-aware
            // comparison used for every other dimension.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        /// Allows testing whether Left is not equal to Right.
        /// </summary>
        /// <param name="left">Value to be compared to right</param>
        /// <param name="right">Value to be compared to left</param>
        /// <returns>True if Left is not equal to Right.</returns>
        ///<exception cref="NotSupportedException">Occurs when one of the two sides has no dimensions.</exception>
        public static bool operator !=(AngularVelocityRadianPerSecondValue left, AngularVelocityRadianPerSecondValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>
        /// Allows testing whether Left is smaller than Right.
        /// </summary>
        /// <param name="left">Value to be compared to right</param>
        /// <param name="right">Value to be compared to left</param>
        /// <returns>True if Left is smaller than Right.</returns>
        public static bool operator <(AngularVelocityRadianPerSecondValue left, AngularVelocityRadianPerSecondValue right)
        {
            // Ordering is delegated to DimValue as well, which keeps these operators consistent
            // with CompareTo and with comparisons against other unit types.
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        /// Allows testing whether Left is smaller than or equal to Right.
        /// </summary>
        /// <param name="left">Value to be compared to right</param>
        /// <param name="right">Value to be compared to left</param>
        /// <returns>True if Left is smaller than or equal to Right.</returns>
        public static bool operator <=(AngularVelocityRadianPerSecondValue left, AngularVelocityRadianPerSecondValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        /// Allows testing whether Left is greater than Right.
        /// </summary>
        /// <param name="left">Value to be compared to right</param>
        /// <param name="right">Value to be compared to left</param>
        /// <returns>True if Left is greater than Right.</returns>
        public static bool operator >(AngularVelocityRadianPerSecondValue left, AngularVelocityRadianPerSecondValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        /// Allows testing whether Left is greater that or equal to Right.
        /// </summary>
        /// <param name="left">Value to be compared to right</param>
        /// <param name="right">Value to be compared to left</param>
        /// <returns>True if Left is greater than or equal to Right.</returns>
        public static bool operator >=(AngularVelocityRadianPerSecondValue left, AngularVelocityRadianPerSecondValue right)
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
        public static AngularVelocityRadianPerSecondValue operator -(AngularVelocityRadianPerSecondValue dv)
        {
            // Negation keeps the unit; only the sign of the stored radians-per-second number
            // changes.
            return new AngularVelocityRadianPerSecondValue(-dv.Value);
        }

        /// <summary>
        /// Allows to add two dimensional values together.
        /// </summary>
        /// <param name="left">First dimensional value to add.</param>
        /// <param name="right">Second dimensional value to add.</param>
        /// <returns>Sum of the two values.</returns>
        ///<exception cref="NotSupportedException">Occurs when one of the two sides has no dimensions.</exception>
        ///<exception cref="InvalidCastException">Occurs when the operands have incompatible dimensions</exception>
        public static AngularVelocityRadianPerSecondValue operator +(AngularVelocityRadianPerSecondValue left, AngularVelocityRadianPerSecondValue right)
        {
            // The sum comes back as a DimValue and is cast back, which converts it to radian per
            // second if DimValue chose another unit for the result.
            return (AngularVelocityRadianPerSecondValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Allows to subtract a dimensional value from another.
        /// </summary>
        /// <param name="left">Dimensional value being subtracted from.</param>
        /// <param name="right">Dimensional value to subtract.</param>
        /// <returns>Difference between the two values.</returns>
        ///<exception cref="NotSupportedException">Occurs when one of the two sides has no dimensions.</exception>
        ///<exception cref="InvalidCastException">Occurs when the operands have incompatible dimensions</exception>
        public static AngularVelocityRadianPerSecondValue operator -(AngularVelocityRadianPerSecondValue left, AngularVelocityRadianPerSecondValue right)
        {
            // Same round trip as addition; the explicit cast converts the difference back to
            // radian per second.
            return (AngularVelocityRadianPerSecondValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Allows to multiply a dimensional value with a double.
        /// </summary>
        /// <param name="left">Value being multiplied.</param>
        /// <param name="right">Double to multiply with.</param>
        /// <returns>Product of the value and the double.</returns>
        ///<exception cref="NotSupportedException">Occurs when the left size has no dimensions.</exception>
        public static AngularVelocityRadianPerSecondValue operator *(AngularVelocityRadianPerSecondValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so the product is built directly without
            // going through DimValue.
            return new AngularVelocityRadianPerSecondValue(left.Value * right);
        }

        /// <summary>
        /// Allows to multiply a dimensional value with a double.
        /// </summary>
        /// <param name="left">Double being multiplied.</param>
        /// <param name="right">Value to multiply with.</param>
        /// <returns>Product of the double and the value.</returns>
        ///<exception cref="NotSupportedException">Occurs when the right size has no dimensions.</exception>
        public static AngularVelocityRadianPerSecondValue operator *(double left, AngularVelocityRadianPerSecondValue right)
        {
            return new AngularVelocityRadianPerSecondValue(left*right.Value);
        }

        /// <summary>
        /// Allows to multiply a AngularVelocityRadianPerSecondValue with another IDimValue
        /// </summary>
        /// <param name="left">Value to be multiplied</param>
        /// <param name="right">Value to multiply with</param>
        /// <returns>Product of the two values</returns>
        ///<exception cref="NotSupportedException">Occurs when one of the two sides has no dimensions.</exception>
        public static DimValue operator *(AngularVelocityRadianPerSecondValue left, DimValue right)
        {
            // The result is a DimValue because multiplying by another quantity can change the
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
        public static AngularVelocityRadianPerSecondValue operator /(AngularVelocityRadianPerSecondValue left, double right)
        {
            // Division goes through DimValue and the explicit cast, so the result is checked to
            // still be an angular velocity before it is stored.
            return (AngularVelocityRadianPerSecondValue)new DimValue(left.Value/right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Allows to divide a dimensional value with a double.
        /// </summary>
        /// <param name="left">Double being divided.</param>
        /// <param name="right">Value with which to divide to the value.</param>
        /// <returns>Quotient of the double and the value.</returns>
        ///<exception cref="NotSupportedException">Occurs when the right size has no dimensions.</exception>
        public static DimValue operator /(double left, AngularVelocityRadianPerSecondValue right)
        {
            // The number is wrapped as a dimensionless value so that DimValue division produces
            // the inverse dimension; the result is not an angular velocity.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/(DimValue) right;
        }

        /// <summary>
        /// Allows to divide a AngularVelocityRadianPerSecondValue with another IDimValue
        /// </summary>
        /// <param name="left">Value to be divided</param>
        /// <param name="right">Value to divide with</param>
        /// <returns>Quotient of the two values</returns>
        ///<exception cref="NotSupportedException">Occurs when one of the two sides has no dimensions.</exception>
        public static DimValue operator /(AngularVelocityRadianPerSecondValue left, DimValue right)
        {
            // As with multiplication, dividing by another quantity can change the dimension, so a
            // DimValue is returned.
            return (DimValue) left/right;
        }

        #endregion

        #region Parse & TryParse

        /// <summary>
        /// Parses string to create a AngularVelocityRadianPerSecondValue based on the string.
        /// Make sure the string can be parsed by DimValue beforehand.
        /// </summary>
        /// <param name="s">String to be parsed</param>
        /// <param name="dv">Output variable</param>
        /// <returns>Whether it was successful (true) or not (false)</returns>
        public static bool TryParse(string s, out AngularVelocityRadianPerSecondValue dv)
        {
            DimValue new_dv;
            // The radian-per-second unit is passed as the unit used to interpret the text; the
            // explicit cast below then turns whatever parsed into radians per second.
            bool success = DimValue.TryParse(s, AngularVelocityRadianPerSecondUnit.Instance.Id,out new_dv);
            if (success)
            {
                // This cast throws InvalidCastException if the parsed text has a different
                // dimension, so TryParse can still throw even when DimValue.TryParse succeeded.
                dv = (AngularVelocityRadianPerSecondValue)new_dv;
            }
            else
            {
                // On failure the output is a default value, which is zero radians per second.
                dv = new AngularVelocityRadianPerSecondValue();
            }
            return success;
        }

        /// <summary>
        /// Parses string to create a AngularVelocityRadianPerSecondValue based on the string.
        /// Make sure the string can be parsed by DimValue beforehand.
        /// </summary>
        /// <param name="s">String to be parsed</param>
        /// <param name="provider">Formatting provider</param>
        /// <param name="preferences">Dimensional preferences</param>
        /// <param name="dv">Output variable</param>
        /// <returns>Whether it was successful (true) or not (false)</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AngularVelocityRadianPerSecondValue dv)
        {
            DimValue new_dv;
            // Same pattern as the overload above, with the culture and preferences passed through
            // to DimValue.
            bool success = DimValue.TryParse(s, provider, preferences, AngularVelocityRadianPerSecondUnit.Instance.Id, out new_dv);
            if (success)
            {
                // This cast can also throw when the parsed dimension is not angular velocity.
                dv = (AngularVelocityRadianPerSecondValue)new_dv;
            }
            else
            {
                dv = new AngularVelocityRadianPerSecondValue();
            }
            return success;
        }

        /// <summary>
        /// Parses string to create a AngularVelocityRadianPerSecondValue based on the string.
        /// Make sure the string can be parsed by DimValue beforehand.
        /// </summary>
        /// <param name="s">String to be parsed</param>
        /// <returns>The parsed AngularVelocityRadianPerSecondValue</returns>
        public static AngularVelocityRadianPerSecondValue Parse(string s)
        {
            // The explicit cast converts any angular velocity unit in the text to radian per
            // second and throws for other dimensions.
            return (AngularVelocityRadianPerSecondValue) DimValue.Parse(s, AngularVelocityRadianPerSecondUnit.Instance.Id);
        }

        /// <summary>
        /// Parses string to create a AngularVelocityRadianPerSecondValue based on the string.
        /// Make sure the string can be parsed by DimValue beforehand.
        /// </summary>
        /// <param name="s">String to be parsed</param>
        /// <param name="provider">Formatting provider</param>
        /// <param name="preferences">Dimensional preferences</param>
        /// <returns>The parsed AngularVelocityRadianPerSecondValue</returns>
        public static AngularVelocityRadianPerSecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Same as above with culture and preferences; preferences may be null.
            return (AngularVelocityRadianPerSecondValue) DimValue.Parse(s, AngularVelocityRadianPerSecondUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new AngularVelocityRadianPerSecondValue.
        /// </summary>
        /// <param name="value">Value in Radian Per Second</param>
		public AngularVelocityRadianPerSecondValue(double value)
        {
            // The number is taken as radians per second without conversion.
            Value = value;
        }

        /// <summary>
        /// Creates a new AngularVelocityRadianPerSecondValue from a string based representation.
        /// </summary>
        /// <param name="s">String to be parsed</param>
        /// <param name="provider">Formatting provider</param>
        /// <param name="preferences">Dimensional preferences</param>
        ///<exception cref="ArgumentNullException">s is null</exception>
        ///<exception cref="FormatException">Could not be parsed correctly</exception>
        public AngularVelocityRadianPerSecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The text is parsed restricted to the angular velocity dimension, so units of other
            // dimensions fail here rather than at the cast.
            DimValue dv = DimValue.Parse(s, Dimension.AngularVelocity, provider, preferences);
            // Whatever unit the text used, only the radians-per-second number is kept because this
            // struct holds no unit.
            Value = dv.ConvertTo((DimUnitId) AngularVelocityUnit.RadianPerSecond).Value;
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
		public AngularVelocityUnit Unit { get { return AngularVelocityUnit.RadianPerSecond; } }

        /// <summary>
        /// Always reports radian per second, since Unit is a constant property.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit description is looked up in the repository on every access rather than
            // cached.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Obtains the absolute value of this dimensional value
        /// </summary>
        /// <returns>Absolute value of this</returns>
        public AngularVelocityRadianPerSecondValue Abs()
        {
            return new AngularVelocityRadianPerSecondValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the current AngularVelocityRadianPerSecondValue to the standard unit of this dimension
        /// </summary>
        /// <returns>AngularVelocityValue with standard unit</returns>
        public AngularVelocityValue ToStandardUnit()
        {
            // This check relies on radian per second being registered as the standard unit; if it
            // is, the value is returned unchanged.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                // The implicit conversion to AngularVelocityValue keeps the radian-per-second
                // unit.
                return this;
            }
            return (AngularVelocityValue)DimUnitConverter.Convert(this, (DimUnitId) AngularVelocityUnit.RadianPerSecond);
        }

        /// <summary>
        /// Converts the current AngularVelocityRadianPerSecondValue to a different unit
        /// </summary>
        /// <returns>AngularVelocityValue with converted unit</returns>
        public AngularVelocityValue ConvertTo(AngularVelocityUnit unit)
        {
            // The result can be in any angular velocity unit; assigning it back to this type
            // converts it to radians per second again.
            return (AngularVelocityValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Checks if the unit can be converted to a certain unit (convenience method)
        /// </summary>
        /// <param name="dimUnitId">Unit to convert to</param>
        /// <returns>Whether conversion is possible or not</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The check starts from radian per second, the only unit this struct can hold.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The returned IDimValue may be of a different type; this struct is not changed.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is never changed here because this struct can only express radians per
            // second.
            return this;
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
            // Objects that are not dimensional values, including null, compare as equal, so
            // sorting mixed lists does not throw.
            if (!(other is IDimValue))
            {
                return 0;
            }
            // Wrapping the other value in DimValue lets it be compared regardless of its unit or
            // concrete type.
            var right_dv = new DimValue((IDimValue)other);
            // The operators below go through DimValue, so values in different units of the same
            // dimension are ordered by their physical size.
            if (this < right_dv)
            {
                return -1;
            }
            if (this > right_dv)
            {
                return 1;
            }
            // Zero is returned when neither comparison holds, which also covers values that are
            // neither smaller nor greater.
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
            // Equality is left to DimValue so that an object of another dimensional type can
            // compare equal to this one.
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
            // The hash comes from DimValue so it stays consistent with Equals across the different
            // value types.
            return ((DimValue) this).GetHashCode();
        }

        /// <summary>
        /// Allows string representation of the structure.
        /// </summary>
        /// <returns>A string corresponding to the structure with a default format and the current culture.</returns>
        public override string ToString()
        {
            // The true flag is passed in every formatting overload of this struct, while the
            // acceleration type passes false or omits it.
            return ((DimValue) this).ToString(true);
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
            return ((DimValue) this).ToString(provider, preferences, true);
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
            return ((DimValue)this).ToString(format, true);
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
            return ((DimValue)this).ToString(format, provider, true);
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
            return ((DimValue) this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Used for serializing the value independently from the current language.
        /// </summary>
        /// <returns>The current value as invariant string</returns>
        public string ToInvariantAsIsString()
        {
            // The invariant string carries the unit, so it can be parsed back under any culture.
            return ((DimValue) this).ToInvariantAsIsString();
        }
        #endregion

        #region IConvertible implementation

        /// <summary>
        /// Object is reported because this is neither a primitive nor a string.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Conversions to non-floating types are refused because they would drop the unit.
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
            // Uses this struct's formatting, so the unit is included in the text.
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
            // The raw number is returned, which is always in radians per second.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Conversion to the general angular velocity type keeps radian per second as the unit.
            if (conversionType == typeof(AngularVelocityValue))
            { 
                return (AngularVelocityValue)this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible) this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            // A DimValue is boxed when IDimValue is requested, not this struct.
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            // Unit-specific value types are found through the repository by their type; only those
            // of the angular velocity dimension are accepted.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit))
            {
                if (unit.Dimension == Dimension.AngularVelocity)
                { 
                    // Assumes the target type has a constructor taking a single double in its own
                    // unit; the number is converted to that unit first.
                    return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, unit.Id).Value})!;
                }
            }
            // Any other target type, including types of other dimensions, is refused.
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// Value serialized into a string, preserving the unit, but without any formatting.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Serialized as text with its unit so that the stored form does not depend on culture
            // or on how DimValue stores numbers.
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Parsing uses the invariant culture to match the getter, so data written on one
                // machine reads back on another.
                DimValue dv = DimValue.Parse(value, Dimension.AngularVelocity, CultureInfo.InvariantCulture);
                // The stored text may name any angular velocity unit; it is converted here because
                // only radians per second can be held.
                Value = dv.ConvertTo((DimUnitId) AngularVelocityUnit.RadianPerSecond).Value;
            }
        }
    }
}
