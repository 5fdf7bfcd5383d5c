/*
 * Represents a time quantity fixed to nanoseconds, stored as one double, and routes most work
 * through the general DimValue type. Comparison, equality, hashing, addition, subtraction,
 * division, formatting and unit conversion all first turn the struct into a DimValue tagged with
 * the nanosecond unit id. Results that must come back as this type go through the explicit cast,
 * which rejects non-time dimensions and rescales to nanoseconds. Negation and scaling by a double
 * work on the raw number instead. Parsing, the string constructor and the data-contract member all
 * convert the parsed quantity into nanoseconds before storing it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Only Value is stored and the unit is implied, so default(TimeNanosecondValue) is zero
    /// nanoseconds, the same as Zero. For data contracts the number travels through the private
    /// SerValue string, not the Value property.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(TimeNanosecondValueTypeConverter))]
    public struct TimeNanosecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion
        public static implicit operator DimValue(TimeNanosecondValue value)
        {
            // Tags the raw number with the nanosecond unit id without rescaling, so 5 becomes a
            // DimValue of 5 nanoseconds.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator TimeNanosecondValue(DimValue value)
        {
            // The dimension is checked before any conversion, so a quantity of another dimension
            // fails here with InvalidCastException naming its unit and the expected dimension.
            if (value.DimUnit.Dimension != Dimension.Time) {
                throw new InvalidCastException(
                    string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Time));
            }

            // Any time unit is rescaled, e.g. a DimValue of 2 microseconds yields Value 2000.
            return new TimeNanosecondValue(
                value.ConvertTo((DimUnitId)TimeUnit.Nanosecond).Value);
        }

        public static implicit operator TimeValue(TimeNanosecondValue value)
        {
            // The TimeValue keeps the nanosecond unit; no rescaling happens.
            return new TimeValue(value.Value, value.Unit);
        }

        public static implicit operator TimeNanosecondValue(TimeValue value)
        {
            // Implicit because both sides are time; the TimeValue is rescaled, so 3 seconds
            // becomes 3e9.
            return new TimeNanosecondValue(
                value.ConvertTo(TimeUnit.Nanosecond).Value);
        }

        public static implicit operator double(TimeNanosecondValue value)
        {
            // Drops the unit; the caller gets a bare nanosecond count.
            return value.Value;
        }

        public static implicit operator TimeNanosecondValue(double value)
        {
            // Every double is read as nanoseconds, so assigning 1.5 gives 1.5 ns whatever unit the
            // caller had in mind.
            return new TimeNanosecondValue(value);
        }
        #endregion

        #region Operators
        public static bool operator ==(TimeNanosecondValue left, TimeNanosecondValue right)
        {
            // Equality and the four ordering operators below are decided by DimValue's operators,
            // not by comparing Value directly.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(TimeNanosecondValue left, TimeNanosecondValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(TimeNanosecondValue left, TimeNanosecondValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(TimeNanosecondValue left, TimeNanosecondValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(TimeNanosecondValue left, TimeNanosecondValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(TimeNanosecondValue left, TimeNanosecondValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static TimeNanosecondValue operator -(TimeNanosecondValue dv)
        {
            // Works on the number directly; the unit cannot change.
            return new TimeNanosecondValue(-dv.Value);
        }

        public static TimeNanosecondValue operator +(TimeNanosecondValue left, TimeNanosecondValue right)
        {
            // DimValue computes the sum and the cast brings it back, rescaling to nanoseconds and
            // throwing InvalidCastException if the result is not a time.
            return (TimeNanosecondValue)((DimValue)left + (DimValue)right);
        }

        public static TimeNanosecondValue operator -(TimeNanosecondValue left, TimeNanosecondValue right)
        {
            return (TimeNanosecondValue)((DimValue)left - (DimValue)right);
        }

        public static TimeNanosecondValue operator *(TimeNanosecondValue left, double right)
        {
            // Scaling bypasses DimValue: 4 ns times 2.5 gives 10 ns.
            return new TimeNanosecondValue(left.Value * right);
        }

        public static TimeNanosecondValue operator *(double left, TimeNanosecondValue right)
        {
            return new TimeNanosecondValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the product stays a
        /// DimValue.
        /// </summary>
        public static DimValue operator *(TimeNanosecondValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static TimeNanosecondValue operator /(TimeNanosecondValue left, double right)
        {
            // The quotient is wrapped in a nanosecond DimValue and cast back, which passes the
            // time check; 6 ns divided by 2 gives 3 ns.
            return (TimeNanosecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, TimeNanosecondValue right)
        {
            // The double is made a dimensionless DimValue so DimValue division can form the
            // result, which is not a time and is returned as DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
        }

        public static DimValue operator /(TimeNanosecondValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        #endregion

        #region Static Methods

        public static readonly TimeNanosecondValue Zero = new TimeNanosecondValue(0);

        public static bool TryParse(string s, out TimeNanosecondValue dv)
        {
            DimValue val;
            // The nanosecond unit id is passed to DimValue.TryParse together with the string.
            bool result = DimValue.TryParse(s, TimeNanosecondUnit.Instance.Id, out val);
            if (result) {
                // A string that parses to another dimension makes this cast throw
                // InvalidCastException instead of returning false.
                dv = (TimeNanosecondValue)val;
                return result;
            }
            // On failure dv is zero nanoseconds.
            dv = new TimeNanosecondValue();
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences,
            out TimeNanosecondValue dv)
        {
            DimValue val;
            bool result = DimValue.TryParse(s, provider, preferences, TimeNanosecondUnit.Instance.Id, out val);
            if (result) {
                dv = (TimeNanosecondValue)val;
                return result;
            }
            dv = new TimeNanosecondValue();
            return result;
        }

        public static TimeNanosecondValue Parse(string s)
        {
            // Errors in the text surface from DimValue.Parse; a non-time result is then rejected
            // by the cast.
            return (TimeNanosecondValue)DimValue.Parse(s, TimeNanosecondUnit.Instance.Id);
        }

        public static TimeNanosecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (TimeNanosecondValue)DimValue.Parse(s, TimeNanosecondUnit.Instance.Id, provider, preferences);
        }
        #endregion

        #region Constructor, Properties and Methods
        /// <summary>
        /// The this() call zero-initialises the struct so the auto-property setter may be used in
        /// the constructor body.
        /// </summary>
        public TimeNanosecondValue(double value)
            : this()
        {
            Value = value;
        }

        public TimeNanosecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            DimValue val = DimValue.Parse(s, (DimUnitId)TimeUnit.Nanosecond, provider, preferences);
            // Rescales the parsed quantity to nanoseconds before storing it.
            Value = val.ConvertTo((DimUnitId)TimeUnit.Nanosecond).Value;
        }

        /// <summary>
        /// The only state of the struct; it always holds nanoseconds and is settable after
        /// construction.
        /// </summary>
        public double Value { get; set; }

        public TimeUnit Unit
        {
            // Fixed, and used as the source unit by every conversion in this struct.
            get { return TimeUnit.Nanosecond; }
        }

        #region IDimValue Members
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit object is looked up in DimUnitRepository on each access.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }
        #endregion

        public TimeNanosecondValue Abs()
        {
            // Keeps nanoseconds; -7 gives 7.
            return new TimeNanosecondValue(Math.Abs(Value));
        }

        public TimeValue ToStandardUnit()
        {
            // If the repository marks the nanosecond unit as standard the value is returned as is;
            // otherwise it is converted to seconds.
            if (((IDimValue)this).DimUnit.IsStandard) {
                return (TimeValue)this;
            }

            return (TimeValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)TimeUnit.Second);
        }

        public TimeValue ConvertTo(TimeUnit unit)
        {
            return (TimeValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Asks DimUnitConverter only about the unit pair; the current Value plays no part.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        #region IDimValue Members
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }
        #endregion

        #region IDimValue Members
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Returns a boxed copy unchanged and ignores preferredSystem.
            return this;
        }
        #endregion

        #region IComparable Members
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, null included, compares as 0 instead of throwing.
            if (!(other is IDimValue)) {
                return 0;
            }

            // Wrapping the other value lets DimValue's operators order values held in different
            // units.
            DimValue otherVal = new DimValue((IDimValue)other);
            if ((DimValue)this < otherVal) {
                return -1;
            }

            if ((DimValue)this > otherVal) {
                return 1;
            }

            // Reached when neither operator reports an order.
            return 0;
        }
        #endregion

        public override bool Equals(object obj)
        {
            // obj goes to DimValue.Equals unchanged, so that method decides which boxed types
            // count as equal.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            // Uses the same DimValue conversion as Equals, keeping hash and equality consistent.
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
            // The SerValue getter uses this text for serialization.
            return ((DimValue)this).ToInvariantAsIsString();
        }
        #endregion

        #region IConvertible Members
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
            // Goes to the provider overload with preferences left null.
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
            // Returns the nanosecond count without rescaling; provider is not used.
            return Value;
        }

        Object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Checks run in order: TimeValue, double, DimValue, IDimValue, then any registered
            // time unit type.
            if (conversionType == typeof(TimeValue)) {
                return (TimeValue)this;
            }
            if (conversionType == typeof(double)) {
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue)) {
                return (DimValue)this;
            }
            if (conversionType == typeof(IDimValue)) {
                // A request for IDimValue gets a boxed DimValue, not this struct.
                return (DimValue)this;
            }

            IDimUnit dimUnit;
            // Other types must be registered in DimUnitRepository.UnitsByType with a time unit;
            // the rescaled number is passed to that type's constructor, so a registered
            // microsecond type would receive 0.001 for Value 1.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.Time) {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
            }

            throw new NotSupportedException();
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Serialized as a string under the name Value.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return this.ToInvariantAsIsString(); }

            set {
                // Parses with the invariant culture and requires a time quantity, then rescales,
                // so a stored value in another time unit is read back as nanoseconds.
                DimValue val = DimValue.Parse(value, Dimension.Time, CultureInfo.InvariantCulture, null);
                Value = val.ConvertTo((DimUnitId)TimeUnit.Nanosecond).Value;
            }
        }

        #endregion
    }
}
