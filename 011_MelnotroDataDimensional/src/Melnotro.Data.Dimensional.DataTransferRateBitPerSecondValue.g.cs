using System;
using Melnotro.Data.Dimensional;
using System.Globalization;

namespace Melnotro.Data.Dimensional {
　　　　[System.Serializable]        
        [System.Runtime.Serialization.DataContract(Namespace="http://schemas.example/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.DataTransferRateBitPerSecondValueTypeConverter))]
    public struct DataTransferRateBitPerSecondValue : IDimValue, System.IComparable, System.IFormattable, System.IConvertible {
        public DataTransferRateBitPerSecondValue (double value) {
            Value = value;
        }

        public DataTransferRateBitPerSecondValue (string s, System.IFormatProvider provider = null, IDimPreferences preferences = null) {
            var dimValue = DimValue.Parse(s, (DimUnitId)DataTransferRateUnit.BitPerSecond, provider, preferences);
            Value = dimValue.ConvertTo((DimUnitId)DataTransferRateUnit.BitPerSecond).Value;
        }

　　　　[System.Runtime.Serialization.DataMember(Name="Value")] 
private string SerValue {
            get { return ToInvariantAsIsString(); }
            set {
                var dimValue = DimValue.Parse(value, Dimension.DataTransferRate, CultureInfo.InvariantCulture);
                Value = dimValue.ConvertTo((DimUnitId)DataTransferRateUnit.BitPerSecond).Value;
            }
        }
        public double Value { get; set; }

        public DataTransferRateUnit Unit => DataTransferRateUnit.BitPerSecond;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public static readonly DataTransferRateBitPerSecondValue Zero = new DataTransferRateBitPerSecondValue(0);

        public DataTransferRateBitPerSecondValue Abs() {
            return new DataTransferRateBitPerSecondValue(Math.Abs(Value));
        }

　　　　public static implicit operator DimValue (DataTransferRateBitPerSecondValue value) {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

　　　　public static explicit operator DataTransferRateBitPerSecondValue (DimValue value) {
            if (value.DimUnit.Dimension != Dimension.DataTransferRate) {
                throw new System.InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.DataTransferRate));
            }
            return new DataTransferRateBitPerSecondValue(value.ConvertTo((DimUnitId)DataTransferRateUnit.BitPerSecond).Value);
        }

　　　　public static implicit operator DataTransferRateValue (DataTransferRateBitPerSecondValue value) {
            return new DataTransferRateValue(value.Value, value.Unit);
        }

　　　　public static implicit operator DataTransferRateBitPerSecondValue (DataTransferRateValue value) {
            return new DataTransferRateBitPerSecondValue(value.ConvertTo(DataTransferRateUnit.BitPerSecond).Value);
        }

　　　　public static implicit operator double (DataTransferRateBitPerSecondValue value) {
            return value.Value;
        }

　　　　public static implicit operator DataTransferRateBitPerSecondValue (double value) {
            return new DataTransferRateBitPerSecondValue(value);
        }

        public static bool operator == (DataTransferRateBitPerSecondValue left, DataTransferRateBitPerSecondValue right) {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator != (DataTransferRateBitPerSecondValue left, DataTransferRateBitPerSecondValue right) {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator < (DataTransferRateBitPerSecondValue left, DataTransferRateBitPerSecondValue right) {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <= (DataTransferRateBitPerSecondValue left, DataTransferRateBitPerSecondValue right) {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator > (DataTransferRateBitPerSecondValue left, DataTransferRateBitPerSecondValue right) {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >= (DataTransferRateBitPerSecondValue left, DataTransferRateBitPerSecondValue right) {
            return (DimValue)left >= (DimValue)right;
        }

  　　　　public static DataTransferRateBitPerSecondValue operator - (DataTransferRateBitPerSecondValue dv) {
            return new DataTransferRateBitPerSecondValue(-dv.Value);
        }

  　　　　public static DataTransferRateBitPerSecondValue operator + (DataTransferRateBitPerSecondValue left, DataTransferRateBitPerSecondValue right) {
            return (DataTransferRateBitPerSecondValue)((DimValue)left + (DimValue)right);
        }

  　　　　public static DataTransferRateBitPerSecondValue operator - (DataTransferRateBitPerSecondValue left, DataTransferRateBitPerSecondValue right) {
            return (DataTransferRateBitPerSecondValue)((DimValue)left - (DimValue)right);
        }

  　　　　public static DataTransferRateBitPerSecondValue operator * (DataTransferRateBitPerSecondValue left, double right) {
            return new DataTransferRateBitPerSecondValue(left.Value * right);
        }

  　　　　public static DataTransferRateBitPerSecondValue operator * (double left, DataTransferRateBitPerSecondValue right) {
            return new DataTransferRateBitPerSecondValue(left * right.Value);
        }

  　　　　public static DimValue operator * (DataTransferRateBitPerSecondValue left, DimValue right) {
            return (DimValue)left * right;
        }

        public static DataTransferRateBitPerSecondValue operator / (DataTransferRateBitPerSecondValue left, double right) {
            return (DataTransferRateBitPerSecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

  　　　　public static DimValue operator / (double left, DataTransferRateBitPerSecondValue right) {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

  　　　　public static DimValue operator / (DataTransferRateBitPerSecondValue left, DimValue right) {
            return (DimValue)left / right;
        }

        public DataTransferRateValue ToStandardUnit () {
            return ((IDimValue)this).DimUnit.IsStandard ? (DataTransferRateValue)this : (DataTransferRateValue)DimUnitConverter.Convert(this, (DimUnitId)DataTransferRateUnit.BitPerSecond);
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
            return (IDimValue)this;
        }
        public int CompareTo (object other) {
            var otherDimValue = other as IDimValue;
            if (otherDimValue == null)
                return 0;
            var dv = new DimValue(otherDimValue);
            return this < dv ? -1 : this > dv ? 1 : 0;
        }

        public static bool TryParse (string s, out DataTransferRateBitPerSecondValue dv) {
            DimValue dimVal;
            var ret = DimValue.TryParse(s, DataTransferRateBitPerSecondUnit.Instance.Id, out dimVal);
            if (ret) {
                dv = (DataTransferRateBitPerSecondValue)dimVal;
                return ret;
            } else {
                dv = new DataTransferRateBitPerSecondValue();
                return ret;
            }
        }

        public static bool TryParse (string s, System.IFormatProvider provider, IDimPreferences preferences, out DataTransferRateBitPerSecondValue dv) {
            DimValue dimVal;
            var ret = DimValue.TryParse(s, provider, preferences, DataTransferRateBitPerSecondUnit.Instance.Id, out dimVal);
            if (ret) {
                dv = (DataTransferRateBitPerSecondValue)dimVal;
                return ret;
            } else {
                dv = new DataTransferRateBitPerSecondValue();
                return ret;
            }
        }

        public static DataTransferRateBitPerSecondValue Parse (string s) {
            return (DataTransferRateBitPerSecondValue)DimValue.Parse(s, DataTransferRateBitPerSecondUnit.Instance.Id);
        }

        public static DataTransferRateBitPerSecondValue Parse (string s, System.IFormatProvider provider, IDimPreferences preferences = null) {
            return (DataTransferRateBitPerSecondValue)DimValue.Parse(s, DataTransferRateBitPerSecondUnit.Instance.Id, provider, preferences);
        }

  　　　　public override bool Equals(object obj) {
            return ((DimValue)this).Equals(obj);
        }

  　　　　public override int GetHashCode() {
            return ((DimValue)this).GetHashCode();
        }

  　　　　public override string ToString() {
            return ((DimValue)this).ToString(true);
        }

  　　　　public string ToString(System.IFormatProvider provider, IDimPreferences preferences = null) {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

  　　　　public string ToString(string format) {
            return ((DimValue)this).ToString(format, true);
        }

  　　　　public string ToString(string format, IFormatProvider provider) {
            return ((DimValue)this).ToString(format, provider, true);
        }

  　　　　public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) {
            return ((DimValue)this).ToString(format, provider, preferences, true);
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
            return (double)this;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider) {
            if (conversionType == typeof(DataTransferRateValue)) {
                return (DataTransferRateValue)this;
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
