using System;
using System.Globalization;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Melnotro.Data.Dimensional
{
    using Melnotro.Data.Dimensional.TypeConverters;
    using Melnotro.Data.Dimensional.Properties;
    
    /// <summary>
    /// IlluminanceUnit based value.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(IlluminanceValueTypeConverter))]
    public partial struct IlluminanceValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Constants
        /// <summary>
        /// 0 value.
        /// </summary>
        public static readonly IlluminanceValue Zero = new IlluminanceValue(0, IlluminanceUnit.Lux);
        #endregion //Constants

        #region Operators
        /// <summary>
        /// Converts <see cref="IlluminanceValue"/> to <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">The Illuminance value.</param>
        /// <returns>The equivalent dimension value.</returns>
        public static implicit operator DimValue(IlluminanceValue value)
        {
            // The value is passed with its own unit, so no rescaling happens when widening to
            // DimValue.
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts <see cref="DimValue"/> to <see cref="IlluminanceValue"/>.
        /// Throws exception if units are incompatible.
        /// </summary>
        /// <param name="value">The data object dimension value.</param>
        /// <returns>The Illuminance value.</returns>
        public static explicit operator IlluminanceValue(DimValue value)
        {
            // Only the dimension is checked; any illuminance unit is kept as is, and values of
            // other dimensions throw InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.Illuminance)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Illuminance));

            // Unlike the fixed-unit flux type, the unit id is copied as given, so 500 lux stays
            // 500 lux.
            return new IlluminanceValue(value.Value, (IlluminanceUnit)value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True if equal.</returns>
        public static bool operator ==(IlluminanceValue left, IlluminanceValue right)
        {
            // Equality goes through DimValue, so how values in different units compare is decided
            // there and not by raw numbers.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True if unequal.</returns>
        public static bool operator !=(IlluminanceValue left, IlluminanceValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Lesser than operator.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True if left is lesser.</returns>
        public static bool operator <(IlluminanceValue left, IlluminanceValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Lesser or equal than operator.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True if left is <= than right.</returns>
        public static bool operator <=(IlluminanceValue left, IlluminanceValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Greater than operator.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True if left is greater.</returns>
        public static bool operator >(IlluminanceValue left, IlluminanceValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Greater or equal than operator.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True if left is greater or equal than right.</returns>
        public static bool operator >=(IlluminanceValue left, IlluminanceValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Unary negation.
        /// </summary>
        /// <returns>A new dimension value with a value that is either less than zero or greater than zero depending on the sign of the current instance. Zero if the current value is a zero.</returns>
        public static IlluminanceValue operator -(IlluminanceValue dv)
        {
            // Negation keeps the unit, so only the sign changes; zero stays zero.
            return new IlluminanceValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// Addition operator.
        /// </summary>
        /// <param name="left">The left Illuminance value.</param>
        /// <param name="right">The right dimension value.</param>
        /// <returns>The equivalent unit value reference.</returns>
        public static IlluminanceValue operator +(IlluminanceValue left, IlluminanceValue right)
        {
            // DimValue adds the two values and picks the result unit; the cast keeps that unit and
            // checks the dimension.
            return (IlluminanceValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtract operator.
        /// </summary>
        /// <param name="left">The left Illuminance value.</param>
        /// <param name="right">The right dimension value.</param>
        /// <returns>The equivalent unit value reference.</returns>
        public static IlluminanceValue operator -(IlluminanceValue left, IlluminanceValue right)
        {
            // Subtraction follows the same path as addition, so the result unit comes from
            // DimValue.
            return (IlluminanceValue)((DimValue)left - (DimValue)right);
        }
        
        /// <summary>
        /// Multiply operator.
        /// </summary>
        /// <param name="left">The left Illuminance value.</param>
        /// <param name="right">The right double value.</param>
        /// <returns>The equivalent unit value.</returns>
        public static IlluminanceValue operator *(IlluminanceValue left, double right)
        {
            // Scaling keeps the unit of the value, so 200 lux times 3 gives 600 lux.
            return new IlluminanceValue(left.Value * right, left.Unit);
        }

        /// <summary>
        /// Multiply operator.
        /// </summary>
        /// <param name="left">The left double value.</param>
        /// <param name="right">The right Illuminance value.</param>
        /// <returns>The equivalent unit value.</returns>
        public static IlluminanceValue operator *(double left, IlluminanceValue right)
        {
            // The scalar side does not affect the unit, which comes from the illuminance operand.
            return new IlluminanceValue(left * right.Value, right.Unit);
        }

        /// <summary>
        /// Multiply operator.
        /// </summary>
        /// <param name="left">The left Illuminance value.</param>
        /// <param name="right">The right dimension value.</param>
        /// <returns>The equivalent unit value.</returns>
        public static DimValue operator *(IlluminanceValue left, DimValue right)
        {
            // Multiplying by another dimension value can change the dimension, so the result is a
            // general DimValue.
            return (DimValue)left * right;
        }

        /// <summary>
        /// DimValue divide double operator.
        /// This is an equivalent of multiplying DimValue with scalar, but this way result keeps the instance type.
        /// </summary>
        /// <param name="left">The Illuminance equivalent DimValue.</param>
        /// <param name="right">The divisor double value.</param>
        /// <returns>The equivalent Illuminance value.</returns>
        public static IlluminanceValue operator /(IlluminanceValue left, double right)
        {
            // The quotient keeps the original unit and goes through the dimension check of the
            // explicit cast.
            return (IlluminanceValue)new DimValue(left.Value / right, left.Unit);
        }

        /// <summary>
        /// Division operator.
        /// </summary>
        /// <param name="left">The dividend double value.</param>
        /// <param name="right">The divisor Illuminance value.</param>
        /// <returns>The equivalent unit value.</returns>
        public static DimValue operator /(double left, IlluminanceValue right)
        {
            // The scalar is wrapped as a dimensionless value so DimValue division can derive the
            // inverse unit.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Division operator.
        /// </summary>
        /// <param name="left">The left Illuminance value.</param>
        /// <param name="right">The right dimension value.</param>
        /// <returns>The equivalent unit value.</returns>
        public static DimValue operator /(IlluminanceValue left, DimValue right)
        {
            // Dividing by another dimension value can change the dimension, so no cast back is
            // made.
            return (DimValue)left / right;
        }
        #endregion //Operators

        #region Methods
        /// <summary>
        /// Parses the supplied number into a new <see cref="IlluminanceValue"/>.
        /// </summary>
        /// <param name="s">The string with value and expression.</param>
        /// <param name="dv">The parsed value.</param>
        /// <returns>False if value is not parsable.</returns>
        public static bool TryParse(string s, out IlluminanceValue dv)
        {
            // Parsing by dimension accepts any illuminance unit in the text and keeps it in the
            // result.
            if (DimValue.TryParse(s, Dimension.Illuminance, out var result))
            {
                // The cast throws if the parsed unit does not belong to illuminance.
                dv = (IlluminanceValue)result;
                return true;
            }

            // On failure the out value is the default struct, whose unit is the enum default and
            // not necessarily the lux used by Zero.
            dv = default(IlluminanceValue);
            return false;
        }

        /// <summary>
        /// Parses the supplied number into a new <see cref="IlluminanceValue"/>.
        /// </summary>
        /// <param name="s">The string with value and expression.</param>
        /// <param name="unit">The default unit used for parsing the value.</param>
        /// <param name="dv">The parsed value.</param>
        /// <returns>False if value is not parsable.</returns>
        public static bool TryParse(string s, IlluminanceUnit unit, out IlluminanceValue dv)
        {
            // The supplied unit is used for a bare number, so "5" with lux as the unit gives 5
            // lux.
            if (DimValue.TryParse(s, unit, out var result))
            {
                dv = (IlluminanceValue)result;
                return true;
            }

            dv = default(IlluminanceValue);
            return false;
        }

        /// <summary>
        /// Parses the supplied number into a new <see cref="IlluminanceValue"/>.
        /// </summary>
        /// <param name="s">The string with value and expression.</param>
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">The preferences to use for parsing. Null if default.</param>
        /// <param name="dv">The parsed value.</param>
        /// <returns>False if value is not parsable.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out IlluminanceValue dv)
        {
            // Same as the short overload but with caller culture and preferences; null preferences
            // use the defaults of DimValue.
            if (DimValue.TryParse(s, provider, preferences, Dimension.Illuminance, out var result))
            {
                dv = (IlluminanceValue)result;
                return true;
            }

            dv = default(IlluminanceValue);
            return false;
        }

        /// <summary>
        /// Parses the supplied number into a new <see cref="IlluminanceValue"/>.
        /// </summary>
        /// <param name="s">The string with value and expression.</param>
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">The preferences to use for parsing. Null if default.</param>
        /// <param name="unit">The default unit used for parsing the value.</param>
        /// <param name="dv">The parsed value.</param>
        /// <returns>False if value is not parsable.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, IlluminanceUnit unit, out IlluminanceValue dv)
        {
            // Combines the caller culture and preferences with a default unit for bare numbers.
            if (DimValue.TryParse(s, provider, preferences, unit, out var result))
            {
                dv = (IlluminanceValue)result;
                return true;
            }

            dv = default(IlluminanceValue);
            return false;
        }

        /// <summary>
        /// Parses the supplied number into a new <see cref="IlluminanceValue"/>.
        /// </summary>
        /// <param name="s">The string with value and expression.</param>
        /// <returns>The parsed value.</returns>
        public static IlluminanceValue Parse(string s)
        {
            // Parse throws where TryParse would return false.
            return (IlluminanceValue)DimValue.Parse(s, Dimension.Illuminance);
        }

        /// <summary>
        /// Parses the supplied number into a new <see cref="IlluminanceValue"/>.
        /// </summary>
        /// <param name="s">The string with value and expression.</param>
        /// <param name="unit">The default unit used for parsing the value.</param>
        /// <returns>The parsed value.</returns>
        public static IlluminanceValue Parse(string s, IlluminanceUnit unit)
        {
            // A bare number takes the supplied unit; a unit in the text takes precedence as far as
            // DimValue applies it.
            return (IlluminanceValue)DimValue.Parse(s, unit);
        }

        /// <summary>
        /// Parses the supplied number into a new <see cref="IlluminanceValue"/>.
        /// </summary>
        /// <param name="s">The string with value and expression.</param>
        /// <param name="provider">The format provider (usually <see cref="CultureInfo.CurrentCulture"/> or <see cref="CultureInfo.InvariantCulture"/>).</param>
        /// <param name="preferences">The dimensional preferences for parsing. Null if default.</param>
        /// <returns>The parsed value.</returns>
        public static IlluminanceValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The provider decides decimal separators, so the same text can parse differently
            // under another culture.
            return (IlluminanceValue)DimValue.Parse(s, Dimension.Illuminance, provider, preferences);
        }

        /// <summary>
        /// Parses the supplied number into a new <see cref="IlluminanceValue"/>.
        /// </summary>
        /// <param name="s">The string with value and expression.</param>
        /// <param name="unit">The default unit used for parsing the value.</param>
        /// <param name="provider">The format provider (usually <see cref="CultureInfo.CurrentCulture"/> or <see cref="CultureInfo.InvariantCulture"/>).</param>
        /// <param name="preferences">The dimensional preferences for parsing. Null if default.</param>
        /// <returns>The parsed value.</returns>
        public static IlluminanceValue Parse(string s, IlluminanceUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Culture, preferences and default unit are all applied by DimValue.
            return (IlluminanceValue)DimValue.Parse(s, unit, provider, preferences);
        }
        #endregion //Methods

        #region Construction
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="unit">The unit.</param>
        public IlluminanceValue(double value, IlluminanceUnit unit)
        {
            // The value and unit are stored as given with no conversion or range check.
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="s">The string representation of the value.</param>
        /// <param name="provider">The format provider (usually <see cref="CultureInfo.CurrentCulture"/> or <see cref="CultureInfo.InvariantCulture"/>). Null for invariant.</param>
        /// <param name="preferences">The preferences used. Null for <see cref="DimensionalPreferences.FromUserSettings"/>.</param>
        public IlluminanceValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Null provider and preferences are passed on, so DimValue decides the defaults.
            var converted = DimValue.Parse(s, Dimension.Illuminance, provider, preferences);
            Value = converted.Value;
            // The parsed unit is kept, so the instance holds the number exactly as written in that
            // unit.
            Unit = (IlluminanceUnit)converted.DimUnitId.UnitId;
        }
        #endregion //Construction

        #region Interface implementation
        /// <summary>
        /// Value with default unit. Default units are SI or primary units of each system.
        /// </summary>
        public double Value { get; set; }

        /// <inheritdoc/>
        public IlluminanceUnit Unit { get; set; }

        /// <inheritdoc/>
        DimUnitId IDimValue.DimUnitId => Unit;

        /// <inheritdoc/>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];
        #endregion //Interface implementation

        #region Interface implementation
        /// <summary>
        /// Returns a <see cref="IlluminanceValue"/> whose <see cref="Value"/> is the absolute value of this instance.
        /// </summary>
        /// <returns>A new dimension value whose value is the absolute value of the current dimension value.</returns>
        public IlluminanceValue Abs()
        {
            // The unit is kept so only the magnitude changes.
            return new IlluminanceValue(Math.Abs(this.Value), this.Unit);
        }
        #endregion //Interface implementation
        #region Conversions
        /// <summary>
        /// Converts this value to standard value.
        /// </summary>
        /// <returns>A new value reference.</returns>
        public IlluminanceValue ToStandardUnit()
        {
            // A value already in the standard unit is returned as is; otherwise it is converted to
            // lux.
            return ((IDimValue)this).DimUnit.IsStandard ? this : (IlluminanceValue)DimUnitConverter.Convert(this, IlluminanceUnit.Lux);
        }

        /// <summary>
        /// Converts this value to another unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>A new unit reference.</returns>
        public IlluminanceValue ConvertTo(IlluminanceUnit unit)
        { 
            // The cast throws if the target unit leads to another dimension.
            return (IlluminanceValue)DimUnitConverter.Convert(this, unit);
        }
        
        /// <summary>
        /// Returns true if conversion to supplied unit is allowed.
        /// </summary>
        /// <param name="dimUnitId">The unit to check.</param>
        /// <returns>True if supplied unit can be converted to.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only convertibility from the current unit is checked; no value is converted.
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        /// <inheritdoc/>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <inheritdoc />
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Unit choice is left to the converter; the two extra arguments are passed as null.
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem, null, null);
        }
        #endregion //Conversions
        #region Comparison
        /// <summary>
        /// Compares with other object.
        /// </summary>
        /// <param name="other">The other object to compare with.</param>
        /// <returns>-1 if current is less, 0 if equal, 1 if current is greater.</returns>
        public int CompareTo(object other)
        {
            // Objects that are not dimension values compare as equal, including null, so sort
            // order with mixed types is not strict.
            var otherValue = other as IDimValue;
            if (otherValue == null) return 0;

            // The other value is wrapped as DimValue so the comparison can handle its unit.
            var chkEqual = new DimValue(otherValue);
            // Less is tested before greater so a value neither less nor greater falls through to
            // 0.
            var chkLess = (DimValue)this < chkEqual;
            if (chkLess)
                return -1;

            var chkGreater = (DimValue)this > chkEqual;
            if (chkGreater)
                return 1;

            return 0;
        }

        /// <summary>
        /// Compares with other object.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>True if equal.</returns>
        public override bool Equals(object obj)
        {
            // Equality and hash both go through DimValue so values equal under Equals give the
            // same hash code.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>Hash code of value.</returns>
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }
        #endregion //Comparison
        #region Display
        /// <summary>
        /// Returns current value formatted based on supplied format specification. Using By supplied format Value formatting is invariant. 
        ///             Full <see cref="IlluminanceValue"/> structure will be formatted where: Dimensional representation {Value}{Separator}{Symbol}.
        /// </summary>
        /// <returns>The string representation of current value.</returns>
        public override string ToString()
        {
            // This overload calls DimValue without the flag that the other overloads pass as
            // false.
            return ((DimValue)this).ToString();
        }
        
        /// <summary>
        /// Returns current value formatted based on supplied format specification.
        /// </summary>
        /// <param name="provider">The format provider (usually <see cref="CultureInfo.CurrentCulture"/> or <see cref="CultureInfo.InvariantCulture"/>).</param>
        /// <param name="preferences">The preferences to use for this string. Null to use <see cref="DimensionalPreferences.FromUserSettings"/>.</param>
        /// <returns>The string representation of current value.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {            
            // False is passed as the last argument on this and the other formatting overloads,
            // unlike the fixed-unit flux type which passes true.
            return ((DimValue)this).ToString(provider, preferences, false);            
        }

        /// <summary>
        /// Returns current value formatted based on supplied format specification. Using By supplied format Value formatting is invariant.
        ///             Full <see cref="IlluminanceValue"/> structure will be formatted where: Dimensional representation {Value}{Separator}{Symbol}.
        /// </summary>
        /// <param name="format">
        /// <para>The code that specifies the format to parse the string with.</para>
        /// <para>Format consists of <see cref="DimensionalFormatSpecifiers"/> and format opening and closing blocks.</para>
        /// <para>Block is always opened with $. If closing character is not defined it is same as opening therefore "$s$" is: Opened block for <see cref="DimensionalFormatSpecifiers.Symbol"/> with closing automatically done.</para> 
        /// <para>Default string representation is equal to "$s${v}$s$" format string which is "{v}".</para>
        /// <para>More information and examples can be found on <see cref="DimensionalFormatSpecifiers"/> page.</para>
        /// </param>
        /// <returns>The string representation of current value.</returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, false);
        }

        /// <summary>
        /// Returns current value formatted based on supplied format specification.
        /// </summary>
        /// <param name="format">
        /// <para>The code that specifies the format to parse the string with.</para>
        /// <para>Format consists of <see cref="DimensionalFormatSpecifiers"/> and format opening and closing blocks.</para>
        /// <para>Block is always opened with $. If closing character is not defined it is same as opening therefore "$s$" is: Opened block for <see cref="DimensionalFormatSpecifiers.Symbol"/> with closing automatically done.</para> 
        /// <para>Default string representation is equal to "$s${V}$s$" format string which is " {V}".</para>
        /// <para>More information and examples can be found on <see cref="DimensionalFormatSpecifiers"/> page.</para>
        /// </param>
        /// <param name="provider">The format provider (usually <see cref="CultureInfo.CurrentCulture"/> or <see cref="CultureInfo.InvariantCulture"/>).</param>
        /// <returns>The string representation of current value.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider);
        }

        /// <summary>
        /// Returns current value formatted based on supplied format specification.
        /// </summary>
        /// <param name="format">
        /// <para>The code that specifies the format to parse the string with.</para>
        /// <para>Format consists of <see cref="DimensionalFormatSpecifiers"/> and format opening and closing blocks.</para>
        /// <para>Block is always opened with $. If closing character is not defined it is same as opening therefore "$s$" is: Opened block for <see cref="DimensionalFormatSpecifiers.Symbol"/> with closing automatically done.</para> 
        /// <para>Default string representation is equal to "$s${v}$s$" format string which is "{v}".</para>
        /// <para>More information and examples can be found on <see cref="DimensionalFormatSpecifiers"/> page.</para>
        /// </param>
        /// <param name="provider">The format provider (usually <see cref="CultureInfo.CurrentCulture"/> or <see cref="CultureInfo.InvariantCulture"/>).</param>
        /// <param name="preferences">The preferences to use for this string. Null to use <see cref="DimensionalPreferences.FromUserSettings"/>.</param>
        /// <returns>The string representation of current value.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {            
            return ((DimValue)this).ToString(format, provider, preferences, false);            
        }

        /// <summary>
        /// Serialization property.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The serialized form is the invariant text with value and unit, so it can be read
            // back under any culture.
            get => ToInvariantAsIsString();
            set
            {
                // Reading always uses the invariant culture to match the writer, so separators in
                // stored data never depend on the current culture.
                var res = DimValue.Parse(value, Dimension.Illuminance, CultureInfo.InvariantCulture);
                // The unit is restored from the text together with the value, so a round trip
                // keeps the original unit without rescaling.
                Unit = (IlluminanceUnit)res.DimUnitId.UnitId;
                Value = res.Value;
            }
        }

        /// <summary>
        /// Formats current value to invariant string that will be able to be parsed by everywhere and doesn't need format.
        /// </summary>
        /// <returns>The string representation of current value.</returns>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }
        #endregion //Display
        #region Implementation of IConvertible
        /// <inheritdoc/>
        TypeCode IConvertible.GetTypeCode()
        {
            // Object is reported because no built-in type code fits a unit-carrying value.
            return TypeCode.Object;
        }

        /// <inheritdoc/>
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Only string and the dimension types below are supported; primitive conversions
            // throw.
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();;
        }

        /// <inheritdoc/>
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();;
        }

        /// <inheritdoc/>
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();;
        }

        /// <inheritdoc/>
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();;
        }

        /// <inheritdoc/>
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();;
        }

        /// <inheritdoc/>
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();;
        }

        /// <inheritdoc/>
        string IConvertible.ToString(IFormatProvider provider)
        {
            // String conversion uses the provider with default preferences.
            return ToString(provider);
        }

        /// <inheritdoc/>
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();;
        }

        /// <inheritdoc/>
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();;
        }

        /// <inheritdoc/>
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();;
        }

        /// <inheritdoc/>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Double conversion throws here, since the number alone would drop the unit it belongs
            // to.
            throw new NotSupportedException();;
        }

        /// <inheritdoc/>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Known target types are matched first, before the unit registry lookup.
            if (conversionType == typeof(IlluminanceValue))
                return this;

            // This branch reaches the double conversion above and so throws NotSupportedException.
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            
            // Requests for the interface get a DimValue, which carries the same number and unit.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            
            // Check if is any unit of this dimension
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var foundUnit) && foundUnit.Dimension == Dimension.Illuminance)
            {
                // A unit type of this dimension is created from the value converted to that unit,
                // so its constructor must accept a single double.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, foundUnit.Id).Value); ;
            }
            
            // Anything else, including unit types of other dimensions, throws.
            throw new NotSupportedException();
        }
        #endregion //Implementation of IConvertible
    }        
}
