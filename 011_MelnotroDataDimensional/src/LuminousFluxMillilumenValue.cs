using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// A <see cref="LuminousFluxMillilumenValue"/> value with unit <see cref="LuminousFluxMillilumenUnit"/>.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[TypeConverter(typeof(LuminousFluxMillilumenValueTypeConverter))]
public struct LuminousFluxMillilumenValue : IDimValue, IComparable, IFormattable, IConvertible
{
    #region Conversion Helpers

    /// <summary>
    /// Implicitly converts a <see cref="LuminousFluxMillilumenValue"/> to a <see cref="DimValue"/>.
    /// </summary>
    public static implicit operator DimValue(LuminousFluxMillilumenValue value)
    {
        // The struct stores only a double, so the unit is always supplied from Unit and is always
        // millilumen.
        return new DimValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Explicitly converts a <see cref="DimValue"/> to a <see cref="LuminousFluxMillilumenValue"/>.
    /// </summary>
    /// <exception cref="System.InvalidCastException">Incompatible units</exception>
    public static explicit operator LuminousFluxMillilumenValue(DimValue value)
    {
        // The cast accepts any luminous flux unit, not only millilumen. Any other dimension is
        // rejected here, before conversion, so a mismatched value never reaches ConvertTo.
        if (value.DimUnit.Dimension != Dimension.LuminousFlux)
        {
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.LuminousFlux));
        }
        // Whatever the source unit, the result is rescaled to millilumen. For example, 2 lumen
        // becomes a Value of 2000.
        return new LuminousFluxMillilumenValue(value.ConvertTo(LuminousFluxUnit.Millilumen).Value);
    }

    /// <summary>
    /// Implicitly converts a <see cref="LuminousFluxMillilumenValue"/> to a <see cref="LuminousFluxValue"/>.
    /// </summary>
    public static implicit operator LuminousFluxValue(LuminousFluxMillilumenValue value)
    {
        // Value is passed through unscaled because it is already in millilumen; only the unit tag
        // is attached.
        return new LuminousFluxValue(value.Value, LuminousFluxUnit.Millilumen);
    }

    /// <summary>
    /// Implicitly converts a <see cref="LuminousFluxValue"/> to a <see cref="LuminousFluxMillilumenValue"/>.
    /// </summary>
    public static implicit operator LuminousFluxMillilumenValue(LuminousFluxValue value)
    {
        // Unlike the DimValue cast there is no dimension check here, because LuminousFluxValue is
        // already luminous flux. Only rescaling happens. For example, 0.5 lumen becomes 500.
        return new LuminousFluxMillilumenValue(value.ConvertTo(LuminousFluxUnit.Millilumen).Value);
    }

    /// <summary>
    /// Implicitly converts a <see cref="LuminousFluxMillilumenValue"/> to a <see cref="double"/>.
    /// Note that there's a significant potential loss of accuracy due to conversion to floating point number representation.
    /// </summary>
    public static implicit operator double(LuminousFluxMillilumenValue value)
    {
        // Returns the raw millilumen number. The unit is dropped, so 1 lumen read this way gives
        // 1000, not 1.
        return value.Value;
    }

    /// <summary>
    /// Implicitly converts a <see cref="double"/> to a <see cref="LuminousFluxMillilumenValue"/>.
    /// Note that there's a significant potential loss of accuracy due to conversion from floating point number representation.
    /// </summary>
    public static implicit operator LuminousFluxMillilumenValue(double value)
    {
        // The double is taken as millilumen as it stands. No range check is made, so NaN and
        // infinities are stored unchanged.
        return new LuminousFluxMillilumenValue(value);
    }

    #endregion Conversion Helpers

    #region Arithmetic Helpers

    /// <summary>The zero.</summary>
    ///
    /// <remarks>
    /// This is just a shortcut for 0.LuminousFluxMillilumen i.e. LuminousFluxMillilumenValue.Zero. Note that Zero value has the same result for all dimensions and units. It's intended
    /// for convenience only.
    /// </remarks>
    public static readonly LuminousFluxMillilumenValue Zero = new LuminousFluxMillilumenValue(0.0);

    /// <summary>
    /// Indicates whether the values of two specified <see cref="LuminousFluxMillilumenValue"/> objects are equal.
    /// </summary>
    public static bool operator ==(LuminousFluxMillilumenValue left, LuminousFluxMillilumenValue right)
    {
        // Equality and ordering are decided by DimValue on the unit-tagged value, not by comparing
        // the doubles here.
        return (DimValue)left == (DimValue)right;
    }

    /// <summary>
    /// Indicates whether the values of two specified <see cref="LuminousFluxMillilumenValue"/> objects are not equal.
    /// </summary>
    public static bool operator !=(LuminousFluxMillilumenValue left, LuminousFluxMillilumenValue right)
    {
        return (DimValue)left != (DimValue)right;
    }

    /// <summary>
    /// Determines whether one specified <see cref="LuminousFluxMillilumenValue"/> is less than another specified <see cref="LuminousFluxMillilumenValue"/>.
    /// </summary>
    public static bool operator <(LuminousFluxMillilumenValue left, LuminousFluxMillilumenValue right)
    {
        return (DimValue)left < (DimValue)right;
    }

    /// <summary>
    /// Determines whether one specified <see cref="LuminousFluxMillilumenValue"/> is less than or equal another specified
    /// <see cref="LuminousFluxMillilumenValue"/>.
    /// </summary>
    public static bool operator <=(LuminousFluxMillilumenValue left, LuminousFluxMillilumenValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }

    /// <summary>
    /// Determines whether one specified <see cref="LuminousFluxMillilumenValue"/> is greater than another specified <see cref="LuminousFluxMillilumenValue"/>.
    /// </summary>
    public static bool operator >(LuminousFluxMillilumenValue left, LuminousFluxMillilumenValue right)
    {
        return (DimValue)left > (DimValue)right;
    }

    /// <summary>
    /// Determines whether one specified <see cref="LuminousFluxMillilumenValue"/> is greater than or equal another specified
    /// <see cref="LuminousFluxMillilumenValue"/>.
    /// </summary>
    public static bool operator >=(LuminousFluxMillilumenValue left, LuminousFluxMillilumenValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    /// <summary>
    /// Negates the specified dimension value.
    /// </summary>
    public static LuminousFluxMillilumenValue operator -(LuminousFluxMillilumenValue dv)
    {
        // Negation stays in double arithmetic and never goes through DimValue, so the unit cannot
        // change.
        return new LuminousFluxMillilumenValue(-dv.Value);
    }

    /// <summary>
    /// Adds two specified <see cref="LuminousFluxMillilumenValue"/> values.
    /// </summary>
    public static LuminousFluxMillilumenValue operator +(LuminousFluxMillilumenValue left, LuminousFluxMillilumenValue right)
    {
        // The sum is computed by DimValue and then cast back. The cast re-checks the dimension and
        // rescales the result to millilumen.
        return (LuminousFluxMillilumenValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Deducts two specified <see cref="LuminousFluxMillilumenValue"/> values.
    /// </summary>
    public static LuminousFluxMillilumenValue operator -(LuminousFluxMillilumenValue left, LuminousFluxMillilumenValue right)
    {
        return (LuminousFluxMillilumenValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Multiplies specified <see cref="LuminousFluxMillilumenValue"/> and <see cref="double" /> values.
    /// </summary>
    public static LuminousFluxMillilumenValue operator *(LuminousFluxMillilumenValue left, double right)
    {
        // Scaling keeps the unit. Double rules apply, so multiplying by NaN or infinity gives NaN
        // or infinity rather than an exception.
        return new LuminousFluxMillilumenValue(left.Value * right);
    }

    /// <summary>
    /// Multiplies specified <see cref="double"/> and <see cref="LuminousFluxMillilumenValue" /> values.
    /// </summary>
    public static LuminousFluxMillilumenValue operator *(double left, LuminousFluxMillilumenValue right)
    {
        return new LuminousFluxMillilumenValue(left * right.Value);
    }

    /// <summary>
    /// Multiplies specified <see cref="LuminousFluxMillilumenValue"/> and <see cref="DimValue"/> values.
    /// </summary>
    public static DimValue operator *(LuminousFluxMillilumenValue left, DimValue right)
    {
        // Products with other dimensions leave luminous flux, so the result stays a general
        // DimValue.
        return ((DimValue)left) * right;
    }

    /// <summary>
    /// Divides a specified <see cref="LuminousFluxMillilumenValue"/> value to a <see cref="double" /> value.
    /// </summary>
    public static LuminousFluxMillilumenValue operator /(LuminousFluxMillilumenValue left, double right)
    {
        // Division by zero follows double rules and yields an infinity or NaN, not an exception.
        // The result is routed back through the DimValue cast.
        return (LuminousFluxMillilumenValue)new DimValue(left.Value / right, left.Unit);
    }

    /// <summary>
    /// Divides a specified <see cref="double" /> value to a <see cref="LuminousFluxMillilumenValue"/> value.
    /// </summary>
    public static DimValue operator /(double left, LuminousFluxMillilumenValue right)
    {
        // The number is wrapped as dimensionless, so the quotient has the reciprocal dimension.
        // That is why a DimValue is returned instead of this struct.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    /// <summary>
    /// Divides a specified <see cref="LuminousFluxMillilumenValue"/> value to a <see cref="DimValue"/> value.
    /// </summary>
    public static DimValue operator /(LuminousFluxMillilumenValue left, DimValue right)
    {
        // The quotient's dimension depends on right, so it is returned as a general DimValue.
        return ((DimValue)left) / right;
    }

    #endregion Arithmetic Helpers

    #region Properties

    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    public double Value { get; set; }

    #endregion Properties

    /// <summary>
    /// Initializes a new instance of the <see cref="LuminousFluxMillilumenValue"/> structure.
    /// </summary>
    /// <param name="value">A value.</param>
    public LuminousFluxMillilumenValue(double value)
    {
        // There is no validation: any double, including negative, NaN or infinite, is stored. A
        // default instance has Value 0, the same as Zero.
        Value = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LuminousFluxMillilumenValue"/> structure.
    /// </summary>
    /// <param name="s">String representation of the value and unit.</param>
    /// <param name="provider">Format provider (optional).</param>
    /// <param name="preferences">Preference store (optional).</param>
    /// <exception cref="ArgumentException"><paramref name="s"/> parameter cannot be parsed.</exception>
    public LuminousFluxMillilumenValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        var dv = DimValue.Parse(s, (DimUnitId)LuminousFluxUnit.Millilumen, provider, preferences);
        // The parsed value is converted before storing. For example, an input of 3 lumen is stored
        // as 3000.
        Value = dv.ConvertTo(LuminousFluxUnit.Millilumen).Value;
    }

    #region IDimValue Members

    /// <summary>
    /// Gets the unit.
    /// </summary>
    public LuminousFluxUnit Unit => LuminousFluxUnit.Millilumen;


    /// <summary>
    /// Returns the value's unit identifier.
    /// </summary>
    DimUnitId IDimValue.DimUnitId => Unit;

    /// <summary>
    /// The unit description is looked up in the repository on every access; nothing is cached in
    /// the struct.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

    /// <summary>
    /// Gets a new dimension value where the sign of the current value is not negative.
    /// </summary>
    /// <returns>The value with the absolute value.</returns>
    public LuminousFluxMillilumenValue Abs()
    {
        return new LuminousFluxMillilumenValue(Math.Abs(Value));
    }

    /// <summary>
    /// Returns a new dimension value in standard unit.
    /// </summary>
    /// <returns>The value converted to standard unit if it isn't already.</returns>
    public LuminousFluxValue ToStandardUnit()
    {
        // If millilumen is not the standard unit, the value is converted to lumen. For example,
        // 1500 gives 1.5 lumen. Otherwise it is returned as is.
        return ((IDimValue)this).DimUnit.IsStandard ? (LuminousFluxValue)this : (LuminousFluxValue)DimUnitConverter.Convert(this, LuminousFluxUnit.Lumen);
    }

    /// <summary>
    /// Returns a new dimension value in the specified unit.
    /// </summary>
    /// <exception cref="CannotConvertException">Source and target dimensions or units do not match.</exception>
    /// <param name="unit">Unit.</param>
    /// <returns>The converted value.</returns>
    public LuminousFluxValue ConvertTo(LuminousFluxUnit unit)
    {
        return (LuminousFluxValue)DimUnitConverter.Convert(this, unit);
    }

    /// <summary>
    /// Returns whether the dimension value can be converted to the specified unit.
    /// </summary>
    /// <param name="dimUnitId">Unit.</param>
    /// <returns><p>true</p> if the value can be converted to the supplied unit; otherwise <p>false</p>.</returns>
    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        // Only the unit identifiers are checked; the current Value plays no part.
        return DimUnitConverter.CanConvert(Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        // The result is a general IDimValue in the requested unit, not this struct.
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        // The preferred system is ignored and the value is returned boxed, still in millilumen.
        return this;
    }

    #endregion IDimValue Members

    #region IComparable Members

    /// <summary>
    /// Compares this instance to a specified <see cref="T:System.Object"/> and indicates whether this instance is earlier than,
    /// the same as, or later than the specified <see cref="T:System.Object"/>.
    /// </summary>
    /// <param name="other">An object to compare, or null.</param>
    /// <returns>
    /// <para>-1 if currrent instance is less than other</para>
    /// <para>0 if current instance is equal to other or other is not a dimension value</para>
    /// <para>1 if current instance is greater than other</para>
    /// </returns>
    public int CompareTo(object other)
    {
        // Null and any object that is not a dimension value compare as equal (0). Sorting a mixed
        // collection therefore leaves such items unordered relative to this one.
        if (!(other is IDimValue)) return 0;

        // The other value is wrapped in DimValue, so values in different units are compared by
        // DimValue, not by raw numbers.
        DimValue value = new DimValue((IDimValue)other);
        if ((DimValue)this < value) return -1;
        if ((DimValue)this > value) return 1;
        // Reached when neither less nor greater holds, which includes the equal case.
        return 0;
    }

    #endregion IComparable Members

    #region Inherited methods

    /// <summary>
    /// Returns a value indicating whether the current instance is equal to another object.
    /// </summary>
    /// <param name="obj">An object to compare to this instance.</param>
    /// <returns><para>true</para> if <para>obj</para> and this instance are the same value type; otherwise,<para>false</para>.</returns>
    public override bool Equals(object obj)
    {
        // obj is handed to DimValue.Equals unchanged, so what counts as equal is decided there.
        return ((DimValue)this).Equals(obj);
    }

    /// <summary>
    /// Returns the hash code for this instance.
    /// </summary>
    public override int GetHashCode()
    {
        // The hash comes from the same DimValue as Equals, which keeps the two consistent as long
        // as DimValue keeps them consistent.
        return ((DimValue)this).GetHashCode();
    }

    /// <summary>
    /// Converts the value of the current <see cref="LuminousFluxMillilumenValue"/> instance to its equivalent string representation using the preferred units settings and the invariant culture.
    /// </summary>
    /// <returns>
    /// The string representation of the value of this instance.
    /// </returns>
    public override string ToString()
    {
        return ((DimValue)this).ToString(true);
    }

    /// <summary>
    /// Converts the value of the current <see cref="LuminousFluxMillilumenValue"/> instance to its equivalent string representation using the specified culture
    /// and preference settings.
    /// </summary>
    /// <param name="provider">Format provider.</param>
    /// <param name="preferences">Preference settings</param>
    /// <returns>
    /// The string representation of the value of this instance.
    /// </returns>
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
    {
        // preferences may be null, as the optional parameter allows; it is passed through
        // unchanged.
        return ((DimValue)this).ToString(provider, preferences, true);
    }

    /// <summary>
    /// Converts the value of the current <see cref="LuminousFluxMillilumenValue"/> instance to its equivalent string representation using the specified format.
    /// </summary>
    /// <param name="format">The format.</param>
    /// <returns>The string representation of the value of this instance as specified by <paramref name="format"/>.</returns>
    /// <exception cref="FormatException">format is not a valid format string.</exception>
    public string ToString(string format)
    {
        return ((DimValue)this).ToString(format, true);
    }

    /// <summary>
    /// Converts the value of the current <see cref="LuminousFluxMillilumenValue"/> instance to its equivalent string representation using the specified format and culture.
    /// </summary>
    /// <param name="format">The format.</param>
    /// <param name="provider">Format provider.</param>
    /// <returns>The string representation of the value of this instance as specified by <paramref name="format"/> and <paramref name="provider"/>.</returns>
    /// <exception cref="FormatException">format is not a valid format string.</exception>
    public string ToString(string format, IFormatProvider provider)
    {
        return ((DimValue)this).ToString(format, provider, true);
    }

    /// <summary>
    /// Converts the value of the current <see cref="LuminousFluxMillilumenValue"/> instance to its equivalent string representation using the specified format, culture and preference
    /// settings.
    /// </summary>
    /// <param name="format">The format.</param>
    /// <param name="provider">Format provider.</param>
    /// <param name="preferences">Preference settings</param>
    /// <returns>
    /// The string representation of the value of this instance as specified by <paramref name="format"/> and <paramref name="provider"/>.
    /// </returns>
    /// <exception cref="FormatException">format is not a valid format string.</exception>
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
    {
        return ((DimValue)this).ToString(format, provider, preferences, true);
    }

    /// <summary>
    /// Converts the value of the current <see cref="LuminousFluxMillilumenValue"/> instance to its equivalent potentially non-culture invariant string
    /// representation using culture invariant dimensional unit names that are independent of settings.
    /// </summary>
    /// <returns>The string representation of the value of this instance.</returns>
    public string ToInvariantAsIsString()
    {
        // Serialization depends on this output: SerValue writes it and reads it back.
        return ((DimValue)this).ToInvariantAsIsString();
    }

    #endregion Inherited methods

    #region Parsing and Conversion

    /// <summary>
    /// Converts the string representation of a dimension value to its <see cref="LuminousFluxMillilumenValue"/> equivalent. A return value indicates
    /// whether the conversion succeeded.
    /// </summary>
    /// <param name="s">
    /// A string containing a value to convert.
    /// </param>
    /// <param name="dv">
    /// When this method returns, contains the <see cref="LuminousFluxMillilumenValue"/> value equivalent of the number contained in <paramref name="s"/> if the conversion succeeded,
    /// or <see cref="LuminousFluxMillilumenValue.Zero"/> if the conversion failed. The conversion fails if
    /// the <paramref name="s"/> parameter is null, is not of the correct format, represents a number less than or
    /// more than a value representable by <see cref="double"/>. This parameter is passed uninitialized.
    /// </param>
    /// <returns>
    /// <para>true</para> if <paramref name="s"/> was converted successfully; otherwise, false.
    /// </returns>
    public static bool TryParse(string s, out LuminousFluxMillilumenValue dv)
    {
        // The millilumen unit id is passed along with the string to DimValue.TryParse.
        bool ret = DimValue.TryParse(s, LuminousFluxMillilumenUnit.Instance.Id, out var value);
        if (ret)
        {
            // On success the cast rescales the parsed value to millilumen.
            dv = (LuminousFluxMillilumenValue)value;
            return ret;
        }

        // On failure the out value is default, whose Value is 0, equal to Zero.
        dv = default(LuminousFluxMillilumenValue);
        return ret;
    }

    /// <summary>
    /// Converts the string representation of a dimension value to its <see cref="LuminousFluxMillilumenValue"/> equivalent. A return value indicates
    /// whether the conversion succeeded.
    /// </summary>
    /// <param name="s">
    /// A string containing a value to convert.
    /// </param>
    /// <param name="provider">Format provider.</param>
    /// <param name="preferences">Preference settings</param>
    /// <param name="dv">
    /// When this method returns, contains the <see cref="LuminousFluxMillilumenValue"/> value equivalent of the number contained in <paramref name="s"/> if the conversion succeeded,
    /// or <see cref="LuminousFluxMillilumenValue.Zero"/> if the conversion failed. The conversion fails if
    /// the <paramref name="s"/> parameter is null, is not of the correct format, represents a number less than or
    /// more than a value representable by <see cref="double"/>. This parameter is passed uninitialized.
    /// </param>
    /// <returns>
    /// <para>true</para> if <paramref name="s"/> was converted successfully; otherwise, false.
    /// </returns>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminousFluxMillilumenValue dv)
    {
        // Same as the shorter overload, but with explicit culture and preferences.
        bool ret = DimValue.TryParse(s, provider, preferences, LuminousFluxMillilumenUnit.Instance.Id, out var value);
        if (ret)
        {
            dv = (LuminousFluxMillilumenValue)value;
            return ret;
        }

        // On failure the out value is default, with Value 0.
        dv = default(LuminousFluxMillilumenValue);
        return ret;
    }

    /// <summary>
    /// Converts the string representation of a dimension value to its <see cref="LuminousFluxMillilumenValue"/> equivalent.
    /// </summary>
    /// <param name="s">
    /// A string containing a value to convert.
    /// </param>
    /// <returns><see cref="LuminousFluxMillilumenValue"/> value equivalent to the value in <paramref name="s"/> parameter.</returns>
    /// <exception cref="ArgumentException">Parameter <paramref name="s"/> cannot be parsed to <see cref="LuminousFluxMillilumenValue"/>.</exception>
    public static LuminousFluxMillilumenValue Parse(string s)
    {
        // Parse errors surface as exceptions rather than a false result. The cast then rescales to
        // millilumen.
        return (LuminousFluxMillilumenValue)DimValue.Parse(s, LuminousFluxMillilumenUnit.Instance.Id);
    }

    /// <summary>
    /// Converts the string representation of a dimension value to its <see cref="LuminousFluxMillilumenValue"/> equivalent.
    /// </summary>
    /// <param name="s">
    /// A string containing a value to convert.
    /// </param>
    /// <param name="provider">Format provider.</param>
    /// <param name="preferences">Preference settings</param>
    /// <returns><see cref="LuminousFluxMillilumenValue"/> value equivalent to the number contained in <paramref name="s"/> parameter.</returns>
    /// <exception cref="ArgumentException">Parameter <paramref name="s"/> cannot be parsed to <see cref="LuminousFluxMillilumenValue"/>.</exception>
    public static LuminousFluxMillilumenValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        // The cast after parsing converts any luminous flux unit to millilumen.
        return (LuminousFluxMillilumenValue)DimValue.Parse(s, LuminousFluxMillilumenUnit.Instance.Id, provider, preferences);
    }

    #endregion Parsing and Conversion

    #region Serialization

    /// <summary>
    /// The contract member is named "Value" but holds the unit-tagged invariant string, not the
    /// double. Renaming it or changing its type breaks existing serialized data.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        // The string is written with invariant unit names so that it does not depend on user
        // preferences.
        get => this.ToInvariantAsIsString();
        set
        {
            // The invariant culture is used so that text written by the getter reads back the same
            // on any machine.
            var valDv = DimValue.Parse(value, Dimension.LuminousFlux, CultureInfo.InvariantCulture);
            // Any luminous flux unit in stored data is accepted and rescaled to millilumen. If
            // parsing throws, Value is left as it was.
            Value = valDv.ConvertTo(LuminousFluxUnit.Millilumen).Value;
        }
    }

    #endregion Serialization

    #region IConvertible Members

    /// <inheritdoc/>
    TypeCode IConvertible.GetTypeCode()
    {
        // Object is returned because no built-in TypeCode fits a unit-tagged value. This makes
        // Convert.ChangeType rely on ToType.
        return TypeCode.Object;
    }

    /// <inheritdoc/>
    bool IConvertible.ToBoolean(IFormatProvider provider)
    {
        // Only double, string and the types listed in ToType are supported; every other primitive
        // conversion throws NotSupportedException.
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
        throw new NotSupportedException();
    }

    /// <inheritdoc/>
    short IConvertible.ToInt16(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc/>
    int IConvertible.ToInt32(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc/>
    long IConvertible.ToInt64(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc/>
    sbyte IConvertible.ToSByte(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc/>
    float IConvertible.ToSingle(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc/>
    string IConvertible.ToString(IFormatProvider provider)
    {
        // Goes to the overload that takes a provider and null preferences.
        return this.ToString(provider);
    }

    /// <inheritdoc/>
    ushort IConvertible.ToUInt16(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc/>
    uint IConvertible.ToUInt32(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc/>
    ulong IConvertible.ToUInt64(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc/>
    double IConvertible.ToDouble(IFormatProvider provider)
    {
        // Returns the raw millilumen number without rescaling.
        return (double)this;
    }

    /// <inheritdoc/>
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        // Exact type matches are checked first. Only after those is the repository searched for
        // other luminous flux unit types.
        if (conversionType == typeof(LuminousFluxValue))
        {
            return (LuminousFluxValue)this;
        }
        else if (conversionType == typeof(double))
        {
            // A double request gives the millilumen number, for example 1 lumen read as 1000.
            return ((IConvertible)this).ToDouble(provider);
        }
        else if (conversionType == typeof(DimValue))
        {
            return (DimValue)this;
        }
        else if (conversionType == typeof(IDimValue))
        {
            // Returns DimValue, not this struct, even though the struct also implements IDimValue.
            // The unit-type lookup that follows needs a registered luminous flux type that
            // Activator can build from one double.
            return (DimValue)this;
        }
        else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var targetUnit) && targetUnit.Dimension == Dimension.LuminousFlux)
        {
            // other units
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, targetUnit.Id).Value);
        }

        // Thrown for unregistered types and for unit types of any other dimension.
        throw new NotSupportedException();
    }

    #endregion IConvertible Members
}
