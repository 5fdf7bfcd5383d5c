using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[TypeConverter(typeof(MagneticInductionMilliteslaValueTypeConverter))]
[Serializable]
public struct MagneticInductionMilliteslaValue: IDimValue, IComparable, IFormattable, IConvertible
{
    public static readonly MagneticInductionMilliteslaValue Zero = new MagneticInductionMilliteslaValue(0);

    #region Implicit/Explicit operators

    public static implicit operator DimValue(MagneticInductionMilliteslaValue value)
    {
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    public static explicit operator MagneticInductionMilliteslaValue(DimValue value)
    {
        if (value.DimUnit.Dimension != Dimension.MagneticInduction)
        {
            throw new InvalidCastException(string.Format(Resources.IncompatibleUnits,
                value.DimUnit, Dimension.MagneticInduction));
        }

        return new MagneticInductionMilliteslaValue(value.ConvertTo((DimUnitId)MagneticInductionUnit.Millitesla).Value);
    }

    public static implicit operator MagneticInductionValue(MagneticInductionMilliteslaValue value)
    {
        return new MagneticInductionValue(value.Value, value.Unit);
    }

    public static implicit operator MagneticInductionMilliteslaValue(MagneticInductionValue value)
    {
        return new MagneticInductionMilliteslaValue(value.ConvertTo(MagneticInductionUnit.Millitesla).Value);
    }

    public static implicit operator Double(MagneticInductionMilliteslaValue value)
    {
        return value.Value;
    }

    public static implicit operator MagneticInductionMilliteslaValue(Double value)
    {
        return new MagneticInductionMilliteslaValue(value);
    }
    #endregion

    #region Operators

    public static bool operator ==(MagneticInductionMilliteslaValue left, MagneticInductionMilliteslaValue right) { return (DimValue)left == (DimValue)right; }

    public static bool operator !=(MagneticInductionMilliteslaValue left, MagneticInductionMilliteslaValue right) { return (DimValue)left != (DimValue)right; }

    public static bool operator <(MagneticInductionMilliteslaValue left, MagneticInductionMilliteslaValue right) { return (DimValue)left < (DimValue)right; }

    public static bool operator <=(MagneticInductionMilliteslaValue left, MagneticInductionMilliteslaValue right) { return (DimValue)left <= (DimValue)right; }

    public static bool operator >(MagneticInductionMilliteslaValue left, MagneticInductionMilliteslaValue right) { return (DimValue)left > (DimValue)right; }

    public static bool operator >=(MagneticInductionMilliteslaValue left, MagneticInductionMilliteslaValue right) { return (DimValue)left >= (DimValue)right; }

    public static MagneticInductionMilliteslaValue operator -(MagneticInductionMilliteslaValue dv) { return new MagneticInductionMilliteslaValue(-dv.Value); }

    public static MagneticInductionMilliteslaValue operator +(MagneticInductionMilliteslaValue left, MagneticInductionMilliteslaValue right) { return (MagneticInductionMilliteslaValue)((DimValue)left + (DimValue)right); }

    public static MagneticInductionMilliteslaValue operator -(MagneticInductionMilliteslaValue left, MagneticInductionMilliteslaValue right) { return (MagneticInductionMilliteslaValue)((DimValue)left - (DimValue)right); }

    public static MagneticInductionMilliteslaValue operator *(MagneticInductionMilliteslaValue left, Double right) { return new MagneticInductionMilliteslaValue(left.Value * right); }

    public static MagneticInductionMilliteslaValue operator *(Double left, MagneticInductionMilliteslaValue right) { return new MagneticInductionMilliteslaValue(left * right.Value); }

    public static DimValue operator *(MagneticInductionMilliteslaValue left, DimValue right) { return (DimValue)left * right; }

    public static MagneticInductionMilliteslaValue operator /(MagneticInductionMilliteslaValue left, Double right) { return (MagneticInductionMilliteslaValue)new DimValue(left.Value / right, (DimUnitId)left.Unit); }

    public static DimValue operator /(Double left, MagneticInductionMilliteslaValue right) { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }

    public static DimValue operator /(MagneticInductionMilliteslaValue left, DimValue right) { return (DimValue)left / right; }
    #endregion

    #region Parse methods

    public static bool TryParse(string s, out MagneticInductionMilliteslaValue dv)
    {
        DimValue ldv;
        if (DimValue.TryParse(s, MagneticInductionMilliteslaUnit.Instance.Id, out ldv))
        {
            dv = (MagneticInductionMilliteslaValue)ldv;
            return true;
        }

        dv = default;
        return false;
    }

    public static bool TryParse(string s, System.IFormatProvider provider,
        IDimPreferences preferences, out MagneticInductionMilliteslaValue dv)
    {
        DimValue ldv;
        if (DimValue.TryParse(s, provider, preferences, MagneticInductionMilliteslaUnit.Instance.Id, out ldv))
        {
            dv = (MagneticInductionMilliteslaValue)ldv;
            return true;
        }

        dv = default;
        return false;
    }

    public static MagneticInductionMilliteslaValue Parse(string s)
    {
        return (MagneticInductionMilliteslaValue)DimValue.Parse(s, MagneticInductionMilliteslaUnit.Instance.Id);
    }

    public static MagneticInductionMilliteslaValue Parse(string s, System.IFormatProvider provider, IDimPreferences preferences = null)
    {
        return (MagneticInductionMilliteslaValue)DimValue.Parse(s, MagneticInductionMilliteslaUnit.Instance.Id, provider, preferences);
    }
    #endregion

    #region Constructors

    public MagneticInductionMilliteslaValue(Double value)
    {
        Value = value;
    }

    public MagneticInductionMilliteslaValue(String s, System.IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        var dv = DimValue.Parse(s, (DimUnitId)MagneticInductionUnit.Millitesla, provider, preferences);
        Value = dv.ConvertTo((DimUnitId)MagneticInductionUnit.Millitesla).Value;
    }
    #endregion

    #region Properties

    public Double Value { get; set; }

    public MagneticInductionUnit Unit => MagneticInductionUnit.Millitesla;

    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];
    #endregion

    #region Methods

    public MagneticInductionMilliteslaValue Abs()
    {
        return new MagneticInductionMilliteslaValue(Math.Abs(Value));
    }

    public MagneticInductionValue ToStandardUnit()
    {
        if (((IDimValue)this).DimUnit.IsStandard)
        {
            return this;
        }

        return (MagneticInductionValue)DimUnitConverter.Convert(this, (DimUnitId)MagneticInductionUnit.Tesla);
    }

    public MagneticInductionValue ConvertTo(MagneticInductionUnit unit)
    {
        return (MagneticInductionValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
    }

    public Boolean CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        return this;
    }

    public int CompareTo(object other)
    {
        if (other is not IDimValue)
        {
            return 0;
        }

        var dv = new DimValue(((IDimValue)other));
        if ((DimValue)this < dv)
        {
            return -1;
        }

        return (DimValue)this > dv ? 1 : 0;
    }

    public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
    public override int GetHashCode() => ((DimValue)this).GetHashCode();
    public override string ToString() => ((DimValue)this).ToString(true);
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);
    public string ToString(string format) => ((DimValue)this).ToString(format, true);
    public string ToString(string format, System.IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
    public string ToString(string format, System.IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);
    public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();
    #endregion

    #region IConvertible
    TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

    bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();

    byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();

    char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();

    DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();

    decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();

    short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();

    int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();

    long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();

    sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();

    float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();

    string IConvertible.ToString(IFormatProvider provider) => ToString(provider, (IDimPreferences)null);

    ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();

    uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();

    ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

    double IConvertible.ToDouble(IFormatProvider provider) => Value;

    object IConvertible.ToType(Type conversionType, System.IFormatProvider provider)
    {
        if (conversionType == typeof(MagneticInductionValue))
        {
            return (MagneticInductionValue)this;
        }

        if (conversionType == typeof(Double))
        {
            return (this as IConvertible).ToDouble(provider);
        }

        if (conversionType == typeof(DimValue))
        {
            return (DimValue)this;
        }

        if (conversionType == typeof(IDimValue))
        {
            return (DimValue)this;
        }

        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType,out var ty) && ty.Dimension == Dimension.MagneticInduction)
        {
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, ty.Id).Value);
        }

        throw new NotSupportedException();
    }
    #endregion

    #region Serialization
    [DataMember(Name = "Value")]
    string SerValue
    {
        get => ToInvariantAsIsString();
        set
        {
            var dv = DimValue.Parse(value, Dimension.MagneticInduction, System.Globalization.CultureInfo.InvariantCulture, null);
            Value = dv.ConvertTo((DimUnitId)MagneticInductionUnit.Millitesla).Value;
        }
    }
    #endregion
}
