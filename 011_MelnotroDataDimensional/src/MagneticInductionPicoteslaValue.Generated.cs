using System;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System.ComponentModel;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a value in <see cref="Melnotro.Data.Dimensional.MagneticInductionPicoteslaUnit"/>.
    /// </summary>
    /// <see cref="Melnotro.Data.Dimensional.MagneticInductionPicoteslaUnit"/>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(MagneticInductionPicoteslaValueTypeConverter))]
    public struct MagneticInductionPicoteslaValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero value carrying the <see cref="Melnotro.Data.Dimensional.MagneticInductionPicoteslaUnit"/> unit.
        /// </summary>
        public static readonly MagneticInductionPicoteslaValue Zero = new MagneticInductionPicoteslaValue(0);

        #region Type conversions

        /// <summary>
        /// Implicitly converts a <see cref="MagneticInductionPicoteslaValue"/> to a general <see cref="DimValue"/>.
        /// </summary>
        public static implicit operator DimValue(MagneticInductionPicoteslaValue value)
        {
            // The unit travels with the number, so the general value keeps its picotesla scale and
            // is not rescaled to tesla here.
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Explicitly converts a general <see cref="DimValue"/> to a <see cref="MagneticInductionPicoteslaValue"/>.
        /// </summary>
        public static explicit operator MagneticInductionPicoteslaValue(DimValue value)
        {
            // Only the dimension is checked, not the unit; any magnetic induction unit is accepted
            // and rescaled below, while other dimensions throw.
            if (value.DimUnit.Dimension != Dimension.MagneticInduction)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticInduction));
            }

            // The number is rescaled into picotesla before wrapping, because this struct only
            // stores a bare number whose unit is fixed by its type.
            return new MagneticInductionPicoteslaValue(value.ConvertTo(MagneticInductionUnit.Picotesla).Value);
        }

        /// <summary>
        /// Implicitly converts a <see cref="MagneticInductionPicoteslaValue"/> to a <see cref="MagneticInductionValue"/>.
        /// </summary>
        public static implicit operator MagneticInductionValue(MagneticInductionPicoteslaValue value)
        {
            return new MagneticInductionValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicitly converts a <see cref="MagneticInductionValue"/> to a <see cref="MagneticInductionPicoteslaValue"/>.
        /// </summary>
        public static implicit operator MagneticInductionPicoteslaValue(MagneticInductionValue value)
        {
            // Rescaling is needed since the source may hold any magnetic induction unit; a tesla
            // value of 2 becomes 2e12 here.
            return new MagneticInductionPicoteslaValue(value.ConvertTo(MagneticInductionUnit.Picotesla).Value);
        }

        /// <summary>
        /// Implicitly converts a <see cref="MagneticInductionPicoteslaValue"/> its value.
        /// </summary>
        public static implicit operator double(MagneticInductionPicoteslaValue value)
        {
            // Only the bare number is returned, in picotesla, so the unit is dropped and any later
            // use must assume picotesla.
            return value.Value;
        }

        /// <summary>
        /// Implicitly converts a value to <see cref="MagneticInductionPicoteslaValue"/>.
        /// </summary>
        public static implicit operator MagneticInductionPicoteslaValue(double value)
        {
            // The number is taken as picotesla as it stands; no rescaling happens, so 5.0 means 5
            // pT.
            return new MagneticInductionPicoteslaValue(value);
        }

        #endregion

        #region Relations

        /// <summary>
        /// Tests whether this value is equal to another value.
        /// Note that relational operators do not compare unit systems.
        /// The units must match with how they are presented in the UI, including preferences.
        /// 
        /// In an expression like value1 == value2, value1 is
        /// converted to unit of value2 for purposes of comparison.
        /// </summary>
        /// <param name="left">Value on left of relational operator.</param>
        /// <param name="right">Value on right of relational operator.</param>
        /// <returns>true if left is equal to right; otherwise, false.</returns>
        public static bool operator ==(MagneticInductionPicoteslaValue left, MagneticInductionPicoteslaValue right)
        {
            // Both sides are widened to general values so that the comparison rules of the general
            // type apply unchanged.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Tests whether this value is not equal to another value.
        /// 
        /// In an expression like value1 &lt;&gt; value2, value1 is
        /// converted to unit of value2 for purposes of comparison.
        /// </summary>
        /// <param name="left">Value on left of relational operator.</param>
        /// <param name="right">Value on right of relational operator.</param>
        /// <returns>true if left is not equal to right; otherwise, false.</returns>
        public static bool operator !=(MagneticInductionPicoteslaValue left, MagneticInductionPicoteslaValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Tests whether a value is less than another value.
        /// 
        /// In an expression like value1 &lt; value2, value1 is
        /// converted to unit of value2 for purposes of comparison.
        /// </summary>
        /// <param name="left">Value on left of relational operator.</param>
        /// <param name="right">Value on right of relational operator.</param>
        /// <returns>true if left is less than right; otherwise, false.</returns>
        public static bool operator <(MagneticInductionPicoteslaValue left, MagneticInductionPicoteslaValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Tests whether a value is less than or equal to another value.
        /// 
        /// In an expression like value1 &lt;= value2, value1 is
        /// converted to unit of value2 for purposes of comparison.
        /// </summary>
        /// <param name="left">Value on left of relational operator.</param>
        /// <param name="right">Value on right of relational operator.</param>
        /// <returns>true if left is less than or equal to right; otherwise, false.</returns>
        public static bool operator <=(MagneticInductionPicoteslaValue left, MagneticInductionPicoteslaValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Tests whether a value is greater than another value.
        /// 
        /// In an expression like value1 &gt; value2, value1 is
        /// converted to unit of value2 for purposes of comparison.
        /// </summary>
        /// <param name="left">Value on left of relational operator.</param>
        /// <param name="right">Value on right of relational operator.</param>
        /// <returns>true if left is greater than right; otherwise, false.</returns>
        public static bool operator >(MagneticInductionPicoteslaValue left, MagneticInductionPicoteslaValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Tests whether a value is greater than or equal to another value.
        /// 
        /// In an expression like value1 &gt;= value2, value1 is
        /// converted to unit of value2 for purposes of comparison.
        /// </summary>
        /// <param name="left">Value on left of relational operator.</param>
        /// <param name="right">Value on right of relational operator.</param>
        /// <returns>true if left is greater than or equal to right; otherwise, false.</returns>
        public static bool operator >=(MagneticInductionPicoteslaValue left, MagneticInductionPicoteslaValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        #endregion

        #region Arithmetic operators

        /// <summary>
        /// Unary minus.
        /// </summary>
        /// <param name="dv">Value to negate.</param>
        /// <returns>Negated value.</returns>
        public static MagneticInductionPicoteslaValue operator -(MagneticInductionPicoteslaValue dv)
        {
            // Negation only flips the sign; the unit is fixed by the type, so no conversion is
            // involved.
            return new MagneticInductionPicoteslaValue(-dv.Value);
        }

        /// <summary>
        /// Adds two values. The result is in the same unit as the left value.
        /// </summary>
        /// <param name="left">Left value.</param>
        /// <param name="right">Right value being added to left value.</param>
        /// <returns>Sum of the two values.</returns>
        public static MagneticInductionPicoteslaValue operator +(MagneticInductionPicoteslaValue left, MagneticInductionPicoteslaValue right)
        {
            // The sum is computed on general values and cast back, which rescales it into
            // picotesla whatever unit the general sum carries.
            return (MagneticInductionPicoteslaValue)((DimValue)left + (DimValue)right);
        }


        /// <summary>
        /// Subtracts one value from another value. The result is in the same unit as the left value.
        /// </summary>
        /// <param name="left">Left value.</param>
        /// <param name="right">Right value being subtracted from left value.</param>
        /// <returns>Difference between the two values.</returns>
        public static MagneticInductionPicoteslaValue operator -(MagneticInductionPicoteslaValue left, MagneticInductionPicoteslaValue right)
        {
            return (MagneticInductionPicoteslaValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplies a value by a unitless number.
        /// </summary>
        /// <param name="left">Left value.</param>
        /// <param name="right">Multiplier.</param>
        /// <returns>Product.</returns>
        public static MagneticInductionPicoteslaValue operator *(MagneticInductionPicoteslaValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so the stored number is simply multiplied.
            return new MagneticInductionPicoteslaValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies a value by a unitless number.
        /// </summary>
        /// <param name="left">Left value.</param>
        /// <param name="right">Multiplier.</param>
        /// <returns>Product.</returns>
        public static MagneticInductionPicoteslaValue operator *(double left, MagneticInductionPicoteslaValue right)
        {
            return new MagneticInductionPicoteslaValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies two numbers. Result is in general unit system.
        /// </summary>
        /// <param name="left">Multiplicand.</param>
        /// <param name="right">Multiplier.</param>
        /// <returns>Product.</returns>
        public static DimValue operator *(MagneticInductionPicoteslaValue left, DimValue right)
        {
            // The product may have another dimension, so it stays a general value rather than
            // being cast back.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divides a value by a unitless number.
        /// </summary>
        /// <param name="left">dividend.</param>
        /// <param name="right">divisor.</param>
        /// <returns>Dividend/divisor, units follow left argument.</returns>
        public static MagneticInductionPicoteslaValue operator /(MagneticInductionPicoteslaValue left, double right)
        {
            // The explicit cast back runs the dimension check and rescaling; dividing by zero
            // follows double rules and gives infinity or NaN.
            return (MagneticInductionPicoteslaValue)new DimValue(left.Value / right, left.Unit);
        }

        /// <summary>
        /// Divides a unitless number by a value. Result is in general unit system.
        /// </summary>
        /// <param name="left">dividend.</param>
        /// <param name="right">divisor.</param>
        /// <returns>Dividend/divisor.</returns>
        public static DimValue operator /(double left, MagneticInductionPicoteslaValue right)
        {
            // The plain number is wrapped as dimensionless first so that the general division
            // yields the inverse dimension, for example 1 / 4 pT.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Divides two numbers. Result is in general unit system.
        /// </summary>
        /// <param name="left">Dividend.</param>
        /// <param name="right">Divisor.</param>
        /// <returns>Quotient.</returns>
        public static DimValue operator /(MagneticInductionPicoteslaValue left, DimValue right)
        {
            // The quotient may be dimensionless or of another dimension, so it is left as a
            // general value.
            return (DimValue)left / right;
        }


        #endregion

        #region Parsing

        /// <summary>
        /// Parses a string for a value in <see cref="MagneticInductionPicoteslaUnit"/> in invariant format.
        /// The unit string is not accepted.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="dv">Resulting value.</param>
        /// <returns>true if the string was in valid format and no errors occurred; otherwise, false.</returns>
        public static bool TryParse(string s, out MagneticInductionPicoteslaValue dv)
        {
            DimValue parsed;
            // The picotesla unit id is passed so that a bare number is read as picotesla.
            bool success = DimValue.TryParse(s, MagneticInductionPicoteslaUnit.Instance.Id, out parsed);
            // On failure the result is the default value, which is zero picotesla, so callers must
            // check the returned flag.
            dv = success ? (MagneticInductionPicoteslaValue)parsed : default(MagneticInductionPicoteslaValue);
            return success;
        }

        /// <summary>
        /// Parses a string for a value in cultural, general format
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">Format provider.</param>
        /// <param name="preferences">Dimensional preferences to be considered for parsing. May be null.</param>
        /// <param name="dv">Resulting value.</param>
        /// <returns>true if the string was in valid format and no errors occurred; otherwise, false.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticInductionPicoteslaValue dv)
        {
            DimValue parsed;
            // Provider and preferences are forwarded so culture-specific separators and preferred
            // units are honoured while parsing.
            bool success = DimValue.TryParse(s, provider, preferences, MagneticInductionPicoteslaUnit.Instance.Id, out parsed);
            dv = success ? (MagneticInductionPicoteslaValue)parsed : default(MagneticInductionPicoteslaValue);
            return success;
        }

        /// <summary>
        /// Parses a string for result in <b>MagneticInductionPicoteslaUnit</b> unit in invariant format.
        /// The unit string is not accepted.
        /// </summary>
        /// <param name="s">THe string to parse.</param>
        /// <returns>Value.</returns>
        public static MagneticInductionPicoteslaValue Parse(string s)
        {
            // The cast back throws an invalid cast if the parsed value is of another dimension.
            return (MagneticInductionPicoteslaValue)DimValue.Parse(s, MagneticInductionPicoteslaUnit.Instance.Id);
        }

        /// <summary>
        /// Parses a string for result in <b>MagneticInductionPicoteslaUnit</b> unit
        /// using provider for culture specific handling of the string.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="provider"></param>
        /// <param name="preferences"></param>
        /// <returns>Value.</returns>
        public static MagneticInductionPicoteslaValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (MagneticInductionPicoteslaValue)DimValue.Parse(s, MagneticInductionPicoteslaUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a value with number in <see cref="MagneticInductionUnit"/>
        /// </summary>
        /// <param name="value">Number of units.</param>
        public MagneticInductionPicoteslaValue(double value) : this()
        {
            // Chaining to this() lets the auto-property be assigned inside a struct constructor.
            Value = value;
        }

        /// <summary>
        /// Constructs a value with <see cref="MagneticInductionUnit"/> from a string, using
        /// cultural formatting conventions.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="provider"></param>
        /// <param name="preferences">Dimensional preferences to be considered for parsing. May be null.</param>
        public MagneticInductionPicoteslaValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)MagneticInductionUnit.Picotesla, provider, preferences);
            Value = dv.ConvertTo(MagneticInductionUnit.Picotesla).Value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Numeric value, in units specified by Unit property.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Returns the unit instance on which this value is based on, referred by concrete type.
        /// </summary>
        public MagneticInductionUnit Unit => MagneticInductionUnit.Picotesla;

        /// <summary>
        /// The unit enum converts to a unit id, so the fixed picotesla unit serves the interface
        /// without being stored.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => Unit;

        /// <summary>
        /// The unit object is looked up in the repository on each access; it throws if picotesla is
        /// missing from it.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        #endregion

        #region Methods

        /// <summary>
        /// Returns the absolute value of this value.
        /// </summary>
        /// <returns></returns>
        public MagneticInductionPicoteslaValue Abs()
        {
            return new MagneticInductionPicoteslaValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the value to standard unit of the dimension.
        /// </summary>
        /// <returns>New value with "standard" unit and converted numeric value.</returns>
        public MagneticInductionValue ToStandardUnit()
        {
            // If picotesla is the standard unit, the value is returned without conversion to avoid
            // rounding.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }

            // Otherwise the value is rescaled to tesla; 3e12 pT becomes 3 T.
            return (MagneticInductionValue)DimUnitConverter.Convert(this, MagneticInductionUnit.Tesla);
        }

        /// <summary>
        /// Converts resulting value to given unit
        /// </summary>
        /// <param name="unit">Target unit.</param>
        /// <returns>New value in target unit.</returns>
        public MagneticInductionValue ConvertTo(MagneticInductionUnit unit)
        {
            return (MagneticInductionValue)DimUnitConverter.Convert(this, unit);
        }
        
        /// <summary>
        /// Determines whether this value can be converted to another unit.
        /// </summary>
        /// <param name="dimUnitId">Target unit.</param>
        /// <returns>true if this value can be converted to another unit.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert(this.Unit, dimUnitId);
        }

        /// <summary>
        /// Converts resulting value to given unit
        /// </summary>
        /// <param name="dimUnitId">Target unit.</param>
        /// <returns>New value in target unit.</returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// The unit is fixed by the type, so no other unit is chosen and the preferred system is
        /// ignored.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        #endregion

        #region IComparable

        /// <summary>
        /// Compares two IDimValues with regard to their value and unit.
        /// </summary>
        /// <param name="other">Another IDimValue.</param>
        /// <returns>Negative value if this object is &lt; param object, positive if this &gt; param object, zero if
        /// they are equal.</returns>
        public int CompareTo(object other)
        {
            // Anything that is not a dimensional value, null included, compares as equal rather
            // than throwing.
            if (!(other is IDimValue))
            {
                return 0;
            }

            // The other value is wrapped as a general value so the relational operators below can
            // handle any unit.
            DimValue dme = new DimValue((IDimValue)other);

            // Less-than is tested before greater-than; if neither holds, the values are treated as
            // equal.
            if (this < dme)
            {
                return -1;
            }

            if (this > dme)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Equality - see <see cref="DimValue.Equals(object)"/>
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality is delegated to the general value, so both Equals and the hash code follow
            // the same rules.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Hash code - see <see cref="DimValue.GetHashCode()"/>
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // ReSharper disable once NonReadonlyMemberInGetHashCode
            return ((DimValue)this).GetHashCode();
        }

        #endregion

        #region Formatting

        /// <summary>
        /// Returns the string representation in invariant format for storage purposes.
        /// All values except decimal separator are returned with identifying units.
        /// </summary>
        public override string ToString()
        { 
            // The true flag is passed to every general formatting call in this region, keeping all
            // string forms consistent.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Returns the string representation of the value with a given format provider.
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="preferences">Dimensional preferences to be considered for parsing. May be null.</param>
        /// <returns>String representation of the value.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Returns the string representation of the value with a given format string.
        /// </summary>
        /// <param name="format"></param>
        /// <returns>String representation of the value.</returns>
        public string ToString(string format)
        { 
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Returns the string representation of the value with a given
        /// format string and format provider.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="provider"></param>
        /// <returns>String representation of the value.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Returns the string representation of the value with a given
        /// format string and format provider.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="provider"></param>
        /// <param name="preferences">Dimensional preferences to be considered for parsing. May be null.</param>
        /// <returns>String representation of the value.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Returns the string representation of this value as a string containing the original value
        /// and the units with an invariant format (period as decimal separator).
        /// </summary>
        /// <example>
        /// 1000 mm, the string is "1000 mm".
        /// </example>
        /// <returns></returns>
        public string ToInvariantAsIsString()
        {
            // This form keeps the number and unit as stored, in invariant culture, which is what
            // the serializer writes.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible

        TypeCode IConvertible.GetTypeCode()
        {
            // Object is reported because the value carries a unit and matches no primitive type
            // code.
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
             // The string conversion uses the culture-aware formatting without preferences.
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
            // The double conversion returns the bare number in picotesla.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The supported targets are checked before the repository lookup; anything left over
            // throws.
            if (conversionType == typeof(MagneticInductionValue))
            {
                return (MagneticInductionValue) this;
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
                // An interface request is served by the general value, so the boxed result is a
                // general value, not this struct.
                return (DimValue)this;
            }

            // Conversion to other classes of the same dimension.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) &&
                dimUnit.Dimension == Dimension.MagneticInduction)
            {
                // The target type needs a constructor taking one double in its own unit, since the
                // number is converted to that unit first.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
            }

            throw new NotSupportedException();
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Relates the internal Value field to the value serialized to XML.
        /// Power of DataMember attribute is to allow serializable fields to be private.
        /// </summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
            get
            {
                // Stored text carries the unit, so reading it back with another unit expected
                // still rescales correctly.
                return ToInvariantAsIsString();
            }
            set
            {
                // Invariant culture is fixed so that stored text reads the same on any machine.
                DimValue dv = DimValue.Parse(value, Dimension.MagneticInduction, CultureInfo.InvariantCulture);
                // Any magnetic induction unit in stored text is rescaled, so data written in tesla
                // loads as picotesla.
                Value = dv.ConvertTo(MagneticInductionUnit.Picotesla).Value;
            }
        }
        #endregion
    }
}
