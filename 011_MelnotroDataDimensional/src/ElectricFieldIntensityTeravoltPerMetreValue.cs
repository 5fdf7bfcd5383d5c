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
    /// Dimensionalized value used to represent values in the Electric Field Intensity dimension.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricFieldIntensityTeravoltPerMetreValueTypeConverter))]
    public struct ElectricFieldIntensityTeravoltPerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Instance that represents the zero value.
        /// </summary>
        public static readonly ElectricFieldIntensityTeravoltPerMetreValue Zero = new ElectricFieldIntensityTeravoltPerMetreValue(0d);

        /// <summary>
        /// Implicit conversion to dimensional value pair used for serialization and when ambiguity on constructor is required.
        /// </summary>
        public static implicit operator DimValue(ElectricFieldIntensityTeravoltPerMetreValue value)
        {
            // The unit is fixed to TeravoltPerMetre, so the pair always carries that unit id;
            // DimValue arithmetic and comparison then work from this pair.
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        } // op_Implicit
              

        /// <summary>
        /// Explicit conversion from dimensional value pair, used for deserialization and direct external user.
        /// </summary>
        public static explicit operator ElectricFieldIntensityTeravoltPerMetreValue(DimValue value)
        {
            // Only the dimension is checked here, not the unit, because any unit of Electric Field
            // Intensity can be converted below; a value of another dimension fails with
            // InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.ElectricFieldIntensity)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricFieldIntensity));
            }

            // The incoming value is converted into TeravoltPerMetre before wrapping, since this
            // struct stores no unit and would otherwise misread a value given in, say, volt per
            // metre.
            return new ElectricFieldIntensityTeravoltPerMetreValue(value.ConvertTo((DimUnitId) ElectricFieldIntensityUnit.TeravoltPerMetre).Value);
        } // op_Explicit
              

        /// <summary>
        /// Konversion operator for the non generic dimensional value
        /// </summary>
        public static implicit operator ElectricFieldIntensityValue(ElectricFieldIntensityTeravoltPerMetreValue value)
        {
            // The generic value keeps the TeravoltPerMetre unit, so no numeric conversion happens
            // on this path.
            return new ElectricFieldIntensityValue(value.Value, value.Unit);
        } // op_Implicit


        /// <summary>
        /// Konversion operator for the non generic dimensional value
        /// </summary>
        public static implicit operator ElectricFieldIntensityTeravoltPerMetreValue(ElectricFieldIntensityValue value)
        {
            // A generic value may be in any unit of the dimension, so it is converted first; the
            // numeric part alone would be wrong unless the source unit was already
            // TeravoltPerMetre.
            return new ElectricFieldIntensityTeravoltPerMetreValue(value.ConvertTo(ElectricFieldIntensityUnit.TeravoltPerMetre).Value);
        } // op_Implicit
               

        /// <summary>
        /// Implicit conversion back to a double value, for subsequent calculations using the fields and properties.
        /// You will want to work typed really rarely, as e.g. as double is way more efficient to work with, no transformation overhead.
        /// When performing calculations, you should first compute the values with the 'double' part and wrap the result in the typed dimensional value.
        /// </summary>
        public static implicit operator double(ElectricFieldIntensityTeravoltPerMetreValue value)
        {
            // The plain number is in TeravoltPerMetre; passing it where another unit is expected
            // gives a result off by the ratio of the two units.
            return value.Value;
        } // op_Implicit
              

        /// <summary>
        /// Implicit conversion back from a double value, this will then have the TeravoltPerMetre unit.
        /// </summary>
        public static implicit operator ElectricFieldIntensityTeravoltPerMetreValue(double value)
        {
            // The number is taken to be in TeravoltPerMetre without any check, so a value meant in
            // another unit is silently read in this one.
            return new ElectricFieldIntensityTeravoltPerMetreValue(value);
        } // op_Implicit
               

        /// <summary>
        /// Compares the two dimensional values if the dimensional value is in standard representation.
        /// </summary>
        public static bool operator ==(ElectricFieldIntensityTeravoltPerMetreValue left, ElectricFieldIntensityTeravoltPerMetreValue right)
        {
            // Equality goes through DimValue so that the rule stays the same as for every other
            // dimensional value.
            return (DimValue)left == (DimValue)right;
        } // op_Equality
              

        /// <summary>
        /// Compares the two dimensional values if the dimensional value is in standard representation.
        /// </summary>
        public static bool operator !=(ElectricFieldIntensityTeravoltPerMetreValue left, ElectricFieldIntensityTeravoltPerMetreValue right)
        {
            return (DimValue)left != (DimValue)right;
        } // op_Inequality
              

        /// <summary>
        /// Compares the two dimensional values if the dimensional value is in standard representation.
        /// </summary>
        public static bool operator <(ElectricFieldIntensityTeravoltPerMetreValue left, ElectricFieldIntensityTeravoltPerMetreValue right)
        {
            return (DimValue)left < (DimValue)right;
        } // op_LessThan
              

        /// <summary>
        /// Compares the two dimensional values if the dimensional value is in standard representation.
        /// </summary>
        public static bool operator <=(ElectricFieldIntensityTeravoltPerMetreValue left, ElectricFieldIntensityTeravoltPerMetreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        } // op_LessThan
              

        /// <summary>
        /// Compares the two dimensional values if the dimensional value is in standard representation.
        /// </summary>
        public static bool operator >(ElectricFieldIntensityTeravoltPerMetreValue left, ElectricFieldIntensityTeravoltPerMetreValue right)
        {
            return (DimValue)left > (DimValue)right;
        } // op_GreaterThan
              

        /// <summary>
        /// Compares the two dimensional values if the dimensional value is in standard representation.
        /// </summary>
        public static bool operator >=(ElectricFieldIntensityTeravoltPerMetreValue left, ElectricFieldIntensityTeravoltPerMetreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        } // op_GreaterThan
              

        // -------------------------------------------------------------------------------


        /// <summary>
        /// Negation of the dimensional value. This will result in a dimensional value in the same units.
        /// </summary>
        public static ElectricFieldIntensityTeravoltPerMetreValue operator -(ElectricFieldIntensityTeravoltPerMetreValue dv)
        {
            // Negation keeps the unit, since the unit is fixed for this type.
            return new ElectricFieldIntensityTeravoltPerMetreValue(-dv.Value);
        } // op_UnaryNegation


        // -------------------------------------------------------------------------------
        // Binary dimensional value operations


        /// <summary>
        /// Addition of two dimensional values. This will result in a dimensional value with the units of the first.
        /// </summary>
        /// <exception cref="InvalidCastException">Units must be the same dimension, otherwise an InvalidCastException will be thrown.</exception>
        public static ElectricFieldIntensityTeravoltPerMetreValue operator +(ElectricFieldIntensityTeravoltPerMetreValue left, ElectricFieldIntensityTeravoltPerMetreValue right)
        {
            // DimValue addition may return its result in another unit of the dimension; the
            // explicit cast converts it back to TeravoltPerMetre.
            return (ElectricFieldIntensityTeravoltPerMetreValue)((DimValue) left + (DimValue) right);
        } // op_Addition


        /// <summary>
        /// Subtraction of two dimensional values. This will result in a dimensional value with the units of the first operand.
        /// </summary>
        /// <exception cref="InvalidCastException">Units must be the same dimension, otherwise an InvalidCastException will be thrown.</exception>
        public static ElectricFieldIntensityTeravoltPerMetreValue operator -(ElectricFieldIntensityTeravoltPerMetreValue left, ElectricFieldIntensityTeravoltPerMetreValue right)
        {
            // As with addition, the cast brings the DimValue result back into TeravoltPerMetre.
            return (ElectricFieldIntensityTeravoltPerMetreValue)((DimValue) left - (DimValue) right);
        } // op_Subtraction


        // -------------------------------------------------------------------------------
        // Scalar operations


        /// <summary>
        /// Multiple of a dimensional value and a scalar value. This will result in a dimensional value in the same units.
        /// </summary>
        public static ElectricFieldIntensityTeravoltPerMetreValue operator *(ElectricFieldIntensityTeravoltPerMetreValue left, double right)
        {
            // Scaling a number never changes its unit, so no conversion is needed.
            return new ElectricFieldIntensityTeravoltPerMetreValue(left.Value * right);
        } // op_Multiply


        /// <summary>
        /// Multiple of a scalar value and a dimensional value. This will result in a dimensional value in the same units.
        /// </summary>
        public static ElectricFieldIntensityTeravoltPerMetreValue operator *(double left, ElectricFieldIntensityTeravoltPerMetreValue right)
        {
            return new ElectricFieldIntensityTeravoltPerMetreValue(left * right.Value);
        } // op_Multiply

        
        /// <summary>
        /// Multiplication with any other dimensional value. Results in a dimensional value with combined dimensions.
        /// </summary>
        public static DimValue operator *(ElectricFieldIntensityTeravoltPerMetreValue left, DimValue right)
        {
            // The product has a combined dimension that no typed struct here can hold, so the
            // result stays a DimValue.
            return (DimValue) left * right;
        } // op_Multiply


        /// <summary>
        /// Division by a scalar value. Results in a dimensional value in the same units.
        /// </summary>
        public static ElectricFieldIntensityTeravoltPerMetreValue operator /(ElectricFieldIntensityTeravoltPerMetreValue left, double right)
        {
            // Division goes through DimValue and the explicit cast, so a zero divisor follows
            // double rules and gives infinity or NaN rather than throwing.
            return (ElectricFieldIntensityTeravoltPerMetreValue)new DimValue(left.Value / right, (DimUnitId) left.Unit);
        } // op_Division


        /// <summary>
        /// Division by a typed dimensional value. Results in a dimensionless value.
        /// </summary>
        public static DimValue operator /(double left, ElectricFieldIntensityTeravoltPerMetreValue right)
        {
            // The scalar is wrapped as a dimensionless value so DimValue can form the inverse
            // dimension; for example 1 divided by 2 TV/m is 0.5 per TV/m.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        } // op_Division


        /// <summary>
        /// Division by any other dimensional value. Results in a dimensional value with combined dimensions.
        /// </summary>
        public static DimValue operator /(ElectricFieldIntensityTeravoltPerMetreValue left, DimValue right)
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
        public static bool TryParse(string s, out ElectricFieldIntensityTeravoltPerMetreValue dv)
        {
            DimValue dimValue;
            // TeravoltPerMetre is passed as the unit to assume when the text has none, so "3"
            // parses as 3 TV/m.
            bool res = DimValue.TryParse(s, ElectricFieldIntensityTeravoltPerMetreUnit.Instance.Id, out dimValue);
            // On failure the default struct is returned, which equals Zero because the unit is
            // fixed and the value is 0.
            dv = res ? (ElectricFieldIntensityTeravoltPerMetreValue)dimValue : new ElectricFieldIntensityTeravoltPerMetreValue();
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
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricFieldIntensityTeravoltPerMetreValue dv)
        {
            DimValue dimValue;
            // Same rule as the overload above, but with the culture and symbol preferences the
            // caller gives.
            bool res = DimValue.TryParse(s, provider, preferences, ElectricFieldIntensityTeravoltPerMetreUnit.Instance.Id, out dimValue);
            dv = res ? (ElectricFieldIntensityTeravoltPerMetreValue) dimValue : new ElectricFieldIntensityTeravoltPerMetreValue();
            return res;
        } // TryParse


        /// <summary>
        /// Parses a string into a dimensional value or throws a FormatException.
        /// </summary>
        /// <param name="s">The string to parse. Format can be negative, digits with a thousands separator and a decimal separator,
        /// all in the current user culture.</param>
        /// <returns>The parsed dimensional value.</returns>
        /// <exception cref="FormatException">If the string cannot be parsed.</exception>
        public static ElectricFieldIntensityTeravoltPerMetreValue Parse(string s)
        {
            // A text in another unit of this dimension is converted by the cast; a text in another
            // dimension makes the cast throw InvalidCastException, not FormatException.
            return (ElectricFieldIntensityTeravoltPerMetreValue) DimValue.Parse(s, ElectricFieldIntensityTeravoltPerMetreUnit.Instance.Id);
        } // Parse
              

        /// <summary>
        /// Parses a string into a dimensional value or throws a FormatException.
        /// </summary>
        /// <param name="s">The string to parse. Format can be negative, digits with a thousands separator and a decimal separator.</param>
        /// <param name="provider">The provider to use. The culture for numerical info.</param>
        /// <param name="preferences">The symbol provider to use.</param>
        /// <returns>The parsed dimensional value.</returns>
        /// <exception cref="FormatException">If the string cannot be parsed.</exception>
        public static ElectricFieldIntensityTeravoltPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Preferences may be null; the unit to assume is still TeravoltPerMetre.
            return (ElectricFieldIntensityTeravoltPerMetreValue) DimValue.Parse(s, ElectricFieldIntensityTeravoltPerMetreUnit.Instance.Id, provider, preferences);
        } // Parse
              

        /// <summary>
        /// Initializes a new instance
        /// </summary>
        /// <param name="value">The numeric value in TeravoltPerMetre.</param>
        public ElectricFieldIntensityTeravoltPerMetreValue(double value)
        {
            Value = value;
        } // .ctor
              

        /// <summary>
        /// Initializes a new instance
        /// </summary>
        /// <param name="s">The string to parse. Format can be negative, digits with a thousands separator and a decimal separator.</param>
        /// <param name="provider">The provider to use. The culture for numerical info.</param>
        /// <param name="preferences">The symbol provider to use.</param>
        /// <exception cref="FormatException">If the string cannot be parsed.</exception>
        [SuppressMessage("ReSharper", "ConvertToAutoPropertyWhenPossible", Justification = "Because Value is auto property for a reason")]
        public ElectricFieldIntensityTeravoltPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue parsed = DimValue.Parse(s, (DimUnitId)ElectricFieldIntensityUnit.TeravoltPerMetre, provider, preferences);
            // The parsed value may be in any unit of the dimension and is normalised to
            // TeravoltPerMetre before storing.
            Value = parsed.ConvertTo((DimUnitId) ElectricFieldIntensityUnit.TeravoltPerMetre).Value;
        } // .ctor


        /// <summary>
        /// Numeric part of the dimensional value.
        /// </summary>
		public double Value { get; set; }

        /// <summary>
        /// Unit part of the dimensional value.
        /// </summary>
        public ElectricFieldIntensityUnit Unit { get { return ElectricFieldIntensityUnit.TeravoltPerMetre; } }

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
        public ElectricFieldIntensityTeravoltPerMetreValue Abs()
        {
            // The unit is fixed, so only the sign of the number changes.
            return new ElectricFieldIntensityTeravoltPerMetreValue(Math.Abs(Value));
        } // Abs


        /// <summary>
        /// Gets the same value in the Standard unit
        /// </summary>
        /// <returns>This instance if it's in Standard unit, a new instance in the Standard unit otherwise.</returns>
        public ElectricFieldIntensityValue ToStandardUnit()
        {
            // TeravoltPerMetre is not expected to be the standard unit, so in practice the
            // conversion below runs; the check keeps the shape of the other value types.
            if (((IDimValue) this).DimUnit.IsStandard)
            {
                return (ElectricFieldIntensityValue) this;
            }
            // The standard unit of this dimension is VoltPerMetre, so the result is 1e12 times
            // larger; 2 TV/m becomes 2e12 V/m.
            return (ElectricFieldIntensityValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) ElectricFieldIntensityUnit.VoltPerMetre);
        }


        /// <summary>
        /// Converts the current dimension value to another given dimension value
        /// </summary>
        /// <remarks>
        /// DimValue.ConvertTo converts the current dimension value to another given dimension value in typed representation.
        /// </remarks>
        /// <param name="unit">Unit to convert to.</param>
        /// <returns>Converted dimension value.</returns>
        public ElectricFieldIntensityValue ConvertTo(ElectricFieldIntensityUnit unit)
        {
            // The result is the generic type because the target unit need not be TeravoltPerMetre.
            return (ElectricFieldIntensityValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) unit);
        } // ConvertTo


        /// <summary>
        /// Returns true if the dimensional value can be converted to another dimensional unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The check runs from the fixed TeravoltPerMetre unit, whatever the number is.
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        } // CanConvertTo
              

        /// <summary>
        /// Explicit implementation of the interface IDimValue for code reuse on common operations.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The converted value is returned untyped, so callers get a DimValue in the requested
            // unit.
            return DimUnitConverter.Convert((DimValue) this, dimUnitId);
        } // Convert
              

        /// <summary>
        /// Explicit implementation of the interface IDimValue for code reuse on common operations.
        /// The ElectricFieldIntensityTeravoltPerMetreValue has no more intuitive representation, simply returns this.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed by the type, so choosing a nicer unit would change the type; the
            // value is returned unchanged.
            return this;
        } // AutoSelectUnit
              

        /// <summary>
        /// Implementation of the IComparable interface. Allows for comparing one DimensionalValue to another.
        /// </summary>
        [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator", Justification = "That's what the specification says.")]
        public int CompareTo(object other)
        {
            // Anything that is not a dimensional value, including null, compares as equal rather
            // than throwing.
            if (!(other is IDimValue))
            {
                // Returning 0 here means sorting mixed lists leaves non-dimensional items where
                // they fall.
                return 0;
            }
            var thisValue = this;
            // The other value is wrapped as a DimValue so values in other units of this dimension
            // compare by magnitude.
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
            // Values that are neither less nor greater, including NaN against anything, compare as
            // equal.
            return 0;
        } // CompareTo


        /// <summary>
        /// Determines whether the given object is equal to this dimensional value.
        /// </summary>
        [SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
        public override bool Equals(object obj)
        {
            // Equality is delegated to DimValue so it agrees with the == operator.
            return ((DimValue) this).Equals(obj);
        } // Equals


        /// <summary>
        /// Computes the hash code of the dimensional value using the dimensional value's native unit.
        /// </summary>
        [SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue as Equals, keeping both consistent.
            return ((DimValue) this).GetHashCode();
        } // GetHashCode


        /// <summary>
        /// Converts the dimensional value to a string representation.
        /// </summary>
        /// <remarks>
        /// The dimensional value is converted using the standard number format, including the user units suffix.
        /// This is using the same as '{0:u}'.
        /// </remarks>
        [SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
        public override string ToString()
        {
            // The true flag is passed by every formatting overload of this type, unlike the
            // generic value types, which pass false.
            return ((DimValue) this).ToString(true);
        } // ToString


        /// <summary>
        /// Converts the dimensional value to a string representation given a context.
        /// </summary>
        /// <remarks>
        /// The dimensional value is converted using the standard number format, including the user units suffix.
        /// This is using the same as '{0:u}'.
        /// </remarks>
        /// <param name="provider">The culture info. If null, the current culture specific info is used.</param>
        /// <param name="preferences">The preferences that define how the dimensional types shall be formatted.</param>
        /// <returns>A culture-formatted human readable string representation of the value.</returns>
		[SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Provider null means the current culture; preferences null falls to the DimValue
            // defaults.
            return ((DimValue) this).ToString(provider, preferences, true);
        } // ToString


        /// <summary>
        /// Converts the dimensional value to a string representation.
        /// </summary>
        /// <remarks>
        /// This is using the same as '{0:u}'.
        /// </remarks>
        /// <param name="format">Format string, "n" for only value.</param>
        /// <returns>A culture-formatted human readable string representation of the value.</returns>
        public string ToString(string format)
        {
            // The same true flag as the other overloads keeps all text output of this type alike.
            return ((DimValue) this).ToString(format, true);
        } // ToString


        /// <summary>
        /// Converts the dimensional value to a string representation.
        /// </summary>
        /// <remarks>
        /// This is using the same as '{0:u}'.
        /// </remarks>
        /// <param name="format">Format string, "n" for only value.</param>
        /// <param name="provider">The culture info. If null, the current culture specific info is used.</param>
        /// <returns>A culture-formatted human readable string representation of the value.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            // Same as above with an explicit culture.
            return ((DimValue) this).ToString(format, provider, true);
        } // ToString


        /// <summary>
        /// Converts the dimensional value to a string representation.
        /// </summary>
        /// <remarks>
        /// This is using the same as '{0:u}'.
        /// </remarks>
        /// <param name="format">Format string, "n" for only value.</param>
        /// <param name="provider">The culture info. If null, the current culture specific info is used.</param>
        /// <param name="preferences">The preferences that define how the dimensional types shall be formatted.</param>
        /// <returns>A culture-formatted human readable string representation of the value.</returns>
		[SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            // All three inputs are passed on together with the same true flag.
            return ((DimValue) this).ToString(format, provider, preferences, true);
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
        [SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
        [SuppressMessage("ReSharper", "NotResolvedInText")]
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Only the number is returned, in TeravoltPerMetre, with the unit dropped.
            return Value;
        } // ToDouble


        /// <summary>IConvertible implementation.</summary>
        [SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
        [SuppressMessage("ReSharper", "NotResolvedInText")]
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The generic type is checked first, so asking for it yields the value with its
            // TeravoltPerMetre unit.
            if (conversionType == typeof (ElectricFieldIntensityValue)) return (ElectricFieldIntensityValue) this;
            if (conversionType == typeof (double)) return ((IConvertible) this).ToDouble(provider);

            if (conversionType == typeof (DimValue)) return (DimValue) this;
            // IDimValue requests get a DimValue, so the unit is kept in the result.
            if (conversionType == typeof (IDimValue)) return (DimValue) this;

            IDimUnit dimUnit;
            // Only typed value structs registered for this same dimension are built; any other
            // type ends in NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.ElectricFieldIntensity)
            {
                // The target type must have a constructor that takes one double, since only the
                // converted number is passed.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue) this, dimUnit.Id).Value);
            }

            // Unknown target types throw NotSupportedException, matching the other IConvertible
            // members.
            throw new NotSupportedException();
        } // ToType


        /// <summary>
        /// The data contract stores the value as invariant text with its unit, so the stored form
        /// does not depend on the reader's culture.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Parsing uses InvariantCulture to match the getter; a text in another unit of the
                // dimension is accepted and converted below.
                var parsed = DimValue.Parse(value, Dimension.ElectricFieldIntensity, CultureInfo.InvariantCulture);
                // Values are normalised to TeravoltPerMetre on read, so the stored text may name
                // any unit of the dimension.
                Value = parsed.ConvertTo((DimUnitId) ElectricFieldIntensityUnit.TeravoltPerMetre).Value;
            } // setter
        } // SerValue
    } // ElectricFieldIntensityTeravoltPerMetreValue
} // Melnotro.Data.Dimensional
