/*
 * Holds a data transfer rate as a single double that is always meant in kilobits per second; the
 * unit comes from a fixed property and is never stored. Comparison, addition, subtraction,
 * division, parsing and formatting wrap the value in a DimValue, leave the work to DimValue, and
 * bring the result back through the explicit cast. That cast checks the dimension and rescales to
 * kilobits per second. Multiplication by a double, negation and Abs change the raw number
 * directly. Data-contract serialization uses a private string property holding the invariant
 * DimValue text, which is rescaled on read.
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
    [TypeConverter(typeof(DataTransferRateKilobitPerSecondValueTypeConverter))]
    public struct DataTransferRateKilobitPerSecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Created with the double constructor, so Value is 0 in kilobits per second.
        /// </summary>
        public static readonly DataTransferRateKilobitPerSecondValue Zero = new DataTransferRateKilobitPerSecondValue(0);

        /// <summary>
        /// Attaches the KilobitPerSecond unit id to the raw number; the operators and most methods
        /// below rely on this conversion.
        /// </summary>
        public static implicit operator DimValue(DataTransferRateKilobitPerSecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Takes a DimValue in any rate unit and rescales it to kilobits per second. Any other
        /// dimension throws InvalidCastException, with the message built from the IncompatibleUnits
        /// resource.
        /// </summary>
        public static explicit operator DataTransferRateKilobitPerSecondValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.DataTransferRate)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.DataTransferRate));
            }

            // The dimension check above guarantees that ConvertTo is only asked to convert between
            // rate units.
            return new DataTransferRateKilobitPerSecondValue(value.ConvertTo((DimUnitId)DataTransferRateUnit.KilobitPerSecond).Value);
        }

        public static implicit operator DataTransferRateValue(DataTransferRateKilobitPerSecondValue value)
        {
            return new DataTransferRateValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Although implicit, this rescales a DataTransferRateValue from its own unit, so the
        /// stored number may differ from the source number.
        /// </summary>
        public static implicit operator DataTransferRateKilobitPerSecondValue(DataTransferRateValue value)
        {
            return new DataTransferRateKilobitPerSecondValue(value.ConvertTo(DataTransferRateUnit.KilobitPerSecond).Value);
        }

        /// <summary>
        /// Returns the number in kilobits per second with the unit discarded; mixing it with
        /// numbers from other rate types loses the unit.
        /// </summary>
        public static implicit operator double(DataTransferRateKilobitPerSecondValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Assumes the double is already in kilobits per second; 12.5 becomes 12.5 kbit/s.
        /// </summary>
        public static implicit operator DataTransferRateKilobitPerSecondValue(double value)
        {
            return new DataTransferRateKilobitPerSecondValue(value);
        }

        /// <summary>
        /// DimValue decides equality here too, which keeps == consistent with Equals and
        /// GetHashCode.
        /// </summary>
        public static bool operator ==(DataTransferRateKilobitPerSecondValue left, DataTransferRateKilobitPerSecondValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(DataTransferRateKilobitPerSecondValue left, DataTransferRateKilobitPerSecondValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(DataTransferRateKilobitPerSecondValue left, DataTransferRateKilobitPerSecondValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(DataTransferRateKilobitPerSecondValue left, DataTransferRateKilobitPerSecondValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(DataTransferRateKilobitPerSecondValue left, DataTransferRateKilobitPerSecondValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(DataTransferRateKilobitPerSecondValue left, DataTransferRateKilobitPerSecondValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Flips the sign of the stored number directly.
        /// </summary>
        public static DataTransferRateKilobitPerSecondValue operator -(DataTransferRateKilobitPerSecondValue dv)
        {
            return new DataTransferRateKilobitPerSecondValue(-dv.Value);
        }

        /// <summary>
        /// The sum comes from DimValue; the checked cast then confirms that it is a rate and
        /// expresses it in kilobits per second, or throws InvalidCastException.
        /// </summary>
        public static DataTransferRateKilobitPerSecondValue operator +(DataTransferRateKilobitPerSecondValue left, DataTransferRateKilobitPerSecondValue right)
        {
            return (DataTransferRateKilobitPerSecondValue)((DimValue)left + (DimValue)right);
        }

        public static DataTransferRateKilobitPerSecondValue operator -(DataTransferRateKilobitPerSecondValue left, DataTransferRateKilobitPerSecondValue right)
        {
            return (DataTransferRateKilobitPerSecondValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplies the raw number; 64 kbit/s * 2 gives 128 kbit/s.
        /// </summary>
        public static DataTransferRateKilobitPerSecondValue operator *(DataTransferRateKilobitPerSecondValue left, double right)
        {
            return new DataTransferRateKilobitPerSecondValue(left.Value * right);
        }

        public static DataTransferRateKilobitPerSecondValue operator *(double left, DataTransferRateKilobitPerSecondValue right)
        {
            return new DataTransferRateKilobitPerSecondValue(left * right.Value);
        }

        public static DimValue operator *(DataTransferRateKilobitPerSecondValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Goes through DimValue and the checked cast, unlike multiplication; 64 kbit/s / 4 gives
        /// 16 kbit/s. A zero divisor gives infinity or NaN under double rules.
        /// </summary>
        public static DataTransferRateKilobitPerSecondValue operator /(DataTransferRateKilobitPerSecondValue left, double right)
        {
            return (DataTransferRateKilobitPerSecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The left number becomes a dimensionless DimValue, and the quotient is returned as a
        /// DimValue in whatever unit that division yields.
        /// </summary>
        public static DimValue operator /(double left, DataTransferRateKilobitPerSecondValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(DataTransferRateKilobitPerSecondValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Passes the KilobitPerSecond unit id to DimValue.TryParse. A successful parse still goes
        /// through the checked cast, which throws InvalidCastException for a unit of another
        /// dimension instead of returning false.
        /// </summary>
        public static bool TryParse(string s, out DataTransferRateKilobitPerSecondValue dv)
        {
            DimValue dv2;
            bool result = DimValue.TryParse(s, DataTransferRateKilobitPerSecondUnit.Instance.Id, out dv2);
            if (result)
            {
                dv = (DataTransferRateKilobitPerSecondValue)dv2;
                return result;
            }

            // A failed parse leaves the out value at default, which means 0 kbit/s.
            dv = default(DataTransferRateKilobitPerSecondValue);
            return result;
        }

        /// <summary>
        /// Forwards culture and preferences to DimValue.TryParse; otherwise it matches the
        /// two-argument overload.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DataTransferRateKilobitPerSecondValue dv)
        {
            DimValue dv2;
            bool result = DimValue.TryParse(s, provider, preferences, DataTransferRateKilobitPerSecondUnit.Instance.Id, out dv2);
            if (result)
            {
                dv = (DataTransferRateKilobitPerSecondValue)dv2;
                return result;
            }

            dv = default(DataTransferRateKilobitPerSecondValue);
            return result;
        }

        /// <summary>
        /// Errors from DimValue.Parse are not caught, and a non-rate result throws in the cast.
        /// </summary>
        public static DataTransferRateKilobitPerSecondValue Parse(string s)
        {
            DimValue dv = DimValue.Parse(s, DataTransferRateKilobitPerSecondUnit.Instance.Id);
            return (DataTransferRateKilobitPerSecondValue)dv;
        }

        public static DataTransferRateKilobitPerSecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, DataTransferRateKilobitPerSecondUnit.Instance.Id, provider, preferences);
            return (DataTransferRateKilobitPerSecondValue)dv;
        }

        #region Constructors and Destructors

        public DataTransferRateKilobitPerSecondValue(double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// KilobitPerSecond is passed to Parse as the unit id, and the parsed value is rescaled to
        /// kilobits per second before it is stored. This path does not use the checked cast.
        /// </summary>
        public DataTransferRateKilobitPerSecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)DataTransferRateUnit.KilobitPerSecond, provider, preferences);
            this.Value = dv.ConvertTo((DimUnitId)DataTransferRateUnit.KilobitPerSecond).Value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Settable, so the struct can be changed in place; the unit stays fixed.
        /// </summary>
        public double Value { get; set; }

        public DataTransferRateUnit Unit => DataTransferRateUnit.KilobitPerSecond;

        /// <summary>
        /// Always the KilobitPerSecond id, derived from Unit on each read.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;

        /// <summary>
        /// Resolved through DimUnitRepository on every access; ToStandardUnit reads IsStandard from
        /// this unit.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];

        #endregion

        #region Functions

        public DataTransferRateKilobitPerSecondValue Abs()
        {
            return new DataTransferRateKilobitPerSecondValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// Returns the value unchanged when kilobits per second is flagged as standard; otherwise
        /// converts to BitPerSecond.
        /// </summary>
        public DataTransferRateValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (DataTransferRateValue)this;
            }

            // The cast keeps the converted unit, so the result is a DataTransferRateValue in bits
            // per second, not in kilobits per second.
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
        /// The preferred unit system has no effect; kilobits per second is kept.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The other object is wrapped in a DimValue, so values in different rate units are
        /// compared by the DimValue &lt; and &gt; operators.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
            {
                // Null and any object that is not an IDimValue give 0, so they sort as equal to
                // this value.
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
        /// The unwrapped obj goes straight to DimValue.Equals, which decides how other types and
        /// units compare.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Hashes the same DimValue that Equals uses, keeping the two consistent.
        /// </summary>
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// All ToString overloads pass a trailing true flag to the corresponding DimValue overload.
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
        /// Conversions to bool, integer, char, date, decimal and float types throw
        /// NotSupportedException.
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
        /// Formats through the public overload with the given provider and no preferences.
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
        /// The provider has no effect; the result is the number in kilobits per second.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return this.Value;
        }

        /// <summary>
        /// Checks targets in this order: DataTransferRateValue, double, DimValue, IDimValue, then a
        /// rate-unit struct found in the repository.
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

            // For IDimValue the result is a boxed DimValue, not this struct.
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            IDimUnit unit;
            // Only a type registered in UnitsByType whose unit has the DataTransferRate dimension
            // is accepted here.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.DataTransferRate)
            {
                // The value is converted into the target unit and passed to the target's
                // constructor that takes a double; asking for DataTransferRateBytePerSecondValue
                // yields that struct.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
            }

            // Any target not matched above ends here.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The data contract stores this invariant string under the name Value instead of the
        /// double itself.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => this.ToInvariantAsIsString();
            set
            {
                // Reading is tied to the DataTransferRate dimension and the invariant culture, so
                // the stored text does not depend on the reading machine's culture.
                var dv = DimValue.Parse(value, Dimension.DataTransferRate, CultureInfo.InvariantCulture);
                // A value stored in another rate unit is rescaled here, so after reading, Value is
                // in kilobits per second.
                this.Value = dv.ConvertTo((DimUnitId)DataTransferRateUnit.KilobitPerSecond).Value;
            }
        }
        #endregion
    }
}
