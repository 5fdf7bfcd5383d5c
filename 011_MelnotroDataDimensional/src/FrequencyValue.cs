using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;

#nullable enable

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a measurement of the Frequency dimension.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.FrequencyValueTypeConverter))]
    public struct FrequencyValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A zero-valued <see cref="FrequencyValue"/> with Hertz unit.
        /// </summary>
        public static readonly FrequencyValue Zero = new FrequencyValue(0.0, FrequencyUnit.Hertz);

        /// <summary>
        /// Converts a <see cref="FrequencyValue"/> to a <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <returns>The value, in the form of a <see cref="DimValue"/>.</returns>
        public static implicit operator DimValue(FrequencyValue value)
        {
            // Every comparison, arithmetic operator, Equals, GetHashCode and ToString in this
            // struct goes through this conversion. The FrequencyUnit enum value is cast directly
            // to a DimUnitId, so each enum member must line up with a registered unit id of the
            // Frequency dimension.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

		/// <summary>
        /// Converts a <see cref="DimValue"/> to a <see cref="FrequencyValue"/>.
        /// </summary>
        /// <param name="value">The dimensional value to convert</param>
        /// <returns>The FrequencyValue</returns>
        /// <exception cref="System.InvalidCastException">Thrown if the value's dimension is not <see cref="Dimension.Frequency"/>.</exception>
        public static explicit operator FrequencyValue(DimValue value)
        {
			// The dimension is checked before the unit id is cast to FrequencyUnit. Without this
			// check, a unit id from another dimension would be reinterpreted as a frequency unit
			// and produce a value with a meaningless unit.
			if (value.DimUnit.Dimension != Dimension.Frequency)
			{
				// The message is built from the IncompatibleUnits resource, filled with the source
				// unit and the Frequency dimension.
				throw new System.InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Frequency));
			}
			// The number and unit are kept exactly as they are, with no conversion. For example, a
			// DimValue of 2.5 in some frequency unit U becomes a FrequencyValue of 2.5 in U.
			return new FrequencyValue(value.Value, (FrequencyUnit)value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Returns a value indicating whether two FrequencyValue are the same after conversion to standard units.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns>True if left is the same as right, i.e. a == b</returns>
        public static bool operator ==(FrequencyValue left, FrequencyValue right)
        {
            // Equality is decided entirely by the DimValue operator, not by comparing the Value
            // and Unit fields. Two instances with different units can therefore compare equal, and
            // the result depends on how DimValue treats precision and NaN.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Returns a value indicating whether two FrequencyValue are different after conversion to standard units.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns>True if left is different from right, i.e. a != b</returns>
        public static bool operator !=(FrequencyValue left, FrequencyValue right)
        {
            // This is kept as the DimValue counterpart of == so that == and != always give
            // opposite answers for the same pair.
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Returns a value indicating whether the specified value easuch is less than the other value after conversion to standard units.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns>True if 'left' is less than 'right', i.e. a &lt; b</returns>
        public static bool operator <(FrequencyValue left, FrequencyValue right)
        {
            // All ordering operators delegate to DimValue, so mixed-unit operands are ordered by
            // DimValue's rules rather than by their raw numbers.
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Returns a value indicating whether the specified value easuch is less than or equal to the other value after conversion to standard units.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns>True if 'left' is less than or equal to 'right', i.e. a &lt;= b</returns>
        public static bool operator <=(FrequencyValue left, FrequencyValue right)
        {
            // This is decided by the DimValue <= operator, not by combining < and == here. It
            // stays consistent with them only as far as DimValue keeps them consistent.
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Returns a value indicating whether the specified value easuch is greater than the other value after conversion to standard units.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns>True if 'left' is greater than 'right', i.e. a &gt; b</returns>
        public static bool operator >(FrequencyValue left, FrequencyValue right)
        {
            // The raw Value of operands in different units must not be compared directly; this
            // delegation is what makes mixed units comparable.
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Returns a value indicating whether the specified value easuch is greater than or equal to the other value after conversion to standard units.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns>True if 'left' is greater than or equal to 'right, i.e. a &gt;= b'</returns>
        public static bool operator >=(FrequencyValue left, FrequencyValue right)
        {
            // This follows the DimValue >= operator, like the other ordering operators.
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negates the specified FrequencyValue.
        /// </summary>
        /// <param name="dv">The FrequencyValue to negate.</param>
        /// <returns>The result of the negation.</returns>
        public static FrequencyValue operator -(FrequencyValue dv) 
        {
            // Negation keeps the unit and only flips the sign. For example, 3 in unit U becomes -3
            // in U, with no conversion to hertz.
            return new FrequencyValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// Adds two FrequencyValue together.
        /// </summary>
        /// <param name="left">The FrequencyValue on the left hand side of the operator.</param>
        /// <param name="right">The FrequencyValue on the right hand side of the operator.</param>
        /// <returns>The result of the addition.</returns>
        public static FrequencyValue operator +(FrequencyValue left, FrequencyValue right)
        {
            // The unit of the sum is whatever DimValue addition produces. The explicit cast then
            // re-checks the Frequency dimension and throws InvalidCastException if that result is
            // not a frequency.
            return (FrequencyValue)((DimValue)left + (DimValue)right);
        }
        
        /// <summary>
        /// Subtracts one FrequencyValue from another.
        /// </summary>
        /// <param name="left">The FrequencyValue on the left hand side of the operator.</param>
        /// <param name="right">The FrequencyValue on the right hand side of the operator.</param>
        /// <returns>The result of the subtraction.</returns>
        public static FrequencyValue operator -(FrequencyValue left, FrequencyValue right)
        {
            // Like addition, the unit of the result comes from DimValue subtraction, and the cast
            // re-checks that it is a frequency.
            return (FrequencyValue)((DimValue)left - (DimValue)right);
        }
        
        /// <summary>
        /// Multiplies a value by a factor, resulting in a value whose value is the value multiplied by the factor.
        /// </summary>
        /// <param name="left">The left hand-side of the operator</param>
        /// <param name="right">The right hand-side of the operator.</param>
        /// <returns>The result of the multiplication.</returns>
        public static FrequencyValue operator *(FrequencyValue left, double right)
        {
            // Scaling keeps the unit. For example, 2 in unit U times 3 gives 6 in U. Overflow
            // follows double rules, so it yields infinity rather than throwing.
            return new FrequencyValue(left.Value * right, left.Unit);
        }

        /// <summary>
        /// Multiplies a value by a factor, resulting in a value whose value is the value multiplied by the factor.
        /// </summary>
        /// <param name="left">The left hand-side of the operator</param>
        /// <param name="right">The right hand-side of the operator.</param>
        /// <returns>The result of the multiplication.</returns>
        public static FrequencyValue operator *(double left, FrequencyValue right)
        {
            // This is the commutative form of the scalar product and has the same unit-preserving
            // behaviour.
            return new FrequencyValue(left * right.Value, right.Unit);
        }

        /// <summary>
        /// Multiplies a value of a specific dimension, resulting in a value whose value is the value multiplied by the factor, and
        /// whose dimension is (Dimension.Frequency * factor.DimUnit.Dimension) or simply invalid.
        /// </summary>
        /// <param name="left">The left hand-side of the operator</param>
        /// <param name="right">The right hand-side of the operator.</param>
        /// <returns>The result of the multiplication.</returns>
        public static DimValue operator *(FrequencyValue left, DimValue right)
        {
            // The result is a general DimValue because its dimension depends on the right operand.
            // It is not cast back to FrequencyValue.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divides a value by a divisor, resulting in a value whose value is the value divided by the divisor.
        /// </summary>
        /// <param name="left">The left hand-side of the operator</param>
        /// <param name="right">The right hand-side of the operator.</param>
        /// <returns>The result of the division.</returns>
        public static FrequencyValue operator /(FrequencyValue left, double right)
        {
            // The quotient is routed through DimValue and the checked cast instead of being built
            // directly, but the unit stays the same as the left operand's. Dividing by zero
            // follows double rules (infinity or NaN) rather than throwing.
            return (FrequencyValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }
        
        /// <summary>
        /// Divides a value by a divisor, resulting in a value whose value is the value divided by the divisor, and whose dimension is 
        /// the reciprocal of the dividend's dimension.
        /// </summary>
        /// <param name="left">The left hand-side of the operator</param>
        /// <param name="right">The right hand-side of the operator.</param>
        /// <returns>The result of the division.</returns>
        public static DimValue operator /(double left, FrequencyValue right)
        {
            // The scalar is wrapped in a dimensionless DimValue so that DimValue division produces
            // the reciprocal dimension. The result therefore cannot be a FrequencyValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Divides a value by a value divisor, resulting in a value whose value is the value divided by the divisor's value, and whose dimension is 
        /// the dividend's dimension reciprocal value.
        /// </summary>
        /// <param name="left">The left hand-side of the operator</param>
        /// <param name="right">The right hand-side of the operator.</param>
        /// <returns>The result of the division.</returns>
        public static DimValue operator /(FrequencyValue left, DimValue right)
        {
            // The dimension of the result depends on the divisor, so a general DimValue is
            // returned.
            return (DimValue)left / right;
        }

        /// <summary>
        /// Tries to parse an input string and converts it to a FrequencyValue.
        /// </summary>
        /// <param name="s">A string containing the value to convert.</param>
        /// <param name="dv">A DimValue that contains the result of the conversion if the conversion succeeded, or an undefined value if the parse failed.</param>
        /// <returns>True if the parse succeeded, otherwise false.</returns>
        public static bool TryParse(string s, out FrequencyValue dv)
        {
            // Parsing is constrained to the Frequency dimension. The cast below still re-checks
            // the dimension and would throw InvalidCastException, rather than return false, if a
            // non-frequency value got through.
            bool retVal = DimValue.TryParse(s, Dimension.Frequency, out DimValue dv1);
            if (retVal)
            {
                // The parsed unit is kept as it was written in the text; nothing is converted to
                // hertz.
                dv = (FrequencyValue)dv1;
                return retVal;
            }
            // On failure the out parameter is the default struct: Value is 0 and Unit is the
            // enum's zero member. It is not a meaningful parsed value.
            dv = new FrequencyValue();
            return retVal;
        }

        /// <summary>
        /// Tries to parse an input string and converts it to a FrequencyValue.
        /// </summary>
        /// <param name="s">A string containing the value to convert.</param>
        /// <param name="unit">The unit that the string 's' is expected to be in.</param>
        /// <param name="dv">A DimValue that contains the result of the conversion if the conversion succeeded, or an undefined value if the parse failed.</param>
        /// <returns>True if the parse succeeded, otherwise false.</returns>
        public static bool TryParse(string s, FrequencyUnit unit, out FrequencyValue dv)
        {
            // The expected unit is passed to DimValue as a DimUnitId. If the parse can return a
            // unit from another dimension, the cast below throws instead of returning false.
            bool retVal = DimValue.TryParse(s, (DimUnitId)unit, out DimValue dv1);
            if (retVal)
            {
                dv = (FrequencyValue)dv1;
                return retVal;
            }
            // On failure this returns the default struct, the same as the other TryParse
            // overloads.
            dv = new FrequencyValue();
            return retVal;
        }

        /// <summary>
        /// Tries to parse an input string and converts it to a FrequencyValue.
        /// </summary>
        /// <param name="s">A string containing the value to convert.</param>
        /// <param name="provider">The format provider, that supplies the information about the number separators and the culture-specific unit names.</param>
        /// <param name="preferences">The parse preferences used when processing the given input string.</param>
        /// <param name="dv">A DimValue that contains the result of the conversion if the conversion succeeded, or an undefined value if the parse failed.</param>
        /// <returns>True if the parse succeeded, otherwise false.</returns>
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out FrequencyValue dv)
        {
            // A null provider or null preferences are passed through unchanged; any defaults are
            // applied inside DimValue.TryParse.
            bool retVal = DimValue.TryParse(s, provider, preferences, Dimension.Frequency, out DimValue dv1);
            if (retVal)
            {
                dv = (FrequencyValue)dv1;
                return retVal;
            }
            // On failure this returns the default struct, the same as the other TryParse
            // overloads.
            dv = new FrequencyValue();
            return retVal;
        }

        /// <summary>
        /// Tries to parse an input string and converts it to a FrequencyValue.
        /// </summary>
        /// <param name="s">A string containing the value to convert.</param>
        /// <param name="provider">The format provider, that supplies the information about the number separators and the culture-specific unit names.</param>
        /// <param name="preferences">The parse preferences used when processing the given input string.</param>
        /// <param name="unit">The unit that the string 's' is expected to be in.</param>
        /// <param name="dv">A DimValue that contains the result of the conversion if the conversion succeeded, or an undefined value if the parse failed.</param>
        /// <returns>True if the parse succeeded, otherwise false.</returns>
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, FrequencyUnit unit, out FrequencyValue dv)
        {
            // This combines an expected unit with the culture and preference settings. As in the
            // other overloads, the cast after a successful parse can still throw.
            bool retVal = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out DimValue dv1);
            if (retVal)
            {
                dv = (FrequencyValue)dv1;
                return retVal;
            }
            // On failure this returns the default struct, the same as the other TryParse
            // overloads.
            dv = new FrequencyValue();
            return retVal;
        }

        /// <summary>
        /// Parses an input string and converts it to a FrequencyValue.
        /// </summary>
        /// <param name="s">A string containing the value to convert.</param>
        /// <returns>A FrequencyValue that contains the result of the conversion.</returns>
        public static FrequencyValue Parse(string s)
        {
            // Parse errors from DimValue.Parse propagate unchanged. A dimension mismatch surfaces
            // as InvalidCastException from the cast.
            return (FrequencyValue)DimValue.Parse(s, Dimension.Frequency);
        }

        /// <summary>
        /// Parses an input string and converts it to a FrequencyValue.
        /// </summary>
        /// <param name="s">A string containing the value to convert.</param>
        /// <param name="unit">The unit that the string 's' is expected to be in.</param>
        /// <returns>A FrequencyValue that contains the result of the conversion.</returns>
        public static FrequencyValue Parse(string s, FrequencyUnit unit)
        {
            // The text is interpreted against the given unit. The resulting unit is whatever
            // DimValue.Parse returns, and it is not converted afterwards.
            return (FrequencyValue)DimValue.Parse(s, (DimUnitId)unit);
        }

        /// <summary>
        /// Parses an input string and converts it to a FrequencyValue.
        /// </summary>
        /// <param name="s">A string containing the value to convert.</param>
        /// <param name="provider">The format provider, that supplies the information about the number separators and the culture-specific unit names. If null, uses <see cref="DimFormat.CurrentCulture"/>.</param>
        /// <param name="preferences">The parse preferences used when processing the given input string. If null, uses <see cref="DimValue.ParsePreferences"/>.</param>
        /// <returns>A FrequencyValue that contains the result of the conversion.</returns>
        public static FrequencyValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            // Note that the dimension comes before the provider in the DimValue.Parse argument
            // order, unlike in the TryParse overloads.
            return (FrequencyValue)DimValue.Parse(s, Dimension.Frequency, provider, preferences);
        }

        /// <summary>
        /// Parses an input string and converts it to a FrequencyValue.
        /// </summary>
        /// <param name="s">A string containing the value to convert.</param>
        /// <param name="unit">The unit that the string 's' is expected to be in.</param>
        /// <param name="provider">The format provider, that supplies the information about the number separators and the culture-specific unit names. If null, uses <see cref="DimFormat.CurrentCulture"/>.</param>
        /// <param name="preferences">The parse preferences used when processing the given input string. If null, uses <see cref="DimValue.ParsePreferences"/>.</param>
        /// <returns>A FrequencyValue that contains the result of the conversion.</returns>
        public static FrequencyValue Parse(string s, FrequencyUnit unit, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            // This is the fully specified parse. Failures propagate as exceptions rather than
            // returning a default.
            return (FrequencyValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

        /// <summary>
        /// Creates a new instance of FrequencyValue.
        /// </summary>
        /// <param name="value">The value expressed by this <see cref="FrequencyValue"/>.</param>
        /// <param name="unit">The <see cref="FrequencyUnit"/> of this <see cref="FrequencyValue"/>.</param>
        public FrequencyValue(double value, FrequencyUnit unit)
        {
            // Neither value nor unit is validated. NaN, infinity, negative numbers and undefined
            // enum values are all stored as given.
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// Creates a new instance of FrequencyValue by parsing the input string.
        /// </summary>
        /// <param name="s">The value expressed by this <see cref="FrequencyValue"/>.</param>
        /// <param name="provider">The format provider, that supplies the information about the number separators and the culture-specific unit names. If null, uses <see cref="DimFormat.CurrentCulture"/>.</param>
        /// <param name="preferences">The parse preferences used when processing the given input string. If null, uses <see cref="DimValue.ParsePreferences"/>.</param>
        public FrequencyValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            // The unit is taken from the text and the value is not converted. For example, text in
            // unit U keeps U, unlike the FrequencyHertzValue string constructor, which converts to
            // hertz.
            var dv = DimValue.Parse(s, Dimension.Frequency, provider, preferences);
            Value = dv.Value;
            // The unit id is cast to FrequencyUnit without a separate dimension check; this relies
            // on DimValue.Parse having been constrained to Frequency.
            Unit = (FrequencyUnit)dv.DimUnitId.UnitId;
        }

        /// <summary>
        /// The value expressed by this <see cref="FrequencyValue"/> instance.
        /// </summary>
        /// <returns>The value expressed by this <see cref="FrequencyValue"/> instance.</returns>
        public double Value { get; set; }
        
        /// <summary>
        /// Gets the <see cref="FrequencyUnit"/> of this <see cref="FrequencyValue"/> instance. 
        /// </summary>
        /// <returns>The <see cref="FrequencyUnit"/> of this <see cref="FrequencyValue"/> instance.</returns>
        public FrequencyUnit Unit { get; set; }

        /// <summary>
        /// This is an explicit interface member, so callers need an IDimValue reference to read it.
        /// It is derived from Unit on every call, not stored.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        /// <summary>
        /// This looks the unit up through the repository indexer on every access. Unit must
        /// therefore map to a registered id, otherwise the indexer's failure surfaces here.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// Returns the absolute value of the current value, as a FrequencyValue. The returned value has the same unit as this <see cref="FrequencyValue"/> instance.
        /// </summary>
        /// <returns>The absolute value of the current value.</returns>
        public FrequencyValue Abs()
        {
            // Only the magnitude changes; the unit is kept. For example, -4 in U becomes 4 in U.
            return new FrequencyValue(System.Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Converts this <see cref="FrequencyValue"/> instance to its equivalent value, expressed in standard units.
        /// </summary>
        /// <returns>A value expressing the current value, in standard units.</returns>
        public FrequencyValue ToStandardUnit()
        {
			// If the current unit is already standard, the instance is returned unchanged and no
			// conversion happens.
			if (((IDimValue)this).DimUnit.IsStandard)
			{
				return this;
			}
            // Hertz is used as the conversion target, so the standard unit for this dimension is
            // hertz.
            return (FrequencyValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)FrequencyUnit.Hertz);
        }

        /// <summary>
        /// Converts this <see cref="FrequencyValue"/> instance to the specified unit.
        /// </summary>
        /// <param name="unit">The <see cref="FrequencyUnit"/> to convert to.</param>
        /// <returns>A new <see cref="FrequencyValue"/> expressing the current value in the specified unit.</returns>
        public FrequencyValue ConvertTo(FrequencyUnit unit)
        {
			// The conversion is done by DimUnitConverter; this method only casts the result back
			// to FrequencyValue.
			return (FrequencyValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Returns a value indicating whether this value can be converted to the specified unit.
        /// </summary>
        /// <param name="dimUnitId">The target unit.</param>
        /// <returns>True if the conversion is possible, otherwise false.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
			// This only asks the converter whether the conversion is possible. The target may
			// belong to any dimension, and no value is converted.
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The converter's result is returned as an IDimValue, not as a FrequencyValue.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The choice of unit is delegated to the converter, so the returned unit may differ
            // from Unit.
            return DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem);
        }

        /// <summary>
        /// Compares this instance to a specified object and returns an indication of their relative 
		/// values expressed in standard units.
        /// </summary>
        /// <param name="other">An object to compare, or null.</param>
        /// <returns>
        /// A signed integer that indicates the relative order of this instance and the value parameter.
        /// 
        /// Value | Meaning
        /// ------+--------
        /// Less than zero | This instance is less than value.
        /// Zero | This instance is the same as value.
        /// Greater than zero | This instance is greater than value.
        /// -----------------------------------------------------
        ///  </returns>
        public int CompareTo(object? other)
        {
            // Any argument that is not an IDimValue, including null, is reported as equal (0)
            // rather than causing an exception.
            if (!(other is IDimValue))
            {
                return 0;
            }

            // The other value is wrapped in a DimValue regardless of its dimension. How a
            // different dimension compares is left to the DimValue operators.
            var otherDv = new DimValue((IDimValue)other);
            var thisDv = (DimValue)this;

            // If neither < nor > holds, for example when a NaN is involved, the method falls
            // through to 0.
            if (thisDv < otherDv)
            {
                return -1;
            }
            if (thisDv > otherDv)
            {
                return 1;
            }
            return 0;
        }
        
        /// <summary>
        /// Returns a value indicating whether this instance is equal to another object.
        /// </summary>
        /// <param name="obj">The target object to compare against.</param>
        /// <returns>True if this instance is equal to the target object, otherwise false.</returns>
        public override bool Equals(object? obj)
        {
            // The original obj is passed unchanged to DimValue.Equals. Whether a FrequencyValue
            // argument can ever compare equal therefore depends on how DimValue.Equals handles it.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>This instance's hashcode.</returns>
        public override int GetHashCode()
        {
            // The hash is taken from the same DimValue that Equals uses, so the two stay in step
            // as long as DimValue keeps them consistent.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Converts the numeric value of the current Frequency object to its equivalent string representation.
        /// </summary>
        /// <returns>A string that represents the value of this instance.</returns>
        public override string ToString()
        {
            // Formatting is fully delegated; the text carries the stored unit, not hertz.
            return ((DimValue)this).ToString();
        }

        /// <summary>
        /// Converts the numeric value of the current Frequency object to its equivalent string representation, using the specified culture-specific format information.
        /// </summary>
        /// <param name="provider">The format provider, that supplies the number separators and culture-specific unit names. If null, the <see cref="DimFormat.CurrentCulture"/> 
		/// will be used.</param>
        /// <param name="preferences">Sets some flags that customizes the outcome of the method. If null, the <see cref="DimFormat.Preferences"/> will be used.</param>
        /// <returns>A string that represents the value of this instance.</returns>
        public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            // The false flag here contrasts with true in FrequencyHertzValue. It is the only
            // difference between the two types in this call.
            return ((DimValue)this).ToString(provider, preferences, false);
        }

        /// <summary>
        /// Converts the numeric value of the current FrequencyValue object to its equivalent string representation using the specified unit representation format.
        /// </summary>
        /// <param name="format">One of the <see cref="UnitFormatSpecifier">UnitFormatSpecifier</see> enum to customize the outcome of the method.</param>
        /// <returns>A string that represents the value of this instance.</returns>
        public string ToString(string format)
        {
            // The format string is handed to DimValue with the same false flag as the other
            // overloads.
            return ((DimValue)this).ToString(format, false);
        }

        /// <summary>
        /// Converts the numeric value of the current Frequency object to its equivalent string representation using the specified unit representation format and culture-specific format information.
        /// </summary>
        /// <param name="format">One of the <see cref="UnitFormatSpecifier">UnitFormatSpecifier</see> enum to customize the outcome of the method.</param>
        /// <param name="provider">The format provider, that supplies the number separators and culture-specific unit names. If null, the <see cref="DimFormat.CurrentCulture"/> 
		/// will be used.</param>
        /// <returns>A string that represents the value of this instance.</returns>
        public string ToString(string? format, IFormatProvider? provider)
        {
            // This is the IFormattable entry point used by string.Format and interpolation. Unlike
            // the other overloads, it passes no flag.
            return ((DimValue)this).ToString(format, provider);
        }

        /// <summary>
        /// Converts the numeric value of the current Frequency object to its equivalent string representation using the specified unit representation format and culture-specific format information.
        /// </summary>
        /// <param name="format">One of the <see cref="UnitFormatSpecifier">UnitFormatSpecifier</see> enum to customize the outcome of the method.</param>
        /// <param name="provider">The format provider, that supplies the number separators and culture-specific unit names. If null, the <see cref="DimFormat.CurrentCulture"/> 
		/// will be used.</param>
        /// <param name="preferences">Sets some flags that customizes the outcome of the method. If null, the <see cref="DimFormat.Preferences"/> will be used.</param>
        /// <returns>A string that represents the value of this instance.</returns>
        public string ToString(string format, IFormatProvider? provider, IDimPreferences? preferences)
        {
            // This is the fully specified formatting call, with the false flag.
            return ((DimValue)this).ToString(format, provider, preferences, false);
        }

        /// <summary>
        /// Returns a string that represents this value as it was created, using the invariant culture.
        /// </summary>
        /// <returns>The invariant string representation of this value.</returns>
        public string ToInvariantAsIsString()
        {
            // The serializer writes this string, so its format must stay parseable by
            // DimValue.Parse with the invariant culture.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region Implementation of IConvertible
        /// <summary>
        /// Reporting TypeCode.Object makes Convert treat this struct as a custom object rather than
        /// a primitive.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }
        
        bool IConvertible.ToBoolean(IFormatProvider? provider)
        {
            // Only ToString and ToType produce results here; every scalar conversion throws
            // NotSupportedException.
            throw new NotSupportedException();
        }
        
        byte IConvertible.ToByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }
        
        char IConvertible.ToChar(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }
        
        DateTime IConvertible.ToDateTime(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }
        
        decimal IConvertible.ToDecimal(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }
        
        short IConvertible.ToInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }
        
        int IConvertible.ToInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }
        
        long IConvertible.ToInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }
        
        sbyte IConvertible.ToSByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }
        
        float IConvertible.ToSingle(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }
        
        string IConvertible.ToString(IFormatProvider? provider)
        {
            // This uses the provider with null preferences, so DimFormat's default preferences
            // apply.
            return ToString(provider, null);
        }
        
        ushort IConvertible.ToUInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }
        
        uint IConvertible.ToUInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }
        
        ulong IConvertible.ToUInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }
        
        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            // This throws in this type, unlike FrequencyHertzValue. A raw number would be
            // ambiguous without its unit.
            throw new NotSupportedException();
        }
        
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            // The same type is returned as is, boxed.
            if (conversionType == typeof(FrequencyValue))
            {
                return this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue))
            {
                // The IDimValue request below also returns a DimValue instance, which satisfies
                // the interface.
                return (DimValue)this;
            }
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            // This only applies to types registered in UnitsByType whose unit is in the Frequency
            // dimension. Any other type falls through to NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit? unit) && unit.Dimension == Dimension.Frequency)
            {
                var otherUnit = DimUnitConverter.Convert((DimValue)this, unit.Id);
                // The target type must have a public constructor that takes a single double. The
                // value passed is already converted to the target unit.
                return Activator.CreateInstance(conversionType, new object[] { otherUnit.Value })!;
            }
            throw new NotSupportedException();
        }
        #endregion
        
        /// <summary>
        /// The DataContract member is named "Value" but holds the full text, number and unit
        /// together. The public Value and Unit properties are not data members.
        /// </summary>
        [DataMember(Name="Value")]
		private string SerValue
		{
			// The invariant as-is string keeps the stored unit, so a round trip restores the same
			// unit instead of hertz.
			get { return ToInvariantAsIsString(); }
			set 
			{
				// The invariant culture is used so that serialized data parses the same way on
				// every machine.
				var dv = DimValue.Parse(value, Dimension.Frequency, CultureInfo.InvariantCulture);
				// This setter writes both fields. During deserialization it is the only path that
				// fills Unit and Value.
				Unit = (FrequencyUnit)dv.DimUnitId.UnitId;
				Value = dv.Value;
			}
		}
    }
}
