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
/// Represents a value expressed in candela per square metres.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(LuminanceCandelaPerSquareMetreValueTypeConverter))]
public struct LuminanceCandelaPerSquareMetreValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>A zero value.</summary>
    public static readonly LuminanceCandelaPerSquareMetreValue Zero = new LuminanceCandelaPerSquareMetreValue(0d);

    #region Conversion operators
    /// <summary>
    /// Widening to DimValue keeps the fixed unit id, so the number is never rescaled here; later
    /// equality, ordering, arithmetic and hashing all go through this conversion.
    /// </summary>
    public static implicit operator DimValue(LuminanceCandelaPerSquareMetreValue value)
    {
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Narrowing is explicit because it can fail: any DimValue whose unit is not a luminance unit
    /// throws InvalidCastException before any conversion is tried.
    /// </summary>
    public static explicit operator LuminanceCandelaPerSquareMetreValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.Luminance)
            throw new InvalidCastException(
                string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Luminance));

        // A luminance value in another unit is converted to candela per square metre, so the
        // stored number is always in this type's unit.
        return new LuminanceCandelaPerSquareMetreValue(
            value.ConvertTo((DimUnitId)LuminanceUnit.CandelaPerSquareMetre).Value);
    }

    /// <summary>
    /// This never fails, because this type always holds a luminance unit.
    /// </summary>
    public static implicit operator LuminanceValue(LuminanceCandelaPerSquareMetreValue value)
    {
        return new LuminanceValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Implicit even though it rescales: a LuminanceValue in millicandela per square metre converts
    /// here, for example 2500 becomes 2.5.
    /// </summary>
    public static implicit operator LuminanceCandelaPerSquareMetreValue(LuminanceValue value)
    {
        return new LuminanceCandelaPerSquareMetreValue(
            value.ConvertTo(LuminanceUnit.CandelaPerSquareMetre).Value);
    }

    public static implicit operator Double(LuminanceCandelaPerSquareMetreValue value)
    {
        return value.Value;
    }

    /// <summary>
    /// The number is taken as already in candela per square metre; no unit is read or converted.
    /// </summary>
    public static implicit operator LuminanceCandelaPerSquareMetreValue(Double value)
    {
        return new LuminanceCandelaPerSquareMetreValue(value);
    }
    #endregion

    #region Operators
    /// <summary>
    /// Equality and ordering go through DimValue, so this type agrees with DimValue comparisons and
    /// with GetHashCode.
    /// </summary>
    public static bool operator ==(LuminanceCandelaPerSquareMetreValue left, LuminanceCandelaPerSquareMetreValue right)
    {
        return (DimValue)left == (DimValue)right;
    }

    public static bool operator !=(LuminanceCandelaPerSquareMetreValue left, LuminanceCandelaPerSquareMetreValue right)
    {
        return (DimValue)left != (DimValue)right;
    }

    public static bool operator <(LuminanceCandelaPerSquareMetreValue left, LuminanceCandelaPerSquareMetreValue right)
    {
        return (DimValue)left < (DimValue)right;
    }

    public static bool operator <=(LuminanceCandelaPerSquareMetreValue left, LuminanceCandelaPerSquareMetreValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }

    public static bool operator >(LuminanceCandelaPerSquareMetreValue left, LuminanceCandelaPerSquareMetreValue right)
    {
        return (DimValue)left > (DimValue)right;
    }

    public static bool operator >=(LuminanceCandelaPerSquareMetreValue left, LuminanceCandelaPerSquareMetreValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    /// <summary>
    /// Negation works on the raw number and skips DimValue; the unit is fixed, so no conversion is
    /// needed.
    /// </summary>
    public static LuminanceCandelaPerSquareMetreValue operator -(LuminanceCandelaPerSquareMetreValue dv)
    {
        return new LuminanceCandelaPerSquareMetreValue(-dv.Value);
    }

    /// <summary>
    /// The sum is built as a DimValue and narrowed back; both sides share one unit, so the
    /// narrowing cast always passes its dimension check.
    /// </summary>
    public static LuminanceCandelaPerSquareMetreValue operator +(LuminanceCandelaPerSquareMetreValue left, LuminanceCandelaPerSquareMetreValue right)
    {
        return (LuminanceCandelaPerSquareMetreValue)((DimValue)left + (DimValue)right);
    }

    public static LuminanceCandelaPerSquareMetreValue operator -(LuminanceCandelaPerSquareMetreValue left, LuminanceCandelaPerSquareMetreValue right)
    {
        return (LuminanceCandelaPerSquareMetreValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Scaling by a plain number changes only the magnitude, so it stays in this type without a
    /// DimValue round trip.
    /// </summary>
    public static LuminanceCandelaPerSquareMetreValue operator *(LuminanceCandelaPerSquareMetreValue left, Double right)
    {
        return new LuminanceCandelaPerSquareMetreValue(left.Value * right);
    }

    public static LuminanceCandelaPerSquareMetreValue operator *(Double left, LuminanceCandelaPerSquareMetreValue right)
    {
        return new LuminanceCandelaPerSquareMetreValue(left * right.Value);
    }

    /// <summary>
    /// A product with an arbitrary DimValue can change the dimension, so the result stays a general
    /// DimValue.
    /// </summary>
    public static DimValue operator *(LuminanceCandelaPerSquareMetreValue left, DimValue right)
    {
        return (DimValue)left * right;
    }

    public static LuminanceCandelaPerSquareMetreValue operator /(LuminanceCandelaPerSquareMetreValue left, Double right)
    {
        // Division follows double rules before the cast: dividing by zero gives an infinity, or
        // NaN for a zero value, and that result is then wrapped back into this type.
        return (LuminanceCandelaPerSquareMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    public static DimValue operator /(Double left, LuminanceCandelaPerSquareMetreValue right)
    {
        // The number is wrapped as a dimensionless DimValue so the quotient carries the inverse
        // luminance unit; that result is not a luminance, so it cannot be this type.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    public static DimValue operator /(LuminanceCandelaPerSquareMetreValue left, DimValue right)
    {
        return (DimValue)left / right;
    }
    #endregion

    #region Parsing
    /// <summary>
    /// The parse is given this type's unit id. On success the result is narrowed, and that
    /// narrowing throws InvalidCastException if the text named a non-luminance unit.
    /// </summary>
    public static bool TryParse(string? s, out LuminanceCandelaPerSquareMetreValue dv)
    {
        bool result = DimValue.TryParse(s, LuminanceCandelaPerSquareMetreUnit.Instance.Id, out var value);
        if (result)
        {
            dv = (LuminanceCandelaPerSquareMetreValue)value;
            return result;
        }

        // On failure the out value is the default, whose Value is 0, never a partial result.
        dv = default(LuminanceCandelaPerSquareMetreValue);
        return result;
    }

    /// <summary>
    /// This overload adds culture and preference handling; the success and failure paths match the
    /// overload above.
    /// </summary>
    public static bool TryParse(string? s, IFormatProvider? provider, IDimPreferences? preferences,
        out LuminanceCandelaPerSquareMetreValue dv)
    {
        bool result = DimValue.TryParse(s, provider, preferences, LuminanceCandelaPerSquareMetreUnit.Instance.Id, out var value);
        if (result)
        {
            dv = (LuminanceCandelaPerSquareMetreValue)value;
            return result;
        }

        dv = default(LuminanceCandelaPerSquareMetreValue);
        return result;
    }

    /// <summary>
    /// Unlike TryParse, errors surface as exceptions, including the dimension check in the
    /// narrowing cast.
    /// </summary>
    public static LuminanceCandelaPerSquareMetreValue Parse(string? s)
    {
        return (LuminanceCandelaPerSquareMetreValue)DimValue.Parse(s, LuminanceCandelaPerSquareMetreUnit.Instance.Id);
    }

    public static LuminanceCandelaPerSquareMetreValue Parse(string? s, IFormatProvider? provider, IDimPreferences? preferences = null)
    {
        return (LuminanceCandelaPerSquareMetreValue)DimValue.Parse(s, LuminanceCandelaPerSquareMetreUnit.Instance.Id, provider, preferences);
    }

    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of <see cref="LuminanceCandelaPerSquareMetreValue"/> structure.
    /// </summary>
    /// <param name="value">The value in <see cref="LuminanceUnit.CandelaPerSquareMetre"/> unit.</param>
    public LuminanceCandelaPerSquareMetreValue(Double value)
        : this()
    {
        Value = value;
    }

    /// <summary>
    /// Initializes a new instance of <see cref="LuminanceCandelaPerSquareMetreValue"/> structure.
    /// </summary>
    /// <param name="s">A string to be parsed for its dimensional value, unit and quantity.</param>
    /// <param name="provider">An object that supplies culture-specific formatting information about the parameter.</param>
    /// <param name="preferences">A object that specifies preferences and overrides for certain <paramref name="s"/> tokens.</param>
    /// <remarks>Passing a null value for the <paramref name="provider"/> parameter is the same as using a <see cref="NumberFormatInfo"/> for the current culture.</remarks>
    public LuminanceCandelaPerSquareMetreValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        : this()
    {
        // The text must be a luminance in any luminance unit; it is then converted, so "3 mcd/m²"
        // stores 0.003.
        var value = DimValue.Parse(s, (DimUnitId)LuminanceUnit.CandelaPerSquareMetre, provider, preferences);
        Value = value.ConvertTo((DimUnitId)LuminanceUnit.CandelaPerSquareMetre).Value;
    }
    #endregion

    #region Properties
    /// <summary>Value expressed in <see cref="LuminanceUnit.CandelaPerSquareMetre"/> unit.</summary>
    public Double Value { get; set; }

    /// <summary>
    /// Data exchange carries a string, not the double, so the payload keeps its unit text; the
    /// member name "Value" is the contract name and must not change.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        // The value is written as is, in invariant culture, so reading it back does not depend on
        // the machine's culture.
        get { return ToInvariantAsIsString(); }
        set
        {
            // Reading accepts any luminance unit and converts it into candela per square metre;
            // text of another dimension makes the parse fail.
            var parsed = DimValue.Parse(value, Dimension.Luminance, CultureInfo.InvariantCulture, null);
            Value = parsed.ConvertTo((DimUnitId)LuminanceUnit.CandelaPerSquareMetre).Value;
        }
    }

    /// <summary>Gets the unit in which the value is expressed.</summary>
    public LuminanceUnit Unit
    {
        // The unit is constant for this type; Value alone carries the state.
        get { return LuminanceUnit.CandelaPerSquareMetre; }
    }

    DimUnitId IDimValue.DimUnitId
    {
        get { return (DimUnitId)this.Unit; }
    }

    IDimUnit IDimValue.DimUnit
    {
        // The unit object is looked up in the shared repository by this type's fixed id.
        get { return Units[(DimUnitId)this.Unit]; }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Returns the absolute value of the current instance.
    /// </summary>
    public LuminanceCandelaPerSquareMetreValue Abs()
    {
        return new LuminanceCandelaPerSquareMetreValue(Math.Abs(Value));
    }

    /// <summary>
    /// Converts the current value to <see cref="LuminanceUnit.CandelaPerSquareMetre"/> unit.
    /// </summary>
    /// <returns>The current value in <see cref="LuminanceUnit.CandelaPerSquareMetre"/> unit.</returns>
    public LuminanceValue ToStandardUnit()
    {
        // If this unit is already the standard one, the value is returned without a conversion
        // step.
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
    /// The unit is fixed, so the preferred system is ignored and this instance is returned
    /// unchanged.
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
        // Null and any object that is not an IDimValue compare as equal (0) and do not throw, so
        // mixed collections sort these items without errors.
        if (!(other is IDimValue)) return 0;

        // The other operand is wrapped as a DimValue so the comparison uses the same DimValue
        // operators as the == and < operators of this type.
        var other_value = new DimValue((IDimValue)other);

        if (((DimValue)this) < other_value) return -1;
        if (((DimValue)this) > other_value) return 1;

        return 0;
    }

    /// <summary>
    /// Returns a value indicating whether this instance is equal to a specified object.
    /// </summary>
    /// <param name="obj">An object to compare with this instance.</param>
    /// <returns>True if obj is a <see cref="LuminanceCandelaPerSquareMetreValue"/> and its value is equal to the value of this instance, otherwise, False.</returns>
    public override Boolean Equals(object? obj)
    {
        // The call is passed on to DimValue.Equals with the original object, so the result follows
        // DimValue's rules for that object.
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
    /// A string representation of the current instance of the <see cref="LuminanceCandelaPerSquareMetreValue"/> value with up to five significant digits.
    /// <para>The <see cref="DimUnitsPreferences.UnitSearchMode"/> of the invariant culture defines, whether the unit location in the returned string precedes or follows the numeric value in the string.</para>
    /// <para>The returned string contains either the full or abbreviated name of the unit, depending on the value of the <see cref="DimUnitsPreferences.OutputFormat"/> property of the invariant culture.</para>
    public override String ToString()
    {
        // All formatting is passed on to DimValue with the same trailing true argument, so every
        // overload formats in the same way.
        return ((DimValue)this).ToString(true);
    }

    /// <summary>
    /// Converts the numeric <see cref="Value"/> of this instance to its equivalent string representation using the specified culture and format information.
    /// </summary>
    /// <param name="provider">An object that supplies culture-specific formatting information.</param>
    /// <param name="preferences">A object that specifies preferences and overrides for certain format tokens.</param>
    /// <returns>The string representation of the value of this dimension value structure.</returns>
    /// A string representation of the current instance of the <see cref="LuminanceCandelaPerSquareMetreValue"/> value with up to five significant digits.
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
        // Unlike the other ToString overloads, this one ignores culture and preferences; SerValue
        // relies on it, so changing it changes the serialized form.
        return ((DimValue)this).ToInvariantAsIsString();
    }

    #region IConvertible
    /// <summary>
    /// The Object type code keeps Convert from treating this as a primitive; only Double, String
    /// and ToType conversions are supported, and all the others throw NotSupportedException.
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
    /// The raw number is returned in candela per square metre, without conversion.
    /// </summary>
    Double IConvertible.ToDouble(IFormatProvider? provider) { return Value; }
    
    Object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
    {
        // Known targets are checked first; IDimValue is answered with a DimValue rather than this
        // struct.
        if (conversionType == typeof(LuminanceValue)) return (LuminanceValue)this;
        if (conversionType == typeof(Double)) return ((IConvertible)this).ToDouble(provider);
        if (conversionType == typeof(DimValue)) return (DimValue)this;
        if (conversionType == typeof(IDimValue)) return (DimValue)this;
        
        // Any other registered luminance value type is built from the converted number, so that
        // type must have a public constructor taking one Double.
        if (UnitsByType.TryGetValue(conversionType, out var unit)
            && unit.Dimension == Dimension.Luminance)
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value)!;
        
        // Unregistered types, and registered types of another dimension, end here.
        throw new NotSupportedException();
    }
    #endregion
    #endregion
}
