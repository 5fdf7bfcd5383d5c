namespace Melnotro.Data.Dimensional;

using System;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.ComponentModel;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using static Melnotro.Data.Dimensional.DimUnitRepository;

/// <summary>
/// Represents a value expressed in millicandela per square metres.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(LuminanceMillicandelaPerSquareMetreValueTypeConverter))]
public struct LuminanceMillicandelaPerSquareMetreValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>A zero value.</summary>
    public static readonly LuminanceMillicandelaPerSquareMetreValue Zero = new LuminanceMillicandelaPerSquareMetreValue(0d);

    #region Conversion operators
    /// <summary>
    /// Widening to DimValue keeps the fixed millicandela unit id; equality, ordering, hashing and
    /// most arithmetic rely on this conversion.
    /// </summary>
    public static implicit operator DimValue(LuminanceMillicandelaPerSquareMetreValue value)
    {
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Narrowing is explicit because it can fail: any DimValue whose unit is not a luminance unit
    /// throws InvalidCastException.
    /// </summary>
    public static explicit operator LuminanceMillicandelaPerSquareMetreValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.Luminance)
            throw new InvalidCastException(
                string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Luminance));

        // A luminance in another unit is rescaled to millicandela per square metre, for example 2
        // cd/m² becomes 2000.
        return new LuminanceMillicandelaPerSquareMetreValue(
            value.ConvertTo((DimUnitId)LuminanceUnit.MillicandelaPerSquareMetre).Value);
    }

    /// <summary>
    /// This never fails, because this type always holds a luminance unit.
    /// </summary>
    public static implicit operator LuminanceValue(LuminanceMillicandelaPerSquareMetreValue value)
    {
        return new LuminanceValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Implicit even though it rescales: a LuminanceValue of 0.25 cd/m² becomes 250.
    /// </summary>
    public static implicit operator LuminanceMillicandelaPerSquareMetreValue(LuminanceValue value)
    {
        return new LuminanceMillicandelaPerSquareMetreValue(
            value.ConvertTo(LuminanceUnit.MillicandelaPerSquareMetre).Value);
    }

    public static implicit operator Double(LuminanceMillicandelaPerSquareMetreValue value)
    {
        return value.Value;
    }

    /// <summary>
    /// The number is taken as already in millicandela per square metre, so 5 means 5 mcd/m², not 5
    /// cd/m².
    /// </summary>
    public static implicit operator LuminanceMillicandelaPerSquareMetreValue(Double value)
    {
        return new LuminanceMillicandelaPerSquareMetreValue(value);
    }
    #endregion

    #region Operators
    /// <summary>
    /// Comparisons go through DimValue, so this type agrees with DimValue equality and with
    /// GetHashCode.
    /// </summary>
    public static bool operator ==(LuminanceMillicandelaPerSquareMetreValue left, LuminanceMillicandelaPerSquareMetreValue right)
    {
        return (DimValue)left == (DimValue)right;
    }

    public static bool operator !=(LuminanceMillicandelaPerSquareMetreValue left, LuminanceMillicandelaPerSquareMetreValue right)
    {
        return (DimValue)left != (DimValue)right;
    }

    public static bool operator <(LuminanceMillicandelaPerSquareMetreValue left, LuminanceMillicandelaPerSquareMetreValue right)
    {
        return (DimValue)left < (DimValue)right;
    }

    public static bool operator <=(LuminanceMillicandelaPerSquareMetreValue left, LuminanceMillicandelaPerSquareMetreValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }

    public static bool operator >(LuminanceMillicandelaPerSquareMetreValue left, LuminanceMillicandelaPerSquareMetreValue right)
    {
        return (DimValue)left > (DimValue)right;
    }

    public static bool operator >=(LuminanceMillicandelaPerSquareMetreValue left, LuminanceMillicandelaPerSquareMetreValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    /// <summary>
    /// Negation works on the raw number only; the unit is fixed.
    /// </summary>
    public static LuminanceMillicandelaPerSquareMetreValue operator -(LuminanceMillicandelaPerSquareMetreValue dv)
    {
        return new LuminanceMillicandelaPerSquareMetreValue(-dv.Value);
    }

    /// <summary>
    /// The sum is built as a DimValue and narrowed back; both sides share one unit, so the
    /// dimension check always passes.
    /// </summary>
    public static LuminanceMillicandelaPerSquareMetreValue operator +(LuminanceMillicandelaPerSquareMetreValue left, LuminanceMillicandelaPerSquareMetreValue right)
    {
        return (LuminanceMillicandelaPerSquareMetreValue)((DimValue)left + (DimValue)right);
    }

    public static LuminanceMillicandelaPerSquareMetreValue operator -(LuminanceMillicandelaPerSquareMetreValue left, LuminanceMillicandelaPerSquareMetreValue right)
    {
        return (LuminanceMillicandelaPerSquareMetreValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Scaling changes only the magnitude and keeps the unit, so there is no DimValue round trip.
    /// </summary>
    public static LuminanceMillicandelaPerSquareMetreValue operator *(LuminanceMillicandelaPerSquareMetreValue left, Double right)
    {
        return new LuminanceMillicandelaPerSquareMetreValue(left.Value * right);
    }

    public static LuminanceMillicandelaPerSquareMetreValue operator *(Double left, LuminanceMillicandelaPerSquareMetreValue right)
    {
        return new LuminanceMillicandelaPerSquareMetreValue(left * right.Value);
    }

    /// <summary>
    /// A product with an arbitrary DimValue can change the dimension, so the result stays general.
    /// </summary>
    public static DimValue operator *(LuminanceMillicandelaPerSquareMetreValue left, DimValue right)
    {
        return (DimValue)left * right;
    }

    public static LuminanceMillicandelaPerSquareMetreValue operator /(LuminanceMillicandelaPerSquareMetreValue left, Double right)
    {
        // Division follows double rules first: dividing by zero yields an infinity, or NaN for a
        // zero value, and that result is wrapped back into this type.
        return (LuminanceMillicandelaPerSquareMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    public static DimValue operator /(Double left, LuminanceMillicandelaPerSquareMetreValue right)
    {
        // A dimensionless numerator makes the quotient an inverse luminance, which is why a
        // DimValue is returned.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    public static DimValue operator /(LuminanceMillicandelaPerSquareMetreValue left, DimValue right)
    {
        return (DimValue)left / right;
    }
    #endregion

    #region Parsing
    /// <summary>
    /// The parse is given this type's unit id; the narrowing cast afterwards throws
    /// InvalidCastException if the text carried a non-luminance unit.
    /// </summary>
    public static bool TryParse(string? s, out LuminanceMillicandelaPerSquareMetreValue dv)
    {
        bool result = DimValue.TryParse(s, LuminanceMillicandelaPerSquareMetreUnit.Instance.Id, out var value);
        if (result)
        {
            dv = (LuminanceMillicandelaPerSquareMetreValue)value;
            return result;
        }

        // On failure the out value is the default, with Value 0.
        dv = default(LuminanceMillicandelaPerSquareMetreValue);
        return result;
    }

    /// <summary>
    /// This overload adds culture and preferences; the success and failure handling matches the
    /// overload above.
    /// </summary>
    public static bool TryParse(string? s, IFormatProvider? provider, IDimPreferences? preferences,
        out LuminanceMillicandelaPerSquareMetreValue dv)
    {
        bool result = DimValue.TryParse(s, provider, preferences, LuminanceMillicandelaPerSquareMetreUnit.Instance.Id, out var value);
        if (result)
        {
            dv = (LuminanceMillicandelaPerSquareMetreValue)value;
            return result;
        }

        dv = default(LuminanceMillicandelaPerSquareMetreValue);
        return result;
    }

    /// <summary>
    /// Failures surface as exceptions, including the dimension check in the cast.
    /// </summary>
    public static LuminanceMillicandelaPerSquareMetreValue Parse(string? s)
    {
        return (LuminanceMillicandelaPerSquareMetreValue)DimValue.Parse(s, LuminanceMillicandelaPerSquareMetreUnit.Instance.Id);
    }

    public static LuminanceMillicandelaPerSquareMetreValue Parse(string? s, IFormatProvider? provider, IDimPreferences? preferences = null)
    {
        return (LuminanceMillicandelaPerSquareMetreValue)DimValue.Parse(s, LuminanceMillicandelaPerSquareMetreUnit.Instance.Id, provider, preferences);
    }

    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of <see cref="LuminanceMillicandelaPerSquareMetreValue"/> structure.
    /// </summary>
    /// <param name="value">The value in <see cref="LuminanceUnit.MillicandelaPerSquareMetre"/> unit.</param>
    public LuminanceMillicandelaPerSquareMetreValue(Double value)
        : this()
    {
        Value = value;
    }

    /// <summary>
    /// Initializes a new instance of <see cref="LuminanceMillicandelaPerSquareMetreValue"/> structure.
    /// </summary>
    /// <param name="s">A string to be parsed for its dimensional value, unit and quantity.</param>
    /// <param name="provider">An object that supplies culture-specific formatting information about the parameter.</param>
    /// <param name="preferences">A object that specifies preferences and overrides for certain <paramref name="s"/> tokens.</param>
    /// <remarks>Passing a null value for the <paramref name="provider"/> parameter is the same as using a <see cref="NumberFormatInfo"/> for the current culture.</remarks>
    public LuminanceMillicandelaPerSquareMetreValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        : this()
    {
        // Any luminance unit is accepted and converted; "1.5 cd/m²" stores 1500.
        var value = DimValue.Parse(s, (DimUnitId)LuminanceUnit.MillicandelaPerSquareMetre, provider, preferences);
        Value = value.ConvertTo((DimUnitId)LuminanceUnit.MillicandelaPerSquareMetre).Value;
    }
    #endregion

    #region Properties
    /// <summary>Value expressed in <see cref="LuminanceUnit.MillicandelaPerSquareMetre"/> unit.</summary>
    public Double Value { get; set; }

    /// <summary>
    /// The string member is named "Value" on the wire; renaming it breaks existing payloads.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        // The value is written as is, in invariant culture, so the stored text does not vary with
        // the machine's culture.
        get { return ToInvariantAsIsString(); }
        set
        {
            // Reading converts any luminance unit into millicandela, so a payload written in cd/m²
            // still loads; text of another dimension throws.
            var parsed = DimValue.Parse(value, Dimension.Luminance, CultureInfo.InvariantCulture, null);
            Value = parsed.ConvertTo((DimUnitId)LuminanceUnit.MillicandelaPerSquareMetre).Value;
        }
    }

    /// <summary>Gets the unit in which the value is expressed.</summary>
    public LuminanceUnit Unit
    {
        // The unit is constant; only Value varies between instances.
        get { return LuminanceUnit.MillicandelaPerSquareMetre; }
    }

    DimUnitId IDimValue.DimUnitId
    {
        get { return (DimUnitId)this.Unit; }
    }

    IDimUnit IDimValue.DimUnit
    {
        // The unit object comes from the shared repository, keyed by the fixed id.
        get { return Units[(DimUnitId)this.Unit]; }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Returns the absolute value of the current instance.
    /// </summary>
    public LuminanceMillicandelaPerSquareMetreValue Abs()
    {
        return new LuminanceMillicandelaPerSquareMetreValue(Math.Abs(Value));
    }

    /// <summary>
    /// Converts the current value to <see cref="LuminanceUnit.CandelaPerSquareMetre"/> unit.
    /// </summary>
    /// <returns>The current value in <see cref="LuminanceUnit.CandelaPerSquareMetre"/> unit.</returns>
    public LuminanceValue ToStandardUnit()
    {
        // If the repository marks this unit as standard, no conversion is done; otherwise the
        // value is rescaled to candela per square metre, for example 4000 becomes 4.
        if (((IDimValue)this).DimUnit.IsStandard)
            return (LuminanceValue)this;

        return (LuminanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)LuminanceUnit.CandelaPerSquareMetre);
    }

    /// <summary>
    /// Converts the current value to <paramref name="unit"/> unit.
    /// </summary>
    /// <param name="unit">The unit to convert the value to.</param>
    /// <returns>The converted value to <paramref name="unit"/> unit.</returns>
    public LuminanceValue ConvertTo(LuminanceUnit unit)
    {
        return (LuminanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
    }

    /// <summary>
    /// Returns whether the current value is convertible to a <paramref name="dimUnitId"/> unit.
    /// </summary>
    /// <param name="dimUnitId">The unit to convert to.</param>
    /// <returns>True, if the current value is convertible to <paramref name="dimUnitId"/> unit, otherwise false.</returns>
    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert((DimValue)this, dimUnitId);
    }

    /// <summary>
    /// The unit is fixed, so the preferred system has no effect and this instance is returned.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        return this;
    }

    /// <summary>
    /// Compares the current instance with another object of the same type and returns an integer
    /// that indicates whether the current instance precedes, follows, or occurs in the same position
    /// in the sort order as the other object.
    /// </summary>
    /// <param name="other">An object to compare with this instance.</param>
    /// <returns>A value that indicates the relative order of the objects being compared.</returns>
    public int CompareTo(object? other)
    {
        // Null or a non-IDimValue compares as 0 (equal) instead of throwing.
        if (!(other is IDimValue)) return 0;

        // The other operand is wrapped as a DimValue so the comparison uses the same DimValue
        // operators as this type's comparison operators.
        var other_value = new DimValue((IDimValue)other);

        if (((DimValue)this) < other_value) return -1;
        if (((DimValue)this) > other_value) return 1;

        return 0;
    }

    /// <summary>
    /// Returns a value indicating whether this instance is equal to a specified object.
    /// </summary>
    /// <param name="obj">An object to compare with this instance.</param>
    /// <returns>True if obj is a <see cref="LuminanceMillicandelaPerSquareMetreValue"/> and its value is equal to the value of this instance, otherwise, False.</returns>
    public override Boolean Equals(object? obj)
    {
        // The original object is passed to DimValue.Equals, so that type's rules decide the
        // result.
        return ((DimValue)this).Equals(obj);
    }

    /// <summary>
    /// Returns the hash code for this instance.
    /// </summary>
    /// <returns>A 32-bit signed integer hash code.</returns>
    public override Int32 GetHashCode()
    {
        return ((DimValue)this).GetHashCode();
    }

    /// <summary>
    /// Converts the numeric <see cref="Value"/> of this instance to its equivalent string representation using General format.
    /// </summary>
    /// <returns>The string representation of the value of this dimension value structure.</returns>
    /// A string representation of the current instance of the <see cref="LuminanceMillicandelaPerSquareMetreValue"/> value with up to five significant digits.
    /// <para>The <see cref="DimUnitsPreferences.UnitSearchMode"/> of the invariant culture defines, whether the unit location in the returned string precedes or follows the numeric value in the string.</para>
    /// <para>The returned string contains either the full or abbreviated name of the unit, depending on the value of the <see cref="DimUnitsPreferences.OutputFormat"/> property of the invariant culture.</para>
    public override String ToString()
    {
        // Every ToString overload passes through to DimValue with the trailing true argument,
        // keeping the output consistent across overloads.
        return ((DimValue)this).ToString(true);
    }

    /// <summary>
    /// Converts the numeric <see cref="Value"/> of this instance to its equivalent string representation using the specified culture and format information.
    /// </summary>
    /// <param name="provider">An object that supplies culture-specific formatting information.</param>
    /// <param name="preferences">A object that specifies preferences and overrides for certain format tokens.</param>
    /// <returns>The string representation of the value of this dimension value structure.</returns>
    /// A string representation of the current instance of the <see cref="LuminanceMillicandelaPerSquareMetreValue"/> value with up to five significant digits.
    /// <para>The <see cref="DimUnitsPreferences.UnitSearchMode"/> of the <paramref name="provider"/> defines, whether the unit location in the returned string precedes or follows the numeric value in the string.</para>
    /// <para>The returned string contains either the full or abbreviated name of the unit, depending on the value of the <see cref="DimUnitsPreferences.OutputFormat"/> property of the <paramref name="provider"/>.</para>
    public String ToString(IFormatProvider? provider, IDimPreferences? preferences = null)
    {
        return ((DimValue)this).ToString(provider, preferences, true);
    }

    /// <summary>
    /// Converts the numeric <see cref="Value"/> of this instance to its equivalent string representation using the specified 
    /// format, the <see cref="DimUnitsPreferences.UnitSearchMode"/> and the format information of the current invariant culture.
    /// </summary>
    /// <param name="format">A single-character standard or a multi-character user-defined format string.</param>
    /// <returns>The string representation of the value of this dimension value structure.</returns>
    /// A string representation of the current instance as specified by <paramref name="format"/>.
    /// <para>Standard format strings are documented in the Remarks section.</para>
    /// <para>The <see cref="DimUnitsPreferences.UnitSearchMode"/> of the invariant culture defines, whether the unit location in the returned string precedes or follows the numeric value in the string.</para>
    /// <para>The returned string contains either the full or abbreviated name of the unit, depending on the value of the <see cref="DimUnitsPreferences.OutputFormat"/> property of the invariant culture.</para>
    public String ToString(String format)
    {
        return ((DimValue)this).ToString(format, true);
    }

    /// <summary>
    /// Converts the numeric <see cref="Value"/> of this instance to its equivalent string representation using the provided culture-specific format information
    /// and the <see cref="DimUnitsPreferences.UnitSearchMode"/> of <paramref name="provider"/>.
    /// </summary>
    /// <param name="format">A single-character dimension value format specifier.</param>
    /// <param name="provider">An object that supplies culture-specific formatting information.</param>
    /// <returns>The string representation of the value of this instance as specified by <paramref name="format"/> and <paramref name="provider"/>.</returns>
    /// <remarks>Numeric format strings are documented in the Remarks section.</remarks>
    /// <para>The <see cref="DimUnitsPreferences.UnitSearchMode"/> of the <paramref name="provider"/> defines, whether the unit location in the returned string precedes or follows the numeric value in the string.</para>
    /// <para>The returned string contains either the full or abbreviated name of the unit, depending on the value of the <see cref="DimUnitsPreferences.OutputFormat"/> property of the <paramref name="provider"/>.</para>
    public String ToString(String format, IFormatProvider? provider)
    {
        return ((DimValue)this).ToString(format, provider, true);
    }

    /// <summary>
    /// Converts the numeric <see cref="Value"/> of this instance to its equivalent string representation using the provided culture-specific and/or preferences format information.
    /// </summary>
    /// <param name="format">A single-character dimension value format specifier.</param>
    /// <param name="provider">An object that supplies culture-specific formatting information.</param>
    /// <param name="preferences">A object that specifies preferences and overrides for certain format tokens.</param>
    /// <returns>The string representation of the value of this instance as specified by <paramref name="format"/>, <paramref name="provider"/> and <paramref name="preferences"/>.</returns>
    /// <remarks>Numeric format strings are documented in the Remarks section.</remarks>
    /// <para>The <see cref="DimUnitsPreferences.UnitSearchMode"/> of the <paramref name="provider"/> defines, whether the unit location in the returned string precedes or follows the numeric value in the string.</para>
    /// <para>The returned string contains either the full or abbreviated name of the unit, depending on the value of the <see cref="DimUnitsPreferences.OutputFormat"/> property of the <paramref name="provider"/>.</para>
    public String ToString(String format, IFormatProvider? provider, IDimPreferences? preferences)
    {
        return ((DimValue)this).ToString(format, provider, preferences, true);
    }

    /// <summary>
    /// Converts the numeric <see cref="Value"/> of this instance to its equivalent string representation (without using any unit conversions) using the the format information of the invariant culture.
    /// </summary>
    /// <returns>The string representation of the value of this dimension value structure.</returns>
    public String ToInvariantAsIsString()
    {
        // This is the culture-independent form that SerValue writes; changing it changes what is
        // serialized.
        return ((DimValue)this).ToInvariantAsIsString();
    }

    #region IConvertible
    /// <summary>
    /// The Object type code means only Double, String and ToType conversions work; the others throw
    /// NotSupportedException.
    /// </summary>
    TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }
    Boolean IConvertible.ToBoolean(IFormatProvider? provider) { throw new NotSupportedException(); }
    Byte IConvertible.ToByte(IFormatProvider? provider) { throw new NotSupportedException(); }
    Char IConvertible.ToChar(IFormatProvider? provider) { throw new NotSupportedException(); }
    DateTime IConvertible.ToDateTime(IFormatProvider? provider) { throw new NotSupportedException(); }
    Decimal IConvertible.ToDecimal(IFormatProvider? provider) { throw new NotSupportedException(); }
    Int16 IConvertible.ToInt16(IFormatProvider? provider) { throw new NotSupportedException(); }
    Int32 IConvertible.ToInt32(IFormatProvider? provider) { throw new NotSupportedException(); }
    Int64 IConvertible.ToInt64(IFormatProvider? provider) { throw new NotSupportedException(); }
    SByte IConvertible.ToSByte(IFormatProvider? provider) { throw new NotSupportedException(); }
    Single IConvertible.ToSingle(IFormatProvider? provider) { throw new NotSupportedException(); }

    [SuppressMessage("Microsoft.Design", "CA1305:SpecifyIFormatProvider", MessageId = "System.Double.ToString")]
    String IConvertible.ToString(IFormatProvider? provider) { return ToString(provider); }
    UInt16 IConvertible.ToUInt16(IFormatProvider? provider) { throw new NotSupportedException(); }
    UInt32 IConvertible.ToUInt32(IFormatProvider? provider) { throw new NotSupportedException(); }
    UInt64 IConvertible.ToUInt64(IFormatProvider? provider) { throw new NotSupportedException(); }
    /// <summary>
    /// The raw number is returned in millicandela, with no rescaling to the standard unit.
    /// </summary>
    Double IConvertible.ToDouble(IFormatProvider? provider) { return Value; }
    
    Object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
    {
        // Known targets come first; IDimValue is answered with a DimValue, not a boxed copy of
        // this struct.
        if (conversionType == typeof(LuminanceValue)) return (LuminanceValue)this;
        if (conversionType == typeof(Double)) return ((IConvertible)this).ToDouble(provider);
        if (conversionType == typeof(DimValue)) return (DimValue)this;
        if (conversionType == typeof(IDimValue)) return (DimValue)this;
        
        // Other registered luminance value types are created from the converted number, so they
        // need a public constructor taking one Double.
        if (UnitsByType.TryGetValue(conversionType, out var unit)
            && unit.Dimension == Dimension.Luminance)
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value)!;
        
        // Unregistered types and types of another dimension are rejected here.
        throw new NotSupportedException();
    }
    #endregion
    #endregion
}
