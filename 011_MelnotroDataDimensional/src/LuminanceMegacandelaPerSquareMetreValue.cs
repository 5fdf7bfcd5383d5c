using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a LuminanceMegacandelaPerSquareMetre Value. This is a mutable value type.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(LuminanceMegacandelaPerSquareMetreValueTypeConverter))]
    public struct LuminanceMegacandelaPerSquareMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operators

        /// <summary>
        /// Automatically converts a LuminanceMegacandelaPerSquareMetre to a DimValue
        /// </summary>
        public static implicit operator DimValue(LuminanceMegacandelaPerSquareMetreValue value)
        {
            // The unit id comes from the fixed Unit property, so the DimValue always carries
            // megacandela per square metre.
            return new DimValue(value.Value, (DimUnitId)(value.Unit));
        }

        /// <summary>
        /// Automatically converts a DimValue to a LuminanceMegacandelaPerSquareMetre.
        /// The PhysicalQuantity of <paramref name="value"/> must be equal to the PhysicalQuantity of LuminanceMegacandelaPerSquareMetre otherwise an InvalidCastException is thrown.
        /// </summary>
        public static explicit operator LuminanceMegacandelaPerSquareMetreValue(DimValue value)
        {
            // Only the dimension is checked. Any luminance unit is accepted and rescaled below,
            // and any other dimension throws.
            if (value.DimUnit.Dimension != Dimension.Luminance)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Luminance));
            // Rescales into this struct's fixed unit. For example, 500 kilocandela per square
            // metre becomes 0.5.
            var convertedValue = value.ConvertTo((DimUnitId)LuminanceUnit.MegacandelaPerSquareMetre);
            return new LuminanceMegacandelaPerSquareMetreValue(convertedValue.Value);
        }

        /// <summary>
        /// Automatically converts a LuminanceMegacandelaPerSquareMetre to a LuminanceValue
        /// </summary>
        public static implicit operator LuminanceValue(LuminanceMegacandelaPerSquareMetreValue value)
        {
            // The LuminanceValue keeps megacandela per square metre, so no numeric conversion
            // happens.
            return new LuminanceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Automatically converts a LuminanceValue to a LuminanceMegacandelaPerSquareMetre.
        /// If <paramref name="value"/> Unit is not LuminanceMegacandelaPerSquareMetre  it will be automatically converted to LuminanceMegacandelaPerSquareMetre.
        /// </summary>
        public static implicit operator LuminanceMegacandelaPerSquareMetreValue(LuminanceValue value)
        {
            // The incoming value may be in any luminance unit. It must be converted before its
            // number is taken.
            var convertedValue = value.ConvertTo(LuminanceUnit.MegacandelaPerSquareMetre);
            return new LuminanceMegacandelaPerSquareMetreValue(convertedValue.Value);
        }

        /// <summary>
        /// Automatically converts the LuminanceMegacandelaPerSquareMetre value to an equivalent Double value.
        /// </summary>
        public static implicit operator double(LuminanceMegacandelaPerSquareMetreValue value)
        {
            // The unit is dropped. The double is the number of megacandela per square metre.
            return value.Value;
        }

        /// <summary>
        /// Automatically converts a Double value to an equivalent LuminanceMegacandelaPerSquareMetreValue.
        /// </summary>
        public static implicit operator LuminanceMegacandelaPerSquareMetreValue(double value)
        {
            // The double is taken as megacandela per square metre with no check.
            return new LuminanceMegacandelaPerSquareMetreValue(value);
        }

        /// <summary>
        /// Supports comparision between two LuminanceMegacandelaPerSquareMetreValue (including automatic conversion if their units are different).
        /// </summary>
        public static bool operator ==(LuminanceMegacandelaPerSquareMetreValue left, LuminanceMegacandelaPerSquareMetreValue right)
        {
            // Equality is decided by DimValue on the unit-tagged values, not by a plain double
            // comparison of Value.
            return ((DimValue)left) == ((DimValue)right);
        }

        /// <summary>
        /// Supports comparision between two LuminanceMegacandelaPerSquareMetreValue (including automatic conversion if their units are different).
        /// </summary>
        public static bool operator !=(LuminanceMegacandelaPerSquareMetreValue left, LuminanceMegacandelaPerSquareMetreValue right)
        {
            // Delegates to DimValue so that != stays the negation of ==.
            return ((DimValue)left) != ((DimValue)right);
        }

        /// <summary>
        /// Supports comparision between two LuminanceMegacandelaPerSquareMetreValue (including automatic conversion if their units are different).
        /// </summary>
        public static bool operator <(LuminanceMegacandelaPerSquareMetreValue left, LuminanceMegacandelaPerSquareMetreValue right)
        {
            // The ordering operators go through DimValue, so their behaviour with NaN follows
            // DimValue.
            return ((DimValue)left) < ((DimValue)right);
        }

        /// <summary>
        /// Supports comparision between two LuminanceMegacandelaPerSquareMetreValue (including automatic conversion if their units are different).
        /// </summary>
        public static bool operator <=(LuminanceMegacandelaPerSquareMetreValue left, LuminanceMegacandelaPerSquareMetreValue right)
        {
            // Kept on the same DimValue path as the other comparison operators.
            return ((DimValue)left) <= ((DimValue)right);
        }

        /// <summary>
        /// Supports comparision between two LuminanceMegacandelaPerSquareMetreValue (including automatic conversion if their units are different).
        /// </summary>
        public static bool operator >(LuminanceMegacandelaPerSquareMetreValue left, LuminanceMegacandelaPerSquareMetreValue right)
        {
            // Kept on the same DimValue path, and CompareTo below relies on this operator.
            return ((DimValue)left) > ((DimValue)right);
        }

        /// <summary>
        /// Supports comparision between two LuminanceMegacandelaPerSquareMetreValue (including automatic conversion if their units are different).
        /// </summary>
        public static bool operator >=(LuminanceMegacandelaPerSquareMetreValue left, LuminanceMegacandelaPerSquareMetreValue right)
        {
            // Kept on the same DimValue path as the other comparison operators.
            return ((DimValue)left) >= ((DimValue)right);
        }

        /// <summary>
        /// Negates the specified value.
        /// </summary>
        /// <param name="dv">The LuminanceMegacandelaPerSquareMetreValue</param>
        /// <returns>The result of the negation.</returns>
        public static LuminanceMegacandelaPerSquareMetreValue operator - (LuminanceMegacandelaPerSquareMetreValue dv)
        {
            // Only the sign flips. The unit is fixed.
            return new LuminanceMegacandelaPerSquareMetreValue(-dv.Value);
        }

        /// <summary>
        /// Adds two LuminanceMegacandelaPerSquareMetreValue. If both operands have different units, one will be converted to the other's unit and the result will be in the unit of the left operand; therefore please keep in mind that right is NOT the same unit as left.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the addition.</returns>
        public static LuminanceMegacandelaPerSquareMetreValue operator +(LuminanceMegacandelaPerSquareMetreValue left, LuminanceMegacandelaPerSquareMetreValue right)
        {
            // Both operands share the fixed unit. The explicit cast rechecks the dimension and
            // rescales to megacandela per square metre.
            return ((LuminanceMegacandelaPerSquareMetreValue)(((DimValue)left) + ((DimValue)right)));
        }

        /// <summary>
        /// Subtracts two LuminanceMegacandelaPerSquareMetreValue. If both operands have different units, one will be converted to the other's unit and the result will be in the unit of the left operand; therefore please keep in mind that right is NOT the same unit as left.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the subtraction.</returns>
        public static LuminanceMegacandelaPerSquareMetreValue operator -(LuminanceMegacandelaPerSquareMetreValue left, LuminanceMegacandelaPerSquareMetreValue right)
        {
            // Same path as addition, with the result cast back into this unit.
            return ((LuminanceMegacandelaPerSquareMetreValue)(((DimValue)left) - ((DimValue)right)));
        }

        /// <summary>
        /// Multiplies a LuminanceMegacandelaPerSquareMetreValue and a scalar (double).
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the multiplication.</returns>
        public static LuminanceMegacandelaPerSquareMetreValue operator *(LuminanceMegacandelaPerSquareMetreValue left, double right)
        {
            // Scaling by a bare double leaves the unit unchanged.
            return new LuminanceMegacandelaPerSquareMetreValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies a scalar (double) and a LuminanceMegacandelaPerSquareMetreValue.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the multiplication.</returns>
        public static LuminanceMegacandelaPerSquareMetreValue operator *(double left, LuminanceMegacandelaPerSquareMetreValue right)
        {
            // Mirrors the operator above so that the scalar may stand on either side.
            return new LuminanceMegacandelaPerSquareMetreValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies a LuminanceMegacandelaPerSquareMetreValue and a scalar (DimValue) resulting in a non standard DimValue of a more complex dimension.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the multiplication.</returns>
        public static DimValue operator *(LuminanceMegacandelaPerSquareMetreValue left, DimValue right)
        {
            // The product may have a different dimension, so it stays a DimValue.
            return ((DimValue)(left)) * right;
        }

        /// <summary>
        /// Divides a LuminanceMegacandelaPerSquareMetreValue and a scalar (double).
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the division.</returns>
        public static LuminanceMegacandelaPerSquareMetreValue operator /(LuminanceMegacandelaPerSquareMetreValue left, double right)
        {
            // Wrapped in this unit and cast back. Division by zero follows double rules and gives
            // an infinity or NaN.
            return ((LuminanceMegacandelaPerSquareMetreValue) new DimValue(left.Value / right, (DimUnitId)left.Unit));
        }

        /// <summary>
        /// Divides a scalar (double) and a LuminanceMegacandelaPerSquareMetreValue resulting in a non standard DimValue of a more complex dimension.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the division.</returns>
        public static DimValue operator /(double left, LuminanceMegacandelaPerSquareMetreValue right)
        {
            // The dimensionless numerator gives an inverse luminance result, which cannot become
            // this struct.
            return (new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / ((DimValue)right));
        }

        /// <summary>
        /// Divides a LuminanceMegacandelaPerSquareMetreValue and a scalar (DimValue) resulting in a non standard DimValue of a more complex dimension.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the division.</returns>
        public static DimValue operator /(LuminanceMegacandelaPerSquareMetreValue left, DimValue right)
        {
            // The dimension of the result depends on the divisor, so it is left as a DimValue.
            return ((DimValue)left) / right;
        }

        #endregion /Operators

        #region Static Methods

        /// <summary>
        /// Tries to parse the specified string in the formats {number}{whitespace}{unit} or {duration} to LuminanceMegacandelaPerSquareMetreValue using the current culture, the global unit preferences and the a predefined list of units for fast parsing.
        /// If <paramref name="s"/> has no units, the predefined units list will be used.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="dv">When this method is done, this parameter will contain the parsing result if successful.</param>
        /// <returns>
        /// True if the string was successfully parsed.
        /// </returns>
        public static bool TryParse(string s, out LuminanceMegacandelaPerSquareMetreValue dv) 
        {
            DimValue dimValue;
            // This struct's unit id is passed as the fallback for strings without a unit.
            var result = DimValue.TryParse(s, LuminanceMegacandelaPerSquareMetreUnit.Instance.Id, out dimValue);
			if (result)
			{
				// The cast can throw InvalidCastException when the parsed unit is from another
				// dimension.
				dv = (LuminanceMegacandelaPerSquareMetreValue)dimValue;
                return result;
            }
			// On failure the out value reads as zero megacandela per square metre,
			// indistinguishable from a parsed zero.
			dv = default(LuminanceMegacandelaPerSquareMetreValue);
            return result;
        }

        /// <summary>
        /// Tries to parse the specified string in the formats {number}{whitespace}{unit} or {duration} to LuminanceMegacandelaPerSquareMetreValue using the specified provider and <paramref name="preferences"/> and the a predefined list of units for fast parsing.
        /// If <paramref name="s"/> has no units, the predefined units list will be used.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">The used unit preferences.</param>
        /// <param name="dv">When this method is done, this parameter will contain the parsing result if successful.</param>
        /// <returns>
        /// True if the string was successfully parsed.
        /// </returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminanceMegacandelaPerSquareMetreValue dv) 
        {
            DimValue dimValue;
            // Same as the overload above, with caller-supplied culture and preferences.
            var result = DimValue.TryParse(s, provider, preferences, LuminanceMegacandelaPerSquareMetreUnit.Instance.Id, out dimValue);
			if (result)
            {
				// This cast may throw for a non-luminance unit, as above.
				dv = (LuminanceMegacandelaPerSquareMetreValue)dimValue;
                return result;
            }
			// On failure the out value reads as zero, so the return value must be checked.
			dv = default(LuminanceMegacandelaPerSquareMetreValue);
            return result;
        }
       
        /// <summary>
        /// Parses the specified string in the format {number} {unit} or {duration} to LuminanceMegacandelaPerSquareMetreValue using the current culture and the global unit preferences and the a predefined list of units for fast parsing. If <paramref name="s"/> has no units, the predefined units list will be used.
        /// Throws a <exception cref="UnitParseException">UnitParseException</exception>, otherwise.
        /// </summary>
        /// <param name="s">The string to parse.</param> 
        public static LuminanceMegacandelaPerSquareMetreValue Parse(string s) 
        {
            // Parse errors come from DimValue.Parse, and a wrong dimension throws from the cast.
            return (LuminanceMegacandelaPerSquareMetreValue)DimValue.Parse(s, LuminanceMegacandelaPerSquareMetreUnit.Instance.Id);   
        }

        /// <summary>
        /// Parses the specified string in the format {number} {unit} or {duration} to LuminanceMegacandelaPerSquareMetreValue using the specified provider, the specified preferences and the a predefined list of units for fast parsing. If <paramref name="s"/> has no units, the predefined units list will be used.
        /// Throws a <exception cref="UnitParseException">UnitParseException</exception>, otherwise.
        /// </summary>
        /// <param name="s">The string to parse.</param>         
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">The unit preferences, null for global preferences.</param>         
        public static LuminanceMegacandelaPerSquareMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) 
        {
            // A null preferences value is passed through unchanged.
            return (LuminanceMegacandelaPerSquareMetreValue)DimValue.Parse(s, LuminanceMegacandelaPerSquareMetreUnit.Instance.Id, provider, preferences);
        }

        #endregion Static Methods

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LuminanceMegacandelaPerSquareMetreValue"/> struct using the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
		public LuminanceMegacandelaPerSquareMetreValue(double value)
        {
            // The number is stored as is and is always read as megacandela per square metre.
            Value = value;
        } 
        
        /// <summary>
        /// Initializes a new instance of the <see cref="LuminanceMegacandelaPerSquareMetreValue"/> struct using the specified string.
        /// </summary>
        /// <param name="s">The string to instantiate from.</param>
        /// <param name="provider">The IFormatProvider that is used instantiate.</param>
        /// <param name="preferences">The unit preferences.</param>
        public LuminanceMegacandelaPerSquareMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)LuminanceUnit.MegacandelaPerSquareMetre, provider, preferences);
            // Keeps Value in the fixed unit. For example, "2000 kcd/m²" becomes 2.
            Value = dimValue.ConvertTo((DimUnitId)LuminanceUnit.MegacandelaPerSquareMetre).Value;
        }        

        #endregion /Constructors

        #region Properties

        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets or the unit of this instance.
        /// </summary>
        public LuminanceUnit Unit { get { return LuminanceUnit.MegacandelaPerSquareMetre; } }

        /// <summary>
        /// Gets the unit of this instance as DimUnitId.
        /// </summary>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }

        /// <summary>
        /// Gets the unit.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Returns a <see cref="LuminanceMegacandelaPerSquareMetreValue"/> that represents the absolute value of
        /// this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="LuminanceMegacandelaPerSquareMetreValue"/> that represents the absolute value of
        /// this instance.
        /// </returns>
        public LuminanceMegacandelaPerSquareMetreValue Abs()
        {
            // Only the magnitude changes.
            return new LuminanceMegacandelaPerSquareMetreValue(Math.Abs(Value));   
        }

        /// <summary>
        /// Returns a LuminanceValue representing this instance converted to the standard unit for the Luminance dimension.
        /// </summary>
        /// <returns>LuminanceValue representing this instance converted to the standard unit for the Luminance dimension.</returns>
        public LuminanceValue ToStandardUnit()
        {
            // The unit is fixed, so the result of this check is the same for every instance.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (LuminanceValue)this;

            // Converts to candela per square metre. For example, 1.5 megacandela per square metre
            // becomes 1500000.
            return ((LuminanceValue)DimUnitConverter.Convert(this, (DimUnitId)LuminanceUnit.CandelaPerSquareMetre));
        }

        /// <summary>
        /// Converts this instance to a value in a different unit of the same dimension.
        /// </summary>
        /// <param name="unit">The unit to convert value to.</param>
        /// <returns>A new LuminanceValue expressed in the LuminanceUnit <paramref name="unit"/>.</returns>
        public LuminanceValue ConvertTo(LuminanceUnit unit)
        {
            // The result is a general LuminanceValue in the requested unit, not this struct.
            return ((LuminanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit));
        }

        /// <summary>
        /// Determines whether this instance can be converted to a different unit of the same dimension.
        /// </summary>
        /// <param name="dimUnitId">The unit ID of the target unit.</param>
        /// <returns>A bool stating whether or not a unit is compatible.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only unit compatibility is checked, not the stored value.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Converts this instance to a value in a different unit of the same dimension.
        /// If the unit is not supported, the unit that has the Dimension, IsStandard and IsSI properties
        /// set to true will be selected.
        /// </summary>
        /// <param name="dimUnitId">The unit ID of the target unit.</param>
        /// <returns>This value expressed in the unit <paramref name="dimUnitId"/> as an IDimValue.</returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The result is an IDimValue and is not narrowed to this struct.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Automatically selects the unit for this value using the specified unit system.
        /// </summary>
        /// <param name="preferredSystem">The preferred unit system.</param>
        /// <returns>This value, no unit auto-selection supported.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed, so the preferred system is ignored.
            return this;
        }

        /// <summary>
        /// Compares this instance to a specified value and returns an indication of their relative values.
        /// If <paramref name="other"/> has another unit it is temporarly converted to this unit.
        /// </summary>
        /// <param name="other">A value to compare.</param>
        /// <returns>A signed number indicating the relative values of this instance and <paramref
        /// name="other"/>.
        /// 
        /// Return Value Description 
        /// 
        /// Less than zero This instance is less than <paramref name="other"/>.  
        /// 
        /// Zero This instance is equal to <paramref name="other"/>.  
        /// 
        /// Greater than zero This instance is greater than <paramref name="other"/>.  
        /// </returns>
        public int CompareTo(object other) 
        {
            // Null or non-IDimValue arguments compare as equal (0) rather than throwing.
            if (!(other is IDimValue))
                return 0;
            // Wrapping lets the DimValue comparison rescale a value given in another unit.
            var otherDimValue = new DimValue((IDimValue) other);
            // Uses the DimValue comparison through the implicit conversion. NaN falls through to
            // 0.
            if (this < otherDimValue)
                return -1;
            return this > otherDimValue ? 1 : 0;
        }

        /// <summary>
        /// The value is held in megacandela per square metre.
        /// </summary>
        public static readonly LuminanceMegacandelaPerSquareMetreValue Zero = new LuminanceMegacandelaPerSquareMetreValue(0);

        #endregion /Properties

        #region Object Overrides

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified value (variable size without unit).
        /// </summary>
        /// <param name="obj">An Object to compare to this instance.</param>
        /// <returns>
        /// True if this instance has the same value and unit as <paramref name="obj" />; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Delegates to DimValue, so equality matches the == operator.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance (variable size without unit).
        /// </summary>
        public override int GetHashCode()
        {
            // Hashed through the same DimValue as Equals, which keeps the two consistent.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation using the default Unit and searches for the specified format in the current culture resource (basic format: "Value (Unit)"; see 'core.resx').
        /// The current culture's NumberFormatInfo is used to format this value.
        /// </summary>
        /// <returns>
        /// The string representation of the value of this instance.
        /// </returns>
        public override string ToString()
        {
            // All formatting overloads pass the same trailing true flag to DimValue.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation using the default Unit and searches for the specified format in the given IFormatProvider resource (basic format: "Value (Unit)"; see 'core.resx').
        /// </summary>
        /// <param name="provider">A <see cref="T:System.IFormatProvider" /> that supplies culture-specific formatting information.</param>
        /// <param name="preferences">The preferences for the value string. If null, the global preferences will be used.</param>
        /// <returns>
        /// The string representation of the value of this instance as specified by provider.
        /// </returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // A null preferences value is passed on, and the global preferences then apply.
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation using the specified format and the current culture's formatting information.
        /// </summary>
        /// <param name="format">
        /// A DimFormat string.
        ///   </param>
        /// <returns>
        /// The string representation of the value of this instance as specified by format.
        /// </returns>
        public string ToString(string format)
        {
            // Uses the current culture.
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation using the specified format and the given culture-specific format information.
        /// </summary>
        /// <param name="format">
        /// A DimFormat string.
        ///   </param><param name="provider">A NumberFormatInfo that supplies culture-specific formatting information.</param>
        /// <returns>
        /// The string representation of the value of this instance as specified by format.
        /// </returns>
        public string ToString(string format, IFormatProvider provider)
        {
            // Preferences are left to DimValue's default.
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation using the specified format and the given culture-specific format information.
        /// </summary>
        /// <param name="format">
        /// A DimFormat string.
        ///   </param><param name="provider">A NumberFormatInfo that supplies culture-specific formatting information.</param>
        /// <param name="preferences">The preferences for the value string. If null, the global preferences will be used.</param>
        /// <returns>
        /// The string representation of the value of this instance as specified by format.
        /// </returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            // This is the fullest overload, and the others differ only in the arguments they omit.
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Converts the actual value as value and unit as int to a string.
        /// </summary>
        /// <returns>A string representation of the value.</returns>
        public string ToInvariantAsIsString()
        {
            // Produces the text that the serialization setter parses back with the invariant
            // culture.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        /// <inheritdoc/>
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

        /// <inheritdoc/>
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider, null);

        /// <inheritdoc/>
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc/>
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

        /// <summary>
        /// Returns the raw number in megacandela per square metre.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <summary>
        /// Only the conversions below are supported. Anything else throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The LuminanceValue result keeps megacandela per square metre.
            if (conversionType == typeof(LuminanceValue))
                return (LuminanceValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            // A DimValue is returned for the interface type.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // Registered per-unit luminance types are built through Activator and need a public
            // constructor taking one double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.Luminance)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

            // Reached for non-luminance or unregistered types.
            throw new NotSupportedException();
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Gets or sets the value as an invariant string with its unit, used for data contract serialization.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The text carries its unit, so a reader does not need this struct's unit.
            get { return ToInvariantAsIsString(); }
            // Accepts text in any luminance unit and rescales it into this struct's unit.
            set
            {
                // The invariant culture keeps the parse independent of machine settings. Text in
                // another dimension fails here.
                var dimValue = DimValue.Parse(value, Dimension.Luminance, CultureInfo.InvariantCulture, null);
                // Rescales into megacandela per square metre. For example, stored text of 250
                // kilocandela per square metre becomes 0.25.
                Value = dimValue.ConvertTo((DimUnitId)LuminanceUnit.MegacandelaPerSquareMetre).Value;
            }
        }

        #endregion /Serialization
    }
}
