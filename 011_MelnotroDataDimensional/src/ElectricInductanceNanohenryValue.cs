#pragma warning disable

using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;
using System.Diagnostics.CodeAnalysis;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A dimensional value of a specific unit for the <see cref="ElectricInductanceNanohenryUnit"/> unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricInductanceNanohenryValueTypeConverter))]
    public struct ElectricInductanceNanohenryValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Constant zero value specific for the <see cref="ElectricInductanceNanohenryUnit"/> unit.
        /// </summary>
        public static readonly ElectricInductanceNanohenryValue Zero = new ElectricInductanceNanohenryValue(0);

        /// <summary>
        /// Implicit conversion to <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">Dimensional value to convert.</param>
        public static implicit operator DimValue(ElectricInductanceNanohenryValue value)
        {
            // The struct stores only the number; the unit is fixed by the Unit property, so this
            // pairing gives the number its meaning outside this type.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicit conversion from <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">Dimensional value to convert.</param>
        public static explicit operator ElectricInductanceNanohenryValue(DimValue value)
        {
            // The dimension is checked before conversion so a mismatched unit fails here with
            // InvalidCastException and a formatted message.
            if (value.DimUnit.Dimension != Dimension.ElectricInductance)
                throw new InvalidCastException(
                    string.Format(CultureInfo.CurrentCulture, Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductance));

            // Any inductance unit is accepted and rescaled to nanohenries, so the stored number is
            // always in nanohenries.
            var unitValue = value.ConvertTo((DimUnitId)ElectricInductanceUnit.Nanohenry);
            // For example, 2 microhenries would be stored here as 2000 nanohenries, assuming the
            // usual factor of one thousand between the two units.
            return new ElectricInductanceNanohenryValue(unitValue.Value);
        }

        /// <summary>
        /// Implicit conversion to <see cref="ElectricInductanceValue"/>.
        /// </summary>
        /// <param name="value">Dimensional value to convert.</param>
        public static implicit operator ElectricInductanceValue(ElectricInductanceNanohenryValue value)
        {
            // No rescaling happens here; the general value keeps the nanohenry unit and the same
            // number.
            return new ElectricInductanceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit conversion from <see cref="ElectricInductanceValue"/>.
        /// </summary>
        /// <param name="value">Dimensional value to convert.</param>
        public static implicit operator ElectricInductanceNanohenryValue(ElectricInductanceValue value)
        {
            // The general value may carry any inductance unit, so it is converted before only its
            // number is kept.
            var converted = value.ConvertTo(ElectricInductanceUnit.Nanohenry);
            return new ElectricInductanceNanohenryValue(converted.Value);
        }

        /// <summary>
        /// Implicit conversion to <see cref="double"/>.
        /// <para>
        /// <b>WARNING! This conversion does not perform any <see cref="DimUnit"/> conversion!</b>
        /// </para>
        /// </summary>
        /// <param name="value">Dimensional value to convert.</param>
        public static implicit operator double(ElectricInductanceNanohenryValue value)
        {
            // Only the raw nanohenry number is returned, so 1 microhenry held here comes out as
            // 1000.
            return value.Value;
        }

        /// <summary>
        /// Implicit conversion from <see cref="double"/>.
        /// </summary>
        /// <param name="value">Dimensional value to convert.</param>
        public static implicit operator ElectricInductanceNanohenryValue(double value)
        {
            // The double is taken as nanohenries with no check; a number meant in another unit is
            // silently misread.
            return new ElectricInductanceNanohenryValue(value);
        }

        /// <summary>
        /// Determines whether specified <see cref="ElectricInductanceNanohenryValue"/> instances are considered
        /// equal. Dimensional values will be converted to the same <see cref="DimUnit"/>
        /// thanks to the <see cref="DimValue"/> conversion operator.
        /// </summary>
        public static bool operator ==(ElectricInductanceNanohenryValue left, ElectricInductanceNanohenryValue right)
        {
            // Equality is delegated to DimValue, so its handling of tolerance and NaN applies here
            // as well.
            return ((DimValue)left == (DimValue)right);
        }

        /// <summary>
        /// Determines whether specified <see cref="ElectricInductanceNanohenryValue"/> instances are not
        /// considered equal. Dimensional values will be converted to the same <see cref="DimUnit"/> thanks
        /// to the <see cref="DimValue"/> conversion operator.
        /// </summary>
        public static bool operator !=(ElectricInductanceNanohenryValue left, ElectricInductanceNanohenryValue right)
        {
            // Kept as the DimValue result rather than the negation of ==, so both operators follow
            // the rules DimValue defines.
            return ((DimValue)left != (DimValue)right);
        }

        /// <summary>
        /// Determines whether the first specified <see cref="ElectricInductanceNanohenryValue"/> is less than
        /// the second specified <see cref="ElectricInductanceNanohenryValue"/>. Dimensional values will be
        /// converted to the same <see cref="DimUnit"/> thanks to the <see cref="DimValue"/> conversion operator.
        /// </summary>
        public static bool operator <(ElectricInductanceNanohenryValue left, ElectricInductanceNanohenryValue right)
        {
            // The ordering operators route through DimValue so that they agree with equality and
            // with CompareTo.
            return ((DimValue)left < (DimValue)right);
        }

        /// <summary>
        /// Determines whether the first specified <see cref="ElectricInductanceNanohenryValue"/> is less than
        /// or equal to the second specified <see cref="ElectricInductanceNanohenryValue"/>. Dimensional values
        /// will be converted to the same <see cref="DimUnit"/> thanks to the <see cref="DimValue"/> conversion operator.
        /// </summary>
        public static bool operator <=(ElectricInductanceNanohenryValue left, ElectricInductanceNanohenryValue right)
        {
            return ((DimValue)left <= (DimValue)right);
        }

        /// <summary>
        /// Determines whether the first specified <see cref="ElectricInductanceNanohenryValue"/> is greater than
        /// the second specified <see cref="ElectricInductanceNanohenryValue"/>. Dimensional values will be converted
        /// to the same <see cref="DimUnit"/> thanks to the <see cref="DimValue"/> conversion operator.
        /// </summary>
        public static bool operator >(ElectricInductanceNanohenryValue left, ElectricInductanceNanohenryValue right)
        {
            return ((DimValue)left > (DimValue)right);
        }

        /// <summary>
        /// Determines whether the first specified <see cref="ElectricInductanceNanohenryValue"/> is greater than
        /// or equal to the second specified <see cref="ElectricInductanceNanohenryValue"/>. Dimensional values will be
        /// converted to the same <see cref="DimUnit"/> thanks to the <see cref="DimValue"/> conversion operator.
        /// </summary>
        public static bool operator >=(ElectricInductanceNanohenryValue left, ElectricInductanceNanohenryValue right)
        {
            return ((DimValue)left >= (DimValue)right);
        }

        /// <summary>
        /// Negates the specified dimensional value.
        /// </summary>
        public static ElectricInductanceNanohenryValue operator -(ElectricInductanceNanohenryValue dv)
        {
            // Negation stays in nanohenries and needs no conversion.
            return new ElectricInductanceNanohenryValue(-dv.Value);
        }

        /// <summary>
        /// Adds two dimensional values of the same <see cref="Dimension" />. The result has the same
        /// <see cref="DimUnit"/> as the left operand. If input dimensional values do not have the same unit,
        /// they will be converted thanks to the <see cref="DimValue"/> conversion (or explicit <see cref="DimValue"/>
        /// cast) before performing the corresponding operation.
        /// </summary>
        /// <exception cref="ArgumentException">thrown if dimensional values do not have the same <see cref="Dimension" /></exception>
        public static ElectricInductanceNanohenryValue operator +(ElectricInductanceNanohenryValue left, ElectricInductanceNanohenryValue right)
        {
            // The sum goes through DimValue and is cast back, so the result is again stored in
            // nanohenries.
            return (ElectricInductanceNanohenryValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtracts two dimensional values of the same <see cref="Dimension" />. The result has the same
        /// <see cref="DimUnit"/> as the left operand. If input dimensional values do not have the same unit,
        /// they will be converted thanks to the <see cref="DimValue"/> conversion (or explicit <see cref="DimValue"/>
        /// cast) before performing the corresponding operation.
        /// </summary>
        /// <exception cref="ArgumentException">thrown if dimensional values do not have the same <see cref="Dimension" /></exception>
        public static ElectricInductanceNanohenryValue operator -(ElectricInductanceNanohenryValue left, ElectricInductanceNanohenryValue right)
        {
            // Subtraction follows the same route as addition, including any dimension error raised
            // by DimValue.
            return (ElectricInductanceNanohenryValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplies a dimensional value by a coefficient. The result has the same <see cref="DimUnit"/> as
        /// the left operand.
        /// </summary>
        public static ElectricInductanceNanohenryValue operator *(ElectricInductanceNanohenryValue left, double right)
        {
            // Scaling keeps the unit; a factor of 3 turns 4 into 12 nanohenries.
            return new ElectricInductanceNanohenryValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies a dimensional value by a coefficient. The result has the same <see cref="DimUnit"/> as
        /// the right operand.
        /// </summary>
        public static ElectricInductanceNanohenryValue operator *(double left, ElectricInductanceNanohenryValue right)
        {
            return new ElectricInductanceNanohenryValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies a dimensional value by a dimensional value. The result has a unit corresponding for the ouput dimension.
        /// </summary>
        public static DimValue operator *(ElectricInductanceNanohenryValue left, DimValue right)
        {
            // The product can have another dimension, so it stays a general DimValue.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divides a dimensional value by a coefficient. The result has the same <see cref="DimUnit"/> as
        /// the left operand.
        /// </summary>
        public static ElectricInductanceNanohenryValue operator /(ElectricInductanceNanohenryValue left, double right)
        {
            // Division goes through DimValue and the explicit cast, which runs the dimension
            // check; dividing by zero gives infinity or NaN.
            return (ElectricInductanceNanohenryValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
        }

        /// <summary>
        /// Divides a dimensional value by a dimensional value. The result has a unit corresponding for the ouput right.
        /// </summary>
        public static DimValue operator /(double left, ElectricInductanceNanohenryValue right)
        {
            // The number is wrapped as dimensionless so the quotient takes the reciprocal
            // dimension, which is why a DimValue is returned.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Divides a dimensional value by a dimensional value. The result has a unit corresponding for the ouput unit.
        /// </summary>
        public static DimValue operator /(ElectricInductanceNanohenryValue left, DimValue right)
        {
            // The quotient may be dimensionless or another dimension, so it stays a general
            // DimValue.
            return (DimValue)left / right;
        }

        /// <summary>
        /// Converts the string representation of a dimensional value in a specified format to its
        /// dimensional value equivalent and returns a value that indicates whether the conversion succeeded.
        /// </summary>
        /// <param name="s">A string containing a dimensional value to convert.</param>
        /// <param name="dv">When this method returns, contains the dimensional value equivalent of the numeric value
        /// or symbol contained in <paramref name="s"/> specified in the current culture format 
        /// and the global dimensional unit settings of this application. This parameter is passed uninitialized.</param>
        /// <returns>
        /// True if the <paramref name="s"/> parameter was converted successfully; otherwise, false.
        /// </returns>
        /// <remarks>
        /// <para>
        /// This overload tries to convert the string representation of a dimensional value in the current
        /// culture format thanks to the static <see cref="DimUnitRepository.CurrentCulture" /> and
        /// according to the global dimensional unit settings in <see cref="DimUnitRepository.DefaultPreferences"/>.
        /// </para>
        /// <para>
        /// If <paramref name="s"/> contains a dimensional value as a single number and symbol but without
        /// any separator, the resulting <see cref="DimValue.DimUnitId"/> will be the one corresponding to the
        /// specified symbol in <paramref name="s"/>.
        /// </para>
        /// <para>
        /// However, if <paramref name="s"/> contains a dimensional value as a single number only without any
        /// separator nor symbol, the resulting <see cref="DimValue.DimUnitId"/> will be specified by the 
        /// standard unit property (<see cref="IDimPreferences.StandardUnit"/>) if not <see cref="T:null" />
        /// in the <see cref="DimUnitRepository.DefaultPreferences"/> or the
        /// <see cref="DimUnit.StandardUnit"/>.
        /// </para>
        /// </remarks>
		public static bool TryParse(string s, out ElectricInductanceNanohenryValue dv)
        {
            // The nanohenry unit id is passed so that a bare number with no symbol can be read in
            // nanohenries.
            bool success = DimValue.TryParse(s, ElectricInductanceNanohenryUnit.Instance.Id, out DimValue dimValue);
            if (success)
            {
                // The cast rejects a parsed value of another dimension with InvalidCastException
                // instead of returning false.
                dv = (ElectricInductanceNanohenryValue)dimValue;
                return success;
            }

            // On failure the out value is the default, which is zero nanohenries.
            dv = default(ElectricInductanceNanohenryValue);
            return success;
        }

        /// <summary>
        /// Converts the string representation of a dimensional value in a specified culture-specific
        /// and dimensional format to its dimensional value equivalent and returns a value that indicates
        /// whether the conversion succeeded.
        /// </summary>
        /// <param name="s">A string containing a dimensional value to convert.</param>
        /// <param name="provider">
        /// An object that supplies culture-specific format information about the current parsing and
        /// assume that texts are writter in this culture format.
        /// </param>
        /// <param name="preferences">
        /// An object that supplies dimensional format information about the current parsing and
        /// assume that texts are writter in this dimensional format. If <paramref name="preferences"/>
        /// is <see cref="T:null" />, the global dimensional unit settings in
        /// <see cref="DimUnitRepository.DefaultPreferences"/> will be used as a fallback.
        /// </param>
        /// <param name="dv">When this method returns, true if the <paramref name="s"/> parameter was converted
        /// successfully; otherwise, false.</param>
        /// <returns>
        /// True if the <paramref name="s"/> parameter was converted successfully; otherwise, false.
        /// </returns>
        /// <remarks>
        /// <para>
        /// This overload tries to convert the string representation of a dimensional value based on the
        /// specified culture-specific and dimensional formats. If no preferences are specified, the global
        /// dimensional unit settings in <see cref="DimUnitRepository.DefaultPreferences"/> will be used
        /// as a fallback.
        /// </para>
        /// <para>
        /// If <paramref name="s"/> contains a dimensional value as a single number and symbol but without
        /// any separator, the resulting <see cref="DimValue.DimUnitId"/> will be the one corresponding to the
        /// specified symbol in <paramref name="s"/>.
        /// </para>
        /// <para>
        /// However, if <paramref name="s"/> contains a dimensional value as a single number only without any
        /// separator nor symbol, the resulting <see cref="DimValue.DimUnitId"/> will be specified by the 
        /// standard unit property (<see cref="IDimPreferences.StandardUnit"/>) if not <see cref="T:null" />
        /// in the resulting dimensional format (<paramref name="preferences"/> or
        /// <see cref="DimUnitRepository.DefaultPreferences"/>) or the <see cref="DimUnit.StandardUnit"/>.
        /// </para>
        /// </remarks>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricInductanceNanohenryValue dv)
        {
            // Same as the simpler overload, but the culture and the preferences are taken from the
            // caller.
            bool success = DimValue.TryParse(s, provider, preferences, ElectricInductanceNanohenryUnit.Instance.Id, out DimValue dimValue);
            if (success)
            {
                // A successful parse of the wrong dimension still throws here, in the cast.
                dv = (ElectricInductanceNanohenryValue)dimValue;
                return success;
            }

            // On failure the out value is zeroed so callers never see a partial result.
            dv = default(ElectricInductanceNanohenryValue);
            return success;
        }

        /// <summary>
        /// Converts the string representation of a dimensional value to its <see cref="DimValue" />
        /// dimensional value equivalent.
        /// </summary>
        /// <param name="s">A string containing a dimensional value to convert.</param>
        /// <returns>
        /// A dimensional value equivalent to the value contained in <paramref name="s"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException">thrown is <paramref name="s"/> is <see cref="T:null" />
        /// </exception>
        /// <exception cref="FormatException">thrown if <paramref name="s"/> is not of the correct format</exception>
        public static ElectricInductanceNanohenryValue Parse(string s)
        {
            // Text without a unit symbol is read in nanohenries; any other inductance unit is
            // rescaled by the cast below.
            var dimValue = DimValue.Parse(s, ElectricInductanceNanohenryUnit.Instance.Id);
            return (ElectricInductanceNanohenryValue)dimValue;
        }

        /// <summary>
        /// Converts the string representation of a dimensional value in a specified culture-specific
        /// and dimensional format to its dimensional value equivalent.
        /// </summary>
        /// <param name="s">A string containing a dimensional value to convert.</param>
        /// <param name="provider">
        /// An object that supplies culture-specific format information about the current parsing and
        /// assume that texts are writter in this culture format.
        /// </param>
        /// <param name="preferences">
        /// An object that supplies dimensional format information about the current parsing and
        /// assume that texts are writter in this dimensional format. If <paramref name="preferences"/>
        /// is <see cref="T:null" />, the global dimensional unit settings in
        /// <see cref="DimUnitRepository.DefaultPreferences"/> will be used as a fallback.
        /// </param>
        /// <returns>
        /// A dimensional value equivalent to the value contained in <paramref name="s"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException">thrown is <paramref name="s"/> is <see cref="T:null" />
        /// or <paramref name="provider"/> is <see cref="T:null" /></exception>
        /// <exception cref="FormatException">thrown if <paramref name="s"/> is not of the correct format</exception>
        public static ElectricInductanceNanohenryValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Here the unit id comes before provider and preferences, which is the reverse of the
            // order TryParse uses.
            var dimValue = DimValue.Parse(s, ElectricInductanceNanohenryUnit.Instance.Id, provider, preferences);
            return (ElectricInductanceNanohenryValue)dimValue;
        }
		/// <summary>
        /// Creates new Dimensional value instance (unit not included).
        /// </summary>
        /// <param name="value">The value to be set.</param>
        public ElectricInductanceNanohenryValue(double value)
        {
            // No validation is done, so NaN and infinity are stored as they are.
            Value = value;
        }

        /// <summary>
        /// Creates new instance based on dimensional value parsed from the specified string.
        /// Dimensional unit is set to the <see cref="ElectricInductanceNanohenryUnit"/>.
        /// </summary>
        /// <param name="s">A string containing a dimensional value with optional unit to convert.</param>
        /// <param name="provider">
        /// An object that supplies culture-specific format information about the current parsing and
        /// assume that texts are writter in this culture format.
        /// </param>
        /// <param name="preferences">
        /// An object that supplies dimensional format information about the current parsing and
        /// assume that texts are writter in this dimensional format. If <paramref name="preferences"/>
        /// is <see cref="T:null" />, the global dimensional unit settings in
        /// <see cref="DimUnitRepository.DefaultPreferences"/> will be used as a fallback.
        /// </param>
        /// <exception cref="ArgumentNullException">thrown is <paramref name="s"/> is <see cref="T:null" />
        ///</exception>
        /// <exception cref="FormatException">thrown if <paramref name="s"/> is not of the correct format</exception>
        /// <exception cref="NotSupportedException">thrown if the specified value's dimension is not the same as
        /// <see cref="ElectricInductanceUnit"/> dimension <see cref="ElectricInductanceUnit.Dimension"/>.</exception>
        /// <see cref="DimValue"/>
        [SuppressMessage("Usage", "CA2208:Instantiate argument exceptions correctly", Justification = "<Pending>")]
        public ElectricInductanceNanohenryValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)ElectricInductanceUnit.Nanohenry, provider, preferences);
            // Whatever unit was parsed, only the number converted to nanohenries is kept.
            this.Value = dimValue.ConvertTo((DimUnitId)ElectricInductanceUnit.Nanohenry).Value;
        }
		
		/// <summary>
        /// Gets or sets the numeric value of the dimensional value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the <see cref="ElectricInductanceUnit"/> of this dimensional value.
        /// </summary>
        public ElectricInductanceUnit Unit { get { return ElectricInductanceUnit.Nanohenry; } }

        #region IDimValue implementation
        /// <summary>
        /// See <see cref="IDimValue.DimUnit"/>.
        /// </summary>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)this.Unit; } }

        /// <summary>
        /// See <see cref="IDimValue.DimUnit"/>.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)this.Unit]; } }
        #endregion

        #region DimValue implementation
        /// <summary>
        /// Gets absolute value (if negative) or the value (if positive, zero or NaN)
        /// </summary>
        /// <returns>Absolute value or the value if not negative</returns>
        /// <seealso cref="Math.Abs(Double)"/>
        public ElectricInductanceNanohenryValue Abs()
        {
            // Math.Abs leaves NaN as NaN and turns negative zero into positive zero.
            return new ElectricInductanceNanohenryValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// Gets a <see cref="ElectricInductanceValue"/> dimensional value with a unit the
        /// standard unit identificator for the current <see cref="Unit"/>
        /// <see cref="Dimension"/> <see cref="ElectricInductanceDimension"/> (thus with the same
        /// dimension). If the current unit is already the standard unit of the current dimension, the
        /// method returns the same dimensional value. If the standard unit of the current dimension
        /// is not explicitly defined in the <see cref="DimUnit"/>, the method returns the same
        /// value with an exact converstion of <see cref="DimensionlessGeneralUnit.Instance"/>.
        /// </summary>
        /// <returns><see cref="ElectricInductanceValue"/> dimensional value unit-based on its
        /// <see cref="Dimension"/> unit of <see cref="ElectricInductanceDimension"/> and
        /// equivalent numeric value and <see cref="Dimension"/> of
        /// <see cref="ElectricInductanceDimension"/>.</returns>
        public ElectricInductanceValue ToStandardUnit()
        {
            // Nanohenry would normally not be the standard unit, so this usually converts to
            // henries; 500 nanohenries would become 0.0000005 henries.
            return ((IDimValue)this).DimUnit.IsStandard ? (ElectricInductanceValue)this : (ElectricInductanceValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricInductanceUnit.Henry);
        }

        /// <summary>
        /// Converts the current value to a <see cref="ElectricInductanceValue"/> dimensional value with a unit the current
        /// <see cref="Dimension"/> <see cref="ElectricInductanceDimension"/> (thus with the same
        /// dimension) using an exact conversion formula (not user-defined or standard). Throws
        /// a <see cref="NotSupportedException"/> in case of unit unrelated conversion.
        /// </summary>
        /// <returns><see cref="ElectricInductanceValue"/> dimensional value.</returns>
        /// <exception cref="NotSupportedException">thrown in case of unrelated units conversion.</exception>
        public ElectricInductanceValue ConvertTo(ElectricInductanceUnit unit)
        {
            // The result is a general value in the requested unit; this struct itself keeps
            // nanohenries.
            return (ElectricInductanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Determines if the value can be converted to another specified <paramref name="dimUnitId"/>.
        /// This version does not check whether the conversions will be exact or based on user-defined user formulas.
        /// </summary>
        /// <param name="dimUnitId">The target unit in which the value should be converted.</param>
        /// <returns><b>True</b> if the conversion to specified <paramref name="dimUnitId"/> is possible, <b>false</b> otherwise.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only reachability between the units is checked; no value is converted.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        /// <summary>
        /// Converts the current value to a dimensional value with use the specified
        /// <paramref name="dimUnitId" /> dimensional unit identifier. This method performs
        /// related units conversion based on <see cref="NumericFormulaToStandardUnit"/> and
        /// <see cref="NumericFormulaFromStandardUnit"/> and <see cref="DimCustomUnitConversions"/>
        /// properties of the corresponding <see cref="IDimUnit"/> if exists (custom attributes
        /// based on their global registration of <see cref="DimUnitRepository.RegisterUnits"/>)
        /// and then to the target <see cref="IDimUnit"/> as well as related and unrelated units
        /// conversion between different <see cref="Dimension" />.
        /// </summary>
        /// <param name="dimUnitId">The target unit in which current value should be converted.</param>
        /// <exception cref="ArgumentNullException">is thrown if the <paramref name="dimUnitId"/> is <see cref="T:null" />.</exception>
        /// <exception cref="NotSupportedException">is thrown if the input unit cannot be converted to <paramref name="dimUnitId"/>.</exception>
        /// <returns>Dimensional value with the unit identified by <paramref name="dimUnitId"/>.</returns>
        /// <seealso cref="DimUnitConverter.Convert(DimValue,Melnotro.Data.Dimensional.DimUnitId)"/>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // A conversion to a unit of another dimension may throw, according to
            // DimUnitConverter.
            return (IDimValue)DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Automatically selects the best unit for the value from a preferred unit system.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The preferred system is ignored and the value is returned unchanged, still in
            // nanohenries.
            return this;
        }

        /// <summary>
        /// Interface <see cref="IComparable"/> to compare dimensional values.
        /// </summary>
        /// <param name="other">Dimensional value to compare with.</param>
        /// <returns>1 if this instance is greater than <b>right</b> value, -1 if
        /// this instance is lesser than the <paramref name="other"/> dimensional value, 0 otherwise.</returns>
        /// <remarks>
        /// If the value to compare to is not a dimensional value, this method returns 0.
        /// </remarks>
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, null included, compares as equal (0), so a sort
            // that mixes types will not order those items.
            if (other is IDimValue)
            {
                // The other value is wrapped as a DimValue so that the comparison runs through
                // DimValue and its unit handling.
                if (this < new DimValue((IDimValue)other))
                    return -1;

                if (this > new DimValue((IDimValue)other))
                    return 1;
            }

            // Also reached when neither less nor greater holds, such as with NaN, so NaN ties with
            // everything.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object. The value passed in
        /// is automatically converted to the <see cref="ElectricInductanceNanohenryValue"/>. In case of incompatible dimensions, an <see cref="InvalidCastException"/>
        /// is thrown.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>True if the specified object is equal to the current object, false otherwise.</returns>
        /// <exception cref="InvalidCastException">thrown if the dimension of the value is not compatible.</exception>
        public override bool Equals(object obj)
        {
            // Equality is decided by DimValue.Equals on the boxed argument, so that method's rules
            // for mixed types apply.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
		/// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the DimValue form so that it stays consistent with Equals.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Formats the value as written in the application's general preferences
        /// dialog box. This method is internally used by a variety of text-to-value
        /// subroutines.
        /// </summary>
        /// <returns>Valid string usable within the application.</returns>
        public override string ToString()
        {
            // All ToString overloads pass withValueUnitSeparator true, so the output separates the
            // number from the symbol.
            return ((DimValue)this).ToString(preventUnitConversion: true);
        }

        /// <summary>
        /// Formats the dimensional value in a specified culture-specific and dimensional format.
        /// </summary>
        /// <param name="provider">
        /// An object that supplies culture-specific format information about the current parsing and
        /// assume that texts are writter in this culture format.
        /// </param>
        /// <param name="preferences">
        /// An object that supplies dimensional format information about the current parsing and
        /// assume that texts are writter in this dimensional format. If <paramref name="preferences"/>
        /// is <see cref="T:null" />, the global dimensional unit settings in
        /// <see cref="DimUnitRepository.DefaultPreferences"/> will be used as a fallback.
        /// </param>
        /// <returns>Valid string usable within the application.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Passing null preferences falls back to the global defaults.
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
        }

        /// <summary>
        /// Formats the value as written in the application's general preferences
        /// dialog box. This method is internally used by a variety of text-to-value
        /// subroutines.
        /// </summary>
        /// <param name="format">The format pattern (not the unit!) using to format the value</param>
        /// <returns>Valid string usable within the application.</returns>
        public string ToString(string format)
        {
            // The format string applies to the number only; the unit symbol is added separately.
            return ((DimValue)this).ToString(format, preventUnitConversion: true);
        }

        /// <summary>
        /// Formats the value as written in the application's general preferences
        /// dialog box. This method is internally used by a variety of text-to-value
        /// subroutines.
        /// </summary>
        /// <param name="format">The format pattern (not the unit!) using to format the value</param>
        /// <param name="provider">
        /// An object that supplies culture-specific format information about the current parsing and
        /// assume that texts are writter in this culture format.
        /// </param>
        /// <returns>Valid string usable within the application.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
        }

        /// <summary>
        /// Formats the current dimensional value usin the format based on the specified parameters.
        /// If the format is not set is the preferences, the global dimensional unit settings
        /// in <see cref="DimUnitRepository.DefaultPreferences"/> will be used as a fallback.
        /// </summary>
        /// <param name="format">A string specifying the explicit numeric format used to dislay the value.
        /// <seealso cref="DimValue.DefaultFormat"/></param>
        /// <param name="provider">An object that supplies culture-specific formatting information or
        /// <see cref="T:null" /> to retrieve the culture-specific settings of the current thread.</param>
        /// <param name="preferences">An object that supplies dimensional format information about the current formatting and
        /// assume that values are displayed in this dimensional format. If <paramref name="preferences"/>
        /// is <see cref="T:null" />, the global dimensional unit settings in
        /// <see cref="DimUnitRepository.DefaultPreferences"/> will be used as a fallback.</param>
        /// <returns>
        /// A string representation of the value in the format specified by the format parameter
        /// and the dimensional unit specified by the unit properties contained by the <paramref name="provider" />.
        /// </returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
        }

        /// <summary>
        /// Formats a value using ordinary style like <see cref="ToString()"/> method but using an
        /// invariant culture with a dot (.) decimal separator and a general number format, e.g. 23.4 mm.
        /// Format parameters are <see cref="IDimPreferences.DefaultFormat"/> and <see cref="IDimPreferences.SeparatorToken"/>
        /// from the current <see cref="DimUnitRepository.DefaultPreferences"/>. This method is internally used
        /// for dimensional value's serialization and deserialization like in Web services.
        /// </summary>
        /// <returns>String valid for deserialization of an <see cref="DimValue"/> object.</returns>
        public string ToInvariantAsIsString()
        {
            // This invariant text is what the SerValue proxy writes and reads back, so it has to
            // stay parseable by DimValue.Parse with the invariant culture.
            return ((DimValue)this).ToInvariantAsIsString();
        }
        #endregion

        #region IConvertible for data binding, etc.
        /// <summary>
        /// Returns the <see cref="TypeCode" /> for this instance. <seealso cref="IConvertible.GetTypeCode"/>
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            // Object is returned so that Convert does not treat this value as a primitive number.
            return TypeCode.Object;
        }

        /// <summary>
        /// Not allowed cast
        /// </summary>
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not allowed cast
        /// </summary>
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not allowed cast
        /// </summary>
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not allowed cast
        /// </summary>
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not allowed cast
        /// </summary>
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not allowed cast
        /// </summary>
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not allowed cast
        /// </summary>
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not allowed cast
        /// </summary>
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not allowed cast
        /// </summary>
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not allowed cast
        /// </summary>
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the string representation of the dimensional value.
        /// </summary>
        /// <param name="provider">Culture used for formatting the numeric value.</param>
        string IConvertible.ToString(IFormatProvider provider)
        {
            // Null preferences mean the global defaults are used.
            return this.ToString(provider, null);
        }

        /// <summary>
        /// Not allowed cast
        /// </summary>
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not allowed cast
        /// </summary>
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not allowed cast
        /// </summary>
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Double casting implementation of dimensional values
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // The raw nanohenry number is returned with no unit conversion, which matches the
            // implicit double operator.
            return this.Value;
        }

        /// <summary>
        /// Casts the dimensional value to the specified type.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Known target types are checked first; each of these keeps the value and its unit
            // information.
            if (conversionType == typeof(ElectricInductanceValue))
                return (ElectricInductanceValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            // A request for the interface type gets a boxed DimValue rather than this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // Other fixed-unit value types are found through the repository by their CLR type;
            // only inductance types are built, by converting to their unit and passing the number
            // to their constructor.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit))
            {
                if (unit.Dimension == Dimension.ElectricInductance)
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }

            // Any type that is unknown or of another dimension ends up here.
            throw new NotSupportedException();
        }
        #endregion

        #region Serialization proxy
        /// <summary>
        /// The contract stores the value as text with its unit rather than a bare double, so the
        /// data keeps its unit.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                return this.ToInvariantAsIsString();
            }
            set
            {
                // Reading uses the invariant culture and global preferences, matching
                // ToInvariantAsIsString; text in any inductance unit is accepted.
                var dimValue = DimValue.Parse(value, Dimension.ElectricInductance, CultureInfo.InvariantCulture, null);
                // The parsed value is rescaled so the stored number is always in nanohenries.
                this.Value = dimValue.ConvertTo((DimUnitId)ElectricInductanceUnit.Nanohenry).Value;
            }
        }
        #endregion
    }

}
