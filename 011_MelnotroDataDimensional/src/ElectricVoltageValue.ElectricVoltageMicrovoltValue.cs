using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// <see cref="ElectricVoltageValue"/> dimensional value with <see cref="ElectricVoltageUnit.Microvolt"/> assigned as its unit of measurement.
    /// </summary>
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(ElectricVoltageMicrovoltValueTypeConverter))]
    public struct ElectricVoltageMicrovoltValue : IDimValue, IComparable, IFormattable, IConvertible
    {
    
        #region Conversion operators

        /// <summary>
        /// Performs an implicit conversion from <see cref="ElectricVoltageMicrovoltValue"/> to the parent <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">A quantity of <see cref="ElectricVoltageMicrovoltValue"/> to convert.</param>
        /// <returns>A quantity of <see cref="DimValue"/> representing the converted quantity.</returns>
        /// <remarks>
        /// Conversion of values with a pre-defined unit of measurement (e.g. <see cref="ElectricVoltageMicrovoltValue"/>) to 
        /// instances of <see cref="DimValue"/> is CLS-compliant.
        /// </remarks>
        public static implicit operator DimValue(ElectricVoltageMicrovoltValue value)
        {
            // The unit is never stored. It always comes from the Unit property, so every DimValue
            // made here carries the microvolt unit id.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Performs an explicit conversion from <see cref="DimValue"/> to <see cref="ElectricVoltageMicrovoltValue"/>.
        /// </summary>
        /// <param name="value">A quantity of <see cref="DimValue"/> to convert.</param>
        /// <returns>A quantity of <see cref="ElectricVoltageMicrovoltValue"/> representing the converted quantity.</returns>
        public static explicit operator ElectricVoltageMicrovoltValue(DimValue value)
        {
            // Only the dimension is checked here, not the unit, so any voltage unit is accepted
            // and rescaled. For example, 0.002 V becomes 2000 µV, while a non-voltage value throws
            // InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.ElectricVoltage)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricVoltage));
            // The struct stores only the number, so the incoming value must be converted into
            // microvolts before it is wrapped.
            return new ElectricVoltageMicrovoltValue(value.ConvertTo((DimUnitId)ElectricVoltageUnit.Microvolt).Value);
        }

        /// <summary>
        /// Performs an implicit conversion between <see cref="ElectricVoltageUnit.Microvolt"/> derived value and just measurement value.
        /// </summary>
        /// <param name="value">A quantity of <see cref="ElectricVoltageMicrovoltValue"/> to convert.</param>
        /// <returns>A quantity of <see cref="ElectricVoltageValue"/> representing the converted quantity.</returns>
        /// <remarks>
        /// Conversion of values with a pre-defined unit of measurement (e.g. <see cref="ElectricVoltageMicrovoltValue"/>) to 
        /// instances of <see cref="ElectricVoltageValue"/> is NOT CLS-compliant.
        /// </remarks>
        public static implicit operator ElectricVoltageValue(ElectricVoltageMicrovoltValue value)
        {
            // The value is wrapped with its microvolt unit, and the number is not rescaled.
            return new ElectricVoltageValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Performs an implicit conversion between just measurement value and <see cref="ElectricVoltageUnit.Microvolt"/> derived value.
        /// </summary>
        /// <param name="value">A quantity of <see cref="ElectricVoltageValue"/> to convert.</param>
        /// <returns>A quantity of <see cref="ElectricVoltageMicrovoltValue"/> representing the converted quantity.</returns>
        /// <remarks>
        /// Conversion between instances of <see cref="ElectricVoltageValue"/> and values with
        /// a pre-defined unit of measurement (e.g. <see cref="ElectricVoltageMicrovoltValue"/>) is NOT CLS-compliant.
        /// </remarks>
        public static implicit operator ElectricVoltageMicrovoltValue(ElectricVoltageValue value)
        {
            // The incoming ElectricVoltageValue may be in any voltage unit, so it is rescaled
            // first. For example, 1 mV becomes 1000 µV.
            return new ElectricVoltageMicrovoltValue(value.ConvertTo(ElectricVoltageUnit.Microvolt).Value);
        }

        #endregion

        #region Double conversion operators

        /// <summary>
        /// Performs an implicit conversion between <see cref="ElectricVoltageMicrovoltValue"/>
        /// and just the value of type <see cref="double"/>.
        /// </summary>
        /// <param name="value">A quantity of <see cref="ElectricVoltageMicrovoltValue"/> to convert.</param>
        /// <returns>A quantity of <see cref="double"/> representing the converted quantity.</returns>
        /// <remarks>
        /// Conversion between just the value of type <see cref="double"/> and values with 
        /// a pre-defined unit of measurement (e.g. <see cref="ElectricVoltageMicrovoltValue"/>) is NOT CLS-compliant.
        /// </remarks>
        public static implicit operator double(ElectricVoltageMicrovoltValue value)
        {
            // This returns the bare microvolt number. 1 V held as this type reads back as 1000000.
            return value.Value;
        }

        /// <summary>
        /// Performs an implicit conversion between value of type <see cref="double"/>
        /// and <see cref="ElectricVoltageMicrovoltValue"/>.
        /// </summary>
        /// <param name="value">A quantity of <see cref="double"/> to convert.</param>
        /// <returns>A quantity of <see cref="ElectricVoltageMicrovoltValue"/> representing the converted quantity.</returns>
        /// <remarks>
        /// Conversion between just the value of type <see cref="double"/> and values with 
        /// a pre-defined unit of measurement (e.g. <see cref="ElectricVoltageMicrovoltValue"/>) is NOT CLS-compliant.
        /// </remarks>
        public static implicit operator ElectricVoltageMicrovoltValue(double value)
        {
            // The double is taken as microvolts as it stands. Assigning 5 gives 5 µV.
            return new ElectricVoltageMicrovoltValue(value);
        }

        #endregion

        #region Equality operators

        /// <summary>
        /// Performs an equality comparison of two <see cref="ElectricVoltageMicrovoltValue"/> instances.
        /// </summary>
        /// <param name="left">The left hand side of the equality operator.</param>
        /// <param name="right">The right hand side of the equality operator.</param>
        /// <returns>True if the values are equa, otherwise - false.</returns>
        public static bool operator ==(ElectricVoltageMicrovoltValue left, ElectricVoltageMicrovoltValue right)
        {
            // Equality is decided by DimValue on the unit-tagged quantities. Both sides always
            // carry the same unit.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        /// Performs an inequality comparison of two <see cref="ElectricVoltageMicrovoltValue"/> instances.
        /// </summary>
        /// <param name="left">The left hand side of the equality operator.</param>
        /// <param name="right">The right hand side of the equality operator.</param>
        /// <returns>False if the values are equa, otherwise - true.</returns>
        public static bool operator !=(ElectricVoltageMicrovoltValue left, ElectricVoltageMicrovoltValue right)
        {
            // This is kept as the DimValue counterpart of == so that the two operators cannot
            // drift apart.
            return (DimValue) left != (DimValue) right;
        }

        #endregion

        #region Comparison operators

        /// <summary>
        /// Performs a 'less than' comparison of two <see cref="ElectricVoltageMicrovoltValue"/> instances.
        /// </summary>
        /// <param name="left">The left hand side of the comparison operator.</param>
        /// <param name="right">The right hand side of the comparison operator.</param>
        /// <returns>True is the left value is smaller than the right one, otherwise - false.</returns>
        public static bool operator <(ElectricVoltageMicrovoltValue left, ElectricVoltageMicrovoltValue right)
        {
            // All four ordering operators delegate to DimValue, so they share one comparison rule
            // with CompareTo.
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        /// Performs a 'less than or equal' comparison of two <see cref="ElectricVoltageMicrovoltValue"/> instances.
        /// </summary>
        /// <param name="left">The left hand side of the comparison operator.</param>
        /// <param name="right">The right hand side of the comparison operator.</param>
        /// <returns>True is the left value is smaller than or equal to the right one, otherwise - false.</returns>
        public static bool operator <=(ElectricVoltageMicrovoltValue left, ElectricVoltageMicrovoltValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        /// Performs a 'bigger than' comparison of two <see cref="ElectricVoltageMicrovoltValue"/> instances.
        /// </summary>
        /// <param name="left">The left hand side of the comparison operator.</param>
        /// <param name="right">The right hand side of the comparison operator.</param>
        /// <returns>True is the left value is bigger than the right one, otherwise - false.</returns>
        public static bool operator >(ElectricVoltageMicrovoltValue left, ElectricVoltageMicrovoltValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        /// Performs a 'bigger than or equal' comparison of two <see cref="ElectricVoltageMicrovoltValue"/> instances.
        /// </summary>
        /// <param name="left">The left hand side of the comparison operator.</param>
        /// <param name="right">The right hand side of the comparison operator.</param>
        /// <returns>True is the left value is bigger than or equal to the right one, otherwise - false.</returns>
        public static bool operator >=(ElectricVoltageMicrovoltValue left, ElectricVoltageMicrovoltValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        #endregion

        #region Sum operators

        /// <summary>
        /// Performs unary minus on an instance of <see cref="ElectricVoltageMicrovoltValue"/>.
        /// </summary>
        /// <param name="dv">The instance to invert.</param>
        /// <returns>The inverted instance of <see cref="ElectricVoltageMicrovoltValue"/>.</returns>
        public static ElectricVoltageMicrovoltValue operator -(ElectricVoltageMicrovoltValue dv)
        {
            // Negation only flips the sign. The unit stays microvolts.
            return new ElectricVoltageMicrovoltValue(-dv.Value);
        }

        /// <summary>
        /// Performs additions on two instances of <see cref="ElectricVoltageMicrovoltValue"/>.
        /// </summary>
        /// <param name="left">The left (first) instance of <see cref="ElectricVoltageMicrovoltValue"/> to add.</param>
        /// <param name="right">The right (second) instance of <see cref="ElectricVoltageMicrovoltValue"/> to add.</param>
        /// <returns>The sum of both instances of the <see cref="ElectricVoltageMicrovoltValue"/>.</returns>
        public static ElectricVoltageMicrovoltValue operator +(ElectricVoltageMicrovoltValue left, ElectricVoltageMicrovoltValue right)
        {
            // The sum is computed by DimValue and cast back. The cast rescales into microvolts
            // whatever unit DimValue returns.
            return (ElectricVoltageMicrovoltValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Performs subtraction on two instances of <see cref="ElectricVoltageMicrovoltValue"/>.
        /// </summary>
        /// <param name="left">The left (first) instance of <see cref="ElectricVoltageMicrovoltValue"/> to subtract from.</param>
        /// <param name="right">The right (second) instance of <see cref="ElectricVoltageMicrovoltValue"/> to subtract.</param>
        /// <returns>The difference of both instances of the <see cref="ElectricVoltageMicrovoltValue"/>.</returns>
        public static ElectricVoltageMicrovoltValue operator -(ElectricVoltageMicrovoltValue left, ElectricVoltageMicrovoltValue right)
        {
            // This works like addition. The explicit cast repeats the dimension check and the
            // conversion into microvolts.
            return (ElectricVoltageMicrovoltValue) ((DimValue) left - (DimValue) right);
        }

        #endregion

        #region Product and Division operators

        /// <summary>
        /// Performs multiplication by a scalar <see cref="Double"/> quantity of an instance of <see cref="ElectricVoltageMicrovoltValue"/>.
        /// </summary>
        /// <param name="left">An instance of <see cref="ElectricVoltageMicrovoltValue"/> to multiply.</param>
        /// <param name="right">The scalar (double) value to multiply with.</param>
        /// <returns>The product of the instance of <see cref="ElectricVoltageMicrovoltValue"/> and a scalar value.</returns>
        public static ElectricVoltageMicrovoltValue operator *(ElectricVoltageMicrovoltValue left, double right)
        {
            // Scaling is done directly on the stored number. For example, 20 µV × 0.5 = 10 µV.
            // Infinity and NaN follow double rules.
            return new ElectricVoltageMicrovoltValue(left.Value*right);
        }

        /// <summary>
        /// Performs multiplication by a scalar <see cref="Double"/> quantity of an instance of <see cref="ElectricVoltageMicrovoltValue"/>.
        /// </summary>
        /// <param name="left">The scalar (double) value to multiply with.</param>
        /// <param name="right">An instance of <see cref="ElectricVoltageMicrovoltValue"/> operand.</param>
        /// <returns>The product of the instance of <see cref="ElectricVoltageMicrovoltValue"/> and a scalar value.</returns>
        public static ElectricVoltageMicrovoltValue operator *(double left, ElectricVoltageMicrovoltValue right)
        {
            // This is the mirror of the scalar product above, so that both operand orders compile.
            return new ElectricVoltageMicrovoltValue(left*right.Value);
        }

        /// <summary>
        /// Performs multiplication of an instance of <see cref="ElectricVoltageMicrovoltValue"/> with a <see cref="DimValue"/> resulting in a new <see cref="DimValue"/>.
        /// </summary>
        /// <param name="left">First operand of type <see cref="ElectricVoltageMicrovoltValue"/>.</param>
        /// <param name="right">Second operand of type <see cref="DimValue"/>.</param>
        /// <returns>An instance of type <see cref="DimValue"/> representing the product of the first and the second operand.</returns>
        public static DimValue operator *(ElectricVoltageMicrovoltValue left, DimValue right)
        {
            // The other operand may have any dimension, so the product stays a general DimValue.
            return (DimValue) left*right;
        }


        /// <summary>
        /// Performs division by a scalar <see cref="Double"/> quantity of an instance of <see cref="ElectricVoltageMicrovoltValue"/>.
        /// </summary>
        /// <param name="left">An instance of <see cref="ElectricVoltageMicrovoltValue"/> to divide (numerator).</param>
        /// <param name="right">The (non-zero) scalar (double) value to divide with.</param>
        /// <returns>
        /// The fraction of the instance of <see cref="ElectricVoltageMicrovoltValue"/> and a scalar value.
        /// </returns>
        public static ElectricVoltageMicrovoltValue operator /(ElectricVoltageMicrovoltValue left, double right)
        {
            // The quotient is wrapped as a microvolt DimValue and cast back, which converts
            // microvolts to microvolts. Dividing by 0 follows double rules.
            return
                (ElectricVoltageMicrovoltValue) new DimValue(left.Value/right, (DimUnitId) left.Unit);
        }


        /// <summary>
        /// Performs division a scalar <see cref="Double"/> quantity by a <see cref="ElectricVoltageMicrovoltValue"/>.
        /// </summary>
        /// <param name="left">A scalar (double) value to use as the dividend (numerator).</param>
        /// <param name="right">An instance of <see cref="ElectricVoltageMicrovoltValue"/> used as the (non-zero) divisor (denominator).</param>
        /// <returns>
        /// The fraction of an instance of a <see cref="double"/> and <see cref="ElectricVoltageMicrovoltValue"/>
        /// expressed as a <see cref="DimValue"/>.
        /// </returns>
        public static DimValue operator /(double left, ElectricVoltageMicrovoltValue right)
        {
            // The scalar is lifted to a dimensionless DimValue so that DimValue can form the
            // reciprocal unit. The result is not a voltage.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/(DimValue) right;
        }

        /// <summary>
        /// Performs the division of an instance of <see cref="ElectricVoltageMicrovoltValue"/> divided by <see cref="DimValue"/> instance.
        /// </summary>
        /// <param name="left">An instance of <see cref="ElectricVoltageMicrovoltValue"/> to divide (numerator).</param>
        /// <param name="right">An instance of <see cref="DimValue"/> as the (non-zero) divisor (denominator).</param>
        /// <returns>
        /// A <see cref="DimValue"/> instance representing the quotient of the operands.
        /// </returns>
        public static DimValue operator /(ElectricVoltageMicrovoltValue left, DimValue right)
        {
            // The divisor may have any dimension, so the quotient stays a general DimValue.
            return (DimValue)left / right;
        }

        #endregion

        #region Utility properties, fields and methods

        /// <summary>
        /// Tries to parse the provided string value as a <see cref="ElectricVoltageMicrovoltValue"/> instance. 
        /// </summary>
        /// <param name="s">The string to parse. Note that if the parsed value contains an invalid quantity, 
        /// it may still be successfully parsed without errors.</param>
        /// <param name="dv">The parsing result.</param>
        /// <returns><b>True</b>, if it parsed the value successfully, otherwise, <b>false</b>.</returns>
        public static bool TryParse(string s, out ElectricVoltageMicrovoltValue dv)
        {
            DimValue val;
            // The microvolt unit id is handed to the parser along with the text.
            var parsed = DimValue.TryParse(s, ElectricVoltageMicrovoltUnit.Instance.Id, out val);
            if (parsed)
            {
                // The cast repeats the voltage-dimension check and rescales. For example, parsed
                // text meaning 0.5 mV yields a Value of 500.
                dv = (ElectricVoltageMicrovoltValue)val;
                return parsed;
            }
            // On failure the out value is the default struct, whose stored number is 0, meaning 0
            // µV.
            dv = default;
            return parsed;
        }

        /// <summary>
        /// Tries to parse the provided string value as a <see cref="ElectricVoltageMicrovoltValue"/> instance. USing the supplied Format Provider, and prefered unit system. 
        /// </summary>
        /// <param name="s">The string to parse. Note that if the parsed value contains an invalid quantity, 
        /// it may still be successfully parsed without errors.</param>
        /// <param name="dv">The parsing result.</param>
        /// <param name="provider">An object that provides globalization information about the expected format.</param>
        /// <param name="preferences">The preferred dimensional value output format, culture, unit, etc.</param>
        /// <returns><b>True</b>, if it parsed the value successfully, otherwise, <b>false</b>.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricVoltageMicrovoltValue dv)
        {
            DimValue val;
            // The caller's provider and preferences are passed straight through to the parser.
            var parsed = DimValue.TryParse(s, provider, preferences, ElectricVoltageMicrovoltUnit.Instance.Id, out val);
            if (parsed)
            {
                // As in the simpler overload, the cast performs the dimension check and converts
                // the result into microvolts.
                dv = (ElectricVoltageMicrovoltValue)val;
                return parsed;
            }
            // On failure the result is the default struct, which reads as 0 µV.
            dv = default;
            return parsed;
        }

        /// <summary>
        /// Converts a string to the equivalent dimensional value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <returns>An instance of <see cref="ElectricVoltageMicrovoltValue"/> represending the value expressed by the input string.</returns>
        public static ElectricVoltageMicrovoltValue Parse(string s)
        {
            // Parse failures come from DimValue.Parse, and a non-voltage result throws
            // InvalidCastException in the cast.
            return (ElectricVoltageMicrovoltValue) DimValue.Parse(s, ElectricVoltageMicrovoltUnit.Instance.Id);
        }

        /// <summary>
        /// Converts a string to the equivalent dimensional value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">An object that provides globalization information about the expected format.</param>
        /// <param name="preferences">The preferred dimensional value output format, culture, unit, etc.</param>
        /// <returns>An instance of <see cref="ElectricVoltageMicrovoltValue"/> represending the value expressed by the input input string.</returns>
        public static ElectricVoltageMicrovoltValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The preferences argument may be null, and it is forwarded unchanged.
            return (ElectricVoltageMicrovoltValue)DimValue.Parse(s, ElectricVoltageMicrovoltUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// A zero <see cref="ElectricVoltageMicrovoltValue"/> value.
        /// </summary>
        public static readonly ElectricVoltageMicrovoltValue Zero = new ElectricVoltageMicrovoltValue(0);

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="ElectricVoltageMicrovoltValue"/> struct.
        /// </summary>
        /// <param name="value">The value to wrap by the current instance of <see cref="ElectricVoltageMicrovoltValue"/>.</param>
        public ElectricVoltageMicrovoltValue(double value)
        {
            // The number is stored as microvolts, with no validation.
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ElectricVoltageMicrovoltValue"/> struct.
        /// </summary>
        /// <param name="s">The string to parse, using the supplied Format Provider and preferred output and measurement units. </param>
        /// <param name="provider">An object that provides globalization information about the expected format.</param>
        /// <param name="preferences">The preferred dimensional value output format, culture, unit, etc.</param>
        public ElectricVoltageMicrovoltValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var parsed = DimValue.Parse(s, (DimUnitId)ElectricVoltageUnit.Microvolt, provider, preferences);
            // The parsed value is rescaled into microvolts before it is stored. For example, "3
            // mV" stores 3000.
            Value = parsed.ConvertTo((DimUnitId) ElectricVoltageUnit.Microvolt).Value;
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
            // The unit is fixed by the type. Changing this constant would reinterpret every stored
            // number and every serialized value.
            get { return ElectricVoltageUnit.Microvolt; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            // The IDimValue unit id comes from the same constant, so it can never disagree with
            // Unit.
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit metadata is looked up in DimUnitRepository on every access.
            get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
        }

        /// <summary>
        /// Gets an absolute value expressed by the current instance of <see cref="ElectricVoltageMicrovoltValue"/>.
        /// </summary>
        /// <returns>An absolute value expressed by the current instance of <see cref="ElectricVoltageMicrovoltValue"/>.</returns>
        public ElectricVoltageMicrovoltValue Abs()
        {
            // Only the sign changes. The unit stays microvolts.
            return new ElectricVoltageMicrovoltValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the instance value and unit to the equivalent value and unit, in the respective SI units.
        /// </summary>
        /// <returns>The converted value, expressed in the SI unit equivalent to the current <see cref="ElectricVoltageMicrovoltValue"/> unit.</returns>
        public ElectricVoltageValue ToStandardUnit()
        {
            // If microvolt is registered as the standard unit, the value is returned as is.
            // Otherwise it is converted to volts.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (ElectricVoltageValue)this;
            // For example, 2500000 µV becomes 2.5 V.
            return (ElectricVoltageValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricVoltageUnit.Volt);
        }

        /// <summary>
        /// Converts the instance value and unit to the equivalent value and unit, in the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>The converted value.</returns>
        public ElectricVoltageValue ConvertTo(ElectricVoltageUnit unit)
        {
            // For example, 1500 µV converted to Millivolt gives 1.5 mV.
            return (ElectricVoltageValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) unit);
        }

        /// <summary>
        /// Verifies if the current dimension instance supports conversion to the dimensional unit represented by the specified <paramref name="dimUnitId"/>.
        /// </summary>
        /// <param name="dimUnitId">The dimensional unit to check current unit against.</param>
        /// <returns>True if conversion between dimensional units of the current dimensional value, otherwise - false.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The check depends only on the fixed microvolt unit and the target unit, not on
            // Value.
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
        /// The unit of this type cannot change, so the preferred system is ignored and the same
        /// value comes back.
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
        /// <param name="other">Another instance of <see cref="ElectricVoltageMicrovoltValue"/> to compare with.</param>
        /// <returns>
        /// An <see cref="int"/> value determining the relation between the current and the other instance of <see cref="ElectricVoltageMicrovoltValue"/>.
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
            // The other value is wrapped as a DimValue so that the unit-aware < and > can be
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
        /// Determines whether the specified object is equal to the current instance of <see cref="ElectricVoltageMicrovoltValue"/>.
        /// </summary>
        /// <param name="obj">The object to compare with.</param>
        /// <returns>True if the objects are equal, otherwise - false.</returns>
        public override bool Equals(object obj)
        {
            // The comparison is delegated to DimValue.Equals with the original object.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code of the current instance of <see cref="ElectricVoltageMicrovoltValue"/>.
        /// </summary>
        /// <returns>The hash code of the equivalent <see cref="DimValue"/>.</returns>
        public override int GetHashCode()
        {
            // The hash is taken from the same DimValue that Equals uses, so the two stay
            // consistent.
            return ((DimValue)this).GetHashCode();
        }

        #endregion

        #region IFormattable implementation

        /// <summary>
        /// Provides a string representation of the instance of <see cref="ElectricVoltageMicrovoltValue"/> with included dimensional unit.
        /// </summary>
        /// <returns>A string representing the instance of <see cref="ElectricVoltageMicrovoltValue"/> value and unit.</returns>
        public override string ToString()
        {
            // The true argument requests that the unit be included in the text.
            return ((DimValue) this).ToString(true);
        }

        /// <summary>
        /// Provides a string representation of the instance of <see cref="ElectricVoltageMicrovoltValue"/> using the supplied Format Provider, and preferred unit system, and optionally include the dimensional unit.
        /// </summary>
        /// <param name="provider">An object that provides globalization information about the expected format.</param>
        /// <param name="preferences">The preferred dimensional value output format, culture, unit, etc.</param>
        /// <returns>A string representing the instance of <see cref="ElectricVoltageMicrovoltValue"/> value and unit.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // This overload also always includes the unit. The preferences argument may be null.
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Provides a string representation of the instance of <see cref="ElectricVoltageMicrovoltValue"/> with included dimensional unit.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <returns>A string representing the instance of <see cref="ElectricVoltageMicrovoltValue"/> value and unit.</returns>
        public string ToString(string format)
        {
            // The format string applies to the number, and the unit is still appended.
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Provides a string representation of the instance of <see cref="ElectricVoltageMicrovoltValue"/> using the supplied Format Provider. Include the dimensional unit.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <param name="provider">An object that provides globalization information about the expected format.</param>
        /// <returns>A string representing the instance of <see cref="ElectricVoltageMicrovoltValue"/> value and unit.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            // This is the IFormattable entry point. The unit is always included.
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Provides a string representation of the instance of <see cref="ElectricVoltageMicrovoltValue"/> using the supplied Format Provider, and preferred unit system. Optionally include the dimensional unit.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <param name="provider">An object that provides globalization information about the expected format.</param>
        /// <param name="preferences">The preferred dimensional value output format, culture, unit, etc.</param>
        /// <returns>A string representing the instance of <see cref="ElectricVoltageMicrovoltValue"/> value and unit.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            // All three settings are forwarded to DimValue, and the unit is always included.
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Provides an invariant string representation of the instance of <see cref="ElectricVoltageMicrovoltValue"/> 
        /// as a value in the default unit.
        /// </summary>
        /// <returns>An invariant string representation of the instance of <see cref="ElectricVoltageMicrovoltValue"/>.</returns>
        public string ToInvariantAsIsString()
        {
            // This gives culture-invariant text in microvolts, with no rescaling. SerValue relies
            // on it.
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
        /// <returns>An instance of <see cref="double"/> value representing the instance of <see cref="ElectricVoltageMicrovoltValue"/>.</returns>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // This returns the raw microvolt number with no rescaling.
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
                    // number passed is already in the target's unit.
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
        /// Only this string is serialized, under the name "Value". The Value property carries no
        /// DataMember attribute, so it is not written twice.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // This writes invariant text with the microvolt unit, so the output does not depend on
            // the machine's culture.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Reading back accepts any voltage unit in invariant culture. A non-voltage string
                // makes DimValue.Parse fail.
                var val = DimValue.Parse(value, Dimension.ElectricVoltage, CultureInfo.InvariantCulture, null);
                // The stored value is always in microvolts. For example, data holding "1 mV"
                // deserializes to 1000.
                Value = val.ConvertTo((DimUnitId) ElectricVoltageUnit.Microvolt).Value;
            }
        }
        #endregion
    }
}
