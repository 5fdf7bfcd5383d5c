/*
 * Holds a single double that is always taken to be picocandela; the unit lives in the type, not in
 * any field. Operators, comparisons and unit conversions pass through DimValue by tagging the
 * number with the picocandela unit id, and results return through an explicit cast that rejects
 * other dimensions and rescales into picocandela. Every way of building a value from text (Parse,
 * TryParse, the string constructor and the data-contract setter) ends with that same rescaling,
 * while formatting is pinned to picocandela.
 */
namespace Melnotro.Data.Dimensional;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[TypeConverter(typeof(LuminousIntensityPicocandelaValueTypeConverter))]
public partial struct LuminousIntensityPicocandelaValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Pairs the number with the picocandela unit id as is; 12 stays 12 in the resulting DimValue.
    /// </summary>
    public static implicit operator DimValue(LuminousIntensityPicocandelaValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);

    /// <summary>
    /// Any luminous intensity unit is allowed in; a DimValue of a different dimension raises
    /// InvalidCastException built from the IncompatibleUnits resource.
    /// </summary>
    public static explicit operator LuminousIntensityPicocandelaValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.LuminousIntensity)
        {
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.LuminousIntensity));
        }
        // Rescaling happens before construction, so the stored number is in picocandela for every
        // accepted input.
        return new LuminousIntensityPicocandelaValue(value.ConvertTo((DimUnitId)LuminousIntensityUnit.Picocandela).Value);
    }

    public static implicit operator LuminousIntensityValue(LuminousIntensityPicocandelaValue value) => new LuminousIntensityValue(value.Value, value.Unit);

    /// <summary>
    /// Although implicit, this is not a number-for-number copy: the source is run through
    /// ConvertTo(Picocandela) first.
    /// </summary>
    public static implicit operator LuminousIntensityPicocandelaValue(LuminousIntensityValue value) => new LuminousIntensityPicocandelaValue(value.ConvertTo(LuminousIntensityUnit.Picocandela).Value);

    public static implicit operator double(LuminousIntensityPicocandelaValue value) => value.Value;

    /// <summary>
    /// A plain double is assumed to be picocandela already; nothing checks or converts it.
    /// </summary>
    public static implicit operator LuminousIntensityPicocandelaValue(double value) => new LuminousIntensityPicocandelaValue(value);

    /// <summary>
    /// Both sides are widened to DimValue and compared there, and the other comparison operators
    /// follow the same route.
    /// </summary>
    public static bool operator ==(LuminousIntensityPicocandelaValue left, LuminousIntensityPicocandelaValue right) => (DimValue)left == (DimValue)right;

    public static bool operator !=(LuminousIntensityPicocandelaValue left, LuminousIntensityPicocandelaValue right) => (DimValue)left != (DimValue)right;

    public static bool operator <(LuminousIntensityPicocandelaValue left, LuminousIntensityPicocandelaValue right) => (DimValue)left < (DimValue)right;

    public static bool operator <=(LuminousIntensityPicocandelaValue left, LuminousIntensityPicocandelaValue right) => (DimValue)left <= (DimValue)right;

    public static bool operator >(LuminousIntensityPicocandelaValue left, LuminousIntensityPicocandelaValue right) => (DimValue)left > (DimValue)right;

    public static bool operator >=(LuminousIntensityPicocandelaValue left, LuminousIntensityPicocandelaValue right) => (DimValue)left >= (DimValue)right;

    public static LuminousIntensityPicocandelaValue operator -(LuminousIntensityPicocandelaValue dv) => new LuminousIntensityPicocandelaValue(-dv.Value);

    /// <summary>
    /// Addition and subtraction produce a DimValue that must pass the explicit cast, which converts
    /// back into picocandela.
    /// </summary>
    public static LuminousIntensityPicocandelaValue operator +(LuminousIntensityPicocandelaValue left, LuminousIntensityPicocandelaValue right) =>
        (LuminousIntensityPicocandelaValue)((DimValue)left + (DimValue)right);

    public static LuminousIntensityPicocandelaValue operator -(LuminousIntensityPicocandelaValue left, LuminousIntensityPicocandelaValue right) =>
        (LuminousIntensityPicocandelaValue)((DimValue)left - (DimValue)right);

    /// <summary>
    /// Multiplying by a number touches only Value: 3 picocandela times 4 is 12 picocandela.
    /// </summary>
    public static LuminousIntensityPicocandelaValue operator *(LuminousIntensityPicocandelaValue left, double right) => new LuminousIntensityPicocandelaValue(left.Value * right);

    public static LuminousIntensityPicocandelaValue operator *(double left, LuminousIntensityPicocandelaValue right) => new LuminousIntensityPicocandelaValue(left * right.Value);

    public static DimValue operator *(LuminousIntensityPicocandelaValue left, DimValue right) => (DimValue)left * right;

    /// <summary>
    /// The quotient is wrapped in a DimValue of this unit and cast back, so division goes through
    /// the dimension check that multiplication skips; 12 divided by 4 gives 3 picocandela.
    /// </summary>
    public static LuminousIntensityPicocandelaValue operator /(LuminousIntensityPicocandelaValue left, double right) =>
        (LuminousIntensityPicocandelaValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

    /// <summary>
    /// The numerator is made a dimensionless DimValue, so the result is a plain DimValue in
    /// whatever unit DimValue division produces.
    /// </summary>
    public static DimValue operator /(double left, LuminousIntensityPicocandelaValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

    public static DimValue operator /(LuminousIntensityPicocandelaValue left, DimValue right) => (DimValue)left / right;

    /// <summary>
    /// Picocandela is assumed when the text names no unit; a successful parse is cast, which
    /// rescales into picocandela and can throw InvalidCastException if the parsed dimension is not
    /// luminous intensity.
    /// </summary>
    public static bool TryParse(string s, out LuminousIntensityPicocandelaValue dv)
    {
        var result = DimValue.TryParse(s, LuminousIntensityPicocandelaUnit.Instance.Id, out var dimValue);
        if (result)
        {
            dv = (LuminousIntensityPicocandelaValue)dimValue;
            return result;
        }
        // A failed parse leaves the default value, 0 picocandela.
        dv = default(LuminousIntensityPicocandelaValue);
        return result;
    }

    /// <summary>
    /// Identical flow to the simpler TryParse, with provider and preferences forwarded.
    /// </summary>
    public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out LuminousIntensityPicocandelaValue dv)
    {
        var result = DimValue.TryParse(s, provider, preferences, LuminousIntensityPicocandelaUnit.Instance.Id, out var dimValue);
        if (result)
        {
            dv = (LuminousIntensityPicocandelaValue)dimValue;
            return result;
        }
        dv = default(LuminousIntensityPicocandelaValue);
        return result;
    }

    /// <summary>
    /// Failures are thrown, either by DimValue.Parse or by the dimension check in the explicit
    /// cast.
    /// </summary>
    public static LuminousIntensityPicocandelaValue Parse(string s) => (LuminousIntensityPicocandelaValue)DimValue.Parse(s, LuminousIntensityPicocandelaUnit.Instance.Id);

    public static LuminousIntensityPicocandelaValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null) =>
        (LuminousIntensityPicocandelaValue)DimValue.Parse(s, LuminousIntensityPicocandelaUnit.Instance.Id, provider, preferences);
}

partial struct LuminousIntensityPicocandelaValue
{
    public LuminousIntensityPicocandelaValue(double value)
    {
        Value = value;
    }

    /// <summary>
    /// Takes picocandela as the default unit, as Parse does, and converts whatever unit the
    /// text names into picocandela.
    /// </summary>
    public LuminousIntensityPicocandelaValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
        // Text with no unit is read as picocandela, and the following line rescales any named unit
        // into picocandela.
        var dv = DimValue.Parse(s, (DimUnitId)LuminousIntensityUnit.Picocandela, provider, preferences);
        Value = dv.ConvertTo((DimUnitId)LuminousIntensityUnit.Picocandela).Value;
    }

    /// <summary>
    /// Serialized under "Value" as a string, so the number is written together with its unit.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        // The as-is invariant string leaves the number in picocandela instead of choosing a
        // different unit.
        get => ToInvariantAsIsString();
        set
        {
            // Deserialization insists on luminous intensity and the invariant culture, then
            // rescales, so data written in another luminous intensity unit still loads as
            // picocandela.
            var dv = DimValue.Parse(value, Dimension.LuminousIntensity, CultureInfo.InvariantCulture);
            Value = dv.ConvertTo((DimUnitId)LuminousIntensityUnit.Picocandela).Value;
        }
    }

    /// <summary>
    /// Has a public setter, making the struct mutable; Unit is computed, never stored.
    /// </summary>
    public double Value { get; set; }

    public LuminousIntensityUnit Unit => LuminousIntensityUnit.Picocandela;

    #region IDimValue implementation
    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// Resolved from DimUnitRepository.Units using the picocandela id.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];
    #endregion IDimValue implementation

    /// <summary>
    /// Constructed from 0, equal to default(LuminousIntensityPicocandelaValue).
    /// </summary>
    public static readonly LuminousIntensityPicocandelaValue Zero = new LuminousIntensityPicocandelaValue(0);

    public LuminousIntensityPicocandelaValue Abs() => new LuminousIntensityPicocandelaValue(Math.Abs(Value));

    /// <summary>
    /// Casts directly when picocandela is flagged as standard, otherwise converts the value to
    /// candela.
    /// </summary>
    public LuminousIntensityValue ToStandardUnit() =>
        ((IDimValue)this).DimUnit.IsStandard ? (LuminousIntensityValue)this : (LuminousIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)LuminousIntensityUnit.Candela);

    public LuminousIntensityValue ConvertTo(LuminousIntensityUnit unit) => (LuminousIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);

    public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);

    /// <summary>
    /// The unit cannot change, so the preferred system is ignored and the same value is returned.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

    #region IComparable implementation
    /// <summary>
    /// The other IDimValue is copied into a DimValue, and -1 or 1 comes from DimValue's less-than
    /// or greater-than; if neither holds, 0.
    /// </summary>
    public int CompareTo(object? other)
    {
        if (!(other is IDimValue otherDimValue))
        {
            // Returns 0 for null and for any object that does not implement IDimValue.
            return 0;
        }
        var dvOther = new DimValue(otherDimValue);
        return (DimValue)this < dvOther ? -1 : ((DimValue)this > dvOther ? 1 : 0);
    }
    #endregion IComparable implementation

    #region Object overrides
    public override bool Equals(object? obj) => ((DimValue)this).Equals(obj);

    public override int GetHashCode() => ((DimValue)this).GetHashCode();

    /// <summary>
    /// With preventUnitConversion set, the output always shows picocandela rather than a unit
    /// DimValue might prefer.
    /// </summary>
    public override string ToString() => ((DimValue)this).ToString(preventUnitConversion: true);
    #endregion Object overrides

    #region IFormattable implementation
    public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null) => ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);

    public string ToString(string? format) => ((DimValue)this).ToString(format, preventUnitConversion: true);

    public string ToString(string? format, IFormatProvider? provider) => ((DimValue)this).ToString(format, provider, preventUnitConversion: true);

    public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences) => ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);

    public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();
    #endregion IFormattable implementation

    #region IConvertible implementation
    TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

    bool IConvertible.ToBoolean(IFormatProvider? provider) => throw new NotSupportedException();

    byte IConvertible.ToByte(IFormatProvider? provider) => throw new NotSupportedException();

    char IConvertible.ToChar(IFormatProvider? provider) => throw new NotSupportedException();

    DateTime IConvertible.ToDateTime(IFormatProvider? provider) => throw new NotSupportedException();

    decimal IConvertible.ToDecimal(IFormatProvider? provider) => throw new NotSupportedException();

    short IConvertible.ToInt16(IFormatProvider? provider) => throw new NotSupportedException();

    int IConvertible.ToInt32(IFormatProvider? provider) => throw new NotSupportedException();

    long IConvertible.ToInt64(IFormatProvider? provider) => throw new NotSupportedException();

    sbyte IConvertible.ToSByte(IFormatProvider? provider) => throw new NotSupportedException();

    float IConvertible.ToSingle(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// The typed null selects the overload that takes a provider and preferences, passing no
    /// preferences.
    /// </summary>
    string IConvertible.ToString(IFormatProvider? provider) => ToString(provider, (IDimPreferences?)null);

    ushort IConvertible.ToUInt16(IFormatProvider? provider) => throw new NotSupportedException();

    uint IConvertible.ToUInt32(IFormatProvider? provider) => throw new NotSupportedException();

    ulong IConvertible.ToUInt64(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// Gives back the stored picocandela number unchanged.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider? provider) => Value;

    /// <summary>
    /// Checks targets one after another; an unmatched type ends in NotSupportedException.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
    {
        if(conversionType == typeof(LuminousIntensityValue))
        {
            return (LuminousIntensityValue)this;
        }
        if (conversionType == typeof(double))
        {
            return ((IConvertible)this).ToDouble(provider);
        }
        if (conversionType == typeof(DimValue))
        {
            return (DimValue)this;
        }
        // A request for IDimValue receives the DimValue form, not this struct boxed.
        if (conversionType == typeof(IDimValue))
        {
            return (DimValue)this;
        }
        // Types found in DimUnitRepository.UnitsByType with a luminous intensity unit are built by
        // Activator from the number converted into that unit, which means they must offer a
        // constructor taking a single double.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) && dimUnit.Dimension == Dimension.LuminousIntensity)
        {
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value)!;
        }
        throw new NotSupportedException();
    }
    #endregion IConvertible implementation
}
