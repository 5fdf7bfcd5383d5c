using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a LuminanceKilocandelaPerSquareMetre Value. This is a mutable value type.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(LuminanceKilocandelaPerSquareMetreValueTypeConverter))]
    public struct LuminanceKilocandelaPerSquareMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operators

        /// <summary>
        /// Automatically converts a LuminanceKilocandelaPerSquareMetre to a DimValue
        /// </summary>
        public static implicit operator DimValue(LuminanceKilocandelaPerSquareMetreValue value)
        {
            // The unit id comes from the fixed Unit property, so the DimValue always carries
            // kilocandela per square metre and Value is never rescaled here.
            return new DimValue(value.Value, (DimUnitId)(value.Unit));
        }

        /// <summary>
        /// Automatically converts a DimValue to a LuminanceKilocandelaPerSquareMetre.
        /// The PhysicalQuantity of <paramref name="value"/> must be equal to the PhysicalQuantity of LuminanceKilocandelaPerSquareMetre otherwise an InvalidCastException is thrown.
        /// </summary>
        public static explicit operator LuminanceKilocandelaPerSquareMetreValue(DimValue value)
        {
            // Only the dimension is checked, not the unit. Any luminance unit is accepted and
            // rescaled below, and any other dimension throws before a conversion is attempted.
            if (value.DimUnit.Dimension != Dimension.Luminance)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Luminance));
            // Rescales into this struct's fixed unit, because the constructor below takes a bare
            // number and assumes kilocandela per square metre. For example, 2 megacandela per
            // square metre arrives here as 2000.
            var convertedValue = value.ConvertTo((DimUnitId)LuminanceUnit.KilocandelaPerSquareMetre);
            return new LuminanceKilocandelaPerSquareMetreValue(convertedValue.Value);
        }

        /// <summary>
        /// Automatically converts a LuminanceKilocandelaPerSquareMetre to a LuminanceValue
        /// </summary>
        public static implicit operator LuminanceValue(LuminanceKilocandelaPerSquareMetreValue value)
        {
            // The LuminanceValue keeps this unit, so no numeric conversion happens on the way out.
            return new LuminanceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Automatically converts a LuminanceValue to a LuminanceKilocandelaPerSquareMetre.
        /// If <paramref name="value"/> Unit is not LuminanceKilocandelaPerSquareMetre  it will be automatically converted to LuminanceKilocandelaPerSquareMetre.
        /// </summary>
        public static implicit operator LuminanceKilocandelaPerSquareMetreValue(LuminanceValue value)
        {
            // The incoming LuminanceValue may be in any luminance unit. It must be converted
            // before its number is taken, or the magnitude would be read in the wrong unit.
            var convertedValue = value.ConvertTo(LuminanceUnit.KilocandelaPerSquareMetre);
            return new LuminanceKilocandelaPerSquareMetreValue(convertedValue.Value);
        }

        /// <summary>
        /// Automatically converts the LuminanceKilocandelaPerSquareMetre value to an equivalent Double value.
        /// </summary>
        public static implicit operator double(LuminanceKilocandelaPerSquareMetreValue value)
        {
            // The unit is dropped here. The double is the number of kilocandela per square metre,
            // and mixing it with doubles taken from other luminance structs compares unlike
            // magnitudes.
            return value.Value;
        }

        /// <summary>
        /// Automatically converts a Double value to an equivalent LuminanceKilocandelaPerSquareMetreValue.
        /// </summary>
        public static implicit operator LuminanceKilocandelaPerSquareMetreValue(double value)
        {
            // The double is taken as kilocandela per square metre with no check. A number meant in
            // another unit is silently read in this one.
            return new LuminanceKilocandelaPerSquareMetreValue(value);
        }

        /// <summary>
        /// Supports comparision between two LuminanceKilocandelaPerSquareMetreValue (including automatic conversion if their units are different).
        /// </summary>
        public static bool operator ==(LuminanceKilocandelaPerSquareMetreValue left, LuminanceKilocandelaPerSquareMetreValue right)
        {
            // Equality is decided by DimValue on the unit-tagged values, so the semantics of ==
            // match DimValue rather than a plain double comparison of Value.
            return ((DimValue)left) == ((DimValue)right);
        }

        /// <summary>
        /// Supports comparision between two LuminanceKilocandelaPerSquareMetreValue (including automatic conversion if their units are different).
        /// </summary>
        public static bool operator !=(LuminanceKilocandelaPerSquareMetreValue left, LuminanceKilocandelaPerSquareMetreValue right)
        {
            // Delegates to DimValue so that != stays the exact negation of the == above.
            return ((DimValue)left) != ((DimValue)right);
        }

        /// <summary>
        /// Supports comparision between two LuminanceKilocandelaPerSquareMetreValue (including automatic conversion if their units are different).
        /// </summary>
        public static bool operator <(LuminanceKilocandelaPerSquareMetreValue left, LuminanceKilocandelaPerSquareMetreValue right)
        {
            // The ordering operators all go through DimValue, so their behaviour with NaN and
            // across units is whatever DimValue defines.
            return ((DimValue)left) < ((DimValue)right);
        }

        /// <summary>
        /// Supports comparision between two LuminanceKilocandelaPerSquareMetreValue (including automatic conversion if their units are different).
        /// </summary>
        public static bool operator <=(LuminanceKilocandelaPerSquareMetreValue left, LuminanceKilocandelaPerSquareMetreValue right)
        {
            // Kept on the same DimValue path as < so that the comparison operators stay consistent
            // with one another.
            return ((DimValue)left) <= ((DimValue)right);
        }

        /// <summary>
        /// Supports comparision between two LuminanceKilocandelaPerSquareMetreValue (including automatic conversion if their units are different).
        /// </summary>
        public static bool operator >(LuminanceKilocandelaPerSquareMetreValue left, LuminanceKilocandelaPerSquareMetreValue right)
        {
            // Kept on the same DimValue path as <, and CompareTo below relies on this operator.
            return ((DimValue)left) > ((DimValue)right);
        }

        /// <summary>
        /// Supports comparision between two LuminanceKilocandelaPerSquareMetreValue (including automatic conversion if their units are different).
        /// </summary>
        public static bool operator >=(LuminanceKilocandelaPerSquareMetreValue left, LuminanceKilocandelaPerSquareMetreValue right)
        {
            // Kept on the same DimValue path as the other comparison operators.
            return ((DimValue)left) >= ((DimValue)right);
        }

        /// <summary>
        /// Negates the specified value.
        /// </summary>
        /// <param name="dv">The LuminanceKilocandelaPerSquareMetreValue</param>
        /// <returns>The result of the negation.</returns>
        public static LuminanceKilocandelaPerSquareMetreValue operator - (LuminanceKilocandelaPerSquareMetreValue dv)
        {
            // Negating only flips the sign of the number. The unit is fixed, so no conversion is
            // needed.
            return new LuminanceKilocandelaPerSquareMetreValue(-dv.Value);
        }

        /// <summary>
        /// Adds two LuminanceKilocandelaPerSquareMetreValue. If both operands have different units, one will be converted to the other's unit and the result will be in the unit of the left operand; therefore please keep in mind that right is NOT the same unit as left.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the addition.</returns>
        public static LuminanceKilocandelaPerSquareMetreValue operator +(LuminanceKilocandelaPerSquareMetreValue left, LuminanceKilocandelaPerSquareMetreValue right)
        {
            // Both operands carry the same fixed unit, so DimValue adds them directly. The
            // explicit cast back rechecks the dimension and rescales to this unit.
            return ((LuminanceKilocandelaPerSquareMetreValue)(((DimValue)left) + ((DimValue)right)));
        }

        /// <summary>
        /// Subtracts two LuminanceKilocandelaPerSquareMetreValue. If both operands have different units, one will be converted to the other's unit and the result will be in the unit of the left operand; therefore please keep in mind that right is NOT the same unit as left.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the subtraction.</returns>
        public static LuminanceKilocandelaPerSquareMetreValue operator -(LuminanceKilocandelaPerSquareMetreValue left, LuminanceKilocandelaPerSquareMetreValue right)
        {
            // Same path as addition, and the result is rescaled into kilocandela per square metre
            // by the explicit cast.
            return ((LuminanceKilocandelaPerSquareMetreValue)(((DimValue)left) - ((DimValue)right)));
        }

        /// <summary>
        /// Multiplies a LuminanceKilocandelaPerSquareMetreValue and a scalar (double).
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the multiplication.</returns>
        public static LuminanceKilocandelaPerSquareMetreValue operator *(LuminanceKilocandelaPerSquareMetreValue left, double right)
        {
            // Scaling by a bare double leaves the unit unchanged, so the product is built directly
            // without going through DimValue.
            return new LuminanceKilocandelaPerSquareMetreValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies a scalar (double) and a LuminanceKilocandelaPerSquareMetreValue.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the multiplication.</returns>
        public static LuminanceKilocandelaPerSquareMetreValue operator *(double left, LuminanceKilocandelaPerSquareMetreValue right)
        {
            // Mirrors the operator above so that the scalar may stand on either side.
            return new LuminanceKilocandelaPerSquareMetreValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies a LuminanceKilocandelaPerSquareMetreValue and a scalar (DimValue) resulting in a non standard DimValue of a more complex dimension.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the multiplication.</returns>
        public static DimValue operator *(LuminanceKilocandelaPerSquareMetreValue left, DimValue right)
        {
            // The product may have a different dimension, so it stays a general DimValue and is
            // not cast back to this struct.
            return ((DimValue)(left)) * right;
        }

        /// <summary>
        /// Divides a LuminanceKilocandelaPerSquareMetreValue and a scalar (double).
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the division.</returns>
        public static LuminanceKilocandelaPerSquareMetreValue operator /(LuminanceKilocandelaPerSquareMetreValue left, double right)
        {
            // The quotient is wrapped in a DimValue of this unit and cast back. Division by zero
            // follows double rules and yields an infinity or NaN, not an exception.
            return ((LuminanceKilocandelaPerSquareMetreValue) new DimValue(left.Value / right, (DimUnitId)left.Unit));
        }

        /// <summary>
        /// Divides a scalar (double) and a LuminanceKilocandelaPerSquareMetreValue resulting in a non standard DimValue of a more complex dimension.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the division.</returns>
        public static DimValue operator /(double left, LuminanceKilocandelaPerSquareMetreValue right)
        {
            // The scalar is tagged as dimensionless, so the quotient has the inverse luminance
            // dimension. It cannot be cast back to this struct.
            return (new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / ((DimValue)right));
        }

        /// <summary>
        /// Divides a LuminanceKilocandelaPerSquareMetreValue and a scalar (DimValue) resulting in a non standard DimValue of a more complex dimension.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>The result of the division.</returns>
        public static DimValue operator /(LuminanceKilocandelaPerSquareMetreValue left, DimValue right)
        {
            // The dimension of the result depends on the divisor, so the result is left as a
            // DimValue.
            return ((DimValue)left) / right;
        }

        #endregion /Operators

        #region Static Methods

        /// <summary>
        /// Tries to parse the specified string in the formats {number}{whitespace}{unit} or {duration} to LuminanceKilocandelaPerSquareMetreValue using the current culture, the global unit preferences and the a predefined list of units for fast parsing.
        /// If <paramref name="s"/> has no units, the predefined units list will be used.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="dv">When this method is done, this parameter will contain the parsing result if successful.</param>
        /// <returns>
        /// True if the string was successfully parsed.
        /// </returns>
        public static bool TryParse(string s, out LuminanceKilocandelaPerSquareMetreValue dv) 
        {
            // Receives the general parse result before it is narrowed to this struct.
            DimValue dimValue;
            // The unit id passed here is this struct's unit, which the summary describes as the
            // fallback for strings without a unit.
            var result = DimValue.TryParse(s, LuminanceKilocandelaPerSquareMetreUnit.Instance.Id, out dimValue);
			// The explicit cast further down runs only on success. A failed parse never reaches
			// it.
			if (result)
			{
				// The cast can still throw InvalidCastException when the parsed unit belongs to
				// another dimension, so TryParse is not guaranteed to stay free of exceptions.
				dv = (LuminanceKilocandelaPerSquareMetreValue)dimValue;
                return result;
            }
			// On failure the out value is a Value of 0 in kilocandela per square metre, which
			// cannot be told apart from a parsed zero. Callers must check the return value.
			dv = default(LuminanceKilocandelaPerSquareMetreValue);
            return result;
        }

        /// <summary>
        /// Tries to parse the specified string in the formats {number}{whitespace}{unit} or {duration} to LuminanceKilocandelaPerSquareMetreValue using the specified provider and <paramref name="preferences"/> and the a predefined list of units for fast parsing.
        /// If <paramref name="s"/> has no units, the predefined units list will be used.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">The used unit preferences.</param>
        /// <param name="dv">When this method is done, this parameter will contain the parsing result if successful.</param>
        /// <returns>
        /// True if the string was successfully parsed.
        /// </returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminanceKilocandelaPerSquareMetreValue dv) 
        {
            DimValue dimValue;
            // Same as the overload above, but with caller-supplied culture and unit preferences.
            var result = DimValue.TryParse(s, provider, preferences, LuminanceKilocandelaPerSquareMetreUnit.Instance.Id, out dimValue);
			if (result)
            {
				// This cast may throw for a parsed unit of another dimension, as in the other
				// overload.
				dv = (LuminanceKilocandelaPerSquareMetreValue)dimValue;
                return result;
            }
			// On failure the out value reads as zero, so the return value has to be checked.
			dv = default(LuminanceKilocandelaPerSquareMetreValue);
            return result;
        }
       
        /// <summary>
        /// Parses the specified string in the format {number} {unit} or {duration} to LuminanceKilocandelaPerSquareMetreValue using the current culture and the global unit preferences and the a predefined list of units for fast parsing. If <paramref name="s"/> has no units, the predefined units list will be used.
        /// Throws a <exception cref="UnitParseException">UnitParseException</exception>, otherwise.
        /// </summary>
        /// <param name="s">The string to parse.</param> 
        public static LuminanceKilocandelaPerSquareMetreValue Parse(string s) 
        {
            // Parse errors surface from DimValue.Parse, and a parsed unit of another dimension
            // throws InvalidCastException from the cast.
            return (LuminanceKilocandelaPerSquareMetreValue)DimValue.Parse(s, LuminanceKilocandelaPerSquareMetreUnit.Instance.Id);   
        }

        /// <summary>
        /// Parses the specified string in the format {number} {unit} or {duration} to LuminanceKilocandelaPerSquareMetreValue using the specified provider, the specified preferences and the a predefined list of units for fast parsing. If <paramref name="s"/> has no units, the predefined units list will be used.
        /// Throws a <exception cref="UnitParseException">UnitParseException</exception>, otherwise.
        /// </summary>
        /// <param name="s">The string to parse.</param>         
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">The unit preferences, null for global preferences.</param>         
        public static LuminanceKilocandelaPerSquareMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) 
        {
            // The same as the overload above, with an explicit provider. A null preferences value
            // is passed through unchanged.
            return (LuminanceKilocandelaPerSquareMetreValue)DimValue.Parse(s, LuminanceKilocandelaPerSquareMetreUnit.Instance.Id, provider, preferences);
        }

        #endregion Static Methods

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LuminanceKilocandelaPerSquareMetreValue"/> struct using the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
		public LuminanceKilocandelaPerSquareMetreValue(double value)
        {
            // The number is stored as is and is always read as kilocandela per square metre.
            Value = value;
        } 
        
        /// <summary>
        /// Initializes a new instance of the <see cref="LuminanceKilocandelaPerSquareMetreValue"/> struct using the specified string.
        /// </summary>
        /// <param name="s">The string to instantiate from.</param>
        /// <param name="provider">The IFormatProvider that is used instantiate.</param>
        /// <param name="preferences">The unit preferences.</param>
        public LuminanceKilocandelaPerSquareMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)LuminanceUnit.KilocandelaPerSquareMetre, provider, preferences);
            // Converting keeps Value in the fixed unit whatever luminance unit was written. For
            // example, "3 cd/m²" becomes 0.003.
            Value = dimValue.ConvertTo((DimUnitId)LuminanceUnit.KilocandelaPerSquareMetre).Value;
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
        public LuminanceUnit Unit { get { return LuminanceUnit.KilocandelaPerSquareMetre; } }

        /// <summary>
        /// Gets the unit of this instance as DimUnitId.
        /// </summary>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }

        /// <summary>
        /// Gets the unit.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Returns a <see cref="LuminanceKilocandelaPerSquareMetreValue"/> that represents the absolute value of
        /// this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="LuminanceKilocandelaPerSquareMetreValue"/> that represents the absolute value of
        /// this instance.
        /// </returns>
        public LuminanceKilocandelaPerSquareMetreValue Abs()
        {
            // The unit is fixed, so only the magnitude changes.
            return new LuminanceKilocandelaPerSquareMetreValue(Math.Abs(Value));   
        }

        /// <summary>
        /// Returns a LuminanceValue representing this instance converted to the standard unit for the Luminance dimension.
        /// </summary>
        /// <returns>LuminanceValue representing this instance converted to the standard unit for the Luminance dimension.</returns>
        public LuminanceValue ToStandardUnit()
        {
            // This struct's unit is fixed, so the result of this check is the same for every
            // instance.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (LuminanceValue)this;

            // Converts to candela per square metre. For example, 2.5 kilocandela per square metre
            // becomes 2500.
            return ((LuminanceValue)DimUnitConverter.Convert(this, (DimUnitId)LuminanceUnit.CandelaPerSquareMetre));
        }

        /// <summary>
        /// Converts this instance to a value in a different unit of the same dimension.
        /// </summary>
        /// <param name="unit">The unit to convert value to.</param>
        /// <returns>A new LuminanceValue expressed in the LuminanceUnit <paramref name="unit"/>.</returns>
        public LuminanceValue ConvertTo(LuminanceUnit unit)
        {
            // The result is a general LuminanceValue in the requested unit, not this struct. The
            // number is therefore rescaled, for example 1 becomes 1000 in candela per square
            // metre.
            return ((LuminanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit));
        }

        /// <summary>
        /// Determines whether this instance can be converted to a different unit of the same dimension.
        /// </summary>
        /// <param name="dimUnitId">The unit ID of the target unit.</param>
        /// <returns>A bool stating whether or not a unit is compatible.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only unit compatibility is checked. The stored value plays no part.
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
            // The result is an IDimValue in the target unit and is not narrowed to this struct.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Automatically selects the unit for this value using the specified unit system.
        /// </summary>
        /// <param name="preferredSystem">The preferred unit system.</param>
        /// <returns>This value, no unit auto-selection supported.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed, so the preferred system is ignored and this same value is
            // returned.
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
            // An argument that is null or not an IDimValue compares as equal (0), so sorting mixed
            // collections will not throw here.
            if (!(other is IDimValue))
                return 0;
            // Wrapping the other value lets the DimValue comparison operators rescale a value
            // given in another unit.
            var otherDimValue = new DimValue((IDimValue) other);
            // This struct converts implicitly to DimValue, so this uses the DimValue comparison.
            // Anything neither less nor greater, including NaN, falls through to 0.
            if (this < otherDimValue)
                return -1;
            return this > otherDimValue ? 1 : 0;
        }

        /// <summary>
        /// The value is held in kilocandela per square metre and built from the double constructor.
        /// </summary>
        public static readonly LuminanceKilocandelaPerSquareMetreValue Zero = new LuminanceKilocandelaPerSquareMetreValue(0);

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
            // Delegates to DimValue, so equality follows DimValue rules and matches the ==
            // operator.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance (variable size without unit).
        /// </summary>
        public override int GetHashCode()
        {
            // Hashed through the same DimValue as Equals, which keeps the two consistent for
            // dictionary and set use.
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
            // All formatting overloads pass the same trailing true flag to DimValue, so their
            // output stays alike.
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
            // A null preferences value is passed on, and the summary says the global preferences
            // then apply.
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
            // Uses the current culture, because no provider is supplied.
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
            // Preferences are left to DimValue's default for this overload.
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
            // This is the fullest overload, and the others differ from it only in the arguments
            // they omit.
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Converts the actual value as value and unit as int to a string.
        /// </summary>
        /// <returns>A string representation of the value.</returns>
        public string ToInvariantAsIsString()
        {
            // This produces the text that the serialization setter below parses back with the
            // invariant culture.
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
        /// Returns the raw number in kilocandela per square metre, with no unit rescaling.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <summary>
        /// Only the conversions listed below are supported. Anything else throws
        /// NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The LuminanceValue result keeps this struct's unit.
            if (conversionType == typeof(LuminanceValue))
                return (LuminanceValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            // A DimValue is returned for the interface type, so callers get the general value
            // rather than this struct boxed.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // Other per-unit luminance types are found through the repository. The target type
            // needs a public constructor that takes one double, or Activator throws.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.Luminance)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

            // Reached for non-luminance types and for types not registered in the repository.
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
            // The text carries its unit, so a reader does not need to know this struct's unit to
            // interpret it.
            get { return ToInvariantAsIsString(); }
            // Written so the setter accepts text in any luminance unit and rescales it into this
            // struct's unit.
            set
            {
                // The invariant culture is used so that text written on one machine parses the
                // same way on another. Text in another dimension fails here.
                var dimValue = DimValue.Parse(value, Dimension.Luminance, CultureInfo.InvariantCulture, null);
                // Rescales into kilocandela per square metre. For example, stored text of 1
                // megacandela per square metre becomes 1000.
                Value = dimValue.ConvertTo((DimUnitId)LuminanceUnit.KilocandelaPerSquareMetre).Value;
            }
        }

        #endregion /Serialization
    }
}
