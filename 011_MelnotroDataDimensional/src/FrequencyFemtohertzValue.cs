/*
 * Wraps a frequency magnitude stored as a double that is always read as kilohertz, the unit fixed
 * by Unit, and bridges it to the general DimValue and FrequencyValue types. Equality, ordering,
 * addition, subtraction, hashing and formatting turn the value into a DimValue tagged with
 * kilohertz and delegate to it. Results coming back through the explicit DimValue cast are checked
 * for the frequency dimension and converted into kilohertz before being stored. Parsing, the
 * string constructor and the private data-contract member follow the same route: DimValue parses,
 * then the result is converted to kilohertz. IConvertible returns values only for double, string
 * and the type conversions in ToType.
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
[TypeConverter(typeof(FrequencyFemtohertzValueTypeConverter))]
public struct FrequencyFemtohertzValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Built through the implicit double conversion, so Zero holds 0 with the femtohertz unit.
    /// </summary>
    public static readonly FrequencyFemtohertzValue Zero = 0;
    public static implicit operator DimValue(FrequencyFemtohertzValue value) => new DimValue(value.Value, (DimUnitId) value.Unit);
    /// <summary>
    /// Accepts a DimValue in any frequency unit and converts it to femtohertz before wrapping, so
    /// the stored Value is always femtohertz. A unit of another dimension raises
    /// InvalidCastException with the resource message naming the unit and the expected dimension.
    /// </summary>
    public static explicit operator FrequencyFemtohertzValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.Frequency)
            throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Frequency));
        return new FrequencyFemtohertzValue(value.ConvertTo((DimUnitId) FrequencyUnit.Femtohertz).Value);
    }
    /// <summary>
    /// Widening to FrequencyValue copies the number and keeps the femtohertz unit. The opposite
    /// conversion on the next line converts from the source unit into femtohertz first.
    /// </summary>
    public static implicit operator FrequencyValue(FrequencyFemtohertzValue value) => new FrequencyValue(value.Value, value.Unit);
    public static implicit operator FrequencyFemtohertzValue(FrequencyValue value) => new FrequencyFemtohertzValue(value.ConvertTo(FrequencyUnit.Femtohertz).Value);
    /// <summary>
    /// Both double conversions pass the bare number through with no scaling, so a double is taken
    /// as femtohertz and reading one back yields femtohertz.
    /// </summary>
    public static implicit operator double(FrequencyFemtohertzValue value) => value.Value;
    public static implicit operator FrequencyFemtohertzValue(double value) => new FrequencyFemtohertzValue(value);
    /// <summary>
    /// Equality and ordering are decided by DimValue on the unit-tagged values, not by comparing
    /// Value directly here.
    /// </summary>
    public static bool operator ==(FrequencyFemtohertzValue left, FrequencyFemtohertzValue right) => (DimValue) left == (DimValue) right;
    public static bool operator !=(FrequencyFemtohertzValue left, FrequencyFemtohertzValue right) => (DimValue) left != (DimValue) right;
    public static bool operator <(FrequencyFemtohertzValue left, FrequencyFemtohertzValue right) => (DimValue) left < (DimValue) right;
    public static bool operator <=(FrequencyFemtohertzValue left, FrequencyFemtohertzValue right) => (DimValue) left <= (DimValue) right;
    public static bool operator >(FrequencyFemtohertzValue left, FrequencyFemtohertzValue right) => (DimValue) left > (DimValue) right;
    public static bool operator >=(FrequencyFemtohertzValue left, FrequencyFemtohertzValue right) => (DimValue) left >= (DimValue) right;
    public static FrequencyFemtohertzValue operator -(FrequencyFemtohertzValue dv) => new FrequencyFemtohertzValue(-dv.Value);
    /// <summary>
    /// Sum and difference are computed as DimValue and cast back through the explicit operator,
    /// which re-checks the dimension and converts the result into femtohertz.
    /// </summary>
    public static FrequencyFemtohertzValue operator +(FrequencyFemtohertzValue left, FrequencyFemtohertzValue right) => (FrequencyFemtohertzValue) ((DimValue) left + (DimValue) right);
    public static FrequencyFemtohertzValue operator -(FrequencyFemtohertzValue left, FrequencyFemtohertzValue right) => (FrequencyFemtohertzValue) ((DimValue) left - (DimValue) right);
    /// <summary>
    /// Scaling by a plain number acts on Value directly, so 3 fHz * 2 gives a Value of 6 with the
    /// unit unchanged.
    /// </summary>
    public static FrequencyFemtohertzValue operator *(FrequencyFemtohertzValue left, double right) => new FrequencyFemtohertzValue(left.Value * right);
    public static FrequencyFemtohertzValue operator *(double left, FrequencyFemtohertzValue right) => new FrequencyFemtohertzValue(left * right.Value);
    /// <summary>
    /// Multiplying or dividing by a DimValue of any dimension yields a DimValue rather than this
    /// type, because the resulting unit is left to DimValue.
    /// </summary>
    public static DimValue operator *(FrequencyFemtohertzValue left, DimValue right) => (DimValue) left * right;
    /// <summary>
    /// Division by a number builds a DimValue of Value / right in femtohertz and sends it through
    /// the explicit cast, so for 6 / 2 the DimValue holds 3 femtohertz.
    /// </summary>
    public static FrequencyFemtohertzValue operator /(FrequencyFemtohertzValue left, double right) => (FrequencyFemtohertzValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
    /// <summary>
    /// A number divided by a frequency is formed as a dimensionless DimValue divided by this value,
    /// leaving the resulting unit to DimValue.
    /// </summary>
    public static DimValue operator /(double left, FrequencyFemtohertzValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
    public static DimValue operator /(FrequencyFemtohertzValue left, DimValue right) => (DimValue) left / right;
    /// <summary>
    /// DimValue.TryParse receives femtohertz as its unit argument. On success the result goes
    /// through the explicit cast, which checks the frequency dimension and converts to femtohertz.
    /// On failure, dv is the default value with Value 0.
    /// </summary>
    public static bool TryParse(string s, out FrequencyFemtohertzValue dv)
    {
        var success = DimValue.TryParse(s, FrequencyFemtohertzUnit.Instance.Id, out DimValue ddv);
        if (success)
        {
            dv = (FrequencyFemtohertzValue) ddv;
            return success;
        }
        dv = default(FrequencyFemtohertzValue);
        return success;
    }
    /// <summary>
    /// Follows the same flow as the overload above, with the culture and unit preferences forwarded
    /// to DimValue.TryParse.
    /// </summary>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out FrequencyFemtohertzValue dv)
    {
        var success = DimValue.TryParse(s, provider, preferences, FrequencyFemtohertzUnit.Instance.Id, out DimValue ddv);
        if (success)
        {
            dv = (FrequencyFemtohertzValue) ddv;
            return success;
        }
        dv = default(FrequencyFemtohertzValue);
        return success;
    }
    /// <summary>
    /// Failures come from DimValue.Parse, or from the explicit cast, which throws
    /// InvalidCastException when the parsed unit is not a frequency.
    /// </summary>
    public static FrequencyFemtohertzValue Parse(string s) => (FrequencyFemtohertzValue) DimValue.Parse(s, FrequencyFemtohertzUnit.Instance.Id);

    public static FrequencyFemtohertzValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null) => (FrequencyFemtohertzValue) DimValue.Parse(s, FrequencyFemtohertzUnit.Instance.Id, provider, preferences);

    /// <summary>
    /// Takes the number as femtohertz without any conversion.
    /// </summary>
    public FrequencyFemtohertzValue(double value) => Value = value;

    /// <summary>
    /// Like Parse, this constructor parses with femtohertz as the default unit, then converts the
    /// result to femtohertz.
    /// </summary>
    public FrequencyFemtohertzValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
        var dimVal = DimValue.Parse(s, (DimUnitId)FrequencyUnit.Femtohertz, provider, preferences);
        Value = dimVal.ConvertTo((DimUnitId) FrequencyUnit.Femtohertz).Value;
    }

    /// <summary>
    /// Always a magnitude in femtohertz; the setter changes only the number, and setting it on a
    /// copy of this struct leaves the original untouched.
    /// </summary>
    public double Value { get; set; }
    public FrequencyUnit Unit => FrequencyUnit.Femtohertz;
    DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;
    /// <summary>
    /// Looks the unit description up in DimUnitRepository by the femtohertz id on every read.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

    /// <summary>
    /// Serializes the value as a string under the member name Value, produced by
    /// ToInvariantAsIsString with femtohertz as its unit.
    /// </summary>
    [DataMember(Name = nameof(Value))]
    private string SerValue
    {
        get => ToInvariantAsIsString();
        set
        {
            // Reading back parses against the frequency dimension with the invariant culture, so
            // the stored text may carry any frequency unit before it is converted into femtohertz.
            var dv = DimValue.Parse(value, Dimension.Frequency, System.Globalization.CultureInfo.InvariantCulture, null);
            Value = dv.ConvertTo((DimUnitId) FrequencyUnit.Femtohertz).Value;
        }
    }
    
    public FrequencyFemtohertzValue Abs() => new FrequencyFemtohertzValue(Math.Abs(Value));
    public FrequencyValue ToStandardUnit()
    {
        // The value is copied into an IDimValue local to reach the explicitly implemented DimUnit.
        // If that unit is standard, the value is returned as is; otherwise it is converted to
        // hertz.
        IDimValue @this = this;
        return @this.DimUnit.IsStandard ? (FrequencyValue) this : (FrequencyValue) DimUnitConverter.Convert(this, (DimUnitId) FrequencyUnit.Hertz);
    }
    /// <summary>
    /// Returns a new FrequencyValue in the requested unit; this value keeps femtohertz.
    /// </summary>
    public FrequencyValue ConvertTo(FrequencyUnit unit) => (FrequencyValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
    /// <summary>
    /// Asks DimUnitConverter whether femtohertz can be converted to the given unit.
    /// </summary>
    public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);
    /// <summary>
    /// Ignores the preferred unit system and returns the value unchanged in femtohertz.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

    #region Standard .NET Interfaces

    /// <summary>
    /// The other value is wrapped in a DimValue and ordered with DimValue's operators, which this
    /// value reaches through its implicit conversion. The method returns 0 when the value is
    /// neither less nor greater.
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
    /// Equality and hashing both delegate to the femtohertz DimValue, so a change to one should
    /// keep the other in step.
    /// </summary>
    public override bool Equals(object? obj) => ((DimValue) this).Equals(obj);
    public override int GetHashCode() => ((DimValue) this).GetHashCode();
    /// <summary>
    /// Every formatting overload forwards to DimValue's ToString with true as the last argument,
    /// alongside the given format, culture and preferences.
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
        // DimValue), then any registered unit type.
        if (conversionType == typeof(FrequencyValue))
            return (FrequencyValue) this;
        if (conversionType == typeof(double))
            return ((IConvertible) this).ToDouble(provider);
        if (conversionType == typeof(DimValue))
            return (DimValue) this;
        if (conversionType == typeof(IDimValue))
            return (DimValue) this;
        // For a type registered in DimUnitRepository.UnitsByType whose unit is a frequency, the
        // value is converted to that unit. The number is then passed to the type's constructor
        // through Activator.CreateInstance, so the target needs a constructor taking a double.
        // Every other type throws NotSupportedException.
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
