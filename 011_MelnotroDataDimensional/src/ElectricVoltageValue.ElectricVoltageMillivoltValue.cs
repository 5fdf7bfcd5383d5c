using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// <see cref="ElectricVoltageValue"/> dimensional value with <see cref="ElectricVoltageUnit.Millivolt"/> assigned as its unit of measurement.
    /// </summary>
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(ElectricVoltageMillivoltValueTypeConverter))]
    public struct ElectricVoltageMillivoltValue : IDimValue, IComparable, IFormattable, IConvertible
    {
    
        #region Conversion operators

        /// <summary>
        /// Performs an implicit conversion from <see cref="ElectricVoltageMillivoltValue"/> to the parent <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">A quantity of <see cref="ElectricVoltageMillivoltValue"/> to convert.</param>
        /// <returns>A quantity of <see cref="DimValue"/> representing the converted quantity.</returns>
        /// <remarks>
        /// Conversion of values with a pre-defined unit of measurement (e.g. <see cref="ElectricVoltageMillivoltValue"/>) to 
        /// instances of <see cref="DimValue"/> is CLS-compliant.
        /// </remarks>
        public static implicit operator DimValue(ElectricVoltageMillivoltValue value)
        {
            // The unit is never stored. It always comes from the Unit property, so every DimValue
            // made here carries the millivolt unit id.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Performs an explicit conversion from <see cref="DimValue"/> to <see cref="ElectricVoltageMillivoltValue"/>.
        /// </summary>
        /// <param name="value">A quantity of <see cref="DimValue"/> to convert.</param>
        /// <returns>A quantity of <see cref="ElectricVoltageMillivoltValue"/> representing the converted quantity.</returns>
        public static explicit operator ElectricVoltageMillivoltValue(DimValue value)
        {
            // Only the dimension is checked here, not the unit, so any voltage unit is accepted
            // and rescaled. For example, a DimValue of 1.5 V becomes 1500 mV, while a length or
            // time value throws InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.ElectricVoltage)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricVoltage));
            // The struct stores nothing but the number, so the incoming value must be converted
            // into millivolts before it is wrapped. Copying value.Value as is would give it the
            // wrong scale.
            return new ElectricVoltageMillivoltValue(value.ConvertTo((DimUnitId)ElectricVoltageUnit.Millivolt).Value);
        }

        /// <summary>
        /// Performs an implicit conversion between <see cref="ElectricVoltageUnit.Millivolt"/> derived value and just measurement value.
        /// </summary>
        /// <param name="value">A quantity of <see cref="ElectricVoltageMillivoltValue"/> to convert.</param>
        /// <returns>A quantity of <see cref="ElectricVoltageValue"/> representing the converted quantity.</returns>
        /// <remarks>
        /// Conversion of values with a pre-defined unit of measurement (e.g. <see cref="ElectricVoltageMillivoltValue"/>) to 
        /// instances of <see cref="ElectricVoltageValue"/> is NOT CLS-compliant.
        /// </remarks>
        public static implicit operator ElectricVoltageValue(ElectricVoltageMillivoltValue value)
        {
            return new ElectricVoltageValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Performs an implicit conversion between just measurement value and <see cref="ElectricVoltageUnit.Millivolt"/> derived value.
        /// </summary>
        /// <param name="value">A quantity of <see cref="ElectricVoltageValue"/> to convert.</param>
        /// <returns>A quantity of <see cref="ElectricVoltageMillivoltValue"/> representing the converted quantity.</returns>
        /// <remarks>
        /// Conversion between instances of <see cref="ElectricVoltageValue"/> and values with
        /// a pre-defined unit of measurement (e.g. <see cref="ElectricVoltageMillivoltValue"/>) is NOT CLS-compliant.
        /// </remarks>
        public static implicit operator ElectricVoltageMillivoltValue(ElectricVoltageValue value)
        {
            // The incoming ElectricVoltageValue may be in any voltage unit, so it is rescaled
            // first. For example, 0.25 V becomes 250 mV.
            return new ElectricVoltageMillivoltValue(value.ConvertTo(ElectricVoltageUnit.Millivolt).Value);
        }

        #endregion

        #region Double conversion operators

        /// <summary>
        /// Performs an implicit conversion between <see cref="ElectricVoltageMillivoltValue"/>
        /// and just the value of type <see cref="double"/>.
        /// </summary>
        /// <param name="value">A quantity of <see cref="ElectricVoltageMillivoltValue"/> to convert.</param>
        /// <returns>A quantity of <see cref="double"/> representing the converted quantity.</returns>
        /// <remarks>
        /// Conversion between just the value of type <see cref="double"/> and values with 
        /// a pre-defined unit of measurement (e.g. <see cref="ElectricVoltageMillivoltValue"/>) is NOT CLS-compliant.
        /// </remarks>
        public static implicit operator double(ElectricVoltageMillivoltValue value)
        {
            // This returns the bare millivolt number with no rescaling. 2 V held as this type
            // reads back as 2000, not 2.
            return value.Value;
        }

        /// <summary>
        /// Performs an implicit conversion between value of type <see cref="double"/>
        /// and <see cref="ElectricVoltageMillivoltValue"/>.
        /// </summary>
        /// <param name="value">A quantity of <see cref="double"/> to convert.</param>
        /// <returns>A quantity of <see cref="ElectricVoltageMillivoltValue"/> representing the converted quantity.</returns>
        /// <remarks>
        /// Conversion between just the value of type <see cref="double"/> and values with 
        /// a pre-defined unit of measurement (e.g. <see cref="ElectricVoltageMillivoltValue"/>) is NOT CLS-compliant.
        /// </remarks>
        public static implicit operator ElectricVoltageMillivoltValue(double value)
        {
            // The double is taken as millivolts as it stands. Assigning 5 gives 5 mV, not 5 V.
            return new ElectricVoltageMillivoltValue(value);
        }

        #endregion

        #region Equality operators

        /// <summary>
        /// Performs an equality comparison of two <see cref="ElectricVoltageMillivoltValue"/> instances.
        /// </summary>
        /// <param name="left">The left hand side of the equality operator.</param>
        /// <param name="right">The right hand side of the equality operator.</param>
        /// <returns>True if the values are equa, otherwise - false.</returns>
        public static bool operator ==(ElectricVoltageMillivoltValue left, ElectricVoltageMillivoltValue right)
        {
            // Equality is decided by DimValue on the unit-tagged quantities, not by comparing the
            // raw doubles here. Both sides always carry the same unit, so the result follows
            // whatever rule DimValue applies.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        /// Performs an inequality comparison of two <see cref="ElectricVoltageMillivoltValue"/> instances.
        /// </summary>
        /// <param name="left">The left hand side of the equality operator.</param>
        /// <param name="right">The right hand side of the equality operator.</param>
        /// <returns>False if the values are equa, otherwise - true.</returns>
        public static bool operator !=(ElectricVoltageMillivoltValue left, ElectricVoltageMillivoltValue right)
        {
            // This is kept as the DimValue counterpart of == so that the two operators cannot
            // drift apart.
            return (DimValue) left != (DimValue) right;
        }

        #endregion

        #region Comparison operators

        /// <summary>
        /// Performs a 'less than' comparison of two <see cref="ElectricVoltageMillivoltValue"/> instances.
        /// </summary>
        /// <param name="left">The left hand side of the comparison operator.</param>
        /// <param name="right">The right hand side of the comparison operator.</param>
        /// <returns>True is the left value is smaller than the right one, otherwise - false.</returns>
        public static bool operator <(ElectricVoltageMillivoltValue left, ElectricVoltageMillivoltValue right)
        {
            // All four ordering operators delegate to DimValue, so they share one comparison rule
            // with CompareTo.
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        /// Performs a 'less than or equal' comparison of two <see cref="ElectricVoltageMillivoltValue"/> instances.
        /// </summary>
        /// <param name="left">The left hand side of the comparison operator.</param>
        /// <param name="right">The right hand side of the comparison operator.</param>
        /// <returns>True is the left value is smaller than or equal to the right one, otherwise - false.</returns>
        public static bool operator <=(ElectricVoltageMillivoltValue left, ElectricVoltageMillivoltValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        /// Performs a 'bigger than' comparison of two <see cref="ElectricVoltageMillivoltValue"/> instances.
        /// </summary>
        /// <param name="left">The left hand side of the comparison operator.</param>
        /// <param name="right">The right hand side of the comparison operator.</param>
        /// <returns>True is the left value is bigger than the right one, otherwise - false.</returns>
        public static bool operator >(ElectricVoltageMillivoltValue left, ElectricVoltageMillivoltValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        /// Performs a 'bigger than or equal' comparison of two <see cref="ElectricVoltageMillivoltValue"/> instances.
        /// </summary>
        /// <param name="left">The left hand side of the comparison operator.</param>
        /// <param name="right">The right hand side of the comparison operator.</param>
        /// <returns>True is the left value is bigger than or equal to the right one, otherwise - false.</returns>
        public static bool operator >=(ElectricVoltageMillivoltValue left, ElectricVoltageMillivoltValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        #endregion

        #region Sum operators

        /// <summary>
        /// Performs unary minus on an instance of <see cref="ElectricVoltageMillivoltValue"/>.
        /// </summary>
        /// <param name="dv">The instance to invert.</param>
        /// <returns>The inverted instance of <see cref="ElectricVoltageMillivoltValue"/>.</returns>
        public static ElectricVoltageMillivoltValue operator -(ElectricVoltageMillivoltValue dv)
        {
            // Negation only flips the sign of the stored number. The unit stays millivolts, and
            // zero stays zero.
            return new ElectricVoltageMillivoltValue(-dv.Value);
        }

        /// <summary>
        /// Performs additions on two instances of <see cref="ElectricVoltageMillivoltValue"/>.
        /// </summary>
        /// <param name="left">The left (first) instance of <see cref="ElectricVoltageMillivoltValue"/> to add.</param>
        /// <param name="right">The right (second) instance of <see cref="ElectricVoltageMillivoltValue"/> to add.</param>
        /// <returns>The sum of both instances of the <see cref="ElectricVoltageMillivoltValue"/>.</returns>
        public static ElectricVoltageMillivoltValue operator +(ElectricVoltageMillivoltValue left, ElectricVoltageMillivoltValue right)
        {
            // The sum is computed by DimValue and then cast back. The cast rescales into
            // millivolts, so the result is millivolts whatever unit DimValue returns.
            return (ElectricVoltageMillivoltValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Performs subtraction on two instances of <see cref="ElectricVoltageMillivoltValue"/>.
        /// </summary>
        /// <param name="left">The left (first) instance of <see cref="ElectricVoltageMillivoltValue"/> to subtract from.</param>
        /// <param name="right">The right (second) instance of <see cref="ElectricVoltageMillivoltValue"/> to subtract.</param>
        /// <returns>The difference of both instances of the <see cref="ElectricVoltageMillivoltValue"/>.</returns>
        public static ElectricVoltageMillivoltValue operator -(ElectricVoltageMillivoltValue left, ElectricVoltageMillivoltValue right)
        {
            // This works like addition. The explicit cast repeats the voltage-dimension check and
            // the conversion back to millivolts.
            return (ElectricVoltageMillivoltValue) ((DimValue) left - (DimValue) right);
        }

        #endregion

        #region Product and Division operators

        /// <summary>
        /// Performs multiplication by a scalar <see cref="Double"/> quantity of an instance of <see cref="ElectricVoltageMillivoltValue"/>.
        /// </summary>
        /// <param name="left">An instance of <see cref="ElectricVoltageMillivoltValue"/> to multiply.</param>
        /// <param name="right">The scalar (double) value to multiply with.</param>
        /// <returns>The product of the instance of <see cref="ElectricVoltageMillivoltValue"/> and a scalar value.</returns>
        public static ElectricVoltageMillivoltValue operator *(ElectricVoltageMillivoltValue left, double right)
        {
            // Scaling is done directly on the stored millivolt number. For example, 10 mV × 3 = 30
            // mV. Infinity and NaN follow ordinary double arithmetic.
            return new ElectricVoltageMillivoltValue(left.Value*right);
        }

        /// <summary>
        /// Performs multiplication by a scalar <see cref="Double"/> quantity of an instance of <see cref="ElectricVoltageMillivoltValue"/>.
        /// </summary>
        /// <param name="left">The scalar (double) value to multiply with.</param>
        /// <param name="right">An instance of <see cref="ElectricVoltageMillivoltValue"/> operand.</param>
        /// <returns>The product of the instance of <see cref="ElectricVoltageMillivoltValue"/> and a scalar value.</returns>
        public static ElectricVoltageMillivoltValue operator *(double left, ElectricVoltageMillivoltValue right)
        {
            // This is the mirror of the scalar product above, so that both operand orders compile
            // and give the same result.
            return new ElectricVoltageMillivoltValue(left*right.Value);
        }

        /// <summary>
        /// Performs multiplication of an instance of <see cref="ElectricVoltageMillivoltValue"/> with a <see cref="DimValue"/> resulting in a new <see cref="DimValue"/>.
        /// </summary>
        /// <param name="left">First operand of type <see cref="ElectricVoltageMillivoltValue"/>.</param>
        /// <param name="right">Second operand of type <see cref="DimValue"/>.</param>
        /// <returns>An instance of type <see cref="DimValue"/> representing the product of the first and the second operand.</returns>
        public static DimValue operator *(ElectricVoltageMillivoltValue left, DimValue right)
        {
            // The other operand may have any dimension, so the product is returned as a general
            // DimValue rather than as a voltage type.
            return (DimValue) left*right;
        }


        /// <summary>
        /// Performs division by a scalar <see cref="Double"/> quantity of an instance of <see cref="ElectricVoltageMillivoltValue"/>.
        /// </summary>
        /// <param name="left">An instance of <see cref="ElectricVoltageMillivoltValue"/> to divide (numerator).</param>
        /// <param name="right">The (non-zero) scalar (double) value to divide with.</param>
        /// <returns>
        /// The fraction of the instance of <see cref="ElectricVoltageMillivoltValue"/> and a scalar value.
        /// </returns>
        public static ElectricVoltageMillivoltValue operator /(ElectricVoltageMillivoltValue left, double right)
        {
            // The quotient is wrapped as a millivolt DimValue and cast back, which converts
            // millivolts to millivolts. Dividing by 0 follows double rules, so 10 / 0 gives
            // positive infinity.
            return
                (ElectricVoltageMillivoltValue) new DimValue(left.Value/right, (DimUnitId) left.Unit);
        }


        /// <summary>
        /// Performs division a scalar <see cref="Double"/> quantity by a <see cref="ElectricVoltageMillivoltValue"/>.
        /// </summary>
        /// <param name="left">A scalar (double) value to use as the dividend (numerator).</param>
        /// <param name="right">An instance of <see cref="ElectricVoltageMillivoltValue"/> used as the (non-zero) divisor (denominator).</param>
        /// <returns>
        /// The fraction of an instance of a <see cref="double"/> and <see cref="ElectricVoltageMillivoltValue"/>
        /// expressed as a <see cref="DimValue"/>.
        /// </returns>
        public static DimValue operator /(double left, ElectricVoltageMillivoltValue right)
        {
            // The scalar is lifted to a dimensionless DimValue so that DimValue can form the
            // reciprocal unit. The result is not a voltage, which is why the return type is
            // DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/(DimValue) right;
        }

        /// <summary>
        /// Performs the division of an instance of <see cref="ElectricVoltageMillivoltValue"/> divided by <see cref="DimValue"/> instance.
        /// </summary>
        /// <param name="left">An instance of <see cref="ElectricVoltageMillivoltValue"/> to divide (numerator).</param>
        /// <param name="right">An instance of <see cref="DimValue"/> as the (non-zero) divisor (denominator).</param>
        /// <returns>
        /// A <see cref="DimValue"/> instance representing the quotient of the operands.
        /// </returns>
        public static DimValue operator /(ElectricVoltageMillivoltValue left, DimValue right)
        {
            // The divisor may have any dimension, so the quotient stays a general DimValue.
            return (DimValue)left / right;
        }

        #endregion

        #region Utility properties, fields and methods

        /// <summary>
        /// Tries to parse the provided string value as a <see cref="ElectricVoltageMillivoltValue"/> instance. 
        /// </summary>
        /// <param name="s">The string to parse. Note that if the parsed value contains an invalid quantity, 
        /// it may still be successfully parsed without errors.</param>
        /// <param name="dv">The parsing result.</param>
        /// <returns><b>True</b>, if it parsed the value successfully, otherwise, <b>false</b>.</returns>
        public static bool TryParse(string s, out ElectricVoltageMillivoltValue dv)
        {
            DimValue val;
            // The millivolt unit id is handed to the parser along with the text. The parser
            // returns a DimValue, which is then cast.
            var parsed = DimValue.TryParse(s, ElectricVoltageMillivoltUnit.Instance.Id, out val);
            if (parsed)
            {
                // The cast repeats the voltage-dimension check and rescales into millivolts. For
                // example, parsed text meaning 0.5 V yields a Value of 500.
                dv = (ElectricVoltageMillivoltValue)val;
                return parsed;
            }
            // On failure the out value is the default struct, whose stored number is 0, meaning 0
            // mV.
            dv = default;
            return parsed;
        }

        /// <summary>
        /// Tries to parse the provided string value as a <see cref="ElectricVoltageMillivoltValue"/> instance. USing the supplied Format Provider, and prefered unit system. 
        /// </summary>
        /// <param name="s">The string to parse. Note that if the parsed value contains an invalid quantity, 
        /// it may still be successfully parsed without errors.</param>
        /// <param name="dv">The parsing result.</param>
        /// <param name="provider">An object that provides globalization information about the expected format.</param>
        /// <param name="preferences">The preferred dimensional value output format, culture, unit, etc.</param>
        /// <returns><b>True</b>, if it parsed the value successfully, otherwise, <b>false</b>.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricVoltageMillivoltValue dv)
        {
            DimValue val;
            // This overload passes the caller's format provider and preferences through to the
            // parser, together with the millivolt unit id.
            var parsed = DimValue.TryParse(s, provider, preferences, ElectricVoltageMillivoltUnit.Instance.Id, out val);
            if (parsed)
            {
                // As in the simpler overload, the cast performs the dimension check and converts
                // the result into millivolts.
                dv = (ElectricVoltageMillivoltValue)val;
                return parsed;
            }
            // On failure the result is the default struct, which reads as 0 mV.
            dv = default;
            return parsed;
        }

        /// <summary>
        /// Converts a string to the equivalent dimensional value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <returns>An instance of <see cref="ElectricVoltageMillivoltValue"/> represending the value expressed by the input string.</returns>
        public static ElectricVoltageMillivoltValue Parse(string s)
        {
            // There is no try form here. Parse failures come from DimValue.Parse, and a
            // non-voltage result throws InvalidCastException in the cast.
            return (ElectricVoltageMillivoltValue) DimValue.Parse(s, ElectricVoltageMillivoltUnit.Instance.Id);
        }

        /// <summary>
        /// Converts a string to the equivalent dimensional value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">An object that provides globalization information about the expected format.</param>
        /// <param name="preferences">The preferred dimensional value output format, culture, unit, etc.</param>
        /// <returns>An instance of <see cref="ElectricVoltageMillivoltValue"/> represending the value expressed by the input input string.</returns>
        public static ElectricVoltageMillivoltValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The preferences argument may be null, and it is forwarded unchanged to
            // DimValue.Parse.
            return (ElectricVoltageMillivoltValue)DimValue.Parse(s, ElectricVoltageMillivoltUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// A zero <see cref="ElectricVoltageMillivoltValue"/> value.
        /// </summary>
        public static readonly ElectricVoltageMillivoltValue Zero = new ElectricVoltageMillivoltValue(0);

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="ElectricVoltageMillivoltValue"/> struct.
        /// </summary>
        /// <param name="value">The value to wrap by the current instance of <see cref="ElectricVoltageMillivoltValue"/>.</param>
        public ElectricVoltageMillivoltValue(double value)
        {
            // The number is stored as millivolts, with no validation. NaN and infinities are kept
            // as they are.
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ElectricVoltageMillivoltValue"/> struct.
        /// </summary>
        /// <param name="s">The string to parse, using the supplied Format Provider and preferred output and measurement units. </param>
        /// <param name="provider">An object that provides globalization information about the expected format.</param>
        /// <param name="preferences">The preferred dimensional value output format, culture, unit, etc.</param>
        public ElectricVoltageMillivoltValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var parsed = DimValue.Parse(s, (DimUnitId)ElectricVoltageUnit.Millivolt, provider, preferences);
            // The parsed value is rescaled into millivolts before it is stored. For example, "2 V"
            // stores 2000.
            Value = parsed.ConvertTo((DimUnitId) ElectricVoltageUnit.Millivolt).Value;
        }

        #endregion

        #region IDimValue implementation

        /// <summary>
        /// Gets the value wrapepd by the current dimensional value representation.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit of measuremen of the current dimensional value.
        /// </summary>
        public ElectricVoltageUnit Unit
        {
            // The unit is fixed by the type. Changing this constant would silently reinterpret
            // every stored number and every serialized value.
            get { return ElectricVoltageUnit.Millivolt; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            // The IDimValue unit id comes from the same constant, so it can never disagree with
            // Unit.
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit metadata is looked up in DimUnitRepository on every access. Nothing is
            // cached in the struct.
            get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
        }

        /// <summary>
        /// Gets an absolute value expressed by the current instance of <see cref="ElectricVoltageMillivoltValue"/>.
        /// </summary>
        /// <returns>An absolute value expressed by the current instance of <see cref="ElectricVoltageMillivoltValue"/>.</returns>
        public ElectricVoltageMillivoltValue Abs()
        {
            // Only the sign changes. The unit stays millivolts.
            return new ElectricVoltageMillivoltValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the instance value and unit to the equivalent value and unit, in the respective SI units.
        /// </summary>
        /// <returns>The converted value, expressed in the SI unit equivalent to the current <see cref="ElectricVoltageMillivoltValue"/> unit.</returns>
        public ElectricVoltageValue ToStandardUnit()
        {
            // If millivolt is registered as the standard unit, the value is returned as is.
            // Otherwise it is converted to volts.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (ElectricVoltageValue)this;
            // For example, 250 mV becomes 0.25 V.
            return (ElectricVoltageValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricVoltageUnit.Volt);
        }

        /// <summary>
        /// Converts the instance value and unit to the equivalent value and unit, in the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>The converted value.</returns>
        public ElectricVoltageValue ConvertTo(ElectricVoltageUnit unit)
        {
            // For example, 1500 mV converted to Volt gives 1.5 V. Both the source and the target
            // are voltage units.
            return (ElectricVoltageValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) unit);
        }

        /// <summary>
        /// Verifies if the current dimension instance supports conversion to the dimensional unit represented by the specified <paramref name="dimUnitId"/>.
        /// </summary>
        /// <param name="dimUnitId">The dimensional unit to check current unit against.</param>
        /// <returns>True if conversion between dimensional units of the current dimensional value, otherwise - false.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The check runs from the fixed millivolt unit to the requested unit. The current
            // Value plays no part in it.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Converts the provided instance of <see cref="IDimValue"/> to another <see cref="IDimValue"/>
        /// represented by <paramref name="dimUnitId"/>.
        /// </summary>
        /// <param name="dimUnitId">The dimensional unit to convert to.</param>
        /// <returns>The converted value.</returns>
        /// <exception cref="InvalidOperationException">When the current dimensional value doesn't support conversion to <paramref name="dimUnitId"/>.</exception>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The result is a DimValue boxed as IDimValue, not this struct type.
            return DimUnitConverter.Convert((DimValue) this, dimUnitId);
        }

        /// <summary>
        /// No unit selection is performed. The unit of this type cannot change, so the preferred
        /// system is ignored and the same value comes back.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        #endregion

        #region IComparable implementation

        /// <summary>
        /// Compares the current instance of with another object and returns an <see cref="int"/> 
        /// value, determining which one is greater, less than, or equal to another.
        /// </summary>
        /// <param name="other">Another instance of <see cref="ElectricVoltageMillivoltValue"/> to compare with.</param>
        /// <returns>
        /// An <see cref="int"/> value determining the relation between the current and the other instance of <see cref="ElectricVoltageMillivoltValue"/>.
        /// Returns less than zero if the current instance is <b>less than</b> the other object; zero if both instances are 
        /// <b>equal</b> or greater than zero if the current instance is <b>greater than</b>
        /// the other object.
        /// </returns>
        public int CompareTo(object other)
        {
            // Any IDimValue can be compared, including values in other voltage units, because both
            // sides go through DimValue.
            var dv = other as IDimValue;
            // Null, and any object that is not an IDimValue, compares as equal (0) instead of
            // throwing.
            if (dv == null)
                return 0;
            // The other value is wrapped as a DimValue so that the unit-aware < and > below can be
            // applied.
            var otherDv = new DimValue(dv);
            if ((DimValue)this < otherDv)
                return -1;
            if ((DimValue)this > otherDv)
                return 1;
            // This is reached when the values are equal, or when neither < nor > holds.
            return 0;
        }

        #endregion

        #region Object overrides

        /// <summary>
        /// Determines whether the specified object is equal to the current instance of <see cref="ElectricVoltageMillivoltValue"/>.
        /// </summary>
        /// <param name="obj">The object to compare with.</param>
        /// <returns>True if the objects are equal, otherwise - false.</returns>
        public override bool Equals(object obj)
        {
            // The comparison is delegated to DimValue.Equals with the original object. Any
            // unit-aware matching comes from DimValue.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code of the current instance of <see cref="ElectricVoltageMillivoltValue"/>.
        /// </summary>
        /// <returns>The hash code of the equivalent <see cref="DimValue"/>.</returns>
        public override int GetHashCode()
        {
            // The hash is taken from the same DimValue that Equals uses, so the two stay
            // consistent for dictionary keys.
            return ((DimValue)this).GetHashCode();
        }

        #endregion

        #region IFormattable implementation

        /// <summary>
        /// Provides a string representation of the instance of <see cref="ElectricVoltageMillivoltValue"/> with included dimensional unit.
        /// </summary>
        /// <returns>A string representing the instance of <see cref="ElectricVoltageMillivoltValue"/> value and unit.</returns>
        public override string ToString()
        {
            // The true argument requests that the unit be included in the text.
            return ((DimValue) this).ToString(true);
        }

        /// <summary>
        /// Provides a string representation of the instance of <see cref="ElectricVoltageMillivoltValue"/> using the supplied Format Provider, and preferred unit system, and optionally include the dimensional unit.
        /// </summary>
        /// <param name="provider">An object that provides globalization information about the expected format.</param>
        /// <param name="preferences">The preferred dimensional value output format, culture, unit, etc.</param>
        /// <returns>A string representing the instance of <see cref="ElectricVoltageMillivoltValue"/> value and unit.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // This overload also always includes the unit. The preferences argument may be null.
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Provides a string representation of the instance of <see cref="ElectricVoltageMillivoltValue"/> with included dimensional unit.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <returns>A string representing the instance of <see cref="ElectricVoltageMillivoltValue"/> value and unit.</returns>
        public string ToString(string format)
        {
            // The format string applies to the number, and the unit is still appended.
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Provides a string representation of the instance of <see cref="ElectricVoltageMillivoltValue"/> using the supplied Format Provider. Include the dimensional unit.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <param name="provider">An object that provides globalization information about the expected format.</param>
        /// <returns>A string representing the instance of <see cref="ElectricVoltageMillivoltValue"/> value and unit.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            // This is the IFormattable entry point. The unit is always included.
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Provides a string representation of the instance of <see cref="ElectricVoltageMillivoltValue"/> using the supplied Format Provider, and preferred unit system. Optionally include the dimensional unit.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <param name="provider">An object that provides globalization information about the expected format.</param>
        /// <param name="preferences">The preferred dimensional value output format, culture, unit, etc.</param>
        /// <returns>A string representing the instance of <see cref="ElectricVoltageMillivoltValue"/> value and unit.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            // All three settings are forwarded to DimValue, and the unit is always included.
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Provides an invariant string representation of the instance of <see cref="ElectricVoltageMillivoltValue"/> 
        /// as a value in the default unit.
        /// </summary>
        /// <returns>An invariant string representation of the instance of <see cref="ElectricVoltageMillivoltValue"/>.</returns>
        public string ToInvariantAsIsString()
        {
            // This gives culture-invariant text in millivolts, with no unit rescaling. SerValue
            // relies on it.
            return ((DimValue) this).ToInvariantAsIsString();
        }
        #endregion

        #region IConvertible implementation

        // Trivial conversion methods, they either throw exception, or output just the value as double.

        TypeCode IConvertible.GetTypeCode()
        {
            // TypeCode.Object makes Convert route through ToType rather than through the primitive
            // switch.
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // The quantity has no meaningful Boolean form, so this conversion is rejected.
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
            // This calls the provider-only ToString, so the text includes the unit and the
            // preferences are null.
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

        /// <summary>
        /// Converts the instance value to another dimension unit value and type.
        /// </summary>
        /// <returns>An instance of <see cref="double"/> value representing the instance of <see cref="ElectricVoltageMillivoltValue"/>.</returns>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // This returns the raw millivolt number with no rescaling. It is the only numeric
            // IConvertible conversion that is supported.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Branch order matters. Exact known types are handled first, and the repository lookup
            // comes last.
            if (conversionType == typeof(ElectricVoltageValue))
                return (ElectricVoltageValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            // A request for the interface returns a DimValue, not this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;


            IDimUnit unit;
            // The target CLR type is looked up to find its registered unit.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit))
            {
                // Only voltage-dimension targets are built. Any other registered type falls
                // through to the throw.
                if (unit.Dimension == Dimension.ElectricVoltage)
                {
                    // This assumes the target type has a constructor taking a single double. The
                    // number passed is already converted into the target's unit.
                    return Activator.CreateInstance(
                        conversionType,
                        DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
                }
            }

            // This is reached for unregistered types and for registered types of other dimensions.
            throw new NotSupportedException();
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Only this string is serialized, under the name "Value". The Value property itself
        /// carries no DataMember attribute, so it is not written twice.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // This writes invariant text with the millivolt unit, so the output does not depend on
            // the machine's culture.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Reading back accepts any voltage unit in invariant culture. A non-voltage string
                // makes DimValue.Parse fail.
                var val = DimValue.Parse(value, Dimension.ElectricVoltage, CultureInfo.InvariantCulture, null);
                // The stored value is always in millivolts. For example, data holding "0.1 V"
                // deserializes to 100.
                Value = val.ConvertTo((DimUnitId) ElectricVoltageUnit.Millivolt).Value;
            }
        }
        #endregion
    }
}
