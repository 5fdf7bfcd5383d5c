/*
 * Holds a data transfer rate as a bare double that is always read in gigabytes per second; the
 * unit is not stored but returned by the Unit property. Comparison, equality, hashing, formatting
 * and addition go through the implicit conversion to DimValue. Results coming back from addition,
 * subtraction, division by a double and parsing pass through the explicit DimValue cast, which
 * checks the dimension and rescales to gigabytes per second. IDimValue.DimUnit and ToStandardUnit
 * look the unit up in DimUnitRepository, and conversions to other units go through
 * DimUnitConverter.
 */
using System;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using System.ComponentModel;
using Melnotro.Data.Dimensional.Properties;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    [Serializable]
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(DataTransferRateGigabytePerSecondValueTypeConverter))]
    public struct DataTransferRateGigabytePerSecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Holds the same state as default(DataTransferRateGigabytePerSecondValue), because the
        /// only stored data is the Value double, which defaults to 0.
        /// </summary>
        public static readonly DataTransferRateGigabytePerSecondValue Zero = new DataTransferRateGigabytePerSecondValue(0.0);

        #region -- Conversion operators --

        /// <summary>
        /// Pairs the raw number with the fixed unit so the DimValue machinery can compare, add and
        /// format it; most members of this struct rely on this conversion.
        /// </summary>
        public static implicit operator DimValue(DataTransferRateGigabytePerSecondValue value)
        {
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This cast is the step that rejects other dimensions, and the add, subtract,
        /// divide-by-double and parse paths all end in it. Any data transfer rate unit is rescaled
        /// to gigabytes per second; anything else throws InvalidCastException.
        /// </summary>
        public static explicit operator DataTransferRateGigabytePerSecondValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.DataTransferRate)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.DataTransferRate));
            }

            // Rescales before storing because Value carries no unit of its own.
            return new DataTransferRateGigabytePerSecondValue(value.ConvertTo(DataTransferRateUnit.GigabytePerSecond).Value);
        }

        /// <summary>
        /// Widens to the general rate type without changing the number, since the fixed unit
        /// travels with it.
        /// </summary>
        public static implicit operator DataTransferRateValue(DataTransferRateGigabytePerSecondValue value)
        {
            return new DataTransferRateValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This conversion is implicit even though it can rescale: a DataTransferRateValue in any
        /// rate unit is stored converted to gigabytes per second.
        /// </summary>
        public static implicit operator DataTransferRateGigabytePerSecondValue(DataTransferRateValue value)
        {
            return new DataTransferRateGigabytePerSecondValue(value.ConvertTo(DataTransferRateUnit.GigabytePerSecond).Value);
        }

        /// <summary>
        /// Drops the unit, so a value of 2.5 GB/s becomes the plain number 2.5.
        /// </summary>
        public static implicit operator double(DataTransferRateGigabytePerSecondValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Any plain double is taken as gigabytes per second, so assigning 2.5 yields 2.5 GB/s with
        /// no scaling.
        /// </summary>
        public static implicit operator DataTransferRateGigabytePerSecondValue(double value)
        {
            return new DataTransferRateGigabytePerSecondValue(value);
        }
        #endregion

        #region -- Comparison operators --

        /// <summary>
        /// Equality and ordering defer to DimValue's operators rather than comparing Value
        /// directly, so they follow whatever rules DimValue applies.
        /// </summary>
        public static bool operator ==(DataTransferRateGigabytePerSecondValue left, DataTransferRateGigabytePerSecondValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(DataTransferRateGigabytePerSecondValue left, DataTransferRateGigabytePerSecondValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(DataTransferRateGigabytePerSecondValue left, DataTransferRateGigabytePerSecondValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(DataTransferRateGigabytePerSecondValue left, DataTransferRateGigabytePerSecondValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(DataTransferRateGigabytePerSecondValue left, DataTransferRateGigabytePerSecondValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(DataTransferRateGigabytePerSecondValue left, DataTransferRateGigabytePerSecondValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
        #endregion

        #region -- Add operators --

        /// <summary>
        /// Negation works on Value alone; the unit is fixed, so no DimValue round trip is needed.
        /// </summary>
        public static DataTransferRateGigabytePerSecondValue operator -(DataTransferRateGigabytePerSecondValue dv)
        {
            return new DataTransferRateGigabytePerSecondValue(-dv.Value);
        }

        public static DataTransferRateGigabytePerSecondValue operator +(DataTransferRateGigabytePerSecondValue left, DataTransferRateGigabytePerSecondValue right)
        {
            // The sum is formed by DimValue and cast back, so it is checked and rescaled to
            // gigabytes per second; 1.5 GB/s plus 2 GB/s gives 3.5 GB/s.
            return (DataTransferRateGigabytePerSecondValue)((DimValue)left + (DimValue)right);
        }

        public static DataTransferRateGigabytePerSecondValue operator -(DataTransferRateGigabytePerSecondValue left, DataTransferRateGigabytePerSecondValue right)
        {
            return (DataTransferRateGigabytePerSecondValue)((DimValue)left - (DimValue)right);
        }
        #endregion

        #region -- Multiply operators --

        public static DataTransferRateGigabytePerSecondValue operator *(DataTransferRateGigabytePerSecondValue left, double right)
        {
            // Scales the number directly: 1.5 GB/s times 2 gives 3 GB/s, and a double factor
            // cannot change the dimension.
            return new DataTransferRateGigabytePerSecondValue(left.Value * right);
        }

        public static DataTransferRateGigabytePerSecondValue operator *(double left, DataTransferRateGigabytePerSecondValue right)
        {
            return new DataTransferRateGigabytePerSecondValue(left * right.Value);
        }

        /// <summary>
        /// A DimValue factor can change the dimension, so the product stays a DimValue instead of
        /// being cast back.
        /// </summary>
        public static DimValue operator *(DataTransferRateGigabytePerSecondValue left, DimValue right)
        {
            return (DimValue)left * right;
        }
        #endregion

        #region -- Divide operators --

        public static DataTransferRateGigabytePerSecondValue operator /(DataTransferRateGigabytePerSecondValue left, double right)
        {
            // Divides the raw number first, then casts back through DimValue, which re-runs the
            // dimension check. For example, 3 GB/s divided by 2 gives 1.5 GB/s. Dividing by zero
            // follows double rules and gives infinity or NaN before the cast.
            return (DataTransferRateGigabytePerSecondValue)(new DimValue(left.Value / right, left.Unit));
        }

        public static DimValue operator /(double left, DataTransferRateGigabytePerSecondValue right)
        {
            // The numerator is wrapped as a dimensionless DimValue so that DimValue division forms
            // the result; its unit is whatever that division produces, hence the DimValue return
            // type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(DataTransferRateGigabytePerSecondValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        #endregion

        #region -- Parsing --

        public static bool TryParse(string s, out DataTransferRateGigabytePerSecondValue dv)
        {
            DimValue result;
            // The gigabyte-per-second unit id is handed to DimValue.TryParse as its default unit.
            bool parsed = DimValue.TryParse(s, DataTransferRateGigabytePerSecondUnit.Instance.Id, out result);
            if (parsed)
            {
                // The cast still runs on success, so if DimValue.TryParse accepts text in a unit
                // of another dimension, this throws InvalidCastException rather than returning
                // false.
                dv = (DataTransferRateGigabytePerSecondValue)result;
                return parsed;
            }
            // On failure the output is the default struct, which is 0 GB/s.
            dv = default(DataTransferRateGigabytePerSecondValue);
            return parsed;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DataTransferRateGigabytePerSecondValue dv)
        {
            DimValue result;
            // This DimValue.TryParse overload takes provider and preferences before the unit id,
            // while DimValue.Parse below takes the unit id first.
            bool parsed = DimValue.TryParse(s, provider, preferences, DataTransferRateGigabytePerSecondUnit.Instance.Id, out result);
            if (parsed)
            {
                dv = (DataTransferRateGigabytePerSecondValue)result;
                return parsed;
            }
            dv = default(DataTransferRateGigabytePerSecondValue);
            return parsed;
        }

        public static DataTransferRateGigabytePerSecondValue Parse(string s)
        {
            // Errors from DimValue.Parse propagate; the cast then rescales the result or throws
            // for a unit of another dimension.
            return (DataTransferRateGigabytePerSecondValue)DimValue.Parse(s, DataTransferRateGigabytePerSecondUnit.Instance.Id);
        }

        public static DataTransferRateGigabytePerSecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (DataTransferRateGigabytePerSecondValue)DimValue.Parse(s, DataTransferRateGigabytePerSecondUnit.Instance.Id, provider, preferences);
        }
        #endregion

        #region -- Constructors --

        public DataTransferRateGigabytePerSecondValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// Like Parse, this passes the gigabytes-per-second unit id as default. The parsed value
        /// is then converted to gigabytes per second.
        /// </summary>
        public DataTransferRateGigabytePerSecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            DimValue result = DimValue.Parse(s, (DimUnitId)DataTransferRateUnit.GigabytePerSecond, provider, preferences);
            // Uses ConvertTo directly instead of the explicit cast, so the dimension check in that
            // cast is not made here; a mismatched unit is left to DimValue.ConvertTo.
            Value = result.ConvertTo(DataTransferRateUnit.GigabytePerSecond).Value;
        }
        #endregion

        #region -- Value --

        /// <summary>
        /// This is the sole stored state and it is settable; Unit is computed, so changing Value is
        /// the only way an instance changes.
        /// </summary>
        public double Value { get; set; }
        #endregion

        public DataTransferRateUnit Unit => DataTransferRateUnit.GigabytePerSecond;
        

        DimUnitId IDimValue.DimUnitId => Unit;

        /// <summary>
        /// Looked up in DimUnitRepository.Units on every access; ToStandardUnit depends on it for
        /// its IsStandard test.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        #region -- Serializable Value --

        /// <summary>
        /// The data contract carries this invariant string from ToInvariantAsIsString under the
        /// name Value, not the double itself.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Parsing is limited to the data transfer rate dimension and the invariant
                // culture, and the result is rescaled, so text written in another rate unit still
                // reads back in gigabytes per second.
                var dim = DimValue.Parse(value, Dimension.DataTransferRate, CultureInfo.InvariantCulture);
                Value = dim.ConvertTo(DataTransferRateUnit.GigabytePerSecond).Value;
            }
        }
        #endregion

        #region -- Generic methods --

        public DataTransferRateGigabytePerSecondValue Abs()
        {
            return new DataTransferRateGigabytePerSecondValue(Math.Abs(Value));
        }

        public DataTransferRateValue ToStandardUnit()
        {
            // Returns the value unchanged when the repository marks gigabytes per second as
            // standard; otherwise it converts to bits per second, the unit this method treats as
            // standard.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (DataTransferRateValue)this;
            }

            return (DataTransferRateValue)DimUnitConverter.Convert((DimValue)this, DataTransferRateUnit.BitPerSecond);
        }

        public DataTransferRateValue ConvertTo(DataTransferRateUnit unit)
        {
            // Returns a DataTransferRateValue in the requested unit, because the number no longer
            // means gigabytes per second.
            return (DataTransferRateValue)DimUnitConverter.Convert((DimValue)this, unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The converter is asked with this struct's unit as the source; the amount plays no
            // part in the answer.
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Callers going through IDimValue receive the converter's DimValue, not a rate struct.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// The preferredSystem argument is ignored and a boxed copy of this value is returned.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Only one option. Nothing to do
            return this;
        }
        #endregion

        #region -- IComparable --

        public int CompareTo(object other)
        {
            // Any object that is not an IDimValue compares as 0, so it sorts as equal to this
            // value instead of raising an error.
            if (!(other is IDimValue)) // null is also not accepted
            {
                return 0;
            }

            // IDimValue operands are wrapped in a DimValue and ordered with its < and > operators;
            // neither being true yields 0.
            var otherDim = new DimValue((IDimValue)other);

            if ((DimValue)this < otherDim)
            {
                return -1;
            }
            if ((DimValue)this > otherDim)
            {
                return 1;
            }

            return 0;
        }
        #endregion

        #region -- Overrides --

        public override bool Equals(object obj)
        {
            // Passes obj to DimValue.Equals unchanged, so that method decides whether another type
            // counts as equal; GetHashCode uses the same DimValue, which keeps the two consistent.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Every formatting overload here delegates to DimValue and passes true as its final
            // argument.
            return ((DimValue)this).ToString(true);
        }
        #endregion

        #region -- IFormattable --

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // IConvertible.ToString resolves to this overload, with preferences left as null.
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

        #region -- IConvertible --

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
            // Returns the gigabytes-per-second number unscaled, matching the implicit double
            // conversion; provider is ignored.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Exact types are checked first; a request for IDimValue is answered with a DimValue,
            // not this struct.
            if (conversionType == typeof(DataTransferRateValue))
            {
                return (DataTransferRateValue)this;
            }
            else if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            else if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            else if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit dimUnit) && dimUnit.Dimension == Dimension.DataTransferRate)
            {
                // Other types are accepted only when the repository maps them to a unit of the
                // rate dimension. The amount is converted to that unit and passed to the type's
                // constructor, so the type needs a constructor taking one double.
                var convertedDv = DimUnitConverter.Convert((DimValue)this, dimUnit.Id);
                return Activator.CreateInstance(conversionType, convertedDv.Value);
            }
            else
            {
                // Target types not matched above throw rather than falling back to a default
                // conversion.
                throw new NotSupportedException();
            }
        }
        #endregion
    }
}
