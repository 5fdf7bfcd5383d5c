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
    /// Represents a measurement of the Frequency dimension in Hertz unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.FrequencyHertzValueTypeConverter))]
    public struct FrequencyHertzValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A zero-valued <see cref="FrequencyHertzValue"/> with Hertz unit.
        /// </summary>
        public static readonly FrequencyHertzValue Zero = new FrequencyHertzValue(0.0);

        /// <summary>
        /// Converts a <see cref="FrequencyHertzValue"/> to a <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <returns>The value, in the form of a <see cref="DimValue"/>.</returns>
        public static implicit operator DimValue(FrequencyHertzValue value)
        {
            // Unit is always Hertz for this type, so the resulting DimValue is always in hertz.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Converts a <see cref="DimValue" /> instance to a <see cref="FrequencyHertzValue" />.
        /// </summary>
        /// <param name="value">The dimensional value to convert</param>
        /// <returns>The FrequencyHertzValue.</returns>
        public static explicit operator FrequencyHertzValue(DimValue value)
        {
			// Non-frequency values are rejected before any conversion is attempted.
			if (value.DimUnit.Dimension != Dimension.Frequency)
			{
				throw new System.InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Frequency));
			}
			// Unlike the FrequencyValue cast, which keeps the unit, this converts the value to
			// hertz, so the source unit is lost.
			return new FrequencyHertzValue(value.ConvertTo((DimUnitId)FrequencyUnit.Hertz).Value);
			
        }

        /// <summary>
        /// Converts a <see cref="FrequencyHertzValue"/> to a <see cref="FrequencyValue"/>.
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <returns>The value, in the form of a <see cref="FrequencyValue"/>.</returns>
        public static implicit operator FrequencyValue(FrequencyHertzValue value)
        {
            // This is lossless: the number and unit (hertz) are copied directly.
            return new FrequencyValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts a <see cref="FrequencyValue" /> instance to a <see cref="FrequencyHertzValue" />.
        /// </summary>
        /// <param name="value">The frequency value to convert</param>
        /// <returns>The FrequencyHertzValue.</returns>
        public static implicit operator FrequencyHertzValue(FrequencyValue value)
        {
			// This is implicit, yet it converts to hertz through ConvertTo. It can lose precision
			// and propagates any conversion failure.
			return new FrequencyHertzValue(value.ConvertTo(FrequencyUnit.Hertz).Value);
        }
        
        /// <summary>
        /// Converts a <see cref="FrequencyHertzValue"/> to a scalar <see cref="double"/>.
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <returns>The value, in the form of a <see cref="double"/>.</returns>
        public static implicit operator double(FrequencyHertzValue value)
        {
            // This gives the raw number, which is always in hertz.
            return value.Value;
        }

        /// <summary>
        /// Converts a scalar <see cref="double"/> to a <see cref="FrequencyHertzValue"/>.
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <returns>The value, in the form of a <see cref="FrequencyHertzValue"/>.</returns>
        public static implicit operator FrequencyHertzValue(double value)
        {
            // The double is taken to be in hertz; for example, 50.0 becomes 50 Hz.
            return new FrequencyHertzValue(value);
        }

        /// <summary>
        /// Returns a value indicating whether two FrequencyHertzValue are the same after conversion to standard units.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns>True if left is the same as right, i.e. a == b</returns>
        public static bool operator ==(FrequencyHertzValue left, FrequencyHertzValue right)
        {
            // Both sides are in hertz, but equality still goes through DimValue, so it follows
            // DimValue's rules for precision and NaN.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Returns a value indicating whether two FrequencyHertzValue are different after conversion to standard units.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns>True if left is different from right, i.e. a != b</returns>
        public static bool operator !=(FrequencyHertzValue left, FrequencyHertzValue right)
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
        public static bool operator <(FrequencyHertzValue left, FrequencyHertzValue right)
        {
            // Both operands are in hertz, but ordering still follows the DimValue operators.
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Returns a value indicating whether the specified value easuch is less than or equal to the other value after conversion to standard units.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns>True if 'left' is less than or equal to 'right', i.e. a &lt;= b</returns>
        public static bool operator <=(FrequencyHertzValue left, FrequencyHertzValue right)
        {
            // This is decided by the DimValue <= operator, like the other ordering operators.
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Returns a value indicating whether the specified value easuch is greater than the other value after conversion to standard units.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns>True if 'left' is greater than 'right', i.e. a &gt; b</returns>
        public static bool operator >(FrequencyHertzValue left, FrequencyHertzValue right)
        {
            // This is decided by the DimValue > operator, like the other ordering operators.
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Returns a value indicating whether the specified value easuch is greater than or equal to the other value after conversion to standard units.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns>True if 'left' is greater than or equal to 'right, i.e. a &gt;= b'</returns>
        public static bool operator >=(FrequencyHertzValue left, FrequencyHertzValue right)
        {
            // This is decided by the DimValue >= operator, like the other ordering operators.
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negates the specified FrequencyHertzValue.
        /// </summary>
        /// <param name="dv">The FrequencyHertzValue to negate.</param>
        /// <returns>The result of the negation.</returns>
        public static FrequencyHertzValue operator -(FrequencyHertzValue dv) 
        {
            // The sign flips and the value stays in hertz.
            return new FrequencyHertzValue(-dv.Value);
        }

        /// <summary>
        /// Adds two FrequencyHertzValue together.
        /// </summary>
        /// <param name="left">The FrequencyHertzValue on the left hand side of the operator.</param>
        /// <param name="right">The FrequencyHertzValue on the right hand side of the operator.</param>
        /// <returns>The result of the addition.</returns>
        public static FrequencyHertzValue operator +(FrequencyHertzValue left, FrequencyHertzValue right)
        {
            // The sum is cast back through the converting operator, so whatever unit DimValue
            // produces ends up in hertz.
            return (FrequencyHertzValue)((DimValue)left + (DimValue)right);
        }
        
        /// <summary>
        /// Subtracts one FrequencyHertzValue from another.
        /// </summary>
        /// <param name="left">The FrequencyHertzValue on the left hand side of the operator.</param>
        /// <param name="right">The FrequencyHertzValue on the right hand side of the operator.</param>
        /// <returns>The result of the subtraction.</returns>
        public static FrequencyHertzValue operator -(FrequencyHertzValue left, FrequencyHertzValue right)
        {
            // The difference is converted back to hertz by the explicit cast.
            return (FrequencyHertzValue)((DimValue)left - (DimValue)right);
        }
        
        /// <summary>
        /// Multiplies a value by a factor, resulting in a value whose value is the value multiplied by the factor.
        /// </summary>
        /// <param name="left">The left hand-side of the operator</param>
        /// <param name="right">The right hand-side of the operator.</param>
        /// <returns>The result of the multiplication.</returns>
        public static FrequencyHertzValue operator *(FrequencyHertzValue left, double right)
        {
            // The scalar product stays in hertz. For example, 50 Hz times 2 gives 100 Hz.
            return new FrequencyHertzValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies a value by a factor, resulting in a value whose value is the value multiplied by the factor.
        /// </summary>
        /// <param name="left">The left hand-side of the operator</param>
        /// <param name="right">The right hand-side of the operator.</param>
        /// <returns>The result of the multiplication.</returns>
        public static FrequencyHertzValue operator *(double left, FrequencyHertzValue right)
        {
            // This is the commutative form of the scalar product, also in hertz.
            return new FrequencyHertzValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies a value of a specific dimension, resulting in a value whose value is the value multiplied by the factor, and
        /// whose dimension is (Dimension.Frequency * factor.DimUnit.Dimension) or simply invalid.
        /// </summary>
        /// <param name="left">The left hand-side of the operator</param>
        /// <param name="right">The right hand-side of the operator.</param>
        /// <returns>The result of the multiplication.</returns>
        public static DimValue operator *(FrequencyHertzValue left, DimValue right)
        {
            // The result's dimension depends on the right operand, so a general DimValue is
            // returned.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divides a value by a divisor, resulting in a value whose value is the value divided by the divisor.
        /// </summary>
        /// <param name="left">The left hand-side of the operator</param>
        /// <param name="right">The right hand-side of the operator.</param>
        /// <returns>The result of the division.</returns>
        public static FrequencyHertzValue operator /(FrequencyHertzValue left, double right)
        {
            // The value is routed through DimValue and the converting cast. The result is in
            // hertz, and dividing by zero follows double rules.
            return (FrequencyHertzValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }
        
        /// <summary>
        /// Divides a value by a divisor, resulting in a value whose value is the value divided by the divisor, and whose dimension is 
        /// the reciprocal of the dividend's dimension.
        /// </summary>
        /// <param name="left">The left hand-side of the operator</param>
        /// <param name="right">The right hand-side of the operator.</param>
        /// <returns>The result of the division.</returns>
        public static DimValue operator /(double left, FrequencyHertzValue right)
        {
            // The dimensionless numerator makes the result dimension the reciprocal of frequency.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Divides a value by a value divisor, resulting in a value whose value is the value divided by the divisor's value, and whose dimension is 
        /// the dividend's dimension reciprocal value.
        /// </summary>
        /// <param name="left">The left hand-side of the operator</param>
        /// <param name="right">The right hand-side of the operator.</param>
        /// <returns>The result of the division.</returns>
        public static DimValue operator /(FrequencyHertzValue left, DimValue right)
        {
            // The result's dimension depends on the divisor, so a general DimValue is returned.
            return (DimValue)left / right;
        }

        /// <summary>
        /// Tries to parse an input string and converts it to a FrequencyHertzValue.
        /// </summary>
        /// <param name="s">A string containing the value to convert.</param>
        /// <param name="dv">A DimValue that contains the result of the conversion if the conversion succeeded, or an undefined value if the parse failed.</param>
        /// <returns>True if the parse succeeded, otherwise false.</returns>
        public static bool TryParse(string s, out FrequencyHertzValue dv)
        {
            // The text is interpreted against the FrequencyHertzUnit id. The cast below converts
            // any frequency result to hertz.
            bool retVal = DimValue.TryParse(s, FrequencyHertzUnit.Instance.Id, out DimValue dv1);
            if (retVal)
            {
                dv = (FrequencyHertzValue)dv1;
                return retVal;
            }
            // On failure this returns the default struct, whose Value is 0 Hz.
            dv = new FrequencyHertzValue();
            return retVal;
        }

        /// <summary>
        /// Tries to parse an input string and converts it to a FrequencyHertzValue.
        /// </summary>
        /// <param name="s">A string containing the value to convert.</param>
        /// <param name="provider">The format provider, that supplies the information about the number separators and the culture-specific unit names.</param>
        /// <param name="preferences">The parse preferences used when processing the given input string.</param>
        /// <param name="dv">A DimValue that contains the result of the conversion if the conversion succeeded, or an undefined value if the parse failed.</param>
        /// <returns>True if the parse succeeded, otherwise false.</returns>
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out FrequencyHertzValue dv)
        {
            // A null provider or null preferences are passed through unchanged to
            // DimValue.TryParse.
            bool retVal = DimValue.TryParse(s, provider, preferences, FrequencyHertzUnit.Instance.Id, out DimValue dv1);
            if (retVal)
            {
                dv = (FrequencyHertzValue)dv1;
                return retVal;
            }
            // On failure this returns the default struct, the same as the other TryParse overload.
            dv = new FrequencyHertzValue();
            return retVal;
        }

        /// <summary>
        /// Parses an input string and converts it to a FrequencyHertzValue.
        /// </summary>
        /// <param name="s">A string containing the value to convert.</param>
        /// <returns>A FrequencyHertzValue that contains the result of the conversion.</returns>
        public static FrequencyHertzValue Parse(string s)
        {
            // Parse errors propagate. The cast converts the parsed frequency to hertz.
            return (FrequencyHertzValue)DimValue.Parse(s, FrequencyHertzUnit.Instance.Id);
        }

        /// <summary>
        /// Parses an input string and converts it to a FrequencyHertzValue.
        /// </summary>
        /// <param name="s">A string containing the value to convert.</param>
        /// <param name="provider">The format provider, that supplies the information about the number separators and the culture-specific unit names. If null, uses <see cref="DimFormat.CurrentCulture"/>.</param>
        /// <param name="preferences">The parse preferences used when processing the given input string. If null, uses <see cref="DimValue.ParsePreferences"/>.</param>
        /// <returns>A FrequencyHertzValue that contains the result of the conversion.</returns>
        public static FrequencyHertzValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            // This is the same as the single-argument Parse, but with culture and preference
            // settings.
            return (FrequencyHertzValue)DimValue.Parse(s, FrequencyHertzUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Creates a new instance of FrequencyHertzValue.
        /// </summary>
        /// <param name="value">The value expressed by this <see cref="FrequencyHertzValue"/>.</param>
        public FrequencyHertzValue(double value)
        {
            // Value is the only stored state; the unit is fixed to hertz. The number is not
            // validated.
            Value = value;
        }

        /// <summary>
        /// Creates a new instance of FrequencyHertzValue by parsing the input string.
        /// </summary>
        /// <param name="s">The value expressed by this <see cref="FrequencyHertzValue"/>.</param>
        /// <param name="provider">The format provider, that supplies the information about the number separators and the culture-specific unit names. If null, uses <see cref="DimFormat.CurrentCulture"/>.</param>
        /// <param name="preferences">The parse preferences used when processing the given input string. If null, uses <see cref="DimValue.ParsePreferences"/>.</param>
        public FrequencyHertzValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            // The text may use any frequency unit, and it is converted to hertz immediately.
            var dv = DimValue.Parse(s, (DimUnitId)FrequencyUnit.Hertz, provider, preferences);
            // The unit written in the text is not kept anywhere after this conversion.
            Value = dv.ConvertTo((DimUnitId)FrequencyUnit.Hertz).Value;
        }

        /// <summary>
        /// The value expressed by this <see cref="FrequencyHertzValue"/> instance.
        /// </summary>
        /// <returns>The value expressed by this <see cref="FrequencyHertzValue"/> instance.</returns>
        public double Value { get; set; }
        
        /// <summary>
        /// Gets the <see cref="FrequencyUnit"/> of this <see cref="FrequencyHertzValue"/> instance. 
        /// </summary>
        /// <returns>The <see cref="FrequencyUnit"/> of this <see cref="FrequencyHertzValue"/> instance.</returns>
        public FrequencyUnit Unit => FrequencyUnit.Hertz;

        /// <summary>
        /// This always yields the Hertz id, because Unit is constant.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The repository must contain a Hertz entry, otherwise this lookup fails on every
            // access.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// Returns the absolute value of the current value, as a FrequencyHertzValue. The returned value has the same unit as this <see cref="FrequencyHertzValue"/> instance.
        /// </summary>
        /// <returns>The absolute value of the current value.</returns>
        public FrequencyHertzValue Abs()
        {
            // Only the magnitude changes; the value stays in hertz.
            return new FrequencyHertzValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts this <see cref="FrequencyHertzValue"/> instance to its equivalent value, expressed in standard units.
        /// </summary>
        /// <returns>A value expressing the current value, in standard units.</returns>
        public FrequencyValue ToStandardUnit()
        {
			// Whether this branch is taken depends on the repository marking Hertz as standard.
			// Either way, the result is a FrequencyValue in hertz.
			if (((IDimValue)this).DimUnit.IsStandard)
			{
				// The implicit conversion to FrequencyValue happens here, and it is lossless.
				return this;
			}
            // This is reached only if Hertz is not flagged as standard. It converts hertz to
            // hertz.
            return (FrequencyValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)FrequencyUnit.Hertz);
        }

        /// <summary>
        /// Converts this <see cref="FrequencyHertzValue"/> instance to the specified unit.
        /// </summary>
        /// <param name="unit">The <see cref="FrequencyUnit"/> to convert to.</param>
        /// <returns>A new <see cref="FrequencyValue"/> expressing the current value in the specified unit.</returns>
        public FrequencyValue ConvertTo(FrequencyUnit unit)
        {
			// This returns a FrequencyValue, because the target unit may be something other than
			// hertz.
			return (FrequencyValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Returns a value indicating whether this value can be converted to the specified unit.
        /// </summary>
        /// <param name="dimUnitId">The target unit.</param>
        /// <returns>True if the conversion is possible, otherwise false.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
			// This checks convertibility from Hertz; the target may belong to any dimension.
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The converter's result is cast to IDimValue and is not kept in hertz.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // No unit selection is done: the value stays in hertz regardless of preferredSystem.
            return this;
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
            // Any argument that is not an IDimValue, including null, is reported as equal (0).
            if (!(other is IDimValue))
            {
                return 0;
            }

            // The other value is wrapped regardless of its dimension; DimValue decides the
            // ordering.
            var otherDv = new DimValue((IDimValue)other);
            var thisDv = (DimValue)this;

            // If neither < nor > holds, for example when a NaN is involved, the method returns 0.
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
            // The original obj is passed unchanged to DimValue.Equals, so equality with a
            // FrequencyHertzValue argument depends on DimValue.Equals.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>This instance's hashcode.</returns>
        public override int GetHashCode()
        {
            // The hash is taken from the same DimValue that Equals uses, keeping the two
            // consistent.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Converts the numeric value of the current Frequency object to its equivalent string representation.
        /// </summary>
        /// <returns>A string that represents the value of this instance.</returns>
        public override string ToString()
        {
            // The true flag differs from FrequencyValue's false. It is the only difference between
            // the two types in this call.
            return ((DimValue)this).ToString(true);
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
            // This passes the same true flag as the other formatting overloads.
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Converts the numeric value of the current FrequencyHertzValue object to its equivalent string representation using the specified unit representation format.
        /// </summary>
        /// <param name="format">One of the <see cref="UnitFormatSpecifier">UnitFormatSpecifier</see> enum to customize the outcome of the method.</param>
        /// <returns>A string that represents the value of this instance.</returns>
        public string ToString(string format)
        {
            // This passes the same true flag as the other formatting overloads.
            return ((DimValue)this).ToString(format, true);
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
            // This IFormattable path passes the true flag explicitly, unlike the FrequencyValue
            // version.
            return ((DimValue)this).ToString(format, provider, true);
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
            // This is the fully specified formatting call, with the true flag.
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Returns a string that represents this value as it was created, using the invariant culture.
        /// </summary>
        /// <returns>The invariant string representation of this value.</returns>
        public string ToInvariantAsIsString()
        {
            // The serializer writes this string, which always carries the hertz unit.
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
            // This uses the provider with null preferences, so default preferences apply.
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
            // Unlike FrequencyValue, this returns the number, which is unambiguous because it is
            // always in hertz.
            return Value;
        }
        
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            if (conversionType == typeof(FrequencyValue))
            {
                // This is a lossless conversion to FrequencyValue, keeping the hertz unit.
                return (FrequencyValue)this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue))
            {
                // This conversion is implicit and always produces a DimValue in hertz.
                return (DimValue)this;
            }
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            // This only applies to registered frequency unit types; all other types throw
            // NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit? unit) && unit.Dimension == Dimension.Frequency)
            {
                var otherUnit = DimUnitConverter.Convert((DimValue)this, unit.Id);
                // The target type needs a public constructor that takes one double, already
                // expressed in its own unit.
                return Activator.CreateInstance(conversionType, new object[] { otherUnit.Value })!;
            }
            throw new NotSupportedException();
        }
        #endregion
        
        /// <summary>
        /// The DataContract member "Value" holds the full text, number and unit together, under the
        /// same name as in FrequencyValue.
        /// </summary>
        [DataMember(Name="Value")]
		private string SerValue
		{
			get { return ToInvariantAsIsString(); }
			set 
			{
				// Serialized text in any frequency unit is accepted, so data written by
				// FrequencyValue can also be read here.
				var dv = DimValue.Parse(value, Dimension.Frequency, CultureInfo.InvariantCulture);
				// The value is stored in hertz after conversion, so the original unit in the
				// serialized text is not preserved.
				Value = dv.ConvertTo((DimUnitId)FrequencyUnit.Hertz).Value;
			}
		}
    }
}
