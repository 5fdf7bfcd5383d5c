/*
 * Two fixed-unit data transfer rate types, one in terabit per second and one in kilobyte per
 * second, each holding only a double magnitude while the unit comes from the type itself. Most
 * operations turn the struct into a DimValue that pairs the magnitude with the unit id. DimValue
 * then compares, adds, subtracts, divides, parses or formats it, and results come back through the
 * explicit DimValue cast, which rejects other dimensions and rescales into the struct's unit. Text
 * from parsing, string constructors and data contract deserialization may name another data
 * transfer rate unit and is converted on the way in. The two structs differ only in their unit.
 */
using System;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Data transfer rate value in Terabit per second.
    /// </summary>
    [Serializable]
    [global::System.Runtime.Serialization.DataContract(Namespace = "http://schemas.example/ns/Data/Dimensional")]
    [global::System.ComponentModel.TypeConverter(typeof(global::Melnotro.Data.Dimensional.TypeConverters.DataTransferRateTerabitPerSecondValueTypeConverter))]
    public struct DataTransferRateTerabitPerSecondValue : IDimValue, global::System.IComparable, global::System.IFormattable, global::System.IConvertible
    {
        /// <summary>
        /// Pairs the stored magnitude with the fixed unit id; the comparison, equality, hash and
        /// formatting members below all depend on this conversion.
        /// </summary>
        public static implicit operator DimValue(DataTransferRateTerabitPerSecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator DataTransferRateTerabitPerSecondValue(DimValue value)
        {
            // Only values of the data transfer rate dimension pass; a DimValue of any other
            // dimension raises InvalidCastException with the IncompatibleUnits resource text,
            // filled in with the source unit and the expected dimension.
            if (value.DimUnit.Dimension != Dimension.DataTransferRate)
                throw new InvalidCastException(string.Format(global::Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.DataTransferRate));
            // ConvertTo rescales from whatever data transfer rate unit the DimValue carries, so
            // the new struct holds a terabit-per-second magnitude.
            return new DataTransferRateTerabitPerSecondValue(value.ConvertTo((DimUnitId)DataTransferRateUnit.TerabitPerSecond).Value);
        }

        /// <summary>
        /// Widens to the general data transfer rate type, keeping the magnitude and the
        /// terabit-per-second unit with no rescaling.
        /// </summary>
        public static implicit operator DataTransferRateValue(DataTransferRateTerabitPerSecondValue value)
        {
            return new DataTransferRateValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Goes the other way by converting the general value into terabit per second first;
        /// because this happens inside an implicit cast, assigning a value in another unit changes
        /// the number without any visible call.
        /// </summary>
        public static implicit operator DataTransferRateTerabitPerSecondValue(DataTransferRateValue value)
        {
            return new DataTransferRateTerabitPerSecondValue(value.ConvertTo(DataTransferRateUnit.TerabitPerSecond).Value);
        }

        /// <summary>
        /// Drops the unit: the double is the raw terabit-per-second magnitude, so it is no longer
        /// comparable with a double taken from the kilobyte struct.
        /// </summary>
        public static implicit operator double(DataTransferRateTerabitPerSecondValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken to be in terabit per second; for example 2.0 becomes 2 terabit
        /// per second.
        /// </summary>
        public static implicit operator DataTransferRateTerabitPerSecondValue(double value)
        {
            return new DataTransferRateTerabitPerSecondValue(value);
        }

        /// <summary>
        /// Equality and the ordering operators below carry no logic of their own; their results are
        /// whatever DimValue's operators give for the converted pair.
        /// </summary>
        public static bool operator ==(DataTransferRateTerabitPerSecondValue left, DataTransferRateTerabitPerSecondValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(DataTransferRateTerabitPerSecondValue left, DataTransferRateTerabitPerSecondValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(DataTransferRateTerabitPerSecondValue left, DataTransferRateTerabitPerSecondValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(DataTransferRateTerabitPerSecondValue left, DataTransferRateTerabitPerSecondValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(DataTransferRateTerabitPerSecondValue left, DataTransferRateTerabitPerSecondValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(DataTransferRateTerabitPerSecondValue left, DataTransferRateTerabitPerSecondValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation works on the magnitude alone, as the unit is fixed.
        /// </summary>
        public static DataTransferRateTerabitPerSecondValue operator -(DataTransferRateTerabitPerSecondValue dv)
        {
            return new DataTransferRateTerabitPerSecondValue(-dv.Value);
        }

        /// <summary>
        /// Addition and subtraction run in DimValue, and the explicit cast brings the result back
        /// to terabit per second through the dimension check.
        /// </summary>
        public static DataTransferRateTerabitPerSecondValue operator +(DataTransferRateTerabitPerSecondValue left, DataTransferRateTerabitPerSecondValue right)
        {
            return (DataTransferRateTerabitPerSecondValue)((DimValue)left + (DimValue)right);
        }

        public static DataTransferRateTerabitPerSecondValue operator -(DataTransferRateTerabitPerSecondValue left, DataTransferRateTerabitPerSecondValue right)
        {
            return (DataTransferRateTerabitPerSecondValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling multiplies the magnitude directly without going through DimValue; for example
        /// 2.5 terabit per second times 4 gives 10 terabit per second.
        /// </summary>
        public static DataTransferRateTerabitPerSecondValue operator *(DataTransferRateTerabitPerSecondValue left, double right)
        {
            return new DataTransferRateTerabitPerSecondValue(left.Value * right);
        }

        public static DataTransferRateTerabitPerSecondValue operator *(double left, DataTransferRateTerabitPerSecondValue right)
        {
            return new DataTransferRateTerabitPerSecondValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by another dimensional value yields a plain DimValue, because DimValue
        /// decides the product's unit and it need not be a data transfer rate.
        /// </summary>
        public static DimValue operator *(DataTransferRateTerabitPerSecondValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Unlike scaling by multiplication, division builds a DimValue and passes it through the
        /// explicit cast; for 10 terabit per second divided by 4, the magnitude 2.5 keeps the same
        /// unit id and the cast's ConvertTo maps it to terabit per second. Division by 0 follows
        /// double arithmetic, giving infinity or NaN, before the cast.
        /// </summary>
        public static DataTransferRateTerabitPerSecondValue operator /(DataTransferRateTerabitPerSecondValue left, double right)
        {
            return (DataTransferRateTerabitPerSecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The double is wrapped as a dimensionless DimValue so that DimValue division decides the
        /// unit of the quotient, which is why this returns DimValue rather than a rate.
        /// </summary>
        public static DimValue operator /(double left, DataTransferRateTerabitPerSecondValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(DataTransferRateTerabitPerSecondValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Shared zero constant; a default instance also has magnitude 0.
        /// </summary>
        public static readonly DataTransferRateTerabitPerSecondValue Zero = new DataTransferRateTerabitPerSecondValue(0d);

        /// <summary>
        /// Parses with this struct's unit id handed to DimValue.TryParse, then casts; on failure dv
        /// is set to default, which is zero terabit per second.
        /// </summary>
        public static bool TryParse(string s, out DataTransferRateTerabitPerSecondValue dv)
        {
            if (DimValue.TryParse(s, DataTransferRateTerabitPerSecondUnit.Instance.Id, out DimValue v))
            {
                dv = (DataTransferRateTerabitPerSecondValue)v;
                return true;
            }
            dv = default;
            return false;
        }
        
        /// <summary>
        /// Same flow, with the format provider and preferences passed through to DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, global::System.IFormatProvider provider, IDimPreferences preferences, out DataTransferRateTerabitPerSecondValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, DataTransferRateTerabitPerSecondUnit.Instance.Id, out DimValue v))
            {
                dv = (DataTransferRateTerabitPerSecondValue)v;
                return true;
            }
            dv = default;
            return false;
        }
        
        /// <summary>
        /// Throwing counterpart of TryParse: whatever DimValue.Parse throws propagates, and the
        /// cast can also throw InvalidCastException for a value of another dimension.
        /// </summary>
        public static DataTransferRateTerabitPerSecondValue Parse(string s)
        {
            return (DataTransferRateTerabitPerSecondValue)DimValue.Parse(s, DataTransferRateTerabitPerSecondUnit.Instance.Id);
        }

        public static DataTransferRateTerabitPerSecondValue Parse(string s, global::System.IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (DataTransferRateTerabitPerSecondValue)DimValue.Parse(s, DataTransferRateTerabitPerSecondUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Stores the magnitude as given with no range check, so negative, infinite and NaN values
        /// are kept.
        /// </summary>
        public DataTransferRateTerabitPerSecondValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The explicit ConvertTo after parsing rescales whatever unit the text carried; provider
        /// and preferences may be null and are passed through unchanged.
        /// </summary>
        public DataTransferRateTerabitPerSecondValue(string s, global::System.IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue v = DimValue.Parse(s, (DimUnitId)DataTransferRateUnit.TerabitPerSecond, provider, preferences);
            Value = v.ConvertTo((DimUnitId)DataTransferRateUnit.TerabitPerSecond).Value;
        }

        /// <summary>
        /// The only stored state; the setter lets a caller change the magnitude of a variable in
        /// place.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Fixed for the type and never stored, so every instance reports terabit per second.
        /// </summary>
        public DataTransferRateUnit Unit => DataTransferRateUnit.TerabitPerSecond;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Looks up the unit description in DimUnitRepository.Units on each access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public DataTransferRateTerabitPerSecondValue Abs()
        {
            return new DataTransferRateTerabitPerSecondValue(global::System.Math.Abs(Value));
        }

        /// <summary>
        /// If the repository marks terabit per second as standard the value is returned as is;
        /// otherwise it is converted to bit per second, the unit this code uses as the standard
        /// target for data transfer rates.
        /// </summary>
        public DataTransferRateValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (DataTransferRateValue)this;
            return (DataTransferRateValue)DimUnitConverter.Convert(this, (DimUnitId)DataTransferRateUnit.BitPerSecond);
        }

        public DataTransferRateValue ConvertTo(DataTransferRateUnit unit)
        {
            return (DataTransferRateValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Asks DimUnitConverter whether terabit per second converts to the given unit id; the
        /// magnitude plays no part.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// The unit is fixed by the type, so no other unit is picked and preferredSystem is not
        /// used.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// An IDimValue argument is wrapped in a DimValue and ordered with DimValue's &lt; and
        /// &gt;, so DimValue handles any unit difference; when neither holds the result is 0.
        /// </summary>
        public int CompareTo(object other)
        {
            var v = other as IDimValue;
            if (v == null)
                return 0;
            DimValue o = new DimValue(v);
            if ((DimValue)this < o)
                return -1;
            else if ((DimValue)this > o)
                return 1;
            else
                return 0;
        }
        
        /// <summary>
        /// Equals and GetHashCode both go through the same DimValue conversion, so they agree with
        /// each other as far as DimValue's own Equals and GetHashCode do.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Each ToString overload formats through DimValue with preventUnitConversion set, so all
        /// of them share DimValue's formatting rules.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(preventUnitConversion: true);
        }

        public string ToString(global::System.IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, preventUnitConversion: true);
        }

        public string ToString(string format, global::System.IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
        }

        public string ToString(string format, global::System.IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
        }

        /// <summary>
        /// Also supplies the data contract text in SerValue; its exact layout is decided by
        /// DimValue.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        TypeCode global::System.IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool global::System.IConvertible.ToBoolean(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        byte global::System.IConvertible.ToByte(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        char global::System.IConvertible.ToChar(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        global::System.DateTime global::System.IConvertible.ToDateTime(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        decimal global::System.IConvertible.ToDecimal(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        short global::System.IConvertible.ToInt16(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        int global::System.IConvertible.ToInt32(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        long global::System.IConvertible.ToInt64(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        sbyte global::System.IConvertible.ToSByte(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        float global::System.IConvertible.ToSingle(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        string global::System.IConvertible.ToString(global::System.IFormatProvider provider)
        {
            // Formats with the given provider and no preferences.
            return ToString(provider, null);
        }

        ushort global::System.IConvertible.ToUInt16(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        uint global::System.IConvertible.ToUInt32(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        ulong global::System.IConvertible.ToUInt64(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        double global::System.IConvertible.ToDouble(global::System.IFormatProvider provider)
        {
            // Returns the terabit-per-second magnitude without conversion and ignores the
            // provider.
            return Value;
        }

        /// <summary>
        /// The general rate type, double, DimValue and IDimValue are handled directly, with
        /// IDimValue receiving a DimValue instance; any other target type must be registered in
        /// DimUnitRepository.UnitsByType with the data transfer rate dimension.
        /// </summary>
        object global::System.IConvertible.ToType(Type conversionType, global::System.IFormatProvider provider)
        {
            if (conversionType == typeof(DataTransferRateValue))
            {
                return (DataTransferRateValue)this;
            }
            else if (conversionType == typeof(double))
            {
                return ((global::System.IConvertible)this).ToDouble(provider);
            }
            else if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            else if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            else
            {
                if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnitCandidate)
                    && dimUnitCandidate.Dimension == Dimension.DataTransferRate)
                {
                    // Converts to the registered unit and builds the target type by reflection, so
                    // that type needs a public constructor taking a single double, as the
                    // kilobyte-per-second struct has.
                    return global::System.Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, dimUnitCandidate.Id).Value });
                }
                else
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Private property that the data contract writes under the name Value, carrying
        /// unit-tagged text instead of the bare double.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember(Name = "Value")]
        string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Parsing with the invariant culture and the data transfer rate dimension accepts
                // text in other units of that dimension; the next line then stores the magnitude
                // in terabit per second.
                DimValue v = DimValue.Parse(value, Dimension.DataTransferRate, global::System.Globalization.CultureInfo.InvariantCulture);
                Value = v.ConvertTo((DimUnitId)DataTransferRateUnit.TerabitPerSecond).Value;
            }
        }
    }

    /// <summary>
    /// Data transfer rate value in Kilobyte per second.
    /// </summary>
    [Serializable]
    [global::System.Runtime.Serialization.DataContract(Namespace = "http://schemas.example/ns/Data/Dimensional")]
    [global::System.ComponentModel.TypeConverter(typeof(global::Melnotro.Data.Dimensional.TypeConverters.DataTransferRateKilobytePerSecondValueTypeConverter))]
    public struct DataTransferRateKilobytePerSecondValue : IDimValue, global::System.IComparable, global::System.IFormattable, global::System.IConvertible
    {
        /// <summary>
        /// Same pairing as in the terabit struct, here with the kilobyte-per-second unit id.
        /// </summary>
        public static implicit operator DimValue(DataTransferRateKilobytePerSecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator DataTransferRateKilobytePerSecondValue(DimValue value)
        {
            // Dimension gate for casts from DimValue; addition, subtraction, division by a double,
            // Parse and TryParse all reach it.
            if (value.DimUnit.Dimension != Dimension.DataTransferRate)
                throw new InvalidCastException(string.Format(global::Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.DataTransferRate));
            // The magnitude kept is in kilobyte per second, whatever unit came in.
            return new DataTransferRateKilobytePerSecondValue(value.ConvertTo((DimUnitId)DataTransferRateUnit.KilobytePerSecond).Value);
        }

        public static implicit operator DataTransferRateValue(DataTransferRateKilobytePerSecondValue value)
        {
            return new DataTransferRateValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit although it rescales: a general value in another unit changes its number when
        /// assigned here.
        /// </summary>
        public static implicit operator DataTransferRateKilobytePerSecondValue(DataTransferRateValue value)
        {
            return new DataTransferRateKilobytePerSecondValue(value.ConvertTo(DataTransferRateUnit.KilobytePerSecond).Value);
        }

        public static implicit operator double(DataTransferRateKilobytePerSecondValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A plain double such as 512 is read as 512 kilobyte per second.
        /// </summary>
        public static implicit operator DataTransferRateKilobytePerSecondValue(double value)
        {
            return new DataTransferRateKilobytePerSecondValue(value);
        }

        /// <summary>
        /// Two instances compare exactly as the corresponding pair of DimValue objects would.
        /// </summary>
        public static bool operator ==(DataTransferRateKilobytePerSecondValue left, DataTransferRateKilobytePerSecondValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(DataTransferRateKilobytePerSecondValue left, DataTransferRateKilobytePerSecondValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(DataTransferRateKilobytePerSecondValue left, DataTransferRateKilobytePerSecondValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(DataTransferRateKilobytePerSecondValue left, DataTransferRateKilobytePerSecondValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(DataTransferRateKilobytePerSecondValue left, DataTransferRateKilobytePerSecondValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(DataTransferRateKilobytePerSecondValue left, DataTransferRateKilobytePerSecondValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static DataTransferRateKilobytePerSecondValue operator -(DataTransferRateKilobytePerSecondValue dv)
        {
            return new DataTransferRateKilobytePerSecondValue(-dv.Value);
        }

        /// <summary>
        /// The sum is computed in DimValue and returned through the dimension-checked cast; 1.5
        /// plus 2.5 kilobyte per second gives 4.
        /// </summary>
        public static DataTransferRateKilobytePerSecondValue operator +(DataTransferRateKilobytePerSecondValue left, DataTransferRateKilobytePerSecondValue right)
        {
            return (DataTransferRateKilobytePerSecondValue)((DimValue)left + (DimValue)right);
        }

        public static DataTransferRateKilobytePerSecondValue operator -(DataTransferRateKilobytePerSecondValue left, DataTransferRateKilobytePerSecondValue right)
        {
            return (DataTransferRateKilobytePerSecondValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Both scaling overloads change only the magnitude, so 3 times 100 kilobyte per second is
        /// 300 kilobyte per second.
        /// </summary>
        public static DataTransferRateKilobytePerSecondValue operator *(DataTransferRateKilobytePerSecondValue left, double right)
        {
            return new DataTransferRateKilobytePerSecondValue(left.Value * right);
        }

        public static DataTransferRateKilobytePerSecondValue operator *(double left, DataTransferRateKilobytePerSecondValue right)
        {
            return new DataTransferRateKilobytePerSecondValue(left * right.Value);
        }

        public static DimValue operator *(DataTransferRateKilobytePerSecondValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Routed through DimValue and the explicit cast, unlike the scaling operators; 300 divided
        /// by 3 becomes 100 in the same unit.
        /// </summary>
        public static DataTransferRateKilobytePerSecondValue operator /(DataTransferRateKilobytePerSecondValue left, double right)
        {
            return (DataTransferRateKilobytePerSecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Returns DimValue because DimValue division with a dimensionless dividend decides the
        /// quotient's unit.
        /// </summary>
        public static DimValue operator /(double left, DataTransferRateKilobytePerSecondValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(DataTransferRateKilobytePerSecondValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Zero kilobyte per second, the same magnitude as a default instance.
        /// </summary>
        public static readonly DataTransferRateKilobytePerSecondValue Zero = new DataTransferRateKilobytePerSecondValue(0d);

        /// <summary>
        /// On a failed parse dv falls back to default, zero kilobyte per second.
        /// </summary>
        public static bool TryParse(string s, out DataTransferRateKilobytePerSecondValue dv)
        {
            if (DimValue.TryParse(s, DataTransferRateKilobytePerSecondUnit.Instance.Id, out DimValue v))
            {
                dv = (DataTransferRateKilobytePerSecondValue)v;
                return true;
            }
            dv = default;
            return false;
        }
        
        public static bool TryParse(string s, global::System.IFormatProvider provider, IDimPreferences preferences, out DataTransferRateKilobytePerSecondValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, DataTransferRateKilobytePerSecondUnit.Instance.Id, out DimValue v))
            {
                dv = (DataTransferRateKilobytePerSecondValue)v;
                return true;
            }
            dv = default;
            return false;
        }
        
        public static DataTransferRateKilobytePerSecondValue Parse(string s)
        {
            return (DataTransferRateKilobytePerSecondValue)DimValue.Parse(s, DataTransferRateKilobytePerSecondUnit.Instance.Id);
        }

        public static DataTransferRateKilobytePerSecondValue Parse(string s, global::System.IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (DataTransferRateKilobytePerSecondValue)DimValue.Parse(s, DataTransferRateKilobytePerSecondUnit.Instance.Id, provider, preferences);
        }

        public DataTransferRateKilobytePerSecondValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The parsed value may name another data transfer rate unit; ConvertTo turns it into
        /// kilobyte per second before storing.
        /// </summary>
        public DataTransferRateKilobytePerSecondValue(string s, global::System.IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue v = DimValue.Parse(s, (DimUnitId)DataTransferRateUnit.KilobytePerSecond, provider, preferences);
            Value = v.ConvertTo((DimUnitId)DataTransferRateUnit.KilobytePerSecond).Value;
        }

        public double Value { get; set; }

        /// <summary>
        /// Constant unit, derived from the type rather than stored.
        /// </summary>
        public DataTransferRateUnit Unit => DataTransferRateUnit.KilobytePerSecond;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public DataTransferRateKilobytePerSecondValue Abs()
        {
            return new DataTransferRateKilobytePerSecondValue(global::System.Math.Abs(Value));
        }

        /// <summary>
        /// Returns unchanged when the repository marks kilobyte per second as standard, otherwise
        /// converts to bit per second.
        /// </summary>
        public DataTransferRateValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (DataTransferRateValue)this;
            return (DataTransferRateValue)DimUnitConverter.Convert(this, (DimUnitId)DataTransferRateUnit.BitPerSecond);
        }

        /// <summary>
        /// Returns the general rate type so the result can carry any data transfer rate unit.
        /// </summary>
        public DataTransferRateValue ConvertTo(DataTransferRateUnit unit)
        {
            return (DataTransferRateValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Fixed unit, so preferredSystem changes nothing and the same value comes back.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Ordering uses DimValue's &lt; and &gt; on the wrapped IDimValue, with 0 when neither
        /// holds.
        /// </summary>
        public int CompareTo(object other)
        {
            var v = other as IDimValue;
            if (v == null)
                return 0;
            DimValue o = new DimValue(v);
            if ((DimValue)this < o)
                return -1;
            else if ((DimValue)this > o)
                return 1;
            else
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

        /// <summary>
        /// Unit conversion is suppressed in this call, matching the other ToString overloads.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(preventUnitConversion: true);
        }

        public string ToString(global::System.IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, preventUnitConversion: true);
        }

        public string ToString(string format, global::System.IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
        }

        public string ToString(string format, global::System.IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
        }

        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        TypeCode global::System.IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool global::System.IConvertible.ToBoolean(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        byte global::System.IConvertible.ToByte(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        char global::System.IConvertible.ToChar(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        global::System.DateTime global::System.IConvertible.ToDateTime(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        decimal global::System.IConvertible.ToDecimal(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        short global::System.IConvertible.ToInt16(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        int global::System.IConvertible.ToInt32(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        long global::System.IConvertible.ToInt64(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        sbyte global::System.IConvertible.ToSByte(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        float global::System.IConvertible.ToSingle(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        string global::System.IConvertible.ToString(global::System.IFormatProvider provider)
        {
            return ToString(provider, null);
        }

        ushort global::System.IConvertible.ToUInt16(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        uint global::System.IConvertible.ToUInt32(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        ulong global::System.IConvertible.ToUInt64(global::System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The raw kilobyte-per-second magnitude; the provider is unused.
        /// </summary>
        double global::System.IConvertible.ToDouble(global::System.IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Same dispatch as in the terabit struct: known types first, then any type registered for
        /// the data transfer rate dimension.
        /// </summary>
        object global::System.IConvertible.ToType(Type conversionType, global::System.IFormatProvider provider)
        {
            if (conversionType == typeof(DataTransferRateValue))
            {
                return (DataTransferRateValue)this;
            }
            else if (conversionType == typeof(double))
            {
                return ((global::System.IConvertible)this).ToDouble(provider);
            }
            else if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            else if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            else
            {
                if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnitCandidate)
                    && dimUnitCandidate.Dimension == Dimension.DataTransferRate)
                {
                    // Reflection construction with the converted double; with the terabit struct
                    // as target this calls its double constructor.
                    return global::System.Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, dimUnitCandidate.Id).Value });
                }
                else
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Data contract member named Value that holds unit-tagged invariant text.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember(Name = "Value")]
        string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Text in another data transfer rate unit is accepted here and rescaled to
                // kilobyte per second on the next line.
                DimValue v = DimValue.Parse(value, Dimension.DataTransferRate, global::System.Globalization.CultureInfo.InvariantCulture);
                Value = v.ConvertTo((DimUnitId)DataTransferRateUnit.KilobytePerSecond).Value;
            }
        }
    }
}
