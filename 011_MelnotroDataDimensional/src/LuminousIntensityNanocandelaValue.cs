/*
 * Wraps a double that is always read as nanocandela, so every value of this struct has the same
 * fixed unit and only the number varies. Casts, comparisons, addition and subtraction go through
 * DimValue: the struct becomes a DimValue tagged with the nanocandela unit id, DimValue does the
 * work, and the explicit cast back checks the dimension and converts the result into nanocandela.
 * Parsing, the data-contract property and the string constructor all end in the same conversion to
 * nanocandela, while the ToString overloads keep the output in this unit.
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
[TypeConverter(typeof(LuminousIntensityNanocandelaValueTypeConverter))]
public partial struct LuminousIntensityNanocandelaValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Tags the raw number with the nanocandela unit id without converting it, so 7.5 becomes a
    /// DimValue of 7.5 in that unit.
    /// </summary>
    public static implicit operator DimValue(LuminousIntensityNanocandelaValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);

    /// <summary>
    /// Accepts a DimValue in any luminous intensity unit; any other dimension throws
    /// InvalidCastException, with the resource message naming the given unit and the expected
    /// dimension.
    /// </summary>
    public static explicit operator LuminousIntensityNanocandelaValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.LuminousIntensity)
        {
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.LuminousIntensity));
        }
        // The conversion runs before the constructor, so Value holds nanocandela whichever unit
        // the DimValue carried.
        return new LuminousIntensityNanocandelaValue(value.ConvertTo((DimUnitId)LuminousIntensityUnit.Nanocandela).Value);
    }

    public static implicit operator LuminousIntensityValue(LuminousIntensityNanocandelaValue value) => new LuminousIntensityValue(value.Value, value.Unit);

    /// <summary>
    /// Implicit even though it is not a plain copy: the value is first passed through
    /// ConvertTo(Nanocandela) and only the resulting number is kept.
    /// </summary>
    public static implicit operator LuminousIntensityNanocandelaValue(LuminousIntensityValue value) => new LuminousIntensityNanocandelaValue(value.ConvertTo(LuminousIntensityUnit.Nanocandela).Value);

    public static implicit operator double(LuminousIntensityNanocandelaValue value) => value.Value;

    /// <summary>
    /// A bare double is taken as nanocandela, so assigning 5 yields 5 nanocandela with no unit
    /// check.
    /// </summary>
    public static implicit operator LuminousIntensityNanocandelaValue(double value) => new LuminousIntensityNanocandelaValue(value);

    /// <summary>
    /// Equality and the four orderings compare the DimValue forms, so DimValue's own rules decide
    /// them rather than a direct test on Value.
    /// </summary>
    public static bool operator ==(LuminousIntensityNanocandelaValue left, LuminousIntensityNanocandelaValue right) => (DimValue)left == (DimValue)right;

    public static bool operator !=(LuminousIntensityNanocandelaValue left, LuminousIntensityNanocandelaValue right) => (DimValue)left != (DimValue)right;

    public static bool operator <(LuminousIntensityNanocandelaValue left, LuminousIntensityNanocandelaValue right) => (DimValue)left < (DimValue)right;

    public static bool operator <=(LuminousIntensityNanocandelaValue left, LuminousIntensityNanocandelaValue right) => (DimValue)left <= (DimValue)right;

    public static bool operator >(LuminousIntensityNanocandelaValue left, LuminousIntensityNanocandelaValue right) => (DimValue)left > (DimValue)right;

    public static bool operator >=(LuminousIntensityNanocandelaValue left, LuminousIntensityNanocandelaValue right) => (DimValue)left >= (DimValue)right;

    public static LuminousIntensityNanocandelaValue operator -(LuminousIntensityNanocandelaValue dv) => new LuminousIntensityNanocandelaValue(-dv.Value);

    /// <summary>
    /// The sum comes back as a DimValue and passes through the explicit cast, which converts it
    /// into nanocandela before it is stored.
    /// </summary>
    public static LuminousIntensityNanocandelaValue operator +(LuminousIntensityNanocandelaValue left, LuminousIntensityNanocandelaValue right) =>
        (LuminousIntensityNanocandelaValue)((DimValue)left + (DimValue)right);

    public static LuminousIntensityNanocandelaValue operator -(LuminousIntensityNanocandelaValue left, LuminousIntensityNanocandelaValue right) =>
        (LuminousIntensityNanocandelaValue)((DimValue)left - (DimValue)right);

    /// <summary>
    /// Scaling by a plain number only multiplies Value: 4 nanocandela times 2.5 gives 10
    /// nanocandela, and the unit never changes.
    /// </summary>
    public static LuminousIntensityNanocandelaValue operator *(LuminousIntensityNanocandelaValue left, double right) => new LuminousIntensityNanocandelaValue(left.Value * right);

    public static LuminousIntensityNanocandelaValue operator *(double left, LuminousIntensityNanocandelaValue right) => new LuminousIntensityNanocandelaValue(left * right.Value);

    public static DimValue operator *(LuminousIntensityNanocandelaValue left, DimValue right) => (DimValue)left * right;

    /// <summary>
    /// Unlike multiplication, the quotient is built as a DimValue in the same unit and sent through
    /// the explicit cast, so it takes the dimension check and conversion path; 9 divided by 3
    /// yields 3 nanocandela.
    /// </summary>
    public static LuminousIntensityNanocandelaValue operator /(LuminousIntensityNanocandelaValue left, double right) =>
        (LuminousIntensityNanocandelaValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

    /// <summary>
    /// The number becomes a dimensionless DimValue first, so the result is a DimValue whose unit
    /// comes from DimValue division, not a luminous intensity.
    /// </summary>
    public static DimValue operator /(double left, LuminousIntensityNanocandelaValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

    public static DimValue operator /(LuminousIntensityNanocandelaValue left, DimValue right) => (DimValue)left / right;

    /// <summary>
    /// Text without a unit is read in nanocandela; on success the parsed value goes through the
    /// explicit cast, which converts it into nanocandela and throws InvalidCastException if its
    /// dimension is not luminous intensity.
    /// </summary>
    public static bool TryParse(string s, out LuminousIntensityNanocandelaValue dv)
    {
        var result = DimValue.TryParse(s, LuminousIntensityNanocandelaUnit.Instance.Id, out var dimValue);
        if (result)
        {
            dv = (LuminousIntensityNanocandelaValue)dimValue;
            return result;
        }
        // On failure the out value is the default, whose Value is 0.
        dv = default(LuminousIntensityNanocandelaValue);
        return result;
    }

    /// <summary>
    /// Same steps as the overload above, with the format provider and preferences handed to
    /// DimValue.TryParse.
    /// </summary>
    public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out LuminousIntensityNanocandelaValue dv)
    {
        var result = DimValue.TryParse(s, provider, preferences, LuminousIntensityNanocandelaUnit.Instance.Id, out var dimValue);
        if (result)
        {
            dv = (LuminousIntensityNanocandelaValue)dimValue;
            return result;
        }
        dv = default(LuminousIntensityNanocandelaValue);
        return result;
    }

    /// <summary>
    /// Parse has no false result: a failure surfaces as an exception from DimValue.Parse or from
    /// the explicit cast.
    /// </summary>
    public static LuminousIntensityNanocandelaValue Parse(string s) => (LuminousIntensityNanocandelaValue)DimValue.Parse(s, LuminousIntensityNanocandelaUnit.Instance.Id);

    public static LuminousIntensityNanocandelaValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null) =>
        (LuminousIntensityNanocandelaValue)DimValue.Parse(s, LuminousIntensityNanocandelaUnit.Instance.Id, provider, preferences);
}

partial struct LuminousIntensityNanocandelaValue
{
    public LuminousIntensityNanocandelaValue(double value)
    {
        Value = value;
    }

    /// <summary>
    /// Like Parse, this takes nanocandela as the default unit and converts whatever unit the text
    /// names into nanocandela.
    /// </summary>
    public LuminousIntensityNanocandelaValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
        // Nanocandela is the default for text that names no unit, and the next step rescales any
        // named unit into nanocandela.
        var dv = DimValue.Parse(s, (DimUnitId)LuminousIntensityUnit.Nanocandela, provider, preferences);
        Value = dv.ConvertTo((DimUnitId)LuminousIntensityUnit.Nanocandela).Value;
    }

    /// <summary>
    /// The data contract stores the value as text under the name "Value" rather than as a double,
    /// so the unit travels with the number.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        // The invariant as-is form writes the number in nanocandela without picking another unit.
        get => ToInvariantAsIsString();
        set
        {
            // Reading requires the text to parse as luminous intensity in the invariant culture; a
            // stored value in another unit of that dimension is accepted and converted into
            // nanocandela.
            var dv = DimValue.Parse(value, Dimension.LuminousIntensity, CultureInfo.InvariantCulture);
            Value = dv.ConvertTo((DimUnitId)LuminousIntensityUnit.Nanocandela).Value;
        }
    }

    /// <summary>
    /// Settable, so the struct is mutable; the unit is not stored but comes from Unit.
    /// </summary>
    public double Value { get; set; }

    public LuminousIntensityUnit Unit => LuminousIntensityUnit.Nanocandela;

    #region IDimValue implementation
    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// Looks the unit up in DimUnitRepository.Units by the nanocandela id.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];
    #endregion IDimValue implementation

    /// <summary>
    /// Built from 0, the same value as default(LuminousIntensityNanocandelaValue).
    /// </summary>
    public static readonly LuminousIntensityNanocandelaValue Zero = new LuminousIntensityNanocandelaValue(0);

    public LuminousIntensityNanocandelaValue Abs() => new LuminousIntensityNanocandelaValue(Math.Abs(Value));

    /// <summary>
    /// If the repository marks nanocandela as standard the value is cast as it is; otherwise it is
    /// converted to candela.
    /// </summary>
    public LuminousIntensityValue ToStandardUnit() =>
        ((IDimValue)this).DimUnit.IsStandard ? (LuminousIntensityValue)this : (LuminousIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)LuminousIntensityUnit.Candela);

    public LuminousIntensityValue ConvertTo(LuminousIntensityUnit unit) => (LuminousIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);

    public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);

    /// <summary>
    /// The unit is fixed, so the value comes back unchanged whatever system is preferred.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

    #region IComparable implementation
    /// <summary>
    /// Compares against any IDimValue by wrapping it in a DimValue and using DimValue's less-than
    /// and greater-than; when neither holds the result is 0.
    /// </summary>
    public int CompareTo(object? other)
    {
        if (!(other is IDimValue otherDimValue))
        {
            // Null and anything that is not an IDimValue compare as 0.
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
    /// preventUnitConversion keeps the text in nanocandela instead of letting DimValue pick another
    /// unit.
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
    /// <summary>
    /// Reports TypeCode.Object; only the string, double and ToType members return values, and every
    /// other primitive conversion throws NotSupportedException.
    /// </summary>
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
    /// Casts null to IDimPreferences? to reach the provider-and-preferences overload of ToString
    /// with no preferences.
    /// </summary>
    string IConvertible.ToString(IFormatProvider? provider) => ToString(provider, (IDimPreferences?)null);

    ushort IConvertible.ToUInt16(IFormatProvider? provider) => throw new NotSupportedException();

    uint IConvertible.ToUInt32(IFormatProvider? provider) => throw new NotSupportedException();

    ulong IConvertible.ToUInt64(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// Returns the bare nanocandela number with no scaling.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider? provider) => Value;

    /// <summary>
    /// Tries the known targets in order and throws NotSupportedException when none matches.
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
        // For IDimValue the DimValue form is returned, not this struct boxed.
        if (conversionType == typeof(IDimValue))
        {
            return (DimValue)this;
        }
        // Any type registered in DimUnitRepository.UnitsByType for a luminous intensity unit is
        // created through Activator with the number converted into that unit, so the target type
        // needs a constructor taking one double.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) && dimUnit.Dimension == Dimension.LuminousIntensity)
        {
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value)!;
        }
        throw new NotSupportedException();
    }
    #endregion IConvertible implementation
}
