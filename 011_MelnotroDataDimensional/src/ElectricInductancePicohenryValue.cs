using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// Represents the value of a quantity with the dimension <see cref="Dimension.ElectricInductance"/>, specifically designed to work with the <see cref="ElectricInductancePicohenryUnit"/> type.
/// This struct encapsulates operations and conversions specific to electric inductances expressed in picohenry. It provides robust support for handling units,
/// conversion, arithmetic operations, and comparisons involving electric inductances in picohenry and seamless interoperability with other unit representations.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
[TypeConverter(typeof(TypeConverters.ElectricInductancePicohenryValueTypeConverter))]
public struct ElectricInductancePicohenryValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Represents a zero-valued instance of the <see cref="ElectricInductancePicohenryValue"/> struct.
    /// </summary>
    /// <remarks>
    /// This static readonly field provides a convenient instance representing the numerical value of zero for electric inductances in units of picohenry.
    /// It can be used in calculations, comparisons, or initialization operations where a zero value of this specific type is required.
    /// </remarks>
    public static readonly ElectricInductancePicohenryValue Zero = new ElectricInductancePicohenryValue(0.0);

    #region Conversion Operators

    /// <summary>
    /// Implicitly converts an instance of <see cref="ElectricInductancePicohenryValue"/> to a <see cref="DimValue"/> object, representing its equivalent dimensional value.
    /// </summary>
    /// <param name="value">The <see cref="ElectricInductancePicohenryValue"/> to be converted.</param>
    /// <returns>A <see cref="DimValue"/> that represents the dimensional equivalent of the given <see cref="ElectricInductancePicohenryValue"/>.</returns>
    public static implicit operator DimValue(ElectricInductancePicohenryValue value)
    {
        // Because Unit is fixed to picohenry, the DimValue always carries the picohenry unit id
        // and Value as it stands, with no rescaling.
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Converts the dimensional value of electric inductance in picohenry into a <see cref="ElectricInductancePicohenryValue"/> representation.
    /// </summary>
    /// <param name="value">The dimensional value, which must represent electric inductance, to be converted.</param>
    /// <returns>An <see cref="ElectricInductancePicohenryValue"/> instance that represents the electric inductance in picohenry.</returns>
    /// <exception cref="InvalidCastException">Thrown when the provided <paramref name="value"/> is not in electric inductance units.</exception>
    public static explicit operator ElectricInductancePicohenryValue(DimValue value)
    {
        // This check runs before any unit conversion, so a value of another dimension is rejected
        // with InvalidCastException before ConvertTo is ever reached.
        if (value.DimUnit.Dimension != Dimension.ElectricInductance)
        {
            throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductance));
        }

        // The number is rescaled to picohenry, because this struct stores only the number and
        // takes its unit from the fixed Unit property; 0.5 nH becomes 500 pH.
        return new ElectricInductancePicohenryValue(value.ConvertTo((DimUnitId)ElectricInductanceUnit.Picohenry).Value);
    }

    /// <summary>
    /// Implicitly converts an instance of <see cref="ElectricInductancePicohenryValue"/> to a <see cref="ElectricInductanceValue"/>.
    /// </summary>
    /// <param name="value">The instance of <see cref="ElectricInductancePicohenryValue"/> to be converted.</param>
    /// <returns>A <see cref="ElectricInductanceValue"/> that represents the same value in picohenry.</returns>
    public static implicit operator ElectricInductanceValue(ElectricInductancePicohenryValue value)
    {
        // The result keeps the picohenry unit rather than rescaling to henry; use ToStandardUnit
        // when henry is needed.
        return new ElectricInductanceValue(value.Value, value.Unit);
    }

    /// Implicitly converts an instance of ElectricInductanceValue to a ElectricInductancePicohenryValue.
    /// <param name="value">
    /// The ElectricInductanceValue instance to be converted. This value is expected to
    /// be expressed in any unit compatible with electric inductance.
    /// </param>
    /// <returns>
    /// A new instance of ElectricInductancePicohenryValue representing the converted electric inductance
    /// value in picohenry.
    /// </returns>
    public static implicit operator ElectricInductancePicohenryValue(ElectricInductanceValue value)
    {
        // Any inductance unit is rescaled to picohenry here, so 1 µH arrives as 1,000,000, since 1
        // µH is 10^6 pH.
        return new ElectricInductancePicohenryValue(value.ConvertTo(ElectricInductanceUnit.Picohenry).Value);
    }

    /// Implicit conversion operator that converts a ElectricInductancePicohenryValue instance to a double.
    /// <param name="value">The ElectricInductancePicohenryValue instance to be converted to a double.</param>
    /// <returns>A double representing the electric inductance value in picohenry.</returns>
    public static implicit operator double(ElectricInductancePicohenryValue value) => value.Value;

    /// <summary>
    /// Implicitly converts a double value to an instance of <see cref="ElectricInductancePicohenryValue"/>.
    /// </summary>
    /// <param name="value">The double value to be converted to a <see cref="ElectricInductancePicohenryValue"/>.</param>
    /// <returns>An instance of <see cref="ElectricInductancePicohenryValue"/> representing the provided double value.</returns>
    public static implicit operator ElectricInductancePicohenryValue(double value) => new ElectricInductancePicohenryValue(value);

    #endregion

    #region Comparison Operators

    /// Compares two ElectricInductancePicohenryValue instances for equality.
    /// /// Parameters:
    /// - left: The first ElectricInductancePicohenryValue to compare.
    /// - right: The second ElectricInductancePicohenryValue to compare.
    /// /// Returns:
    /// A boolean value indicating whether the two ElectricInductancePicohenryValue instances are equal.
    public static bool operator ==(ElectricInductancePicohenryValue left, ElectricInductancePicohenryValue right)
    {
        // Equality is delegated to DimValue, so the rule for comparing two doubles lives in
        // DimValue and is the same for every value type that casts through it.
        return (DimValue)left == right;
    }

    /// Determines whether two instances of <see cref="ElectricInductancePicohenryValue"/> are not equal.
    /// <param name="left">The first instance of <see cref="ElectricInductancePicohenryValue"/> to compare.</param>
    /// <param name="right">The second instance of <see cref="ElectricInductancePicohenryValue"/> to compare.</param>
    /// <return>true if the specified instances are not equal; otherwise, false.</return>
    public static bool operator !=(ElectricInductancePicohenryValue left, ElectricInductancePicohenryValue right)
    {
        return (DimValue)left != right;
    }

    /// <summary>
    /// Compares two instances of <see cref="ElectricInductancePicohenryValue"/> to determine if the first value is less than the second value.
    /// </summary>
    /// <param name="left">The first <see cref="ElectricInductancePicohenryValue"/> to compare.</param>
    /// <param name="right">The second <see cref="ElectricInductancePicohenryValue"/> to compare.</param>
    /// <returns><c>true</c> if the first value is less than the second value; otherwise, <c>false</c>.</returns>
    public static bool operator <(ElectricInductancePicohenryValue left, ElectricInductancePicohenryValue right)
    {
        return (DimValue)left < right;
    }

    /// Determines whether a specified <see cref="ElectricInductancePicohenryValue"/> is less than or equal to another specified <see cref="ElectricInductancePicohenryValue"/>.
    /// /// <param name="left">The first <see cref="ElectricInductancePicohenryValue"/> to compare.</param>
    /// /// <param name="right">The second <see cref="ElectricInductancePicohenryValue"/> to compare.</param>
    /// /// <returns>true if <paramref name="left"/> is less than or equal to <paramref name="right"/>; otherwise, false.</returns>
    public static bool operator <=(ElectricInductancePicohenryValue left, ElectricInductancePicohenryValue right)
    {
        return (DimValue)left <= right;
    }

    /// Determines whether one instance of the ElectricInductancePicohenryValue struct has a greater value than another.
    /// <param name="left">The left-hand operand of the comparison.</param>
    /// <param name="right">The right-hand operand of the comparison.</param>
    /// <returns>True if the value of left is greater than the value of right; otherwise, false.</returns>
    public static bool operator >(ElectricInductancePicohenryValue left, ElectricInductancePicohenryValue right)
    {
        return (DimValue)left > right;
    }

    /// <summary>
    /// Determines whether an instance of <see cref="ElectricInductancePicohenryValue"/> is greater than or equal to another instance of <see cref="ElectricInductancePicohenryValue"/> for comparison.
    /// </summary>
    /// <param name="left">The first value of the comparison.</param>
    /// <param name="right">The second value of the comparison.</param>
    /// <returns>True if the first value is greater than or equal to the second value; otherwise, false.</returns>
    public static bool operator >=(ElectricInductancePicohenryValue left, ElectricInductancePicohenryValue right)
    {
        return (DimValue)left >= right;
    }

    #endregion

    #region Unary Operators

    /// Negates the value of the specified <see cref="ElectricInductancePicohenryValue"/> instance.
    /// <param name="dv">The <see cref="ElectricInductancePicohenryValue"/> instance to negate.</param>
    /// <returns>An <see cref="ElectricInductancePicohenryValue"/> representing the negation of the specified value.</returns>
    public static ElectricInductancePicohenryValue operator -(ElectricInductancePicohenryValue dv) => new ElectricInductancePicohenryValue(-dv.Value);

    #endregion
    #region Algebraic Operators

    /// <summary>
    /// Adds two instances of <see cref="ElectricInductancePicohenryValue"/> and returns their sum as an <see cref="ElectricInductancePicohenryValue"/> instance.
    /// </summary>
    /// <param name="left">The left operand of the addition operation, represented as an <see cref="ElectricInductancePicohenryValue"/>.</param>
    /// <param name="right">The right operand of the addition operation, represented as an <see cref="ElectricInductancePicohenryValue"/>.</param>
    /// <returns>A new instance of <see cref="ElectricInductancePicohenryValue"/> representing the sum of the left and right operands.</returns>
    public static ElectricInductancePicohenryValue operator +(ElectricInductancePicohenryValue left, ElectricInductancePicohenryValue right)
    {
        // The sum is formed as DimValue and cast back, so it passes the dimension check of the
        // explicit operator; both sides are already picohenry, so 3 pH + 4 pH gives 7 pH.
        return (ElectricInductancePicohenryValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Represents a subtraction operation between two <see cref="ElectricInductancePicohenryValue"/> instances.
    /// </summary>
    /// <param name="left">The left operand in the subtraction operation.</param>
    /// <param name="right">The right operand in the subtraction operation.</param>
    /// <returns>A new instance of <see cref="ElectricInductancePicohenryValue"/> that represents the result of subtracting the right operand from the left operand.</returns>
    public static ElectricInductancePicohenryValue operator -(ElectricInductancePicohenryValue left, ElectricInductancePicohenryValue right)
    {
        // The difference takes the same round trip through DimValue as addition and comes back in
        // picohenry.
        return (ElectricInductancePicohenryValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Multiplies an instance of ElectricInductancePicohenryValue by a double value and returns the resulting ElectricInductancePicohenryValue.
    /// </summary>
    /// <param name="left">The ElectricInductancePicohenryValue instance to be multiplied.</param>
    /// <param name="right">The double value by which to multiply the ElectricInductancePicohenryValue.</param>
    /// <returns>An ElectricInductancePicohenryValue that is the product of the left operand and the right operand.</returns>
    public static ElectricInductancePicohenryValue operator *(ElectricInductancePicohenryValue left, double right)
    {
        // Scaling by a plain double needs no unit work, since the unit is fixed; 5 pH * 2 is 10
        // pH.
        return new ElectricInductancePicohenryValue(left.Value * right);
    }

    /// Multiplies a double value by an ElectricInductancePicohenryValue instance.
    /// /// <param name="left">The double value to multiply.</param>
    /// /// <param name="right">The ElectricInductancePicohenryValue instance to multiply with the double.</param>
    /// /// <returns>An ElectricInductancePicohenryValue representing the product of the double and the ElectricInductancePicohenryValue.</returns>

    public static ElectricInductancePicohenryValue operator *(double left, ElectricInductancePicohenryValue right)
    {
        return new ElectricInductancePicohenryValue(left * right.Value);
    }

    /// <summary>
    /// Multiplies an instance of <see cref="ElectricInductancePicohenryValue"/> with a <see cref="DimValue"/> and returns the resulting <see cref="DimValue"/>.
    /// </summary>
    /// <param name="left">The <see cref="ElectricInductancePicohenryValue"/> instance to be multiplied.</param>
    /// <param name="right">The <see cref="DimValue"/> instance to multiply with the <paramref name="left"/> operand.</param>
    /// <returns>The result of the multiplication as a <see cref="DimValue"/>.</returns>
    public static DimValue operator *(ElectricInductancePicohenryValue left, DimValue right)
    {
        // The product is returned as a DimValue because its dimension depends on the right operand
        // and need not be inductance.
        return (DimValue)left * right;
    }

    /// Divides an instance of ElectricInductancePicohenryValue by a double value and returns the resulting ElectricInductancePicohenryValue.
    /// /// <param name="left">The dividend (ElectricInductancePicohenryValue) to be divided.</param>
    /// /// <param name="right">The divisor (double) by which the dividend is to be divided.</param>
    /// /// <returns>An ElectricInductancePicohenryValue representing the quotient of the division operation.</returns>
    public static ElectricInductancePicohenryValue operator /(ElectricInductancePicohenryValue left, double right)
    {
        // The quotient is built as a picohenry DimValue and passed through the explicit cast, so
        // it lands back in picohenry; 10 pH / 4 is 2.5 pH.
        return (ElectricInductancePicohenryValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    /// <summary>
    /// Divides a double value by an ElectricInductancePicohenryValue.
    /// </summary>
    /// <param name="left">The double that is used as the dividend.</param>
    /// <param name="right">The ElectricInductancePicohenryValue used as the divisor.</param>
    /// <returns> The result of dividing left by right as a DimValue.</returns>
    public static DimValue operator /(double left, ElectricInductancePicohenryValue right)
    {
        // The double is first given the dimensionless unit so DimValue division can form an
        // inverse-inductance result; the result is not an inductance, hence DimValue.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    /// <summary>
    /// Divides a <see cref="ElectricInductancePicohenryValue"/> by a <see cref="DimValue"/> and returns the resulting dimensional value.
    /// </summary>
    /// <param name="left">The left operand of the operation, expressed as a <see cref="ElectricInductancePicohenryValue"/>.</param>
    /// <param name="right">The right operand of the operation, expressed as a <see cref="DimValue"/>.</param>
    /// <returns>The resulting dimensional value, expressed as a <see cref="DimValue"/>, obtained by dividing the <paramref name="left"/> operand by the <paramref name="right"/> operand.</returns>
    public static DimValue operator /(ElectricInductancePicohenryValue left, DimValue right)
    {
        // The dimension of the result follows from the right operand, so it stays a general
        // DimValue.
        return (DimValue)left / right;
    }

    #endregion

    #region Conversion Methods
    #region Parsing Methods

    /// <summary>
    /// Attempts to parse a string representation of a ElectricInductancePicohenryValue.
    /// </summary>
    /// <param name="s">The string to parse. Represents a value in picohenry.</param>
    /// <param name="dv">When the method returns, contains the parsed ElectricInductancePicohenryValue if the parsing succeeded, or the default value if the parsing failed.</param>
    /// <returns> True if the string was successfully parsed into a ElectricInductancePicohenryValue, otherwise false.</returns>
    public static bool TryParse(string s, out ElectricInductancePicohenryValue dv)
    {
        // The picohenry unit id is passed so DimValue.TryParse has a unit for the text; the result
        // is still cast, which rescales any other inductance unit it may carry to picohenry.
        bool status = DimValue.TryParse(s, ElectricInductancePicohenryUnit.Instance.Id, out var value);
        if (status)
        {
            // Only a parse that succeeded reaches the cast, so a failed parse never raises the
            // dimension exception.
            dv = (ElectricInductancePicohenryValue)value;
            return status;
        }
        // On failure the out value is set to default, that is Value 0 in picohenry.
        dv = default(ElectricInductancePicohenryValue);
        return status;
    }

    /// <summary>
    /// Tries to parse a string into an instance of the ElectricInductancePicohenryValue struct, using the given format provider and dimension preferences.
    /// </summary>
    /// <param name="s">The string to parse.</param>
    /// <param name="provider">The format provider influencing the parsing (e.g., culture-specific format).</param>
    /// <param name="preferences">Custom dimensional preferences influencing the parsing process, or null to use defaults.</param>
    /// <param name="dv">When the method returns, contains the parsed ElectricInductancePicohenryValue if parsing succeeded, otherwise the default ElectricInductancePicohenryValue value.</param>
    /// <returns>True if the string was successfully parsed; otherwise, false.</returns>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricInductancePicohenryValue dv)
    {
        // As in the shorter overload, but the provider and preferences decide how numbers and unit
        // text are read.
        bool status = DimValue.TryParse(s, provider, preferences, ElectricInductancePicohenryUnit.Instance.Id, out var value);
        if (status)
        {
            dv = (ElectricInductancePicohenryValue)value;
            return status;
        }
        dv = default(ElectricInductancePicohenryValue);
        return status;
    }

    /// <summary>
    /// Parses a string and converts it to an instance of <see cref="ElectricInductancePicohenryValue"/>.
    /// </summary>
    /// <param name="s">The string to be parsed.</param>
    /// <returns>An instance of <see cref="ElectricInductancePicohenryValue"/> representing the parsed value.</returns>
    /// <exception cref="FormatException">Thrown when the input string could not be parsed.</exception>
    public static ElectricInductancePicohenryValue Parse(string s)
    {
        // Unlike TryParse, a failure here surfaces as an exception, and a parsed value of another
        // dimension makes the cast throw InvalidCastException.
        return (ElectricInductancePicohenryValue)DimValue.Parse(s, ElectricInductancePicohenryUnit.Instance.Id);
    }

    /// <summary>
    /// Parses a string representation of a value and converts it to an instance of <see cref="ElectricInductancePicohenryValue"/>.
    /// </summary>
    /// <param name="s">The string representation of the value to parse.</param>
    /// <param name="provider">The format provider used to parse the string, or null to use the current culture information.</param>
    /// <param name="preferences">Optional dimension preferences that may influence how the value is parsed, or null if no specific preferences are needed.</param>
    /// <returns>A parsed instance of <see cref="ElectricInductancePicohenryValue"/> representing the value specified by the input string.</returns>
    public static ElectricInductancePicohenryValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        // The picohenry unit id is passed as the unit for the text, and the cast rescales the
        // parsed value to picohenry.
        return (ElectricInductancePicohenryValue)DimValue.Parse(s, ElectricInductancePicohenryUnit.Instance.Id, provider, preferences);
    }
    #endregion

    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="ElectricInductancePicohenryValue"/> struct with the specified value.
    /// </summary>
    /// <param name="value">The numeric value representing electrical inductance in picohenries.</param>
    public ElectricInductancePicohenryValue(double value)
    {
        // The number is taken as picohenry with no check, so NaN, infinities and negatives are
        // stored as given.
        Value = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ElectricInductancePicohenryValue"/> struct using a string representation.
    /// </summary>
    /// <param name="s">The string representation of the electrical inductance value in picohenry.</param>
    /// <param name="provider">An optional format provider for parsing the string representation. If null, the current culture is used.</param>
    /// <param name="preferences">Optional dimensional preferences that influence how the string representation is interpreted. If null, default preferences are used.</param>
    public ElectricInductancePicohenryValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        var value = DimValue.Parse(s, (DimUnitId)ElectricInductanceUnit.Picohenry, provider, preferences);
        // The parsed value is then rescaled so Value is always picohenry; "1 nH" yields 1000.
        Value = value.ConvertTo((DimUnitId)ElectricInductanceUnit.Picohenry).Value;
    }
    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the numerical value of the ElectricInductancePicohenryValue instance.
    /// </summary>
    /// <remarks>
    /// This property holds the numeric representation of the value without any associated dimensional units.
    /// Setting and retrieving the value allow manipulation of the raw number relevant to the specified dimension.
    /// </remarks>
    /// <value>
    /// A double representing the numeric value of the instance.
    /// </value>
    public double Value { get; set; }

    /// <summary>
    /// Gets the unit of electric inductance represented by this instance.
    /// </summary>
    /// <remarks>
    /// This property specifies the `ElectricInductanceUnit` type associated with the value of this instance.
    /// It provides context to interpret the numerical value in terms of its unit of electric inductance.
    /// </remarks>
    public ElectricInductanceUnit Unit => ElectricInductanceUnit.Picohenry;

    /// <summary>
    /// Explicit interface implementation of the DimUnitId property for IDimValue.
    /// Provides the dimensional unit identifier associated with the current value.
    /// </summary>
    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// Explicit interface implementation of the DimUnit property for IDimValue.
    /// Retrieves the dimensional unit corresponding to the current value of ElectricInductancePicohenryValue.
    /// </summary>
    /// <returns>
    /// The dimensional unit (IDimUnit) that matches the internal unit of the ElectricInductancePicohenryValue.
    /// </returns>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

    #endregion

    #region Methods
    /// <summary>
    /// Returns a new ElectricInductancePicohenryValue instance with the absolute value of the current instance.
    /// </summary>
    /// <return>
    /// An instance of ElectricInductancePicohenryValue representing the absolute value of the current instance.
    /// </return>
    public ElectricInductancePicohenryValue Abs()
    {
        // Only the number changes; the unit stays picohenry, so -3 pH becomes 3 pH.
        return new ElectricInductancePicohenryValue(Math.Abs(Value));
    }

    /// <summary>
    /// Converts the current dimensional value to its standard unit representation.
    /// </summary>
    /// <return>
    /// Returns a value of type ElectricInductanceValue that represents the value converted to its standard unit.
    /// If the current unit is already standard, returns the value as is.
    /// </return>
    public ElectricInductanceValue ToStandardUnit()
    {
        // When the picohenry unit is marked standard the value is returned unchanged; otherwise it
        // is converted to henry, so 2,000,000 pH becomes 0.000002 H.
        return ((IDimValue)this).DimUnit.IsStandard
                   ? (ElectricInductanceValue)this
                   : (ElectricInductanceValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricInductanceUnit.Henry);
    }

    /// <summary>
    /// Converts the current dimensional value to the specified electric inductance unit.
    /// </summary>
    /// <param name="unit">The target electric inductance unit for conversion.</param>
    /// <returns>
    /// A new ElectricInductanceValue instance representing the converted value in the specified unit.
    /// </returns>
    public ElectricInductanceValue ConvertTo(ElectricInductanceUnit unit)
    {
        // The result is in the requested unit rather than picohenry; 1500 pH to nanohenry gives
        // 1.5 nH.
        return (ElectricInductanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
    }

    /// <summary>
    /// Determines whether the current unit can be converted to the specified dimension unit identifier.
    /// </summary>
    /// <param name="dimUnitId">The dimension unit identifier to check for conversion compatibility.</param>
    /// <returns>True if the current unit can be converted to the specified dimension unit identifier; otherwise, false.</returns>
    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        // Convertibility is decided from the picohenry unit id alone; the number plays no part.
        return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
    }

    /// Converts the current dimensional value to a value in the specified unit.
    /// /// Parameters:
    /// - dimUnitId: The identifier of the target unit to convert to.
    /// /// Returns:
    /// An IDimValue instance representing the converted value in the specified dimension unit.
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        // The interface form accepts any unit id, so the target is not limited to inductance
        // units.
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    /// Selects the appropriate dimensional unit based on the preferred system.
    /// /// <param name="preferredSystem">The preferred unit system to determine the unit.</param>
    /// /// <returns>An instance of the IDimValue interface representing the selected dimensional value, adapted according to the provided preferred system.</returns>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        // No unit is chosen: this value is returned as is, in picohenry, whatever system is asked
        // for.
        return this;
    }

    /// <summary>
    /// Compares the current <see cref="ElectricInductancePicohenryValue"/> instance to another object to determine their relative order.
    /// </summary>
    /// <param name="other">The object to compare with the current instance. It should be of type <see cref="IDimValue"/> to perform the comparison.</param>
    /// <returns>
    /// An integer that indicates the relative order of the objects being compared:
    /// Less than zero: This instance is less than the other.
    /// Zero: This instance is equal to the other.
    /// Greater than zero: This instance is greater than the other.
    /// </returns>
    public int CompareTo(object other)
    {
        // Any argument that is not an IDimValue, including null, reports 0, so it orders as equal
        // to this value rather than throwing as many IComparable implementations do.
        if (!(other is IDimValue))
            return 0;

        // The other value is wrapped as a DimValue so the comparison goes through the DimValue
        // operators and can order values held in different inductance units.
        var otherDimValue = new DimValue((IDimValue)other);
        // Only the strict less-than and greater-than are tested; when neither holds, the result
        // falls through to 0.
        if (this < otherDimValue)
            return -1;
        if (this > otherDimValue)
            return 1;
        return 0;
    }

    /// <summary>
    /// Determines whether the specified object is equal to the current <see cref="ElectricInductancePicohenryValue"/>.
    /// </summary>
    /// <param name="obj">The object to compare with the current instance.</param>
    /// <return>True if the specified object is the same as the current object; otherwise, false.</return>
    public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

    /// Returns the hash code for the current instance of the ElectricInductancePicohenryValue.
    /// <returns>
    /// An integer that represents the hash code for the current instance.
    /// </returns>
    public override int GetHashCode() => ((DimValue)this).GetHashCode();

    /// <summary>
    /// Returns a string representation of the current instance of the type.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
    public override string ToString() => ((DimValue)this).ToString(true);

    /// <summary>
    /// Converts the value of the current instance to its equivalent string representation using the specified culture-specific format information and dimensional preferences.
    /// </summary>
    /// <param name="provider">An object that supplies culture-specific formatting information.</param>
    /// <param name="preferences">Optional dimensional preferences used for customizing the string representation of the value, or null for default settings.</param>
    /// <returns>A string representation of the value of the current instance as specified by the provider and preferences.</returns>
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

    /// <summary>
    /// Converts the current instance to its string representation using the specified format string.
    /// </summary>
    /// <param name="format">A format string defining how the value of the current instance should be formatted.</param>
    /// <return>A string representation of the current instance, formatted as specified by the format string.</return>
    public string ToString(string format) => ((DimValue)this).ToString(format, true);

    /// <summary>
    /// Returns a string representation of the current instance using the specified format and format provider.
    /// </summary>
    /// <param name="format">The format string used to format the output.</param>
    /// <param name="provider">
    /// An IFormatProvider that supplies culture-specific formatting information.
    /// </param>
    /// <return>
    /// A string representation of the current instance that is formatted according to the specified format and format provider.
    /// </return>
    public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

    /// <summary>
    /// Converts the value of the current instance to its equivalent string representation
    /// using the specified format string, format provider, and dimensional preferences.
    /// </summary>
    /// <param name="format">A format string used to format the output. Cannot be null.</param>
    /// <param name="provider">An IFormatProvider implementation that supplies culture-specific formatting information.</param>
    /// <param name="preferences">An IDimPreferences implementation that specifies the dimensional preferences to be applied. Can be null.</param>
    /// <returns>A string representation of the value of the current instance formatted as specified by the parameters.</returns>
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

    /// <summary>
    /// Converts the dimensional value into an invariant string representation.
    /// </summary>
    /// <return>
    /// A string representation of the dimensional value in the invariant culture format.
    /// </return>
    public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

    #endregion

    #region IConvertible Implementations

    /// <summary>
    /// Returns the type code for the current instance.
    /// </summary>
    /// <return>Typecode.Object, since the instance is of a custom object type.</return>
    TypeCode IConvertible.GetTypeCode()
    {
        // TypeCode.Object marks this as a non-primitive, so Convert routes general conversions to
        // ToType.
        return TypeCode.Object;
    }

    /// <summary>
    /// Converts the value of the current instance to its equivalent Boolean representation.
    /// </summary>
    /// <param name="provider">An IFormatProvider implementation that supplies culture-specific formatting information for the operation.</param>
    /// <return>This method does not return a value; it throws a NotSupportedException when invoked.</return>
    bool IConvertible.ToBoolean(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Converts the value of the current instance to an equivalent 8-bit unsigned integer.
    /// </summary>
    /// <param name="provider">An object that supplies culture-specific formatting information.</param>
    /// <return>This conversion is not supported; a NotSupportedException is always thrown.</return>
    byte IConvertible.ToByte(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Attempts to convert the current instance to its equivalent Unicode character representation.
    /// </summary>
    /// <param name="provider">An IFormatProvider implementation that supplies culture-specific formatting information about the conversion.</param>
    /// <return>
    /// This conversion is not supported; a NotSupportedException is always thrown.
    /// </return>
    char IConvertible.ToChar(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Converts the current value to its equivalent DateTime representation using the specified format provider.
    /// </summary>
    /// <param name="provider">An object that supplies culture-specific formatting information.</param>
    /// <returns>This conversion is not supported; a NotSupportedException is always thrown.</returns>
    DateTime IConvertible.ToDateTime(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Converts the current instance to its equivalent decimal representation using the specified format provider.
    /// </summary>
    /// <param name="provider">An IFormatProvider implementation that supplies culture-specific formatting information for the conversion.</param>
    /// <return>
    /// This conversion is not supported; a NotSupportedException is always thrown.
    /// </return>
    decimal IConvertible.ToDecimal(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Converts the value of the current instance to a 16-bit signed integer using the specified culture-specific format information.
    /// </summary>
    /// <param name="provider">An object that supplies culture-specific formatting information.</param>
    /// <returns>This conversion is not supported; a NotSupportedException is always thrown.</returns>
    short IConvertible.ToInt16(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// Converts the instance to its equivalent 32-bit signed integer representation using the specified format provider.
    /// <param name="provider">An IFormatProvider implementation that supplies culture-specific formatting information.</param>
    /// <return>
    /// Returns the value as a 32-bit signed integer. Currently, this method always throws a NotSupportedException.
    /// </return>
    int IConvertible.ToInt32(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// Converts the current instance to its equivalent 64-bit signed integer representation.
    /// <param name="provider">
    /// An IFormatProvider implementation that supplies culture-specific formatting information.
    /// </param>
    /// <returns>
    /// This conversion is not supported; a NotSupportedException is always thrown.
    /// </returns>
    long IConvertible.ToInt64(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Converts the value of the current object to an instance of <see cref="sbyte"/>.
    /// </summary>
    /// <param name="provider">An object that provides format information about the type.</param>
    /// <return>
    /// This conversion is not supported; a NotSupportedException is always thrown.
    /// </return>
    sbyte IConvertible.ToSByte(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Converts the value of the current instance to its equivalent floating-point number representation.
    /// </summary>
    /// <param name="provider">An object that supplies culture-specific formatting information.</param>
    /// <return>This conversion is not supported; a NotSupportedException is always thrown.</return>
    float IConvertible.ToSingle(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Converts the current instance to a string representation.
    /// </summary>
    /// <param name="provider">An IFormatProvider implementation that supplies culture-specific formatting information.</param>
    /// <return>
    /// A string representation of the current instance as determined by the specified format provider.
    /// </return>
    string IConvertible.ToString(IFormatProvider provider)
    {
        // The preferences are left null so the default preferences apply.
        return ToString(provider, null);
    }

    /// <summary>
    /// Converts the value of the current instance to an equivalent UInt16 representation using the specified format provider.
    /// </summary>
    /// <param name="provider">An IFormatProvider implementation that supplies culture-specific formatting information for the conversion.</param>
    /// <return>The converted UInt16 value. This method will throw a NotSupportedException indicating that the specific conversion is not supported.</return>
    ushort IConvertible.ToUInt16(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Converts the value of the current instance to its equivalent UInt32 representation.
    /// This method is not supported and will throw a NotSupportedException.
    /// </summary>
    /// <param name="provider">An object that supplies culture-specific formatting information for the conversion.</param>
    /// <return>
    /// A UInt32 value equivalent to the current instance is expected to be returned,
    /// but this method always throws a NotSupportedException.
    /// </return>
    uint IConvertible.ToUInt32(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Converts the value of the current object to a UInt64 representation.
    /// For the current type, this operation is not supported.
    /// </summary>
    /// <param name="provider">An object that provides culture-specific formatting information (e.g., number formatting rules).</param>
    /// <returns>The value as a UInt64 if conversion is successful. Always throws a NotSupportedException as this conversion is not valid.</returns>
    ulong IConvertible.ToUInt64(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Converts the current value to its equivalent double-precision floating-point representation.
    /// </summary>
    /// <param name="provider">An object that supplies culture-specific formatting information.</param>
    /// <returns>A double-precision floating-point number equivalent of the current value.</returns>
    double IConvertible.ToDouble(IFormatProvider provider)
    {
        // The number is returned in picohenry, with no rescaling to henry.
        return Value;
    }

    /// <summary>
    /// Converts the current value to an object of the specified type using the provided format information.
    /// This method can handle conversions to types such as ElectricInductanceValue, DimValue, IDimValue, or types representing dimensional units that match the ElectricInductance dimension.
    /// </summary>
    /// <param name="conversionType">The type to which the value should be converted. Must be a supported type for this operation.</param>
    /// <param name="provider">An object that provides culture-specific formatting information.</param>
    /// <returns>An object that is the result of the type conversion.</returns>
    /// <exception cref="NotSupportedException">Thrown if the specified conversion type is not supported.</exception>
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        // These four target types are tested first, by exact type, before any lookup by unit type.
        if (conversionType == typeof(ElectricInductanceValue)) return (ElectricInductanceValue)this;
        if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
        if (conversionType == typeof(DimValue)) return (DimValue)this;
        // A request for IDimValue is answered with a DimValue, not with this struct.
        if (conversionType == typeof(IDimValue)) return (DimValue)this;
        // Any other type is accepted only when it is registered as a unit type of the inductance
        // dimension; anything else falls through to NotSupportedException.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) &&
            unit.Dimension == Dimension.ElectricInductance)
        {
            // The value is converted to the target unit, and that number is passed to the target
            // type's constructor, so the type must have a constructor taking the converted value.
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
        }
        throw new NotSupportedException();
    }

    #endregion
    #region Serialization

    /// <summary>
    /// The serialized member is a string rather than the double, so the stored form carries its
    /// unit text and is written and read with the invariant culture, not the culture of the machine
    /// that wrote it.
    /// </summary>
    [DataMember(Name = "Value")]
    string SerValue
    {
        // Provide invariant serialization
        get => ToInvariantAsIsString();
        set
        {
            // Parsing is by dimension, not by unit, so a stored value in any inductance unit is
            // accepted; a string of another dimension, or one that does not parse, fails here and
            // the member is not set.
            var dimValue = DimValue.Parse(value, Dimension.ElectricInductance, CultureInfo.InvariantCulture, null);
            // The value is always normalised to picohenry on read, so "2 nH" stored elsewhere
            // becomes Value 2000 here, because 1 nH is 1000 pH.
            this.Value = dimValue.ConvertTo((DimUnitId)ElectricInductanceUnit.Picohenry).Value;
        }
    }
    #endregion
}
