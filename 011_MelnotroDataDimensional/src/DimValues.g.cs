#pragma warning disable 1591

namespace Melnotro.Data.Dimensional
{
    using System;
    using System.Globalization;

    using System.Runtime.Serialization;
    using System.ComponentModel;

    using Melnotro.Data.Dimensional.TypeConverters;


    [TypeConverter(typeof(ElectricChargeFemtocoulombValueTypeConverter))]
    [DataContract(Namespace = @"http://units.example/ns/Data/Dimensional")]
    [Serializable]
    public struct ElectricChargeFemtocoulombValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static readonly ElectricChargeFemtocoulombValue Zero = new ElectricChargeFemtocoulombValue(0);
        
        // This is private as it causes serialization problems due to requiring a culture to serialize.
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                var v = DimValue.Parse(value, Dimension.ElectricCharge, CultureInfo.InvariantCulture, null);
                this.Value = v.ConvertTo(ElectricChargeUnit.Femtocoulomb).Value;
            }
        }
        
        public static implicit operator DimValue(ElectricChargeFemtocoulombValue value)
        {
            return new DimValue(value.Value, value.Unit);
        }

        public static explicit operator ElectricChargeFemtocoulombValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricCharge)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCharge));
            return new ElectricChargeFemtocoulombValue(value.ConvertTo(ElectricChargeUnit.Femtocoulomb).Value);
        }

        public static implicit operator ElectricChargeValue(ElectricChargeFemtocoulombValue value)
        {
            return new ElectricChargeValue(value.Value, value.Unit);
        }

        public static implicit operator ElectricChargeFemtocoulombValue(ElectricChargeValue value)
        {
            return new ElectricChargeFemtocoulombValue(value.ConvertTo(ElectricChargeUnit.Femtocoulomb).Value);
        }

        public static implicit operator double(ElectricChargeFemtocoulombValue value)
        {
            return value.Value;
        }

        public static implicit operator ElectricChargeFemtocoulombValue(double value)
        {
            return new ElectricChargeFemtocoulombValue(value);
        }

        public static bool operator ==(ElectricChargeFemtocoulombValue left, ElectricChargeFemtocoulombValue right)
        {
            return (DimValue)left == right;
        }

        public static bool operator !=(ElectricChargeFemtocoulombValue left, ElectricChargeFemtocoulombValue right)
        {
            return (DimValue)left != right;
        }

        public static bool operator <(ElectricChargeFemtocoulombValue left, ElectricChargeFemtocoulombValue right)
        {
            return (DimValue)left < right;
        }

        public static bool operator <=(ElectricChargeFemtocoulombValue left, ElectricChargeFemtocoulombValue right)
        {
            return (DimValue)left <= right;
        }

        public static bool operator >(ElectricChargeFemtocoulombValue left, ElectricChargeFemtocoulombValue right)
        {
            return (DimValue)left > right;
        }

        public static bool operator >=(ElectricChargeFemtocoulombValue left, ElectricChargeFemtocoulombValue right)
        {
            return (DimValue)left >= right;
        }

        public static ElectricChargeFemtocoulombValue operator -(ElectricChargeFemtocoulombValue dv)
        {
            return new ElectricChargeFemtocoulombValue(- dv.Value);
        }

        public static ElectricChargeFemtocoulombValue operator +(ElectricChargeFemtocoulombValue left, ElectricChargeFemtocoulombValue right)
        {
            return (ElectricChargeFemtocoulombValue)((DimValue)left + right);
        }

        public static ElectricChargeFemtocoulombValue operator -(ElectricChargeFemtocoulombValue left, ElectricChargeFemtocoulombValue right)
        {
            return (ElectricChargeFemtocoulombValue)((DimValue)left - right);
        }

        public static ElectricChargeFemtocoulombValue operator *(ElectricChargeFemtocoulombValue left, double right)
        {
            return new ElectricChargeFemtocoulombValue(left.Value * right);
        }

        public static ElectricChargeFemtocoulombValue operator *(double left, ElectricChargeFemtocoulombValue right)
        {
            return new ElectricChargeFemtocoulombValue(left * right.Value);
        }

        public static DimValue operator *(ElectricChargeFemtocoulombValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static ElectricChargeFemtocoulombValue operator /(ElectricChargeFemtocoulombValue left, double right)
        {
            return (ElectricChargeFemtocoulombValue)new DimValue(left.Value / right, left.Unit);
        }

        public static DimValue operator /(double left, ElectricChargeFemtocoulombValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
        }

        public static DimValue operator /(ElectricChargeFemtocoulombValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        public static bool TryParse(string s, out ElectricChargeFemtocoulombValue dv)
        {
            DimValue v;
            var result = DimValue.TryParse(s, ElectricChargeFemtocoulombUnit.Instance.Id, out v);
            if (result)
                dv = (ElectricChargeFemtocoulombValue)v;
            else
                dv = default(ElectricChargeFemtocoulombValue);
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricChargeFemtocoulombValue dv)
        {
            DimValue v;
            var result = DimValue.TryParse(s, provider, preferences, ElectricChargeFemtocoulombUnit.Instance.Id, out v);
            if (result)
                dv = (ElectricChargeFemtocoulombValue)v;
            else
                dv = default(ElectricChargeFemtocoulombValue);
            return result;
        }

        public static ElectricChargeFemtocoulombValue Parse(string s)
        {
            return (ElectricChargeFemtocoulombValue)DimValue.Parse(s, ElectricChargeFemtocoulombUnit.Instance.Id);
        }

        public static ElectricChargeFemtocoulombValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricChargeFemtocoulombValue)DimValue.Parse(s, ElectricChargeFemtocoulombUnit.Instance.Id, provider, preferences);
        }

        public ElectricChargeFemtocoulombValue(double value)
            : this()
        {
            Value = value;
        }

        public ElectricChargeFemtocoulombValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            var dv = DimValue.Parse(s, (DimUnitId)ElectricChargeUnit.Femtocoulomb, provider, preferences);
            this.Value = dv.ConvertTo(ElectricChargeUnit.Femtocoulomb).Value;
        }
    
        public double Value { get; set; }
        public ElectricChargeUnit Unit { get { return ElectricChargeUnit.Femtocoulomb; } }
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        public ElectricChargeFemtocoulombValue Abs()
        {
            return new ElectricChargeFemtocoulombValue(Math.Abs(Value));
        }

    public ElectricChargeValue ToStandardUnit()
    {
        if (((IDimValue)this).DimUnit.IsStandard)
            return (ElectricChargeValue)this;
        return (ElectricChargeValue)DimUnitConverter.Convert(this, ElectricChargeUnit.Coulomb);
    }

    public ElectricChargeValue ConvertTo(ElectricChargeUnit unit)
    {
        return (ElectricChargeValue)DimUnitConverter.Convert(this, unit);
    }

    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert(Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        return (IDimValue)this;
    }

        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;
            var dv = new DimValue((IDimValue)other);
            if (this < dv) return -1;
            if (this > dv) return 1;
            return 0;
        }

        
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

    public override string ToString()
    {
        return ((DimValue)this).ToString(true);
    }

    public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
    {
        return ((DimValue)this).ToString(provider, preferences, true);
    }

    public string ToString(string format)
    {
        return ((DimValue)this).ToString(format, true);
    }

    public string ToString(string format, IFormatProvider provider)
    {
        return ((DimValue)this).ToString(format, provider, true);
    }

    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
    {
        return ((DimValue)this).ToString(format, provider, preferences, true);
    }

    public string ToInvariantAsIsString()
    {
        return ((DimValue)this).ToInvariantAsIsString();
    }

        
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        Boolean IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Int16 IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Int32 IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Int64 IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        SByte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Single IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        String IConvertible.ToString(IFormatProvider provider)
        {
            return this.ToString(provider);
        }

        UInt16 IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        UInt32 IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        UInt64 IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Double IConvertible.ToDouble(IFormatProvider provider)
        {
            return this.Value;
        }

        Object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricChargeValue))
                return (ElectricChargeValue)this;
            if (conversionType == typeof(Double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit knownType;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out knownType))
                if (knownType.Dimension == Dimension.ElectricCharge)
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, knownType.Id).Value);
            throw new NotSupportedException();
        }
    }

    [TypeConverter(typeof(ElectricChargeKilocoulombValueTypeConverter))]
    [DataContract(Namespace = @"http://units.example/ns/Data/Dimensional")]
    [Serializable]
    public struct ElectricChargeKilocoulombValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static readonly ElectricChargeKilocoulombValue Zero = new ElectricChargeKilocoulombValue(0);
        
        // This is private as it causes serialization problems due to requiring a culture to serialize.
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                var v = DimValue.Parse(value, Dimension.ElectricCharge, CultureInfo.InvariantCulture, null);
                this.Value = v.ConvertTo(ElectricChargeUnit.Kilocoulomb).Value;
            }
        }
        
        public static implicit operator DimValue(ElectricChargeKilocoulombValue value)
        {
            return new DimValue(value.Value, value.Unit);
        }

        public static explicit operator ElectricChargeKilocoulombValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricCharge)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCharge));
            return new ElectricChargeKilocoulombValue(value.ConvertTo(ElectricChargeUnit.Kilocoulomb).Value);
        }

        public static implicit operator ElectricChargeValue(ElectricChargeKilocoulombValue value)
        {
            return new ElectricChargeValue(value.Value, value.Unit);
        }

        public static implicit operator ElectricChargeKilocoulombValue(ElectricChargeValue value)
        {
            return new ElectricChargeKilocoulombValue(value.ConvertTo(ElectricChargeUnit.Kilocoulomb).Value);
        }

        public static implicit operator double(ElectricChargeKilocoulombValue value)
        {
            return value.Value;
        }

        public static implicit operator ElectricChargeKilocoulombValue(double value)
        {
            return new ElectricChargeKilocoulombValue(value);
        }

        public static bool operator ==(ElectricChargeKilocoulombValue left, ElectricChargeKilocoulombValue right)
        {
            return (DimValue)left == right;
        }

        public static bool operator !=(ElectricChargeKilocoulombValue left, ElectricChargeKilocoulombValue right)
        {
            return (DimValue)left != right;
        }

        public static bool operator <(ElectricChargeKilocoulombValue left, ElectricChargeKilocoulombValue right)
        {
            return (DimValue)left < right;
        }

        public static bool operator <=(ElectricChargeKilocoulombValue left, ElectricChargeKilocoulombValue right)
        {
            return (DimValue)left <= right;
        }

        public static bool operator >(ElectricChargeKilocoulombValue left, ElectricChargeKilocoulombValue right)
        {
            return (DimValue)left > right;
        }

        public static bool operator >=(ElectricChargeKilocoulombValue left, ElectricChargeKilocoulombValue right)
        {
            return (DimValue)left >= right;
        }

        public static ElectricChargeKilocoulombValue operator -(ElectricChargeKilocoulombValue dv)
        {
            return new ElectricChargeKilocoulombValue(- dv.Value);
        }

        public static ElectricChargeKilocoulombValue operator +(ElectricChargeKilocoulombValue left, ElectricChargeKilocoulombValue right)
        {
            return (ElectricChargeKilocoulombValue)((DimValue)left + right);
        }

        public static ElectricChargeKilocoulombValue operator -(ElectricChargeKilocoulombValue left, ElectricChargeKilocoulombValue right)
        {
            return (ElectricChargeKilocoulombValue)((DimValue)left - right);
        }

        public static ElectricChargeKilocoulombValue operator *(ElectricChargeKilocoulombValue left, double right)
        {
            return new ElectricChargeKilocoulombValue(left.Value * right);
        }

        public static ElectricChargeKilocoulombValue operator *(double left, ElectricChargeKilocoulombValue right)
        {
            return new ElectricChargeKilocoulombValue(left * right.Value);
        }

        public static DimValue operator *(ElectricChargeKilocoulombValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static ElectricChargeKilocoulombValue operator /(ElectricChargeKilocoulombValue left, double right)
        {
            return (ElectricChargeKilocoulombValue)new DimValue(left.Value / right, left.Unit);
        }

        public static DimValue operator /(double left, ElectricChargeKilocoulombValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
        }

        public static DimValue operator /(ElectricChargeKilocoulombValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        public static bool TryParse(string s, out ElectricChargeKilocoulombValue dv)
        {
            DimValue v;
            var result = DimValue.TryParse(s, ElectricChargeKilocoulombUnit.Instance.Id, out v);
            if (result)
                dv = (ElectricChargeKilocoulombValue)v;
            else
                dv = default(ElectricChargeKilocoulombValue);
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricChargeKilocoulombValue dv)
        {
            DimValue v;
            var result = DimValue.TryParse(s, provider, preferences, ElectricChargeKilocoulombUnit.Instance.Id, out v);
            if (result)
                dv = (ElectricChargeKilocoulombValue)v;
            else
                dv = default(ElectricChargeKilocoulombValue);
            return result;
        }

        public static ElectricChargeKilocoulombValue Parse(string s)
        {
            return (ElectricChargeKilocoulombValue)DimValue.Parse(s, ElectricChargeKilocoulombUnit.Instance.Id);
        }

        public static ElectricChargeKilocoulombValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricChargeKilocoulombValue)DimValue.Parse(s, ElectricChargeKilocoulombUnit.Instance.Id, provider, preferences);
        }

        public ElectricChargeKilocoulombValue(double value)
            : this()
        {
            Value = value;
        }

        public ElectricChargeKilocoulombValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            var dv = DimValue.Parse(s, (DimUnitId)ElectricChargeUnit.Kilocoulomb, provider, preferences);
            this.Value = dv.ConvertTo(ElectricChargeUnit.Kilocoulomb).Value;
        }
    
        public double Value { get; set; }
        public ElectricChargeUnit Unit { get { return ElectricChargeUnit.Kilocoulomb; } }
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        public ElectricChargeKilocoulombValue Abs()
        {
            return new ElectricChargeKilocoulombValue(Math.Abs(Value));
        }

    public ElectricChargeValue ToStandardUnit()
    {
        if (((IDimValue)this).DimUnit.IsStandard)
            return (ElectricChargeValue)this;
        return (ElectricChargeValue)DimUnitConverter.Convert(this, ElectricChargeUnit.Coulomb);
    }

    public ElectricChargeValue ConvertTo(ElectricChargeUnit unit)
    {
        return (ElectricChargeValue)DimUnitConverter.Convert(this, unit);
    }

    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.CanConvert(Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        return (IDimValue)this;
    }

        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;
            var dv = new DimValue((IDimValue)other);
            if (this < dv) return -1;
            if (this > dv) return 1;
            return 0;
        }

        
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

    public override string ToString()
    {
        return ((DimValue)this).ToString(true);
    }

    public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
    {
        return ((DimValue)this).ToString(provider, preferences, true);
    }

    public string ToString(string format)
    {
        return ((DimValue)this).ToString(format, true);
    }

    public string ToString(string format, IFormatProvider provider)
    {
        return ((DimValue)this).ToString(format, provider, true);
    }

    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
    {
        return ((DimValue)this).ToString(format, provider, preferences, true);
    }

    public string ToInvariantAsIsString()
    {
        return ((DimValue)this).ToInvariantAsIsString();
    }

        
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        Boolean IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Int16 IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Int32 IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Int64 IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        SByte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Single IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        String IConvertible.ToString(IFormatProvider provider)
        {
            return this.ToString(provider);
        }

        UInt16 IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        UInt32 IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        UInt64 IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Double IConvertible.ToDouble(IFormatProvider provider)
        {
            return this.Value;
        }

        Object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricChargeValue))
                return (ElectricChargeValue)this;
            if (conversionType == typeof(Double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit knownType;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out knownType))
                if (knownType.Dimension == Dimension.ElectricCharge)
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, knownType.Id).Value);
            throw new NotSupportedException();
        }
    }

}

#pragma warning restore 1591
