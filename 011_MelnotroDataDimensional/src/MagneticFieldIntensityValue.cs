using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Dimensionalized value used to represent values in the Magnetic Field Intensity dimension.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(MagneticFieldIntensityValueTypeConverter))]
    public struct MagneticFieldIntensityValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Instance that represents the zero value.
        /// </summary>
        public static readonly MagneticFieldIntensityValue Zero = new MagneticFieldIntensityValue(0d, MagneticFieldIntensityUnit.AmperePerMetre);

        /// <summary>
        /// Implicit conversion to dimensional value pair used for serialization and when ambiguity on constructor is required.
        /// </summary>
        public static implicit operator DimValue(MagneticFieldIntensityValue value)
        {
            // The pair carries the current unit, so DimValue arithmetic and comparisons can
            // convert between units.
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        } // op_Implicit
              

        /// <summary>
        /// Explicit conversion from dimensional value pair, used for deserialization and direct external user.
        /// </summary>
        public static explicit operator MagneticFieldIntensityValue(DimValue value)
        {
            // Only the dimension is checked; any unit of Magnetic Field Intensity is kept as it
            // is, with no conversion.
            if (value.DimUnit.Dimension != Dimension.MagneticFieldIntensity)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticFieldIntensity));
            }

            // The unit part of the id maps straight onto the enum, so the enum values must match
            // the repository unit ids.
            return new MagneticFieldIntensityValue(value.Value, (MagneticFieldIntensityUnit) value.DimUnitId.UnitId);
        } // op_Explicit
              
              
        /// <summary>
        /// Compares the two dimensional values if the dimensional value is in standard representation.
        /// </summary>
        public static bool operator ==(MagneticFieldIntensityValue left, MagneticFieldIntensityValue right)
        {
            // Comparison goes through DimValue, so values in different units of the dimension are
            // compared by magnitude.
            return (DimValue)left == (DimValue)right;
        } // op_Equality
              

        /// <summary>
        /// Compares the two dimensional values if the dimensional value is in standard representation.
        /// </summary>
        public static bool operator !=(MagneticFieldIntensityValue left, MagneticFieldIntensityValue right)
        {
            return (DimValue)left != (DimValue)right;
        } // op_Inequality
              

        /// <summary>
        /// Compares the two dimensional values if the dimensional value is in standard representation.
        /// </summary>
        public static bool operator <(MagneticFieldIntensityValue left, MagneticFieldIntensityValue right)
        {
            return (DimValue)left < (DimValue)right;
        } // op_LessThan
              

        /// <summary>
        /// Compares the two dimensional values if the dimensional value is in standard representation.
        /// </summary>
        public static bool operator <=(MagneticFieldIntensityValue left, MagneticFieldIntensityValue right)
        {
            return (DimValue)left <= (DimValue)right;
        } // op_LessThan
              

        /// <summary>
        /// Compares the two dimensional values if the dimensional value is in standard representation.
        /// </summary>
        public static bool operator >(MagneticFieldIntensityValue left, MagneticFieldIntensityValue right)
        {
            return (DimValue)left > (DimValue)right;
        } // op_GreaterThan
              

        /// <summary>
        /// Compares the two dimensional values if the dimensional value is in standard representation.
        /// </summary>
        public static bool operator >=(MagneticFieldIntensityValue left, MagneticFieldIntensityValue right)
        {
            return (DimValue)left >= (DimValue)right;
        } // op_GreaterThan
              

        // -------------------------------------------------------------------------------


        /// <summary>
        /// Negation of the dimensional value. This will result in a dimensional value in the same units.
        /// </summary>
        public static MagneticFieldIntensityValue operator -(MagneticFieldIntensityValue dv)
        {
            // Negation keeps the unit of the operand.
            return new MagneticFieldIntensityValue(-dv.Value, dv.Unit);
        } // op_UnaryNegation


        // -------------------------------------------------------------------------------
        // Binary dimensional value operations


        /// <summary>
        /// Addition of two dimensional values. This will result in a dimensional value with the units of the first.
        /// </summary>
        /// <exception cref="InvalidCastException">Units must be the same dimension, otherwise an InvalidCastException will be thrown.</exception>
        public static MagneticFieldIntensityValue operator +(MagneticFieldIntensityValue left, MagneticFieldIntensityValue right)
        {
            // DimValue decides the unit of the sum; a unit of this dimension is kept by the cast
            // without conversion.
            return (MagneticFieldIntensityValue)((DimValue) left + (DimValue) right);
        } // op_Addition


        /// <summary>
        /// Subtraction of two dimensional values. This will result in a dimensional value with the units of the first operand.
        /// </summary>
        /// <exception cref="InvalidCastException">Units must be the same dimension, otherwise an InvalidCastException will be thrown.</exception>
        public static MagneticFieldIntensityValue operator -(MagneticFieldIntensityValue left, MagneticFieldIntensityValue right)
        {
            // As with addition, the unit of the result comes from DimValue and is kept by the
            // cast.
            return (MagneticFieldIntensityValue)((DimValue) left - (DimValue) right);
        } // op_Subtraction


        // -------------------------------------------------------------------------------
        // Scalar operations


        /// <summary>
        /// Multiple of a dimensional value and a scalar value. This will result in a dimensional value in the same units.
        /// </summary>
        public static MagneticFieldIntensityValue operator *(MagneticFieldIntensityValue left, double right)
        {
            // Scaling keeps the unit of the value, so 2 A/m times 3 gives 6 A/m.
            return new MagneticFieldIntensityValue(left.Value * right, left.Unit);
        } // op_Multiply


        /// <summary>
        /// Multiple of a scalar value and a dimensional value. This will result in a dimensional value in the same units.
        /// </summary>
        public static MagneticFieldIntensityValue operator *(double left, MagneticFieldIntensityValue right)
        {
            // The unit is taken from the value operand, whichever side it is on.
            return new MagneticFieldIntensityValue(left * right.Value, right.Unit);
        } // op_Multiply

        
        /// <summary>
        /// Multiplication with any other dimensional value. Results in a dimensional value with combined dimensions.
        /// </summary>
        public static DimValue operator *(MagneticFieldIntensityValue left, DimValue right)
        {
            // The product has a combined dimension, so it stays a DimValue.
            return (DimValue) left * right;
        } // op_Multiply


        /// <summary>
        /// Division by a scalar value. Results in a dimensional value in the same units.
        /// </summary>
        public static MagneticFieldIntensityValue operator /(MagneticFieldIntensityValue left, double right)
        {
            // A zero divisor follows double rules and gives infinity or NaN, in the unit of the
            // left operand.
            return (MagneticFieldIntensityValue)new DimValue(left.Value / right, (DimUnitId) left.Unit);
        } // op_Division


        /// <summary>
        /// Division by a typed dimensional value. Results in a dimensionless value.
        /// </summary>
        public static DimValue operator /(double left, MagneticFieldIntensityValue right)
        {
            // The scalar is wrapped as dimensionless so DimValue can form the inverse dimension.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        } // op_Division


        /// <summary>
        /// Division by any other dimensional value. Results in a dimensional value with combined dimensions.
        /// </summary>
        public static DimValue operator /(MagneticFieldIntensityValue left, DimValue right)
        {
            return (DimValue) left / right;
        } // op_Division


        // -------------------------------------------------------------------------------
        // Parsing


        /// <summary>
        /// Tries to parse a string into a dimensional value
        /// </summary>
        /// <param name="s">The string to parse. Format can be negative, digits with a thousands separator and a decimal separator,
        /// all in the current user culture.</param>
        /// <param name="dv">The parsed value, if success, otherwise <see cref="Zero"/>.</param>
        /// <returns>true when the parsing was successful, false otherwise.</returns>
        public static bool TryParse(string s, out MagneticFieldIntensityValue dv)
        {
            DimValue dimValue;
            // With no default unit, a bare number has no unit to fall back on; the text must name
            // a unit of this dimension.
            bool res = DimValue.TryParse(s, Dimension.MagneticFieldIntensity, out dimValue);
            // On failure the default struct is returned, whose unit is the enum value 0, which
            // need not be AmperePerMetre as in Zero.
            dv = res ? (MagneticFieldIntensityValue)dimValue : new MagneticFieldIntensityValue();
            return res;
        } // TryParse
              
       
       /// <summary>
       /// Tries to parse a string into a dimensional value
       /// </summary>
       /// <param name="s">The string to parse. Format can be negative, digits with a thousands separator and a decimal separator,
       /// all in the current user culture.</param>
       /// <param name="unit">The dimension unit to use when not specified in the parsed value.</param>
       /// <param name="dv">The parsed value, if success, otherwise <see cref="Zero"/>.</param>
       /// <returns>true when the parsing was successful, false otherwise.</returns>
       public static bool TryParse(string s, MagneticFieldIntensityUnit unit, out MagneticFieldIntensityValue dv)
       {
           DimValue dimValue;
           // The given unit is used only when the text has none; a unit in the text wins and is
           // kept.
           bool res = DimValue.TryParse(s, (DimUnitId) unit, out dimValue);
           dv = res ? (MagneticFieldIntensityValue)dimValue : new MagneticFieldIntensityValue();
           return res;
       } // TryParse
        

        /// <summary>
        /// Tries to parse a string into a dimensional value
        /// </summary>
        /// <param name="s">The string to parse. Format can be negative, digits with a thousands separator and a decimal separator.</param>
        /// <param name="provider">The provider to use. The culture for numerical info.</param>
        /// <param name="preferences">The symbol provider to use.</param>
        /// <param name="dv">The parsed value, if success, otherwise <see cref="Zero"/>.</param>
        /// <returns>true when the parsing was successful, false otherwise.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticFieldIntensityValue dv)
        {
            DimValue dimValue;
            // Same as the first overload, but with the caller's culture and symbol preferences.
            bool res = DimValue.TryParse(s, provider, preferences, Dimension.MagneticFieldIntensity, out dimValue);
            dv = res ? (MagneticFieldIntensityValue) dimValue : new MagneticFieldIntensityValue();
            return res;
        } // TryParse


        /// <summary>
        /// Tries to parse a string into a dimensional value
        /// </summary>
        /// <param name="s">The string to parse. Format can be negative, digits with a thousands separator and a decimal separator.</param>
        /// <param name="provider">The provider to use. The culture for numerical info.</param>
        /// <param name="preferences">The symbol provider to use.</param>
        /// <param name="unit">The dimension unit to use when not specified in the parsed value.</param>
        /// <param name="dv">The parsed value, if success, otherwise <see cref="Zero"/>.</param>
        /// <returns>true when the parsing was successful, false otherwise.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, MagneticFieldIntensityUnit unit, out MagneticFieldIntensityValue dv)
        {
            DimValue dimValue;
            // Default unit, culture and preferences are all taken from the caller.
            bool res = DimValue.TryParse(s, provider, preferences, (DimUnitId) unit, out dimValue);
            dv = res ? (MagneticFieldIntensityValue) dimValue : new MagneticFieldIntensityValue();
            return res;
        } // TryParse


        /// <summary>
        /// Parses a string into a dimensional value or throws a FormatException.
        /// </summary>
        /// <param name="s">The string to parse. Format can be negative, digits with a thousands separator and a decimal separator,
        /// all in the current user culture.</param>
        /// <returns>The parsed dimensional value.</returns>
        /// <exception cref="FormatException">If the string cannot be parsed.</exception>
        public static MagneticFieldIntensityValue Parse(string s)
        {
            // A text in another dimension parses, then the cast throws InvalidCastException
            // instead of FormatException.
            return (MagneticFieldIntensityValue) DimValue.Parse(s, Dimension.MagneticFieldIntensity);
        } // Parse
              
       
       /// <summary>
       /// Parses a string into a dimensional value or throws a FormatException.
       /// </summary>
       /// <param name="s">The string to parse. Format can be negative, digits with a thousands separator and a decimal separator,
       /// all in the current user culture.</param>
       /// <param name="unit">The dimension unit to use when not specified in the parsed value.</param>
       /// <returns>The parsed dimensional value.</returns>
       /// <exception cref="FormatException">If the string cannot be parsed.</exception>
       public static MagneticFieldIntensityValue Parse(string s, MagneticFieldIntensityUnit unit)
       {
           // The given unit is the fallback for a bare number, so "5" becomes 5 in that unit.
           return (MagneticFieldIntensityValue) DimValue.Parse(s, (DimUnitId) unit);
       } // Parse


        /// <summary>
        /// Parses a string into a dimensional value or throws a FormatException.
        /// </summary>
        /// <param name="s">The string to parse. Format can be negative, digits with a thousands separator and a decimal separator.</param>
        /// <param name="provider">The provider to use. The culture for numerical info.</param>
        /// <param name="preferences">The symbol provider to use.</param>
        /// <returns>The parsed dimensional value.</returns>
        /// <exception cref="FormatException">If the string cannot be parsed.</exception>
        public static MagneticFieldIntensityValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Preferences may be null; the text must still name a unit, since no default is given.
            return (MagneticFieldIntensityValue) DimValue.Parse(s, Dimension.MagneticFieldIntensity, provider, preferences);
        } // Parse


        /// <summary>
        /// Parses a string into a dimensional value or throws a FormatException.
        /// </summary>
        /// <param name="s">The string to parse. Format can be negative, digits with a thousands separator and a decimal separator.</param>
        /// <param name="unit">The dimension unit to use when not specified in the parsed value.</param>
        /// <param name="provider">The provider to use. The culture for numerical info.</param>
        /// <param name="preferences">The symbol provider to use.</param>
        /// <returns>The parsed dimensional value.</returns>
        /// <exception cref="FormatException">If the string cannot be parsed.</exception>
        public static MagneticFieldIntensityValue Parse(string s, MagneticFieldIntensityUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The unit argument comes first here, before the provider, unlike the TryParse
            // overload.
            return (MagneticFieldIntensityValue) DimValue.Parse(s, (DimUnitId) unit, provider, preferences);
        } // Parse


        /// <summary>
        /// Initializes a new instance
        /// </summary>
        /// <param name="value">The numeric value, expressed in the given unit.</param>
        /// <param name="unit">The dimensional unit symbol.</param>
        public MagneticFieldIntensityValue(double value, MagneticFieldIntensityUnit unit)
        {
            // No check is made that the unit belongs to a known id; later lookups by unit id
            // depend on it.
            Value = value;
            Unit = unit;
        } // .ctor
              

        /// <summary>
        /// Initializes a new instance
        /// </summary>
        /// <param name="s">The string to parse. Format can be negative, digits with a thousands separator and a decimal separator.</param>
        /// <param name="provider">The provider to use. The culture for numerical info.</param>
        /// <param name="preferences">The symbol provider to use.</param>
        /// <exception cref="FormatException">If the string cannot be parsed.</exception>
        [SuppressMessage("ReSharper", "ConvertToAutoPropertyWhenPossible", Justification = "Because Value is auto property for a reason")]
        public MagneticFieldIntensityValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The parsed unit is kept as written, so "5 kA/m" stays in that unit rather than being
            // normalised.
            DimValue parsed = DimValue.Parse(s, Dimension.MagneticFieldIntensity, provider, preferences);
            Value = parsed.Value;
            // The enum must share values with the repository unit ids for this cast to hold.
            Unit = (MagneticFieldIntensityUnit) parsed.DimUnitId.UnitId;
        } // .ctor


        /// <summary>
        /// Numeric part of the dimensional value.
        /// </summary>
		public double Value { get; set; }

        /// <summary>
        /// Unit part of the dimensional value.
        /// </summary>
        public MagneticFieldIntensityUnit Unit { get; set; }


        /// <summary>
        /// Returns the dimensional unit id.
        /// </summary>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId) Unit; } }


        /// <summary>
        /// Returns the dimensional unit object.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId) Unit]; } }


        /// <summary>
        /// Gets the absolute value of a value contained in an object implementing IDimValue.
        /// </summary>
        /// <remarks>The absolute value, or unsigned magnitude, of a value.</remarks>
        public MagneticFieldIntensityValue Abs()
        {
            // Only the sign changes; the unit stays.
            return new MagneticFieldIntensityValue(Math.Abs(Value), Unit);
        } // Abs


        /// <summary>
        /// Gets the same value in the Standard unit
        /// </summary>
        /// <returns>This instance if it's in Standard unit, a new instance in the Standard unit otherwise.</returns>
        public MagneticFieldIntensityValue ToStandardUnit()
        {
            // In the standard unit the same instance is returned with no rounding from a
            // conversion.
            if (((IDimValue) this).DimUnit.IsStandard)
            {
                return this;
            }
            // AmperePerMetre is the standard unit used for this dimension.
            return (MagneticFieldIntensityValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) MagneticFieldIntensityUnit.AmperePerMetre);
        }


        /// <summary>
        /// Converts the current dimension value to another given dimension value
        /// </summary>
        /// <remarks>
        /// DimValue.ConvertTo converts the current dimension value to another given dimension value in typed representation.
        /// </remarks>
        /// <param name="unit">Unit to convert to.</param>
        /// <returns>Converted dimension value.</returns>
        public MagneticFieldIntensityValue ConvertTo(MagneticFieldIntensityUnit unit)
        {
            // Conversion always returns a new value in the requested unit, even if it is the
            // current one.
            return (MagneticFieldIntensityValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) unit);
        } // ConvertTo


        /// <summary>
        /// Returns true if the dimensional value can be converted to another dimensional unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The check runs from the current unit of this instance.
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        } // CanConvertTo
              

        /// <summary>
        /// Explicit implementation of the interface IDimValue for code reuse on common operations.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The converted value is returned untyped, as a DimValue.
            return DimUnitConverter.Convert((DimValue) this, dimUnitId);
        } // Convert
              

        /// <summary>
        /// Explicit implementation of the interface IDimValue for code reuse on common operations.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Unit choice is left to DimUnitConverter with the preferred unit system, so the
            // result may be in another unit.
            return DimUnitConverter.AutoSelectUnit((DimValue) this, preferredSystem);
        } // AutoSelectUnit
              

        /// <summary>
        /// Implementation of the IComparable interface. Allows for comparing one DimensionalValue to another.
        /// </summary>
        [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator", Justification = "That's what the specification says.")]
        public int CompareTo(object other)
        {
            // Non-dimensional objects, including null, compare as equal rather than throwing.
            if (!(other is IDimValue))
            {
                return 0;
            }
            var thisValue = this;
            // The other value is wrapped so comparisons in different units work by magnitude.
            var otherValue = new DimValue((IDimValue) other);
            // ReSharper disable once ImpureMethodCallOnReadonlyValueField
            if ((DimValue) thisValue < otherValue)
            {
                return -1;
            }
            // ReSharper disable once ImpureMethodCallOnReadonlyValueField
            if ((DimValue) thisValue > otherValue)
            {
                return 1;
            }
            // Values neither less nor greater, including NaN, compare as equal.
            return 0;
        } // CompareTo


        /// <summary>
        /// Determines whether the given object is equal to this dimensional value.
        /// </summary>
        [SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
        public override bool Equals(object obj)
        {
            // Equality is delegated to DimValue so it agrees with ==.
            return ((DimValue) this).Equals(obj);
        } // Equals


        /// <summary>
        /// Computes the hash code of the dimensional value using the dimensional value's native unit.
        /// </summary>
        [SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue as Equals, keeping them consistent.
            return ((DimValue) this).GetHashCode();
        } // GetHashCode


        /// <summary>
        /// Converts the dimensional value to a string representation.
        /// </summary>
        /// <remarks>
        /// The dimensional value is converted using the standard number format, including the user units suffix.
        /// This is using the same as '{0:n}'.
        /// </remarks>
        [SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
        public override string ToString()
        {
            // This type passes false, or the default, to DimValue formatting, unlike the
            // fixed-unit types, which pass true.
            return ((DimValue) this).ToString();
        } // ToString


        /// <summary>
        /// Converts the dimensional value to a string representation given context.
        /// </summary>
        /// <remarks>
        /// The dimensional value is converted using the standard number format, including the user units suffix.
        /// This is using the same as '{0:n}'.
        /// </remarks>
        /// <param name="provider">The culture info. If null, the current culture specific info is used.</param>
        /// <param name="preferences">The preferences that define how the dimensional types shall be formatted.</param>
        /// <returns>A culture-formatted human readable string representation of the value.</returns>
		[SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Provider null means the current culture; preferences null falls to the DimValue
            // defaults.
            return ((DimValue) this).ToString(provider, preferences, false);
        } // ToString


        /// <summary>
        /// Converts the dimensional value to a string representation.
        /// </summary>
        /// <remarks>
        /// This is using the same as '{0:n}'.
        /// </remarks>
        /// <param name="format">Format string, "n" for only value.</param>
        /// <returns>A culture-formatted human readable string representation of the value.</returns>
        public string ToString(string format)
        {
            // The false flag matches the other overloads of this type.
            return ((DimValue) this).ToString(format, false);
        } // ToString


        /// <summary>
        /// Converts the dimensional value to a string representation.
        /// </summary>
        /// <remarks>
        /// This is using the same as '{0:n}'.
        /// </remarks>
        /// <param name="format">Format string, "n" for only value.</param>
        /// <param name="provider">The culture info. If null, the current culture specific info is used.</param>
        /// <returns>A culture-formatted human readable string representation of the value.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            // This overload uses the DimValue default for the flag the others pass as false.
            return ((DimValue) this).ToString(format, provider);
        } // ToString


        /// <summary>
        /// Converts the dimensional value to a string representation.
        /// </summary>
        /// <remarks>
        /// This is using the same as '{0:n}'.
        /// </remarks>
        /// <param name="format">Format string, "n" for only value.</param>
        /// <param name="provider">The culture info. If null, the current culture specific info is used.</param>
        /// <param name="preferences">The preferences that define how the dimensional types shall be formatted.</param>
        /// <returns>A culture-formatted human readable string representation of the value.</returns>
		[SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            // All inputs are passed on with the false flag.
            return ((DimValue) this).ToString(format, provider, preferences, false);
        } // ToString


        /// <summary>
        /// Converts the dimensional value to a string representation for easy eg persistence, without culture info, sane custom value and unit format 'n'.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            // This text is the serialized form and must stay parseable by the SerValue setter with
            // the invariant culture.
            return ((DimValue) this).ToInvariantAsIsString();
        } // ToInvariantAsIsString


        /// <summary>
        /// Returns the application type code used in IConvertible portions.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            // Object is returned because no primitive type code matches a value with a unit.
            return TypeCode.Object;
        } // GetTypeCode


        /// <summary>IConvertible implementation.</summary>
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        } // ToBoolean


        /// <summary>IConvertible implementation.</summary>
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        } // ToByte


        /// <summary>IConvertible implementation.</summary>
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        } // ToChar


        /// <summary>IConvertible implementation.</summary>
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        } // ToDateTime


        /// <summary>IConvertible implementation.</summary>
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        } // ToDecimal


        /// <summary>IConvertible implementation.</summary>
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        } // ToShort


        /// <summary>IConvertible implementation.</summary>
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        } // ToInt


        /// <summary>IConvertible implementation.</summary>
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        } // ToInt64


        /// <summary>IConvertible implementation.</summary>
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        } // ToSbyte


        /// <summary>IConvertible implementation.</summary>
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        } // ToSingle


        /// <summary>IConvertible implementation.</summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
            // The IConvertible text uses the culture-aware overload with no preferences.
            return ToString(provider);
        } // ToString


        /// <summary>IConvertible implementation.</summary>
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        } // ToShortUnsigned


        /// <summary>IConvertible implementation.</summary>
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        } // ToIntUnsigned


        /// <summary>IConvertible implementation.</summary>
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        } // ToInt64Unsigned


        /// <summary>IConvertible implementation.</summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // The number alone has no fixed unit here, so conversion to double throws.
            throw new NotSupportedException();
        } // ToDouble


        /// <summary>IConvertible implementation.</summary>
        [SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
        [SuppressMessage("ReSharper", "NotResolvedInText")]
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Asking for this same type returns a copy of the value with its unit.
            if (conversionType == typeof (MagneticFieldIntensityValue)) return this;
            if (conversionType == typeof (double)) return ((IConvertible) this).ToDouble(provider);

            if (conversionType == typeof (DimValue)) return (DimValue) this;
            // IDimValue requests get a DimValue, so the unit is kept in the result.
            if (conversionType == typeof (IDimValue)) return (DimValue) this;

            IDimUnit dimUnit;
            // Only typed value structs registered for this same dimension are built; any other
            // type ends in NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.MagneticFieldIntensity)
            {
                // The target type must have a constructor that takes one double, since only the
                // converted number is passed.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue) this, dimUnit.Id).Value);
            }

            throw new NotSupportedException();
        } // ToType


        /// <summary>
        /// The data contract stores the value as invariant text with its unit, so the stored form
        /// does not depend on the reader's culture.
        /// </summary>
        [DataMember(Name = "Value")] private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Parsing uses InvariantCulture to match the getter, and the unit in the text is
                // required, since no default is given.
                var parsed = DimValue.Parse(value, Dimension.MagneticFieldIntensity, CultureInfo.InvariantCulture);
                // The unit is restored as written, so a stored value in kA/m reads back in kA/m
                // without conversion.
                Unit = (MagneticFieldIntensityUnit) parsed.DimUnitId.UnitId;
                Value = parsed.Value;
            } // setter
        } // SerValue
    } // MagneticFieldIntensityValue
} // Melnotro.Data.Dimensional
