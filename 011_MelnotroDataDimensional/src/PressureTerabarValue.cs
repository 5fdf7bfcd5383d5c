/*
 * Stores a pressure as a plain double fixed to terabars and routes almost everything else through
 * DimValue. Comparisons, equality, addition, subtraction, parsing and formatting convert this
 * value to a DimValue tagged with the terabar unit and cast pressure results back. The explicit
 * cast from DimValue is the way back in: it throws for non-pressure units and converts any other
 * pressure unit to terabars. Multiplication by a double and negation change Value directly.
 * Serialization writes a unit-bearing string and converts whichever pressure unit it reads into
 * terabars.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(PressureTerabarValueTypeConverter))]
public struct PressureTerabarValue : IDimValue, IComparable, IFormattable, IConvertible
{
    public static implicit operator DimValue(PressureTerabarValue value) =>
        new(value.Value, value.Unit);

    public static explicit operator PressureTerabarValue(DimValue value)
    {
        // A non-pressure unit cannot be turned into terabars, so the cast fails with
        // InvalidCastException instead of keeping a number of the wrong kind.
        if (value.DimUnit.Dimension != Dimension.Pressure)
            throw new InvalidCastException(
                string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));
        return new PressureTerabarValue(
            value.ConvertTo((DimUnitId)PressureUnit.Terabar).Value);
    }

    public static readonly PressureTerabarValue Zero = new(0);

    /// <summary>
    /// The unit is computed, not stored, so every instance reports terabars, including default.
    /// </summary>
    public PressureUnit Unit => PressureUnit.Terabar;

    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];




    /// <summary>
    /// Returns the absolute value of this value
    /// </summary>
    public PressureTerabarValue Abs() => new(Math.Abs(Value));

    /// <summary>
    /// Converts to the standard unit of the measurement:
    /// Pascal
    /// </summary>
    public PressureValue ToStandardUnit()
        => ((IDimValue)this).DimUnit.IsStandard ? (PressureValue)this : (PressureValue)DimUnitConverter.Convert(this, (DimUnitId)PressureUnit.Pascal);

    public static implicit operator PressureValue(PressureTerabarValue value)
        => new(value.Value, value.Unit);

    /// <summary>
    /// The PressureValue is first converted to terabars, so the stored double always carries
    /// terabar meaning whatever unit was given.
    /// </summary>
    public static implicit operator PressureTerabarValue(PressureValue value)
        => new(value.ConvertTo(PressureUnit.Terabar).Value);
    
    public PressureValue ConvertTo(PressureUnit unit)
        => (PressureValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

    public bool CanConvertTo(DimUnitId dimUnitId)
        => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        => DimUnitConverter.Convert(this, dimUnitId);

    /// <summary>
    /// Ignores the preferred system and keeps terabars; the same value is returned.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

    public int CompareTo(object? other)
    {
        // Any non-IDimValue argument, null included, yields 0 (equal) rather than an exception.
        if (other is not IDimValue otherDimValue)
        {
            return 0;
        }    
        
        DimValue otherValue = new(otherDimValue);

        // Both sides are compared as DimValue, so the other operand may use any pressure unit
        // DimValue can compare with terabars.
        return (DimValue)this < otherValue ? -1 : (DimValue)this > otherValue ? 1 : 0;
    }

    public static implicit operator double(PressureTerabarValue value) => value.Value;
    /// <summary>
    /// A bare double is read as terabars: 4.0 becomes 4 terabars. The implicit double conversion
    /// above returns the number without its unit.
    /// </summary>
    public static implicit operator PressureTerabarValue(double value) => new(value);

    public static bool operator ==(PressureTerabarValue left, PressureTerabarValue right) => (DimValue)left == (DimValue)right;
    public static bool operator !=(PressureTerabarValue left, PressureTerabarValue right) => (DimValue)left != (DimValue)right;

    public static bool operator <(PressureTerabarValue left, PressureTerabarValue right) => (DimValue)left < (DimValue)right;
    public static bool operator <=(PressureTerabarValue left, PressureTerabarValue right) => (DimValue)left <= (DimValue)right;

    public static bool operator >(PressureTerabarValue left, PressureTerabarValue right) => (DimValue)left > (DimValue)right;
    public static bool operator >=(PressureTerabarValue left, PressureTerabarValue right) => (DimValue)left >= (DimValue)right;

    
    /// <summary>
    /// Returns a new dimensional with a negative value.
    /// </summary>
    public static PressureTerabarValue operator -(PressureTerabarValue dv) => new(-dv.Value);
    
    /// <summary>
    /// The sum or difference is computed as DimValue and converted back to terabars by the explicit
    /// cast.
    /// </summary>
    public static PressureTerabarValue operator + (PressureTerabarValue left, PressureTerabarValue right) => (PressureTerabarValue)((DimValue)left + (DimValue)right);

    public static PressureTerabarValue operator - (PressureTerabarValue left, PressureTerabarValue right) => (PressureTerabarValue)((DimValue)left - (DimValue)right);

    /// <summary>
    /// Acts on the number alone: 5 terabars times 0.5 gives 2.5 terabars, with no unit lookup.
    /// </summary>
    public static PressureTerabarValue operator *(PressureTerabarValue left, double right) => new(left.Value * right);

    public static PressureTerabarValue operator *(double left, PressureTerabarValue right) => new(left * right.Value);

    public static DimValue operator *(PressureTerabarValue left, DimValue right) => (DimValue)left * right;

    /// <summary>
    /// Wraps the quotient as a terabar DimValue and casts it back, so 9 terabars divided by 3 gives
    /// 3 terabars. A zero divisor yields infinity or NaN under double arithmetic and does not
    /// throw.
    /// </summary>
    public static PressureTerabarValue operator /(PressureTerabarValue left, double right) => (PressureTerabarValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

    /// <summary>
    /// The number becomes a dimensionless DimValue before the division, so the result stays a
    /// DimValue in whatever unit DimValue division produces, not a terabar value.
    /// </summary>
    public static DimValue operator /(double left, PressureTerabarValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

    public static DimValue operator /(PressureTerabarValue left, DimValue right) => (DimValue)left / right;
    
    /// <summary>
    /// Serialized under the name Value, but as text that includes the unit and uses the invariant
    /// culture in both directions.
    /// </summary>
    [DataMember(Name = nameof(Value))]
    private string SerValue
    {
        get => ToInvariantAsIsString();
        set 
        {
            // Parsing is fixed to the pressure dimension and the invariant culture, so text in any
            // pressure unit is accepted.
            var dv = DimValue.Parse(value, Dimension.Pressure, System.Globalization.CultureInfo.InvariantCulture);
            Value = dv.ConvertTo((DimUnitId)PressureUnit.Terabar).Value;
        }
    }

    public static bool TryParse(
        string s,
        out PressureTerabarValue dv)
    {
        // Passes the terabar unit id to the parser. A result of another dimension still throws
        // InvalidCastException in the cast.
        var ok = DimValue.TryParse(s, PressureTerabarUnit.Instance.Id, out var res);
        // A failed parse leaves dv at default, which is zero terabars, so only the returned flag
        // tells success from a real zero.
        dv = ok ? (PressureTerabarValue)res : default!;
        return ok;
    }

    public static bool TryParse(
        string s,
        IFormatProvider? provider,
        IDimPreferences? preferences,
        out PressureTerabarValue dv)
    {
        var ok = DimValue.TryParse(s, provider, preferences, PressureTerabarUnit.Instance.Id, out var res);
        dv = ok ? (PressureTerabarValue)res : default!;
        return ok;
    }
    
    public static PressureTerabarValue Parse(string s) =>
        (PressureTerabarValue)DimValue.Parse(s, PressureTerabarUnit.Instance.Id);

    public static PressureTerabarValue Parse(
        string s,
        IFormatProvider provider,
        IDimPreferences? preferences = null) =>
        (PressureTerabarValue)DimValue.Parse(
            s,
            PressureTerabarUnit.Instance.Id,
            provider,
            preferences);

    
    /// <summary>
    /// No validation: negative, infinite or NaN numbers are stored as terabars unchanged.
    /// </summary>
    public PressureTerabarValue(double value)
    {
        this.Value = value;
    }
    
    public PressureTerabarValue(
        string s, 
        IFormatProvider? provider = null,
        IDimPreferences? preferences = null)
    {
        var dv = DimValue.Parse(s, (DimUnitId)PressureUnit.Terabar, provider, preferences);
        Value = dv.ConvertTo((DimUnitId)PressureUnit.Terabar).Value;
    }

    public double Value { get; set; }

    /// <summary>
    /// Equality and hashing share the DimValue path, which keeps them in line with the == operator.
    /// </summary>
    public override bool Equals(object? obj) => ((DimValue)this).Equals(obj);
    public override int GetHashCode() => ((DimValue)this).GetHashCode();

    public override string ToString() => ((DimValue)this).ToString(true);
    public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null) => ((DimValue)this).ToString(provider, preferences, true);
    public string ToString(string? format) => ((DimValue)this).ToString(format, true);
    public string ToString(string? format, IFormatProvider? provider) => ((DimValue)this).ToString(format, provider, true);
    public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

    public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

    #region IConvertible Members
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
        return ToString(provider, (IDimPreferences?)null);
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
        // Returns the raw terabar number, not a standard-unit value.
        return Value;
    }
    object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
    {

        // Fixed targets are tried first; DimValue and IDimValue both get a boxed DimValue in
        // terabars.
        if (conversionType == typeof(PressureValue))
        {
            return (PressureValue)this;
        }
        else if (conversionType == typeof(double))
        {
            return ((IConvertible)this).ToDouble(provider);
        }
        else if (conversionType == typeof(DimValue))
        {
            return (DimValue)this;
        }
        else if (conversionType == typeof(IDimValue))
        {
            return (DimValue)this;
        }

        // Otherwise the type must be registered as a pressure unit type. The value is converted
        // into that unit, and Activator calls the type's constructor with the resulting double, so
        // a constructor taking a double is required.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit? dimUnit)
            && dimUnit.Dimension == Dimension.Pressure)
        {
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value)!;
        }

        //throw conversion not supported exception
        throw new NotSupportedException();
    }

    #endregion
}
