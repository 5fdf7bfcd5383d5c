namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a quantity together with its <see cref="PropagationDelayUnit" />.
    /// </summary>
    [global::System.Runtime.Serialization.DataContract(Namespace = "http://schemas.example/ns/Data/Dimensional")]
    [global::System.Serializable]
    [global::System.ComponentModel.TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.PropagationDelayValueTypeConverter))]
    public struct PropagationDelayValue : global::Melnotro.Data.Dimensional.IDimValue, global::System.IComparable, global::System.IFormattable, global::System.IConvertible
    {
        /// <summary>
        /// The <see cref="PropagationDelayValue" /> equivalent of <see cref="PropagationDelayValue.Zero"/>.
        /// </summary>
        public static readonly PropagationDelayValue Zero = new PropagationDelayValue(0.0, PropagationDelayUnit.SecondPerMetre);

        /// <summary>
        /// Implicit conversion operator to convert a <see cref="PropagationDelayValue" /> to <see cref="DimValue" />.
        /// </summary>
        /// <param name="value"><see cref="PropagationDelayValue" /> to convert.</param>
        /// <returns><see cref="PropagationDelayValue" /> converted to a <see cref="DimValue" /> with corresponding <see cref="UnitId" />.</returns>
        public static implicit operator DimValue (PropagationDelayValue value)
        {
            // Every comparison, equality test and arithmetic operator below converts through this
            // cast. The unit enum value is reused directly as the DimUnitId.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicit conversion operator to convert a <see cref="DimValue" /> to <see cref="PropagationDelayValue" />.
        /// </summary>
        /// <exception cref="InvalidCastException"/>
        /// <param name="value"><see cref="DimValue" /> to convert.</param>
        /// <returns><see cref="DimValue" /> converted to a PropagationDelayValue with corresponding Unit of <see cref="PropagationDelayUnit"/>.</returns>
        public static explicit operator PropagationDelayValue (DimValue value)
        {
            // Only the dimension is checked. The unit id is carried over unchanged, so the result
            // keeps whichever PropagationDelay unit the DimValue had and its number is not
            // rescaled.
            if (value.DimUnit.Dimension != Dimension.PropagationDelay)
                throw new global::System.InvalidCastException(string.Format(global::Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.PropagationDelay));
            // The enum cast assumes the unit id of a PropagationDelay unit is a valid
            // PropagationDelayUnit member. The dimension check above is what guarantees that.
            return new PropagationDelayValue(value.Value, (PropagationDelayUnit)value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Equality comparison operator.
        /// </summary>
        /// <param name="left">Left argument.</param>
        /// <param name="right">Right argument.</param>
        /// <returns>True if both <see cref="PropagationDelayValue" />s have identical <see cref="UnitId" />s and <see cref="DimValue.Value" />s.</returns>
        public static bool operator == (PropagationDelayValue left, PropagationDelayValue right)
        {
            // This struct adds no equality rule of its own. Whether equal quantities in different
            // units compare equal is whatever DimValue defines.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Inequality comparison operator.
        /// </summary>
        /// <param name="left">Left argument.</param>
        /// <param name="right">Right argument.</param>
        /// <returns>True if both <see cref="PropagationDelayValue" />s do not have identical <see cref="UnitId" />s or different <see cref="DimValue.Value" />s.</returns>
        public static bool operator != (PropagationDelayValue left, PropagationDelayValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Less than comparison operator.
        /// </summary>
        /// <exception cref="ArgumentException"/>
        /// <param name="left">Left argument.</param>
        /// <param name="right">Right argument.</param>
        /// <returns>True if the value of left operand is less than the value of right operand or if it has the same value and the unit is lesser.</returns>
        public static bool operator <(PropagationDelayValue left, PropagationDelayValue right)
        {
            // Ordering across different units is decided by DimValue. Per the documented
            // exception, incompatible operands throw ArgumentException.
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Lessequal than comparison operator.
        /// </summary>
        /// <exception cref="ArgumentException"/>
        /// <param name="left">Left argument.</param>
        /// <param name="right">Right argument.</param>
        /// <returns>True if the value of left operand is less than or equal to the value of right operand or if it has the same value and the unit is lesser or equal.</returns>
        public static bool operator <=(PropagationDelayValue left, PropagationDelayValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Greater than comparison operator.
        /// </summary>
        /// <exception cref="ArgumentException"/>
        /// <param name="left">Left argument.</param>
        /// <param name="right">Right argument.</param>
        /// <returns>True if the value of left operand is greater than the value of right operand or if it has the same value and the unit is greater.</returns>
        public static bool operator >(PropagationDelayValue left, PropagationDelayValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Greater than or equal to comparison operator.
        /// </summary>
        /// <param name="left">Left argument.</param>
        /// <param name="right">Right argument.</param>
        /// <returns>True if the value of left operand is greater than or equal to the value of right operand or if it has the same value and the unit is greater or equal.</returns>
        public static bool operator >=(PropagationDelayValue left, PropagationDelayValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Unary negation operator.
        /// </summary>
        /// <param name="dv">PropagationDelayValue to be negated.</param>
        /// <returns>Arithmetic negative of <paramref name="dv"/>.</returns>
        public static PropagationDelayValue operator -(PropagationDelayValue dv)
        {
            // Negation keeps the unit and flips only the number. For example, 3 in some unit
            // becomes -3 in the same unit.
            return new PropagationDelayValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// Addition operator.
        /// For the addition to be successful both summands must have compatible units such as one of them being <see cref="DimensionlessGeneralUnit.Instance"/> or they both have the same <see cref="IDimValue.Dimension"/>. If no unit is defined in the summands, the lesser of their units is selected as unit of the result.
        /// </summary>
        /// <exception cref="ArgumentException"/>
        /// <param name="left">Left summand.</param>
        /// <param name="right">Right summand.</param>
        /// <returns>Sum of either operands.</returns>
        public static PropagationDelayValue operator +(PropagationDelayValue left, PropagationDelayValue right)
        {
            // The sum is computed in DimValue and cast back. The explicit cast keeps the result's
            // unit as chosen by DimValue and throws InvalidCastException if the result is not a
            // PropagationDelay.
            return (PropagationDelayValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtraction operator.
        /// For the subtraction to be successful both operands must have compatible units such as one of them being <see cref="DimensionlessGeneralUnit.Instance"/> or they both have the same <see cref="IDimValue.Dimension"/>. If no unit is defined in the operands, the lesser of their units is selected as unit of the result.
        /// </summary>
        /// <exception cref="ArgumentException"/>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>Difference of the operands.</returns>
        public static PropagationDelayValue operator -(PropagationDelayValue left, PropagationDelayValue right)
        {
            // Same path as addition, so the unit of the difference comes from DimValue, not from
            // either operand directly.
            return (PropagationDelayValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplication operator.
        /// </summary>
        /// <param name="left">Left factor.</param>
        /// <param name="right">Right factor.</param>
        /// <returns>Product of the factors converted to the dimension unit of left factor.</returns>
        public static PropagationDelayValue operator *(PropagationDelayValue left, double right)
        {
            // Scaling never changes the unit. For example, 2 in a unit times 3 gives 6 in that
            // same unit, with no conversion.
            return new PropagationDelayValue(left.Value * right, left.Unit);
        }

        /// <summary>
        /// Multiplication operator.
        /// </summary>
        /// <param name="left">Left factor.</param>
        /// <param name="right">Right factor.</param>
        /// <returns>Product of the factors converted to the dimension unit of right factor.</returns>
        public static PropagationDelayValue operator *(double left, PropagationDelayValue right)
        {
            return new PropagationDelayValue(left * right.Value, right.Unit);
        }

        /// <summary>
        /// Multiplication operator.
        /// </summary>
        /// <exception cref="ArgumentException"/>
        /// <param name="left">Left factor.</param>
        /// <param name="right">Right factor.</param>
        /// <returns>Product of the factors.</returns>
        public static DimValue operator*(PropagationDelayValue left, DimValue right)
        {
            // The product generally has another dimension, so it stays a DimValue and is not cast
            // back.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>Result converted to the dimension unit of left operand.</returns>
        public static PropagationDelayValue operator /(PropagationDelayValue left, double right)
        {
            // Unlike multiplication, this goes through DimValue and the checked cast, but the unit
            // is still the left operand's. A zero divisor follows double rules and gives infinity
            // or NaN.
            return (PropagationDelayValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Division operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>Result converted to a <see cref="DimValue" /> with a corresponding <see cref="UnitId" />.</returns>
        public static DimValue operator /(double left, PropagationDelayValue right)
        {
            // The double is wrapped as dimensionless so that DimValue division yields the
            // reciprocal unit. The result is not a propagation delay and is returned as DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Division operator.
        /// </summary>
        /// <exception cref="ArgumentException"/>
        /// <param name="left">Dividend.</param>
        /// <param name="right">Divisor.</param>
        /// <returns>Result converted to the <see cref="UnitId" />of the quotient divided by the <see cref="UnitId" /> of the divisor.</returns>
        public static DimValue operator /(PropagationDelayValue left, DimValue right)
        {
            // The quotient's dimension depends on the divisor, so it is returned as DimValue.
            return (DimValue)left / right;
        }

        /// <summary>
        /// Attempts to parse the string representation of a value.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="dv">Instance of either this type to store the result in if successful; otherwise the default value.</param>
        /// <returns>
        /// <c>True</c> if the operation was successful; otherwise <c>false</c>.
        /// </returns>
        public static bool TryParse(string s, out PropagationDelayValue dv)
        {
            // Parsing is limited to the PropagationDelay dimension, and the unit written in the
            // text is kept.
            if (DimValue.TryParse(
                s,
                Dimension.PropagationDelay, 
                out var dvbase))
            {
                dv = (PropagationDelayValue)dvbase;
                return true;
            }
            // On failure dv is default: Value 0 and the enum's default unit, which need not equal
            // Zero's SecondPerMetre.
            dv = default;
            return false;
        }

        /// <summary>
        /// Attempts to parse the string representation of a value.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="unit">The unit to use. If the parsed value has a unit which is not compatible an error will be returned.</param>
        /// <param name="dv">Instance of either this type to store the result in if successful; otherwise the default value.</param>
        /// <returns>
        /// <c>True</c> if the operation was successful; otherwise <c>false</c>.
        /// </returns>
        public static bool TryParse(string s, PropagationDelayUnit unit, out PropagationDelayValue dv)
        {
            // The parse is constrained to the given unit. Text whose unit is not compatible with
            // it makes this return false.
            if (DimValue.TryParse(
                s,
                (DimUnitId)unit, 
                out var dvbase))
            {
                dv = (PropagationDelayValue)dvbase;
                return true;
            }
            dv = default;
            return false;
        }

        /// <summary>
        /// Attempts to parse the string representation of a value.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="provider">Format provider used to supply N and unit text and unit with format proxy.</param>
        /// <param name="preferences"><see cref="IDimPreferences" /> to use for algorithms affected by format proxy.</param>
        /// <param name="dv">Instance of either this type to store the result in if successful; otherwise the default value.</param>
        /// <returns>
        /// <c>True</c> if the operation was successful; otherwise <c>false</c>.
        /// </returns>
        public static bool TryParse(string s, global::System.IFormatProvider provider, global::Melnotro.Data.Dimensional.IDimPreferences preferences, out PropagationDelayValue dv)
        {
            // The provider and preferences are passed through unchanged. The dimension restriction
            // matches the plain overload.
            if (DimValue.TryParse(
                s, 
                provider, preferences, 
                Dimension.PropagationDelay, 
                out DimValue dvbase))
            {
                dv = (PropagationDelayValue)dvbase;
                return true;
            }
            dv = default;
            return false;
        }

        /// <summary>
        /// Attempts to parse the string representation of a value.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="provider">Format provider used to supply N and unit text and unit with format proxy.</param>
        /// <param name="preferences"><see cref="IDimPreferences" /> to use for algorithms affected by format proxy.</param>
        /// <param name="unit">The unit to use. If the parsed value has a unit which is not compatible an error will be returned.</param>
        /// <param name="dv">Instance of either this type to store the result in if successful; otherwise the default value.</param>
        /// <returns>
        /// <c>True</c> if the operation was successful; otherwise <c>false</c>.
        /// </returns>
        public static bool TryParse(string s, global::System.IFormatProvider provider, global::Melnotro.Data.Dimensional.IDimPreferences preferences, PropagationDelayUnit unit, out PropagationDelayValue dv)
        {
            // Combines a unit constraint with provider-based parsing. The failure path leaves dv
            // at default, as in the other overloads.
            if (DimValue.TryParse(
                s, 
                provider, preferences, 
                (DimUnitId)unit, 
                out DimValue dvbase))
            {
                dv = (PropagationDelayValue)dvbase;
                return true;
            }
            dv = default;
            return false;
        }

        /// <summary>
        /// Parses the string representation of a value.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <returns>The parsed value.</returns>
        /// <exception cref="FormatException" />
        public static PropagationDelayValue Parse(string s)
        {
            // Throwing counterpart of TryParse. Parse errors surface as FormatException, and a
            // dimension mismatch in the cast as InvalidCastException.
            return (PropagationDelayValue)DimValue.Parse(s, Dimension.PropagationDelay);
        }

        /// <summary>
        /// Parses the string representation of a value.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="unit">The unit to use. If the parsed value has a unit which is not compatible a <see cref="FormatException" /> will be thrown.</param>
        /// <returns>The parsed value.</returns>
        /// <exception cref="FormatException" />
        public static PropagationDelayValue Parse(string s, PropagationDelayUnit unit)
        {
            return (PropagationDelayValue)DimValue.Parse(s, (DimUnitId)unit);
        }

        /// <summary>
        /// Parses the string representation of a value.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="provider">Format provider used to supply N and unit text and unit with format proxy.</param>
        /// <param name="preferences"><see cref="IDimPreferences" /> to use for algorithms affected by format proxy.</param>
        /// <returns>The parsed value.</returns>
        /// <exception cref="FormatException" />
        public static PropagationDelayValue Parse(string s, global::System.IFormatProvider provider, global::Melnotro.Data.Dimensional.IDimPreferences preferences = null)
        {
            // preferences may be omitted and is passed on as null.
            return (PropagationDelayValue)DimValue.Parse(s, Dimension.PropagationDelay, provider, preferences);
        }

        /// <summary>
        /// Parses the string representation of a value.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="unit">The unit to use. If the parsed value has a unit which is not compatible a <see cref="FormatException" /> will be thrown.</param>
        /// <param name="provider">Format provider used to supply N and unit text and unit with format proxy.</param>
        /// <param name="preferences"><see cref="IDimPreferences" /> to use for algorithms affected by format proxy.</param>
        /// <returns>The parsed value.</returns>
        /// <exception cref="FormatException" />
        public static PropagationDelayValue Parse(string s, PropagationDelayUnit unit, global::System.IFormatProvider provider, global::Melnotro.Data.Dimensional.IDimPreferences preferences = null)
        {
            return (PropagationDelayValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

        /// <summary>
        /// Constructs a <see cref="PropagationDelayValue" /> given a value and a <see cref="PropagationDelayUnit" />.
        /// </summary>
        /// <param name="value">Quantity.</param>
        /// <param name="unit">Unit.</param>
        public PropagationDelayValue(double value, PropagationDelayUnit unit)
        {
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// Constructs a <see cref="PropagationDelayValue" /> by parsing a string.
        /// </summary>
        /// <exception cref="FormatException" />
        /// <exception cref="ArgumentNullException" />
        /// <param name="s">String to parse.</param>
        /// <param name="provider">Format provider used to supply N and unit text and unit with format proxy.</param>
        /// <param name="preferences"><see cref="IDimPreferences" /> to use for algorithms affected by format proxy.</param>
        public PropagationDelayValue(string s, global::System.IFormatProvider provider = null, global::Melnotro.Data.Dimensional.IDimPreferences preferences = null)
        {
            // provider and preferences may both be null and are passed through as they are. The
            // parsed unit is kept, not rescaled.
            var dv = DimValue.Parse(s, Dimension.PropagationDelay, provider, preferences);
            Value = dv.Value;
            // Unit comes from the parsed text, so two instances built from the same quantity in
            // different units hold different numbers.
            Unit = (PropagationDelayUnit)dv.DimUnitId.UnitId;
        }

        /// <summary>
        /// Gets or sets the quantity as double.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="PropagationDelayUnit" />.
        /// </summary>
        public PropagationDelayUnit Unit { get; set; }

        /// <summary>
        /// Gets the <see cref="DimUnitId" />.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit; 
        /// <summary>
        /// Gets the <see cref="IDimUnit" />.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Absolute value.
        /// </summary>
        /// <returns>New <see cref="PropagationDelayValue" /> with the absolute <see cref="Value" />.</returns>
        public PropagationDelayValue Abs()
        {
            // Only the number changes, and the unit is kept.
            return new PropagationDelayValue(global::System.Math.Abs(Value), this.Unit);
        }

        /// <summary>
        /// Converts the <see cref="PropagationDelayValue" /> to its standard <see cref="DimUnitId" />.
        /// </summary>
        /// <returns>Converted <see cref="PropagationDelayValue" />.</returns>
        public PropagationDelayValue ToStandardUnit()
        {
            // Skips conversion when the current unit is already standard. Otherwise SecondPerMetre
            // is the target, so this code treats SecondPerMetre as the standard unit.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            return (PropagationDelayValue)Melnotro.Data.Dimensional.DimUnitConverter.Convert((DimValue)this, (DimUnitId)global::Melnotro.Data.Dimensional.PropagationDelayUnit.SecondPerMetre);
        }

        /// <summary>
        /// Converts the <see cref="PropagationDelayValue" /> to a different <see cref="DimUnitId" />.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <param name="unit">Unit of the quantity withing to be converted. Must be compatible.</param>
        /// <returns>Converted <see cref="PropagationDelayValue" />.</returns>
        public PropagationDelayValue ConvertTo(PropagationDelayUnit unit)
        {
            // Per the documented exception, an incompatible unit throws
            // ArgumentOutOfRangeException. Use CanConvertTo to test first.
            return (PropagationDelayValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Checks if the <see cref="PropagationDelayValue" /> is convertible to the <see cref="IDimUnit" /> of <paramref name="dimUnitId" />.
        /// </summary>
        /// <param name="dimUnitId"><see cref="DimUnitId" /> to convert to.</param>
        /// <returns><c>True</c> if the unit of <paramref name="dimUnitId" /> is convertible; otherwise <c>false</c>.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Checks only the unit pair, never the number, so it answers the same for every value
            // in a given unit.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        /// <summary>
        /// Converts the <see cref="PropagationDelayValue" /> to a different <see cref="DimUnitId" />.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <param name="dimUnitId"><see cref="DimUnitId" /> the <see cref="PropagationDelayValue" /> is to be converted to.</param>
        /// <returns>Converted <see cref="IDimValue" />.</returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return (IDimValue)DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Automatically selects the most appropriate <see cref="DimUnitId" /> based on the scale of the value. The selected <paramref name="preferredSystem" /> is the first used for determining the most appropriate among the units of the target <see cref="Dimension" />.
        /// </summary>
        /// <param name="preferredSystem">First <see cref="UnitSystem" /> used for determining the most appropriate unit. If a match is found, the seach is over. Otherwise continue with the next most probable system.</param>
        /// <returns>The <see cref="DimValue" /> in an appropriate <see cref="IDimUnit" />.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The chosen unit depends on the magnitude of Value and on preferredSystem, so equal
            // quantities may come back in different units.
            return (IDimValue)DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem);
        }

        /// <summary>
        /// Compares <paramref name="other" /> to the current instance.
        /// </summary>
        /// <exception cref="ArgumentException"/>
        /// <param name="other">An <see cref="IDimValue" /> to be compared against.</param>
        /// <returns>A signed number indicating the relative values of this instance and the <paramref name="other" />.
        /// Value Less than zero indicates that the current value of this instance is less than the value of the <paramref name="other" />.
        /// Zero indicates that the current value of this instance is equal to the value of the <paramref name="other" />.
        /// Greater than zero indicates that the current value of this instance is greater than the value of the <paramref name="other" />.</returns>
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, compares as equal (0) instead of
            // throwing. Mixed collections therefore sort such items as ties.
            if (!(other is IDimValue))
                return 0;

            // The other value keeps its own unit. How differing units are ordered is left to the
            // DimValue operators.
            var dimOther = new DimValue((IDimValue)other);

            if ((DimValue)this < dimOther)
                return -1;
            if ((DimValue)this > dimOther)
                return +1;
            return 0;
        }

        /// <summary>
        /// Determines whether an object is equal to the current <see cref="PropagationDelayValue" />.
        /// </summary>
        /// <param name="obj">Object to compare with the current.</param>
        /// <returns>True if the object is equal.</returns>
        public override bool Equals(object obj)
        {
            // Equality and hashing both delegate to DimValue, which keeps them consistent with
            // each other. Change them only together.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Calculates the hashcode.
        /// </summary>
        /// <returns>Hashcode</returns>
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Converts the current <see cref="PropagationDelayValue" /> to a string with formatting according to <see cref="Culture" /> of <see cref="IDimPreferences" />.
        /// </summary>
        /// <returns>The string representation of the <see cref="PropagationDelayValue" />.</returns>
        public override string ToString()
        {
            return ((DimValue)this).ToString();
        }

        /// <summary>
        /// Converts the current <see cref="PropagationDelayValue" /> to a string with formatting according to <see cref="IDimPreferences" /> supplied by <paramref name="provider" />.
        /// </summary>
        /// <param name="provider">Format provider used to supply N and unit text, unit with format proxy and <see cref="IDimPreferences" />.</param>
        /// <param name="preferences">(Optional) <see cref="IDimPreferences" /> to use for algorithms affected by format proxy; if omitted <paramref name="provider" /> is used for both unit format and preferences.</param>
        /// <returns>The string representation of the <see cref="PropagationDelayValue" />.</returns>
        public string ToString (global::System.IFormatProvider provider, global::Melnotro.Data.Dimensional.IDimPreferences preferences = null)
        {
            // Passes false where the fixed-unit type passes true. The same flag is used in every
            // ToString overload of this type.
            return ((DimValue)this).ToString(provider, preferences, false);
        }

        /// <summary>
        /// Converts the current <see cref="PropagationDelayValue"/> to a string with formatting according to <see cref="Culture" /> of <see cref="IDimPreferences" />.
        /// </summary>
        /// <param name="format">The field format.</param>
        /// <returns>The string representation of the <see cref="PropagationDelayValue"/> value as specified by <paramref name="format" /> and <see cref="IDimPreferences" />.</returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, false);
        }

        /// <summary>
        /// Converts the current <see cref="PropagationDelayValue"/> to a string with formatting according to <see cref="IDimPreferences" /> supplied by <paramref name="provider" />.
        /// </summary>
        /// <param name="format">The field format.</param>
        /// <param name="provider">Format provider used to supply N and unit text, unit with format proxy and <see cref="IDimPreferences" />.</param>
        /// <returns>The string representation of the <see cref="PropagationDelayValue"/> value as specified by <paramref name="format" />, <paramref name="provider" /> and <see cref="IDimPreferences" />.</returns>
        public string ToString(string format, global::System.IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider);
        }

        /// <summary>
        /// Converts the current <see cref="PropagationDelayValue"/> to a string with formatting according to <see cref="IDimPreferences" /> supplied by <paramref name="provider" />.
        /// </summary>
        /// <param name="format">The field format.</param>
        /// <param name="provider">Format provider used to supply N and unit text and unit with format proxy.</param>
        /// <param name="preferences"><see cref="IDimPreferences" /> to use for algorithms affected by format proxy.</param>
        /// <returns>The string representation of the <see cref="PropagationDelayValue"/> value as specified by <paramref name="format" />, <paramref name="provider" /> and <see cref="IDimPreferences" />.</returns>
        public string ToString(string format, global::System.IFormatProvider provider, global::Melnotro.Data.Dimensional.IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, false);
        }

        /// <summary>
        /// Converts the <see cref="PropagationDelayValue"/> value into a string. The
        /// <see cref="CultureInfo.InvariantCulture" /> is used for formatting the quantity.
        /// The according <see cref="NumUnitRepository" /> <b>symbol</b> is used to identify the <see cref="UnitId" />.
        /// </summary>
        /// <returns>
        /// The value formatted into a string of form:
        /// 	[Value][sym][unit
        /// If the Value has no value, then only [unit] is returned unless the <see cref="UnitId" /> is Any, which will result in en empty string.
        /// </returns>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible implementations

        /// <summary>
        /// Reported as Object, because this is a unit-bearing struct, not a primitive.
        /// </summary>
        global::System.TypeCode global::System.IConvertible.GetTypeCode()
        {
            return global::System.TypeCode.Object;
        }

        /// <summary>
        /// Numeric and other primitive conversions are unsupported. Only ToString and ToType
        /// produce results.
        /// </summary>
        bool global::System.IConvertible.ToBoolean(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        byte global::System.IConvertible.ToByte(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        char global::System.IConvertible.ToChar(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        global::System.DateTime global::System.IConvertible.ToDateTime(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        decimal global::System.IConvertible.ToDecimal(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        short global::System.IConvertible.ToInt16(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        int global::System.IConvertible.ToInt32(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        long global::System.IConvertible.ToInt64(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        sbyte global::System.IConvertible.ToSByte(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        float global::System.IConvertible.ToSingle(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        string global::System.IConvertible.ToString(global::System.IFormatProvider provider)
        {
            // The provider serves both for number and unit text and as the source of preferences.
            return ToString(provider, null);
        }

        ushort global::System.IConvertible.ToUInt16(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        uint global::System.IConvertible.ToUInt32(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        ulong global::System.IConvertible.ToUInt64(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Throws here, whereas the seconds-per-metre type returns its number. With a free unit, a
        /// bare double would lose which unit it was in.
        /// </summary>
        double global::System.IConvertible.ToDouble(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        object global::System.IConvertible.ToType(global::System.Type conversionType, global::System.IFormatProvider provider)
        {
            // The checks run in order: the exact types first, then any registered unit type of the
            // PropagationDelay dimension. A registered type is created from the value converted to
            // its unit through a constructor taking one double.
            if (conversionType == typeof (PropagationDelayValue))
                return this;
            else if (conversionType == typeof (double))
                return ((global::System.IConvertible)this).ToDouble(provider);
            else if (conversionType == typeof(DimValue))
                return (DimValue)this;
            else if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.PropagationDelay)
                return global::System.Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);

            throw new global::System.NotSupportedException();
        }

        #endregion
        #region Serialization

        /// <summary>
        /// Only this string is a data member, under the name "Value". It holds the number and the
        /// unit symbol in invariant form, so the public Value and Unit properties are not
        /// serialized directly.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Invariant culture keeps a round trip independent of the thread culture. The
                // dimension restriction rejects text in a unit of another dimension.
                var dv = DimValue.Parse(value, Dimension.PropagationDelay, global::System.Globalization.CultureInfo.InvariantCulture);
                // The stored unit is restored as written, with no rescaling.
                Unit = (PropagationDelayUnit)dv.DimUnitId.UnitId;
                Value = dv.Value;
            }
        }

        #endregion

    }
}
