namespace Melnotro.Data.Dimensional;

using System;
using System.ComponentModel;
using System.Runtime.Serialization;

using Properties;
using TypeConverters;

/// <summary>
/// Represents a magnetic flux value in Microweber.
/// Most interfaces which exept single magnetic flux values take this type for doing an implicit conversion
/// from double. So passing a double for such a value ("public void SetExampleValue(MagneticFluxMicroweberValue value)") will
/// automatically create a DimVar in the unit Microweber. Implicit conversions from these values back to the
/// DimVar type are also possible.<br/>
/// Warning: Parameters of the generic object or constructor functions do not behave this way, because the type
/// expected by these is not in the list of available implicit conversions.
/// </summary>
[DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
[Serializable]
[TypeConverter(typeof(MagneticFluxMicroweberValueTypeConverter))]
public struct MagneticFluxMicroweberValue : IDimValue, IComparable, IFormattable, IConvertible
{
    #region Construction

    /// <summary>
    /// This term represents zero.
    /// </summary>
    public static readonly MagneticFluxMicroweberValue Zero = new MagneticFluxMicroweberValue(0);

    /// <summary>
    /// Implicit conversion operator from <see cref="MagneticFluxMicroweberValue"/> to <see cref="DimValue"/>.
    /// </summary>
    public static implicit operator DimValue(MagneticFluxMicroweberValue value)
    {
        // Unit is always Microweber for this type, so the number passes to DimValue unscaled with
        // the microweber unit id attached.
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Explicit conversion operator from <see cref="DimValue"/> to <see cref="MagneticFluxMicroweberValue"/>.
    /// May lose precision or throw exceptions, because an unit conversion is performed.
    /// </summary>
    public static explicit operator MagneticFluxMicroweberValue(DimValue value)
    {
        // The dimension is checked before converting, so any non-flux value fails here with
        // InvalidCastException and the message names both the source unit and the magnetic flux
        // dimension.
        if (value.DimUnit.Dimension != Dimension.MagneticFlux)
        {
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticFlux));
        }

        // Any flux unit is accepted and rescaled to microweber. For example, 0.000002 Wb becomes a
        // Value of 2.
        return new MagneticFluxMicroweberValue(value.ConvertTo((DimUnitId)MagneticFluxUnit.Microweber).Value);
    }

    /// <summary>
    /// Implicit conversion operator from this value to the overall measurement type <see cref="MagneticFluxValue"/>.
    /// </summary>
    public static implicit operator MagneticFluxValue(MagneticFluxMicroweberValue value)
    {
        // The microweber unit is kept; the number is not rescaled.
        return new MagneticFluxValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Implicit conversion operator from an overall measurement type <see cref="MagneticFluxValue"/> to this specific value.
    /// </summary>
    public static implicit operator MagneticFluxMicroweberValue(MagneticFluxValue value)
    {
        // The general value may hold any flux unit, so it is always converted. For example, 3 mWb
        // becomes 3000.
        return new MagneticFluxMicroweberValue(value.ConvertTo(MagneticFluxUnit.Microweber).Value);
    }

    /// <summary>
    /// Allows implicit conversion to double.<br/>
    /// Should be used by the caller only if an overflow is impossible.
    /// </summary>
    public static implicit operator double(MagneticFluxMicroweberValue value)
    {
        // This returns the raw microweber number and drops the unit. For example, 2 µWb gives 2.0,
        // not 0.000002.
        return value.Value;
    }

    /// <summary>
    /// Convert a double value to this unit, used implicitly by operators or methods which expect this type.
    /// This is weak typing!
    /// </summary>
    public static implicit operator MagneticFluxMicroweberValue(double value)
    {
        // A bare double is always taken as microweber. For example, 5.0 becomes 5 µWb.
        return new MagneticFluxMicroweberValue(value);
    }

    #endregion

    #region Arithmetic Operators, Casts

    /// <summary>
    /// Check for equality.
    /// </summary>
    public static bool operator ==(MagneticFluxMicroweberValue left, MagneticFluxMicroweberValue right)
    {
        // All comparisons go through DimValue, so they follow DimValue's equality and ordering
        // rules rather than plain double comparison.
        return (DimValue)left == (DimValue)right;
    }

    /// <summary>
    /// Check for not equality.
    /// </summary>
    public static bool operator !=(MagneticFluxMicroweberValue left, MagneticFluxMicroweberValue right)
    {
        return (DimValue)left != (DimValue)right;
    }

    /// <summary>
    /// Check if one value is considered to be less than the other.
    /// </summary>
    public static bool operator <(MagneticFluxMicroweberValue left, MagneticFluxMicroweberValue right)
    {
        return (DimValue)left < (DimValue)right;
    }

    /// <summary>
    /// Check if one value is considered to be less than or equal to the other.
    /// </summary>
    public static bool operator <=(MagneticFluxMicroweberValue left, MagneticFluxMicroweberValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }

    /// <summary>
    /// Check if one value is considered to be greater than the other.
    /// </summary>
    public static bool operator >(MagneticFluxMicroweberValue left, MagneticFluxMicroweberValue right)
    {
        return (DimValue)left > (DimValue)right;
    }

    /// <summary>
    /// Check if one value is considered to be greater than or equal to the other.
    /// </summary>
    public static bool operator >=(MagneticFluxMicroweberValue left, MagneticFluxMicroweberValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    /// <summary>
    /// Implements unary '-'.
    /// </summary>
    public static MagneticFluxMicroweberValue operator -(MagneticFluxMicroweberValue dv)
    {
        // Negation only flips the sign, so the number can be negated directly without a unit round
        // trip.
        return new MagneticFluxMicroweberValue(-dv.Value);
    }

    /// <summary>
    /// Implements binary '+'.
    /// </summary>
    public static MagneticFluxMicroweberValue operator +(MagneticFluxMicroweberValue left, MagneticFluxMicroweberValue right)
    {
        // The sum goes through DimValue, and the explicit cast converts the result back to
        // microweber. It throws if the result is not magnetic flux.
        return (MagneticFluxMicroweberValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Implements binary '-'.
    /// </summary>
    public static MagneticFluxMicroweberValue operator -(MagneticFluxMicroweberValue left, MagneticFluxMicroweberValue right)
    {
        return (MagneticFluxMicroweberValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Implements multiplication by a dimensionless factor.
    /// </summary>
    public static MagneticFluxMicroweberValue operator *(MagneticFluxMicroweberValue left, double right)
    {
        // Scaling by a plain factor keeps the unit, so only the number is multiplied. For example,
        // 4 µWb * 2.5 gives 10 µWb.
        return new MagneticFluxMicroweberValue(left.Value * right);
    }

    /// <summary>
    /// Implements multiplication by a dimension, if the value is dimensionless.
    /// </summary>
    public static MagneticFluxMicroweberValue operator *(double left, MagneticFluxMicroweberValue right)
    {
        return new MagneticFluxMicroweberValue(left * right.Value);
    }

    /// <summary>
    /// Implements overall multiplication.
    /// </summary>
    public static DimValue operator *(MagneticFluxMicroweberValue left, DimValue right)
    {
        // The product has a combined dimension, so it is returned as DimValue and not as this
        // type.
        return (DimValue)left * right;
    }

    /// <summary>
    /// Implements division by dimensionless set of values.
    /// </summary>
    public static MagneticFluxMicroweberValue operator /(MagneticFluxMicroweberValue left, double right)
    {
        // This follows double division, so dividing by 0 gives infinity or NaN rather than an
        // exception from the number itself.
        return (MagneticFluxMicroweberValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    /// <summary>
    /// Implements overall division by dimension value set, therefore the result can be and the same value.
    /// </summary>
    public static DimValue operator /(double left, MagneticFluxMicroweberValue right)
    {
        // The numerator is tagged dimensionless, so the quotient has inverse flux dimension and
        // must stay a DimValue.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    /// <summary>
    /// Implements overall division.
    /// </summary>
    public static DimValue operator /(MagneticFluxMicroweberValue left, DimValue right)
    {
        return (DimValue)left / right;
    }

    #endregion

    #region Parsing

    /// <summary>
    /// Try parse a value from a string.
    /// </summary>
    /// <param name="s">String to parse. Must not be empty.</param>
    /// <param name="dv">Parsed dimension set of value.</param>
    /// <returns></returns>
    public static bool TryParse(string s, out MagneticFluxMicroweberValue dv)
    {
        // The microweber unit id is handed to the parser. The cast below rescales the result to
        // microweber.
        bool parseSucceeded = DimValue.TryParse(s, MagneticFluxMicroweberUnit.Instance.Id, out DimValue parsed);

        if (parseSucceeded)
        {
            // The cast throws InvalidCastException for a parsed value whose dimension is not
            // magnetic flux; this method does not catch it.
            dv = (MagneticFluxMicroweberValue)parsed;
        }
        else
        {
            // On failure the out value is the default struct, with Value 0, which compares equal
            // to Zero.
            dv = new MagneticFluxMicroweberValue();
        }

        return parseSucceeded;
    }

    /// <summary>
    /// Try parse a value from a string.
    /// </summary>
    /// <param name="s">String to parse. Must not be empty.</param>
    /// <param name="provider">Prefered format provider to parse the number. Can be most of the time be set to null, but also should not be tampered by intention.</param>
    /// <param name="preferences">Preferences used to parse value, or null.</param>
    /// <param name="dv">Parsed dimension set of value.</param>
    /// <returns></returns>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticFluxMicroweberValue dv)
    {
        // This behaves like the overload above, with the given provider and preferences passed
        // through.
        bool parseSucceeded = DimValue.TryParse(s, provider, preferences, MagneticFluxMicroweberUnit.Instance.Id, out DimValue parsed);

        if (parseSucceeded)
        {
            dv = (MagneticFluxMicroweberValue)parsed;
        }
        else
        {
            dv = new MagneticFluxMicroweberValue();
        }

        return parseSucceeded;
    }

    /// <summary>
    /// Parse a value from a string.
    /// </summary>
    /// <param name="s">String to parse. May also be alphanumeric unit symbol term or an invariant set of value and unit.</param>
    /// <returns>Parsed dimension set of value.</returns>
    public static MagneticFluxMicroweberValue Parse(string s)
    {
        // The result is cast, so a parsed value in another flux unit is rescaled to microweber,
        // and a non-flux value throws.
        return (MagneticFluxMicroweberValue)DimValue.Parse(s, MagneticFluxMicroweberUnit.Instance.Id);
    }

    /// <summary>
    /// Parse a value from a string.
    /// </summary>
    /// <param name="s">String to parse. Must not be empty.</param>
    /// <param name="provider">Prefered format provider to parse the number, or null.<br/>
    /// Normally this parameter can set to null to use the default provider.<br/>
    /// It is the prefered parameter to moderate the format for a number (f.i. the ',' and '.' swawp places in a number most of the time
    /// only if a different locale is used instead of se-SE). Precaution: The format provider should not be set to a culture instance
    /// which is invariant, otherwise the application using dimensional data will tamper them by intention all the time.</param>
    /// <param name="preferences">Preferences used to parse value, or null.</param>
    /// <returns>Parsed dimension set of value.</returns>
    public static MagneticFluxMicroweberValue Parse(string s, IFormatProvider provider, IDimPreferences? preferences = null)
    {
        return (MagneticFluxMicroweberValue)DimValue.Parse(s, MagneticFluxMicroweberUnit.Instance.Id, provider, preferences);
    }

    #endregion

    #region These methods work with the set of value and unit, while all conversions are explicit.

    /// <summary>
    /// Normal construction.
    /// </summary>
    public MagneticFluxMicroweberValue(double value)
    {
        Value = value;
    }


    /// <summary>
    /// Normal construction. Any unit in the string must match the dimension.<br/>
    /// Values without unit symbol are read in microweber, as in Parse.
    /// </summary>
    public MagneticFluxMicroweberValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
        var dimValue = DimValue.Parse(s, (DimUnitId)MagneticFluxUnit.Microweber, provider, preferences);
        Value = dimValue.ConvertTo((DimUnitId)MagneticFluxUnit.Microweber).Value;
    }

    /// <summary>
    /// The actual value. May be represented in another unit.
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// The unit of this value.
    /// </summary>
    public MagneticFluxUnit Unit { get { return MagneticFluxUnit.Microweber; } }

    /// <summary>
    /// The unit of this value as a DimUnitId, from IDimValue implementation.
    /// </summary>
    DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)this.Unit; } }

    /// <summary>
    /// The unit of this value as a IDimUnit, from IDimValue implementation.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

    /// <summary>
    /// Returns an absolute value.
    /// </summary>
    public MagneticFluxMicroweberValue Abs()
    {
        return new MagneticFluxMicroweberValue(Math.Abs(Value));
    }

    /// <summary>
    /// Convert this value to standard unit of this dimension set of physical unit.
    /// Do nothing if this value is already in the standard unit of this dimension set of physical unit.
    /// </summary>
    public MagneticFluxValue ToStandardUnit()
    {
        // A value already in the standard unit is returned without a conversion call.
        if (((IDimValue)this).DimUnit.IsStandard)
        {
            return (MagneticFluxValue)this;
        }

        // The standard flux unit is Weber. For example, 2500 µWb becomes 0.0025 Wb.
        return (MagneticFluxValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)MagneticFluxUnit.Weber);
    }

    /// <summary>
    /// Convert the dimensional value to a specific unit of this value category.
    /// </summary>
    public MagneticFluxValue ConvertTo(MagneticFluxUnit unit)
    {
        // The result carries the requested unit, so its Value is in that unit and not in
        // microweber.
        return (MagneticFluxValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
    }
    
    /// <summary>
    /// Check, wether a value can be converted to unit of the same value category.
    /// </summary>
    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
    }

    /// <summary>
    /// Convert method inherited from IDimValue interface.
    /// </summary>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert((DimValue)this, dimUnitId);
    }

    /// <summary>
    /// Returns this value unchanged; no other unit is selected.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        // The preferred system is ignored; this type is always in microweber.
        return this;
    }

    /// <summary>
    /// Designated compare function.
    /// Another value must implement the IDimValue interface, or 0 is returned.
    /// </summary>
    public int CompareTo(object? other)
    {
        // A null or any non-IDimValue object compares as equal and does not throw.
        if (!(other is IDimValue))
        {
            return 0;
        }

        // The other value is wrapped as DimValue, so the comparisons below use DimValue operators,
        // and another flux unit is compared by quantity.
        var otherAsDimValue = new DimValue((IDimValue)other);

        if (this < otherAsDimValue)
        {
            return -1;
        }
        if (this > otherAsDimValue)
        {
            return 1;
        }

        return 0;
    }


    /// <summary>
    /// Redefinition of Equals().
    /// </summary>
    public override bool Equals(object? obj)
    {
        // Equality is delegated to DimValue so it stays consistent with the == operator and with
        // the hash code below.
        return ((DimValue)this).Equals(obj);
    }

    /// <summary>
    /// Redefinition of GetHashCode().
    /// </summary>
    public override int GetHashCode()
    {
        // The hash comes from the same DimValue as Equals, so equal values hash alike.
        return ((DimValue)this).GetHashCode();
    }

    /// <summary>
    /// Redefinition of ToString().
    /// </summary>
    public override string ToString()
    {
        return ((DimValue)this).ToString(true);
    }

    /// <summary>
    /// Overloaded version of ToString() method, which takes an additional format provider as parameter.
    /// </summary>
    /// <param name="provider">Overrides format provider used - precaution: Do this only if you really know what you´re doing, because it will modify text interactively entered to the program.</param>
    /// <param name="preferences">Preferences used to format this value, or null.</param>
    /// <returns></returns>
    public string ToString(IFormatProvider provider, IDimPreferences? preferences = null)
    {
        // The provider changes how the number is written; text written this way must be parsed
        // back with the same provider.
        return ((DimValue)this).ToString(provider, preferences, true);
    }

    /// <summary>
    /// Overloaded version of ToString() method, which takes a format string as parameter.
    /// </summary>
    public string ToString(string format)
    {
        return ((DimValue)this).ToString(format, true);
    }

    /// <summary>
    /// Overloaded version of ToString() method, which takes an explicit format provider as parameter.
    /// </summary>
    /// <param name="format">Format string used to format number part.</param>
    /// <param name="provider">Format provider used to format this value.</param>
    /// <returns>Formatted string including unit symbol.</returns>
    public string ToString(string? format, IFormatProvider? provider)
    {
        return ((DimValue)this).ToString(format, provider, true);
    }

    /// <summary>
    /// Overloaded version of ToString() method, which takes an explicit format provider as parameter.
    /// </summary>
    /// <param name="format">Format string used to format number part.</param>
    /// <param name="provider">Format provider used to format this value.</param>
    /// <param name="preferences">Preferences used to format this value, or null.</param>
    /// <returns>Formatted string including unit symbol.</returns>
    public string ToString(string format, IFormatProvider? provider, IDimPreferences? preferences)
    {
        return ((DimValue)this).ToString(format, provider, preferences, true);
    }

    /// <summary>
    /// Invariant version of ToString(), which should be used for fileio, because it does not depend on localization.
    /// </summary>
    public string ToInvariantAsIsString()
    {
        // Unlike ToString, this output does not depend on the current culture.
        return ((DimValue)this).ToInvariantAsIsString();
    }

    #endregion

    #region DataContract Serialization

    /// <summary>
    /// String version of value, which is used for serialization and per default used by ToString() in invariant format.
    /// These may also used for implementing parsers and serializers for binary formats.
    /// </summary>
    /// <remarks>
    /// Stable interface between Versions!
    /// </remarks>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        // The serialized form is an invariant string with its unit, so it does not depend on the
        // reader's culture.
        get { return ToInvariantAsIsString(); }
        set
        {
            // Any flux unit in stored data is accepted and rescaled to microweber, so data written
            // by a type with another flux unit still loads.
            var ux = DimValue.Parse(value, Dimension.MagneticFlux, System.Globalization.CultureInfo.InvariantCulture);
            this.Value = ux.ConvertTo((DimUnitId)MagneticFluxUnit.Microweber).Value;
        }
    }

    #endregion

    #region IConvertible Implementation (needed for TypeDescriptor.GetConvertFrom and .GetConvertTo)

    /// <summary>
    /// Object tells Convert and TypeDescriptor that this is not a primitive type, so conversions
    /// are routed through ToType.
    /// </summary>
    TypeCode IConvertible.GetTypeCode()
    {
        return TypeCode.Object;
    }

    bool IConvertible.ToBoolean(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    byte IConvertible.ToByte(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    char IConvertible.ToChar(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    DateTime IConvertible.ToDateTime(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    decimal IConvertible.ToDecimal(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    short IConvertible.ToInt16(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    int IConvertible.ToInt32(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    long IConvertible.ToInt64(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    sbyte IConvertible.ToSByte(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    float IConvertible.ToSingle(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    string IConvertible.ToString(IFormatProvider? provider)
    {
        // A null provider is passed on as is, and the formatter receives null preferences.
        return ToString(provider!, (IDimPreferences?)null);
    }

    ushort IConvertible.ToUInt16(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    uint IConvertible.ToUInt32(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    ulong IConvertible.ToUInt64(IFormatProvider? provider)
    {
        throw new NotSupportedException();
    }

    double IConvertible.ToDouble(IFormatProvider? provider)
    {
        // This returns the microweber number, the same as the implicit double conversion.
        return Value;
    }

    object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
    {
        if (conversionType == typeof(MagneticFluxValue))
        {
            return (MagneticFluxValue)this;
        }
        if (conversionType == typeof(double))
        {
            return ((IConvertible)this).ToDouble(provider);
        }
        if (conversionType == typeof (DimValue))
        {
            return (DimValue)this;
        }
        if (conversionType == typeof (IDimValue))
        {
            // An IDimValue request is answered with a DimValue rather than this struct.
            return (DimValue)this;
        }
        // Another registered flux value type is built from the number converted to its unit
        // through its single-double constructor. For example, 2000 µWb becomes 2 for a milliweber
        // type.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) && dimUnit.Dimension == Dimension.MagneticFlux)
        {
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value)!;
        }

        // Any target type not handled above, including other dimensions, ends here.
        throw new NotSupportedException();
    }

        #endregion
}
