using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Melnotro.Data.Dimensional
{
    using Melnotro.Data.Dimensional.TypeConverters;
    using Melnotro.Data.Dimensional.Properties;

    /// <summary>
    /// LuminousFluxUnit based value.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(LuminousFluxTeralumenValueTypeConverter))]
    public partial struct LuminousFluxTeralumenValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Constants
        /// <summary>
        /// 0 value.
        /// </summary>
        public static readonly LuminousFluxTeralumenValue Zero = new LuminousFluxTeralumenValue(0);
        #endregion //Constants

        #region Operators
        /// <summary>
        /// Converts <see cref="LuminousFluxTeralumenValue"/> to <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">The LuminousFlux value.</param>
        /// <returns>The equivalent dimension value.</returns>
        public static implicit operator DimValue(LuminousFluxTeralumenValue value)
        {
            // The stored number is always in teralumen because Unit is fixed, so the pair carries
            // the value without any rescaling.
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts <see cref="DimValue"/> to <see cref="LuminousFluxTeralumenValue"/>.
        /// Throws exception if units are incompatible.
        /// </summary>
        /// <param name="value">The data object dimension value.</param>
        /// <returns>The LuminousFlux value.</returns>
        public static explicit operator LuminousFluxTeralumenValue(DimValue value)
        {
            // Only the dimension is checked here; any luminous flux unit is accepted and rescaled
            // below, while other dimensions throw InvalidCastException with the localized
            // incompatible-units message.
            if (value.DimUnit.Dimension != Dimension.LuminousFlux)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.LuminousFlux));

            // The source value is converted to teralumen before storing, because this struct
            // cannot hold any other unit. For example 2000 gigalumen becomes a Value of 2.
            return new LuminousFluxTeralumenValue(value.ConvertTo(LuminousFluxUnit.Teralumen).Value);
        }

        /// <summary>
        /// Converts <see cref="LuminousFluxTeralumenValue"/> to <see cref="LuminousFluxValue"/>.
        /// </summary>
        /// <param name="value">The dimension value.</param>
        /// <returns>The equivalent dimension value.</returns>
        public static implicit operator LuminousFluxValue(LuminousFluxTeralumenValue value)
        {
            // The cast turns the teralumen unit into the general flux unit type, so the result
            // still carries teralumen and no rescaling happens.
            return new LuminousFluxValue(value.Value, (LuminousFluxUnit)value.Unit);
        }

        /// <summary>
        /// Converts <see cref="LuminousFluxValue"/> to <see cref="LuminousFluxTeralumenValue"/>.
        /// </summary>
        /// <param name="value">The data object dimension value.</param>
        public static implicit operator LuminousFluxTeralumenValue(LuminousFluxValue value)
        {
            // Any flux unit is rescaled into teralumen here, so the implicit conversion can change
            // the number while keeping the quantity.
            return new LuminousFluxTeralumenValue(value.ConvertTo(LuminousFluxUnit.Teralumen).Value);
        }

        /// <summary>
        /// Converts <see cref="LuminousFluxTeralumenValue"/> to <see cref="double"/>, without any conversion.
        /// </summary>
        /// <param name="value">The LuminousFlux value.</param>
        /// <returns>The double <see cref="LuminousFluxTeralumenValue.Value"/> value.</returns>
        public static implicit operator double(LuminousFluxTeralumenValue value)
        {
            // The raw number is returned in teralumen; a caller expecting lumen gets a value
            // smaller by the teralumen factor.
            return value.Value;
        }

        /// <summary>
        /// Converts <see cref="LuminousFluxTeralumenValue.Value"/> to <see cref="LuminousFluxTeralumenValue"/>.
        /// </summary>
        /// <param name="value">The double <see cref="LuminousFluxTeralumenValue.Value"/> value.</param>
        /// <returns>The LuminousFlux value.</returns>
        public static implicit operator LuminousFluxTeralumenValue(double value)
        {
            // A plain double is taken as teralumen with no check, so 5.0 becomes 5 teralumen.
            return new LuminousFluxTeralumenValue(value);
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True if equal.</returns>
        public static bool operator ==(LuminousFluxTeralumenValue left, LuminousFluxTeralumenValue right)
        {
            // Equality goes through DimValue so both sides are compared by the shared dimension
            // rules rather than by raw doubles.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True if unequal.</returns>
        public static bool operator !=(LuminousFluxTeralumenValue left, LuminousFluxTeralumenValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Lesser than operator.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True if left is lesser.</returns>
        public static bool operator <(LuminousFluxTeralumenValue left, LuminousFluxTeralumenValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Lesser or equal than operator.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True if left is <= than right.</returns>
        public static bool operator <=(LuminousFluxTeralumenValue left, LuminousFluxTeralumenValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Greater than operator.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True if left is greater.</returns>
        public static bool operator >(LuminousFluxTeralumenValue left, LuminousFluxTeralumenValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Greater or equal than operator.
        /// </summary>
        /// <param name="left">The left value.</param>
        /// <param name="right">The right value.</param>
        /// <returns>True if left is greater or equal than right.</returns>
        public static bool operator >=(LuminousFluxTeralumenValue left, LuminousFluxTeralumenValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Unary negation.
        /// </summary>
        /// <returns>A new dimension value with a value that is either less than zero or greater than zero depending on the sign of the current instance. Zero if the current value is a zero.</returns>
        public static LuminousFluxTeralumenValue operator -(LuminousFluxTeralumenValue dv)
        {
            // Negation keeps the fixed unit, so only the sign of the stored number changes; zero
            // stays zero.
            return new LuminousFluxTeralumenValue(-dv.Value);
        }

        /// <summary>
        /// Addition operator.
        /// </summary>
        /// <param name="left">The left LuminousFlux value.</param>
        /// <param name="right">The right dimension value.</param>
        /// <returns>The equivalent unit value reference.</returns>
        public static LuminousFluxTeralumenValue operator +(LuminousFluxTeralumenValue left, LuminousFluxTeralumenValue right)
        {
            // DimValue does the addition and the explicit cast rescales the sum back to teralumen
            // and rejects any other dimension.
            return (LuminousFluxTeralumenValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtract operator.
        /// </summary>
        /// <param name="left">The left LuminousFlux value.</param>
        /// <param name="right">The right dimension value.</param>
        /// <returns>The equivalent unit value reference.</returns>
        public static LuminousFluxTeralumenValue operator -(LuminousFluxTeralumenValue left, LuminousFluxTeralumenValue right)
        {
            // Subtraction follows the same path as addition, so the result is always in teralumen.
            return (LuminousFluxTeralumenValue)((DimValue)left - (DimValue)right);
        }
        
        /// <summary>
        /// Multiply operator.
        /// </summary>
        /// <param name="left">The left LuminousFlux value.</param>
        /// <param name="right">The right double value.</param>
        /// <returns>The equivalent unit value.</returns>
        public static LuminousFluxTeralumenValue operator *(LuminousFluxTeralumenValue left, double right)
        {
            // Scaling by a plain factor leaves the unit untouched, so 3 teralumen times 2 gives 6
            // teralumen.
            return new LuminousFluxTeralumenValue(left.Value * right);
        }

        /// <summary>
        /// Multiply operator.
        /// </summary>
        /// <param name="left">The left double value.</param>
        /// <param name="right">The right LuminousFlux value.</param>
        /// <returns>The equivalent unit value.</returns>
        public static LuminousFluxTeralumenValue operator *(double left, LuminousFluxTeralumenValue right)
        {
            return new LuminousFluxTeralumenValue(left * right.Value);
        }

        /// <summary>
        /// Multiply operator.
        /// </summary>
        /// <param name="left">The left LuminousFlux value.</param>
        /// <param name="right">The right dimension value.</param>
        /// <returns>The equivalent unit value.</returns>
        public static DimValue operator *(LuminousFluxTeralumenValue left, DimValue right)
        {
            // Multiplying by another dimension value can give a new dimension, so the result is a
            // general DimValue and not this struct.
            return (DimValue)left * right;
        }

        /// <summary>
        /// DimValue divide double operator.
        /// This is an equivalent of multiplying DimValue with scalar, but this way result keeps the instance type.
        /// </summary>
        /// <param name="left">The LuminousFlux equivalent DimValue.</param>
        /// <param name="right">The divisor double value.</param>
        /// <returns>The equivalent LuminousFlux value.</returns>
        public static LuminousFluxTeralumenValue operator /(LuminousFluxTeralumenValue left, double right)
        {
            // The quotient goes back through DimValue and the explicit cast, so it keeps the
            // teralumen unit and the dimension check.
            return (LuminousFluxTeralumenValue)new DimValue(left.Value / right, left.Unit);
        }

        /// <summary>
        /// Division operator.
        /// </summary>
        /// <param name="left">The dividend double value.</param>
        /// <param name="right">The divisor LuminousFlux value.</param>
        /// <returns>The equivalent unit value.</returns>
        public static DimValue operator /(double left, LuminousFluxTeralumenValue right)
        {
            // The scalar is wrapped as a dimensionless value so DimValue division can derive the
            // inverse unit, which is why the result is a general DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Division operator.
        /// </summary>
        /// <param name="left">The left LuminousFlux value.</param>
        /// <param name="right">The right dimension value.</param>
        /// <returns>The equivalent unit value.</returns>
        public static DimValue operator /(LuminousFluxTeralumenValue left, DimValue right)
        {
            // Dividing by another dimension value can change the dimension, so no cast back to
            // this struct is made.
            return (DimValue)left / right;
        }
        #endregion //Operators

        #region Methods
        /// <summary>
        /// Parses the supplied number into a new <see cref="LuminousFluxTeralumenValue"/>.
        /// </summary>
        /// <param name="s">The string with value and expression.</param>
        /// <param name="dv">The parsed value.</param>
        /// <returns>False if value is not parsable.</returns>
        public static bool TryParse(string s, out LuminousFluxTeralumenValue dv)
        {
            // Parsing uses teralumen as the default unit, so a bare number is read as teralumen
            // and a string with another flux unit is rescaled by the cast.
            if (DimValue.TryParse(s, LuminousFluxTeralumenUnit.Instance.Id, out var result))
            {
                // The cast can still throw if the parsed text names a unit of another dimension.
                dv = (LuminousFluxTeralumenValue)result;
                return true;
            }

            // On failure the out value is Zero, the same as the default struct because Unit is
            // fixed.
            dv = LuminousFluxTeralumenValue.Zero;
            return false;
        }

        /// <summary>
        /// Parses the supplied number into a new <see cref="LuminousFluxTeralumenValue"/>.
        /// </summary>
        /// <param name="s">The string with value and expression.</param>
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">The preferences to use for parsing. Null if default.</param>
        /// <param name="dv">The parsed value.</param>
        /// <returns>False if value is not parsable.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminousFluxTeralumenValue dv)
        {
            // Same as the short overload but with caller culture and preferences; null preferences
            // fall back to the defaults of DimValue.
            if (DimValue.TryParse(s, provider, preferences, LuminousFluxTeralumenUnit.Instance.Id, out var result))
            {
                dv = (LuminousFluxTeralumenValue)result;
                return true;
            }

            dv = LuminousFluxTeralumenValue.Zero;
            return false;
        }

        /// <summary>
        /// Parses the supplied number into a new <see cref="LuminousFluxTeralumenValue"/>.
        /// </summary>
        /// <param name="s">The string with value and expression.</param>
        /// <returns>The parsed value.</returns>
        public static LuminousFluxTeralumenValue Parse(string s)
        {
            // Parse throws where TryParse would return false; teralumen is the unit assumed for a
            // bare number.
            return (LuminousFluxTeralumenValue)DimValue.Parse(s, LuminousFluxTeralumenUnit.Instance.Id);
        }

        /// <summary>
        /// Parses the supplied number into a new <see cref="LuminousFluxTeralumenValue"/>.
        /// </summary>
        /// <param name="s">The string with value and expression.</param>
        /// <param name="provider">The format provider (usually <see cref="CultureInfo.CurrentCulture"/> or <see cref="CultureInfo.InvariantCulture"/>).</param>
        /// <param name="preferences">The dimensional preferences for parsing. Null if default.</param>
        /// <returns>The parsed value.</returns>
        public static LuminousFluxTeralumenValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The provider decides decimal separators, so the same text can parse differently
            // under another culture.
            return (LuminousFluxTeralumenValue)DimValue.Parse(s, LuminousFluxTeralumenUnit.Instance.Id, provider, preferences);
        }
        #endregion //Methods

        #region Construction
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="value">The value.</param>
        public LuminousFluxTeralumenValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="s">The string representation of the value.</param>
        /// <param name="provider">The format provider (usually <see cref="CultureInfo.CurrentCulture"/> or <see cref="CultureInfo.InvariantCulture"/>). Null for invariant.</param>
        /// <param name="preferences">The preferences used. Null for <see cref="DimensionalPreferences.FromUserSettings"/>.</param>
        public LuminousFluxTeralumenValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var converted = DimValue.Parse(s, (DimUnitId)LuminousFluxUnit.Teralumen, provider, preferences);
            // The result is always stored in teralumen whatever unit the text used.
            Value = converted.ConvertTo(LuminousFluxUnit.Teralumen).Value;
        }
        #endregion //Construction

        #region Interface implementation
        /// <summary>
        /// Value with default unit. Default units are SI or primary units of each system.
        /// </summary>
        public double Value { get; set; }

        /// <inheritdoc/>
        public LuminousFluxUnit Unit => LuminousFluxUnit.Teralumen;

        /// <inheritdoc/>
        DimUnitId IDimValue.DimUnitId => Unit;

        /// <inheritdoc/>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];
        #endregion //Interface implementation

        #region Interface implementation
        /// <summary>
        /// Returns a <see cref="LuminousFluxTeralumenValue"/> whose <see cref="Value"/> is the absolute value of this instance.
        /// </summary>
        /// <returns>A new dimension value whose value is the absolute value of the current dimension value.</returns>
        public LuminousFluxTeralumenValue Abs()
        {
            // The fixed unit means only the magnitude of the stored number changes.
            return new LuminousFluxTeralumenValue(Math.Abs(this.Value));
        }
        #endregion //Interface implementation
        #region Conversions
        /// <summary>
        /// Converts this value to standard value.
        /// </summary>
        /// <returns>A new value reference.</returns>
        public LuminousFluxValue ToStandardUnit()
        {
            // When the teralumen unit is not the standard one the value is converted to lumen;
            // otherwise it is returned as is, still in teralumen.
            return ((IDimValue)this).DimUnit.IsStandard ? (LuminousFluxValue)this : (LuminousFluxValue)DimUnitConverter.Convert(this, LuminousFluxUnit.Lumen);
        }

        /// <summary>
        /// Converts this value to another unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>A new unit reference.</returns>
        public LuminousFluxValue ConvertTo(LuminousFluxUnit unit)
        {
            // The cast to the general flux type assumes the target unit is a flux unit; other
            // dimensions would fail in the conversion or the cast.
            return (LuminousFluxValue)DimUnitConverter.Convert(this, unit);
        }
        
        /// <summary>
        /// Returns true if conversion to supplied unit is allowed.
        /// </summary>
        /// <param name="dimUnitId">The unit to check.</param>
        /// <returns>True if supplied unit can be converted to.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only convertibility from teralumen is checked; no value is converted.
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
            // Automatic unit choice is skipped, since this struct can only hold teralumen; the
            // preferred system is ignored.
            return this;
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
        ///             Full <see cref="LuminousFluxTeralumenValue"/> structure will be formatted where: Dimensional representation {Value}{Separator}{Symbol}.
        /// </summary>
        /// <returns>The string representation of current value.</returns>
        public override string ToString()
        {            
            // The true flag is passed on every formatting overload of this struct, unlike the
            // general illuminance type which passes false.
            return ((DimValue)this).ToString(true);            
        }
        
        /// <summary>
        /// Returns current value formatted based on supplied format specification.
        /// </summary>
        /// <param name="provider">The format provider (usually <see cref="CultureInfo.CurrentCulture"/> or <see cref="CultureInfo.InvariantCulture"/>).</param>
        /// <param name="preferences">The preferences to use for this string. Null to use <see cref="DimensionalPreferences.FromUserSettings"/>.</param>
        /// <returns>The string representation of current value.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {            
            return ((DimValue)this).ToString(provider, preferences, true);            
        }

        /// <summary>
        /// Returns current value formatted based on supplied format specification. Using By supplied format Value formatting is invariant.
        ///             Full <see cref="LuminousFluxTeralumenValue"/> structure will be formatted where: Dimensional representation {Value}{Separator}{Symbol}.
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
            return ((DimValue)this).ToString(format, true);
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
            return ((DimValue)this).ToString(format, provider, true);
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
            return ((DimValue)this).ToString(format, provider, preferences, true);            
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
                // Reading always uses the invariant culture to match the writer, and the value is
                // then rescaled to teralumen whatever unit the text carries.
                var res = DimValue.Parse(value, Dimension.LuminousFlux, CultureInfo.InvariantCulture);
                Value = res.ConvertTo(LuminousFluxUnit.Teralumen).Value;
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
            // Only double, string and the dimension types below are supported; other primitive
            // conversions throw.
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
            // The double is the stored number in teralumen with no rescaling.
            return Value;
        }

        /// <inheritdoc/>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Known target types are matched first, before the unit registry lookup.
            if (conversionType == typeof(LuminousFluxValue))
                return (LuminousFluxValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            
            // Requests for the interface get a DimValue, which carries the same number and unit.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            
            // Check if is any unit of this dimension
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var foundUnit) && foundUnit.Dimension == Dimension.LuminousFlux)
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
