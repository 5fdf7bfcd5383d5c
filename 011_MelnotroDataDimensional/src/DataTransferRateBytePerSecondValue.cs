/*
 * Holds a data transfer rate as a single double that is always meant in bytes per second; the unit
 * is never stored and comes from a fixed property. Comparison, addition, subtraction, division,
 * parsing and formatting turn the value into a DimValue and hand the work to DimValue. Results
 * come back through the explicit cast, which checks the dimension and rescales to bytes per
 * second. Scaling by a double, negation and Abs work on the raw number instead. Data-contract
 * serialization writes and reads a private string property, so text stored in another rate unit is
 * rescaled when it is read back.
 */
namespace Melnotro.Data.Dimensional
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.Serialization;

    using Melnotro.Data.Dimensional.Properties;
    using Melnotro.Data.Dimensional.TypeConverters;

    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(DataTransferRateBytePerSecondValueTypeConverter))]
    public struct DataTransferRateBytePerSecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Built through the double constructor, so its Value is 0 in bytes per second.
        /// </summary>
        public static readonly DataTransferRateBytePerSecondValue Zero = new DataTransferRateBytePerSecondValue(0);

        /// <summary>
        /// Pairs the raw number with the BytePerSecond unit id; nearly every operator and method
        /// below goes through this conversion.
        /// </summary>
        public static implicit operator DimValue(DataTransferRateBytePerSecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Accepts a DimValue in any unit of the DataTransferRate dimension and rescales it to
        /// bytes per second. A DimValue of any other dimension throws InvalidCastException with the
        /// IncompatibleUnits resource message.
        /// </summary>
        public static explicit operator DataTransferRateBytePerSecondValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.DataTransferRate)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.DataTransferRate));
            }

            // ConvertTo runs only after the dimension check has passed, so it only sees rate
            // units.
            return new DataTransferRateBytePerSecondValue(value.ConvertTo((DimUnitId)DataTransferRateUnit.BytePerSecond).Value);
        }

        public static implicit operator DataTransferRateValue(DataTransferRateBytePerSecondValue value)
        {
            return new DataTransferRateValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though it converts: a DataTransferRateValue in any rate unit is rescaled,
        /// so the resulting Value can differ from the source number.
        /// </summary>
        public static implicit operator DataTransferRateBytePerSecondValue(DataTransferRateValue value)
        {
            return new DataTransferRateBytePerSecondValue(value.ConvertTo(DataTransferRateUnit.BytePerSecond).Value);
        }

        /// <summary>
        /// Drops the unit and returns the bare number of bytes per second.
        /// </summary>
        public static implicit operator double(DataTransferRateBytePerSecondValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// The number is taken to already be in bytes per second; assigning 5.0 gives 5 B/s.
        /// </summary>
        public static implicit operator DataTransferRateBytePerSecondValue(double value)
        {
            return new DataTransferRateBytePerSecondValue(value);
        }

        /// <summary>
        /// Both sides have the same unit, but equality is still decided by DimValue, so == agrees
        /// with Equals and GetHashCode.
        /// </summary>
        public static bool operator ==(DataTransferRateBytePerSecondValue left, DataTransferRateBytePerSecondValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(DataTransferRateBytePerSecondValue left, DataTransferRateBytePerSecondValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(DataTransferRateBytePerSecondValue left, DataTransferRateBytePerSecondValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(DataTransferRateBytePerSecondValue left, DataTransferRateBytePerSecondValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(DataTransferRateBytePerSecondValue left, DataTransferRateBytePerSecondValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(DataTransferRateBytePerSecondValue left, DataTransferRateBytePerSecondValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation flips the sign of the stored number without a round trip through DimValue.
        /// </summary>
        public static DataTransferRateBytePerSecondValue operator -(DataTransferRateBytePerSecondValue dv)
        {
            return new DataTransferRateBytePerSecondValue(-dv.Value);
        }

        /// <summary>
        /// Addition is done by DimValue; the explicit cast then checks that the sum is still a rate
        /// and rescales it to bytes per second, throwing InvalidCastException otherwise.
        /// </summary>
        public static DataTransferRateBytePerSecondValue operator +(DataTransferRateBytePerSecondValue left, DataTransferRateBytePerSecondValue right)
        {
            return (DataTransferRateBytePerSecondValue)((DimValue)left + (DimValue)right);
        }

        public static DataTransferRateBytePerSecondValue operator -(DataTransferRateBytePerSecondValue left, DataTransferRateBytePerSecondValue right)
        {
            return (DataTransferRateBytePerSecondValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scales the raw number directly, so 200 B/s * 3 gives 600 B/s. A zero factor gives 0.
        /// </summary>
        public static DataTransferRateBytePerSecondValue operator *(DataTransferRateBytePerSecondValue left, double right)
        {
            return new DataTransferRateBytePerSecondValue(left.Value * right);
        }

        public static DataTransferRateBytePerSecondValue operator *(double left, DataTransferRateBytePerSecondValue right)
        {
            return new DataTransferRateBytePerSecondValue(left * right.Value);
        }

        public static DimValue operator *(DataTransferRateBytePerSecondValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division by a double goes through DimValue and the checked cast, unlike multiplication;
        /// 1000 B/s / 4 gives 250 B/s. Dividing by 0 follows IEEE double rules and gives infinity
        /// or NaN.
        /// </summary>
        public static DataTransferRateBytePerSecondValue operator /(DataTransferRateBytePerSecondValue left, double right)
        {
            return (DataTransferRateBytePerSecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The number is wrapped as a dimensionless DimValue before dividing, so the result keeps
        /// whatever unit DimValue division produces rather than a rate type.
        /// </summary>
        public static DimValue operator /(double left, DataTransferRateBytePerSecondValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(DataTransferRateBytePerSecondValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// The BytePerSecond unit id is passed to DimValue.TryParse. On success the parsed value
        /// goes through the checked cast, which can still throw InvalidCastException if the text
        /// names a unit of another dimension.
        /// </summary>
        public static bool TryParse(string s, out DataTransferRateBytePerSecondValue dv)
        {
            DimValue dv2;
            bool result = DimValue.TryParse(s, DataTransferRateBytePerSecondUnit.Instance.Id, out dv2);
            if (result)
            {
                dv = (DataTransferRateBytePerSecondValue)dv2;
                return result;
            }

            // On failure the out value is the default struct, whose Value is 0.
            dv = default(DataTransferRateBytePerSecondValue);
            return result;
        }

        /// <summary>
        /// Same as the shorter overload, but culture and preferences are passed on to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DataTransferRateBytePerSecondValue dv)
        {
            DimValue dv2;
            bool result = DimValue.TryParse(s, provider, preferences, DataTransferRateBytePerSecondUnit.Instance.Id, out dv2);
            if (result)
            {
                dv = (DataTransferRateBytePerSecondValue)dv2;
                return result;
            }

            dv = default(DataTransferRateBytePerSecondValue);
            return result;
        }

        /// <summary>
        /// Unlike TryParse, parse errors from DimValue.Parse propagate, and a non-rate result makes
        /// the cast throw InvalidCastException.
        /// </summary>
        public static DataTransferRateBytePerSecondValue Parse(string s)
        {
            DimValue dv = DimValue.Parse(s, DataTransferRateBytePerSecondUnit.Instance.Id);
            return (DataTransferRateBytePerSecondValue)dv;
        }

        public static DataTransferRateBytePerSecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, DataTransferRateBytePerSecondUnit.Instance.Id, provider, preferences);
            return (DataTransferRateBytePerSecondValue)dv;
        }

        #region Constructors and Destructors

        public DataTransferRateBytePerSecondValue(double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Parses the text with BytePerSecond passed as the unit id and stores the result rescaled
        /// to bytes per second. Unlike Parse, this path does not use the checked cast.
        /// </summary>
        public DataTransferRateBytePerSecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)DataTransferRateUnit.BytePerSecond, provider, preferences);
            this.Value = dv.ConvertTo((DimUnitId)DataTransferRateUnit.BytePerSecond).Value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The public setter makes the struct mutable; changing Value never changes the unit.
        /// </summary>
        public double Value { get; set; }

        public DataTransferRateUnit Unit => DataTransferRateUnit.BytePerSecond;

        /// <summary>
        /// Computed from Unit on each call, so it is always the BytePerSecond id.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;

        /// <summary>
        /// Looks the unit up in the shared DimUnitRepository each time it is read; ToStandardUnit
        /// depends on this lookup.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];

        #endregion

        #region Functions

        public DataTransferRateBytePerSecondValue Abs()
        {
            return new DataTransferRateBytePerSecondValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// If the repository marks bytes per second as the standard unit, the value is returned
        /// unchanged. Otherwise it is converted to BitPerSecond.
        /// </summary>
        public DataTransferRateValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (DataTransferRateValue)this;
            }

            // The result of the converter is cast to DataTransferRateValue, which keeps the
            // BitPerSecond unit rather than falling back to bytes per second.
            return (DataTransferRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)DataTransferRateUnit.BitPerSecond);
        }

        public DataTransferRateValue ConvertTo(DataTransferRateUnit unit)
        {
            return (DataTransferRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert(((IDimValue)this).DimUnitId, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// The preferred unit system is ignored and the value keeps bytes per second.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Comparison works across units because the other object is wrapped in a DimValue and
        /// compared with the DimValue &lt; and &gt; operators.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
            {
                // Null and any object that is not an IDimValue compare as equal (0) instead of
                // throwing.
                return 0;
            }

            var right = new DimValue((IDimValue)other);

            if ((DimValue)this < right)
            {
                return -1;
            }

            if ((DimValue)this > right)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// The object is passed unchanged to DimValue.Equals, so whether another unit or type can
        /// be equal is decided there.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Goes through the same DimValue as Equals, so equal values give equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Each ToString overload forwards to the matching DimValue overload with a trailing true
        /// flag.
        /// </summary>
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

        #endregion

        #region IConvertible Implementation

        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        /// <summary>
        /// Every narrowing or non-numeric target throws NotSupportedException, since the struct is
        /// a quantity with a unit.
        /// </summary>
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

        /// <summary>
        /// Uses the public overload with no preferences, so the provider controls number
        /// formatting.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
            return this.ToString(provider);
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

        /// <summary>
        /// Returns the bare number in bytes per second; the provider is ignored.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return this.Value;
        }

        /// <summary>
        /// Checks the target types in order: DataTransferRateValue, double, DimValue, IDimValue,
        /// then any struct registered for a rate unit.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(DataTransferRateValue))
            {
                return (DataTransferRateValue)this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            // An IDimValue request is answered with a boxed DimValue, not with this struct.
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            IDimUnit unit;
            // UnitsByType maps a value type to its unit. Only types whose unit has the
            // DataTransferRate dimension pass, so asking for a length type throws.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.DataTransferRate)
            {
                // Converts into the target unit and builds the target struct through its
                // constructor that takes the converted number.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
            }

            // Reached for any type not matched above.
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// This string, not the double Value, is what the data contract stores, under the member
        /// name Value.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => this.ToInvariantAsIsString();
            set
            {
                // Parsing is bound to the DataTransferRate dimension and the invariant culture, so
                // stored text reads back the same on any machine.
                var dv = DimValue.Parse(value, Dimension.DataTransferRate, CultureInfo.InvariantCulture);
                // Text saved with another rate unit is rescaled here, so Value always ends up in
                // bytes per second.
                this.Value = dv.ConvertTo((DimUnitId)DataTransferRateUnit.BytePerSecond).Value;
            }
        }
    }
}
