using System;
using Melnotro.Data.Dimensional;
using System.Globalization;

namespace Melnotro.Data.Dimensional {
　　　　[System.Serializable]        
        [System.Runtime.Serialization.DataContract(Namespace="http://schemas.example/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.DataTransferRateValueTypeConverter))]
    public struct DataTransferRateValue : IDimValue, System.IComparable, System.IFormattable, System.IConvertible {
        public DataTransferRateValue (double value, DataTransferRateUnit unit) {
            Value = value;
            Unit = unit;
        }

        public DataTransferRateValue (string s, System.IFormatProvider provider = null, IDimPreferences preferences = null) {
            var dimValue = DimValue.Parse(s, Dimension.DataTransferRate, provider, preferences);
            Value = dimValue.Value;
            Unit = (DataTransferRateUnit)dimValue.DimUnitId.UnitId;
        }

　　　　[System.Runtime.Serialization.DataMember(Name="Value")] 
private string SerValue {
            get { return ToInvariantAsIsString(); }
            set {
                var dimValue = DimValue.Parse(value, Dimension.DataTransferRate, CultureInfo.InvariantCulture);
                Unit = (DataTransferRateUnit)dimValue.DimUnitId.UnitId;
                Value = dimValue.Value;
            }
        }
        public double Value { get; set; }

        public DataTransferRateUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public static readonly DataTransferRateValue Zero = new DataTransferRateValue(0, DataTransferRateUnit.BitPerSecond);

        public DataTransferRateValue Abs() {
            return new DataTransferRateValue(Math.Abs(Value), Unit);
        }

　　　　public static implicit operator DimValue (DataTransferRateValue value) {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

　　　　public static explicit operator DataTransferRateValue (DimValue value) {
            if (value.DimUnit.Dimension != Dimension.DataTransferRate) {
                throw new System.InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.DataTransferRate));
            }
            return new DataTransferRateValue(value.Value, (DataTransferRateUnit)value.DimUnitId.UnitId);
        }

        public static bool operator == (DataTransferRateValue left, DataTransferRateValue right) {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator != (DataTransferRateValue left, DataTransferRateValue right) {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator < (DataTransferRateValue left, DataTransferRateValue right) {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <= (DataTransferRateValue left, DataTransferRateValue right) {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator > (DataTransferRateValue left, DataTransferRateValue right) {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >= (DataTransferRateValue left, DataTransferRateValue right) {
            return (DimValue)left >= (DimValue)right;
        }

  　　　　public static DataTransferRateValue operator - (DataTransferRateValue dv) {
            return new DataTransferRateValue(-dv.Value, dv.Unit);
        }

  　　　　public static DataTransferRateValue operator + (DataTransferRateValue left, DataTransferRateValue right) {
            return (DataTransferRateValue)((DimValue)left + (DimValue)right);
        }

  　　　　public static DataTransferRateValue operator - (DataTransferRateValue left, DataTransferRateValue right) {
            return (DataTransferRateValue)((DimValue)left - (DimValue)right);
        }

  　　　　public static DataTransferRateValue operator * (DataTransferRateValue left, double right) {
            return new DataTransferRateValue(left.Value * right, left.Unit);
        }

  　　　　public static DataTransferRateValue operator * (double left, DataTransferRateValue right) {
            return new DataTransferRateValue(left * right.Value, right.Unit);
        }

  　　　　public static DimValue operator * (DataTransferRateValue left, DimValue right) {
            return (DimValue)left * right;
        }

        public static DataTransferRateValue operator / (DataTransferRateValue left, double right) {
            return (DataTransferRateValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

  　　　　public static DimValue operator / (double left, DataTransferRateValue right) {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

  　　　　public static DimValue operator / (DataTransferRateValue left, DimValue right) {
            return (DimValue)left / right;
        }

        public DataTransferRateValue ToStandardUnit () {
            return ((IDimValue)this).DimUnit.IsStandard ? this : (DataTransferRateValue)DimUnitConverter.Convert(this, (DimUnitId)DataTransferRateUnit.BitPerSecond);
        }

        public DataTransferRateValue ConvertTo (DataTransferRateUnit unit) {
            return (DataTransferRateValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        public bool CanConvertTo (DimUnitId dimUnitId) {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        //IDimValue members
        IDimValue IDimValue.ConvertTo (DimUnitId dimUnitId) {
            return (IDimValue)DimUnitConverter.Convert(this, dimUnitId);
        }
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) {
            return (IDimValue)DimUnitConverter.AutoSelectUnit(this, preferredSystem);
        }
        public int CompareTo (object other) {
            var otherDimValue = other as IDimValue;
            if (otherDimValue == null)
                return 0;
            var dv = new DimValue(otherDimValue);
            return this < dv ? -1 : this > dv ? 1 : 0;
        }

        public static bool TryParse (string s, out DataTransferRateValue dv) {
            DimValue dimVal;
            var ret = DimValue.TryParse(s, Dimension.DataTransferRate, out dimVal);
            if (ret) {
                dv = (DataTransferRateValue)dimVal;
                return ret;
            } else {
                dv = new DataTransferRateValue();
                return ret;
            }
        }

        public static bool TryParse (string s, DataTransferRateUnit unit, out DataTransferRateValue dv) {
            DimValue dimVal;
            var ret = DimValue.TryParse(s, (DimUnitId)unit, out dimVal);
            if (ret) {
                dv = (DataTransferRateValue)dimVal;
                return ret;
            } else {
                dv = new DataTransferRateValue();
                return ret;
            }
        }

        public static bool TryParse (string s, System.IFormatProvider provider, IDimPreferences preferences, out DataTransferRateValue dv) {
            DimValue dimVal;
            var ret = DimValue.TryParse(s, provider, preferences, Dimension.DataTransferRate, out dimVal);
            if (ret) {
                dv = (DataTransferRateValue)dimVal;
                return ret;
            } else {
                dv = new DataTransferRateValue();
                return ret;
            }
        }

        public static bool TryParse (string s, System.IFormatProvider provider, IDimPreferences preferences, DataTransferRateUnit unit, out DataTransferRateValue dv) {
            DimValue dimVal;
            var ret = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out dimVal);
            if (ret) {
                dv = (DataTransferRateValue)dimVal;
                return ret;
            } else {
                dv = new DataTransferRateValue();
                return ret;
            }
        }

        public static DataTransferRateValue Parse (string s) {
            return (DataTransferRateValue)DimValue.Parse(s, Dimension.DataTransferRate);
        }

        public static DataTransferRateValue Parse (string s, DataTransferRateUnit unit) {
            return (DataTransferRateValue)DimValue.Parse(s, (DimUnitId)unit);
        }

        public static DataTransferRateValue Parse (string s, System.IFormatProvider provider, IDimPreferences preferences = null) {
            return (DataTransferRateValue)DimValue.Parse(s, Dimension.DataTransferRate, provider, preferences);
        }

        public static DataTransferRateValue Parse (string s, DataTransferRateUnit unit, System.IFormatProvider provider, IDimPreferences preferences = null) {
            return (DataTransferRateValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

  　　　　public override bool Equals(object obj) {
            return ((DimValue)this).Equals(obj);
        }

  　　　　public override int GetHashCode() {
            return ((DimValue)this).GetHashCode();
        }

  　　　　public override string ToString() {
            return ((DimValue)this).ToString();
        }

  　　　　public string ToString(System.IFormatProvider provider, IDimPreferences preferences = null) {
            return ((DimValue)this).ToString(provider, preferences, false);
        }

  　　　　public string ToString(string format) {
            return ((DimValue)this).ToString(format, false);
        }

  　　　　public string ToString(string format, IFormatProvider provider) {
            return ((DimValue)this).ToString(format, provider);
        }

  　　　　public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) {
            return ((DimValue)this).ToString(format, provider, preferences, false);
        }

  　　　　public string ToInvariantAsIsString() {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

        TypeCode IConvertible.GetTypeCode() {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider provider) {
            return ToString(provider, null);
        }

        ushort IConvertible.ToUInt16(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        double IConvertible.ToDouble(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider) {
            if (conversionType == typeof(DataTransferRateValue)) {
                return this;
            } else if (conversionType == typeof(double)) {
                return ((IConvertible)this).ToDouble(provider);
            } else if (conversionType == typeof(DimValue)) {
                return (DimValue)this;
            } else if (conversionType == typeof(IDimValue)) {
                return (DimValue)this;
            } else {
                IDimUnit dimUnit;
                if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit)) {
                    if (dimUnit.Dimension == Dimension.DataTransferRate) {
                        return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
                    }
                }
                throw new NotSupportedException();
            }
        }

        #endregion
    }
}
