#pragma warning disable 0660, 0661
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    #region DimValue Class Declaration

    /// <summary>
    /// Represents a VoltageSlewRate value (double) associated to a <see cref="VoltageSlewRateVoltPerMicrosecondUnit"/> and provides support for converting between several <see cref="VoltageSlewRateUnit">units</see>, and behaves like a <c>double</c> value. Used for dimensional calculations and conversions at runtime.
    /// </summary>
    #endregion
    [Serializable]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(VoltageSlewRateVoltPerMicrosecondValueTypeConverter))]
    public struct VoltageSlewRateVoltPerMicrosecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Properties

        /// <summary>
        /// Gets or sets the <c>double</c> value of this <see cref="VoltageSlewRateVoltPerMicrosecondValue"/>.
        /// </summary>
        public Double Value { get; set; }

        /// <summary>
        /// Gets the unit of this <see cref="VoltageSlewRateVoltPerMicrosecondValue"/>.
        /// </summary>
        public VoltageSlewRateUnit Unit
        {
            // The unit is fixed by the type and has no backing field, so only Value is stored; a
            // default instance is therefore zero volts per microsecond.
            get { return VoltageSlewRateUnit.VoltPerMicrosecond; }
        }

        /// <summary>
        /// This maps the fixed unit onto the library-wide unit id, which is what DimValue and
        /// DimUnitConverter work with.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Looks up the unit descriptor on every access; ToStandardUnit reads IsStandard from
            // it.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }
        #endregion

        #region Instances

        /// <summary>
        /// <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> representing 0 (zero).
        /// </summary>
        public static readonly VoltageSlewRateVoltPerMicrosecondValue Zero = new VoltageSlewRateVoltPerMicrosecondValue(0.0);

        #endregion

        #region Plumbing

        #region Conversion Operators

        /// <summary>
        /// Implicitly converts a <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> to a <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns></returns>
        public static implicit operator DimValue(VoltageSlewRateVoltPerMicrosecondValue value)
        {
            // The DimValue carries the volts-per-microsecond unit with the number, so later unit
            // conversion can rescale it instead of taking the number as it stands.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicitly converts a <see cref="DimValue"/> to a <see cref="VoltageSlewRateVoltPerMicrosecondValue"/>. No attempt is made to convert units - a valid <exception cref="InvalidCastException"/> if the dimension of the <paramref name="value"/> is not <see cref="Dimension.VoltageSlewRate"/>.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns></returns>
        public static explicit operator VoltageSlewRateVoltPerMicrosecondValue(DimValue value)
        {
            // Only the dimension is checked here; any slew rate unit passes and is rescaled on the
            // next line.
            if (value.DimUnit.Dimension != Dimension.VoltageSlewRate)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageSlewRate));
            // A DimValue in another slew rate unit is converted to volts per microsecond, not
            // copied. For example, 2 V/ns becomes 2000 here, since 1 V/ns is 1000 V/µs.
            return new VoltageSlewRateVoltPerMicrosecondValue(value.ConvertTo((DimUnitId)VoltageSlewRateUnit.VoltPerMicrosecond).Value);
        }

        /// <summary>
        /// Implicitly converts a <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> to a <see cref="VoltageSlewRateValue"/>.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns></returns>
        public static implicit operator VoltageSlewRateValue(VoltageSlewRateVoltPerMicrosecondValue value)
        {
            // The number is handed over unchanged because the unit travels with it.
            return new VoltageSlewRateValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicitly converts a <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> to a <c>double</c> value.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The double value.</returns>
        public static implicit operator double(VoltageSlewRateVoltPerMicrosecondValue value)
        {
            // This drops the unit. The double is volts per microsecond, so mixing it with a value
            // read from another slew rate type gives a wrong result without any error.
            return value.Value;
        }

        /// <summary>
        /// Implicitly converts a <see cref="VoltageSlewRateValue"/> to a <see cref="VoltageSlewRateVoltPerMicrosecondValue"/>, converting the value to <see cref="VoltageSlewRateUnit.VoltPerMicrosecond"/>.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns></returns>
        public static implicit operator VoltageSlewRateVoltPerMicrosecondValue(VoltageSlewRateValue value)
        {
            // The source may be in any slew rate unit, so it has to be rescaled before the number
            // is taken.
            var converted = value.ConvertTo(VoltageSlewRateUnit.VoltPerMicrosecond);
            return new VoltageSlewRateVoltPerMicrosecondValue(converted.Value);
        }

        /// <summary>
        /// Implicitly converts a <c>double</c> to a <see cref="VoltageSlewRateVoltPerMicrosecondValue"/>.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>An instance of <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> initialized with the given double value.</returns>
        public static implicit operator VoltageSlewRateVoltPerMicrosecondValue(double value)
        {
            // The double is taken to be in volts per microsecond. No scaling is done, so a plain
            // number from another unit is misread.
            return new VoltageSlewRateVoltPerMicrosecondValue(value);
        }

        #endregion

        #region Relative operators

        /// <summary>
        /// Evaluates the equality of two <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instances.
        /// </summary>
        /// <param name="left">The first operand.</param>
        /// <param name="right">The second operand.</param>
        /// <returns>
        /// 	<c>true</c> if the left is equal to the right; otherwise <c>false</c>.
        /// </returns>
        public static bool operator ==(VoltageSlewRateVoltPerMicrosecondValue left, VoltageSlewRateVoltPerMicrosecondValue right)
        {
            // Equality goes through DimValue, so it follows DimValue's comparison rules rather
            // than a raw double compare.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Evaluates the inequality of two <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instances.
        /// </summary>
        /// <param name="left">The first operand.</param>
        /// <param name="right">The second operand.</param>
        /// <returns>
        /// 	<c>true</c> if the left is not equal to the right; otherwise <c>false</c>.
        /// </returns>
        public static bool operator !=(VoltageSlewRateVoltPerMicrosecondValue left, VoltageSlewRateVoltPerMicrosecondValue right)
        {
            // This is kept as DimValue's inverse so that == and != always agree.
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Evaluates whether the <paramref name="left"/> operand is less than the <paramref name="right"/> operand.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns>
        /// 	<c>true</c> if the left is less than the right; otherwise <c>false</c>.
        /// </returns>
        public static bool operator <(VoltageSlewRateVoltPerMicrosecondValue left, VoltageSlewRateVoltPerMicrosecondValue right)
        {
            // Both operands are in the same unit, so this ordering matches the ordering of the raw
            // values.
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Evaluates whether the <paramref name="left"/> operand is less or equal to the <paramref name="right"/> operand.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns>
        /// 	<c>true</c> if the left is less or equal than the right; otherwise <c>false</c>.
        /// </returns>
        public static bool operator <=(VoltageSlewRateVoltPerMicrosecondValue left, VoltageSlewRateVoltPerMicrosecondValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Evaluates whether the <paramref name="left"/> operand is greater than the <paramref name="right"/> operand.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns>
        /// 	<c>true</c> if the left is greater than the right; otherwise <c>false</c>.
        /// </returns>
        public static bool operator >(VoltageSlewRateVoltPerMicrosecondValue left, VoltageSlewRateVoltPerMicrosecondValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Evaluates whether the <paramref name="left"/> operand is greater or equal to the <paramref name="right"/> operand.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns>
        /// 	<c>true</c> if the left is greater or equal than the right; otherwise <c>false</c>.
        /// </returns>
        public static bool operator >=(VoltageSlewRateVoltPerMicrosecondValue left, VoltageSlewRateVoltPerMicrosecondValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        #endregion

        #region Arithmetic operators

        /// <summary>
        /// Reverses the sign of the operand.
        /// </summary>
        /// <param name="dv">The <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance to reverse the sign on.</param>
        /// <returns>
        /// A <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance whose value is the same as <paramref name="dv"/>, but with sign reversed.
        /// </returns>
        public static VoltageSlewRateVoltPerMicrosecondValue operator -(VoltageSlewRateVoltPerMicrosecondValue dv)
        {
            return new VoltageSlewRateVoltPerMicrosecondValue(-dv.Value);
        }

        /// <summary>
        /// Adds the values of two <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instances.
        /// </summary>
        /// <param name="left">The first operand.</param>
        /// <param name="right">The second operand.</param>
        /// <returns>
        /// A <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance whose value represents the sum of the <see cref="Double"/> values of its operands.
        /// </returns>
        /// <remarks>
        /// If the values of the two <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instances do not imply the same type, an attempt is made to convert 
        /// the <paramref name="right"/> operand to reply to <paramref name="left"/>. If not possible, the returned type will be a <see cref="Dimension.Dimensionless"/> <see cref="DimValue"/>.
        /// </remarks>
        public static VoltageSlewRateVoltPerMicrosecondValue operator +(VoltageSlewRateVoltPerMicrosecondValue left, VoltageSlewRateVoltPerMicrosecondValue right)
        {
            // The sum is computed as a DimValue and cast back. The cast throws
            // InvalidCastException if DimValue returns a dimension other than slew rate.
            return (VoltageSlewRateVoltPerMicrosecondValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtracts the values of two <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instances.
        /// </summary>
        /// <param name="left">The first operand.</param>
        /// <param name="right">The second operand.</param>
        /// <returns>
        /// A <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance whose value represents the difference of the <see cref="Double"/> values of its operands.
        /// </returns>
        /// <remarks>
        /// If the values of the two <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instances do not imply the same type, an attempt is made to convert 
        /// the <paramref name="right"/> operand to reply to <paramref name="left"/>. If not possible, the returned type will be a <see cref="Dimension.Dimensionless"/> <see cref="DimValue"/>.
        /// </remarks>
        public static VoltageSlewRateVoltPerMicrosecondValue operator -(VoltageSlewRateVoltPerMicrosecondValue left, VoltageSlewRateVoltPerMicrosecondValue right)
        {
            // The difference is computed as a DimValue and cast back, and the cast rescales it to
            // volts per microsecond.
            return (VoltageSlewRateVoltPerMicrosecondValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scales a <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance by a value.
        /// </summary>
        /// <param name="left">The first operand.</param>
        /// <param name="right">The second operand.</param>
        /// <returns>
        /// A <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance whose value represents the product of the <see cref="Double"/> value of its <paramref name="left"/> operand and the <paramref name="right"/> operand.
        /// </returns>
        public static VoltageSlewRateVoltPerMicrosecondValue operator *(VoltageSlewRateVoltPerMicrosecondValue left, double right)
        {
            // Scaling by a plain double keeps the unit, so the number is multiplied directly. For
            // example, 5 V/µs times 3 gives 15 V/µs.
            return new VoltageSlewRateVoltPerMicrosecondValue(left.Value * right);
        }

        /// <summary>
        /// Scales a <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance by a value.
        /// </summary>
        /// <param name="left">The first operand.</param>
        /// <param name="right">The second operand.</param>
        /// <returns>
        /// A <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance whose value represents the product of the <see cref="Double"/> value of its <paramref name="right"/> operand and the <paramref name="left"/> operand.
        /// </returns>
        public static VoltageSlewRateVoltPerMicrosecondValue operator *(double left, VoltageSlewRateVoltPerMicrosecondValue right)
        {
            return new VoltageSlewRateVoltPerMicrosecondValue(left * right.Value);
        }

        /// <summary>
        /// Calculates the product of two <see cref="DimValue"/> operands. The resulting type will be calculated from the multiplicability of the <see cref="Dimension">dimensions</see>. 
        /// </summary>
        /// <param name="left">The first operand</param>
        /// <param name="right">The second operand.</param>
        /// <returns>A <see cref="DimValue"/> instance containing the value of the product of both operands and a calculated type based on multiplicability of <see cref="Dimension">dimensions</see>. 
        /// The <see cref="DimValue.Value"/> property is in the associated <see cref="DimUnitRepository.StandardUnits">standard unit</see> of the result type.</returns>
        /// <remarks>If the operation is valid and returns a <see cref="Dimension"/> for which a <see cref="IDimValue"/> implementation exists, the returned type will be the more specific type. If not, the
        /// returned type will be the generic <see cref="DimValue"/>, possibly a <see cref="Dimension.Dimensionless"/> <see cref="DimValue"/>.</remarks>
        /// <remarks>This operator must be used with care because the method may return a <see cref="Dimension.Dimensionless"/> <see cref="DimValue"/> instance, causing further
        /// manipulations of the returned value with <see cref="IDimValue"/> sub-types to be invalid. If you need to ensure that a specific type should be returned, you can cast
        /// the returned <see cref="DimValue"/> to a specific <see cref="IDimValue"/> instance, causing an <see cref="InvalidCastException"/> if the cast is invalid.</remarks>
        public static DimValue operator *(VoltageSlewRateVoltPerMicrosecondValue left, DimValue right)
        {
            // The result dimension comes from DimValue multiplication, so the return type is the
            // general DimValue rather than this type.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Scales a <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance by the reciprocal of a value.
        /// </summary>
        /// <param name="left">The first operand.</param>
        /// <param name="right">The second operand.</param>
        /// <returns>
        /// A <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance whose value represents the <see cref="Double"/> value of its <paramref name="left"/> operand divided by the <paramref name="right"/> operand.
        /// </returns>
        public static VoltageSlewRateVoltPerMicrosecondValue operator /(VoltageSlewRateVoltPerMicrosecondValue left, double right)
        {
            // This goes through DimValue and the explicit cast, so the result is checked and
            // converted back to volts per microsecond. Dividing by zero follows double rules.
            return (VoltageSlewRateVoltPerMicrosecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Divides a value by a <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance.
        /// </summary>
        /// <param name="left">The first operand.</param>
        /// <param name="right">The second operand.</param>
        /// <returns>The reciprocal of the <see cref="VoltageSlewRateVoltPerMicrosecondValue.Value"/>.</returns>
        /// <exception cref="DivideByZeroException">Occurs when the right operand is 0.</exception>
        /// <remarks>Dividing a double by a <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance will inverse its <see cref="Dimension"/>. The behavior
        /// of this operator will return whatever inverse <see cref="IDimValue"/> instance exists. If no such <see cref="Dimension"/> exists, the returned
        /// instance will be a special type of <see cref="DimValue"/> that represents the ratio <see cref="double"/> to the inverse <see cref="Dimension">dimension</see> 
        /// of the operand.</remarks>

        public static DimValue operator /(double left, VoltageSlewRateVoltPerMicrosecondValue right)
        {
            // The double is wrapped as a dimensionless value so that DimValue division works out
            // the inverse dimension.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Calculates the ratio of two <see cref="DimValue"/> instances. The resulting type will be calculated from the division of the <see cref="Dimension">dimensions</see>. 
        /// </summary>
        /// <param name="left">The first operand</param>
        /// <param name="right">The second operand.</param>
        /// <returns>A <see cref="DimValue"/> instance containing the value of the ratio of both operands and a calculated type based on inverse multiplication of <see cref="Dimension">dimensions</see>. 
        /// The <see cref="DimValue.Value"/> property is in the associated <see cref="DimUnitRepository.StandardUnits">standard unit</see> of the result type.</returns>
        /// <remarks>If the operation is valid and returns a <see cref="Dimension"/> for which a <see cref="IDimValue"/> implementation exists, the returned type will be the more specific type. If not, the
        /// returned type will be the generic <see cref="DimValue"/>, possibly a <see cref="Dimension.Dimensionless"/> <see cref="DimValue"/>.</remarks>
        /// <remarks>This operator must be used with care because the method may return a <see cref="Dimension.Dimensionless"/> <see cref="DimValue"/> instance, causing further
        /// manipulations of the returned value with <see cref="IDimValue"/> sub-types to be invalid. If you need to ensure that a specific type should be returned, you can cast
        /// the returned <see cref="DimValue"/> to a specific <see cref="IDimValue"/> instance, causing an <see cref="InvalidCastException"/> if the cast is invalid.</remarks>
        public static DimValue operator /(VoltageSlewRateVoltPerMicrosecondValue left, DimValue right)
        {
            // The ratio's dimension depends on the right operand, so the result stays a general
            // DimValue.
            return (DimValue)left / right;
        }

        #endregion

        #region Parsing support

        /// <summary>
        /// Tries to parse a string into a <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="dv">The parsed <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance.</param>
        /// <returns>
        /// <c>true</c> if successfully parsed; otherwise <c>false</c> and <paramref name="dv"/> is set to the default value of <see cref="VoltageSlewRateVoltPerMicrosecondValue"/>.
        /// </returns>
        
        public static bool TryParse(String s, out VoltageSlewRateVoltPerMicrosecondValue dv)
        {
            // This temporary holds the parse result before it is narrowed to this type.
            DimValue temp;
            // The unit id is passed as the default, so input without a unit is read as volts per
            // microsecond.
            if (DimValue.TryParse(s, VoltageSlewRateVoltPerMicrosecondUnit.Instance.Id, out temp))
            {
                // The cast rescales input given in another slew rate unit. It can also throw if
                // the parsed text has a different dimension.
                dv = (VoltageSlewRateVoltPerMicrosecondValue)temp;
                return true;
            }
            // On failure the out value is zero, the default of this struct.
            dv = default(VoltageSlewRateVoltPerMicrosecondValue);
            return false;
        }

        /// <summary>
        /// Same as TryParse above, but formatting and preferences are supplied by the caller.
        /// </summary>
        public static bool TryParse(String s, IFormatProvider provider, IDimPreferences preferences, out VoltageSlewRateVoltPerMicrosecondValue dv)
        {
            DimValue temp;
            // The argument order here differs from Parse: provider and preferences come before the
            // unit id.
            if (DimValue.TryParse(s, provider, preferences, VoltageSlewRateVoltPerMicrosecondUnit.Instance.Id, out temp))
            {
                dv = (VoltageSlewRateVoltPerMicrosecondValue)temp;
                return true;
            }
            dv = default(VoltageSlewRateVoltPerMicrosecondValue);
            return false;
        }

        /// <summary>
        /// Input without a unit is taken as volts per microsecond, and input in another slew rate
        /// unit is rescaled by the cast.
        /// </summary>
        public static VoltageSlewRateVoltPerMicrosecondValue Parse(String s)
        {
            return (VoltageSlewRateVoltPerMicrosecondValue)DimValue.Parse(s, VoltageSlewRateVoltPerMicrosecondUnit.Instance.Id);
        }

        /// <summary>
        /// preferences may be null, and it is passed on to DimValue.Parse unchanged.
        /// </summary>
        public static VoltageSlewRateVoltPerMicrosecondValue Parse(String s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (VoltageSlewRateVoltPerMicrosecondValue)DimValue.Parse(s, VoltageSlewRateVoltPerMicrosecondUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Instantiates a <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> from a given <c>double</c> value.
        /// </summary>
        /// <param name="value">The value.</param>
        public VoltageSlewRateVoltPerMicrosecondValue(Double value)
            : this()
        {
            // The number is stored as volts per microsecond with no validation, so NaN and
            // infinities are accepted.
            Value = value;
        }

        /// <summary>
        /// Instantiates a <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> from a string.
        /// </summary>
        public VoltageSlewRateVoltPerMicrosecondValue(String s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            var dv = DimValue.Parse(s, (DimUnitId)VoltageSlewRateUnit.VoltPerMicrosecond, provider, preferences);
            // Whatever slew rate unit the text used, only the volts-per-microsecond value is kept.
            this.Value = dv.ConvertTo((DimUnitId)VoltageSlewRateUnit.VoltPerMicrosecond).Value;
        }
        #endregion

        #region Utility

        /// <summary>Calculates the absolute value of this instance.</summary>
        /// <returns>A new <see cref="VoltageSlewRateVoltPerMicrosecondValue"/> instance with the absolute value of this unit and same dimension.</returns>
        public VoltageSlewRateVoltPerMicrosecondValue Abs()
        {
            // The unit is unchanged; only the sign of the stored number is dropped.
            return new VoltageSlewRateVoltPerMicrosecondValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// Converts this instance to the associated SI base unit for the dimension of this instance.
        /// </summary>
        /// <returns>A <see cref="VoltageSlewRateValue"/> instance containing the value of the conversion.</returns>
        public VoltageSlewRateValue ToStandardUnit()
        {
            // The cast to the interface reaches the explicitly implemented DimUnit member.
            var dv = (IDimValue)this;
            // If the fixed unit is already the standard one, no conversion is needed.
            if (dv.DimUnit.IsStandard)
                return (VoltageSlewRateValue)this;
            // Otherwise the value is converted to volts per second, which this code treats as the
            // standard unit.
            return (VoltageSlewRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)VoltageSlewRateUnit.VoltPerSecond);
        }

        /// <summary>
        /// Converts this instance to another <see cref="VoltageSlewRateUnit"/>.
        /// </summary>
        /// <param name="unit">The unit.</param>
        /// <returns>A new <see cref="VoltageSlewRateValue"/> instance with the value in the given <see cref="IDimUnit">unit</see> and the same dimension as original.</returns>
        public VoltageSlewRateValue ConvertTo(VoltageSlewRateUnit unit)
        {
            // The returned value is a VoltageSlewRateValue, so its number is in the requested
            // unit. The cast relies on the converter returning that type for a slew rate unit.
            return (VoltageSlewRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Determines whether this instance can be converted to a new <see cref="VoltageSlewRateUnit">unit</see>.
        /// </summary>
        /// <param name="dimUnitId">The unit to convert to.</param>
        /// <returns><c>true</c> if conversion is possible; otherwise, <c>false</c>.</returns>
        /// <remarks>This method only makes sense if <paramref name="dimUnitId"/> is not a <see cref="VoltageSlewRateUnit"/>, since that
        /// type of conversions are guaranteed to succeed.</remarks>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // This checks only the unit ids; the stored number plays no part.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Conversion to any unit id is passed to the converter, including units in other
            // dimensions.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // This type cannot change its unit, so it returns itself regardless of the preferred
            // system.
            return this;
        }

        #endregion

        #region IComparable
        /// <summary>
        /// Compares this instance to another instance.
        /// </summary>
        /// <param name="other">The other instance to compare to.</param>
        /// <returns>A 32-bit signed integer that indicates whether this instance less than, equal to, 
        /// or greater than <paramref name="other"/> object.
        /// </returns>
        /// <remarks>If <paramref name="other"/> is not of type <see cref="DimValue"/> or of a compatible 
        /// <see cref="IDimValue"/>, this method returns 0.</remarks>
        /// <exception cref="ArgumentException">If <paramref name="other"/> cannot be converted to <see cref="DimValue"/>.</exception>
        public int CompareTo(Object other)
        {
            // Anything that is not an IDimValue, including null, compares as equal. Sorting mixed
            // collections can therefore give an inconsistent order.
            if (!(other is IDimValue))
            {
                return 0;
            }
            // The other value is wrapped as a DimValue so that the comparison operators can
            // account for its unit.
            var dv = new DimValue((IDimValue)other);
            if ((DimValue)this < dv)
            {
                return -1;
            }
            if ((DimValue)this > dv)
            {
                return 1;
            }
            return 0;
        }
        #endregion

        #region Objec overrides

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Equality is handed to DimValue, so obj is compared against the unit-bearing form of
            // this value.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hashcode for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // This uses DimValue's hash so that it stays consistent with the Equals above.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Returns the string representation of this instance, using the dimensionally-formatted output.
        /// </summary>
        /// <returns>A string representation of this instance.</returns>
        public override string ToString()
        {
            // truncateUnits is passed on every formatting path of this type.
            return ((DimValue)this).ToString(preventUnitConversion: true);
        }

        /// <summary>
        /// Returns the dimension-specific string containing the value of this instance using the <see cref="IFormatProvider"/> specified
        /// as an argument and the <see cref="IDimPreferences.PreferredFormatProvider">PreferredFormatProvider</see> specified
        /// in the <see cref="IDimPreferences"/> object passed as an argument.
        /// </summary>
        /// <param name="provider">Specifies the <see cref="IFormatProvider"/> to be used to format the output.</param>
        /// <param name="preferences">The preferences to be used when formatting this instance according to the 
        /// <see cref="IDimPreferences.PreferredFormatProvider">PreferredFormatProvider</see> and the <see cref="IDimPreferences.DigitsAfterDecimal"/> properties.</param>
        /// <returns>The string representation of this instance using <paramref name="provider"/>, if specified, and the dimensional format
        /// of the given instance of <see cref="IDimPreferences"/>; otherwise the standard <see cref="DimensionalFormatProvider.Default">dimensional
        /// format provider</see> using the <see cref="DimensionalPreferences.CurrentPreferences">current dimensional preferences</see>.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
        }

        /// <summary>
        /// Returns the string representation of this instance using the dimensional format provider
        /// and the string format specified as an argument.
        /// </summary>
        /// <param name="format">An optional format to use when formatting the value of the dimension.</param>
        /// <returns>
        /// The string representation of this instance using the dimensional format.
        /// </returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, preventUnitConversion: true);
        }

        /// <summary>
        /// Returns the numeric representation of the dimension using the specified culture-specific 
        /// <paramref name="provider"/> and the string format specified as an argument.
        /// </summary>
        /// <param name="format">An optional format to use when formatting the value of the dimension.</param>
        /// <param name="provider">
        /// An object that supplies culture-specific formatting information.
        /// </param>
        /// <returns>
        /// The string representation of this instance, formatted using the culture-specific format provided.
        /// </returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
        }

        /// <summary>
        /// Returns the numeric representation of the dimension using the specified culture-specific 
        /// <paramref name="provider"/>, the given <paramref name="preferences"/> and the string format specified as an argument.
        /// </summary>
        /// <param name="format">An optional format to use when formatting the value of the dimension.</param>
        /// <param name="provider">
        /// An object that supplies culture-specific formatting information.
        /// </param>
        /// <param name="preferences">The general preferences to be used when formatting this instance according to the 
        /// current application general preferences for dimensions.</param>
        /// <returns>
        /// The string representation of this instance, formatted using the format provider given or the preferences.
        /// </returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
        }

        /// <summary>
        /// Returns the raw string representation of the <see cref="DimValue.Value"/> as an invariant culture string,
        /// without qualification of the dimension. Use this method if you need a raw value-only qualification.
        /// </summary>
        /// <returns>The pure dimension string.</returns>
        /// <remarks>Useful for NUnit tests and simple logging purposes.</remarks>
        public string ToInvariantAsIsString()
        {
            // Only the number in volts per microsecond is written, with no unit, which is why
            // SerValue uses this.
            return ((DimValue)this).ToInvariantAsIsString();
        }
        #endregion

        #region IsConvertible

        /// <summary>
        /// TypeCode.Object tells Convert that this is not a primitive, so conversions go through
        /// ToType.
        /// </summary>
        System.TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        /// <summary>
        /// Only the string, double and ToType paths are supported; every other primitive conversion
        /// throws.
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
            // preferences is null here, so it defaults the same way as the public ToString
            // overload.
            return this.ToString(provider, null);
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
            // The double is in volts per microsecond and is not rescaled.
            return this.Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // handle cheap cases first
            if (conversionType == typeof(VoltageSlewRateValue))
            {
                // A VoltageSlewRateValue keeps the unit, so no scaling is needed.
                return (VoltageSlewRateValue)this;
            }
            // double-precision? easy
            if (conversionType == typeof(double))
            {
                // This is the raw number in volts per microsecond.
                return ((IConvertible)this).ToDouble(provider);
            }
            // a DimValue instance/interface? also easy
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            // An IDimValue request gets a DimValue rather than this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            // handle other dimensional units
            // let's see if we know the type
            IDimUnit dimUnit;
            // Other unit-specific types are accepted only when they are registered and belong to
            // the slew rate dimension.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.VoltageSlewRate)
            {
                // The target type must have a constructor that takes a double; the value is first
                // converted to that type's unit.
                return Activator.CreateInstance(
                    conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
            }
            // not supported
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// The value is serialized as an invariant-culture string. Changing the data member name
        /// breaks data that was already stored.
        /// </summary>
        [DataMember(Name = "Value")]
        private String SerValue
        {
            get
            {
                // The text has no unit, so the setter reads it back by dimension.
                return this.ToInvariantAsIsString();
            }
            set
            {
                // InvariantCulture matches the getter, so the round trip does not depend on the
                // current culture.
                var dv = DimValue.Parse(value, Dimension.VoltageSlewRate, System.Globalization.CultureInfo.InvariantCulture, null);
                // If the stored text named another slew rate unit, it is rescaled to volts per
                // microsecond.
                this.Value = dv.ConvertTo((DimUnitId)VoltageSlewRateUnit.VoltPerMicrosecond).Value;
            }
        }

        #endregion

    }
}
