/*
 * Defines two time-quantity value types, one fixed to kiloseconds and one to megaseconds, each
 * holding a single double that is always read in its own unit. Each type converts to and from the
 * general DimValue, and to and from TimeValue and double. Comparison, addition, subtraction,
 * equality, hashing, formatting and parsing are all handed to DimValue and DimUnitConverter, and
 * results are converted back into the fixed unit. Serialization writes the quantity as an
 * invariant string with its unit and reads it back from any time unit, normalizing it to the
 * struct's own unit.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Melnotro.Data.Dimensional;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Mutable value type whose unit is always kilosecond; only the number is stored, so two
    /// instances differ solely by Value. A default instance and Zero both hold 0 ks.
    /// </summary>
    [Serializable, System.ComponentModel.TypeConverter(typeof(TimeKilosecondValueTypeConverter))]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    public struct TimeKilosecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Widens to the general quantity by pairing the stored number with the kilosecond unit id,
        /// so 2.5 becomes a DimValue of 2.5 in kiloseconds. Most operators below rely on this cast.
        /// </summary>
        public static implicit operator DimValue(TimeKilosecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Rejects any quantity whose dimension is not time, then rescales it into kiloseconds. For
        /// example, a DimValue of 500 in seconds becomes 0.5 ks if the converter uses SI factors.
        /// </summary>
        public static explicit operator TimeKilosecondValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Time)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Time));
            }

            // The dimension check above must come first so a length or mass is never silently
            // rescaled as if it were a time.
            return new TimeKilosecondValue(value.ConvertTo((DimUnitId)TimeUnit.Kilosecond).Value);
        }

        public static implicit operator TimeValue(TimeKilosecondValue value)
        {
            return new TimeValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit in this direction, because every TimeValue shares the time dimension and can be
        /// rescaled into kiloseconds without a check.
        /// </summary>
        public static implicit operator TimeKilosecondValue(TimeValue value)
        {
            return new TimeKilosecondValue(value.ConvertTo(TimeUnit.Kilosecond).Value);
        }

        /// <summary>
        /// Yields the bare number in kiloseconds, not in seconds: 3 ks gives 3.0.
        /// </summary>
        public static implicit operator double(TimeKilosecondValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A plain number is taken as already in kiloseconds, so assigning 2.5 means 2.5 ks.
        /// </summary>
        public static implicit operator TimeKilosecondValue(double value)
        {
            return new TimeKilosecondValue(value);
        }

        public static bool operator ==(TimeKilosecondValue left, TimeKilosecondValue right)
        {
            // Both sides are widened to DimValue so equality follows DimValue's rules rather than
            // a raw double comparison.
            return ((DimValue)left) == ((DimValue)right);
        }

        public static bool operator !=(TimeKilosecondValue left, TimeKilosecondValue right)
        {
            return ((DimValue)left) != ((DimValue)right);
        }

        public static bool operator <(TimeKilosecondValue left, TimeKilosecondValue right)
        {
            return ((DimValue)left) < ((DimValue)right);
        }

        public static bool operator <=(TimeKilosecondValue left, TimeKilosecondValue right)
        {
            return ((DimValue)left) <= ((DimValue)right);
        }

        public static bool operator >(TimeKilosecondValue left, TimeKilosecondValue right)
        {
            return ((DimValue)left) > ((DimValue)right);
        }

        public static bool operator >=(TimeKilosecondValue left, TimeKilosecondValue right)
        {
            return ((DimValue)left) >= ((DimValue)right);
        }

        /// <summary>
        /// Negation only flips the sign of the stored number, because the unit cannot change.
        /// </summary>
        public static TimeKilosecondValue operator -(TimeKilosecondValue dv)
        {
            return new TimeKilosecondValue(-dv.Value);
        }

        public static TimeKilosecondValue operator +(TimeKilosecondValue left, TimeKilosecondValue right)
        {
            // The sum comes back as a DimValue in whatever unit DimValue chooses, and the explicit
            // cast rescales it into kiloseconds and checks that it is still a time.
            return (TimeKilosecondValue)((DimValue)left + (DimValue)right);
        }

        public static TimeKilosecondValue operator -(TimeKilosecondValue left, TimeKilosecondValue right)
        {
            return (TimeKilosecondValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a pure number keeps the unit, so the stored number is multiplied directly: 2
        /// ks times 3 gives 6 ks.
        /// </summary>
        public static TimeKilosecondValue operator *(TimeKilosecondValue left, double right)
        {
            return new TimeKilosecondValue(left.Value * right);
        }

        public static TimeKilosecondValue operator *(double left, TimeKilosecondValue right)
        {
            return new TimeKilosecondValue(left * right.Value);
        }

        /// <summary>
        /// The product's dimension depends on the right operand, so the result stays a general
        /// DimValue instead of a time type.
        /// </summary>
        public static DimValue operator *(TimeKilosecondValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static TimeKilosecondValue operator /(TimeKilosecondValue left, double right)
        {
            // Division goes through DimValue and the explicit cast, so the quotient is rescaled
            // into kiloseconds; dividing by 0.0 follows double rules and gives an infinity or NaN.
            return (TimeKilosecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, TimeKilosecondValue right)
        {
            // The number is wrapped as a dimensionless quantity before dividing, so 1 / (2 ks)
            // yields a general DimValue with a reciprocal-time unit, not a time.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(TimeKilosecondValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        public static bool TryParse(string s, out TimeKilosecondValue dv)
        {
            DimValue dVal;
            // Hands the string and the kilosecond unit id to the general parser.
            var res = DimValue.TryParse(s, TimeKilosecondUnit.Instance.Id, out dVal);

            if (res)
            {
                // The explicit cast still runs after a successful parse, so text that parses to a
                // non-time quantity throws InvalidCastException here instead of returning false.
                dv = (TimeKilosecondValue)dVal;
                return res;
            }
            // On failure the out value is the default instance, which holds 0 ks.
            dv = new TimeKilosecondValue();
            return res;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out TimeKilosecondValue dv)
        {
            DimValue dVal;
            // Same as the shorter overload, with a culture and preferences passed through to
            // DimValue's parser.
            var res = DimValue.TryParse(s, provider, preferences, TimeKilosecondUnit.Instance.Id, out dVal);

            if (res)
            {
                dv = (TimeKilosecondValue)dVal;
                return res;
            }
            dv = new TimeKilosecondValue();
            return res;
        }

        public static TimeKilosecondValue Parse(string s)
        {
            // Parse errors from DimValue propagate, and a non-time result throws
            // InvalidCastException from the cast.
            return (TimeKilosecondValue)DimValue.Parse(s, TimeKilosecondUnit.Instance.Id);
        }

        public static TimeKilosecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (TimeKilosecondValue)DimValue.Parse(s, TimeKilosecondUnit.Instance.Id, provider, preferences);
        }

        public TimeKilosecondValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// Parses with the kilosecond unit id, rescales the result into kiloseconds and chains to
        /// the double constructor, so the struct always stores kiloseconds.
        /// </summary>
        public TimeKilosecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this(DimValue.Parse(s, (DimUnitId)TimeUnit.Kilosecond, provider, preferences).ConvertTo((DimUnitId)TimeUnit.Kilosecond).Value)
        {
        }

        /// <summary>
        /// The only stored state; its setter lets callers change the number in place on a local
        /// copy.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Fixed for this type; nothing can change it, which is why only Value is serialized as a
        /// number.
        /// </summary>
        public TimeUnit Unit
        {
            get
            {
                return TimeUnit.Kilosecond;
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
                // Looks up the unit descriptor in the shared repository every time it is read;
                // nothing is cached in the struct.
                return DimUnitRepository.Units[(DimUnitId)Unit];
            }
        }

        public TimeKilosecondValue Abs()
        {
            return new TimeKilosecondValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns this with the unit converted to the standard unit for the dimension.
        /// </summary>
        /// <returns>DimValue with units converted to the standard unit for the unit dimension.</returns>
        public TimeValue ToStandardUnit()
        {
            // Asks the repository whether the kilosecond unit is marked standard; if so the value
            // is returned as a TimeValue unchanged.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (TimeValue)this;
            }

            // Otherwise the value is converted to seconds, the unit this method targets as
            // standard, so 2 ks becomes a TimeValue of 2000 s with SI factors.
            return (TimeValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)TimeUnit.Second);
        }

        public TimeValue ConvertTo(TimeUnit unit)
        {
            // The result is a TimeValue in the requested unit, not this fixed-unit type.
            return (TimeValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Asks the converter with the kilosecond id as source; the stored number plays no
            // part.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Returns this unchanged whatever system is preferred, so the fixed kilosecond unit is
        /// kept.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, null included, compares as equal and returns 0.
            if (!(other is IDimValue))
            {
                return 0;
            }

            DimValue otherVal = new DimValue((IDimValue)other);
            // The other value is wrapped in a DimValue, and this is widened implicitly, so
            // DimValue's ordering applies; 0 results when neither less-than nor greater-than
            // holds.
            return (this < otherVal) ? -1 : ((this > otherVal) ? 1 : 0);
        }

        public override bool Equals(object obj)
        {
            // Equality and hashing both go through the same DimValue conversion, so values that
            // DimValue counts as equal also hash alike.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Each formatting overload widens to DimValue and passes true as the final argument of
            // its formatter.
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
            // Culture-independent text with the unit; the SerValue getter uses it for
            // serialization.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

        /// <summary>
        /// Reports Object because the quantity has no matching primitive type code.
        /// </summary>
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
            // Calls the IFormatProvider overload with default preferences.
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

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Returns the number in kiloseconds, the same as the implicit double cast.
            return this.Value;
        }

        object IConvertible.ToType(
            Type conversionType,
            IFormatProvider provider)
        {
            // The fixed checks run in this order before the repository lookup, so these common
            // targets never reach Activator.
            if (conversionType == typeof(TimeValue))
            {
                return (TimeValue)this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            // A request for the interface returns a boxed DimValue, not this struct.
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            IDimUnit dimensionalUnit;
            // Any other type is looked up in the repository's type-to-unit map and is built only
            // if that unit measures time.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimensionalUnit))
            {
                if (dimensionalUnit.Dimension == Dimension.Time)
                {
                    // The target must have a constructor taking a double. For example, asking for
                    // TimeMegasecondValue from 2500 ks converts to 2.5 Ms, then creates that
                    // value.
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimensionalUnit.Id).Value);
                }
            }

            // Reached for unknown types and for registered types of another dimension.
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Serialized under the name Value as a string that includes the unit, while the double
        /// property itself is left out of the data contract.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                return this.ToInvariantAsIsString();
            }

            set
            {
                // Parsing uses the time dimension and invariant culture, so any time unit is
                // accepted and the culture of the reading machine does not matter.
                DimValue dVal = DimValue.Parse(value, Dimension.Time, System.Globalization.CultureInfo.InvariantCulture,
                                               null);

                // Whatever unit the text carried is rescaled into kiloseconds before it is stored.
                Value = dVal.ConvertTo((DimUnitId)TimeUnit.Kilosecond).Value;
            }
        }

        public static readonly TimeKilosecondValue Zero = new TimeKilosecondValue(0.0);
    }

    /// <summary>
    /// Same design as the kilosecond type, with the unit fixed to megasecond; a default instance
    /// and Zero hold 0 Ms.
    /// </summary>
    [Serializable, System.ComponentModel.TypeConverter(typeof(TimeMegasecondValueTypeConverter))]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    public struct TimeMegasecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Pairs the stored number with the megasecond unit id; most operators rely on this cast.
        /// </summary>
        public static implicit operator DimValue(TimeMegasecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Throws InvalidCastException for any dimension other than time, then rescales into
        /// megaseconds, so 2000 ks becomes 2 Ms with SI factors.
        /// </summary>
        public static explicit operator TimeMegasecondValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Time)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Time));
            }

            return new TimeMegasecondValue(value.ConvertTo((DimUnitId)TimeUnit.Megasecond).Value);
        }

        public static implicit operator TimeValue(TimeMegasecondValue value)
        {
            return new TimeValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Every TimeValue shares the time dimension, so it is rescaled into megaseconds without a
        /// check.
        /// </summary>
        public static implicit operator TimeMegasecondValue(TimeValue value)
        {
            return new TimeMegasecondValue(value.ConvertTo(TimeUnit.Megasecond).Value);
        }

        /// <summary>
        /// The number is in megaseconds: 1.5 Ms gives 1.5, not a count of seconds.
        /// </summary>
        public static implicit operator double(TimeMegasecondValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A plain number is taken as already in megaseconds.
        /// </summary>
        public static implicit operator TimeMegasecondValue(double value)
        {
            return new TimeMegasecondValue(value);
        }

        public static bool operator ==(TimeMegasecondValue left, TimeMegasecondValue right)
        {
            // Both operands are widened to DimValue so the comparisons follow its rules.
            return ((DimValue)left) == ((DimValue)right);
        }

        public static bool operator !=(TimeMegasecondValue left, TimeMegasecondValue right)
        {
            return ((DimValue)left) != ((DimValue)right);
        }

        public static bool operator <(TimeMegasecondValue left, TimeMegasecondValue right)
        {
            return ((DimValue)left) < ((DimValue)right);
        }

        public static bool operator <=(TimeMegasecondValue left, TimeMegasecondValue right)
        {
            return ((DimValue)left) <= ((DimValue)right);
        }

        public static bool operator >(TimeMegasecondValue left, TimeMegasecondValue right)
        {
            return ((DimValue)left) > ((DimValue)right);
        }

        public static bool operator >=(TimeMegasecondValue left, TimeMegasecondValue right)
        {
            return ((DimValue)left) >= ((DimValue)right);
        }

        public static TimeMegasecondValue operator -(TimeMegasecondValue dv)
        {
            return new TimeMegasecondValue(-dv.Value);
        }

        public static TimeMegasecondValue operator +(TimeMegasecondValue left, TimeMegasecondValue right)
        {
            // The DimValue sum is cast back, which rescales it into megaseconds and checks that it
            // is a time.
            return (TimeMegasecondValue)((DimValue)left + (DimValue)right);
        }

        public static TimeMegasecondValue operator -(TimeMegasecondValue left, TimeMegasecondValue right)
        {
            return (TimeMegasecondValue)((DimValue)left - (DimValue)right);
        }

        public static TimeMegasecondValue operator *(TimeMegasecondValue left, double right)
        {
            // Scaling keeps the unit, so only the stored number changes: 2 Ms times 0.5 gives 1
            // Ms.
            return new TimeMegasecondValue(left.Value * right);
        }

        public static TimeMegasecondValue operator *(double left, TimeMegasecondValue right)
        {
            return new TimeMegasecondValue(left * right.Value);
        }

        public static DimValue operator *(TimeMegasecondValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static TimeMegasecondValue operator /(TimeMegasecondValue left, double right)
        {
            // Goes through DimValue and the checked cast; a zero divisor follows double rules.
            return (TimeMegasecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, TimeMegasecondValue right)
        {
            // The number becomes a dimensionless quantity, so the result is a general
            // reciprocal-time DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(TimeMegasecondValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        public static bool TryParse(string s, out TimeMegasecondValue dv)
        {
            DimValue dVal;
            var res = DimValue.TryParse(s, TimeMegasecondUnit.Instance.Id, out dVal);

            if (res)
            {
                // The cast can still throw InvalidCastException when the parsed text is not a
                // time.
                dv = (TimeMegasecondValue)dVal;
                return res;
            }
            // On failure the out value holds 0 Ms.
            dv = new TimeMegasecondValue();
            return res;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out TimeMegasecondValue dv)
        {
            DimValue dVal;
            var res = DimValue.TryParse(s, provider, preferences, TimeMegasecondUnit.Instance.Id, out dVal);

            if (res)
            {
                dv = (TimeMegasecondValue)dVal;
                return res;
            }
            dv = new TimeMegasecondValue();
            return res;
        }

        public static TimeMegasecondValue Parse(string s)
        {
            // Parse failures from DimValue propagate unchanged.
            return (TimeMegasecondValue)DimValue.Parse(s, TimeMegasecondUnit.Instance.Id);
        }

        public static TimeMegasecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (TimeMegasecondValue)DimValue.Parse(s, TimeMegasecondUnit.Instance.Id, provider, preferences);
        }

        public TimeMegasecondValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// Parses, rescales into megaseconds and chains to the double constructor.
        /// </summary>
        public TimeMegasecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this(DimValue.Parse(s, (DimUnitId)TimeUnit.Megasecond, provider, preferences).ConvertTo((DimUnitId)TimeUnit.Megasecond).Value)
        {
        }

        public double Value { get; set; }

        public TimeUnit Unit
        {
            get
            {
                // Fixed for this type; only Value varies between instances.
                return TimeUnit.Megasecond;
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
                // Resolved from the shared repository on each read.
                return DimUnitRepository.Units[(DimUnitId)Unit];
            }
        }

        public TimeMegasecondValue Abs()
        {
            return new TimeMegasecondValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns this with the unit converted to the standard unit for the dimension.
        /// </summary>
        /// <returns>DimValue with units converted to the standard unit for the unit dimension.</returns>
        public TimeValue ToStandardUnit()
        {
            // Returns unchanged if the repository marks megasecond as standard; otherwise it
            // converts to seconds, so 1 Ms becomes 1,000,000 s with SI factors.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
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
            // The answer depends only on the megasecond unit and the target id.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Keeps the megasecond unit whatever system is preferred.
            return this;
        }

        public int CompareTo(object other)
        {
            // A non-IDimValue argument, null included, compares as equal.
            if (!(other is IDimValue))
            {
                return 0;
            }

            DimValue otherVal = new DimValue((IDimValue)other);
            // This is widened to DimValue, so DimValue's ordering decides -1, 1 or 0.
            return (this < otherVal) ? -1 : ((this > otherVal) ? 1 : 0);
        }

        public override bool Equals(object obj)
        {
            // Equals and GetHashCode share the DimValue conversion, which keeps them consistent.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Each overload widens to DimValue and passes true as the last argument.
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

        #region IConvertible Members

        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Primitive conversions other than string and double throw NotSupportedException.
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

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Returns the number in megaseconds.
            return this.Value;
        }

        object IConvertible.ToType(
            Type conversionType,
            IFormatProvider provider)
        {
            if (conversionType == typeof(TimeValue))
            {
                return (TimeValue)this;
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
                // Returns a boxed DimValue rather than this struct.
                return (DimValue)this;
            }

            IDimUnit dimensionalUnit;
            // Other types resolve through the repository map and must measure time to be built.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimensionalUnit))
            {
                if (dimensionalUnit.Dimension == Dimension.Time)
                {
                    // The target needs a double constructor; 0.5 Ms requested as
                    // TimeKilosecondValue becomes 500 ks.
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimensionalUnit.Id).Value);
                }
            }

            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Serialized as a unit-bearing invariant string under the name Value.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                return this.ToInvariantAsIsString();
            }

            set
            {
                DimValue dVal = DimValue.Parse(value, Dimension.Time, System.Globalization.CultureInfo.InvariantCulture,
                                               null);

                // Text in any time unit is rescaled into megaseconds before it is stored.
                Value = dVal.ConvertTo((DimUnitId)TimeUnit.Megasecond).Value;
            }
        }

        public static readonly TimeMegasecondValue Zero = new TimeMegasecondValue(0.0);
    }
}
