/*
 * Holds a frequency magnitude as a double that is always read as kilohertz, the unit fixed by
 * Unit, and converts to and from the general DimValue and FrequencyValue types. Equality,
 * ordering, addition, subtraction, hashing and formatting are delegated to a DimValue tagged with
 * kilohertz. Anything returning through the explicit DimValue cast is checked for the frequency
 * dimension and converted into kilohertz. Parsing, the string constructor and the private
 * data-contract member let DimValue parse and then convert the result to kilohertz. IConvertible
 * returns values only for double, string and the type conversions in ToType.
 */
#nullable enable

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[TypeConverter(typeof(FrequencyKilohertzValueTypeConverter))]
public struct FrequencyKilohertzValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Created through the implicit double conversion, so Zero holds 0 with the kilohertz unit.
    /// </summary>
    public static readonly FrequencyKilohertzValue Zero = 0;
    public static implicit operator DimValue(FrequencyKilohertzValue value) => new DimValue(value.Value, (DimUnitId) value.Unit);
    /// <summary>
    /// Takes a DimValue in any frequency unit and converts it into kilohertz, so the stored Value
    /// is always kilohertz. A unit of another dimension raises InvalidCastException with the
    /// resource message naming the unit and the expected dimension.
    /// </summary>
    public static explicit operator FrequencyKilohertzValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.Frequency)
            throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Frequency));
        return new FrequencyKilohertzValue(value.ConvertTo((DimUnitId) FrequencyUnit.Kilohertz).Value);
    }
    /// <summary>
    /// Widening to FrequencyValue copies the number and keeps the kilohertz unit. The opposite
    /// conversion on the next line converts from the source unit into kilohertz first.
    /// </summary>
    public static implicit operator FrequencyValue(FrequencyKilohertzValue value) => new FrequencyValue(value.Value, value.Unit);
    public static implicit operator FrequencyKilohertzValue(FrequencyValue value) => new FrequencyKilohertzValue(value.ConvertTo(FrequencyUnit.Kilohertz).Value);
    /// <summary>
    /// The double conversions carry the bare number both ways without scaling, so a plain double is
    /// treated as kilohertz.
    /// </summary>
    public static implicit operator double(FrequencyKilohertzValue value) => value.Value;
    public static implicit operator FrequencyKilohertzValue(double value) => new FrequencyKilohertzValue(value);
    /// <summary>
    /// Equality and ordering are decided by DimValue on the unit-tagged values rather than by
    /// comparing Value here.
    /// </summary>
    public static bool operator ==(FrequencyKilohertzValue left, FrequencyKilohertzValue right) => (DimValue) left == (DimValue) right;
    public static bool operator !=(FrequencyKilohertzValue left, FrequencyKilohertzValue right) => (DimValue) left != (DimValue) right;
    public static bool operator <(FrequencyKilohertzValue left, FrequencyKilohertzValue right) => (DimValue) left < (DimValue) right;
    public static bool operator <=(FrequencyKilohertzValue left, FrequencyKilohertzValue right) => (DimValue) left <= (DimValue) right;
    public static bool operator >(FrequencyKilohertzValue left, FrequencyKilohertzValue right) => (DimValue) left > (DimValue) right;
    public static bool operator >=(FrequencyKilohertzValue left, FrequencyKilohertzValue right) => (DimValue) left >= (DimValue) right;
    public static FrequencyKilohertzValue operator -(FrequencyKilohertzValue dv) => new FrequencyKilohertzValue(-dv.Value);
    /// <summary>
    /// Addition and subtraction run in DimValue and return through the explicit cast, which checks
    /// the dimension again and converts the result into kilohertz.
    /// </summary>
    public static FrequencyKilohertzValue operator +(FrequencyKilohertzValue left, FrequencyKilohertzValue right) => (FrequencyKilohertzValue) ((DimValue) left + (DimValue) right);
    public static FrequencyKilohertzValue operator -(FrequencyKilohertzValue left, FrequencyKilohertzValue right) => (FrequencyKilohertzValue) ((DimValue) left - (DimValue) right);
    /// <summary>
    /// Scaling by a plain number multiplies Value directly, so 2.5 kHz * 4 gives a Value of 10 with
    /// the unit unchanged.
    /// </summary>
    public static FrequencyKilohertzValue operator *(FrequencyKilohertzValue left, double right) => new FrequencyKilohertzValue(left.Value * right);
    public static FrequencyKilohertzValue operator *(double left, FrequencyKilohertzValue right) => new FrequencyKilohertzValue(left * right.Value);
    /// <summary>
    /// Multiplying or dividing by a DimValue of any dimension yields a DimValue, since the
    /// resulting unit is left to DimValue.
    /// </summary>
    public static DimValue operator *(FrequencyKilohertzValue left, DimValue right) => (DimValue) left * right;
    /// <summary>
    /// Division by a number builds a DimValue of Value / right in kilohertz and passes it through
    /// the explicit cast, so for 10 / 4 the DimValue holds 2.5 kilohertz.
    /// </summary>
    public static FrequencyKilohertzValue operator /(FrequencyKilohertzValue left, double right) => (FrequencyKilohertzValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
    /// <summary>
    /// A number over a frequency becomes a dimensionless DimValue divided by this value, with the
    /// resulting unit left to DimValue.
    /// </summary>
    public static DimValue operator /(double left, FrequencyKilohertzValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
    public static DimValue operator /(FrequencyKilohertzValue left, DimValue right) => (DimValue) left / right;
    /// <summary>
    /// DimValue.TryParse receives kilohertz as its unit argument. A success is sent through the
    /// explicit cast, which checks the frequency dimension and converts to kilohertz. A failure
    /// leaves dv at its default, Value 0.
    /// </summary>
    public static bool TryParse(string s, out FrequencyKilohertzValue dv)
    {
        var success = DimValue.TryParse(s, FrequencyKilohertzUnit.Instance.Id, out DimValue ddv);
        if (success)
        {
            dv = (FrequencyKilohertzValue) ddv;
            return success;
        }
        dv = default(FrequencyKilohertzValue);
        return success;
    }
    /// <summary>
    /// Follows the same flow as the overload above, forwarding the culture and unit preferences to
    /// DimValue.TryParse.
    /// </summary>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out FrequencyKilohertzValue dv)
    {
        var success = DimValue.TryParse(s, provider, preferences, FrequencyKilohertzUnit.Instance.Id, out DimValue ddv);
        if (success)
        {
            dv = (FrequencyKilohertzValue) ddv;
            return success;
        }
        dv = default(FrequencyKilohertzValue);
        return success;
    }
    /// <summary>
    /// Errors come from DimValue.Parse, or from the explicit cast, which throws
    /// InvalidCastException when the parsed unit is not a frequency.
    /// </summary>
    public static FrequencyKilohertzValue Parse(string s) => (FrequencyKilohertzValue) DimValue.Parse(s, FrequencyKilohertzUnit.Instance.Id);

    public static FrequencyKilohertzValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null) => (FrequencyKilohertzValue) DimValue.Parse(s, FrequencyKilohertzUnit.Instance.Id, provider, preferences);

    /// <summary>
    /// Takes the number as kilohertz without any conversion.
    /// </summary>
    public FrequencyKilohertzValue(double value) => Value = value;

    /// <summary>
    /// Like Parse, this constructor parses with kilohertz as the unit argument and then converts
    /// the result into kilohertz.
    /// </summary>
    public FrequencyKilohertzValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
        var dimVal = DimValue.Parse(s, (DimUnitId)FrequencyUnit.Kilohertz, provider, preferences);
        Value = dimVal.ConvertTo((DimUnitId) FrequencyUnit.Kilohertz).Value;
    }

    /// <summary>
    /// Always a magnitude in kilohertz; the setter changes only the number, and setting it on a
    /// copy of this struct leaves the original untouched.
    /// </summary>
    public double Value { get; set; }
    public FrequencyUnit Unit => FrequencyUnit.Kilohertz;
    DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;
    /// <summary>
    /// Looks the unit description up in DimUnitRepository by the kilohertz id on every read.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

    /// <summary>
    /// Serializes as a string under the member name Value, produced by ToInvariantAsIsString with
    /// kilohertz as its unit.
    /// </summary>
    [DataMember(Name = nameof(Value))]
    private string SerValue
    {
        get => ToInvariantAsIsString();
        set
        {
            // Deserialization parses against the frequency dimension with the invariant culture,
            // so text in any frequency unit is accepted and converted into kilohertz.
            var dv = DimValue.Parse(value, Dimension.Frequency, System.Globalization.CultureInfo.InvariantCulture, null);
            Value = dv.ConvertTo((DimUnitId) FrequencyUnit.Kilohertz).Value;
        }
    }
    
    public FrequencyKilohertzValue Abs() => new FrequencyKilohertzValue(Math.Abs(Value));
    public FrequencyValue ToStandardUnit()
    {
        // The value is cast to IDimValue to reach the explicitly implemented DimUnit. A standard
        // unit returns the value as is; any other unit is converted to hertz.
        IDimValue @this = this;
        return @this.DimUnit.IsStandard ? (FrequencyValue) this : (FrequencyValue) DimUnitConverter.Convert(this, (DimUnitId) FrequencyUnit.Hertz);
    }
    /// <summary>
    /// Produces a new FrequencyValue in the requested unit and leaves this value in kilohertz.
    /// </summary>
    public FrequencyValue ConvertTo(FrequencyUnit unit) => (FrequencyValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
    /// <summary>
    /// Asks DimUnitConverter whether kilohertz can be converted to the given unit.
    /// </summary>
    public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);
    /// <summary>
    /// Ignores the preferred unit system and keeps kilohertz.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

    #region Standard .NET Interfaces

    /// <summary>
    /// The other value is wrapped in a DimValue and compared through DimValue's operators, with
    /// this value converted implicitly. The method returns 0 when the value is neither less nor
    /// greater.
    /// </summary>
    public int CompareTo(object? other)
    {
        if (!(other is IDimValue dValue))
            return 0;
        DimValue dv = new DimValue(dValue);
        if (this < dv)
            return -1;
        if (this > dv)
            return 1;
        return 0;
    }
    /// <summary>
    /// Equality and hashing both delegate to the kilohertz DimValue, so edits to one should keep
    /// the other in step.
    /// </summary>
    public override bool Equals(object? obj) => ((DimValue) this).Equals(obj);
    public override int GetHashCode() => ((DimValue) this).GetHashCode();
    /// <summary>
    /// Each formatting overload forwards to DimValue's ToString with true as the final argument,
    /// together with the given format, culture and preferences.
    /// </summary>
    public override string ToString() => ((DimValue) this).ToString(true);
    public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null) => ((DimValue) this).ToString(provider, preferences, true);
    public string ToString(string? format) => ((DimValue) this).ToString(format, true);
    public string ToString(string? format, IFormatProvider? provider) => ((DimValue) this).ToString(format, provider, true);
    public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences) => ((DimValue) this).ToString(format, provider, preferences, true);
    /// <summary>
    /// Builds a string representation with the value expressed in its <b>own</b> unit (with all additional remarks applied).
    /// Ignores culture. Use when a sane string value is needed that could be saved and reused subsequently. Useful for debugging and XML serialization.
    /// </summary>
    public string ToInvariantAsIsString() => ((DimValue) this).ToInvariantAsIsString();
    #region IConvertible

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    bool IConvertible.ToBoolean(IFormatProvider? provider) => throw new NotSupportedException();

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    byte IConvertible.ToByte(IFormatProvider? provider) => throw new NotSupportedException();

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    char IConvertible.ToChar(IFormatProvider? provider) => throw new NotSupportedException();

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    DateTime IConvertible.ToDateTime(IFormatProvider? provider) => throw new NotSupportedException();

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    decimal IConvertible.ToDecimal(IFormatProvider? provider) => throw new NotSupportedException();

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    short IConvertible.ToInt16(IFormatProvider? provider) => throw new NotSupportedException();

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    int IConvertible.ToInt32(IFormatProvider? provider) => throw new NotSupportedException();

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    long IConvertible.ToInt64(IFormatProvider? provider) => throw new NotSupportedException();

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    sbyte IConvertible.ToSByte(IFormatProvider? provider) => throw new NotSupportedException();

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    float IConvertible.ToSingle(IFormatProvider? provider) => throw new NotSupportedException();

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    string IConvertible.ToString(IFormatProvider? provider) => ToString(provider);

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    ushort IConvertible.ToUInt16(IFormatProvider? provider) => throw new NotSupportedException();

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    uint IConvertible.ToUInt32(IFormatProvider? provider) => throw new NotSupportedException();

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    ulong IConvertible.ToUInt64(IFormatProvider? provider) => throw new NotSupportedException();

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    double IConvertible.ToDouble(IFormatProvider? provider) => Value;

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
    {
        // Checks run in order: FrequencyValue, double, DimValue, IDimValue (answered with a boxed
        // DimValue), then a registered unit type.
        if (conversionType == typeof(FrequencyValue))
            return (FrequencyValue) this;
        if (conversionType == typeof(double))
            return ((IConvertible) this).ToDouble(provider);
        if (conversionType == typeof(DimValue))
            return (DimValue) this;
        if (conversionType == typeof(IDimValue))
            return (DimValue) this;
        // A type found in DimUnitRepository.UnitsByType with a frequency unit receives the value
        // converted to that unit through its constructor, called by Activator.CreateInstance with
        // one double. Every other type ends in NotSupportedException.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit))
        {
            if (unit.Dimension == Dimension.Frequency)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value)!;
        }
        throw new NotSupportedException();
    }
    #endregion IConvertible

    #endregion Standard .NET Interfaces
}
