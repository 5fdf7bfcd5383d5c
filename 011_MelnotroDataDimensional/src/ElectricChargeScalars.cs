/*
 * Two structs pair a double with an electric charge unit and send most of their comparison,
 * arithmetic, parsing and formatting through DimValue. They convert to DimValue implicitly and
 * come back through an explicit cast that checks the dimension. ElectricChargeValue keeps whatever
 * charge unit it was built or parsed with. ElectricChargeCoulombValue stores only the number,
 * always reports Coulomb, and rescales any DimValue or ElectricChargeValue it receives into
 * coulombs. Unit changes go through DimUnitConverter, unit metadata comes from DimUnitRepository,
 * and both structs serialize as one invariant string under the data member name Value.
 */
namespace Melnotro.Data.Dimensional;

using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

/// <summary>
/// Represents a ElectricCharge scalar value with all the associated unit/format/preferences.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[TypeConverter(typeof(ElectricChargeValueTypeConverter))]
public struct ElectricChargeValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Shared zero amount expressed in coulombs.
    /// </summary>
    public static readonly ElectricChargeValue Zero = new(0, ElectricChargeUnit.Coulomb);

    /// <summary>
    /// Widening to DimValue copies the number unchanged and turns the unit enum into a DimUnitId.
    /// Every operator, Equals, GetHashCode and ToString below relies on this conversion.
    /// </summary>
    public static implicit operator DimValue(ElectricChargeValue value) => new(value.Value, (DimUnitId)value.Unit);

    public static explicit operator ElectricChargeValue(DimValue value)
    {
        // Only the dimension is checked here, so any charge unit passes and a DimValue of any
        // other dimension fails with InvalidCastException.
        if (value.DimUnit.Dimension != Dimension.ElectricCharge)
        {
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCharge));
        }
        // The number is kept as is and only the unit id is cast to the enum, so no rescaling
        // happens. For example, 5 in some charge unit stays 5 in that unit.
        return new ElectricChargeValue(value.Value, (ElectricChargeUnit)value.DimUnitId.UnitId);
    }

    /// <summary>
    /// Equality and ordering are decided by DimValue's operators on the widened operands, so this
    /// struct adds no unit handling of its own.
    /// </summary>
    public static bool operator ==(ElectricChargeValue left, ElectricChargeValue right) => (DimValue)left == (DimValue)right;

    public static bool operator !=(ElectricChargeValue left, ElectricChargeValue right) => (DimValue)left != (DimValue)right;

    public static bool operator <(ElectricChargeValue left, ElectricChargeValue right) => (DimValue)left < (DimValue)right;

    public static bool operator <=(ElectricChargeValue left, ElectricChargeValue right) => (DimValue)left <= (DimValue)right;

    public static bool operator >(ElectricChargeValue left, ElectricChargeValue right) => (DimValue)left > (DimValue)right;

    public static bool operator >=(ElectricChargeValue left, ElectricChargeValue right) => (DimValue)left >= (DimValue)right;

    /// <summary>
    /// Negation keeps the unit: 3 in a unit becomes -3 in that same unit.
    /// </summary>
    public static ElectricChargeValue operator -(ElectricChargeValue dv) => new(-dv.Value, dv.Unit);

    /// <summary>
    /// The sum is computed as a DimValue and cast back, so the explicit cast's dimension check runs
    /// again on the result.
    /// </summary>
    public static ElectricChargeValue operator +(ElectricChargeValue left, ElectricChargeValue right) => (ElectricChargeValue)((DimValue)left + (DimValue)right);

    public static ElectricChargeValue operator -(ElectricChargeValue left, ElectricChargeValue right) => (ElectricChargeValue)((DimValue)left - (DimValue)right);

    /// <summary>
    /// Scaling by a plain double touches only the number: 2.5 C times 4 gives 10 C.
    /// </summary>
    public static ElectricChargeValue operator *(ElectricChargeValue left, double right) => new(left.Value * right, left.Unit);

    public static ElectricChargeValue operator *(double left, ElectricChargeValue right) => new(left * right.Value, right.Unit);

    /// <summary>
    /// Multiplying by a DimValue can change the dimension, so the result stays a DimValue and is
    /// not narrowed back.
    /// </summary>
    public static DimValue operator *(ElectricChargeValue left, DimValue right) => (DimValue)left * right;

    /// <summary>
    /// The quotient is rebuilt as a DimValue in the original unit and then passes through the
    /// checked explicit cast.
    /// </summary>
    public static ElectricChargeValue operator /(ElectricChargeValue left, double right) => (ElectricChargeValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

    /// <summary>
    /// A plain number is given the dimensionless unit before dividing, so the result is an
    /// inverse-charge DimValue rather than a charge.
    /// </summary>
    public static DimValue operator /(double left, ElectricChargeValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

    public static DimValue operator /(ElectricChargeValue left, DimValue right) => (DimValue)left / right;

    /// <summary>
    /// Each TryParse limits DimValue parsing to the ElectricCharge dimension or to one given unit,
    /// and sets dv to default when parsing fails.
    /// </summary>
    public static bool TryParse(string s, out ElectricChargeValue dv)
    {
        var success = DimValue.TryParse(s, Dimension.ElectricCharge, out var dimValue);
        dv = success ? (ElectricChargeValue)dimValue : default;
        return success;
    }

    public static bool TryParse(string s, ElectricChargeUnit unit, out ElectricChargeValue dv)
    {
        var success = DimValue.TryParse(s, (DimUnitId)unit, out var dimValue);
        dv = success ? (ElectricChargeValue)dimValue : default;
        return success;
    }

    public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out ElectricChargeValue dv)
    {
        var success = DimValue.TryParse(s, provider, preferences, Dimension.ElectricCharge, out var dimValue);
        dv = success ? (ElectricChargeValue)dimValue : default;
        return success;
    }

    public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, ElectricChargeUnit unit, out ElectricChargeValue dv)
    {
        var success = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out var dimValue);
        dv = success ? (ElectricChargeValue)dimValue : default;
        return success;
    }

    /// <summary>
    /// Parse forwards to DimValue.Parse with the same dimension or unit limits and then applies the
    /// checked explicit cast.
    /// </summary>
    public static ElectricChargeValue Parse(string s) => (ElectricChargeValue)DimValue.Parse(s, Dimension.ElectricCharge);

    public static ElectricChargeValue Parse(string s, ElectricChargeUnit unit) => (ElectricChargeValue)DimValue.Parse(s, (DimUnitId)unit);

    public static ElectricChargeValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null) => (ElectricChargeValue)DimValue.Parse(s, Dimension.ElectricCharge, provider, preferences);

    public static ElectricChargeValue Parse(string s, ElectricChargeUnit unit, IFormatProvider? provider, IDimPreferences? preferences = null) => (ElectricChargeValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);

    /// <summary>
    /// Both properties have public setters, so an instance can be changed in place, including its
    /// unit.
    /// </summary>
    public double Value { get; set; }

    public ElectricChargeUnit Unit { get; set; }

    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// Unit metadata is looked up in DimUnitRepository by the id of the current unit.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

    public ElectricChargeValue Abs() => new(Math.Abs(Value), Unit);

    /// <summary>
    /// A value already in the repository's standard unit is returned unchanged; anything else is
    /// converted to Coulomb.
    /// </summary>
    public ElectricChargeValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? this : (ElectricChargeValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricChargeUnit.Coulomb);

    public ElectricChargeValue ConvertTo(ElectricChargeUnit unit) => (ElectricChargeValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

    public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);

    /// <summary>
    /// The interface version returns the converter's IDimValue, so the target unit is not limited
    /// to this enum.
    /// </summary>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => DimUnitConverter.AutoSelectUnit(this, preferredSystem);

    public ElectricChargeValue(double value, ElectricChargeUnit unit)
    {
        Value = value;
        Unit = unit;
    }

    public ElectricChargeValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
        // Parsing is limited to the ElectricCharge dimension, and the parsed unit is kept without
        // conversion.
        var dimValue = DimValue.Parse(s, Dimension.ElectricCharge, provider, preferences);
        Value = dimValue.Value;
        Unit = (ElectricChargeUnit)dimValue.DimUnitId.UnitId;
    }
    
    public int CompareTo(object? other)
    {
        // Any argument that is not an IDimValue, including null, is reported as equal (0) instead
        // of raising an error.
        if (other is not IDimValue otherValue) return 0;
        
        var thisValue = (DimValue)this;
        // The other operand is wrapped as a DimValue so that DimValue's < and > do the comparison.
        // When neither operator holds, the result is 0.
        var otherDimValue = new DimValue(otherValue);

        if (thisValue < otherDimValue)
        {
            return -1;
        }
        if (thisValue > otherDimValue)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Equality and hashing both come from the widened DimValue, which keeps the two in step.
    /// </summary>
    public override bool Equals(object? obj) => ((DimValue)this).Equals(obj);

    public override int GetHashCode() => ((DimValue)this).GetHashCode();

    public override string ToString() => ((DimValue)this).ToString();

    /// <summary>
    /// The ElectricChargeValue formatting overloads pass false as the last DimValue argument, where
    /// ElectricChargeCoulombValue passes true.
    /// </summary>
    public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null) => ((DimValue)this).ToString(provider, preferences, false);

    public string ToString(string? format) => ((DimValue)this).ToString(format, false);

    public string ToString(string? format, IFormatProvider? provider) => ((DimValue)this).ToString(format, provider);

    public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences) => ((DimValue)this).ToString(format, provider, preferences, false);

    /// <summary>
    /// This string form also feeds the serialized Value member below.
    /// </summary>
    public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

    TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

    /// <summary>
    /// Conversions to primitive types throw NotSupportedException, because a bare number would lose
    /// its unit.
    /// </summary>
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
    /// Formats with the given provider and no preferences.
    /// </summary>
    string IConvertible.ToString(IFormatProvider? provider) => ToString(provider, (IDimPreferences?)null);

    ushort IConvertible.ToUInt16(IFormatProvider? provider) => throw new NotSupportedException();

    uint IConvertible.ToUInt32(IFormatProvider? provider) => throw new NotSupportedException();

    ulong IConvertible.ToUInt64(IFormatProvider? provider) => throw new NotSupportedException();

    double IConvertible.ToDouble(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// Supports this type, double, DimValue or IDimValue, and any registered CLR type whose unit is
    /// an electric charge unit. Any other target throws NotSupportedException.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
    {
        if (conversionType == typeof(ElectricChargeValue))
        {
            return this;
        }
        if (conversionType == typeof(double))
        {
            return ((IConvertible)this).ToDouble(provider);
        }
        if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue))
        {
            return (DimValue)this;
        }
        // DimUnitRepository.UnitsByType maps a CLR type to its unit. The amount is converted to
        // that unit and passed as the one constructor argument. The target type therefore needs a
        // constructor taking a double, or Activator throws.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.ElectricCharge)
        {
            return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, unit.Id).Value })!;
        }
        throw new NotSupportedException();
    }

    /// <summary>
    /// The data contract stores the amount and unit as one invariant-culture string under the
    /// member name Value, so the string form must round-trip through DimValue.Parse.
    /// </summary>
    [DataMember(Name = nameof(Value))]
    private string SerValue
    {
        get => this.ToInvariantAsIsString();
        set
        {
            // Parsing uses the invariant culture and no preferences, so the culture of the reading
            // machine has no effect.
            var dimValue = DimValue.Parse(value, Dimension.ElectricCharge, CultureInfo.InvariantCulture, null);
            Unit = (ElectricChargeUnit)dimValue.DimUnitId.UnitId;
            Value = dimValue.Value;
        }
    }
}

/// <summary>
/// Represents an ElectricCharge value specialized for units of 'Coulomb' scalar value with all the associated unit/format/profile/preferences.
/// It's a specialized variant useful to avoid wrapping/marshaling problems on scripting interfaces.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[TypeConverter(typeof(ElectricChargeCoulombValueTypeConverter))]
public struct ElectricChargeCoulombValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// This struct has no unit field, so zero only needs the number.
    /// </summary>
    public static readonly ElectricChargeCoulombValue Zero = new(0);

    public static implicit operator DimValue(ElectricChargeCoulombValue value) => new(value.Value, (DimUnitId)value.Unit);

    public static explicit operator ElectricChargeCoulombValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.ElectricCharge)
        {
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCharge));
        }
        // Unlike ElectricChargeValue's cast, the incoming amount is converted to coulombs before
        // the number is stored.
        return new ElectricChargeCoulombValue(value.ConvertTo((DimUnitId)ElectricChargeUnit.Coulomb).Value);
    }

    /// <summary>
    /// Widening keeps the number and labels it Coulomb, so nothing is lost.
    /// </summary>
    public static implicit operator ElectricChargeValue(ElectricChargeCoulombValue value) => new(value.Value, value.Unit);

    /// <summary>
    /// Implicit narrowing from ElectricChargeValue rescales whatever charge unit the source holds
    /// into coulombs.
    /// </summary>
    public static implicit operator ElectricChargeCoulombValue(ElectricChargeValue value) => new(value.ConvertTo(ElectricChargeUnit.Coulomb).Value);

    /// <summary>
    /// Plain doubles pass in and out implicitly and are always read as coulombs: 1.5 becomes 1.5 C.
    /// </summary>
    public static implicit operator double(ElectricChargeCoulombValue value) => value.Value;

    public static implicit operator ElectricChargeCoulombValue(double value) => new(value);

    public static bool operator ==(ElectricChargeCoulombValue left, ElectricChargeCoulombValue right) => (DimValue)left == (DimValue)right;

    public static bool operator !=(ElectricChargeCoulombValue left, ElectricChargeCoulombValue right) => (DimValue)left != (DimValue)right;

    public static bool operator <(ElectricChargeCoulombValue left, ElectricChargeCoulombValue right) => (DimValue)left < (DimValue)right;

    public static bool operator <=(ElectricChargeCoulombValue left, ElectricChargeCoulombValue right) => (DimValue)left <= (DimValue)right;

    public static bool operator >(ElectricChargeCoulombValue left, ElectricChargeCoulombValue right) => (DimValue)left > (DimValue)right;

    public static bool operator >=(ElectricChargeCoulombValue left, ElectricChargeCoulombValue right) => (DimValue)left >= (DimValue)right;

    /// <summary>
    /// Negation, Abs and scaling by a double work on the raw coulomb number, because the unit
    /// cannot change.
    /// </summary>
    public static ElectricChargeCoulombValue operator -(ElectricChargeCoulombValue dv) => new(-dv.Value);

    /// <summary>
    /// Sums and differences are computed as DimValue and brought back to coulombs by the explicit
    /// cast.
    /// </summary>
    public static ElectricChargeCoulombValue operator +(ElectricChargeCoulombValue left, ElectricChargeCoulombValue right) => (ElectricChargeCoulombValue)((DimValue)left + (DimValue)right);

    public static ElectricChargeCoulombValue operator -(ElectricChargeCoulombValue left, ElectricChargeCoulombValue right) => (ElectricChargeCoulombValue)((DimValue)left - (DimValue)right);

    public static ElectricChargeCoulombValue operator *(ElectricChargeCoulombValue left, double right) => new(left.Value * right);

    public static ElectricChargeCoulombValue operator *(double left, ElectricChargeCoulombValue right) => new(left * right.Value);

    public static DimValue operator *(ElectricChargeCoulombValue left, DimValue right) => (DimValue)left * right;

    /// <summary>
    /// The quotient is built in coulombs and then passes through the explicit cast, which checks
    /// the dimension and converts to Coulomb.
    /// </summary>
    public static ElectricChargeCoulombValue operator /(ElectricChargeCoulombValue left, double right) => (ElectricChargeCoulombValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

    public static DimValue operator /(double left, ElectricChargeCoulombValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

    public static DimValue operator /(ElectricChargeCoulombValue left, DimValue right) => (DimValue)left / right;

    public static bool TryParse(string s, out ElectricChargeCoulombValue dv)
    {
        // Parsing targets the Coulomb unit's id from ElectricChargeCoulombUnit, and dv is set to
        // default when parsing fails.
        var success = DimValue.TryParse(s, ElectricChargeCoulombUnit.Instance.Id, out var dimValue);
        dv = success ? (ElectricChargeCoulombValue)dimValue : default;
        return success;
    }

    public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out ElectricChargeCoulombValue dv)
    {
        var success = DimValue.TryParse(s, provider, preferences, ElectricChargeCoulombUnit.Instance.Id, out var dimValue);
        dv = success ? (ElectricChargeCoulombValue)dimValue : default;
        return success;
    }

    /// <summary>
    /// The Parse overloads use the same Coulomb target and then the converting explicit cast.
    /// </summary>
    public static ElectricChargeCoulombValue Parse(string s) => (ElectricChargeCoulombValue)DimValue.Parse(s, ElectricChargeCoulombUnit.Instance.Id);

    public static ElectricChargeCoulombValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null) => (ElectricChargeCoulombValue)DimValue.Parse(s, ElectricChargeCoulombUnit.Instance.Id, provider, preferences);

    public double Value { get; set; }
    
    /// <summary>
    /// The unit is computed, not stored, so every instance reports Coulomb.
    /// </summary>
    public ElectricChargeUnit Unit => ElectricChargeUnit.Coulomb;

    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

    public ElectricChargeCoulombValue Abs() => new(Math.Abs(Value));

    /// <summary>
    /// Either branch returns an ElectricChargeValue in coulombs. The check on IsStandard decides
    /// only whether a conversion call is made.
    /// </summary>
    public ElectricChargeValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? (ElectricChargeValue)this : (ElectricChargeValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricChargeUnit.Coulomb);

    public ElectricChargeValue ConvertTo(ElectricChargeUnit unit) => (ElectricChargeValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

    public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

    /// <summary>
    /// Auto selection is ignored and the value is returned as is, so the unit stays Coulomb
    /// whatever system is preferred.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;
    
    /// <summary>
    /// This follows the same rules as ElectricChargeValue.CompareTo, including returning 0 for null
    /// and non-IDimValue arguments.
    /// </summary>
    public int CompareTo(object? other)
    {
        if (other is not IDimValue otherValue) return 0;
        
        var thisValue = (DimValue)this;
        var otherDimValue = new DimValue(otherValue);

        if (thisValue < otherDimValue)
        {
            return -1;
        }
        if (thisValue > otherDimValue)
        {
            return 1;
        }
        return 0;
    }

    public ElectricChargeCoulombValue(double value)
    {
        Value = value;
    }

    public ElectricChargeCoulombValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
        // The text is parsed with Coulomb as the target unit and then converted to coulombs, so
        // only the number needs to be kept.
        var dimValue = DimValue.Parse(s, (DimUnitId)ElectricChargeUnit.Coulomb, provider, preferences);
        Value = dimValue.ConvertTo((DimUnitId)ElectricChargeUnit.Coulomb).Value;
    }

    public override bool Equals(object? obj) => ((DimValue)this).Equals(obj);

    public override int GetHashCode() => ((DimValue)this).GetHashCode();

    /// <summary>
    /// The ElectricChargeCoulombValue formatting overloads pass true as the last DimValue argument,
    /// where ElectricChargeValue passes false.
    /// </summary>
    public override string ToString() => ((DimValue)this).ToString(true);

    public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

    public string ToString(string? format) => ((DimValue)this).ToString(format, true);

    public string ToString(string? format, IFormatProvider? provider) => ((DimValue)this).ToString(format, provider, true);

    public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

    public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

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
    /// Formats with the given provider and no preferences, like the parameterless form.
    /// </summary>
    string IConvertible.ToString(IFormatProvider? provider) => ToString(provider, (IDimPreferences?)null);

    ushort IConvertible.ToUInt16(IFormatProvider? provider) => throw new NotSupportedException();

    uint IConvertible.ToUInt32(IFormatProvider? provider) => throw new NotSupportedException();

    ulong IConvertible.ToUInt64(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// Unlike ElectricChargeValue, converting to double is supported and returns the amount in
    /// coulombs.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider? provider) => Value;

    object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
    {
        if (conversionType == typeof(ElectricChargeValue))
        {
            // A request for the general charge type gets the widened value, with the unit set to
            // Coulomb.
            return (ElectricChargeValue)this;
        }
        if (conversionType == typeof(double))
        {
            return ((IConvertible)this).ToDouble(provider);
        }
        if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue))
        {
            return (DimValue)this;
        }
        // As in ElectricChargeValue, a registered charge type is built from the amount converted
        // into its unit.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.ElectricCharge)
        {
            return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, unit.Id).Value })!;
        }
        throw new NotSupportedException();
    }

    [DataMember(Name = nameof(Value))]
    private string SerValue
    {
        // Serialized as the invariant DimValue string, with the unit Coulomb included.
        get => this.ToInvariantAsIsString();
        set
        {
            // Any charge unit is accepted when reading, but the amount is rescaled to coulombs,
            // because only the number is stored.
            var dimValue = DimValue.Parse(value, Dimension.ElectricCharge, CultureInfo.InvariantCulture, null);
            Value = dimValue.ConvertTo((DimUnitId)ElectricChargeUnit.Coulomb).Value;
        }
    }
}
