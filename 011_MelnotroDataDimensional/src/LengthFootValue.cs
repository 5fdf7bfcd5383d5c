using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A double wrapper for Foot (Length) unit. Does implicit conversion into <see cref="DimValue"/> and all other operators.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(LengthFootValueTypeConverter))]
    public struct LengthFootValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A zero value for the unit.
        /// </summary>
        public static readonly LengthFootValue Zero = new LengthFootValue(0);

        /// <summary>
        /// Creates a dimensional value from a wrapping value.
        /// </summary>
        /// <param name="value">A wrapping value.</param>
        public static implicit operator DimValue(LengthFootValue value) { return new DimValue(value.Value, (DimUnitId)value.Unit); }

        /// <summary>
        /// Creates a wrapping value from a dimensional value with unit compatibility check.
        /// </summary>
        /// <param name="value">A dimensional value.</param>
        public static explicit operator LengthFootValue(DimValue value)
        {
            // This guard must stay ahead of the conversion. Without it, a value of another
            // dimension would reach ConvertTo and could yield a number that is not a length at
            // all. Every arithmetic, parse and divide path in this struct goes through this cast,
            // so they all share this check.
            if (value.DimUnit.Dimension != Dimension.Length)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Length));
            }

            // The incoming unit can be any length unit. The stored number is always re-expressed
            // in feet, because the struct keeps no unit of its own. A DimValue of 1 mile therefore
            // becomes a Value of 5280.
            return new LengthFootValue(value.ConvertTo((DimUnitId)LengthUnit.Foot).Value);
        }

        /// <summary>
        /// Creates a dimensional value from a wrapped value.
        /// </summary>
        /// <param name="value">A wrapping value.</param>
        public static implicit operator LengthValue(LengthFootValue value) { return new LengthValue(value.Value, value.Unit); }

        /// <summary>
        /// Creates a wrapping value from a dimensional value.
        /// </summary>
        /// <param name="value">A dimensional value.</param>
        public static implicit operator LengthFootValue(LengthValue value) { return new LengthFootValue(value.ConvertTo(LengthUnit.Foot).Value); }

        /// <summary>
        /// Converts a wrapping value down to a double value.
        /// </summary>
        /// <param name="value">A wrapping value.</param>
        public static implicit operator double(LengthFootValue value) { return value.Value; }

        /// <summary>
        /// Creates a wrapping value from a double value.
        /// </summary>
        /// <param name="value">A double value.</param>
        public static implicit operator LengthFootValue(double value) { return new LengthFootValue(value); }

        /// <summary>
        /// Equality check of the wrapping values.
        /// </summary>
        public static bool operator ==(LengthFootValue left, LengthFootValue right) { return (DimValue)left == (DimValue)right; }

        /// <summary>
        /// Inequality check of the wrapping values.
        /// </summary>
        public static bool operator !=(LengthFootValue left, LengthFootValue right) { return (DimValue)left != (DimValue)right; }

        /// <summary>
        /// Less than operator of the wrapping values.
        /// </summary>
        public static bool operator <(LengthFootValue left, LengthFootValue right) { return (DimValue)left < (DimValue)right; }

        /// <summary>
        /// Less than or equal operator of the wrapping values.
        /// </summary>
        public static bool operator <=(LengthFootValue left, LengthFootValue right) { return (DimValue)left <= (DimValue)right; }

        /// <summary>
        /// Greater than operator of the wrapping values.
        /// </summary>
        public static bool operator >(LengthFootValue left, LengthFootValue right) { return (DimValue)left > (DimValue)right; }

        /// <summary>
        /// Greater than or equal operator of the wrapping values.
        /// </summary>
        public static bool operator >=(LengthFootValue left, LengthFootValue right) { return (DimValue)left >= (DimValue)right; }

        /// <summary>
        /// Negation operator of the wrapping values.
        /// </summary>
        public static LengthFootValue operator -(LengthFootValue dv) { return new LengthFootValue(-dv.Value); }

        /// <summary>
        /// Add operator of the wrapping values. Uses complex arithmetics with automatic unit conversion.
        /// </summary>
        public static LengthFootValue operator +(LengthFootValue left, LengthFootValue right)
        {
            // Both sides become DimValue in feet, the sum or difference is formed there, and the
            // explicit cast brings the result back to feet. That cast also re-checks the
            // dimension, so any change to the DimValue arithmetic that returns a unit of another
            // dimension fails here with InvalidCastException. For example, 2 ft + 3 ft gives 5 ft.
            return (LengthFootValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtract operator of the wrapping values. Uses complex arithmetics with automatic unit conversion.
        /// </summary>
        public static LengthFootValue operator -(LengthFootValue left, LengthFootValue right)
        {
            // Goes the same way as addition: through DimValue and back through the checked
            // explicit cast. The stored number always ends up in feet, and 5 ft - 7 ft gives -2
            // ft, with the sign kept.
            return (LengthFootValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiply operator of the wrapping value with double.
        /// </summary>
        public static LengthFootValue operator *(LengthFootValue left, double right) { return new LengthFootValue(left.Value * right); }

        /// <summary>
        /// Multiply operator of the double value with a wrapping value.
        /// </summary>
        public static LengthFootValue operator *(double left, LengthFootValue right) { return new LengthFootValue(left * right.Value); }

        /// <summary>
        /// Multiply operator of the wrapping value with a dimensional value. Uses the unit operation in <see cref="DimUnitOperation"/>.
        /// </summary>
        public static DimValue operator *(LengthFootValue left, DimValue right) { return (DimValue)left * right; }

        /// <summary>
        /// Divide operator of the wrapping value with double right side.
        /// </summary>
        public static LengthFootValue operator /(LengthFootValue left, double right) { return (LengthFootValue)new DimValue(left.Value / right, (DimUnitId)left.Unit); }

        /// <summary>
        /// Divide operator of the double left side with a wrapping value. Uses the unit operation in <see cref="DimUnitOperation"/>.
        /// </summary>
        public static DimValue operator /(double left, LengthFootValue right) { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }

        /// <summary>
        /// Divide operator of the wrapping value with a dimensional value. Uses the unit operation in <see cref="DimUnitOperation"/>.
        /// </summary>
        public static DimValue operator /(LengthFootValue left, DimValue right) { return (DimValue)left / right; }

        /// <summary>
        /// Try-parse method for LengthFootValue with current numeric and dimensional format.
        /// </summary>
        /// <param name="s">String representation to parse.</param>
        /// <param name="dv">The wrapping value result on exit.</param>
        /// <returns>Success of the parse method.</returns>
        /// <remarks>If the string ends with a single unit character only, the unit will be some generic unit corresponding to that dimension and the value can be converted only between units of this dimension and not between units of other dimensions.</remarks>
        public static bool TryParse(string s, out LengthFootValue dv)
        {
            // The foot unit id is passed as the default unit. A string with no unit text is read
            // as feet, so "3" parses as 3 ft.
            if (DimValue.TryParse(s, LengthFootUnit.Instance.Id, out DimValue rv))
            {
                // The parsed value may carry any length unit. This cast converts it to feet before
                // it is stored.
                dv = (LengthFootValue)rv;
                return true;
            }

            // On failure the out value is Zero rather than left undefined, so callers that ignore
            // the return value see 0 ft.
            dv = Zero;
            return false;
        }

        /// <summary>
        /// Try-parse method for LengthFootValue. Uses the specified preferences object for formatting.
        /// </summary>
        /// <param name="s">String representation to parse.</param>
        /// <param name="provider">Numeric separator provider in string format.</param>
        /// <param name="preferences">An optional preferences object with settings for dimensional formatting.</param>
        /// <param name="dv">The wrapping value result on exit.</param>
        /// <remarks>If the string ends with a single unit character only, the unit will be some generic unit corresponding to that dimension and the value can be converted only between units of this dimension and not between units of other dimensions.</remarks>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LengthFootValue dv)
        {
            // Same as the short overload, but numeric separators come from provider, and
            // dimensional settings come from preferences, which may be null. Feet stay the default
            // unit for unit-less text.
            if (DimValue.TryParse(s, provider, preferences, LengthFootUnit.Instance.Id, out DimValue rv))
            {
                // Converts whatever length unit was parsed into feet.
                dv = (LengthFootValue)rv;
                return true;
            }

            // Failure leaves Zero in the out value, matching the short overload.
            dv = Zero;
            return false;
        }

        /// <summary>
        /// Parse method for LengthFootValue with current numeric and dimensional format. Throws exception if conversion fails.
        /// </summary>
        /// <returns>Parsed wrapping value.</returns>
        public static LengthFootValue Parse(string s) { return (LengthFootValue)DimValue.Parse(s, LengthFootUnit.Instance.Id); }

        /// <summary>
        /// Parse method for LengthFootValue. Uses the specified preferences object for formatting. Throws exception if conversion fails.
        /// </summary>
        /// <returns>Parsed wrapping value.</returns>
        public static LengthFootValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Parse errors propagate from DimValue.Parse. A string whose unit is not a length
            // makes the cast throw InvalidCastException instead.
            return (LengthFootValue)DimValue.Parse(s, LengthFootUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Constructor of value assigning the double into the inner field.
        /// </summary>
        public LengthFootValue(double value)
            : this()
        {
            // The chained this() initialises the struct before the property setter runs.
            Value = value;
        }

        /// <summary>
        /// Constructor parsing a dimensional value string.
        /// </summary>
        public LengthFootValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, (DimUnitId)LengthUnit.Foot, provider, preferences);
            // Only the number converted to feet is kept; the parsed unit is dropped after this
            // line.
            Value = dv.ConvertTo((DimUnitId)LengthUnit.Foot).Value;
        }

        /// <summary>
        /// To maintain XAML compatibility we embed the double in this wrapping structure.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Getter for the unit of this value.
        /// </summary>
        public LengthUnit Unit { get { return LengthUnit.Foot; } }

        /// <summary>
        /// Getter for the unit Id.
        /// </summary>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }

        /// <summary>
        /// Getter for the unit.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        /// <summary>
        /// Converts the instance to its absolute value.
        /// </summary>
        /// <returns>The resulting value.</returns>
        public LengthFootValue Abs() { return new LengthFootValue(Math.Abs(Value)); }

        /// <summary>
        /// Changes the unit to default selection of one's dimension. Dimensionless unit is selected for dimensionless value.
        /// </summary>
        /// <returns>Result in standard unit of the same dimension.</returns>
        public LengthValue ToStandardUnit()
        {
            // The standard unit of Length is taken to be the metre here. If feet were the standard
            // unit, the value would pass through unchanged. Otherwise 1 ft comes back as 0.3048 m.
            return ((IDimValue)this).DimUnit.IsStandard ? (LengthValue)this : (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)LengthUnit.Metre);
        }

        /// <summary>
        /// Converts the value into specified unit of the same dimension or overwrites the current unit with specified unit if it's dimensionless.
        /// </summary>
        /// <param name="unit">Target unit.</param>
        /// <returns>Result in specified unit.</returns>
        public LengthValue ConvertTo(LengthUnit unit)
        {
            // The result is a LengthValue that carries the target unit, so it is no longer tied to
            // feet.
            return (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }


        /// <summary>
        /// Tells whether conversion to specified unit is possible.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The answer depends only on the fixed foot unit, never on Value.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Changes the unit of the value to specified one identified by DimUnitId. If the unit is dimensionless it overwrites previous unit. DimensionlessNumericUnit is an exception and remains unchanged.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Returns a DimValue in the requested unit rather than this struct, because the target
            // unit may differ from feet.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Returns self.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit of this struct is fixed. Automatic unit selection therefore never changes
            // it, whatever system is preferred.
            return this;
        }


        /// <summary>
        /// This method handles comparison with other IDimValue types only. Do not use this method otherwise (use CompareTo(DimValue) instead). This method should provide compatibility with Double.
        /// </summary>
        /// <returns>CompareTo(DimValue) with dimensionalless input vs. fixed unit of left side, else 0.</returns>
        public int CompareTo(object other)
        {
            // Objects that are not IDimValue, including null, compare as equal (0). Sorting a
            // mixed list therefore leaves such items unordered relative to lengths.
            if (!(other is IDimValue))
            {
                return 0;
            }

            // Stays typed as LengthFootValue. The comparisons below convert it implicitly to
            // DimValue, so unit conversion between the two sides happens in the DimValue
            // operators.
            var thisDimValue = this;
            // The other value keeps its own unit, so 12 in compared with 1 ft is decided after
            // conversion, not on the raw numbers.
            var otherDimValue = new DimValue((IDimValue)other);

            // Only strict less and greater are tested. Any other outcome, including values the
            // DimValue operators treat as neither, yields 0.
            if (thisDimValue < otherDimValue)
            {
                return -1;
            }

            if (thisDimValue > otherDimValue)
            {
                return 1;
            }

            return 0;
        }
        /// <summary>
        /// Equality override.
        /// </summary>

        public override bool Equals(object obj) { return ((DimValue)this).Equals(obj); }
        /// <summary>
        /// Hash code.
        /// </summary>

        public override int GetHashCode() { return ((DimValue)this).GetHashCode(); }
        /// <summary>
        /// Invariant string representation.
        /// </summary>

        public override string ToString() { return ((DimValue)this).ToString(true); }
        /// <summary>
        /// String representation using the specified provider and preferences.
        /// </summary>

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) { return ((DimValue)this).ToString(provider, preferences, true); }
        /// <summary>
        /// String representation using the specified format.
        /// </summary>

        public string ToString(string format) { return ((DimValue)this).ToString(format, true); }
        /// <summary>
        /// String representation using the specified format and provider.
        /// </summary>

        public string ToString(string format, IFormatProvider provider) { return ((DimValue)this).ToString(format, provider, true); }
        /// <summary>
        /// String representation using the specified format, provider and preferences.
        /// </summary>

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) { return ((DimValue)this).ToString(format, provider, preferences, true); }
        /// <summary>
        /// Invariant string representation. Needed for XAML.
        /// </summary>

        public string ToInvariantAsIsString()
        {
            // The as-is form keeps feet as the unit text, so the string round-trips to the same
            // number through SerValue.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible
        /// <summary>
        /// Returns <see cref="TypeCode.Object"/>.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            // Object tells Convert that this is not a primitive, so conversions are routed through
            // ToType.
            return TypeCode.Object;
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        // Same as ToString(provider).
        string IConvertible.ToString(IFormatProvider provider)
        {
            // Resolves to ToString(provider, null), so dimensional preferences are not applied.
            return ToString(provider);
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        // Projects values down to the corresponding scalar in current unit.
        double IConvertible.ToDouble(IFormatProvider provider)

        {
            // Gives the stored number in feet as it is, so 3 ft yields 3. No conversion to the
            // standard unit takes place.
            return Value;
        }

        /// <summary>
        /// Invariant string form of the value used by data contract serialization.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {

            // Written with the unit text in invariant culture. The stored contract value stays
            // independent of the machine's decimal separator.
            get { return ToInvariantAsIsString(); }
            // The public Value double is not a data member. This string under the name "Value" is
            // the only thing the data contract reads or writes.
            set
            {
                // Parses against the Length dimension, so stored text in any length unit is
                // accepted. The culture is fixed to invariant to match the getter.
                var v = DimValue.Parse(value, Dimension.Length, CultureInfo.InvariantCulture);
                // Stored text in other length units is converted on read, so "1 mi" deserialises
                // to a Value of 5280 ft.
                Value = v.ConvertTo((DimUnitId)LengthUnit.Foot).Value;
            }
        }

        // Converts to a Length type if requested, else throws an exception.
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {

            // The requested types are checked in order. Exact wrapper and DimValue types are
            // matched before the generic unit lookup below.
            if (conversionType == typeof(LengthValue))
            {
                return (LengthValue)this;
            }

            // Returns the raw number in feet, with no conversion.
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            // An IDimValue request gets a boxed DimValue in feet, not this struct.
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            // Dimension checks.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var tmpUnit) && tmpUnit.Dimension == Dimension.Length)
            {
                // Reached for other registered length wrapper types. The number is converted into
                // that type's unit and passed as the single constructor argument, so that type
                // must have a constructor taking a double. A foot value of 5280 asked for as the
                // mile wrapper becomes 1.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, tmpUnit.Id).Value);
            }

            // Types outside Length, and unregistered types, are not converted.
            throw new NotSupportedException();
        }
        #endregion
    }

    /// <summary>
    /// A double wrapper for Mile (Length) unit. Does implicit conversion into <see cref="DimValue"/> and all other operators.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(LengthMileValueTypeConverter))]
    public struct LengthMileValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A zero value for the unit.
        /// </summary>
        public static readonly LengthMileValue Zero = new LengthMileValue(0);

        /// <summary>
        /// Creates a dimensional value from a wrapping value.
        /// </summary>
        /// <param name="value">A wrapping value.</param>
        public static implicit operator DimValue(LengthMileValue value) { return new DimValue(value.Value, (DimUnitId)value.Unit); }

        /// <summary>
        /// Creates a wrapping value from a dimensional value with unit compatibility check.
        /// </summary>
        /// <param name="value">A dimensional value.</param>
        public static explicit operator LengthMileValue(DimValue value)
        {
            // Keep this dimension check before the conversion. Every arithmetic, parse and divide
            // path of the mile struct reaches it through this cast.
            if (value.DimUnit.Dimension != Dimension.Length)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Length));
            }

            // Any length unit is accepted and re-expressed in miles. A DimValue of 5280 ft becomes
            // a Value of 1.
            return new LengthMileValue(value.ConvertTo((DimUnitId)LengthUnit.Mile).Value);
        }

        /// <summary>
        /// Creates a dimensional value from a wrapped value.
        /// </summary>
        /// <param name="value">A wrapping value.</param>
        public static implicit operator LengthValue(LengthMileValue value) { return new LengthValue(value.Value, value.Unit); }

        /// <summary>
        /// Creates a wrapping value from a dimensional value.
        /// </summary>
        /// <param name="value">A dimensional value.</param>
        public static implicit operator LengthMileValue(LengthValue value) { return new LengthMileValue(value.ConvertTo(LengthUnit.Mile).Value); }

        /// <summary>
        /// Converts a wrapping value down to a double value.
        /// </summary>
        /// <param name="value">A wrapping value.</param>
        public static implicit operator double(LengthMileValue value) { return value.Value; }

        /// <summary>
        /// Creates a wrapping value from a double value.
        /// </summary>
        /// <param name="value">A double value.</param>
        public static implicit operator LengthMileValue(double value) { return new LengthMileValue(value); }

        /// <summary>
        /// Equality check of the wrapping values.
        /// </summary>
        public static bool operator ==(LengthMileValue left, LengthMileValue right) { return (DimValue)left == (DimValue)right; }

        /// <summary>
        /// Inequality check of the wrapping values.
        /// </summary>
        public static bool operator !=(LengthMileValue left, LengthMileValue right) { return (DimValue)left != (DimValue)right; }

        /// <summary>
        /// Less than operator of the wrapping values.
        /// </summary>
        public static bool operator <(LengthMileValue left, LengthMileValue right) { return (DimValue)left < (DimValue)right; }

        /// <summary>
        /// Less than or equal operator of the wrapping values.
        /// </summary>
        public static bool operator <=(LengthMileValue left, LengthMileValue right) { return (DimValue)left <= (DimValue)right; }

        /// <summary>
        /// Greater than operator of the wrapping values.
        /// </summary>
        public static bool operator >(LengthMileValue left, LengthMileValue right) { return (DimValue)left > (DimValue)right; }

        /// <summary>
        /// Greater than or equal operator of the wrapping values.
        /// </summary>
        public static bool operator >=(LengthMileValue left, LengthMileValue right) { return (DimValue)left >= (DimValue)right; }

        /// <summary>
        /// Negation operator of the wrapping values.
        /// </summary>
        public static LengthMileValue operator -(LengthMileValue dv) { return new LengthMileValue(-dv.Value); }

        /// <summary>
        /// Add operator of the wrapping values. Uses complex arithmetics with automatic unit conversion.
        /// </summary>
        public static LengthMileValue operator +(LengthMileValue left, LengthMileValue right)
        {
            // Both sides become DimValue in miles, and the explicit cast converts the sum back to
            // miles, checking the dimension again. 1 mi + 0.5 mi gives 1.5 mi.
            return (LengthMileValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtract operator of the wrapping values. Uses complex arithmetics with automatic unit conversion.
        /// </summary>
        public static LengthMileValue operator -(LengthMileValue left, LengthMileValue right)
        {
            // Uses the same round trip as addition, and the result may be negative.
            return (LengthMileValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiply operator of the wrapping value with double.
        /// </summary>
        public static LengthMileValue operator *(LengthMileValue left, double right) { return new LengthMileValue(left.Value * right); }

        /// <summary>
        /// Multiply operator of the double value with a wrapping value.
        /// </summary>
        public static LengthMileValue operator *(double left, LengthMileValue right) { return new LengthMileValue(left * right.Value); }

        /// <summary>
        /// Multiply operator of the wrapping value with a dimensional value. Uses the unit operation in <see cref="DimUnitOperation"/>.
        /// </summary>
        public static DimValue operator *(LengthMileValue left, DimValue right) { return (DimValue)left * right; }

        /// <summary>
        /// Divide operator of the wrapping value with double right side.
        /// </summary>
        public static LengthMileValue operator /(LengthMileValue left, double right) { return (LengthMileValue)new DimValue(left.Value / right, (DimUnitId)left.Unit); }

        /// <summary>
        /// Divide operator of the double left side with a wrapping value. Uses the unit operation in <see cref="DimUnitOperation"/>.
        /// </summary>
        public static DimValue operator /(double left, LengthMileValue right) { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }

        /// <summary>
        /// Divide operator of the wrapping value with a dimensional value. Uses the unit operation in <see cref="DimUnitOperation"/>.
        /// </summary>
        public static DimValue operator /(LengthMileValue left, DimValue right) { return (DimValue)left / right; }

        /// <summary>
        /// Try-parse method for LengthMileValue with current numeric and dimensional format.
        /// </summary>
        /// <param name="s">String representation to parse.</param>
        /// <param name="dv">The wrapping value result on exit.</param>
        /// <returns>Success of the parse method.</returns>
        /// <remarks>If the string ends with a single unit character only, the unit will be some generic unit corresponding to that dimension and the value can be converted only between units of this dimension and not between units of other dimensions.</remarks>
        public static bool TryParse(string s, out LengthMileValue dv)
        {
            // The mile unit id is the default, so unit-less text such as "2" parses as 2 mi.
            if (DimValue.TryParse(s, LengthMileUnit.Instance.Id, out DimValue rv))
            {
                // Parsed values in feet, metres or any other length unit are converted to miles
                // here.
                dv = (LengthMileValue)rv;
                return true;
            }

            // On failure the out value is Zero.
            dv = Zero;
            return false;
        }

        /// <summary>
        /// Try-parse method for LengthMileValue. Uses the specified preferences object for formatting.
        /// </summary>
        /// <param name="s">String representation to parse.</param>
        /// <param name="provider">Numeric separator provider in string format.</param>
        /// <param name="preferences">An optional preferences object with settings for dimensional formatting.</param>
        /// <param name="dv">The wrapping value result on exit.</param>
        /// <remarks>If the string ends with a single unit character only, the unit will be some generic unit corresponding to that dimension and the value can be converted only between units of this dimension and not between units of other dimensions.</remarks>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LengthMileValue dv)
        {
            // Separators come from provider, and preferences may be null. Unit-less text still
            // defaults to miles.
            if (DimValue.TryParse(s, provider, preferences, LengthMileUnit.Instance.Id, out DimValue rv))
            {
                dv = (LengthMileValue)rv;
                return true;
            }

            // Failure leaves Zero in the out value, the same as the short overload.
            dv = Zero;
            return false;
        }

        /// <summary>
        /// Parse method for LengthMileValue with current numeric and dimensional format. Throws exception if conversion fails.
        /// </summary>
        /// <returns>Parsed wrapping value.</returns>
        public static LengthMileValue Parse(string s) { return (LengthMileValue)DimValue.Parse(s, LengthMileUnit.Instance.Id); }

        /// <summary>
        /// Parse method for LengthMileValue. Uses the specified preferences object for formatting. Throws exception if conversion fails.
        /// </summary>
        /// <returns>Parsed wrapping value.</returns>
        public static LengthMileValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Parse errors propagate. A non-length unit in the string makes the cast throw
            // InvalidCastException.
            return (LengthMileValue)DimValue.Parse(s, LengthMileUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Constructor of value assigning the double into the inner field.
        /// </summary>
        public LengthMileValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// Constructor parsing a dimensional value string.
        /// </summary>
        public LengthMileValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, (DimUnitId)LengthUnit.Mile, provider, preferences);
            // Only the number in miles is kept.
            Value = dv.ConvertTo((DimUnitId)LengthUnit.Mile).Value;
        }

        /// <summary>
        /// To maintain XAML compatibility we embed the double in this wrapping structure.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Getter for the unit of this value.
        /// </summary>
        public LengthUnit Unit { get { return LengthUnit.Mile; } }

        /// <summary>
        /// Getter for the unit Id.
        /// </summary>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }

        /// <summary>
        /// Getter for the unit.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        /// <summary>
        /// Converts the instance to its absolute value.
        /// </summary>
        /// <returns>The resulting value.</returns>
        public LengthMileValue Abs() { return new LengthMileValue(Math.Abs(Value)); }

        /// <summary>
        /// Changes the unit to default selection of one's dimension. Dimensionless unit is selected for dimensionless value.
        /// </summary>
        /// <returns>Result in standard unit of the same dimension.</returns>
        public LengthValue ToStandardUnit()
        {
            // Converts to metres unless miles are the standard unit, so 1 mi becomes 1609.344 m.
            return ((IDimValue)this).DimUnit.IsStandard ? (LengthValue)this : (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)LengthUnit.Metre);
        }

        /// <summary>
        /// Converts the value into specified unit of the same dimension or overwrites the current unit with specified unit if it's dimensionless.
        /// </summary>
        /// <param name="unit">Target unit.</param>
        /// <returns>Result in specified unit.</returns>
        public LengthValue ConvertTo(LengthUnit unit)
        {
            return (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }


        /// <summary>
        /// Tells whether conversion to specified unit is possible.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Depends only on the fixed mile unit.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Changes the unit of the value to specified one identified by DimUnitId. If the unit is dimensionless it overwrites previous unit. DimensionlessNumericUnit is an exception and remains unchanged.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Returns a DimValue, because the target unit need not be miles.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Returns self.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The mile unit never changes, whatever system is preferred.
            return this;
        }


        /// <summary>
        /// This method handles comparison with other IDimValue types only. Do not use this method otherwise (use CompareTo(DimValue) instead). This method should provide compatibility with Double.
        /// </summary>
        /// <returns>CompareTo(DimValue) with dimensionalless input vs. fixed unit of left side, else 0.</returns>
        public int CompareTo(object other)
        {
            // Non-IDimValue arguments and null compare as 0.
            if (!(other is IDimValue))
            {
                return 0;
            }

            var thisDimValue = this;
            // The other side keeps its unit, so 1 mi against 5280 ft is compared after conversion.
            var otherDimValue = new DimValue((IDimValue)other);

            if (thisDimValue < otherDimValue)
            {
                return -1;
            }

            if (thisDimValue > otherDimValue)
            {
                return 1;
            }

            return 0;
        }
        /// <summary>
        /// Equality override.
        /// </summary>

        public override bool Equals(object obj) { return ((DimValue)this).Equals(obj); }
        /// <summary>
        /// Hash code.
        /// </summary>

        public override int GetHashCode() { return ((DimValue)this).GetHashCode(); }
        /// <summary>
        /// Invariant string representation.
        /// </summary>

        public override string ToString() { return ((DimValue)this).ToString(true); }
        /// <summary>
        /// String representation using the specified provider and preferences.
        /// </summary>

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) { return ((DimValue)this).ToString(provider, preferences, true); }
        /// <summary>
        /// String representation using the specified format.
        /// </summary>

        public string ToString(string format) { return ((DimValue)this).ToString(format, true); }
        /// <summary>
        /// String representation using the specified format and provider.
        /// </summary>

        public string ToString(string format, IFormatProvider provider) { return ((DimValue)this).ToString(format, provider, true); }
        /// <summary>
        /// String representation using the specified format, provider and preferences.
        /// </summary>

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) { return ((DimValue)this).ToString(format, provider, preferences, true); }
        /// <summary>
        /// Invariant string representation. Needed for XAML.
        /// </summary>

        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible
        /// <summary>
        /// Returns <see cref="TypeCode.Object"/>.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        // Same as ToString(provider).
        string IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider);
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        // Projects values down to the corresponding scalar in current unit.
        double IConvertible.ToDouble(IFormatProvider provider)

        {
            // No conversion takes place; the number stays in miles.
            return Value;
        }

        /// <summary>
        /// Invariant string form of the value used by data contract serialization.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {

            // This invariant string with unit text is the only data member. The double Value
            // itself is not serialised directly.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Any length unit in the stored text is accepted, and the culture is invariant to
                // match the getter.
                var v = DimValue.Parse(value, Dimension.Length, CultureInfo.InvariantCulture);
                // Stored "5280 ft" deserialises to a Value of 1 mi.
                Value = v.ConvertTo((DimUnitId)LengthUnit.Mile).Value;
            }
        }

        // Converts to a Length type if requested, else throws an exception.
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {

            // Exact types are matched before the generic length lookup.
            if (conversionType == typeof(LengthValue))
            {
                return (LengthValue)this;
            }

            if (conversionType == typeof(double))
            {
                // The raw number is returned in miles, so 2 mi gives 2.
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            // Dimension checks.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var tmpUnit) && tmpUnit.Dimension == Dimension.Length)
            {
                // The value is converted into the target wrapper's unit and passed to that type's
                // double constructor.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, tmpUnit.Id).Value);
            }

            throw new NotSupportedException();
        }
        #endregion
    }

    /// <summary>
    /// A double wrapper for Millimetre (Length) unit. Does implicit conversion into <see cref="DimValue"/> and all other operators.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(LengthMillimetreValueTypeConverter))]
    public struct LengthMillimetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A zero value for the unit.
        /// </summary>
        public static readonly LengthMillimetreValue Zero = new LengthMillimetreValue(0);

        /// <summary>
        /// Creates a dimensional value from a wrapping value.
        /// </summary>
        /// <param name="value">A wrapping value.</param>
        public static implicit operator DimValue(LengthMillimetreValue value) { return new DimValue(value.Value, (DimUnitId)value.Unit); }

        /// <summary>
        /// Creates a wrapping value from a dimensional value with unit compatibility check.
        /// </summary>
        /// <param name="value">A dimensional value.</param>
        public static explicit operator LengthMillimetreValue(DimValue value)
        {
            // Keep this dimension check before the conversion, because every path of the
            // millimetre struct relies on it.
            if (value.DimUnit.Dimension != Dimension.Length)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Length));
            }

            // Any length unit is re-expressed in millimetres, so 1 ft becomes 304.8.
            return new LengthMillimetreValue(value.ConvertTo((DimUnitId)LengthUnit.Millimetre).Value);
        }

        /// <summary>
        /// Creates a dimensional value from a wrapped value.
        /// </summary>
        /// <param name="value">A wrapping value.</param>
        public static implicit operator LengthValue(LengthMillimetreValue value) { return new LengthValue(value.Value, value.Unit); }

        /// <summary>
        /// Creates a wrapping value from a dimensional value.
        /// </summary>
        /// <param name="value">A dimensional value.</param>
        public static implicit operator LengthMillimetreValue(LengthValue value) { return new LengthMillimetreValue(value.ConvertTo(LengthUnit.Millimetre).Value); }

        /// <summary>
        /// Converts a wrapping value down to a double value.
        /// </summary>
        /// <param name="value">A wrapping value.</param>
        public static implicit operator double(LengthMillimetreValue value) { return value.Value; }

        /// <summary>
        /// Creates a wrapping value from a double value.
        /// </summary>
        /// <param name="value">A double value.</param>
        public static implicit operator LengthMillimetreValue(double value) { return new LengthMillimetreValue(value); }

        /// <summary>
        /// Equality check of the wrapping values.
        /// </summary>
        public static bool operator ==(LengthMillimetreValue left, LengthMillimetreValue right) { return (DimValue)left == (DimValue)right; }

        /// <summary>
        /// Inequality check of the wrapping values.
        /// </summary>
        public static bool operator !=(LengthMillimetreValue left, LengthMillimetreValue right) { return (DimValue)left != (DimValue)right; }

        /// <summary>
        /// Less than operator of the wrapping values.
        /// </summary>
        public static bool operator <(LengthMillimetreValue left, LengthMillimetreValue right) { return (DimValue)left < (DimValue)right; }

        /// <summary>
        /// Less than or equal operator of the wrapping values.
        /// </summary>
        public static bool operator <=(LengthMillimetreValue left, LengthMillimetreValue right) { return (DimValue)left <= (DimValue)right; }

        /// <summary>
        /// Greater than operator of the wrapping values.
        /// </summary>
        public static bool operator >(LengthMillimetreValue left, LengthMillimetreValue right) { return (DimValue)left > (DimValue)right; }

        /// <summary>
        /// Greater than or equal operator of the wrapping values.
        /// </summary>
        public static bool operator >=(LengthMillimetreValue left, LengthMillimetreValue right) { return (DimValue)left >= (DimValue)right; }

        /// <summary>
        /// Negation operator of the wrapping values.
        /// </summary>
        public static LengthMillimetreValue operator -(LengthMillimetreValue dv) { return new LengthMillimetreValue(-dv.Value); }

        /// <summary>
        /// Add operator of the wrapping values. Uses complex arithmetics with automatic unit conversion.
        /// </summary>
        public static LengthMillimetreValue operator +(LengthMillimetreValue left, LengthMillimetreValue right)
        {
            // Both sides go through DimValue and the checked cast back to millimetres. 2 mm + 3 mm
            // gives 5 mm.
            return (LengthMillimetreValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtract operator of the wrapping values. Uses complex arithmetics with automatic unit conversion.
        /// </summary>
        public static LengthMillimetreValue operator -(LengthMillimetreValue left, LengthMillimetreValue right)
        {
            // Uses the same round trip, and a negative result is kept.
            return (LengthMillimetreValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiply operator of the wrapping value with double.
        /// </summary>
        public static LengthMillimetreValue operator *(LengthMillimetreValue left, double right) { return new LengthMillimetreValue(left.Value * right); }

        /// <summary>
        /// Multiply operator of the double value with a wrapping value.
        /// </summary>
        public static LengthMillimetreValue operator *(double left, LengthMillimetreValue right) { return new LengthMillimetreValue(left * right.Value); }

        /// <summary>
        /// Multiply operator of the wrapping value with a dimensional value. Uses the unit operation in <see cref="DimUnitOperation"/>.
        /// </summary>
        public static DimValue operator *(LengthMillimetreValue left, DimValue right) { return (DimValue)left * right; }

        /// <summary>
        /// Divide operator of the wrapping value with double right side.
        /// </summary>
        public static LengthMillimetreValue operator /(LengthMillimetreValue left, double right) { return (LengthMillimetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit); }

        /// <summary>
        /// Divide operator of the double left side with a wrapping value. Uses the unit operation in <see cref="DimUnitOperation"/>.
        /// </summary>
        public static DimValue operator /(double left, LengthMillimetreValue right) { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }

        /// <summary>
        /// Divide operator of the wrapping value with a dimensional value. Uses the unit operation in <see cref="DimUnitOperation"/>.
        /// </summary>
        public static DimValue operator /(LengthMillimetreValue left, DimValue right) { return (DimValue)left / right; }

        /// <summary>
        /// Try-parse method for LengthMillimetreValue with current numeric and dimensional format.
        /// </summary>
        /// <param name="s">String representation to parse.</param>
        /// <param name="dv">The wrapping value result on exit.</param>
        /// <returns>Success of the parse method.</returns>
        /// <remarks>If the string ends with a single unit character only, the unit will be some generic unit corresponding to that dimension and the value can be converted only between units of this dimension and not between units of other dimensions.</remarks>
        public static bool TryParse(string s, out LengthMillimetreValue dv)
        {
            // Unit-less text defaults to millimetres, so "25" parses as 25 mm.
            if (DimValue.TryParse(s, LengthMillimetreUnit.Instance.Id, out DimValue rv))
            {
                // Any parsed length unit is converted to millimetres here.
                dv = (LengthMillimetreValue)rv;
                return true;
            }

            // On failure the out value is Zero.
            dv = Zero;
            return false;
        }

        /// <summary>
        /// Try-parse method for LengthMillimetreValue. Uses the specified preferences object for formatting.
        /// </summary>
        /// <param name="s">String representation to parse.</param>
        /// <param name="provider">Numeric separator provider in string format.</param>
        /// <param name="preferences">An optional preferences object with settings for dimensional formatting.</param>
        /// <param name="dv">The wrapping value result on exit.</param>
        /// <remarks>If the string ends with a single unit character only, the unit will be some generic unit corresponding to that dimension and the value can be converted only between units of this dimension and not between units of other dimensions.</remarks>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LengthMillimetreValue dv)
        {
            // Separators come from provider, and preferences may be null. The default unit is
            // still millimetres.
            if (DimValue.TryParse(s, provider, preferences, LengthMillimetreUnit.Instance.Id, out DimValue rv))
            {
                dv = (LengthMillimetreValue)rv;
                return true;
            }

            dv = Zero;
            return false;
        }

        /// <summary>
        /// Parse method for LengthMillimetreValue with current numeric and dimensional format. Throws exception if conversion fails.
        /// </summary>
        /// <returns>Parsed wrapping value.</returns>
        public static LengthMillimetreValue Parse(string s) { return (LengthMillimetreValue)DimValue.Parse(s, LengthMillimetreUnit.Instance.Id); }

        /// <summary>
        /// Parse method for LengthMillimetreValue. Uses the specified preferences object for formatting. Throws exception if conversion fails.
        /// </summary>
        /// <returns>Parsed wrapping value.</returns>
        public static LengthMillimetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Parse errors propagate, and a non-length unit makes the cast throw
            // InvalidCastException.
            return (LengthMillimetreValue)DimValue.Parse(s, LengthMillimetreUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Constructor of value assigning the double into the inner field.
        /// </summary>
        public LengthMillimetreValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// Constructor parsing a dimensional value string.
        /// </summary>
        public LengthMillimetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, (DimUnitId)LengthUnit.Millimetre, provider, preferences);
            // Only the number in millimetres is stored.
            Value = dv.ConvertTo((DimUnitId)LengthUnit.Millimetre).Value;
        }

        /// <summary>
        /// To maintain XAML compatibility we embed the double in this wrapping structure.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Getter for the unit of this value.
        /// </summary>
        public LengthUnit Unit { get { return LengthUnit.Millimetre; } }

        /// <summary>
        /// Getter for the unit Id.
        /// </summary>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }

        /// <summary>
        /// Getter for the unit.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        /// <summary>
        /// Converts the instance to its absolute value.
        /// </summary>
        /// <returns>The resulting value.</returns>
        public LengthMillimetreValue Abs() { return new LengthMillimetreValue(Math.Abs(Value)); }

        /// <summary>
        /// Changes the unit to default selection of one's dimension. Dimensionless unit is selected for dimensionless value.
        /// </summary>
        /// <returns>Result in standard unit of the same dimension.</returns>
        public LengthValue ToStandardUnit()
        {
            // Converts to metres unless millimetres are the standard unit, so 1500 mm becomes 1.5
            // m.
            return ((IDimValue)this).DimUnit.IsStandard ? (LengthValue)this : (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)LengthUnit.Metre);
        }

        /// <summary>
        /// Converts the value into specified unit of the same dimension or overwrites the current unit with specified unit if it's dimensionless.
        /// </summary>
        /// <param name="unit">Target unit.</param>
        /// <returns>Result in specified unit.</returns>
        public LengthValue ConvertTo(LengthUnit unit)
        {
            return (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }


        /// <summary>
        /// Tells whether conversion to specified unit is possible.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Depends only on the fixed millimetre unit.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Changes the unit of the value to specified one identified by DimUnitId. If the unit is dimensionless it overwrites previous unit. DimensionlessNumericUnit is an exception and remains unchanged.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Returns a DimValue carrying the target unit.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Returns self.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The millimetre unit never changes.
            return this;
        }


        /// <summary>
        /// This method handles comparison with other IDimValue types only. Do not use this method otherwise (use CompareTo(DimValue) instead). This method should provide compatibility with Double.
        /// </summary>
        /// <returns>CompareTo(DimValue) with dimensionalless input vs. fixed unit of left side, else 0.</returns>
        public int CompareTo(object other)
        {
            // Non-IDimValue arguments and null compare as 0.
            if (!(other is IDimValue))
            {
                return 0;
            }

            var thisDimValue = this;
            // The other side keeps its unit. 1 ft against 304.8 mm is therefore compared after
            // conversion and gives 0.
            var otherDimValue = new DimValue((IDimValue)other);

            if (thisDimValue < otherDimValue)
            {
                return -1;
            }

            if (thisDimValue > otherDimValue)
            {
                return 1;
            }

            return 0;
        }
        /// <summary>
        /// Equality override.
        /// </summary>

        public override bool Equals(object obj) { return ((DimValue)this).Equals(obj); }
        /// <summary>
        /// Hash code.
        /// </summary>

        public override int GetHashCode() { return ((DimValue)this).GetHashCode(); }
        /// <summary>
        /// Invariant string representation.
        /// </summary>

        public override string ToString() { return ((DimValue)this).ToString(true); }
        /// <summary>
        /// String representation using the specified provider and preferences.
        /// </summary>

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) { return ((DimValue)this).ToString(provider, preferences, true); }
        /// <summary>
        /// String representation using the specified format.
        /// </summary>

        public string ToString(string format) { return ((DimValue)this).ToString(format, true); }
        /// <summary>
        /// String representation using the specified format and provider.
        /// </summary>

        public string ToString(string format, IFormatProvider provider) { return ((DimValue)this).ToString(format, provider, true); }
        /// <summary>
        /// String representation using the specified format, provider and preferences.
        /// </summary>

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) { return ((DimValue)this).ToString(format, provider, preferences, true); }
        /// <summary>
        /// Invariant string representation. Needed for XAML.
        /// </summary>

        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible
        /// <summary>
        /// Returns <see cref="TypeCode.Object"/>.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        // Same as ToString(provider).
        string IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider);
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Always throws <see cref="NotSupportedException"/>.
        /// </summary>
        // Always throws an exception.
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        // Projects values down to the corresponding scalar in current unit.
        double IConvertible.ToDouble(IFormatProvider provider)

        {
            // No conversion takes place; the number stays in millimetres.
            return Value;
        }

        /// <summary>
        /// Invariant string form of the value used by data contract serialization.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {

            // The invariant text with its unit is the only serialised form.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Accepts stored text in any length unit, using invariant culture to match the
                // getter.
                var v = DimValue.Parse(value, Dimension.Length, CultureInfo.InvariantCulture);
                // Stored "1 ft" deserialises to a Value of 304.8 mm.
                Value = v.ConvertTo((DimUnitId)LengthUnit.Millimetre).Value;
            }
        }

        // Converts to a Length type if requested, else throws an exception.
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {

            // Exact types are matched before the generic length lookup.
            if (conversionType == typeof(LengthValue))
            {
                return (LengthValue)this;
            }

            if (conversionType == typeof(double))
            {
                // The raw number is returned in millimetres.
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            // Dimension checks.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var tmpUnit) && tmpUnit.Dimension == Dimension.Length)
            {
                // The target wrapper must have a constructor taking a double. 304.8 mm asked for
                // as the foot wrapper becomes 1.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, tmpUnit.Id).Value);
            }

            throw new NotSupportedException();
        }
        #endregion
    }
}
