using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Globalization;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional {
#if ((!SILVERLIGHT2) && (!WP7))
    [Serializable]
#endif
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2ValueTypeConverter))]
    public struct VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value: IDimValue, IComparable, IFormattable, IConvertible {
        public static readonly VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value Zero = 
            new VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value(0.0);

        // Conversions from/to double are implicit
        public static implicit operator DimValue(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value value) {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }
        public static explicit operator VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value(DimValue value) {
            if (value.DimUnit.Dimension != Dimension.VoltageToAccelerationRatio) {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageToAccelerationRatio));
            }
            return new VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value(
                value.ConvertTo((DimUnitId) VoltageToAccelerationRatioUnit.PicovoltPerMetrePerSecond2).Value);
        }
        public static implicit operator VoltageToAccelerationRatioValue(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value value) {
            return new VoltageToAccelerationRatioValue(value.Value, value.Unit);
        }
        public static implicit operator VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value(VoltageToAccelerationRatioValue value) {
            return new VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value(
                value.ConvertTo(VoltageToAccelerationRatioUnit.PicovoltPerMetrePerSecond2).Value);
        }

        public static implicit operator double(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value value) {
            return value.Value;
        }
        public static implicit operator VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value(double value) {
            return new VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value(value);
        }

        public static bool operator ==(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value right) {
            return ((DimValue)left) == ((DimValue)right);
        }
        public static bool operator !=(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value right) {
            return ((DimValue)left) != ((DimValue)right);
        }
        public static bool operator < (VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value right) {
            return ((DimValue)left) < ((DimValue)right);
        }
        public static bool operator <= (VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value right) {
            return ((DimValue)left) <= ((DimValue)right);
        }
        public static bool operator > (VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value right) {
            return ((DimValue)left) > ((DimValue)right);
        }
        public static bool operator >= (VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value right) {
            return ((DimValue)left) >= ((DimValue)right);
        }

        public static VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value operator -(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value dv) {
            return new VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value(-dv.Value);
        }
        public static VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value operator +(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value right) {
            return (VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value)((DimValue)left + right);
        }
        public static VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value operator -(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value right) {
            return (VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value)((DimValue)left - right);
        }
        public static VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value operator *(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value left, double right) {
            return new VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value(left.Value * right);
        }
        public static VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value operator *(double left, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value right) {
            return new VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value(left * right.Value);
        }
        public static DimValue operator *(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value left, DimValue right) {
            return ((DimValue)left) * right;
        }
        public static VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value operator /(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value left, double right) {
            return (VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value)new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }
        public static DimValue operator /(double left, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value right) {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }
        public static DimValue operator /(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value left, DimValue right) {
            return ((DimValue)left) / right;
        }

        public static bool TryParse(String s, out VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value dv) {
            DimValue val;
            bool res = DimValue.TryParse(s, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Unit.Instance.Id, out val);
            if (res) {
                dv = (VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value) val;
            } else {
                dv = default(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value);
            }
            return res;
        }
        public static bool TryParse(String s, IFormatProvider provider, IDimPreferences preferences, out VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value dv) {
            DimValue val;
            bool res = DimValue.TryParse(s, provider, preferences, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Unit.Instance.Id, out val);
            if (res) {
                dv = (VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value) val;
            } else {
                dv = default(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value);
            }
            return res;
        }
        public static VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value Parse(string s) {
            return (VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value) DimValue.Parse(s, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Unit.Instance.Id);
        }
        public static VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) {
            return (VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value) DimValue.Parse(s, VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Unit.Instance.Id, provider, preferences);
        }

        public VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value(double value) {
            Value = value;
        }
        public VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value(String s, IFormatProvider provider = null, IDimPreferences preferences = null) {
            DimValue dv = DimValue.Parse(s, (DimUnitId)VoltageToAccelerationRatioUnit.PicovoltPerMetrePerSecond2, provider, preferences);
            this.Value = dv.ConvertTo((DimUnitId) VoltageToAccelerationRatioUnit.PicovoltPerMetrePerSecond2).Value;
        }

        public double Value { get; set; }
        public VoltageToAccelerationRatioUnit Unit {
            get {
                return VoltageToAccelerationRatioUnit.PicovoltPerMetrePerSecond2;
            }
        }

        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId) this.Unit; } }
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId) this.Unit]; } }

        public VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value Abs() {
            return new VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value(Math.Abs(Value));
        }

        /// <summary>
        /// Converts this object to the standard unit of VoltageToAccelerationRatioUnit (VoltPerMetrePerSecond2)
        /// </summary>
        public VoltageToAccelerationRatioValue ToStandardUnit() {
            if (((IDimValue) this).DimUnit.IsStandard) {
                return (VoltageToAccelerationRatioValue) this;
            } else {
                return (VoltageToAccelerationRatioValue) DimUnitConverter.Convert(this, (DimUnitId) VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2);
            }
        }



        public VoltageToAccelerationRatioValue ConvertTo(VoltageToAccelerationRatioUnit unit) {
            return (VoltageToAccelerationRatioValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }
        public bool CanConvertTo(DimUnitId dimUnitId) {
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) {
            return this;
        }

        public int CompareTo(Object other) {
            if (other is IDimValue) {
                DimValue dv = new DimValue((IDimValue) other);
                if (((DimValue)this) < dv) {
                    return -1;
                } else if (((DimValue)this) > dv) {
                    return 1;
                } else {
                    return 0;
                }
            } else {
                return 0;
            }
        }
        public override bool Equals(Object obj) {
            return ((DimValue)this).Equals(obj);
        }
        public override int GetHashCode() {
            return ((DimValue)this).GetHashCode();
        }

        public override String ToString() {
            return ((DimValue)this).ToString(true);
        }
        public String ToString(IFormatProvider provider, IDimPreferences preferences = null) {
            return ((DimValue)this).ToString(provider, preferences, true);
        }
        public String ToString(string format) {
            return ((DimValue)this).ToString(format, true);
        }
        public String ToString(string format, IFormatProvider provider) {
            return ((DimValue)this).ToString(format, provider, true);
        }
        public String ToString(string format, IFormatProvider provider, IDimPreferences preferences) {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString() {
            return ((DimValue)this).ToInvariantAsIsString();
        }

#region IConvertible

        TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }

        bool IConvertible.ToBoolean(IFormatProvider provider) { throw new NotSupportedException(); }
        byte IConvertible.ToByte(IFormatProvider provider) { throw new NotSupportedException(); }
        char IConvertible.ToChar(IFormatProvider provider) { throw new NotSupportedException(); }
        DateTime IConvertible.ToDateTime(IFormatProvider provider) { throw new NotSupportedException(); }
        decimal IConvertible.ToDecimal(IFormatProvider provider) { throw new NotSupportedException(); }
        short IConvertible.ToInt16(IFormatProvider provider) { throw new NotSupportedException(); }
        int IConvertible.ToInt32(IFormatProvider provider) { throw new NotSupportedException(); }
        long IConvertible.ToInt64(IFormatProvider provider) { throw new NotSupportedException(); }
        sbyte IConvertible.ToSByte(IFormatProvider provider) { throw new NotSupportedException(); }
        float IConvertible.ToSingle(IFormatProvider provider) { throw new NotSupportedException(); }
        string IConvertible.ToString(IFormatProvider provider) { return this.ToString(provider); }
        ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }
        uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }
        ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }
        double IConvertible.ToDouble(IFormatProvider provider) { return this.Value; }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider) {
            if (conversionType == typeof(VoltageToAccelerationRatioValue)) {
                return (VoltageToAccelerationRatioValue) this;
            } else if (conversionType == typeof(double)) {
                return ((IConvertible) this).ToDouble(provider);
            } else if (conversionType == typeof(DimValue)) {
                return (DimValue) this;
            } else if (conversionType == typeof(IDimValue)) {
                return (DimValue) this;
            } else {
                IDimUnit unit;
                if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit)) {
                    if (unit.Dimension == Dimension.VoltageToAccelerationRatio) {
                        return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
                    }
                }
                throw new NotSupportedException();
            }
        }
#endregion // IConvertible

        #region private SerValue

		/// <summary>Property for text-based serialization</summary>
		[DataMember(Name = "Value")]
		private string SerValue {
			get {
                return this.ToInvariantAsIsString();
			}
			set {
                DimValue dv = DimValue.Parse(value, Dimension.VoltageToAccelerationRatio, CultureInfo.InvariantCulture, null);
                this.Value = dv.ConvertTo((DimUnitId) VoltageToAccelerationRatioUnit.PicovoltPerMetrePerSecond2).Value;
			}
		}
        #endregion

    }

}
