using Melnotro.Data.Dimensional.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
namespace Melnotro.Data.Dimensional
{
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(TypeConverters.VoltageToCurrentRatioNanovoltPerAmpereValueTypeConverter))]
    public struct VoltageToCurrentRatioNanovoltPerAmpereValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static implicit operator DimValue(VoltageToCurrentRatioNanovoltPerAmpereValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        public static explicit operator VoltageToCurrentRatioNanovoltPerAmpereValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.VoltageToCurrentRatio)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageToCurrentRatio));
            }
            return new VoltageToCurrentRatioNanovoltPerAmpereValue(value.ConvertTo((DimUnitId)VoltageToCurrentRatioUnit.NanovoltPerAmpere).Value);
        }
        public static implicit operator VoltageToCurrentRatioValue(VoltageToCurrentRatioNanovoltPerAmpereValue value)
        {
            return new VoltageToCurrentRatioValue(value.Value, value.Unit);
        }
        public static implicit operator VoltageToCurrentRatioNanovoltPerAmpereValue(VoltageToCurrentRatioValue value)
        {
            return new VoltageToCurrentRatioNanovoltPerAmpereValue(value.ConvertTo(VoltageToCurrentRatioUnit.NanovoltPerAmpere).Value);
        }
        public static implicit operator double(VoltageToCurrentRatioNanovoltPerAmpereValue value)
        {
            return value.Value;
        }
        public static implicit operator VoltageToCurrentRatioNanovoltPerAmpereValue(double value)
        {
            return new VoltageToCurrentRatioNanovoltPerAmpereValue(value);
        }
        public static bool operator ==(VoltageToCurrentRatioNanovoltPerAmpereValue left, VoltageToCurrentRatioNanovoltPerAmpereValue right)
        {
            return (DimValue)left == right;
        }
        public static bool operator !=(VoltageToCurrentRatioNanovoltPerAmpereValue left, VoltageToCurrentRatioNanovoltPerAmpereValue right)
        {
            return (DimValue)left != right;
        }
        public static bool operator <(VoltageToCurrentRatioNanovoltPerAmpereValue left, VoltageToCurrentRatioNanovoltPerAmpereValue right)
        {
            return (DimValue)left < right;
        }
        public static bool operator <=(VoltageToCurrentRatioNanovoltPerAmpereValue left, VoltageToCurrentRatioNanovoltPerAmpereValue right)
        {
            return (DimValue)left <= right;
        }
        public static bool operator >(VoltageToCurrentRatioNanovoltPerAmpereValue left, VoltageToCurrentRatioNanovoltPerAmpereValue right)
        {
            return (DimValue)left > right;
        }
        public static bool operator >=(VoltageToCurrentRatioNanovoltPerAmpereValue left, VoltageToCurrentRatioNanovoltPerAmpereValue right)
        {
            return (DimValue)left >= right;
        }
        public static VoltageToCurrentRatioNanovoltPerAmpereValue operator -(VoltageToCurrentRatioNanovoltPerAmpereValue dv)
        {
            return new VoltageToCurrentRatioNanovoltPerAmpereValue(-dv.Value);
        }
        public static VoltageToCurrentRatioNanovoltPerAmpereValue operator +(VoltageToCurrentRatioNanovoltPerAmpereValue left, VoltageToCurrentRatioNanovoltPerAmpereValue right)
        {
            return (VoltageToCurrentRatioNanovoltPerAmpereValue)((DimValue)left + right);
        }
        public static VoltageToCurrentRatioNanovoltPerAmpereValue operator -(VoltageToCurrentRatioNanovoltPerAmpereValue left, VoltageToCurrentRatioNanovoltPerAmpereValue right)
        {
            return (VoltageToCurrentRatioNanovoltPerAmpereValue)((DimValue)left - right);
        }
        public static VoltageToCurrentRatioNanovoltPerAmpereValue operator *(VoltageToCurrentRatioNanovoltPerAmpereValue left, double right)
        {
            return new VoltageToCurrentRatioNanovoltPerAmpereValue(left.Value * right);
        }
        public static VoltageToCurrentRatioNanovoltPerAmpereValue operator *(double left, VoltageToCurrentRatioNanovoltPerAmpereValue right)
        {
            return new VoltageToCurrentRatioNanovoltPerAmpereValue(left * right.Value);
        }
        public static DimValue operator *(VoltageToCurrentRatioNanovoltPerAmpereValue left, DimValue right)
        {
            return (DimValue)left * right;
        }
        public static VoltageToCurrentRatioNanovoltPerAmpereValue operator /(VoltageToCurrentRatioNanovoltPerAmpereValue left, double right)
        {
            return (VoltageToCurrentRatioNanovoltPerAmpereValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }
        public static DimValue operator /(double left, VoltageToCurrentRatioNanovoltPerAmpereValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
        public static DimValue operator /(VoltageToCurrentRatioNanovoltPerAmpereValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        public static bool TryParse(string s, out VoltageToCurrentRatioNanovoltPerAmpereValue dv)
        {
            DimValue dimValue;
            bool result = DimValue.TryParse(s, VoltageToCurrentRatioNanovoltPerAmpereUnit.Instance.Id, out dimValue);
            if (result)
            {
                dv = (VoltageToCurrentRatioNanovoltPerAmpereValue)dimValue;
                return result;
            }
            dv = default(VoltageToCurrentRatioNanovoltPerAmpereValue);
            return result;
        }
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VoltageToCurrentRatioNanovoltPerAmpereValue dv)
        {
            DimValue dimValue;
            bool result = DimValue.TryParse(s, provider, preferences, VoltageToCurrentRatioNanovoltPerAmpereUnit.Instance.Id, out dimValue);
            if (result)
            {
                dv = (VoltageToCurrentRatioNanovoltPerAmpereValue)dimValue;
                return result;
            }
            dv = default(VoltageToCurrentRatioNanovoltPerAmpereValue);
            return result;
        }
        public static VoltageToCurrentRatioNanovoltPerAmpereValue Parse(string s)
        {
            return (VoltageToCurrentRatioNanovoltPerAmpereValue)DimValue.Parse(s, VoltageToCurrentRatioNanovoltPerAmpereUnit.Instance.Id);
        }
        public static VoltageToCurrentRatioNanovoltPerAmpereValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (VoltageToCurrentRatioNanovoltPerAmpereValue)DimValue.Parse(s, VoltageToCurrentRatioNanovoltPerAmpereUnit.Instance.Id, provider, preferences);
        }
        public VoltageToCurrentRatioNanovoltPerAmpereValue(double value)
        {
            this.Value = value;
        }
        public VoltageToCurrentRatioNanovoltPerAmpereValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dimValue = DimValue.Parse(s, (DimUnitId)VoltageToCurrentRatioUnit.NanovoltPerAmpere, provider, preferences);
            this.Value = dimValue.ConvertTo((DimUnitId)VoltageToCurrentRatioUnit.NanovoltPerAmpere).Value;
        }
        public double Value { get; set; }
        public VoltageToCurrentRatioUnit Unit
        {
            get
            {
                return VoltageToCurrentRatioUnit.NanovoltPerAmpere;
            }
        }
        DimUnitId IDimValue.DimUnitId
        {
            get
            {
                return (DimUnitId)this.Unit;
            }
        }
        IDimUnit IDimValue.DimUnit
        {
            get
            {
                return DimUnitRepository.Units[((IDimValue)this).DimUnitId];
            }
        }
        public VoltageToCurrentRatioNanovoltPerAmpereValue Abs()
        {
            return new VoltageToCurrentRatioNanovoltPerAmpereValue(Math.Abs(this.Value));
        }
        public VoltageToCurrentRatioValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            return (VoltageToCurrentRatioValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)VoltageToCurrentRatioUnit.VoltPerAmpere);
        }
        public VoltageToCurrentRatioValue ConvertTo(VoltageToCurrentRatioUnit unit)
        {
            return (VoltageToCurrentRatioValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert(((IDimValue)this).DimUnitId, dimUnitId);
        }
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
            {
                return 0;
            }
            DimValue dimValue = new DimValue((IDimValue)other);
            if ((DimValue)this < dimValue)
            {
                return -1;
            }
            if ((DimValue)this > dimValue)
            {
                return 1;
            }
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
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        string IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider);
        }
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return this.Value;
        }
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(VoltageToCurrentRatioValue))
            {
                return (VoltageToCurrentRatioValue)this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            IDimUnit dimUnit;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.VoltageToCurrentRatio)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
            }
            throw new NotSupportedException();
        }
        [DataMemberAttribute(Name = "Value")]
        private string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                DimValue dimValue = DimValue.Parse(value, Dimension.VoltageToCurrentRatio, CultureInfo.InvariantCulture, null);
                this.Value = dimValue.ConvertTo((DimUnitId)VoltageToCurrentRatioUnit.NanovoltPerAmpere).Value;
            }
        }
        public static readonly VoltageToCurrentRatioNanovoltPerAmpereValue Zero = new VoltageToCurrentRatioNanovoltPerAmpereValue(0.0);
    }
}
